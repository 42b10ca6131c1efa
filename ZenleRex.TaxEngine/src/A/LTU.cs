/*
 * Keeps one shared LTU instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTU
	{
		protected internal static LTU A = new LTU();
	}
}
