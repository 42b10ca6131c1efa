using ZenleRex.TaxEngine;

namespace A
{
	// Call proxies of the 2012 engine build (BID.B) that its data holder SGD uses: each stands for a
	// member of the return's TaxDataRep. Written from their callers: only the members they use.
	internal static class IID
	{
		// The return's tables.
		internal static System.Data.DataTableCollection C(TaxDataRep A)
		{
			return A.Tables;
		}
	}

	internal static class WJY
	{
		// The table whose first row holds the data holder's flag (CQM, the YNM.K twin, names it UserInfo).
		internal static TaxDataRep.UserInfoDataTable D(TaxDataRep A)
		{
			return A.UserInfo;
		}
	}
}
