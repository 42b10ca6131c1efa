/*
 * Keeps one shared LUD instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LUD
	{
		internal static LUD A = new LUD();
	}
}
