/*
 * Keeps one shared LTM instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTM
	{
		protected internal static LTM A = new LTM();
	}
}
