/*
 * Keeps one shared LUBB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LUBB
	{
		protected internal static LUBB A = new LUBB();
	}
}
