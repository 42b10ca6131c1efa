/*
 * Fills the calculation rows for one record index K with fixed amounts, rates and derived results.
 * The constructor loads fixed amounts into the inherited T, YD, ZD and AE structures. LO clears
 * the rows before a run. RP is the main pass: it sets up the SMC row taken from
 * TDD.B(J.KD).Rows[K], splits C across three rate tiers, sums the amount lines, then runs
 * ComputeTaxPayable twice, calling ApplyPrimaryCredit and ApplySecondaryCredit inside it. IO maps
 * incoming string keys to RP, SP or the base handler, and every step reads and writes shared state
 * through V, M, L, Q, T, U and the table rows keyed by J.KD and K.
 */
namespace A
{
    using ZenleRex;
    using ZenleRex.TaxEngine;
    using ZenleRex.TaxEngine.Commons.Attribute.Calculations;
    using ZenleRex.TaxEngine.ModCalculation;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Collections.Specialized;

    public sealed class PBB : PR
    {
        /// <summary>
        /// These four amounts are read only by RP: the first is the base passed to VR for SB, the
        /// second caps ZB, the third is the base for UB, and the fourth caps YB.
        /// </summary>
        private double basicPersonalAmount = 7989.0;
        private double eligibleDependantLimit = 6528.0;
        private double spouseAmountBase = 7181.0;
        private double spouseAmountLimit = 6528.0;

        /// <summary>
        /// Loads fixed amounts and rates into inherited structures that RP and ComputeTaxPayable
        /// read later, so it must finish before any calculation call. A and B go straight to the
        /// base constructor.
        /// </summary>
        public PBB(OBB A, int B) : base(A, B)
        {
            this.O.DB = 0.0;
            this.YD.A = 1150.0;
            this.YD.B = 500.0;
            this.YD.C = 0.0;
            this.YD.D = 0.75;
            this.YD.E = 0.0;
            this.YD.F = 100.0;
            this.YD.G = 0.5;
            this.YD.H = 75.0;
            this.YD.I = 550.0;
            this.YD.J = 0.3333;
            this.YD.K = 300.0;
            this.T.C = 5100.0;
            this.T.E = 27948.0;
            this.T.G = 0.15;
            this.T.K = 7181.0;
            this.T.O = 7989.0;
            this.BE = 2537.0;
            this.T.BB = 14936.0;
            this.CE = 2537.0;
            this.T.HB = 2537.0;
            this.T.JB = 2156.0;
            // RP reads T.MB as the amount added to QC on the SQ() below 18 path and as the flat QC
            // otherwise, with T.NB as that path's ceiling.
            this.T.MB = 5391.0;
            this.T.NB = 7928.0;
            this.T.QB = 5391.0;
            // RP caps AD at T.DC. For example, with L.OB at 70000, 3% gives 2100, so AD becomes
            // 1740.
            this.T.DC = 1740.0;
            this.T.EC = 100000000.0;
            this.ZD.A = 27948.0;
            this.ZD.B = 5100.0;
            // RP caps NC at ZD.C, so an M.CC of 1500 is stored as 1000.
            this.ZD.C = 1000.0;
            this.AE.A = 60.0;
            this.AE.B = 200.0;
            this.AE.C = 5000.0;
            this.O.DB = 0.0;
        }

        /// <summary>
        /// Resets the per-run output fields on V and U before a new calculation. Assigning MO
        /// writes 0 into V.WC through the MO setter.
        /// </summary>
        public override void LO()
        {
            this.V.RE = JDD.B(50566);
            this.V.ZE = 0.0;
            this.V.BF = 0.0;
            this.V.EF = 0.0;
            this.U.AD = 0.0;
            this.U.P = "";
            this.U.Q = "";
            this.U.R = "";
            this.MO = 0.0;
            // The row is cast twice, once to test and once to use it. Clearing and BV run only
            // when row K of the SDD table really is an ANC. A null row or another row type is
            // skipped quietly.
            if ((SDD.B(this.J.KD).Rows[this.K] as ANC) != null)
            {
                ANC anc = SDD.B(this.J.KD).Rows[this.K] as ANC;
                // The chained assignments set all nine listed ANC fields to zero in two
                // statements.
                anc.C = anc.D = anc.E = anc.F = anc.H = anc.I = 0.0;
                anc.G = anc.J = anc.K = 0.0;
                this.BV();
            }
        }

