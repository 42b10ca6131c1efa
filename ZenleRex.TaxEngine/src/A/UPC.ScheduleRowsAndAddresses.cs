/*
 * Fills rows of several schedule tables at the current row index O from entered values, shared
 * totals and fixed thresholds, and copies entries into output fields. DR is the entry for one
 * group: it fills the base fields C to G of its row, then runs CY, XX, YX, VX, ZX, AY and BY in
 * that fixed order. DY loads a second row type through AR when N.GC is set, and then EY checks
 * that row against limits. GY sums many inputs into a third row and also writes totals into the
 * shared V, P and CB objects. IY and JY copy one entry's five fields to output, splitting a long
 * fifth field over two fields.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Data;

    public abstract partial class UPC : TPC
    {
        /// <summary>
        /// Fills YB, ZB and AC only when HH() is false and UB equals the keyed text. On any other
        /// path it sets WB, YB, ZB and AC to zero.
        /// </summary>
        private void ZX()
        {
            TDB row = MJY.B(N.KD).Rows[O] as TDB;
            try
            {
                if (!row.HH())
                {
                    if (row.UB.Equals(BID.B(1044486)))
                    {
                        if (CS() < 18)
                        {
                            // Worked example for CS() under 18: WB 500 and XB 200 give YB 300. VB
                            // 250 then gives ZB = max(250 - 300, 0) = 0, and AC = min(0 + VC, WC).
                            double amount = row.WB - row.XB;
                            row.YB = (amount > 0.0) ? amount : 0.0;
                            amount = row.VB - row.YB;
                            row.ZB = (amount > 0.0) ? amount : 0.0;
                            amount = row.ZB + VC;
                            row.AC = (amount > WC) ? WC : amount;
                        }
                        else
                        {
                            // When CS() is 18 or more, the inputs are not used: WB, YB and ZB are
                            // cleared, and AC is set to VC without the WC cap.
                            row.WB = row.YB = row.ZB = 0.0;
                            row.AC = VC;
                        }
                        // Both branches pass through IT with PW and then return, so the clearing
                        // line below runs only when the outer conditions fail.
                        row.AC = IT(row.AC, this.PW);
                        return;
                    }
                }
                // Reached when HH() is true or UB does not match.
                row.WB = row.YB = row.ZB = row.AC = 0.0;
            }
            catch (Exception)
            {
            }
        }

        private void AY()
        {
            TDB row = MJY.B(N.KD).Rows[O] as TDB;
            // Clears 3 x 6 = 18 keyed columns. The names are built from two keyed parts, i from 1
            // to 3 and j from 1 to 7, and j = 4 is skipped.
            for (int i = 1; i < 4; i++)
            {
                for (int j = 1; j < 8; j++)
                {
                    if (j != 4)
                    {
                        row[BID.B(1051564) + i + BID.B(1051540) + j] = 0.0;
                    }
                }
            }
            row.UC = 400.0;
            row.XC = 300.0;
            row.AD = 750.0;
            row.DD = 475.0;
            // The amount is placed in one of five bands: 0 or less, up to UC (400), up to AD
            // (750), under 1275, and 1275 or more. The band results meet at the edges: 400 gives
            // 300 by both the first and second formulas, and 750 gives 475 by the second formula
            // and DD.
            double amount = IS(BID.B(1898), BID.B(48261));
            if ((amount > 0.0) && (amount < 1275.0))
            {
                if (amount <= row.UC)
                {
                    row.NC = row.PC = amount;
                    // Example: an amount of 200 gives QC = SC = 150, and 150 is written back.
                    row.QC = row.SC = row.PC * 0.75;
                    GT(BID.B(1898), BID.B(48276), row.SC);
                }
                else if ((amount > row.UC) && (amount <= row.AD))
                {
                    row.TC = amount;
                    // Example: 600 gives VC 200, WC 100 and YC 400.
                    row.VC = row.TC - row.UC;
                    row.WC = row.VC * 0.5;
                    row.YC = row.WC + row.XC;
                    GT(BID.B(1898), BID.B(48276), row.YC);
                }
                else
                {
                    row.ZC = amount;
                    // Example: 900 gives BD 150, CD = IT(150, 0.3333), and ED = CD + 475.
                    row.BD = row.ZC - row.AD;
                    row.CD = IT(row.BD, 0.3333);
                    row.ED = row.CD + row.DD;
                    GT(BID.B(1898), BID.B(48276), row.ED);
                }
            }
            else if (amount >= 1275.0)
            {
                // From 1275 upward a fixed 650 is written, and the row fields are not filled.
                GT(BID.B(1898), BID.B(48276), 650.0);
            }
            else
            {
                GT(BID.B(1898), BID.B(48276), 0.0);
            }
            // R.S is lowered to R.N only when it is larger and NS returns true for the keyed
            // input. Otherwise R.S keeps its value.
            if (R.S > R.N)
            {
                bool flag = NS(IS(BID.B(1632), BID.B(38608)));
                if (flag)
                {
                    R.S = R.N;
                }
            }
        }

        private void BY()
        {
            TDB row = MJY.B(N.KD).Rows[O] as TDB;
            // Starts from V.D + V.F, subtracts a keyed table value and P.D, P.H, P.X and P.Z, and
            // floors the result at zero. The five V additions after the floor count only when they
            // are positive.
            double amount = ((V.D + V.F) - BT(XTY.B(N.KD), BID.B(49655))) - P.D;
            amount = (amount - P.H) - P.X;
            amount -= P.Z;
            if (amount < 0.0)
            {
                amount = 0.0;
            }
            if (V.CB > 0.0)
            {
                amount += V.CB;
            }
            if (V.GB > 0.0)
            {
                amount += V.GB;
            }
            if (V.IB > 0.0)
            {
                amount += V.IB;
            }
            if (V.KB > 0.0)
            {
                amount += V.KB;
            }
            if (V.NB > 0.0)
            {
                amount += V.NB;
            }
            // True whenever P.N + Q.KD is above zero or P.N alone is above zero. Both this test
            // and the age and amount test must pass before any field is computed.
            if (((P.N + Q.KD) > 0.0) || (P.N > 0.0))
            {
                if ((CS() >= 18) && (amount > AD))
                {
                    row.FD = HT(IS(BID.B(1933), BID.B(15542)), this.WX + Y.JF);
                    if (KT(CB, BID.B(10389)))
                    {
                        row.GD = 0.0;
                    }
                    else
                    {
                        row.GD = HT(IS(BID.B(1881), BID.B(47508)), CB.FC + CB.HD);
                    }
                    row.HD = row.FD + row.GD;
                    // The credit is the smaller of V.L and FD. When NS(V.L) holds, it is replaced
                    // by the smaller of U.QB and GD.
                    double credit = V.L;
                    if (row.FD < V.L)
                    {
                        credit = row.FD;
                    }
                    if (NS(V.L))
                    {
                        credit = U.QB;
                        if (row.GD < credit)
                        {
                            credit = row.GD;
                        }
                    }
                    row.ID = credit;
                    row.JD = V.S + U.SB;
                    row.KD = row.ID + row.JD;
                    row.LD = HT(row.HD, row.KD);
                    row.MD = U.RB + P.L;
                    row.ND = U.TB + P.JB;
                    row.OD = row.MD + row.ND;
                    row.PD = row.LD + row.OD;
                    row.RD = HT(row.PD, row.QD);
                    // SD is IT of the combined P.N + Q.KD at 0.25, capped at ZC. UD then combines
                    // SD with TD, which is IT of RD at 0.05.
                    row.SD = IT(P.N + Q.KD, 0.25);
                    if (row.SD > ZC)
                    {
                        row.SD = ZC;
                    }
                    row.TD = IT(row.RD, 0.05);
                    row.UD = HT(row.SD, row.TD);
                    return;
                }
            }
            // The fallback clears the computed fields in two statements. The early return above
            // skips it.
            row.FD = row.GD = row.HD = row.ID = row.JD = row.LD = 0.0;
            row.ND = row.OD = row.PD = row.RD = row.SD = row.TD = row.UD = 0.0;
        }

        private void CY()
        {
            TDB row = MJY.B(N.KD).Rows[O] as TDB;
            double value = 0.0;
            DataTable table = OTY.B(N.KD);
            // Scans the table for the first row where PS(value, 30) holds and stops there. A null
            // cell keeps the value from an earlier row, and a row that fails to convert is
            // skipped.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                try
                {
                    if (!table.Rows[i].IsNull(table.Columns[BID.B(2693)]))
                    {
                        value = (double)table.Rows[i][BID.B(2693)];
                    }
                    if (PS(value, 30.0))
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // The first part needs three things: the found value must pass PS against 30, LS must
            // hold for the keyed amount, and P.MB - V.L - V.S + P.L + P.JB must be above YB.
            if (PS(value, 30.0) && (LS(BT(BID.B(2368), BID.B(3439))) && ((((P.MB - V.L) - V.S) + P.L) + P.JB) > YB))
            {
                double difference = HT(BT(BID.B(2368), BID.B(3439)), BT(BID.B(2368), BID.B(11986)));
                row.CB = difference;
                // The ceiling DB is P.MB reduced through HT by YB, then V.L, then V.S. EB is the
                // smaller of CB and DB, and FB is 30% of EB, so an EB of 1000 gives an FB of 300.
                double ceiling = HT(P.MB, YB);
                ceiling = HT(ceiling, V.L);
                row.DB = HT(ceiling, V.S);
                double allowed = row.CB;
                if (allowed > row.DB)
                {
                    allowed = row.DB;
                }
                row.EB = allowed;
                row.FB = row.EB * 0.3;
            }
            else
            {
                row.CB = row.DB = row.EB = row.FB = 0.0;
            }
            // The second part runs on every call. It reuses FB as N, and row.W is read as the row
            // holds it.
            row.H = IS(BID.B(1860), BID.B(14854));
            row.I = IS(BID.B(1860), BID.B(15184));
            row.J = row.H + row.I;
            row.K = BT(BID.B(2330), BID.B(2843)) + P.HB;
            row.L = HT(row.J, row.K);
            row.M = HT(IS(BID.B(1933), BID.B(48921)), this.WX + Y.JF);
            row.N = row.FB;
            row.O = V.L;
            row.P = V.S;
            row.Q = (row.N + row.O) + row.P;
            row.R = HT(row.M, row.Q);
            row.S = P.L;
            row.T = P.JB;
            row.U = row.S + row.T;
            row.V = row.R + row.U;
            row.X = HT(row.V, row.W);
            row.Y = IT(row.X, 0.15);
            // Z is Y (15% of X through IT) capped at L, so BB = min(Y, L) + FB.
            row.Z = (row.Y > row.L) ? row.L : row.Y;
            row.AB = row.N;
            row.BB = row.Z + row.AB;
        }

        private void DR()
        {
            TDB row = MJY.B(N.KD).Rows[O] as TDB;
            // A missing row leaves every field unchanged, and none of the step methods are called.
            if (row != null)
            {
                double amount = 0.0;
                row.C = IS(BID.B(2524), BID.B(15681));
                row.D = IS(BID.B(2524), BID.B(15921));
                row.E = ((IS(BID.B(2524), BID.B(15771)) + IS(BID.B(2524), BID.B(15786))) + IS(BID.B(2524), BID.B(15876))) + IS(BID.B(2524), BID.B(15891));
                // Example: C 1000, D 600 and E 200 give F = max(600 - 200, 0) = 400 and G =
                // max(1000 - 400, 0) = 600.
                amount = row.D - row.E;
                row.F = (amount > 0.0) ? amount : 0.0;
                amount = row.C - row.F;
                row.G = (amount > 0.0) ? amount : 0.0;
                // These steps run in this order on the same row after C to G are set.
                this.CY();
                this.XX();
                this.YX();
                this.VX(row);
                this.ZX();
                this.AY();
                this.BY();
            }
        }

        private void AR(BEB row, bool load)
        {
            if (load)
            {
                if (!KT(row, BID.B(49246)))
                {
                    int form = N.HC;
                    row.C = N.QE(form, BID.B(1773), BID.B(42954));
                    row.D = N.QE(form, BID.B(1773), BID.B(43422));
                    row.E = N.QE(form, BID.B(1773), BID.B(43452));
                    row.L = N.QE(form, BID.B(1773), BID.B(43162));
                    // F is loaded only when the keyed text field equals the keyed text, and
                    // otherwise it is not written in this branch.
                    if (N.SE(form, BID.B(2004), BID.B(14148)).Equals(BID.B(1044486)))
                    {
                        row.F = N.QE(form, BID.B(2004), BID.B(11429));
                    }
                    row.H = N.QE(form, BID.B(2489), BID.B(16180));
                    row.I = N.QE(form, BID.B(1773), BID.B(42939)) + N.QE(form, BID.B(1773), BID.B(43192)) + N.QE(form, BID.B(1773), BID.B(43207)) + N.QE(form, BID.B(1773), BID.B(10892)) + N.QE(form, BID.B(1773), BID.B(43222)) + N.QE(form, BID.B(1773), BID.B(43237)) + N.QE(form, BID.B(1773), BID.B(43271)) + N.QE(form, BID.B(1773), BID.B(43320)) + N.QE(form, BID.B(1773), BID.B(43358)) + N.QE(form, BID.B(1773), BID.B(43373)) + N.QE(form, BID.B(1773), BID.B(44044)) + N.QE(form, BID.B(1773), BID.B(43407)) + N.QE(form, BID.B(2004), BID.B(2804)) + N.QE(form, BID.B(943), BID.B(18785));
                    if (this.GD)
                    {
                        row.I += (N.QE(form, BID.B(1773), BID.B(44078)) + N.QE(form, BID.B(1773), BID.B(44093))) + N.QE(form, BID.B(1773), BID.B(44108));
                    }
                    return;
                }
            }
            row.C = 0.0;
            row.D = 0.0;
            row.E = 0.0;
            row.F = 0.0;
            row.H = 0.0;
            row.I = 0.0;
            row.L = 0.0;
        }

        /// <summary>
        /// Read through IS on every access, so it is never cached.
        /// </summary>
        protected virtual double TP
        {
            get
            {
                return IS(BID.B(907), BID.B(2715));
            }
        }

        private void DY()
        {
            BEB row = OJY.B(N.KD).Rows[O] as BEB;
            if (row != null)
            {
                // AR runs only when N.GC is set, but EY checks the row on every call.
                if (N.GC)
                {
                    this.AR(row, true);
                }
                this.EY(row);
            }
        }

        private void EY(BEB row)
        {
            if (JT && !KT(NJY.B(N.KD), BID.B(10434)))
            {
                // C is kept only when DS() is 65 or more or the JS text is empty. When kept, it
                // must not exceed DB.GB.
                if ((DS() >= 65) || (JS(U, BID.B(47470)).Length <= 0))
                {
                    if (row.C > DB.GB)
                    {
                        N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString((int) DB.GB));
                        // N.UD is set to true only for the write that follows and is then restored
                        // to its earlier value.
                        bool previousState = N.UD;
                        N.UD = true;
                        row.C = 0.0;
                        N.UD = previousState;
                    }
                }
                else
                {
                    row.C = 0.0;
                }
                // A value over its limit is set to zero, not to the limit, and a message is
                // reported with the limit as a whole number.
                if (row.D > QB)
                {
                    row.D = 0.0;
                    N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString((int) QB));
                }
                // The limit for E depends on DS(): VC applies from 18 upward and WC below 18.
                if ((row.E > VC) && (DS() >= 18))
                {
                    row.E = 0.0;
                    N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString((int) VC));
                }
                else if ((row.E > WC) && (DS() < 18))
                {
                    row.E = 0.0;
                    N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString((int) WC));
                }
                if (row.F > ZB)
                {
                    row.F = 0.0;
                    N.IF(NPC.C, OPC.BB, BID.B(1043447), Convert.ToString((int) ZB));
                }
                // G sums the checked C, D, E and F with L. J and K are then built through HT.
                row.G = ((((row.C + row.D) + row.E) + row.F) + row.L);
                row.J = HT(row.H, row.I);
                row.K = HT(row.G, row.J);
            }
            else
            {
                // When the check conditions fail, U.QB and U.RB are cleared. The row inputs are
                // cleared as well when LS holds for either input sum, and the reported message
                // depends on QPC.E.
                U.QB = 0.0;
                U.RB = 0.0;
                if (LS(row.K))
                {
                    row.G = row.J = row.K = 0.0;
                }
                if (LS(((row.C + row.D) + row.E) + row.F) || LS(row.H + row.I))
                {
                    string errorMessage = BID.B(1051581);
                    if (QPC.E)
                    {
                        errorMessage = BID.B(1051618);
                    }
                    N.HF(NPC.C, OPC.EB, errorMessage);
                    bool lastErrorOccurred = N.UD;
                    N.UD = true;
                    row.C = row.D = row.E = row.F = row.H = row.I = 0.0;
                    N.UD = lastErrorOccurred;
                }
            }
        }

        /// <summary>
        /// Returns 0 when N.ND gives no table. Otherwise it sums HT(amount, paid) over the rows
        /// whose keyed text contains either marker. paid is the sum of two other columns, and a row
        /// that fails to convert adds nothing.
        /// </summary>
        public double FY()
        {
            double total = 0.0;
            double paid = 0.0;
            DataTable table = N.ND(BID.B(1562));
            if (table == null)
            {
                return 0.0;
            }
            foreach (DataRow current in table.Rows)
            {
                try
                {
                    if (!current.IsNull(BID.B(37342)))
                    {
                        string str = current[BID.B(37342)].ToString();
                        if (str.Contains(BID.B(1051653)) || str.Contains(BID.B(1051674)))
                        {
                            paid = Convert.ToDouble(current[BID.B(2843)]) + Convert.ToDouble(current[BID.B(37351)]);
                            total += HT(Convert.ToDouble(current[BID.B(11416)]), paid);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return total;
        }

        private void GY()
        {
            DEB row = EUY.B(N.KD).Rows[O] as DEB;
            if (row != null)
            {
                // Several of the fields this method reads, such as E, G, L, N, S, U, W, Y, DB and
                // GB, are not set here and are read as the row holds them.
                row.C = HS(BID.B(2739)) + BT(BID.B(2398), BID.B(11934));
                row.C += BT(BID.B(1573), BID.B(4930));
                row.C += ES(BID.B(12012));
                row.J = HS(BID.B(11934)) + BT(BID.B(2398), BID.B(11999));
                row.J += BT(BID.B(1573), BID.B(4943));
                row.J += ES(BID.B(13421));
                row.I = (row.C + row.E) + row.G;
                // V.P, V.Q, V.R and P.S take copies of the row totals, so later steps read these
                // copies.
                V.P = row.I;
                row.P = (((row.I + row.J) + row.L) + row.N);
                CB.K = ES(BID.B(11934));
                double amount = 0.0;
                CB.P = 0.0;
                CB.P = HT(BT(BID.B(2283), BID.B(11934)), CB.K);
                amount = ((HS(BID.B(2765)) + HS(BID.B(2778))) + HS(BID.B(2804))) + HS(BID.B(3439));
                CB.P += HT((BT(BID.B(1546), BID.B(2765)) + BT(BID.B(1546), BID.B(2778))) + BT(BID.B(1546), BID.B(3439)), amount);
                row.Q = ((((((amount + CB.K) + ES(BID.B(40032))) + BT(BID.B(1573), BID.B(13421))) + BT(BID.B(1573), BID.B(13541))) + BT(BID.B(1573), BID.B(13597))) + this.FY());
                // The keyed HS amount is added to Q only when LX() is false.
                if (!this.LX())
                {
                    row.Q += HS(BID.B(2830));
                }
                row.AB = ((((row.Q + row.S) + row.U) + row.W) + row.Y);
                V.Q = row.AB;
                // CB.G and CB.H change only when PS fails for the stored CB.H against the new AB
                // total.
                if (!PS(CB.H, row.AB))
                {
                    CB.G = BID.B(1043574);
                    CB.H = row.AB;
                }
                row.BB = BT(BID.B(1573), BID.B(2856));
                row.FB = row.BB + row.DB;
                V.R = row.FB;
                row.KB = BT(BID.B(1573), BID.B(13584)) + BT(BID.B(1573), BID.B(13627));
                row.IB = ET(BID.B(382));
                row.LB = ((row.GB + row.IB) + row.KB);
                P.S = row.LB;
            }
        }

        /// <summary>
        /// index counts from 1, and 0 is returned below 1. Example: an E value of eight characters
        /// beginning "1975" with ZGD.B of 2010 gives 35. A wrong length, XB() being true, or a
        /// failed conversion all give 0.
        /// </summary>
        private int HY(int index)
        {
            if (index < 1)
            {
                return 0;
            }
            BZ person = NPY.B(N.KD).Rows[index - 1] as BZ;
            if (!person.XB() && (person.E.Length == 8))
            {
                try
                {
                    return (ZGD.B - Convert.ToInt32(person.E.Substring(0, 4)));
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// position counts from 1. The suffix is empty when number is 0 or less, so the field names
        /// are the prefix plus the keyed part only.
        /// </summary>
        private void IY(string prefix, int number, int position)
        {
            int index = position - 1;
            string suffix = "";
            if (number > 0)
            {
                suffix = Convert.ToString(number);
            }
            N.AE(BID.B(239), prefix + BID.B(1051693) + suffix, 0, N.UE(BID.B(123), BID.B(3876), index));
            N.AE(BID.B(239), prefix + BID.B(1051698) + suffix, 0, N.UE(BID.B(123), BID.B(3977), index));
            N.AE(BID.B(239), prefix + BID.B(1051703) + suffix, 0, N.UE(BID.B(123), BID.B(4099), index));
            N.AE(BID.B(239), prefix + BID.B(1051708) + suffix, 0, N.UE(BID.B(123), BID.B(3938), index));
            string text = N.UE(BID.B(123), BID.B(3929), index).ToString();
            if (text.Length > 25)
            {
                // The search for the split point starts at index 20 and runs to the end, so the
                // first line keeps at least 20 characters. If no separator is found there, the
                // whole text goes to the first line.
                int split = text.IndexOf(BID.B(1043568), 20, text.Length - 20);
                // With no separator, the second field is still written, and it receives an empty
                // string.
                if (split < 0) split = text.Length;
                N.AE(BID.B(239), prefix + BID.B(1051713) + suffix, 0, text.Substring(0, split));
                N.AE(BID.B(239), prefix + BID.B(1051720) + suffix, 0, text.Substring(split));
            }
            else
            {
                N.AE(BID.B(239), prefix + BID.B(1051713) + suffix, 0, text);
            }
        }

        /// <summary>
        /// Writes the same five fields as IY, but to a different table. The target is chosen by the
        /// slot column and not by prefix and suffix names.
        /// </summary>
        private void JY(int slot, int position)
        {
            int index = position - 1;
            N.AE(BID.B(246), BID.B(1051693), slot, N.UE(BID.B(123), BID.B(3876), index));
            N.AE(BID.B(246), BID.B(1051698), slot, N.UE(BID.B(123), BID.B(3977), index));
            N.AE(BID.B(246), BID.B(1051703), slot, N.UE(BID.B(123), BID.B(4099), index));
            N.AE(BID.B(246), BID.B(1051708), slot, N.UE(BID.B(123), BID.B(3938), index));
            string text = N.UE(BID.B(123), BID.B(3929), index).ToString();
            if (text.Length > 25)
            {
                // Substring(split) keeps the separator at the start of the second field. For
                // example, a 30-character text with the separator at index 22 gives 22 characters,
                // then 8.
                int split = text.IndexOf(BID.B(1043568), 20, text.Length - 20);
                if (split < 0) split = text.Length;
                N.AE(BID.B(246), BID.B(1051713), slot, text.Substring(0, split));
                N.AE(BID.B(246), BID.B(1051720), slot, text.Substring(split));
            }
            else
            {
                N.AE(BID.B(246), BID.B(1051713), slot, text);
            }
        }

        /// <summary>
        /// False whenever YD is false. When YD is set, the result is true unless GB equals one of
        /// the two keyed codes and CB.CB is not 1, in which case it is CB.V == 1.
        /// </summary>
        protected virtual bool UP
        {
            get
            {
                if (YD)
                {
                    if ((U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450))) && (CB.CB != 1))
                    {
                        return (CB.V == 1);
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A linear membership test that returns false for an empty array.
        /// </summary>
        private bool KY(int[] values, int value)
        {
            foreach (int item in values)
            {
                if (item == value)
                {
                    return true;
                }
            }
            return false;
        }

        private bool LY(string date, string code)
        {
            // The first four characters are converted with Convert.ToInt32, which throws on
            // non-digits, and nothing here catches that. The result is true only for the two keyed
            // codes with a year no later than ZGD.B.
            if ((!string.IsNullOrEmpty(date) && (date.Length >= 4)) && (!string.IsNullOrEmpty(code) && (code.Equals(BID.B(1043441)) || code.Equals(BID.B(1043450)))))
            {
                int year = Convert.ToInt32(date.Substring(0, 4));
                if (year <= ZGD.B)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
