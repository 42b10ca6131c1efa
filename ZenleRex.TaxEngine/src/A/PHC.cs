/*
 * Computes one row of a bracket-based calculation and its follow-on totals for the row at index K,
 * on top of the DS base class. The constructor loads fixed constants into XD, T, YD and ZD. BN
 * then fills an XXB row from tiered brackets on Income9 CurrentYearInc, capped amounts and
 * credits, and ends by calling CN and AS. CN fills a YXB row, calling ComputeDependantAmounts on
 * the way, and writes its total to Calculation1 TotalPayableA1. ZL routes change keys to BN or CN,
 * and the overridden members expose fixed rates, form names and values held in V.
 */
namespace A
{
    using System;
    using System.Collections.Specialized;
    using static ZenleRex.TaxEngine.TaxDataRep;

    public sealed class PHC : DS
    {
        /// <summary>
        /// Static and writable; BN passes it through BP with XR into row.SB.
        /// </summary>
        private static double BasicAmount = 9373.0;
        /// <summary>
        /// Upper bound for row.ZB, applied before BP scales it by XR.
        /// </summary>
        private static double EligibleDependantLimit = 8026.0;
        /// <summary>
        /// Upper bound for row.YB: a value of 9000 from AP is cut to 8026 before BP.
        /// </summary>
        private static double SpouseAmountLimit = 8026.0;
        /// <summary>
        /// Copied into row.UB, the first operand of AP when YB is derived.
        /// </summary>
        private static double SpouseAmount = 8829.0;

        /// <summary>
        /// A and B are passed only to the base constructor, and none of the values below depend on
        /// them.
        /// </summary>
        public PHC(ZS A, int B) : base(A, B)
        {
            XD.A = 1150.0;
            XD.B =  500.0;
            XD.C = 0.0;
            XD.D = 0.75;
            XD.E = 0.0;
            XD.F =  100.0;
            XD.G = 0.5;
            XD.H =  75.0;
            XD.I =  550.0;
            XD.J = 0.3333;
            XD.K =  300.0;
            T.C = 4203.0;
            T.E = 31288.0;
            T.G = 0.15;
            T.K = 8829.0;
            T.O = 10634.0;
            this.AE = 4101.0;
            T.BB = 17982.0;
            this.BE = 4101.0;
            T.HB = 4101.0;
            T.JB = 2381.0;
            T.MB = 7030.0;
            T.NB = 11131.0;
            T.QB = 7030.0;
            T.DC = 1949.0;
            T.EC = 10000.0;
            YD.A = 31288.0;
            YD.B = 4203.0;
            YD.C = 1000.0;
            ZD.A = 60.0;
            ZD.B = 200.0;
            ZD.C = 5000.0;
        }