        protected override double CQ
        {
            get
            {
                return this.NEC.F;
            }
        }

        /// <summary>
        /// MO has no storage of its own, and all reads and writes pass through to V.WC.
        /// </summary>
        public override double MO
        {
            get
            {
                return this.V.WC;
            }
            set
            {
                this.V.WC = value;
            }
        }

        public override string ZN
        {
            get
            {
                return JDD.B(423);
            }
        }

        protected override string YN
        {
            get
            {
                return JDD.B(50571);
            }
        }

        /// <summary>
        /// Starts from the base collection and appends up to three messages, one for each failed
        /// comparison between the SMC and XNC rows of index K. The rows are used without null
        /// checks, so both tables must hold an entry at K.
        /// </summary>
        protected override StringCollection TN
        {
            get
            {
                SMC smc = TDD.B(this.J.KD).Rows[this.K] as SMC;
                StringCollection tn = base.TN;
                // Example: with R.N at 5000 and R.P at 1000, an XD of 4500 exceeds 4000 and adds
                // the first message.
                if (smc.XD > (this.R.N - this.R.P))
                {
                    int num = tn.Add(XEC.H(VEC.SL));
                }
                XNC xnc = QED.B(this.J.KD).Rows[this.K] as XNC;
                if (xnc.E > (xnc.C - xnc.F))
                {
                    tn.Add(XEC.H(VEC.TL));
                }
                if (xnc.E > smc.XD)
                {
                    int num2 = tn.Add(XEC.H(VEC.UL));
                }
                return tn;
            }
        }

        protected override double ZO
        {
            get
            {
                return 0.133;
            }
        }

        protected override double AP
        {
            set
            {
                this.V.TD = value;
            }
        }

        /// <summary>
        /// The BP and CP values, 0.11 and 0.05, are the same figures RP passes to VZ when it sets
        /// V.YD.
        /// </summary>
        protected override double BP
        {
            get
            {
                return 0.11;
            }
        }

        protected override double CP
        {
            get
            {
                return 0.05;
            }
        }

        protected override double DP
        {
            get
            {
                return this.V.NE;
            }
        }

        protected override double EP
        {
            get
            {
                return this.V.TF;
            }
        }

        protected override double TP
        {
            get
            {
                return this.V.AG;
            }
        }

        protected override bool VN
        {
            get
            {
                return base.XR(this.V, JDD.B(50598));
            }
        }

        /// <summary>
        /// Sets V.RE to one of two strings depending on A. KO below does exactly the same.
        /// </summary>
        public override void HO(bool A)
        {
            if (A)
            {
                this.V.RE = JDD.B(538);
            }
            else
            {
                this.V.RE = JDD.B(297);
            }
        }

        protected override double VP(int A)
        {
            return this.J.QE(A, JDD.B(17957), JDD.B(862));
        }

        protected override double WP(int A)
        {
            return this.J.QE(A, JDD.B(17957), JDD.B(1415));
        }

        protected override double YP(int A)
        {
            return this.J.QE(A, JDD.B(1160), JDD.B(13801));
        }

