/*
 * Computes a long chain of dependent amounts on VN. OAZ runs the sequence in a fixed order:
 * opening totals, two passes over T4 and RL1 rows, a deduction stage, credit stages, and a final
 * split into a balance owing or a refund. Besides VN, the passes write back into RL1 rows, into
 * row 0 of QC_NETFILE, and into fields of KN. Many steps read fields that earlier steps set, so
 * moving a step can silently change a later total. TRZ runs before and after LCZ, and inside TRZ,
 * IRZ runs before and after MSZ; the DRZ property adds a T4 total to TRZ.
 */
using System;
using System.Data;

namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// Override of RGM's hook. Assignments run top to bottom; a later total often reads a field
        /// set only a few steps earlier in the same run.
        /// </summary>
        protected override void OAZ()
        {
            // checked affects only integer arithmetic and conversions, such as the loop counters
            // and the int codes built below. Double sums and products inside it never throw on
            // overflow.
            checked
            {
                // When VN is null, nothing is computed and no field or row is touched.
                if (this.VN != null)
                {
                    // VN.IF is set first because the OF step near the end reads it.
                    this.VN.IF = this.GLZ(SQ, this.XDZ);
                    this.TEZ();
                    if (this.RL)
                    {
                        // In the RL branch, the opening figures are copied or derived from ZN
                        // instead of being cleared.
                        this.VN.GZ = this.ZN.KU + this.ZN.C;
                        // QZ gets the keyed text only when ZQZ reports true for the new total;
                        // otherwise it is reset to an empty string, so no stale text remains.
                        bool isTotalZero = this.ZQZ(this.VN.GZ);
                        if (isTotalZero)
                        {
                            this.VN.QZ = YNM.K(1102);
                        }
                        else
                        {
                            this.VN.QZ = "";
                        }
                        this.VN.NK = this.CGZ(this.EL.TP_Q, this.EL.TP_Q.Line22Column);
                        // When P.WM is set, this block is skipped and VN.JG keeps whatever value
                        // it already had.
                        bool isNotWm = !P.WM;
                        if (isNotWm)
                        {
                            // Assumes TP_S has at least one row whose type matches the cast; an
                            // empty table or another row type throws here.
                            ZenleRex.TaxEngine.TaxQCDataRep.BUZ summaryRow = (ZenleRex.TaxEngine.TaxQCDataRep.BUZ)this.EL.TP_S.Rows[0];
                            // Worked example: ZN.NG = -400 and summaryRow.C = 2000 give JG =
                            // ULZ(400, 300), where 300 is 15% of C. Any ZN.NG of zero or above
                            // sets JG to 0.
                            bool isPartnerBalanceNegative = this.ZN.NG < 0.0;
                            if (isPartnerBalanceNegative)
                            {
                                this.VN.JG = this.ULZ(-this.ZN.NG, summaryRow.C * 0.15);
                            }
                            else
                            {
                                this.VN.JG = 0.0;
                            }
                            // This cap compares against VN.NG as it stands at this point. OAZ only
                            // recomputes VN.NG much later, from AG - QG.
                            bool exceedsBalance = this.VN.JG > this.VN.NG;
                            if (exceedsBalance)
                            {
                                this.VN.JG = this.VN.NG;
                            }
                        }
                        this.VN.BQ = this.CGZ(this.EL.TP_Q, this.EL.TP_Q.Line58Column);
                        this.VN.WL = this.ZN.XL;
                    }
                    else
                    {
                        // The clearing happens only when the return is neither in the RL branch
                        // nor linked; if LLZ is true, the existing values are kept.
                        bool isNotLinked = !this.LLZ;
                        if (isNotLinked)
                        {
                            // GZ survives only when all three hold: AZ.DZ equals the keyed text,
                            // VN.PN() returns false, and VN.B is exactly 8 characters. Failing any
                            // one of them zeroes it.
                            bool clearTotal = !this.AZ.DZ.Equals(YNM.K(601)) || this.VN.PN() || this.VN.B.Length != 8;
                            if (clearTotal)
                            {
                                this.VN.GZ = 0.0;
                            }
                            this.VN.NK = 0.0;
                            // Chained assignments clear BZ and JZ together, and on the next line
                            // BQ, XL and WL, to empty text or zero.
                            this.VN.BZ = (this.VN.JZ = "");
                            this.VN.BQ = (this.VN.XL = (this.VN.WL = 0.0));
                        }
                    }
                    // WRZ runs only when both CX and SX match their keyed texts.
                    bool isMatchingCategory = this.CX.Equals(YNM.K(1379));
                    if (isMatchingCategory)
                    {
                        bool isMatchingStatus = this.SX.Equals(YNM.K(4335));
                        if (isMatchingStatus)
                        {
                            this.WRZ();
                        }
                    }
                    this.VN.TZ = this.RQZ(P.DM.RL1, CWZ.RL1.LineHColumn);
                    // If ZQZ reports the FS10 amount, it is replaced with the T4 Line56 total
                    // before the ceiling and the 2000 test below use it.
                    double fs10Amount = this.CGZ(P.DM.FS10, P.DM.FS10.L3Column);
                    bool isFs10Zero = this.ZQZ(fs10Amount);
                    if (isFs10Zero)
                    {
                        fs10Amount = this.RQZ(P.DM.T4, P.DM.T4.Line56Column);
                    }
                    // The ceiling is capped at YQ, so GLZ's result can never exceed YQ.
                    double ceiling = this.GLZ(fs10Amount, this.FE.MU);
                    bool exceedsMaximum = ceiling > YQ;
                    if (exceedsMaximum)
                    {
                        ceiling = YQ;
                    }
                    bool aboveCeiling = this.GQZ(this.VN.TZ, ceiling);
                    if (aboveCeiling)
                    {
                        this.VN.OQ = this.ULZ(this.VN.TZ, ceiling);
                    }
                    else
                    {
                        // The 2000 test uses fs10Amount after the fallback, not the ceiling.
                        // Example: fs10Amount 1500 gives OQ = ULZ(TZ, VN.OG), read here before
                        // VN.OG is recomputed from TP_R later in OAZ; fs10Amount 2500 gives OQ =
                        // 0.
                        bool belowMinimum = fs10Amount < 2000.0;
                        if (belowMinimum)
                        {
                            this.VN.OQ = this.VN.TZ;
                            this.VN.OQ = this.ULZ(this.VN.OQ, this.VN.OG);
                        }
                        else
                        {
                            this.VN.OQ = 0.0;
                        }
                    }
                    this.VN.WZ = this.RQZ(P.DM.T4, HWZ.T4.Line16Column);
                    this.VN.IZ = this.RQZ(P.DM.T4, HWZ.T4.Line17Column);
                    // YZ and DZ are accumulators for the loop below and must start at zero on
                    // every run.
                    this.VN.YZ = 0.0;
                    this.VN.DZ = 0.0;
                    DataRowCollection employmentRows = this.ALZ(YNM.K(1379));
                    // anyAmount latches to true the first time EGZ reports a row amount, and never
                    // resets during the loop.
                    bool anyAmount = false;
                    for (int index = 0; index < employmentRows.Count; index++)
                    {
                        DataRow row = null;
                        // A row that throws on access is skipped entirely and adds nothing to YZ
                        // or DZ.
                        try
                        {
                            row = employmentRows[index];
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        double amount = 0.0;
                        double reportedAmount = 0.0;
                        ZenleRex.TaxEngine.TaxDataRep.YDA slip = (ZenleRex.TaxEngine.TaxDataRep.YDA)row;
                        // A slip qualifies only when ZA() is false and YQZ of its L value equals
                        // the keyed text. Only qualifying slips look up a paired RL1 row.
                        bool isMatchingSlip = !slip.ZA() && this.YQZ(slip.L).Equals(YNM.K(1412));
                        if (isMatchingSlip)
                        {
                            // RL1 rows are paired with these rows by position, not by any key. If
                            // there are fewer RL1 rows, the later rows get no RL1 amounts.
                            bool hasProvincialSlip = index < P.DM.RL1.Rows.Count;
                            if (hasProvincialSlip)
                            {
                                // If the cast or read fails, amount and reportedAmount stay at 0.0
                                // and the fallback below applies.
                                try
                                {
                                    ZenleRex.TaxEngine.TaxDataRep.VBA provincialSlip = (ZenleRex.TaxEngine.TaxDataRep.VBA)P.DM.RL1.Rows[index];
                                    amount = provincialSlip.R;
                                    reportedAmount = provincialSlip.MZ;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        bool isAmountZero = this.ZQZ(amount);
                        if (isAmountZero)
                        {
                            // Fallback when no usable RL1 amount was found: ULZ of the slip's P
                            // and the reported amount, where the reported amount is 0 if no RL1
                            // row was read.
                            amount = this.ULZ(slip.P, reportedAmount);
                        }
                        // The latch is tested against the amount after the fallback but before the
                        // slip-field override and the EJ cap below.
                        bool notYetFound = !anyAmount;
                        if (notYetFound)
                        {
                            anyAmount = this.EGZ(amount);
                        }
                        // The slip's N + MK replace the amount only when both amounts are reported
                        // as zero, the row is not flagged under the keyed column, and WGZ() is at
                        // least 18.
                        bool useSlipAmounts = this.ZQZ(amount) && this.ZQZ(reportedAmount) && !this.WLZ(row, YNM.K(7656)) && this.WGZ() >= 18;
                        if (useSlipAmounts)
                        {
                            amount = slip.N;
                            amount += slip.MK;
                        }
                        // A flagged row always ends with amount 0, whatever the earlier steps
                        // produced.
                        bool isExcludedSlip = this.WLZ(row, YNM.K(7656));
                        if (isExcludedSlip)
                        {
                            amount = 0.0;
                        }
                        // Every row's amount is capped at EJ, whether or not it qualified.
                        bool exceedsSlipMaximum = amount > EJ;
                        if (exceedsSlipMaximum)
                        {
                            amount = EJ;
                        }
                        double slipBase = slip.B;
                        // Non-qualifying slips, and any slip whose B value EGZ reports, add only
                        // to DZ. DZ takes the reported amount when ZQZ does not report it, and the
                        // computed amount otherwise.
                        bool addToTotalOnly = !isMatchingSlip || this.EGZ(slipBase);
                        if (addToTotalOnly)
                        {
                            bool hasReportedAmount = !this.ZQZ(reportedAmount);
                            if (hasReportedAmount)
                            {
                                this.VN.DZ = this.VN.DZ + reportedAmount;
                            }
                            else
                            {
                                this.VN.DZ += amount;
                            }
                        }
                        else
                        {
                            // For a qualifying slip whose B is not reported by EGZ, the reported
                            // amount goes to DZ and the computed amount to YZ.
                            this.VN.DZ += reportedAmount;
                            this.VN.YZ = this.VN.YZ + amount;
                        }
                    }
                    bool noneFound = !anyAmount;
                    if (noneFound)
                    {
                        // Applies only when no row latched anyAmount. Example: YZ + DZ = 3000
                        // clears both; 4000 keeps them.
                        bool belowThreshold = this.VN.YZ + this.VN.DZ < 3500.0;
                        if (belowThreshold)
                        {
                            this.VN.YZ = 0.0;
                            this.VN.DZ = 0.0;
                        }
                    }
                    // OZ is read here and read again after the next loop, which modifies RL1 rows
                    // in place.
                    this.VN.OZ = this.RQZ(P.DM.RL1, HWZ.RL1.LineMColumn);
                    DataRowCollection t4Rows = P.DM.T4.Rows;
                    DataRowCollection rl1Rows = P.DM.RL1.Rows;
                    // Row 0 of QC_NETFILE is shared with TRZ and IRZ, and several of its fields
                    // are rewritten below.
                    ZenleRex.TaxEngine.TaxQCDataRep.GAZ netfile = (ZenleRex.TaxEngine.TaxQCDataRep.GAZ)this.HL.QC_NETFILE.Rows[0];
                    // The loop stops at the shorter of the two tables; rows beyond that count keep
                    // their KZ and never affect netfile.M.
                    for (int slipIndex = 0; slipIndex < t4Rows.Count && slipIndex < rl1Rows.Count; slipIndex++)
                    {
                        ZenleRex.TaxEngine.TaxDataRep.VBA rl1Slip = (ZenleRex.TaxEngine.TaxDataRep.VBA)P.DM.RL1.Rows[slipIndex];
                        DataRow t4Row = t4Rows[slipIndex];
                        // A slip that KM() reports, or whose R is not reported by EGZ, has its KZ
                        // derived here. Otherwise KZ simply copies R.
                        bool noOwnAmount = rl1Slip.KM() || !this.EGZ(rl1Slip.R);
                        if (noOwnAmount)
                        {
                            bool isIncludedRow = !this.WLZ(t4Row, YNM.K(7656));
                            if (isIncludedRow)
                            {
                                // Only unflagged rows whose B exceeds HJ and differs from GZ take
                                // B as KZ, capped at EJ. They clear netfile.M, and continue skips
                                // the zeroing below.
                                bool aboveSlipThreshold = rl1Slip.B > HJ;
                                if (aboveSlipThreshold)
                                {
                                    bool baseDiffers = !this.AQZ(rl1Slip.B, rl1Slip.GZ);
                                    if (baseDiffers)
                                    {
                                        rl1Slip.KZ = rl1Slip.B;
                                        bool exceedsRl1Maximum = rl1Slip.KZ > EJ;
                                        if (exceedsRl1Maximum)
                                        {
                                            rl1Slip.KZ = EJ;
                                        }
                                        netfile.M = "";
                                        continue;
                                    }
                                }
                            }
                            // A flagged row whose B differs from GZ sets netfile.M to the keyed
                            // text. Every slip that reaches this point ends with KZ = 0.
                            bool markExcluded = this.WLZ(t4Row, YNM.K(7656)) && !this.AQZ(rl1Slip.B, rl1Slip.GZ);
                            if (markExcluded)
                            {
                                netfile.M = YNM.K(619);
                            }
                            rl1Slip.KZ = 0.0;
                        }
                        else
                        {
                            // Each iteration may overwrite netfile.M, so after the loop it holds
                            // the value set by the last slip that set it.
                            rl1Slip.KZ = rl1Slip.R;
                            netfile.M = "";
                        }
                    }
                    this.VN.OZ = this.RQZ(P.DM.RL1, HWZ.RL1.LineMColumn);
                    // SZ adds BRZ, RL1 lines A and R2, and ULZ of RL25 lines D and D2.
                    this.VN.SZ = this.BRZ + this.RQZ(P.DM.RL1, HWZ.RL1.LineAColumn) + this.RQZ(P.DM.RL1, HWZ.RL1.LineR2Column) + this.ULZ(this.RQZ(this.HL.RL25, this.HL.RL25.LineDColumn), this.RQZ(this.HL.RL25, this.HL.RL25.LineD2Column));
                    // T4 Line87 is added only when E.JK or E.WK is positive.
                    bool hasAdjustments = E.JK > 0.0 || E.WK > 0.0;
                    if (hasAdjustments)
                    {
                        this.VN.SZ += this.RQZ(P.DM.T4, HWZ.T4.Line87Column);
                    }
                    // PZ is set to the keyed text when EGZ reports the foreign amount. Nothing
                    // here clears it otherwise.
                    double foreignIncome = this.CGZ(P.DM.UserT1Line104, HWZ.UserT1Line104.ForeignColumn);
                    bool hasForeignIncome = this.EGZ(foreignIncome);
                    if (hasForeignIncome)
                    {
                        this.VN.PZ = YNM.K(619);
                    }
                    double netfileAmount = this.CGZ(this.HL.QC_NETFILE, this.HL.QC_NETFILE.Line101_3Column);
                    this.VN.EZ = this.VN.SZ + this.VN.HZ + foreignIncome + netfileAmount;
                    this.VN.VK = this.ORZ;
                    // RZ is capped at EZ. Example: EZ = 50,000 and VK + ZK + netfileAmount =
                    // 52,000 give RZ = 50,000.
                    this.VN.RZ = this.VN.VK + this.VN.ZK + netfileAmount;
                    bool exceedsIncome = this.VN.RZ > this.VN.EZ;
                    if (exceedsIncome)
                    {
                        this.VN.RZ = this.VN.EZ;
                    }
                    this.VN.KK = this.SEZ;
                    // KK is captured once so that both TRZ runs use the same deduction, even if
                    // LCZ changes KK in between.
                    double fixedDeduction = this.VN.KK;
                    this.VN.MK = this.QRZ;
                    this.VN.UK = this.RQZ(this.HL.RL6, this.HL.RL6.LineAColumn);
                    this.VN.FK = this.ULZ(this.RQZ(P.DM.UserT4E, HWZ.UserT4E.Line14Column), this.RQZ(P.DM.UserT4E, HWZ.UserT4E.Line36Column));
                    this.VN.XK = this.RQZ(P.DM.UserT4AOAS, HWZ.UserT4AOAS.Line18Column) + this.RQZ(this.HL.RL1O, this.HL.RL1O.LineRYColumn);
                    this.VN.GK = this.RQZ(CWZ.RL2, CWZ.RL2.LineC1Column);
                    this.VN.QK = this.RQZ(CWZ.RL2, CWZ.RL2.LineAColumn) + this.RQZ(CWZ.RL2, CWZ.RL2.LineB1Column) + this.RQZ(CWZ.RL2, CWZ.RL2.LineB2Column) + this.RQZ(CWZ.RL2, CWZ.RL2.LineK1Column) + this.RQZ(this.HL.RL3, this.HL.RL3.LineJColumn) + this.RQZ(this.HL.RL16, this.HL.RL16.LineDColumn) + this.CGZ(P.DM.UserT1Line115, HWZ.UserT1Line115.Line05Column) + this.CGZ(P.DM.UserT1Line115, HWZ.UserT1Line115.Line05_1Column) + this.CGZ(P.DM.UserT1Line115, HWZ.UserT1Line115.Line06Column) + this.CGZ(P.DM.UserT1Line115, HWZ.UserT1Line115.Line07Column);
                    // RL2 line E is added to QK only when P.YK is set.
                    bool includeLineE = P.YK;
                    if (includeLineE)
                    {
                        this.VN.QK += this.RQZ(CWZ.RL2, CWZ.RL2.LineEColumn);
                    }
                    // Only the T5013 term is divided by XL, because division binds tighter than
                    // the additions. The sum is then rounded to cents, with halves away from zero;
                    // for example, 0.125 becomes 0.13, where ToEven would give 0.12.
                    double firstShare = Math.Round(this.RQZ(this.HL.RL3, this.HL.RL3.LineA1Column) + this.RQZ(this.HL.RL16, this.HL.RL16.LineC1Column) + this.RQZ(this.HL.RL25, this.HL.RL25.LineA1Column) + this.RQZ(CWZ.T5013, CWZ.T5013.Line52Column) / XL + this.VN.TK + this.VN.CK, 2, MidpointRounding.AwayFromZero);
                    double secondShare = Math.Round(this.RQZ(this.HL.RL3, this.HL.RL3.LineA2Column) + this.RQZ(this.HL.RL16, this.HL.RL16.LineC2Column) + this.RQZ(this.HL.RL25, this.HL.RL25.LineA2Column) + this.RQZ(CWZ.T5013, CWZ.T5013.Line51Column) / GL + this.VN.IK + this.VN.EK, 2, MidpointRounding.AwayFromZero);
                    this.VN.JK = firstShare;
                    this.VN.BK = secondShare;
                    // DK rebuilds a total from the rounded shares times XL and GL, and rounds the
                    // result to cents again.
                    this.VN.DK = Math.Round(Math.Round(this.VN.JK, 2, MidpointRounding.AwayFromZero) * XL + Math.Round(this.VN.BK, 2, MidpointRounding.AwayFromZero) * GL, 2, MidpointRounding.AwayFromZero);
                    this.VN.VA = this.RQZ(this.HL.RL3, this.HL.RL3.LineDColumn) + this.RQZ(this.HL.RL3, this.HL.RL3.LineEColumn) + this.RQZ(this.HL.RL3, this.HL.RL3.LineFColumn) + this.RQZ(this.HL.RL3, this.HL.RL3.LineHColumn) + this.RQZ(this.HL.RL16, this.HL.RL16.LineEColumn) + this.RQZ(this.HL.RL16, this.HL.RL16.LineFColumn) + this.RQZ(this.HL.RL16, this.HL.RL16.LineG1Column) + this.ITZ();
                    // The Schedule 4 row at index C must exist, or this indexing throws.
                    ZenleRex.TaxEngine.TaxDataRep.XIA schedule4 = (ZenleRex.TaxEngine.TaxDataRep.XIA)P.DM.UserSchedule4.Rows[this.C];
                    this.VN.KA = this.ULZ(schedule4.LZ + schedule4.BZ + schedule4.WZ + schedule4.TZ + schedule4.IZ, schedule4.PZ);
                    this.VN.AA = this.VN.VA + this.VN.ZA + this.VN.KA;
                    // HHZ and RRZ run before KN.B is read. QA takes KN.B only when it is positive,
                    // and 0 otherwise.
                    this.HHZ();
                    this.RRZ();
                    bool hasPositiveAmount = this.KN.B > 0.0;
                    if (hasPositiveAmount)
                    {
                        this.VN.QA = this.KN.B;
                    }
                    else
                    {
                        this.VN.QA = 0.0;
                    }
                    this.VN.NA = this.RQZ(this.HL.RL5, this.HL.RL5.LineAColumn) + this.RQZ(this.HL.RL5, this.HL.RL5.LineBColumn);
                    // Assumes TP_D289 has a row 0 of the cast type.
                    ZenleRex.TaxEngine.TaxQCDataRep.CMZ line289Row = (ZenleRex.TaxEngine.TaxQCDataRep.CMZ)this.HL.TP_D289.Rows[0];
                    this.VN.OU = this.VN.IU + this.VN.YU + line289Row.K + line289Row.A + line289Row.M;
                    // The source code is 0 when no source is present, 1 for YU alone, 2 for K
                    // alone, 3 for A alone, 4 for M alone, 5 for IU alone, and 99 once a second
                    // source appears. Example: YU and A give 1, then 99. Once 99, it stays 99.
                    int sourceCode = this.EGZ(this.VN.YU) ? 1 : 0;
                    bool hasK = this.EGZ(line289Row.K);
                    if (hasK)
                    {
                        sourceCode = ((sourceCode == 0) ? 2 : 99);
                    }
                    bool hasA = this.EGZ(line289Row.A);
                    if (hasA)
                    {
                        sourceCode = ((sourceCode == 0) ? 3 : 99);
                    }
                    bool hasM = this.EGZ(line289Row.M);
                    if (hasM)
                    {
                        sourceCode = ((sourceCode == 0) ? 4 : 99);
                    }
                    bool hasIu = this.EGZ(this.VN.IU);
                    if (hasIu)
                    {
                        sourceCode = ((sourceCode == 0) ? 5 : 99);
                    }
                    this.VN.PU = (double)sourceCode;
                    this.VN.JA = this.GRZ;
                    ZenleRex.TaxEngine.TaxQCDataRep.IMZ line207Row = (ZenleRex.TaxEngine.TaxQCDataRep.IMZ)this.HL.TP_D207.Rows[0];
                    DataRow line154Row = this.HL.TP_D154.Rows[0];
                    // line207Row.N is reset to 0 before TRZ, so the deduction passes never start
                    // from a leftover value.
                    line207Row.N = 0.0;
                    // TRZ runs before and after LCZ. The second run recomputes every field TRZ
                    // sets, using whatever state LCZ leaves behind.
                    this.TRZ(fixedDeduction);
                    this.LCZ();
                    this.TRZ(fixedDeduction);
                    // When linked and KU differs from GZ, the other amount is zeroed if KU exceeds
                    // GZ. If KU is below GZ and ZQZ reports the other amount, AZ.RZ is used
                    // instead.
                    double otherAmount = this.UZ.O;
                    bool isLinked = this.LLZ;
                    if (isLinked)
                    {
                        bool totalsDiffer = !this.AQZ(this.VN.KU, this.VN.GZ);
                        if (totalsDiffer)
                        {
                            bool aboveTotal = this.VN.KU > this.VN.GZ;
                            if (aboveTotal)
                            {
                                otherAmount = 0.0;
                            }
                            else
                            {
                                bool isOtherZero = this.ZQZ(otherAmount);
                                if (isOtherZero)
                                {
                                    otherAmount = this.AZ.RZ;
                                }
                            }
                        }
                    }
                    this.VN.UU = otherAmount + this.RQZ(this.EN, this.HL.RL1O.LineCCColumn);
                    this.VN.AU = this.HRZ;
                    // FU sums the XLZ forms of KU, AU and UU. KU here comes from the second TRZ
                    // run.
                    this.VN.FU = this.XLZ(this.VN.KU) + this.XLZ(this.VN.AU) + this.XLZ(this.VN.UU);
                    // ICZ runs before LU, BU and WU are read.
                    this.ICZ();
                    this.VN.GU = this.VN.LU + this.VN.BU + this.VN.WU;
                    // The type code is 0 when none is present, 1 for LU, 3 for BU alone, 4 for WU
                    // alone, and 80 once two are present. Example: LU and WU give 1, then 80.
                    int typeCode = this.EGZ(this.VN.LU) ? 1 : 0;
                    bool hasBu = this.EGZ(this.VN.BU);
                    if (hasBu)
                    {
                        typeCode = ((typeCode == 0) ? 3 : 80);
                    }
                    bool hasWu = this.EGZ(this.VN.WU);
                    if (hasWu)
                    {
                        typeCode = ((typeCode == 0) ? 4 : 80);
                    }
                    this.VN.XU = (double)typeCode;
                    this.ISZ();
                    this.VN.AF = this.RQZ(CWZ.RL1, CWZ.RL1.LineR1Column);
                    this.VN.KF = this.VN.AF + this.VN.MF;
                    this.VN.XF = this.CGZ(this.HL.TP_D154, this.HL.TP_D154.Line1Column);
                    this.VN.QF = this.CGZ(P.DM.T1206, P.DM.T1206.L6836Column);
                    this.VN.UF = this.VN.FF + this.VN.XF + this.VN.GF + this.VN.QF + this.VN.JF;
                    this.VN.WF = this.YRZ;
                    // DF sums the XLZ forms of seven totals. TF is then ULZ(FU, DF).
                    this.VN.DF = this.XLZ(this.VN.GU) + this.XLZ(this.VN.OU) + this.XLZ(this.VN.CU) + this.XLZ(this.VN.ZF) + this.XLZ(this.VN.KF) + this.XLZ(this.VN.UF) + this.XLZ(this.VN.WF);
                    this.VN.TF = this.ULZ(this.VN.FU, this.VN.DF);
                    this.FAK();
                    this.VN.YF = this.RQZ(this.HL.RL5, this.HL.RL5.LineMColumn) + this.OCZ();
                    // YF is capped at CQ when GQZ reports that YF exceeds it. OF then uses the IF
                    // value set at the start of OAZ.
                    bool exceedsCap = this.GQZ(this.VN.YF, CQ);
                    if (exceedsCap)
                    {
                        this.VN.YF = CQ;
                    }
                    this.VN.OF = this.ULZ(this.VN.IF, this.VN.YF);
                    this.OVK();
                    // Without the worksheet flag, SF is 0. With the flag but without the VN flag,
                    // SF is recomputed as GLZ(BL, XDZ). With both, the existing SF is kept unless
                    // it exceeds BL.
                    bool noWorksheetClaim = !this.WLZ(P.DM.UserFedWorkSheet, CWZ.UserFedWorkSheet.Line316Column);
                    if (noWorksheetClaim)
                    {
                        this.VN.SF = 0.0;
                    }
                    else
                    {
                        bool notChecked = !this.WLZ(this.VN, this.HL.TP_D.L376_1Column);
                        if (notChecked)
                        {
                            this.VN.SF = this.GLZ(BL, this.XDZ);
                        }
                        else
                        {
                            bool exceedsLimit = this.VN.SF > BL;
                            if (exceedsLimit)
                            {
                                this.VN.SF = this.GLZ(BL, this.XDZ);
                            }
                        }
                    }
                    this.KVK();
                    this.LAK();
                    this.DKK();
                    // VX and UX apply 0.15 and 0.2 through GLZ to the RF and MX totals just built.
                    this.VN.RF = this.VN.OF + this.VN.PF + this.VN.CF + this.VN.SF;
                    this.VN.VX = this.GLZ(this.VN.RF, 0.15);
                    this.VN.MX = this.VN.ZX + this.VN.KX + this.VN.AX;
                    this.VN.UX = this.GLZ(this.VN.MX, 0.2);
                    this.RPZ();
                    // FX is capped at WL before it decides the netfile split below.
                    bool exceedsCredit = this.VN.FX > WL;
                    if (exceedsCredit)
                    {
                        this.VN.FX = WL;
                    }
                    // XX, netfile.P and netfile.C are reset first. At most one of P or C then
                    // receives FX: P when E.JK is positive, otherwise C when E.WK or UZ.U is
                    // positive.
                    this.VN.XX = "";
                    netfile.C = (netfile.P = 0.0);
                    bool hasFx = this.EGZ(this.VN.FX);
                    if (hasFx)
                    {
                        bool hasJk = E.JK > 0.0;
                        if (hasJk)
                        {
                            this.VN.XX = YNM.K(505);
                            netfile.P = this.VN.FX;
                        }
                        else
                        {
                            bool hasWkOrU = E.WK > 0.0 || this.UZ.U > 0.0;
                            if (hasWkOrU)
                            {
                                this.VN.XX = YNM.K(510);
                                netfile.C = this.VN.FX;
                            }
                        }
                    }
                    this.CPZ();
                    // TX is ULZ of S.W + S.T and DX. YX applies 0.1 to it through GLZ.
                    this.VN.TX = this.ULZ(this.S.W + this.S.T, this.VN.DX);
                    this.VN.YX = this.GLZ(this.VN.TX, 0.1);
                    this.HPZ();
                    this.HOZ();
                    // KG copies the ten-term sum CX, and AG = ULZ(SX, KG).
                    this.VN.CX = this.VN.VX + this.VN.UX + this.VN.FX + this.VN.GX + this.VN.QX + this.VN.BX + this.VN.WX + this.VN.YX + this.VN.OX + this.VN.PX;
                    this.VN.KG = this.VN.CX;
                    this.VN.AG = this.ULZ(this.VN.SX, this.VN.KG);
                    this.UZK();
                    this.AVK();
                    // Same rounding scheme as DK, but with the multipliers QL and JL.
                    this.VN.FG = Math.Round(Math.Round(firstShare, 2, MidpointRounding.AwayFromZero) * QL + Math.Round(secondShare, 2, MidpointRounding.AwayFromZero) * JL, 2, MidpointRounding.AwayFromZero);
                    this.VN.FG = Math.Round(this.VN.FG, 2, MidpointRounding.AwayFromZero);
                    this.VN.XG = this.RQZ(this.HL.RL26, this.HL.RL26.LineBColumn) + this.RQZ(this.HL.RL26, this.HL.RL26.LineDColumn);
                    this.ERZ();
                    this.VN.QG = this.VN.MG + this.VN.FG + this.VN.XG + this.VN.GG;
                    // NG = AG - QG can be negative. The JG tests below rely on its sign.
                    this.VN.NG = this.VN.AG - this.VN.QG;
                    bool rl = this.RL;
                    // JG is forced to 0 when RL is set and NG is negative, or else when WEZ is
                    // false. Otherwise JG keeps its earlier value.
                    if (rl && this.VN.NG < 0.0)
                    {
                        this.VN.JG = 0.0;
                    }
                    else if (!this.WEZ)
                    {
                        this.VN.JG = 0.0;
                    }
                    this.FZK();
                    // IG takes SL only when CZZ() is false, DG is non-empty, and the Line438_1
                    // flag is not set.
                    bool takesAmount = !this.VN.CZZ() && this.VN.DG.Length != 0 && !this.WLZ(this.VN, this.HL.TP_D.Line438_1Column);
                    if (takesAmount)
                    {
                        this.VN.IG = SL;
                    }
                    else
                    {
                        this.VN.IG = 0.0;
                    }
                    this.VN.OG = this.CGZ(this.HL.TP_R, this.HL.TP_R.Line24Column) + this.CGZ(this.HL.TP_R, this.HL.TP_R.Line44Column);
                    this.VN.PG = this.RQZ(this.HL.RL19, this.HL.RL19.LineAColumn) + this.RQZ(this.HL.RL19, this.HL.RL19.LineBColumn) + this.RQZ(this.HL.RL19, this.HL.RL19.LineCColumn) + this.RQZ(this.HL.RL19, this.HL.RL19.LineDColumn) + this.RQZ(this.HL.RL19, this.HL.RL19.LineGColumn) + this.RQZ(this.HL.RL19, this.HL.RL19.LineHColumn);
                    this.VN.SG = this.VN.HG + this.VN.EG + this.VN.RG + this.VN.VQ + this.VN.ZQ + this.VN.KQ;
                    this.VN.CG = (double)this.FVK;
                    this.VN.MQ = 0.0;
                    double creditBase = 0.0;
                    // When TJZ is set, MQ and the credit base come from LE35 row 0; otherwise they
                    // come from KN. JZK receives that base.
                    bool tjz = this.TJZ;
                    if (tjz)
                    {
                        ZenleRex.TaxEngine.TaxQCDataRep.MAZ line35Row = (ZenleRex.TaxEngine.TaxQCDataRep.MAZ)this.HL.LE35.Rows[0];
                        this.VN.MQ = line35Row.GM;
                        creditBase = line35Row.UM + line35Row.LM;
                    }
                    else
                    {
                        this.VN.MQ = this.KN.VG;
                        creditBase = this.KN.KG + this.KN.MG;
                    }
                    this.JZK(creditBase);
                    this.UKK();
                    this.VN.FQ = this.QN.BU;
                    this.VN.QQ = this.VN.BG + this.VN.IG + this.VN.OG + this.VN.PG + this.VN.SG + this.VN.MQ + this.VN.UQ + this.VN.FQ;
                    // When the T4E and RL6 totals match, T4E adds nothing to LQ. When they differ
                    // and both are present, each T4E slip's P is subtracted once for every active
                    // RL6 slip whose B matches it. Example: P = 500 matching two RL6 slips removes
                    // 1000.
                    double t4eAmount = this.RQZ(P.DM.UserT4E, CWZ.UserT4E.Line23Column);
                    double rl6Amount = this.RQZ(this.HL.RL6, this.HL.RL6.LineGColumn);
                    bool amountsMatch = this.AQZ(t4eAmount, rl6Amount);
                    if (amountsMatch)
                    {
                        t4eAmount = 0.0;
                    }
                    else
                    {
                        bool bothPresent = this.EGZ(t4eAmount) && this.EGZ(rl6Amount);
                        if (bothPresent)
                        {
                            foreach (object t4eItem in CWZ.UserT4E.Rows)
                            {
                                ZenleRex.TaxEngine.TaxDataRep.PIA t4eSlip = (ZenleRex.TaxEngine.TaxDataRep.PIA)t4eItem;
                                bool t4eHasAmount = !t4eSlip.FK() && this.EGZ(t4eSlip.P);
                                if (t4eHasAmount)
                                {
                                    foreach (object rl6Item in this.HL.RL6.Rows)
                                    {
                                        ZenleRex.TaxEngine.TaxQCDataRep.EAZ rl6Slip = (ZenleRex.TaxEngine.TaxQCDataRep.EAZ)rl6Item;
                                        bool rl6Active = !rl6Slip.GZ();
                                        if (rl6Active)
                                        {
                                            bool slipsMatch = this.AQZ(rl6Slip.B, t4eSlip.P);
                                            if (slipsMatch)
                                            {
                                                t4eAmount -= t4eSlip.P;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    this.VN.LQ = this.RQZ(P.DM.RL1, CWZ.RL1.LineEColumn) + this.RQZ(CWZ.RL2, CWZ.RL2.LineJColumn) + rl6Amount + this.RQZ(this.HL.RL25, this.HL.RL25.LineIColumn) + t4eAmount + this.RQZ(P.DM.UserT4AOAS, P.DM.UserT4AOAS.Line23Column);
                    this.VN.JQ = this.ULZ(this.VN.LQ, this.VN.NQ);
                    // BVK runs only when TJZ is set.
                    bool tjzAgain = this.TJZ;
                    if (tjzAgain)
                    {
                        this.BVK();
                    }
                    this.VN.TQ = this.VZ.P;
                    this.VZK();
                    this.HKK();
                    this.VN.YQ = this.AN.SZ;
                    this.ZKK();
                    this.GSZ();
                    this.VN.EQ = this.QVK;
                    this.XPZ();
                    // ZL sums thirteen fields, several of which the calls just above set.
                    this.VN.ZL = this.VN.JQ + this.VN.BQ + this.VN.WQ + this.VN.DQ + this.VN.TQ + this.VN.IQ + this.VN.YQ + this.VN.OQ + this.VN.CQ + this.VN.SQ + this.VN.HQ + this.VN.EQ + this.VN.VL;
                    this.NVK();
                    this.VN.ML = this.VN.ZL + this.VN.KL;
                    // The sign of UL chooses the branch below. A negative UL is treated as the
                    // refund amount FL; zero or positive becomes BL.
                    this.VN.UL = this.VN.QQ - this.VN.ML;
                    bool isNotWmFinal = !P.WM;
                    if (isNotWmFinal)
                    {
                        // Example: UL = -1200 gives FL = 1200, with BL, DL, WL and TL zeroed.
                        bool isRefund = this.VN.UL < 0.0;
                        if (isRefund)
                        {
                            this.VN.BL = 0.0;
                            this.VN.DL = 0.0;
                            this.VN.WL = 0.0;
                            this.VN.TL = 0.0;
                            this.VN.FL = -this.VN.UL;
                            // XL is cut to FL only when it exceeds FL and SX matches the keyed
                            // status. P.ZU is cleared for that single assignment and restored
                            // right after.
                            bool transferExceedsRefund = this.VN.XL > this.VN.FL;
                            if (transferExceedsRefund)
                            {
                                bool isRefundStatus = this.SX.Equals(YNM.K(28424));
                                if (isRefundStatus)
                                {
                                    bool savedZu = P.ZU;
                                    P.ZU = false;
                                    this.VN.XL = this.VN.FL;
                                    P.ZU = savedZu;
                                }
                            }
                            // In the RL branch, when NWZ.WM is false and the status matches, XL is
                            // further capped at ZN.BL, using the same P.ZU save and restore.
                            bool rlRefund = this.RL;
                            if (rlRefund)
                            {
                                bool isNotNwzWm = !NWZ.WM;
                                if (isNotNwzWm)
                                {
                                    bool isRefundStatusAgain = this.SX.Equals(YNM.K(28424));
                                    if (isRefundStatusAgain)
                                    {
                                        bool exceedsPartnerBalance = this.VN.XL > this.ZN.BL;
                                        if (exceedsPartnerBalance)
                                        {
                                            bool savedZuPartner = P.ZU;
                                            P.ZU = false;
                                            this.VN.XL = this.ZN.BL;
                                            P.ZU = savedZuPartner;
                                        }
                                    }
                                }
                            }
                            // GL = ULZ(FL, XL). JL copies GL only when the Line480_1 flag is set,
                            // GL is at most 3000, and ZQZ reports XL; otherwise JL is 0.
                            this.VN.GL = this.ULZ(this.VN.FL, this.VN.XL);
                            bool smallRefund = this.WLZ(this.VN, this.HL.TP_D.Line480_1Column) && this.VN.GL <= 3000.0 && this.ZQZ(this.VN.XL);
                            if (smallRefund)
                            {
                                this.VN.JL = this.VN.GL;
                            }
                            else
                            {
                                this.VN.JL = 0.0;
                            }
                        }
                        else
                        {
                            // Balance path: JL, GL and FL are zeroed and BL takes UL. WL is then
                            // cut to BL only when the status matches.
                            this.VN.JL = (this.VN.GL = (this.VN.FL = 0.0));
                            this.VN.FL = (this.VN.GL = 0.0);
                            this.VN.BL = this.VN.UL;
                            bool transferExceedsBalance = this.VN.WL > this.VN.BL;
                            if (transferExceedsBalance)
                            {
                                bool isBalanceStatus = this.SX.Equals(YNM.K(28439));
                                if (isBalanceStatus)
                                {
                                    bool savedZuBalance = P.ZU;
                                    P.ZU = false;
                                    this.VN.WL = this.VN.BL;
                                    P.ZU = savedZuBalance;
                                }
                            }
                            // DL = ULZ(BL, WL), using the possibly capped WL.
                            this.VN.DL = this.ULZ(this.VN.BL, this.VN.WL);
                        }
                    }
                    // DVK runs last, after every field above has been set. IRZ also calls DVK at
                    // its own end.
                    this.DVK();
                }
            }
        }

        /// <summary>
        /// Sums T over T4 rows where ZA() is false and P.DA of L differs from the keyed text. An
        /// empty table gives 0.
        /// </summary>
        private double DRZ
        {
            get
            {
                double total = 0.0;
                checked
                {
                    foreach (object item in P.DM.T4.Rows)
                    {
                        ZenleRex.TaxEngine.TaxDataRep.YDA slip = (ZenleRex.TaxEngine.TaxDataRep.YDA)item;
                        bool isActive = !slip.ZA();
                        if (isActive)
                        {
                            bool isOtherProvince = !this.P.DA(slip.L).Equals(YNM.K(1412));
                            if (isOtherProvince)
                            {
                                total += slip.T;
                            }
                        }
                    }
                    return total;
                }
            }
        }

        /// <summary>
        /// Computes YA and the inputs to IRZ, then runs IRZ before and after MSZ, so IRZ's second
        /// pass sees any state MSZ changes. The fixed deduction is passed in, not read from VN.KK.
        /// </summary>
        private void TRZ(double fixedDeduction)
        {
            checked
            {
                // The same QC_NETFILE row 0 that OAZ writes. Its GZ is set here, and IRZ reads its
                // VZ.
                ZenleRex.TaxEngine.TaxQCDataRep.GAZ netfile = (ZenleRex.TaxEngine.TaxQCDataRep.GAZ)this.HL.QC_NETFILE.Rows[0];
                this.VN.DA = this.LRZ;
                this.BKK();
                this.VN.IA = this.CGZ(this.HL.TP_L, this.HL.TP_L.Line34Column);
                // YA sums the XLZ form of eighteen amounts, including the fixed deduction passed
                // in. IRZ later subtracts RM from YA.
                this.VN.YA = this.XLZ(this.VN.EZ) + this.XLZ(fixedDeduction) + this.XLZ(this.VN.MK) + this.XLZ(this.VN.UK) + this.XLZ(this.VN.FK) + this.XLZ(this.VN.XK) + this.XLZ(this.VN.GK) + this.XLZ(this.VN.QK) + this.XLZ(this.VN.NK) + this.XLZ(this.VN.DK) + this.XLZ(this.VN.AA) + this.XLZ(this.VN.XA) + this.XLZ(this.VN.GA) + this.XLZ(this.VN.QA) + this.XLZ(this.VN.NA) + this.XLZ(this.VN.JA) + this.XLZ(this.VN.DA) + this.XLZ(this.VN.IA);
                this.VN.OA = this.JRZ;
                // PA adds ULZ of RL1 lines D and D1 to the DRZ total.
                this.VN.PA = this.ULZ(this.RQZ(P.DM.RL1, CWZ.RL1.LineDColumn), this.RQZ(P.DM.RL1, CWZ.RL1.LineD1Column)) + this.DRZ;
                this.VN.HA = this.VN.PA + this.VN.CA;
                this.VN.RA = this.NRZ;
                this.VN.ZM = this.CGZ(CWZ.UserSchedule7, CWZ.UserSchedule7.Line10Column);
                this.VN.VM = this.CGZ(P.DM.UserSchedule7, CWZ.UserSchedule7.Line6Column) + this.CGZ(P.DM.UserSchedule7, CWZ.UserSchedule7.Line7Column);
                this.VVK();
                this.VN.UM = this.KN.JZ;
                this.VN.GM = this.RQZ(this.HL.RL15, this.HL.RL15.Line15Column);
                // netfile.GZ is set before XM, and XM also adds the netfile fields UZ, FZ and XZ.
                netfile.GZ = this.VN.QM + this.VN.LM;
                this.VN.XM = this.VN.GM + this.VN.QM + this.VN.LM + netfile.UZ + netfile.FZ + netfile.XZ;
                this.KCZ();
                // WM is zeroed before IRZ, so the first RM sum counts WM as 0.
                this.VN.WM = 0.0;
                this.IRZ(netfile);
                this.MSZ();
                this.IRZ(netfile);
            }
        }

        /// <summary>
        /// Builds RM, then sets VU = YA - RM and KU, so it depends on TRZ having set YA first. It
        /// also picks the claim code CM and amount PM from one of three paths.
        /// </summary>
        private void IRZ(ZenleRex.TaxEngine.TaxQCDataRep.GAZ netfile)
        {
            ZenleRex.TaxEngine.TaxQCDataRep.FUZ line20Row = (ZenleRex.TaxEngine.TaxQCDataRep.FUZ)this.HL.TP_L.Rows[0];
            this.VN.TM = this.S.XZ;
            // DM = ULZ(TM + IM, netfile.VZ), where TM is copied from S.XZ just before.
            this.VN.DM = this.ULZ(this.VN.TM + this.VN.IM, netfile.VZ);
            DataRow formRow = this.HL.TP_F.Rows[0];
            this.MAK();
            this.UVK();
            bool tjz = this.TJZ;
            checked
            {
                if (tjz)
                {
                    ZenleRex.TaxEngine.TaxQCDataRep.MAZ line35Row = (ZenleRex.TaxEngine.TaxQCDataRep.MAZ)this.HL.LE35.Rows[0];
                    // In the TJZ path, CM is 14 when EGZ reports AZ or QZ, and 1 otherwise. PM
                    // then adds LE35 EK for code 1 and LE35 WM for code 14.
                    int claimCode = (this.EGZ(line20Row.AZ) || this.EGZ(line20Row.QZ)) ? 14 : 1;
                    this.VN.CM = (double)claimCode;
                    this.VN.PM = this.FN.C + ((this.VN.CM == 1.0) ? line35Row.EK : line35Row.WM);
                }
                else
                {
                    bool hasClaim = this.EGZ(line20Row.AZ) || this.EGZ(line20Row.QZ);
                    if (hasClaim)
                    {
                        this.VN.PM = this.FN.C + this.KN.JG;
                        // Without IZ the code is 2. With IZ it is 14 when AZ exceeds 0.0001, and 1
                        // otherwise.
                        this.VN.CM = (double)(this.EGZ(this.VN.IZ) ? (line20Row.AZ > 0.0001) ? 14 : 1 : 2);
                    }
                    else
                    {
                        // The FS8Q row at index C must exist.
                        ZenleRex.TaxEngine.TaxDataRep.MLA fs8Row = (ZenleRex.TaxEngine.TaxDataRep.MLA)P.DM.FS8Q.Rows[this.C];
                        this.KN.BZ = this.VN.IZ;
                        // KN.BZ is IZ capped at FE.TM + FE.NM. Example: IZ = 900 with a maximum of
                        // 700 gives BZ = 700.
                        double maximum = this.FE.TM + this.FE.NM;
                        bool exceedsMaximum = this.KN.BZ > maximum;
                        if (exceedsMaximum)
                        {
                            this.KN.BZ = maximum;
                        }
                        this.KN.WZ = this.FLZ(this.KN.BZ, UL);
                        this.KN.DZ = this.VN.YZ;
                        // DZ is YZ capped at FE.UM. OZ is then WZ capped at YZ, so PM adds the
                        // smaller of the two FLZ results.
                        bool exceedsLimit = this.KN.DZ > this.FE.UM;
                        if (exceedsLimit)
                        {
                            this.KN.DZ = this.FE.UM;
                        }
                        this.KN.TZ = fs8Row.N;
                        this.KN.IZ = this.ULZ(this.KN.DZ, this.KN.TZ);
                        this.KN.YZ = this.FLZ(this.KN.IZ, FL);
                        this.KN.OZ = this.KN.WZ;
                        bool exceedsOther = this.KN.OZ > this.KN.YZ;
                        if (exceedsOther)
                        {
                            this.KN.OZ = this.KN.YZ;
                        }
                        this.VN.CM = 1.0;
                        this.VN.PM = this.FN.C + this.KN.OZ;
                    }
                }
                // When ZQZ reports PM, CM is reset to 0, whichever path set it.
                bool noCredit = this.ZQZ(this.VN.PM);
                if (noCredit)
                {
                    this.VN.CM = 0.0;
                }
                this.ZAK();
                this.VN.OM = this.CRZ;
                this.VN.HM = this.SRZ;
                this.IKK();
                // RM sums the XLZ form of fifteen fields, including OM and HM just set.
                this.VN.RM = this.XLZ(this.VN.OA) + this.XLZ(this.VN.HA) + this.XLZ(this.VN.RA) + this.XLZ(this.VN.ZM) + this.XLZ(this.VN.UM) + this.XLZ(this.VN.FM) + this.XLZ(this.VN.XM) + this.XLZ(this.VN.BM) + this.XLZ(this.VN.WM) + this.XLZ(this.VN.DM) + this.XLZ(this.VN.YM) + this.XLZ(this.VN.OM) + this.XLZ(this.VN.PM) + this.XLZ(this.VN.HM) + this.XLZ(this.VN.EM);
                // KU adds the XLZ forms of VU and ZU and is floored at 0. Example: VU = -300 with
                // ZU = 0 gives 0, provided XLZ keeps the sign.
                this.VN.VU = this.VN.YA - this.VN.RM;
                this.VN.KU = this.XLZ(this.VN.VU) + this.XLZ(this.VN.ZU);
                bool isNegative = this.VN.KU < 0.0;
                if (isNegative)
                {
                    this.VN.KU = 0.0;
                }
                this.DVK();
            }
        }
    }
}
