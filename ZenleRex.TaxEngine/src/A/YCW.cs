/*
 * Supplies fixed rates, thresholds and credit amounts to the XQ base class and computes the P428
 * row for this object's row index Z. The constructor loads constants into FN, YD, QN and GN, and
 * the overridden properties pass more constants and MD fields to the base. HR runs when NG
 * receives its first recognised operation. It picks a bracket for KD.AD, totals the credit amounts
 * and calls CalculateNetTax twice. CalculateNetTax fills the NBT1258 row through
 * CalculateAdditionalCredit. XG clears the MD, PD and PS2 fields, and RND with JR turns the PS12
 * attachment rows into WD.GD.
 */
using System;
using System.Collections.Specialized;

using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine;

namespace A {
public class YCW: XQ {
	public YCW(XFK owner, int row): base(owner, row) {
	FN.D = 1075d;
	FN.W = 500d;
	FN.K = 0d;
	FN.S = 0.75d;
	FN.U = 0d;
	FN.N = 200d;
	FN.L = 0.5d;
	FN.M = 150d;
	FN.V = 550d;
	FN.A = 0.3333d;
	FN.B = 325d;
	YD.L = 0.15d;
	RN = 4608d;
	ZN = 4609d;
	YD.QD = 4609d;
	YD.RD = 2699d;
	YD.JD = 7900d;
	YD.CD = 12509d;
	YD.AW = 2208d;
	YD.BW = 100000000d;
	QN.D = 35471d;
	QN.W = 4765d;
	QN.K = 1000d;
	GN.D = 120d;
	GN.W = 400d;
	GN.K = 5000d;
	WD.GD = 0d;
}

/// <summary>
/// Shared by every instance and read by HR and CalculateNetTax; changing one changes the results
/// for all rows.
/// </summary>
static double BasicPersonalAmount = 9758d;
static double SpouseAmountBase = 9115d;
static double SpouseAmountMaximum = 8286d;
static double EligibleDependantMaximum = 8286d;
static double MedicalExpenseThreshold = 2208d;
static double BasicReduction = 632d;
static double SpouseReduction = 632d;
static double DependantReduction = 632d;
static double MaximumReduction = 1264d;
static double ReductionIncomeThreshold = 16285d;
static double LineCreditLimit = 2000d;
static double CaregiverMaximum = 4765d;
static double CaregiverIncomeLimit = 35471d;
static double DependantBaseAmount = 9115d;
static double DependantIncomeThreshold = 11147d;
static double DependantIncomeLimit = 20347d;
static double DisabilityAmount = 7900d;

/// <summary>
/// Resets the MD and PD fields and the PS2 row for Z before DSD runs; if that row is missing or not
/// an ISD, DSD is skipped.
/// </summary>
public override void XG() {
	MD.TK = "";
	MD.GW = "";
	MD.RW = "";
	MD.ZW = "";
	MD.WN = OQK.W(1308028);
	MD.CU=0d;
	MD.KL=0d;
	MD.UL=0d;
	PD.VK = 0d;
	PD.C = "";
	PD.TD = "";
	PD.DD = "";
	// YG writes through to MD.KS, so this clears MD.KS.
	YG = 0d;
	ISD row = R.XS.PS2.Rows[Z] as ISD;
	if(row == null)
		return;
	row.K = row.S = row.U = row.N = row.M = row.V = 0d;
	row.L = row.A = row.B = 0d;
	DSD();
}

protected override double YZ {
	get {
		return CaregiverMaximum;
	}
}

protected override double PZ {
	get {
		return CaregiverIncomeLimit;
	}
}

protected override double MZ {
	get {
		return DependantBaseAmount;
	}
}

protected override double VZ {
	get {
		return DependantIncomeThreshold;
	}
}

protected override double AZ {
	get {
		return DependantIncomeLimit;
	}
}

protected override double BZ {
	get {
		return DisabilityAmount;
	}
}
public override double YG {
	get {
		return MD.KS;
	}

	set {
		MD.KS = value;
	}
}

/// <summary>
/// Adds a bracket rate to the base result, chosen by MD.K against MD.Q, MD.KD, MD.YD and MD.FD. For
/// example, MD.K at or below MD.Q adds 9.68, and MD.K above MD.FD adds 20.30.
/// </summary>
protected override double WG(double value) {
	double baseValue = base.WG(value);
	double rate = 0d;
	if(MD.K <= MD.Q)
		rate = 9.68d;
	else if(MD.K <= MD.KD && MD.K > MD.Q)
		rate = 14.82d;
	else if(MD.K <= MD.YD && MD.K > MD.KD)
		rate = 16.52d;
	else if(MD.K <= MD.FD && MD.K > MD.YD)
		rate = 17.84d;
	else
		rate = 20.30d;
	return rate + baseValue;
}

public override string ZQ {
	get {
		return OQK.W(5214);
	}
}

protected override string RQ {
	get {
		return OQK.W(1308099);
	}
}

protected override double DR {
	get {
		return 0.203d;
	}
}

protected override double WR {
	set {
		MD.WU = value;
	}
}

protected override double KR {
	get {
		return 0.135d;
	}
}

protected override double UR {
	get {
		return 0.03625d;
	}
}

protected override double NR {
	get {
		return MD.ZU;
	}
}

protected override double IR {
	get {
		return MD.EL;
	}
}

protected override double CR {
	get {
		return MD.QL;
	}
}

protected override double FG {
	get {
		return 53.3d;
	}
}

protected override double DZ() {
	return QKD.RU(QKD.XS.P428, OQK.W(5400));
}

protected override double WZ() {
	return QKD.RU(QKD.XS.P428, OQK.W(4667));
}

/// <summary>
/// Income above MD.Q is replaced by a P428 field passed through UTD with the fixed factor;
/// otherwise the income is returned as read.
/// </summary>
protected override double SZ() {
	double income = QKD.RU(QKD.XS.UserTaxableIncome, OQK.W(14381));
	if(income > MD.Q) {
		return UTD(QKD.RU(QKD.XS.P428, OQK.W(3781)), 10.330578512396695d);
	}
	return income;
}

protected override double UZ() {
	return QKD.RU(QKD.XS.P428, OQK.W(7496)) + QKD.RU(QKD.XS.P428, OQK.W(4587)) + QKD.RU(QKD.XS.P428, OQK.W(3750)) + QKD.RU(QKD.XS.P428, OQK.W(3763)) + QKD.RU(QKD.XS.P428, OQK.W(7533)) + QKD.RU(QKD.XS.UserFederalTax, OQK.W(14456)) + QKD.RU(QKD.XS.RC269, OQK.W(13161));
}

protected override StringCollection BQ {
	get {
		StringCollection list = base.BQ;
		// The message is added only when R.CW is set, PTD holds for MD, and QKD.JW holds for the
		// two keys.
		if(R.CW) {
			if(PTD(MD, OQK.W(39433))) {
				if(QKD.JW(OQK.W(16443), OQK.W(39433)))
					list.Add(DCW.V(CJW.RQ));
			}
		}
		return list;
	}
}

protected override double FZ() {
	double sum = 0d;
	// Sums twelve fields, suffixes 9 through 20, then one more field and TD.XW.
	for(int i = 9; i < 21; i++)
		sum += GJ(OQK.W(16443), OQK.W(7970) + Convert.ToString(i));
	sum += GJ(OQK.W(8097), OQK.W(13161));
	sum += TD.XW;
	return sum;
}

protected override bool FQ {
	get {
		return PTD(MD, OQK.W(39433));
	}
}

public override void EG(bool flag) {}

protected override double QZ {
	get {
		if(KD.AD > MD.Q)
			return UTD(MD.DU, 10.330578512396695d);
		else
			return KD.AD;
	}
}

protected override void HR() {
	OZ();
	ZKD form = R.XS.P428.Rows[this.Z] as ZKD;
	if(form == null)
		return;
	// Clears 24 fields: i from 2 to 5, and j from 2 to 8 except 5, so fields with j equal to 5
	// keep their values.
	for(int i = 2; i <= 5; i++) {
		for(int j = 2; j < 9; j++) {
			if(j != 5)
				form[OQK.W(7970) + i + OQK.W(12857) + j] = 0d;
		}
	}
	double amount = 0d;
	form.K = KD.AD;
	form.Q = 40492d;
	form.KD = 80985d;
	form.YD = 131664d;
	form.FD = 150000d;
	form.C = 3920d;
	form.ND = 9921d;
	form.VD = 18293d;
	form.RD = 21564d;
	bool flag = R.GW;
	double factor = 1d;
	if(flag)
		factor = XSD;
	float den = YSD;
	form.XW = UTD(BasicPersonalAmount, den);
	form.K = KD.AD;
	// Exactly one branch sets DU. For example, K = 50000 is above Q = 40492 and at most KD =
	// 80985, so R = 9508, and TD adds C = 3920 to the UTD result for R at 0.1482.
	if(form.K <= form.Q) {
		form.U = form.K;
		form.L = form.U - form.N;
		form.M = UTD(form.L, 0.0968d);
		form.A = form.M + form.V;
		form.DU = form.A;
	} else if(form.K <= form.KD && form.K > form.Q) {
		form.O = form.K;
		form.R = form.O - form.Q;
		form.Z = UTD(form.R, 0.1482d);
		form.TD = form.Z + form.C;
		form.DU = form.TD;
	} else if(form.K <= form.YD && form.K > form.KD) {
		form.WD = form.K;
		form.SD = form.WD - form.KD;
		form.UD = UTD(form.SD, 0.1652d);
		form.ED = form.UD + form.ND;
		form.DU = form.ED;
	} else if(form.K <= form.FD && form.K > form.YD) {
		form.XD = form.K;
		form.PD = form.XD - form.YD;
		form.MD = UTD(form.PD, 0.1784d);
		form.AD = form.MD + form.VD;
		form.DU = form.AD;
	} else {
		form.OD = form.K;
		form.QD = form.OD - form.FD;
		form.GD = UTD(form.QD, 0.203d);
		form.ZD = form.GD + form.RD;
		form.DU = form.ZD;
	}
	form.YW = YD.V;
	amount = UTD(YD.Q, factor);
	double limit = UTD(EligibleDependantMaximum, den);
	form.OW = amount > limit ? limit : amount;
	// The same pattern is used for FW, GK and JK. When PTD is false, the field is reset to its YD
	// value if DC reports a difference. When PTD is true, a value above the YD value is clamped
	// unless R.ES is set.
	if(!PTD(form, OQK.W(38884))) {
		if(!DC(form.FW, YD.WD))
			form.FW = YD.WD;
	} else if(form.FW > YD.WD) {
		if(!R.ES)
			form.FW = YD.WD;
	}
	if(!PTD(form, OQK.W(38903))) {
		if(!DC(form.GK, YD.OD))
			form.GK = YD.OD;
	} else if(form.GK > YD.OD) {
		if(!R.ES)
			form.GK = YD.OD;
	}
	// Under 18, a positive amount is raised by YD.JD and capped at YD.CD. From 18 up, the full
	// YD.JD applies only when TD.TK is positive.
	if(VJ() < 18) {
		amount = GJ(OQK.W(17558), OQK.W(42509));
		if(amount > 0d) {
			amount = amount + YD.JD;
			form.ZK = amount > YD.CD ? YD.CD : amount;
		} else
			form.ZK = 0d;
	} else {
		if(TD.TK > 0d)
			form.ZK = YD.JD;
		else
			form.ZK = 0d;
	}
	form.ZK = UTD(form.ZK, factor);
	if(!PTD(form, OQK.W(38922))) {
		if(!DC(form.JK, YD.XW))
			form.JK = YD.XW;
	} else if(form.JK > YD.XW) {
		if(!R.ES)
			form.JK = YD.XW;
	}
	form.YS = JC(OQK.W(17558), OQK.W(42878));
	form.AK = TD.LW;
	form.BK = TD.IW;
	form.FK = TD.EW;
	form.QK = TD.JW;
	if(form.QK > QN.K)
		form.QK = QN.K;
	form.TS = TD.KK;
	form.WS = GJ(OQK.W(6173), OQK.W(4826));
	form.LS = UTD(GJ(R.XS.PS2, OQK.W(7496)), R.GW ? den : 1d);
	form.FS = GJ(OQK.W(4951), OQK.W(3763));
	form.GS = GJ(OQK.W(4951), OQK.W(4628));
	// Either way den is applied once. With R.GW it is applied after BW is capped at
	// SpouseAmountMaximum; otherwise it is applied to PW before the cap.
	if(!flag)
		form.PW = UTD(SpouseAmountBase, den);
	else
		form.PW = SpouseAmountBase;
	if(LTD) {
		form.MW = TD.JD;
		amount = form.PW - form.MW;
		amount = amount < 0d ? 0d : amount;
		form.VW = amount;
		form.BW = amount > SpouseAmountMaximum ? SpouseAmountMaximum : amount;
		if(flag)
			form.BW = UTD(form.BW, den);
		if(!UU)
			form.BW = 0d;
	} else {
		form.BW = form.MW = form.VW = 0d;
	}
	// After this step only one of BW and OW can stay nonzero. OW is kept only when it exceeds BW
	// and TD.TW exceeds TD.HD.
	if(form.OW > form.BW && TD.TW > TD.HD)
		form.BW = 0d;
	else
		form.OW = 0d;
	amount = C.LW;
	// A negative UD.ND is subtracted, which adds its magnitude. For example, C.LW = 50000 gives
	// 1500 and stays under the 2208 cap, while 80000 gives 2400, which is capped to 2208.
	if(UD.ND < 0d)
		amount = amount - UD.ND;
	amount = amount * 0.03d;
	form.ES = amount < MedicalExpenseThreshold ? amount : MedicalExpenseThreshold;
	form.IS = TD.PK;
	form.XS = STD(form.IS, form.ES);
	form.PS = form.XS + form.YS;
	amount = form.XW;
	amount = amount + form.YW;
	amount = amount + form.BW;
	amount = amount + form.OW;
	amount = amount + form.FW;
	amount = amount + form.AK;
	amount = amount + form.BK;
	amount = amount + form.FK;
	amount = amount + form.QK;
	amount = amount + form.GK;
	amount = amount + TD.XW;
	amount = amount + form.ZK;
	amount = amount + form.JK;
	amount = amount + form.TS;
	amount = amount + form.WS;
	amount = amount + form.MK;
	amount = amount + form.LS;
	amount = amount + form.PS;
	amount = amount + GJ(OQK.W(8097), OQK.W(13161));
	form.VS = amount;
	form.OS = UTD(amount, 0.0968d);
	form.QS = UTD(form.FS, 0.0968d);
	form.RS = UTD(form.GS, 0.1795d);
	form.HS = form.QS + form.RS;
	form.UU = form.CS = form.OS + form.HS;
	form.EU = UD.Z;
	form.MU = DD.M;
	form.KU = form.DU + form.WU;
	form.IU = STD(form.KU, form.UU);
	// The two arguments equal the values returned by KR and UR.
	form.XU = EED(0.135d, 0.03625d);
	form.VU = UTD(form.MU, 0.57d);
	form.AU = form.XU + form.VU;
	form.BU = STD(form.IU, form.AU);
	if(HJ(GJ(OQK.W(4784),OQK.W(5798))))
		form.FU = STD(GJ(OQK.W(4784), OQK.W(67576)), GJ(OQK.W(4784), OQK.W(67594)));
	else
		form.FU = 0d;
	form.GU = UTD(form.FU, 0.57d);
	form.RU = form.BU + form.GU;
	// A nonzero CU without LTD is cleared and reported through R.HN. When R.CW is set, CU is then
	// overwritten from QKD anyway.
	if(HJ(form.CU)) {
		if(!LTD) {
			form.CU = 0d;
			R.HN(JJW.K, CJW.GD, OQK.W(1308126), OQK.W(83558));
		}
	}
	if(R.CW)
		form.CU = QKD.RU(QKD.XS.P428, OQK.W(14128));
	// The first pass runs with ZU at zero so that EL is ready for KLD. The second pass repeats the
	// whole net tax with ZU read through GJ.
	form.ZU = 0d;
	CalculateNetTax(form);
	KLD(form.EL);
	form.ZU = GJ(OQK.W(3691), OQK.W(64468));
	CalculateNetTax(form);
	if(VJ() <= 17)
		ILD();
	else
		WD.N = form.EL;
	form.XL = STD(form.HN, form.JU);
	ASD();
}

public override void SG(bool D) {
	if(D)
		MD.WN = OQK.W(881);
	else
		MD.WN = OQK.W(7012);
}

/// <summary>
/// Chains JU, DN, the optional reduction HN, DL, KL and UL down to EL. PD.Q, the income used by the
/// reduction, is rebuilt from SD, BD, C, UD and PD.XN on each call.
/// </summary>
void CalculateNetTax(ZKD form) {
	form.JU = form.RU - form.ZU;
	form.DN = STD(form.JU, form.CU);

	double income = STD(C.LW, IUD + PD.XN);
	PD.M = STD(SD.DW, BD.GW);
	PD.V = SD.KW + SD.UW;
	PD.A = PD.M + PD.V;
	PD.B = SD.WW + SD.SW;
	PD.O = STD(PD.A, PD.B);
	PD.K = income;
	PD.S = C.R + C.WW;
	PD.U = PD.K + PD.S;
	PD.N = UD.Q + UD.KD;
	PD.L = STD(PD.U, PD.N);
	PD.Q = PD.O + PD.L;
	if(PTD(form,	OQK.W(39433))) {
		if(CJ(form.CU)) {
			// The three amounts sum to 1896 but are capped at 1264. All three are zeroed when R.GW
			// is set. RN takes 3% of what STD yields for VN against 16285.
			form.UN = BasicReduction;
			form.EN = LTD ? SpouseReduction : 0d;
			form.YN = form.OW > 0d ? DependantReduction : 0d;
			if(R.GW)
				form.UN = form.EN = form.YN = 0d;
			form.MN = form.UN + form.EN + form.YN;
			if(form.MN > MaximumReduction)
				form.MN = MaximumReduction;
			form.VN = PD.Q;
			form.AN = ReductionIncomeThreshold;
			form.QN = STD(form.VN, form.AN);
			form.RN = form.QN * 0.03d;
			form.HN = STD(form.MN, form.RN);
		} else {
			// Ten fields, suffixes 53 through 62, are cleared whenever the reduction does not
			// apply, so HN keeps whatever value it already had.
			for(int i = 53; i <= 62; i++)
				form[OQK.W(7970) + Convert.ToString(i)] = 0d;
			form.VN = 0d;
			form.AN = ReductionIncomeThreshold;
		}
	} else {
		for(int i = 53; i <= 62; i++)
			form[OQK.W(7970) + Convert.ToString(i)] = 0d;
		form.VN = 0d;
		form.AN = ReductionIncomeThreshold;
	}
	form.CN = STD(form.DN, form.HN);
	form.DL = YD.FW;
	form.WL = STD(form.CN, form.DL);
	// KL is capped at 2000 in place, so the form keeps the capped value.
	if(form.KL > LineCreditLimit)
		form.KL = LineCreditLimit;
	form.SL = STD(form.WL, form.KL);
	CalculateAdditionalCredit();
	form.EL = STD(form.SL, form.UL);
}

/// <summary>
/// Fills the NBT1258 row for Z and stores row.M in MD.UL; if the row is missing, MD.UL is left
/// unchanged. N is U capped at 125000, and M is N capped at MD.SL. For example, U = 130000 with
/// MD.SL = 90000 gives M = 90000.
/// </summary>
void CalculateAdditionalCredit() {
	XKD row = R.XS.NBT1258.Rows[this.Z] as XKD;
	if(row == null)
		return;
	row.U = row.K + row.S;
	row.N = row.U;
	if(row.N > 125000d)
		row.N = 125000d;
	row.L = MD.SL;
	row.M = row.N;
	if(row.M > row.L)
		row.M = row.L;
	MD.UL = row.M;
	row.V = row.U;
	row.A = row.M;
	row.B = STD(row.V, row.A);
	row.Q = row.Z + row.O + row.C;
	row.R = STD(row.B, row.Q);
}

/// <summary>
/// Every PS12Att row adds its M to the total, and rows with K above 15 also add it to row.K. For
/// example, M = 3000 at K = 10 and M = 9000 at K = 20 give 12000 and 9000. N is capped at 10000,
/// and the method returns 0 when no PS12 row exists for Z.
/// </summary>
protected double RND() {
	NSD row = R.XS.PS12.Rows[Z] as NSD;
	if(row == null)
		return 0d;
	double total = 0d;
	double overFifteen = 0d;
	foreach(LSD item in R.XS.PS12Att.Rows) {
		total += item.M;
		if(item.K > 15)
			overFifteen += item.M;
	}
	row.K = overFifteen;
	row.S = total;
	row.N = STD(row.S, row.U);
	if(row.N > 10000d)
		row.N = 10000d;
	row.M = STD(row.N, row.L);
	return row.M;
}


protected override void JR() {
	WD.GD = UTD(RND(), 0.1d);
}

/// <summary>
/// One operation runs HR and reports true. Two others are forwarded to the base as a single
/// different operation, and anything else goes to the base unchanged.
/// </summary>
public override bool NG(string operation) {
	if(operation == OQK.W(27866)) {
		HR();
		return true;
	}
	if(operation == OQK.W(28173) || operation == OQK.W(7391))
		return base.NG(OQK.W(5276));
	return base.NG(operation);
}
}
}
