/*
 * Keeps one shared LVE instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVE
	{
		protected internal static LVE A = new LVE();
	}
}
