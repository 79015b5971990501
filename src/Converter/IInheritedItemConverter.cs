/*
 * Deserializes every IInheritedItem as a new InheritedItem, whatever the JSON object holds.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IInheritedItemConverter : JsonCreationConverter<IInheritedItem>
	{
		protected override IInheritedItem Create(Type objectType, JObject jObject)
		{
			return new InheritedItem();
		}

	}
}
