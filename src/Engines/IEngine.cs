/*
 * Renders one clip into a slot. The engine fetches data for the clip, parses the feed, applies
 * clip overrides and replaces variables in content. Create returns an IEngine from a render task
 * configuration and optional services. RenderClipAsync takes a slot number, a data list item
 * index, the clip, its priority and a call context. The working data is exposed as read-write
 * properties: request and response text, result and offer counts, data dump settings, credentials
 * and the clip with its configuration.
 */
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Rendering;
using CALLATIA.Cache.AppSettings.Backend;
using CALLATIA.Cache.Rendering;
using System.Net;
using System.Text;
using static CALLATIA.Structure.Shared.BasicTypes;
using CALLATIA.Structure.Shared.Inheritance;
using System.Net.Http;
using syntax.Security.Authorization;
using syntax.DbFx;
using System.Data.Common;
using syntax.Net.Resilience;
using MediatR;
using Jint;
using Esprima.Ast;

namespace CALLATIA.Structure.Shared.Engines;

public interface IEngine
{
    string InterfaceName { get; set; }

    string ServiceName { get; set; }

    Encoding OutputEncoding { get; set; }

    bool IsFromCache { get; set; }

    IClipRenderTaskConfiguration RenderConfiguration { get; set; }

    IVariablesParser VariablesParser { get; set; }

    IBackendAppSettingsCache AppSettingsCache { get; set; }

    IList<IClipData> ClipDataList { get; set; }

    int NumResults { get; set; }

    int NumOffers { get; set; }

    string RequestUrl { get; set; }

    string Request { get; set; }

    string Response { get; set; }

    IClipConfig ClipConfig { get; set; }

    IClip<IClipConfig> Clip { get; set; }

    IRenderOptions RenderOptions { get; set; }

    int SlotNr { get; set; }

    string ChannelName { get; set; }

    int CustomerID { get; set; }

    callContext Context { get; set; }

    bool SkipGetData { get; set; }

    int DebugLevel { get; set; }

    bool IsSlotDataDump { get; set; }

    string DataDumpSkipMode { get; set; }

    int DataDumpCount { get; set; }

    IDictionary<int, string> DataDumpExpandedVSlots { get; set; }

    List<Dictionary<string, object>> ResultDataDump { get; set; }

    NetworkCredential Credential { get; set; }

    /// <summary>
    /// Read-only, unlike every other property on this interface.
    /// </summary>
    string ResultXmlTmpl { get; }

    /// <summary>
    /// Takes the same slot number and data list item pair that ApplyDataAsync and
    /// ReplaceVariablesAsync take, plus an IClipRenderResult for the multiclip case.
    /// </summary>
    Task<IClipRenderResult> RenderClipAsync(
        IClipRenderTaskConfiguration clipRenderConfiguration,
        int slotNr,
        int dataListItem,
        IClip<IClipConfig> clip,
        clipPriority clipPriority,
        IClipRenderResult multiclipRenderResult,
        callContext context);

    Task<IClipFetchResult> GetDataAsync(clipPriority clipPriority);

    /// <summary>
    /// Unlike GetDataAsync, this takes the clip configuration and an offer count explicitly.
    /// </summary>
    Task<IClipFetchResult> GetDataFeedAsync(IClipConfig clipConfig, clipPriority clipPriority, int getOffersCount);

    Task<string> ApplyDataAsync(string content, int slotNr, int dataListItem, callContext context);

    Task<bool> ApplyClipOverridesAsync(IDynamicClipOverrides clipOverrides);

    Task GetSpecificDataSourceConfigAsync();

    int CheckFeed();

    void InitEngine();

    bool MulticlipContainsData(int dataListItem);

    /// <summary>
    /// Returns a clipStatus instead of the IClipFetchResult that the fetch methods return.
    /// </summary>
    Task<clipStatus> ParseDataFeedAsync(int numResults);

    Task<IOperationResult> ReplaceVariablesAsync(int dataListItem, int slotNr, string content);

    /// <summary>
    /// Overload with a different argument order: content comes first here, while the other overload
    /// takes it after the two indexes.
    /// </summary>
    Task<IOperationResult> ReplaceVariablesAsync(string content, int dataListItem, int clipSlotNr, IEnumerable<VariableAlternative> variableAlternatives, int forcedChannelTypeID, bool encodeIfHtml);

    /// <summary>
    /// Every service parameter defaults to null, so a caller may pass only the render task
    /// configuration.
    /// </summary>
    IEngine Create(
        IClipRenderTaskConfiguration clipRenderConfiguration,
        IBackendAppSettingsCache appSettingsCache = null,
        IApiConfigurationCache apiConfigurationCache = null,
        IHttpClientFactory httpClientFactory = null,
        IHttpTokenService httpTokenService = null,
        IDataSourceRegistry<DbDataSource> dataSourceRegistry = null,
        IResiliencePolicyRegistry policyRegistry = null, IMediator mediator = null,
        IJScriptEnvironment jScriptEnvironment = null);
}
