/*
 * Fills the LUC row at index K in a fixed order and returns one of two HDD strings as the outcome.
 * FN reads the inherited members L, P, R, M, N and Q plus IQ and AR source values.
 * ComputeAdjustment turns Z into VG, which is used as DC, and ComputeCreditLimit, which calls
 * ComputeCarryoverPart, turns UC and OC into DF, which is used as VC. The final ZD decides which
 * cells are cleared or filled, whether N.Y is set and which string is returned.
 */
using A;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Data;

namespace A
{
	public sealed class FVB : RR
	{
		public FVB(ZJC A) : base(A)
		{
		}

		public override string FN()
		{
		    LUC lUC = this.YUN.B(this.J.JD).Rows[this.K] as LUC;
            if (lUC == null)
            {
                return HDD.B(1655);
            }
		    // iQ holds the NQ test on ZD as the row held it before this run; the end compares it
		    // with the new ZD.
		    bool iQ = this.NQ(lUC.ZD);
		    lUC.C = this.L.LB - this.L.MB - this.P.AB;
		    lUC.F = this.FR(lUC.D, lUC.E);
		    lUC.I = this.FR(lUC.G, lUC.H);
		    lUC.M = lUC.J + lUC.K + lUC.L;
		    lUC.Q = lUC.O + lUC.P;
		    lUC.R = this.FR(lUC.N, lUC.Q);
		    // A negative value from the PED table counts as zero.
		    double num = this.IQ((DataTable)this.PED.B(this.J.JD), HDD.B(1974));
		    if (num < 0.0)
		    {
		        num = 0.0;
		    }
            lUC.S = this.IQ(HDD.B(5449), HDD.B(773180)) + num;
            lUC.W = this.IQ(HDD.B(15680), HDD.B(2169)) + this.IQ(HDD.B(15680), HDD.B(5652));
		    // S = 10000 and Y = 4000 give Z = 6000, AB = 1800 and CB = 1800 unless R.V is smaller;
		    // a negative S leaves only BB set.
		    if (lUC.S < 0.0)
		    {
		        lUC.Y = 0.0;
		        lUC.CB = 0.0;
		        lUC.Z = 0.0;
		        lUC.BB = this.R.V;
		        lUC.AB = 0.0;
		    }
		    else
		    {
		        lUC.Y = lUC.T + lUC.U + lUC.W + lUC.X;
		        lUC.Z = lUC.S - lUC.Y;
		        lUC.AB = lUC.Z * 0.3;
		        lUC.BB = this.R.V;
		        if (lUC.Z > 0.0)
		        {
		            lUC.CB = lUC.AB;
		            if (lUC.CB > lUC.BB)
		            {
		                lUC.CB = lUC.BB;
		            }
		        }
		        else
		        {
		            lUC.CB = lUC.AB;
		            if (lUC.CB > lUC.BB)
		            {
		                lUC.CB = lUC.BB;
		            }
		        }
		    }
		    lUC.DB = lUC.C + lUC.F + lUC.I + lUC.M + lUC.R + lUC.CB;
		    lUC.EB = lUC.DB;
		    lUC.FB = this.P.D;
            lUC.GB = this.AR(HDD.B(511), HDD.B(717)) + this.IQ(HDD.B(695), HDD.B(706)) * 0.5 + this.IQ((DataTable)this.PED.B(this.J.JD), HDD.B(12183));
		    lUC.IB = lUC.GB;
		    lUC.JB = lUC.HB;
		    lUC.KB = this.FR(lUC.IB, lUC.JB);
		    lUC.LB = lUC.KB * 0.4;
		    lUC.MB = lUC.HB + lUC.LB;
		    lUC.NB = this.FR(lUC.GB, lUC.MB);
            lUC.OB = this.AR(HDD.B(511), HDD.B(9586));
		    lUC.RB = lUC.OB + lUC.PB + lUC.QB;
		    lUC.SB = lUC.RB * 0.6;
		    lUC.UB = lUC.EB + lUC.FB + lUC.NB + lUC.SB + lUC.TB;
		    lUC.BC = this.R.N;
		    lUC.XB = this.R.P;
		    lUC.YB = lUC.XB * 0.2;
		    lUC.AC = this.FR(lUC.BC, lUC.XB);
		    // YB is 20% of R.P, and ZB applies 0.305556 to FR of R.N and R.P.
		    lUC.ZB = lUC.AC * 0.305556;
		    lUC.VB = lUC.YB + lUC.ZB;
		    lUC.CC = this.L.O;
		    lUC.WB = lUC.CC * 0.6;
		    // Must follow the Z step, since ComputeAdjustment reads Z and its VG becomes DC.
		    this.ComputeAdjustment(lUC);
		    lUC.DC = lUC.VG;
		    lUC.EC = lUC.VB + lUC.WB + lUC.DC;
		    lUC.FC = this.FR(lUC.UB, lUC.EC);
		    lUC.GC = 40000.0;
		    lUC.HC = this.FR(lUC.FC, lUC.GC);
		    lUC.IC = lUC.HC;
		    lUC.JC = lUC.IC * 0.15;
		    lUC.KC = this.M.JD;
		    lUC.LC = this.M.AC + this.M.DC + this.M.JC + this.M.KC;
		    lUC.MC = lUC.LC * 0.15;
		    lUC.NC = lUC.KC - lUC.MC;
		    lUC.OC = this.FR(lUC.JC, lUC.NC);
		    lUC.PC = this.N.E;
		    lUC.QC = this.M.JD;
		    lUC.RC = this.N.G;
		    lUC.SC = this.N.H;
		    lUC.TC = lUC.QC + lUC.RC + lUC.SC;
		    lUC.UC = this.FR(lUC.PC, lUC.TC);
		    // Needs UC and OC from the lines above; its DF becomes VC.
		    this.ComputeCreditLimit(lUC);
		    lUC.VC = lUC.DF;
		    lUC.WC = lUC.UC - lUC.VC;
            lUC.AD = this.IQ(HDD.B(2237), HDD.B(813));
            lUC.YC = this.IQ(HDD.B(971), HDD.B(11011));
		    lUC.ZC = lUC.WC + lUC.XC + lUC.YC;
		    lUC.CD = lUC.AD + lUC.BD;
		    lUC.DD = this.FR(lUC.ZC, lUC.CD);
		    lUC.ED = this.N.S;
		    if (this.Q.V.Equals(HDD.B(773195)))
		    {
		        lUC.FD = 0.0;
		    }
		    else
		    {
                lUC.FD = this.IQ(HDD.B(971), HDD.B(46097));
		    }
		    lUC.GD = this.N.V;
		    lUC.HD = lUC.ED + lUC.FD + lUC.GD;
		    lUC.ID = this.FR(lUC.DD, lUC.HD);
            lUC.JD = this.IQ(HDD.B(2237), HDD.B(2248));
            lUC.KD = this.IQ(HDD.B(2237), HDD.B(25229));
		    lUC.LD = lUC.JD + lUC.KD;
		    lUC.MD = lUC.LD * 0.15;
            lUC.OD = this.IQ(HDD.B(2237), HDD.B(2169));
		    lUC.ND = lUC.OD * 0.666666;
		    lUC.QD = lUC.ND + lUC.PD;
		    lUC.RD = lUC.MD;
		    // SD is 15% of LD capped at QD, then raised to at least AD: LD = 10000, QD = 1000 and
		    // AD = 500 give SD = 1000.
		    if (lUC.RD > lUC.QD)
		    {
		        lUC.RD = lUC.QD;
		    }
		    lUC.SD = lUC.RD;
		    if (lUC.SD < lUC.AD)
		    {
		        lUC.SD = lUC.AD;
		    }
		    lUC.TD = lUC.OC;
		    lUC.UD = lUC.SD;
		    lUC.VD = this.FR(lUC.TD, lUC.UD);
		    lUC.WD = lUC.ID;
		    lUC.XD = lUC.XC;
		    lUC.YD = this.FR(lUC.WD, lUC.XD);
		    lUC.ZD = this.FR(lUC.VD, lUC.YD);
		    // When NQ(ZD) holds, 12 cells named by a prefix plus 96 to 107 are zeroed and three
		    // values are reloaded; the early string is returned unless ZD already passed NQ before
		    // this run.
		    if (this.NQ(lUC.ZD))
		    {
		        for (int i = 96; i <= 107; i++)
		        {
		            lUC[HDD.B(773210) + Convert.ToString(i)] = 0.0;
		        }
                lUC.BE = this.IQ(HDD.B(11022), HDD.B(2156));
                lUC.FE = this.IQ(HDD.B(11022), HDD.B(2156));
                lUC.KE = this.IQ(HDD.B(11022), HDD.B(1948));
		        if (!iQ)
		        {
		            return HDD.B(1655);
		        }
		    }
		    else
		    {
                // EE is CE raised to at least DE, and LE is JE raised to at least KE; LE goes to
                // N.Y only when LQ(ZD) holds.
                lUC.AE = lUC.WC;
                lUC.DE = lUC.TD;
                lUC.HE = lUC.VD;
                lUC.BE = this.IQ(HDD.B(11022), HDD.B(2156));
                lUC.CE = this.FR(lUC.AE, lUC.BE);
                lUC.EE = lUC.CE;
                if (lUC.EE < lUC.DE)
                {
                    lUC.EE = lUC.DE;
                }
                lUC.FE = this.IQ(HDD.B(11022), HDD.B(2156));
                lUC.GE = lUC.EE + lUC.FE;
                lUC.JE = lUC.HE + lUC.IE;
                lUC.KE = this.IQ(HDD.B(11022), HDD.B(1948));
                lUC.LE = lUC.JE;
                if (lUC.LE < lUC.KE)
                {
                    lUC.LE = lUC.KE;
                }
                if (this.LQ(lUC.ZD))
		        {
		            this.N.Y = lUC.LE;
                    return HDD.B(1655);
		        }
		    }
		    return HDD.B(773213);
		}

