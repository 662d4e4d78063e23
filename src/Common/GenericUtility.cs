using System.Security.Principal;

namespace AiMap.Common {
	public static class GenericUtility
	{
		/// <summary>
		/// True when the program runs with administrator rights (root under Mono).
		/// </summary>
		public static bool IsAdministrator()
		{
			using (WindowsIdentity identity = WindowsIdentity.GetCurrent()) {
				return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
			}
		}
	}
}
