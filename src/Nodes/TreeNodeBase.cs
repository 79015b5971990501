/*
 * Holds a node's ItemID and Text; Newtonsoft.Json serializes ItemID under the name itemID.
 */
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Nodes;

public class TreeNodeBase : ITreeNodeBase
{
    [JsonProperty(PropertyName = "itemID")]
    public string ItemID { get; set; }
    public string Text { get; set; }
}
