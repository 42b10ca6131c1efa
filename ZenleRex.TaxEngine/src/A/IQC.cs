/*
 * A sealed YPC subclass that sets its constants in the constructor, answers rate and field lookups
 * through overridden properties, and fills rows of the ZAB, SAB, RAB and MAB tables for the row
 * that N.KD and O select. GP is the entry point. One key runs UpdateSupplementaryCredit and then
 * QQ. Two other keys may adjust flags through N.IC.AE and then hand off to base.GP. QQ and RQ both
 * call DR, which derives Y.TB from Z.AG, and RQ reads Y.TB only after that call. Results leave the
 * class through S.F or MZ (QQ), S.DB (RQ) and Y.IC (UpdateSupplementaryCredit).
 */
namespace A
{
    public sealed class IQC : YPC
    {
        /// <summary>
        /// Mutable static shared by every IQC instance; QQ passes it through IT with the credit
        /// factor into RABrow.SB.
        /// </summary>
        private static double BasicPersonalAmount = 12211d;
        /// <summary>
        /// Also static; QQ stores it in RABrow.UB raw when N.BC is true, and through IT with the
        /// credit factor otherwise.
        /// </summary>
        private static double SpouseAmount = 12211d;
        /// <summary>
        /// These assignments run after the base constructor, so they replace whatever it left; QQ
        /// later reads X.MB, X.NB, X.DC and GE.C, and GR reads HE.A and HE.B.
        /// </summary>
        public IQC(ZGD A, int B)
            : base(A, B)
        {
            X.C = 9158d;
            X.E = 33884d;
            X.G = 0.15d;
            X.K = 12211d;
            X.O = 10648d;
            this.IE = 4402d;
            X.BB = 19435d;
            this.JE = 4402d;
            X.HB = 4402d;
            X.JB = 2578d;
            X.MB = 12211d;
            X.NB = 16613d;
            X.QB = 12211d;
            X.DC = 2109d;
            X.EC = 100000000d;
            GE.A = 33884d;
            GE.B = 9158d;
            GE.C = 2000d;
            HE.A = 120d;
            HE.B = 400d;
            HE.C = 5000d;
        }

        /// <summary>
        /// Empty override: nothing happens for either value of A.
        /// </summary>
        public override void IP(bool A)
        { }

        /// <summary>
        /// The Z and Y fields are cleared before the row lookup, so they reset even when no ZAB row
        /// exists; KP and GW are reached only when the row is found.
        /// </summary>
        public override void JP()
        {
            Z.NE = 0;
            Z.RE = "";
            Z.BC = 0;
            Y.ZB = 0;
            Y.AD = 0;
            Y.P = "";
            Y.Q = "";
            Y.R = "";
            // O picks this instance's row from the table PJY.B returns for N.KD; the as cast
            // yields null rather than throwing when the row is not a ZAB.
            ZenleRex.TaxEngine.TaxDataRep.ZAB ZABrow = this.PJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;
            if (ZABrow == null)
            {
                return;
            }
            // Chained assignments zero each listed column; other ZAB columns keep their stored
            // values.
            ZABrow.C = ZABrow.D = ZABrow.E = ZABrow.F = 0;
            ZABrow.H = ZABrow.I = 0;
            ZABrow.G = ZABrow.J = ZABrow.K = ZABrow.M = 0;
            // Goes through the KP setter, so this clears Z.WC.
            this.KP = 0d;
            this.GW();
        }

        /// <summary>
        /// Backed directly by Z.WC, so a write to either is seen through the other.
        /// </summary>
        public override double KP
        {
            get
            {
                return Z.WC;
            }
            set
            {
                Z.WC = value;
            }
        }

        public override string XO
        {
            get
            {
                return BID.B(1044481);
            }
        }

        protected override string WO
        {
            get
            {
                return BID.B(1057493);
            }
        }

