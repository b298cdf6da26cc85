/*
 * Holds a Revit element together with a KeyValue in public fields, which stay reassignable after
 * construction.
 */
using Autodesk.Revit.DB;
using SolbeTix.ElementExtentions.StorageClasses;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue(Element element, KeyValue keyValue)
{
    public Element Element = element;
    public KeyValue KeyValue = keyValue;
}
