/*
 * Holds state and configuration for changing a render update frequency based on error counts. The
 * state records the error count, the current and original frequencies, the last render time and
 * the warning time. Each configuration item sets a threshold action, an error threshold, tolerance
 * and warning offsets, an adjustment amount, and minimum and maximum trigger values.
 */
using CALLATIA.Structure.Shared.Rendering;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Rendering;

public interface IRenderFrequencyAdjustment
{
    RenderFrequencyUpdateThresholdAction Action { get; set; }

    DateTime CalculatedLastRenderedTime { get; set; }

    int ErrorCount { get; set; }

    int ErrorCountThreshold { get; set; }

    TimeSpan ErrorToleranceOffset { get; set; }

    /// <summary>
    /// Kept next to UpdateFrequency so the value before any adjustment is still available.
    /// </summary>
    int OriginalUpdateFrequency { get; set; }

    int UpdateFrequency { get; set; }

    TimeSpan WarningIssueOffset { get; set; }

    /// <summary>
    /// Nullable, so an unset warning time stays distinct from any real time.
    /// </summary>
    DateTime? WarningIssueTime { get; set; }
}

public interface IRenderFrequencyAdjustmentConfigurationItem
{
    RenderFrequencyUpdateThresholdAction Action { get; set; }

    int ErrorCountThreshold { get; set; }

    public TimeSpan ErrorToleranceOffset { get; set; }

    int FrequencyAdjustment { get; set; }

    int MaxFrequencyTrigger { get; set; }

    int MinFrequencyTrigger { get; set; }

    TimeSpan WarningIssueOffset { get; set; }
}
