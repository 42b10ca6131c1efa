/*
 * Computes a set of worksheet rows for the current entry. Each method takes the row at index O
 * from a table obtained through N.KD and returns early when that row is absent or of another type.
 * It then derives the row's fields in a fixed order from the row's own inputs, from slip totals
 * read through FT and BT, and from the shared objects S, CB, Q, R, P, T and V. Results leave by
 * writing those shared objects and through GT calls, so later code that reads them depends on
 * these methods having run first. Several methods end by calling OO on a form returned by N.GF,
 * and the last methods scan NPY's rows for a dependant key.
 */
namespace A
{
    public abstract partial class UPC : TPC
    {
        
        /// <summary>
        /// Fills the KEB row in three stages. The first builds a capped base from slip rows plus V
        /// amounts and derives E through H. The second, run only when QZ returns true, optionally
        /// splits slips by source. The third makes another slip pass that feeds the Q through DB
        /// fields. isQuebec picks the source row, the rate and the limits, and results leave
        /// through GT calls and the shared S, CB and Q fields.
        /// </summary>
        private void RZ(bool isQuebec)
        {
            ZenleRex.TaxEngine.TaxDataRep.KEB worksheet = LUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.KEB;
            if ((worksheet == null))
            {
                return;
            }
            int age = this.CS();
            bool receivesPension = this.N.YB;
            // months stays 12 unless the matching row holds an eight-character string whose first
            // four characters equal ZGD.C. In that case characters five and six are parsed, so
            // such a string with 07 in those places gives 7. Convert.ToInt32 throws a
            // FormatException if those two characters are not digits.
            int months = 12;
            if (isQuebec)
            {
                ZenleRex.TaxEngine.TaxDataRep.AZ quebecRow = HUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.AZ;
                if ((quebecRow.G() == false))
                {
                    if ((quebecRow.C.Length == 8))
                    {
                        if (quebecRow.C.Substring(0, 4).Equals(ZGD.C))
                        {
                            months = System.Convert.ToInt32(quebecRow.C.Substring(4, 2));
                        }
                    }
                }
            }
            else
            {
                // The non-isQuebec branch applies the same eight-character rule to the MZ row's P
                // field instead of the AZ row's C.
                ZenleRex.TaxEngine.TaxDataRep.MZ residenceRow = IUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MZ;
                if ((residenceRow.QB() == false))
                {
                    if ((residenceRow.P.Length == 8))
                    {
                        if (residenceRow.P.Substring(0, 4).Equals(ZGD.C))
                        {
                            months = System.Convert.ToInt32(residenceRow.P.Substring(4, 2));
                        }
                    }
                }
            }
            double amount;
            bool partYear = false;
            double exemption = BC;
            // PZ supplies eligibleMonths and, as out arguments, partYear and exemption; an out
            // argument must be assigned by the callee, so the values set just above do not survive
            // the call.
            int eligibleMonths = this.PZ(true, isQuebec, out partYear, out exemption);
            double maxEarnings = AC;
            // D takes PZ's exemption only when isQuebec is false; the isQuebec path keeps BC
            // whatever PZ returned.
            if ((isQuebec == false))
            {
                worksheet.D = exemption;
            }
            else
            {
                worksheet.D = BC;
            }
            // Proration runs when eligibleMonths is non-zero or partYear is set. Example:
            // eligibleMonths 6 makes maxEarnings AC / 12 * 6, half of AC. With partYear true and
            // eligibleMonths 0 it becomes 0, which holds C at no more than 0 below.
            if (((eligibleMonths != 0) 
                        || (partYear == true)))
            {
                maxEarnings = ((maxEarnings / 12) 
                            * eligibleMonths);
                // D is scaled by the same fraction only when PS accepts D against BC.
                if ((this.PS(worksheet.D, BC) == true))
                {
                    worksheet.D = ((worksheet.D / 12) 
                                * eligibleMonths);
                }
            }
            // A CS value above 70 sets maxEarnings to 0, so both caps on C below bring any
            // positive C down to 0.
            if ((age > 70))
            {
                maxEarnings = 0;
            }
            // C is reset before summing so running the method again on the same row does not add
            // onto the old total.
            worksheet.C = 0;
            System.Data.DataRowCollection slips = this.FT(BID.B(1528));
            // Each slip contributes its 11947 column, or the sum of its 2778 and 36778 columns
            // instead when NS accepts that value, KT is false for 14182 and CS lies from 18 to 70.
            // A slip for which KT returns true on 14182 contributes 0 in every case.
            foreach (System.Data.DataRow slip in slips)
            {
                amount = System.Convert.ToDouble(slip[BID.B(11947)]);
                // With isQuebec and months other than 12, a slip whose 2726 value, passed through
                // ZS, differs from BID.B(1043921) starts at 0; that zero still goes through the NS
                // test below, so whether it stays zero depends on NS.
                if ((isQuebec == true))
                {
                    if ((months != 12))
                    {
                        if ((this.ZS(slip[BID.B(2726)].ToString()).Equals(BID.B(1043921)) == false))
                        {
                            amount = 0;
                        }
                    }
                }
                if ((this.NS(amount) == true))
                {
                    if ((this.KT(slip, BID.B(14182)) == false))
                    {
                        if ((this.CS() >= 18))
                        {
                            if ((this.CS() <= 70))
                            {
                                amount = System.Convert.ToDouble(slip[BID.B(2778)]);
                                amount += System.Convert.ToDouble(slip[BID.B(36778)]);
                            }
                        }
                    }
                }
                if ((this.KT(slip, BID.B(14182)) == true))
                {
                    amount = 0;
                }
                worksheet.C += amount;
            }
            // First cap: the slip sum alone may not exceed maxEarnings.
            if ((worksheet.C > maxEarnings))
            {
                worksheet.C = maxEarnings;
            }
            // This second amount adds V's R, CB, GB, IB and KB, and NB reduced by the 36778 total
            // across all 1528 slips, which the loop above may already have added per slip. A
            // negative sum is floored at 0.
            double slipTotal = this.BT(BID.B(1528), BID.B(36778));
            amount = 0;
            amount += this.V.R;
            amount += this.V.CB;
            amount += this.V.GB;
            amount += this.V.IB;
            amount += this.V.KB;
            amount += (this.V.NB - slipTotal);
            if ((amount < 0))
            {
                amount = 0;
            }
            // Dividing by 12d keeps the fraction in floating point; with integer division any
            // eligibleMonths from 1 to 11 would give 0. Example: 3 eligible months passes 0.25 to
            // IT.
            if ((eligibleMonths != 0))
            {
                amount = this.IT(amount, (eligibleMonths / 12d));
            }
            // The extra amount is added only from a CS of 18 upward, and above 70 only on the
            // isQuebec path when receivesPension is false.
            if (((amount > 0) 
                        && (this.CS() >= 18)))
            {
                if (((this.CS() <= 70) 
                            || ((isQuebec == true) 
                            && (receivesPension == false))))
                {
                    worksheet.C += amount;
                }
            }
            // Second cap, needed because the addition above can push C past maxEarnings again.
            if ((worksheet.C > maxEarnings))
            {
                worksheet.C = maxEarnings;
            }
            // F totals the slips' 2791 and 2804 columns. E is HT of C and D, limited to CC, and G
            // applies the rate chosen by isQuebec to E through IT.
            worksheet.F = (this.BT(BID.B(1528), BID.B(2791)) + this.BT(BID.B(1528), BID.B(2804)));
            worksheet.E = this.HT(worksheet.C, worksheet.D);
            if ((worksheet.E > CC))
            {
                worksheet.E = CC;
            }
            if ((isQuebec == true))
            {
                worksheet.G = this.IT(worksheet.E, 0.05025);
            }
            else
            {
                worksheet.G = this.IT(worksheet.E, 0.0495);
            }
            worksheet.H = this.HT(worksheet.F, worksheet.G);
            // amount is the smaller of F and G. It is forced to 0 when NS accepts V.D and both the
            // 4995 and 36778 slip totals, and is then posted with GT under 1773/43192.
            amount = (((worksheet.F < worksheet.G) 
                        ? worksheet.F
                        : worksheet.G));
            if ((this.NS(this.V.D) == true))
            {
                if ((this.NS(this.BT(BID.B(1528), BID.B(4995))) == true))
                {
                    if ((this.NS(this.BT(BID.B(1528), BID.B(36778))) == true))
                    {
                        amount = 0;
                    }
                }
            }
            this.GT(BID.B(1773), BID.B(43192), amount);
            // S.R takes H unless N.BC is set. The QZ block below may overwrite S.R and repeat the
            // isQuebec GT call with the new value.
            if ((this.N.BC == false))
            {
                S.R = worksheet.H;
            }
            else
            {
                S.R = 0;
            }
            if ((isQuebec == true))
            {
                this.GT(BID.B(56511), BID.B(15816), S.R);
            }
            // BD and CD are copied from N.AF when LS accepts S.R, or failing that Q.RB. Q.RB here
            // is the value left from before this call, since this method writes it only later
            // inside the QZ block.
            if ((this.LS(S.R) == true))
            {
                CB.BD = this.N.AF(BID.B(1528), BID.B(2804));
                CB.CD = this.N.AF(BID.B(1528), BID.B(2791));
            }
            else
            {
                if ((this.LS(Q.RB) == true))
                {
                    CB.BD = this.N.AF(BID.B(1528), BID.B(2804));
                    CB.CD = this.N.AF(BID.B(1528), BID.B(2791));
                }
            }
            // Both are zeroed first so they read 0 whenever QZ returns false.
            CB.HB = 0;
            CB.IB = 0;
            if ((this.QZ(isQuebec, (months != 12)) == true))
            {
                worksheet.I = 0;
                worksheet.J = 0;
                slips = this.FT(BID.B(1528));
                foreach (System.Data.DataRow slip in slips)
                {
                    bool isQuebecSlip = this.ZS(slip[BID.B(2726)].ToString()).Equals(BID.B(1043921));
                    amount = System.Convert.ToDouble(slip[BID.B(11947)]);
                    if ((isQuebec == true))
                    {
                        if ((months != 12))
                        {
                            if ((isQuebecSlip == false))
                            {
                                amount = 0;
                            }
                        }
                    }
                    if ((this.NS(amount) == true))
                    {
                        if ((this.KT(slip, BID.B(14182)) == false))
                        {
                            if ((this.CS() >= 18))
                            {
                                amount = System.Convert.ToDouble(slip[BID.B(2778)]);
                                amount += System.Convert.ToDouble(slip[BID.B(36778)]);
                            }
                        }
                    }
                    if ((this.KT(slip, BID.B(14182)) == true))
                    {
                        amount = 0;
                    }
                    if ((isQuebecSlip == false))
                    {
                        worksheet.I += amount;
                    }
                    else
                    {
                        worksheet.J += amount;
                    }
                }
                CB.IB = worksheet.I;
                if ((CB.IB > AC))
                {
                    CB.IB = AC;
                }
                if ((worksheet.I > maxEarnings))
                {
                    worksheet.I = maxEarnings;
                }
                if ((worksheet.J > AC))
                {
                    worksheet.J = AC;
                }
                CB.HB = worksheet.J;
                worksheet.K = (worksheet.I + worksheet.J);
                if ((worksheet.K > AC))
                {
                    worksheet.K = AC;
                }
                worksheet.L = BC;
                worksheet.M = this.HT(worksheet.K, worksheet.L);
                worksheet.N = worksheet.F;
                if ((isQuebec == true))
                {
                    worksheet.O = this.IT(worksheet.M, 0.05025);
                }
                else
                {
                    worksheet.O = this.IT(worksheet.M, 0.0495);
                }
                worksheet.P = this.HT(worksheet.N, worksheet.O);
                // Q.RB becomes the smaller of N and O, and S.R is replaced by P, or 0 when N.BC is
                // set, superseding the value set before this block.
                Q.RB = worksheet.N;
                if ((Q.RB > worksheet.O))
                {
                    Q.RB = worksheet.O;
                }
                if ((this.N.BC == false))
                {
                    S.R = worksheet.P;
                }
                else
                {
                    S.R = 0;
                }
                if ((isQuebec == true))
                {
                    this.GT(BID.B(56511), BID.B(15816), S.R);
                }
                // When exactly one of CB.IB and CB.HB passes OS, that one is replaced by 1; when
                // both pass or neither does, both stay as they are.
                if ((this.OS(CB.IB) == true))
                {
                    if ((this.OS(CB.HB) == false))
                    {
                        CB.IB = 1;
                    }
                }
                else
                {
                    if ((this.OS(CB.HB) == true))
                    {
                        if ((this.OS(CB.IB) == false))
                        {
                            CB.HB = 1;
                        }
                    }
                }
            }
            amount = this.BT(BID.B(1528), BID.B(11429));
            if ((this.NS(amount) == true))
            {
                amount = ((this.BT(BID.B(1528), BID.B(2778)) 
                            + this.BT(BID.B(2383), BID.B(2791))) 
                            + this.BT(BID.B(1528), BID.B(36778)));
            }
            // Third stage. earningsTotal sums each 1528 slip's 11429 column; the value is replaced
            // by its 2778 plus 36778 columns when NS accepts the 11429 value, and zeroed when KT
            // returns true on 36718. insurableOnly separately collects 11429 values that pass LS
            // while 2778 passes NS, 36765 passes LS and 13873 passes NS.
            double earningsTotal = 0;
            slips = this.FT(BID.B(1528));
            bool excluded = false;
            double insurableOnly = 0;
            // excluded is reassigned on every slip, so after the loop it holds the result for the
            // last slip, or false when there are none. The tests on CB.WB and CB.QC below read
            // that single value.
            foreach (System.Data.DataRow slip in slips)
            {
                excluded = this.KT(slip, BID.B(36718));
                amount = System.Convert.ToDouble(slip[BID.B(11429)]);
                if ((this.LS(amount) == true))
                {
                    if ((this.NS(System.Convert.ToDouble(slip[BID.B(2778)])) == true))
                    {
                        if ((this.LS(System.Convert.ToDouble(slip[BID.B(36765)])) == true))
                        {
                            if ((this.NS(System.Convert.ToDouble(slip[BID.B(13873)])) == true))
                            {
                                insurableOnly += amount;
                            }
                        }
                    }
                }
                if ((this.NS(amount) == true))
                {
                    amount = (System.Convert.ToDouble(slip[BID.B(2778)]) 
                                + System.Convert.ToDouble(slip[BID.B(36778)]));
                }
                if ((excluded == true))
                {
                    amount = 0;
                }
                earningsTotal += amount;
            }
            // The total is capped at DC before it is stored in S.T.
            earningsTotal = (((earningsTotal > DC) 
                        ? DC
                        : earningsTotal));
            S.T = earningsTotal;
            // CB.WB is 1 when NS accepts earningsTotal and the last slip was excluded; otherwise
            // it is HT of earningsTotal and insurableOnly.
            if (((this.NS(earningsTotal) == true) 
                        && (excluded != false)))
            {
                CB.WB = 1;
            }
            else
            {
                CB.WB = this.HT(earningsTotal, insurableOnly);
            }
            // S.U sums the 2383 slips' 2791 total, the 1528 slips' 13873 total and insurableOnly,
            // then is limited by the room left under DC. It becomes 0 once earningsTotal reaches
            // DC, and otherwise HT(DC, earningsTotal) when the gap DC - earningsTotal is smaller
            // than S.U.
            S.U = ((this.BT(BID.B(2383), BID.B(2791)) 
                        + this.BT(BID.B(1528), BID.B(13873))) 
                        + insurableOnly);
            if ((earningsTotal >= DC))
            {
                S.U = 0;
            }
            else
            {
                if (((DC - earningsTotal) 
                            < S.U))
                {
                    S.U = this.HT(DC, earningsTotal);
                }
            }
            // earningsTotal is not reset here, so Q holds the capped 1528 total plus each 2383
            // slip's 2791 column. A slip uses its 2778 column instead when NS accepts 2791 and KT
            // is false for 2843.
            slips = this.FT(BID.B(2383));
            foreach (System.Data.DataRow slip in slips)
            {
                amount = System.Convert.ToDouble(slip[BID.B(2791)]);
                if ((this.NS(amount) == true))
                {
                    if ((this.KT(slip, BID.B(2843)) == false))
                    {
                        amount = System.Convert.ToDouble(slip[BID.B(2778)]);
                    }
                }
                earningsTotal += amount;
            }
            worksheet.Q = earningsTotal;
            ZenleRex.TaxEngine.TaxDataRep.IZ incomeRow = ZPY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.IZ;
            worksheet.S = incomeRow.F;
            // R adds the income row's F to the row's own T. U caps Q + R at DC first and then sets
            // any result under EC to 0, so a non-zero U lies from EC to DC.
            worksheet.R = (worksheet.S + worksheet.T);
            worksheet.U = (worksheet.Q + worksheet.R);
            worksheet.U = (((worksheet.U > DC) 
                        ? DC
                        : worksheet.U));
            worksheet.U = (((worksheet.U < EC) 
                        ? 0
                        : worksheet.U));
            // V and AB both start as the 2817 totals of the 1528 and 2383 slips, and CB.RC keeps
            // that value before any CB.QC is added.
            worksheet.V = (worksheet.AB = (this.BT(BID.B(1528), BID.B(2817)) 
                        + this.BT(BID.B(2383), BID.B(2817))));
            CB.RC = worksheet.V;
            CB.QC = 0;
            // CB.QC can become the 1528 slips' 13541 total only when isQuebec is false, and then
            // only if the last slip was not excluded or LS accepts the ZPY table's 5365 value. V
            // and AB then both include it.
            if ((isQuebec == false))
            {
                if (((excluded == false) 
                            || (this.LS(this.IS(ZPY.B(this.N.KD), BID.B(5365))) == true)))
                {
                    CB.QC = this.BT(BID.B(1528), BID.B(13541));
                }
                worksheet.V += CB.QC;
                worksheet.AB = worksheet.V;
            }
            worksheet.W = incomeRow.O;
            worksheet.X = (worksheet.V + worksheet.W);
            // Y is HT of U and EC, and Z is HT of X and Y. BB applies FC capped at GC to Q, or HC
            // capped at IC when isQuebec, and any Q under 2000 is treated as 0.
            worksheet.Y = this.HT(worksheet.U, EC);
            worksheet.Z = this.HT(worksheet.X, worksheet.Y);
            double insurableEarnings = worksheet.Q;
            if ((insurableEarnings < 2000))
            {
                insurableEarnings = 0;
            }
            if ((isQuebec == false))
            {
                worksheet.BB = this.IT(insurableEarnings, FC);
                if ((worksheet.BB > GC))
                {
                    worksheet.BB = GC;
                }
            }
            else
            {
                worksheet.BB = this.IT(insurableEarnings, HC);
                if ((worksheet.BB > IC))
                {
                    worksheet.BB = IC;
                }
            }
            // DB is the larger of CB and Z. amount is the smallest of Y, AB and BB, then limited
            // to HT(V, DB), and GT posts it under 1773/10892. Example: Y 500, AB 300 and BB 400
            // give 300 before that limit.
            worksheet.CB = this.HT(worksheet.AB, worksheet.BB);
            worksheet.DB = (((worksheet.CB > worksheet.Z) 
                        ? worksheet.CB
                        : worksheet.Z));
            amount = (((worksheet.Y > worksheet.AB) 
                        ? worksheet.AB
                        : worksheet.Y));
            amount = (((worksheet.BB > amount) 
                        ? amount
                        : worksheet.BB));
            double remaining = this.HT(worksheet.V, worksheet.DB);
            if ((amount > remaining))
            {
                amount = remaining;
            }
            this.GT(BID.B(1773), BID.B(10892), amount);
            // The posted amount goes to CB.PC when isQuebec is false and NS rejects CB.QC, and to
            // CB.OC otherwise; the isQuebec path also clears CB.QC.
            if ((isQuebec == false))
            {
                if ((this.NS(CB.QC) == false))
                {
                    CB.OC = 0;
                    CB.PC = amount;
                }
                else
                {
                    CB.OC = amount;
                    CB.PC = 0;
                }
            }
            else
            {
                CB.OC = amount;
                CB.PC = 0;
                CB.QC = 0;
            }
            // S.S is the smaller of DB and AB when DB exceeds 1 and N.BC is false, and 0 in every
            // other case.
            if ((worksheet.DB > 1))
            {
                if ((this.N.BC == false))
                {
                    S.S = worksheet.DB;
                    if ((worksheet.DB > worksheet.AB))
                    {
                        S.S = worksheet.AB;
                    }
                }
                else
                {
                    S.S = 0;
                }
            }
            else
            {
                S.S = 0;
            }
            // On the isQuebec path C through H are cleared only at the end, after E, G, H and S.R
            // have already fed the GT calls and shared fields. Those outputs therefore keep their
            // computed values while the row shows zeros.
            if ((isQuebec == true))
            {
                worksheet.C = 0;
                worksheet.D = 0;
                worksheet.E = 0;
                worksheet.F = 0;
                worksheet.G = 0;
                worksheet.H = 0;
            }
        }
        
