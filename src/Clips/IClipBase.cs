/*
 * Defines the clip fields that FileHelpers maps from delimited records, plus an enum naming record
 * clip types. IClipBase holds the shared identity and service fields. IClipConfig adds five free
 * text fields and conversion to XML.
 */
using CALLATIA.Structure.Shared;
using FileHelpers;
using System;
using System.ComponentModel;
using syntax.ObjectFx;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Clips
{
    public enum FileHelperRecordClipType
    {
        None,
        Generic,
        Clip
    }

    public interface IClipBase
    {
        /// <summary>
        /// An empty ID field is read as -1 through FieldNullValue, matching the DefaultValue. The
        /// value is trimmed and may be wrapped in double quotes.
        /// </summary>
        [DefaultValue(-1L)]
        [FieldNullValue((long)(-1))]
        [FieldConverter(ConverterKind.Int64)]
        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        long ID { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead)]
        string Name { get; set; }

        /// <summary>
        /// MultilineMode.AllowForRead lets a quoted value span several lines when reading, which
        /// Name does not allow.
        /// </summary>
        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string Description { get; set; }

        /// <summary>
        /// Interface is trimmed, but no quoting is declared for it.
        /// </summary>
        [FieldTrim(TrimMode.Both)]
        string Interface { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string Service { get; set; }

        /// <summary>
        /// An empty count field is read as 1.
        /// </summary>
        [FieldTrim(TrimMode.Both)]
        [FieldNullValue(1)]
        [FieldConverter(ConverterKind.Int32)]
        int GetOffersCount { get; set; }
    }

    public interface IClipConfig : IClipBase
    {
        string ClipTypeName { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string TextA { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string TextB { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string TextC { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string TextD { get; set; }

        [FieldTrim(TrimMode.Both)]
        [FieldQuoted('"', QuoteMode.OptionalForRead, MultilineMode.AllowForRead)]
        string TextE { get; set; }

        /// <summary>
        /// discardEmptyProperties defaults to false, so callers must pass true to drop empty
        /// properties.
        /// </summary>
        string ConvertToXml(bool ignoreInheritedProperties, bool discardEmptyProperties = false);

    }


}
