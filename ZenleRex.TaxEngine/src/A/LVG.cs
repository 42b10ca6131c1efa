/*
 * Keeps one shared LVG instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVG
	{
		protected internal static LVG A = new LVG();
	}
}
