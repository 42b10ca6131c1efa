/*
 * Keeps one shared LVCB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LVCB
	{
		protected internal static LVCB A = new LVCB();
	}
}
