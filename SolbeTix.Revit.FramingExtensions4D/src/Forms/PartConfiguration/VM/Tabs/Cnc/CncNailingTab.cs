/*
 * Sets up a hover-image tab tagged CncNailingTab, whose caption and group box title both come from
 * one localization key, with CNC_Nailing_Tab1 images from the CNC folder.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public CncNailingTab()
    {
        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

        // Both image fields must be set before SetDefaultImages, which builds the 2D and 3D file
        // paths from them.
        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";

        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
}
