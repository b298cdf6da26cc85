/*
 * Sets up a hover-image tab whose TAG matches its image stem, SheathingDimensionsTree_Tab1, with
 * images taken from the SheatingDimensions folder.
 */
using static Ac.Mui.Localization;




namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public SheatingDimensionsTabProvider()
    {
        TAG = "SheathingDimensionsTree_Tab1";
        // The caption is looked up by key alone through the statically imported GetString.
        DisplayName = GetString("globalCaptionSheatingDimensions");
        
            BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
        
        
        BaseImageName = "SheathingDimensionsTree_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
