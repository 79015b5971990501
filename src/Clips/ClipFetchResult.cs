/*
 * Holds the outcome and timing of fetching clip data. A new instance starts with Status
 * Error_NoResults and StartTime set to the construction time, so it reports no results until
 * Status is set.
 */
using System;
using syntax.Net.Web;
using CALLATIA.Structure.Shared;

namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipFetchResult : IClipFetchResult {
        public BasicTypes.clipStatus Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime FetchStartTime { get; set; }
        public DateTime FetchEndTime { get; set; }
        public int FetchDuration { get; set; }
        public bool SkipProcessing { get; set; }
        public bool CollectStats { get; set; }
        public IWebClientResultDetail Detail { get; set; }
        public IDataContainerResult[] DataContainerResults { get; set; }
        public ClipFetchResult() {
            Status = BasicTypes.clipStatus.Error_NoResults;
            StartTime = DateTime.Now;
        }
    }
}
