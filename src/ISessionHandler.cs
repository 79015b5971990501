/*
 * Contract for tracking the progress and lock of a long-running operation through named session
 * variables. Progress text is built from counters, section, item and timing values, then stored,
 * optionally with an expiration, and read back asynchronously. The lock methods and
 * GetProgressAsync default to a lock variable named lock_datatransfer.
 */
using System;
using System.Threading.Tasks;

namespace CALLATIA.Structure.Shared
{
    public interface ISessionHandler
    {


        string GenerateProgressSessionVariable(string type, int totalItems, int totalProcessed, int totalErrors, string currentSection, string currentItem, string iface, string service, string site,
                TimeSpan runtime, string file, string action, string finished, int status);

        Task<string> GetProgressAsync(string sessionVariableName, string sessionLockName = "lock_datatransfer");
        void RemoveLockSessionVariable(string sessionLockName = "lock_datatransfer");
        void SetLockSessionVariable(string action, string section, string sessionLockName = "lock_datatransfer");
        void SetProgress(string sessionVariableName, string sessionVariableContent);
        void SetProgress(string sessionVariableName, string sessionVariableContent, TimeSpan expiration);
    }
}
