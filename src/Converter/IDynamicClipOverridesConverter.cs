using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IDynamicClipOverridesConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return typeof(IDynamicClipOverrides).IsAssignableFrom(objectType);
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// A JSON null reads as null; any other input is read as a JSON object and populated into a
		/// new DynamicClipOverrides, defined when it holds entries. existingValue is not used.
		/// </summary>
		public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
				return null;
			JObject item = JObject.Load(reader);
			DynamicClipOverrides clipOverrides = new DynamicClipOverrides();
			serializer.Populate(item.CreateReader(), clipOverrides);
			clipOverrides.IsDefined = clipOverrides.Any();
			return clipOverrides;
		}

		/// <summary>
		/// Writes the interface, service and field nesting as raw JSON text; keys and values are
		/// written as escaped JSON strings.
		/// </summary>
		public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer)
		{
			DynamicClipOverrides clipOverrides = (DynamicClipOverrides)value;
			if (clipOverrides == null)
			{
				writer.WriteRawValue("null");
				return;
			}
			StringBuilder outputBuilder = new StringBuilder();
			foreach (string interfaceID in clipOverrides.Keys)
			{
				outputBuilder.Append($"{JsonConvert.ToString(interfaceID)}:{{");
				foreach (string serviceID in clipOverrides[interfaceID].Keys)
				{
					outputBuilder.Append($"{JsonConvert.ToString(serviceID)}:{{");
					foreach (string fieldID in clipOverrides[interfaceID][serviceID].Keys)
					{
						IDynamicClipOverride fieldOverride = clipOverrides[interfaceID][serviceID][fieldID];
						outputBuilder.Append($"{JsonConvert.ToString(fieldID)}:{{");
						// Every value is written as a JSON string, including level and isLeaf.
						outputBuilder.Append($"\"value\":{JsonConvert.ToString(fieldOverride.value)},");
						outputBuilder.Append($"\"type\":{JsonConvert.ToString(fieldOverride.type)},");
						outputBuilder.Append($"\"level\":{JsonConvert.ToString(fieldOverride.level)},");
						outputBuilder.Append($"\"isLeaf\":{JsonConvert.ToString(fieldOverride.isLeaf)},");
						outputBuilder.Append("\"params\":{");
						// params always starts with "val" set to the override value; a "val" entry
						// in parameters is skipped so the key appears only once.
						outputBuilder.Append($"\"val\":{JsonConvert.ToString(fieldOverride.value)},");
						foreach (string paramKey in fieldOverride.parameters.Keys)
						{
							if (paramKey != "val")
							{
								outputBuilder.Append($"{JsonConvert.ToString(paramKey)}:{JsonConvert.ToString(fieldOverride.parameters[paramKey])},");
							}
						}
						// Drops the trailing comma left by the last entry; with empty parameters
						// it removes the comma after "val".
						outputBuilder.Replace(",", "", outputBuilder.Length - 1, 1);
						outputBuilder.Append('}');
						outputBuilder.Append("},");
					}
					outputBuilder.Replace(",", "", outputBuilder.Length - 1, 1);
					outputBuilder.Append("},");
				}
				outputBuilder.Replace(",", "", outputBuilder.Length - 1, 1);
				outputBuilder.Append("},");
			}

			// An override set with no interfaces is written as null rather than {}.
			if (outputBuilder.Length == 0)
			{
				writer.WriteRawValue("null");
				return;
			}
			outputBuilder.Replace(",", "", outputBuilder.Length - 1, 1);
			writer.WriteRawValue("{" + outputBuilder.ToString() + "}");
		}
	}
}
