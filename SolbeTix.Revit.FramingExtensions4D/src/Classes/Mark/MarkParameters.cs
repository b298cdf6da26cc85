using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The mark values written to a framing member.
    /// </summary>
    public class MarkParameters
    {
        public string Mark { get; set; } = "";
        public string FmWoodGrade { get; set; } = "";

        public MarkParameters()
        {
        }

        /// <summary>
        /// Writes "Mark" to the element, and "FM Wood Grade" only when applyFmWoodGrade is set.
        /// </summary>
        public void Apply(Autodesk.Revit.DB.Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            if (applyFmWoodGrade)
            {
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", FmWoodGrade);
            }
        }
    }
}
