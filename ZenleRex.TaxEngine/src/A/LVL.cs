/*
 * Keeps one shared LVL instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVL
	{
		protected internal static LVL A = new LVL();
	}
}
