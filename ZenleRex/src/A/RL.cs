using TAXLN;
using MLTAXGRAPHLib;

namespace A
{
	internal sealed class RL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static RL A;
	}
}
