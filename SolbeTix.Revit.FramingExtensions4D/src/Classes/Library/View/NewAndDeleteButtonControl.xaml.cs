/*
 * Code-behind for a XAML user control; the constructor builds its markup content and nothing else.
 */
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
