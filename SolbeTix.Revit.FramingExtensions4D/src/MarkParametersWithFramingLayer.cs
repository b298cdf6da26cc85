/*
 * Extends the mark parameters with Framing and Framing Layer values. Apply writes both to a Revit
 * element before the base mark parameters are applied.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Mark;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D
{
    public class MarkParametersWithFramingLayer : MarkParameters
    {
        public string Framing { get; set; }
        /// <summary>
        /// This defaults to an empty string, while Framing stays null until it is set.
        /// </summary>
        public string FramingLayer { get; set; } = "";




        public MarkParametersWithFramingLayer() : base() { }

        public void Apply(Autodesk.Revit.DB.Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
            FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
            base.Apply(element, applyFmWoodGrade);


        }
    }
}
