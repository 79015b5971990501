/*
 * Describes a dynamic token by its type, subtype and several forms of default value, along with
 * token collections keyed by integer. IDynamicTokenBase is a dictionary of tokens plus an
 * IsDefined marker. The settings variant adds HasValuesDefined and a nullable virtual slot count
 * on top of it, and the configuration variant adds a nullable VirtualSlotsEnabled flag.
 */
using System.Collections;

namespace CALLATIA.Structure.Shared.DynamicTokens;

public interface IDynamicToken
{
    int Id { get; set; }

    string Name { get; set; }

    string Type { get; set; }

    string SubType { get; set; }

    string DefaultValue { get; set; }

    bool? DefaultChecked { get; set; }

    IList<IDynamicTokenComboOption> DefaultOptions { get; set; }

    object DefaultDynamicData { get; set; }

    string DefaultDynamicDataXml { get; set; }
    
    int DisplayMode { get; set; }
}

public interface IDynamicTokenBase<T> : IDictionary<int, T> where T : IDynamicToken
{
    bool IsDefined { get; set; }
}

public interface IDynamicTokenSettings<T> : IDynamicTokenBase<T> where T : IDynamicToken
{
    bool HasValuesDefined { get; set; }

    int? VirtualSlots { get; set; }
}

public interface IDynamicTokenConfiguration<T> : IDynamicTokenBase<T> where T : IDynamicToken
{
    bool? VirtualSlotsEnabled { get; set; }
}
