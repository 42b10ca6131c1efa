/*
 * Keeps one shared LVW instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVW
	{
		protected internal static LVW A = new LVW();
	}
}
