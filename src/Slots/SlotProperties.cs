/*
 * Describes one slot's configuration: number, type ID, name, virtual flag, data dump settings,
 * query mode, child aggregation, display options with path depth, and content modifications.
 */
using CALLATIA.Structure.Shared.Data;

namespace CALLATIA.Structure.Shared.Slots
{
    public sealed class SlotProperties : ISlotProperties
    {
        public int SlotNumber { get; set; }

        public int SlotTypeID { get; set; }

        public string Name { get; set; }

        public bool DataDump { get; set; }

        public bool IsVirtual { get; set; }

        public int DataDumpCount { get; set; }

        public string DataDumpSkipMode { get; set; }

        public int QueryMode { get; set; }

        public bool AggregateChildren { get; set; }

        public string Display { get; set; }

        public int DisplayPathLevels { get; set; }

        public SlotContentModification ContentModifications { get; set; }
    }
}
