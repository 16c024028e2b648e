using System.Windows;
using System.Windows.Controls;

namespace TalviRen.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Interaction logic for UserControl2.xaml
	/// </summary>
	public partial class UserControl2 : UserControl
	{
		/// <summary>
		/// Only loads the layout declared in the XAML; there is no other behavior.
		/// </summary>
		public UserControl2()
		{
			InitializeComponent();
		}
	}
}
