/*
 * Sets up a hover-image tab with a localized caption and NailersMarking_Tab images from the CNC
 * folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public NailersMarkingConfigTabProvider()
    {
        // The TAG drops the Provider suffix of the class name, so anything matching this tab must
        // use this exact string, not the type name.
        TAG = "NailersMarkingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
        
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        
        
        BaseImageName = "NailersMarking_Tab";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

    #endregion Public Methods
}
