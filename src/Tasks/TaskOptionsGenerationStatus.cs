using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Tasks
{
    /// <summary>
    /// This class summarizes the number of expected values as well as
    /// the list of options values as a KVP.
    /// This is the collection of options of a callable task
    /// in which the number of options must be equal to the
    /// number of expected properties in order to consider
    /// the options has being already fully defined.
    /// </summary>
    public class TaskOptionsGenerationStatus
    {
        /// <summary>
        /// With null Options, success only holds if nothing is expected and Options is non-null, so
        /// null is never a success.
        /// </summary>
        public int ExpectedProperties { get; set; }

        public Dictionary<string, object> Options { get; set; }

        /// <summary>
        /// Checks how many options are actually declared
        /// according to task options' definitions
        /// </summary>
        public int ActualProperties => (Options != null) ? Options.Count : 0;

        /// <summary>
        /// Returns wheather options has been succesfully generated
        /// </summary>
        public bool IsSuccess => Options != null && Options.Count == ExpectedProperties;
    }
}
