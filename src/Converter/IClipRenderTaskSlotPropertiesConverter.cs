/*
 * Every IClipRenderTaskSlotProperties in JSON becomes a new ClipRenderTaskSlotProperties; the JSON
 * object is not examined to choose the type.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderTaskSlotPropertiesConverter : JsonCreationConverter<IClipRenderTaskSlotProperties>
	{
		protected override IClipRenderTaskSlotProperties Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskSlotProperties();
		}

	}
}
