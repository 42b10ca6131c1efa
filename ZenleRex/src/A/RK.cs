namespace A
{
	internal sealed class RK
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static RK A;

		/// <summary>The folder files are saved in by default (the program's save folder), ending in a separator.</summary>
		internal static string B()
		{
			return ZenleRex.TaxEngine.ApplicationStorage.TaxFileSaveDir + System.IO.Path.DirectorySeparatorChar;
		}
	}
}
