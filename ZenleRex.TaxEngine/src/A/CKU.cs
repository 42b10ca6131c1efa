using ZenleRex.TaxEngine;

namespace A
{
	// Call proxies of the HDD.B build that its data holder GCD uses: each stands for a member of the
	// return's TaxDataRep. Written from their callers: only the members they use.
	internal static class CKU
	{
		// The return's tables.
		internal static System.Data.DataTableCollection C(TaxDataRep A)
		{
			return A.Tables;
		}
	}

	internal static class ADEB
	{
		// The table's row at an index.
		internal static TaxDataRep.UserInfoRow B(TaxDataRep.UserInfoDataTable A, int B)
		{
			return A[B];
		}
	}
}
