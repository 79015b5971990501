/*
 * Looks up translated strings in a locale-keyed map of key-to-text maps supplied at construction.
 */
using System;
using System.Collections.Generic;

using Serilog;

namespace CALLATIA.Structure.Shared {
	public sealed class Translator : ITranslator {
		public IDictionary<string, Dictionary<string, string>> Translations { get; private set; }

		private Translator() { }

		public Translator(IDictionary<string, Dictionary<string, string>> translations) {
			this.Translations = translations;
		}

		/// <summary>See ITranslator::Translate();</summary>
		public string Translate(string locale, string val, bool returnNullOnEmpty = false) {
			try {
				// A missing locale or key yields null when returnNullOnEmpty is set, and otherwise
				// a marker such as "n.a.: [title]" for val "title"; any exception gives "n.a.:
				// [---]" instead.
				if(!this.Translations.ContainsKey(locale) || !this.Translations[locale].ContainsKey(val))
					return (returnNullOnEmpty ? null : ("n.a.: [" + val + "]"));

				return this.Translations[locale][val];
			}
			catch(Exception) {
				return (returnNullOnEmpty ? null : "n.a.: [---]");
			}
		}
	}
}
