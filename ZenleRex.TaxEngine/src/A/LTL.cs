/*
 * Keeps one shared LTL instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTL
	{
		protected internal static LTL A = new LTL();
	}
}
