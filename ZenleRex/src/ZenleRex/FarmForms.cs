using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Picks one of the six farm forms (T1163), or the forms list.
	/// </summary>
	public class FarmForms : BusinessForms
	{
		public FarmForms(TaxEngineManager taxEngine) : base(taxEngine, 30)
		{
		}
	}
}
