/*
 * Keeps one shared LVN instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LVN
	{
		internal static LVN A = new LVN();
	}
}
