/*
 * Declares nine hierarchy fields and a deleted flag that FileHelpers maps from transfer records.
 */
using FileHelpers;

namespace CALLATIA.Structure.Shared.Clips
{
    public interface IClipTransferFields
    {
        /// <summary>
        /// Hierarchy levels run from _02 to _10. Every value is trimmed on both sides and may be
        /// enclosed in double quotes, which are optional when reading.
        /// </summary>
        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_02 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_03 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_04 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_05 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_06 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_07 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_08 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_09 { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Hierarchy_10 { get; set; }

        /// <summary>
        /// An empty Deleted field is read as false, so a record without the flag counts as not
        /// deleted.
        /// </summary>
        [FieldNullValue(false)]
        [FieldTrim(TrimMode.Both)]
        bool Deleted { get; set; }
    }
}
