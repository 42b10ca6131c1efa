/*
 * Keeps one shared LUT instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUT
	{
		protected internal static LUT A = new LUT();
	}
}
