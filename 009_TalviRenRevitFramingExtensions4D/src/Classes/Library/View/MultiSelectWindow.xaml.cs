/*
 * WPF window whose constructor runs a preload step before building its layout from XAML.
 */
using System.Windows;
using TalviRen.Wpf.Preload;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    ///     Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so it completes before any of the window's markup
            // is loaded.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
