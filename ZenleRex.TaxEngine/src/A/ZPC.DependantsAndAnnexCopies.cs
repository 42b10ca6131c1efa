/*
 * Derives amounts and flags for several groups of fields and writes them into PF, QF, TF and the
 * first rows of typed tables keyed by FF. Selected totals are copied back into IF. The inputs come
 * mostly from IF, JF, Q, U, N and those same tables. Each calculation method assigns its fields in
 * a fixed order, and later steps read what earlier ones wrote, so moving a statement changes
 * results. The Boolean properties test fields written by these methods, so their answers depend on
 * which calculations have already run. Two helpers return table copies with two columns blanked on
 * filtered rows. Another helper turns MMDD text columns into inclusive day counts.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
    public partial class ZPC : YPC
    {
        /// <summary>
        /// Fills PF from top to bottom, and each result feeds later steps. PF.E feeds PF.G, PF.DB,
        /// PF.NB and the eligibility test. PF.EC and PF.LC become PF.O and PF.P in the PF.Q sum.
        /// PF.V goes out to IF.LF. PF.FB goes out to IF.XF, which the eligibility test reads right
        /// after, so that write must come first.
        /// </summary>
        private void UFB()
        {
            PF.C = IF.DE;
            PF.D = IF.X;
            PF.E = PF.C + PF.D;
            PF.F = PH;
            PF.G = HT(PF.E, PF.F);
            // N.IC.XD runs only when HF is true and both CE and DE equal their fixed values. It
            // acts on N before any later amount is computed.
            if (HF)
            {
                if (CE.Equals(BID.B(56493).ToString()))
                {
                    if (DE.Equals(BID.B(12173).ToString()))
                    {
                        N.IC.XD(BID.B(56493).ToString());
                    }
                }
            }

            // HEB is read once into a local for the next two tests only. The tests further down
            // read HEB again directly.
            Boolean hasSpouse = HEB;
            // PF.H takes QH only when the KT flag is set and HEB is false. Every other case writes
            // zero, so no earlier value survives.
            if (KT(PF, BID.B(60308).ToString()) && !hasSpouse)
            {
                PF.H = QH;
            }

            else
            {
                PF.H = 0;
            }

            if (KT(PF, BID.B(60319).ToString()) && !hasSpouse)
            {
                // The second argument is SH scaled by PF.K. For example, SH = 2 and PF.K = 3 pass
                // 6 to HT together with RH.
                PF.J = HT(RH, SH * PF.K);
            }

            else
            {
                PF.J = 0;
            }

            // The bound is inclusive: CS() = 65 gives TH, while 64 gives zero.
            if (CS() >= 65)
            {
                PF.M = TH;
            }

            else
            {
                PF.M = 0;
            }

            // PF.N is non-zero only when HEB is true and DS() is at least 65. Both other paths
            // write zero.
            if (HEB)
            {
                if (DS() >= 65)
                {
                    PF.N = UH;
                }

                else
                {
                    PF.N = 0;
                }
            }

            else
            {
                PF.N = 0;
            }

            // PF.T is cleared only when HEB is false. When HEB is true it keeps its incoming value
            // unless the KD branch below replaces it.
            if (!HEB)
            {
                PF.T = 0;
            }


            // The block runs when LS holds for IF.DC or for IF.EC. It reads row 0 of two tables
            // keyed by FF, so both tables must hold at least one row of the expected typed class.
            if (LS(IF.DC) || LS(IF.EC))
            {
                TaxQCDataRep.FVC summaryRow = VVY.B(FF).Rows[0] as TaxQCDataRep.FVC;
                TaxQCDataRep.JVC deductionRow = BHZ.B(FF).Rows[0] as TaxQCDataRep.JVC;
                PF.YB = IF.DC + IF.EC;
                PF.BC = deductionRow.O + deductionRow.Q + deductionRow.W;
                PF.CC = summaryRow.HB;
                // PF.ZB and PF.AC are read here but not assigned in this block, so they enter the
                // sum with their existing values.
                PF.DC = PF.ZB + PF.AC + PF.BC + PF.CC;
                PF.EC = HT(PF.YB, PF.DC);
                // PF.EC is capped at WH whenever RS(PF.EC, WH) holds.
                if (RS(PF.EC, WH))
                {
                    PF.EC = WH;
                }
            }

            else
            {
                // This branch zeroes every PF value the first block writes except PF.ZB, which is
                // left untouched.
                PF.YB = 0;
                PF.AC = 0;
                PF.BC = 0;
                PF.CC = 0;
                PF.DC = 0;
                PF.EC = 0;
            }


            // Mirrors the block above for JF and table GF, taking PF.HC from JF.XE. The true
            // branch does not set PF.KC or PF.LC, because lines after this block compute them.
            if (HF)
            {
                if (LS(JF.DC) || LS(JF.EC))
                {
                    TaxQCDataRep.FVC summaryRow = VVY.B(GF).Rows[0] as TaxQCDataRep.FVC;
                    TaxQCDataRep.JVC deductionRow = BHZ.B(GF).Rows[0] as TaxQCDataRep.JVC;
                    PF.FC = JF.DC + JF.EC;
                    PF.HC = JF.XE;
                    PF.IC = deductionRow.O + deductionRow.Q + deductionRow.W;
                    PF.JC = summaryRow.HB;
                }

                else
                {
                    PF.FC = 0;
                    PF.HC = 0;
                    PF.IC = 0;
                    PF.JC = 0;
                    PF.KC = 0;
                    PF.LC = 0;
                }
            }

            else if (!HEB)
            {
                // This runs only when both HF and HEB are false. When HF is false and HEB is true,
                // none of these fields is reset and they keep their incoming values.
                PF.FC = 0;
                PF.HC = 0;
                PF.IC = 0;
                PF.JC = 0;
                PF.KC = 0;
            }


            // PF.KC and PF.LC are recomputed on every path, so the zeros written in the branches
            // above are replaced here. PF.GC is read but not set by this method.
            PF.KC = PF.GC + PF.HC + PF.IC + PF.JC;
            PF.LC = HT(PF.FC, PF.KC);
            if (RS(PF.LC, WH))
            {
                // Same cap as PF.EC: PF.LC never exceeds WH once RS reports it above.
                PF.LC = WH;
            }


            PF.O = PF.EC;
            PF.P = PF.LC;
            // PF.Q is the plain sum of the six amounts derived so far. PF.S is then taken from
            // PF.Q and PF.R, the scaled PF.G.
            PF.Q = PF.H + PF.J + PF.M + PF.N + PF.O + PF.P;
            PF.R = IT(PF.G, VH);
            PF.S = HT(PF.Q, PF.R);
            // PF.T is replaced by the CW lookup only when KD is true and the KT flag is clear.
            // Otherwise it keeps the value it reached above.
            if (KD)
            {
                if (!KT(PF, BID.B(28419).ToString()))
                {
                    PF.T = CW(BID.B(56511).ToString(), BID.B(61292).ToString());
                }
            }

            PF.V = HT(PF.S, PF.T);
            IF.LF = PF.V;
            // PF.X adds two BT results, one over a table from N.KD and one over a table keyed by
            // FF.
            PF.X = BT(KWY.B(N.KD), BID.B(19367).ToString()) + BT(QGZ.B(FF), BID.B(19266).ToString());

            PF.W = Q.RC;

            // Three caps from QHD. Each applies to one pair of Q fields in the three sums below.
            double firstLimit = QHD.I;
            double secondLimit = QHD.J;
            double thirdLimit = QHD.K;

            bool firstAllowed = KT(Q, BID.B(43772).ToString());
            bool secondAllowed = KT(Q, BID.B(43787).ToString());

            // The first pair is capped at firstLimit only when its KT flag is clear. For example,
            // Q.UC = 1200 with firstLimit = 1000 adds 1000 when the flag is clear and 1200 when it
            // is set. Both fields of this pair use firstLimit.
            PF.W = (Q.UC > firstLimit && !firstAllowed ? firstLimit : Q.UC) + (Q.XC > firstLimit && !secondAllowed ? firstLimit : Q.XC);
            // The second and third pairs are capped with no flag check. Q.ID and a BT total are
            // then added uncapped.
            PF.W += (Q.VC > secondLimit ? secondLimit : Q.VC) + (Q.YC > secondLimit ? secondLimit : Q.YC);
            PF.W += (Q.WC > thirdLimit ? thirdLimit : Q.WC) + (Q.ZC > thirdLimit ? thirdLimit : Q.ZC);
            PF.W += Q.ID;
            PF.W += BT(TTY.B(N.KD), BID.B(36804).ToString());

            // PF.BB combines the sum of PF.W, PF.X, PF.Y and RF.JE with PF.Z through HT. Q.HD is
            // then added.
            PF.BB = HT(PF.W + PF.X + PF.Y + RF.JE, PF.Z);

            PF.BB += Q.HD;
            // This writes back into Q.FD, so later readers of Q see the reduced value. For
            // example, PF.BB = 300 and Q.FD = 500 set Q.FD to 300, and the subtraction below
            // leaves PF.BB at 0.
            if (Q.FD > PF.BB)
            {
                Q.FD = PF.BB;
            }

            PF.BB -= Q.FD;
            // Keeps PF.BB from going below zero when it was already negative before the
            // subtraction.
            if (PF.BB < 0)
            {
                PF.BB = 0;
            }


            PF.DB = PF.E;
            PF.EB = IT(PF.DB, XH);
            PF.FB = HT(PF.BB, PF.EB);
            IF.XF = PF.FB;
            PF.CB = PF.BB;
            PF.OB = CI;
            // All five conditions must hold. LS(IF.XF) sees the value assigned just above, and WFB
            // is computed fresh on each read.
            Boolean eligible = !KT(PF, BID.B(60385).ToString())
                && PF.E <= YH
                && CS() >= 18
                && LS(IF.XF)
                && WFB > ZH;
            if (eligible)
            {
                // Only on the eligible path: PF.MB is the scaled PF.LB capped at BI. PF.RB comes
                // from PF.MB and the scaled PF.PB. PF.JB is read but not assigned by this method.
                PF.HB = PF.FB;
                PF.LB = PF.HB + PF.JB;
                PF.MB = IT(PF.LB, AI);
                if (RS(PF.MB, BI))
                {
                    PF.MB = BI;
                }

                PF.NB = PF.E;
                PF.PB = HT(PF.NB, PF.OB);
                PF.QB = IT(PF.PB, DI);
                PF.RB = HT(PF.MB, PF.QB);
            }
            else
            {
                // On the ineligible path every field of the chain is zeroed. As a result,
                // LS(PF.RB) below decides PF.IB and PF.KB from zero.
                PF.HB = 0;
                PF.LB = 0;
                PF.MB = 0;
                PF.NB = 0;
                PF.PB = 0;
                PF.QB = 0;
                PF.RB = 0;
            }

            // PF.IB and PF.KB copy PF.HB and PF.JB only when LS holds for PF.RB. Otherwise both
            // are zero.
            if (LS(PF.RB))
            {
                PF.IB = PF.HB;
                PF.KB = PF.JB;
            }
            else
            {
                PF.IB = 0;
                PF.KB = 0;
            }

            // PF.TB is fixed at 500 before use. PF.XB is IT of PF.WB with 0.2.
            PF.TB = 500;
            PF.UB = HT(PF.SB, PF.TB);
            PF.WB = PF.UB + PF.VB;
            PF.XB = IT(PF.WB, 0.2);
        }

        /// <summary>
        /// Totals one column across the rows of a table from N.KD. A row counts when its other
        /// column is null or its ZS-converted text differs from a fixed value. A null table yields
        /// 0.
        /// </summary>
        private Double VFB
        {
            get
            {
                Double total = 0;
                DataTable table = TTY.B(N.KD);
                if (table != null)
                {
                    Int32 i = 0;
                    // With an empty table topIndex is -1, so the loop body never runs and the
                    // total stays 0.
                    Int32 topIndex = (table.Rows.Count) - 1; // ends after last row

                    while (i <= topIndex)
                    {
                        try
                        {
                            if (table.Rows[i].IsNull(table.Columns[BID.B(2726).ToString()])
                                 || !ZS(System.Convert.ToString(table.Rows[i][BID.B(2726).ToString()])).Equals(BID.B(1043921).ToString()))
                            {


                                if (!table.Rows[i].IsNull(table.Columns[BID.B(36804).ToString()]))
                                {
                                    total += System.Convert.ToDouble(table.Rows[i][BID.B(36804).ToString()]);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // The increment sits after the try/catch, so i still advances by one after
                        // a row throws and the loop cannot stall.
                        System.Threading.Interlocked.Increment(ref i);
                    }
                }

                return total;
            }
        }
        /// <summary>
        /// Combines IF fields with the positive parts of five fields of the first TVC row and two
        /// IS lookups. It is recomputed on every read.
        /// </summary>
        private Double WFB
        {
            get
            {
                TaxQCDataRep.TVC row = DHZ.B(FF).Rows[0] as TaxQCDataRep.TVC;
                Double difference = HT(IF.LB, IF.MB) + IF.PB + IF.RB;
                Double firstAmount = IF.TB;
                Double secondAmount = IF.CD + IF.ED;
                Double subtractions = firstAmount + secondAmount;
                Double net = HT(difference, subtractions);
                Double positiveTotal = 0;
                // Only values above zero are added, so negatives never reduce the total. For
                // example, D = 100, G = -50, I = 0, M = 20 and Q = -5 give positiveTotal = 120.
                if (row.D > 0)
                {
                    positiveTotal += row.D;
                }

                if (row.G > 0)
                {
                    positiveTotal += row.G;
                }

                if (row.I > 0)
                {
                    positiveTotal += row.I;
                }

                if (row.M > 0)
                {
                    positiveTotal += row.M;
                }

                if (row.Q > 0)
                {
                    positiveTotal += row.Q;
                }

                Double firstExtra = IS(BID.B(56550).ToString(), BID.B(2638).ToString());
                Double secondExtra = IS(BID.B(56550).ToString(), BID.B(2752).ToString());
                Double result = net + positiveTotal + firstExtra + secondExtra;
                return result;
            }
        }
        /// <summary>
        /// Tests row.CB of the first ZUC row, which YFB assigns. Before YFB runs it reflects
        /// whatever the row already held.
        /// </summary>
        public Boolean XFB
        {
            get
            {
                TaxQCDataRep.ZUC row = LGZ.B(FF).Rows[0] as TaxQCDataRep.ZUC;
                return LS(row.CB);
            }
        }
        /// <summary>
        /// Counts dependants into three groups plus a count of minors. It stores the counts,
        /// per-group amounts and derived totals on the first ZUC row and puts the final result in
        /// IF.LI.
        /// </summary>
        private void YFB()
        {
            TaxQCDataRep.ZUC row = LGZ.B(FF).Rows[0] as TaxQCDataRep.ZUC;
            Int32 youngChildren = 0;
            Int32 flaggedDependants = 0;
            Int32 olderChildren = 0;
            Int32 minors = 0;
            // The catch wraps the whole foreach, so an exception on one dependant stops counting
            // for all remaining rows. The counts gathered so far are still used below.
            try
            {
                foreach (DataRow dataRow in NPY.B(N.KD).Rows)
                {
                    TaxDataRep.BZ dependant = dataRow as TaxDataRep.BZ;
                    // Rows for which XB() or ZB() is true are skipped. A row with an empty birth
                    // date, or with LS false for its EAB income, is not counted in any group.
                    if (dataRow != null && !dependant.XB())
                    {
                        if (!dependant.ZB())
                        {
                            String birthDate = dependant.E;
                            Double income = EAB(dependant.F, true);
                            if (!"".Equals(birthDate))
                            {
                                if (LS(income))
                                {
                                    // Age is a year difference only, with no month or day. For
                                    // example, "20150312" with ZGD.B = 2023 gives age 8. A
                                    // non-numeric year throws into the outer catch.
                                    Int32 birthYear = System.Convert.ToInt32(birthDate.Substring(0, 4));
                                    Int32 age = ZGD.B - birthYear;
                                    // Minors are counted before the flagged check, so a flagged
                                    // dependant under 18 still adds to minors.
                                    if (age < 18)
                                    {
                                        minors = minors + 1;
                                    }

                                    // A dependant whose LC() is false and whose L equals the fixed
                                    // value is counted as flagged and skipped with continue, so it
                                    // never reaches the age groups.
                                    if (birthYear <= ZGD.B)
                                    {
                                        if (!dependant.LC())
                                        {
                                            if (dependant.L.Equals(BID.B(1043450).ToString()))
                                            {
                                                flaggedDependants = flaggedDependants + 1;
                                                continue;
                                            }
                                        }
                                    }

                                    // A birth year after ZGD.B gives a negative age, which also
                                    // satisfies age <= 6 and counts as young.
                                    if (age <= 6)
                                    {
                                        youngChildren = youngChildren + 1;
                                    }
                                    else if (age <= 16 && age > 6 || age <= 17 && !dependant.LC() && dependant.L.Equals(BID.B(1043441).ToString()))
                                    {
                                        // The else-if covers ages 7 to 16, and age 17 when LC() is
                                        // false and L matches. Because && binds tighter than ||,
                                        // the child is counted when PC() is true or N differs from
                                        // all eight fixed values.
                                        if (dependant.PC() || !dependant.N.Equals(BID.B(1051791).ToString()) && !dependant.N.Equals(BID.B(1051813).ToString()) && !dependant.N.Equals(BID.B(1051986).ToString()) && !dependant.N.Equals(BID.B(1052009).ToString()) && !dependant.N.Equals(BID.B(1051804).ToString()) && !dependant.N.Equals(BID.B(1051826).ToString()) && !dependant.N.Equals(BID.B(1051965).ToString()) && !dependant.N.Equals(BID.B(1052032).ToString()))
                                        {
                                            olderChildren = olderChildren + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            row.L = EAB(null, true);
            row.M = BT(BID.B(56380).ToString(), BID.B(19367).ToString());
            row.N = HT(row.L, row.M);
            // IF.YH receives the minors count, which can exceed the group counts because minors
            // are counted before any group test.
            IF.YH = minors;
            // Each count is multiplied by a fixed amount. For example, 1 flagged, 2 young and 1
            // older give P = 10000, R = 18000, T = 4000 and U = 32000.
            row.P = flaggedDependants * 10000d;
            row.R = youngChildren * 9000d;
            row.T = olderChildren * 4000d;
            row.O = flaggedDependants;
            row.Q = youngChildren;
            row.S = olderChildren;
            row.U = row.P + row.R + row.T;
            row.V = IF.DE + IF.P;
            row.W = IF.X;
            // The JD.QE amount is added to row.W only when HF is true.
            if (HF)
            {
                row.W += JD.QE(BID.B(56511).ToString(), BID.B(2830).ToString());
            }

            row.X = row.V + row.W;
            row.Y = row.N;
            // row.Y is row.N capped at the group total row.U.
            if (row.Y > row.U)
            {
                row.Y = row.U;
            }

            // EI is read as rows of threshold (column 0) and percentage (column 1), with
            // thresholds in rising order. Below the first threshold row.Z is 75, and at or above
            // the last it is 26.
            Int32 rateCount = EI.GetLength(0);
            if (row.X < EI[0, 0])
            {
                row.Z = 75;
            }
            else if (row.X >= EI[rateCount - 1, 0])
            {
                row.Z = 26;
            }
            else
            {
                Double amount = row.X;
                Int32 index = 1;
                // This picks the first row whose threshold is at least the amount while the
                // previous threshold is below it. If EI held 10000, 20000 and 30000, an amount of
                // 20000 would take EI[1,1]. An amount exactly equal to EI[0,0] matches no step, so
                // row.Z keeps its earlier value.
                while (index < rateCount)
                {
                    if (amount > EI[index - 1, 0])
                    {
                        if (amount <= EI[index, 0])
                        {
                            row.Z = EI[index, 1];
                            break;
                        }
                    }

                    System.Threading.Interlocked.Increment(ref index);
                }
            }

            // row.Z is a percentage, so 26 becomes 0.26 before IT applies it to row.Y.
            row.AB = IT(row.Y, row.Z / 100d);
            row.CB = HT(row.AB, row.BB);
            IF.LI = row.CB;
        }
        /// <summary>
        /// Adds validation messages for the ZUC row and for N entries. It does nothing unless XFB
        /// is true, which depends on YFB having set row.CB.
        /// </summary>
        private void ZFB(StringCollection messages)
        {
            if (!XFB)
            {
                return;
            }

            TaxQCDataRep.ZUC row = LGZ.B(FF).Rows[0] as TaxQCDataRep.ZUC;
            // Message JN is added only when all eight KT flags on the row are clear.
            if (!KT(row, BID.B(3720).ToString()))
            {
                if (!KT(row, BID.B(3727).ToString()))
                {
                    if (!KT(row, BID.B(3734).ToString()))
                    {
                        if (!KT(row, BID.B(3741).ToString()) && !KT(row, BID.B(3748).ToString()))
                        {
                            if (!KT(row, BID.B(3755).ToString()))
                            {
                                if (!KT(row, BID.B(5140).ToString()))
                                {
                                    if (!KT(row, BID.B(5147).ToString()))
                                    {
                                        messages.Add(QPC.H(OPC.JN));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            Boolean missingNumber = false;
            Int32 count = N.CE(BID.B(142).ToString());
            for (Int32 index = 0; index < count; index++)
            {
                String description = N.SE(BID.B(142), BID.B(3883), index);
                N.SE(BID.B(142), BID.B(3894), index);
                Double value = IS(BID.B(142), BID.B(4394), index);
                // Only entries with a non-blank description and MS true for their value are
                // checked. Their number text, after both Replace calls strip every occurrence of
                // two fixed strings, must parse as a UInt64 above zero.
                if (!description.Trim().Equals(""))
                {
                    if (MS(value))
                    {
                        UInt64 number = 0;
                        String text = N.SE(BID.B(142), BID.B(4409), index);
                        text = text.Replace(BID.B(1043568), "");
                        text = text.Replace(BID.B(1043571), "");
                        if (!UInt64.TryParse(text, out number) || number <= 0)
                        {
                            if (MS(value))
                            {
                                missingNumber = true;
                            }
                        }
                    }
                }
            }

            // One failing entry is enough, and message KN is added at most once however many
            // entries fail.
            if (missingNumber)
            {
                messages.Add(QPC.H(OPC.KN));
            }
        }
        /// <summary>
        /// True as soon as LS holds for any of nine QF fields, tested in order. QF.Q may have been
        /// zeroed by EGB and QF.SB is set by FGB, so the answer depends on those having run.
        /// </summary>
        public Boolean AGB
        {
            get
            {
                if (!LS(QF.D))
                {
                    if (!LS(QF.G))
                    {
                        if (!LS(QF.I))
                        {
                            if (!LS(QF.O))
                            {
                                if (!LS(QF.Q))
                                {
                                    if (!LS(QF.S))
                                    {
                                        if (!LS(QF.V))
                                        {
                                            if (!LS(QF.W))
                                            {
                                                return LS(QF.SB);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// QF.OB is assigned in FGB, so this reflects the last run of FGB.
        /// </summary>
        public Boolean BGB
        {
            get
            {
                return LS(QF.OB);
            }
        }
        /// <summary>
        /// When row.OB is above zero, the same annex instance is returned, so changes made through
        /// the result reach the caller's table. Otherwise a copy is returned with G and H blanked
        /// on rows matching the Select filter.
        /// </summary>
        private DataTable CGB(QCNetfileDS.AnnexeEDataTable annex)
        {
            TaxQCDataRep.LVC row = KVY.B(FF).Rows[0] as TaxQCDataRep.LVC;
            if (row.OB > 0)
            {
                return annex;
            }

            DataTable copy = annex.Copy();
            DataRow[] selected = copy.Select(BID.B(1054097).ToString());
            foreach (DataRow selectedRow in selected)
            {
                QCNetfileDS.QCD annexRow = null;
                annexRow = (QCNetfileDS.QCD)selectedRow;
                annexRow.G = "";
                annexRow.H = "";
            }

            // AcceptChanges leaves the blanked rows marked Unchanged in the copy.
            copy.AcceptChanges();
            return copy;
        }
        private void DGB()
        {
            QF.C = IF.OG;
            QF.E = QF.C + QF.D;
            QF.F = IF.NG;
            // UBB runs after QF.F is set and before QF.J is summed. QF.J reads QF.G and QF.I,
            // which this method does not assign.
            UBB();
            // QF.H takes one of two fixed values depending on NS(R.L).
            if (NS(R.L))
            {
                QF.H = BID.B(1043522).ToString();
            }
            else
            {
                QF.H = BID.B(1043574).ToString();
            }

            QF.J = QF.F + QF.G + QF.I;
            // QF.K is a plain difference with no floor, so it can be negative, and it is copied to
            // IF.UG as is.
            QF.K = QF.E - QF.J;
            IF.UG = QF.K;
        }
        private void EGB()
        {
            QF.L = IF.AH;
            QF.M = IF.BH;
            QF.N = HT(QF.L, QF.M);
            QF.P = HT(QF.N, QF.O);
            // MBB runs between computing QF.P and comparing it with QF.Q, so QF.Q is read after
            // MBB.
            MBB();
            // When QF.P is larger, QF.R takes it and QF.Q is zeroed, which later readers such as
            // AGB will see. For example, P = 500 and Q = 300 give R = 500 and Q = 0. When they are
            // equal, QF.R takes QF.Q and QF.Q is kept.
            if (QF.P > QF.Q)
            {
                QF.R = QF.P;
                QF.Q = 0;
            }
            else
            {
                QF.R = QF.Q;
            }

            QF.T = HT(QF.R, QF.S);
            if (!PS(QF.N, QF.T))
            {
                QF.U = QF.T;
            }
            else
            {
                QF.U = 0;
            }

            // IF.CH receives QF.T, not the PS-dependent QF.U.
            IF.CH = QF.T;
        }
        private void FGB()
        {
            QF.X = QF.V + QF.W;
            QF.Y = 0;
            QF.Z = HT(QF.X, QF.Y);
            Double ratio = 0;
            // ratio is BB over CB only when LS(QF.CB) holds and CB exceeds BB. Otherwise it stays
            // 0, never 1. For example, BB = 250 and CB = 1000 give 0.25, which is passed with 100d
            // to IT for QF.DB.
            if (LS(QF.CB))
            {
                if (QF.CB > QF.BB)
                {
                    ratio = QF.BB / QF.CB;
                }
            }

            QF.DB = IT(ratio, 100d);
            QF.EB = IT(QF.AB, ratio);
            QF.QB = HT(QF.Z, QF.EB);
            QF.IB = QF.EB;
            QF.FB = QF.V;
            QF.GB = QF.W;
            QF.HB = QF.FB + QF.GB;
            QF.JB = HT(QF.HB, QF.IB);
            // ratio is reset before the second pair so a value from the first pair cannot leak
            // into it.
            ratio = 0;
            if (LS(QF.MB))
            {
                if (QF.MB > QF.LB)
                {
                    ratio = QF.LB / QF.MB;
                }
            }

            QF.NB = IT(ratio, 100d);
            QF.OB = IT(QF.KB, ratio);
            QF.PB = HT(QF.JB, QF.OB);
            // QF.RB starts at zero. It gains QF.EB when LS(QF.QB) holds and QF.OB when LS(QF.PB)
            // holds, and QF.SB is then IT of QF.RB with 0.85.
            QF.RB = 0;
            QF.SB = 0;
            if (LS(QF.QB))
            {
                QF.RB = QF.EB;
            }

            if (LS(QF.PB))
            {
                QF.RB += QF.OB;
            }

            QF.SB = IT(QF.RB, 0.85);
        }
        /// <summary>
        /// IF.UH is assigned in KGB, so this reflects the last KGB run.
        /// </summary>
        public Boolean GGB
        {
            get
            {
                return LS(IF.UH);
            }
        }
        public Boolean HGB
        {
            get
            {
                TaxQCDataRep.MVC row = VGZ.B(FF).Rows[0] as TaxQCDataRep.MVC;
                // Returns false whenever NS(IF.UH) holds. Otherwise it is true when LS holds for
                // any of the ten listed MVC fields.
                if (NS(IF.UH))
                {
                    return false;
                }

                if (!LS(row.I))
                {
                    if (!LS(row.Q))
                    {
                        if (!LS(row.R))
                        {
                            if (!LS(row.S))
                            {
                                if (!LS(row.V))
                                {
                                    if (!LS(row.W))
                                    {
                                        if (!LS(row.Y))
                                        {
                                            if (!LS(row.Z))
                                            {
                                                if (!LS(row.DB))
                                                {
                                                    return LS(row.EB);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// Always returns a copy with AcceptChanges applied. G and H are blanked on filtered rows
        /// only when RS(row.KB, KI) holds, and row.KB is set by KGB.
        /// </summary>
        private DataTable IGB(QCNetfileDS.AnnexeFDataTable annex)
        {
            TaxQCDataRep.MVC row = VGZ.B(FF).Rows[0] as TaxQCDataRep.MVC;
            DataTable copy = annex.Copy();
            if (RS(row.KB, KI))
            {
                DataRow[] selected = copy.Select(BID.B(1054283).ToString());
                foreach (DataRow selectedRow in selected)
                {
                    QCNetfileDS.RCD annexRow = null;
                    annexRow = (QCNetfileDS.RCD)selectedRow;
                    annexRow.G = "";
                    annexRow.H = "";
                }
            }

            copy.AcceptChanges();
            return copy;
        }
        /// <summary>
        /// Zeroes both result paths of KGB so that an early return leaves no values from an earlier
        /// run.
        /// </summary>
        private void JGB(TaxQCDataRep.MVC row)
        {
            row.FB = 0;
            row.GB = 0;
            row.HB = 0;
            row.JB = 0;
            row.KB = 0;
            row.MB = 0;
            row.NB = 0;
            row.PB = 0;
            row.QB = 0;
            row.SB = 0;
        }
        private void KGB()
        {
            TaxQCDataRep.MVC row = VGZ.B(FF).Rows[0] as TaxQCDataRep.MVC;
            TaxQCDataRep.FVC summaryRow = VVY.B(FF).Rows[0] as TaxQCDataRep.FVC;
            row.C = IF.YC;
            // When the KT flag is clear, row.D always takes IF.LB. When it is set, row.D is kept
            // unless it exceeds IF.LB while N.JD is false. For example, D = 800 and IF.LB = 600
            // give 600.
            if (!KT(row, BID.B(63336).ToString()))
            {

                row.D = IF.LB;
            }
            else if (row.D > IF.LB)
            {
                if (!N.JD)
                {
                    row.D = IF.LB;
                }
            }

            row.F = IF.PB;
            row.G = row.D + row.F;
            row.H = HT(row.C, row.G);
            row.J = IF.BC;
            row.K = IF.HC;
            row.L = IF.FC + IF.GC;
            row.M = HT(row.K, row.L);
            row.N = IF.RC;
            row.O = IF.SC;
            row.P = IF.TC;
            // row.T also sums I, Q, R and S, which this method does not assign.
            row.T = row.I + row.J + row.M + row.N + row.O + row.P + row.Q + row.R + row.S;
            row.U = HT(row.H, row.T);
            // These four values are assigned before the threshold test, so they remain even when
            // the method returns early.
            row.IB = HI;
            row.RB = JI;
            row.LB = 0;
            row.OB = II;
            // If RS(row.U, FI) does not hold, IF.UH becomes zero and JGB clears both result paths
            // before returning.
            if (!RS(row.U, FI))
            {
                IF.UH = 0;
                JGB(row);
                return;
            }

            row.X = IF.WD;
            row.Z = summaryRow.U + summaryRow.V + summaryRow.W + summaryRow.FB + summaryRow.HB + summaryRow.IB + summaryRow.JB;
            row.AB = IF.JD;
            row.BB = IF.MD;
            row.CB = IF.RD;
            row.FB = row.V + row.W + row.X + row.Y + row.Z + row.AB + row.BB + row.CB + row.DB + row.EB;
            row.GB = HT(row.U, row.FB);
            if (RS(row.U, FI))
            {
                // When row.GB meets GI, the NB path is used. QB is 1% of PB capped at MI, and SB
                // is QB plus RB capped at LI, which goes to IF.UH. The HB-path fields are then
                // zeroed, so only one path holds values.
                if (RS(row.GB, GI))
                {
                    row.NB = row.GB;
                    row.PB = HT(row.NB, row.OB);
                    row.QB = IT(row.PB, 0.01);
                    if (row.QB > MI)
                    {
                        row.QB = MI;
                    }

                    row.SB = row.QB + row.RB;
                    if (RS(row.SB, LI))
                    {
                        row.SB = LI;
                    }

                    IF.UH = row.SB;
                    row.HB = 0;
                    row.JB = 0;
                    row.KB = 0;
                    row.MB = 0;
                    return;
                }


                // Otherwise the HB path is used. KB is 1% of JB, and MB is KB plus LB capped at
                // KI, which goes to IF.UH. The NB-path fields are then zeroed.
                row.HB = row.GB;
                row.JB = HT(row.HB, row.IB);
                row.KB = IT(row.JB, 0.01);
                row.MB = row.KB + row.LB;
                if (RS(row.MB, KI))
                {
                    row.MB = KI;
                }

                IF.UH = row.MB;
                row.NB = 0;
                row.PB = 0;
                row.QB = 0;
                row.SB = 0;
            }
        }
        /// <summary>
        /// True when LS holds for TF.HD, which OGB sums, or for TF.U.
        /// </summary>
        public Boolean LGB
        {
            get
            {
                if (!LS(TF.HD))
                {
                    return LS(TF.U);
                }

                return true;
            }
        }
        /// <summary>
        /// Reads two MMDD texts from TF and returns the inclusive day count between them within the
        /// given year. It returns 0 for a null, wrongly sized or unparsable value. For example,
        /// "0301" to "0310" gives 10.
        /// </summary>
        private Int32 MGB(Int32 year, String startColumn, String endColumn)
        {
            Int32 startMonth = 0;
            Int32 startDay = 0;
            Int32 endMonth = 0;
            Int32 endDay = 0;
            if (!TF.IsNull(startColumn))
            {
                if (!TF.IsNull(endColumn))
                {
                    String start = (String)TF[startColumn];
                    String end = (String)TF[endColumn];
                    if (start.Length == 4)
                    {
                        if (end.Length == 4)
                        {
                            if (Int32.TryParse(start.Substring(0, 2), out startMonth))
                            {
                                if (Int32.TryParse(start.Substring(2), out startDay))
                                {
                                    if (Int32.TryParse(end.Substring(0, 2), out endMonth))
                                    {
                                        if (Int32.TryParse(end.Substring(2), out endDay))
                                        {
                                            // Months above 12 and days above 31 are rejected here.
                                            // Smaller invalid combinations such as "0230", or a
                                            // month of 00, make the DateTime constructor throw,
                                            // and the catch returns 0.
                                            if (startMonth > 12 || startDay > 31 || endMonth > 12 || endDay > 31)
                                            {
                                                return 0;
                                            }

                                            try
                                            {
                                                DateTime ts1 = new DateTime(year, startMonth, startDay);
                                                DateTime ts2 = new DateTime(year, endMonth, endDay);
                                                if (ts2 > ts1) // end date > start date
                                                {
                                                    TimeSpan diff = ts2 - ts1;
                                                    // The +1 makes the count inclusive, so "0101" to
                                                    // "1231" gives 365 in a common year. A start equal
                                                    // to the end fails the test above and returns 0.
                                                    return (diff.Days + 1);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Gets day counts for the previous, current and next year for three groups of TF columns.
        /// The second and third groups are counted only when their null test is false and AB or OB
        /// is non-empty; otherwise their counts stay 0.
        /// </summary>
        private void NGB()
        {
            Int32 firstPrevious = MGB(ZGD.B - 1, BID.B(64535).ToString(), BID.B(64548).ToString());
            Int32 firstCurrent = MGB(ZGD.B, BID.B(64561).ToString(), BID.B(64574).ToString());
            Int32 firstNext = MGB(ZGD.B + 1, BID.B(64587).ToString(), BID.B(64600).ToString());
            Int32 secondPrevious = 0;
            Int32 secondCurrent = 0;
            Int32 secondNext = 0;
            if (!TF.GF())
            {
                if (!TF.AB.Equals(""))
                {
                    secondPrevious = MGB(ZGD.B - 1, BID.B(64686).ToString(), BID.B(64699).ToString());
                    secondCurrent = MGB(ZGD.B, BID.B(64712).ToString(), BID.B(64725).ToString());
                    secondNext = MGB(ZGD.B + 1, BID.B(64738).ToString(), BID.B(64751).ToString());
                }
            }

            Int32 thirdPrevious = 0;
            Int32 thirdCurrent = 0;
            Int32 thirdNext = 0;
            if (!TF.IG())
            {
                if (!TF.OB.Equals(""))
                {
                    thirdPrevious = MGB(ZGD.B - 1, BID.B(64764).ToString(), BID.B(64777).ToString());
                    thirdCurrent = MGB(ZGD.B, BID.B(64790).ToString(), BID.B(64803).ToString());
                    thirdNext = MGB(ZGD.B + 1, BID.B(64816).ToString(), BID.B(64829).ToString());
                }
            }

            TF.J = firstPrevious;
            TF.M = firstCurrent;
            TF.P = firstNext;
            TF.GB = secondPrevious;
            TF.JB = secondCurrent;
            TF.MB = secondNext;
            TF.UB = thirdPrevious;
            TF.XB = thirdCurrent;
            TF.AC = thirdNext;
            // 365 or more days (366 in a leap year) set R. Any other count above 182 sets Q
            // instead.
            if (firstCurrent >= 365)
            {
                TF.Q = "";
                TF.R = BID.B(1043522).ToString();
            }
            else if (firstCurrent > 182)
            {
                TF.Q = BID.B(1043522).ToString();
                TF.R = "";
            }
            else
            {
                TF.Q = "";
                TF.R = "";
            }

            // TF.S is set when the current-year count reaches 365 on its own. It is also set when
            // the previous-plus-current or current-plus-next total reaches 365 and the matching TF
            // columns pass their null tests and equal the fixed values. For example, 200 previous
            // days and 170 current days total 370.
            if (firstCurrent >= 365 || (firstPrevious + firstCurrent >= 365 && !TF.WD() && TF.I.Equals(BID.B(1052328).ToString()) && !TF.AE() && TF.K.Equals(BID.B(1052319).ToString())) || (firstCurrent + firstNext >= 365 && !TF.CE() && TF.L.Equals(BID.B(1052328).ToString()) && !TF.GE() && TF.N.Equals(BID.B(1052319).ToString())))
            {
                TF.S = BID.B(1043522).ToString();
            }

            else
            {
                TF.S = "";
            }


            // Same Q/R and S rules as the first group, applied to the second group's counts and
            // columns.
            if (secondCurrent >= 365)
            {
                TF.BC = "";
                TF.CC = BID.B(1043522).ToString();
            }
            else if (secondCurrent > 182)
            {
                TF.BC = BID.B(1043522).ToString();
                TF.CC = "";
            }
            else
            {
                TF.BC = "";
                TF.CC = "";
            }

            if (secondCurrent >= 365 || (secondPrevious + secondCurrent >= 365 && !TF.QF() && TF.FB.Equals(BID.B(1052328).ToString()) && !TF.UF() && TF.HB.Equals(BID.B(1052319).ToString())) || (secondCurrent + secondNext >= 365 && !TF.WF() && TF.IB.Equals(BID.B(1052328).ToString()) && !TF.AG() && TF.KB.Equals(BID.B(1052319).ToString())))
            {
                TF.DC = BID.B(1043522).ToString();
            }

            else
            {
                TF.DC = "";
            }


            // Same rules again for the third group.
            if (thirdCurrent >= 365)
            {
                TF.FC = "";
                TF.GC = BID.B(1043522).ToString();
            }
            else if (thirdCurrent > 182)
            {
                TF.FC = BID.B(1043522).ToString();
                TF.GC = "";
            }
            else
            {
                TF.FC = "";
                TF.GC = "";
            }

            if (thirdCurrent >= 365 || (thirdPrevious + thirdCurrent >= 365 && !TF.SG() && TF.TB.Equals(BID.B(1052328).ToString()) && !TF.WG() && TF.VB.Equals(BID.B(1052319).ToString())) || (thirdCurrent + thirdNext >= 365 && !TF.YG() && TF.WB.Equals(BID.B(1052328).ToString()) && !TF.CH() && TF.YB.Equals(BID.B(1052319).ToString())))
            {
                TF.HC = BID.B(1043522).ToString();
            }

            else
            {
                TF.HC = "";
            }

            Int32 year = 0;
            Int32 month = 0;
            // TF.QC is reset first and is set only when DB has 8 characters, ZGD.B minus its first
            // four digits is exactly 18, and its month digits are above 0. For example, PC = 1200
            // with month 4 gives 400.
            TF.QC = 0;
            if (!TF.MF())
            {
                if (TF.DB.Length == 8)
                {
                    if (Int32.TryParse(TF.DB.Substring(0, 4), out year) && ZGD.B - year == 18)
                    {
                        if (Int32.TryParse(TF.DB.Substring(4, 2), out month) && month > 0)
                        {
                            TF.QC = TF.PC / 12d * month;
                        }
                    }
                }
            }

            // Same rule for TF.CD, using RB and BD.
            TF.CD = 0;
            if (!TF.OG())
            {
                if (TF.RB.Length == 8)
                {
                    if (Int32.TryParse(TF.RB.Substring(0, 4), out year) && ZGD.B - year == 18)
                    {
                        if (Int32.TryParse(TF.RB.Substring(4, 2), out month) && month > 0)
                        {
                            TF.CD = TF.BD / 12d * month;
                        }
                    }
                }
            }
        }
        private void OGB()
        {
            // These four values are assigned before the early return, so they are set on every
            // call.
            TF.JC = OI;
            TF.LC = PI;
            TF.VC = OI;
            TF.XC = PI;
            // Unless CE equals one of two fixed values, the method returns here, and NGB and the
            // later steps do not run.
            if (!CE.Equals(BID.B(56708).ToString()))
            {
                if (!CE.Equals(BID.B(1881).ToString()))
                {
                    return;
                }
            }

            NGB();
            // TF.W and TF.X are copied from U only when the KT flag is clear, and each only when
            // its U null test is false.
            if (!KT(TF, BID.B(64524).ToString()))
            {

                if (!U.ND())
                {
                    TF.W = U.N;
                }

                if (!U.BE())
                {
                    TF.X = U.U;
                }
            }

            // TF.U takes NI only when HEB is true, DS() is at least 70 and any of four flags is
            // set. Every other case writes zero.
            if (HEB)
            {
                if (DS() >= 70)
                {
                    if (KT(TF, BID.B(38457)) || KT(TF, BID.B(38471)) || KT(TF, BID.B(38485)) || KT(TF, BID.B(38499)))
                    {
                        TF.U = NI;
                    }
                    else
                    {
                        TF.U = 0;
                    }
                }

                else
                {
                    TF.U = 0;
                }
            }

            else
            {
                TF.U = 0;
            }

            // Requires both TF null tests to be false and AB and BB to be non-empty. Together with
            // one of two flags, this enables the first chain.
            Boolean hasFirst = !TF.GF() && !TF.IF() && (TF.AB.Length > 0) && (TF.BB.Length > 0);
            if (hasFirst && (KT(TF, BID.B(6649)) || KT(TF, BID.B(64842))))
            {
                TF.MC = HT(TF.KC, TF.LC);
                // NC is MC multiplied by QI and capped at RI to give OC. For example, MC = 2000
                // with QI = 0.5 gives NC = 1000, and an RI of 800 gives OC = 800.
                TF.NC = TF.MC * QI;
                if (TF.NC > RI)
                {
                    TF.OC = RI;
                }
                else
                {
                    TF.OC = TF.NC;
                }

                TF.PC = HT(TF.JC, TF.OC);
                TF.SC = TF.RC + TF.QC;
                TF.TC = HT(TF.PC, TF.SC);
            }
            else
            {
                // This also clears TF.QC, which NGB may have just set.
                TF.MC = 0;
                TF.NC = 0;
                TF.OC = 0;
                TF.PC = 0;
                TF.QC = 0;
                TF.SC = 0;
                TF.TC = 0;
            }

            // Same chain for the second set of fields. The else branch clears TF.CD.
            Boolean hasSecond = !TF.IG() && !TF.KG() && (TF.OB.Length > 0) && (TF.PB.Length > 0);
            if (hasSecond && (KT(TF, BID.B(1054336).ToString()) || KT(TF, BID.B(64853))))
            {
                TF.YC = HT(TF.WC, TF.XC);
                TF.ZC = TF.YC * QI;
                if (TF.ZC > RI)
                {
                    TF.AD = RI;
                }
                else
                {
                    TF.AD = TF.ZC;
                }

                TF.BD = HT(TF.VC, TF.AD);
                TF.ED = TF.DD + TF.CD;
                TF.FD = HT(TF.BD, TF.ED);
            }
            else
            {
                TF.YC = 0;
                TF.ZC = 0;
                TF.AD = 0;
                TF.BD = 0;
                TF.CD = 0;
                TF.ED = 0;
                TF.FD = 0;
            }

            // TF.HD combines both chains and is read by LGB.
            TF.HD = TF.TC + TF.FD;
        }
        public Boolean PGB
        {
            get
            {
                // Rows[0] needs the FHZ table for FF to hold a row. The result comes from
                // LS(IF.OI).
                System.Data.DataRow row = FHZ.B(FF).Rows[0];
                return LS(IF.OI);
            }
        }
        public Boolean QGB(Int32 A)
        {
            // An index at or past the row count returns false instead of throwing. A negative A
            // passes this check and goes on to Rows[A].
            if (GHZ.B(FF).Rows.Count <= A)
            {
                return false;
            }

            TaxQCDataRep.GXC row = GHZ.B(FF).Rows[A] as TaxQCDataRep.GXC;
            return LS(row.S);
        }
    }
}
