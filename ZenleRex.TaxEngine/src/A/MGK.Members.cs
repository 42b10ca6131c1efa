namespace A
{
	// The part of MGK that MGK.cs and OTP use and no shipped file holds: the schema problems SSK
	// collects (P, the messages; K, their count) and the constructor OTP calls.
	public partial class MGK
	{
		private static string P;
		private static int K;

		public MGK(JEP owner, int baseValue, bool flag)
			: base(owner, baseValue, flag)
		{
		}
	}

	/// <summary>What the UWP steps are made for (only the type: they use none of its members).</summary>
	public class JEP
	{
	}

	/// <summary>
	/// Base of MGK: a step of its owner, made with its base value and flag; OLK does nothing unless
	/// a kind (OTP) gives it work.
	/// </summary>
	public class UWP
	{
		private readonly JEP owner;
		private readonly int baseValue;
		private readonly bool flag;

		public UWP(JEP owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected virtual void OLK(bool value)
		{
		}
	}

	internal static class GC
	{
		// The name prefix of the MDP.P build's embedded schema resources (MGK.NSK); the resources and
		// their prefix were not shipped.
		internal static string BWK;
	}
}
