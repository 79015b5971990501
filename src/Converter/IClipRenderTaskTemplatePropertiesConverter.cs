/*
 * Every IClipRenderTaskTemplateProperties in JSON becomes a new ClipRenderTaskTemplateProperties;
 * the JSON object is not examined to choose the type.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderTaskTemplatePropertiesConverter : JsonCreationConverter<IClipRenderTaskTemplateProperties>
	{
		protected override IClipRenderTaskTemplateProperties Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskTemplateProperties();
		}
	}
}
