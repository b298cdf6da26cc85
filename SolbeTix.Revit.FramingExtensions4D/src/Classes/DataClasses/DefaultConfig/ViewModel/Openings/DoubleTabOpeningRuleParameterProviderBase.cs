using System.Collections.Generic;
using SolbeTix.Revit.FramingExtensions4D.Forms.RP;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening tab with a second row of tabs: a rule parameter whose value is a collection of
    /// providers holds them.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
