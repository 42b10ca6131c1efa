/*
 * Supplies the fixed rates, brackets and credit amounts of one tax jurisdiction on top of RGM,
 * mostly by overriding base hooks with constants or with fields of the shared JZ, BZ, KZ and E
 * rows. OAZ does the main work. It fills the P428 row at index C with bracket tax and
 * non-refundable credits, then hands that row to ComputeLowIncomeReduction, which in turn runs
 * ComputeT1258Credit. NMZ, QMK and SAZ fill the PS11 and PS12 schedules for the same index C. BKZ
 * clears these outputs, and LKZ routes string keys either to OAZ or to the base dispatcher.
 */
namespace A
{
	public class KKM : RGM
	{
		/// <summary>
		/// Loads the jurisdiction's constants into the inherited CS, QZ, SS, HS and VZ holders. The
		/// assignments only overwrite values, so later OAZ and NMZ runs read them as configuration.
		/// </summary>
		public KKM(GLM V, int Z)
			: base(V, Z)
		{
			CS.V = 1075.0;
			CS.Z = 500.0;
			CS.K = 0.0;
			CS.A = 0.75;
			CS.M = 0.0;
			CS.U = 200.0;
			CS.Q = 0.5;
			CS.L = 150.0;
			CS.N = 550.0;
			CS.B = 0.3333;
			CS.W = 325.0;
			QZ.L = 0.15;
			ES = 5109.0;
			RS = 5108.0;
			QZ.OZ = 8757.0;
			QZ.PZ = 5109.0;
			QZ.CZ = 2992.0;
			QZ.VK = 13866.0;
			UH = 8757.0;
			FH = 5109.0;
			XH = 2992.0;
			// GH is the sum of the two preceding amounts: 8757 + 5109 = 13866, which matches QZ.VK
			// above.
			GH = UH + FH;
			QZ.HK = 2448.0;
			QZ.EK = 100000000.0;
			SS.V = AgeAmount;
			SS.Z = 1000.0;
			global::System.Data.DataRow firstRow = P.DM.PS2.Rows[0];
			HS.V = 0.0;
			HS.Z = 0.0;
			// HS.K is the 5000 ceiling that NMZ applies to schedule.XZ.
			HS.K = 5000.0;
			VZ.OZ = 0.0;
			NH.K = "";
		}
		private static double BasicPersonalAmount = 11720.0;
		private static double SpouseAmountBase = 10105.0;
		private static double SpouseAmountMaximum = 9186.0;
		private static double EligibleDependantMaximum = 9186.0;
		private static double DependantAmountBase = 10105.0;
		private static double MedicalExpenseThresholdMaximum = 2448.0;
		private static double LowIncomeReductionIndividual = 701.0;
		private static double LowIncomeReductionSpouse = 701.0;
		private static double LowIncomeReductionDependant = 701.0;
		private static double LowIncomeReductionMaximum = 1402.0;
		private static double LowIncomeReductionThreshold = 19177.0;
		private static double OtherCreditMaximum = 2000.0;
		private static double AgeAmount = 5282.0;
		private static double AgeAmountThreshold = 39321.0;
		private static double LowIncomeEligibilitySingle = 42544.0;
		private static double LowIncomeEligibilityFamily = 65910.0;
		private static double IncomeThresholdLower = 12357.0;
		private static double IncomeThresholdUpper = 22555.0;
		/// <summary>
		/// Resets this jurisdiction's results before a recalculation. It clears the JZ text and
		/// amount fields and the LZ worksheet. Assigning WKZ writes JZ.YM through the setter below.
		/// The nine PS2 fields are zeroed and ZDZ is called only when the row at index C is a BJA.
		/// </summary>
		public override void BKZ()
		{
			JZ.YA = "";
			JZ.GA = "";
			JZ.QA = "";
			JZ.NA = "";
			JZ.YF = YNM.K(464978);
			JZ.DF = 0.0;
			JZ.DX = 0.0;
			JZ.IX = 0.0;
			LZ.OA = 0.0;
			LZ.C = "";
			LZ.S = "";
			LZ.E = "";
			WKZ = 0.0;
			global::ZenleRex.TaxEngine.TaxDataRep.BJA row = P.DM.PS2.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.BJA;
			if (row != null)
			{
				row.B = 0.0;
				row.L = 0.0;
				row.U = 0.0;
				row.M = 0.0;
				row.A = 0.0;
				row.K = 0.0;
				row.D = 0.0;
				row.W = 0.0;
				row.Q = 0.0;
				ZDZ();
			}
		}
		protected override double HAZ
		{
			get
			{
				return AgeAmount;
			}
		}
		protected override double EAZ
		{
			get
			{
				return AgeAmountThreshold;
			}
		}
		protected override double RAZ
		{
			get
			{
				return DependantAmountBase;
			}
		}
		protected override double VMZ
		{
			get
			{
				return JZ.AA;
			}
		}
		protected override double ZMZ
		{
			get
			{
				return IncomeThresholdLower;
			}
		}
		protected override double KMZ
		{
			get
			{
				return IncomeThresholdUpper;
			}
		}
		public override double WKZ
		{
			get
			{
				return JZ.YM;
			}
			set
			{
				JZ.YM = value;
			}
		}
		/// <summary>
		/// Adds a bracket rate, given in percent, to the base result. JZ.K is compared against the
		/// thresholds JZ.T, VZ, XZ and DZ in ascending order, and the first match wins. These
		/// percentages are the same rates OAZ uses as fractions, for example 14.82 here and 0.1482
		/// there.
		/// </summary>
		protected override double QZZ(double V)
		{
			double baseValue = base.QZZ(V);
			double value = 0.0;
			if (JZ.K <= JZ.T)
			{
				value = 9.4;
			}
			else if (JZ.K <= JZ.VZ && JZ.K > JZ.T)
			{
				value = 14.82;
			}
			else if (JZ.K <= JZ.XZ && JZ.K > JZ.VZ)
			{
				value = 16.52;
			}
			else if (JZ.K <= JZ.DZ && JZ.K > JZ.XZ)
			{
				value = 17.84;
			}
			else
			{
				value = 20.3;
			}
			return value + baseValue;
		}
		public override string TVZ
		{
			get
			{
				return YNM.K(4234);
			}
		}
		protected override string DVZ
		{
			get
			{
				return YNM.K(465292);
			}
		}
		protected override double T1206LineCol2
		{
			get
			{
				return 0.203;
			}
		}
		protected override double BZZ
		{
			get
			{
				return 0.094;
			}
		}
		protected override double WZZ
		{
			set
			{
				JZ.YU = value;
			}
		}
		protected override double DZZ
		{
			get
			{
				return 0.14;
			}
		}
		protected override double TZZ
		{
			get
			{
				return 0.0275;
			}
		}
		protected override double IZZ
		{
			get
			{
				return JZ.JF;
			}
		}
		protected override double YZZ
		{
			get
			{
				return JZ.OX;
			}
		}
		protected override double OZZ
		{
			get
			{
				return OZ.L;
			}
		}
		protected override double PZZ
		{
			get
			{
				return PZ.A;
			}
		}
		protected override double CZZ
		{
			get
			{
				return JZ.JM;
			}
		}
		protected override double SZZ
		{
			get
			{
				return JZ.WM;
			}
		}
		protected override double DR
		{
			get
			{
				return JZ.WM;
			}
		}
		protected override double IR
		{
			get
			{
				if (P.AA)
				{
					return BZ.WM;
				}
				return 0.0;
			}
		}
		protected override double QAZ
		{
			get
			{
				return JZ.AG;
			}
		}
		protected override double SKZ
		{
			get
			{
				return 53.3;
			}
		}
		protected override double LAZ()
		{
			return BZ.HK;
		}
		protected override double NAZ()
		{
			return BZ.JM;
		}
		/// <summary>
		/// Below JZ.T, the income is used directly. Above it, BZ.IU is passed to FLZ with
		/// 10.638297872340425, which equals 1 / 0.094, the lowest bracket rate. RZ.WZ is added in
		/// both cases.
		/// </summary>
		protected override double JAZ()
		{
			double income = RZ.JZ;
			if (income > JZ.T)
			{
				return FLZ(BZ.IU, 10.638297872340425) + RZ.WZ;
			}
			return income + RZ.WZ;
		}
		protected override double BAZ()
		{
			return BZ.CK;
		}
		protected override double WAZ()
		{
			return BZ.IU;
		}
		protected override double DAZ()
		{
			return BZ.GG + VDZ;
		}
		protected override double TAZ()
		{
			return BZ.IM;
		}
		/// <summary>
		/// Adds the notice only when all three hold: P.AA is set, WLZ accepts JZ for the key, and
		/// NWZ.KA succeeds.
		/// </summary>
		private void AddLowIncomeCreditNotice(global::System.Collections.Specialized.StringCollection messages)
		{
			if (P.AA && WLZ(JZ, YNM.K(465010)) && global::A.NWZ.KA(YNM.K(20262), YNM.K(465010)))
			{
				messages.Add(global::A.BZM.L(NZM.NBLowIncomeCredit));
			}
		}
		/// <summary>
		/// Returns an empty collection for every key except one, for which the low-income notice
		/// may be added.
		/// </summary>
		protected override global::A.YZM CR(string V)
		{
			global::A.YZM messages = new global::A.YZM();
			if (V == YNM.K(465319))
			{
				AddLowIncomeCreditNotice(messages);
			}
			return messages;
		}
		protected override global::A.YZM GVZ
		{
			get
			{
				// The notice is appended to whatever messages the base class produces.
				global::A.YZM messages = base.GVZ;
				AddLowIncomeCreditNotice(messages);
				return messages;
			}
		}
		protected override double IAZ()
		{
			return JZ.JG + RWZ;
		}
		protected override bool LVZ
		{
			get
			{
				return WLZ(JZ, YNM.K(465010));
			}
		}
		public override void JKZ(bool V)
		{
		}
		protected override double YAZ
		{
			get
			{
				// Mirrors JAZ but reads KZ and JZ.IU, with the same 1 / 0.094 factor above JZ.T.
				if (KZ.JZ > JZ.T)
				{
					return FLZ(JZ.IU, 10.638297872340425) + KZ.WZ;
				}
				return KZ.JZ + KZ.WZ;
			}
		}
		/// <summary>
		/// Allocates amounts on the PS11 row at index C, using the user entry at the same index. R
		/// is K capped at E, and KZ is the user amount A capped at VZ. XZ is A capped at HS.K
		/// (5000), so an entry of 7000 yields 5000. LZ is capped by FLZ(QZ, FDZ) only when P.WM is
		/// false.
		/// </summary>
		protected override void NMZ()
		{
			global::ZenleRex.TaxEngine.TaxDataRep.QJA schedule = P.DM.PS11.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.QJA;
			global::ZenleRex.TaxEngine.TaxDataRep.MIA userSchedule = P.DM.UserSchedule11.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.MIA;
			// WZ and DZ are cleared before the row is recomputed.
			schedule.WZ = (schedule.DZ = 0.0);
			schedule.A = userSchedule.U;
			schedule.O = schedule.K + schedule.A;
			schedule.P = YAZ;
			schedule.S = IAZ();
			schedule.E = ULZ(schedule.P, schedule.S);
			schedule.R = schedule.K;
			if (schedule.R > schedule.E)
			{
				schedule.R = schedule.E;
			}
			schedule.VZ = ULZ(schedule.E, schedule.R);
			schedule.KZ = schedule.A;
			if (schedule.KZ > schedule.VZ)
			{
				schedule.KZ = schedule.VZ;
			}
			schedule.AZ = schedule.R + schedule.KZ;
			schedule.MZ = schedule.O;
			schedule.UZ = schedule.AZ;
			double amount = schedule.MZ - schedule.UZ;
			schedule.FZ = ((amount > 0.0) ? amount : 0.0);
			amount = schedule.A;
			schedule.XZ = ((amount > HS.K) ? HS.K : amount);
			schedule.GZ = schedule.KZ;
			amount = schedule.XZ - schedule.GZ;
			schedule.QZ = ((amount > 0.0) ? amount : 0.0);
			amount = FLZ(schedule.QZ, FDZ);
			if (!P.WM && schedule.LZ > amount)
			{
				schedule.LZ = amount;
			}
			schedule.JZ = ULZ(schedule.FZ, schedule.LZ);
		}
		protected override void OAZ()
		{
			LMZ();
			// Nothing below runs when the P428 row at index C is absent or not an SNA. LMZ still
			// runs first in that case.
			global::ZenleRex.TaxEngine.TaxDataRep.SNA form = P.DM.P428.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.SNA;
			if (form != null)
			{
				IFK();
				// Bracket tops and base amounts. Each base is the tax on all lower brackets. C =
				// 44887 × 0.094 = 4219.38, MZ = 4219.38 + (89775 − 44887) × 0.1482 = 10871.78, and
				// LZ and YZ continue the same way with 0.1652 and 0.1784.
				form.T = 44887.0;
				form.VZ = 89775.0;
				form.XZ = 145955.0;
				form.DZ = 166280.0;
				form.C = 4219.38;
				form.MZ = 10871.78;
				form.LZ = 20152.72;
				form.YZ = 23778.7;
				bool flag = P.EK;
				float factor = XDZ;
				form.CK = FLZ(BasicPersonalAmount, factor);
				form.K = KZ.JZ;
				// Exactly one branch applies, chosen by K against T, VZ, XZ and DZ. Each branch
				// records its income, the excess over the bracket floor, the rate applied to that
				// excess and the base added, then stores the result in IU. The first branch
				// subtracts U instead of a floor and adds N.
				if (form.K <= form.T)
				{
					form.M = form.K;
					form.Q = form.M - form.U;
					form.L = FLZ(form.Q, 0.094);
					form.B = form.L + form.N;
					form.IU = form.B;
				}
				else if (form.K <= form.VZ && form.K > form.T)
				{
					form.D = form.K;
					form.O = form.D - form.T;
					form.P = FLZ(form.O, 0.1482);
					form.S = form.P + form.C;
					form.IU = form.S;
				}
				else if (form.K <= form.XZ && form.K > form.VZ)
				{
					form.R = form.K;
					form.KZ = form.R - form.VZ;
					form.AZ = FLZ(form.KZ, 0.1652);
					form.UZ = form.AZ + form.MZ;
					form.IU = form.UZ;
				}
				else if (form.K <= form.DZ && form.K > form.XZ)
				{
					form.FZ = form.K;
					form.GZ = form.FZ - form.XZ;
					form.QZ = FLZ(form.GZ, 0.1784);
					form.JZ = form.QZ + form.LZ;
					form.IU = form.JZ;
				}
				else
				{
					form.WZ = form.K;
					form.TZ = form.WZ - form.DZ;
					form.IZ = FLZ(form.TZ, 0.203);
					form.OZ = form.IZ + form.YZ;
					form.IU = form.OZ;
				}
				form.HK = QZ.B;
				double amount = QZ.O;
				double limit = FLZ(EligibleDependantMaximum, factor);
				form.AA = ((amount > limit) ? limit : amount);
				// When WLZ accepts the form for this key, the existing FA is kept but capped at
				// QZ.KZ unless P.WM is set. Otherwise FA is replaced by QZ.KZ whenever AQZ rejects
				// the pair. LM below follows the same pattern with QZ.IZ.
				if (WLZ(form, YNM.K(464710)))
				{
					if (form.FA > QZ.KZ && !P.WM)
					{
						form.FA = QZ.KZ;
					}
				}
				else if (!AQZ(form.FA, QZ.KZ))
				{
					form.FA = QZ.KZ;
				}
				if (WLZ(form, YNM.K(464729)))
				{
					if (form.LM > QZ.IZ && !P.WM)
					{
						form.LM = QZ.IZ;
					}
				}
				else if (!AQZ(form.LM, QZ.IZ))
				{
					form.LM = QZ.IZ;
				}
				// Under age 18 the amount comes from QZ.EZ. Otherwise it is QZ.OZ when E.VA is
				// positive, and 0 when it is not. The chosen value is then scaled by FDZ.
				if (WGZ() < 18)
				{
					form.JM = QZ.EZ;
				}
				else if (E.VA > 0.0)
				{
					form.JM = QZ.OZ;
				}
				else
				{
					form.JM = 0.0;
				}
				form.JM = FLZ(form.JM, FDZ);
				if (form.SW() || !WLZ(form.NA))
				{
					form.WM = QH;
				}
				form.EM = QZ.CK;
				form.FM = E.UK;
				form.XM = E.XK;
				form.GM = E.QK;
				form.QM = E.RK;
				if (form.QM > SS.Z)
				{
					form.QM = SS.Z;
				}
				form.TM = E.FA;
				form.PM = FLZ(OZ.P, flag ? factor : 1.0);
				form.UU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line16Column);
				form.XU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line17Column);
				// With P.EK set, the base amount stays unscaled and the capped KA is scaled
				// afterwards. Without it, the base is scaled before E.CZ is subtracted.
				if (flag)
				{
					form.EK = SpouseAmountBase;
				}
				else
				{
					form.EK = FLZ(SpouseAmountBase, factor);
				}
				// The difference is floored at 0 and capped at 9186. When ZX is false, KA is
				// forced to 0.
				if (QLZ)
				{
					form.RK = E.CZ;
					amount = form.EK - form.RK;
					amount = ((amount >= 0.0) ? amount : 0.0);
					form.VA = amount;
					form.KA = ((amount > SpouseAmountMaximum) ? SpouseAmountMaximum : amount);
					if (flag)
					{
						form.KA = FLZ(form.KA, factor);
					}
					if (!ZX)
					{
						form.KA = 0.0;
					}
				}
				else
				{
					form.RK = (form.VA = (form.KA = 0.0));
				}
				// Only one of KA and AA survives. AA is kept only when it exceeds KA and E.HZ >
				// E.PZ. For example, AA 9186, KA 5000 and HZ > PZ leaves KA at 0. Every other case
				// zeroes AA.
				if (form.AA > form.KA && E.HZ > E.PZ)
				{
					form.KA = 0.0;
				}
				else
				{
					form.AA = 0.0;
				}
				// A negative UZ.QZ raises the amount by its magnitude: GK 50000 with QZ −1000
				// gives 51000. Three percent of the result, capped at 2448, becomes the threshold
				// SM.
				amount = S.GK;
				if (UZ.QZ < 0.0)
				{
					amount -= UZ.QZ;
				}
				form.VU = amount;
				form.KU = FLZ(amount, 0.03);
				form.SM = ((form.KU < MedicalExpenseThresholdMaximum) ? form.KU : MedicalExpenseThresholdMaximum);
				form.CM = E.IA;
				form.HM = ULZ(form.CM, form.SM);
				form.RM = form.HM + form.EM;
				form.IM = PZ.AZ;
				// Credit totals accumulate in steps, and each field keeps a running subtotal: XG
				// and GG, then QG, NG, JG, BG and finally ZU. MU applies 0.094 to ZU, and GU
				// applies 0.1795 to XU.
				form.XG = form.CK + form.HK + form.KA + form.AA + form.FA;
				form.GG = form.FM + form.XM + form.GM + E.NK;
				amount = (form.QG = form.XG + form.GG);
				amount = amount + form.QM + form.LM;
				form.NG = amount;
				amount += form.JM + form.WM;
				form.JG = amount;
				amount += form.TM + form.IM + form.YM + form.PM;
				form.BG = amount;
				amount += form.RM + CGZ(CWZ.RC269, CWZ.RC269.L5120Column);
				form.ZU = amount;
				form.MU = FLZ(amount, 0.094);
				form.FU = FLZ(form.UU, 0.094);
				form.GU = FLZ(form.XU, 0.1795);
				form.BU = form.FU + form.GU;
				form.CU = (form.DU = form.MU + form.BU);
				form.EU = UZ.VZ;
				form.KF = R.L;
				form.OU = form.IU + form.YU;
				form.HU = ULZ(form.OU, form.CU);
				form.RU = TFK(0.14, 0.0275, true);
				form.AF = FLZ(form.KF, 0.57);
				form.MF = form.RU + form.AF;
				form.UF = ULZ(form.HU, form.MF);
				// XF is taken from the T691 lines only when EGZ accepts its L95 value. Otherwise
				// XF is 0.
				if (EGZ(HQM.Z(CWZ.T691, CWZ.T691.L95Column)))
				{
					form.XF = ULZ(HQM.Z(CWZ.T691, CWZ.T691.L108Column), HQM.Z(CWZ.T691, CWZ.T691.L111Column));
				}
				else
				{
					form.XF = 0.0;
				}
				form.GF = FLZ(form.XF, 0.57);
				form.QF = form.UF + form.GF;
				if (EGZ(form.DF) && !QLZ && !P.WM)
				{
					form.DF = 0.0;
				}
				// With P.AA set, DF is reloaded from NWZ's P428 line, and the JZ and BZ YF codes
				// are filled in pairs when both are empty or DC() holds and MIZ is true. Otherwise
				// only JZ.YF is filled when empty.
				if (P.AA)
				{
					form.DF = HQM.Z(NWZ.DM.P428, CWZ.P428.Line71Column);
					if ((JZ.DC() || JZ.YF.Length == 0) && (BZ.DC() || BZ.YF.Length == 0) && MIZ)
					{
						JZ.YF = YNM.K(1102);
						BZ.YF = YNM.K(3688);
					}
					else if (P.OM.Equals(YNM.K(465010)) && JZ.YF.StartsWith(YNM.K(1102)))
					{
						BZ.YF = YNM.K(3688);
					}
				}
				else if (JZ.DC() || JZ.YF.Length == 0)
				{
					JZ.YF = YNM.K(1102);
				}
				YIZ(form.QF);
				form.JF = HQM.Z(P.DM.T2209, P.DM.T2209.LP5Column);
				// Must follow the settings of QF, JF and DF, because the reduction subtracts them
				// in sequence. PX is read only after it returns.
				ComputeLowIncomeReduction(form, false);
				EBZ();
				form.PX = ULZ(form.QX, form.WF);
				NDZ();
			}
		}
		public override void QKZ(bool V)
		{
			if (V)
			{
				JZ.YF = YNM.K(1102);
			}
			else
			{
				JZ.YF = YNM.K(3688);
			}
		}
		/// <summary>
		/// Builds the LZ income worksheet into LZ.T and tests it against 65910 when QLZ or VAZ
		/// holds, or 42544 otherwise. When eligible, the 701 individual, spouse and dependant parts
		/// are summed and capped at 1402. XX then takes 3% of UX, so UX 10000 gives 300, and the
		/// reduction QX follows. When not eligible, fields 53 to 62 are zeroed instead. The later
		/// lines cap DX at 2000 and subtract credits to reach OX.
		/// </summary>
		private void ComputeLowIncomeReduction(global::ZenleRex.TaxEngine.TaxDataRep.SNA form, bool useAlternateIncome)
		{
			form.WF = ULZ(form.QF, form.JF);
			form.IF = ULZ(form.WF, form.DF);
			global::ZenleRex.TaxEngine.TaxDataRep.ENA worksheet = LZ;
			double income = useAlternateIncome ? AZ.EZ : DWZ;
			worksheet.L = ULZ(income, SZ.IK);
			LZ.N = AZ.VK + AZ.KK;
			LZ.B = LZ.L + LZ.N;
			LZ.W = AZ.RZ + AZ.ZK;
			LZ.D = ULZ(LZ.B, LZ.W);
			LZ.K = ULZ(useAlternateIncome ? S.GK : S.NK, UTZ + LZ.BF);
			LZ.A = S.P + S.EZ;
			LZ.M = LZ.K + LZ.A;
			LZ.U = UZ.P + UZ.FZ;
			LZ.Q = ULZ(LZ.M, LZ.U);
			LZ.T = LZ.D + LZ.Q;
			bool eligible = (QLZ || VAZ) ? (LZ.T < LowIncomeEligibilityFamily) : (LZ.T < LowIncomeEligibilitySingle);
			if (WLZ(form, YNM.K(465010)) && ZQZ(form.DF) && eligible)
			{
				form.PF = LowIncomeReductionIndividual;
				if (QLZ)
				{
					form.SF = LowIncomeReductionSpouse;
				}
				else
				{
					form.SF = 0.0;
				}
				// The dependant part requires a positive E.HZ and ZQZ to accept SF.
				if (E.HZ > 0.0 && ZQZ(form.SF))
				{
					form.RF = LowIncomeReductionDependant;
				}
				else
				{
					form.RF = 0.0;
				}
				// P.EK zeroes all three parts after they are chosen, so ZX becomes 0.
				if (P.EK)
				{
					form.SF = (form.RF = (form.PF = 0.0));
				}
				form.ZX = form.PF + form.SF + form.RF;
				if (form.ZX > LowIncomeReductionMaximum)
				{
					form.ZX = LowIncomeReductionMaximum;
				}
				form.KX = LZ.T;
				form.AX = LowIncomeReductionThreshold;
				form.UX = ULZ(form.KX, form.AX);
				form.XX = form.UX * 0.03;
				form.QX = ULZ(form.ZX, form.XX);
			}
			else
			{
				// Clears ten indexed fields, 53 through 62, addressed by a key prefix plus the
				// number.
				for (int i = 53; i <= 62; i++)
				{
					form[YNM.K(9863) + global::System.Convert.ToString(i)] = 0.0;
				}
				form.KX = 0.0;
				form.AX = LowIncomeReductionThreshold;
			}
			form.NX = ULZ(form.IF, form.QX);
			form.BX = QZ.VA;
			form.WX = ULZ(form.NX, form.BX);
			if (form.DX > OtherCreditMaximum)
			{
				form.DX = OtherCreditMaximum;
			}
			form.TX = ULZ(form.WX, form.DX);
			// Runs after TX is set and before OX is computed. It caps its amount by JZ.TX and
			// stores the result in JZ.IX.
			ComputeT1258Credit();
			form.OX = ULZ(form.TX, form.IX);
		}
		/// <summary>
		/// Sums K and A, caps the sum at 125000 and then at JZ.TX, and publishes that amount to
		/// JZ.IX. Remaining fields subtract the used amount and then P + D + C from the sum. Does
		/// nothing without an UNA row at index C.
		/// </summary>
		private void ComputeT1258Credit()
		{
			global::ZenleRex.TaxEngine.TaxDataRep.UNA credit = P.DM.NBT1258.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.UNA;
			if (credit != null)
			{
				credit.M = credit.K + credit.A;
				credit.U = credit.M;
				if (credit.U > 125000.0)
				{
					credit.U = 125000.0;
				}
				credit.Q = JZ.TX;
				credit.L = credit.U;
				if (credit.L > credit.Q)
				{
					credit.L = credit.Q;
				}
				JZ.IX = credit.L;
				credit.N = credit.M;
				credit.B = credit.L;
				credit.W = ULZ(credit.N, credit.B);
				credit.T = credit.P + credit.D + credit.C;
				credit.O = ULZ(credit.W, credit.T);
			}
		}
		/// <summary>
		/// Totals L over every PS12Att row into A, while K collects only rows whose K exceeds 15. Q
		/// is capped at 10000. Returns 0 when the PS12 row at index C is missing.
		/// </summary>
		protected double QMK()
		{
			global::ZenleRex.TaxEngine.TaxDataRep.LJA schedule = P.DM.PS12.Rows[C] as global::ZenleRex.TaxEngine.TaxDataRep.LJA;
			if (schedule == null)
			{
				return 0.0;
			}
			double total = 0.0;
			double qualifyingTotal = 0.0;
			foreach (global::ZenleRex.TaxEngine.TaxDataRep.NJA attachment in P.DM.PS12Att.Rows)
			{
				total += attachment.L;
				if (attachment.K > 15)
				{
					qualifyingTotal += attachment.L;
				}
			}
			schedule.K = qualifyingTotal;
			schedule.A = total;
			schedule.Q = ULZ(schedule.A, schedule.M);
			if (schedule.Q > 10000.0)
			{
				schedule.Q = 10000.0;
			}
			schedule.N = ULZ(schedule.Q, schedule.L);
			return schedule.N;
		}
		protected override void SAZ()
		{
			// The schedule result from QMK is passed to FLZ with 0.1.
			VZ.OZ = FLZ(QMK(), 0.1);
		}
		public override bool LKZ(string V)
		{
			// This key recalculates the form directly and reports it handled. Two other keys are
			// redirected to the base handler under a single shared key.
			if (V == YNM.K(17678))
			{
				OAZ();
				return true;
			}
			if (V == YNM.K(33350) || V == YNM.K(9333))
			{
				return base.LKZ(YNM.K(6543));
			}
			return base.LKZ(V);
		}
	}
}
