/*
 * Records one clip data fetch: its start and end times, duration, web client detail, resulting
 * clip status, and the results of each data container.
 */
using System;
using syntax.Net.Web;
using Newtonsoft.Json;
using CALLATIA.Structure.Shared.Data;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Clips
{
    public interface IClipFetchResult
    {
        bool CollectStats { get; set; }
        IWebClientResultDetail Detail { get; set; }
        int FetchDuration { get; set; }
        DateTime FetchEndTime { get; set; }
        DateTime FetchStartTime { get; set; }
        bool SkipProcessing { get; set; }
        DateTime StartTime { get; set; }
        clipStatus Status { get; set; }
        IDataContainerResult[] DataContainerResults { get; set; }
    }
}
