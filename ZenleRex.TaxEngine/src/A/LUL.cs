/*
 * Keeps one shared LUL instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUL
	{
		protected internal static LUL A = new LUL();
	}
}
