/*
 * Extends IClipData with the name of the clip type the data belongs to.
 */
using syntax.ObjectFx;

namespace CALLATIA.Structure.Shared.Clips
{
    public interface IClipDataClipTyped : IClipData
    {
        string ClipTypeName { get; set; }
    }
}
