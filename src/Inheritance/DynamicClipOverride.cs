/*
 * One field's override entry: string id, value, level, isLeaf and type, plus named string
 * parameters.
 */
namespace CALLATIA.Structure.Shared.Inheritance;

public sealed class DynamicClipOverride : IDynamicClipOverride
{
    public string id { get; set; }
    public string value { get; set; }
    public string level { get; set; }
    public string isLeaf { get; set; }
    public string type { get; set; }
    public IDictionary<string, string> parameters { get; set; }

    /// <summary>
    /// Every member starts non-null; the parameters dictionary here is case-sensitive, unlike the
    /// copies that Merge creates.
    /// </summary>
    public DynamicClipOverride()
    {
        id = String.Empty;
        value = String.Empty;
        level = String.Empty;
        isLeaf = String.Empty;
        type = String.Empty;
        parameters = new Dictionary<string, string>();
    }
}
