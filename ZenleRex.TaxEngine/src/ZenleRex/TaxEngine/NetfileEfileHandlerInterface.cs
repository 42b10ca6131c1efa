namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// What a tax form processor is to the netfile/efile side; nothing calls through it.
	/// </summary>
	public interface NetfileEfileHandlerInterface
	{
	}
}
