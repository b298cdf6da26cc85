using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SolbeTix.Utilities.SerializationUtils;

public static class Serializer
{
    /// <summary>
    /// Writes the object as XML with a serializer of its own type; an existing file is replaced.
    /// </summary>
    public static void SerializeXml(object serializationObject, string path)
    {
        using (var stream = new FileStream(path, FileMode.Create))
        {
            new XmlSerializer(serializationObject.GetType()).Serialize(stream, serializationObject);
        }
    }

    /// <summary>
    /// Reads an object of the given type. With useCanDeserializeToCheck, a file the serializer
    /// cannot read gives null instead of an exception; with catchExceptions, so does any error.
    /// </summary>
    public static object DeserializeXml(Type serializationClass, string path, bool catchExceptions,
        bool useCanDeserializeToCheck)
    {
        try
        {
            var serializer = new XmlSerializer(serializationClass);
            using (var reader = XmlReader.Create(path))
            {
                if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                {
                    return null;
                }

                return serializer.Deserialize(reader);
            }
        }
        catch when (catchExceptions)
        {
            return null;
        }
    }
}
