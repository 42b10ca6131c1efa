/*
 * Keeps one shared LTT instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTT
	{
		protected internal static LTT A = new LTT();
	}
}
