/*
 * Holds credentials, deeplink and request URLs with their parameter strings, and free-form
 * specific properties; SpecificProperties has no initializer and is null until assigned.
 */
namespace CALLATIA.Structure.Shared.Data;

public sealed class DataSourceConfiguration : IDataSourceConfiguration
{
    public string User { get; set; }
    public string Password { get; set; }
    public string DeeplinkUrl { get; set; }
    public string DeeplinkUrlParameters { get; set; }
    public string RequestUrl { get; set; }
    public string RequestUrlParameters { get; set; }

    public Dictionary<string, string> SpecificProperties { get; set; }
}
