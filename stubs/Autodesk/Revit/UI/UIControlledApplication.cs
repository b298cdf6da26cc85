// Stand-in for the CAD host's API (Autodesk.Revit.UI): the application handed to an add-in at start,
// with only the library paths this project reads and writes. Not the host's implementation.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ApplicationServices.ControlledApplication ControlledApplication { get; } =
            new ApplicationServices.ControlledApplication();
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// Keeps the host's library paths: display name to folder.
    /// </summary>
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// Returns a copy; changes reach the host only through SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}
