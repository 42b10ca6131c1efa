namespace ZenleRex.Graphics
{
	#region TaxFormLanguage
	/// <summary>
	/// BOTH is 2.
	/// </summary>
	public enum TaxFormLanguage
	{
		ENGLISH=0,
		FRENCH=(ENGLISH+1),
		BOTH = (FRENCH+1),
		// The same languages under the names the program's window uses.
		English = ENGLISH,
		French = FRENCH,
		// The language of another build that CheckForUpdate names.
		PlainChinese = 3
	};
	#endregion
}
