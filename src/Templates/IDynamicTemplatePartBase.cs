/*
 * The base for template parts: it holds only the part's URL.
 */
namespace CALLATIA.Structure.Shared.Templates;

public interface IDynamicTemplatePartBase
{
    string URL { get; set; }
}
