/*
 * Holds three strings: a source id, a source name and an inherited value.
 */
namespace CALLATIA.Structure.Shared.Inheritance;

public sealed class InheritedItem : IInheritedItem
{
    public string SourceID { get; set; }

    public string SourceName { get; set; }

    public string InheritedValue { get; set; }
}
