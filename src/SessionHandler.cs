/*
 * Stores progress and lock JSON strings and reads them back with the lock merged into the progress
 * object. The instance methods keep the strings in an IDistributedCache under the given names with
 * an absolute expiry, ten minutes by default. The static methods do the same in an ASP.NET Core
 * ISession and set no expiry of their own. The Generate methods build the progress JSON. The lock
 * lives under a separate name, "lock_datatransfer" unless another is passed, so writers and
 * readers must use matching names.
 */
using System;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Distributed;

using Serilog;

using syntax.StringFx;

namespace CALLATIA.Structure.Shared;

/// <summary>Home for all session handling related methods</summary>
public class SessionHandler : ISessionHandler {
    private readonly IDistributedCache DistributedCacheService;
    /// <summary>
    /// Default lifetime for entries written by the two-argument SetProgress and by
    /// SetLockSessionVariable.
    /// </summary>
    private static readonly int EXPIRATION_MINUTES = 10;

    public SessionHandler(IDistributedCache distributedCacheService) : base() {
        this.DistributedCacheService = distributedCacheService;
    }

    public void SetProgress(string sessionVariableName, string sessionVariableContent) {
        this.SetProgress(sessionVariableName, sessionVariableContent, TimeSpan.FromMinutes(EXPIRATION_MINUTES));
    }

    /// <summary>
    /// Sets the progress of a session variable with a specified expiration time.
    /// </summary>
    /// <param name="sessionVariableName">The name of the session variable.</param>
    /// <param name="sessionVariableContent">The content of the session variable.</param>
    /// <param name="expiration">The expiration time of the session variable.</param>
    public void SetProgress(string sessionVariableName, string sessionVariableContent, TimeSpan expiration) {
        if(string.IsNullOrEmpty(sessionVariableName))
            return;

        // The expiry is absolute from this call, so each write restarts the window; an empty name
        // has already returned above without writing.
        try {
            this.DistributedCacheService.SetAsync(
                sessionVariableName,
                Encoding.UTF8.GetBytes(sessionVariableContent),
                new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = expiration }
            );
        }
        catch(Exception ex) {
            Log.Error(ex, "Error in {Class}::{Method}: {ExMesg}", MethodBase.GetCurrentMethod().DeclaringType!.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
        }
    }

