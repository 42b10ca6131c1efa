/*
 * Keeps one shared LTEB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTEB
	{
		protected internal static LTEB A = new LTEB();
	}
}