        /// <summary>
        /// Does nothing when the XXB table has no XXB row at index K. Otherwise it fills the row in
        /// a fixed order: bracket amount PD, spouse or dependant amounts, capped values, the CD
        /// total and its foreign parts, the balance CE, then credits twice, and finally CN and AS.
        /// Later steps read fields that earlier steps set.
        /// </summary>
        protected override void BN()
        {
            double d = 0.0;
            XXB row = XIC.B(J.DD).Rows[this.K] as XXB;
            if (row != null)
            {
                string[] strArray = new string[] {
                    "2",
                    "3",
                    "4",
                    "5",
                    "6"
                };
                string[] strArray2 = new string[] {
                    "2",
                    "3",
                    "4",
                    "6",
                    "7",
                    "8"
                };
                // Clears the 30 cells named Income2_2 through Income6_8 before the brackets are
                // computed. There are five prefixes and six suffixes, with no suffix 5.
                foreach (string str in strArray)
                {
                    foreach (string str2 in strArray2)
                    {
                        row["Income" + str + "_" + str2] =  0.0;
                    }
                }
                // Bracket boundaries M, T, Z and GB, and base amounts P, W, CB and JB added to the
                // part above each boundary. The chain below picks exactly one bracket.
                row.M = 35716.0;
                row.T = 71433.0;
                row.Z = 82014.0;
                row.GB = 99588.0;
                row.P = 1807.0;
                row.W = 4557.0;
                row.CB = 5668.0;
                row.JB = 7828.0;
                double xr = this.XR;
                row.SB = BP(BasicAmount, xr);
                row.C = EO("Income9", "CurrentYearInc");
                // For C = 50000, the value is above 35716 and at most 71433, so the second branch
                // runs: N = 14284, Q = BP(14284, 0.077) + 1807, and PD takes Q. Values above 99588
                // fall to the last branch. Only the fields of the chosen branch are set.
                if (row.C <= row.M)
                {
                    row.E = row.C;
                    row.G = row.E - row.F;
                    row.H = BP(row.G, 0.0506);
                    row.J = row.H + row.I;
                    row.PD = row.J;
                }
                else if ((row.C > row.M) && (row.C <= row.T))
                {
                    row.L = row.C;
                    row.N = row.L - row.M;
                    row.O = BP(row.N, 0.077);
                    row.Q = row.O + row.P;
                    row.PD = row.Q;
                }
                else if ((row.C > row.T) && (row.C <= row.Z))
                {
                    row.S = row.C;
                    row.U = row.S - row.T;
                    row.V = BP(row.U, 0.105);
                    row.X = row.V + row.W;
                    row.PD = row.X;
                }
                else if ((row.C > row.Z) && (row.C <= row.GB))
                {
                    row.Y = row.C;
                    row.AB = row.Y - row.Z;
                    row.BB = BP(row.AB, 0.1229);
                    row.DB = row.BB + row.CB;
                    row.PD = row.DB;
                }
                else
                {
                    row.FB = row.C;
                    row.HB = row.FB - row.GB;
                    row.IB = BP(row.HB, 0.147);
                    row.KB = row.IB + row.JB;
                    row.PD = row.KB;
                }
                row.TB = BP(T.I, xr);
                row.UB = SpouseAmount;
                // When CP is false, both VB and YB are zeroed. When CP holds but OD does not, YB
                // is still zeroed after being computed, while VB keeps its value.
                if (CP)
                {
                    row.VB = EO("Calculation2", "TotalOtherA4");
                    d = AP(row.UB, row.VB);
                    row.YB = (d > SpouseAmountLimit) ? SpouseAmountLimit : d;
                    row.YB = BP(row.YB, xr);
                    if (!OD)
                    {
                        row.YB =  0.0;
                    }
                }
                else
                {
                    row.YB =  0.0;
                    row.VB =  0.0;
                }
                d = T.M;
                row.ZB = (d > EligibleDependantLimit) ? EligibleDependantLimit : d;
                row.ZB = BP(row.ZB, xr);
                // Keeps at most one of ZB and YB. ZB survives only if it exceeds YB and M.HB
                // exceeds M.FB, and then YB is zeroed. In every other case ZB is zeroed.
                if ((row.ZB > row.YB) && (this.M.HB > this.M.FB))
                {
                    row.YB = 0.0;
                }
                else
                {
                    row.ZB =  0.0;
                }
                row.AC = BP(T.S, xr);
                row.EC = this.M.YB;
                row.HC = EO("Rebate4", "DisabledPercent");
                row.IC = EO("Rebate4", "CareNoTaken");
                row.JC = EO("Rebate4", "DisabledFamily");
                row.KC = EO("Rebate4", "DisabledPri");
                // KC is capped at YD.C, which the constructor sets to 1000.
                if (row.KC > YD.C)
                {
                    row.KC = YD.C;
                }
                row.LC = BP(T.FB, xr);
                // Below 18, NC comes from YoungChildBorn: a positive value gets T.MB (7030) added
                // and is capped at T.NB (11131), so 5000 becomes 12030 and then 11131. From 18 up,
                // NC is T.MB only when M.BC is positive.
                if (this.AO() < 0x12)
                {
                    d = EO("Rebate5", "YoungChildBorn");
                    if (d > 0.0)
                    {
                        d += T.MB;
                        row.NC = (d > T.NB) ? T.NB : d;
                    }
                    else
                    {
                        row.NC =  0.0;
                    }
                }
                else if (this.M.BC > 0.0)
                {
                    row.NC = T.MB;
                }
                else
                {
                    row.NC =  0.0;
                }
                row.NC = BP(row.NC, xr);
                row.PC = BP(T.YB, xr);
                row.RC = EO("Rebate4", "DisabledSelf");
                row.SC = EO("PersonalInfo", "SpouseStatus");
                row.VC = BP(EO("Income2", "TotalExceptOwnA4"), xr);
                row.WC = EO("Rebate4", "TotalFeesDonation");
                // Three percent of PersonalReliefA4, capped at T.DC (1949). An input of 50000
                // gives 1500, while 80000 gives 2400, which is cut to 1949.
                d = EO("Calculation2", "PersonalReliefA4") * 0.03;
                row.XC = (d > T.DC) ? T.DC : d;
                row.YC = AP(row.WC, row.XC);
                row.ZC = T.CC;
                row.AD = row.YC + row.ZC;
                d = 0.0;
                // Sums the sixteen cells Income9 to Income24 (0x18 is 24), reading each cell by
                // name.
                for (int i = 9; i <= 0x18; i++)
                {
                    d += Convert.ToDouble(row["Income" + i]);
                }
                d += row.AD;
                d += row.EC;
                d += EO("Income11", "TotalMonthlyDividend");
                row.CD = d;
                row.FD = BP(row.CD, 0.0506);
                row.GD = EO("Income12", "TotalIncomeForeign");
                row.HD = BP(row.GD, 0.0506);
                row.ID = EO("Income12", "IncomeForeignTax");
                row.JD = BP(row.ID, 0.147);
                row.LD = row.HD + row.JD;
                row.ND = row.FD + row.LD;
                row.RD = row.PD + row.QD;
                row.TD = row.ND;
                row.VD = DW(0.11, 0.042);
                row.WD = this.N.I;
                row.ZD = BP(row.WD, 0.337);
                // RF is PD less TD and VD. XD is RF's share of NF in proportion to SF, and stays
                // zero when SF is zero or negative, so the division is never made.
                row.RF = (row.PD - row.TD) - row.VD;
                row.SF = (this.M.D - this.M.GD) - this.N.G;
                row.NF = this.N.H;
                double num7 = row.SF;
                if (num7 > 0.0)
                {
                    row.XD = (row.RF / num7) * row.NF;
                }
                else
                {
                    row.XD =  0.0;
                }
                row.BE = ((row.TD + row.VD) + row.XD) + row.ZD;
                // CE is RD less BE, floored at zero, so a BE larger than RD gives 0 rather than a
                // negative balance.
                d = row.RD - row.BE;
                row.CE = (d > 0.0) ? d : 0.0;
                if (HO(EO("Income3", "OtherTechExpenditure")))
                {
                    row.EE = AP(EO("Income3", "EligibleExpenditure"), EO("Income3", "OtherExpensesA"));
                }
                else
                {
                    row.EE =  0.0;
                }
                row.DE = BP(row.EE, 0.337);
                row.GE = row.CE + row.DE;
                // ComputeCredits runs twice. The first run has HE at zero, so OU receives a QF
                // that excludes TotalReimburUtilities. The second run follows loading HE, so the
                // row keeps the full result.
                row.HE =  0.0;
                this.ComputeCredits(row);
                this.OU(row.QF);
                row.HE = EO("Rebate", "TotalReimburUtilities");
                this.ComputeCredits(row);
                // O.F takes QF directly only when AO exceeds 17; otherwise UU is called instead.
                if (this.AO() <= 0x11)
                {
                    this.UU();
                }
                else
                {
                    this.O.F = row.QF;
                }
                this.CN();
                this.AS();
            }
        }

