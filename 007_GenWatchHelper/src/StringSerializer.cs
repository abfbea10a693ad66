/*
 * Round-trips an object of reference type T through a Base64 string using binary serialization;
 * DeSerialize reads back text that Serialize produced.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace GenWatchHelper
{
    public class StringSerializer<T> where T : class
    {
        public static string Serialize(T objectToSerialize)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new BinaryFormatter();
                serializer.Serialize(stream, objectToSerialize);
                // ToArray returns all written bytes whatever the stream position, so no rewind is
                // needed.
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static T DeSerialize(string data)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(data)))
            {
                var serializer = new BinaryFormatter();
                stream.Position = 0;
                // The cast throws if the decoded object is not a T.
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
