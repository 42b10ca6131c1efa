/*
 * Keeps one shared LTW instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTW
	{
		protected internal static LTW A = new LTW();
	}
}
