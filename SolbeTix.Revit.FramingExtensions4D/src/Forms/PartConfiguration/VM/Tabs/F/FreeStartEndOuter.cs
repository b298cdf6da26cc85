/*
 * Sets up a hover-image tab with EndConnectionTree_Tab2 images from
 * EndConnection\Start-End-Connection-Outer. It shares the TAG PartEndConnectionSettingsTab with
 * the other two free-end tabs.
 */
using static Ac.Mui.Localization;



namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public FreeStartEndOuter()
    {
        TAG = "PartEndConnectionSettingsTab";
        // Only the caption key, folder and stem separate this tab from FreeStartEndInner.
        DisplayName = GetString("globalCaptionStartEndConnectionOuterSheathing");

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";

        BaseImageName = "EndConnectionTree_Tab2";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
