using CALLATIA.Structure.Shared.Contracts;
using CALLATIA.Structure.Shared.Rendering;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading.Tasks;
using static CALLATIA.Structure.Shared.BasicTypes;
using struc = CALLATIA.Structure.Shared;
using syntax.DbFx;
using System.Data.Common;
using System.Threading;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// Methods for handling channel render results.
    /// </summary>
    public interface IChannelRenderService
    {
        /// <summary>
        /// Exposes the underlying renderer so that callers can reach its slot task cancellation
        /// token and its clip and subchannel render methods.
        /// </summary>
        IChannelRenderer ChannelRenderer { get; }

        /// <summary>
        /// Renders a channel (file) and returns the rendering status as well as the rendered channel instance.
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="templateID"></param>
        /// <param name="publishChannel"></param>
        /// <param name="versionFolder"></param>
        /// <param name="versionFolderSub"></param>
        /// <param name="outputPath"></param>
        /// <param name="outputName"></param>
        /// <param name="distributionTargetID"></param>
        /// <param name="distributionSetID"></param>
        /// <param name="simulateChannelExport"></param>
        /// <param name="previewTemplateInclusion"></param>
        /// <param name="slotRenderConfigurations"></param>
        /// <param name="dynamicPassthroughVariables"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        /// <remarks>NOTE: SETTING THE dynamicPassthroughVariables in class is not mature, it's legacy. But the propertyies UpdateDynamicPassthroughVariables, TransferDynamicPassthroughVariablesPath and RestoreDynamicPassthroughVariablesPath can be used</remarks>
        Task<IChannelRenderTaskResult> RenderChannelAsync(long channelID, long templateID, bool publishChannel, string versionFolder, string versionFolderSub, string outputPath, string outputName, int distributionTargetID, int distributionSetID, bool simulateChannelExport, bool previewTemplateInclusion, IList<List<NameValueCollection>> slotRenderConfigurations, NameValueCollection dynamicPassthroughVariables, callContext context, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

        /// <summary>
        /// Renders a channel.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="renderOptions"></param>
        /// <param name="slotRenderConfigurations"></param>
        /// <param name="context"></param>
        /// <param name="channelContext"></param>
        /// <param name="renderProcessInitiator"></param>
        /// <returns></returns>
        Task<IChannelRenderTaskResult> RenderChannelAsync(IChannel channel, ChannelRenderOptions renderOptions, IList<List<NameValueCollection>> slotRenderConfigurations, IDictionary<string, string> channelContext, BasicTypes.RenderProcessInitiator renderProcessInitiator, callContext context, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

        /// <summary>
        /// Renders a channel providing only the channel and template id and an optional clip URL.
        /// </summary>
        /// <param name="channelID">The channel id.</param>
        /// <param name="templateID">The template id</param>
        /// <param name="clipUrl">An optional url for rendering a sample clip.</param>
        /// <param name="previewTemplateInclusion">Instructs the system to include the Template +content in the generated output file. If false, the result XML or HTML output will be the unmodified Template. Useful for testing backend syntax.</param>
        /// <param name="passthroughVariables"></param>
        /// <returns></returns>
        Task<IChannelRenderTaskResult> RenderChannelAsync(long channelID, long templateID, string clipUrl, bool previewTemplateInclusion, string passthroughVariables, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

        /// <summary>
        /// Renders one of more channels as defined by the configuration. Will consider the DistributionTarget setting and render those channels actually intended for that target (in case multiple channels are involved, for instance in XML deeplink channels). If the taskConfiguration has multiple channel targets set, they'll be rendered sequentially.
        /// </summary>
        /// <param name="taskConfiguration"></param>
        /// <returns>A list of channel render task results.</returns>
        /// <remarks>NOTE: SETTING THE dynamicPassthroughVariables in class is not mature, it's legacy. But the propertyies UpdateDynamicPassthroughVariables, TransferDynamicPassthroughVariablesPath and RestoreDynamicPassthroughVariablesPath can be used.</remarks>
        Task<List<IChannelRenderTaskResult>> RenderChannelsAsync(ChannelGeneratorTaskConfiguration taskConfiguration, IDataSourceRegistry<DbDataSource> dataSourceRegistry, CancellationToken cancellationToken);

        /// <summary>
        /// Renders one or more channels as defined by the configuration. Will consider the DistributionTarget setting and render those channels actually intended for that target (in case multiple channels are involved, for instance in XML deeplink channels). If the taskConfiguration has multiple channel targets set, they'll be rendered sequentially.
        /// </summary>
        /// <param name="channelGeneratorConfig"></param>
        /// <param name="distributionTargetID"></param>
        /// <returns>A list of channel render task results.</returns>
        /// <remarks>NOTE: SETTING THE dynamicPassthroughVariables in class is not mature, it's legacy. But the propertyies UpdateDynamicPassthroughVariables, TransferDynamicPassthroughVariablesPath and RestoreDynamicPassthroughVariablesPath can be used</remarks>
        Task<List<IChannelRenderTaskResult>> RenderChannelsAsync(TChannelGeneratorTaskConfiguration channelGeneratorConfig, int distributionTargetID, IDataSourceRegistry<DbDataSource> dataSourceRegistry, CancellationToken cancellationToken);

    }
}
