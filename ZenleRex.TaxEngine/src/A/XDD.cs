namespace A {
	internal sealed class XDD {
		protected internal static XDD A;

		// Call proxy of the HDD.B build (its data holder GCD): the table whose first row holds the
		// data holder's flag.
		internal static ZenleRex.TaxEngine.TaxDataRep.UserInfoDataTable D(ZenleRex.TaxEngine.TaxDataRep A) {
			return A.UserInfo;
		}
	}
}
