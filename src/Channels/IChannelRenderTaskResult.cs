using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Channels
{
    /// <summary>
    /// Carries both the rendered output and the HTTP-style response details, such as status,
    /// redirect and headers, for whoever issued the request.
    /// </summary>
    public interface IChannelRenderTaskResult
    {
        /// <summary>
        /// The rendered channel element as known to the system.
        /// </summary>
        IChannel RenderedChannel { get; set; }

        /// <summary>
        /// The rendered content of the channel.
        /// </summary>
        string RenderedContent { get; set; }

        /// <summary>
        /// Any message that ought to be passed back in the response object
        /// </summary>
        string ResponseMessage { get; set; }

        /// <summary>
        /// Whether we shall return a special code to indicate a forthcoming redirect.
        /// </summary>
        bool IsResponseRedirect { get; set; }

        /// <summary>
        /// The destination the user shall be redirected to
        /// </summary>
        string ResponseRedirectUrl { get; set; }

        /// <summary>
        /// Instructs the runtime code how to respond to a request in case of a redirect.
        /// </summary>
        int ResponseRedirectMode { get; set; }

        /// <summary>
        /// Indicates an error (FALSE) or success (TRUE) executing a request.
        /// </summary>
        int ResponseStatus { get; set; }

        /// <summary>
        /// Additional response headers
        /// </summary>
        IDictionary<string, string> ResponseHeaders { get; set; }


        /// <summary>
        /// Nullable, so null means the outcome has not been determined, which is different from a
        /// failure.
        /// </summary>
        bool? Success { get; set; }
    }
}
