/*
 * A fetched template: content with wrap parts before and after it, fetch status and message, and
 * ApplyToCoreTemplate, which takes a template type and preview settings.
 */
using System.Net;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Templates;

public interface IDynamicTemplate
{
    string FetchMessage { get; }

    HttpStatusCode FetchStatus { get; }

    channelStatus Status { get; }

    string TemplateContent { get; }

    string TemplateWrapAfterContent { get; }

    string TemplateWrapBeforeContent { get; }

    string ApplyToCoreTemplate(dynamicTemplateType dynamicTemplateType, bool doPreviewWrap, string innerTemplateForPreview);
}
