/*
 * Template data for a render task: content, encoding and the variable and image-variable names,
 * both overall and grouped per slot under an int key. Every member is a plain property with no
 * default, so the collections start null.
 */
using System.Collections.Generic;
using System.Text;
using CALLATIA.Structure.Shared.Slots;
namespace CALLATIA.Structure.Shared.Clips {
    public sealed class ClipRenderTaskTemplateProperties : IClipRenderTaskTemplateProperties {

        public long ID { get; set; }
        public int ObjectTypeID { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
        public Encoding Encoding { get; set; }
        public IDictionary<string, IList<string>> DistributedDynamicTokenValuesByTokenTag { get; set; }
        public IList<string> Variables { get; set; }
        public IList<string> ImageVariables { get; set; }
        public IDictionary<int, IList<string>> VariablesPerSlot { get; set; }
        public IDictionary<int, IList<string>> ImageVariablesPerSlot { get; set; }

    }
}
