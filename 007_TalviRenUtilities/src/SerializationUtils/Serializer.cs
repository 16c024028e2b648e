/*
 * Writes an object to an XML file and reads one back with XmlSerializer. On reading, two flags
 * decide which failures become null and which ones propagate.
 */
using System.Xml;
using System.Xml.Serialization;

namespace TalviRen.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object objectToSerialize, string path)
        {
            // StreamWriter(path) creates the file or overwrites an existing one.
            using (var writer = new StreamWriter(path))
            {
                // The serializer is built from the runtime type, so a derived object is written
                // with its own members.
                new XmlSerializer(objectToSerialize.GetType()).Serialize(writer, objectToSerialize);
            }
        }

        /// <summary>
        /// With useCanDeserializeToCheck, a file that the serializer cannot read gives null instead of
        /// an exception; with catchExceptions, any failure gives null.
        /// </summary>
        public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var reader = XmlReader.Create(path))
                {
                    // CanDeserialize moves the reader to the root element and checks that it fits
                    // the type. On a mismatch the caller gets null, not an exception.
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (XmlException) when (useCanDeserializeToCheck)
            {
                // Reached only when the check flag is set; malformed XML then gives null even if
                // catchExceptions is false.
                return null;
            }
            catch (Exception) when (catchExceptions)
            {
                // Any other failure, or an XmlException without the check flag, gives null only
                // when catchExceptions is set; otherwise it propagates.
                return null;
            }
        }
    }
}