        /// <summary>
        /// Sums ten QE lookups for index A: six under one group key and four spread over three
        /// other group keys.
        /// </summary>
        protected override double ZP(int A)
        {
            return (((((((((((this.J.QE(A, JDD.B(17957), JDD.B(820)) + this.J.QE(A, JDD.B(17957), JDD.B(2077))) + this.J.QE(A, JDD.B(17957), JDD.B(1346))) + this.J.QE(A, JDD.B(17957), JDD.B(578))) + this.J.QE(A, JDD.B(17957), JDD.B(50611))) + this.J.QE(A, JDD.B(17957), JDD.B(962))) + this.J.QE(A, JDD.B(4241), JDD.B(15992))) + this.J.QE(A, JDD.B(4241), JDD.B(16007))) + this.J.QE(A, JDD.B(13687), JDD.B(17775))) + this.J.QE(A, JDD.B(3001), JDD.B(14122)))));
        }

        /// <summary>
        /// Adds twelve XQ lookups, for the suffixes 9 through 20 (0x15 is excluded), then adds
        /// V.EC, one more lookup and the M.QB, M.RB and L.M amounts. RP also adds these last items
        /// into FD.
        /// </summary>
        protected override double FQ()
        {
            double num = 0.0;
            for (int i = 9; i < 0x15; i++)
            {
                num += this.XQ(JDD.B(17957), JDD.B(1794) + Convert.ToString(i));
            }
            num += this.V.EC;
            num += this.XQ(JDD.B(3001), JDD.B(14122));
            num += this.M.QB;
            num += this.M.RB;
            return (num + this.L.M);
        }

        public override void KO(bool A)
        {
            if (A)
            {
                this.V.RE = JDD.B(538);
            }
            else
            {
                this.V.RE = JDD.B(297);
            }
        }

        /// <summary>
        /// GQ returns P.BB unless P.BB is larger than V.M. In that case it returns VR applied to
        /// V.SD and the fixed factor.
        /// </summary>
        protected override double GQ
        {
            get
            {
                if (this.P.BB > this.V.M)
                {
                    return this.VR(this.V.SD, 12.987012987012987);
                }
                return this.P.BB;
            }
        }

