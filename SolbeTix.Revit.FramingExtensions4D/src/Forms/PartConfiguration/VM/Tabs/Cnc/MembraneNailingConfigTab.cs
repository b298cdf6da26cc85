/*
 * Sets up a hover-image tab tagged MembraneNailingConfigTab, with a localized caption and
 * MembraneNailing_Tab images from the CNC folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public MembraneNailingConfigTab()
    {
        TAG = "MembraneNailingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
        
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        
        
        // With no caption hovered, the tab shows MembraneNailing_Tab_2D.png and
        // MembraneNailing_Tab_3D.png from the folder that GetBaseImagePath resolves. Unlike the
        // nailing tabs, this one sets no group box title.
        BaseImageName = "MembraneNailing_Tab";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

    #endregion Public Methods
}
