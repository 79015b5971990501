/*
 * Holds request texts and response texts as two separate lists.
 */
namespace CALLATIA.Structure.Shared.Rendering;

public interface IDebugLogItem
{
    IList<string> Requests { get; set; }

    IList<string> Responses { get; set; }
}
