/*
 * Runs a five-bracket tax calculation for the return row at index Z, supplying XQ with fixed
 * constants and overrides. The constructor seeds limits into FN, YD, QN and GN, and XG resets text
 * and amount fields before DSD runs. HR is the main pass: it refills the P428 row, picks one
 * bracket for row.K, fills credit lines and sums them, then runs ApplyTaxReductions twice around
 * KLD before JR builds the P479 row, which ComputeBct1014Credits feeds. NG routes a changed key to
 * ComputeT1231Credit plus HR, or to JR alone, and hands any other key or null to the base class.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;


namespace A {
	/// <summary>
	/// Most property overrides below just expose a static constant, a literal rate or an MD field
	/// to XQ.
	/// </summary>
	public class ECW : XQ {
		/// <summary>
		/// The XQ constructor runs first, so these assignments replace any values it set for the
		/// same fields.
		/// </summary>
		public ECW(XFK D, int W)
			: base(D, W) {
			FN.D = ((System.Double)1150);
			FN.W = ((System.Double)500);
			FN.K = ((System.Double)0);
			FN.S = ((System.Double)0.75);
			FN.U = ((System.Double)0);
			FN.N = ((System.Double)100);
			FN.L = ((System.Double)0.5);
			FN.M = ((System.Double)75);
			FN.V = ((System.Double)550);
			FN.A = ((System.Double)0.3333);
			FN.B = ((System.Double)300);
			YD.L = ((System.Double)0.15);
			RN = ((System.Double)4388);
			ZN = ((System.Double)4387);
			YD.QD = ((System.Double)4388);
			YD.RD = ((System.Double)2547);
			YD.JD = ((System.Double)7521);
			YD.CD = ((System.Double)11909);
			YD.AW = ((System.Double)2085);
			YD.BW = ((System.Double)100000000);
			QN.D = ((System.Double)33473);
			QN.W = ((System.Double)4497);
			QN.K = ((System.Double)1000);
			GN.D = ((System.Double)60);
			GN.W = ((System.Double)200);
			GN.K = ((System.Double)5000);
		}

		/// <summary>
		/// Shared by all instances. HR passes BasicPersonalAmount with YSD to UTD to fill row.XW.
		/// </summary>
		private static System.Double BasicPersonalAmount = ((System.Double)10027);

		private static System.Double SpouseAmountBase = ((System.Double)9445);

		/// <summary>
		/// HR replaces the STD result of row.PW and row.MW with this cap when it is larger, e.g.
		/// 9000 becomes 8586.
		/// </summary>
		private static System.Double SpouseAmountMaximum = ((System.Double)8586);

		private static System.Double DependantAmountBase = ((System.Double)9445);

		/// <summary>
		/// HR scales this cap by YSD before using it to limit YD.Q, whereas the spouse cap is
		/// applied unscaled.
		/// </summary>
		private static System.Double DependantAmountMaximum = ((System.Double)8586);

		/// <summary>
		/// AgeAmount and AgeAmountThreshold hold the same values as QN.W and QN.D in the
		/// constructor, and are exposed through YZ and PZ.
		/// </summary>
		private static System.Double AgeAmount = ((System.Double)4497);

		private static System.Double AgeAmountThreshold = ((System.Double)33473);

		/// <summary>
		/// Exposed through VZ and AZ.
		/// </summary>
		private static System.Double DependantIncomeThreshold = ((System.Double)11377);

		private static System.Double DependantIncomeLimit = ((System.Double)19237);

		private static System.Double DisabilityAmount = ((System.Double)7521);

		/// <summary>
		/// Blanks the MD and PD text fields with one shared OQK.W(1307812) string and zeroes their
		/// amounts. If the PS2 row at Z is not an ISD, the method returns early and DSD does not
		/// run.
		/// </summary>
		public override void XG() {
			MD.TK = ((System.String)OQK.W(1307812));
			MD.GW = ((System.String)OQK.W(1307812));
			MD.RW = ((System.String)OQK.W(1307812));
			MD.ZW = ((System.String)OQK.W(1307812));
			MD.KL = ((System.Double)0);
			MD.SL = ((System.Double)0);
			MD.ZS = ((System.Double)0);
			PD.CD = ((System.Double)0);
			PD.DW = ((System.Double)0);
			PD.WW = ((System.Double)0);
			PD.LW = ((System.Double)0);
			PD.IW = ((System.Double)0);
			PD.VK = ((System.Double)0);
			PD.C = ((System.String)OQK.W(1307812));
			PD.TD = ((System.String)OQK.W(1307812));
			PD.DD = ((System.String)OQK.W(1307812));
			PD.WD = ((System.String)OQK.W(1307812));
			// YG writes through to MD.KS, so this clears MD.KS.
			YG = ((System.Double)0);
			ZenleRex.TaxEngine.TaxDataRep.ISD ps2Row = R.XS.PS2.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.ISD;
			if (ps2Row == null) {
				return;
			}
			// Zeroes nine PS2 fields and leaves D and W as they are.
			ps2Row.K = ps2Row.S = ps2Row.U = ps2Row.N = ps2Row.M = ps2Row.V = ((System.Double)0);
			ps2Row.L = ps2Row.A = ps2Row.B = ((System.Double)0);
			// DSD runs only after the PS2 row has been reset.
			DSD();
		}

		protected override System.Double YZ {
			get {
				return AgeAmount;
			}
		}

		protected override System.Double PZ {
			get {
				return AgeAmountThreshold;
			}
		}

		protected override System.Double MZ {
			get {
				return DependantAmountBase;
			}
		}

		protected override System.Double VZ {
			get {
				return DependantIncomeThreshold;
			}
		}

		protected override System.Double AZ {
			get {
				return DependantIncomeLimit;
			}
		}

		protected override System.Double BZ {
			get {
				return DisabilityAmount;
			}
		}

		/// <summary>
		/// The same OQK.W(38544) key is read through R.DK in OQ.
		/// </summary>
		protected override System.Boolean FQ {
			get {
				return PTD(PD, OQK.W(38544));
			}
		}

		/// <summary>
		/// PD.Z gets OQK.W(881) only when D is true and both R.OW and R.GW are false. Every other
		/// case, including D false, stores OQK.W(7012).
		/// </summary>
		public override void SG(System.Boolean D) {
			if (D) {
				if (!R.OW) {
					if (!R.GW) {
						PD.Z = OQK.W(881);
						return;
					}
				}
			}
			PD.Z = OQK.W(7012);
		}

		/// <summary>
		/// Backed by MD.KS, so XG's reset of YG clears that field.
		/// </summary>
		public override System.Double YG {
			get {
				return MD.KS;
			}
			set {
				MD.KS = value;
			}
		}

		/// <summary>
		/// Adds a bracket rate, in percent, to the base result. MD.K is tested against MD.Q, MD.KD,
		/// MD.YD and MD.FD in order. The second half of each else-if is already implied by the
		/// failed earlier test. The rates are HR's bracket rates times 100. Example: MD.K above
		/// MD.KD but at or below MD.YD gives base.WG(D) + 10.5.
		/// </summary>
		protected override System.Double WG(System.Double D) {
			System.Double baseRate;
			baseRate = base.WG(D);
			System.Double rate;
			rate = ((System.Double)0);
			if (MD.K <= MD.Q) {
				rate = ((System.Double)5.06);
			} else if (MD.K <= MD.KD && MD.K > MD.Q) {
				rate = ((System.Double)7.7);
			} else if (MD.K <= MD.YD && MD.K > MD.KD) {
				rate = ((System.Double)10.5);
			} else if (MD.K <= MD.FD && MD.K > MD.YD) {
				rate = ((System.Double)12.29);
			} else {
				rate = ((System.Double)14.7);
			}
			return rate + baseRate;
		}

		public override System.String ZQ {
			get {
				return OQK.W(794);
			}
		}

		protected override System.String RQ {
			get {
				return OQK.W(1307937);
			}
		}

		protected override System.Double CR {
			get {
				return MD.QL;
			}
		}

		/// <summary>
		/// 0.147 is the top bracket rate in HR, also used there for row.RS.
		/// </summary>
		protected override System.Double DR {
			get {
				return ((System.Double)0.147);
			}
		}

		/// <summary>
		/// Write-only: values go to MD.WU and there is no getter.
		/// </summary>
		protected override System.Double WR {
			set {
				MD.WU = value;
			}
		}

		/// <summary>
		/// KR and UR match the 0.1 and 0.0247 pair that HR passes to EED for row.IU.
		/// </summary>
		protected override System.Double KR {
			get {
				return ((System.Double)0.1);
			}
		}

		protected override System.Double UR {
			get {
				return ((System.Double)0.0247);
			}
		}

		protected override System.Double NR {
			get {
				return MD.RU;
			}
		}

		protected override System.Double IR {
			get {
				return MD.YL;
			}
		}

		protected override System.Double EZ {
			get {
				return DQK.W;
			}
		}

		protected override System.Double FG {
			get {
				return ((System.Double)47.7);
			}
		}

		/// <summary>
		/// DZ and WZ each read one P428 column through QKD.RU.
		/// </summary>
		protected override System.Double DZ() {
			return QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(5400));
		}

		protected override System.Double WZ() {
			return QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(4667));
		}

		/// <summary>
		/// Returns the user taxable income unless it exceeds MD.Q, the first threshold in WG. In
		/// that case it passes a P428 value to UTD with 19.76284584980237, which equals 1 divided
		/// by 0.0506, the lowest rate.
		/// </summary>
		protected override System.Double SZ() {
			System.Double taxableIncome;
			taxableIncome = QKD.RU(((System.Data.DataTable)(QKD.XS.UserTaxableIncome)), OQK.W(14381));
			if (taxableIncome > MD.Q) {
				return UTD(QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(3781)), ((System.Double)19.76284584980237));
			}
			return taxableIncome;
		}

		/// <summary>
		/// Sums eleven terms: nine P428 columns, one UserFederalTax column and one RC269 column.
		/// </summary>
		protected override System.Double UZ() {
			return QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(7496)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(4587)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(3750)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(3763)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(38971)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(7533)) + QKD.RU(((System.Data.DataTable)(QKD.XS.UserFederalTax)), OQK.W(14456)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(38941)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(39061)) + QKD.RU(((System.Data.DataTable)(QKD.XS.P428)), OQK.W(39031)) + QKD.RU(((System.Data.DataTable)(QKD.XS.RC269)), OQK.W(13161));
		}

		/// <summary>
		/// Adds the twelve P428 columns named by the OQK.W(7970) prefix plus 9 through 20, then
		/// MD.CW, the RC269 column, TD.XW and three more MD amounts. HR's row.VS sum runs from 9
		/// through 22 instead.
		/// </summary>
		protected override System.Double FZ() {
			System.Double total;
			total = ((System.Double)0);
			for (System.Int32 line = ((System.Int32)9); line <= ((System.Int32)20); line++) {
				total += GJ(((System.Data.DataTable)(R.XS.P428)), OQK.W(7970) + System.Convert.ToString(line));
			}
			total += MD.CW;
			total += GJ(((System.Data.DataTable)(R.XS.RC269)), OQK.W(13161));
			total += TD.XW;
			total += MD.HW;
			total += MD.NK;
			total += MD.KK;
			return total;
		}

		/// <summary>
		/// Applies the same decision as SG, written as one combined condition, but sets PD.R.
		/// </summary>
		public override void EG(System.Boolean D) {
			if (D) {
				if (!R.OW && !R.GW) {
					PD.R = OQK.W(881);
					return;
				}
			}
			PD.R = OQK.W(7012);
		}

		/// <summary>
		/// Builds a new list on each read. Under R.CW the OC message needs PD.BL() or a PD.Z other
		/// than OQK.W(881), and also an R.DK value for that key not starting with it. Without R.CW,
		/// the second test is skipped.
		/// </summary>
		protected override StringCollection OQ {
			get {
				System.Data.DataRow onBenRow;
				onBenRow = R.XS.OnBen.Rows[Z];
				StringCollection messages = new StringCollection();
				if (R.CW) {
					if (PD.BL() || !PD.Z.Equals(OQK.W(881))) {
						if (!R.DK.CU(OQK.W(5276), OQK.W(38544), ((System.Int32)0)).StartsWith(OQK.W(881))) {
							messages.Add(DCW.V(CJW.OC));
						}
					}
				} else {
					if (PD.BL() || !PD.Z.Equals(OQK.W(881))) {
						messages.Add(DCW.V(CJW.OC));
					}
				}
				return messages;
			}
		}

		/// <summary>
		/// Appends to the list from base.BQ in a fixed order, so messages keep this sequence.
		/// </summary>
		protected override StringCollection BQ {
			get {
				StringCollection messages = base.BQ;
				// The XM message for each of the two entries is added only when GC is false.
				if (HJ(GJ(OQK.W(27475), OQK.W(4898)))) {
					if (!GC) {
						messages.Add(DCW.A(CJW.XM, OQK.W(1307964)));
					}
				}
				if (HJ(GJ(OQK.W(27494), OQK.W(4898))) && !GC) {
					messages.Add(DCW.A(CJW.XM, OQK.W(1307979)));
				}
				if (NC(PD.IW, PD.LW)) {
					messages.Add(DCW.V(CJW.HN));
				}
				if (HJ(PD.XW)) {
					if (HJ(PD.YW)) {
						messages.Add(DCW.V(CJW.YM));
					}
				}
				// The two answers are judged as a pair against OQK.W(390) and OQK.W(467). A first
				// answer that is neither gives SG. A first of 390 with a second that is neither
				// gives NG. A first of 467 with a second of 390 gives IG. Other pairs add nothing.
				System.String firstAnswer;
				firstAnswer = RJ(OQK.W(799), OQK.W(816));
				System.String secondAnswer;
				secondAnswer = RJ(OQK.W(799), OQK.W(866));
				if (!firstAnswer.Equals(OQK.W(390)) && !firstAnswer.Equals(OQK.W(467))) {
					messages.Add(DCW.V(CJW.SG));
				} else if (firstAnswer.Equals(OQK.W(390)) && !secondAnswer.Equals(OQK.W(390)) && !secondAnswer.Equals(OQK.W(467))) {
					messages.Add(DCW.V(CJW.NG));
				} else if (firstAnswer.Equals(OQK.W(467)) && secondAnswer.Equals(OQK.W(390))) {
					messages.Add(DCW.V(CJW.IG));
				}
				if (MD.ZS > GJ(OQK.W(4951), OQK.W(5015))) {
					messages.Add(DCW.A(CJW.YC, OQK.W(83505)));
				}
				// Suppresses the MC message when LTD holds, SD.IL() is false and SD.LW equals
				// OQK.W(647).
				System.Boolean spouseFlag;
				spouseFlag = LTD && !SD.IL() && SD.LW.Equals(OQK.W(647));
				if (HJ(MD.ZS)) {
					if (CJ(UD.HD) && !spouseFlag) {
						messages.Add(DCW.A(CJW.MC, OQK.W(83505)));
					}
				}
				// Both sides are truncated to Int32 first, so 12.4 and 12.9 both compare as 12 and
				// raise nothing.
				if ((System.Int32)MD.HW != (System.Int32)WD.VD) {
					messages.Add(DCW.V(CJW.WTD));
				}
				// Truncation also applies here: an MD.KK of 0.6 counts as zero.
				if ((System.Int32)MD.KK != 0 && (System.Int32)TD.FS == 0) {
					messages.Add(DCW.V(CJW.KTD));
				}
				return messages;
			}
		}

		/// <summary>
		/// Mirrors SZ: above MD.Q it passes MD.DU with the 1/0.0506 factor to UTD, and otherwise it
		/// returns KD.AD.
		/// </summary>
		protected override System.Double QZ {
			get {
				if (KD.AD > MD.Q) {
					return UTD(MD.DU, ((System.Double)19.76284584980237));
				}
				return KD.AD;
			}
		}

		/// <summary>
		/// Recomputes the P428 row at Z and returns unchanged if that row is not a ZKD. Order
		/// matters: row.DU is set before row.KU and row.PL read it, and credit lines are filled
		/// before they are summed into row.VS. JR and ASD run last, after row.YL is set.
		/// </summary>
		protected override void HR() {
			System.Double amount;
			amount = ((System.Double)0);
			ZenleRex.TaxEngine.TaxDataRep.ZKD row = R.XS.P428.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.ZKD;
			if (row == null) {
				return;
			}
			System.Int32 line;
			System.Int32 column;
			System.Boolean isProrated;
			System.Double prorationFactor;
			System.Double yearFactor;
			System.Double dependantLimit;
			System.Boolean eligible;
			System.Double claimValue;
			System.Boolean previousHs;
			System.Int32 lineNumber;
			for (line = 2; line <= 7; line++) {
				for (column = 2; column < 9; column++) {
					if (column != 5) {
						row[OQK.W(7970) + line + OQK.W(12857) + column] = ((System.Double)0);
					}
				}
			}
			// Writes the four thresholds and the fixed amounts added in brackets two to five,
			// which the branch below reads.
			row.Q = ((System.Double)38210);
			row.KD = ((System.Double)76421);
			row.YD = ((System.Double)87741);
			row.FD = ((System.Double)106543);
			row.C = ((System.Double)1933);
			row.ND = ((System.Double)4875);
			row.VD = ((System.Double)6064);
			row.RD = ((System.Double)8375);
			// Under R.GW the factor for row.OW comes from XSD, and otherwise it is 1. yearFactor
			// comes from YSD in both cases.
			isProrated = R.GW;
			prorationFactor = ((System.Double)1);
			if (isProrated) {
				prorationFactor = XSD;
			}
			yearFactor = YSD;
			row.XW = UTD(BasicPersonalAmount, yearFactor);
			row.K = GJ(OQK.W(5666), OQK.W(14381));
			// Exactly one branch runs, chosen by row.K. Each branch subtracts its lower threshold,
			// passes the excess and its rate to UTD, adds that bracket's fixed amount, and leaves
			// the result in row.DU. Example: row.K 50000 takes the second branch, with row.R =
			// 50000 - 38210 = 11790 and row.C 1933 added. The first branch instead uses row.N and
			// row.V as already stored.
			if (row.K <= row.Q) {
				row.U = row.K;
				row.L = row.U - row.N;
				row.M = UTD(row.L, ((System.Double)0.0506));
				row.A = row.M + row.V;
				row.DU = row.A;
			} else if (row.K <= row.KD && row.K > row.Q) {
				row.O = row.K;
				row.R = row.O - row.Q;
				row.Z = UTD(row.R, ((System.Double)0.077));
				row.TD = row.Z + row.C;
				row.DU = row.TD;
			} else if (row.K <= row.YD && row.K > row.KD) {
				row.WD = row.K;
				row.SD = row.WD - row.KD;
				row.UD = UTD(row.SD, ((System.Double)0.105));
				row.ED = row.UD + row.ND;
				row.DU = row.ED;
			} else if (row.K <= row.FD && row.K > row.YD) {
				row.XD = row.K;
				row.PD = row.XD - row.YD;
				row.MD = UTD(row.PD, ((System.Double)0.1229));
				row.AD = row.MD + row.VD;
				row.DU = row.AD;
			} else {
				row.OD = row.K;
				row.QD = row.OD - row.FD;
				row.GD = UTD(row.QD, ((System.Double)0.147));
				row.ZD = row.GD + row.RD;
				row.DU = row.ZD;
			}
			row.YW = YD.V;
			// When not prorated, the spouse base is scaled by yearFactor here. When prorated,
			// row.BW is scaled after the cap instead.
			if (!isProrated) {
				row.PW = UTD(SpouseAmountBase, yearFactor);
			} else {
				row.PW = SpouseAmountBase;
			}
			if (LTD) {
				row.MW = TD.JD;
				amount = STD(row.PW, row.MW);
				row.BW = amount > SpouseAmountMaximum ? SpouseAmountMaximum : amount;
				if (isProrated) {
					row.BW = UTD(row.BW, yearFactor);
				}
				// A false UU zeroes the spouse amount even after capping.
				if (!UU) {
					row.BW = ((System.Double)0);
				}
			} else {
				row.BW = row.MW = ((System.Double)0);
			}
			amount = YD.Q;
			dependantLimit = UTD(DependantAmountMaximum, yearFactor);
			row.OW = amount > dependantLimit ? dependantLimit : amount;
			// Only one of the two amounts survives. If row.OW exceeds row.BW and TD.TW exceeds
			// TD.HD, the spouse amount is zeroed; otherwise row.OW is zeroed. Proration then
			// applies to row.OW.
			if (row.OW > row.BW && TD.TW > TD.HD) {
				row.BW = ((System.Double)0);
			} else {
				row.OW = ((System.Double)0);
			}
			row.OW = UTD(row.OW, prorationFactor);
			// If the entry is not marked, row.FW follows YD.WD whenever DC reports a difference.
			// If it is marked, a value above YD.WD is lowered unless R.ES is set. The GK and JK
			// blocks use the same pattern.
			if (!PTD(row, OQK.W(38884))) {
				if (!DC(row.FW, YD.WD)) {
					row.FW = YD.WD;
				}
			} else {
				if (row.FW > YD.WD) {
					if (!R.ES) {
						row.FW = YD.WD;
					}
				}
			}
			row.AK = TD.LW;
			row.BK = TD.IW;
			row.FK = TD.EW;
			row.QK = TD.JW;
			row.CW = TD.HW;
			// Caps row.QK at QN.K, which the constructor sets to 1000.
			if (row.QK > QN.K) {
				row.QK = QN.K;
			}
			if (!PTD(row, OQK.W(38903))) {
				if (!DC(row.GK, YD.OD)) {
					row.GK = YD.OD;
				}
			} else {
				if (row.GK > YD.OD) {
					if (!R.ES) {
						row.GK = YD.OD;
					}
				}
			}
			// Unless marked, row.XK is BED times 250, gated by MND only under R.CW, then scaled by
			// yearFactor. For example, a BED of 2 gives 500 before scaling.
			if (!PTD(row, OQK.W(39113))) {
				if (R.CW) {
					row.XK = MND ? BED * ((System.Double)250) : ((System.Double)0);
				} else {
					row.XK = BED * ((System.Double)250);
				}
				row.XK = UTD(row.XK, yearFactor);
			}
			// Under 18 by VJ, a positive YD.HD plus YD.JD is capped at YD.CD. With the constructor
			// values, a YD.HD of 5000 gives 12521, which is capped to 11909. From 18 on, YD.JD is
			// used only when TD.TK is positive. Both results are then scaled by XSD whether or not
			// R.GW holds.
			if (VJ() < 18) {
				amount = YD.HD;
				if (amount > ((System.Double)0)) {
					amount += YD.JD;
					row.ZK = amount > YD.CD ? YD.CD : amount;
				} else {
					row.ZK = ((System.Double)0);
				}
			} else {
				if (TD.TK > ((System.Double)0)) {
					row.ZK = YD.JD;
				} else {
					row.ZK = ((System.Double)0);
				}
			}
			row.ZK = UTD(row.ZK, XSD);
			if (!PTD(row, OQK.W(38922))) {
				if (!DC(row.JK, YD.XW)) {
					row.JK = YD.XW;
				}
			} else {
				if (row.JK > YD.XW && !R.ES) {
					row.JK = YD.XW;
				}
			}
			row.TS = TD.KK;
			row.WS = GJ(((System.Data.DataTable)(R.XS.PS11)), OQK.W(4826));
			// The PS2 value is scaled by yearFactor only under R.GW.
			row.LS = UTD(GJ(((System.Data.DataTable)(R.XS.PS2)), OQK.W(7496)), R.GW ? yearFactor : ((System.Double)1));
			row.IS = TD.PK;
			// Adds back the size of a negative UD.ND, takes 3 percent, and caps it at YD.AW.
			// Example: C.LW 60000 and UD.ND -2000 give 62000 × 0.03 = 1860, under the 2085 cap.
			amount = C.LW;
			if (UD.ND < ((System.Double)0)) {
				amount -= UD.ND;
			}
			amount *= ((System.Double)0.03);
			row.ES = amount > YD.AW ? YD.AW : amount;
			row.XS = STD(row.IS, row.ES);
			row.YS = YD.VW;
			row.PS = row.XS + row.YS;
			// Rewrites row.HW when JP() holds or JW is unmarked. Under LTD and R.CW, a nonzero
			// value needs C.LW above SD.DW. R.HS is forced true around the write and then
			// restored.
			if (row.JP() || !PTD(row.JW)) {
				if (LTD && R.CW) {
					eligible = C.LW > SD.DW;
				} else {
					eligible = true;
				}
				claimValue = LU;
				previousHs = R.HS;
				R.HS = true;
				if (eligible) {
					if (!DC(row.HW, claimValue)) {
						row.HW = claimValue;
					}
				} else {
					if (!DC(row.HW, ((System.Double)0))) {
						row.HW = ((System.Double)0);
					}
				}
				R.HS = previousHs;
			} else {
				// A value over 500 raises one R.HN message while PN matches. PN is then blanked,
				// so later passes no longer match.
				if (row.HW > ((System.Double)500)) {
					if (PN.Equals(OQK.W(38941))) {
						R.HN(JJW.D, CJW.AA, OQK.W(12819), OQK.W(12826));
						PN = OQK.W(1307812);
					}
				}
			}
			XED();
			amount = ((System.Double)0);
			// row.NK is half of row.HW, so HW enters row.VS at 1.5 times its value.
			row.NK = row.HW / ((System.Double)2);
			// row.IK is 500 only when FM() is false and EK is marked.
			row.IK = !row.FM() && PTD(row.EK) ? ((System.Int32)500) : ((System.Int32)0);
			for (lineNumber = 9; lineNumber <= 22; lineNumber++) {
				amount += System.Convert.ToDouble(row[OQK.W(7970) + lineNumber]);
			}
			amount += row.MK;
			amount += row.LS;
			amount += TD.XW;
			amount += row.HW;
			amount += row.NK;
			amount += row.KK;
			amount += row.XK;
			amount += row.IK;
			amount += row.PS;
			amount += row.CW;
			amount += GJ(((System.Data.DataTable)(R.XS.RC269)), OQK.W(13161));
			row.VS = amount;
			// The credit total and the first Schedule 9 column take 0.0506, the second takes 0.147
			// and row.ZS takes 0.25. row.CS totals them and becomes row.UU.
			row.OS = UTD(row.VS, ((System.Double)0.0506));
			row.FS = GJ(((System.Data.DataTable)(R.XS.UserSchedule9)), OQK.W(3763));
			row.QS = UTD(row.FS, ((System.Double)0.0506));
			row.GS = GJ(((System.Data.DataTable)(R.XS.UserSchedule9)), OQK.W(4628));
			row.RS = UTD(row.GS, ((System.Double)0.147));
			row.HS = row.QS + row.RS;
			row.AS = row.OS + row.HS;
			row.JS = UTD(row.ZS, ((System.Double)0.25));
			row.CS = row.AS + row.JS;
			row.KU = row.DU + row.WU;
			row.UU = row.CS;
			row.IU = EED(((System.Double)0.1), ((System.Double)0.0247));
			row.EU = DD.M;
			row.PU = UTD(row.EU, ((System.Double)0.337));
			// row.XU takes row.PL times row.IL over row.ML, and is zero when row.ML is not
			// positive, so no division by zero occurs. Example: PL 3000, ML 60000 and IL 6000 give
			// 300.
			row.PL = row.DU - row.UU - row.IU;
			row.ML = TD.S - TD.OS - DD.N;
			row.IL = DD.L;
			if (row.ML > ((System.Double)0)) {
				row.XU = row.PL / row.ML * row.IL;
			} else {
				row.XU = ((System.Double)0);
			}
			row.VU = row.UU + row.IU + row.XU + row.PU;
			amount = row.KU - row.VU;
			// row.AU never goes below zero.
			row.AU = amount > ((System.Double)0) ? amount : ((System.Double)0);
			// row.OU is filled only when HJ holds for the T691 flag column.
			if (HJ(GJ(((System.Data.DataTable)(R.XS.T691)), OQK.W(5798)))) {
				row.OU = STD(GJ(((System.Data.DataTable)(R.XS.T691)), OQK.W(67576)), GJ(((System.Data.DataTable)(R.XS.T691)), OQK.W(67594)));
			} else {
				row.OU = ((System.Double)0);
			}
			row.BU = UTD(row.OU, ((System.Double)0.337));
			row.GU = row.AU + row.BU;
			// The first pass runs with row.RU at zero. KLD then receives that row.YL, and the
			// second pass repeats with row.RU read from T2209.
			row.RU = ((System.Double)0);
			ApplyTaxReductions(row);
			KLD(row.YL);
			row.RU = GJ(((System.Data.DataTable)(R.XS.T2209)), OQK.W(64468));
			ApplyTaxReductions(row);
			// VJ of 17 or less runs ILD. Older ages copy row.YL into WD.N instead.
			if (VJ() <= 17) {
				ILD();
			} else {
				WD.N = row.YL;
			}
			JR();
			ASD();
		}

		/// <summary>
		/// Takes row.GU down step by step through STD into row.YL. Each field is overwritten, not
		/// accumulated, so HR's second call depends only on the current inputs.
		/// </summary>
		private void ApplyTaxReductions(ZenleRex.TaxEngine.TaxDataRep.ZKD row) {
			row.ZU = STD(row.GU, row.RU);
			row.EN = UTD(((System.Double)19400), YSD);
			// The reduction applies only when C.LW is below 31647. The STD of C.LW and row.EN goes
			// to UTD with 0.0356, and STD of row.DN and that result gives row.AN. At 31647 or
			// more, all five fields are zero.
			if (C.LW < ((System.Double)31647)) {
				row.DN = UTD(((System.Double)436), YSD);
				row.UN = C.LW;
				row.YN = STD(row.UN, row.EN);
				row.VN = UTD(row.YN, ((System.Double)0.0356));
				row.AN = STD(row.DN, row.VN);
			} else {
				row.DN = row.UN = row.YN = row.VN = row.AN = ((System.Double)0);
			}
			row.GN = DD.R * ((System.Double)0.5);
			row.QN = STD(row.ZU, row.AN);
			row.RN = STD(row.QN, row.GN);
			row.DL = YD.FW;
			row.WL = STD(row.RN, row.DL);
			row.UL = row.KL + row.SL;
			// row.UL is capped at 2000.
			if (row.UL > ((System.Double)2000)) {
				row.UL = ((System.Double)2000);
			}
			row.EL = STD(row.WL, row.UL);
			// ComputeT1231Credit runs before row.XL is read for row.YL.
			ComputeT1231Credit();
			row.YL = STD(row.EL, row.XL);
		}

		/// <summary>
		/// Returns R.OW only when the three PD entries are empty, BD.OD is not 1 and the BD entry
		/// is unmarked. Every other case returns true.
		/// </summary>
		private System.Boolean ExcludesSpouseIncome {
			get {
				if (RJ(PD, OQK.W(5224)).Length == 0) {
					if (RJ(PD, OQK.W(5235)).Length == 0) {
						if (RJ(PD, OQK.W(5246)).Length == 0) {
							if (BD.OD != ((System.Int32)1)) {
								if (!PTD(BD, OQK.W(14304))) {
									return R.OW;
								}
							}
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Fills the P479 row and returns early if it is missing. The BCT1014_1 and BCT1014_2 rows
		/// at Z must exist for the part sums near the end.
		/// </summary>
		protected override void JR() {
			ZenleRex.TaxEngine.TaxDataRep.HKD creditRow = R.XS.P479.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.HKD;
			ZenleRex.TaxEngine.TaxDataRep.FDD part1Row = R.XS.BCT1014_1.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.FDD;
			ZenleRex.TaxEngine.TaxDataRep.QDD part2Row = R.XS.BCT1014_2.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.QDD;
			if (creditRow == null) {
				return;
			}
			creditRow.ND = STD(C.LW, IUD);
			System.Double difference;
			System.Boolean spouseExcluded;
			spouseExcluded = false;
			System.Double netIncome;
			netIncome = STD(C.LW, IUD);
			// Spouse lines are filled only when spouse income is not excluded and BD.OD is 0.
			// Otherwise they are zeroed and spouseExcluded is set.
			if (!ExcludesSpouseIncome) {
				if (BD.OD == 0) {
					creditRow.M = STD(SD.DW, BD.GW);
					creditRow.V = SD.KW + SD.UW;
					creditRow.A = creditRow.M + creditRow.V;
					creditRow.B = SD.WW + SD.SW;
					creditRow.O = STD(creditRow.A, creditRow.B);
				} else {
					spouseExcluded = true;
					creditRow.M = creditRow.V = creditRow.A = creditRow.B = creditRow.O = ((System.Double)0);
				}
			} else {
				spouseExcluded = true;
				creditRow.M = creditRow.V = creditRow.A = creditRow.B = creditRow.O = ((System.Double)0);
			}
			creditRow.K = netIncome;
			creditRow.S = C.R + C.WW;
			creditRow.U = creditRow.K + creditRow.S;
			creditRow.N = UD.Q + UD.KD;
			creditRow.L = STD(creditRow.U, creditRow.N);
			creditRow.MD = creditRow.O + creditRow.L;
			// With a spouse included, the threshold is 18000 and OD is 75. Otherwise they are
			// 15000 and 0. Without LTD, a blank Z defaults to OQK.W(881).
			if (LTD && !spouseExcluded) {
				creditRow.VD = ((System.Double)18000);
				creditRow.OD = ((System.Double)75);
			} else {
				if (!LTD) {
					if (creditRow.BL() || creditRow.Z.Equals(OQK.W(1307812))) {
						creditRow.Z = OQK.W(881);
					}
				}
				creditRow.OD = ((System.Double)0);
				creditRow.VD = ((System.Double)15000);
			}
			creditRow.AD = STD(creditRow.MD, creditRow.VD);
			// Any exception in this block zeroes OD, BD and RD, so FD and JD end up zero.
			try {
				if (R.OW || R.GW) {
					if (!creditRow.BL()) {
						if (creditRow.Z.Equals(OQK.W(881))) {
							creditRow.Z = OQK.W(7012);
							if (R.OW) {
								R.HN(JJW.K, CJW.OY, OQK.W(83516), OQK.W(1307994));
							}
							if (R.GW) {
								R.HN(JJW.K, CJW.FY, OQK.W(83516), OQK.W(1307994));
							}
						}
					}
				}
				if (R.CW) {
					if (!creditRow.BL()) {
						if (creditRow.Z.Equals(OQK.W(881))) {
							R.DK.KU(OQK.W(5276), OQK.W(38544), ((System.Int32)0), OQK.W(7012));
						}
					}
				}
				// age keeps 19 unless the first condition holds, because && short-circuits. The
				// credit needs age 19 or more or LTD, and never applies under 14. Example: age 16
				// qualifies with LTD and fails without it.
				System.Int32 age;
				age = ((System.Int32)19);
				if ((creditRow.BL() && (!creditRow.ML() && creditRow.R.Equals(OQK.W(881))) || !creditRow.BL() && creditRow.Z.Equals(OQK.W(881)))
					&& ((age = VJ()) >= 19 || LTD)
					&& age >= 14) {
					creditRow.BD = ((System.Double)75);
					// RD is 2 percent of AD. Example: AD 5000 gives 100 against FD 150, so JD is
					// 50.
					creditRow.RD = creditRow.AD * ((System.Double)0.02);
				} else {
					creditRow.OD = creditRow.BD = creditRow.RD = ((System.Double)0);
				}
			} catch (System.Exception) {
				creditRow.OD = creditRow.BD = creditRow.RD = ((System.Double)0);
			}
			creditRow.FD = creditRow.BD + creditRow.OD;
			difference = creditRow.FD - creditRow.RD;
			creditRow.JD = difference > ((System.Double)0) ? difference : ((System.Double)0);
			creditRow.ND = RND();
			creditRow.ED = UTD(creditRow.ND, ((System.Double)0.1));
			creditRow.UW = creditRow.CD + creditRow.DW + creditRow.WW;
			// UW is capped at 60000.
			if (creditRow.UW > ((System.Double)60000)) {
				creditRow.UW = ((System.Double)60000);
			}
			creditRow.NW = creditRow.JD + creditRow.ED + creditRow.UW + creditRow.LW;
			ComputeBct1014Credits();
			// Each chained assignment writes a part total both to that part row's N and to the
			// credit row.
			creditRow.XW = part1Row.N = part1Row.K + part1Row.S + part1Row.U;
			creditRow.YW = part2Row.N = part2Row.K + part2Row.S + part2Row.U;
			creditRow.AW = creditRow.YW + creditRow.EW + creditRow.XW;
			creditRow.BW = creditRow.NW + creditRow.AW;
			KTD(OQK.W(3316), OQK.W(41252), creditRow.BW);
		}

		/// <summary>
		/// Assigns fixed amounts per marked entry: 1000 for each of two, 2000 for one and 2500 for
		/// each of two more. WD and KD count only when the 29068 entry is marked. Example: all
		/// marked gives L 2000, DD 7000 and ND = 9000 + row.SD.
		/// </summary>
		private void ComputeBct1014Credits() {
			ZenleRex.TaxEngine.TaxDataRep.ODD row = R.XS.BCT1014.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.ODD;
			if (row == null) {
				return;
			}
			if (PTD(row, OQK.W(28936))) {
				row.K = ((System.Double)1000);
			} else {
				row.K = ((System.Double)0);
			}
			if (PTD(row, OQK.W(28949))) {
				row.U = ((System.Double)1000);
			} else {
				row.U = ((System.Double)0);
			}
			row.L = row.K + row.U;
			if (PTD(row, OQK.W(28973))) {
				row.V = ((System.Double)2000);
			} else {
				row.V = ((System.Double)0);
			}
			if (PTD(row, OQK.W(28997))) {
				row.B = ((System.Double)2500);
			} else {
				row.B = ((System.Double)0);
			}
			if (PTD(row, OQK.W(29027))) {
				row.Q = ((System.Double)2500);
			} else {
				row.Q = ((System.Double)0);
			}
			row.R = row.B + row.Q;
			row.DD = row.V + row.R;
			System.Boolean claimed;
			claimed = PTD(row, OQK.W(29068));
			if (claimed) {
				row.WD = row.L;
			} else {
				row.WD = ((System.Double)0);
			}
			if (claimed) {
				row.KD = row.DD;
			} else {
				row.KD = ((System.Double)0);
			}
			row.ND = row.WD + row.KD + row.SD;
			row.UD = UTD(row.ND, ((System.Double)0.5));
			row.YD = row.L;
			row.PD = row.DD;
			row.MD = row.UD;
			row.VD = row.YD + row.PD + row.MD;
			// The final VD is handed to PD.EW.
			PD.EW = row.VD;
		}

		/// <summary>
		/// row.S is 20 percent of row.K, and row.V is row.L capped at MD.EL. Example: K 10000 and N
		/// 500 give L 2500, which a MD.EL of 1800 caps to 1800.
		/// </summary>
		private void ComputeT1231Credit() {
			ZenleRex.TaxEngine.TaxDataRep.JUD row = R.XS.T1231.Rows[Z] as ZenleRex.TaxEngine.TaxDataRep.JUD;
			if (row == null) {
				return;
			}
			row.S = row.K * ((System.Double)0.2);
			row.U = row.S;
			row.L = row.U + row.N;
			row.M = MD.EL;
			row.V = row.L;
			if (row.V > row.M) {
				row.V = row.M;
			}
			// Unless marked, row.A takes row.V. A marked value above row.V is lowered only without
			// R.ES, with R.HS forced true around the write.
			if (!PTD(row, OQK.W(1308013)) || row.A > row.V && !R.ES) {
				System.Boolean previousHs;
				previousHs = R.HS;
				R.HS = true;
				row.A = row.V;
				R.HS = previousHs;
			}
			MD.XL = row.A;
			row.O = row.L;
			row.Q = row.A;
			row.R = STD(row.O, row.Q);
			row.DD = row.C + row.TD;
			// Without R.ES, a DD above R zeroes Z, C and TD before the final STD.
			if (!R.ES) {
				if (row.DD > row.R) {
					row.Z = row.C = row.TD = ((System.Double)0);
				}
			}
			row.WD = STD(row.R, row.DD);
		}

		/// <summary>
		/// Key 28315 reruns ComputeT1231Credit and the full HR, which also calls JR. Five other
		/// keys rerun only JR. Handled keys return true without calling the base, and null goes to
		/// base.NG.
		/// </summary>
		public override System.Boolean NG(System.String D) {
			if (D != null) {
				if (D.Equals(OQK.W(28315))) {
					ComputeT1231Credit();
					HR();
					return true;
				}
				if (D.Equals(OQK.W(27475)) || D.Equals(OQK.W(27494)) || D.Equals(OQK.W(27460)) || D.Equals(OQK.W(7391)) || D.Equals(OQK.W(28173))) {
					JR();
					return true;
				}
			}
			return base.NG(D);
		}
	}
}
