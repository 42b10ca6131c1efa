/*
 * Keeps one shared LUY instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUY
	{
		protected internal static LUY A = new LUY();
	}
}