        /// <summary>
        /// True when any of the three FO lookups on U returns a non-empty result, or when Y.AB
        /// equals 1. CN then zeroes H through L.
        /// </summary>
        private bool IsExempt
        {
            get
            {
                return (FO(this.U, NIC.B(506)).Length != 0)
                    || (FO(this.U, NIC.B(517)).Length != 0)
                    || (FO(this.U, NIC.B(528)).Length != 0)
                    || (Y.AB == 1);
            }
        }

        /// <summary>
        /// Does nothing without a YXB row at K. Otherwise it builds the row total DC from MB, TB,
        /// VB and ZB and writes it out. It also writes RegisteredDetails, which OL reads.
        /// </summary>
        protected override void CN()
        {
            YXB row = YIC.B(J.DD).Rows[this.K] as YXB;
            if (row != null)
            {
                row.W = AP(L.MB, this.ET);
                double num = AP(L.MB, this.ET);
                bool zeroed = false;
                if (!this.IsExempt)
                {
                    // H to L are computed only when U is not exempt and Y.AB is 0. Otherwise they
                    // are zeroed and zeroed is set, which later forces CB to 15000 and FB to 0.
                    if (Y.AB == 0)
                    {
                        row.H = AP(Q.MB, Y.YB);
                        row.I = Q.OB + Q.QB;
                        row.J = row.H + row.I;
                        row.K = Q.NB + Q.PB;
                        row.L = AP(row.J, row.K);
                    }
                    else
                    {
                        zeroed = true;
                        row.H = 0.0;
                        row.I = 0.0;
                        row.J = 0.0;
                        row.K = 0.0;
                        row.L = 0.0;
                    }
                }
                else
                {
                    zeroed = true;
                    row.H = 0.0;
                    row.I = 0.0;
                    row.J = 0.0;
                    row.K = 0.0;
                    row.L = 0.0;
                }
                row.C = num;
                row.D = L.K + L.IB;
                row.E = row.C + row.D;
                row.F = R.K + R.Q;
                row.G = AP(row.E, row.F);
                row.BB = row.L + row.G;
                // CB is 18000 with FB 75 only when CP holds and the H to L block was not zeroed;
                // otherwise CB is 15000 and FB is 0.
                if (CP && !zeroed)
                {
                    row.CB = 18000.0;
                    row.FB =  75.0;
                }
                else
                {
                    row.FB =  0.0;
                    row.CB = 15000.0;
                }
                row.DB = AP(row.BB, row.CB);
                // Any exception inside this block zeroes FB, EB and JB, which makes GB and MB zero
                // as well.
                try
                {
                    if (J.UB || J.WB)
                    {
                        // Under UB or WB, an O flag of "X" on a row where DG is false is cleared,
                        // and J.WE is called once for each flag that is set. YL never sets O to
                        // "X" while either flag is set.
                        if (!row.DG() && row.O.Equals("X"))
                        {
                            row.O = "";
                            if (J.UB)
                            {
                                J.WE(global::A.QR.C, RR.FI, "FormsPHCPA20HGrid", "PA20H");
                            }
                            if (J.WB)
                            {
                                J.WE(global::A.QR.C, RR.GI, "FormsPHCPA20HGrid", "PA20H");
                            }
                        }
                    }
                    if (J.AC && !row.DG() && row.O.Equals("X"))
                    {
                        J.CC.TD("PULK01Grid_2", "AnnualDepreciationPA20H", 0, "");
                    }
                    // EB and JB are set only when the flag test passes and AO is at least 19 or CP
                    // holds. Otherwise FB, EB and JB are all zeroed, overriding the FB set above.
                    if ((((row.DG() && !row.BG()) && row.N.Equals("X")) || (!row.DG() && row.O.Equals("X"))) && ((this.AO() >= 19) || CP))
                    {
                        row.EB =  75.0;
                        row.JB = row.DB * 0.02;
                    }
                    else
                    {
                        row.FB =  0.0;
                        row.EB =  0.0;
                        row.JB =  0.0;
                    }
                }
                catch (Exception)
                {
                    row.FB = 0.0;
                    row.EB = 0.0;
                    row.JB = 0.0;
                }
                row.GB = row.EB + row.FB;
                // MB is GB less JB, floored at zero. With DB 5000, JB is 100, so EB 75 plus FB 75
                // gives GB 150 and MB 50.
                double d = row.GB - row.JB;
                row.MB = (d > 0.0) ? d : 0.0;
                row.TB = (row.NB + row.PB) + row.QB;
                // TB is the sum of NB, PB and QB, capped at 60000.
                if (row.TB > 60000.0)
                {
                    row.TB =  60000.0;
                }
                this.ComputeDependantAmounts();
                // The three PartATaxSchedulePA20H values are summed into YB and written back as
                // RegisteredDetails, the value that OL checks with HO.
                row.YB = (EO("PartATaxSchedulePA20H", "LastPaymentPH") + EO("PartATaxSchedulePA20H", "ESOPPH")) + EO("PartATaxSchedulePA20H", "STOCKOPTSPH");
                ZO("PartATaxSchedulePA20H", "RegisteredDetails", row.YB);
                row.ZB = row.XB + row.YB;
                row.DC = ((row.MB + row.TB) + row.VB) + row.ZB;
                ZO("Calculation1", "TotalPayableA1", row.DC);
            }
        }

