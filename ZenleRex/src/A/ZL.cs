using System.Management;

namespace A
{
	internal sealed class ZL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static ZL A;
	}
}
