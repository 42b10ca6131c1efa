/*
 * Keeps one shared LTE instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTE
	{
		protected internal static LTE A = new LTE();
	}
}
