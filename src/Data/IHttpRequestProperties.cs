namespace CALLATIA.Structure.Shared.Data
{
    /// <summary>
    /// Which members apply depends on the scheme: BasicAuth uses the user and password, while other
    /// schemes use AuthUrl.
    /// </summary>
    public interface IHttpRequestAuthProperties
    {
        /// <summary>
        /// The authentication URL. Not used for BasicAuth.
        /// </summary>
        string AuthUrl { get; set; }
        /// <summary>
        /// The authentication user. Only used for BasicAuth.
        /// </summary>
        string AuthUser { get; set; }
        /// <summary>
        /// The authentication password. Only used for BasicAuth.
        /// </summary>
        string AuthPassword { get; set; }
    }

    public interface IHttpRequestProperties : IHttpRequestAuthProperties
    {
        /// <summary>
        /// The base URL of the web service.
        /// </summary>
        string BaseUrl { get; set; }
        /// <summary>
        /// The (data) URL of the web service (without the host part)
        /// </summary>
        string Url { get; set; }
    }
}
