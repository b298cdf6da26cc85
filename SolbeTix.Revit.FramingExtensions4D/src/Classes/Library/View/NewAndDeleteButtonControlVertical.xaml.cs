/*
 * Code-behind for a XAML user control whose constructor only builds the content declared in its
 * markup.
 */
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
