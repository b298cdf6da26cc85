/*
 * WPF window holding one FrameEndType choice in EndType, which starts at FrameEndType._0Y2X; every
 * assignment raises PropertyChanged named "EndType", even when the value is unchanged, so bound
 * controls re-read it.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using SolbeTix.Revit.FramingExtensions4D.FramingJoins;

namespace SolbeTix.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Interaction logic for FrameEndTypeWindow.xaml
	/// </summary>
	public partial class FrameEndTypeWindow : Window, INotifyPropertyChanged
	{
		public FrameEndType EndType
		{
			get { return _endType; }
			set
			{
				_endType = value;
				RaisePropertyChanged("EndType");
			}
		}
		FrameEndType _endType = FrameEndType._0Y2X;

		public FrameEndTypeWindow()
		{
			InitializeComponent();
		}


		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string propertyName)
		{
			// The null-conditional call means no event is raised while nothing has subscribed.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
