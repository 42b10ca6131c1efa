/*
 * Keeps one shared LVBB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVBB
	{
		protected internal static LVBB A = new LVBB();
	}
}
