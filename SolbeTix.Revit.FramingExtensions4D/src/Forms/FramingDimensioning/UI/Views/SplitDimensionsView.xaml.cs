/*
 * Code-behind for a user control that does nothing beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for SplitDimensionsView.xaml
/// </summary>

public partial class SplitDimensionsView : UserControl
{
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
