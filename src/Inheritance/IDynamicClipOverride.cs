/*
 * One override entry; Newtonsoft.Json writes and reads the parameters map under the JSON name
 * "params".
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Inheritance;

public interface IDynamicClipOverride
{
    string id { get; set; }

    string isLeaf { get; set; }

    string level { get; set; }

    [JsonProperty(PropertyName = "params")]
    IDictionary<string, string> parameters { get; set; }

    string type { get; set; }

    string value { get; set; }
}
