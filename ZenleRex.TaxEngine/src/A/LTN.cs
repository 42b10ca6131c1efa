/*
 * Keeps one shared LTN instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LTN
	{
		internal static LTN A = new LTN();
	}
}
