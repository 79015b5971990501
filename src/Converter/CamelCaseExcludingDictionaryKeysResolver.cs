using System;
using Newtonsoft.Json.Serialization;

namespace CALLATIA.Structure.Shared.Converter
{
	/// <summary>
	///  Resovles Dictionary Keys
	/// </summary>
	/// <remarks>
	/// Convert class names and property names, but not dictionary keys.
	/// </remarks>
	public sealed class CamelCaseExcludingDictionaryKeysResolver : CamelCasePropertyNamesContractResolver
	{
		/// <summary>
		/// Only dictionary keys keep their original spelling; property names are still camel-cased
		/// by the base resolver.
		/// </summary>
		protected override JsonDictionaryContract CreateDictionaryContract(Type objectType)
		{
			JsonDictionaryContract contract = base.CreateDictionaryContract(objectType);

			contract.DictionaryKeyResolver = propertyName => propertyName;

			return contract;
		}
	} 
}
