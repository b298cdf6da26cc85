/*
 * Nests the ConfigurationType enum, which StudTypeUtilities.GetEnumName takes as caption context.
 */
using System.ComponentModel;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        /// <summary>
        /// The layout a frame configuration builds.
        /// </summary>
        public enum ConfigurationType
        {
            /// <summary>
            /// EnumHellper.GetDescription shows NONE as "&lt;None&gt;"; the other values have no
            /// Description and show their names.
            /// </summary>
            [Description("<None>")]
            NONE,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
