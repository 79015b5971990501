/*
 * Every IClipRenderTaskChannelProperties in JSON becomes a new ClipRenderTaskChannelProperties;
 * the JSON object is not examined to choose the type.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderTaskChannelPropertiesConverter : JsonCreationConverter<IClipRenderTaskChannelProperties>
	{
		protected override IClipRenderTaskChannelProperties Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskChannelProperties();
		}

	}
}
