namespace SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model
{
    /// <summary>
    /// Where elements stand relative to the view: facing it, behind, or at the side.
    /// </summary>
    public enum DimensionElementsInViewPosition
    {
        Front,
        Back,
        Side
    }
}
