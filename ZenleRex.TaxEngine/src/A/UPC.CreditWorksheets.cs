/*
 * Reads figures from input tables, derives worksheet amounts from them and writes the results into
 * typed rows picked by index O. SP(bool) builds one worksheet total from many subtotals, some of
 * them computed by UX, TX and PX, which in turn use OX, QX, RX and SX. Unless told not to, SP then
 * runs KX, which fills three credit rows and a summary row and derives summary.OB from V.TB less a
 * summed total. When N.GC is set, KX can call SP and itself again. The flags VD and TD block
 * deeper nesting, so each must be cleared after its nested call.
 */
using System;
using System.Collections;
using System.Data;

namespace A
{
    public abstract partial class UPC : TPC
    {
        /// <summary>
        /// Sums column 2638 over the rows of the N.ND table whose column 2627 text equals ZGD.C,
        /// and returns 0 when there is no table. For example, rows (matching, 100), (non-matching,
        /// 50) and (matching, null) give 100.
        /// </summary>
        private double JX()
        {
            double total = 0;
            DataTable table = N.ND(BID.B(2168));
            if (table == null)
                return 0;
            for (int index = 0; index < table.Rows.Count; index++)
            {
                try
                {
                    // IsNull is checked first so a DBNull cell is never turned into text or a
                    // number.
                    if (!table.Rows[index].IsNull(table.Columns[BID.B(2627)]))
                    {
                        if (table.Rows[index][BID.B(2627)].ToString().Equals(ZGD.C))
                        {
                            if (!table.Rows[index].IsNull(table.Columns[BID.B(2638)]))
                            {
                                total += Convert.ToDouble(table.Rows[index][BID.B(2638)]);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return total;
        }

        /// <summary>
        /// Fills three credit rows and the summary row, then totals the summary and derives LB, MB
        /// and OB. SP(true) calls this after it sets UD, which CB.WC reads here.
        /// </summary>
        private void KX()
        {
            ZenleRex.TaxEngine.TaxDataRep.BBB firstCredit = DQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.BBB;
            ZenleRex.TaxEngine.TaxDataRep.CBB secondCredit = EQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.CBB;
            ZenleRex.TaxEngine.TaxDataRep.XDB summary = UJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.XDB;

            // Only the summary row is checked. When it is null, nothing is written.
            if (summary == null)
                return;

            double total = 0;
            double remainder;

            // E becomes the smaller of C and D. For example, C 30000 and D 25000 give E 25000.
            firstCredit.E = firstCredit.C;
            if (firstCredit.E > firstCredit.D)
                firstCredit.E = firstCredit.D;
            firstCredit.G = IT(firstCredit.F, 0.18);
            firstCredit.H = 23820;
            firstCredit.I = firstCredit.G;
            if (firstCredit.I > firstCredit.H)
                firstCredit.I = firstCredit.H;
            secondCredit.E = secondCredit.C;
            if (secondCredit.E > secondCredit.D)
                secondCredit.E = secondCredit.D;
            // F adds the JX sum of matching rows to a stored figure.
            secondCredit.F = IS(BID.B(2114), BID.B(53026)) + JX();
            secondCredit.G = IS(BID.B(2114), BID.B(2726));
            secondCredit.H = HT(secondCredit.F, secondCredit.G);
            secondCredit.I = secondCredit.H;
            if (secondCredit.I > secondCredit.E)
                secondCredit.I = secondCredit.E;
            secondCredit.J = 23820;
            secondCredit.M = IT(secondCredit.L, 0.1);
            secondCredit.O = IT(secondCredit.P, 0.1);
            // This is a floor, not a cap: Q is raised to N when O is smaller. For example, O 300
            // and N 500 give Q 500.
            secondCredit.Q = secondCredit.O;
            if (secondCredit.Q < secondCredit.N)
                secondCredit.Q = secondCredit.N;
            // R stays 0 unless LS is true for at least one of K, M and Q. In that case R starts at
            // J and is lowered to each of those three for which LS is true. For example, with J
            // 23820, K 5000, M not passing LS and Q 8000, R becomes 5000.
            secondCredit.R = 0;
            if (LS(secondCredit.K) || LS(secondCredit.M) || LS(secondCredit.Q))
            {
                secondCredit.R = secondCredit.J;
                if (LS(secondCredit.K))
                {
                    if (secondCredit.R > secondCredit.K)
                        secondCredit.R = secondCredit.K;
                }
                if (LS(secondCredit.M))
                {
                    if (secondCredit.R > secondCredit.M)
                        secondCredit.R = secondCredit.M;
                }
                if (LS(secondCredit.Q))
                {
                    if (secondCredit.R > secondCredit.Q)
                        secondCredit.R = secondCredit.Q;
                }
            }
            secondCredit.S = secondCredit.R;

            // When OS is false for E and true for S, S is replaced by 1.
            if (!OS(secondCredit.E))
                if (OS(secondCredit.S))
                    secondCredit.S = 1;

            ZenleRex.TaxEngine.TaxDataRep.DBB thirdCredit = FQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.DBB;
            thirdCredit.C = IS(BID.B(2264), BID.B(53831));
            // E is C plus D, capped at AC.
            thirdCredit.E = thirdCredit.C + thirdCredit.D;
            if (thirdCredit.E > AC)
                thirdCredit.E = AC;
            thirdCredit.F = BC;
            thirdCredit.G = HT(thirdCredit.E, thirdCredit.F);
            thirdCredit.H = IT(thirdCredit.G, 0.0495);
            thirdCredit.I = Q.RB;
            thirdCredit.J = HT(thirdCredit.H, thirdCredit.I);
            thirdCredit.L = thirdCredit.J;
            if (thirdCredit.L > thirdCredit.K)
                thirdCredit.L = thirdCredit.K;
            thirdCredit.N = HT(thirdCredit.K, thirdCredit.L);
            thirdCredit.O = thirdCredit.M + thirdCredit.N;
            thirdCredit.Q = IT(thirdCredit.P, 0.09);
            thirdCredit.R = 11910;
            // S is the least of O, Q and 11910. For example, O 15000 and Q 12000 give 11910.
            thirdCredit.S = thirdCredit.O;
            if (thirdCredit.S > thirdCredit.Q)
                thirdCredit.S = thirdCredit.Q;
            if (thirdCredit.S > thirdCredit.R)
                thirdCredit.S = thirdCredit.R;
            // W is the value IT returns for U and 0.18, capped at 23820, following the same
            // pattern as the first credit's I.
            thirdCredit.T = IT(thirdCredit.U, 0.18);
            thirdCredit.V = 23820;
            thirdCredit.W = thirdCredit.T;
            if (thirdCredit.W > thirdCredit.V)
                thirdCredit.W = thirdCredit.V;
            // CB.DD gets the same three capped credits that are added to summary.C below.
            CB.ED = firstCredit.F + thirdCredit.P;
            CB.DD = firstCredit.I + secondCredit.S + thirdCredit.W;

            summary.C = BT(BID.B(1528), BID.B(4943));
            summary.C += BT(BID.B(2296), BID.B(12186));
            summary.C += firstCredit.I + secondCredit.S + thirdCredit.W;
            summary.D = BT(BID.B(1528), BID.B(2843)) + BT(BID.B(2296), BID.B(12012)) + summary.E + firstCredit.E + secondCredit.I + thirdCredit.S;
            summary.K = BT(BID.B(1528), BID.B(13292));
            summary.H = summary.K + summary.I;
            // MX rewrites the VTY row, and summary.X reads that table next, so MX must run first.
            KAB();
            VY();
            MX();
            summary.X = IS((DataTable) VTY.B(N.KD), BID.B(18933)) + IS((DataTable) VKY.B(N.KD), BID.B(2752)) + BT((DataTable) UTY.B(N.KD), BID.B(33549)) + BT((DataTable) RPY.B(N.KD), BID.B(12212)) + BT((DataTable) TTY.B(N.KD), BID.B(13860));
            summary.DB = ET(BID.B(409));
            summary.AB = BT((DataTable) NTY.B(N.KD), BID.B(2843)) + P.HB + BT((DataTable) OTY.B(N.KD), BID.B(11986)) + IS((DataTable) YPY.B(N.KD), BID.B(27542)) + summary.FB + summary.BB + summary.CB + summary.EB + summary.DB + summary.IB + summary.JB + summary.KB;
            CB.ID = BT((DataTable) OTY.B(N.KD), BID.B(11986)) + summary.FB;
            // UD is the sum that SP gathers from flagged CUY rows before it calls this method.
            CB.WC = BT(BID.B(2368), BID.B(2817)) + summary.IB + UD;
            CB.VC = CB.WC + CB.XC;
            summary.GB = BT(BID.B(2368), BID.B(11986)) + summary.FB;

            // MP runs before the R-versus-W test. When R exceeds W, a message is raised and R is
            // set to 0 unless PS accepts R against 0. N.UD is forced true only around that check
            // and is then restored.
            MP();
            if (summary.R > summary.W)
            {
                N.IF(NPC.C, OPC.IG, BID.B(1051550), BID.B(1051557));
                bool savedFlag = N.UD;
                N.UD = true;
                if (!PS(summary.R, 0))
                    summary.R = 0;
                N.UD = savedFlag;
            }
            summary.L = BT(BID.B(976), BID.B(2752));
            // total is rebuilt from zero, because the method can run several times in one pass.
            total = 0;
            total += summary.D;
            total += summary.F;
            total += summary.G;
            total += summary.H;
            total += summary.L;
            total += summary.M;
            total += summary.P;
            total += summary.Q;
            total += summary.R;
            total += summary.S;
            // U counts only when GD is true. Otherwise it is cleared, so the row never keeps an
            // amount that is left out of the total.
            if (GD)
                total += summary.U;
            else
                summary.U = 0;
            total += summary.T;
            total += summary.V;
            total += summary.X;
            total += summary.Z;
            total += summary.AB;
            summary.LB = total;
            // MB is V.TB less the total, floored at 0. For example, TB 40000 and total 45000 give
            // 0. OB is then MB less NB, floored the same way.
            remainder = V.TB - total;
            summary.MB = (remainder < 0 ? 0 : remainder);
            CY();
            summary.NB = IS(BID.B(1827), BID.B(44615));
            remainder = summary.MB - summary.NB;
            summary.OB = (remainder < 0 ? 0 : remainder);
            // WD holds the P.OB value saved by SP. When PS does not accept WD against the new OB,
            // SP runs again, and through SP(true) it runs KX again. VD is set during that call so
            // the nested KX cannot start SP once more.
            if ((VD == false) && N.GC && !PS(WD, summary.OB))
            {
                VD = true;
                SP();
                VD = false;
            }
            if (N.GC)
            {
                // linkedAmount is compared with the old stored value and the new OB to decide
                // whether one more pass is needed.
                double linkedAmount = U.PB;
                double storedAmount = N.QE(N.HC, BID.B(1881), BID.B(47508));
                // The new OB is written back only when PS does not accept it against the stored
                // value.
                if (!PS(storedAmount, summary.OB))
                {
                    N.AE(N.HC, BID.B(1881), BID.B(47508), (object) summary.OB);
                    // KX reruns once, guarded by TD, when linkedAmount lies between the old stored
                    // value and the new OB, ends included. The outer call then returns, so the
                    // nested pass finishes the work. For example, stored 1000, OB 1500 and linked
                    // 1200 rerun, while linked 900 does not.
                    if ((TD == false) &&
                        !((linkedAmount < storedAmount && linkedAmount < summary.OB) || (linkedAmount > storedAmount && linkedAmount > summary.OB)))
                    {
                        TD = true;
                        KX();
                        TD = false;
                        return;
                    }
                    TD = false;
                }
                if (WY)
                    IP(true);
                else
                    IP(false);
                // The cast to int drops the fraction of OB before NS is called, so the status text
                // depends only on the whole part.
                string status = NS((int) summary.OB) ? BID.B(1043522) : BID.B(1043574);
                N.AE(N.HC, BID.B(1881), BID.B(47691), (object) status);
            }
            // N is added after OB has already been stored through N.AE, so the stored value
            // excludes N. LB, MB and OB are then recomputed with the same zero floors and the
            // earlier NB.
            UZ();
            if (LS(summary.N))
            {
                total += summary.N;
                summary.LB = total;
                remainder = V.TB - total;
                summary.MB = (remainder < 0 ? 0 : remainder);
                remainder = summary.MB - summary.NB;
                summary.OB = (remainder < 0 ? 0 : remainder);
            }
            IX();
        }

        /// <summary>
        /// Returns true when the status cell in row 0 of the table matches a given value, when N.BC
        /// is true, or when CS() is at least 65.
        /// </summary>
        private bool LX()
        {
            string status = N.ND(BID.B(2415)).Rows[0][BID.B(37714)].ToString();
            if (status.Equals(BID.B(1044486)) || N.BC == true)
                return (true);
            if (CS() >= 65)
                return (true);
            return (false);
        }

        /// <summary>
        /// A percentage that subclasses may override. MX stores it as text and applies it as RP /
        /// 100, so 43 becomes 0.43.
        /// </summary>
        protected virtual double RP { get { return 43.0; }}

        private void MX()
        {
            ZenleRex.TaxEngine.TaxDataRep.FBB worksheet = VTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.FBB;
            worksheet.I = HT(worksheet.E, worksheet.H);
            worksheet.J = IT(worksheet.I, 0.2);
            worksheet.K = HT(worksheet.D, worksheet.J);
            worksheet.L = System.Convert.ToString(RP);
            worksheet.M = IT(worksheet.K, RP / 100);
            R.AB = worksheet.M;
        }

        /// <summary>
        /// Splits amounts when the share row's flag is set. Otherwise it clears every share field
        /// and Y.JF. VZ runs in either case.
        /// </summary>
        private void NX()
        {
            ZenleRex.TaxEngine.TaxDataRep.EBB shareRow = CQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.EBB;
            ZenleRex.TaxEngine.TaxDataRep.CEB incomeRow = TPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.CEB;
            if (KT((DataRow) shareRow, BID.B(5324)))
            {
                // E and G are exact halves. For example, D 8000 gives E 4000.
                shareRow.E = shareRow.D * 0.5;
                shareRow.G = shareRow.F * 0.5;
                shareRow.H = IT(incomeRow.AG, 0.5);
                shareRow.I = shareRow.G + shareRow.H;
                incomeRow.BG = shareRow.I;
                if (shareRow.I > 0 || N.YB)
                    V.V = shareRow.I;
                // With the second flag set, J keeps its stored value instead of being read from
                // the WTY table.
                if (!KT((DataRow) shareRow, BID.B(18880)))
                    shareRow.J = IS((DataTable) WTY.B(N.KD), BID.B(3220));
                if (GD == true)
                    shareRow.L = IT(shareRow.J, 0.6667);
                else
                    shareRow.L = shareRow.J;
                Y.JF = shareRow.G;
                if (Y.JF > shareRow.I)
                    Y.JF = shareRow.I;
                if (Y.JF < 0)
                    Y.JF = 0;
            }
            else
            {
                shareRow.E = 0;
                shareRow.G = 0;
                shareRow.H = 0;
                shareRow.I = 0;
                shareRow.J = 0;
                shareRow.L = 0;
                Y.JF = 0;
            }
            VZ();
        }

        /// <summary>
        /// Adds nine columns read through IS with a third argument of 0, plus nine fields from each
        /// later XTY row. Two of the columns are then swapped for amounts passed through HT against
        /// limits read by IS.
        /// </summary>
        private double OX()
        {
            double total = IS((System.Data.DataTable) XTY.B(N.KD), BID.B(14839), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(14182), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(49655), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(54181), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(14929), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(15019), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(3235), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(46422), 0);
            total += IS((System.Data.DataTable) XTY.B(N.KD), BID.B(46463), 0);
            double extra = 0;
            DataTable table = XTY.B(N.KD);
            if (table != null)
            {
                // The try surrounds the whole loop, so an exception stops the loop and keeps the
                // partial extra sum.
                try
                {
                    // The loop starts at index 1, so row 0 adds no fields to extra.
                    for (int index = 1; index < table.Rows.Count; index++)
                    {
                        ZenleRex.TaxEngine.TaxDataRep.MEB row = XTY.B(N.KD).Rows[index] as ZenleRex.TaxEngine.TaxDataRep.MEB;
                        if (row != null)
                        {
                            extra += row.N;
                            extra += row.Z;
                            extra += row.AB;
                            extra += row.BB;
                            extra += row.CB;
                            extra += row.DB;
                            extra += row.EB;
                            extra += row.FB;
                            extra += row.GB;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // The BT values of two columns are subtracted before GT stores total plus extra. That
            // stored figure excludes them, and each is added back only after HT with its limit.
            total -= BT((DataTable) XTY.B(N.KD), BID.B(14839));
            total -= BT((DataTable) XTY.B(N.KD), BID.B(49655));
            GT(BID.B(2183), BID.B(53493), total + extra);
            double capped = BT((DataTable) XTY.B(N.KD), BID.B(14839));
            capped = HT(capped, IS(BID.B(2183), BID.B(53573)));
            total += capped;
            capped = BT((DataTable) XTY.B(N.KD), BID.B(49655));
            capped = HT(capped, IS(BID.B(2183), BID.B(53590)));
            total += capped;
            return (total + extra);
        }

        /// <summary>
        /// Builds a total from a limit calculation on one amount and many BT values, and stores
        /// four subtotals through GT. VZ runs at the end when either of two stored figures passes
        /// LS.
        /// </summary>
        private double PX()
        {
            double total = 0;
            double extra = 0;
            ZenleRex.TaxEngine.TaxDataRep.AEB ageRow = TJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.AEB;
            ZenleRex.TaxEngine.TaxDataRep.JEB limitRow = ZTY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.JEB;
            double amount = BT((DataTable) XTY.B(N.KD), BID.B(54196));
            double defaultLimit = 500;
            limitRow.I = amount;
            // When H or F on the age row is nonzero, K is lowered to the amount (unless N.JD is
            // set) and L is derived from HT twice. Otherwise the limit is 500 and K is 0.
            if (ageRow.H != 0 || ageRow.F != 0)
            {
                limitRow.J = amount;
                if (limitRow.K > amount && !N.JD)
                    limitRow.K = amount;
                limitRow.J = HT(amount, limitRow.K);
                limitRow.L = HT(amount, limitRow.J);
                total = limitRow.L;
            }
            else
            {
                limitRow.J = defaultLimit;
                limitRow.K = 0;
                total = HT(amount, defaultLimit);
                limitRow.L = total;
            }
            // A zero amount always leaves J at 0, whichever branch ran.
            if (amount == 0)
                limitRow.J = (double) 0;
            total += BT(BID.B(2296), BID.B(2817));
            // These two items count only when LX() is false.
            if (!LX())
            {
                total += BT(BID.B(2296), BID.B(11429));
                total += (double) BT((DataTable) XTY.B(N.KD), BID.B(54147));
            }
            total += (double) BT(BID.B(2296), BID.B(11947));
            total += BT(BID.B(2296), BID.B(11960));
            total += BT(BID.B(2296), BID.B(11986));
            total += BT(BID.B(2296), BID.B(13198));
            total += BT(BID.B(2296), BID.B(4917));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(49474));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(49905));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(14914));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(50290));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(14989));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(15049));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(15079));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(54211));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(15199));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(51636));
            total += (double) BT((DataTable) XTY.B(N.KD), BID.B(11973));
            total += (double) BT((DataTable) TTY.B(N.KD), BID.B(13726));
            total += (double) BT((DataTable) TTY.B(N.KD), BID.B(13739));
            total += BT((DataTable) YTY.B(N.KD), BID.B(2778));
            total += BT((DataTable) YTY.B(N.KD), BID.B(2791));
            total += BT((DataTable) YTY.B(N.KD), BID.B(2817));
            total += BT((DataTable) YTY.B(N.KD), BID.B(2843));
            // The first subtotal is stored before the ES-based parts are added.
            GT(BID.B(2237), BID.B(53480), total);
            extra = ES(BID.B(2856));
            // The difference of two ES values is floored at 0 before being added. For example, 300
            // less 500 adds 0.
            double difference = ES(BID.B(11947));
            difference -= ES(BID.B(11999));
            if (difference < 0)
                difference = 0;
            extra += difference;
            extra += ES(BID.B(12199));

