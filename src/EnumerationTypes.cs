/*
 * Shared enumerations for channel path stripping, affiliate root folders, token sources, template
 * defaults, rendering context, render process type and source, and frequency threshold actions.
 * Further ones cover console exit codes, dynamic token modes and XML provider hashes. A struct
 * reports the result of a subchannel recursion check.
 */
namespace CALLATIA.Structure.Shared
{
    public enum ChannelTreePathStripMode
    {
        None,
        Start,
        End,
        StartAndEnd
    };

    public enum AffiliateRootFolderType
    {
        /// <summary>
        /// Numbering starts at 1, so default(AffiliateRootFolderType), which is 0, is not a named
        /// value.
        /// </summary>
        AbsoluteRoot = 1,
        UserRoot = 2
    };

    public enum TokenDataSource
    {
        None,
        Internal,
        ExternalQuery,
        ChannelRepository,
        ClipRepository
    }

    public enum TemplateDefaultType
    {
        None,
        ChannelGeneratorTemplate,
        ElasticCsvTemplate,
        ImageTemplate
    }

    public enum RenderingContext
    {
        None,
        ChannelExport,
        ChannelPreview,
        ClipPreview,
        Retargeting
    }

    public enum RenderProcessType
    {
        None,
        Publish,
        Export,
        SimulatedExport,
        PreviewChannel,
        PreviewClip,
    }

    public enum RenderProcessSource
    {
        /// <summary>
        /// Explicit values keep each number fixed even if members are reordered.
        /// </summary>
        None = 0,
        Scheduler = 1,
        Service = 2,
        User = 3
    }

    public enum RenderFrequencyUpdateThresholdAction
    {
        None,
        Warn,
        AdjustFrequency,
        Deactivate
    }

    public enum ConsoleStatusCode
    {
        /// <summary>
        /// Success is 0 and Error is 1, matching the usual meaning of process exit codes.
        /// </summary>
        Success = 0,
        Error = 1
    }

    public enum DynamicTokenSettingsMode
    {
        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        None = 0,
        ApplyDefaultValues = 1,
        TreatEmptyAsEmpty = 2
    }

    /// <summary>
    /// Being a struct, a result is copied on assignment, but CircularRecursionLevels is an array,
    /// so copies share its contents.
    /// </summary>
    public struct SubchannelRecursionResult
    {
        /// <summary>
        /// status
        /// </summary>
        public BasicTypes.channelStatus RecursionStatus;

        /// <summary>
        /// errormessage
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// if RecursionStatus == _circularrecursion
        /// </summary>
        public long CircularRecursionChannelID;

        /// <summary>
        /// if RecursionStatus == _circularrecursion or _outofrange, through which depths did recursion pass
        /// </summary>
        public int[] CircularRecursionLevels;

        /// <summary>
        /// if RecursionStatus == _circularrecursion or _outofrange
        /// </summary>
        public int MaxSubchannelRecursionLevel;
    }

    public enum XmlProviderHashType
    {
        ApiVariables,
        ClipVariables
    }
}
