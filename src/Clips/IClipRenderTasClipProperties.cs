using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Rendering;

namespace CALLATIA.Structure.Shared.Clips
{
    /// <remarks>NOTE: Not immutable to allow for subsequent processing of latest argument</remarks>
    public interface IClipRenderTasClipProperties
    {
        /// <summary>
        /// Overrides the clip's result count for this task.
        /// </summary>
        int ResultLimitOverride { get; set; }
        IDynamicClipOverrides ClipOverrides { get; set; }
    }
}
