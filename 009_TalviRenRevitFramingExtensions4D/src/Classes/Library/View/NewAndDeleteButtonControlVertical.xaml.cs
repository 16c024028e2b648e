/*
 * WPF user control with no logic of its own; its XAML defines what it shows.
 */
using System.Windows.Controls;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Loads the XAML; without this call the control would have no content.
            InitializeComponent();
        }
    }
}
