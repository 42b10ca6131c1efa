/*
 * Keeps one shared LUJ instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUJ
	{
		protected internal static LUJ A = new LUJ();
	}
}
