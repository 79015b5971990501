/*
 * Adds a base URL and a URL to the inherited authentication properties.
 */
namespace CALLATIA.Structure.Shared.Data;

public class HttpRequestProperties : HttpRequestAuthProperties, IHttpRequestProperties
{
    public string BaseUrl { get; set; }

    public string Url { get; set; }
}
