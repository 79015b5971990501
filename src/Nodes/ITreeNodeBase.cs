/*
 * A minimal tree node: a string item ID and its text.
 */
namespace CALLATIA.Structure.Shared.Nodes;

public interface ITreeNodeBase
{
    string ItemID { get; set; }

    string Text { get; set; }
}
