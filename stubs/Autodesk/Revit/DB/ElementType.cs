// Stand-in for the CAD host's API (Autodesk.Revit.DB): element types with only the members this
// project calls. Not the host's implementation.
using System.Drawing;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A type of elements. Its preview is a blank bitmap of the asked size, or null when the type
    /// was made without one.
    /// </summary>
    public class ElementType : Element
    {
        private readonly bool _hasPreview;

        public ElementType(string name, bool hasPreview = true) : base(name)
        {
            _hasPreview = hasPreview;
        }

        public Bitmap GetPreviewImage(Size size)
        {
            return _hasPreview ? new Bitmap(size.Width, size.Height) : null;
        }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(string name, bool hasPreview = true) : base(name, hasPreview)
        {
        }
    }

    public enum WallKind
    {
        Unknown = -1,
        Basic = 0,
        Curtain = 1
    }

    public class WallType : HostObjAttributes
    {
        public WallType(string name, WallKind kind, bool hasPreview = true) : base(name, hasPreview)
        {
            Kind = kind;
        }

        public WallKind Kind { get; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(string name, bool hasPreview = true) : base(name, hasPreview)
        {
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined = 0,
        Steel = 1,
        Concrete = 2,
        Wood = 3
    }
}
