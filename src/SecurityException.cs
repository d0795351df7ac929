using System;

namespace Quaretix.InShop.Modules
{
	/// <summary>
	/// Class for Exceptions thrown while security blockings are applied
	/// </summary>
	public class SecurityException : Exception
	{
		public SecurityException()
		{
		}
	}

	/// <summary>
	/// Separate subclasses let callers catch IP locks and account locks apart, or both through
	/// SecurityException.
	/// </summary>
	public class EIPAddressLocked : SecurityException
	{
		public EIPAddressLocked():base()
		{
		}
	}

	public class EAccountLocked : SecurityException
	{
		public EAccountLocked() : base()
		{
		}
	}

}