		/// <summary>
		/// TE prorates SE by QD over UE and is 0 when UE is not positive, so there is no division
		/// by zero: SE = 600, QD = 200 and UE = 400 give TE = 300.
		/// </summary>
		private void ComputeCarryoverPart(LUC row)
		{
		    row.ME = row.TD;
		    row.NE = row.WC;
            row.OE = this.IQ(HDD.B(11022), HDD.B(5674));
		    row.PE = this.FR(row.NE, row.OE);
		    row.QE = row.SD;
		    row.RE = row.AD;
		    row.SE = row.QE - row.RE;
		    if (row.UE > 0.0)
		    {
		        row.TE = row.SE * row.QD / row.UE;
		    }
		    else
		    {
		        row.TE = 0.0;
		    }
		    row.VE = row.PE + row.TE;
		    row.WE = this.FR(row.ME, row.VE);
		}

		/// <summary>
		/// DF is XE capped at CF, and EF is the part of XE left over: XE = 500 and CF = 300 give DF
		/// = 300 and EF = 200; EF plus WE, less HF, gives IF.
		/// </summary>
		private void ComputeCreditLimit(LUC row)
		{
		    row.YE = row.UC;
            row.ZE = this.IQ(HDD.B(11022), HDD.B(5674));
		    row.AF = row.YE - row.ZE;
		    row.BF = row.OC;
		    row.CF = this.FR(row.AF, row.BF);
		    row.DF = row.XE;
		    if (row.DF > row.CF)
		    {
		        row.DF = row.CF;
		    }
		    row.EF = row.XE - row.DF;
		    this.ComputeCarryoverPart(row);
		    row.FF = row.WE;
		    row.GF = row.EF + row.FF;
		    row.IF = row.GF - row.HF;
		}

