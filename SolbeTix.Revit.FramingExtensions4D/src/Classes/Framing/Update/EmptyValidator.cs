/*
 * Opening-curve validator that accepts every curve without checking it.
 */
using Autodesk.Revit.DB;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            // The argument is never read, so null also passes.
            return true;
        }
    }
}
