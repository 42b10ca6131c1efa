/*
 * Keeps one shared LUG instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUG
	{
		protected internal static LUG A = new LUG();
	}
}
