using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Picks one of the six rental statements (T776), or the forms list.
	/// </summary>
	public class T776Forms : BusinessForms
	{
		public T776Forms(TaxEngineManager taxEngine) : base(taxEngine, 24)
		{
		}
	}
}
