/*
 * Keeps one shared LTQ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTQ
	{
		protected internal static LTQ A = new LTQ();
	}
}
