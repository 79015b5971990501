/*
 * A data source contract whose single async call takes a parameter dictionary and returns the
 * processor's result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CALLATIA.Structure.Shared.Data
{
    public interface IDataProcessor
    {
        Task<IDataProcessorResult> GetDataAsync(IDictionary<string, object> param);
    }
}
