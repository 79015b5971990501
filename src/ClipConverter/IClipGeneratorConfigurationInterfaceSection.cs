using System;
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.ClipConverter
{
    /// <summary>
    /// Maps match criteria to named services; services are keyed by ID, so each ID can appear only
    /// once within a section.
    /// </summary>
    public interface IClipGeneratorConfigurationInterfaceSection
    {
        string ID { get; set; }
        IList<IClipGeneratorConfigurationMatchCriterion> MatchCriteria { get; set; }
        IDictionary<string, IClipGeneratorConfigurationServiceSection> Services { get; set; }
    }

    public interface IClipGeneratorConfigurationMatchCriterion
    {
        /// <summary>
        /// The expression is interpreted according to MatchType and MatchOptions.
        /// </summary>
        string MatchExpression { get; set; }
        /// <summary>
        /// Name of the XML-encoded property that serves as a screening filter. 
        /// For clips this is by default the Interface name, in case of channel slots, it'll be "SlotNr". Reserved values are "Default" 
        /// </summary>
        string MatchObject { get; set; }
        /// <summary>
        /// List of options to be used when applying the regular expression. 
        /// IgnoreCase  :   Matching shall not distinguish uppercase and lowercase.
        /// Definition in Jint:   
        /// https://github.com/sebastienros/jint/search?q=RegularExpressionOptions
        /// </summary>
        IList<string> MatchOptions { get; set; }
        /// <summary>
        /// Name of the XML-encoded child element node where to search for the screening value. Makes only sense for sections and services.
        /// </summary>
        string MatchTarget { get; set; }
        /// <summary>
        /// Type of the criterion. Available values are "RegEx, NotImplemented"
        /// </summary>
        string MatchType { get; set; }
    }

    /// <summary>
    /// IsDefault marks the service to use when none of the criteria of the other services match.
    /// </summary>
    public interface IClipGeneratorConfigurationServiceSection
    {
        string ID { get; set; }
        bool IsDefault { get; set; }
        IList<IClipGeneratorConfigurationMatchCriterion> MatchCriteria { get; set; }
    }
}
