using System.Globalization;
using System.IO;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The name as is for English; otherwise the UI language's two letters go before the
        /// extension, for example "Tab_de.png".
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (language == "en")
            {
                return fileName;
            }

            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
