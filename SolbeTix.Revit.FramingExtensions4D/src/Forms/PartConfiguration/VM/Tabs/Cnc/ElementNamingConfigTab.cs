/*
 * Sets up a hover-image tab with the same TAG, caption key and image stem as
 * ElementIdNameConfigTab, so matching on TAG or caption cannot tell the two apart. Its
 * RefreshTabImages takes an AdvancedConfigVM instead.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public ElementNamingConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

    #endregion Public Methods
}
