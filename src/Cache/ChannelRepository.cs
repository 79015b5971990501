/*
 * Holds one process-wide typed cache of channels named ChannelCache; debug level 0 keeps its
 * logging off.
 */
using CALLATIA.Structure.Shared.Channels;

namespace CALLATIA.Structure.Shared.Cache
{
    public static class ChannelRepository
    {
        public static TypedMemoryCache<IChannel> Cache { get; private set; } =
            new TypedMemoryCache<IChannel>("ChannelCache", 0/*debugLevel*/);
    }
}
