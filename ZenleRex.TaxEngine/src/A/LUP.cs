/*
 * Keeps one shared LUP instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUP
	{
		protected internal static LUP A = new LUP();
	}
}
