/*
 * Per-clip render task settings: a result limit override and dynamic overrides, with no defaults.
 */
using CALLATIA.Structure.Shared.Inheritance;
namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipRenderTaskClipProperties : IClipRenderTasClipProperties {

        public int ResultLimitOverride { get; set; }
        public IDynamicClipOverrides ClipOverrides { get; set; }

    }
}
