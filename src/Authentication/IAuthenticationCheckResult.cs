/*
 * Shape of an authentication outcome: the session user, a success flag and status text.
 */
namespace CALLATIA.Structure.Shared.Authentication
{
    public interface IAuthenticationCheckResult
    {
        ISessionUser SessionUser { get; set; }
        bool IsSuccess { get; set; }
        string StatusMessage { get; set; }
    }
}
