/*
 * Describes a name and value pair, with a derived contract that adds a flag marking the default
 * option.
 */
namespace CALLATIA.Structure.Shared.Data
{
    public interface IJsStoreComboOption
    {
        string Name { get; set; }
        string Value { get; set; }
    }

    public interface IJsStoreComboOptionWithDefault : IJsStoreComboOption
    {
        bool IsDefault { get; set; }
    }
}