        /// <summary>
        /// Computes the KCB row from its own inputs and from R. Weighted sums give V and SB, GD
        /// combines them with CD against FD, and FC and ZC are held to limits built from R and the
        /// 1632 form. The results are written to R.T and S.Z.
        /// </summary>
        private void SZ()
        {
            double limit;
            ZenleRex.TaxEngine.TaxDataRep.KCB worksheet = QUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.KCB;
            if ((worksheet == null))
            {
                return;
            }
            // Each input is scaled by a fixed factor and V adds the five products; for example, L
            // 1000 gives M 300.
            worksheet.M = (worksheet.L * 0.3);
            worksheet.O = (worksheet.N * 0.2);
            worksheet.Q = (worksheet.P * 0.2);
            worksheet.S = (worksheet.R * 0.1);
            worksheet.U = (worksheet.T * 0.15);
            worksheet.V = ((((worksheet.M + worksheet.O) 
                        + worksheet.Q) 
                        + worksheet.S) 
                        + worksheet.U);
            worksheet.X = (worksheet.W * 0.15);
            // GB through JB are capped at 20000 on the row itself, so the stored inputs change.
            // Each capped value enters KB only when its named column is not null and the string
            // checked with it (Y, Z, AB or BB) is non-empty.
            if ((worksheet.GB > 20000))
            {
                worksheet.GB = 20000;
            }
            if ((worksheet.HB > 20000))
            {
                worksheet.HB = 20000;
            }
            if ((worksheet.IB > 20000))
            {
                worksheet.IB = 20000;
            }
            if ((worksheet.JB > 20000))
            {
                worksheet.JB = 20000;
            }
            worksheet.KB = 0;
            if ((worksheet.IsNull(BID.B(27058)) == false))
            {
                if ((worksheet.Y.Length != 0))
                {
                    worksheet.KB += worksheet.GB;
                }
            }
            if ((worksheet.IsNull(BID.B(27065)) == false))
            {
                if ((worksheet.Z.Length != 0))
                {
                    worksheet.KB += worksheet.HB;
                }
            }
            if ((worksheet.IsNull(BID.B(27072)) == false))
            {
                if ((worksheet.AB.Length != 0))
                {
                    worksheet.KB += worksheet.IB;
                }
            }
            if ((worksheet.IsNull(BID.B(27079)) == false))
            {
                if ((worksheet.BB.Length != 0))
                {
                    worksheet.KB += worksheet.JB;
                }
            }
            worksheet.LB = (worksheet.KB * 0.1);
            // OB is PB times 40000, QB adds NB, and RB is a quarter of QB; for example, PB 2 and
            // NB 10000 give OB 80000, QB 90000 and RB 22500. WB is UB held to VB, SB adds X, LB
            // and RB, and CC adds XB, ZB and BC.
            worksheet.OB = (worksheet.PB * 40000);
            worksheet.QB = (worksheet.NB + worksheet.OB);
            worksheet.RB = (worksheet.QB * 0.25);
            worksheet.WB = worksheet.UB;
            if ((worksheet.WB > worksheet.VB))
            {
                worksheet.WB = worksheet.VB;
            }
            worksheet.XB = (worksheet.TB + worksheet.WB);
            worksheet.SB = ((worksheet.X + worksheet.LB) 
                        + worksheet.RB);
            worksheet.ZB = (worksheet.YB * 0.3);
            worksheet.BC = (worksheet.AC * 0.2);
            worksheet.CC = ((worksheet.XB + worksheet.ZB) 
                        + worksheet.BC);
            worksheet.DD = worksheet.V;
            worksheet.ED = worksheet.SB;
            // GD is HT of CD + DD + ED against FD. HC and ID are reset so that only the branch
            // below can make ID non-zero. limit becomes the smaller of GD and EC, where EC comes
            // from R.N, R.S and R.V through two HT steps.
            worksheet.GD = this.HT(((worksheet.CD + worksheet.DD) 
                            + worksheet.ED), worksheet.FD);
            worksheet.HC = (worksheet.ID = 0);
            worksheet.DC = this.HT(R.N, R.S);
            worksheet.EC = this.HT(worksheet.DC, R.V);
            limit = worksheet.GD;
            if ((limit > worksheet.EC))
            {
                limit = worksheet.EC;
            }
            bool savedFlag;
            // Unless KT returns true for 31111, FC is set to limit whenever PS rejects FC against
            // limit. N.UD is set true only around that PS call and then restored, so later code
            // reads the caller's setting.
            if ((this.KT(worksheet, BID.B(31111)) == false))
            {
                savedFlag = this.N.UD;
                this.N.UD = true;
                if ((this.PS(worksheet.FC, limit) == false))
                {
                    worksheet.FC = limit;
                }
                this.N.UD = savedFlag;
            }
            // An FC still above limit is tested again through PS the same way unless N.JD is set,
            // in which case the larger value stays.
            if ((worksheet.FC > limit))
            {
                if ((this.N.JD == false))
                {
                    savedFlag = this.N.UD;
                    this.N.UD = true;
                    if ((this.PS(worksheet.FC, limit) == false))
                    {
                        worksheet.FC = limit;
                    }
                    this.N.UD = savedFlag;
                }
            }
            // The 1632 form is recomputed after HD and R.T are written and before its 38608 value
            // is read, so that read sees the form's state after this update.
            worksheet.HD = worksheet.FC;
            R.T = worksheet.FC;
            this.N.GF(BID.B(1632), 0)?.OO();
            limit = this.IS(BID.B(1632), BID.B(38608));
            // When LS accepts that value, HD is cleared, ID takes the smaller of GD and HC, and
            // R.T is replaced by ID. HC is HT of R.M + EC against the form's 38341 value. At most
            // one of HD and ID is therefore non-zero.
            if ((this.LS(limit) == true))
            {
                worksheet.HD = 0;
                worksheet.IC = (R.M + worksheet.EC);
                worksheet.HC = this.HT(worksheet.IC, this.IS(BID.B(1632), BID.B(38341)));
                limit = worksheet.GD;
                if ((limit > worksheet.HC))
                {
                    limit = worksheet.HC;
                }
                worksheet.ID = limit;
                R.T = limit;
            }
            // LC is HT of JC and KC, and PC sums MC, NC and OC and is held to LC. SC repeats KC's
            // formula, and XC is HT of RC against WC, which is HT of SC + PC against ED.
            worksheet.JC = this.HT(worksheet.GD, worksheet.CD);
            worksheet.KC = this.HT((worksheet.HD + worksheet.ID), worksheet.CD);
            worksheet.LC = this.HT(worksheet.JC, worksheet.KC);
            worksheet.PC = ((worksheet.MC + worksheet.NC) 
                        + worksheet.OC);
            if ((worksheet.PC > worksheet.LC))
            {
                worksheet.PC = worksheet.LC;
            }
            worksheet.RC = this.HT(worksheet.DD, worksheet.FD);
            worksheet.SC = this.HT((worksheet.HD + worksheet.ID), worksheet.CD);
            worksheet.TC = worksheet.PC;
            worksheet.UC = (worksheet.SC + worksheet.TC);
            worksheet.VC = worksheet.ED;
            worksheet.WC = this.HT(worksheet.UC, worksheet.VC);
            worksheet.XC = this.HT(worksheet.RC, worksheet.WC);
            worksheet.YC = worksheet.XC;
            // ZC follows the same rule as FC, using KT on 31247 and XC as the limit. The second
            // check here, however, sets ZC to XC directly when N.JD is false, without consulting
            // PS or changing N.UD.
            if ((this.KT(worksheet, BID.B(31247)) == false))
            {
                savedFlag = this.N.UD;
                this.N.UD = true;
                if ((this.PS(worksheet.ZC, worksheet.XC) == false))
                {
                    worksheet.ZC = worksheet.XC;
                }
                this.N.UD = savedFlag;
            }
            if ((worksheet.ZC > worksheet.XC))
            {
                if ((this.N.JD == false))
                {
                    worksheet.ZC = worksheet.XC;
                }
            }
            // BD is 40 percent of ZC and goes to S.Z, and KD is GD less HD, ID and JD, floored at
            // 0. Example: GD 5000, HD 1000, ID 0, PC 500 and ZC 1000 give BD 400, JD 900 and KD
            // 3100.
            worksheet.BD = (worksheet.ZC * 0.4);
            S.Z = worksheet.BD;
            worksheet.JD = (worksheet.PC + worksheet.BD);
            worksheet.KD = (((worksheet.GD - worksheet.HD) 
                        - worksheet.ID) 
                        - worksheet.JD);
            if ((worksheet.KD < 0))
            {
                worksheet.KD = 0;
            }
        }
        
