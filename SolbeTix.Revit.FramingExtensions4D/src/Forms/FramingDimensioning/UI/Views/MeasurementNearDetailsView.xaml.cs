/*
 * Code-behind for a user control whose only work is loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for MeasurementNearDetailsView.xaml
/// </summary>
public partial class MeasurementNearDetailsView : UserControl
{
    public MeasurementNearDetailsView()
    {
        InitializeComponent();
    }
}
