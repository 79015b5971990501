/*
 * Public fields reporting an insert: item ID, message, success flag, output SQL and result rows
 * per operation.
 */
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared
{
    public class InsertResult
    {
        public long ItemID;
        public string Message;
        public bool Success;
        public string OutputSql;
        public Dictionary<string, List<Dictionary<string, object>>> OperationResults;
    }
}
