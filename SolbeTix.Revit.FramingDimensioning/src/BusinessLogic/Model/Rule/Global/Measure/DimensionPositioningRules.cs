namespace SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// How dimension lines are placed: by the plain rule, by the Taylor rule, or not at all.
    /// </summary>
    public enum DimensionPositioningRules
    {
        Default,
        Taylor,
        No
    }
}