        /// <summary>
        /// EQ runs first. The rest works on the SMC row for index K and does nothing if that row is
        /// missing. Field order matters: later steps read values set above them, such as SD before
        /// UD, ZB and YB before FD, and JE before ComputeTaxPayable.
        /// </summary>
        protected override void RP()
        {
            this.EQ();
            SMC anc = TDD.B(this.J.KD).Rows[this.K] as SMC;
            if (anc != null)
            {
                // Clears eighteen fields whose names are built from the loop values, with j from 2
                // to 4 and k from 2 to 8 except 5.
                for (int j = 2; j < 5; j++)
                {
                    for (int k = 2; k < 9; k++)
                    {
                        if (k != 5)
                        {
                            anc[JDD.B(1794) + j + JDD.B(13798) + k] = 0.0;
                        }
                    }
                }
                // M and T are the upper limits of the first and second tiers used below. P and W
                // are the fixed amounts added in the second and third tiers.
                anc.M = 31904.0;
                anc.P = 2457.0;
                anc.T = 63807.0;
                anc.W = 6444.0;
                float lV = this.LV;
                anc.SB = this.VR(this.basicPersonalAmount, lV);
                double num3 = 0.0;
                anc.C = this.XQ(JDD.B(1160), JDD.B(13801));
                anc.TB = this.VR(this.XQ(JDD.B(19700), JDD.B(50622)), lV);
                num3 = this.PR(JDD.B(19700), JDD.B(50643));
                // The source amount is capped before VR. For example, 8000 is reduced to 6528,
                // while 5000 passes through unchanged.
                anc.ZB = this.VR((num3 > this.eligibleDependantLimit) ? this.eligibleDependantLimit : num3, lV);
                anc.AC = this.VR(this.PR(JDD.B(19700), JDD.B(50664)), lV);
                anc.OC = this.VR(this.PR(JDD.B(19700), JDD.B(50685)), lV);
                // When SQ() is below 18, a positive lookup gets T.MB added and is capped at T.NB.
                // For example, 1000 gives 6391 and 3000 gives 8391, capped to 7928. Zero or a
                // negative value gives 0. Otherwise QC is T.MB when M.EC is positive.
                if (this.SQ() < 18)
                {
                    num3 = this.XQ(JDD.B(19700), JDD.B(50706));
                    if (num3 > 0.0)
                    {
                        num3 += this.T.MB;
                        anc.QC = (num3 > this.T.NB) ? this.T.NB : num3;
                    }
                    else
                    {
                        anc.QC = 0.0;
                    }
                }
                else if (this.M.EC > 0.0)
                {
                    anc.QC = this.T.MB;
                }
                else
                {
                    anc.QC = 0.0;
                }
                anc.QC = this.VR(anc.QC, lV);
                anc.SC = this.VR(this.XQ(JDD.B(19700), JDD.B(50727)), lV);
                anc.CD = this.XQ(JDD.B(19700), JDD.B(50748));
                anc.KC = this.M.NB;
                anc.LC = this.M.OB;
                anc.MC = this.M.PB;
                anc.NC = this.M.CC;
                if (anc.NC > this.ZD.C)
                {
                    anc.NC = this.ZD.C;
                }
                anc.UC = this.M.GC;
                anc.VC = this.XQ(JDD.B(2256), JDD.B(5763));
                anc.YC = this.VR(this.XQ(JDD.B(842), JDD.B(820)), lV);
                anc.JD = this.XQ(JDD.B(5840), JDD.B(50769));
                anc.LD = this.XQ(JDD.B(5840), JDD.B(50784));
                // Only one tier's fields are filled, and each tier sets SD. Example: a C of 40000
                // falls in the middle tier, so N = 40000 − 31904 = 8096, and SD = VR(8096, 0.125)
                // + 2457. A C of exactly 31904 stays in the first tier.
                if (anc.C <= anc.M)
                {
                    anc.E = anc.C;
                    anc.G = anc.E - anc.F;
                    anc.H = this.VR(anc.G, 0.077);
                    anc.J = anc.H + anc.I;
                    anc.SD = anc.J;
                }
                else if ((anc.C > anc.M) && (anc.C <= anc.T))
                {
                    anc.L = anc.C;
                    anc.N = anc.L - anc.M;
                    anc.O = this.VR(anc.N, 0.125);
                    anc.Q = anc.O + anc.P;
                    anc.SD = anc.Q;
                }
                else
                {
                    anc.S = anc.C;
                    anc.U = anc.S - anc.T;
                    anc.V = this.VR(anc.U, 0.133);
                    anc.X = anc.V + anc.W;
                    anc.SD = anc.X;
                }
                anc.UB = this.VR(this.spouseAmountBase, lV);
                // XB is UB minus Q.PB, floored at zero and then capped at spouseAmountLimit to
                // give YB. YB is passed through VR again when J.BC is set, and forced to zero when
                // KD is false. When WR is false, YB, VB and WB are all zero.
                if (this.WR)
                {
                    anc.VB = this.Q.PB;
                    num3 = anc.UB - anc.VB;
                    num3 = (num3 < 0.0) ? 0.0 : num3;
                    anc.XB = num3;
                    anc.YB = (num3 > this.spouseAmountLimit) ? this.spouseAmountLimit : num3;
                    if (this.J.BC)
                    {
                        anc.YB = this.VR(anc.YB, lV);
                    }
                    if (!this.KD)
                    {
                        anc.YB = 0.0;
                    }
                }
                else
                {
                    anc.YB = anc.VB = anc.WB = 0.0;
                }
                // At most one of YB and ZB survives. ZB is kept, and YB zeroed, only when ZB is
                // strictly larger and M.HB exceeds M.FB. Every other case, ties included, zeroes
                // ZB.
                if ((anc.ZB > anc.YB) && (this.M.HB > this.M.FB))
                {
                    anc.YB = 0.0;
                }
                else
                {
                    anc.ZB = 0.0;
                }
                num3 = this.L.OB * 0.03;
                anc.AD = (num3 < this.T.DC) ? num3 : this.T.DC;
                anc.ZC = this.XQ(JDD.B(4241), JDD.B(50799));
                anc.BD = this.UR(anc.ZC, anc.AD);
                anc.DD = anc.BD + anc.CD;
                // J.UD is forced true around the SZ calls, and the finally block restores its
                // previous value even if SZ throws.
                bool flag = this.J.UD;
                this.J.UD = true;
                try
                {
                    if (!base.XR(anc, JDD.B(50814)) || !this.WR)
                    {
                        // When J.GC is set and VX is false, the second SZ call with 0.0 runs after
                        // the first.
                        this.SZ(anc, this.TZ());
                        if (this.J.GC && !this.VX)
                        {
                            this.SZ(anc, 0.0);
                        }
                    }
                }
                finally
                {
                    this.J.UD = flag;
                }
                // FD totals twenty-two amounts: the row fields set above, M.QB, M.RB, L.M and one
                // direct lookup. ID then applies VR with the first-tier rate.
                num3 = anc.SB;
                num3 += anc.TB;
                num3 += anc.YB;
                num3 += anc.ZB;
                num3 += anc.AC;
                num3 += anc.KC;
                num3 += anc.LC;
                num3 += anc.MC;
                num3 += anc.NC;
                num3 += anc.EC;
                num3 += this.M.QB;
                num3 += this.M.RB;
                num3 += this.L.M;
                num3 += anc.OC;
                num3 += anc.QC;
                num3 += anc.SC;
                num3 += anc.UC;
                num3 += anc.VC;
                num3 += anc.IC;
                num3 += anc.YC;
                num3 += anc.DD;
                num3 += this.XQ(JDD.B(3001), JDD.B(14122));
                anc.FD = num3;
                anc.ID = this.VR(num3, 0.077);
                anc.KD = this.VR(anc.JD, 0.077);
                anc.MD = this.VR(anc.LD, 0.133);
                anc.OD = anc.KD + anc.MD;
                anc.WD = anc.QD = anc.ID + anc.OD;
                anc.UD = anc.SD + anc.TD;
                anc.ZD = this.N.H;
                anc.BE = this.N.I;
                // V.YD gets the result of VZ on the same two figures that BP and CP return.
                this.V.YD = this.VZ(0.11, 0.05);
                anc.AE = this.VR(anc.ZD, 0.513);
                anc.CE = this.VR(anc.BE, 0.513);
                anc.EE = ((anc.WD + anc.YD) + anc.AE) + anc.CE;
                anc.FE = this.UR(anc.UD, anc.EE);
                // HE takes the second lookup only when AR accepts the first lookup, and is zero
                // otherwise. GE is derived from HE in the next step.
                if (this.AR(this.XQ(JDD.B(707), JDD.B(716))))
                {
                    anc.HE = this.XQ(JDD.B(707), JDD.B(46138));
                }
                else
                {
                    anc.HE = 0.0;
                }
                anc.GE = this.VR(anc.HE, 0.513);
                anc.JE = anc.FE + anc.GE;
                // The first ComputeTaxPayable pass runs with NE at zero, and its TF goes to FY. NE
                // is then loaded from a lookup and the whole chain runs again, so the second
                // pass's outputs are the ones that remain in the row.
                anc.NE = 0.0;
                this.ComputeTaxPayable(anc);
                this.FY(anc.TF);
                anc.NE = this.XQ(JDD.B(2355), JDD.B(50833));
                this.ComputeTaxPayable(anc);
                // The SQ() test here (0x11 is 17) uses the same split as the "below 18" checks
                // elsewhere: KY runs on that side, and otherwise O.F takes the final TF.
                if (this.SQ() <= 0x11)
                {
                    this.KY();
                }
                else
                {
                    this.O.F = anc.TF;
                }
                anc.XF = this.UR(anc.SF, anc.GF);
                this.OV();
            }
        }

