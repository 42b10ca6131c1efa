/*
 * Works out a provincial-style non-refundable credit and tax schedule as an override of RGM,
 * mostly by filling an SNA row from the P428 table. The constructor loads fixed parameters into
 * the base's shared structures (CS, QZ, SS, HS and plain fields), and the many small overrides
 * hand the base class values read from JZ, BZ, RZ, KZ or user schedules. OAZ is the core step: it
 * finds the bracket tax, totals the credits into a chain of subtotals, then derives the net and
 * capped results. LKZ reruns OAZ on demand. BKZ clears the stored results and the PS2 row before
 * ZDZ runs.
 */
namespace A
{
	using ZenleRex.TaxEngine;
	using static ZenleRex.TaxEngine.TaxDataRep;

	public class RZM : RGM
	{
		private readonly double BasicPersonalAmount = 19814.0;

		private readonly double SpouseAmount = 19814.0;

		private readonly double EligibleDependantAmount = 19814.0;

		private readonly double CappedLineMaximum = 1526.0;

		private readonly double MedicalExpenseThreshold = 2560.0;

		private readonly double AgeAmount = 5521.0;

		private readonly double AgeAmountIncomeThreshold = 41104.0;

		private readonly double DependantBaseAmount = 19814.0;

		private readonly double DependantIncomeThreshold = 19047.0;

		private readonly double DependantIncomeLimit = 29706.0;

		public RZM(GLM V, int Z) : base(V, Z)
		{
			CS.V = 2300.0;
			CS.Z = 1000.0;
			CS.K = 0.0;
			CS.A = 0.75;
			CS.M = 0.0;
			CS.U = 200.0;
			CS.Q = 0.5;
			CS.L = 150.0;
			CS.N = 1100.0;
			CS.B = 0.3333;
			CS.W = 600.0;
			QZ.L = 0.15;
			ES = 11470.0;
			RS = 11470.0;
			QZ.OZ = 15284.0;
			QZ.PZ = 11470.0;
			QZ.CZ = 3128.0;
			QZ.VK = 26754.0;
			UH = 15284.0;
			FH = 11470.0;
			XH = 3128.0;
			GH = 26754.0;
			QZ.HK = MedicalExpenseThreshold;
			QZ.EK = 100000000.0;
			SS.V = AgeAmount;
			SS.Z = 1526.0;
			HS.V = 0.0;
			HS.Z = 0.0;
			HS.K = 5000.0;
			ZH = 772.0;
			KH = 386.0;
			AH = 386.0;
			MH = 193.0;
		}

		public override void BKZ()
		{
			// The JZ fields are cleared before the row lookup, so they are reset even when no PS2
			// row exists at index C and the method returns early.
			JZ.YA = "";
			JZ.GA = "";
			JZ.QA = "";
			JZ.NA = "";
			JZ.UF = 0.0;
			JZ.SF = 0.0;
			JZ.RF = 0.0;
			JZ.AU = 0.0;
			JZ.BF = 0.0;
			BJA row = P.DM.PS2.Rows[C] as BJA;
			if (row == null)
			{
				return;
			}
			row.K = row.A = row.M = row.U = row.L = row.B = 0.0;
			row.Q = row.W = row.D = 0.0;
			LZ.OA = 0.0;
			LZ.C = "";
			LZ.S = "";
			LZ.E = "";
			WKZ = 0.0;
			ZDZ();
		}

		protected override double NZZ()
		{
			return MXK();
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
				return AgeAmountIncomeThreshold;
			}
		}

		protected override double RAZ
		{
			get
			{
				return DependantBaseAmount;
			}
		}

		protected override double VMZ
		{
			get
			{
				return JZ.CK;
			}
		}

		protected override double ZMZ
		{
			get
			{
				return DependantIncomeThreshold;
			}
		}

		protected override double KMZ
		{
			get
			{
				return DependantIncomeLimit;
			}
		}

		public override void QKZ(bool V)
		{
		}

