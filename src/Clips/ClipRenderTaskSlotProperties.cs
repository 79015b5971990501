/*
 * Per-slot render task settings: object type, fallback flag, tracking code and slot properties,
 * all plain settable values.
 */
using CALLATIA.Structure.Shared.Slots;
namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipRenderTaskSlotProperties : IClipRenderTaskSlotProperties {

        public int ObjectTypeID { get; set; }
        public bool IsFallback { get; set; }
        public string TrackingCode { get; set; }
        public ISlotProperties Properties { get; set; }

    }

}