        /// <summary>
        /// Computes the CDB row's X from a day count C, the row's inputs and shared P, T and R
        /// values, and writes it to R.H.
        /// </summary>
        private void TZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.CDB worksheet = AQY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.CDB;
            if ((worksheet == null))
            {
                return;
            }
            // C is clamped to the range 0 to 365, with anything under 1 becoming 0. D prorates
            // 80000 by that count, so C 73 gives 73 * 80000 / 365 = 16000.
            if ((worksheet.C < 1))
            {
                worksheet.C = 0;
            }
            if ((worksheet.C > 365))
            {
                worksheet.C = 365;
            }
            worksheet.D = ((worksheet.C * 80000d) 
                        / 365d);
            // L is 80 percent, via IT, of HT(E, F + G + H), and Y below is the smaller of D and L.
            worksheet.J = ((worksheet.F + worksheet.G) 
                        + worksheet.H);
            worksheet.K = this.HT(worksheet.E, worksheet.J);
            worksheet.L = this.IT(worksheet.K, 0.8);
            worksheet.M = P.OB;
            worksheet.N = T.D;
            worksheet.O = T.E;
            worksheet.P = T.P;
            worksheet.Q = T.Q;
            // T is HT of P.OB against the sum of T.D, T.E, T.P, T.Q, T.H and T.S, and W is HT of
            // R.E and R.F.
            worksheet.R = (T.H + T.S);
            worksheet.S = ((((worksheet.N + worksheet.O) 
                        + worksheet.P) 
                        + worksheet.Q) 
                        + worksheet.R);
            worksheet.T = this.HT(worksheet.M, worksheet.S);
            worksheet.U = R.E;
            worksheet.V = R.F;
            worksheet.W = this.HT(worksheet.U, worksheet.V);
            worksheet.Y = worksheet.D;
            if ((worksheet.Y > worksheet.L))
            {
                worksheet.Y = worksheet.L;
            }
            // X scales W by Y / T only when LS accepts T; otherwise X and R.H are 0 and no
            // division by T takes place.
            if ((this.LS(worksheet.T) == true))
            {
                worksheet.X = this.IT(worksheet.W, (worksheet.Y / worksheet.T));
            }
            else
            {
                worksheet.X = 0;
            }
            R.H = worksheet.X;
        }
        
