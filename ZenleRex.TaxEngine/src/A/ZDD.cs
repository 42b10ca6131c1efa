namespace A {
	internal sealed class ZDD {
		// Fields
		protected internal static ZDD A;

		// Call proxy of the JDD.B build (its data holder ZWC): the table whose first row holds the
		// data holder's flag.
		internal static ZenleRex.TaxEngine.TaxDataRep.UserInfoDataTable D(ZenleRex.TaxEngine.TaxDataRep A) {
			return A.UserInfo;
		}

		// Fields
		internal static ZDD B;
	}
}
