/*
 * Keeps one shared LUEB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUEB
	{
		protected internal static LUEB A = new LUEB();
	}
}
