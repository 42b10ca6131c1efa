/*
 * Keeps one shared LUE instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUE
	{
		protected internal static LUE A = new LUE();
	}
}
