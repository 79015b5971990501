using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FileHelpers;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Clips {
    /// <summary>
    /// Semicolon-delimited record layout for FileHelpers.
    /// </summary>
    [DelimitedRecord(";")]
    public class ClipConfiguration : IClipConfig, IClipBase {
        
        public string ClipTypeName { get; set; }
        public long ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Interface { get; set; }
        public string Service { get; set; }
        public int GetOffersCount { get; set; }
        public string TextA { get; set; }
        public string TextB { get; set; }
        public string TextC { get; set; }
        public string TextD { get; set; }
        public string TextE { get; set; }

        /// <summary>
        /// The private parameterless constructor forces callers to supply a clip type name.
        /// </summary>
        private ClipConfiguration() { } // Make only instanceable with constructor override

        /// <summary>
        /// Creates the instance of ClipConfig based on "fat" type name, e.g. ClipJobsConfiguration.
        /// Type must be available in DataTransfer assembly.
        /// </summary>
        public ClipConfiguration(string clipTypeName) {
            ClipTypeName = clipTypeName;
        }
        
        /// <summary>
        /// Serializes the public fields and properties of this instance into a ClipConfig XML element
        /// </summary>
        public string ConvertToXml(bool ignoreInheritedProperties, bool discardEmptyProperties = false) {
            var selfType = GetType();
            // Create new XML
            var elmClipConfig = new XElement("ClipConfig");
            // Create fields
            var bindFlags = BindingFlags.Instance | BindingFlags.Public;
            // Fields come before properties, so XML element order follows that order and then
            // reflection order.
            var selfMembers = selfType.GetFields(bindFlags).Cast<MemberInfo>().Concat(selfType.GetProperties(bindFlags)).ToArray();
            foreach (var selfMember in selfMembers) {
                // With filtering, only members declared on the runtime type are written; base
                // members such as ID and Name are skipped for subclasses.
                if (ignoreInheritedProperties && selfMember.DeclaringType != selfType) continue; // Skip base class member if filtering is set
                if (selfMember.GetCustomAttribute(typeof (FieldHiddenAttribute), false) != null) continue; // Skip hidden member
                switch (selfMember.MemberType) {
                    case MemberTypes.Field: {
                        // Create new element
                        var value = selfType.GetField(selfMember.Name)?.GetValue(this);
                        // 'continue' and 'break' both skip only this member here, because
                        // 'continue' applies to the enclosing foreach.
                        if (discardEmptyProperties && string.IsNullOrEmpty(Convert.ToString(value))) continue;
                        // Null values are written as empty elements so every member still appears.
                        elmClipConfig.Add(new XElement(selfMember.Name, value ?? string.Empty));
                        break;
                    }
                    case MemberTypes.Property: {
                        // Create new element
                        var value = selfType.GetProperty(selfMember.Name)?.GetValue(this);
                        if (discardEmptyProperties && string.IsNullOrEmpty(Convert.ToString(value))) break;
                        elmClipConfig.Add(new XElement(selfMember.Name, value ?? string.Empty));
                        break;
                    }
                }
            }
            return elmClipConfig.ToString();
        }


        
        /// <summary>
        /// Shared across all instances; changing it affects every configuration.
        /// </summary>
        public static int CLIP_RENDER_RESULT_LIMIT { get; set; } = 10000;
    }
}
