/*
 * Keeps one shared LTH instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTH
	{
		protected internal static LTH A = new LTH();
	}
}