		protected override double YAZ
		{
			get
			{
				// If KZ.JZ is above E.D, the result is FLZ(JZ.W, 10.0) plus KZ.WZ; otherwise it is
				// KZ.JZ plus KZ.WZ.
				if (KZ.JZ > E.D)
				{
					return FLZ(JZ.W, 10.0) + KZ.WZ;
				}
				return KZ.JZ + KZ.WZ;
			}
		}

		protected override YZM GVZ
		{
			get
			{
				YZM result = base.GVZ;
				WFK(result);
				return result;
			}
		}

		public override double WKZ
		{
			get
			{
				return JZ.WM;
			}
			set
			{
				JZ.WM = value;
			}
		}

		protected override double ZZZ
		{
			get
			{
				return JZ.FU;
			}
		}

		protected override double QZZ(double V)
		{
			double baseValue = base.QZZ(V);
			double rate = 0.0;
			// The rate added to the base result follows the same bracket thresholds that OAZ
			// writes into JZ. For example, JZ.K between JZ.VZ and JZ.XZ adds 13.0, and anything
			// above JZ.DZ adds 15.0.
			if (JZ.K <= JZ.T)
			{
				rate = 10.0;
			}
			else if (JZ.K <= JZ.VZ && JZ.K > JZ.T)
			{
				rate = 12.0;
			}
			else if (JZ.K <= JZ.XZ && JZ.K > JZ.VZ)
			{
				rate = 13.0;
			}
			else if (JZ.K <= JZ.DZ && JZ.K > JZ.XZ)
			{
				rate = 14.0;
			}
			else
			{
				rate = 15.0;
			}
			return rate + baseValue;
		}

		protected override double IAZ()
		{
			return JZ.BK + JZ.WK + JZ.IK + JZ.CK + JZ.HK + JZ.KA + JZ.AA + JZ.FA + JZ.FM + JZ.XM + JZ.GM + JZ.QM + JZ.IA + CGZ(P.DM.RC269, P.DM.RC269.L5120Column) + E.NK;
		}

		protected override int AMZ
		{
			get
			{
				return 0;
			}
		}

		protected override double MMZ
		{
			get
			{
				// Reads the first row of UserSchedule11 with a direct cast, so that row must exist
				// and be an MIA; a row of another type throws InvalidCastException. UMZ and FMZ
				// below depend on the same row.
				return ((MIA)P.DM.UserSchedule11.Rows[0]).U;
			}
		}

		protected override int UMZ
		{
			get
			{
				return ((MIA)P.DM.UserSchedule11.Rows[0]).W;
			}
		}

		protected override int FMZ
		{
			get
			{
				return ((MIA)P.DM.UserSchedule11.Rows[0]).C;
			}
		}

		protected override void XMZ(bool V)
		{
			if (P.AA)
			{
				MLZ(P.DM.PS2, P.DM.PS2.Line2Column, V ? BZ.FM : 0.0);
			}
		}

		protected override double LAZ()
		{
			return BZ.WK;
		}

		protected override double NAZ()
		{
			return BZ.GM;
		}

		protected override double JAZ()
		{
			double amount = RZ.JZ;
			// This mirrors YAZ, but here the test is RZ.JZ against JZ.T and the result adds RZ.WZ.
			if (amount > JZ.T)
			{
				return FLZ(BZ.W, 10.0) + RZ.WZ;
			}
			return amount + RZ.WZ;
		}

		protected override double BAZ()
		{
			return BZ.BK;
		}

		protected override double WAZ()
		{
			return BZ.W;
		}

		protected override double DAZ()
		{
			return BZ.GG + VDZ;
		}

		protected override double TAZ()
		{
			return BZ.JM;
		}

		public override void JKZ(bool V)
		{
		}

		public override string TVZ
		{
			get
			{
				return YNM.K(3678);
			}
		}

		protected override string DVZ
		{
			get
			{
				return YNM.K(464683);
			}
		}

