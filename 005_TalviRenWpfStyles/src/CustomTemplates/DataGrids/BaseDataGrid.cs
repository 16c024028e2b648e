/*
 * Extends DataGrid with two bool dependency properties, both false by default, and makes WPF look
 * up a theme style keyed by this type rather than by DataGrid.
 */
using System.Windows;
using System.Windows.Controls;

// ReSharper disable StringLiteralTypo

namespace TalviRen.Wpf.Styles.CustomTemplates.DataGrids;

public class BaseDataGrid : DataGrid
{
    public BaseDataGrid()
    {
    }

    /// <summary>
    /// Stored through the dependency property system so XAML, styles and bindings can set it; this
    /// class never reads it.
    /// </summary>
    public static readonly DependencyProperty NoScrollProperty =
        DependencyProperty.Register(
            nameof(NoScroll),
            typeof(bool),
            typeof(BaseDataGrid),
            new PropertyMetadata(false));

    public bool NoScroll
    {
        get => (bool) GetValue(NoScrollProperty);
        set => SetValue(NoScrollProperty, value);
    }

    public static readonly DependencyProperty RowHeadersVisibleProperty =
        DependencyProperty.Register(
            nameof(RowHeadersVisible),
            typeof(bool),
            typeof(BaseDataGrid),
            new PropertyMetadata(false));

    public bool RowHeadersVisible
    {
        get => (bool) GetValue(RowHeadersVisibleProperty);
        set => SetValue(RowHeadersVisibleProperty, value);
    }

    static BaseDataGrid()
    {
        // Without this override the default style key stays DataGrid, and WPF would apply the
        // stock DataGrid style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseDataGrid),
            new FrameworkPropertyMetadata(typeof(BaseDataGrid)));
    }
}
