using System.Collections.Generic;

namespace A
{
	// Switch caches of the 2012 engine build (BID.B): each table of a string switch is built by the
	// method that owns it on its first use. Only the members its callers use.
	internal static class ZHD
	{
		internal static Dictionary<string, int> CB;
	}
}
