namespace SolbeTix.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the default product and subproduct folder names.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager =>
            _resourceManager ??= new System.Resources.ResourceManager(
                "SolbeTix.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductH49 => ResourceManager.GetString("ApplicationData_ProductH49");

        internal static string ApplicationData_SubProductH49 => ResourceManager.GetString("ApplicationData_SubProductH49");
    }
}
