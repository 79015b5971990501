/*
 * Carries what a data processor returned: a clip status and message, error handling rules, data
 * rows as dictionaries, and any content generated during clip rendering.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Data
{
    public interface IDataProcessorResult
    {
        clipStatus Status { get; set; }
        string StatusMessage { get; set; }

        /// <summary>
        /// Keyed by clip status, so each status maps to at most one handling rule.
        /// </summary>
        Dictionary<clipStatus, DataProcessorResultErrorHandling> ErrorHandling { get; set; }

        //REPLACES List<DynamicClipOverride> DynamicClipPropOverrides, DYNAMIC CLIP CONFIG ELEMENT ACCORDINGLY CHAGED ON SETDYNAMICCLIPPROPERTIES()
        List<IDictionary<string, dynamic>> Data { get; set; }
        string ClipRenderGeneratedContent { get; set; }
    }
}
