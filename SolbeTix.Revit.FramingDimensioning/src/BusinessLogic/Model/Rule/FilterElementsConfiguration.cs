namespace SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>
    /// Which point-based elements pass the filter.
    /// </summary>
    public enum PointFaceOrHostBasedFilter
    {
        All,
        FaceBased,
        Hosted
    }

    /// <summary>
    /// Settings of the element filter of a dimensioning rule.
    /// </summary>
    public class FilterElementsConfiguration
    {
        public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; } = PointFaceOrHostBasedFilter.All;
    }
}
