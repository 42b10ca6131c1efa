/*
 * Keeps one shared LVFB instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LVFB
	{
		internal static LVFB A = new LVFB();
	}
}
