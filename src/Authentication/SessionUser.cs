using System;

namespace CALLATIA.Structure.Shared.Authentication
{
	/// <summary>
	/// Session user data; the password fields must be cleared with RemoveInsecureProperties before
	/// the object leaves the server.
	/// </summary>
	[Serializable]
	public sealed class SessionUser : ISessionUser, IUser
	{
		#region Properties
		/// <summary>StructureUserID</summary>
		public int UserID { get; set; }
		/// <summary>CoreRoleTable.RoleID</summary>
		public Int64 UserRoleIDs { get; set; }
		/// <summary>BasicTypes.CoreRoleTableField... Small or Big EndianFormat</summary>
		public Int64 UserRolePreferredID { get; set; }
		/// <summary>CoreGroupTable.GroupID</summary>
		public Int64 UserGroupIDs { get; set; }
		/// <summary>BasicTypes.CoreGroupTableField... Small or Big EndianFormat</summary>
		public Int64 UserGroupPreferredID { get; set; }
		/// <summary>StructureUserInfoView.UserFirstName</summary>
		public string FirstName { get; set; }
		/// <summary>StructureUserInfoView.UserLastName</summary>
		public string LastName { get; set; }
		/// <summary>StructureUserInfoView.UserNames</summary>
		public string UserName { get; set; }
		/// <summary>passed in cleartext. must be cleared in all objects outside StructureUsers table. must be cleared before any transfer to web.</summary>
		public string Password { get; set; }
		/// <summary>hashed password from DB.</summary>
		public string PasswordHash { get; set; }
		/// <summary>salt from DB.</summary>
		public string PasswordSalt { get; set; }
		/// <summary>StructureOrganizationTable.Name</summary>
		public string Organization { get; set; }
		/// <summary>StructureUserInfoTable.UserEmail</summary>
		public string Email { get; set; }
		/// <summary>hardcoded by StructureApplicationID</summary>
		public bool IsConfiguredDelegatedLogin { get; set; }
		/// <summary>Backend shall get this for WhiteServicesDLP from ApplicationSettings and then may override with CoreUserInfoTable.UserAttributesXml user Attributes</summary>
		public int DelegatedLoginProviderID { get; set; }
		/// <summary>saved user id provided by DelegatedLogin Provider, nesessary for Passwordless Login</summary>
		public string DelegatedLoginUserID { get; set; }
		/// <summary>hardcoded by StructureApplicationID</summary>
		public string DelegatedLoginConnectionString { get; set; }
		/// <summary>The way the User was authenticated 1.Classic, 2.Without Password, 3.Delegated</summary>
		public BasicTypes.UserAuthenticationMethod AuthenticationSuccessMethod { get; set; }
		public bool IsAuthenticated { get; set; }
		public string StatusMessage { get; set; }
		public string UserPreferencesXml { get; set; }
		#endregion

		#region Constructors
		public SessionUser()
		{

		}
		#endregion
		/// <summary>checks if password is like stored password or if password is format hashFunction(password + salt)</summary>
		/// <remarks> if storedPassword is empty the password is validated against passwordHash and passwordSalt</remarks>
		/// <returns>true if password or hash/salt matchen or false</returns>
		public bool IsPasswordCheckSuccess(string password, string passwordHash, string passwordSalt, string storedPassword)
		{
			// An empty or null password always fails, whatever is stored.
			if (!String.IsNullOrEmpty(password))
			{
				// A non-empty stored cleartext password takes precedence; the hash and salt are
				// only checked when it is empty.
				if (String.IsNullOrEmpty(storedPassword))
				{
					// Both a hash and a salt are needed; if either is missing the check fails and
					// is not tried without salt.
					if (!System.String.IsNullOrEmpty(passwordHash) && !System.String.IsNullOrEmpty(passwordSalt))
					{
						ConfigurationBridge.Configuration.Crypto.HashFunctions f_hashFunctions = new ConfigurationBridge.Configuration.Crypto.HashFunctions();
						if (f_hashFunctions.ValidateHashedPassword(passwordHash, passwordSalt, password))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					// Ordinal, case-sensitive comparison of cleartext values.
					if (storedPassword.Equals(password))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>removes all values that are passwords or part of passwords</summary>
		/// <remarks> to be used for security reasons before sending to web</remarks>
		public void RemoveInsecureProperties()
		{
			this.Password = null;
			this.PasswordHash = null;
			this.PasswordSalt = null;
		}
	}
}
