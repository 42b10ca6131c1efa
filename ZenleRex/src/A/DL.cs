using SeriousBit.Utility;

namespace A
{
	internal sealed class DL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static DL A;
	}
}
