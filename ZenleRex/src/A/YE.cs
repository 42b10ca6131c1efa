namespace A
{
	/// <summary>
	/// Raises A with an int tick; ID and JD are get-only.
	/// </summary>
	public interface YE
	{
		event ZF A;
		int ID
		{
			get;
		}
		bool JD
		{
			get;
		}
		void KD();
		void LD();
		void MD();
		void ND();
	}
}
