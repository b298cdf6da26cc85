/*
 * Code-behind for a XAML window; its only work is in the constructor, which prepares and builds
 * the markup content.
 */
using SolbeTix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Взаимодействие с MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent, so its effects are in place when the markup is
            // built.
            Preloader.Load();
            InitializeComponent();
        }
       
    }
}
