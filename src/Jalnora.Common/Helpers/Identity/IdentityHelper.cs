using System;

namespace Jalnora.Common.Helpers.Identity
{
	public class IdentityHelper
	{
		/// <summary>
		/// The signed-in user, as DOMAIN\user.
		/// </summary>
		public static string CurrentUser
		{
			get { return Environment.UserDomainName + "\\" + Environment.UserName; }
		}
	}
}
