/*
 * Describes the outcome of one subchannel render: the slot it filled, its status and failed slots.
 * Nested results for its own subchannels form a tree.
 */
using CALLATIA.Structure.Shared.Rendering;
using Newtonsoft.Json;
using System.Collections.Generic;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Channels
{
    public interface ISubchannelRenderResult
    {
        IDictionary<int, slotStatus> FailedSlots { get; set; }
        bool HasRemovedFailedSlots { get; set; }
        long ID { get; set; }
        string Name { get; set; }
        int SlotNr { get; set; }
        channelStatus Status { get; set; }
        IList<ISubchannelRenderResult> SubchannelRenderingResults { get; set; }
    }
}
