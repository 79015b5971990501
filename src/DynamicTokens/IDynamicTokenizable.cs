namespace CALLATIA.Structure.Shared.DynamicTokens;

/// <summary>
/// Marks an item whose content may hold dynamic tokens.
/// </summary>
public interface IDynamicTokenizable
{
}
