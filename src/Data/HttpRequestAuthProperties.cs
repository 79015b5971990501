/*
 * Groups an authentication URL, user name and password as settable strings.
 */
namespace CALLATIA.Structure.Shared.Data;

public class HttpRequestAuthProperties : IHttpRequestAuthProperties
{
    public string AuthUrl { get; set; }

    public string AuthUser { get; set; }

    public string AuthPassword { get; set; }
}
