namespace SolbeTix.Revit.FramingExtensions4D.Classes.Constants
{
    public static class FullPluginInfo
    {
        /// <summary>
        /// The assembly name, as pack URIs of this assembly's resources need it.
        /// </summary>
        public const string NAME = "SolbeTix.Revit.FramingExtensions4D";
    }
}
