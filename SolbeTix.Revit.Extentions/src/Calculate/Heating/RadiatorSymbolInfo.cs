/*
 * Holds a Revit family symbol together with its power and length, and formats all three as
 * semicolon-separated text keyed by the symbol's element id.
 */
using Autodesk.Revit.DB;

namespace SolbeTix.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Reads symbol.Id, so a null symbol throws here.
            return $"symbolId={symbol.Id};Power={Power};Length={Length}";
        }
    }
}
