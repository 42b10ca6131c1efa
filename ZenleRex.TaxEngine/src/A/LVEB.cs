/*
 * Keeps one shared LVEB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVEB
	{
		protected internal static LVEB A = new LVEB();
	}
}
