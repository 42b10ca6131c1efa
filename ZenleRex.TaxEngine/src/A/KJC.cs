/*
 * Fills one row of several calculation tables, selected by the row index K, with computed credit,
 * tax and carryforward amounts for one return. DP is the main path: it reads inputs through IQ and
 * AR, scales several amounts by the factor AU through GR, picks one of three bracket formulas for
 * line C, and totals the credit lines. It then runs CalculateNetTax twice, which calls the two
 * carryforward helpers partway through. VN dispatches incoming commands to DP or EP, and YN resets
 * form data to defaults. The constructor loads fixed amounts and rates into QE, T, RE and SE, and
 * DP reads some of them back.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public sealed class KJC : ES
    {
        /// <summary>
        /// Passed through GR with the factor AU to give dr.SB in DP, the first term of the credit
        /// total dr.ED.
        /// </summary>
        private double personalAmount = 7833;
        /// <summary>
        /// Upper bound on the amount read for dr.ZB before it is scaled: an input of 7000 becomes
        /// 6400.
        /// </summary>
        private double dependantLimit = 6400;
        /// <summary>
        /// Written to dr.UB in DP; the amount in VB is subtracted from it to give the amount that
        /// spouseLimit caps.
        /// </summary>
        private double spouseBase = 7041;
        private double spouseLimit = 6400;

        /// <summary>
        /// Constructor
        /// </summary>
        public KJC(ZJC pStudio, int pRowIndex)
            : base(pStudio, pRowIndex)
        {
            // Fixed amounts and rates; DP reads T.MB, T.NB and T.DC as limits in the credit lines
            // and RE.C as the cap on dr.MC.
            O.DB = 0;
            QE.A = 1150;
            QE.B = 500;
            QE.C = 0;
            QE.D = 0.75;
            QE.E = 0;
            QE.F = 100;
            QE.G = 0.5;
            QE.H = 75;
            QE.I = 550;
            QE.J = 0.3333;
            QE.K = 300;
            T.C = 4340;
            T.E = 27400;
            T.G = 0.15;
            T.K = 7041;
            T.O = 7833;
            TE = 2488;
            T.BB = 14643;
            UE = 2487;
            T.HB = 2487;
            T.JB = 2144;
            T.MB = 5285;
            T.NB = 7772;
            T.QB = 5285;
            T.DC = 1706;
            T.EC = 10000;
            RE.A = 27400;
            RE.B = 4340;
            RE.C = 1000;
            SE.A = 60;
            SE.B = 200;
            SE.C = 5000;
            O.DB = 0;
        }

        /// <summary>
        /// Reset empty form data
        /// </summary>
        public override void YN()
        {
            // Resets V and U fields to defaults; the summary row is cleared only if it exists, and
            // RT runs only after that row is found.
            V.QE = HDD.B(25175);
            V.YE = 0;
            V.AF = 0;
            V.DF = 0;
            U.AD = 0;
            U.P = "";
            U.Q = "";
            U.R = "";
            ZN = 0;
            // Summary data
            JSC dr = ((DataTable)QDD.B(this.J.JD)).Rows[this.K] as JSC;
            if (dr == null)
            {
                return;
            }
            dr.C = dr.D = dr.E = dr.F = dr.H = dr.I = 0;
            dr.G = dr.J = dr.K = 0;
            this.RT();
        }

        protected override double OP
        {
            get { return EVB.F; }
        }

        public override double ZN
        {
            get
            {
                return V.VC;
            }
            set
            {
                V.VC = value;
            }
        }

        public override string ON
        {
            get
            {
                return HDD.B(374);
            }
        }

        protected override string NN
        {
            get
            {
                return HDD.B(1146427);
            }
        }

        protected override StringCollection IN
        {
            get
            {
                // The row is taken from the table at index K; each of the three checks below adds
                // one message to the collection that base.IN returns.
                XRC dr = ((DataTable)RDD.B(this.J.JD)).Rows[this.K] as XRC;
                StringCollection v = base.IN;
                // IND610
                if (dr.WD > R.N - R.P)
                {
                    v.Add(VZB.H(TZB.EL));
                }
                // IND 568
                GTC dr2 = ((DataTable)MED.B(this.J.JD)).Rows[this.K] as GTC;
                // dr2 comes from a second table at the same index K; its E is compared first
                // against C less F, then against dr.WD.
                if (dr2.E > dr2.C - dr2.F)
                    v.Add(VZB.H(TZB.FL));
                // IND 555
                if (dr2.E > dr.WD)
                    v.Add(VZB.H(TZB.GL));
                return v;
            }
        }

        protected override double MO
        {
            get
            {
                return 0.144; // rusa
            }
        }

        protected override double NO
        {
            set
            {
                V.SD = value;
            }
        }

        protected override double OO
        {
            get
            {
                return 0.11; // rusa
            }
        }

        protected override double PO
        {
            get
            {
                return 0.05; // rusa
            }
        }

        protected override double QO
        {
            get
            {
                return V.ME;
            }
        }

        protected override double RO
        {
            get
            {
                return V.SF;
            }
        }

        protected override double FP
        {
            get
            {
                return V.ZF;
            }
        }

        protected override bool KN
        {
            get
            {
                return IR(V, HDD.B(25552));
            }
        }

        public override void UN(bool enabled)
        {
            if (enabled)
            {
                V.QE = HDD.B(489);
            }
            else
            {
                V.QE = HDD.B(297);
            }
        }

        protected override double HP(int index)
        {
            return this.J.PE(index, HDD.B(15518), HDD.B(813));
        }

        protected override double IP(int index)
        {
            return this.J.PE(index, HDD.B(15518), HDD.B(1297));
        }

        protected override double KP(int index)
        {
            return this.J.PE(index, HDD.B(1111), HDD.B(11162));
        }

        protected override double LP(int index)
        {
            return (this.J.PE(index, HDD.B(15518), HDD.B(771)) + this.J.PE(index, HDD.B(15518), HDD.B(1948)) + this.J.PE(index, HDD.B(15518), HDD.B(5403)) + this.J.PE(index, HDD.B(15518), HDD.B(529)) + this.J.PE(index, HDD.B(15518), HDD.B(25207)) + this.J.PE(index, HDD.B(15518), HDD.B(913)) + this.J.PE(index, HDD.B(4123), HDD.B(13466)) + this.J.PE(index, HDD.B(2883), HDD.B(11464)));
        }

        protected override double RP()
        {
            double total = 0;
            // Adds the twelve columns built from one prefix plus the numbers 9 to 20, then V.EC,
            // one more input and M.QB.
            for (int i = 9; i < 21; i++)
            {
                total = total + this.IQ(HDD.B(15518), HDD.B(1676) + System.Convert.ToString(i));
            }
            total = total + V.EC;
            total = total + this.IQ(HDD.B(2883), HDD.B(11464));
            total = total + M.QB;
            return total;
        }

        public override void XN(bool enabled)
        {
            if (enabled)
            {
                V.QE = HDD.B(489);
            }
            else
            {
                V.QE = HDD.B(297);
            }
        }

        protected override double SP
        {
            get { return this.GR(V.RD, 12.987012987012987); }
        }

        #region Calculations

        protected override void DP()
        {
            // base.QP runs before this row is read; if the row is missing, nothing below is
            // computed.
            base.QP();
            XRC dr = ((DataTable)RDD.B(this.J.JD)).Rows[this.K] as XRC;
            if (dr == null)
            {
                return;
            }
            // Clears the cells named by prefix, i, separator and j for i from 2 to 4 and j from 2
            // to 8, skipping j equal to 5 in every group.
            for (int i = 2; i < 5; i++)
            {
                for (int j = 2; j < 9; j++)
                {
                    if (j != 5)
                    {
                        dr[HDD.B(1676) + i + HDD.B(11159) + j] = 0d;
                    }
                }
            }
            // Bracket thresholds and base amounts read by the three-way choice on dr.C below: M
            // and T are the bounds, P and W the amounts added above each bound.
            dr.M = 31278;
            dr.P = 2408;
            dr.T = 62556;
            dr.W = 6365;
            // The same factor scales SB, TB, ZB, AC, NC, PC, RC, XC and YB, so all of them change
            // together with AU.
            float factor = this.AU;
            dr.SB = this.GR(this.personalAmount, factor);
            double amount = 0;
            dr.C = this.IQ(HDD.B(1111), HDD.B(11162));
            dr.TB = this.GR(this.IQ(HDD.B(19604), HDD.B(25244)), factor);
            amount = this.AR(HDD.B(19604), HDD.B(25265));
            dr.ZB = this.GR(amount > this.dependantLimit ? this.dependantLimit : amount, factor);
            dr.AC = this.GR(this.AR(HDD.B(19604), HDD.B(25286)), factor);
            dr.NC = this.GR(this.AR(HDD.B(19604), HDD.B(25307)), factor);
            // When EQ() is below 18, PC is the input plus T.MB (5285), capped at T.NB (7772): an
            // input of 3000 gives 8285 and then 7772. At 18 or more, PC is T.MB if M.CC is
            // positive, else 0.
            if (this.EQ() < 18)
            {
                amount = this.IQ(HDD.B(19604), HDD.B(25328));
                if (amount > 0)
                {
                    amount = amount + this.T.MB;
                    dr.PC = amount > this.T.NB ? this.T.NB : amount;
                }
                else
                {
                    dr.PC = 0;
                }
            }
            else
            {
                if (this.M.CC > 0)
                {
                    dr.PC = this.T.MB;
                }
                else
                {
                    dr.PC = 0;
                }
            }
            // PC is scaled once here, after either branch has chosen its value.
            dr.PC = this.GR(dr.PC, factor);
            dr.RC = this.GR(this.IQ(HDD.B(19604), HDD.B(25349)), factor);
            dr.BD = this.IQ(HDD.B(19604), HDD.B(25370));
            // --- Benefit calculation ---
            dr.JC = this.M.NB;
            dr.KC = this.M.OB;
            dr.LC = this.M.PB;
            // MC is capped at RE.C (1000) set in the constructor.
            dr.MC = this.M.AC;
            // ind 626
            if (dr.MC > this.RE.C)
            {
                dr.MC = this.RE.C;
            }
            dr.TC = this.M.EC;
            dr.UC = this.IQ(HDD.B(2138), HDD.B(5541));
            dr.XC = this.GR(this.IQ(HDD.B(793), HDD.B(771)), factor);
            dr.ID = this.IQ(HDD.B(5618), HDD.B(25391));
            dr.KD = this.IQ(HDD.B(5618), HDD.B(25406));
            // Tax calculations ( start from Line C)
            if (dr.C <= dr.M)
            {
                dr.E = dr.C;
                dr.G = dr.E - dr.F;
                dr.H = this.GR(dr.G, 0.077);
                dr.J = dr.H + dr.I;
                dr.RD = dr.J;
            }
            else if (dr.C <= dr.T)
            {
                if (dr.C > dr.M)
                {
                    // Middle bracket: only the part above M counts. For C of 40000, N is 8722,
                    // passed through GR at 0.1265 and then added to P (2408).
                    dr.L = dr.C;
                    dr.N = dr.L - dr.M;
                    dr.O = this.GR(dr.N, 0.1265);
                    dr.Q = dr.O + dr.P;
                    dr.RD = dr.Q;
                }
            }
            else
            {
                // Top bracket, C above T (62556): the excess over T is passed through GR at 0.144
                // and added to W (6365); every branch leaves its result in RD.
                dr.S = dr.C;
                dr.U = dr.S - dr.T;
                dr.V = this.GR(dr.U, 0.144);
                dr.X = dr.V + dr.W;
                dr.RD = dr.X;
            }

            // ind 1045
            dr.UB = this.spouseBase;
            // spouseBase less VB, floored at 0 and capped at spouseLimit: VB of 500 gives 6541,
            // then 6400. YB is then scaled, and it is set to 0 when DD is false.
            if (this.HR)
            {
                dr.VB = this.Q.PB;
                amount = dr.UB - dr.VB;
                amount = amount < 0 ? 0 : amount;
                dr.XB = amount;
                dr.YB = amount > this.spouseLimit ? this.spouseLimit : amount;
                dr.YB = this.GR(dr.YB, factor);
                if (!this.DD)
                {
                    dr.YB = 0;
                }
            }
            else
            {
                dr.YB = dr.VB = dr.WB = 0;
            }
            // YB and ZB are never both kept: when ZB is larger, M.HB against M.FB decides which
            // one is zeroed; otherwise ZB is zeroed.
            if (dr.ZB > dr.YB)
            {
                // L 899
                if (this.M.HB > this.M.FB)
                {
                    dr.YB = 0;
                }
                else
                {
                    dr.ZB = 0;
                }
            }
            else
            {
                dr.ZB = 0;
            }
            // Three percent of L.NB, capped at T.DC (1706): an L.NB of 60000 gives 1800, so ZC is
            // 1706.
            amount = this.L.NB * 0.03;
            dr.ZC = amount < this.T.DC ? amount : this.T.DC;
            dr.YC = this.IQ(HDD.B(4123), HDD.B(25421));
            dr.AD = this.FR(dr.YC, dr.ZC);
            dr.CD = dr.AD + dr.BD;
            // J.TD is forced to true while NZ runs and restored in finally, so it gets back its
            // previous value even if NZ throws.
            bool previousFlag = J.TD;
            J.TD = true;
            try
            {
                // When the check fails or HR is false, NZ gets the OZ limit, or 0 when J.FC is set
                // and KW is false. Otherwise EC is lowered to the limit only if it exceeds it.
                if (!this.IR(dr, HDD.B(25436)) || !this.HR)
                {
                    NZ(dr, this.OZ());
                    if (this.J.FC && !KW)
                        NZ(dr, 0);
                }
                else
                {
                    double limit = OZ();
                    if (dr.EC > limit)
                        NZ(dr, limit);
                }
            }
            finally
            {
                J.TD = previousFlag;
            }
            // Sum of every credit line set above, plus M.QB and one more input; ZB and YB were
            // resolved earlier, so only one of them adds a non-zero amount.
            amount = dr.SB;
            amount += dr.TB;
            amount += dr.YB;
            amount += dr.ZB;
            amount += dr.AC;
            amount += dr.JC;
            amount += dr.KC;
            amount += dr.LC;
            amount += dr.MC;
            amount += dr.EC;
            amount += M.QB;
            amount += dr.NC;
            amount += dr.PC;
            amount += dr.RC;
            amount += dr.TC;
            amount += dr.UC;
            amount += dr.HC;
            amount += dr.XC;
            amount += dr.CD;
            amount += this.IQ(HDD.B(2883), HDD.B(11464));
            dr.ED = amount;
            // lines 859 - 1181
            dr.HD = this.GR(amount, 0.077);
            // HD, JD and LD apply the same GR pattern at 0.077 and 0.144 to the total and to ID
            // and KD; PD joins them and feeds VD.
            dr.JD = this.GR(dr.ID, 0.077);
            dr.LD = this.GR(dr.KD, 0.144);
            dr.ND = dr.JD + dr.LD;
            dr.PD = dr.HD + dr.ND;
            dr.VD = dr.PD;
            dr.TD = dr.RD + dr.SD;
            // senior 1274
            dr.YD = N.H;
            dr.AE = N.I;
            // Must run before DE is summed, since it sets V.XD, which is then added to DE along
            // with VD, ZD and BE.
            CalculateAdjustmentCredit();
            dr.ZD = this.GR(dr.YD, 0.513);
            dr.BE = this.GR(dr.AE, 0.513);
            dr.DE = dr.VD + dr.XD + dr.ZD + dr.BE;
            dr.EE = this.FR(dr.TD, dr.DE);
            // GE takes a second input only when LQ holds for the first; FE is GE passed through GR
            // at 0.513.
            if (this.LQ(this.IQ(HDD.B(658), HDD.B(667))))
            {
                // L 1242:1267
                dr.GE = this.IQ(HDD.B(658), HDD.B(773171));
            }
            else
            {
                // L 1257
                dr.GE = 0;
            }
            dr.FE = this.GR(dr.GE, 0.513);
            dr.IE = dr.EE + dr.FE;
            // The first pass runs with ME at 0, and its SF goes to RW; ME is then read, and the
            // second pass recomputes every line from NE down with it.
            dr.ME = 0;
            this.CalculateNetTax(dr);
            this.RW(dr.SF);
            dr.ME = this.IQ(HDD.B(2237), HDD.B(25492));
            this.CalculateNetTax(dr);
            // At 17 or below VW runs; otherwise O.F takes the final SF.
            if (this.EQ() <= 17)
            {
                VW();
            }
            else
            {
                O.F = dr.SF;
            }
            dr.WF = this.FR(dr.RF, dr.FF);
            this.DU();
        }

        /// <summary>
        /// Runs the chain from IE down to SF, each step through FR with the next line: NE, UE, ZE,
        /// CF, FF, EF, with credit lines RF last. It also fills U.C to U.M, which the credit block
        /// reads as LF.
        /// </summary>
        private void CalculateNetTax(XRC row)
        {
            row.NE = this.FR(row.IE, row.ME);
            row.SE = T.GC;
            row.UE = this.FR(row.NE, row.SE);
            // When EQ() is under 18, a positive YE is reported through GF and cleared; any YE is
            // then capped at 2000.
            if (this.EQ() < 18)
            {
                if (row.YE > 0)
                {
                    this.J.GF(SZB.C, TZB.R, HDD.B(1146454), HDD.B(25936));
                    row.YE = 0;
                }
            }
            if (row.YE > 2000)
            {
                row.YE = 2000;
            }
            row.ZE = this.FR(row.UE, row.YE);
            // Runs between ZE and CF: it reads V.ZE and sets V.AF. ApplySecondCarryforward
            // likewise reads V.CF and sets V.XE, just before FF.
            this.ApplyFirstCarryforward();
            row.CF = this.FR(row.ZE, row.AF);
            this.ApplySecondCarryforward();
            row.FF = this.FR(row.CF, row.XE);
            // DF is taken from the GC row when J.FC is set, forced to 0 when J.AC is set, and
            // cleared when HR is false and LQ holds.
            if (this.J.FC)
            {
                row.DF = this.J.PE(this.J.GC, HDD.B(15518), HDD.B(30294));
            }
            if (this.J.AC)
            {
                row.DF = 0;
            }
            if (!this.HR)
            {
                if (this.LQ(row.DF))
                {
                    row.DF = 0;
                }
            }
            row.EF = this.FR(row.FF, row.DF);
            // Non-refundable credits
            double reducedAmount = this.FR(this.L.NB, this.GV + this.U.HF);
            this.U.H = this.FR(this.Q.PB, this.Y.FC + this.Y.ED);
            this.U.I = this.Q.RB + this.Q.TB;
            this.U.J = this.U.H + this.U.I;
            this.U.K = this.Q.QB + this.Q.SB;
            this.U.L = this.FR(this.U.J, this.U.K);
            this.U.C = reducedAmount;
            this.U.D = this.L.K + this.L.IB;
            this.U.E = this.U.C + this.U.D;
            this.U.F = this.R.L + this.R.S;
            this.U.G = this.FR(this.U.E, this.U.F);
            this.U.M = this.U.L + this.U.G;
            // && binds tighter than ||, so the credit is computed when HR is false, or when NQ(DF)
            // and the row check both hold, and in either case only when J.AC is false.
            if ((!this.HR || this.NQ(row.DF) && this.IR(row, HDD.B(25552))) && !this.J.AC)
            {
                // ind p16
                row.GF = 562;
                // Base 562 plus 282 for each of IF and JF, capped at 844: with both present the
                // sum is 1126, so KF is 844.
                if (this.HR)
                {
                    row.IF = 282;
                }
                else
                {
                    row.IF = 0;
                }
                if (this.LQ(row.ZB))
                {
                    row.JF = 282;
                }
                else
                {
                    row.JF = 0;
                }
                row.KF = row.GF + row.IF + row.JF;
                if (row.KF > 844)
                {
                    row.KF = 844;
                }
                row.LF = this.U.M;
                // The threshold MF is 26811 if either add-on is present, else 16022; the part of
                // LF beyond it goes through GR at 0.16 and comes off KF.
                if (this.LQ(row.IF) || this.LQ(row.JF))
                {
                    row.MF = 26811;
                }
                else
                {
                    row.MF = 16022;
                }
                row.NF = this.FR(row.LF, row.MF);
                row.OF = this.GR(row.NF, 0.16);
                row.RF = this.FR(row.KF, row.OF);
            }
            else
            {
                // Zeroes the cells named by the prefix plus 62 to 71 when the credit does not
                // apply.
                for (int line = 62; line <= 71; line++)
                {
                    row[HDD.B(1676) + line] = 0d;
                }
            }
            row.SF = this.FR(row.EF, row.RF);
        }

        private void CalculateAdjustmentCredit()
        {
            // Picks one of two formulas by NQ on R.N and R.P; either way the result goes to V.XD,
            // and the second branch zeroes LD to PD first.
            if (!this.NQ(this.R.N) && this.NQ(this.R.P))
            {
                this.T.LD = this.FR(this.R.N, V.WD);
                this.T.ND = this.GR(V.WD, 0.096);
                this.T.OD = this.GR(this.T.LD, 0.11);
                this.T.PD = this.T.ND + this.T.OD;
                V.XD = this.T.PD;
            }
            else
            {
                this.T.LD = this.T.ND = this.T.OD = this.T.PD = 0;
                this.T.RD = this.R.P * 0.05;
                this.T.MD = this.FR(this.R.N, this.R.P);
                this.T.SD = this.GR(V.WD, 0.096);
                this.T.QD = this.FR(this.T.MD, V.WD);
                this.T.TD = this.GR(this.T.QD, 0.11);
                this.T.UD = this.T.RD + this.T.SD + this.T.TD;
                V.XD = this.T.UD;
            }
        }

        /// <summary>
        /// Does nothing if the row at index K is missing.
        /// </summary>
        private void ApplyFirstCarryforward()
        {
            QRC dr = ((DataTable)KIU.B(this.J.JD)).Rows[this.K] as QRC;
            if (dr == null) return;
            if (this.EQ() < 18)
            {
                if (dr.C > 0)
                {
                    this.J.GF(SZB.C, TZB.R, HDD.B(483), HDD.B(1146459));
                    dr.C = 0;
                }
            }
            // The sum of C and D is capped at 50000 and then limited to V.ZE; for example, C 30000
            // and D 25000 give E 55000 and F 50000, and a ZE of 12000 gives H 12000.
            dr.E = dr.C + dr.D;
            dr.F = dr.E;
            if (dr.F > 50000)
            {
                dr.F = 50000;
            }
            dr.G = V.ZE;
            dr.H = dr.F;
            if (dr.H > dr.G)
            {
                dr.H = dr.G;
            }
            V.AF = dr.H;
            dr.I = dr.E;
            dr.J = dr.H;
            dr.K = this.FR(dr.I, dr.J);
            dr.O = dr.L + dr.M + dr.N;
            dr.P = this.FR(dr.K, dr.O);
        }

        /// <summary>
        /// Same steps as ApplyFirstCarryforward on another table, without the EQ() check, capped by
        /// V.CF and written to V.XE.
        /// </summary>
        private void ApplySecondCarryforward()
        {
            RRC dr = ((DataTable)LIU.B(this.J.JD)).Rows[this.K] as RRC;
            if (dr == null) return;
            dr.E = dr.C + dr.D;
            dr.F = dr.E;
            if (dr.F > 50000)
            {
                dr.F = 50000;
            }
            dr.G = V.CF;
            dr.H = dr.F;
            if (dr.H > dr.G)
            {
                dr.H = dr.G;
            }
            V.XE = dr.H;
            dr.I = dr.E;
            dr.J = dr.H;
            dr.K = this.FR(dr.I, dr.J);
            dr.O = dr.L + dr.M + dr.N;
            dr.P = this.FR(dr.K, dr.O);
        }

        /// <summary>
        /// D is C through GR at 0.15; H, the sum of D, E and F, is written to O.DB.
        /// </summary>
        protected override void EP()
        {
            PRC dr = ((DataTable)MIU.B(this.J.JD)).Rows[this.K] as PRC;
            if (dr == null) return;
            dr.D = this.GR(dr.C, 0.15);
            dr.G = dr.E + dr.F;
            dr.H = dr.D + dr.G;
            O.DB = dr.H;
        }

        #endregion

        #region Nav

        /// <summary>
        /// Two commands recompute through DP, one runs EP, and any other is passed to base.VN.
        /// </summary>
        public override bool VN(string command)
        {
            if (command == HDD.B(25973) || command == HDD.B(25988))
            {
                DP();
                return true;
            }
            if (command == HDD.B(25958))
            {
                this.EP();
                return true;
            }
            return base.VN(command);
        }

        #endregion
    }
}
