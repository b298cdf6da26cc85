namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// What identifies a framing member type, with its section.
    /// </summary>
    public class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }

    /// <summary>
    /// A member type as a saved configuration holds it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
