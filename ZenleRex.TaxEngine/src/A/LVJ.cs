/*
 * Keeps one shared LVJ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVJ
	{
		protected internal static LVJ A = new LVJ();
	}
}
