/*
 * Collects the entries of the assembly error report in one static list: Log wraps a type, an
 * element and a message in an AssemblyErrorItem and appends it. Entries keep the order they were
 * logged in, and duplicates are kept.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using SolbeTix.WorkshopDrawings.Assembly.Log;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// Keeps the entries that the assembly error report shows.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        /// <summary>
        /// The list is shared by every caller; only the property is read-only, so readers can still
        /// add, remove or clear entries.
        /// </summary>
        public static List<AssemblyErrorItem> Items { get; } = new List<AssemblyErrorItem>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add(new AssemblyErrorItem(type, element, message));
        }
    }

    /// <summary>
    /// Its values are set once by the constructor and cannot change afterwards.
    /// </summary>
    public class AssemblyErrorItem
    {
        public AssemblyErrorItem(ReportItemType type, Element element, string message)
        {
            Type = type;
            Element = element;
            Message = message;
        }

        public ReportItemType Type { get; }
        public Element Element { get; }
        public string Message { get; }
    }
}
