namespace SolbeTix.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One setting of a rule; ValueObject holds its value, whatever its type.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
