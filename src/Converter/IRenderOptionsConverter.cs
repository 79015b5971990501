/*
 * Deserializes every IRenderOptions as a new RenderOptions; the JSON object's content is not
 * inspected.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Rendering;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IRenderOptionsConverter : JsonCreationConverter<IRenderOptions>
	{
		protected override IRenderOptions Create(Type objectType, JObject jObject)
		{
            return new RenderOptions();
		}

	}
}
