namespace CALLATIA.Structure.Shared.DynamicTokens;

/// <summary>
/// An item that carries its own dynamic token configuration.
/// </summary>
public interface IDynamicTokenConfigurable<T>
{
    T DynamicTokenConfiguration { get; set; }
}
