/*
 * A settings dialog bound to ConfigurationSettingsMainViewModel. Closing it by hand reports a
 * cancel to the view model, sets DialogResult to false and clears DataContext. A close requested
 * by the view model removes the Closing handler first, so that path keeps the requested result.
 */
using System.Windows;
using System.Windows.Controls;
using SolbeTix.Common.UI.ViewInitialization;
using SolbeTix.Common.UI.ViewInitialization.ViewInitiliazers;
using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Interaction logic for ConfigurationSettingsMainView.xaml
/// </summary>
public partial class ConfigurationSettingsMainView : Window
{
    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
    : this(viewModel, new EmptyViewInitializer()) { }

    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        InitializeComponent();
        viewInitializer.InitializeView(this);
        DataContext = viewModel;

        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Removes itself first so that this cancel logic runs at most once per window.
        Closing -= ViewClosing;
        var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
        viewModel.Close -= CloseView;
        // Tells the view model that the dialog was dismissed without confirming.
        viewModel.CloseView(false);
        DialogResult = false;
        // Detaches the bindings from the view model after the window closes.
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Removing ViewClosing before Close() stops the Closing event from overwriting
        // DialogResult with false and from calling the view model's CloseView again.
        Closing -= ViewClosing;
        ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;

        DialogResult = result;
        Close();
    }
}
