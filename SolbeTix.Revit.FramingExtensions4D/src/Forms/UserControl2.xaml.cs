using System.Windows.Controls;


namespace SolbeTix.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Interaction logic for UserControl2.xaml
	/// </summary>
	public partial class UserControl2 : UserControl
	{
		/// <summary>
		/// Only loads the XAML layout; no data context is set here.
		/// </summary>
		public UserControl2()
		{
			InitializeComponent();
		}
	}
}
