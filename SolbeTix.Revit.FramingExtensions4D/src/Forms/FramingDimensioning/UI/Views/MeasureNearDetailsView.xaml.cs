/*
 * Code-behind for a user control that does nothing beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for MeasureNearDetailsView.xaml
/// </summary>
public partial class MeasureNearDetailsView : UserControl
{
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }
}
