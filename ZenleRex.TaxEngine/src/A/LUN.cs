/*
 * Keeps one shared LUN instance in internal static field A, set at type initialization.
 */
namespace A
{
	internal sealed class LUN
	{
		internal static LUN A = new LUN();
	}
}
