/*
 * Query overrides: a query string, extra select fields keyed by name, and lists of where
 * conditions keyed by string.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public interface IRenderOptionsQueryOverrides
{
    string Query { get; set; }

    Dictionary<string, string> SelectExtraFields { get; set; }

    Dictionary<string, List<string>> WhereConditions { get; set; }
}
