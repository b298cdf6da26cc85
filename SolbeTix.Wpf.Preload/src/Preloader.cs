/*
 * Load constructs and discards one object from each of several libraries, then makes one telemetry
 * call, so their assemblies get loaded whenever Load runs.
 */
namespace SolbeTix.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new HelpWindow.ToolTipModlessWindow.HelpItem();
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
            // The returned value is ignored; the call itself loads the analytics assembly.
            DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
