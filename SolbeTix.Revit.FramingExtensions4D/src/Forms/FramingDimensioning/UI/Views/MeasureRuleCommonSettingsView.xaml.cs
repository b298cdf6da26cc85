/*
 * A user control that enables GongSolutions drag and drop on its OrderedMeasureDetails element,
 * making it both a drag source and a drop target, so entries can be dragged within it.
 */
using GongSolutions.Wpf.DragDrop;
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        // This must follow InitializeComponent, because the named element exists only after the
        // markup loads.
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
