/*
 * Holds the default interface ID, service ID and template type for a template.
 */
using CALLATIA.Structure.Shared.Templates;

namespace CALLATIA.Structure.Shared
{
    public sealed class TemplateDefaults : ITemplateDefaults
    {
        public string InterfaceID { get; set; }

        public string ServiceID { get; set; }

        public TemplateDefaultType TemplateType { get; set; }
    }
}
