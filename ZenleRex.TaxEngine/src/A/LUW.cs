/*
 * Keeps one shared LUW instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUW
	{
		protected internal static LUW A = new LUW();
	}
}
