/*
 * Chooses the ClipConfigurationField subclass a JSON object becomes from its "type" string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using syntax.Seriazable;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Converter
{
	public class ClipConfigurationFieldConverter : JsonCreationConverter<ClipConfigurationField>
	{
		protected override ClipConfigurationField Create(Type objectType, JObject jObject)
		{

			switch ((string)jObject.SelectToken("type"))
			{
				case "date":
					return new ClipConfigurationDateField();
				case "spinner":
					return new ClipConfigurationSpinnerField();
				case "mscombo":
				case "ftcombo":
				case "combo":
				case "gcombo":
				case "tcombo":
				case "langcombo":
					// The six combo names share one class, prefilled from the JSON: a missing str
					// or strSel becomes an empty string via Convert.ToString, and strData starts
					// as an empty list only when the token exists.
					return new ClipConfigurationComboField()
					{
						str = Convert.ToString(jObject.SelectToken("str")),
						strSel = Convert.ToString(jObject.SelectToken("strSel")),
						strData = (jObject.SelectToken("strData") != null) ? (new List<Dictionary<string, string>>()) : null
					};
				case "lovcombo":
					return new ClipConfigurationLovcomboField();
				case "checkbox":
				case "textarea":
				case "apiparameterbuilder":
				case "pagecontentselector":
				// The listed names, unknown names and a missing type all get the base class.
				default:
					return new ClipConfigurationField();
			}
		}
	}
}
