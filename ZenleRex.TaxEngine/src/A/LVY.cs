/*
 * Keeps one shared LVY instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVY
	{
		protected internal static LVY A = new LVY();
	}
}
