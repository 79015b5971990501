/*
 * Holds one option's string name and value, plus a default flag.
 */
namespace CALLATIA.Structure.Shared.Data;

public sealed class JsStoreComboOptionWithDefault : IJsStoreComboOptionWithDefault
{
    public string Name { get; set; }

    public string Value { get; set; }

    public bool IsDefault { get; set; }
}
