using System;
using System.Text;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Converter
{
	/// <summary>
	/// Encodings are stored in JSON as their web name and read back through Encoding.GetEncoding.
	/// </summary>
	public class EncodingConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return typeof(Encoding).IsAssignableFrom(objectType);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(((Encoding)value).WebName);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// A JSON null reads as null; an unknown name makes GetEncoding throw, so it has to be a
			// name registered on the platform.
			if (reader.TokenType == JsonToken.Null)
				return null;
			string value = (String)reader.Value;
			return Encoding.GetEncoding(value);
		}
	}
}
