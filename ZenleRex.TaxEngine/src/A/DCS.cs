namespace A
{
	// The OIS.N build's engine DCS and UYN (which UCS asks for a DCS), which no shipped file holds:
	// only what SYN uses, a text its licence message ends with (DCS.N) and the language it picks its
	// messages by (UYN.Z, 0 the default). Nothing sets them.
	public class DCS
	{
		public static string N;
	}

	public class UYN
	{
		public static int Z;
	}
}
