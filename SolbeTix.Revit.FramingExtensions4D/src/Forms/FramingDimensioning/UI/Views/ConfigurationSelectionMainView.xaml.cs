/*
 * A dialog window for choosing a configuration. It runs an optional view initializer, binds the
 * view model, and closes with the result the view model passes through its Close event. The
 * handlers cast DataContext to ConfigurationSelectionMainViewModel, so the view model passed in
 * must be of that type.
 */
using System.Windows;
using System.Windows.Controls;
using SolbeTix.Common.UI.ViewInitialization;
using SolbeTix.Common.UI.ViewInitialization.ViewInitiliazers;
using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using SolbeTix.Wpf.Preload;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for ConfigurationSelectionMainView.xaml
/// </summary>
public partial class ConfigurationSelectionMainView : Window
{
    /// <summary>
    /// Defaults to an EmptyViewInitializer when no initializer is given.
    /// </summary>
    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer()) { }

    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();
        viewInitializer.InitializeView(this);
        DataContext = viewModel;

        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    /// <summary>
    /// Unsubscribes when the user closes the window, so the view model no longer calls into it.
    /// </summary>
    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
    }

    private void CloseView(bool result)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;

        // In WPF, DialogResult can be set only on a window opened with ShowDialog.
        DialogResult = result;
        Close();
    }
}
