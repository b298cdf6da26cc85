namespace SolbeTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The string of the code in this assembly's table, or defaultValue when it has none.
        /// </summary>
        public static string GetString(string mlCode, string defaultValue)
        {
            return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue, null);
        }
    }
}
