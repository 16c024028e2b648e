/*
 * WPF user control with no code-behind logic beyond loading its XAML markup.
 */
using System.Windows.Controls;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Builds the element tree declared in the XAML.
            InitializeComponent();
        }
    }
}