        /// <summary>
        /// Builds a chain of UR steps from JE down to TF, each step reading the one before it: JE
        /// and NE give OE, OE and T.GC give VE, VE and ZE give AF, AF and BF give DF, DF and YE
        /// give GF, GF and EF give FF, and FF and SF give TF. The two credit methods run between
        /// these steps, so the order of calls must be kept.
        /// </summary>
        private void ComputeTaxPayable(SMC A)
        {
            A.OE = this.UR(A.JE, A.NE);
            A.TE = this.T.GC;
            A.VE = this.UR(A.OE, A.TE);
            // When SQ() is below 18, a positive ZE is cleared and a message is raised through
            // J.HF. Otherwise ZE is capped at 2000, so 2500 becomes 2000.
            if (this.SQ() < 18)
            {
                if (A.ZE > 0.0)
                {
                    this.J.HF(UEC.C, VEC.R, JDD.B(50840), JDD.B(50845));
                    A.ZE = 0.0;
                }
            }
            else if (A.ZE > 2000.0)
            {
                A.ZE = 2000.0;
            }
            A.AF = this.UR(A.VE, A.ZE);
            this.ApplyPrimaryCredit();
            A.DF = this.UR(A.AF, A.BF);
            this.ApplySecondaryCredit();
            A.GF = this.UR(A.DF, A.YE);
            // EF comes from a QE lookup only when J.GC is set. J.BC then forces it to zero, and so
            // does AR accepting EF when WR is false.
            if (this.J.GC)
            {
                A.EF = this.J.QE(this.J.HC, JDD.B(17957), JDD.B(38432));
            }
            if (this.J.BC)
            {
                A.EF = 0.0;
            }
            if (!this.WR && this.AR(A.EF))
            {
                A.EF = 0.0;
            }
            A.FF = this.UR(A.GF, A.EF);
            // The U fields combine Q, Y, L and R amounts into U.M, which becomes MF below. They
            // are refreshed on each pass.
            double num = this.UR(this.L.OB, this.RW + this.U.JF);
            this.U.H = this.UR(this.Q.PB, this.Y.FC + this.Y.GD);
            this.U.I = this.Q.RB + this.Q.TB;
            this.U.J = this.U.H + this.U.I;
            this.U.K = this.Q.QB + this.Q.SB;
            this.U.L = this.UR(this.U.J, this.U.K);
            this.U.C = num;
            this.U.D = this.L.L + this.L.JB;
            this.U.E = this.U.C + this.U.D;
            this.U.F = this.R.L + this.R.S;
            this.U.G = this.UR(this.U.E, this.U.F);
            this.U.M = this.U.L + this.U.G;
            // SF is computed only when WR is false, or when CR accepts EF and the row passes the
            // XR check; in both cases J.BC must be false. Otherwise the ten fields with suffixes
            // 62 through 71 are cleared.
            if ((!this.WR || (this.CR(A.EF) && base.XR(A, JDD.B(50598)))) && !this.J.BC)
            {
                A.HF = 572.0;
                if (this.WR)
                {
                    A.JF = 288.0;
                }
                else
                {
                    A.JF = 0.0;
                }
                if (this.AR(A.ZB))
                {
                    A.KF = 288.0;
                }
                else
                {
                    A.KF = 0.0;
                }
                // 572 plus 288 plus 288 would give 1148, so LF is capped at 860.
                A.LF = (A.HF + A.JF) + A.KF;
                if (A.LF > 860.0)
                {
                    A.LF = 860.0;
                }
                A.MF = this.U.M;
                // The higher threshold, 27348, applies when AR accepts either JF or KF. Otherwise
                // 16343 is used.
                if (this.AR(A.JF) || this.AR(A.KF))
                {
                    A.NF = 27348.0;
                }
                else
                {
                    A.NF = 16343.0;
                }
                A.OF = this.UR(A.MF, A.NF);
                A.PF = this.VR(A.OF, 0.16);
                A.SF = this.UR(A.LF, A.PF);
            }
            else
            {
                for (int i = 0x3e; i <= 0x47; i++)
                {
                    A[JDD.B(1794) + i] = 0.0;
                }
            }
            // TF is built from FF and SF, and with SF cleared it depends only on FF and what UR
            // returns.
            A.TF = this.UR(A.FF, A.SF);
        }

