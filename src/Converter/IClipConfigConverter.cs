/*
 * Creates the IClipConfig named by the JSON "clipTypeName" through the activator factory's "Clips"
 * lookup, and returns null when that name is missing or empty.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.ObjectFx.ObjectActivator;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipConfigConverter : JsonCreationConverter<IClipConfig>
	{
		protected override IClipConfig Create(Type objectType, JObject jObject)
		{
			string clipTypeName = (string)jObject.SelectToken("clipTypeName");

			// falls es einen Type name gibt, eine Instanz dieses Typs erzeugen
			if (!string.IsNullOrEmpty(clipTypeName))
			{
				return (ClipConfiguration)CachedInstanceActivatorFactory.CreateInstanceByTypeName("Clips", clipTypeName, false, null, string.Empty, string.Empty, clipTypeName);
			}

			return null;
		}

	}
}
