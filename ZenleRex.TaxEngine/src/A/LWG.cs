/*
 * Keeps one shared LWG instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWG
	{
		protected internal static LWG A = new LWG();
	}
}
