/*
 * Carries the settings for rendering a channel: configuration XML, clip sources and overrides,
 * result limit, expanded slot, MIME type, tracking codes, view mode and passthrough items. The
 * MIME type can be set directly or from a numeric ID translated through the BasicTypes.MimeTypeXid
 * name-to-ID map, and the static helpers translate in both directions without throwing.
 */
using CALLATIA.Structure.Shared.Inheritance;
using syntax.CollectionFx;
using System;
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Rendering
{
    public class ChannelRenderOptions : IChannelRenderOptions
    {
        public string ChannelConfigurationXml { get; set; } = string.Empty;

        public string ClipConfiguration { get; set; } = string.Empty;

        public string ClipIDs { get; set; } = string.Empty;

        public IDynamicClipOverrides ClipConfigurationOverride { get; set; }

        public int ClipResultLimitOverride { get; set; }

        public int CurrentlyExpandedSlotNr { get; set; }

        public string MimeType { get; set; }

        public static string GetMimeTypeNameById(int mimeTypeId)
        {
            try
            {
                // Inverts the name-to-ID map to look up by ID. An absent ID, or any exception from
                // the lookup, returns an empty string instead.
                return BasicTypes.MimeTypeXid.InvertDictionary()[mimeTypeId];
            }
            catch
            {
                return String.Empty;
            }
        }

        public static int GetMimeTypeIdByName(string mimeType)
        {
            try
            {
                // An unknown name, or any exception from the lookup, yields 0.
                return BasicTypes.MimeTypeXid[mimeType];
            }
            catch
            {
                return 0;
            }
        }

        public string SetMimeType(string mimeType)
        {
            MimeType = mimeType;
            return mimeType;
        }

        public string SetMimeTypeById(int mimeTypeId)
        {
            // An unknown ID sets MimeType to the empty string, replacing any earlier value.
            MimeType = GetMimeTypeNameById(mimeTypeId);
            return MimeType;
        }

        /// <summary>
        /// Each instance starts with its own RenderOptionsQueryOverrides.
        /// </summary>
        public IRenderOptionsQueryOverrides QueryOverrides { get; set; } = new RenderOptionsQueryOverrides();

        public string TrackingCodes { get; set; } = string.Empty;

        public BasicTypes.extFlag ExtDetailLevel { get; set; }

        public long OwnerChannelIdOfCurrentlyExpandedSlot { get; set; }

        public bool SimulateChannelExport { get; set; }

        public BasicTypes.renderViewMode ViewMode { get; set; }

        public IDictionary<string, string> PassthroughItems { get; set; }

        public BasicTypes.channelPropertiesOverrideMode ChannelPropertiesOverrideMode { get; set; }

        public BasicTypes.ApiMethod ApiConfiguration { get; set; }
    }
}
