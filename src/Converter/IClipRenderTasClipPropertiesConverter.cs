/*
 * Lets Newtonsoft read the IClipRenderTasClipProperties interface: the base converter loads the
 * JSON object, takes the instance Create returns and populates it from that object.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipRenderTasClipPropertiesConverter : JsonCreationConverter<IClipRenderTasClipProperties>
	{
		/// <summary>
		/// Always a ClipRenderTaskClipProperties, whatever the JSON holds.
		/// </summary>
		protected override IClipRenderTasClipProperties Create(Type objectType, JObject jObject)
		{
			return new ClipRenderTaskClipProperties();
		}

	}
}
