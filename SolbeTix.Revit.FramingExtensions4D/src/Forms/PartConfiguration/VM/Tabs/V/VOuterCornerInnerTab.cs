/*
 * Sets up a hover-image tab with LConnectionTree_Tab1 images from V\Outer-Corner-Inner-Sheating.
 * It shares the TAG PartConnectionSettingsWithSecondaryTab with the other corner and T connection
 * tabs.
 */
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using static Ac.Mui.Localization;


namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public VOuterCornerInnerTab()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = GetString("globalCaptionOuterInnerSheating");

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";

        // LOutterCornerInnerTabProvider uses this same stem, but from its L folder.
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Properties

    /// <summary>
    /// A settable flag that starts false.
    /// </summary>
    public bool IsModification { get; set; } = false;

    #endregion Public Properties
}
