/*
 * Code-behind for a XAML user control; its constructor only builds the content declared in markup
 * and adds no logic.
 */
using Prism.Mvvm;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Взаимодействие с MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox()
        {
            InitializeComponent();
        }
        
    }
}
