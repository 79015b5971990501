/*
 * Adds a string Id to the combo option type IJsStoreComboOptionWithDefault.
 */
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared.DynamicTokens;

public interface IDynamicTokenComboOption : IJsStoreComboOptionWithDefault
{
    string Id { get; set; }
}
