/*
 * Fills computed fields on typed data rows reached through this.FF and on the shared records IF,
 * RF and KF, each method reading inputs from rows and earlier results and writing totals, capped
 * amounts, counts and codes back. RGB sums a grid of seventy-two row fields into group and column
 * totals, caps and compares the columns, then builds IF.OI, drawing on SGB, which also rewrites
 * each GXC row it reads. UGB settles the IF.CI code and fills RF through one of four rate
 * branches, using XGB for a count and YGB to clear the branch fields first. VGB and WGB remove
 * named elements from an XmlDocument based on IF.CI, RF.J and RF.HC, so what they remove depends
 * on UGB having filled RF. BHB, DHB and FHB fill further rows, with DHB writing IF.ZF and FHB
 * writing IF.ZD and IF.CE, while the boolean properties report whether particular rows or fields
 * hold values as judged by LS.
 */
using System;
using System.Data;
using System.Xml;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public partial class ZPC : YPC
    {
        private void RGB()
        {
            // Only the first row of the table is read or written, and it is cast to QVC; an empty
            // table makes Rows[0] throw.
            ZenleRex.TaxEngine.TaxQCDataRep.QVC row = (ZenleRex.TaxEngine.TaxQCDataRep.QVC)FHZ.B(this.FF).Rows[0];
            // matchCount counts columns that PS pairs with the first column TD. otherAmount is the
            // first accepted column that did not match, and otherCount counts columns that match
            // it. searching stays true until that first non-matching amount is captured.
            double factor = SI;
            int matchCount = 0;
            bool firstInvalid = false;
            double otherAmount = 0.0;
            int otherCount = 0;
            bool searching = true;
            // OE and SE are clamped to YI here, before they feed PE and TE further down.
            if (row.OE > YI)
            {
                row.OE = YI;
            }
            if (row.SE > YI)
            {
                row.SE = YI;
            }
            // FE through KE each add up twelve consecutive fields, giving six groups. The twelve
            // column totals below regroup the same seventy-two fields by position, taking one
            // field from each group.
            row.FE = row.Z + row.AB + row.BB + row.CB + row.DB + row.EB + row.FB + row.GB + row.HB + row.IB + row.JB + row.KB;
            row.GE = row.LB + row.MB + row.NB + row.OB + row.PB + row.QB + row.RB + row.SB + row.TB + row.UB + row.VB + row.WB;
            row.HE = row.XB + row.YB + row.ZB + row.AC + row.BC + row.CC + row.DC + row.EC + row.FC + row.GC + row.HC + row.IC;
            row.IE = row.JC + row.KC + row.LC + row.MC + row.NC + row.OC + row.PC + row.QC + row.RC + row.SC + row.TC + row.UC;
            row.JE = row.VC + row.WC + row.XC + row.YC + row.ZC + row.AD + row.BD + row.CD + row.DD + row.ED + row.FD + row.GD;
            row.KE = row.HD + row.ID + row.JD + row.KD + row.LD + row.MD + row.ND + row.OD + row.PD + row.QD + row.RD + row.SD;
            // The first column takes the first field of every group. It is replaced by N * factor
            // whenever RS returns true for the pair. For example, N = 1000 and SI = 0.25 give a
            // replacement value of 250.
            row.TD = row.Z + row.LB + row.XB + row.JC + row.VC + row.HD;
            if (RS(row.TD, row.N * factor))
            {
                row.TD = row.N * factor;
            }
            // When MS rejects TD, matchCount stays 0 and no later column can count as a match.
            // Otherwise TD counts itself as the first match.
            firstInvalid = !this.MS(row.TD);
            if (!firstInvalid)
            {
                matchCount = 1;
            }
            row.UD = row.AB + row.MB + row.YB + row.KC + row.WC + row.ID;
            if (RS(row.UD, row.O * factor))
            {
                row.UD = row.O * factor;
            }
            // UD is the first column that can become otherAmount, so no check of searching is
            // needed here: searching is still true at this point.
            if (!firstInvalid && PS(row.TD, row.UD))
            {
                matchCount++;
            }
            else
            {
                if (this.MS(row.UD))
                {
                    otherAmount = row.UD;
                    searching = false;
                    otherCount = 1;
                }
            }
            // Every remaining column repeats this pattern with its own cap field, P through Y.
            // Here is a trace, assuming MS accepts both amounts and PS pairs equal values. With TD
            // = 50 and UD = 50, matchCount reaches 2. VD = 30 then becomes otherAmount with
            // otherCount 1, and a later WD = 30 raises otherCount to 2 if LS(30) holds.
            row.VD = row.BB + row.NB + row.ZB + row.LC + row.XC + row.JD;
            if (RS(row.VD, row.P * factor))
            {
                row.VD = row.P * factor;
            }
            if (!firstInvalid && PS(row.TD, row.VD))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.VD))
                {
                    otherAmount = row.VD;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    // This branch is also reached while searching is still true but MS rejected
                    // the column. In that case the comparison is against otherAmount, which is
                    // still 0.0.
                    if (PS(otherAmount, row.VD) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.WD = row.CB + row.OB + row.AC + row.MC + row.YC + row.KD;
            if (RS(row.WD, row.Q * factor))
            {
                row.WD = row.Q * factor;
            }
            if (!firstInvalid && PS(row.TD, row.WD))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.WD))
                {
                    otherAmount = row.WD;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.WD) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.XD = row.DB + row.PB + row.BC + row.NC + row.ZC + row.LD;
            if (RS(row.XD, row.R * factor))
            {
                row.XD = row.R * factor;
            }
            if (!firstInvalid && PS(row.TD, row.XD))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.XD))
                {
                    otherAmount = row.XD;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.XD) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.YD = row.EB + row.QB + row.CC + row.OC + row.AD + row.MD;
            if (RS(row.YD, row.S * factor))
            {
                row.YD = row.S * factor;
            }
            if (!firstInvalid && PS(row.TD, row.YD))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.YD))
                {
                    otherAmount = row.YD;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.YD) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.ZD = row.FB + row.RB + row.DC + row.PC + row.BD + row.ND;
            if (RS(row.ZD, row.T * factor))
            {
                row.ZD = row.T * factor;
            }
            if (!firstInvalid && PS(row.TD, row.ZD))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.ZD))
                {
                    otherAmount = row.ZD;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.ZD) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.AE = row.GB + row.SB + row.EC + row.QC + row.CD + row.OD;
            if (RS(row.AE, row.U * factor))
            {
                row.AE = row.U * factor;
            }
            if (!firstInvalid && PS(row.TD, row.AE))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.AE))
                {
                    otherAmount = row.AE;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.AE) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.BE = row.HB + row.TB + row.FC + row.RC + row.DD + row.PD;
            if (RS(row.BE, row.V * factor))
            {
                row.BE = row.V * factor;
            }
            if (!firstInvalid && PS(row.TD, row.BE))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.BE))
                {
                    otherAmount = row.BE;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.BE) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.CE = row.IB + row.UB + row.GC + row.SC + row.ED + row.QD;
            if (RS(row.CE, row.W * factor))
            {
                row.CE = row.W * factor;
            }
            if (!firstInvalid && PS(row.TD, row.CE))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.CE))
                {
                    otherAmount = row.CE;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.CE) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.DE = row.JB + row.VB + row.HC + row.TC + row.FD + row.RD;
            if (RS(row.DE, row.X * factor))
            {
                row.DE = row.X * factor;
            }
            if (!firstInvalid && PS(row.TD, row.DE))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.DE))
                {
                    otherAmount = row.DE;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.DE) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            row.EE = row.KB + row.WB + row.IC + row.UC + row.GD + row.SD;
            if (RS(row.EE, row.Y * factor))
            {
                row.EE = row.Y * factor;
            }
            if (!firstInvalid && PS(row.TD, row.EE))
            {
                matchCount++;
            }
            else
            {
                if (searching && this.MS(row.EE))
                {
                    otherAmount = row.EE;
                    searching = false;
                    otherCount = 1;
                }
                else
                {
                    if (PS(otherAmount, row.EE) && LS(otherAmount))
                    {
                        otherCount++;
                    }
                }
            }
            // The three results are written to KF only after all twelve columns have been
            // compared.
            this.KF.OF = otherAmount;
            this.KF.LF = matchCount;
            this.KF.TF = otherCount;
            // LE adds up the capped columns, so it can be lower than the sum of the group totals
            // FE through KE.
            row.LE = row.TD + row.UD + row.VD + row.WD + row.XD + row.YD + row.ZD + row.AE + row.BE + row.CE + row.DE + row.EE;
            // Without HEB, ME is forced to 0, so NE below comes from LE alone.
            if (!this.HEB)
            {
                row.ME = 0.0;
            }

            row.NE = row.LE + row.ME;
            // PE and TE use OE and SE after the YI clamp at the top. RE and VE then scale them by
            // QE and UE, and WE adds the two results.
            row.PE = row.OE * UI;
            row.RE = row.PE * row.QE;
            row.TE = row.SE * UI;
            row.VE = row.TE * row.UE;
            row.WE = row.RE + row.VE;
            // Reading SGB is not side-effect free: it also rewrites R, S, F and J on every GXC
            // row.
            row.XE = this.SGB;
            row.IF = row.YE + row.ZE + row.AF + row.BF;
            row.JF = row.NE + row.WE + row.XE + row.IF;
            // MF adds IF.DE to IF.X, but IF.X counts only with HEB; otherwise LF is 0. OF is the
            // result of HT applied to MF and VI.
            row.KF = this.IF.DE;
            if (this.HEB)
            {
                row.LF = this.IF.X;
            }
            else
            {
                row.LF = 0.0;
            }
            row.MF = row.KF + row.LF;
            row.NF = VI;
            row.OF = HT(row.MF, row.NF);
            row.PF = row.JF;
            // QF and RF scale PF and OF through IT with WI and XI, and their HT result becomes the
            // default IF.OI.
            row.QF = IT(row.PF, WI);
            row.RF = IT(row.OF, XI);
            row.SF = HT(row.QF, row.RF);
            this.IF.OI = row.SF;
            // The default IF.OI is replaced by this total only when LS(total) holds and the whole
            // nested chain passes. That chain needs VF, XF, ZF and BG to return false, and C, D, E
            // and F each to equal the same BID.B(1043522) value.
            double total = BT((DataTable)WGZ.B(this.FF), BID.B(19288));
            if (LS(total))
            {
                if (!row.VF())
                {
                    if (row.C.Equals(BID.B(1043522)))
                    {
                        if (!row.XF())
                        {
                            if (row.D.Equals(BID.B(1043522)) && !row.ZF())
                            {
                                if (row.E.Equals(BID.B(1043522)))
                                {
                                    if (!row.BG())
                                    {
                                        if (row.F.Equals(BID.B(1043522)))
                                        {
                                            this.IF.OI = total;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loops over every GXC row. It derives the percentage R and the amount S, adds S to the
        /// returned total, and rebuilds the text fields F and J on rows where LS(S) holds.
        /// </summary>
        private double SGB
        {
            get
            {
                double total = 0.0;
                for (int i = 0; i < GHZ.B(this.FF).Rows.Count; i++)
                {
                    ZenleRex.TaxEngine.TaxQCDataRep.GXC row = (ZenleRex.TaxEngine.TaxQCDataRep.GXC)GHZ.B(this.FF).Rows[i];
                    // The 0.001 guard avoids dividing by a zero or near-zero Q. For example, P =
                    // 25 and Q = 200 give R = 12.5, which IT then applies to O as 0.125.
                    if (row.Q > 0.001)
                    {
                        row.R = row.P / row.Q * 100.0;
                    }
                    else
                    {
                        row.R = 0.0;
                    }
                    row.S = IT(row.O, row.R / 100.0);
                    total += row.S;
                    // Rows that fail LS(S) keep whatever F and J they already held.
                    if (LS(row.S))
                    {
                        row.F = "";
                        string str = "";
                        if (!row.DB() && row.G.Length > 0)
                        {
                            str = row.G + "/";
                        }
                        if (!row.FB() && row.H.Length > 0)
                        {
                            str = str + row.H + "/";
                        }
                        if (!row.HB() && row.I.Length > 0)
                        {
                            str += row.I;
                        }
                        row.F = str;
                        // J is joined the same way from K and L.
                        str = "";
                        if (!row.LB() && row.K.Length > 0)
                        {
                            str = row.K + "/";
                        }
                        if (!row.NB() && row.L.Length > 0)
                        {
                            str += row.L;
                        }
                        row.J = str;
                    }
                }
                return total;
            }
        }

        public bool TGB
        {
            get
            {
                // RF.JE is set at the end of UGB, so this is only meaningful after UGB has run.
                return LS(this.RF.JE) || (this.IF.CI == 0 && NS(this.IF.VH));
            }
        }

        private void UGB()
        {
            // row.I from the first CVC row is compared against the fixed thresholds in the code
            // assignment below.
            ZenleRex.TaxEngine.TaxQCDataRep.CVC row = (ZenleRex.TaxEngine.TaxQCDataRep.CVC)UGZ.B(this.FF).Rows[0];
            int code = this.IF.CI;
            // An existing code from 1 to 26, other than 22, is kept unchanged. Zero, negative
            // values, 22 and anything of 27 or more are recomputed, starting again from 0.
            if (code <= 0 || code >= 27 || code == 22)
            {
                code = 0;
                int age = this.CS();
                int spouseAge = this.DS();
                // The three age tests are mutually exclusive. The income test that follows always
                // runs and overrides them. For example, age 70, spouse age 62 and row.I = 5000
                // give 29, but IF.DE + IF.X = 20000 then turns it into 34.
                if (this.HEB)
                {
                    if (age >= 65 && spouseAge >= 65 && row.I > 5529.0)
                    {
                        code = 28;
                    }
                    else
                    {
                        if (age >= 65 && row.I > 4989.0 && spouseAge >= 60 && spouseAge < 65)
                        {
                            code = 29;
                        }
                        else
                        {
                            if (age >= 65 && row.I > 7783.0 && spouseAge < 60)
                            {
                                code = 31;
                            }
                        }
                    }
                    if (this.IF.DE + this.IF.X <= 23880.0)
                    {
                        code = 34;
                    }
                }
                else
                {
                    // Here the income test is reached only when both the age tests fail, and a
                    // code of 0 remains when nothing matches.
                    if (age < 18)
                    {
                        code = 22;
                    }
                    else
                    {
                        if (age >= 65 && row.I > 8341.0)
                        {
                            code = 27;
                        }
                        else
                        {
                            if (this.IF.DE + this.IF.X <= 14730.0)
                            {
                                code = 32;
                            }
                        }
                    }
                }
            }
            this.IF.CI = code;
            // F is taken from ZI or AJ depending on HEB. The count-based amount goes to G with HEB
            // and to H without it.
            if (this.HEB)
            {
                this.RF.F = ZI;
            }
            else
            {
                this.RF.F = AJ;
            }
            int dependantCount = this.XGB;
            // Both fields start at 0, so with no counted dependants, or for the field not used in
            // the current branch, they stay 0.
            this.RF.G = (this.RF.H = 0.0);
            if (this.HEB)
            {
                if (dependantCount == 1)
                {
                    this.RF.G = BJ;
                }
                else
                {
                    if (dependantCount > 1)
                    {
                        this.RF.G = CJ;
                    }
                }
            }
            else
            {
                if (dependantCount == 1)
                {
                    this.RF.H = DJ;
                }
                else
                {
                    if (dependantCount > 1)
                    {
                        this.RF.H = EJ;
                    }
                }
            }
            // Codes of 14 or more clear C, D, F and H, which empties E below.
            if (this.IF.CI >= 14)
            {
                this.RF.C = 0.0;
                this.RF.D = 0.0;
                this.RF.F = 0.0;
                this.RF.H = 0.0;
            }
            else
            {
                this.RF.C = this.IF.DE;
                this.RF.D = this.IF.X;
            }
            // J is HT applied to the sum of C and D and the sum of F, G and H, and every branch
            // below keys on it.
            this.RF.E = this.RF.C + this.RF.D;
            this.RF.I = this.RF.F + this.RF.G + this.RF.H;
            this.RF.J = HT(this.RF.E, this.RF.I);
            // When NS(J) holds, the counters are cleared instead of being counted.
            if (NS(this.RF.J))
            {
                this.RF.FC = 0;
                this.RF.HB = 0;
                this.RF.IB = 0;
                this.RF.GC = 0;
                this.RF.HC = 0;
            }
            else
            {
                // Any one of these ten keys enables counting. GB and HB each count six further
                // keys, so each ranges from 0 to 6 and IB from 0 to 12.
                if (KT(this.RF, "14-32S") || KT(this.RF, "14-33S") || KT(this.RF, "14-33R") || KT(this.RF, "14-34P") || KT(this.RF, "14-34Q") || KT(this.RF, "14-34R") || KT(this.RF, "14-34S") || KT(this.RF, "14-35J") || KT(this.RF, "14-35K") || KT(this.RF, "14-35L"))
                {
                    this.RF.GB = 0;
                    if (KT(this.RF, "15-21K"))
                    {
                        this.RF.GB++;
                    }
                    if (KT(this.RF, "16-3A"))
                    {
                        this.RF.GB++;
                    }
                    if (KT(this.RF, "15-21L"))
                    {
                        this.RF.GB++;
                    }
                    if (KT(this.RF, "15-22A"))
                    {
                        this.RF.GB++;
                    }
                    if (KT(this.RF, "16-3B"))
                    {
                        this.RF.GB++;
                    }
                    if (KT(this.RF, "15-22I"))
                    {
                        this.RF.GB++;
                    }
                    this.RF.HB = 0;
                    if (KT(this.RF, "15-23B"))
                    {
                        this.RF.HB++;
                    }
                    if (KT(this.RF, "15-23C"))
                    {
                        this.RF.HB++;
                    }
                    if (KT(this.RF, "15-23D"))
                    {
                        this.RF.HB++;
                    }
                    if (KT(this.RF, "15-23E"))
                    {
                        this.RF.HB++;
                    }
                    if (KT(this.RF, "15-23F"))
                    {
                        this.RF.HB++;
                    }
                    if (KT(this.RF, "15-23G"))
                    {
                        this.RF.HB++;
                    }
                    this.RF.IB = this.RF.GB + this.RF.HB;
                }
                else
                {
                    this.RF.GB = 0;
                    this.RF.HB = 0;
                    this.RF.IB = 0;
                }
                // The second set of counts applies only with HEB, key 17-17S and at least one of
                // the listed keys. VGB and WGB test the total HC for zero.
                if (this.HEB && KT(this.RF, "17-17S") && (KT(this.RF, "14-36J") || KT(this.RF, "14-36L") || KT(this.RF, "14-36N") || KT(this.RF, "14-37J") || KT(this.RF, "14-37L") || KT(this.RF, "14-37N") || KT(this.RF, BID.B(13795)) || KT(this.RF, "16-3P") || KT(this.RF, "16-3R") || KT(this.RF, "14-38 ")))
                {
                    this.RF.FC = 0;
                    if (KT(this.RF, "15-24B"))
                    {
                        this.RF.FC++;
                    }
                    if (KT(this.RF, "16-4A"))
                    {
                        this.RF.FC++;
                    }
                    if (KT(this.RF, "15-24D"))
                    {
                        this.RF.FC++;
                    }
                    if (KT(this.RF, "15-24E"))
                    {
                        this.RF.FC++;
                    }
                    if (KT(this.RF, "16-4B"))
                    {
                        this.RF.FC++;
                    }
                    if (KT(this.RF, "15-24G"))
                    {
                        this.RF.FC++;
                    }
                    this.RF.GC = 0;
                    if (KT(this.RF, "15-25C"))
                    {
                        this.RF.GC++;
                    }
                    if (KT(this.RF, "15-25D"))
                    {
                        this.RF.GC++;
                    }
                    if (KT(this.RF, "15-25E"))
                    {
                        this.RF.GC++;
                    }
                    if (KT(this.RF, "15-25F"))
                    {
                        this.RF.GC++;
                    }
                    if (KT(this.RF, "15-25G"))
                    {
                        this.RF.GC++;
                    }
                    if (KT(this.RF, "15-25H"))
                    {
                        this.RF.GC++;
                    }
                    this.RF.HC = this.RF.FC + this.RF.GC;
                }
                else
                {
                    this.RF.FC = 0;
                    this.RF.GC = 0;
                    this.RF.HC = 0;
                }
            }
            // MC and YC are zeroed, so the lower-band branches pass 0 as the second HT argument.
            this.RF.SC = FJ;
            this.RF.ED = GJ;
            this.RF.VC = LJ;
            this.RF.HD = MJ;
            this.RF.MC = 0.0;
            this.RF.YC = 0.0;
            // YGB must run before the branch choice, so that only the fields of the branch taken
            // receive new values and the others read 0.
            this.YGB();
            // Four branches are chosen by RF.J against TJ and by HEB. Each copies J, applies HT
            // with a base and IT with a rate, adds 0, LJ or MJ, caps the result at VJ and stores
            // it in MD. JC or KD records the rate times 100.
            if (this.RF.J <= TJ)
            {
                if (!this.HEB)
                {
                    this.RF.LC = this.RF.J;
                    this.RF.NC = HT(this.RF.LC, this.RF.MC);
                    this.RF.OC = IT(this.RF.NC, HJ);
                    this.RF.QC = this.RF.OC + 0.0;
                    if (this.RF.QC > VJ)
                    {
                        this.RF.QC = VJ;
                    }
                    this.RF.MD = this.RF.QC;
                    this.RF.IC = this.RF.MC;
                    this.RF.JC = HJ * 100.0;
                    this.RF.KC = 0.0;
                }
                else
                {
                    this.RF.XC = this.RF.J;
                    this.RF.ZC = HT(this.RF.XC, this.RF.YC);
                    this.RF.AD = IT(this.RF.ZC, JJ);
                    this.RF.CD = this.RF.AD + 0.0;
                    if (this.RF.CD > VJ)
                    {
                        this.RF.CD = VJ;
                    }
                    this.RF.MD = this.RF.CD;
                    this.RF.JC = 0.0;
                    this.RF.JD = this.RF.YC;
                    this.RF.KD = JJ * 100.0;
                    this.RF.LD = 0.0;
                }
            }
            else
            {
                if (!this.HEB)
                {
                    this.RF.RC = this.RF.J;
                    this.RF.TC = HT(this.RF.RC, this.RF.SC);
                    this.RF.UC = IT(this.RF.TC, IJ);
                    this.RF.KC = LJ;
                    this.RF.WC = this.RF.UC + this.RF.KC;
                    if (this.RF.WC > VJ)
                    {
                        this.RF.WC = VJ;
                    }
                    this.RF.MD = this.RF.WC;
                    this.RF.IC = this.RF.SC;
                    this.RF.JC = IJ * 100.0;
                }
                else
                {
                    // This upper-band HEB branch is the one that leaves a nonzero LD, set to MJ.
                    this.RF.DD = this.RF.J;
                    this.RF.FD = HT(this.RF.DD, this.RF.ED);
                    this.RF.GD = IT(this.RF.FD, KJ);
                    this.RF.ID = this.RF.GD + MJ;
                    if (this.RF.ID > VJ)
                    {
                        this.RF.ID = VJ;
                    }
                    this.RF.MD = this.RF.ID;
                    this.RF.JC = 0.0;
                    this.RF.JD = this.RF.ED;
                    this.RF.KD = KJ * 100.0;
                    this.RF.LD = MJ;
                }
            }
            // The casts make the division fractional. IB = 3 gives 3 / 12.0 = 0.25, not the 0 that
            // integer division would give.
            this.RF.ND = IT(this.RF.MD, (double)this.RF.IB / 12.0);
            this.RF.OD = HT(this.RF.MD, this.RF.ND);
            // WD takes the smaller of OD and VD, and on a tie it takes OD. For example, OD = 800
            // and VD = 600 give WD = 600.
            this.RF.PD = NJ;
            this.RF.TD = IT((double)this.RF.GB, OJ);
            this.RF.UD = IT((double)this.RF.HB, PJ);
            this.RF.SD = this.RF.TD + this.RF.UD;
            this.RF.VD = HT(this.RF.PD, this.RF.SD);
            if (this.RF.OD > this.RF.VD)
            {
                this.RF.WD = this.RF.VD;
            }
            else
            {
                this.RF.WD = this.RF.OD;
            }
            // BE is set from QJ on every path, even when the block below is skipped.
            this.RF.BE = QJ;
            // This repeats the WD steps with HC, FC, GC, RJ and SJ. On a tie between AE and HE, IE
            // takes HE.
            if (this.HEB && KT(this.RF, "17-17S"))
            {
                this.RF.YD = this.RF.MD;
                this.RF.ZD = IT(this.RF.YD, (double)this.RF.HC / 12.0);
                this.RF.AE = HT(this.RF.YD, this.RF.ZD);
                this.RF.FE = IT((double)this.RF.FC, RJ);
                this.RF.GE = IT((double)this.RF.GC, SJ);
                this.RF.EE = this.RF.FE + this.RF.GE;
                this.RF.HE = HT(this.RF.BE, this.RF.EE);
                if (this.RF.AE < this.RF.HE)
                {
                    this.RF.IE = this.RF.AE;
                }
                else
                {
                    this.RF.IE = this.RF.HE;
                }
                // When KD is true, a fixed message with two fixed arguments is passed to JD.AE.
                if (KD)
                {
                    JD.AE("Used 2010 LastYearChildcareExpenseDeductionMaxBeforePhaseOut value of {0} for line 20 instead of the current value {1}", "$20,000", 20);
                }
            }
            else
            {
                this.RF.YD = 0.0;
                this.RF.ZD = 0.0;
                this.RF.AE = 0.0;
                this.RF.EE = 0.0;
                this.RF.HE = 0.0;
                this.RF.IE = 0.0;
                this.RF.FE = 0.0;
                this.RF.GE = 0.0;
            }
            // JE is the value TGB tests with LS.
            this.RF.JE = this.RF.WD + this.RF.IE;
            // KD is cleared after the branches for codes of 14 or more, even when an HEB branch
            // just set it.
            if (this.IF.CI >= 14)
            {
                this.RF.KD = 0.0;
            }
        }

        /// <summary>
        /// Removal runs only when IF.CI is 14 or more, or when NS(RF.J) holds. Otherwise the method
        /// returns and leaves the document untouched.
        /// </summary>
        private void VGB(XmlDocument document)
        {
            if (this.IF.CI < 14 && !NS(this.RF.J))
            {
                return;
            }
            // The eleven element names removed on that path.
            string[] elementNames = new string[]
            {
                "qc428a",
                "qc428b",
                "qc428c",
                "qc428d",
                "qc428e",
                "qc428f",
                "qc428g",
                "qc428h",
                "qc428j",
                "qc428k",
                "qc428l"
            };
            for (int i = 0; i < elementNames.Length; i++)
            {
                string xmlname = elementNames[i];
                XmlElement documentElement = document.DocumentElement;
                // The path is built from a BID.B prefix, the root name and the element name.
                // SelectSingleNode returns only the first match, so only one node per name is
                // removed. RemoveChild is called on the root, so the match must be a direct child
                // of it.
                XmlNode xmlNode = documentElement.SelectSingleNode(BID.B(1048373) + documentElement.Name + BID.B(1048373) + xmlname);
                if (xmlNode != null)
                {
                    documentElement.RemoveChild(xmlNode);
                }
            }
            // The second list is removed only when HC is 0. It is the same list WGB removes.
            if (this.RF.HC == 0)
            {
                string[] monthElementNames = new string[]
                {
                    "qc428cc",
                    "qc428ce",
                    "qc428cg",
                    "qc428cj",
                    "qc428cl",
                    "qc428cn",
                    "qc428cp",
                    "qc428cr",
                    "qc428ct",
                    "qc428cv"
                };
                for (int i = 0; i < monthElementNames.Length; i++)
                {
                    string xmlname2 = monthElementNames[i];
                    XmlElement documentElement = document.DocumentElement;
                    XmlNode xmlNode = documentElement.SelectSingleNode(BID.B(1048373) + documentElement.Name + BID.B(1048373) + xmlname2);
                    if (xmlNode != null)
                    {
                        documentElement.RemoveChild(xmlNode);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike VGB, this method does not check IF.CI or RF.J; it removes the second list
        /// whenever RF.HC is 0.
        /// </summary>
        private void WGB(XmlDocument document)
        {
            if (this.RF.HC == 0)
            {
                string[] monthElementNames = new string[]
                {
                    "qc428cc",
                    "qc428ce",
                    "qc428cg",
                    "qc428cj",
                    "qc428cl",
                    "qc428cn",
                    "qc428cp",
                    "qc428cr",
                    "qc428ct",
                    "qc428cv"
                };
                for (int i = 0; i < monthElementNames.Length; i++)
                {
                    string xmlname = monthElementNames[i];
                    XmlElement documentElement = document.DocumentElement;
                    XmlNode xmlNode = documentElement.SelectSingleNode(BID.B(1048373) + documentElement.Name + BID.B(1048373) + xmlname);
                    if (xmlNode != null)
                    {
                        documentElement.RemoveChild(xmlNode);
                    }
                }
            }
        }

        /// <summary>
        /// Counts rows of the BZ table from NPY.B(N.KD) that pass the E-field and age tests below.
        /// </summary>
        private int XGB
        {
            get
            {
                int count = 0;
                foreach (ZenleRex.TaxEngine.TaxDataRep.BZ dependant in NPY.B(N.KD).Rows)
                {
                    if (!dependant.XB())
                    {
                        // Rows whose E is not exactly eight characters are skipped.
                        // Convert.ToInt32 throws a FormatException when the first four characters
                        // are not digits.
                        if (dependant.E.Length == 8)
                        {
                            int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
                            // With a year difference of 18 or less, a row counts when HC() is true
                            // or J is empty. With a difference of 19 or more, it counts only when
                            // XC() is false and LS(R) holds.
                            if (ZGD.B - birthYear <= 18 && (dependant.HC() || dependant.J.Length == 0))
                            {
                                count++;
                            }
                            else
                            {
                                if (ZGD.B - birthYear > 18 && !dependant.XC() && LS(dependant.R))
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Clears every intermediate field of the four UGB branches, as well as KD.
        /// </summary>
        private void YGB()
        {
            this.RF.LC = 0.0;
            this.RF.NC = 0.0;
            this.RF.OC = 0.0;
            this.RF.QC = 0.0;
            this.RF.XC = 0.0;
            this.RF.ZC = 0.0;
            this.RF.AD = 0.0;
            this.RF.CD = 0.0;
            this.RF.RC = 0.0;
            this.RF.TC = 0.0;
            this.RF.UC = 0.0;
            this.RF.WC = 0.0;
            this.RF.DD = 0.0;
            this.RF.FD = 0.0;
            this.RF.GD = 0.0;
            this.RF.ID = 0.0;
            this.RF.KD = 0.0;
        }

        public bool ZGB
        {
            get
            {
                ZenleRex.TaxEngine.TaxQCDataRep.TVC row = (ZenleRex.TaxEngine.TaxQCDataRep.TVC)DHZ.B(this.FF).Rows[0];
                // True when LS holds for any of the eleven listed fields of the first TVC row.
                return LS(row.W) || LS(row.C) || LS(row.D) || LS(row.E) || LS(row.G) || LS(row.H) || LS(row.I) || LS(row.J) || LS(row.M) || LS(row.P) || LS(row.Q);
            }
        }

        public bool AHB
        {
            get
            {
                ZenleRex.TaxEngine.TaxQCDataRep.AUC row = (ZenleRex.TaxEngine.TaxQCDataRep.AUC)HHZ.B(this.FF).Rows[0];
                // Tests M on the first AUC row, the same row BHB uses to derive R and T.
                return LS(row.M);
            }
        }

        private void BHB()
        {
            ZenleRex.TaxEngine.TaxQCDataRep.TVC row = (ZenleRex.TaxEngine.TaxQCDataRep.TVC)DHZ.B(this.FF).Rows[0];
            // F is set to the BID.B(1043522) value only when OS(V.EC) and LS(V.FC) both hold;
            // otherwise it is cleared.
            row.E = V.EC;
            if (OS(V.EC) && LS(V.FC))
            {
                row.F = BID.B(1043522);
            }
            else
            {
                row.F = "";
            }
            row.G = V.KB;
            row.H = V.GC;
            row.I = V.NB;
            row.J = row.K + row.L;
            row.M = row.N + row.O;
            row.R = row.D + row.G + row.I + row.M + row.Q;
            // Unless key 5125 is set on the first KUY row, the IS amount for key 3734 is compared
            // with R. A positive R that PS does not pair with the amount triggers the calls, as
            // does a negative R while LS(amount) holds.
            if (!KT(KUY.B(N.KD).Rows[0], "5125"))
            {
                double amount = IS((DataTable)KUY.B(N.KD), "3734");
                if ((row.R > 0.0 && !PS(amount, row.R)) || (row.R < 0.0 && LS(amount)))
                {
                    // WJ is true while TY, AZ and RW run, so a nested call back into this block
                    // skips them instead of starting them again.
                    if (!this.WJ)
                    {
                        this.WJ = true;
                        this.TY();
                        this.AZ();
                        this.RW();
                        this.WJ = false;
                    }
                }
            }
            // R is not recomputed after those calls, so W is built from the R computed above.
            row.T = BT(BID.B(56287), BID.B(19299));
            row.V = row.T + row.U;
            row.W = row.R + row.S + row.V;
            ZenleRex.TaxEngine.TaxQCDataRep.AUC detailRow = (ZenleRex.TaxEngine.TaxQCDataRep.AUC)HHZ.B(this.FF).Rows[0];
            detailRow.Q = detailRow.N + detailRow.O + detailRow.P;
            detailRow.R = HT(detailRow.M, detailRow.Q);
            // S acts as a percentage: S = 15 gives a factor of 0.15. The same value is stored in
            // the detail row T and in row X.
            row.X = (detailRow.T = IT(detailRow.R, detailRow.S / 100.0));
        }

        public bool CHB
        {
            get
            {
                // True when LS holds for the IS amount of either key on the IHZ table.
                return LS(IS((DataTable)IHZ.B(this.FF), "14300")) || LS(IS((DataTable)IHZ.B(this.FF), "4780"));
            }
        }

        private void DHB()
        {
            ZenleRex.TaxEngine.TaxQCDataRep.UVC row = (ZenleRex.TaxEngine.TaxQCDataRep.UVC)IHZ.B(this.FF).Rows[0];
            // D is taken from Q.KC unless key 5010 is set or N.JD is true.
            if (!KT(row, "5010"))
            {
                if (!N.JD)
                {
                    row.D = Q.KC;
                }
            }
            row.E = row.C + row.D;
            // F defaults to E unless key 6318 is set. Without N.JD, it is also capped at E. For
            // example, C = 100 and D = 50 give E = 150, and an entered F of 200 drops to 150.
            if (!KT(row, "6318"))
            {
                if (!N.JD)
                {
                    row.F = row.E;
                }
            }
            if (row.F > row.E)
            {
                if (!N.JD)
                {
                    row.F = row.E;
                }
            }
            // When N.JD is true, D and F keep their existing values, so F can exceed E.
            row.G = HT(row.E, row.F);
            this.IF.ZF = row.F;
        }

        public bool EHB
        {
            get
            {
                // True when LS holds for the IS amount of key 14640 or of the BID.B(13795) key on
                // the WVY table.
                return LS(IS((DataTable)WVY.B(this.FF), "14640")) || LS(IS((DataTable)WVY.B(this.FF), BID.B(13795)));
            }
        }

        private void FHB()
        {
            ZenleRex.TaxEngine.TaxQCDataRep.VVC row = (ZenleRex.TaxEngine.TaxQCDataRep.VVC)WVY.B(this.FF).Rows[0];
            // C and J read the same IS amount, key 12160 on the DHZ table.
            row.C = IS((DataTable)DHZ.B(this.FF), "12160");
            row.D = this.IF.MD;
            row.G = row.C + row.D + row.E + row.F;
            row.H = this.IF.HC;
            row.I = this.IF.NC;
            row.J = IS((DataTable)DHZ.B(this.FF), "12160");
            row.K = BT(BID.B(56366), BID.B(19367));
            row.L = IS((DataTable)AWY.B(this.FF), "12010") * XJ;
            row.M = BT(BID.B(56323), BID.B(59387));
            // P keeps its existing value while key 12800 is set; otherwise it is the HT result of
            // IF.QC and IF.WE.
            if (!KT(row, "12800"))
            {
                row.P = HT(this.IF.QC, this.IF.WE);
            }
            row.Q = row.H + row.I + row.J + row.K + row.L + row.M + row.N + row.P;
            row.R = HT(row.G, row.Q);
            // IF.ZD applies HT to Q and G, the reverse of the order used for R, and is capped at
            // BB.
            this.IF.ZD = HT(row.Q, row.G);
            if (this.IF.ZD > row.BB)
            {
                this.IF.ZD = row.BB;
            }
            row.S = this.IF.PE;
            row.U = row.S + row.T;
            row.X = row.Q;
            row.Y = row.G;
            row.Z = HT(row.X, row.Y);
            row.AB = HT(row.U, row.Z);
            row.CB = row.R;
            row.DB = row.AB;
            // EB adds BB to R and AB, and GB applies HT to EB and the capped IF.ZD.
            row.EB = row.BB + row.CB + row.DB;
            row.FB = this.IF.ZD;
            row.GB = HT(row.EB, row.FB);
            this.IF.CE = row.R;
        }

        public bool GHB
        {
            get
            {
                // Tests Q on SF with LS.
                return LS(this.SF.Q);
            }
        }

        public bool HHB
        {
            get
            {
                // True when any of T, Y or DB holds text and its paired method, QC, AD or KD,
                // returns false.
                return (!this.SF.QC() && this.SF.T.Length != 0) || (!this.SF.AD() && this.SF.Y.Length != 0) || (!this.SF.KD() && this.SF.DB.Length != 0);
            }
        }
    }
}
