namespace ZenleRex.TaxEngine
{
	public partial class TaxEngineManager
	{
		/// <summary>
		/// Fills the active return from last year's return saved in a file.
		/// </summary>
		public void InitFrom2005Return(string fileName, string password)
		{
			ZenleRex.TaxEngine2020.TaxEngineManager lastYear = new ZenleRex.TaxEngine2020.TaxEngineManager();
			lastYear.Load(fileName, password);
			new TransferFrom2005Ret(this).Transfer(lastYear);
		}
	}
}