            GT(BID.B(2237), BID.B(53493), extra);
            total += extra;
            // When LX() is false, the first BT value is replaced, not added to, by the sum of two
            // others. The 2856 value is added in both cases.
            extra = BT(BID.B(2415), BID.B(2817));
            if (!LX())
                extra = (double) BT(BID.B(2415), BID.B(2791)) +
                    (double) BT(BID.B(2415), BID.B(2843));
            extra += (double) BT(BID.B(2415), BID.B(2856));
            GT(BID.B(2237), BID.B(53506), extra);
            total += extra;
            // recalculate is decided from the stored values before the last ET amount is stored,
            // but VZ runs only after that final GT.
            bool recalculate = false;
            extra = (double) IS(BID.B(2237), BID.B(53725));
            if (LS(extra))
                recalculate = true;
            else {
                extra = (double) IS(BID.B(2237), BID.B(53736));
                recalculate = LS(extra);
            }
            extra = ET(BID.B(359));
            GT(BID.B(2237), BID.B(53519), extra);
            total += extra;
            if (recalculate)
                VZ();
            return (total);
        }

        private double QX(bool checkSecondFlag)
        {
            double total = 0;
            System.Collections.IEnumerator rows = XTY.B(N.KD).Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    // The cast is a hard cast, so a row of another type throws instead of becoming
                    // null.
                    ZenleRex.TaxEngine.TaxDataRep.MEB current = (ZenleRex.TaxEngine.TaxDataRep.MEB) rows.Current;
                    ZenleRex.TaxEngine.TaxDataRep.MEB row = current;
                    if (row != null)
                    {
                        if (!LS(row.E))
                        {
                            if (checkSecondFlag)
                            {
                                if (!LS(row.I))
                                    if (!LS(row.W))
                                        continue;
                            }
                            else
                                if (!LS(row.W))
                                    continue;
                        }
                        total += (double) row.H;
                    }
                }
            }
            finally
            {
                // Disposing the enumerator in finally does what a foreach loop would do.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return total;
        }

        /// <summary>
        /// Sums K over the AUY rows for which LS is true for E or G.
        /// </summary>
        private double RX
        {
            get
            {
                double total = 0;
                System.Collections.IEnumerator rows = AUY.B(N.KD).Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        ZenleRex.TaxEngine.TaxDataRep.TEB current = (ZenleRex.TaxEngine.TaxDataRep.TEB) rows.Current;
                        ZenleRex.TaxEngine.TaxDataRep.TEB row = current;
                        if (row != null)
                        {
                            if ((!LS(row.E)) && (!LS(row.G)))
                                continue;
                            total += (double) row.K;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = rows as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                return (total);
            }
        }

        /// <summary>
        /// Sums O over the BUY rows for which LS(E) is true.
        /// </summary>
        private double SX
        {
            get
            {
                double total = 0;
                System.Collections.IEnumerator rows = BUY.B(N.KD).Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        ZenleRex.TaxEngine.TaxDataRep.UEB current = (ZenleRex.TaxEngine.TaxDataRep.UEB) rows.Current;
                        ZenleRex.TaxEngine.TaxDataRep.UEB row = current;
                        if (row != null)
                        {
                            if (!LS(row.E))
                                continue;
                            total += (double) row.O;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = rows as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                return (total);
            }
        }

        /// <summary>
        /// Builds an income figure from BT, ES, HS and IS values and stores its parts through GT.
        /// When claimsCredit holds, it also gathers a credit from QX, RX and SX into one field.
        /// </summary>
        private double TX()
        {
            double income = 0;
            double credit = 0;
            double amount = 0;
            // claimsCredit needs the first flag set and the second clear.
            bool claimsCredit = KT(BID.B(1124), BID.B(21577)) && !KT(BID.B(1124), BID.B(21590));
            bool qualifies = LX();
            income += (double) BT(BID.B(2296), BID.B(2791));
            income += (double) BT(BID.B(2296), BID.B(14148));
            income += (double) BT((DataTable) XTY.B(N.KD), BID.B(54162));
            if (qualifies)
            {
                income += (double) BT((DataTable) XTY.B(N.KD), BID.B(54147));
                income += (double) BT(BID.B(2296), BID.B(11429));
            }
            GT(BID.B(2210), BID.B(53480), income);
            // QX is called only when the income gathered so far passes LS. That test runs before
            // the ES amount is added.
            if (claimsCredit)
                if (LS(income))
                    credit += QX(qualifies);
            amount = (double) ES(BID.B(11999));
            GT(BID.B(2210), BID.B(53519), amount);
            income += amount;
            // Without LX(), both group subtotals are stored as 0 so they never keep values from an
            // earlier run.
            if (qualifies)
            {
                amount = (double) BT(BID.B(2415), BID.B(2791)) + (double) BT(BID.B(2415), BID.B(2843));
                GT(BID.B(2210), BID.B(53493), amount);
                income += amount;
                if (claimsCredit)
                    if (LS(amount))
                        credit += RX;
                amount = HS(BID.B(2830));
                income += amount;
                GT(BID.B(2210), BID.B(53506), amount);
            }
            else
            {
                GT(BID.B(2210), BID.B(53493), 0);
                GT(BID.B(2210), BID.B(53506), 0);
            }
            income += IS(BID.B(2210), BID.B(53532));
            income += IS(BID.B(2210), BID.B(53650));
            income += IS(BID.B(2210), BID.B(53545));
            income += IS(BID.B(2210), BID.B(53667));
            if (claimsCredit)
                if (CS() >= 65)
                    credit += SX;
            // The credit field is written only when claimsCredit holds. Otherwise it keeps
            // whatever it held.
            if (claimsCredit)
                GT(BID.B(1124), BID.B(21827), credit);
            return income;
        }

        /// <summary>
        /// Totals OX with further BT and HS values and stores two of them through GT. The BT value
        /// at 53545 is added here, while SP subtracts it from worksheet.D, so it is counted in F
        /// and not twice.
        /// </summary>
        private double UX()
        {
            double total = 0;
            total += OX();
            double amount = BT(BID.B(2398), BID.B(12199));
            GT(BID.B(2183), BID.B(53506), amount);
            total += amount;
            amount = HS(BID.B(12136));
            GT(BID.B(2183), BID.B(53519), amount);
            total += amount;
            total += BT(BID.B(2183), BID.B(53532));
            total += BT(BID.B(2183), BID.B(53545));
            total += BT(BID.B(2183), BID.B(53558));
            return total;
        }

        /// <summary>
        /// Calls SP(true), so KX is run. KX relies on this when it calls SP while VD is set.
        /// </summary>
        private void SP()
        {
            SP(true);
        }

        /// <summary>
        /// Fills the worksheet row field by field, then sums them into SB and TB. Unless
        /// calculateCredits is false, it then runs KX and derives the CB counts. Fields that are
        /// summed but not assigned here keep their stored values.
        /// </summary>
        protected virtual void SP(bool calculateCredits)
        {
            ZenleRex.TaxEngine.TaxDataRep.UDB worksheet = VJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.UDB;

            if (worksheet == null)
                return;
            // IZ runs before any field is read.
            IZ();
            worksheet.D = BT(BID.B(1528), BID.B(2778)) +
                    IS(BID.B(1243), BID.B(2660)) -
                    BT(BID.B(2183), BID.B(53545));
            worksheet.E = BT(BID.B(1528), BID.B(4917));
            worksheet.F = UX();
            // G is filled only when CS() is at least 65, and RB only when it is at least 60.
            if (CS() >= 65)
                worksheet.G = BT(BID.B(2330), BID.B(2817));
            else
                worksheet.G = 0;
            if (CS() >= 60)
                worksheet.RB = BT(BID.B(2330), BID.B(11416));
            else
                worksheet.RB = 0;
            worksheet.H = BT(BID.B(2351), BID.B(2843));
            worksheet.J = TX();
            worksheet.UB = BT(BID.B(2351), BID.B(2791));
            worksheet.M = HT(BT(BID.B(2368), BID.B(2778)),
                       BT(BID.B(2368), BID.B(2817)));
            // GY runs before the N, Q and R reads, and SY before the Y reads.
            GY();
            worksheet.N = IS(BID.B(2087), BID.B(14944));
            worksheet.Q = IS(BID.B(2087), BID.B(14959));
            worksheet.R = IS(BID.B(2087), BID.B(14974));
            worksheet.S = BT(BID.B(2296), BID.B(3220));
            SY();
            worksheet.Y = BT(BID.B(2434), BID.B(2791));
            worksheet.Y += BT(BID.B(2434), BID.B(2817));
            worksheet.Y += BT(BID.B(2434), BID.B(11973));
            worksheet.Y += BT(BID.B(2434), BID.B(12186));
            worksheet.Y += BT(BID.B(2434), BID.B(2843));
            worksheet.Y += BT(BID.B(2434), BID.B(2856));
            worksheet.Y += BT(BID.B(2434), BID.B(11947));
            worksheet.X = worksheet.Y + worksheet.Z + worksheet.AB + worksheet.BB;
            worksheet.EB = PX();
            worksheet.PB = 0;
            // UD is reset because the loop adds to it and KX reads it. Without the reset, sums
            // from earlier runs would pile up.
            UD = 0;
            DataTable table = CUY.B(N.KD);
            if (table != null)
            {
                for (int index = 0; index < table.Rows.Count; index++)
                {
                    DataRow row = table.Rows[index];
                    // Column 2726 goes to PB or to UD depending on the KT flag. A cell that is not
                    // a boxed double throws on the cast, and only that row is skipped.
                    try
                    {
                        if (!row.IsNull(table.Columns[BID.B(2726)]))
                        {
                            if (!KT(row, BID.B(54545)))
                            {
                                worksheet.PB += (double) row[BID.B(2726)];
                            }
                            else
                            {
                                UD += (double) row[BID.B(2726)];
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // WD keeps P.OB so KX can later tell whether OB has moved.
            WD = P.OB;
            double credit = BT(BID.B(2453), BID.B(2739));
            if (!N.GC)
                worksheet.QB = credit;
            else
            {
                double linkedCredit = JD.AF(BID.B(2453), BID.B(2739));
                if (LS(credit) || LS(linkedCredit))
                {
                    double housingCost = HT(JD.QE(BID.B(1933), BID.B(15347)), JD.QE(BID.B(1933), BID.B(15527)))
                                + JD.QE(BID.B(1860), BID.B(15169));
                    // baseAmount uses QB's previous value, because QB is overwritten only after
                    // the comparison.
                    double baseAmount = HT(P.M, P.NB) + worksheet.QB;
                    double incomeMargin = P.OB - baseAmount;
                    double housingMargin = U.PB - housingCost;
                    // Both credits go to QB when the income margin beats the housing margin,
                    // nothing goes when it is smaller, and only the own credit goes on a tie. For
                    // example, margins 5000 and 3000 give credit plus linkedCredit.
                    if (incomeMargin > housingMargin)
                        worksheet.QB = credit + linkedCredit;
                    else if (incomeMargin < housingMargin)
                        worksheet.QB = 0;
                    else
                        worksheet.QB = credit;
                }
                else
                    worksheet.QB = 0;
            }
            HHD household = N.GF(BID.B(2060), 0) as HHD;
            if (household != null)
            {
                household.OO(true);
                NX();
            }
            worksheet.K = BT(BID.B(976), BID.B(2726));
            // When LS is true for both K and U.QB, a message is raised and K is set to 0 unless PS
            // accepts K against 0. The stored field is also cleared, with N.UD forced true only
            // during that step.
            if (LS(worksheet.K) && LS(U.QB))
            {
                N.EF(NPC.C, OPC.XG);
                bool savedFlag = N.UD;
                N.UD = true;
                if (!PS(worksheet.K, 0))
                    worksheet.K = 0;
                GT(BID.B(976), BID.B(2726), 0);
                N.UD = savedFlag;
            }
            if (N.GC)
            {
                N.AE(N.HC, BID.B(1881), BID.B(47539), (object) worksheet.K);
                N.AE(N.HC, BID.B(1881), BID.B(47560), (object) P.L);
            }
            worksheet.L = HT(worksheet.K, worksheet.O);
            // PB, QB and RB are kept apart as SB while also being counted in TB.
            double subtotal = 0;
            subtotal += worksheet.PB;
            subtotal += worksheet.QB;
            subtotal += worksheet.RB;
            if (KT(BID.B(1124), BID.B(21577)))
                LZ();
            double total = 0;
            total += worksheet.D;
            total += worksheet.F;
            total += worksheet.G;
            total += worksheet.H;
            total += worksheet.J;
            total += worksheet.I;
            total += worksheet.L;
            total += worksheet.M;
            total += worksheet.N;
            total += worksheet.Q;
            total += worksheet.R;
            total += worksheet.S;
            total += worksheet.T;
            total += worksheet.V;
            total += worksheet.W;
            total += worksheet.X;
            total += worksheet.EB;
            total += worksheet.CB;
            total += worksheet.GB;
            total += worksheet.IB;
            total += worksheet.KB;
            total += worksheet.NB;
            total += subtotal;
            worksheet.SB = subtotal;
            worksheet.TB = total;
            // With false, SP stops after TB, so KX and the CB counts are skipped.
            if (!calculateCredits)
                return;
            KX();
            // KX runs a second time when the VPY table has rows.
            if (VPY.B(N.KD).Rows.Count > 0)
                KX();
            double firstCount = (int) BT(BID.B(1528), BID.B(4995));
            double secondCount = (int) BT(BID.B(1528), BID.B(36778));
            // When LS(secondCount) is true, it is rebuilt by summing that column over the rows
            // whose 12160 text matches. A row that throws is skipped.
            if (LS(secondCount))
            {
                secondCount = 0;
                DataTable people = N.ND(BID.B(1528));
                for (int index = 0; people != null && index < people.Rows.Count; index++)
                {
                    try
                    {
                        if (!people.Rows[index].IsNull(people.Columns[BID.B(12160)]))
                        {
                            if (people.Rows[index][BID.B(12160)].ToString().Equals(BID.B(1044944)))
                            {
                                secondCount += IS(BID.B(1528), BID.B(36778), index);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (LS(firstCount) || LS(secondCount))
            {
                CB.AC = firstCount;
                // firstCount goes into DC only when LS(V.TB) is true and TB differs from V.D. For
                // example, firstCount 2 and secondCount 1 give DC 3, or 1 when that test fails.
                if (LS(V.TB) && V.TB != V.D)
                    CB.DC = firstCount;
                else
                    CB.DC = 0;
                CB.DC += secondCount;
            }
            else
            {
                CB.AC = 0;
                CB.DC = 0;
            }
            CB.ZB = CB.AC + CB.BC;
            CB.CC = CB.DC + CB.EC;
        }

        /// <summary>
        /// For each NPY person who passes six checks, adds the smaller of combined and the floored
        /// net to MC. The FC to LC fields keep only the last qualifying person's figures.
        /// </summary>
        private void VX(ZenleRex.TaxEngine.TaxDataRep.TDB worksheet)
        {
            DataRow currentRow = DUY.B(N.KD).Rows[O];
            worksheet.MC = 0;
            System.Collections.IEnumerator rows = NPY.B(N.KD).Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    DataRow row = (DataRow) rows.Current;
                    ZenleRex.TaxEngine.TaxDataRep.BZ person = row as ZenleRex.TaxEngine.TaxDataRep.BZ;
                    if (person != null)
                    {
                        if ((!person.BC()) && (!person.ZB()) && (!person.LC()) && person.L.Equals(BID.B(1043450)) && (!person.NC()) && person.M.Equals(BID.B(1043522)))
                        {
                            double baseAmount = person.HB;
                            // When XB() is false and E is longer than four characters, its first
                            // four characters are read as a number. If ZGD.B exceeds that number
                            // by 18 or more, baseAmount becomes 0.
                            if (!person.XB())
                            {
                                if (person.E.Length > 4)
                                {
                                    int birthYear = System.Convert.ToInt32(person.E.Substring(0, 4));
                                    if ((ZGD.B - birthYear) >= 18)
                                        baseAmount = 0;
                                }
                            }
                            worksheet.EC = XC;
                            double allowance = worksheet.EC;
                            double additions = person.JB;
                            double reductions = person.LB;
                            double combined = allowance + baseAmount;
                            double gross = combined + additions;
                            double net = gross - reductions;
                            double positiveNet = (net > 0 ? net : 0);
                            // For example, allowance 1000, base 500, additions 200 and reductions
                            // 1500 give combined 1500, gross 1700, net 200 and credit 200.
                            double credit = (combined < positiveNet ? combined : positiveNet);
                            worksheet.MC += credit;
                            worksheet.FC = baseAmount;
                            worksheet.GC = combined;
                            worksheet.HC = additions;
                            worksheet.IC = gross;
                            worksheet.JC = reductions;
                            worksheet.KC = positiveNet;
                            worksheet.LC = credit;
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Halves the sum of the positive parts of two values, so 3000 and -500 give 1500. The
        /// result is then limited to V.V less Y.JF, or is 0 when NS is true for that remainder.
        /// </summary>
        protected double WX
        {
            get
            {
                double total = 0;
                double amount = IS(BID.B(2060), BID.B(50452));
                if (amount > 0)
                    total += amount;
                amount = IS(BID.B(2060), BID.B(51817));
                if (amount > 0)
                    total += amount;
                total *= 0.5;
                double available = V.V - Y.JF;
                if (NS(available) || total < 0)
                    return (double) 0;
                if (available < total)
                    return available;
                return (total);
            }
        }

        /// <summary>
        /// Uses the same halving as WX but limits it to V.V alone. This applies only when CS() is
        /// at least 65, and otherwise HB, JB, KB and LB are zeroed while GB keeps its value.
        /// </summary>
        private void XX()
        {
            ZenleRex.TaxEngine.TaxDataRep.TDB worksheet = MJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TDB;
            if (CS() >= 65)
            {
                double total = 0;
                double amount = IS(BID.B(2060), BID.B(50452));
                if (amount > 0)
                    total += amount;
                amount = IS(BID.B(2060), BID.B(51817));
                if (amount > 0)
                    total += amount;
                total *= 0.5;
                double available = V.V;
                if (NS(available) || total < 0)
                    total = 0;
                if (available < total)
                    total = available;
                worksheet.GB = LC;
                worksheet.HB = HT(IS(BID.B(1933), BID.B(15542)), total);
                worksheet.JB = HT(worksheet.HB, worksheet.IB);
                // KB is 15 percent of JB. For example, JB 10000 gives 1500. LB then passes through
                // HT with GB and IT with PW.
                worksheet.KB = worksheet.JB * 0.15;
                worksheet.LB = HT(worksheet.GB, worksheet.KB);
                worksheet.LB = IT(worksheet.LB, PW);
                return;
            }
            worksheet.HB = worksheet.JB = worksheet.KB = worksheet.LB = 0;
        }

        private void YX()
        {
            ZenleRex.TaxEngine.TaxDataRep.TDB worksheet = MJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TDB;
            string status = N.ND(BID.B(2434)).Rows[0][BID.B(12102)].ToString();
            try
            {
                if (N.ND(BID.B(2434)).Rows.Count > 1)
                {
                    N.ND(BID.B(2434)).Rows[1][BID.B(12102)].ToString();
                }
            }
            catch (Exception) {}
            worksheet.MB = IS(BID.B(1860), BID.B(14899));
            // NB weights three stored values by 0.15, 0.5 and 1. For example, 1000, 400 and 0 give
            // 350.
            worksheet.NB = IS(BID.B(2210), BID.B(53532)) * 0.15 + IS(BID.B(2210), BID.B(53650)) * 0.5 + IS(BID.B(2489), BID.B(55580));
            worksheet.SB = 0;
            try
            {
                // Under 65, SB comes from row 0 when the status matches, or else from row 1 when
                // it exists. Empty text leaves 0, and failed conversion sets 0.
                if (CS() < 65)
                {
                    try
                    {
                        string value = "";
                        if (status.Equals(BID.B(1044486)))
                            value = N.ND(BID.B(2434)).Rows[0][BID.B(2791)].ToString();
                        else if (N.ND(BID.B(2434)).Rows.Count > 1)
                            value = N.ND(BID.B(2434)).Rows[1][BID.B(2791)].ToString();
                        if (value.Length != 0)
                            worksheet.SB = System.Convert.ToDouble(value);
                    }
                    catch (Exception)
                    {
                        worksheet.SB = 0;
                    }
                }
                else
                {
                    worksheet.SB = BT(BID.B(2434), BID.B(2791));
                }

                // The outer catch means an exception leaves QB, RB and TB as they were before.
                worksheet.QB = worksheet.NB + worksheet.OB + worksheet.PB;
                worksheet.RB = HT(worksheet.MB, worksheet.QB);
                worksheet.TB = worksheet.RB + worksheet.SB;
            }
            catch (Exception) {}
        }
    }
}
