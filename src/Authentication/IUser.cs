/*
 * Smallest user contract: a user is identified only by an integer UserID.
 */
namespace CALLATIA.Structure.Shared.Authentication
{
    public interface IUser
    {
        int UserID { get; set; }
    }
}
