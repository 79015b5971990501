using CALLATIA.Structure.Shared.Channels;

namespace CALLATIA.Structure.Shared
{
    /// <summary>
    /// Null Use* values mean no override is requested; true or false force caching on or off for
    /// that level.
    /// </summary>
    public sealed class ChannelCacheControl : IChannelCacheControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether the channel is cached.
        /// </summary>
        public bool IsCached { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the channel is from the cache.
        /// </summary>
        public bool IsFromCache { get; set; }

        /// <summary>
        /// Gets or sets an optional parameter to override either the channel cache.
        /// </summary>
        public bool? UseChannelCache { get; set; }

        /// <summary>
        /// Gets or sets an optional parameter to override either the clip cache.
        /// </summary>
        public bool? UseClipCache { get; set; }

        /// <summary>
        /// Gets or sets an optional parameter to override either the slot cache.
        /// </summary>
        public bool? UseSlotCache { get; set; }
    }
}
