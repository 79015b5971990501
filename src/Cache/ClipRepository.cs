/*
 * Holds one process-wide typed cache of clips named ClipCache; debug level 0 keeps its logging
 * off.
 */
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Cache
{
    public static class ClipRepository
    {
        public static TypedMemoryCache<IClip<IClipConfig>> Cache { get; private set; } =
            new TypedMemoryCache<IClip<IClipConfig>>("ClipCache", 0/*debugLevel*/);
    }
}
