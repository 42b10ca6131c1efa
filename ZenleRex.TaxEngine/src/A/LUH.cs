/*
 * Keeps one shared LUH instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUH
	{
		protected internal static LUH A = new LUH();
	}
}
