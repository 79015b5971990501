using System.Threading.Tasks;
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Rendering;
using static CALLATIA.Structure.Shared.BasicTypes;
using struc = CALLATIA.Structure.Shared;
using System.Globalization;
using System.Threading;
using syntax.DbFx;
using System.Data.Common;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// Defines channel rendering methods that are client independent.
    /// </summary>
    /// <remarks>See ChannelRendering.RenderChannel1b() for example implementation.</remarks>
    public interface IChannelRenderer
    {

        /// <summary>
        /// The cancellation token behind the slot rendering tasks.
        /// Use (eg in subchannel code) to stop execution if something goes wrong.
        /// </summary>
        CancellationToken SlotRenderTaskCancellationToken { get; }

        /// <summary>
        /// Renders a channel using the channel's clips and slots. Will cause clips to render data and slots to render their clips respectively.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="context"></param>
        /// <param name="prerenderTemplate"></param>
        /// <param name="currentRecursionLevel"></param>
        /// <param name="cultureInfo"></param>
        /// <param name="renderOptions"></param>
        /// <returns></returns>
        /// <remarks>Implementation models the behaviour of DoChannelRendering1_1() from the channel generator and should stay in sync with this.</remarks>
        Task<IChannel> RenderChannelAsync(IChannel channel, callContext context, bool prerenderTemplate, int currentRecursionLevel, CultureInfo cultureInfo, ChannelRenderOptions renderOptions, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

        /// <summary>
        /// Renders a clip using applicable data from the passed channel (rendering settings). Calls clip's renderer to render the clip.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="clip"></param>
        /// <param name="clipPriority"></param>
        /// <param name="slotProperties"></param>
        /// <param name="slotNr"></param>
        /// <param name="VP"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        Task<IClip<IClipConfig>> RenderClipAsync(IChannel channel, IClip<IClipConfig> clip, clipPriority clipPriority, ClipRenderTaskSlotProperties slotProperties, int slotNr, ChannelRenderOptions renderOptions, IVariablesParser VP, callContext context);

        /// <summary>
        /// Renders a subchannel channel. Calls clip's renderer to render the clip.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="slotNr"></param>
        /// <param name="content"></param>
        /// <param name="currentRecursionLevel"></param>
        /// <param name="vp"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        Task<(IChannel, string)> RenderSubChannelAsync(IChannel channel, int slotNr, string content, int currentRecursionLevel, ChannelRenderOptions renderOptions, IVariablesParser vp, callContext context, IDataSourceRegistry<DbDataSource> dataSourceRegistry);
    }
}
