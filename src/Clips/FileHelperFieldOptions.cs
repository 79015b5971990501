/*
 * Plain holder for FileHelpers field settings: optionality, quoting, quote character, and trim and
 * quote modes, none defaulted.
 */
using FileHelpers;

namespace CALLATIA.Structure.Shared.Clips {
    public sealed class FileHelperFieldOptions {

        public bool FieldOptional { get; set; }
        public bool FieldQuoted { get; set; }
        public char QuoteChar { get; set; }
        public TrimMode FieldTrimMode { get; set; }
        public QuoteMode FieldQuoteMode { get; set; }

    }
}
