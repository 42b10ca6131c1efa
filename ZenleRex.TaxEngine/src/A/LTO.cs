/*
 * Keeps one shared LTO instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTO
	{
		protected internal static LTO A = new LTO();
	}
}
