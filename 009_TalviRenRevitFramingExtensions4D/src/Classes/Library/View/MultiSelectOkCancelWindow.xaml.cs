/*
 * WPF window whose code-behind adds nothing beyond loading its XAML markup.
 */
using System.Windows;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Loads the window's XAML and connects its named elements.
            InitializeComponent();
        }
    }
}
