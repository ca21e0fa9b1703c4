namespace Contracts
{
	using System.Security.Principal;

	internal static class UserRights
	{
		/// <summary>
		/// Whether the current user has administrator rights, and so may change the update lock.
		/// </summary>
		internal static bool IsAdministrator()
		{
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}
	}
}
