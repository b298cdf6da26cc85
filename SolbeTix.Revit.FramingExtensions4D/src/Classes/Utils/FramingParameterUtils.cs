namespace SolbeTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Sets the element's parameter of that name; an element without it is left as it is.
        /// </summary>
        public static bool SetParameterValue(Autodesk.Revit.DB.Element element, string name, string value)
        {
            var parameter = element.LookupParameter(name);
            return parameter != null && parameter.Set(value);
        }
    }
}
