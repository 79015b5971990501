// Stand-in for the maker's framework (namespace ConfigurationBridge.Configuration.Crypto): the password
// hash check. SHA-256 over the UTF-8 bytes of password + salt, compared as lowercase hex.
using System.Security.Cryptography;
using System.Text;

namespace ConfigurationBridge.Configuration.Crypto
{
    public class HashFunctions
    {
        public bool ValidateHashedPassword(string passwordHash, string passwordSalt, string password)
        {
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(password + passwordSalt));
            return string.Equals(Convert.ToHexStringLower(hash), passwordHash?.ToLowerInvariant(), StringComparison.Ordinal);
        }
    }
}
