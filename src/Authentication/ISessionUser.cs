/*
 * Describes a logged-in user as an IUser extended with role and group identifiers, each with a
 * preferred one. It also carries name and contact fields, credentials and delegated login
 * settings. The authentication method that succeeded, the outcome with a status message, and
 * preferences as XML complete it. RemoveInsecureProperties is its one method.
 */
namespace CALLATIA.Structure.Shared.Authentication
{
    public interface ISessionUser : IUser
    {
        long UserRoleIDs { get; set; }
        long UserRolePreferredID { get; set; }
        long UserGroupIDs { get; set; }
        long UserGroupPreferredID { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string Organization { get; set; }
        string Email { get; set; }
        bool IsConfiguredDelegatedLogin { get; set; }
        int DelegatedLoginProviderID { get; set; }
        string DelegatedLoginUserID { get; set; }
        BasicTypes.UserAuthenticationMethod AuthenticationSuccessMethod { get; set; }
        bool IsAuthenticated { get; set; }
        string StatusMessage { get; set; }
        string UserPreferencesXml { get; set; }
        void RemoveInsecureProperties();
    }
}
