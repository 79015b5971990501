/*
 * A settable bag of strings that describes a field's display, its field, interface and service
 * identity, its options XML, its value and a wizard flag, plus three dictionaries.
 */
namespace CALLATIA.Structure.Shared.Inheritance;

public class DynamicClipOverrideConfiguration : IDynamicClipOverrideConfiguration
{
    public string display { get; set; }
    public string fieldID { get; set; }
    public string fieldType { get; set; }
    public string fieldOptionsXml { get; set; }
    public string interfaceID { get; set; }
    public string interfaceName { get; set; }
    public string serviceAlias { get; set; }
    public string serviceID { get; set; }
    public string serviceName { get; set; }
    public string serviceSafeName { get; set; }
    public string value { get; set; }
    public string useInWizard { get; set; }
    /// <summary>
    /// There are no initializers, so fieldNames, fieldParams and targets stay null until assigned.
    /// </summary>
    public IDictionary<string, string> fieldNames { get; set; }
    public IDictionary<string, string> fieldParams { get; set; }
    public IDictionary<string, IDictionary<string, string>> targets { get; set; }
}
