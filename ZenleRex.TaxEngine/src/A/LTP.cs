/*
 * Keeps one shared LTP instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTP
	{
		protected internal static LTP A = new LTP();
	}
}
