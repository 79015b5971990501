/*
 * Extends IDynamicToken for the configuration side with before, between and after concatenation
 * strings, a data source ID and type, processing flags, an extended default, an editor layout and
 * its own option list.
 */
namespace CALLATIA.Structure.Shared.DynamicTokens;

public interface IDynamicTokenConfigurationToken : IDynamicToken
{
    string ConcatenationAfter { get; set; }

    string ConcatenationBefore { get; set; }

    string ConcatenationBetween { get; set; }

    string DataSourceID { get; set; }

    TokenDataSource DataSourceType { get; set; }

    ProcessingInstructionFlags ProcessingInstructions { get; set; }

    string ExtendedDefaultValue { get; set; }

    string HtmleditorLayout { get; set; }

    IList<IDynamicTokenComboOption> Options { get; set; }

    bool RepeatFieldInVslots { get; set; }
}
