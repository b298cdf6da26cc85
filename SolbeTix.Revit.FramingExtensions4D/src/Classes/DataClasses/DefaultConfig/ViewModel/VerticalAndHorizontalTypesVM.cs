/*
 * Holds configuration as plain data: one object pairs separate type settings for vertical and
 * horizontal elements, each a group of five RuleParameterExtended values, with no logic or
 * defaults of its own.
 */
using SolbeTix.Revit.FramingExtensions4D.Forms.RP;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        /// <summary>
        /// None of the properties in either class has an initializer, so each stays null until a
        /// caller assigns it.
        /// </summary>
        public TypeSettingsVM VerticalElementsSettings
        {
            get; set;
        }
        public TypeSettingsVM HorizontalElementsSettings
        {
            get; set;
        }

    }

    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType
        {
            get; set;
        }

        public RuleParameterExtended Width
        {
            get; set;
        }

        public RuleParameterExtended Depth
        {
            get; set;
        }

        public RuleParameterExtended DepthByLayer
        {
            get; set;
        }

        public RuleParameterExtended UseForAll
        {
            get; set;
        }
    }
}
