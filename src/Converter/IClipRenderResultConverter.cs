/*
 * Deserializes every IClipRenderResult as a new ClipRenderResult; the JSON object's content is not
 * inspected.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderResultConverter : JsonCreationConverter<IClipRenderResult>
	{
		protected override IClipRenderResult Create(Type objectType, JObject jObject)
		{
			return new ClipRenderResult();
		}

	}
}
