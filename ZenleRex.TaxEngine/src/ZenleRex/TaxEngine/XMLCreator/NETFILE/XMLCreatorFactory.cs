namespace ZenleRex.TaxEngine.XMLCreator.NETFILE
{
	/// <summary>
	/// Makes the netfile XML; its progress interface is what the netfile wizard shows.
	/// </summary>
	public class XMLCreatorFactory
	{
		public interface XMLCreatorProgress
		{
			void NewStep();
		}
	}
}
