/*
 * A dialog for dimension configuration. It follows the same close protocol as the settings dialog:
 * a manual close reports false to the view model and clears DataContext, while a close from the
 * view model keeps its result. It also calls the view model's Load once, when the window first
 * loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolbeTix.Common.UI.ViewInitialization;
using SolbeTix.Common.UI.ViewInitialization.ViewInitiliazers;
using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using SolbeTix.Wpf.Preload;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for DimensionConfigurationMainView.xaml
/// </summary>
public partial class DimensionConfigurationMainView : Window
{
    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
        : this(viewModel, new EmptyViewInitializer()) { }

    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();
        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        // Loading is deferred until the window is loaded, not done in the constructor.
        Loaded += Load;

        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Removes itself so the cancel path runs at most once; CloseView removes it as well before
        // a programmatic close.
        Closing -= ViewClosing;
        var viewModel = (DimensionConfigurationMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        viewModel.CloseView(false);
        DialogResult = false;
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Prevents the Closing event raised by Close() from reporting false and overriding result.
        Closing -= ViewClosing;
        ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;

        DialogResult = result;
        Close();
    }

    private void Load(object sender, EventArgs args)
    {
        // WPF can raise Loaded more than once, so unsubscribing keeps the view model's Load from
        // running twice.
        Loaded -= Load;
        ((DimensionConfigurationMainViewModel)DataContext).Load();
    }
}
