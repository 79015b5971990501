/*
 * Replaces, escapes and encodes variables in content. Most methods take the content together with
 * a slot or object type number and return a string. The parser carries a culture for conversions
 * and an output encoding as read-write properties.
 */
using CALLATIA.Structure.Shared.Channels;
using System.Globalization;
using System.Text;

namespace CALLATIA.Structure.Shared.Rendering;

public interface IVariablesParser
{
    CultureInfo ConversionCultureInfo { get; set; }

    Encoding OutputEncoding { get; set; }

    string Replace(string variable, int cnt, object replaceObj, string content, bool encode, int slotObjectTypeID);

    string ReplaceVariablesInOutputNameAndPath(IChannel channel, string content, int distributionSetID);

    /// <summary>
    /// Takes variables grouped by slot, in the same shape as
    /// IVariablesExtractionResult.VariablesPerSlot; the extraction flag defaults to false.
    /// </summary>
    string ReplaceFailedVariables(string content, IDictionary<int, IList<string>> variablesPerSlot, bool extractvariablesFromContentIfNoneProvided = false);

    /// <summary>
    /// Takes both the full and the isolated form of one variable; removal of unmatched variables
    /// defaults to true.
    /// </summary>
    string ReplaceFailedVariable(string variableFull, string variableIsolated, int clipSlotNr, string replacestring, string content, bool encode, int objectTypeID, bool removeUnmatchedVariables = true);

    string ReplaceID(string searchstring, int slotNr, string content);

    string EscapeByType(string inputStr, int objectTypeID);

    string EncodeIfHtml(string content, Encoding outputEncoding, bool keepVariables);

    /// <summary>
    /// Takes full variable strings and returns a new list of isolated forms, the same pair
    /// ReplaceFailedVariable takes.
    /// </summary>
    List<string> IsolateVariables(IList<string> variablesFull);
}
