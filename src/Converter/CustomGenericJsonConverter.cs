/*
 * Reads JSON into a concrete type chosen per object: the base loads the token, asks InferType for
 * the target type, reuses existingValue only when its runtime type matches exactly, otherwise
 * creates one through the contract's default creator, then populates it from the token. The
 * generic subclass takes the class name from "_CurrentClassName" within the namespace of the
 * declared type.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CALLATIA.Structure.Shared.Converter
{

	/// <summary>
	/// CustomGenericJsonConverter for nested types
	/// </summary>
	public abstract class CustomGenericJsonConverterBase : JsonConverter
	{
		protected abstract Type InferType(JToken token, Type objectType, object existingValue);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
				return null;

			var token = JToken.Load(reader);
			var inferredType = InferType(token, objectType, existingValue);
			if (existingValue == null || existingValue.GetType() != inferredType)
			{
				var contract = serializer.ContractResolver.ResolveContract(inferredType);
				existingValue = contract.DefaultCreator();
			}

			using (var subReader = token.CreateReader())
				serializer.Populate(subReader, existingValue);

			return existingValue;
		}



		public override bool CanWrite
		{
			get { return false;  }
		}
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}

	public class CustomGenericJsonConverter<T> : CustomGenericJsonConverterBase
	{
		public const string ClassPropertyName = "_CurrentClassName";

		protected override Type InferType(JToken token, Type objectType, object existingValue)
		{
			if (token is JObject)
			{
				string typeName = (string)token[ClassPropertyName];
				if (typeName != null)
				{
					// For example namespace A.B with "_CurrentClassName": "Item" looks up
					// A.B.Item; without an assembly name Type.GetType searches only the executing
					// assembly and the core library, and an unknown name falls back to objectType.
					Type type = Type.GetType(objectType.Namespace + "." + typeName);
					if (type != null)
					{
						return type;
					}
				}
			}
			return objectType;
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType.Equals(typeof(T));

		}
	}
}
