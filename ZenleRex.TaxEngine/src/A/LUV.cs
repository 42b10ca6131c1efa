/*
 * Keeps one shared LUV instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUV
	{
		protected internal static LUV A = new LUV();
	}
}
