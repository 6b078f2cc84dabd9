// Stand-in for Odin (Sirenix.OdinInspector and Sirenix.Serialization). The inspector attributes
// are plain, as there is no editor here. Serialization writes JSON through Newtonsoft.Json; each
// engine object met in a value is written as its place in the list of engine objects, and read
// back from the list given in the same order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sirenix.OdinInspector
{
    /// <summary>
    /// Empty here, so it acts as a plain MonoBehaviour. The Odin class also stores fields the
    /// engine cannot, such as dictionaries.
    /// </summary>
    public class SerializedMonoBehaviour : MonoBehaviour
    {
    }

    public sealed class ShowIfAttribute : Attribute
    {
        public ShowIfAttribute(string condition, object optionalValue)
        {
        }
    }

    public sealed class ShowInInspectorAttribute : Attribute
    {
    }

    public sealed class DrawWithUnityAttribute : Attribute
    {
    }
}

namespace Sirenix.Serialization
{
    public enum DataFormat
    {
        JSON
    }

    public static class SerializationUtility
    {
        public static byte[] SerializeValue<T>(T value, DataFormat format)
        {
            return SerializeValue(value, format, out List<Object> unityObjects);
        }

        public static byte[] SerializeValue<T>(T value, DataFormat format, out List<Object> unityObjects)
        {
            unityObjects = new List<Object>();
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, typeof(T), Settings(unityObjects)));
        }

        public static T DeserializeValue<T>(Stream stream, DataFormat format, List<Object> unityObjects = null)
        {
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true))
            {
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd(), Settings(unityObjects));
            }
        }

        private static JsonSerializerSettings Settings(List<Object> unityObjects)
        {
            return new JsonSerializerSettings { Converters = { new ObjectReferenceConverter(unityObjects) } };
        }

        private sealed class ObjectReferenceConverter : JsonConverter
        {
            private readonly List<Object> unityObjects;

            public ObjectReferenceConverter(List<Object> unityObjects)
            {
                this.unityObjects = unityObjects;
            }

            public override bool CanConvert(Type objectType)
            {
                return typeof(Object).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                int index = unityObjects.IndexOf((Object)value);
                if (index < 0)
                {
                    unityObjects.Add((Object)value);
                    index = unityObjects.Count - 1;
                }
                writer.WriteValue(index);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null || unityObjects == null)
                    return null;
                int index = Convert.ToInt32(reader.Value);
                return index < unityObjects.Count ? unityObjects[index] : null;
            }
        }
    }
}
