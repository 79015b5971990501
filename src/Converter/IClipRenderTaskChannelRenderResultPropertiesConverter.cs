/*
 * Maps every IClipRenderTaskChannelRenderResultProperties in JSON to a new
 * ClipRenderTaskChannelRenderResultProperties without looking at the JSON object; the converter
 * itself is marked serializable.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
    [Serializable]
	public class IClipRenderTaskChannelRenderResultPropertiesConverter : JsonCreationConverter<IClipRenderTaskChannelRenderResultProperties>
	{
		protected override IClipRenderTaskChannelRenderResultProperties Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskChannelRenderResultProperties();
		}

	}
}
