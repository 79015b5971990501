/*
 * Carries the outcome of rendering one clip and works out whether its error may be ignored. The
 * constructor starts the strings empty, the offer count at 1 and Messages as an empty list;
 * DataList and DataContainerResults stay null. GetAndAssignErrorHandlingInstructions reads Status
 * and DataContainerResults, stores its answer in IgnoreError and ErrorHandling and returns the
 * same pair.
 */
using System.Collections.Generic;
using CALLATIA.Structure.Shared.Data;
namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipRenderResult : IClipRenderResult {

        #region Properties
        public BasicTypes.clipStatus Status { get; set; }
        public int NumResults { get; set; }
        public int FetchDurationAggregated { get; set; }
        public int RenderDurationAggregated { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string ResultXml { get; set; }
        public int GetOffersCount { get; set; }
        public IDataContainerResult[] DataContainerResults { get; set; }
        public bool? IgnoreError { get; set; }
        public DataProcessorResultErrorHandling? ErrorHandling { get; set; }
        public List<string> Messages { get; set; }
        public IList<IClipData> DataList { get; set; }
        #endregion


        #region Construction / Initialization
        public ClipRenderResult() {
            Request = string.Empty;
            Response = string.Empty;
            ResultXml = string.Empty;
            GetOffersCount = 1;
            Messages = new List<string>();
        }
        #endregion


        #region Error Handling Management
        /// <summary>
        /// Processes assigned <see cref="IClipRenderResult.DataContainerResults"/> to extract embedded error handling and ignoring 
        /// instructions for this very Clip.
        /// </summary>
        public (bool?, DataProcessorResultErrorHandling?) GetAndAssignErrorHandlingInstructions() {
            // Statuses ordered at or above OK count as success: no handling, and IgnoreError is
            // null rather than false.
            if (Status >= BasicTypes.clipStatus.OK) {
                ErrorHandling = DataProcessorResultErrorHandling.None;
                IgnoreError = null;
            }
            else {
                // Guard against zero/null data container results
                if (DataContainerResults == null || DataContainerResults.Length == 0)
                    (IgnoreError, ErrorHandling) = (false, DataProcessorResultErrorHandling.None);
                else {
                    // Loop over all data container result and examine Data Processor Result content
                    foreach (var dataContainerResult in DataContainerResults) {
                        if (dataContainerResult.DataProcessorResult != null) {
                            // Looks up the current Status in each container's processor error map;
                            // the first container in array order with a non-None entry decides.
                            // Example: containers [no processor result, map without Status, map
                            // with Status mapped to a non-None value X] yield (true, X).
                            if (dataContainerResult.DataProcessorResult.ErrorHandling.TryGetValue(Status, out var dataProcessorErrorHandling)) {
                                if (dataProcessorErrorHandling != DataProcessorResultErrorHandling.None) {
                                    (IgnoreError, ErrorHandling) = (true, dataProcessorErrorHandling);
                                    return (IgnoreError, ErrorHandling);
                                }
                            }
                        }
                    }
                    (IgnoreError, ErrorHandling) = (false, DataProcessorResultErrorHandling.None);
                }
            }
            return (IgnoreError, ErrorHandling);
        }
        #endregion
    }

}