        /// <summary>
        /// Resets V.KF, V.LF, the U amounts and strings, and DM, which writes V.TC. The FYB fields
        /// are zeroed, and QR runs, only when an FYB row exists at K.
        /// </summary>
        public override void CM()
        {
            V.KF = 0.0;
            V.LF = 0.0;
            U.NB = 0.0;
            U.PB = 0.0;
            U.QB = 0.0;
            U.VB = 0.0;
            U.WB = 0.0;
            U.AD = 0.0;
            U.P = "";
            U.Q = "";
            U.R = "";
            this.DM =  0.0;

            FYB y = WIC.B(J.DD).Rows[this.K] as FYB;
            if (y != null)
            {
                y.C = y.D = y.E = y.F = y.H = y.I = 0.0;
                y.G = y.J = y.K = 0.0;
                this.QR();
            }
        }

        /// <summary>
        /// Chains AP steps from GE and HE down to QF. The YE part applies only while L.MB is below
        /// 29441 and is zero otherwise. MF is KF plus LF, capped at 2000. ComputeLimitedCredit runs
        /// before the last step, which uses A.PF.
        /// </summary>
        private void ComputeCredits(XXB A)
        {
            A.IE = AP(A.GE, A.HE);
            A.SE = BP(17285.0, this.XR);
            if (L.MB < 29441.0)
            {
                A.NE = BP(389, this.XR);
                A.QE = L.MB;
                A.UE = AP(A.QE, A.SE);
                A.XE = BP(A.UE, 0.032);
                A.YE = AP(A.NE, A.XE);
            }
            else
            {
                A.NE =  0.0;
                A.QE =  0.0;
                A.UE =  0.0;
                A.XE =  0.0;
                A.YE =  0.0;
            }
            A.BF = N.O * 0.5;
            A.AF = AP(A.IE, A.YE);
            A.CF = AP(A.AF, A.BF);
            A.IF = T.GC;
            A.JF = AP(A.CF, A.IF);
            A.MF = A.KF + A.LF;
            if (A.MF > 2000.0)
            {
                A.MF =  2000.0;
            }
            A.OF = AP(A.JF, A.MF);
            this.ComputeLimitedCredit();
            A.QF = AP(A.OF, A.PF);
        }

