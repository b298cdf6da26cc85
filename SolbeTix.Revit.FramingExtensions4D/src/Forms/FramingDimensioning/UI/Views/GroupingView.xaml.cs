using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for GroupingView.xaml
/// </summary>
public partial class GroupingView : UserControl
{
    /// <summary>
    /// Has no code-behind logic; its behaviour comes from the XAML.
    /// </summary>
    public GroupingView()
    {
        InitializeComponent();
    }
}
