/*
 * Keeps one shared LUK instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUK
	{
		protected internal static LUK A = new LUK();
	}
}
