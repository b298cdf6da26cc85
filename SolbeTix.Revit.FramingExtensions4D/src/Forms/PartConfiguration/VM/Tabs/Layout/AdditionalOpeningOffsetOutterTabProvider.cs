/*
 * Sets up a hover-image tab tagged AdditionalOpeningOffsetTab, captioned with the outer-sheathing
 * key and using Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public AdditionalOpeningOffsetOutterTabProvider()
    {
        // The inner variant shares this TAG, so only the caption and the image stem tell the two
        // apart.
        TAG = "AdditionalOpeningOffsetTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
        
            BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        
        
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
