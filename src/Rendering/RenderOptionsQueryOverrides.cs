/*
 * Holds a query, extra select fields and lists of where conditions per key, each starting empty,
 * not null.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public sealed class RenderOptionsQueryOverrides : IRenderOptionsQueryOverrides
{
    public string Query { get; set; } = string.Empty;

    public Dictionary<string, string> SelectExtraFields { get; set; } = new();

    public Dictionary<string, List<string>> WhereConditions { get; set; } = new();
}
