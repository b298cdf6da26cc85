/*
 * A plain tree tab, without hover images, whose TAG and DisplayName are taken directly from the
 * constructor arguments.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC;
using SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using System.Windows;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class TreeWindowTab : TreeViewTabProviderBase
{
    #region Class Constructors

    /// <summary>
    /// The arguments come in the order display name then tag, the reverse of the assignment order
    /// below.
    /// </summary>
    public TreeWindowTab(string displayName, string tag)
    {
        TAG = tag;
        DisplayName = displayName;
    }

    #endregion Class Constructors
}
