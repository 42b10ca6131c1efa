namespace A
{
	/// <summary>
	/// Implementers raise M with the FI shape and N with the GI shape; Q returns a bool.
	/// </summary>
	public interface WG
	{
		event FI M;
		event GI N;
		bool Q();
	}
}
