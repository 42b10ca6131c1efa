/*
 * Keeps one shared LTF instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTF
	{
		protected internal static LTF A = new LTF();
	}
}
