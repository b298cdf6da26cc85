/*
 * Declares a single-method contract that maps a Revit Element to a string.
 */
namespace SolbeTix.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    using Autodesk.Revit.DB;

    public interface ISMGravityPointCalculator
    {
        public string Compute(Element e);
    }
}
