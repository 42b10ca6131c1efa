using ZenleRex.TaxEngine;

namespace A
{
	// Call proxies of the JDD.B build that its data holder ZWC uses: each stands for a member of the
	// return's TaxDataRep. Written from their callers: only the members they use.
	internal static class JMU
	{
		// The return's tables.
		internal static System.Data.DataTableCollection C(TaxDataRep A)
		{
			return A.Tables;
		}
	}

	internal static class QHEB
	{
		// The table's row at an index.
		internal static TaxDataRep.UserInfoRow B(TaxDataRep.UserInfoDataTable A, int B)
		{
			return A[B];
		}
	}
}
