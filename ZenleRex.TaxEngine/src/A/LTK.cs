/*
 * Keeps one shared LTK instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTK
	{
		protected internal static LTK A = new LTK();
	}
}
