using System.Management;

namespace A
{
	internal sealed class XL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static XL A;
	}
}
