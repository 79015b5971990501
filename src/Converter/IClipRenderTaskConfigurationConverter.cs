/*
 * Every IClipRenderTaskConfiguration in JSON becomes a new ClipRenderTaskConfiguration; the JSON
 * object is not examined to choose the type.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderTaskConfigurationConverter : JsonCreationConverter<IClipRenderTaskConfiguration>
	{
		protected override IClipRenderTaskConfiguration Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskConfiguration();
		}

	}
}
