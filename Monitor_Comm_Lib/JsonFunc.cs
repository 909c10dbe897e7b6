/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, building a new
 * serializer for each call.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Monitor_Comm_Lib
{
    public static class JsonFunc
    {
        public static T Deserialize<T>(string json)
        {
            // The text is encoded as UTF-16 before reading. A null result, or an object of another
            // type, throws InvalidOperationException.
            using var ms = new MemoryStream(Encoding.Unicode.GetBytes(json));
            var serializer = new DataContractJsonSerializer(typeof(T));
            object? result = serializer.ReadObject(ms);
            if (result is T converted)
            {
                return converted;
            }
            else
            {
                throw new InvalidOperationException("Deserialization resulted in null.");
            }
        }

        public static string Serialize(object instance)
        {
            using var ms = new MemoryStream();
            // Uses the runtime type of the instance, so a derived object is written with its own
            // members. A null instance throws at GetType.
            var serializer = new DataContractJsonSerializer(instance.GetType());
            serializer.WriteObject(ms, instance);
            ms.Position = 0;
            // StreamReader reads UTF-8 by default, which matches the serializer's default output
            // encoding.
            using var sr = new StreamReader(ms);
            return sr.ReadToEnd();
        }
    }
}
