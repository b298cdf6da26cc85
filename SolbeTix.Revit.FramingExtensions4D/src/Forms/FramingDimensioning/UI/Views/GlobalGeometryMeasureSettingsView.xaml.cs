/*
 * Code-behind for a user control that only loads its XAML markup, with no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
/// </summary>
public partial class GlobalGeometryMeasureSettingsView : UserControl
{
    public GlobalGeometryMeasureSettingsView()
    {
        InitializeComponent();
    }
}
