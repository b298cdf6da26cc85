/*
 * Sets up a hover-image tab tagged SplitSettingsTab, with a localized caption and
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;




namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public SplitSettingsTabProvider()
    {
        TAG = "SplitSettingsTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
        
        // These image settings match the outer layout tabs, so on hover-free display this tab
        // shows the same pictures as they do.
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
