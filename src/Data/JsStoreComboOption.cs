/*
 * Holds one option as a string name and a string value.
 */
namespace CALLATIA.Structure.Shared.Data;

public sealed class JsStoreComboOption : IJsStoreComboOption
{
    public string Name { get; set; }

    public string Value { get; set; }
}
