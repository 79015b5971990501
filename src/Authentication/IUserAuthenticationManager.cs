/*
 * Asynchronous contract for checking a user's credentials for a customer, and for storing or
 * deleting delegated login records. The check also takes the request source, the method to use and
 * a data reference, and yields an IAuthenticationCheckResult.
 */
using System.Threading.Tasks;

namespace CALLATIA.Structure.Shared.Authentication
{
    public interface IUserAuthenticationManager
    {
        Task<IAuthenticationCheckResult> CheckAuthenticationAsync(string userName, string password, string customerName, string customerSqlConnectionString,
                BasicTypes.UserAuthenticationRequestSource authRequestSource, BasicTypes.UserAuthenticationMethod authMethod, BasicTypes.DataReference dataReference);
        Task<int> DeleteUserFromDelegatedLoginRepositoryAsync(int customerID, int userID);
        Task<int> StoreDelegatedLoginAsync(int customerID, int userID, string delegatedUserID, string delegatedPassword, int delegatedLoginProviderID);
        /// <summary>
        /// Overload that finds the user by name instead of ID, so it also needs the customer's SQL
        /// connection string.
        /// </summary>
        Task<int> StoreDelegatedLoginAsync(int customerID, string userName, string delegatedUserID, string delegatedPassword, int delegatedLoginProviderID, string customerSqlConnectionString);
    }
}
