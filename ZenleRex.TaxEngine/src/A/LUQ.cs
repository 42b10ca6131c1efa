/*
 * Keeps one shared LUQ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUQ
	{
		protected internal static LUQ A = new LUQ();
	}
}
