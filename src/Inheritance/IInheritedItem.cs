/*
 * An inherited value together with the ID and name of its source.
 */
namespace CALLATIA.Structure.Shared.Inheritance;

public interface IInheritedItem
{
    string InheritedValue { get; set; }

    string SourceID { get; set; }

    string SourceName { get; set; }
}
