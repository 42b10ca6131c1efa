/*
 * Keeps one shared LUFB instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LUFB
	{
		internal static LUFB A = new LUFB();
	}
}
