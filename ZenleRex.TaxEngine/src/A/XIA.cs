namespace A
{
	// Named strings of the 2012 engine build (BID.B); their texts are not shipped, so each holds a
	// stable key made from its name, never the text. Only the members its callers use.
	internal static class XIA
	{
		internal static readonly string BRD = "XIA.BRD";
		internal static readonly string CRD = "XIA.CRD";
		internal static readonly string DRD = "XIA.DRD";
		internal static readonly string ERD = "XIA.ERD";
		internal static readonly string FRD = "XIA.FRD";
		internal static readonly string GRD = "XIA.GRD";
		internal static readonly string HRD = "XIA.HRD";
		internal static readonly string IRD = "XIA.IRD";
		internal static readonly string JRD = "XIA.JRD";
		internal static readonly string KRD = "XIA.KRD";
		internal static readonly string LRD = "XIA.LRD";
		internal static readonly string MRD = "XIA.MRD";
		internal static readonly string NRD = "XIA.NRD";
		internal static readonly string ORD = "XIA.ORD";
		internal static readonly string PRD = "XIA.PRD";
		internal static readonly string QRD = "XIA.QRD";
		internal static readonly string RRD = "XIA.RRD";
		internal static readonly string SRD = "XIA.SRD";
		internal static readonly string TRD = "XIA.TRD";
		internal static readonly string URD = "XIA.URD";
		internal static readonly string VRD = "XIA.VRD";
		internal static readonly string WRD = "XIA.WRD";
		internal static readonly string XRD = "XIA.XRD";
		internal static readonly string YRD = "XIA.YRD";
		internal static readonly string ZRD = "XIA.ZRD";
		internal static readonly string ARD = "XIA.ARD";
		internal static readonly string BYD = "XIA.BYD";
	}
}
