/*
 * GKM fills in the RGM hooks with fixed constants, rates and field mappings, and OAZ computes row
 * C of the P428 table (an SNA) step by step. That computation gathers amounts from shared objects
 * such as E, QZ, S, LZ and JZ, totals them, applies a three-band progressive schedule and
 * subtracts credits, with several caps along the way. BKZ clears the same row before recomputing.
 * LKZ reacts to field changes and keeps the NWZ tables in step. GVZ and QVZ collect messages. The
 * constructor must run first, since OAZ and the base overrides read the constants it stores.
 */
using System;
using System.Collections;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A
{
	public class GKM : RGM
	{
		/// <summary>
		/// These fields are the fixed amounts and limits read by OAZ and by the HAZ, EAZ, RAZ, ZMZ
		/// and KMZ overrides; medicalThreshold repeats the 1678 stored in QZ.HK.
		/// </summary>
		private double basicPersonalAmount = 11250.0;
		private double spouseBaseAmount = 10510.0;
		private double spouseMaxAmount = 9555.0;
		private double eligibleDependantMaxAmount = 9555.0;
		private double medicalThreshold = 1678.0;
		private double surtaxThreshold = 12500.0;
		private double ageAmount = 3764.0;
		private double ageThreshold = 28019.0;
		private double dependantBaseAmount = 10510.0;
		private double caregiverThreshold = 7412.0;
		private double caregiverLimit = 14399.0;
		public GKM(GLM V, int Z) : base(V, Z)
		{
			// Seeds base-class settings; ES/RS and the QZ.OZ, PZ, CZ and VK values are copied
			// pairwise into UH, FH, XH and GH, and SS.V is tied to ageAmount so it matches HAZ.
			CS.V = 1150.0;
			CS.Z = 500.0;
			CS.K = 0.0;
			CS.A = 0.75;
			CS.M = 0.0;
			CS.U = 100.0;
			CS.Q = 0.5;
			CS.L = 75.0;
			CS.N = 550.0;
			CS.B = 0.3333;
			CS.W = 300.0;
			QZ.L = 0.15;
			ES = 2446.0;
			RS = 2446.0;
			QZ.OZ = 6890.0;
			QZ.PZ = 4019.0;
			QZ.CZ = 2354.0;
			QZ.VK = 10909.0;
			UH = 6890.0;
			FH = 4019.0;
			XH = 2354.0;
			GH = 10909.0;
			QZ.HK = 1678.0;
			QZ.EK = 1.0E+08;
			SS.V = ageAmount;
			SS.Z = 1000.0;
			HS.V = 120.0;
			HS.Z = 400.0;
			HS.K = 5000.0;
			JZ.OU = 0.0;
			VZ.OZ = 0.0;
			ZH = 480.0;
			KH = 240.0;
			AH = 240.0;
			MH = 120.0;
		}
		/// <summary>
		/// Resets the calculated and user fields of row C before recomputation; the PS2 row, the JZ
		/// and LZ strings and WKZ are only reset when that row is a BJA.
		/// </summary>
		public override void BKZ()
		{
			// A direct cast, so a row of another type throws InvalidCastException rather than
			// skipping the reset as the later 'as' does.
			SNA form = (SNA)this.P.DM.P428.Rows[this.C];
			form.FA = 0.0;
			form.LM = 0.0;
			form.WM = 0.0;
			form.TM = 0.0;
			form.DF = 0.0;
			form.YF = YNM.K(464978);
			form.TM = 0.0;
			form.TX = (form.CX = 0.0);
			BJA schedule = this.P.DM.PS2.Rows[this.C] as BJA;
			if (schedule == null)
			{
				return;
			}
			schedule.B = 0.0;
			schedule.L = 0.0;
			schedule.U = 0.0;
			schedule.M = 0.0;
			schedule.A = 0.0;
			schedule.K = 0.0;
			schedule.D = 0.0;
			schedule.W = 0.0;
			schedule.Q = 0.0;
			this.JZ.YA = "";
			this.JZ.GA = "";
			this.JZ.QA = "";
			this.JZ.NA = "";
			this.LZ.C = "";
			this.LZ.S = "";
			this.LZ.E = "";
			this.LZ.R = "";
			this.WKZ = 0.0;
		}
		protected override double HAZ
		{
			get
			{
				return this.ageAmount;
			}
		}
		protected override double EAZ
		{
			get
			{
				return this.ageThreshold;
			}
		}
		protected override double RAZ
		{
			get
			{
				return this.dependantBaseAmount;
			}
		}
		protected override double VMZ
		{
			get
			{
				return this.JZ.AA;
			}
		}
		protected override double ZMZ
		{
			get
			{
				return this.caregiverThreshold;
			}
		}
		protected override double KMZ
		{
			get
			{
				return this.caregiverLimit;
			}
		}
		public override double WKZ
		{
			get
			{
				return this.JZ.PM;
			}
			set
			{
				this.JZ.PM = value;
			}
		}
		protected override double NZZ()
		{
			return this.MXK();
		}
		protected override double PKZ()
		{
			return 0.0;
		}
		/// <summary>
		/// Adds a band rate to the base result: 9.8 when JZ.K is at most JZ.T, 13.8 above T up to
		/// JZ.VZ, and 16.7 beyond, the same bands OAZ applies.
		/// </summary>
		protected override double QZZ(double V)
		{
			double baseRate = base.QZZ(V);
			double rate = 0.0;
			if (this.JZ.K <= this.JZ.T)
			{
				rate = 9.8;
			}
			else
			{
				if (this.JZ.K <= this.JZ.VZ && this.JZ.K > this.JZ.T)
				{
					rate = 13.8;
				}
				else
				{
					rate = 16.7;
				}
			}
			return rate + baseRate;
		}
		public override string TVZ
		{
			get
			{
				return YNM.K(4229);
			}
		}
		protected override double IAZ()
		{
			return this.JZ.JG + this.RWZ;
		}
		protected override string DVZ
		{
			get
			{
				return YNM.K(465741);
			}
		}
		protected override double QAZ
		{
			get
			{
				return this.JZ.AG;
			}
		}
		/// <summary>
		/// 0.167 and 0.098 (BZZ) are the top and bottom band rates used in OAZ.
		/// </summary>
		protected override double T1206LineCol2
		{
			get
			{
				return 0.167;
			}
		}
		protected override double BZZ
		{
			get
			{
				return 0.098;
			}
		}
		protected override double WZZ
		{
			set
			{
				this.JZ.OU = value;
			}
		}
		/// <summary>
		/// DZZ and TZZ match the 0.105 and 0.013 passed to TFK in OAZ.
		/// </summary>
		protected override double DZZ
		{
			get
			{
				return 0.105;
			}
		}
		protected override double TZZ
		{
			get
			{
				return 0.013;
			}
		}
		protected override double IZZ
		{
			get
			{
				return this.JZ.JX;
			}
		}
		protected override double YZZ
		{
			get
			{
				return this.JZ.IX;
			}
		}
		protected override double OZZ
		{
			get
			{
				return this.OZ.L;
			}
		}
		protected override double PZZ
		{
			get
			{
				return this.PZ.P;
			}
		}
		protected override double CZZ
		{
			get
			{
				return this.JZ.JM;
			}
		}
		protected override double SZZ
		{
			get
			{
				return this.JZ.WM;
			}
		}
		protected override double DR
		{
			get
			{
				return this.JZ.WM;
			}
		}
		protected override double IR
		{
			get
			{
				if (this.P.AA)
				{
					return this.BZ.WM;
				}
				return 0.0;
			}
		}
		protected override double SKZ
		{
			get
			{
				return 51.37;
			}
		}
		protected override double ZZZ
		{
			get
			{
				return this.JZ.IU;
			}
		}
		protected override YZM GVZ
		{
			get
			{
				// Under P.AA, YFK runs and BH is set to 18 before JH is read as the limit; a
				// message is added when BZ.DA plus JZ.DA exceeds it.
				YZM messages = base.GVZ;
				if (this.P.AA)
				{
					this.YFK();
					this.BH = 18;
					double limit = (double)this.JH;
					if (this.BZ.DA + this.JZ.DA > limit)
					{
						messages.Add(BZM.N(NZM.LNK_Activity, YNM.K(33296)));
					}
				}
				return messages;
			}
		}
		protected override YZM QVZ
		{
			get
			{
				YZM messages = new YZM();
				if (this.QLZ && !this.WLZ(this.SZ, YNM.K(465410)) && this.JZ.SF > 0.0)
				{
					messages.Add(BZM.N(NZM.WARNING_23, YNM.K(33296)));
				}
				if (this.VXK && this.JZ.XA == 0)
				{
					messages.Add(BZM.B(NZM.YoungChildrenAmount, YNM.K(33296), YNM.K(465425)));
				}
				return messages;
			}
		}
		protected override bool LVZ
		{
			get
			{
				return this.WLZ(this.JZ, YNM.K(465010));
			}
		}
		public override void QKZ(bool V)
		{
			if (V)
			{
				this.JZ.YF = YNM.K(1102);
				return;
			}
			this.JZ.YF = YNM.K(3688);
		}
		protected override double LAZ()
		{
			return this.BZ.HK;
		}
		protected override double NAZ()
		{
			return this.BZ.JM;
		}
		/// <summary>
		/// 10.204081632653061 is 1/0.098, the reciprocal of the lowest band rate; above JZ.T the
		/// result comes from BZ.YU instead of the income itself.
		/// </summary>
		protected override double JAZ()
		{
			double income = this.RZ.JZ;
			if (income > this.JZ.T)
			{
				return this.FLZ(this.BZ.YU, 10.204081632653061) + this.RZ.WZ;
			}
			return income + this.RZ.WZ;
		}
		protected override double WAZ()
		{
			return this.BZ.YU;
		}
		protected override double BAZ()
		{
			return this.BZ.CK;
		}
		protected override double DAZ()
		{
			return this.BZ.GG + this.VDZ;
		}
		protected override double TAZ()
		{
			return this.BZ.YM;
		}
		public override void JKZ(bool V)
		{
		}
		protected override double YAZ
		{
			get
			{
				// Reading YAZ also writes JZ.YU into PZ.C, so this getter has a side effect.
				this.PZ.C = this.JZ.YU;
				double income = this.KZ.JZ;
				if (income > this.JZ.T)
				{
					return this.FLZ(this.JZ.YU, 10.204081632653061) + this.KZ.WZ;
				}
				return income + this.KZ.WZ;
			}
		}
		/// <summary>
		/// LZ.GZ becomes 1000 when either E.JK or E.WK is positive, otherwise 0, and is mirrored
		/// into VZ.OZ.
		/// </summary>
		protected override void SAZ()
		{
			if (this.E.JK > 0.0 || this.E.WK > 0.0)
			{
				this.LZ.GZ = 1000.0;
			}
			else
			{
				this.LZ.GZ = 0.0;
			}
			this.VZ.OZ = this.LZ.GZ;
		}
		protected override void OAZ()
		{
			this.LMZ();
			SNA form = this.P.DM.P428.Rows[this.C] as SNA;
			if (form == null)
			{
				return;
			}
			this.IFK();
			// Band limits and fixed amounts: C equals 31984 × 0.098 rounded (3134.43), and MZ
			// equals C plus (63969 − 31984) × 0.138, i.e. 3134.43 + 4413.93 = 7548.36.
			form.T = 31984.0;
			form.C = 3134.43;
			form.VZ = 63969.0;
			form.MZ = 7548.36;
			bool ek = this.P.EK;
			float factor = this.XDZ;
			double amount = 0.0;
			form.K = this.KZ.JZ;
			form.CK = this.basicPersonalAmount * (double)factor;
			form.HK = this.QZ.B;
			amount = this.QZ.O;
			// The dependant amount is capped at eligibleDependantMaxAmount scaled by the XDZ
			// factor.
			double maxDependantAmount = this.FLZ(this.eligibleDependantMaxAmount, (double)factor);
			form.AA = ((amount > maxDependantAmount) ? maxDependantAmount : amount);
			// If the WLZ check on the row fails, FA is forced to QZ.KZ unless AQZ already holds;
			// if it passes, FA is only capped at QZ.KZ, and not at all when P.WM is set.
			if (!this.WLZ(form, YNM.K(464710)))
			{
				if (!this.AQZ(form.FA, this.QZ.KZ))
				{
					form.FA = this.QZ.KZ;
				}
			}
			else
			{
				if (form.FA > this.QZ.KZ && !this.P.WM)
				{
					form.FA = this.QZ.KZ;
				}
			}
			if (!this.WLZ(form, YNM.K(464729)))
			{
				if (!this.AQZ(form.LM, this.QZ.IZ))
				{
					form.LM = this.QZ.IZ;
				}
			}
			else
			{
				if (form.LM > this.QZ.IZ && !this.P.WM)
				{
					form.LM = this.QZ.IZ;
				}
			}
			// DA is recalculated from UUK unless the row and TA checks say it is user-entered;
			// with QLZ and P.AA the amount is claimed only when S.GK exceeds AZ.EZ, otherwise it
			// is zero.
			if (form.FD() || !this.WLZ(form.TA))
			{
				bool claimActivity;
				if (this.QLZ && this.P.AA)
				{
					claimActivity = (this.S.GK > this.AZ.EZ);
				}
				else
				{
					claimActivity = true;
				}
				double activityAmount = this.UUK();
				bool previousFlag = this.P.MU;
				// P.MU is forced true only around the DA write and then restored to its previous
				// value.
				this.P.MU = true;
				if (claimActivity)
				{
					if (!this.AQZ(form.DA, activityAmount))
					{
						form.DA = activityAmount;
					}
				}
				else
				{
					if (!this.AQZ(form.DA, 0.0))
					{
						form.DA = 0.0;
					}
				}
				this.P.MU = previousFlag;
			}
			else
			{
				// For a user-entered DA over 500, a message is raised once when SX matches the
				// key, then SX is cleared so it does not repeat.
				if (form.DA > 500.0)
				{
					if (this.SX.Equals(YNM.K(465768)))
					{
						this.P.BX(LZM.V, NZM.ActivitytMaxClaimed, YNM.K(465189), YNM.K(465196));
						this.SX = "";
					}
				}
			}
			// JM takes QZ.EZ when WGZ() is under 18, otherwise QZ.OZ if E.VA is positive, else 0,
			// and is then scaled by FDZ.
			if (this.WGZ() < 18)
			{
				form.JM = this.QZ.EZ;
			}
			else
			{
				if (this.E.VA > 0.0)
				{
					form.JM = this.QZ.OZ;
				}
				else
				{
					form.JM = 0.0;
				}
			}
			form.JM = this.FLZ(form.JM, (double)this.FDZ);
			if (form.SW() || !this.WLZ(form.NA))
			{
				form.WM = this.QH;
			}
			form.RM = this.QZ.CK;
			form.FM = this.E.UK;
			form.XM = this.E.XK;
			form.GM = this.E.QK;
			form.QM = this.E.RK;
			if (form.QM > this.SS.Z)
			{
				form.QM = this.SS.Z;
			}
			form.IM = this.E.FA;
			form.YM = this.PZ.AZ;
			form.CM = this.FLZ(this.OZ.P, this.P.EK ? ((double)factor) : 1.0);
			form.XU = this.CGZ(this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line16Column);
			form.LU = this.CGZ(this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line17Column);
			if (form.TM > 500.0)
			{
				form.TM = 500.0;
			}
			// Selects the band for form.K; e.g. K = 40000 falls in the middle band, so O = 40000 −
			// 31984 = 8016 is passed to FLZ with 0.138 and C is added.
			if (form.K <= form.T)
			{
				form.M = form.K;
				form.Q = form.M - form.U;
				form.L = this.FLZ(form.Q, 0.098);
				form.B = form.L + form.N;
				form.YU = form.B;
			}
			else
			{
				if (form.K <= form.VZ && form.K > form.T)
				{
					form.D = form.K;
					form.O = form.D - form.T;
					form.P = this.FLZ(form.O, 0.138);
					form.S = form.P + form.C;
					form.YU = form.S;
				}
				else
				{
					form.R = form.K;
					form.KZ = form.R - form.VZ;
					form.AZ = this.FLZ(form.KZ, 0.167);
					form.UZ = form.AZ + form.MZ;
					form.YU = form.UZ;
				}
			}
			// The XDZ factor is applied once: to EK when P.EK is false, or to KA after the
			// spouseMaxAmount cap when it is true.
			if (!ek)
			{
				form.EK = this.FLZ(this.spouseBaseAmount, (double)factor);
			}
			else
			{
				form.EK = this.spouseBaseAmount;
			}
			if (this.QLZ)
			{
				form.RK = this.E.CZ;
				form.VA = this.ULZ(form.EK, form.RK);
				form.KA = ((form.VA > this.spouseMaxAmount) ? this.spouseMaxAmount : form.VA);
				if (ek)
				{
					form.KA = this.FLZ(form.KA, (double)factor);
				}
				if (!this.ZX)
				{
					form.KA = 0.0;
				}
			}
			else
			{
				form.KA = (form.RK = 0.0);
			}
			// Only one of KA and AA survives: AA is kept only if it is larger and E.HZ exceeds
			// E.PZ, otherwise AA is zeroed.
			if (form.AA > form.KA && this.E.HZ > this.E.PZ)
			{
				form.KA = 0.0;
			}
			else
			{
				form.AA = 0.0;
			}
			// A negative UZ.QZ is added back as a positive amount; e.g. GK 40000 with QZ −2000
			// gives 42000 before the 0.03 factor and the 1678 cap.
			amount = this.S.GK;
			if (this.UZ.QZ < 0.0)
			{
				amount -= this.UZ.QZ;
			}
			form.VU = amount;
			form.KU = this.FLZ(amount, 0.03);
			form.HM = ((form.KU < this.medicalThreshold) ? form.KU : this.medicalThreshold);
			form.SM = this.E.IA;
			form.EM = this.ULZ(form.SM, form.HM);
			form.ZU = form.EM + form.RM;
			int childCount = this.CFK(true);
			// XA is filled from the child count only when the LZ key check fails; a value entered
			// by the user is kept but still capped at the count.
			if (!this.WLZ(this.LZ, YNM.K(9320)))
			{
				form.XA = 0;
				if (!this.P.AA || (this.P.AA && this.S.GK <= this.AZ.EZ))
				{
					form.XA = childCount;
				}
			}
			if (form.XA > childCount)
			{
				form.XA = childCount;
			}
			double childRate = 1.0;
			form.NM = this.FLZ(form.XA * 100.0, childRate);
			// Running totals build on each other, XG, QG, NG, JG, BG and then AU, so each line
			// must be set before the next one uses it.
			amount = form.CK;
			amount += form.HK;
			amount += form.KA;
			amount += form.AA;
			form.XG = amount;
			form.GG = form.FM + form.XM + form.GM + this.E.NK;
			form.QG = form.XG + form.GG + form.FA + form.NM;
			form.NG = form.QG + form.QM + form.LM + form.DA;
			form.JG = form.NG + form.JM + form.WM + form.TM;
			form.BG = form.JG + form.IM + form.YM + form.AM + form.CM;
			form.AU = form.BG + form.ZU + this.RWZ;
			form.FU = this.FLZ(form.AU, 0.098);
			form.GU = this.FLZ(form.XU, 0.098);
			form.BU = this.FLZ(form.LU, 0.167);
			form.DU = form.GU + form.BU;
			form.IU = form.FU + form.DU;
			form.CU = form.OU + form.YU;
			form.HU = form.IU;
			form.WG = this.ULZ(form.CU, form.HU);
			form.KF = this.R.L;
			// KF feeds the 0.575 factor; RU uses the same 0.105/0.013 rates as DZZ/TZZ.
			form.RU = this.TFK(0.105, 0.013, true);
			form.AF = this.FLZ(form.KF, 0.575);
			form.MF = form.RU + form.AF;
			form.UF = this.ULZ(form.WG, form.MF);
			if (this.EGZ(this.CGZ(this.P.DM.T691, this.P.DM.T691.L95Column)))
			{
				form.XF = this.CGZ(this.P.DM.T691, this.P.DM.T691.L117Column);
			}
			else
			{
				form.XF = 0.0;
			}
			form.GF = this.FLZ(form.XF, 0.575);
			form.QF = form.UF + form.GF;
			// JF applies 0.1 to what ULZ yields from QF and surtaxThreshold (12500), and is added
			// on top of QF.
			form.JF = this.FLZ(this.ULZ(form.QF, this.surtaxThreshold), 0.1);
			form.WF = form.QF + form.JF;
			// DF is rewritten in order: cleared with a one-time message when QLZ is false, taken
			// from NWZ's P428 under P.AA, and finally zeroed under P.EK, which wins over both.
			if (this.EGZ(form.DF) && !this.QLZ)
			{
				form.DF = 0.0;
				if (this.SX.Equals(YNM.K(25737)))
				{
					this.P.BX(LZM.K, NZM.NotMarriedField, YNM.K(465781), YNM.K(33296));
					this.SX = "";
				}
			}
			if (this.P.AA)
			{
				form.DF = this.NWZ.AF(this.NWZ.DM.P428, YNM.K(30443));
			}
			if (this.P.EK)
			{
				form.DF = 0.0;
			}
			form.IF = this.ULZ(form.WF, form.DF);
			// LZ.T is built from this chain and later becomes AX.
			this.LZ.L = this.ULZ(this.DWZ, this.SZ.IK);
			this.LZ.N = this.AZ.VK;
			this.LZ.B = this.LZ.L + this.LZ.N;
			this.LZ.W = this.AZ.RZ;
			this.LZ.D = this.ULZ(this.LZ.B, this.LZ.W);
			this.LZ.K = this.ULZ(this.S.NK, this.UTZ);
			this.LZ.A = this.S.P;
			this.LZ.M = this.LZ.K + this.LZ.A;
			this.LZ.U = this.UZ.P;
			this.LZ.Q = this.ULZ(this.LZ.M, this.LZ.U);
			this.LZ.T = this.LZ.D + this.LZ.Q;
			if (this.WGZ() < 19 && !this.EGZ(this.E.HZ) && !this.EGZ(this.JZ.AA))
			{
				this.P.BU(YNM.K(20262), YNM.K(465010), YNM.K(18670));
			}
			// Credits: PF 350 and RF 350 unless P.YK or P.EK; HF 250 when EGZ(E.YZ); SF 350 and VX
			// 250 (for DGZ() of 65 or more) only under LLZ; ZX 300 per young child. E.g. with LLZ,
			// age 65 and one child: 350 + 350 + 250 + 300 = 1250.
			if (this.WLZ(form, YNM.K(465010)))
			{
				bool noCredit = this.P.YK || this.P.EK;
				if (!noCredit)
				{
					form.PF = 350.0;
				}
				else
				{
					form.PF = 0.0;
				}
				form.HF = (this.EGZ(this.E.YZ) ? 250.0 : 0.0);
				if (this.LLZ)
				{
					if (this.WLZ(this.SZ, YNM.K(465410)) || noCredit)
					{
						form.SF = 0.0;
					}
					else
					{
						form.SF = 350.0;
					}
					form.VX = ((this.DGZ() >= 65) ? 250.0 : 0.0);
				}
				else
				{
					form.SF = 0.0;
					form.VX = 0.0;
				}
				if (this.EGZ(form.AA) && this.ZQZ(form.SF))
				{
					if (!noCredit)
					{
						form.RF = 350.0;
					}
					else
					{
						form.RF = 0.0;
					}
				}
				else
				{
					form.RF = 0.0;
				}
				form.CF = 0;
				int youngChildren = this.IKZ;
				if (youngChildren >= 0)
				{
					form.CF = youngChildren;
				}
				else
				{
					if (this.P.AA)
					{
						form.CF = 0;
					}
				}
				if (this.P.EK)
				{
					form.CF = 0;
				}
				form.ZX = (double)form.CF * 300.0;
				form.KX = form.PF + form.HF + form.SF + form.VX + form.RF + form.ZX;
			}
			else
			{
				form.ZX = (form.KX = 0.0);
				form.VX = 0.0;
				form.HF = 0.0;
				form.RF = 0.0;
				form.PF = (form.SF = 0.0);
				form.CF = 0;
			}
			// The 20000 limit and 0.05 factor give XX, which ULZ sets against the credit total KX.
			form.AX = this.LZ.T;
			form.UX = 20000.0;
			form.FX = this.ULZ(form.AX, form.UX);
			form.XX = this.FLZ(form.FX, 0.05);
			form.QX = this.ULZ(form.KX, form.XX);
			form.NX = this.ULZ(form.IF, form.QX);
			form.WX = this.QZ.VA;
			form.BX = form.NX;
			form.DX = this.ULZ(form.BX, form.WX);
			// YIZ receives DX computed before JX; JX is read from T2209 only afterwards, and BX
			// and DX are then recomputed with it.
			this.YIZ(form.DX);
			form.JX = this.HQM.Z(this.CWZ.T2209, this.CWZ.T2209.LP5Column);
			form.BX = this.ULZ(form.NX, form.JX);
			form.DX = this.ULZ(form.BX, form.WX);
			// SX combines TX and CX, capped at 7000, before it is set against DX.
			form.SX = form.TX + form.CX;
			if (form.SX > 7000.0)
			{
				form.SX = 7000.0;
			}
			form.IX = this.ULZ(form.DX, form.SX);
			this.EBZ();
			form.OX = this.ULZ(form.QX, form.WF);
			this.NDZ();
		}
		/// <summary>
		/// Sums, over dependants with JK() false, an 8-character M and VM() false, whose first four
		/// digits are within 18 of the hard-coded year, each AZ capped at 500; e.g. 300 and 800
		/// give 800. Convert.ToInt32 throws on non-digit prefixes.
		/// </summary>
		private double UUK()
		{
			double total = 0.0;
			foreach (LQA dependant in ((IEnumerable)this.P.DM.Dependant.Rows))
			{
				if (dependant.JK())
				{
					continue;
				}
				if (dependant.M.Length == 8 && 2022 - System.Convert.ToInt32(dependant.M.Substring(0, 4)) <= 18 && !dependant.VM())
				{
					if (dependant.AZ <= 500.0)
					{
						total += dependant.AZ;
					}
					else
					{
						total += 500.0;
					}
				}
			}
			return total;
		}
		/// <summary>
		/// Counts dependants under the same age test that satisfy EK() or have an empty B, and
		/// whose U/Q names are not both equal to the FS5 first and last name.
		/// </summary>
		protected override int IKZ
		{
			get
			{
				int count = 0;
				string firstName = this.P.XF(this.P.DM.FS5, this.P.DM.FS5.L305FNColumn);
				string lastName = this.P.XF(this.P.DM.FS5, this.P.DM.FS5.L305LNColumn);
				foreach (LQA dependant in ((IEnumerable)this.P.DM.Dependant.Rows))
				{
					if (!dependant.JK())
					{
						if (dependant.M.Length == 8)
						{
							int birthYear = System.Convert.ToInt32(dependant.M.Substring(0, 4));
							if (2022 - birthYear <= 18)
							{
								if (dependant.EK() || dependant.B.Length == 0)
								{
									if (!dependant.U.Equals(firstName) || !dependant.Q.Equals(lastName))
									{
										count++;
									}
								}
							}
						}
					}
				}
				return count;
			}
		}
		/// <summary>
		/// For the two watched keys, SAZ runs first; under P.AA a change on the 9320 key sets the
		/// NWZ P479 check and, when checked, zeroes XA and Line14_1. Base LKZ is then called with a
		/// fixed key rather than V.
		/// </summary>
		public override bool LKZ(string V, string Z, int K)
		{
			if (V == YNM.K(6543) || V == YNM.K(32949))
			{
				this.SAZ();
				if (this.P.AA && Z.Equals(YNM.K(9320)))
				{
					bool previousFlag = this.P.MU;
					this.P.MU = true;
					if (this.WLZ(this.LZ, YNM.K(9320)))
					{
						this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, YNM.K(1102));
						if (this.JZ.XA != 0)
						{
							this.JZ.XA = 0;
						}
						this.NWZ.BU(this.NWZ.DM.P428, this.CWZ.P428.Line14_1Column, 0);
					}
					else
					{
						this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, YNM.K(3688));
					}
					this.P.MU = previousFlag;
				}
				return base.LKZ(YNM.K(20262));
			}
			return base.LKZ(V);
		}
	}
}
