/*
 * Checks the ACL helpers that turn a principal bitmask into names, ids, levels and a first
 * principal, using fixed masks and one shared two-entry group dictionary. The asserted results
 * show the lowest set bit coming first and counting as the most privileged role.
 */
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class AclTests
    {
        /// <summary>
        /// Group ids are bit values, so mask 5 selects ids 1 and 4, while a mask holding bit 2 has
        /// no entry here.
        /// </summary>
        private static readonly Dictionary<long, string> Groups = new() { [1] = "Editors", [4] = "Partners" };

        [Fact]
        public void RoleMaskIsExplodedToRoleNames()
        {
            // 36 is 4 | 32, and the role names come out lowest bit first.
            Assert.Equal("Administrator, MasterEditor", ACL.ExplodePrincipalsToCommaSeparatedString(36, "names", PrincipalType.UserRole, Groups));
        }

        [Fact]
        public void RoleLevelsFollowTheirBits()
        {
            Assert.True(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.Administrator, 4));
            // A lower bit outranks a higher one: a mask holding only 8 does not reach the level
            // that a mask holding 4 satisfies.
            Assert.False(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.Administrator, 8));
            Assert.True(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.SiteAdministrator, 8));
            Assert.False(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.SiteAdministrator, 32));
            Assert.True(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.MasterEditor, 32 | 128));
            Assert.False(ACL.IsAtLeastUserRoleLevel(bitmaskGroup.CmsEditor, 1));
        }

        [Fact]
        public void LowestSetBitIsTheFirstPrincipal()
        {
            // 40 is 8 | 32, so 8 is picked; an empty mask yields -1.
            Assert.Equal(8, ACL.GetHighestPrivilegedUserRole(40, Groups));
            Assert.Equal(-1, ACL.GetHighestPrivilegedUserRole(0, Groups));
            Assert.Equal(4, ACL.GetFirstPrincipalGroupID(PrincipalType.UserGroup, 12, Groups));
            Assert.Equal(-1, ACL.GetFirstPrincipalGroupID(PrincipalType.UserGroup, 0, Groups));
        }

        [Fact]
        public void GroupNamesComeFromTheDictionary()
        {
            Assert.Equal("Editors, Partners", ACL.ExplodePrincipalsToCommaSeparatedString(5, "names", PrincipalType.UserGroup, Groups));
            Assert.Throws<KeyNotFoundException>(() => ACL.ExplodePrincipalsToCommaSeparatedString(2, "names", PrincipalType.UserGroup, Groups));
            Assert.Equal("", ACL.ExplodePrincipalsToCommaSeparatedString(5, "names", PrincipalType.User, Groups));
            Assert.Equal("1, 4", ACL.ExplodePrincipalsToCommaSeparatedString(5, "ids", PrincipalType.User, Groups));
            Assert.Equal(new List<long> { 1, 4 }, ACL.ExplodePrincipalsToList<long>(5, "ids", PrincipalType.UserGroup, Groups));
            // Bit 62 comes back as the long 4611686018427387904 alongside bit 0.
            Assert.Equal(new List<long> { 1, 4611686018427387904 }, ACL.ExplodePrincipalsToList<long>((1L << 62) | 1, "ids", PrincipalType.UserGroup, Groups));
        }
    }
}
