/*
 * Keeps one shared LVQ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVQ
	{
		protected internal static LVQ A = new LVQ();
	}
}
