/*
 * Contract for results carrying a success flag and severity-keyed message lists.
 */
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Data;

public interface IDataResult
{
    bool IsSuccess { get; set; }
    Dictionary<string, List<string>> Messages { get; set; }

}
