/*
 * Tests for SessionUser's password check, which compares a hex SHA-256 hash of password plus salt,
 * and for removing secrets from users. A stored cleartext password takes precedence over the hash,
 * and a missing hash or salt fails the check.
 */
using System.Security.Cryptography;
using System.Text;
using CALLATIA.Structure.Shared.Authentication;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class SessionUserTests
    {
        /// <summary>
        /// Lowercase hex of SHA-256 over the UTF-8 bytes of "secret" followed by "salt".
        /// </summary>
        private static readonly string Hash = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes("secret" + "salt")));

        [Fact]
        public void PasswordIsCheckedAgainstHashAndSalt()
        {
            var user = new SessionUser();
            Assert.True(user.IsPasswordCheckSuccess("secret", Hash, "salt", null));
            // Comparison is case-sensitive, so "Secret" fails.
            Assert.False(user.IsPasswordCheckSuccess("Secret", Hash, "salt", null));
        }

        [Fact]
        public void StoredCleartextDecidesAndMissingPartsFail()
        {
            var user = new SessionUser();
            Assert.True(user.IsPasswordCheckSuccess("plain", Hash, "salt", "plain"));
            // "secret" would match the hash, but the cleartext "plain" is present and decides
            // alone.
            Assert.False(user.IsPasswordCheckSuccess("secret", Hash, "salt", "plain"));
            Assert.False(user.IsPasswordCheckSuccess("PLAIN", null, null, "plain"));
            // Empty password and empty cleartext do not count as a match.
            Assert.False(user.IsPasswordCheckSuccess("", Hash, "salt", ""));
            Assert.False(user.IsPasswordCheckSuccess("secret", Hash, "", null));
            Assert.False(user.IsPasswordCheckSuccess("secret", null, "salt", null));
        }

        [Fact]
        public void InsecurePropertiesAreRemovedAndNotCopied()
        {
            var user = new SessionUser { UserName = "ann", Password = "p", PasswordHash = "h", PasswordSalt = "s" };
            // Only the password, hash and salt become null. UserName is kept.
            user.RemoveInsecureProperties();
            // UserResult copies the identity fields from User but leaves Password out.
            var result = new UserResult(new User { ID = 3, UserName = "ann", FamilyName = "Lee", Password = "p", UserRoleIDs = "4" });

            Assert.Equal(("ann", null, null, null), (user.UserName, user.Password, user.PasswordHash, user.PasswordSalt));
            Assert.Equal((3, "ann", "Lee", "4"), (result.ID, result.UserName, result.FamilyName, result.UserRoleIDs));
            Assert.Null(result.Password);
        }
    }
}
