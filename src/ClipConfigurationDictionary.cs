using System.Collections.Generic;
using syntax.Seriazable;

namespace CALLATIA.Structure.Shared {
	/// <summary>
	/// Clip settings as a serialisable string map. Empty values are omitted unless the constructor is told otherwise.
	/// </summary>
	public class ClipConfigurationDictionary : SerializableDictionary<string, string> {
		public ClipConfigurationDictionary() : base() {
			this.OmitEmptyValues = true;
		}

		public ClipConfigurationDictionary(bool omitEmptyValues) : base() {
			this.OmitEmptyValues = omitEmptyValues;
		}

		public ClipConfigurationDictionary(Dictionary<string, string> sourceDictionary) : this() {
			// Add throws on duplicate keys. Entries are copied one by one, so the base class's Add
			// handling applies.
			foreach (string dictionaryKey in sourceDictionary.Keys) {
				this.Add(dictionaryKey, sourceDictionary[dictionaryKey]);
			}
		}

		public ClipConfigurationDictionary(Dictionary<string, string> sourceDictionary, bool omitEmptyValues) : this(omitEmptyValues) {
			foreach (string dictionaryKey in sourceDictionary.Keys) {
				this.Add(dictionaryKey, sourceDictionary[dictionaryKey]);
			}
		}
	}
}
