/*
 * Holds the settings for reaching a data source: request and deeplink URLs with their parameters,
 * credentials, and a string dictionary for source-specific properties.
 */
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Data
{
    public interface IDataSourceConfiguration
    {
        string DeeplinkUrl { get; set; }
        string DeeplinkUrlParameters { get; set; }
        string Password { get; set; }
        string RequestUrl { get; set; }
        string RequestUrlParameters { get; set; }
        Dictionary<string, string> SpecificProperties { get; set; }
        string User { get; set; }
    }
}
