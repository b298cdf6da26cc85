using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Wpf.Extensions.ObservableCollections;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// A node of the live settings tree: its caption, icon, visibility and detail tabs.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public string TAG { get; set; }

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } =
            new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }

    /// <summary>
    /// A detail tab of a tree node; StudsType names the framing member it is about.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }

    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
    }
}
