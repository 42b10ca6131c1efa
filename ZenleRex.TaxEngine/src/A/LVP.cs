/*
 * Keeps one shared LVP instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVP
	{
		protected internal static LVP A = new LVP();
	}
}
