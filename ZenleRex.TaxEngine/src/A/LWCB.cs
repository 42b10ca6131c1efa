/*
 * Keeps one shared LWCB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LWCB
	{
		protected internal static LWCB A = new LWCB();
	}
}
