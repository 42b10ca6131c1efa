namespace A
{
	// Message texts of the YNM.K build. The texts are not shipped: a message is given by its key,
	// the name of its NZM member, followed by the values the caller puts into it.
	public static class BZM
	{
		// True when the session runs in its second language (PQM.WZ).
		public static bool A
		{
			get
			{
				return PQM.WZ == XQM.Z;
			}
		}

		public static string L(NZM V)
		{
			return V.ToString();
		}

		public static string N(NZM V, string Z)
		{
			return L(V) + " " + Z;
		}

		public static string B(NZM V, string Z, string K)
		{
			return N(V, Z) + " " + K;
		}

		public static string W(NZM V, string Z, string K, string A)
		{
			return B(V, Z, K) + " " + A;
		}
	}
}