		/// <summary>
		/// Caps LF at the weighted sum YF, caps NG at the room left, YF − ZF, keeps 80% of that up
		/// to 2000, adds 80% of ZF and subtracts P.P: ZF = 1000 and PG = 3000 give RG = 2000, SG =
		/// 800 and TG = 2800.
		/// </summary>
		private void ComputeAdjustment(LUC row)
		{
		    row.JF = row.Z;
		    if (this.NQ(row.BG))
		    {
		        row.RG = 0.0;
		    }
		    row.KF = this.P.Q;
		    row.LF = row.JF - row.KF;
		    row.MF = row.TF * 2.0;
		    row.NF = row.UF * 3.0 / 2.0;
		    row.OF = row.VF * 4.0 / 3.0;
		    if (this.NQ(row.XF))
		    {
		        row.SF = this.FR(this.P.P, row.RF);
		    }
		    else
		    {
		        row.SF = row.XF;
		    }
		    row.QF = row.SF * 2.0;
		    row.YF = row.MF + row.NF + row.OF + row.PF + row.QF;
		    row.ZF = row.LF;
		    if (row.ZF > row.YF)
		    {
		        row.ZF = row.YF;
		    }
		    row.AG = row.BG * 2.0;
		    row.CG = row.HG * 2.0;
		    row.EG = row.JG * 4.0 / 3.0;
		    row.FG = row.KG * 3.0 / 2.0;
		    row.GG = row.LG * 2.0;
		    row.MG = row.CG + row.EG + row.FG + row.GG;
		    row.NG = this.FR(row.AG, row.MG);
		    row.OG = row.YF - row.ZF;
		    row.PG = row.NG;
		    if (row.PG > row.OG)
		    {
		        row.PG = row.OG;
		    }
		    row.QG = row.PG * 0.8;
		    row.RG = row.QG;
		    if (row.RG > 2000.0)
		    {
		        row.RG = 2000.0;
		    }
		    row.SG = row.ZF * 0.8;
		    row.TG = row.RG + row.SG;
            row.UG = this.P.P;
		    row.VG = row.TG - row.UG;
		}
	}
}