        /// <summary>
        /// Works on the LMC row for index K and does nothing if that row is missing. E is C plus D,
        /// F caps E at 50000, and H is the smaller of F and V.AF. H is written to V.BF. For
        /// example, an E of 60000 with V.AF at 30000 gives H = 30000.
        /// </summary>
        private void ApplyPrimaryCredit()
        {
            LMC anc = HBK.B(this.J.KD).Rows[this.K] as LMC;
            if (anc != null)
            {
                // When SQ() is below 18, C is cleared and a message is raised before E is summed,
                // so E holds D alone.
                if ((this.SQ() < 18) && (anc.C > 0.0))
                {
                    this.J.HF(UEC.C, VEC.R, JDD.B(532), JDD.B(50856));
                    anc.C = 0.0;
                }
                anc.E = anc.C + anc.D;
                anc.F = anc.E;
                if (anc.F > 50000.0)
                {
                    anc.F = 50000.0;
                }
                anc.G = this.V.AF;
                anc.H = anc.F;
                if (anc.H > anc.G)
                {
                    anc.H = anc.G;
                }
                this.V.BF = anc.H;
                anc.I = anc.E;
                anc.J = anc.H;
                anc.K = this.UR(anc.I, anc.J);
                anc.O = (anc.L + anc.M) + anc.N;
                anc.P = this.UR(anc.K, anc.O);
            }
        }

