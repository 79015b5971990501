/*
 * Deserializes every ISlotProperties as a new SlotProperties, whatever the JSON object holds.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Slots;

namespace CALLATIA.Structure.Shared.Converter
{
	public class ISlotPropertiesConverter : JsonCreationConverter<ISlotProperties>
	{
		protected override ISlotProperties Create(Type objectType, JObject jObject)
		{
			return new SlotProperties();
		}

	}
}
