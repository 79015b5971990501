/*
 * Declares a data-transfer contract holding string interface and service IDs with a
 * TemplateDefaultType value.
 */
using CALLATIA.DataTransfer.Common;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Templates;

public interface ITemplateDefaults : CALLATIA.DataTransfer.Common.IDataTransferObject
{
    string InterfaceID { get; set; }
    string ServiceID { get; set; }
    TemplateDefaultType TemplateType { get; set; }
}
