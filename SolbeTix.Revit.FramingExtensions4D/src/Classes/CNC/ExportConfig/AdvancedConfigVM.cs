namespace SolbeTix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export configuration the CNC tabs show.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
