/*
 * Fills one TaxDataRep.SMC row, the one at index K, with a return calculation. The constructor
 * loads fixed numbers into the shared YD, T, ZD, AE and O structures. RP reads form values through
 * XQ and J.QE and writes each step's result into that row or into T. It passes the final value to
 * KY or O.F, then calls OV. IO sends the "p901" action to RP, LO clears the same row and the V
 * values, and the small overrides supply fixed rates or forward V fields.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
namespace A
{
	public sealed class BXC: PR
	{
		private double basicAmount = 16977.0;
		private double spouseAmount = 16977.0;
		private double dependantAmount = 16977.0;
		private double pensionAmountLimit = 1307.0;
		private double medicalThresholdLimit = 2194.0;
		/// <summary>
		/// Sets hard-coded values only; the rest of the calculation reads them later through YD, T,
		/// ZD, AE and O.
		/// </summary>
		public BXC(OBB owner, int index): base(owner, index)
		{
			YD.A = 2300.0;
			YD.B = 1000.0;
			YD.C = 0.0;
			YD.D = 0.75;
			YD.E = 0.0;
			YD.F = 200.0;
			YD.G = 0.5;
			YD.H = 150.0;
			YD.I = 1100.0;
			YD.J = 0.3333;
			YD.K = 600.0;
			T.C = 4731.0;
			T.E = 35217.0;
			T.G = 0.15;
			T.K = 16977.0;
			T.O = 16319.0;
			BE = 9827.0;
			T.BB = 25452.0;
			CE = 9827.0;
			T.HB = 9827.0;
			T.JB = 2680.0;
			T.MB = 13095.0;
			T.NB = 22922.0;
			T.QB = 13095.0;
			T.DC = 2194.0;
			T.EC = 100000000.0;
			ZD.A = 35217.0;
			ZD.B = 4731.0;
			ZD.C = 1307.0;
			AE.A = 198.0;
			AE.B = 660.0;
			AE.C = 5000.0;
			O.DB = 0.0;
		}
		/// <summary>
		/// If there is no TaxDataRep.ANC row at K, the method returns after clearing only the three
		/// V values, so the U fields, MO and BV() are skipped.
		/// </summary>
		public override void LO()
		{
			V.GE = 0.0;
			V.HD = 0.0;
			V.ME = 0.0;
			TaxDataRep.ANC row = SDD.B(J.KD).Rows[K] as TaxDataRep.ANC;
			if (row == null)
			{
				return;
			}
			row.C = 0.0;
			row.D = 0.0;
			row.E = 0.0;
			row.F = 0.0;
			row.H = 0.0;
			row.I = 0.0;
			row.G = 0.0;
			row.J = 0.0;
			row.K = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			MO = 0.0;
			BV();
		}
		public override void HO(bool enabled)
		{
		}
		/// <summary>
		/// Uses VR(V.K, 10.0) only when P.BB exceeds M.L, otherwise returns P.BB unchanged.
		/// </summary>
		protected override double GQ
		{
			get
			{
				if (P.BB > M.L)
				{
					return VR(V.K, 10.0);
				}
				return P.BB;
			}
		}
		protected override StringCollection TN
		{
			get
			{
				StringCollection collection = base.TN;
				// Adds the VEC.UH message when V.HD is greater than the sum of the two "Age"
				// entries; equal values add nothing.
				if (V.HD > XQ("Age", "Age65BindBlind") + XQ("Age", "Age65BKidDepStuStat"))
				{
					collection.Add(XEC.H(VEC.UH));
				}
				return collection;
			}
		}
		/// <summary>
		/// Reads and writes V.SC, so LO's MO = 0.0 clears V.SC.
		/// </summary>
		public override double MO
		{
			get
			{
				return V.SC;
			}
			set
			{
				V.SC = value;
			}
		}
		protected override double FQ()
		{
			double amount = 0.0;
			// Adds entries 6 through 17, then the header entry, the "Std" total and M.QB.
			for (int i = 6; i <= 17; i++)
			{
				amount += XQ("MF16972", "WT1.1_" + Convert.ToString(i));
			}
			amount += XQ("MF16972", "WT1.0 header");
			amount += XQ("Std", "TotBenefit");
			amount += M.QB;
			return amount;
		}
		protected override void UP(bool enabled)
		{
			// Does nothing unless J.GC is set; when enabled it copies the J.HC value into
			// "Other"/"Calculator", and when disabled it writes 0.
			if (J.GC)
			{
				if (enabled)
				{
					TR("Other", "Calculator", J.QE(J.HC, "MF16972", "F1_911_"));
				}
				else
				{
					TR("Other", "Calculator", 0.0);
				}
			}
		}
		protected override double VP(int index)
		{
			return J.QE(index, "MF16972", "WT1.2_Wages33_4907");
		}
		protected override double WP(int index)
		{
			return J.QE(index, "MF16972", "WT1.2_Wages33_407");
		}
		protected override double YP(int index)
		{
			return J.QE(index, "NY2_PARTNER", "NY2_K1_ProfitLossPartnShip");
		}
		protected override double ZP(int index)
		{
			return
				J.QE(index, "MF16972", "WT1.2_Wages33_2907") + 
				J.QE(index, "MF16972", "WT1.2_Wages33_807") + 
				J.QE(index, "MF16972", "WT1.2_Wages33_4241") + 
				J.QE(index, "MF16972", "WT1.2_Wages33_4907TaxInc") + 
				J.QE(index, "MF16972", "WT1.0 header") + 
				J.QE(index, "MF16972", "WT1.2_Wages33_207") + 
				J.QE(index, "MFT24666", "NJ_1040-Enrollment") + 
				J.QE(index, "Std", "TotBenefit");
		}
		public override void KO(bool enabled)
		{
		}
		public override string ZN
		{
			get
			{
				return "01";
			}
		}
		protected override string YN
		{
			get
			{
				return "MLTB2015";
			}
		}
		protected override double CQ
		{
			get
			{
				return NEC.B;
			}
		}
		protected override double ZO
		{
			get
			{
				return 0.1;
			}
		}
		protected override double AP
		{
			set
			{
				V.R = value;
			}
		}
		protected override double BP
		{
			get
			{
				return 0.1;
			}
		}
		protected override double CP
		{
			get
			{
				return 0.035;
			}
		}
		protected override double DP
		{
			get
			{
				return V.AE;
			}
		}
		protected override double EP
		{
			get
			{
				return V.OE;
			}
		}
		/// <summary>
		/// Caps M.CC at pensionAmountLimit, e.g. 2000 gives 1307 and 900 gives 900.
		/// </summary>
		double GetPensionAmount()
		{
			double amount = M.CC;
			if (amount <= pensionAmountLimit)
			{
				return amount;
			}
			return pensionAmountLimit;
		}
		/// <summary>
		/// A positive V.AG takes priority; zero or negative falls back to V.GE.
		/// </summary>
		protected override double TP
		{
			get
			{
				if (V.AG > 0.0)
				{
					return V.AG;
				}
				return V.GE;
			}
		}
		protected override void SP()
		{
			
		}


		protected override void RP()
		{
			// Without a row at K nothing is computed, and KY, O.F and OV are not reached.
			TaxDataRep.SMC row = TDD.B(J.KD).Rows[K] as TaxDataRep.SMC;
			if (row == null)
			{
				return;
			}
			double amount = 0.0;
			row.C = P.BB;
			// For example, P.BB = 50000 gives row.K = 5000.
			row.K = row.C * 0.1;
			float factor = LV;
			V.LB = basicAmount * factor;
			row.EB = row.K + row.R;
			row.MB = VR(XQ("MF18150", "MFT18150_Ded1"), factor);
			V.NB = VR(spouseAmount, factor);
			row.NB = V.NB;
			if (WR)
			{
				row.OB = XQ("MF17917", "Rent");
				row.PB = UR(row.NB, row.OB);
				if (J.BC)
				{
					row.PB = VR(row.PB, factor);
				}
				if (!KD)
				{
					row.PB = 0.0;
				}
			}
			else
			{
				row.PB = row.OB = 0.0;
			}
			row.QB = dependantAmount * factor;
			if (YQ("MF24667", "CreditName").Length != 0 && UO)
			{
				row.RB = XQ("MF24667", "A");
				row.SB = VR(UR(row.QB, row.RB), factor);
			}
			else
			{
				row.SB = row.RB = 0.0;
			}
			// Keeps only the larger of SB and PB. On a tie SB is zeroed and PB stays.
			if (row.SB > row.PB)
			{
				row.PB = 0.0;
			}
			else
			{
				row.SB = 0.0;
			}
			row.TB = PR("MF18150", "UTF848");
			row.YB = XQ("MFT24666", "T15equal");
			row.ZB = XQ("MFT24666", "T16equal");
			row.AC = XQ("MFT24666", "T17equal");
			row.KC = GetPensionAmount();
			row.LC = T.FB;
			// With the constructor's T values, a positive UTF860 of 5000 gives 5000 + 13095 =
			// 18095. A value of 30000 would give 43095, which is capped at T.NB = 22922.
			if (SQ() < 18)
			{
				amount = XQ("MF18150", "UTF860");
				if (amount > 0.0)
				{
					amount += T.MB;
					row.MC = amount > T.NB ? T.NB : amount;
				}
				else
				{
					row.MC = 0.0;
				}
			}
			else if (M.EC > 0.0)
			{
				row.MC = T.MB;
			}
			else
			{
				row.MC = 0.0;
			}
			row.MC = VR(row.MC, factor);
			row.NC = T.YB;
			row.OC = XQ("MFT24666", "T24Exemptions");
			row.VC = XQ("MFT24666", "T22TotalTaxableIncomeAdd");
			row.QC = XQ("Rent", "WT1.2_Wages33_4907TaxInc");
			row.UC = XQ("Other", "R");
			amount = VR(XQ("Evaluation", "Rate"), 0.03);
			row.WC = amount > medicalThresholdLimit ? medicalThresholdLimit : amount;
			row.YC = UR(row.VC, row.WC);
			row.ZC = XQ("MF18150", "UTF879");
			row.AD = row.YC + row.ZC;
			amount = 0.0;
			// Reads row columns "WT1.1_6" through "WT1.1_19" by name, so each of those columns
			// must exist on the SMC row.
			for (int i = 6; i <= 19; i++)
			{
				amount += Convert.ToDouble(row["WT1.1_" + i]);
			}
			amount += row.IC;
			amount += row.UC;
			amount += M.QB;
			// J.UD is forced true while SZ runs. The finally block restores the caller's value
			// even if SZ throws.
			bool previousFlag = J.UD;
			J.UD = true;
			try
			{
				// SZ is called when UTF898 fails XR or when WR is false. Under J.GC with VX false,
				// the TZ() value is then overwritten with 0.0.
				if (!XR(row, "UTF898") || !WR)
				{
					SZ(row, TZ());
					if (J.GC)
					{
						if (!VX)
						{
							SZ(row, 0.0);
						}
					}
				}
			}
			finally
			{
				J.UD = previousFlag;
			}
			amount += row.EC;
			amount += row.AD;
			amount += XQ("Std", "TotBenefit");
			row.BD = amount;
			row.DD = VR(row.BD, 0.1);
			T.QD = VR(XQ("Age", "UTF909"), 0.1);
			T.RD = XQ("Age", "UTF909");
			// Caps T.RD at row.HD, so T.SD is computed from the capped value.
			if (T.RD > row.HD)
			{
				T.RD = row.HD;
			}
			T.SD = UR(row.HD, T.RD);
			T.TD = VR(T.SD, 0.1275);
			T.UD = UR(XQ("Age", "TF884"), T.SD);
			T.VD = VR(T.UD, 0.21);
			row.ID = T.QD + T.TD + T.VD;
			row.KD = row.DD + row.ID;
			amount = row.EB - row.KD;
			// Clamped at zero, e.g. EB 5000 and KD 3000 give 2000, while KD 6000 gives 0.
			row.MD = amount > 0.0 ? amount : 0.0;
			row.OD = VZ(0.1, 0.035);
			row.PD = N.H;
			row.QD = VR(row.PD, 0.35);
			row.RD = N.I;
			row.SD = VR(row.RD, 0.35);
			row.TD = row.KD + row.OD + row.QD + row.SD;
			amount = row.MD - row.TD;
			row.UD = UR(row.EB, row.TD);
			if (AR(XQ("Tax Base", "Tax Base_year")))
			{
				row.VD = UR(XQ("Tax Base", "Tax Base_prior year"), XQ("Tax Base", "Tax Base_tax"));
			}
			else
			{
				row.VD = 0.0;
			}
			row.WD = VR(row.VD, 0.35);
			row.YD = row.UD + row.WD;
			FY(row.OD + row.QD + row.YD);
			row.AE = XQ("Website_1B Lines No31", "A");
			row.CE = UR(row.YD, row.AE);
			// T.GC goes into FE when V.AG is positive and into JE otherwise, so KE equals T.GC in
			// both cases.
			if (V.AG > 0.0)
			{
				row.FE = T.GC;
				row.JE = 0.0;
			}
			else
			{
				row.FE = 0.0;
				row.JE = T.GC;
			}
			row.KE = row.FE + row.JE;
			row.LE = UR(row.CE, row.KE);
			row.NE = VR(row.ME, 0.1);
			row.OE = UR(row.LE, row.NE);
			// Same age test as above (SQ() <= 17 matches < 18 for integers). Below it KY() runs,
			// otherwise row.OE is stored in O.F. OV() follows in both cases.
			if (SQ() <= 17)
			{
				KY();
			}
			else
			{
				O.F = row.OE;
			}
			OV();
		}
		/// <summary>
		/// Only "p901" is handled here, and it returns true; null and every other action go to
		/// base.IO.
		/// </summary>
		public override bool IO(string action)
		{
			string command;
			if ((command = action) != null)
			{
				if (command == "p901")
				{
					RP();
					return true;
				}
			}
			return base.IO(action);
		}
	}
}
