/*
 * Keeps one shared LTDB instance, created at type initialization, in writable field A.
 */
namespace A
{
	internal sealed class LTDB
	{
		protected internal static LTDB A = new LTDB();
	}
}
