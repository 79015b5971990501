/*
 * A clip that carries its channel, the level it was filled on, an inherited flag and a multiclip
 * block level.
 */
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Inheritance;

public interface IInheritedClip : IClip<IClipConfig>
{
    long ChannelID { get; set; }

    int FilledOnLevel { get; set; }

    bool IsInherited { get; set; }

    int MulticlipBlockLevel { get; set; }
}
