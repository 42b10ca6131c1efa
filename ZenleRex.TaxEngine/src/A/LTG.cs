/*
 * Keeps one shared LTG instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTG
	{
		protected internal static LTG A = new LTG();
	}
}