		protected override double PAZ
		{
			get
			{
				return ANM.K;
			}
		}

		protected override double T1206LineCol2
		{
			get
			{
				return 0.15;
			}
		}

		protected override double BZZ
		{
			get
			{
				return 0.1;
			}
		}

		protected override double WZZ
		{
			set
			{
				JZ.E = value;
			}
		}

		protected override double DZZ
		{
			get
			{
				return 0.0812;
			}
		}

		protected override double TZZ
		{
			get
			{
				return 0.0218;
			}
		}

		protected override double IZZ
		{
			get
			{
				return JZ.RU;
			}
		}

		protected override double YZZ
		{
			get
			{
				return JZ.DF;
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
				return PZ.P;
			}
		}

		protected override double CZZ
		{
			get
			{
				return JZ.GM;
			}
		}

		protected override double SZZ
		{
			get
			{
				return JZ.QM;
			}
		}

		protected override double DR
		{
			get
			{
				return JZ.QM;
			}
		}

		protected override double IR
		{
			get
			{
				// Returns BZ.QM only when P.AA is set, and 0.0 otherwise.
				if (P.AA)
				{
					return BZ.QM;
				}
				return 0.0;
			}
		}

		protected override double SKZ
		{
			get
			{
				return 48.0;
			}
		}

		/// <summary>
		/// Returns the smaller of E.RK and 1526; for example, 2000 becomes 1526 and 900 stays 900.
		/// </summary>
		private double CapAmountToMaximum()
		{
			double amount = E.RK;
			if (amount <= CappedLineMaximum)
			{
				return amount;
			}
			return CappedLineMaximum;
		}

		protected override double QAZ
		{
			get
			{
				// A positive JZ.AG takes precedence; zero or a negative value falls back to JZ.UF.
				if (JZ.AG > 0.0)
				{
					return JZ.AG;
				}
				return JZ.UF;
			}
		}

		protected override void SAZ()
		{
		}

