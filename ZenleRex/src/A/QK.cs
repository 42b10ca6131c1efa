namespace A
{
	internal sealed class QK
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static QK A;

		/// <summary>The program's folder, ending in a separator: the form files lie below it.</summary>
		internal static string B()
		{
			return ZenleRex.TaxEngine.ApplicationStorage.InstallDir + "\\";
		}
	}
}
