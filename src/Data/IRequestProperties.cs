/*
 * Holds user data for one request: IRequestProperties turns a ClaimsPrincipal into an
 * IRequestUserProperties through SetUserProperties and exposes it as UserProperties.
 */
using System.Security.Claims;

namespace CALLATIA.Structure.Shared.Data;

public interface IRequestUserProperties
{
    bool CheckPermission { get; }

    int UserID { get; }

    long UserRoleIDs { get; }

    long UserGroupIDs { get; }

    string Locale { get; }

    /// <summary>
    /// This is the only member that changes the user properties; every other member is read-only.
    /// </summary>
    void SetCheckPermission(bool checkPermission);
}

public interface IRequestProperties
{
    IRequestUserProperties UserProperties { get; }

    IRequestUserProperties SetUserProperties(ClaimsPrincipal user);
}
