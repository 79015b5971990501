/*
 * Runs scheduled tasks in a synchronous and an asynchronous form. Both share OptionParams and take
 * options grouped by parameter type.
 */
namespace CALLATIA.Structure.Shared.Scheduling;

/// <summary>
/// Options and Connection are written as shifts giving 1 and 2; Notification, Distribution and
/// Target are 3, 4 and 5.
/// </summary>
public enum ScheduleRunnerParameterType
{
    None = 0,
    Options = 1 << 0,
    Connection = 1 << 1,
    Notification = 3,
    Distribution = 4,
    Target = 5
}

public interface IScheduledTaskRunnerBase
{
    public Dictionary<string, object> OptionParams { get; }
}

public interface IScheduledTaskRunner : IScheduledTaskRunnerBase
{
    bool RunScheduledTask(IDictionary<ScheduleRunnerParameterType, IDictionary<string, object>> options);
}

public interface IScheduledTaskRunnerAsync : IScheduledTaskRunnerBase
{
    Task<bool> RunScheduledTask(IDictionary<ScheduleRunnerParameterType, IDictionary<string, object>> options);
}
