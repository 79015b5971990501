namespace CALLATIA.Structure.Shared.Engines;

/// <summary>
/// Holds three forms of one variable; all start null and nothing here keeps them consistent.
/// </summary>
public sealed class ElasticVariableTemplate
{
    /// <summary>
    /// The value as it comes from the clipVariablesFound string Array.
    /// Ex: %%PROGRAMMENAME(<font><strong>%%PROGRAMMENAME%%</strong></font></br>)%%
    /// </summary>
    public string OriginalTemplate { get; set; }

    /// <summary>
    /// The pure input <see cref="OriginalTemplate"/> to the title renderer.
    /// Also with filters<see cref="DataVariableTemplate"/>
    /// </summary>
    public string TitleVariableTemplate { get; set; }

    /// <summary>
    /// The pure input to the data renderer.
    /// </summary>
    public string DataVariableTemplate { get; set; }
}
