using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// The Smart Assemblies strings of this assembly's table.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string mlCode)
        {
            return FramingLocalizationUtils.GetString(mlCode, mlCode);
        }
    }

    /// <summary>
    /// The codes of the Smart Assemblies strings.
    /// </summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
