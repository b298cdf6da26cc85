/*
 * Sets up a hover-image tab with EndConnectionTree_Tab4 images from EndConnection\Free-End-Outer.
 * Its TAG is shared with FreeStartEndInner and FreeStartEndOuter, which differ only in caption,
 * folder and image stem.
 */
using static Ac.Mui.Localization;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public FreeEndEndTabProvider()
    {
        TAG = "PartEndConnectionSettingsTab";
        // The caption is looked up by key alone through the statically imported GetString.
        DisplayName = GetString("globalCaptionFreeEndEndConnectionSheathing");

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";


        BaseImageName = "EndConnectionTree_Tab4";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
