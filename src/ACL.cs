/*
 * Splits a long bitmask of principals into the values of its set bits. ExplodePrincipalsToList
 * walks the bits. In "ids" mode each set bit becomes its power-of-two value, and in "names" mode
 * it becomes a user-group name from the map or a bitmaskGroup name. The two lookup methods take
 * the smallest set bit from that list, or -1 when no bit is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared {
	public static class ACL {
		public enum GroupCheckMode {
			Cascading = 1,
			Direct
		}

		/// <summary>
		/// The Superadmin and Administrator bits satisfy every level, the SiteAdministrator bit also
		/// satisfies SiteAdministrator and MasterEditor, and the MasterEditor bit only MasterEditor.
		/// Any other level returns false.
		/// </summary>
		public static bool IsAtLeastUserRoleLevel(bitmaskGroup userLevelToCheck, long userRoleIDs) {
			// A mask with only the SiteAdministrator bit passes a MasterEditor check but fails an
			// Administrator check.
			switch (userLevelToCheck) {
				case bitmaskGroup.Administrator: return ((userRoleIDs & (long)bitmaskGroup.Superadmin) != 0L || (userRoleIDs & (long)bitmaskGroup.Administrator) != 0L);
				case bitmaskGroup.SiteAdministrator: return ((userRoleIDs & (long)bitmaskGroup.Superadmin) != 0L || (userRoleIDs & (long)bitmaskGroup.Administrator) != 0L || (userRoleIDs & (long)bitmaskGroup.SiteAdministrator) != 0L);
				case bitmaskGroup.MasterEditor: return ((userRoleIDs & (long)bitmaskGroup.Superadmin) != 0L || (userRoleIDs & (long)bitmaskGroup.Administrator) != 0L || (userRoleIDs & (long)bitmaskGroup.SiteAdministrator) != 0L || (userRoleIDs & (long)bitmaskGroup.MasterEditor) != 0L);
			}

			return false;
		}

		public static long GetHighestPrivilegedUserRole(long userRoleIDs, IDictionary<long, string> usergroupById) {
			var userRoles = ExplodePrincipalsToList<long>(userRoleIDs, "ids", PrincipalType.UserRole, usergroupById);

			if (!userRoles.Any())
				return -1L;

			userRoles.Sort();
			// The list is built in ascending bit order, so index 0 is the smallest set bit: a mask
			// of 12 gives [4, 8] and returns 4.
			return userRoles[0];
		}

		public static long GetFirstPrincipalGroupID(PrincipalType principalType, long principalIDs, IDictionary<long, string> usergroupById) {
			var principalGroupIDs = ExplodePrincipalsToList<long>(principalIDs, "ids", principalType, usergroupById);

			return !principalGroupIDs.Any() ? -1L : principalGroupIDs[0];
		}

		public static List<T> ExplodePrincipalsToList<T>(long principalIDs, string returnType, PrincipalType principalType, IDictionary<long, string> usergroupById) {
			var principalList = new List<T>();

			// Stopping before bit 63 keeps each power of two a positive long, so the sign bit is
			// never read.
			for (long i = 0; i < 63; i++) {
				long bitValue = Convert.ToInt64(Math.Pow(2, i));

				// Bits rise on each pass, so once the power exceeds the mask no higher bit can be
				// set; a zero or negative mask yields an empty list.
				if (bitValue > principalIDs)
					break;

				if ((principalIDs & bitValue) != 0L) {
					switch (returnType) {
						case "names":
							switch (principalType) {
								case PrincipalType.User:
									break;
								case PrincipalType.UserGroup:
									principalList.Add((T)Convert.ChangeType(usergroupById[bitValue], typeof(T)));
									break;
								case PrincipalType.UserRole:
									principalList.Add((T)Convert.ChangeType(Enum.GetName(typeof(bitmaskGroup), bitValue), typeof(T)));
									break;
							}

							break;

						case "ids":
						default:
							// Stores the decimal string of the bit and converts it, so T must
							// convert from a string, as long or string do.
							principalList.Add((T)Convert.ChangeType(bitValue.ToString(), typeof(T)));
							break;
					}
				}
			}

			return principalList;
		}

		public static string ExplodePrincipalsToCommaSeparatedString(long principalIDs, string returnType, PrincipalType principalType, IDictionary<long, string> usergroupById) {
			var principalList = ExplodePrincipalsToList<string>(principalIDs, returnType, principalType, usergroupById);

			return string.Join(", ", principalList);
		}
	}
}
