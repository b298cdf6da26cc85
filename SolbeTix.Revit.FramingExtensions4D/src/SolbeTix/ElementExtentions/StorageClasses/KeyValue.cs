namespace SolbeTix.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A setting stored on an element, by key.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