        /// <summary>
        /// Each flag that DP reports yields a fixed amount: 1000 per dependant check, 2000 for
        /// preschool and 2500 per school check. OKUCheck1 adds a further 500, 500, 1000, 1250 or
        /// 1250 only for items HO accepts. With Dependant1Check and SchoolCheck1 set and no
        /// OKUCheck1, G is 1000, R is 2500, V is 0 and CB is 3500, which is copied to U.XB.
        /// </summary>
        private void ComputeDependantAmounts()
        {
            JWB row = ZCU.B(J.DD).Rows[this.K] as JWB;
            if (row != null)
            {
                if (DP(row, "Dependant1Check"))
                {
                    row.C = 1000;
                }
                else
                {
                    row.C =  0.0;
                }
                if (DP(row, "Dependant2Check"))
                {
                    row.E = 1000.0;
                }
                else
                {
                    row.E =  0.0;
                }
                row.G = row.C + row.E;
                if (DP(row, "PreschoolCheck1"))
                {
                    row.I = 2000.0;
                }
                else
                {
                    row.I =  0.0;
                }
                if (DP(row, "SchoolCheck1"))
                {
                    row.K = 2500.0;
                }
                else
                {
                    row.K =  0.0;
                }
                if (DP(row, "SchoolCheck2"))
                {
                    row.M = 2500.0;
                }
                else
                {
                    row.M =  0.0;
                }
                row.N = row.K + row.M;
                row.R = row.I + row.N;
                bool flag = DP(row, "OKUCheck1");
                if (flag && HO(row.C))
                {
                    row.S =  500.0;
                }
                else
                {
                    row.S =  0.0;
                }
                if (flag)
                {
                    if (HO(row.E))
                    {
                        row.T =  500.0;
                    }
                    else
                    {
                        row.T =  0.0;
                    }
                }
                else
                {
                    row.T =  0.0;
                }
                if (flag)
                {
                    if (HO(row.I))
                    {
                        row.U = 1000.0;
                    }
                    else
                    {
                        row.U =  0.0;
                    }
                }
                else
                {
                    row.U =  0.0;
                }
                if (flag)
                {
                    if (HO(row.K))
                    {
                        row.W = 1250.0;
                    }
                    else
                    {
                        row.W =  0.0;
                    }
                }
                else
                {
                    row.W =  0.0;
                }
                if (flag)
                {
                    if (HO(row.M))
                    {
                        row.X = 1250.0;
                    }
                    else
                    {
                        row.X =  0.0;
                    }
                }
                else
                {
                    row.X =  0.0;
                }
                row.V = (((row.S + row.T) + row.U) + row.W) + row.X;
                row.Z = row.G;
                row.AB = row.R;
                row.BB = row.V;
                row.CB = (row.Z + row.AB) + row.BB;
                U.XB = row.CB;
            }
        }