        /// <summary>
        /// Follows the same steps as ApplyPrimaryCredit on the MMC row, without the SQ() check. The
        /// cap is taken against V.DF and the result goes to V.YE.
        /// </summary>
        private void ApplySecondaryCredit()
        {
            MMC anc = IBK.B(this.J.KD).Rows[this.K] as MMC;
            if (anc != null)
            {
                anc.E = anc.C + anc.D;
                anc.F = anc.E;
                if (anc.F > 50000.0)
                {
                    anc.F = 50000.0;
                }
                anc.G = this.V.DF;
                anc.H = anc.F;
                if (anc.H > anc.G)
                {
                    anc.H = anc.G;
                }
                this.V.YE = anc.H;
                anc.I = anc.E;
                anc.J = anc.H;
                anc.K = this.UR(anc.I, anc.J);
                anc.O = (anc.L + anc.M) + anc.N;
                anc.P = this.UR(anc.K, anc.O);
            }
        }

        /// <summary>
        /// On the KMC row for index K, H is VR of C at 0.15 plus E and F. H goes to O.DB, and a
        /// missing row leaves O.DB unchanged.
        /// </summary>
        protected override void SP()
        {
            KMC anc = JBK.B(this.J.KD).Rows[this.K] as KMC;
            if (anc != null)
            {
                anc.D = this.VR(anc.C, 0.15);
                anc.G = anc.E + anc.F;
                anc.H = anc.D + anc.G;
                this.O.DB = anc.H;
            }
        }

        /// <summary>
        /// Either of the first two keys runs RP, the third runs SP, and both return true. Any other
        /// value, including null, goes to base.IO.
        /// </summary>
        public override bool IO(string A)
        {
            string str2;
            if (((str2 = A) != null) && ((str2 == JDD.B(50867)) || (str2 == JDD.B(50882))))
            {
            }
            else
            {
                if (str2 == JDD.B(50897))
                {
                    this.SP();
                    return true;
                }
                return base.IO(A);
            }
            this.RP();
            return true;
        }
    }
}
