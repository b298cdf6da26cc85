/*
 * Sets up a hover-image tab with EndConnectionTree_Tab1 images from
 * EndConnection\Start-End-Connection-Inner. It shares the TAG PartEndConnectionSettingsTab with
 * the other two free-end tabs.
 */
using static Ac.Mui.Localization;




namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndInner : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public FreeStartEndInner()
    {
        TAG = "PartEndConnectionSettingsTab";
        // Only the caption key, folder and stem separate this tab from FreeStartEndOuter.
        DisplayName = GetString("globalCaptionStartEndConnectionInnerSheathing");

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";

        BaseImageName = "EndConnectionTree_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
