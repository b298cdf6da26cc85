namespace SolbeTix.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How a framing member's end is joined.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
