namespace SolbeTix.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// The weight of an entry of the assembly error report.
    /// </summary>
    public enum ReportItemType
    {
        Info,
        Warning,
        Error
    }
}
