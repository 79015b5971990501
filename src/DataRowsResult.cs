/*
 * Pairs an integer count with a list of rows of any type as one generic result.
 */
using static CALLATIA.Structure.Shared.BasicTypes;
using System.Collections.Generic;
using syntax.DbFx;

namespace CALLATIA.Structure.Shared {
	public sealed class DataRowsResult<T> {
		public int Num { get; set; }
		public List<T> Rows { get; set; }
	}
}
