/*
 * Pairs an IClipRenderResult with an IClipData in one read-write result.
 */
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Engines;

public interface IEngineRenderResult
{
    IClipRenderResult ClipRenderResult { get; set; }

    IClipData ClipData { get; set; }
}
