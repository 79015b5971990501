/*
 * Deserializes every IDynamicClipOverride as a new DynamicClipOverride; the JSON object's content
 * is not inspected.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IDynamicClipOverrideConverter : JsonCreationConverter<IDynamicClipOverride>
	{
		protected override IDynamicClipOverride Create(Type objectType, JObject jObject)
		{
			return new DynamicClipOverride();
		}
	}
}