		protected override void OAZ()
		{
			SNA form = P.DM.P428.Rows[C] as SNA;
			if (form == null)
			{
				return;
			}
			double total = 0.0;
			// VZ.OZ is zeroed before any work, so it stays 0 if the method returns early or throws
			// before the end.
			VZ.OZ = 0.0;
			IFK();
			form.T = 134238.0;
			form.VZ = 161086.0;
			form.XZ = 214781.0;
			form.DZ = 322171.0;
			// Each base amount equals the tax due at the threshold below it. For example, 13423.8
			// is 10% of 134238, and 16645.56 is 13423.8 plus 12% of 161086 - 134238 = 26848.
			form.C = 13423.8;
			form.MZ = 16645.56;
			form.LZ = 23625.91;
			form.YZ = 38660.51;
			form.K = KZ.JZ;
			// Only one bracket branch runs, and each one stores its final figure in form.W. For K
			// = 150000, the branch taxes 150000 - 134238 = 15762 at 0.12 and adds 13423.8.
			if (form.K <= form.T)
			{
				form.M = form.K;
				form.Q = form.M - form.U;
				form.L = FLZ(form.Q, 0.1);
				form.B = form.L + form.N;
				form.W = form.B;
			}
			else if (form.K <= form.VZ && form.K > form.T)
			{
				form.D = form.K;
				form.O = form.D - form.T;
				form.P = FLZ(form.O, 0.12);
				form.S = form.P + form.C;
				form.W = form.S;
			}
			else if (form.K <= form.XZ && form.K > form.VZ)
			{
				form.R = form.K;
				form.KZ = form.R - form.VZ;
				form.AZ = FLZ(form.KZ, 0.13);
				form.UZ = form.AZ + form.MZ;
				form.W = form.UZ;
			}
			else if (form.K <= form.DZ && form.K > form.XZ)
			{
				form.FZ = form.K;
				form.GZ = form.FZ - form.XZ;
				form.QZ = FLZ(form.GZ, 0.14);
				form.JZ = form.QZ + form.LZ;
				form.W = form.JZ;
			}
			else
			{
				form.WZ = form.K;
				form.TZ = form.WZ - form.DZ;
				form.IZ = FLZ(form.TZ, 0.15);
				form.OZ = form.IZ + form.YZ;
				form.W = form.OZ;
			}
			float indexRate = XDZ;
			JZ.BK = FLZ(BasicPersonalAmount, indexRate);
			form.BZ = form.W + form.E;
			form.WK = QZ.B;
			bool indexAfter = P.EK;
			// With P.EK false, the spouse amount is indexed up front. With P.EK true, it is left
			// raw here and the reduced figure form.IK is indexed afterwards instead.
			if (!indexAfter)
			{
				JZ.DK = FLZ(SpouseAmount, indexRate);
			}
			else
			{
				JZ.DK = SpouseAmount;
			}
			if (QLZ)
			{
				form.TK = E.CZ;
				form.IK = ULZ(form.DK, form.TK);
				if (indexAfter)
				{
					form.IK = FLZ(form.IK, indexRate);
				}
				// When ZX is false, the spouse credit is zeroed even if QLZ allowed it.
				if (!ZX)
				{
					form.IK = 0.0;
				}
			}
			else
			{
				form.IK = (form.TK = 0.0);
			}
			form.YK = FLZ(EligibleDependantAmount, indexRate);
			// The dependant amount applies only when the FS5 name column is non-empty and VAZ is
			// true; otherwise both PK and CK are 0.
			if (HQM.K(P.DM.FS5, P.DM.FS5.L305FNColumn).Length == 0)
			{
				form.CK = (form.PK = 0.0);
			}
			else if (VAZ)
			{
				form.PK = HQM.Z(P.DM.FS5, P.DM.FS5.L305L4Column);
				form.CK = ULZ(form.YK, form.PK);
			}
			else
			{
				form.CK = (form.PK = 0.0);
			}
			// Only the larger of the spouse and dependant credits is kept. On a tie, CK is zeroed,
			// so the spouse credit IK survives.
			if (form.CK > form.IK)
			{
				form.IK = 0.0;
			}
			else
			{
				form.CK = 0.0;
			}
			// If the override check for this key fails, HK is forced to QZ.KZ whenever AQZ reports
			// a difference. If it passes, HK is only lowered to the cap when it is above QZ.KZ and
			// P.WM is false.
			if (!WLZ(form, YNM.K(464710)))
			{
				if (!AQZ(form.HK, QZ.KZ))
				{
					form.HK = QZ.KZ;
				}
			}
			else if (form.HK > QZ.KZ && !P.WM)
			{
				form.HK = QZ.KZ;
			}
			form.KA = E.UK;
			form.AA = E.XK;
			form.FA = E.QK;
			form.FM = CapAmountToMaximum();
			if (!WLZ(form, YNM.K(464729)))
			{
				if (!AQZ(form.XM, QZ.IZ))
				{
					form.XM = QZ.IZ;
				}
			}
			else if (form.XM > QZ.IZ && !P.WM)
			{
				form.XM = QZ.IZ;
			}
			// A result under 18 from WGZ uses QZ.EZ. Otherwise QZ.OZ is used only when E.VA is
			// positive, else 0. The chosen value is then scaled by FDZ.
			if (WGZ() < 18)
			{
				form.GM = QZ.EZ;
			}
			else if (E.VA > 0.0)
			{
				form.GM = QZ.OZ;
			}
			else
			{
				form.GM = 0.0;
			}
			form.GM = FLZ(form.GM, FDZ);
			if (form.SW() || !WLZ(form.NA))
			{
				form.QM = QH;
			}
			form.LM = E.FA;
			form.IM = E.IA;
			form.JM = PZ.AZ;
			form.TM = FLZ(OZ.P, P.EK ? indexRate : 1.0);
			double income = S.GK;
			// A negative UZ.QZ is subtracted, which adds its size to the income base.
			if (UZ.QZ < 0.0)
			{
				income -= UZ.QZ;
			}
			form.VU = income;
			form.KU = FLZ(income, 0.03);
			// The 3% figure is capped at 2560, so any KU above 2560 uses 2560. PM then applies ULZ
			// to the claimed amount IM with this floor.
			form.YM = ((form.KU > MedicalExpenseThreshold) ? MedicalExpenseThreshold : form.KU);
			form.PM = ULZ(form.IM, form.YM);
			form.CM = QZ.CK;
			form.SM = form.PM + form.CM;
			total = 0.0;
			total = form.BK;
			total += form.WK;
			total += form.IK;
			total += form.CK;
			total += form.HK;
			form.XG = total;
			total = form.KA;
			total += form.AA;
			total += form.FA;
			total += E.NK;
			// P.MU is forced true only while BFK runs. The finally block restores the saved value
			// even if BFK throws.
			bool savedFlag = P.MU;
			P.MU = true;
			try
			{
				if (!WLZ(form, YNM.K(464748)) || !QLZ)
				{
					BFK(form, CAZ());
					if (P.AA && !MIZ)
					{
						BFK(form, 0.0);
					}
				}
			}
			finally
			{
				P.MU = savedFlag;
			}
			total += form.IA;
			form.GG = total;
			// Each subtotal builds on the one before it, so changing an earlier line changes every
			// later total through HM.
			form.QG = form.XG + form.GG;
			form.NG = form.QG + form.FM + form.XM;
			form.JG = form.NG + form.GM + form.QM;
			form.BG = form.JG + form.LM + form.JM + form.TM;
			form.HM = form.BG + form.SM + RWZ;
			form.RM = FLZ(form.HM, 0.1);
			form.EM = FLZ(CGZ(P.DM.UserSchedule9, P.DM.UserSchedule9.Line16Column), 0.1);
			form.ZU = FLZ(CGZ(P.DM.UserSchedule9, P.DM.UserSchedule9.Line17Column), 0.21);
			form.MU = form.EM + form.ZU;
			form.FU = form.RM + form.MU;
			total = form.BZ - form.FU;
			// GU is BZ minus FU, floored at 0.
			form.GU = ((total > 0.0) ? total : 0.0);
			form.BU = TFK(0.0812, 0.0218, true);
			form.TU = R.L;
			form.IU = FLZ(form.TU, 0.35);
			form.YU = form.FU + form.BU + form.IU;
			form.OU = ULZ(form.BZ, form.YU);
			if (EGZ(CGZ(P.DM.T691, P.DM.T691.L95Column)))
			{
				form.PU = ULZ(CGZ(P.DM.T691, P.DM.T691.L108Column), CGZ(P.DM.T691, P.DM.T691.L111Column));
			}
			else
			{
				form.PU = 0.0;
			}
			form.CU = FLZ(form.PU, 0.35);
			form.HU = form.OU + form.CU;
			YIZ(form.BU + form.DU + form.HU);
			form.RU = CGZ(P.DM.T2209, P.DM.T2209.LP5Column);
			form.ZF = ULZ(form.HU, form.RU);
			if (JZ.AG > 0.0)
			{
				RFK(QZ, JZ.AG);
				form.MF = QZ.VA;
			}
			else
			{
				form.MF = 0.0;
			}
			form.DF = ULZ(form.ZF, form.MF);
			EBZ();
			form.ZX = form.SF + form.UF;
			// ZX is the sum of SF and UF, capped at 60000, and is published through VZ.OZ before
			// NDZ runs.
			if (form.ZX > 60000.0)
			{
				form.ZX = 60000.0;
			}
			VZ.OZ = form.ZX;
			NDZ();
		}

		public override bool LKZ(string V)
		{
			// A matching key recomputes the whole form and reports that it was handled. Any other
			// key goes to the base implementation.
			if (V == YNM.K(33855))
			{
				OAZ();
				return true;
			}
			return base.LKZ(V);
		}
	}
}
