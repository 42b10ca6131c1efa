using System.Data;

namespace ZenleRex.TaxEngine
{
	public partial class TaxEngineManager
	{
		/// <summary>
		/// The active return's data as the typed TaxDataRep.
		/// </summary>
		public TaxDataRep DataCache
		{
			get { return (TaxDataRep)Current.Data; }
		}
	}
}
