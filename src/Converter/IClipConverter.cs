/*
 * Picks InheritedClip for a JSON object that has a "filledOnLevel" property and Clip otherwise.
 */
using System;
using Newtonsoft.Json.Linq;
using syntax;
using syntax.Seriazable;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Inheritance;

namespace CALLATIA.Structure.Shared.Converter
{
	public class IClipConverter : JsonCreationConverter<IClip<IClipConfig>>
	{
		protected override IClip<IClipConfig> Create(Type objectType, JObject jObject)
		{
			JToken filledOnLevel = SelectToken("filledOnLevel", jObject);
			// A property present with a JSON null still returns a token, so it also selects
			// InheritedClip.
			if (filledOnLevel != null)
			{
				return new InheritedClip();
			}

			return new Clip();
		}

		/// <summary>
		/// The only call uses the default, so the capitalized name is never tried here.
		/// </summary>
		private JToken SelectToken(string tokenName, JObject jObject, bool ignoreFirstLetterCase = false)
		{
			if (ignoreFirstLetterCase)
			{
				return jObject.SelectToken(tokenName) ?? jObject.SelectToken(tokenName.CapitalizeFirstLetter());
			}
			else
			{
				return jObject.SelectToken(tokenName);
			}
		}

	}
}
