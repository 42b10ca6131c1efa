using ZenleRex.TaxEngine;

namespace A
{
	// Call proxies of the NIC.B build that its data holder VHC uses: each stands for a member of the
	// return's TaxDataRep. Written from their callers: only the members they use. (GIC.cs, left out,
	// names DJC among its one-field classes.)
	internal static class DJC
	{
		// The table whose first row holds the data holder's flag.
		internal static TaxDataRep.UserInfoDataTable D(TaxDataRep A)
		{
			return A.UserInfo;
		}
	}

	internal static class FDU
	{
		// The table's row at an index.
		internal static TaxDataRep.UserInfoRow B(TaxDataRep.UserInfoDataTable A, int B)
		{
			return A[B];
		}
	}

	internal static class NAL
	{
		// The return's tables.
		internal static System.Data.DataTableCollection D(TaxDataRep A)
		{
			return A.Tables;
		}
	}
}
