/*
 * Sets up a hover-image tab tagged InteriorSheatingNailingTab, whose caption and group box title
 * are localized from caller-supplied keys. It is built exactly like ExteriorSheatingNailingTab and
 * differs only in TAG.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    /// <summary>
    /// The first key and default pair feeds DisplayName and the second feeds GroupBoxDisplayName.
    /// Both are resolved once, here in the constructor.
    /// </summary>
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode,
        string groupBoxNameDefault)
    {
        TAG = "InteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

        BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";

        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    #endregion Class Constructors
    #region Public Methods

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }

    #endregion Public Methods
}
