namespace SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// The kinds of item that smart dimensioning can measure, in the order of their priority list.
    /// </summary>
    public enum DimensionableItemType
    {
        MainElement,
        HorisontalElement,
        OutsideOpening,
        HorisontalHalf,
        TrasverseDivider,
        StandartCut,
        NonStandartCut,
        RelatedBrace,
        PointsCoordinates,
        WDSSDimensions
    }
}
