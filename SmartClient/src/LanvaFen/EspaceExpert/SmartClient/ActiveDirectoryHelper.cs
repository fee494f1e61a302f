/*
 * Looks up the current Windows user in the domain directory and returns lowercase values: a short
 * user name, and the names of the user's groups.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;

namespace LanvaFen.EspaceExpert.SmartClient
{
	public class ActiveDirectoryHelper
	{
		public static string CurrentUserName
		{
			get
			{
				UserPrincipal up = UserPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain), WindowsIdentity.GetCurrent().Name);
				DirectoryEntry de = (up.GetUnderlyingObject() as DirectoryEntry);
				// The directory "initials" attribute wins when it holds a string; otherwise the
				// account login name is used.
				if ((de.Properties["initials"].Value is string))
					return (de.Properties["initials"].Value as string).ToLower();
				return up.SamAccountName.ToLower();
			}
		}
		public static string[] CurrentUserGroups
		{
			get
			{
				// Any directory failure yields an empty array, so callers cannot tell failure
				// apart from having no groups.
				try
				{
					UserPrincipal up = UserPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain), WindowsIdentity.GetCurrent().Name);
					return up.GetGroups().Select(g => g.Name.ToLower()).ToArray();
				}
				catch {
					return new string[] { };
				}
			}
		}
	}
}
