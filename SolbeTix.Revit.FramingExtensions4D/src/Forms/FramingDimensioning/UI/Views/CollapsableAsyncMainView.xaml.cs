/*
 * A WPF window that hosts an AsyncMainViewModel and can shrink to a narrow strip and expand again
 * through a button named btnCollapse in its control template. When the native window is created,
 * it asks DWM for square corners and calls HideMinimizeAndMaximizeButtons. The first size change
 * whose previous width is nonzero records the starting width and switches to height-only auto
 * sizing. If SetStartAsCollapsed was called earlier, the collapse is applied again at that point.
 * The button switches between the recorded width and the collapsed width, swaps the arrow icon,
 * and clears or restores the title.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using SolbeTix.Revit.FramingExtensions4D;
using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using SolbeTix.Wpf.Preload;
using SolbeTix.Wpf.Styles.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for CollapsableAsyncMainView.xaml
/// </summary>
public partial class CollapsableAsyncMainView : Window
{
    /// <summary>
    /// Collapsed width in device-independent units; IsCollapsed accepts anything within 1 of it, so
    /// 59.6 still counts as collapsed.
    /// </summary>
    private double _widthCollapsed = 59;
    /// <summary>
    /// Zero means the starting width has not been captured yet; the expand branch of
    /// btnCollapseClick restores the window to this width.
    /// </summary>
    private double _widthOnStart;
    /// <summary>
    /// Set by SetStartAsCollapsed so the collapse is applied again once OnWindowSizeChanged has
    /// captured the starting width.
    /// </summary>
    private bool _startCollapsed;
    private string _title = string.Empty;

    public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
    {
        // Kept so that expanding restores the title, because collapsing sets Title to an empty
        // string.
        _title = title;
        Preloader.Load();
        InitializeComponent();
        DataContext = viewModel;

        SizeChanged += OnWindowSizeChanged;
        SourceInitialized += OnSourceInitialized;
    }

    /// <summary>
    /// Native DWM call; the HRESULT it returns is not checked by SetWindowSharpCorners.
    /// </summary>
    [DllImport("dwmapi.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int DwmSetWindowAttribute(IntPtr hwnd,
        int attr, ref DwmWindowCornerPreference data, int dataSize);

    // The values come from the enum DWM_WINDOW_CORNER_PREFERENCE
    private enum DwmWindowCornerPreference
    {
        DWMWCP_DEFAULT = 0,
        DWMWCP_DONOTROUND = 1,
        DWMWCP_ROUND = 2,
        DWMWCP_ROUNDSMALL = 3
    }

    private void OnSourceInitialized(object sender, EventArgs e)
    {
        // The window handle exists only once the source is initialized, which is why this runs
        // from SourceInitialized and not from the constructor.
        var hwnd = new WindowInteropHelper(this).Handle;
        SetWindowSharpCorners(hwnd);
    }

    private void SetWindowSharpCorners(nint hwnd)
    {
        // Disable rounded corners
        var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
        // sizeof(int) matches the enum's default int underlying type, which the native call
        // expects as the data size.
        DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
    }

    private void OnCloseClick(object sender, RoutedEventArgs e)
    {
        // Works only when the button lives in this window's control template, so its
        // TemplatedParent is the window; any other parent makes the cast throw.
        Window win = (Window)((FrameworkElement)sender).TemplatedParent;
        win.Close();
    }

    protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
        double newWidth = e.NewSize.Width;
        double previousWidth = e.PreviousSize.Width;

        // Capturamos el tamaño inicial
        if (_widthOnStart == 0 && previousWidth != 0)
        {
            _widthOnStart = newWidth;
            // Once only height follows the content, the explicit Width below stays fixed and later
            // content changes cannot widen the window.
            SizeToContent = SizeToContent.Height;

            Width = newWidth;

            // Because _widthOnStart is now nonzero, this block normally runs only once; resetting
            // the flag stops the deferred collapse from being applied a second time.
            if (_startCollapsed)
            {
                SetStartAsCollapsed();
                _startCollapsed = false;
            }
        }
    }

    public override void OnApplyTemplate()
    {
        // Template parts exist only after the template is applied, so the click handler is
        // attached here rather than in the constructor.
        var collapseButton = GetTemplateChild("btnCollapse");

        if (collapseButton is not null)
        {
            // Registrar eventos usando el template del control, no la ventana
            ((Button)collapseButton).Click += btnCollapseClick;
        }

        base.OnApplyTemplate();
    }

    public void SetStartAsCollapsed()
    {
        // The width is set immediately, but the flag makes OnWindowSizeChanged call this again
        // after it captures the start width; that later call then clears the flag.
        _startCollapsed = true;

        var collapseButton = GetTemplateChild("btnCollapse");

        Width = _widthCollapsed;

        if (collapseButton is not null)
        {
            var img = ((Button)collapseButton).Content as XamlImage;
            img.SetResourceReference(ContentControl.TemplateProperty, "Icon_ArrowsRight");
        }
    }

    public bool IsCollapsed()
    {
        // Uses a tolerance instead of exact equality, so a layout rounding of Width still reports
        // collapsed.
        return Math.Abs(Width - _widthCollapsed) < 1;
    }

    private void btnCollapseClick(object sender, RoutedEventArgs e)
    {
        // Exact comparison holds after a collapse because Width was assigned _widthCollapsed
        // directly.
        if (Width == _widthCollapsed)
        {
            Width = _widthOnStart;

            var img = ((Button)sender).Content as XamlImage;
            img.SetResourceReference(ContentControl.TemplateProperty, "Icon_ArrowsLeft");
            Title = _title;
        }
        else
        {
            // The title is cleared while collapsed and restored from _title on expand.
            Width = _widthCollapsed;

            var img = ((Button)sender).Content as XamlImage;
            img.SetResourceReference(ContentControl.TemplateProperty, "Icon_ArrowsRight");
            Title = "";
        }
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        // The base call raises SourceInitialized, so the corner handler subscribed in the
        // constructor runs before the buttons are hidden.
        base.OnSourceInitialized(e);

        this.HideMinimizeAndMaximizeButtons();
    }
}
