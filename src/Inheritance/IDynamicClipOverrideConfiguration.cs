/*
 * Describes one overridable field together with the interface and service it belongs to. Every
 * scalar, including flags such as useInWizard, is held as a string.
 */
namespace CALLATIA.Structure.Shared.Inheritance;

public interface IDynamicClipOverrideConfiguration
{
    string display { get; set; }

    string fieldID { get; set; }

    string fieldType { get; set; }

    string fieldOptionsXml { get; set; }

    string interfaceID { get; set; }

    string interfaceName { get; set; }

    string serviceAlias { get; set; }

    string serviceID { get; set; }

    string serviceName { get; set; }

    string serviceSafeName { get; set; }

    string value { get; set; }

    string useInWizard { get; set; }

    IDictionary<string, string> fieldNames { get; set; }

    IDictionary<string, string> fieldParams { get; set; }

    /// <summary>
    /// A two-level map: each outer key leads to its own string-to-string dictionary.
    /// </summary>
    IDictionary<string, IDictionary<string, string>> targets { get; set; }
}