        /// <summary>
        /// Same 0.115 rate that QQ applies to its top band and to RABrow.LD.
        /// </summary>
        protected override double YP
        {
            get
            {
                return 0.115d;
            }
        }
        /// <summary>
        /// Write-only: values land in Z.TD and cannot be read back through this property.
        /// </summary>
        protected override double ZP
        {
            set
            {
                Z.TD = value;
            }
        }
        /// <summary>
        /// AQ's 0.0551 and BQ's 0.04 are the same pair QQ passes to BBB for RABrow.YD.
        /// </summary>
        protected override double AQ
        {
            get
            {
                return 0.0551d;
            }
        }

        protected override double BQ
        {
            get
            {
                return 0.04d;
            }
        }
        protected override double CQ
        {
            get
            {
                return Z.KE;
            }
        }
        protected override double DQ
        {
            get
            {
                return Z.OE;
            }
        }
        protected override double SQ
        {
            get
            {
                return Z.AG;
            }
        }

        protected override double RP
        {
            get
            {
                return 40.05d;
            }
        }

        /// <summary>
        /// Empty override: nothing happens for either value of A.
        /// </summary>
        public override void FP(bool A)
        { }

        /// <summary>
        /// Appends up to two entries to the collection base.RO returns, so the base entries are
        /// kept.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection RO
        {
            get
            {
                System.Collections.Specialized.StringCollection r = base.RO;
                // The first entry needs both the IS lookup and Z.PC to pass LS.
                if (LS(IS(BID.B(907), BID.B(2739))))
                {
                    if (LS(Z.PC))
                    {
                        r.Add(QPC.H(OPC.RH));
                    }
                }
                // The second entry needs Y.IC to pass LS while none of V.R, V.CB, V.GB, V.IB, V.KB
                // and V.NB does; any one of them passing suppresses it.
                if (LS(Y.IC))
                {
                    if (!LS(V.R))
                    {
                        if (!LS(V.CB))
                        {
                            if (!LS(V.GB))
                            {
                                if (!LS(V.IB))
                                {
                                    if (!LS(V.KB))
                                    {
                                        if (!LS(V.NB))
                                        {
                                            r.Add(QPC.H(OPC.EM));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// Builds a new collection on each call; it holds one entry only when FBB is true and Z.BC
        /// is zero, and is empty otherwise.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection SO
        {
            get
            {
                System.Collections.Specialized.StringCollection r = new System.Collections.Specialized.StringCollection();
                if (FBB)
                {
                    if (Z.BC == 0)
                    {
                        r.Add(QPC.J(OPC.QG, BID.B(56182), BID.B(1057484)));
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// UQ, VQ, XQ and YQ read values for index A through N.QE using fixed key pairs; YQ adds
        /// seven such reads.
        /// </summary>
        protected override double UQ(int A)
        {
            return this.N.QE(A, BID.B(743), BID.B(2726));
        }

        protected override double VQ(int A)
        {
            return this.N.QE(A, BID.B(743), BID.B(2830));
        }

        protected override double XQ(int A)
        {
            return this.N.QE(A, BID.B(2489), BID.B(16180));
        }

        protected override double YQ(int A)
        {
            return this.N.QE(A, BID.B(743), BID.B(2715)) + this.N.QE(A, BID.B(743), BID.B(2778)) + this.N.QE(A, BID.B(743), BID.B(3439)) + this.N.QE(A, BID.B(743), BID.B(2791)) + this.N.QE(A, BID.B(743), BID.B(2856)) + this.N.QE(A, BID.B(1773), BID.B(43222)) + this.N.QE(A, BID.B(943), BID.B(18785));
        }

        /// <summary>
        /// A.M is set before base.AR runs on both paths: from N.QE at index N.HC when B is true,
        /// and zero when B is false.
        /// </summary>
        protected override void AR(ZenleRex.TaxEngine.TaxDataRep.ZAB A, bool B)
        {
            if (B)
            {
                int hC = this.N.HC;
                A.M = this.N.QE(hC, BID.B(743), BID.B(12955));
                base.AR(A, B);
                return;
            }
            A.M = 0d;
            base.AR(A, B);
        }

        protected override double ZQ
        {
            get
            {
                return this.IS(BID.B(907), BID.B(2739));
            }
        }

        /// <summary>
        /// Adds twelve IS lookups whose key suffix runs from 9 to 20 (0x15 is 21, exclusive), then
        /// Z.PC, one more IS value and Q.UB.
        /// </summary>
        protected override double ER()
        {
            double accumtotleasepayment = 0d;
            for (int j = 9; j < 0x15; j++)
            {
                accumtotleasepayment += this.IS(BID.B(743), BID.B(1044585) + System.Convert.ToString(j));
            }
            accumtotleasepayment += Z.PC;
            accumtotleasepayment += this.IS(BID.B(943), BID.B(18785));
            accumtotleasepayment += Q.UB;
            return accumtotleasepayment;
        }

        /// <summary>
        /// When T.BB exceeds Z.M, the result is IT applied to Z.SD with 25; otherwise T.BB is
        /// returned unchanged.
        /// </summary>
        protected override double FR
        {
            get
            {
                if (this.T.BB > Z.M)
                {
                    return this.IT(Z.SD, 25d);
                }
                return this.T.BB;
            }
        }

        /// <summary>
        /// With the constructor's HE.A of 120 and HE.B of 400: A.E of 2 gives F 240, G 40, H 280;
        /// A.I of 1 gives J 400, K 65, L 465. HE is read at call time, so later changes to it
        /// apply.
        /// </summary>
        protected override void GR(ZenleRex.TaxEngine.TaxDataRep.YAB A)
        {
            A.F = A.E * this.HE.A;
            A.G = A.E * 20d;
            A.H = A.F + A.G;
            A.J = A.I * this.HE.B;
            A.K = A.I * 65d;
            A.L = A.J + A.K;
        }

        /// <summary>
        /// Fills one SAB row in capped stages and publishes the total KC to S.DB; if the row is
        /// missing it returns before writing anything.
        /// </summary>
        protected override void RQ()
        {
            ZenleRex.TaxEngine.TaxDataRep.SAB SABrow = this.RJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.SAB;
            if (SABrow == null)
            {
                return;
            }
            SABrow.W = this.P.OB;
            SABrow.X = this.T.H;
            SABrow.Y = this.HT(SABrow.W, SABrow.X);
            // When N.BC is true, Z is zero and BB is derived from Y alone.
            if (!this.N.BC)
            {
                SABrow.Z = this.IS(BID.B(2489), BID.B(55542)) + this.IS(BID.B(2210), BID.B(53532)) * 0.15d;
            }
            else
            {
                SABrow.Z = 0d;
            }
            SABrow.BB = this.HT(SABrow.Y, SABrow.Z);
            SABrow.CB = SABrow.BB;
            // EB is the IT result with 0.02, never above 1200.
            SABrow.EB = this.IT(SABrow.CB, 0.02d);
            if (SABrow.EB > 1200d)
            {
                SABrow.EB = 1200d;
            }
            SABrow.GB = 60000d;
            // The NB part needs KT to pass on the row and N.BC to be false; otherwise FB, JB and
            // NB are all zero, so PB equals EB.
            if (this.KT(SABrow, BID.B(12153)) && !this.N.BC)
            {
                SABrow.FB = SABrow.BB;
                SABrow.JB = this.HT(SABrow.FB, SABrow.GB);
                SABrow.NB = this.IT(SABrow.JB, 0.02d);
                // NB never exceeds 255.12.
                if (SABrow.NB > 255.12d)
                {
                    SABrow.NB = 255.12d;
                }
            }
            else
            {
                SABrow.FB = SABrow.JB = SABrow.NB = 0d;
            }
            SABrow.PB = SABrow.EB + SABrow.NB;
            // DR must run here because it sets Y.TB, which is read into YB a few steps later;
            // moving the call after that read would leave YB with a stale value.
            this.DR();
            SABrow.WB = SABrow.PB;
            SABrow.VB = Z.LE;
            SABrow.XB = this.HT(SABrow.VB, SABrow.WB);
            SABrow.YB = Y.TB;
            // YB is limited to XB.
            if (SABrow.YB > SABrow.XB)
            {
                SABrow.YB = SABrow.XB;
            }
            SABrow.DC = SABrow.XB;
            SABrow.EC = SABrow.YB;
            SABrow.GC = this.HT(SABrow.DC, SABrow.EC);
            // ZB is taken from the row as stored and capped at 30000 in place; HC then takes the
            // smaller of ZB and GC.
            if (SABrow.ZB > 30000d)
            {
                SABrow.ZB = 30000d;
            }
            SABrow.HC = SABrow.ZB;
            if (SABrow.HC > SABrow.GC)
            {
                SABrow.HC = SABrow.GC;
            }
            // IC is read from the row unchanged; KC becomes the value that S.DB receives.
            SABrow.KC = SABrow.IC + SABrow.PB + SABrow.YB + SABrow.HC;
            this.S.DB = SABrow.KC;
        }

        /// <summary>
        /// Fills the RAB row. It clears indexed columns, sets band thresholds and gathers credit
        /// amounts scaled by PW. It then computes band tax and subtracts credits and adjustments.
        /// The result goes to S.F or, for the other CS() case, to MZ.
        /// </summary>
        protected override void QQ()
        {
            // DR runs before the row lookup, so Y.TB is refreshed even when the row is missing.
            this.DR();
            ZenleRex.TaxEngine.TaxDataRep.RAB RABrow = this.QJY.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.RAB;
            if (RABrow == null)
            {
                return;
            }
            // Clears 24 columns: i from 2 to 5 inclusive and l from 2 to 8, skipping 5, with names
            // built by concatenation.
            for (int i = 2; i <= 5; i++)
            {
                for (int l = 2; l < 9; l++)
                {
                    if (l != 5)
                    {
                        RABrow[(BID.B(1044585) + i) + BID.B(1051540) + l] = 0d;
                    }
                }
            }
            double amount = 0d;
            // Thresholds M, T and Z and fixed bases P, W and CB define the bands used below; they
            // are rewritten on every call.
            RABrow.C = this.T.BB;
            RABrow.M = 40721d;
            RABrow.P = 1629d;
            RABrow.T = 81442d;
            RABrow.W = 4479d;
            RABrow.Z = 132406d;
            RABrow.CB = 9066d;
            // PW is read once, so every IT scaling in this pass uses the same factor.
            float taxcreditfactor = this.PW;
            RABrow.SB = this.IT(IQC.BasicPersonalAmount, taxcreditfactor);
            RABrow.TB = this.IT(this.IS(BID.B(914), BID.B(16456)), taxcreditfactor);
            RABrow.ZB = this.IT(this.X.M, taxcreditfactor);
            RABrow.AC = this.IT(this.BT(BID.B(914), BID.B(16658)), taxcreditfactor);
            RABrow.OC = this.IT(this.BT(BID.B(914), BID.B(16927)), taxcreditfactor);
            // When CS() is under 18, QC is an IS amount plus X.MB capped at X.NB, or zero if that
            // amount is not positive. With constructor values, 3000 gives 15211, and the 16613 cap
            // applies only above 4402. Otherwise QC is X.MB when Q.IC is positive, else zero.
            if (this.CS() < 18)
            {
                amount = this.IS(BID.B(914), BID.B(17049));
                if (amount > 0d)
                {
                    amount += this.X.MB;
                    RABrow.QC = ((amount > this.X.NB) ? this.X.NB : amount);
                }
                else
                {
                    RABrow.QC = 0;
                }
            }
            else if (Q.IC > 0d)
            {
                RABrow.QC = this.X.MB;
            }
            else
            {
                RABrow.QC = 0;
            }
            RABrow.QC = this.IT(RABrow.QC, taxcreditfactor);
            RABrow.SC = this.IT(this.BT(BID.B(914), BID.B(17330)), taxcreditfactor);
            RABrow.KC = Q.RB;
            RABrow.LC = Q.SB;
            RABrow.MC = Q.TB;
            RABrow.NC = Q.GC;
            // NC is capped at GE.C, which the constructor sets to 2000.
            if (RABrow.NC > this.GE.C)
            {
                RABrow.NC = this.GE.C;
            }
            RABrow.UC = Q.KC;
            RABrow.VC = this.IS(BID.B(898), BID.B(2765));
            RABrow.YC = this.IT(this.IS(BID.B(907), BID.B(2715)), taxcreditfactor);
            RABrow.JD = this.IS(BID.B(2141), BID.B(53286));
            RABrow.LD = this.IS(BID.B(2141), BID.B(53301));
            if (RABrow.C <= RABrow.M)
            {
                RABrow.E = RABrow.C;
                RABrow.G = RABrow.E - RABrow.F;
                RABrow.H = this.IT(RABrow.G, 0.04d);
                RABrow.J = RABrow.H + RABrow.I;
                RABrow.SD = RABrow.J;
            }
            else
            {
                if (RABrow.C <= RABrow.T && RABrow.C > RABrow.M)
                {
                    RABrow.L = RABrow.C;
                    RABrow.N = RABrow.L - RABrow.M;
                    RABrow.O = this.IT(RABrow.N, 0.07d);
                    RABrow.Q = RABrow.O + RABrow.P;
                    RABrow.SD = RABrow.Q;
                }
                else if (RABrow.C <= RABrow.Z && RABrow.C > RABrow.T)
                {
                    RABrow.S = RABrow.C;
                    RABrow.U = RABrow.S - RABrow.T;
                    RABrow.V = this.IT(RABrow.U, 0.09d);
                    RABrow.X = RABrow.V + RABrow.W;
                    RABrow.SD = RABrow.X;
                }
                else
                {
                    RABrow.Y = RABrow.C;
                    RABrow.AB = RABrow.Y - RABrow.Z;
                    RABrow.BB = this.IT(RABrow.AB, 0.115d);
                    RABrow.DB = RABrow.BB + RABrow.CB;
                    RABrow.SD = RABrow.DB;
                }
            }
            // The credit factor is applied once either way: before HT when N.BC is false, and
            // after HT on WB when it is true.
            bool unprorated = this.N.BC;
            if (!unprorated)
            {
                RABrow.UB = this.IT(IQC.SpouseAmount, taxcreditfactor);
            }
            else
            {
                RABrow.UB = IQC.SpouseAmount;
            }
            // Without JT, YB and VB are zero; with JT, a false OD still forces YB to zero.
            if (this.JT)
            {
                RABrow.VB = this.U.PB;
                RABrow.WB = RABrow.YB = this.HT(RABrow.UB, RABrow.VB);
                if (unprorated)
                {
                    RABrow.YB = this.IT(RABrow.WB, taxcreditfactor);
                }
                if (!OD)
                {
                    RABrow.YB = 0;
                }
            }
            else
            {
                RABrow.YB = RABrow.VB = 0d;
            }
            // Afterwards at least one of ZB and YB is zero. ZB is dropped when it does not exceed
            // YB or when Q.HB is at most Q.FB; otherwise YB is dropped.
            if (RABrow.ZB <= RABrow.YB || Q.HB <= Q.FB)
            {
                RABrow.ZB = 0d;
            }
            else
            {
                RABrow.YB = 0d;
            }
            // AD is the smaller of IT(P.OB, 0.03) and X.DC, which the constructor sets to 2109.
            amount = this.IT(this.P.OB, 0.03d);
            RABrow.AD = ((amount < this.X.DC) ? amount : this.X.DC);
            RABrow.ZC = this.IS(BID.B(1773), BID.B(43599));
            RABrow.BD = this.HT(RABrow.ZC, RABrow.AD);
            RABrow.CD = this.IS(BID.B(914), BID.B(17418));
            RABrow.DD = RABrow.BD + RABrow.CD;
            // When KT(Y, ...) fails, BC resets to zero and becomes eligibleCount only if N.GC is
            // false or P.OB is below U.PB; when it passes, the stored BC is kept. Either way BC is
            // capped at eligibleCount, and PC is 1200 per count, so 2 gives 2400.
            int eligibleCount = this.CBB(false);
            if (!this.KT(Y, BID.B(13985)))
            {
                RABrow.BC = 0;
                if (!this.N.GC || (this.N.GC && this.P.OB < this.U.PB))
                {
                    RABrow.BC = eligibleCount;
                }
            }
            if (RABrow.BC > eligibleCount)
            {
                RABrow.BC = eligibleCount;
            }
            RABrow.PC = RABrow.BC * 1200d;
            // FD adds the credit columns, Q.UB and one IS value; the IC term is read from the row
            // as stored.
            amount = RABrow.SB;
            amount += RABrow.TB;
            amount += RABrow.YB;
            amount += RABrow.ZB;
            amount += RABrow.AC;
            amount += RABrow.PC;
            amount += RABrow.KC;
            amount += RABrow.LC;
            amount += RABrow.MC;
            amount += Q.UB;
            amount += RABrow.NC;
            amount += RABrow.OC;
            amount += RABrow.QC;
            amount += RABrow.SC;
            amount += RABrow.UC;
            amount += RABrow.VC;
            amount += RABrow.IC;
            amount += RABrow.YC;
            amount += RABrow.DD;
            amount += this.IS(BID.B(943), BID.B(18785));
            RABrow.FD = amount;
            // ID and KD scale FD and JD with 0.04, MD scales LD with 0.115, and QD is their total.
            RABrow.ID = this.IT(amount, 0.04d);
            RABrow.KD = this.IT(RABrow.JD, 0.04d);
            RABrow.MD = this.IT(RABrow.LD, 0.115d);
            RABrow.OD = RABrow.KD + RABrow.MD;
            RABrow.QD = RABrow.ID + RABrow.OD;
            // UD adds the row's TD to the band result SD. FE is HT of UD against EE, which
            // combines QD, the BBB result and the 0.45 scalings of R.H and R.I.
            RABrow.UD = RABrow.TD + RABrow.SD;
            RABrow.WD = RABrow.QD;
            RABrow.ZD = this.R.H;
            RABrow.BE = this.R.I;
            RABrow.YD = this.BBB(0.0551d, 0.04d);
            RABrow.AE = this.IT(RABrow.ZD, 0.45d);
            RABrow.CE = this.IT(RABrow.BE, 0.45d);
            RABrow.EE = RABrow.WD + RABrow.YD + RABrow.AE + RABrow.CE;
            RABrow.FE = this.HT(RABrow.UD, RABrow.EE);
            // HE is used only when the first IS lookup passes LS; otherwise it is zero and GE adds
            // nothing.
            if (LS(IS(BID.B(1632), BID.B(38608))))
            {
                RABrow.HE = IS(BID.B(1632), BID.B(38809));
            }
            else
            {
                RABrow.HE = 0d;
            }
            RABrow.GE = IT(RABrow.HE, 0.45d);
            RABrow.JE = RABrow.FE + RABrow.GE;
            // HZ receives JE before KE and NE are applied.
            this.HZ(RABrow.JE);
            RABrow.KE = IS(BID.B(1489), BID.B(35513));
            RABrow.LE = HT(RABrow.JE, RABrow.KE);
            // NE is 537 only when KT passes on the row and N.BC is false.
            if (KT(RABrow, BID.B(13451)) && !N.BC)
            {
                RABrow.NE = 537;
            }
            else
            {
                RABrow.NE = 0;
            }
            RABrow.OE = HT(RABrow.LE, RABrow.NE);
            // OE is stored into S.F only when CS() exceeds 17; otherwise MZ runs instead.
            if (this.CS() > 17)
            {
                this.S.F = RABrow.OE;
            }
            else
            {
                this.MZ();
            }
            SW();
        }

        /// <summary>
        /// Computes two parts, each IT-scaled after adding 0.1 of one column and applying HT. It
        /// sums them, caps the sum by W and by 20000, and publishes it to Y.IC. It returns without
        /// touching Y.IC when the row is missing.
        /// </summary>
        private void UpdateSupplementaryCredit()
        {
            ZenleRex.TaxEngine.TaxDataRep.MAB MABrow = this.DIZ.B(this.N.KD).Rows[this.O] as ZenleRex.TaxEngine.TaxDataRep.MAB;
            if (MABrow == null)
            {
                return;
            }
            MABrow.H = this.IT(MABrow.G, 0.1d);
            MABrow.I = MABrow.F + MABrow.H;
            MABrow.K = this.HT(MABrow.I, MABrow.J);
            MABrow.L = this.IT(MABrow.K, 0.3d);
            MABrow.O = this.IT(MABrow.N, 0.1d);
            MABrow.P = MABrow.M + MABrow.O;
            MABrow.R = this.HT(MABrow.P, MABrow.Q);
            MABrow.S = this.IT(MABrow.R, 0.5d);
            MABrow.T = MABrow.L;
            MABrow.U = MABrow.S;
            MABrow.V = MABrow.T + MABrow.U;
            MABrow.X = MABrow.V;
            // X is limited to the row's W.
            if (MABrow.X > MABrow.W)
            {
                MABrow.X = MABrow.W;
            }
            // Y copies X only when KT fails; when KT passes, the stored Y is kept but is still
            // capped at 20000 before reaching Y.IC.
            if (!this.KT(MABrow, BID.B(11442)))
            {
                MABrow.Y = MABrow.X;
            }
            if (MABrow.Y > 20000d)
            {
                MABrow.Y = 20000d;
            }
            Y.IC = MABrow.Y;
        }

        /// <summary>
        /// After base.DR, Y.TB depends on Z.AG. Up to 100 it equals Z.AG; above 900 it is 500; in
        /// between it is 100 plus half the excess over 100. For example, 500 gives 400, then 200,
        /// then Y.TB 300. At 900 the middle formula also gives 500, so the ranges meet without a
        /// jump.
        /// </summary>
        protected override void DR()
        {
            base.DR();
            if (Z.AG <= 100d)
            {
                Y.TB = Z.AG;
                return;
            }
            if (Z.AG > 900d)
            {
                Y.TB = 500d;
                return;
            }
            X.TC = Z.AG;
            X.UC = 100d;
            X.VC = X.TC - X.UC;
            X.WC = X.VC * 0.5d;
            X.XC = 100d;
            Y.TB = X.YC = X.WC + X.XC;
        }

        /// <summary>
        /// One key runs UpdateSupplementaryCredit, then QQ, and returns true. Two other keys may
        /// adjust flags and then call base.GP with a fixed key rather than A. Anything else goes to
        /// base.GP(A). Parameter C is not read.
        /// </summary>
        public override bool GP(string A, string B, int C)
        {
            if (A == BID.B(682))
            {
                this.UpdateSupplementaryCredit();
                this.QQ();
                return true;
            }
            else if (A == BID.B(0x2F0) || A == BID.B(0x1E1))
            {
                // The flag work happens only when N.GC is true and B matches the key.
                if (this.N.GC)
                {
                    if (B.Equals(BID.B(13985)))
                    {
                        // N.UD is held true across the AE writes and then restored, so its value
                        // outside this block is unchanged.
                        bool uD = this.N.UD;
                        this.N.UD = true;
                        if (this.KT(Y, BID.B(13985)))
                        {
                            this.N.IC.AE(BID.B(752), BID.B(13985), BID.B(1044486));
                            // Z.BC is zeroed when KT passes; SO checks the same field.
                            if (Z.BC != 0)
                            {
                                Z.BC = 0;
                            }
                            this.N.IC.AE(BID.B(743), BID.B(12830), 0);
                        }
                        else
                        {
                            this.N.IC.AE(BID.B(752), BID.B(13985), BID.B(1044132));
                        }
                        this.N.UD = uD;
                    }
                }
                return base.GP(BID.B(743));
            }
            else
            {
                return base.GP(A);
            }
        }
    }
}
