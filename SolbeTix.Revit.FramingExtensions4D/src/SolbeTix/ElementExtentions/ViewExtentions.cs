using Autodesk.Revit.DB;

namespace SolbeTix.ElementExtentions
{
    public static class ViewExtentions
    {
        /// <summary>
        /// Renames the view; the host refuses a name another view of the document uses.
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}
