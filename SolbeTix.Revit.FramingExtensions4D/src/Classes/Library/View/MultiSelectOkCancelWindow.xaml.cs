/*
 * Code-behind for a dialog window whose constructor builds the markup content and whose OK handler
 * ends the dialog.
 */
using Prism.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // When the window was opened with ShowDialog, this closes it and makes ShowDialog
            // return true.
            DialogResult = true;
        }
    }
}
