/*
 * Three nested string-keyed dictionaries ending in IDynamicClipOverride entries; Newtonsoft.Json
 * leaves both flags out of serialization.
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Inheritance;

public interface IDynamicClipOverrides : IDictionary<string, IDictionary<string, IDictionary<string, IDynamicClipOverride>>>
{
    [JsonIgnore]
    bool IsDefined { get; set; }

    [JsonIgnore]
    bool IsDynamicLinkTargetDefined { get; set; }
}
