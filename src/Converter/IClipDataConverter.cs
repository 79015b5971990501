using System;
using Newtonsoft.Json.Linq;
using syntax.ObjectFx.ObjectActivator;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipDataConverter : JsonCreationConverter<IClipData>
	{
		protected override IClipData Create(Type objectType, JObject jObject)
		{
			string clipTypeName = (string)jObject.SelectToken("clipTypeName");

			// wenn kein Type-Name angegeben ist, im 2. Objekt fragen: Die Abfrage dient der Rückwärtskompatibilität von alten ClipDaten-JSON Strukturen
            if (clipTypeName == null && jObject.HasValues && jObject.First.First is JObject)
            {
                // Only a first value that is a JSON object is asked.
                clipTypeName = (string)((JObject)jObject.First.First).SelectToken("clipTypeName");
            }

			// falls es einen Type name gibt, eine Instanz dieses Typs erzeugen
			if (!string.IsNullOrEmpty(clipTypeName))
			{
				// The instance comes from the "Data" group; with no type name the result is null.
				return (IClipData)CachedInstanceActivatorFactory.CreateInstanceByTypeName("Data", clipTypeName, false, null, string.Empty, string.Empty, clipTypeName);
			}

			return null;
		}

	}
}
