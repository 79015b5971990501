/*
 * Plain settable holders for a render task's channel data and for the render process details
 * attached to it through Rendering. Neither class validates or links values; only the
 * render-properties class sets anything at construction.
 */
using System.Collections.Generic;
using System.Text;
using CALLATIA.Structure.Shared.Rendering;
using CALLATIA.Structure.Shared.Slots;
namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipRenderTaskChannelProperties : IClipRenderTaskChannelProperties {
        public long ID { get; set; }
        public long RootChannelID { get; set; }
        public long ParentChannelID { get; set; }
        public string Name { get; set; }
        public string DynamicLanguageID { get; set; }
        public int ObjectTypeID { get; set; }
        public string Query { get; set; }
        public Encoding Encoding { get; set; }
        public string ImageConfiguration { get; set; }
        public bool IsMulticlipPreviewDataDump { get; set; }
        public IDictionary<string, string> ChannelContext { get; set; }
        public IClipRenderTaskChannelRenderResultProperties Rendering { get; set; }
    }

    public sealed class ClipRenderTaskChannelRenderResultProperties : IClipRenderTaskChannelRenderResultProperties {
        public string RenderProcessID { get; set; }

        public long? RenderProcessInitiatorID { get; set; }

        public string RenderProcessInitiatorName { get; set; }

        public RenderProcessSource? RenderProcessSource { get; set; }

        public RenderProcessType? RenderProcessType { get; set; }

        public IRenderOptions RenderOptions { get; set; }

        /// <summary>
        /// RenderOptions starts as a fresh RenderOptions, so it is non-null on a new instance;
        /// Rendering on the channel class has no default and starts null.
        /// </summary>
        public ClipRenderTaskChannelRenderResultProperties() {
            RenderOptions = new RenderOptions();
        }
    }

}
