/*
 * Fills and checks worksheet rows (P428, P479, T1231, BCT1014, BCT1014_1, BCT1014_2 and PWS_EXT)
 * for the row picked by C, reading the owner's data tables and members inherited from RGM. OAZ is
 * the main pass: it works out bracket tax, credits and totals on the P428 row, then calls
 * ApplyTaxReduction (which runs CalculateSchedule1231), EBZ, SAZ and NDZ in that order. SAZ
 * computes the P479 lines and calls CalculateSchedule1014, whose total lands in LZ.NK. LKZ reruns
 * the matching part when a code arrives, and CR and GVZ gather validation messages into YZM lists.
 * BKZ clears stored values before ZDZ runs.
 */
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;

namespace A
{
	public class VKM : RGM
	{
		/// <summary>
		/// Seeds the inherited CS, QZ, SS and HS values and the RS, UH, FH, XH and GH fields that
		/// later calculations read. RS, FH and QZ.PZ share 4946, and GH is derived as 8477 + 4946 =
		/// 13423, the same figure placed in QZ.VK.
		/// </summary>
		public VKM(GLM owner, int index) : base(owner, index)
		{
			this.CS.V = 1150.0;
			this.CS.Z = 500.0;
			this.CS.K = 0.0;
			this.CS.A = 0.75;
			this.CS.M = 0.0;
			this.CS.U = 100.0;
			this.CS.Q = 0.5;
			this.CS.L = 75.0;
			this.CS.N = 550.0;
			this.CS.B = 0.3333;
			this.CS.W = 300.0;
			this.QZ.L = 0.15;
			this.RS = 4946.0;
			this.QZ.OZ = 8477.0;
			this.QZ.PZ = 4946.0;
			this.QZ.CZ = 2871.0;
			this.QZ.VK = 13423.0;
			this.UH = 8477.0;
			this.FH = 4946.0;
			this.XH = 2871.0;
			this.GH = this.UH + this.FH;
			this.QZ.HK = 2350.0;
			this.QZ.EK = 100000000.0;
			this.SS.V = VKM.AgeAmount;
			this.SS.Z = 1000.0;
			this.HS.V = 0.0;
			this.HS.Z = 0.0;
			this.HS.K = 5000.0;
			this.NH.K = "";
		}
		/// <summary>
		/// Blanks the JZ and LZ values and WKZ, then zeroes the PS2 row before running ZDZ.
		/// </summary>
		public override void BKZ()
		{
			this.JZ.YA = "";
			this.JZ.GA = "";
			this.JZ.QA = "";
			this.JZ.NA = "";
			this.JZ.DX = 0.0;
			this.JZ.TX = 0.0;
			this.JZ.LU = 0.0;
			this.LZ.VK = 0.0;
			this.LZ.KK = 0.0;
			this.LZ.AK = 0.0;
			this.LZ.GK = 0.0;
			this.LZ.QK = 0.0;
			this.LZ.EK = 0.0;
			this.LZ.OA = 0.0;
			this.LZ.C = "";
			this.LZ.S = "";
			this.LZ.E = "";
			this.LZ.R = "";
			this.LZ.TF = 0;
			this.LZ.DF = 0;
			this.LZ.WF = 0;
			this.WKZ = 0.0;
			BJA observation = this.P.DM.PS2.Rows[this.C] as BJA;
			// With no PS2 row at index C the method returns at this point, so ZDZ is skipped as
			// well.
			if (observation == null)
			{
				return;
			}
			observation.B = 0.0;
			observation.L = 0.0;
			observation.U = 0.0;
			observation.M = 0.0;
			observation.A = 0.0;
			observation.K = 0.0;
			observation.D = 0.0;
			observation.W = 0.0;
			observation.Q = 0.0;
			this.ZDZ();
		}
		protected override double HAZ
		{
			get
			{
				return VKM.AgeAmount;
			}
		}
		protected override double EAZ
		{
			get
			{
				return VKM.AgeAmountThreshold;
			}
		}
		protected override double RAZ
		{
			get
			{
				return VKM.EligibleDependantBase;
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
				return 0.0;
			}
		}
		protected override double KMZ
		{
			get
			{
				return VKM.CaregiverAmountBase;
			}
		}
		protected override bool LVZ
		{
			get
			{
				// True when WLZ reports the LZ row against the given key; the key's meaning is not
				// visible here.
				return this.WLZ(this.LZ, YNM.K(464767));
			}
		}
		public override void QKZ(bool selected)
		{
			// LZ.P gets the K(1102) code only when selected is true and neither P.YK nor P.EK is
			// set; otherwise it gets the K(3688) code.
			this.LZ.P = ((selected && !this.P.YK && !this.P.EK) ? YNM.K(1102) : YNM.K(3688));
		}
		public override double WKZ
		{
			get
			{
				return this.JZ.YM;
			}
			set
			{
				this.JZ.YM = value;
			}
		}
		protected override bool GMZ
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Returns the marginal percentage for JZ.K added to the base result. Each JZ threshold (T,
		/// VZ, XZ, DZ, CZ, ZK) closes a band, and anything above ZK gets 20.5. For example, K
		/// between T and VZ yields 7.7 + base. The "&gt; lower" half of each test only restates the
		/// branch before it.
		/// </summary>
		protected override double QZZ(double amount)
		{
			double baseValue = base.QZZ(amount);
			double rate = 0.0;
			if (this.JZ.K <= this.JZ.T)
			{
				rate = 5.06;
			}
			else if (this.JZ.K <= this.JZ.VZ && this.JZ.K > this.JZ.T)
			{
				rate = 7.7;
			}
			else if (this.JZ.K <= this.JZ.XZ && this.JZ.K > this.JZ.VZ)
			{
				rate = 10.5;
			}
			else if (this.JZ.K <= this.JZ.DZ && this.JZ.K > this.JZ.XZ)
			{
				rate = 12.29;
			}
			else if (this.JZ.K <= this.JZ.CZ && this.JZ.K > this.JZ.DZ)
			{
				rate = 14.7;
			}
			else if (this.JZ.K <= this.JZ.ZK && this.JZ.K > this.JZ.CZ)
			{
				rate = 16.8;
			}
			else
			{
				rate = 20.5;
			}
			return rate + baseValue;
		}
		public override string TVZ
		{
			get
			{
				return YNM.K(1015);
			}
		}
		protected override string DVZ
		{
			get
			{
				return YNM.K(464774);
			}
		}
		protected override double QAZ
		{
			get
			{
				return this.JZ.AG;
			}
		}
		protected override double T1206LineCol2
		{
			get
			{
				return 0.205;
			}
		}
		protected override double BZZ
		{
			get
			{
				return 0.0506;
			}
		}
		protected override double WZZ
		{
			set
			{
				this.JZ.YU = value;
			}
		}
		protected override double DZZ
		{
			get
			{
				return 0.12;
			}
		}
		protected override double TZZ
		{
			get
			{
				return 0.0196;
			}
		}
		protected override double IZZ
		{
			get
			{
				return this.JZ.QF;
			}
		}
		protected override double YZZ
		{
			get
			{
				return this.JZ.CX;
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
				// The BZ.WM value is passed on only when P.AA is set; otherwise 0.
				if (this.P.AA)
				{
					return this.BZ.WM;
				}
				return 0.0;
			}
		}
		protected override double PAZ
		{
			get
			{
				return ANM.Z;
			}
		}
		protected override double SKZ
		{
			get
			{
				return 53.5;
			}
		}
		protected override double PKZ()
		{
			return 0.0;
		}
		protected override double LAZ()
		{
			return HQM.Z(this.NWZ.DM.P428, CWZ.P428.Line10Column);
		}
		protected override double NAZ()
		{
			return HQM.Z(this.NWZ.DM.P428, CWZ.P428.Line19Column);
		}
		protected override double WAZ()
		{
			return this.BZ.IU;
		}
		protected override double JAZ()
		{
			// Above the first threshold, the amount is rebuilt from BZ.IU with the factor
			// 19.76284584980237, which equals 1 / 0.0506 (the lowest rate, as in BZZ), and RZ.WZ
			// is then added. At or below it, RZ.JZ is used directly.
			double jz = this.RZ.JZ;
			if (jz > this.JZ.T)
			{
				return this.FLZ(this.BZ.IU, 19.76284584980237) + this.RZ.WZ;
			}
			return jz + this.RZ.WZ;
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
			return this.BZ.IM;
		}
		protected override double IAZ()
		{
			return this.JZ.JG;
		}
		public override void JKZ(bool selected)
		{
			this.LZ.O = ((selected && !this.P.YK && !this.P.EK) ? YNM.K(1102) : YNM.K(3688));
		}
		/// <summary>
		/// Builds the BCNoSaleTaxCheck notice when LZ is empty or its P differs from the K(1102)
		/// code. When P.AA is set, the notice is added only if the pst column of the XA return's
		/// P479 row also fails to start with that code.
		/// </summary>
		protected override YZM QVZ
		{
			get
			{
				YZM ezm = new YZM();
				if (this.P.AA)
				{
					if (this.LZ.MG() || !this.LZ.P.Equals(YNM.K(1102)))
					{
						if (!HQM.K(this.P.XA.DM.P479, CWZ.P479.pstColumn).StartsWith(YNM.K(1102)))
						{
							ezm.Add(BZM.L(NZM.BCNoSaleTaxCheck));
						}
					}
				}
				if (!this.P.AA && (this.LZ.MG() || !this.LZ.P.Equals(YNM.K(1102))))
				{
					ezm.Add(BZM.L(NZM.BCNoSaleTaxCheck));
				}
				return ezm;
			}
		}
		private void ValidateT1014Part1(StringCollection errors)
		{
			// Raises the message when the T1014 part 1 value passes EGZ while TQZ is false.
			if (this.EGZ(this.CGZ(YNM.K(32562), YNM.K(5091))) && !this.TQZ)
			{
				errors.Add(BZM.N(NZM.T1014_1NeedSelEmpl, YNM.K(464801)));
			}
		}
		private void ValidateT1014Part2(StringCollection errors)
		{
			if (this.EGZ(this.CGZ(YNM.K(32581), YNM.K(5091))) && !this.TQZ)
			{
				errors.Add(BZM.N(NZM.T1014_1NeedSelEmpl, YNM.K(464816)));
			}
		}
		/// <summary>
		/// Cross-checks P479 entries. The QK/GK pair goes through GQZ, and JK and BK may not both
		/// pass EGZ. VK requires DF to be present with exactly nine digits: 12345678 has eight and
		/// is rejected. A DF above zero with no VK is also rejected. KK and TF follow the same
		/// rules.
		/// </summary>
		private void ValidateForm479(StringCollection errors)
		{
			if (this.GQZ(this.LZ.QK, this.LZ.GK))
			{
				errors.Add(BZM.L(NZM.ERROR_56));
			}
			if (this.EGZ(this.LZ.JK) && this.EGZ(this.LZ.BK))
			{
				errors.Add(BZM.L(NZM.L6055_L6063));
			}
			if (this.EGZ(this.LZ.VK))
			{
				if (this.LZ.YO() || this.LZ.DF.ToString().Length != 9)
				{
					errors.Add(BZM.B(NZM.BC479_F6049X_Error, YNM.K(464831), YNM.K(464842)));
				}
			}
			if (!this.LZ.YO() && this.LZ.DF > 0)
			{
				if (this.ZQZ(this.LZ.VK))
				{
					errors.Add(BZM.B(NZM.BC479_F6049X_Error, YNM.K(464842), YNM.K(464831)));
				}
			}
			if (this.EGZ(this.LZ.KK))
			{
				if (this.LZ.PO() || this.LZ.TF.ToString().Length != 9)
				{
					errors.Add(BZM.B(NZM.BC479_F6049X_Error, YNM.K(464853), YNM.K(464864)));
				}
			}
			if (!this.LZ.PO() && this.LZ.TF > 0)
			{
				if (this.ZQZ(this.LZ.KK))
				{
					errors.Add(BZM.B(NZM.BC479_F6049X_Error, YNM.K(464864), YNM.K(464853)));
				}
			}
		}
		/// <summary>
		/// Runs only the check that matches the code; an unmatched code returns an empty list.
		/// </summary>
		protected override YZM CR(string code)
		{
			YZM ezm = new YZM();
			if (code == YNM.K(464875))
			{
				this.ValidateForm479(ezm);
			}
			else if (code == YNM.K(32562))
			{
				this.ValidateT1014Part1(ezm);
			}
			else if (code == YNM.K(32581))
			{
				this.ValidateT1014Part2(ezm);
			}
			return ezm;
		}
		protected override YZM GVZ
		{
			get
			{
				// Starts from the base class messages, then adds all three local checks plus the
				// answer-pair rules that follow.
				YZM ezm = base.GVZ;
				this.ValidateT1014Part1(ezm);
				this.ValidateT1014Part2(ezm);
				this.ValidateForm479(ezm);
				string tlichoAnswer = this.SGZ(YNM.K(1020), YNM.K(1037));
				string tlichoFollowUp = this.SGZ(YNM.K(1020), YNM.K(1087));
				// Each answer pair accepts only the K(619) or K(696) codes. A K(619) first answer
				// needs a valid follow-up, and a K(696) first answer with a K(619) follow-up is
				// flagged.
				if (!tlichoAnswer.Equals(YNM.K(619)) && !tlichoAnswer.Equals(YNM.K(696)))
				{
					ezm.Add(BZM.L(NZM.BC_NT_Tlicho_Empty));
				}
				else if (tlichoAnswer.Equals(YNM.K(619)))
				{
					if (!tlichoFollowUp.Equals(YNM.K(619)) && !tlichoFollowUp.Equals(YNM.K(696)))
					{
						ezm.Add(BZM.L(NZM.BC_Tlicho2_Error1));
					}
				}
				else if (tlichoAnswer.Equals(YNM.K(696)) && tlichoFollowUp.Equals(YNM.K(619)))
				{
					ezm.Add(BZM.L(NZM.BC_Tlicho2_Error2));
				}
				// Empty SZ fields become "", which fails both accepted codes and so triggers
				// BC_tsaw_Error1.
				string tsawAnswer = this.SZ.IW() ? "" : this.SZ.RM;
				string tsawFollowUp = this.SZ.OW() ? "" : this.SZ.VU;
				if (!tsawAnswer.Equals(YNM.K(619)) && !tsawAnswer.Equals(YNM.K(696)))
				{
					ezm.Add(BZM.L(NZM.BC_tsaw_Error1));
				}
				else if (tsawAnswer.Equals(YNM.K(619)))
				{
					if (!tsawFollowUp.Equals(YNM.K(619)) && !tsawFollowUp.Equals(YNM.K(696)))
					{
						ezm.Add(BZM.L(NZM.BC_tsaw_Error1));
					}
				}
				else if (tsawAnswer.Equals(YNM.K(696)) && tsawFollowUp.Equals(YNM.K(619)))
				{
					ezm.Add(BZM.L(NZM.BC_tsaw_Error2));
				}
				// Both first answers equal to K(619) at once is reported as its own error.
				if (tlichoAnswer.Equals(YNM.K(619)))
				{
					if (tsawAnswer.Equals(YNM.K(619)))
					{
						ezm.Add(BZM.L(NZM.BC_Tlicho_tsaw_YesError));
					}
				}
				if (this.JZ.LU > this.CGZ(YNM.K(5859), YNM.K(5901)))
				{
					ezm.Add(BZM.N(NZM.F5898F340, YNM.K(32525)));
				}
				// exempt requires QLZ, a non-empty AZ.MK and an MK matching the K(868) code.
				// Without it, an LU entry that passes EGZ together with a ZQZ UZ.ZK raises
				// F5898F141.
				bool exempt = this.QLZ && !this.AZ.MX() && this.AZ.MK.Equals(YNM.K(868));
				if (this.EGZ(this.JZ.LU) && this.ZQZ(this.UZ.ZK) && !exempt)
				{
					ezm.Add(BZM.N(NZM.F5898F141, YNM.K(32525)));
				}
				this.WFK(ezm);
				return ezm;
			}
		}
		protected override double YAZ
		{
			get
			{
				// Mirrors JAZ, using KZ and JZ.IU in place of RZ and BZ.IU.
				if (this.KZ.JZ > this.JZ.T)
				{
					return this.FLZ(this.JZ.IU, 19.76284584980237) + this.KZ.WZ;
				}
				return this.KZ.JZ + this.KZ.WZ;
			}
		}
		/// <summary>
		/// Returns 0 when QLZ is false or the FS5 U value passes ZQZ. Otherwise the amount is taken
		/// from KMZ: bankrupt returns take it as is, and others combine it with proration only when
		/// GDZ is set. ULZ with AZ.EZ follows, the result is capped at RS (4946 from the
		/// constructor), then ULZ with JZ.KA and FLZ with factor are applied.
		/// </summary>
		private double CalculateDependantCredit(bool bankrupt, double factor, double proration)
		{
			RQA observation = this.P.DM.FS5.Rows[this.C] as RQA;
			if (!this.QLZ)
			{
				return 0.0;
			}
			if (this.ZQZ(observation.U))
			{
				return 0.0;
			}
			double amount;
			if (bankrupt)
			{
				amount = this.KMZ;
			}
			else
			{
				amount = this.FLZ(this.KMZ, this.GDZ ? proration : 1.0);
			}
			double credit = this.ULZ(amount, this.AZ.EZ);
			if (credit > this.RS)
			{
				credit = this.RS;
			}
			return this.FLZ(this.ULZ(credit, this.JZ.KA), factor);
		}
		/// <summary>
		/// Main P428 calculation. Every later total depends on the bracket tax in IU, the credit
		/// sums and the PWS_EXT result, so the steps must keep this order.
		/// </summary>
		protected override void OAZ()
		{
			double left = 0.0;
			SNA observation = this.P.DM.P428.Rows[this.C] as SNA;
			if (observation == null)
			{
				return;
			}
			// Fixed band limits and cumulative bases. Each base equals the one before plus that
			// band's width times its rate: 43070 × 0.0506 ≈ 2179.34, and 2179.34 + 43071 × 0.077 ≈
			// 5495.81.
			this.IFK();
			observation.T = 43070.0;
			observation.VZ = 86141.0;
			observation.XZ = 98901.0;
			observation.DZ = 120094.0;
			observation.CZ = 162832.0;
			observation.ZK = 227091.0;
			observation.C = 2179.34;
			observation.MZ = 5495.81;
			observation.LZ = 6835.61;
			observation.YZ = 9440.23;
			observation.EZ = 15722.71;
			observation.MK = 26518.23;
			bool bankrupt = this.P.EK;
			// factor differs from 1 only for bankrupt returns, where it takes FDZ.
			double factor = 1.0;
			if (bankrupt)
			{
				factor = this.FDZ;
			}
			double proration = this.XDZ;
			observation.CK = this.FLZ(VKM.BasicPersonalAmount, proration);
			observation.K = this.KZ.JZ;
			// Only the band holding K is filled in. For K = 50000 the second branch runs: D =
			// 50000 and O = 50000 − 43070 = 6930, which goes through FLZ with 0.077 and is added
			// to the base C of 2179.34 to give IU.
			if (observation.K <= observation.T)
			{
				observation.M = observation.K;
				observation.Q = observation.M - observation.U;
				observation.L = this.FLZ(observation.Q, 0.0506);
				observation.B = observation.L + observation.N;
				observation.IU = observation.B;
			}
			else if (observation.K <= observation.VZ && observation.K > observation.T)
			{
				observation.D = observation.K;
				observation.O = observation.D - observation.T;
				observation.P = this.FLZ(observation.O, 0.077);
				observation.S = observation.P + observation.C;
				observation.IU = observation.S;
			}
			else if (observation.K <= observation.XZ && observation.K > observation.VZ)
			{
				observation.R = observation.K;
				observation.KZ = observation.R - observation.VZ;
				observation.AZ = this.FLZ(observation.KZ, 0.105);
				observation.UZ = observation.AZ + observation.MZ;
				observation.IU = observation.UZ;
			}
			else if (observation.K <= observation.DZ && observation.K > observation.XZ)
			{
				observation.FZ = observation.K;
				observation.GZ = observation.FZ - observation.XZ;
				observation.QZ = this.FLZ(observation.GZ, 0.1229);
				observation.JZ = observation.QZ + observation.LZ;
				observation.IU = observation.JZ;
			}
			else if (observation.K <= observation.CZ && observation.K > observation.DZ)
			{
				observation.WZ = observation.K;
				observation.TZ = observation.WZ - observation.DZ;
				observation.IZ = this.FLZ(observation.TZ, 0.147);
				observation.OZ = observation.IZ + observation.YZ;
				observation.IU = observation.OZ;
			}
			else if (observation.K <= observation.ZK && observation.K > observation.CZ)
			{
				observation.PZ = observation.K;
				observation.SZ = observation.PZ - observation.CZ;
				observation.HZ = this.FLZ(observation.SZ, 0.168);
				observation.RZ = observation.HZ + observation.EZ;
				observation.IU = observation.RZ;
			}
			else
			{
				observation.VK = observation.K;
				observation.KK = observation.VK - observation.ZK;
				observation.AK = this.FLZ(observation.KK, 0.205);
				observation.UK = observation.AK + observation.MK;
				observation.IU = observation.UK;
			}
			observation.HK = this.QZ.B;
			// Bankrupt returns take the full base here and apply proration only after the cap
			// below.
			if (!bankrupt)
			{
				observation.EK = this.FLZ(VKM.SpouseAmountBase, proration);
			}
			else
			{
				observation.EK = VKM.SpouseAmountBase;
			}
			if (this.QLZ)
			{
				observation.RK = this.E.CZ;
				left = this.ULZ(observation.EK, observation.RK);
				// KA is limited to SpouseAmountMaximum and cleared when ZX is false.
				observation.KA = ((left > VKM.SpouseAmountMaximum) ? VKM.SpouseAmountMaximum : left);
				if (bankrupt)
				{
					observation.KA = this.FLZ(observation.KA, proration);
				}
				if (!this.ZX)
				{
					observation.KA = 0.0;
				}
			}
			else
			{
				observation.KA = (observation.RK = 0.0);
			}
			left = this.QZ.O;
			// AA is the lesser of QZ.O and the prorated maximum. Afterwards only one of AA and KA
			// stays: KA is cleared when AA is larger and E.HZ exceeds E.PZ, and AA is cleared in
			// every other case.
			double right = this.FLZ(VKM.EligibleDependantMaximum, proration);
			observation.AA = ((left > right) ? right : left);
			if (observation.AA > observation.KA && this.E.HZ > this.E.PZ)
			{
				observation.KA = 0.0;
			}
			else
			{
				observation.AA = 0.0;
			}
			observation.FM = this.E.UK;
			observation.XM = this.E.XK;
			observation.GM = this.E.QK;
			observation.QM = this.E.RK;
			observation.IA = this.E.CK;
			// QM is capped at SS.Z, which the constructor sets to 1000.
			if (observation.QM > this.SS.Z)
			{
				observation.QM = this.SS.Z;
			}
			// When LM is not WLZ-flagged, it is reset to QZ.IZ plus the dependant credit unless
			// AQZ accepts the current value. When flagged, it is only lowered if it exceeds that
			// sum and P.WM is false.
			double right2 = this.CalculateDependantCredit(bankrupt, factor, proration);
			if (!this.WLZ(observation, YNM.K(464729)))
			{
				if (!this.AQZ(observation.LM, this.QZ.IZ + right2))
				{
					observation.LM = this.QZ.IZ + right2;
				}
			}
			else if (observation.LM > this.QZ.IZ + right2 && !this.P.WM)
			{
				observation.LM = this.QZ.IZ + right2;
			}
			// JM depends on age from WGZ. Under 18 it takes QZ.EZ, otherwise it takes QZ.OZ when
			// E.VA is positive, and otherwise 0; FDZ is applied afterwards in every case.
			if (this.WGZ() < 18)
			{
				observation.JM = this.QZ.EZ;
			}
			else if (this.E.VA > 0.0)
			{
				observation.JM = this.QZ.OZ;
			}
			else
			{
				observation.JM = 0.0;
			}
			observation.JM = this.FLZ(observation.JM, this.FDZ);
			if (observation.SW() || !this.WLZ(observation.NA))
			{
				observation.WM = this.QH;
			}
			observation.TM = this.E.FA;
			observation.IM = this.PZ.AZ;
			observation.PM = this.FLZ(this.OZ.P, this.P.EK ? proration : 1.0);
			observation.CM = this.E.IA;
			// A negative UZ.QZ is subtracted here, which adds its magnitude to S.GK. KU is then
			// capped at QZ.HK (2350 from the constructor).
			left = this.S.GK;
			if (this.UZ.QZ < 0.0)
			{
				left -= this.UZ.QZ;
			}
			observation.VU = left;
			observation.KU = this.FLZ(left, 0.03);
			observation.SM = ((observation.KU > this.QZ.HK) ? this.QZ.HK : observation.KU);
			observation.HM = this.ULZ(observation.CM, observation.SM);
			observation.EM = this.QZ.CK;
			observation.RM = observation.HM + observation.EM;
			// Running totals build on one another: XG and GG form QG, QM is added for NG, JM and
			// WM for JG, the next items for BG, and RM plus RWZ for ZU.
			observation.XG = observation.CK + observation.HK + observation.KA + observation.AA + observation.LM;
			observation.GG = observation.FM + observation.XM + observation.GM + this.E.NK + this.E.JK + this.E.WK + observation.IA;
			observation.QG = observation.XG + observation.GG;
			observation.NG = observation.QG + observation.QM;
			observation.JG = observation.NG + observation.JM + observation.WM;
			observation.BG = observation.JG + observation.TM + observation.IM + observation.AM + observation.PM;
			observation.ZU = observation.BG + observation.RM + this.RWZ;
			observation.MU = this.FLZ(observation.ZU, 0.0506);
			DJA observation2 = this.P.DM.PWS_EXT.Rows[this.C] as DJA;
			QIA observation3 = this.P.DM.UserSchedule9.Rows[this.C] as QIA;
			// At most 200 of the schedule value goes to A, with the remainder in M. N is M capped
			// at the L result, and 227091 matches the top band limit ZK. N, the rest of M and A
			// are combined with 0.205, 0.168 and 0.0506 respectively, and their sum becomes BU.
			observation2.K = (observation2.A = observation3.WZ);
			if (observation2.A > 200.0)
			{
				observation2.A = 200.0;
			}
			observation2.M = observation2.K - observation2.A;
			observation2.U = this.KZ.JZ;
			observation2.Q = 227091.0;
			observation2.L = this.ULZ(observation2.U, observation2.Q);
			observation2.N = observation2.M;
			if (observation2.N > observation2.L)
			{
				observation2.N = observation2.L;
			}
			observation2.B = this.FLZ(observation2.N, 0.205);
			observation2.W = observation2.M;
			observation2.D = observation2.N;
			observation2.T = this.ULZ(observation2.W, observation2.D);
			observation2.O = this.FLZ(observation2.T, 0.168);
			observation2.P = observation2.A;
			observation2.C = this.FLZ(observation2.P, 0.0506);
			observation2.S = observation2.B + observation2.O + observation2.C;
			observation.BU = observation2.S;
			observation.WG = observation.MU + observation.BU;
			observation.WU = this.FLZ(observation.LU, 0.25);
			observation.DU = observation.WG + observation.WU;
			observation.OU = observation.IU + observation.YU;
			observation.CU = observation.DU;
			observation.HU = this.TFK(0.12, 0.0196, true);
			observation.EU = this.R.L;
			observation.ZF = this.FLZ(observation.EU, 0.337);
			observation.SX = observation.IU - observation.CU - observation.HU;
			observation.HX = this.E.A - this.E.CM - this.R.U;
			observation.YX = this.R.Q;
			// The HX > 0 test keeps the ratio from dividing by zero or by a negative base;
			// otherwise RU is 0.
			if (observation.HX > 0.0)
			{
				observation.RU = observation.SX / observation.HX * observation.YX;
			}
			else
			{
				observation.RU = 0.0;
			}
			observation.AF = observation.CU + observation.HU + observation.RU + observation.ZF;
			left = observation.OU - observation.AF;
			// MF is OU minus AF, floored at 0.
			observation.MF = ((left > 0.0) ? left : 0.0);
			// FF is filled from T691 only when its L95 value passes EGZ.
			if (this.EGZ(HQM.Z(this.P.DM.T691, this.P.DM.T691.L95Column)))
			{
				observation.FF = this.ULZ(HQM.Z(this.P.DM.T691, this.P.DM.T691.L108Column), HQM.Z(this.P.DM.T691, this.P.DM.T691.L111Column));
			}
			else
			{
				observation.FF = 0.0;
			}
			observation.UF = this.FLZ(observation.FF, 0.337);
			observation.GF = observation.MF + observation.UF;
			// YIZ receives MF before the reduction step, and EBZ, SAZ and NDZ run only after
			// ApplyTaxReduction has written the SNA lines.
			this.YIZ(observation.MF);
			observation.QF = HQM.Z(this.P.DM.T2209, this.P.DM.T2209.LP5Column);
			this.ApplyTaxReduction(observation);
			this.EBZ();
			this.SAZ();
			this.NDZ();
		}
		/// <summary>
		/// Chains subtractions through ULZ: QF from GF, then AX, then half of R.VZ, then QZ.VA,
		/// then IX, and finally PX.
		/// </summary>
		private void ApplyTaxReduction(SNA sna)
		{
			sna.JF = this.ULZ(sna.GF, sna.QF);
			sna.SF = this.FLZ(VKM.TaxReductionThreshold, this.XDZ);
			// The reduction applies only when S.NK is below TaxReductionIncomeLimit. It is the
			// prorated base amount less TaxReductionRate applied to income over the prorated
			// threshold. At or above the limit all five lines are zeroed.
			if (this.S.NK < VKM.TaxReductionIncomeLimit)
			{
				sna.IF = this.FLZ(VKM.TaxReductionBaseAmount, this.XDZ);
				sna.PF = this.S.NK;
				sna.RF = this.ULZ(sna.PF, sna.SF);
				sna.KX = this.FLZ(sna.RF, VKM.TaxReductionRate);
				sna.AX = this.ULZ(sna.IF, sna.KX);
			}
			else
			{
				sna.AX = 0.0;
				sna.KX = 0.0;
				sna.RF = 0.0;
				sna.PF = 0.0;
				sna.IF = 0.0;
			}
			sna.FX = this.R.VZ * 0.5;
			sna.UX = this.ULZ(sna.JF, sna.AX);
			sna.XX = this.ULZ(sna.UX, sna.FX);
			sna.BX = this.QZ.VA;
			sna.WX = this.ULZ(sna.XX, sna.BX);
			sna.IX = sna.DX + sna.TX;
			// IX, the sum of DX and TX, is capped at 2000.
			if (sna.IX > 2000.0)
			{
				sna.IX = 2000.0;
			}
			sna.OX = this.ULZ(sna.WX, sna.IX);
			// CalculateSchedule1231 runs before PX is read on the next line.
			this.CalculateSchedule1231();
			sna.CX = this.ULZ(sna.OX, sna.PX);
		}
		private bool CreditLinesSuppressed
		{
			get
			{
				// Returns false only when all of these hold: the three LZ strings are empty or
				// missing, SZ.TZ is not 1, SZ is not WLZ-flagged and P.YK is false. Any failed
				// condition returns true.
				if ((this.LZ.XG() || this.LZ.C.Length == 0) && (this.LZ.QG() || this.LZ.S.Length == 0) && (this.LZ.JG() || this.LZ.E.Length == 0) && this.SZ.TZ != 1 && !this.WLZ(this.SZ, YNM.K(9268)))
				{
					return this.P.YK;
				}
				return true;
			}
		}
		/// <summary>
		/// Builds the P479 lines and hands the final YK total to VZ.OZ. When P479 is missing,
		/// nothing is written, including the T1014 rows.
		/// </summary>
		protected override void SAZ()
		{
			ENA observation = this.P.DM.P479.Rows[this.C] as ENA;
			MQA observation2 = this.P.DM.BCT1014_1.Rows[this.C] as MQA;
			UQA observation3 = this.P.DM.BCT1014_2.Rows[this.C] as UQA;
			if (observation == null)
			{
				return;
			}
			observation.GZ = this.ULZ(this.S.GK, this.UTZ);
			bool suppressed = false;
			// Lines L through D are filled only when credit lines are not suppressed and SZ.TZ is
			// 0. Otherwise they are zeroed and suppressed is set, which also rules out the 18000
			// threshold below.
			if (!this.CreditLinesSuppressed && this.SZ.TZ == 0)
			{
				observation.L = this.ULZ(this.DWZ, this.SZ.IK);
				observation.N = this.AZ.VK + this.AZ.KK;
				observation.B = observation.L + observation.N;
				observation.W = this.AZ.RZ + this.AZ.ZK;
				observation.D = this.ULZ(observation.B, observation.W);
			}
			else
			{
				suppressed = true;
				observation.L = 0.0;
				observation.N = 0.0;
				observation.B = 0.0;
				observation.W = 0.0;
				observation.D = 0.0;
			}
			observation.K = this.ULZ(this.S.NK, this.UTZ);
			observation.A = this.S.P + this.S.EZ;
			observation.M = observation.K + observation.A;
			observation.U = this.UZ.P + this.UZ.FZ;
			observation.Q = this.ULZ(observation.M, observation.U);
			observation.WZ = observation.D + observation.Q;
			if (this.LLZ && !suppressed)
			{
				observation.DZ = 18000.0;
				observation.YZ = 75.0;
			}
			else
			{
				// Without QLZ, an empty P is set to the K(1102) code.
				if (!this.QLZ)
				{
					if (observation.MG() || observation.P.Equals(""))
					{
						observation.P = YNM.K(1102);
					}
				}
				observation.YZ = 0.0;
				observation.DZ = 15000.0;
			}
			observation.TZ = this.ULZ(observation.WZ, observation.DZ);
			try
			{
				// A deceased (YK) or bankrupt (EK) return with P holding the K(1102) code is
				// switched to K(3688), and a message is raised for each flag that applies.
				if (this.P.YK || this.P.EK)
				{
					if (!observation.MG())
					{
						if (observation.P.Equals(YNM.K(1102)))
						{
							observation.P = YNM.K(3688);
							if (this.P.YK)
							{
								this.P.BX(LZM.K, NZM.DeceasedNoCredits, YNM.K(32536), YNM.K(464886));
							}
							if (this.P.EK)
							{
								this.P.BX(LZM.K, NZM.BankruptNoCredits, YNM.K(32536), YNM.K(464886));
							}
						}
					}
				}
				// When P.AA is set and P holds K(1102), the P479 pst column of the XA return is
				// written with K(3688).
				if (this.P.AA)
				{
					if (!observation.MG())
					{
						if (observation.P.Equals(YNM.K(1102)))
						{
							this.P.XA.BU(this.P.XA.DM.P479, CWZ.P479.pstColumn, 0, YNM.K(3688));
						}
					}
				}
				bool eligible = false;
				if ((observation.MG() && !observation.KG() && observation.O.Equals(YNM.K(1102))) || (!observation.MG() && observation.P.Equals(YNM.K(1102))))
				{
					int age = this.WGZ();
					// Eligibility requires age 14 or older, and also either age 19 or older or
					// QLZ. A 16-year-old qualifies only with QLZ set.
					eligible = (age >= 19 || this.QLZ) && age >= 14;
				}
				if (eligible)
				{
					observation.IZ = 75.0;
					observation.SZ = this.FLZ(observation.TZ, 0.02);
				}
				else
				{
					// Ineligibility clears YZ too, overriding the 75 set above.
					observation.SZ = 0.0;
					observation.IZ = 0.0;
					observation.YZ = 0.0;
				}
			}
			catch (Exception)
			{
				observation.SZ = 0.0;
				observation.IZ = 0.0;
				observation.YZ = 0.0;
			}
			observation.OZ = observation.IZ + observation.YZ;
			double left = observation.OZ - observation.SZ;
			// RZ is IZ + YZ − SZ, floored at 0.
			observation.RZ = ((left > 0.0) ? left : 0.0);
			observation.GZ = this.QMK();
			observation.QZ = this.FLZ(observation.GZ, 0.1);
			observation.HK = observation.RZ + observation.QZ;
			observation.FK = observation.VK + observation.KK + observation.AK;
			// FK is capped at 120000.
			if (observation.FK > 120000.0)
			{
				observation.FK = 120000.0;
			}
			// CalculateSchedule1014 must run before IK, because it writes LZ.NK.
			this.CalculateSchedule1014();
			// Each T1014 part total is stored on its own row and copied into P479 in the same
			// step.
			observation.JK = (observation2.U = observation2.K + observation2.A + observation2.M);
			observation.BK = (observation3.U = observation3.K + observation3.A + observation3.M);
			observation.IK = observation.BK + observation.NK + observation.JK;
			observation.YK = observation.HK + observation.FK + observation.GK + observation.IK;
			this.VZ.OZ = observation.YK;
		}
		/// <summary>
		/// Flagged items add 1000, 1000, 2000 and 2500. With all four set, Q = 2000 and P = 4500. R
		/// and VZ keep Q and P only when E.VA passes EGZ, or when C is WLZ-set on a row where DK is
		/// false. MZ, their sum with KZ, goes through FLZ with 0.5. The grand total LZ is written
		/// to this.LZ.NK.
		/// </summary>
		private void CalculateSchedule1014()
		{
			AQA observation = this.P.DM.BCT1014.Rows[this.C] as AQA;
			if (observation == null)
			{
				return;
			}
			if (this.WLZ(observation, YNM.K(464909)))
			{
				observation.K = 1000.0;
			}
			else
			{
				observation.K = 0.0;
			}
			if (this.WLZ(observation, YNM.K(464922)))
			{
				observation.M = 1000.0;
			}
			else
			{
				observation.M = 0.0;
			}
			observation.Q = observation.K + observation.M;
			if (this.WLZ(observation, YNM.K(464935)))
			{
				observation.N = 2000.0;
			}
			else
			{
				observation.N = 0.0;
			}
			if (this.WLZ(observation, YNM.K(464948)))
			{
				observation.O = 2500.0;
			}
			else
			{
				observation.O = 0.0;
			}
			observation.P = observation.N + observation.O;
			bool eligible = this.EGZ(this.E.VA) || (!observation.DK() && this.WLZ(observation.C));
			if (eligible)
			{
				observation.R = observation.Q;
			}
			else
			{
				observation.R = 0.0;
			}
			if (eligible)
			{
				observation.VZ = observation.P;
			}
			else
			{
				observation.VZ = 0.0;
			}
			observation.MZ = observation.R + observation.VZ + observation.KZ;
			observation.AZ = this.FLZ(observation.MZ, 0.5);
			observation.XZ = observation.Q;
			observation.GZ = observation.P;
			observation.QZ = observation.AZ;
			observation.LZ = observation.XZ + observation.GZ + observation.QZ;
			this.LZ.NK = observation.LZ;
		}
		/// <summary>
		/// Computes A from K × 0.2 and N as Q capped at JZ.OX. B is forced to N when it is not
		/// WLZ-flagged, or when it exceeds N and P.WM is false. P.MU is held true only while B is
		/// assigned and is then restored.
		/// </summary>
		private void CalculateSchedule1231()
		{
			QWA observation = this.P.DM.T1231.Rows[this.C] as QWA;
			if (observation == null)
			{
				return;
			}
			observation.A = observation.K * 0.2;
			observation.M = observation.A;
			observation.Q = observation.M + observation.U;
			observation.L = this.JZ.OX;
			observation.N = observation.Q;
			if (observation.N > observation.L)
			{
				observation.N = observation.L;
			}
			if (!this.WLZ(observation, YNM.K(464963)) || observation.B > observation.N && !this.P.WM)
			{
				bool mu = this.P.MU;
				this.P.MU = true;
				observation.B = observation.N;
				this.P.MU = mu;
			}
			this.JZ.PX = observation.B;
			observation.D = observation.Q;
			observation.T = observation.B;
			observation.O = this.ULZ(observation.D, observation.T);
			observation.E = observation.P + observation.C + observation.S;
			// When P, C and S together exceed O and P.WM is false, all three are zeroed, so R
			// becomes the ULZ result of O and 0.
			if (!this.P.WM && observation.E > observation.O)
			{
				observation.S = 0.0;
				observation.C = 0.0;
				observation.P = 0.0;
			}
			observation.R = this.ULZ(observation.O, observation.E);
		}
		/// <summary>
		/// One code reruns CalculateSchedule1231 and then all of OAZ. Five other codes rerun only
		/// SAZ. Anything else goes to the base class, and true is returned for handled codes.
		/// </summary>
		public override bool LKZ(string code)
		{
			if (code == YNM.K(17667))
			{
				this.CalculateSchedule1231();
				this.OAZ();
				return true;
			}
			if (code == YNM.K(32562) || code == YNM.K(32581) || code == YNM.K(32547) || code == YNM.K(9333) || code == YNM.K(33350))
			{
				this.SAZ();
				return true;
			}
			return base.LKZ(code);
		}
		/// <summary>
		/// Amounts used by the properties and calculations above. The proration factors XDZ and FDZ
		/// are applied where the code calls FLZ on them.
		/// </summary>
		private static double BasicPersonalAmount = 11302.0;
		private static double SpouseAmountBase = 10646.0;
		private static double SpouseAmountMaximum = 9678.0;
		private static double EligibleDependantBase = 10646.0;
		private static double EligibleDependantMaximum = 9678.0;
		private static double AgeAmount = 5069.0;
		private static double AgeAmountThreshold = 37730.0;
		private static double CaregiverAmountBase = 21684.0;
		private static double TaxReductionIncomeLimit = 35659.0;
		private static double TaxReductionBaseAmount = 491.0;
		private static double TaxReductionThreshold = 21867.0;
		private static double TaxReductionRate = 0.0356;
	}
}
