/*
 * Sets up a hover-image tab with LConnectionTree_Tab2 images from L\Inner-Corner-Inner-Sheating.
 * It shares the TAG PartConnectionSettingsWithSecondaryTab with the other corner and T connection
 * tabs.
 */
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using static Ac.Mui.Localization;




namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public LInnerCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = GetString("globalCaptionInnerInnerSheating");

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";

        // The V tab VInnerCornerInnerTab uses this same stem, but from its own V folder.
        BaseImageName = "LConnectionTree_Tab2";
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
