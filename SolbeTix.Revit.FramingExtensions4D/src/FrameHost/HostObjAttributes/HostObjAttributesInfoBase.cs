namespace SolbeTix.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// What identifies a host type (a wall or floor type) in saved settings.
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostType)
        {
            TypeName = hostType.Name;
            TypeId = hostType.Id.ToString();
        }

        public string TypeName { get; set; }
        public string TypeId { get; set; }
    }
}
