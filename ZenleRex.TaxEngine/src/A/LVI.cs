/*
 * Keeps one shared LVI instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVI
	{
		protected internal static LVI A = new LVI();
	}
}
