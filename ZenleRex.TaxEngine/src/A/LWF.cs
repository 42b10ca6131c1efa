/*
 * Keeps one shared LWF instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWF
	{
		protected internal static LWF A = new LWF();
	}
}