        /// <summary>
        /// D is 20 percent of C. G, which is D plus F, is capped at V.OF, and the result is stored
        /// in V.PF and J. M is AP of G and J, and R is AP of M and Q.
        /// </summary>
        private void ComputeLimitedCredit()
        {
            EZB row = ADU.B(J.DD).Rows[this.K] as EZB;
            if (row != null)
            {
                row.D = row.C * 0.2;
                row.E = row.D;
                row.G = row.E + row.F;
                row.H = V.OF;
                row.I = row.G;
                if (row.I > row.H)
                {
                    row.I = row.H;
                }
                row.J = row.I;
                V.PF = row.J;
                row.K = row.G;
                row.L = row.J;
                row.M = AP(row.K, row.L);
                row.Q = row.O + row.P;
                // When J.CD is false and O plus P exceed what remains, N, O, P and Q are all
                // zeroed instead of being partially allowed, so R stays at M.
                if (!J.CD && (row.Q > row.M))
                {
                    row.N = row.O = row.P = row.Q = 0.0;
                }
                row.R = AP(row.M, row.Q);
            }
        }

        /// <summary>
        /// DM reads and writes V.TC, so assigning DM in CM clears V.TC.
        /// </summary>
        public override double DM
        {
            get
            {
                return V.TC;
            }
            set
            {
                V.TC = value;
            }
        }

        protected override double DN
        {
            get
            {
                return V.XF;
            }
        }

        /// <summary>
        /// FN, GN and IN each read one fixed cell for index A through J.IE.
        /// </summary>
        protected override double FN(int A)
        {
            return J.IE(A, "Calculation2", "TaxComputationA4");
        }

        protected override double GN(int A)
        {
            return J.IE(A, "Calculation2", "PersonalReliefA4");
        }

        protected override double IN(int A)
        {
            return J.IE(A, "Income9", "CurrentYearInc");
        }

