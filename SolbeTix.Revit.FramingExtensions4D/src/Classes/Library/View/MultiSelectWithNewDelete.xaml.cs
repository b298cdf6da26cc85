/*
 * Code-behind for a XAML user control with no logic beyond building the content its markup
 * declares.
 */
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
