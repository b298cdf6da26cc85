/*
 * Sets up a hover-image tab with TConnectionTree_Tab1 images from the Tabs\T folder. It carries
 * the TAG PartConnectionSettingsWithSecondaryTab, which the L and V corner tabs share.
 */
using static Ac.Mui.Localization;




namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public ConnectionTabProvider()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        // The caption comes from the statically imported GetString with only a key, whereas the
        // CNC and layout tabs call FramingLocalizationUtils.
        DisplayName = GetString("globalCaptionTConnectionInnerSheating");
        
            BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
        
        
        BaseImageName = "TConnectionTree_Tab1";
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
