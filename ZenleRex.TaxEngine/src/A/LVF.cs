/*
 * Keeps one shared LVF instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVF
	{
		protected internal static LVF A = new LVF();
	}
}
