using PDFViewCTLib;

namespace A
{
	internal sealed class VL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static VL A;
	}
}
