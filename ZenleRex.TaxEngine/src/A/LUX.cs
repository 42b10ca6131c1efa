/*
 * Keeps one shared LUX instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUX
	{
		protected internal static LUX A = new LUX();
	}
}
