/*
 * Computes a return's summary row: it totals groups of three columns, derives net amounts for
 * three categories, caps each category's claimed amount by a non-negative limit, stores the
 * combined result in L.V and reports HD through TR. QN works on row K of the BLU table for J.KD
 * and returns an empty string when it finishes, or a message when that row is unusable.
 */
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;

namespace A
{
    public sealed class PEC : ER
    {
        public PEC(OBB A) : base(A) { }

		public override string QN()
        {
            // The as-cast gives null both when the row is absent and when it is not an AOC, so
            // either case stops before any field is written.
            AOC row = BLU.B(J.KD).Rows[K] as AOC;
            if (row == null) {
                return "البيانات غير مستكملة";
            }
            double num1 = 0.0;
            row.CD = 0.0;
            // Each loop adds YR of the prefix's columns 1 to 3, so CV1, CV2 and CV3 give I; the
            // next loops fill M, Q, U, Y, CB and GB the same way.
            for (int index = 1; index <= 3; ++index)
                num1 += YR(row["CV" + index]);
            row.I = num1;
            double num2 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num2 += YR(row["CZ" + index]);
            row.M = num2;
            double num3 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num3 += YR(row["DD" + index]);
            row.Q = num3;
            double num4 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num4 += YR(row["DH" + index]);
            row.U = num4;
            double num5 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num5 += YR(row["DL" + index]);
            row.Y = num5;
            double num6 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num6 += YR(row["DS" + index]);
            row.CB = num6;
            double num7 = 0.0;
            for (int index = 1; index <= 3; ++index)
                num7 += YR(row["DW" + index]);
            row.GB = num7;
            row.KB = row.I;
            row.NB = row.KB + row.LB + row.MB;
            row.AC = row.U;
            row.DC = row.AC + row.BC + row.CC;
            row.PC = row.OC;
            double num8 = 0.0;
            for (int index = 1; index <= 6; ++index)
                num8 += YR(row["DJ" + index]);
            row.UB = num8;
            row.IC = row.EC + row.FC + row.GC + row.HC;
            row.SC = row.QC + row.RC;
            row.VB = row.JB + row.NB - row.UB;
            row.JC = row.ZB + row.DC - row.IC;
            row.TC = row.NC + row.PC - row.SC;
            row.WB = row.VB;
            // The limits are floored at zero: KC is 30% of JC and UC 10% of TC, so JC of 1000
            // gives KC 300, while a negative JC gives 0.
            if(row.WB < 0.0) {
                row.WB = 0.0;
            }
            row.KC = row.JC * 0.3;
            if(row.KC < 0.0) {
                row.KC = 0.0;
            }
            row.UC = row.TC * 0.1;
            if(row.UC < 0.0) {
                row.UC = 0.0;
            }
            // Each claimed amount is cut to its limit before the remainder is taken; with KC 300
            // and LC 500, LC becomes 300 and MC is JC minus 300.
            if (row.XB > row.WB)
                row.XB = row.WB;
            row.YB = row.VB - row.XB;
            if(row.LC > row.KC) {
                row.LC = row.KC;
            }
            row.MC = row.JC - row.LC;
            if(row.VC > row.UC) {
                row.VC = row.UC;
            }
            row.WC = row.TC - row.VC;
            row.ZC = row.XB + row.LC + row.VC;
            row.DD = row.BD * row.CD / 100.0 * 0.25;
            row.ED = row.ZC + row.AD + row.DD;
            L.V = row.ED;
            row.FD = row.GB;
            row.HD = row.FD - row.GD;
            TR("تسويات الضريبه", "ضريبة المبيعات", row.HD);
            return "";
        }
	}
}
