using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using SolbeTix.Revit.FramingExtensions4D.FramingJoins;

namespace SolbeTix.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Interaction logic for UserControl1.xaml
	/// </summary>
	public partial class UserControl1 : Window, INotifyPropertyChanged
	{
		public FrameEndType EndType
		{
			get { return _endType; }
			set
			{
				_endType = value;
				// Notifies on every set, even when the value is unchanged.
				RaisePropertyChanged("EndType");
			}
		}
		/// <summary>
		/// EndType starts at FrameEndType._0Y2X until it is set.
		/// </summary>
		FrameEndType _endType = FrameEndType._0Y2X;

		public UserControl1()
		{
			InitializeComponent();
		}


		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
