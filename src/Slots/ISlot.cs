/*
 * A slot holds its clips, properties, render result and dynamic token settings. The token settings
 * exist both as XML text and as a typed map. SetDynamicTokenSettingsAsync takes that XML together
 * with the token configuration and a data source registry, and returns a bool. ISlotProperties
 * carries display, data dump, query and slot type settings. SlotContentModification flags describe
 * how the produced content is changed.
 */
using CALLATIA.Structure.Shared.Clips;
using syntax.DbFx;
using System.Data.Common;
using CALLATIA.Structure.Shared.DynamicTokens;

namespace CALLATIA.Structure.Shared.Slots;

public interface ISlot
{
    IList<IClip<IClipConfig>> Clips { get; set; }

    IDynamicTokenSettings<IDynamicTokenSettingsToken> DynamicTokenSettings { get; set; }

    string DynamicTokenSettingsXml { get; set; }

    int DynamicTokenSourceIndicator { get; set; }

    long ID { get; set; }

    /// <summary>
    /// Both dynamic token flags are read-only, unlike the slot's other properties.
    /// </summary>
    bool IsDynamicTokensDefined { get; }

    bool IsDynamicTokensSupported { get; }

    bool IsFallback { get; set; }

    bool IsVirtual { get; set; }

    string Name { get; set; }

    int ObjectTypeID { get; set; }

    ISlotProperties Properties { get; set; }

    ISlotRenderResult RenderResult { get; set; }

    int SlotNr { get; set; }

    string TrackingCode { get; set; }

    string XML { get; set; }

    /// <summary>
    /// Takes the token configuration as a separate argument, since the slot itself holds only the
    /// settings.
    /// </summary>
    Task<bool> SetDynamicTokenSettingsAsync(
        string dynamicTokenSettingsXml,
        IDynamicTokenConfiguration<IDynamicTokenConfigurationToken> dynamicTokenConfiguration,
        IDataSourceRegistry<DbDataSource> dataSourceRegistry);
}

[Flags]
public enum SlotContentModification
{
    None = 0,

    /// <summary>
    /// Value 8 (bit 3); it combines with other flags by bitwise OR.
    /// </summary>
    WrapHtmlByJsDocumentWrite = 1 << 3
}

public interface ISlotProperties
{
    bool AggregateChildren { get; set; }

    bool DataDump { get; set; }

    int DataDumpCount { get; set; }

    string DataDumpSkipMode { get; set; }

    string Display { get; set; }

    int DisplayPathLevels { get; set; }

    bool IsVirtual { get; set; }

    string Name { get; set; }

    int QueryMode { get; set; }

    int SlotNumber { get; set; }

    int SlotTypeID { get; set; }

    SlotContentModification ContentModifications { get; set; }
}
