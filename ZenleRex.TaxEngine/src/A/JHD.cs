/*
 * Fills one row of a tax data table in each of two sealed SPC subclasses, whose OO overrides
 * return a status string. Each finds the row at index O in a table selected by N.KD and returns
 * early if that row is not of the expected type. JHD sums groups of numbered columns into totals
 * and combines them into nets. It applies 30 and 10 percent rates floored at zero, caps XB, LC and
 * VC, and hands a final figure to P.V and to GT. KHD copies values from V, P and T into the row,
 * splits signed amounts into paired columns, and limits EC, HC and IC against CC.
 */
using System;

namespace A
{
    public sealed class JHD : SPC
    {
        public JHD(ZGD context)
            : base(context)
        {
        }
        public override string OO()
        {
            // The as cast yields null for a row of another type, and the next line then exits
            // before any field is written.
            ZenleRex.TaxEngine.TaxDataRep.BCB row = YYGB.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.BCB;
            if (row == null) return BID.B(1860);

            double num;
            int i;

            num = 0;
            // CD is reset here, before the DD product further down reads it.
            row.CD = 0;
            // Each loop builds column names by concatenating a fixed prefix with the loop counter
            // (prefix then 1, 2, 3). It adds each cell after passing it through LT, and num is
            // reset to 0 before every group.
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1133991) + i]);
            }
            row.I = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134000) + i]);
            }
            row.M = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134009) + i]);
            }
            row.Q = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134018) + i]);
            }
            row.U = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134027) + i]);
            }
            row.Y = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134036) + i]);
            }
            row.CB = num;
            num = 0;
            for (i = 1; i <= 3; i++)
            {
                num += LT(row[BID.B(1134045) + i]);
            }
            row.GB = num;
            row.KB = row.I;
            row.NB = row.KB + row.LB + row.MB;
            row.AC = row.U;
            row.DC = row.AC + row.BC + row.CC;
            row.PC = row.OC;
            num = 0;
            // This group spans six numbered columns instead of three.
            for (i = 1; i <= 6; i++)
            {
                num += LT(row[BID.B(1134054) + i]);
            }
            row.UB = num;
            row.IC = row.EC + row.FC + row.GC + row.HC;
            row.SC = row.QC + row.RC;
            // The three nets share one pattern: a base plus a total minus a deduction. VB = JB +
            // NB - UB, and likewise JC and TC.
            row.VB = row.JB + row.NB - row.UB;
            row.JC = row.ZB + row.DC - row.IC;
            row.TC = row.NC + row.PC - row.SC;
            // WB copies VB but is floored at zero, and WB is the cap that XB meets below.
            row.WB = row.VB;
            if (row.WB < 0) row.WB = 0;
            // Worked example: JC = 1000 gives KC = 300, while JC = -200 gives -60, which is
            // clamped to 0; UC follows the same steps at 10 percent.
            row.KC = row.JC * 0.3;
            if (row.KC < 0) row.KC = 0;
            row.UC = row.TC * 0.1;
            if (row.UC < 0) row.UC = 0;
            // XB is capped before YB is taken from it. With VB = 500 and XB = 800, XB becomes 500
            // and YB becomes 0.
            if (row.XB > row.WB) row.XB = row.WB;
            row.YB = row.VB - row.XB;
            if (row.LC > row.KC) row.LC = row.KC;
            row.MC = row.JC - row.LC;
            if (row.VC > row.UC) row.VC = row.UC;
            row.WC = row.TC - row.VC;
            // ZC sums the three values after capping, so each part is at most its computed limit.
            row.ZC = row.XB + row.LC + row.VC;
            row.DD = row.BD * row.CD / 100 * 0.25;
            row.ED = row.ZC + row.AD + row.DD;
            P.V = row.ED;
            row.FD = row.GB;
            row.HD = row.FD - row.GD;
            // HD is GB minus GD, routed through FD.
            GT(BID.B(1358), BID.B(30840), row.HD);
            return BID.B(1933);
        }
    }
    public sealed class KHD : SPC
    {
        public KHD(ZGD context)
            : base(context)
        {
        }
        public override string OO()
        {
            ZenleRex.TaxEngine.TaxDataRep.ECB row = ZYGB.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ECB;
            if (row == null) return BID.B(1860);

            double num;
            int i;

            // The combined name is upper-cased after concatenation, so mixed-case parts of U.C and
            // U.D are stored in capitals.
            row.C = U.C + BID.B(1043568) + U.D;
            row.C = row.C.ToUpper();
            // D is written only when all four U checks return false; otherwise it keeps whatever
            // value the row already held.
            if (!U.RD())
            {
                if (!U.XD())
                {
                    if (!U.ZD())
                    {
                        if (!U.BE())
                        {
                            row.D = U.P + BID.B(1051781) + U.S + BID.B(1043568) + U.T + BID.B(1051781) + U.U;
                        }
                    }
                }
            }
            // Each signed amount goes into one of two columns. A positive num goes to the first
            // column and 0 to the second; otherwise the first gets 0 and the second gets the
            // negated value. For example, num = -40 gives E = 0 and S = 40, and num = 0 leaves
            // both at 0.
            num = V.D + V.F - P.D - P.H - P.X - P.Z;
            if (num > 0)
            {
                row.E = num;
                row.S = 0;
            }
            else
            {
                row.E = 0;
                row.S = -num;
            }
            num = V.N + V.Q - P.S;
            if (num > 0)
            {
                row.F = num;
                row.T = 0;
            }
            else
            {
                row.F = 0;
                row.T = -num;
            }
            num = V.R;
            if (num > 0)
            {
                row.G = num;
                row.U = 0;
            }
            else
            {
                row.G = 0;
                row.U = -num;
            }
            num = V.T;
            if (num > 0)
            {
                row.H = num;
                row.V = 0;
            }
            else
            {
                row.H = 0;
                row.V = -num;
            }
            num = V.CB;
            if (num > 0)
            {
                row.I = num;
                row.W = 0;
            }
            else
            {
                row.I = 0;
                row.W = -num;
            }
            num = V.GB;
            if (num > 0)
            {
                row.J = num;
                row.X = 0;
            }
            else
            {
                row.J = 0;
                row.X = -num;
            }
            num = V.IB;
            if (num > 0)
            {
                row.K = num;
                row.Y = 0;
            }
            else
            {
                row.K = 0;
                row.Y = -num;
            }
            num = V.KB;
            if (num > 0)
            {
                row.L = num;
                row.Z = 0;
            }
            else
            {
                row.L = 0;
                row.Z = -num;
            }
            num = V.NB;
            if (num > 0)
            {
                row.M = num;
                row.AB = 0;
            }
            else
            {
                row.M = 0;
                row.AB = -num;
            }
            row.N = V.V;
            row.O = V.SB;
            row.BB = T.P;
            row.CB = T.Q;
            row.DB = P.P;
            row.FB = T.D;
            row.GB = T.E;
            row.HB = T.H;
            row.IB = T.T + T.X;
            row.EB = T.C;
            row.P = V.G + V.H + V.J + V.I + V.L + V.M + V.S + V.W + V.X + V.EB;
            num = 0;
            for (i = 1; i <= 12; i++)
            {
                // Column names use the decimal text of i, so the 12 cells are the prefix followed
                // by 1 through 12.
                num += LT(row[BID.B(1134061) + System.Convert.ToString(i)]);
            }
            row.Q = num;
            num = 0;
            for (i = 1; i <= 17; i++)
            {
                num += LT(row[BID.B(1134068) + System.Convert.ToString(i)]);
            }
            row.KB = num;

            num = P.F + P.G + P.L + P.M + P.N + P.Q + P.R + P.T + P.U + P.AB + P.NB - P.CB;
            row.R = num;
            row.JB = HT(row.Q, row.R);
            row.LB = HT(row.KB, row.JB);
            // MB starts from VB and is then capped at LB, so it never exceeds LB.
            row.VB = HT(row.TB, row.UB);
            row.MB = row.VB;
            if (row.MB > row.LB) row.MB = row.LB;
            row.NB = HT(row.LB, row.MB);
            row.RB = row.OB + row.PB + row.QB;
            row.SB = HT(row.NB, row.RB);
            row.WB = row.MB;
            row.AC = row.XB + row.YB + row.ZB;
            row.BC = HT(row.WB, row.AC);
            // CC keeps only the size of a negative IS result: -250 becomes 250, while 0 or 100
            // becomes 0.
            row.CC = IS(BID.B(2060), BID.B(52270));
            if (row.CC < 0)
            {
                row.CC = -row.CC;
            }
            else
            {
                row.CC = 0;
            }

            // When N.JD is false, EC, HC and IC are checked in that order against CC, and each
            // later field is limited by what the earlier ones use. For example, CC = 100 and EC =
            // 150 gives EC = 100.
            if (!N.JD)
            {
                if (row.EC > row.CC)
                    row.EC = row.CC;
                if (row.EC + row.HC > row.CC)
                    row.HC = HT(row.CC, row.EC);
                if (row.EC + row.HC + row.IC > row.CC)
                    row.IC = HT(row.CC, row.EC + row.HC);
            }

            row.GC = row.EC + row.HC + row.IC;
            row.KC = HT(row.CC, row.GC);
            row.MC = row.NC + row.OC + row.PC;
            row.QC = HT(row.LC, row.MC);
            row.VC = row.SC + row.TC + row.UC;
            row.WC = HT(row.RC, row.VC);
            // The value returned here comes from the same BID.B(1860) call as the early exit,
            // while JHD ends with BID.B(1933).
            return BID.B(1860);
        }
    }
}
