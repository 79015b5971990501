/*
 * A template part that builds on the URL base with content, a fetch flag and status, and minutes
 * since the last fetch.
 */
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Templates;

public interface IDynamicTemplatePart : IDynamicTemplatePartBase
{
    string Content { get; set; }

    bool FetchContent { get; set; }

    status FetchStatus { get; set; }

    int MinutesSinceLastFetched { get; set; }
}
