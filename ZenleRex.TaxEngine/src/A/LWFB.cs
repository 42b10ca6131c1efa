/*
 * Keeps one shared LWFB instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LWFB
	{
		internal static LWFB A = new LWFB();
	}
}
