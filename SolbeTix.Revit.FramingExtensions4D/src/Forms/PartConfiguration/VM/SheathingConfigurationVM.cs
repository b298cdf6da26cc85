namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing configuration the sheathing tabs show.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