    /// <summary>
    /// Returns null for an empty name, a missing or empty value, or any exception; otherwise it
    /// returns the stored JSON with the lock merged in.
    /// </summary>
    public async Task<string?> GetProgressAsync(string sessionVariableName, string sessionLockName = "lock_datatransfer") {
        if(string.IsNullOrEmpty(sessionVariableName))
            return null;

        try {
            // A missing key becomes an empty byte array, which decodes to an empty string and so
            // counts as no value.
            var sessionVariable = Encoding.UTF8.GetString(await DistributedCacheService.GetAsync(sessionVariableName) ?? Array.Empty<byte>());
            if(!string.IsNullOrEmpty(sessionVariable)) {
                var sessionLock = Encoding.UTF8.GetString(await DistributedCacheService.GetAsync(sessionLockName) ?? Array.Empty<byte>());

                // Replaces the final brace and any trailing whitespace with a "lock" member. For
                // example, {"a":1} with no lock stored becomes {"a":1,"lock": {"locked":"false"}}.
                // A value that does not end in a brace comes back unchanged.
                return Regex.Replace(sessionVariable, @"\}\s*$", ",\"lock\": " + ((string.IsNullOrEmpty(sessionLock)) ? "{\"locked\":\"false\"}" : sessionLock) + "}");
            }
        }
        catch(Exception ex) {
            Log.Error(ex, "Error in {Class}::{Method}: {ExMesg}", MethodBase.GetCurrentMethod().DeclaringType!.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
        }

        return null;
    }

    /// <summary>
    /// Any action other than "remove" writes the lock, with the section inserted as given and the
    /// local time, under the default ten-minute expiry.
    /// </summary>
    public void SetLockSessionVariable(string action, string section, string sessionLockName = "lock_datatransfer") {
        if(action == "remove") {
            this.RemoveLockSessionVariable(sessionLockName);
            return;
        }

        this.SetProgress(
            sessionLockName,
            $"{{\"locked\":true,\"section\":\"{section}\",\"locktime\":\"{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}\"}}"
        );
    }

    public void RemoveLockSessionVariable(string sessionLockName = "lock_datatransfer") {
        this.DistributedCacheService.RemoveAsync(sessionLockName);
    }

    /// <summary>
    /// Builds the progress JSON that GetProgressAsync reads back. Only currentItem and file pass
    /// through JsonEscape; the other strings go in as given, and the counts and status are unquoted
    /// numbers. The runtime keeps only its Minutes and Seconds parts, so 1 h 5 min 7 s prints as
    /// 05:07.
    /// </summary>
    public string GenerateProgressSessionVariable(string type, int totalItems, int totalProcessed, int totalErrors, string currentSection, string currentItem, string iface, string service, string site, TimeSpan runtime, string file, string action, string finished, int status) {
        return $@"{{
				""totalItems"":{totalItems},
				""totalProcessed"":{totalProcessed},
				""totalErrors"":{totalErrors},
				""currentSection"":""{currentSection}"",
				""currentItem"":""{currentItem.JsonEscape()}"",
				""iface"":""{iface}"",
				""service"":""{service}"",
				""site"":""{site}"",
				""runtime"":""{string.Format("{0:00}:{1:00}", runtime.Minutes, runtime.Seconds)}"",
				""file"":""{file.JsonEscape()}"",
				""action"":""{action}"",
				""finished"":""{finished}"",
				""status"":{status}
			}}";
    }

    /// <summary>
    /// Produces the same text as GenerateProgressSessionVariable, for callers without an instance.
    /// </summary>
    public static string GenerateProgressSessionVariableStatic(string type, int totalItems, int totalProcessed, int totalErrors, string currentSection, string currentItem, string iface, string service, string site, TimeSpan runtime, string file, string action, string finished, int status) {
        return $@"{{
				""totalItems"":{totalItems},
				""totalProcessed"":{totalProcessed},
				""totalErrors"":{totalErrors},
				""currentSection"":""{currentSection}"",
				""currentItem"":""{currentItem.JsonEscape()}"",
				""iface"":""{iface}"",
				""service"":""{service}"",
				""site"":""{site}"",
				""runtime"":""{string.Format("{0:00}:{1:00}", runtime.Minutes, runtime.Seconds)}"",
				""file"":""{file.JsonEscape()}"",
				""action"":""{action}"",
				""finished"":""{finished}"",
				""status"":{status}
			}}";
    }

    /// <summary>
    /// A null session is skipped, and any exception is swallowed without logging.
    /// </summary>
    public static void SetProgressStatic(Microsoft.AspNetCore.Http.ISession session, string sessionVariableName, string sessionVariableContent) {
        try {
            if(session != null)
                session.SetString(sessionVariableName, sessionVariableContent);
        }
        catch(Exception) {
            // dont output anything
        }
    }

    /// <summary>
    /// Mirrors SetLockSessionVariable on a session: "remove" deletes the lock, and any other action
    /// writes the same lock JSON; failures are ignored.
    /// </summary>
    public static void SetLockSessionVariableStatic(string action, string section, Microsoft.AspNetCore.Http.ISession session, string sessionLockName = "lock_datatransfer") {
        try {
            if(session != null) {
                if(action == "remove")
                    session.Remove(sessionLockName);
                else {
                    session.SetString(sessionLockName, $"{{\"locked\":true,\"section\":\"{section}\",\"locktime\":\"{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}\"}}");
                }
            }
        }
        catch(Exception) {
            // dont output anything
        }
    }

    /// <summary>
    /// Merges the lock the same way as GetProgressAsync. It returns an empty string when the
    /// session is null or the value is missing, and an error JSON when an exception is thrown.
    /// </summary>
    public static string? GetProgressStatic(Microsoft.AspNetCore.Http.ISession session, string sessionVariableName, string sessionLockName = "lock_datatransfer") {
        try {
            if(session != null) {
                var sessionVariable = session.GetString(sessionVariableName);
                if(!string.IsNullOrEmpty(sessionVariable)) {
                    var sessionLock = session.GetString(sessionLockName);

                    return Regex.Replace(sessionVariable, @"\}\s*$", ",\"lock\": " + ((string.IsNullOrEmpty(sessionLock)) ? "{\"locked\":\"false\"}" : sessionLock) + "}");
                }
            }
        }
        catch(Exception) {
            return "{\"error\": \"Session variable not found\"}";
        }

        return string.Empty;
    }

    public static void RemoveLockSessionVariableStatic(Microsoft.AspNetCore.Http.ISession session, string sessionLockName = "lock_datatransfer") {
        try {
            if(session != null)
                session.Remove(sessionLockName);
        }
        catch(Exception) {
        }
    }
}
