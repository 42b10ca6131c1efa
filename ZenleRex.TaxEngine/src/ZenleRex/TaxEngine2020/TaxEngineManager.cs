namespace ZenleRex.TaxEngine2020
{
	/// <summary>
	/// Last year's return, read by the same engine; TransferFrom2005Ret copies from it.
	/// </summary>
	public class TaxEngineManager : ZenleRex.TaxEngine.TaxEngineManager
	{
	}
}
