/*
 * Keeps one shared LUU instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUU
	{
		protected internal static LUU A = new LUU();
	}
}
