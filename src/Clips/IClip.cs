/*
 * Declares a clip instance typed by its configuration, where T must implement IClipConfig and is
 * exposed through ClipConfig. The inherited IClipBase supplies ID, name, interface, service and
 * offer count. The remaining members carry cache flags, multiclip position and state, overrides,
 * and the last render result and timestamp.
 */
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Slots;
using FileHelpers;
using System;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Clips
{
    public interface IClip<T> : IClipBase where T : IClipConfig
    {
        string ClipTypeName { get; set; }
        string GeneratedDeeplink { get; set; }
        string Hashcode { get; set; }
        bool IsCached { get; set; }
        bool IsFromCache { get; set; }
        bool IsOverridden { get; set; }
        bool? IsUserEditable { get; set; }
        string LastRendered { get; set; }
        string LastRenderedStatus { get; set; }
        string Module { get; set; }
        int MulticlipDataListPos { get; set; }
        int MulticlipOriginalGetOffersCount { get; set; }
        multiclipState MulticlipState { get; set; }
        int ObjectTypeID { get; set; }
        IClipRenderResult RenderResult { get; set; }
        DateTime Timestamp { get; set; }
        string TreePath { get; set; }
        IDynamicClipOverrides ClipOverrides { get; set; }
        T ClipConfig { get; set; }
    }
}
