/*
 * Keeps one shared LVZ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVZ
	{
		protected internal static LVZ A = new LVZ();
	}
}
