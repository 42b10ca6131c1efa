/*
 * Fills one row of a summary table from the R, L, P and Q objects, then returns the same HDD
 * string whether or not the row exists. Signed amounts are split into paired columns, one holding
 * the positive part and one the negated negative part. Indexed columns are summed by name,
 * deductions are netted, and claim amounts are limited by available balances.
 */
using System;
using System.Data;

using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public sealed class LJC : RR
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LJC(ZJC pStudio)
            : base(pStudio)
        {
        }

        /// <summary>
        /// The row at index K is read and written in place; if it is missing, nothing is filled.
        /// </summary>
        public override string FN()
        {
            LTC dr = ((DataTable)NIU.B(this.J.JD)).Rows[this.K] as LTC;
            if (dr == null)
            {
                return HDD.B(1655);
            }
            dr.C = this.Q.C + HDD.B(371) + this.Q.D;
            dr.C = dr.C.ToUpper();
            // The second text field is built only when all four Q checks return false; otherwise D
            // keeps its earlier value.
            if (!this.Q.OD() && !this.Q.UD() && !this.Q.WD() && !this.Q.YD())
            {
                dr.D = this.Q.P + HDD.B(14922) + this.Q.S + HDD.B(371) + this.Q.T + HDD.B(14922) + this.Q.U;
            }
            double amount;
            // Each signed amount fills one column of its pair: 1200 puts 1200 in E and 0 in S,
            // while -250 puts 0 in E and 250 in S. Zero goes to the second branch, so both columns
            // become 0.
            amount = R.D + R.F - L.D - L.I - L.W - L.Y;
            if (amount > 0)
            {
                dr.E = amount;
                dr.S = 0;
            }
            else
            {
                dr.E = 0;
                dr.S = -amount;
            }
            amount = R.N + R.Q - L.R;
            if (amount > 0)
            {
                dr.F = amount;
                dr.T = 0;
            }
            else
            {
                dr.F = 0;
                dr.T = -amount;
            }
            amount = R.R;
            if (amount > 0)
            {
                dr.G = amount;
                dr.U = 0;
            }
            else
            {
                dr.G = 0;
                dr.U = -amount;
            }
            amount = R.T;
            if (amount > 0)
            {
                dr.H = amount;
                dr.V = 0;
            }
            else
            {
                dr.H = 0;
                dr.V = -amount;
            }
            amount = R.CB;
            if (amount > 0)
            {
                dr.I = amount;
                dr.W = 0;
            }
            else
            {
                dr.I = 0;
                dr.W = -amount;
            }
            amount = R.GB;
            if (amount > 0)
            {
                dr.J = amount;
                dr.X = 0;
            }
            else
            {
                dr.J = 0;
                dr.X = -amount;
            }
            amount = R.IB;
            if (amount > 0)
            {
                dr.K = amount;
                dr.Y = 0;
            }
            else
            {
                dr.K = 0;
                dr.Y = -amount;
            }
            amount = R.KB;
            if (amount > 0)
            {
                dr.L = amount;
                dr.Z = 0;
            }
            else
            {
                dr.L = 0;
                dr.Z = -amount;
            }
            amount = R.NB;
            if (amount > 0)
            {
                dr.M = amount;
                dr.AB = 0;
            }
            else
            {
                dr.M = 0;
                dr.AB = -amount;
            }
            dr.N = R.V;
            dr.O = R.SB;
            dr.BB = P.P;
            dr.CB = P.Q;
            dr.DB = L.O;
            dr.FB = P.D;
            dr.GB = P.E;
            dr.HB = P.H;
            dr.IB = P.T + P.X;
            dr.EB = P.C;
            dr.P = R.G + R.H + R.J + R.I + R.L + R.M + R.S + R.W + R.X + R.EB;
            // Additional Income
            amount = 0;
            // Sums the cells named by a prefix plus 1 to 12 through JR, and below, 17 cells under
            // another prefix.
            for (int i = 1; i <= 12; i++)
            {
                amount += this.JR(dr[HDD.B(1146470) + System.Convert.ToString(i)]);
            }
            dr.Q = amount;
            // Total Income
            amount = 0;
            for (int j = 1; j <= 17; j++)
            {
                amount += this.JR(dr[HDD.B(1146477) + System.Convert.ToString(j)]);
            }
            dr.KB = amount;
            // Allowable Deductions
            amount = L.F + L.G + L.H + L.K + L.L + L.M + L.P + L.Q + L.S + L.T + L.Z + L.MB - L.BB;
            // Deductions are summed, with L.BB subtracted; JB and LB then come from FR on these
            // sums.
            dr.R = amount;
            dr.JB = this.FR(dr.Q, dr.R);
            dr.LB = this.FR(dr.KB, dr.JB);
            // Allowable Limits
            dr.VB = this.FR(dr.TB, dr.UB);
            // MB is VB capped at LB, so the amount taken never exceeds the amount left on that
            // line.
            dr.MB = dr.VB;
            if (dr.MB > dr.LB)
            {
                dr.MB = dr.LB;
            }
            dr.NB = this.FR(dr.LB, dr.MB);
            dr.RB = dr.OB + dr.PB + dr.QB;
            dr.SB = this.FR(dr.NB, dr.RB);
            dr.WB = dr.MB;
            dr.AC = dr.XB + dr.YB + dr.ZB;
            dr.BC = this.FR(dr.WB, dr.AC);
            // CC keeps only a negative input, made positive; a zero or positive input gives 0.
            dr.CC = this.IQ(HDD.B(5449), HDD.B(50036));
            if (dr.CC < 0)
            {
                dr.CC = -dr.CC;
            }
            else
            {
                dr.CC = 0;
            }
            // Unless J.ID is set, EC, HC and IC are capped in that order so that each running
            // total stays within CC; earlier fields keep their values, and later ones are cut back
            // through FR.
            if (!this.J.ID)
            {
                if (dr.EC > dr.CC)
                {
                    dr.EC = dr.CC;
                }
                if (dr.EC + dr.HC > dr.CC)
                {
                    dr.HC = this.FR(dr.CC, dr.EC);
                }
                if (dr.EC + dr.HC + dr.IC > dr.CC)
                {
                    dr.IC = this.FR(dr.CC, dr.EC + dr.HC);
                }
            }
            dr.GC = dr.EC + dr.HC + dr.IC;
            dr.KC = this.FR(dr.CC, dr.GC);
            dr.MC = dr.NC + dr.OC + dr.PC;
            dr.QC = this.FR(dr.LC, dr.MC);
            dr.VC = dr.SC + dr.TC + dr.UC;
            dr.WC = this.FR(dr.RC, dr.VC);
            return HDD.B(1655);
        }
    }
}
