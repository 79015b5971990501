/*
 * Deserializes every IInheritedClip as a new InheritedClip, whatever the JSON object holds.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IInheritedClipConverter : JsonCreationConverter<IInheritedClip>
	{
		protected override IInheritedClip Create(Type objectType, JObject jObject)
		{
			return new InheritedClip();
		}

	}
}
