/*
 * Holds the parts of an API address and joins them into one URL the first time ApiUrl is read.
 */
using System;

namespace CALLATIA.Structure.Shared
{
    public sealed class ApiConnectionProperties
    {
        private string apiUrl;

        public string BaseUrl { get; set; }

        public string Path { get; set; }

        public string Version { get; set; }

        public string ApiUrl
        {
            get
            {
                if (String.IsNullOrEmpty(apiUrl))
                {
                    apiUrl = BaseUrl.TrimEnd('/') + "/" + Path.Trim('/') + "/" + Version;
                }

                return apiUrl;
            }
        }
    }
}
