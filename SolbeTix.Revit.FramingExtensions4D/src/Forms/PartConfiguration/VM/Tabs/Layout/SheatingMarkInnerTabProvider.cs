/*
 * Sets up a hover-image tab tagged SheatingMarkTab, captioned with the inner-sheathing key and
 * using Sheathing_LayoutTree_Tab1 images from the SheathingLayout folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;


namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public SheatingMarkInnerTabProvider()
    {
        // The outer variant shares this TAG, so the caption and the image stem are what differ.
        TAG = "SheatingMarkTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
        
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        
        
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
