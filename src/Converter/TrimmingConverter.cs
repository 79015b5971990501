/*
 * Read-only Json.NET converter that trims leading and trailing whitespace from string values in
 * properties typed string or object. Because CanWrite is false, Json.NET serializes normally and
 * never calls WriteJson.
 */
using System;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Converter
{
    public class TrimmingConverter : JsonConverter
    {
        public override bool CanRead => true;

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string) || objectType == typeof(object);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value is string)
            {
                // For example, "  abc " is read as "abc".
                return Convert.ToString(reader.Value)?.Trim();
            }

            // Objects and arrays are read whole; other values, such as numbers, booleans or null,
            // pass through unchanged.
            if (reader.TokenType == JsonToken.StartObject || reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize(reader);
            }

            return reader.Value;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Not reached through Json.NET, because CanWrite is false.
            throw new NotSupportedException();
        }
    }
}
