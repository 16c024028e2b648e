/*
 * Window code-behind that exposes one bindable EndType property through its own
 * INotifyPropertyChanged implementation. The setter raises the notification on every assignment,
 * even when the value has not changed.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace TalviRen.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Interaction logic for UserControl1.xaml
	/// </summary>
	public partial class UserControl1 : Window, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public FramingJoins.FrameEndType EndType
		{
			get => _endType;
			set
			{
				_endType = value;
				RaisePropertyChanged("EndType");
			}
		}

		private FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;


		public UserControl1()
		{
			InitializeComponent();

		}
	}
}
