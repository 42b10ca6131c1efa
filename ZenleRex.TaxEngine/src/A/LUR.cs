/*
 * Keeps one shared LUR instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUR
	{
		protected internal static LUR A = new LUR();
	}
}
