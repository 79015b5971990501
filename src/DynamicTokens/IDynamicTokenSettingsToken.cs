/*
 * Extends IDynamicToken for the settings side. It repeats the configuration token's data source,
 * processing flag, extended default, editor layout, option and vslot repeat fields. In place of
 * concatenation strings it holds values, nested extended values, default overrides and dynamic
 * data.
 */
namespace CALLATIA.Structure.Shared.DynamicTokens;

public interface IDynamicTokenSettingsToken : IDynamicToken
{
    string DataSourceID { get; set; }

    TokenDataSource DataSourceType { get; set; }

    IList<object> DefaultOverrides { get; set; }

    object DynamicData { get; set; }

    ProcessingInstructionFlags ProcessingInstructions { get; set; }

    string ExtendedDefaultValue { get; set; }

    IList<IList<string>> ExtendedValues { get; set; }
    
    string HtmleditorLayout { get; set; }
    
    IList<IDynamicTokenComboOption> Options { get; set; }

    bool RepeatFieldInVslots { get; set; }

    IList<string> Values { get; set; }
}