        /// <summary>
        /// Computes the LDB row and sets P.N to DB, which is U held to V plus an allowance AB.
        /// </summary>
        private void UZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.LDB worksheet = RUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.LDB;
            if ((worksheet == null))
            {
                return;
            }
            worksheet.S = (((worksheet.O + worksheet.P) 
                        + worksheet.Q) 
                        + worksheet.R);
            // When NS accepts both the new S and the U still stored from before, P.N and the
            // derived fields are zeroed and the method stops. U is recomputed only after this
            // test.
            if ((this.NS(worksheet.S) == true))
            {
                if ((this.NS(worksheet.U) == true))
                {
                    P.N = 0;
                    worksheet.DB = (worksheet.V = (worksheet.U = (worksheet.X = (worksheet.Y = (worksheet.AB = (worksheet.CB = 0))))));
                    return;
                }
            }
            worksheet.U = this.HT(worksheet.S, worksheet.T);
            // V sums nine of V's fields, and Y is HT of P.OB against that sum.
            worksheet.V = ((((((((this.V.D + this.V.F) 
                        + this.V.R) 
                        + this.V.EB) 
                        + this.V.CB) 
                        + this.V.GB) 
                        + this.V.IB) 
                        + this.V.KB) 
                        + this.V.NB);
            worksheet.W = P.OB;
            worksheet.X = worksheet.V;
            worksheet.Y = this.HT(worksheet.W, worksheet.X);
            // Z is BB times 375, and AB is the smaller of Y and Z, then capped at 15000. Example:
            // BB 30 gives Z 11250, so with Y 20000 AB is 11250; BB 50 gives 18750, and AB stops at
            // 15000 whenever Y is at least 15000.
            worksheet.Z = (worksheet.BB * 375);
            worksheet.AB = (((worksheet.Y < worksheet.Z) 
                        ? worksheet.Y
                        : worksheet.Z));
            if ((worksheet.AB > 15000))
            {
                worksheet.AB = 15000;
            }
            // DB is U capped at V + AB, and P.N receives it.
            worksheet.CB = (worksheet.V + worksheet.AB);
            worksheet.DB = worksheet.U;
            if ((worksheet.DB > worksheet.CB))
            {
                worksheet.DB = worksheet.CB;
            }
            P.N = worksheet.DB;
        }
        
        /// <summary>
        /// Computes the MDB row from a CEB income row, V, P and T. It builds two totals, K and S,
        /// and their HT difference Z, then recomputes the 1593 form.
        /// </summary>
        private void VZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.CEB incomeRow = TPY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.CEB;
            ZenleRex.TaxEngine.TaxDataRep.MDB worksheet = SUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MDB;
            if ((worksheet == null))
            {
                return;
            }
            // CB is BG + SF floored at 0, and DB is BG floored at 0. GB adds the income row's T,
            // OB and GC to FB, floored at 0; FB holds the 1347 form's 30423 and 30478 values when
            // LS accepts ZF.
            worksheet.AB = incomeRow.BG;
            worksheet.BB = incomeRow.SF;
            worksheet.CB = (worksheet.AB + worksheet.BB);
            if ((worksheet.CB < 0))
            {
                worksheet.CB = 0;
            }
            worksheet.DB = (((worksheet.AB < 0) 
                        ? 0
                        : worksheet.AB));
            worksheet.EB = ((incomeRow.T + incomeRow.OB) 
                        + incomeRow.GC);
            if ((this.LS(incomeRow.ZF) == true))
            {
                worksheet.FB = (this.IS(BID.B(1347), BID.B(30423)) 
                            + this.IS(BID.B(1347), BID.B(30478)));
            }
            else
            {
                worksheet.FB = 0;
            }
            worksheet.GB = (worksheet.EB + worksheet.FB);
            if ((worksheet.GB < 0))
            {
                worksheet.GB = 0;
            }
            // JB is CB held to IB, the HT of DB against half of GB. QB is then HT of JB against
            // half of OB, where OB is HT of MB against the row's NB, and MB is HT of the 11416 ES
            // value against the 11986 and 13023 ES values.
            worksheet.HB = (worksheet.GB * 0.5);
            worksheet.IB = this.HT(worksheet.DB, worksheet.HB);
            worksheet.JB = worksheet.CB;
            if ((worksheet.JB > worksheet.IB))
            {
                worksheet.JB = worksheet.IB;
            }
            worksheet.KB = this.ES(BID.B(11416));
            worksheet.LB = (this.ES(BID.B(11986)) 
                        + this.ES(BID.B(13023)));
            worksheet.MB = this.HT(worksheet.KB, worksheet.LB);
            worksheet.OB = this.HT(worksheet.MB, worksheet.NB);
            worksheet.PB = (worksheet.OB * 0.5);
            worksheet.QB = this.HT(worksheet.JB, worksheet.PB);
            worksheet.C = P.S;
            // D and E take the negated V.T and V.R when those are negative, while L and M take
            // them when positive, so a negative value feeds K and a positive one feeds S. Example:
            // V.T -300 gives D 300 and L 0.
            worksheet.D = ((this.V.T < 0) 
                        ? -(this.V.T)
                        : 0);
            worksheet.E = ((this.V.R < 0) 
                        ? -(this.V.R)
                        : 0);
            worksheet.F = T.I;
            worksheet.G = (P.V * 0.5);
            worksheet.I = worksheet.QB;
            if ((worksheet.I > T.P))
            {
                worksheet.I = T.P;
            }
            worksheet.K = ((((((worksheet.C + worksheet.D) 
                        + worksheet.E) 
                        + worksheet.F) 
                        + worksheet.G) 
                        + worksheet.H) 
                        + worksheet.I);
            worksheet.J = (this.V.N + this.V.Q);
            worksheet.L = ((this.V.T > 0) 
                        ? this.V.T
                        : 0);
            worksheet.M = ((this.V.R > 0) 
                        ? this.V.R
                        : 0);
            worksheet.R = worksheet.QB;
            // P and N add values from the 2237 form to the row's own Q and O.
            worksheet.P = (this.IS(BID.B(2237), BID.B(53725)) 
                        + worksheet.Q);
            worksheet.N = (this.IS(BID.B(2237), BID.B(53736)) 
                        + worksheet.O);
            worksheet.S = (((((worksheet.J + worksheet.L) 
                        + worksheet.M) 
                        + worksheet.N) 
                        + worksheet.P) 
                        + worksheet.R);
            worksheet.T = worksheet.K;
            worksheet.V = (worksheet.T + worksheet.U);
            worksheet.W = worksheet.S;
            worksheet.Y = (worksheet.W + worksheet.X);
            worksheet.RB = worksheet.KB;
            worksheet.SB = worksheet.OB;
            // SB copies OB but becomes 1 when OS accepts it and MS accepts RB.
            if (((this.OS(worksheet.SB) == true) 
                        && (this.MS(worksheet.RB) == true)))
            {
                worksheet.SB = 1;
            }
            worksheet.Z = this.HT(worksheet.V, worksheet.Y);
            // The 1593 form is recomputed after Z is written, when N.GF returns it.
            SPC form = this.N.GF(BID.B(1593), 0);
            if ((form != null))
            {
                form.OO();
            }
        }
        
        /// <summary>
        /// Fills the NDB row by summing seven numbered columns on it and on the ODB row, then
        /// combining the totals through HT with IT factors of 0.5 and 0.8.
        /// </summary>
        private void WZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.NDB worksheet = VKY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.NDB;
            ZenleRex.TaxEngine.TaxDataRep.ODB spouseWorksheet = TUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ODB;
            if ((worksheet == null))
            {
                return;
            }
            // C takes the class's own FD, a different member from the row's FD set below.
            worksheet.C = this.FD;
            double total = 0;
            int index;
            // Column names are built by appending the index's decimal text to BID.B(1051786),
            // giving seven names ending in 1 through 7; the ODB row's names add BID.B(1043441)
            // after the index. DataRow's string indexer throws ArgumentException if a built name
            // is not a column.
            for (index = 1; (index <= 7); index = (index + 1))
            {
                total += this.LT(worksheet[(BID.B(1051786) + index)]);
            }
            worksheet.AD = total;
            total = 0;
            for (index = 1; (index <= 7); index = (index + 1))
            {
                total += this.LT(spouseWorksheet[((BID.B(1051786) + index) 
                            + BID.B(1043441))]);
            }
            worksheet.OD = total;
            worksheet.YC = worksheet.AD;
            worksheet.FD = worksheet.OD;
            total = 0;
            for (index = 1; (index <= 7); index = (index + 1))
            {
                total += this.LT(worksheet[(BID.B(3602) + index)]);
            }
            // The same scheme with BID.B(3602) gives JD, also stored in BD, for the NDB row, and
            // KD, also stored in PD, for the ODB row.
            worksheet.JD = (worksheet.BD = total);
            total = 0;
            for (index = 1; (index <= 7); index = (index + 1))
            {
                total += this.LT(spouseWorksheet[((BID.B(3602) + index) 
                            + BID.B(1043441))]);
            }
            worksheet.KD = (worksheet.PD = total);
            // ND adds IT(HT(YC, CD), 0.5), IT(HT(FD, GD), 0.8) and HT of JD + KD against MD.
            worksheet.DD = this.HT(worksheet.YC, worksheet.CD);
            worksheet.ED = this.IT(worksheet.DD, 0.5);
            worksheet.HD = this.HT(worksheet.FD, worksheet.GD);
            worksheet.ID = this.IT(worksheet.HD, 0.8);
            worksheet.LD = (worksheet.JD + worksheet.KD);
            worksheet.ZC = this.HT(worksheet.LD, worksheet.MD);
            worksheet.ND = ((worksheet.ED + worksheet.ID) 
                        + worksheet.ZC);
        }
        
        /// <summary>
        /// Computes the JCB row from pairwise differences of its fields and posts the final AB
        /// under 2060/52240.
        /// </summary>
        private void XZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.JCB worksheet = UUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.JCB;
            if ((worksheet == null))
            {
                return;
            }
            // Each difference is kept as is, with no floor, so C 100 and D 150 give E -50, which
            // lowers W and AB.
            worksheet.E = (worksheet.C - worksheet.D);
            worksheet.K = (worksheet.F - worksheet.G);
            worksheet.H = (worksheet.E + worksheet.K);
            worksheet.L = (worksheet.I - worksheet.J);
            worksheet.M = (worksheet.N - worksheet.O);
            worksheet.P = (worksheet.L + worksheet.M);
            worksheet.S = (worksheet.Q - worksheet.R);
            worksheet.V = (worksheet.T - worksheet.U);
            worksheet.W = ((worksheet.H + worksheet.P) 
                        + worksheet.S);
            worksheet.W += worksheet.V;
            worksheet.Z = (worksheet.X - worksheet.Y);
            worksheet.AB = (worksheet.W + worksheet.Z);
            this.GT(BID.B(2060), BID.B(52240), worksheet.AB);
        }
        
        /// <summary>
        /// Computes the UBB row in two parallel groups, three columns from R to T and four from AC
        /// to DC, and posts each group's totals to the 1742 or 2060 form.
        /// </summary>
        private void YZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.UBB worksheet = YKY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.UBB;
            if ((worksheet == null))
            {
                return;
            }
            // For each column, the base (R, S or T) is reduced through HT by two other fields,
            // then GB, HB and IB scale that result by the ratio of DB, EB or FB to the base.
            // Example: AB 800, DB 300 and R 1000 give GB 240.
            worksheet.AB = this.HT(worksheet.R, (worksheet.U 
                            + worksheet.X));
            worksheet.BB = this.HT(worksheet.S, (worksheet.V 
                            + worksheet.Y));
            worksheet.CB = this.HT(worksheet.T, (worksheet.W 
                            + worksheet.Z));
            // The LS test on each base decides whether the division is done; otherwise that share
            // is 0.
            if ((this.LS(worksheet.R) == true))
            {
                worksheet.GB = ((worksheet.AB * worksheet.DB) 
                            / worksheet.R);
            }
            else
            {
                worksheet.GB = 0;
            }
            if ((this.LS(worksheet.S) == true))
            {
                worksheet.HB = ((worksheet.BB * worksheet.EB) 
                            / worksheet.S);
            }
            else
            {
                worksheet.HB = 0;
            }
            if ((this.LS(worksheet.T) == true))
            {
                worksheet.IB = ((worksheet.CB * worksheet.FB) 
                            / worksheet.T);
            }
            else
            {
                worksheet.IB = 0;
            }
            worksheet.JB = this.HT(worksheet.AB, worksheet.GB);
            worksheet.KB = this.HT(worksheet.BB, worksheet.HB);
            worksheet.LB = this.HT(worksheet.CB, worksheet.IB);
            // F totals the scaled shares, C the remainders JB through LB, and E the three bases.
            worksheet.F = ((worksheet.GB + worksheet.HB) 
                        + worksheet.IB);
            worksheet.C = ((worksheet.JB + worksheet.KB) 
                        + worksheet.LB);
            worksheet.E = ((worksheet.R + worksheet.S) 
                        + worksheet.T);
            // The four-column group repeats the pattern: MC to PC reduce AC to DC, UC to XC scale
            // them by QC to TC over the base, and YC to BD keep the remainders.
            worksheet.MC = this.HT(worksheet.AC, (worksheet.EC + worksheet.IC));
            worksheet.NC = this.HT(worksheet.BC, (worksheet.FC + worksheet.JC));
            worksheet.OC = this.HT(worksheet.CC, (worksheet.GC + worksheet.KC));
            worksheet.PC = this.HT(worksheet.DC, (worksheet.HC + worksheet.LC));
            if ((this.LS(worksheet.AC) == true))
            {
                worksheet.UC = ((worksheet.MC * worksheet.QC) 
                            / worksheet.AC);
            }
            else
            {
                worksheet.UC = 0;
            }
            if ((this.LS(worksheet.BC) == true))
            {
                worksheet.VC = ((worksheet.NC * worksheet.RC) 
                            / worksheet.BC);
            }
            else
            {
                worksheet.VC = 0;
            }
            if ((this.LS(worksheet.CC) == true))
            {
                worksheet.WC = ((worksheet.OC * worksheet.SC) 
                            / worksheet.CC);
            }
            else
            {
                worksheet.WC = 0;
            }
            if ((this.LS(worksheet.DC) == true))
            {
                worksheet.XC = ((worksheet.PC * worksheet.TC) 
                            / worksheet.DC);
            }
            else
            {
                worksheet.XC = 0;
            }
            worksheet.YC = this.HT(worksheet.MC, worksheet.UC);
            worksheet.ZC = this.HT(worksheet.NC, worksheet.VC);
            worksheet.AD = this.HT(worksheet.OC, worksheet.WC);
            worksheet.BD = this.HT(worksheet.PC, worksheet.XC);
            worksheet.H = worksheet.UC + worksheet.VC;
            worksheet.H = worksheet.H + worksheet.WC;
            worksheet.H = worksheet.H + worksheet.XC;
            worksheet.D = ((worksheet.YC + worksheet.ZC) 
                        + worksheet.AD);
            worksheet.D = worksheet.D + worksheet.BD;
            worksheet.G = ((worksheet.AC + worksheet.BC) 
                        + worksheet.CC);
            worksheet.G = worksheet.G + worksheet.DC;
            // Each form receives its pair only when its remainder total is positive; otherwise
            // both entries are written as 0.
            if ((worksheet.C > 0))
            {
                this.GT(BID.B(1742), BID.B(42809), worksheet.C);
                this.GT(BID.B(1742), BID.B(42766), worksheet.E);
            }
            else
            {
                this.GT(BID.B(1742), BID.B(42809), 0);
                this.GT(BID.B(1742), BID.B(42766), 0);
            }
            if ((worksheet.D > 0))
            {
                this.GT(BID.B(2060), BID.B(51459), worksheet.D);
                this.GT(BID.B(2060), BID.B(51278), worksheet.G);
            }
            else
            {
                this.GT(BID.B(2060), BID.B(51459), 0);
                this.GT(BID.B(2060), BID.B(51278), 0);
            }
            // The 2060 form is recomputed before the 1632 form, and both only after all four GT
            // calls.
            SPC form = this.N.GF(BID.B(2060), 0);
            if ((form != null))
            {
                form.OO();
            }
            form = this.N.GF(BID.B(1632), 0);
            if ((form != null))
            {
                form.OO();
            }
        }
        
        /// <summary>
        /// Recomputes the 2060 form when N.GF returns one.
        /// </summary>
        private void ZZ()
        {
            SPC form = this.N.GF(BID.B(2060), 0);
            if ((form != null))
            {
                form.OO();
            }
        }
        
        /// <summary>
        /// Builds a text field C from U's parts and computes a 20 percent amount for R.Z, replaced
        /// by 60 percent of it when GD is set.
        /// </summary>
        private void AAB()
        {
            ZenleRex.TaxEngine.TaxDataRep.VBB worksheet = VUY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.VBB;
            if ((worksheet == null))
            {
                return;
            }
            // middlePart is the BID.B(1043568) text alone, or that text on both sides of U's 47023
            // value when the value is non-empty. C is written only when U.ND() is false.
            string middlePart = BID.B(1043568);
            if ((this.JS(this.U, BID.B(47023)).Length != 0))
            {
                middlePart = ((BID.B(1043568) + this.JS(this.U, BID.B(47023))) 
                            + BID.B(1043568));
            }
            if ((this.U.ND() == false))
            {
                worksheet.C = ((((((this.U.N + middlePart) 
                            + this.U.S) 
                            + BID.B(1051781)) 
                            + this.U.T) 
                            + BID.B(1043568)) 
                            + this.U.U);
            }
            // G is fixed at 50000. J is D held to E and then to G less H, and L is 20 percent of D
            // less J. Example: D 30000, E 20000 and H 40000 give F 20000, I 10000, J 10000, K
            // 20000 and L 4000.
            worksheet.G = 50000;
            worksheet.F = worksheet.D;
            if ((worksheet.F > worksheet.E))
            {
                worksheet.F = worksheet.E;
            }
            worksheet.I = (worksheet.G - worksheet.H);
            worksheet.J = worksheet.F;
            if ((worksheet.J > worksheet.I))
            {
                worksheet.J = worksheet.I;
            }
            worksheet.K = (worksheet.D - worksheet.J);
            worksheet.L = (worksheet.K * 0.2);
            // R.Z takes L, or N (20 percent of M) when NS accepts L. With GD set, R.Z becomes 60
            // percent of whichever of these applied, so the example's L 4000 gives P 2400.
            R.Z = worksheet.L;
            if ((this.NS(worksheet.L) == true))
            {
                worksheet.N = (worksheet.M * 0.2);
                R.Z = worksheet.N;
            }
            if ((this.GD == true))
            {
                if ((this.NS(worksheet.L) == false))
                {
                    worksheet.O = worksheet.L;
                }
                else
                {
                    worksheet.O = worksheet.N;
                }
                worksheet.P = (worksheet.O * 0.6);
                R.Z = worksheet.P;
            }
        }
        
        /// <summary>
        /// Sums P over the NPY rows for which TC() is false, with each row's P capped at QHD.A; no
        /// rows gives 0.
        /// </summary>
        private double BAB()
        {
            double total = 0;
            foreach (System.Data.DataRow row in NPY.B(this.N.KD).Rows)
            {
                ZenleRex.TaxEngine.TaxDataRep.BZ dependant = row as ZenleRex.TaxEngine.TaxDataRep.BZ;
                if ((dependant.TC() == false))
                {
                    if ((dependant.P > QHD.A))
                    {
                        total += QHD.A;
                    }
                    else
                    {
                        total += dependant.P;
                    }
                }
            }
            return total;
        }
        
        /// <summary>
        /// Finds the first NPY row for which ZB() is false and F equals dependantKey, and returns
        /// true when HC() is true or J is empty. Later rows with the same key are not examined, and
        /// no match returns false.
        /// </summary>
        private bool CAB(string dependantKey)
        {
            foreach (System.Data.DataRow row in NPY.B(this.N.KD).Rows)
            {
                ZenleRex.TaxEngine.TaxDataRep.BZ dependant = row as ZenleRex.TaxEngine.TaxDataRep.BZ;
                if ((dependant.ZB() == false))
                {
                    if (dependant.F.Equals(dependantKey))
                    {
                        return ((dependant.HC() == true) 
                                    || (dependant.J.Length == 0));
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Tests rows for which ZB() is false and F equals dependantKey; unlike CAB, it can move on
        /// to a later row with the same key through continue.
        /// </summary>
        protected bool DAB(string dependantKey)
        {
            foreach (System.Data.DataRow row in NPY.B(this.N.KD).Rows)
            {
                ZenleRex.TaxEngine.TaxDataRep.BZ dependant = row as ZenleRex.TaxEngine.TaxDataRep.BZ;
                if ((dependant.ZB() == false))
                {
                    if (dependant.F.Equals(dependantKey))
                    {
                        // age is ZGD.B less the first four characters of E read as an integer. It
                        // stays 0 when XB() is true, when E is not eight characters, or when the
                        // conversion throws, since the catch discards the exception.
                        int age = 0;
                        if ((dependant.XB() == false))
                        {
                            if ((dependant.E.Length == 8))
                            {
                                try
                                {
                                    age = (ZGD.B 
                                                - System.Convert.ToInt32(dependant.E.Substring(0, 4)));
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }
                        // When PC() is false and IAB accepts N, the result is decided here. It is
                        // true for an age of 18 or under, which includes the default of 0, or when
                        // LC() is false and L equals either BID constant; otherwise it is false.
                        if ((dependant.PC() == false))
                        {
                            if ((this.IAB(dependant.N) == true))
                            {
                                if ((age <= 18))
                                {
                                    return true;
                                }
                                if ((dependant.LC() == false))
                                {
                                    if (((dependant.L.Equals(BID.B(1043450)) == true) 
                                                || (dependant.L.Equals(BID.B(1043441)) == true)))
                                    {
                                        return true;
                                    }
                                }
                                return false;
                            }
                        }
                        // Reached when PC() is true or IAB rejects N. A row for which PC() is
                        // false and HAB rejects N is skipped; any other returns true.
                        if ((dependant.PC() == false))
                        {
                            if ((this.HAB(dependant.N) == false))
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Delegates to the two-argument EAB overload with false.
        /// </summary>
        protected double EAB(string dependantKey)
        {
            return this.EAB(dependantKey, false);
        }
    }
}
