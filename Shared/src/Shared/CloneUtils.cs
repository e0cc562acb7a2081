/*
 * Deep-copies an object by binary-serializing it into a memory stream and deserializing a new
 * instance from it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Shared
{
    public static class CloneUtils
    {
        public static T Clone<T>(T source)
        {
            // serializable attribute check
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            var formatter = new BinaryFormatter();
            using (System.IO.Stream stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, source);
                // Serialize leaves the position at the end, so without the rewind Deserialize
                // would read nothing. IsSerializable checks only T itself, and a non-serializable
                // member still throws during Serialize.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
