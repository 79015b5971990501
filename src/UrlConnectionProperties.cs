namespace CALLATIA.Structure.Shared
{
    /// <summary>
    /// Class representing properties, mostly used in disguise of Uri
    /// so that we can use this functionality also for PathStrings which can
    /// not be casted naively into Uri objects or we may want also to remove
    /// the trailing file segment is suite of determing classes
    /// </summary>
    public sealed class UrlConnectionProperties
    {
        /// <summary>
        /// Every part defaults to an empty string, never null.
        /// </summary>
        public string Protocol { get; set; } = string.Empty;

        public string Host { get; set; } = string.Empty;

        public string HostAndProtocol { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        public string Url { get; set; } = string.Empty;
    }
}
