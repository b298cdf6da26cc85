/*
 * Sets up a hover-image tab tagged ElementIdNameConfigTab, with a localized caption and
 * CNC_Mark_Tab images from the CNC folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    /// <summary>
    /// TAG, caption and image fields are assigned before SetDefaultImages, because that call
    /// composes the image paths from BaseImagePath and BaseImageName.
    /// </summary>
    public ElementIdNameConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        
        
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

    #endregion Public Methods
}
