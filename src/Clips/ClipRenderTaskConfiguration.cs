using CALLATIA.Structure.Shared;

namespace CALLATIA.Structure.Shared.Clips {
    /// <summary>
    /// This class does not contain dynamic Multiclip properties as these are clip context and must be supplied with the same Clip instance
    /// at all following stages
    /// </summary>
    public sealed class ClipRenderTaskConfiguration : IClipRenderTaskConfiguration {
        #region Properties
        public IClipRenderTaskChannelProperties ChannelProperties { get; set; }

        public IClipRenderTaskTemplateProperties TemplateProperties { get; set; }

        public IClipRenderTaskSlotProperties SlotProperties { get; set; }

        public IClipRenderTasClipProperties ClipProperties { get; set; }

        public BasicTypes.callContext CallContext { get; set; }
        #endregion

        public ClipRenderTaskConfiguration() {
        }       

        /// <summary>
        /// Only XML and RSS count as XML; every other type, including ones added later, is treated
        /// as text.
        /// </summary>
        public bool IsXml(BasicTypes.objectType objectType) {
            // NEITHER XML NOR RSS -> TEXT, this enforces remaining types to be treated as TEXT internally and
            // does not have to be modified in the future if new, unknown types are added.
            if (objectType == BasicTypes.objectType.XML || objectType == BasicTypes.objectType.RSS)
                return true;
            return false;
        }
        /// <summary>
        /// Any integer is cast without range checks; values outside the enum fall through as text.
        /// </summary>
        public bool IsXml(int objectTypeID) {
            return this.IsXml((BasicTypes.objectType) objectTypeID);
        }
    }
}
