/*
 * Keeps one shared LTJ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTJ
	{
		protected internal static LTJ A = new LTJ();
	}
}
