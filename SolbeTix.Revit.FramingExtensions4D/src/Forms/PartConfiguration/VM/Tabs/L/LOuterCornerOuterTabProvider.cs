/*
 * Sets up a hover-image tab with LConnectionTree_Tab3 images from L\Outer-Corner-Outer-Sheating.
 * It shares the TAG PartConnectionSettingsWithSecondaryTab with the other corner and T connection
 * tabs.
 */
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using static Ac.Mui.Localization;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public LOuterCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";


        // VOuterCornerOuterTab uses this same stem, but from its own V folder.
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Properties

    /// <summary>
    /// A settable flag that starts false.
    /// </summary>
    public bool IsModification { get; set; } = false;

    #endregion Public Properties
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
