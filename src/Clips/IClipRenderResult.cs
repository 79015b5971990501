using CALLATIA.Structure.Shared.Channels;
using CALLATIA.Structure.Shared.Data;
using System.Collections.Generic;
using syntax.StringFx;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Clips
{
    /// <summary>
    /// Durations are aggregated across the clip's data fetches and renders, which is why they are
    /// stored separately from the per-fetch timing.
    /// </summary>
    public interface IClipRenderResult
    {
        IList<IClipData> DataList { get; set; }
        int FetchDurationAggregated { get; set; }
        int GetOffersCount { get; set; }
        int NumResults { get; set; }
        int RenderDurationAggregated { get; set; }
        string Request { get; set; }
        string Response { get; set; }
        string ResultXml { get; set; }
        clipStatus Status { get; set; }
        IDataContainerResult[] DataContainerResults { get; set; }

        //SIMPLE BOOL TO INSTRUCT THE SYSTEM TO VERIFY IF THE ERROR HANDLING ON THE RENDER RESULT FOUND MUST BE IGNORED
        bool? IgnoreError { get; set; }

        //ENUM WITH THE PROCEDURE ON HANDLING ERRORS
        DataProcessorResultErrorHandling? ErrorHandling { get; set; }

        //PART OF ERROR HANDLING RULES
        List<string> Messages { get; set; }

        //PART OF ERROR HANDLING RULES
        (bool? IgnoreError, DataProcessorResultErrorHandling? ErrorHandling) GetAndAssignErrorHandlingInstructions();

    }
}