        /// <summary>
        /// Adds six Calculation2 values for index A and the Income11 dividend total, all read
        /// through J.IE.
        /// </summary>
        protected override double JN(int A)
        {
            return (((((J.IE(A, "Calculation2", "TotalExceptOwnA4") + J.IE(A, "Calculation2", "SpouseReliefA4")) + J.IE(A, "Calculation2", "DependentReliefA4")) + J.IE(A, "Calculation2", "DisabledReliefA4")) + J.IE(A, "Calculation2", "ReliefResrchDevlpA4")) + J.IE(A, "Calculation2", "PopulationReliefA4")) + J.IE(A, "Income11", "TotalMonthlyDividend");
        }

        protected override double MN
        {
            get
            {
                return global::A.CT.E;
            }
        }

        protected override double OM
        {
            get
            {
                return 0.147;
            }
        }

        /// <summary>
        /// Extends the base list with one TR.H message when HO accepts the RegisteredDetails value
        /// written by CN and TO is false.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection OL
        {
            get
            {
                System.Collections.Specialized.StringCollection nsc = base.OL;
                if (this.HO(this.EO("PartATaxSchedulePA20H", "RegisteredDetails")) && !this.TO)
                {
                    nsc.Add(TR.H(RR.GJ));
                }
                return nsc;
            }
        }


        protected override double PM
        {
            set
            {
                V.QD = value;
            }
        }

        /// <summary>
        /// Sums the twelve values Calculation2 Income9 through Income20, then adds
        /// ReliefResrchDevlpA4 and Income11 TotalMonthlyDividend.
        /// </summary>
        protected override double PN()
        {
            double num2 = 0.0;
            for (int i = 9; i <= 20; i++)
            {
                num2 += this.EO("Calculation2", "Income" + Convert.ToString(i));
            }
            num2 += this.EO("Calculation2", "ReliefResrchDevlpA4");
            return (num2 + this.EO("Income11", "TotalMonthlyDividend"));
        }

        protected override bool QL
        {
            get
            {
                return this.DP(this.U, "AnnualDepreciationPA20H");
            }
        }

        protected override double QM
        {
            get
            {
                return 0.11;
            }
        }

        protected override double QN
        {
            get
            {
                return this.BP(V.PD, 19.76284584980237);
            }
        }

        protected override double RM
        {
            get
            {
                return 0.042;
            }
        }

        protected override string RL
        {
            get
            {
                return "PartAPA20H";
            }
        }

        protected override double SM
        {
            get
            {
                return V.HE;
            }
        }

        protected override double TM
        {
            get
            {
                return V.QF;
            }
        }

        public override string SL
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// "CP12" reruns ComputeLimitedCredit and then BN. "PartATaxSchedulePA20H" and "Control12"
        /// rerun CN only. A null or any other key goes to the base. True is returned for the three
        /// keys handled here.
        /// </summary>
        public override bool ZL(string A)
        {
            string key;
            if (((key = A) != null) && (key == "CP12"))
            {
                this.ComputeLimitedCredit();
                this.BN();
                return true;
            }
            if (!((key == "PartATaxSchedulePA20H") || (key == "Control12")))
            {
                return base.ZL(A);
            }
            this.CN();
            return true;
        }

        /// <summary>
        /// N becomes "X" only when A is true and neither J.UB nor J.WB is set; in every other case
        /// it is cleared.
        /// </summary>
        public override void BM(bool A)
        {
            if (A)
            {
                if (!J.UB && !J.WB)
                {
                    this.U.N = "X";
                }
                else
                {
                    this.U.N = "";
                }
            }
            else
            {
                this.U.N = "";
            }
        }

        /// <summary>
        /// Same rule as BM, applied to U.O, which CN tests under J.UB, J.WB or J.AC.
        /// </summary>
        public override void YL(bool A)
        {
            if (A)
            {
                if (!J.UB && !J.WB)
                {
                    this.U.O = "X";
                }
                else
                {
                    this.U.O = "";
                }
            }
            else
            {
                this.U.O = "";
            }
        }
    }
}
