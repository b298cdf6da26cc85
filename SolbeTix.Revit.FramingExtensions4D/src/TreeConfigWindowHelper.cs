/*
 * Loads WPF resource dictionaries of templates and styles from XAML files packed in the
 * SolbeTix.Revit.FramingExtensions4D assembly and merges them into a tree configuration window's
 * own resources. The templates therefore apply to that window only. SetTemplateDictionaries merges
 * the combo box, header, smart assembly, part configuration, custom join, hip and valley, framing
 * dimensioning, CNC marking and mark numbering dictionaries. SetTrussNumberingTemplateDictionaries
 * merges only the truss member mark templates. Each call adds new dictionary instances, so calling
 * a method twice on the same window merges the same files again.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration;
using System;
using System.Windows;

namespace SolbeTix.Revit.FramingExtensions4D
{
        public static class TreeConfigWindowHelper
        {
        public static void SetTemplateDictionaries(TreeConfigMainWindow window)
        {
            // Setting Source loads and parses the XAML at once, so a wrong path or a broken file
            // throws here rather than when a template is looked up. The pack URI names the
            // assembly, and the text after component is the file's path inside it.
            var dictControl = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/Dictionaries/ComboBox.xaml",
                    UriKind.RelativeOrAbsolute)
          
            };


            var dictHeaders = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/Dictionaries/HeaderTemplates.xaml",
                        UriKind.RelativeOrAbsolute)

            };



            var dictSmartAssembly = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/SmartAssemblies/Templates.xaml",
                        UriKind.RelativeOrAbsolute)

            };


            var dictSelectBySmartAssembly = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/SmartAssemblies/ConfigTemplates.xaml",
                        UriKind.RelativeOrAbsolute)

            };


            var dictPartConfigVm = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/PartConfiguration/View/TabTemplates.xaml",
                    UriKind.RelativeOrAbsolute)
            };


            var dictCustomJoinVm = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Classes/Joins/CustomFramingJoins/ViewModel/CustomJoinVmTabTemplates.xaml",
                    UriKind.RelativeOrAbsolute)
            };

            var dictHipValleyer = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Classes/Roof/HipValley/HipValleyConfigVmTabTemplates.xaml",
                    UriKind.RelativeOrAbsolute)
            };


            var dictFramingDimensioning = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Forms/FramingDimensioning/UI/Resources/TemplateResources/TabTemplates.xaml",
                        UriKind.RelativeOrAbsolute)
            };

            var dictCNCmarking_config = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Classes/CNC/MarkingConfig/Templates.xaml",
                        UriKind.RelativeOrAbsolute)
            };

            var dictMarkNumberingSetup_config = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/Classes/Mark/NumberingSetup/View/NumberingSetupTabTemplates.xaml",
                        UriKind.RelativeOrAbsolute)
            };


            var dictTrussMemberMark_config = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/TrussRT/TrussMemberMark/View/TrussMemberMarkTabTemplates.xaml",
                        UriKind.RelativeOrAbsolute)
            };




            // Merge order matters. When two merged dictionaries define the same key, WPF uses the
            // one added last, so dictionaries added later here override earlier ones.
            window.Resources.MergedDictionaries.Add(dictControl);
            window.Resources.MergedDictionaries.Add(dictHeaders);
            window.Resources.MergedDictionaries.Add(dictSmartAssembly);
            window.Resources.MergedDictionaries.Add(dictSelectBySmartAssembly);


            window.Resources.MergedDictionaries.Add(dictPartConfigVm);

            window.Resources.MergedDictionaries.Add(dictCustomJoinVm);
            window.Resources.MergedDictionaries.Add(dictHipValleyer);
            window.Resources.MergedDictionaries.Add(dictFramingDimensioning);
            window.Resources.MergedDictionaries.Add(dictCNCmarking_config);
            window.Resources.MergedDictionaries.Add(dictMarkNumberingSetup_config);


        }
        /// <summary>
        /// Merges the truss member mark tab templates on their own. It can be used for a window
        /// that needs only these, or on a window already set up by SetTemplateDictionaries.
        /// </summary>
        public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
        {
            var dictTrussMemberMark_config = new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component/TrussRT/TrussMemberMark/View/TrussMemberMarkTabTemplates.xaml",
                        UriKind.RelativeOrAbsolute)
            };
            // This is added after any dictionaries already merged, so its keys take precedence
            // over same-named keys in them.
            window.Resources.MergedDictionaries.Add(dictTrussMemberMark_config);
        }
    }
}
