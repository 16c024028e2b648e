/*
 * Builds and discards objects from several WPF libraries and makes one telemetry call, so the
 * runtime loads those assemblies whenever Load runs.
 */
namespace TalviRen.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // No reference to any of these new objects is kept; only the effects of constructing
            // them matter.
            new TalviRen.Wpf.Extensions.WpfStylesPreload();
            new TalviRen.Wpf.Styles.WpfStylesPreload();
            new TalviRen.Wpf.Controls.Preload();
            new TalviRen.Wpf.Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TalviRen.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new TalviRen.HelpWindow.ToolTipModlessWindow.HelpItem();
            new TalviRen.Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
            // The value returned by Create is discarded, like the objects above.
            TalviRen.DataAnalytics.TelemetryEvent.Create("dummy","dummy", 1);
        }
    }
}
