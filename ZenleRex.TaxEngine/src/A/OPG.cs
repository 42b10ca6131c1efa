/*
 * Abstract calculation base that fills per-return worksheet rows from the C.MN data set and its
 * dependent rows, with derived classes supplying the rates, limits and hooks. LP runs the full
 * pass in a fixed order: ZSS builds the PWS worksheet and finishes it with ETS and the REJ band
 * lookup, YSS fills the PS2 row through ISS and then limits it in ATS, DES runs, TSS fills the
 * PS11 schedule, DES runs again, and BES ends the pass. RP runs only the step that matches a key
 * and then always calls DES and JAS. Many methods loop over C.MN.Dependant and take a dependent's
 * age as UBG.N minus the first four digits of the eight-character K value, skipping rows where
 * UJ() holds or K has another length. Virtual members default to zero, true or false, or do
 * nothing, so a derived class changes only the values it overrides.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// The struct fields ZL, TL and ML and the amounts UL, FL, VL, IL, XL and RL are only read in
    /// this class and never assigned here. HL and PL are written by FEJ and QEJ.
    /// </summary>
    public abstract class OPG : OH
    {
        /// <summary>
        /// Band table read by REJ. Z, A and S are the upper bounds of three bands. W, O and K are
        /// the base, rate and fixed amount for the first band, T and M serve the second band, and U
        /// and Q serve the third.
        /// </summary>
        protected struct GPG
        {
            // Fields
            public double S;
            /// <summary>
            /// Flat result REJ returns when its input is above S.
            /// </summary>
            public double N;
            public double W;
            public double O;
            public double K;
            public double Z;
            public double T;
            public double M;
            public double A;
            public double U;
            public double Q;
        }

        /// <summary>
        /// In ATS, N is a ceiling above which S.W is zeroed, and W is a cap that S.O is clamped
        /// down to.
        /// </summary>
        protected struct NPG
        {
            // Fields
            public double S;
            public double N;
            public double W;
        }

        /// <summary>
        /// W is returned by BP, zeroes S.Z in ATS when exceeded, and caps KS in TSS. S and N are
        /// the multipliers XSS applies to the K and A month counts.
        /// </summary>
        protected struct WPG
        {
            // Fields
            public double S;
            public double N;
            public double W;
        }

        protected GPG ZL;
        protected NPG TL;
        protected WPG ML;
        /// <summary>
        /// Per-dependent limit in the first ZSS dependent loop. It is scaled by rate unless in
        /// part-year mode.
        /// </summary>
        protected double UL;
        /// <summary>
        /// Per-dependent limit in the second ZSS dependent loop. It is always passed through KWS
        /// with the rate.
        /// </summary>
        protected double FL;
        protected double QL;
        /// <summary>
        /// Base amount WB writes into credit.K.
        /// </summary>
        protected double VL;
        /// <summary>
        /// Amount WB writes into credit.Z when the MWS branch decides to claim.
        /// </summary>
        protected double IL;
        /// <summary>
        /// Amount WB gives to credit.A for the first counted child.
        /// </summary>
        protected double XL;
        /// <summary>
        /// Multiplier WB applies to the remaining child count credit.U.
        /// </summary>
        protected double RL;
        protected double HL;
        protected double PL;
        /// <summary>
        /// Age ceiling FEJ uses for dependents outside the first branch. QEJ uses a fixed 16
        /// instead.
        /// </summary>
        protected int DL = 16;

        /// <summary>
        /// Called twice by LP and once after each step that RP handles.
        /// </summary>
        protected abstract void DES();
        protected abstract void BES();
        protected abstract double VES { get; }
        /// <summary>
        /// IES, CES, XES and RES fill W, K, M and A of the PS2 row in ISS. LES and HES feed D and L
        /// in TSS. VES is the input REJ looks up in the bands.
        /// </summary>
        protected abstract double IES();
        protected abstract double CES();
        protected abstract double XES();
        protected abstract double RES();
        protected abstract double LES();
        protected abstract double HES { get; }

        /// <summary>
        /// Registers this instance on S.EJ and stores BD in C.OG before any calculation runs.
        /// </summary>
        public OPG(UBG S, int N) : base(S, N)
        {
            S.EJ = this;
            C.OG = BD;
        }

        public override double BP
        {
            get { return ML.W; }
        }

        public override void IP(bool S)
        {
            XP(S);
        }

        /// <summary>
        /// Keeps QS.O in step with ISS: when ISS fills the row it copies IS.O, and when ISS clears
        /// the row it sets QS.O to 0.
        /// </summary>
        protected virtual void KSS(bool S)
        {
            QS.O = S ? IS.O : 0;
        }

        /// <summary>
        /// Reads a value from the PS11 table of UYS only when another PS11 field of UYS equals a
        /// given key. Otherwise it returns 0, and ISS stores the result in S.Z.
        /// </summary>
        protected virtual double WJS()
        {
            if ((UYS.EO(UYS.MN.PS11, REN.W(8200)).Equals(REN.W(995))))
            {
                return UYS.HW(UYS.MN.PS11, REN.W(4268));
            }
            return 0;
        }

        /// <summary>
        /// The default ignores writes and reads as 0. ATS adds CSS and NJS into S.T and assigns 0
        /// to both when DW is false, so a derived class that stores values has them reset there.
        /// </summary>
        protected virtual double CSS
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        protected virtual double NJS
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fills the five computed fields only when N is true and the UserSchedule2 flag is not
        /// set. In every other case it writes 0 to them. S.O is never touched here; ATS fills it
        /// when C.BJ is false.
        /// </summary>
        protected virtual void ISS(OIJ S, bool N)
        {
            if (N && !VWS(C.MN.UserSchedule2, REN.W(14397)))
            {
                KSS(true);
                S.W = IES();
                S.K = CES();
                S.Z = WJS();
                S.M = XES();
                S.A = RES();
            }
            else
            {
                KSS(false);
                S.W = 0;
                S.K = 0;
                S.Z = 0;
                S.M = 0;
                S.A = 0;
            }
        }

        /// <summary>
        /// Assigns N to S.BJ only when ZNS(S.BJ, N) is false.
        /// </summary>
        protected void YEJ(XVJ S, double N)
        {
            if (!(ZNS(S.BJ, N)))
            {
                S.BJ = N;
            }
        }

        /// <summary>
        /// Per-dependent cap used by TEJ. The default 0 makes TEJ return 0.
        /// </summary>
        protected virtual double PES
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs only when C.BJ holds. It adds ZS.BJ to BJ of the first P428 row of UYS and reports
        /// an error into S when the sum exceeds TEJ. For example, 300 plus 200 against a limit of
        /// 400 adds a message showing both 500 and 400. The P428 table must have at least one row.
        /// </summary>
        protected void ZEJ(StringCollection S)
        {
            if (!C.BJ)
            {
                return;
            }
            XVJ dataRow = (XVJ)UYS.MN.P428.Rows[0];
            double limit = TEJ();
            if (ZS.BJ + dataRow.BJ > limit)
            {
                S.Add(XGG.Q(IGG.L5833TotalError, string.Format(REN.W(3430), ZS.BJ + dataRow.BJ), string.Format(REN.W(3430), limit)));
            }
        }

        /// <summary>
        /// Sums each dependent's L, capped at PES, skipping rows where YG() holds. With PES 1000
        /// and L values 1500 and 600, the total is 1000 + 600 = 1600.
        /// </summary>
        protected double TEJ()
        {
            double total = 0;
            foreach (DataRow dataRow in C.MN.Dependant.Rows)
            {
                CFJ dependent = (CFJ) dataRow;
                if (dependent.YG())
                    continue;
                if (dependent.L > PES)
                {
                    total += PES;
                }
                else
                {
                    total += dependent.L;
                }
            }
            return total;
        }

        /// <summary>
        /// Row R of PS2 must be an OIJ or nothing happens. ISS refreshes the row only when C.BJ
        /// holds; otherwise the row keeps its previous W, K, Z, M and A. ATS always runs afterwards
        /// to apply limits and totals.
        /// </summary>
        protected virtual void YSS()
        {
            OIJ s = C.MN.PS2.Rows[R] as OIJ;
            if (s == null)
            {
                return;
            }
            if (C.BJ)
            {
                ISS(s, true);
            }
            ATS(s);
        }

        protected bool MEJ
        {
            get
            {
                return VWS(CS, REN.W(385541));
            }
        }

        /// <summary>
        /// Two outcomes. When KNS(JS.D) is false and KNS(JS.B) is true, only EN is set, to
        /// KWS(JS.D, S), and the other parts are zeroed. Otherwise EN is 0 and KN = KWS(JS.B, N) +
        /// KWS(OWS(JS.D, JS.B), S), with the pieces kept in GN, JN and WN.
        /// </summary>
        protected double AEJ(double S, double N)
        {
            if (!KNS(JS.D))
            {
                if (KNS(JS.B))
                {
                    KS.WN = KS.KN = KS.JN = KS.GN = 0;
                    KS.EN = KWS(JS.D, S);
                    return KS.EN;
                }
            }
            KS.EN = 0;
            KS.GN = KWS(JS.B, N);
            KS.JN = OWS(JS.D, JS.B);
            KS.WN = KWS(KS.JN, S);
            KS.KN = KS.GN + KS.WN;
            return KS.KN;
        }

        protected void UEJ()
        {
            double zero;
            // The chained assignment zeroes BS, SJ and the local at once. The local then feeds
            // every later line.
            ZS.BS = zero = ZS.SJ = 0;
            ZS.PS = zero;
            ZS.LS = zero;
            ZS.RS = zero;
            ZS.CS = zero;
            ZS.IS = zero;
            ZS.QS = zero;
            ZS.AS = zero;
            ZS.TS = zero;
            ZS.ZS = zero;
            ZS.KS = zero;
            ZS.OS = zero;
            ZS.GS = zero;
            ZS.JS = zero;
            ZS.ES = zero;
            ZS.P = zero;
            ZS.L = zero;
            ZS.R = zero;
            ZS.V = zero;
            ZS.U = zero;
            ZS.M = zero;
            ZS.T = zero;
            ZS.K = zero;
        }

        /// <summary>
        /// Applies eligibility and limits to the PS2 row S, then computes totals. Out-of-scope
        /// returns clear the row early, and the DW check at the end can clear it again after the
        /// totals are computed.
        /// </summary>
        private void ATS(OIJ S)
        {
            bool linkedReturn = C.PJ(REN.W(7234), REN.W(7664)) && !C.PJ(REN.W(7234), REN.W(7535));
            // In this mode W and K are copied from WS instead of being checked against limits, and
            // the O cap is skipped.
            bool useWorksheetValues = BD.Equals(REN.W(5312)) && VWS(YS, REN.W(7557));
            // When none of MWS, the linked-return test or C.TN holds, the row is cleared and the
            // method returns. Before that, a NotMarried message is raised if any amount was
            // nonzero, the NETFILE flag is not set and MO equals a key. XGG.K selects the message
            // text.
            if (!MWS && !linkedReturn && !C.TN)
            {
                if (!VWS(C.MN.NETFILE, REN.W(7535)))
                {
                    if (WNS(S.W + S.O + S.K + S.Z) || WNS(S.M + S.A))
                    {
                        string text = REN.W(388256);
                        if (XGG.K)
                        {
                            text = REN.W(388299);
                        }
                        if (MO.Equals(REN.W(5205)))
                        {
                            C.CO(VGG.W, IGG.NotMarried, text);
                        }
                    }
                }
                S.W = S.O = S.K = S.Z = S.T = S.M = S.A = S.Q = S.U = 0;
                return;
            }
            // W is allowed only when HGS() is at least 65, when SS.MO() holds, or when SS.PS is
            // not eight characters long. Within that case, an amount above TL.N is zeroed rather
            // than capped.
            if (HGS() >= 65 || (SS.MO() || SS.PS.Length != 8))
            {
                if (useWorksheetValues)
                {
                    S.W = WS.W;
                }
                else if (S.W > TL.N)
                {
                    S.W = 0;
                }
            }
            else
            {
                S.W = 0;
            }
            // ISS runs only under C.BJ, so in the other case O is taken from WS here.
            if (!C.BJ)
            {
                S.O = WS.O;
            }
            if (S.O > TL.W && !useWorksheetValues)
            {
                S.O = TL.W;
            }
            // K is zeroed when it exceeds its ceiling. The ceiling is KS.PS when HGS() is between
            // 1 and 17, and KS.HS otherwise, which includes an HGS() of 0.
            if (useWorksheetValues)
            {
                S.K = WS.K;
            }
            else if (HGS() < 18 && HGS() != 0)
            {
                if (S.K > KS.PS)
                {
                    S.K = 0;
                }
            }
            else if (S.K > KS.HS)
            {
                S.K = 0;
            }
            if (S.Z > ML.W)
            {
                S.Z = 0;
            }
            // For example, W 100, O 200, K 0 and Z 50 with CSS and NJS both 0 give T = 350.
            S.T = S.W + S.O + S.K + S.Z + CSS + NJS;
            S.U = OWS(S.M, S.A);
            S.Q = OWS(S.T, S.U);
            // When DW is false, every amount and both hook totals are reset, even though the
            // totals were already computed above.
            if (!DW)
            {
                S.Q = 0;
                CSS = 0;
                NJS = 0;
                S.W = S.O = S.K = S.Z = S.T = S.M = S.A = S.Q = S.U = 0;
            }
        }

        private int RGS(string S, string N)
        {
            return C.DJ(S, N);
        }

        /// <summary>
        /// Per-dependent cap used by FEJ. The 500 default matches the fixed cap in QEJ.
        /// </summary>
        protected virtual double GJS
        {
            get
            {
                return 500;
            }
        }

        /// <summary>
        /// Totals into HL. A dependent with !JG(), V equal to the key and age 18 or less adds
        /// min(GS, GJS), plus a flat 500 when GS is at least 100, unless BG() holds. With GJS 500,
        /// a GS of 300 adds 800 and a GS of 700 adds 1000. Any other dependent aged DL or less adds
        /// only the capped GS, again unless BG() holds.
        /// </summary>
        protected void FEJ()
        {
            HL = 0;
            double gjs = GJS;
            // The enumerator is walked by hand, and the finally block disposes it when it is
            // disposable, as a foreach loop would.
            System.Collections.IEnumerator enumerator = C.MN.Dependant.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    CFJ dependent = (CFJ)enumerator.Current;
                    if (!(dependent.UJ() || !(dependent.K.Length == 8)))
                    {
                        int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                        if (!dependent.JG() && dependent.V.Equals(REN.W(478)) && UBG.N - birthYear <= 18)
                        {
                            if (dependent.BG())
                            {
                                continue;
                            }
                            HL += (dependent.GS <= gjs ? dependent.GS : gjs);
                            if (dependent.GS >= 100)
                            {
                                HL += 500;
                            }
                        }
                        else if (UBG.N - birthYear <= DL)
                        {
                            if (!dependent.BG())
                            {
                                HL += (dependent.GS <= gjs ? dependent.GS : gjs);
                            }
                        }
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null) disposable.Dispose();
            }
        }

        /// <summary>
        /// Same shape as FEJ, but it totals WS into PL with a fixed cap of 500, tests JN() for
        /// skipping, and uses 16 instead of DL. For example, a WS of 80 adds 80 and no bonus,
        /// because the bonus needs at least 100.
        /// </summary>
        protected void QEJ()
        {
            PL = 0;
            foreach (DataRow dataRow in C.MN.Dependant.Rows)
            {
                CFJ dependent = (CFJ)dataRow;
                if (!(dependent.UJ() || !(dependent.K.Length == 8)))
                {
                    int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                    if (!dependent.JG() && dependent.V.Equals(REN.W(478)) && UBG.N - birthYear <= 18)
                    {
                        if (dependent.JN())
                        {
                            continue;
                        }
                        PL += (dependent.WS <= 500 ? dependent.WS : 500);
                        if (dependent.WS >= 100)
                        {
                            PL += 500;
                        }
                    }
                    else if (UBG.N - birthYear <= 16)
                    {
                        if (!dependent.JN())
                        {
                            PL += (dependent.WS <= 500 ? dependent.WS : 500);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When ZS.UU() holds or the ZS.NG flag is not set, it recomputes PL through QEJ and writes
        /// it, or 0, into ZS.GG. Under TWS and C.BJ, PL is used only when L.WJ exceeds SS.EJ.
        /// Otherwise, if ZS.GG is positive and AO equals a key, it raises a FitnessArtMaxClaimed
        /// message and clears AO.
        /// </summary>
        protected void VEJ()
        {
            if ((ZS.UU() || !VWS(ZS.NG)))
            {
                bool flag;
                if (TWS && C.BJ)
                {
                    flag = L.WJ > SS.EJ;
                }
                else
                {
                    flag = true;
                }
                QEJ();
                double pl = PL;
                bool ew = C.EW;
                // C.EW is forced to true only around the writes to ZS.GG, and its previous value
                // is restored before returning.
                C.EW = true;
                if (flag)
                {
                    if (!(ZNS(ZS.GG, pl)))
                    {
                        ZS.GG = pl;
                    }
                }
                else if (!(ZNS(ZS.GG, 0)))
                {
                    ZS.GG = 0;
                }
                C.EW = ew;
                return;
            }
            if (ZS.GG > 0)
            {
                if (AO.Equals(REN.W(388389)))
                {
                    C.XO(VGG.S, IGG.FitnessArtMaxClaimed, REN.W(385328), REN.W(388398));
                    AO = "";
                }
            }
        }

        /// <summary>
        /// Copies up to four qualifying dependents into numbered slots of the MBDep row R. It needs
        /// both the MBDep row and the UserT778 row, and returns 0 without either. Qualifying means
        /// not QJ(), Z and T both non-empty, a valid eight-character K, age 6 or less, and either
        /// PJ() or an empty U. When S is true it validates the month field of each slot and returns
        /// the sum of the months read. Otherwise it copies M into that field and returns the number
        /// of slots filled.
        /// </summary>
        protected int IEJ(bool S)
        {
            SVJ mBDep = C.MN.MBDep.Rows[R] as SVJ;
            LLJ userT778 = C.MN.UserT778.Rows[R] as LLJ;
            if ((userT778 == null || mBDep == null))
            {
                return 0;
            }
            int count = 0;
            int slot = 1;
            foreach (DataRow dataRow2 in C.MN.Dependant.Rows)
            {
                CFJ dependent = (CFJ)dataRow2;
                if (dependent.QJ())
                    continue;
                if (dependent.Z.Length == 0)
                {
                    continue;
                }
                if (dependent.T.Length == 0)
                {
                    continue;
                }
                if (dependent.UJ() || dependent.K.Length != 8)
                {
                    continue;
                }
                int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                // Once four slots are filled, later dependents are skipped with continue rather
                // than ending the loop.
                if (UBG.N - birthYear > 6 || slot > 4)
                {
                    continue;
                }
                if (!dependent.PJ() && dependent.U.Length != 0)
                    continue;

                string text = System.Convert.ToString(slot++);
                mBDep[REN.W(10142) + text] = dependent.O;
                // The year, month and day parts come from positions 0, 4 and 6 of K.
                mBDep[REN.W(385340) + text] = dependent.K.Substring(0, 4);
                mBDep[REN.W(385345) + text] = dependent.K.Substring(4, 2);
                mBDep[REN.W(385350) + text] = dependent.K.Substring(6, 2);
                mBDep[REN.W(24343) + text] = (dependent.OG())
                    ? ""
                    : dependent.R;

                if (S)
                {
                    try
                    {
                        // Outside the birth year the limit is 12. In the birth year it is 12 minus
                        // the month plus 1, so a month of 03 gives 10. A month of 00 would give
                        // 13, which the check below brings back to 12.
                        int maxMonths = 12;
                        if (UBG.N == birthYear)
                        {
                            maxMonths = 12 - System.Convert.ToInt32(dependent.K.Substring(4, 2)) + 1;
                        }
                        int months = 0;
                        if (!mBDep.IsNull(REN.W(388403) + text))
                        {
                            months = System.Convert.ToInt32(mBDep[REN.W(388403) + text]);
                        }
                        if (maxMonths > 12)
                        {
                            maxMonths = 12;
                        }
                        // An excess raises a Min_To_Max message and resets the stored months to 0.
                        // The count still adds the value that was read.
                        if (months > maxMonths)
                        {
                            C.XO(VGG.W, IGG.Min_To_Max, REN.W(208),
                                System.Convert.ToString(maxMonths));
                            mBDep[REN.W(388403) + text] = 0;
                        }
                        count += months;
                    }
                    catch (Exception)
                    {
                    }
                    continue;
                }
                mBDep[REN.W(388403) + text] = (dependent.XJ())
                    ? ""
                    : dependent.M;
                count++;
            }
            // Slots after the last one filled are blanked, so fewer dependents than a previous run
            // leave no stale entries.
            for (int i = slot; i <= 4; i++)
            {
                string text = System.Convert.ToString(i);
                mBDep[REN.W(10142) + text] = "";
                mBDep[REN.W(385340) + text] = "";
                mBDep[REN.W(385345) + text] = "";
                mBDep[REN.W(385350) + text] = "";
                mBDep[REN.W(24343) + text] = "";
                mBDep[REN.W(388403) + text] = "";
            }
            return count;
        }

        /// <summary>
        /// Counts dependents with !JG() and V equal to one key, but only when TWS is false or both
        /// C.BJ and OMS hold. Otherwise it returns -1. XEJ below applies the same rule with two
        /// accepted keys.
        /// </summary>
        protected int CEJ
        {
            get
            {
                if (!TWS || C.BJ && OMS)
                {
                    int count = 0;
                    foreach (DataRow dataRow in C.MN.Dependant.Rows)
                    {
                        CFJ dependent = (CFJ)dataRow;
                        if (!dependent.JG() && dependent.V.Equals(REN.W(478)))
                        {
                            count++;
                        }
                    }
                    return count;
                }
                return -1;
            }
        }

        protected int XEJ
        {
            get
            {
                if (!TWS || C.BJ && OMS)
                {
                    int count = 0;
                    foreach (DataRow dataRow in C.MN.Dependant.Rows)
                    {
                        CFJ dependent = (CFJ)dataRow;
                        if (!dependent.JG() && (dependent.V.Equals(REN.W(478)) || dependent.V.Equals(REN.W(475))))
                        {
                            count++;
                        }
                    }
                    return count;
                }
                return -1;
            }
        }

        /// <summary>
        /// S is one-based and selects row S-1 of the table. The first amount is capped at 10000
        /// unless the row's unlimited flag is set, the second at 5000 and the third at 2000, and
        /// the fourth is uncapped. For example, 12000, 6000, 1000 and 300 with the flag off give a
        /// written total of 16300.
        /// </summary>
        protected override void FB(int S)
        {
            int index = S - 1;
            bool unlimited = VWS(REN.W(3689), REN.W(385772), index);
            double first = JNS(REN.W(3689), REN.W(385785), index);
            double second = JNS(REN.W(3689), REN.W(385794), index);
            double third = JNS(REN.W(3689), REN.W(385803), index);
            double fourth = JNS(REN.W(3689), REN.W(385812), index);
            if (!unlimited && first > 10000)
            {
                first = 10000;
            }
            if (second > 5000)
            {
                second = 5000;
            }
            if (third > 2000)
            {
                third = 2000;
            }
            WWS(REN.W(3689), REN.W(385821), index, first + second + third + fourth);
        }

        /// <summary>
        /// Builds ZJ from dependents that pass every filter. The base SJ comes from OSS, scaled by
        /// NZS when WZS holds outside part-year mode, and in part-year mode each claim is passed
        /// through KWS with GZS. Each claim is the smaller of base plus supplement and the positive
        /// part of base plus supplement plus EJ minus income. The detail fields JJ through YJ are
        /// overwritten on each pass, so they describe the last counted dependent.
        /// </summary>
        private void ETS(KIJ S)
        {
            S.ZJ = 0;
            double rate = 1;
            double factor = 1;
            if (C.XJ)
            {
                factor = GZS;
            }
            else
            {
                rate = NZS;
            }
            S.SJ = KWS(OSS, !WZS ? 1 : rate);
            double baseAmount = S.SJ;
            foreach (DataRow dataRow in C.MN.Dependant.Rows)
            {
                CFJ dependent = dataRow as CFJ;
                if (dependent == null || dependent.IJ() || dependent.QJ() || dependent.JG())
                {
                    continue;
                }
                if (!dependent.V.Equals(REN.W(478)) || dependent.NG() || !dependent.C.Equals(REN.W(499)))
                {
                    continue;
                }
                double supplement = dependent.PS;
                double addition = dependent.EJ;
                // Income is JJ plus OJ scaled by CB over XB.
                double income = dependent.JJ + dependent.OJ * CB / XB;
                // This test only needs K longer than four characters, while other loops require
                // exactly eight.
                if (!dependent.UJ() && dependent.K.Length > 4)
                {
                    int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                    if (UBG.N - birthYear >= 18)
                    {
                        supplement = 0;
                    }
                }
                // For example, base 1000, supplement 200, addition 300 and income 800 give
                // subtotal 1200, total 1500, reduced 700 and claim 700.
                double subtotal = baseAmount + supplement;
                double total = subtotal + addition;
                double difference = total - income;
                double reduced = difference > 0 ? difference : 0;
                double claim = subtotal < reduced ? subtotal : reduced;
                S.ZJ += KWS(claim, factor);
                S.JJ = supplement;
                S.GJ = subtotal;
                S.NJ = addition;
                S.WJ = total;
                S.OJ = income;
                S.KJ = reduced;
                S.YJ = claim;
            }
        }

        /// <summary>
        /// Amount subtracted per dependent in both ZSS loops when the dependent matches the FS5
        /// row.
        /// </summary>
        protected virtual double GSS
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// ESS, SSS, JSS, NSS and WSS supply the ZSS worksheet fields W, K, Q, L and TS, each
        /// scaled by rate outside part-year mode.
        /// </summary>
        protected virtual double ESS
        {
            get
            {
                return 0;
            }
        }

        protected virtual double SSS
        {
            get
            {
                return 0;
            }
        }

        protected virtual double JSS
        {
            get
            {
                return 0;
            }
        }

        protected virtual double NSS
        {
            get
            {
                return 0;
            }
        }

        protected virtual double WSS
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Base amount for ETS.
        /// </summary>
        protected virtual double OSS
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// When true, the second ZSS loop skips dependents that pass the first loop's JO/WJ test.
        /// </summary>
        protected virtual bool RSS
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When true, dependents under 65 are no longer required to have one of the two
        /// relationship keys in the second ZSS loop.
        /// </summary>
        protected virtual bool LSS
        {
            get
            {
                return false;
            }
        }

        protected virtual void ASS(double S, double N)
        {
        }

        protected virtual void FSS(double S, double N)
        {
        }

        protected virtual void USS()
        {
        }

        protected virtual void VSS(double S, double N)
        {
        }

        /// <summary>
        /// When true, VSS replaces the built-in V and C computation in ZSS.
        /// </summary>
        protected virtual bool QSS
        {
            get
            {
                return false;
            }
        }

        protected virtual double MSS
        {
            get
            {
                return L.KJ;
            }
        }

        /// <summary>
        /// Fills the PWS worksheet row R step by step, with each section in its own try block so
        /// one failure skips only that section. C.XJ selects part-year mode, where factor is GZS
        /// and rate stays 1. Otherwise rate is NZS and factor is 1. Amounts are scaled by rate only
        /// when WZS holds. ETS and REJ run last.
        /// </summary>
        protected virtual void ZSS()
        {
            WQJ fs5Row = C.MN.FS5.Rows[R] as WQJ;
            KIJ worksheet = C.MN.PWS.Rows[R] as KIJ;
            if (worksheet == null)
            {
                return;
            }
            double amount = 0;
            double rate = 1;
            double factor = 1;
            bool partYear = C.XJ;
            if (partYear)
            {
                factor = GZS;
            }
            else
            {
                rate = NZS;
            }
            ASS(rate, factor);
            worksheet.W = KWS(ESS, !WZS ? 1 : rate);
            worksheet.K = KWS(SSS, !WZS ? 1 : rate);
            worksheet.O = worksheet.M = worksheet.Z = worksheet.A = 0;
            // The 65-and-over block computes O from MSS, SS.FS and STS, Z as O minus K floored at
            // 0, M as Z times the existing T, and A as W minus M floored at 0, passed through KWS
            // with factor.
            if (LGS() >= 65)
            {
                worksheet.O = OWS(MSS + SS.FS, STS);
                amount = worksheet.O - worksheet.K;
                worksheet.Z = amount < 0 ? 0 : amount;
                worksheet.M = worksheet.Z * worksheet.T;
                amount = worksheet.W - worksheet.M;
                worksheet.A = KWS(amount < 0 ? 0 : amount, factor);
                FSS(rate, factor);
            }
            else
            {
                USS();
            }
            if (QSS)
            {
                VSS(rate, factor);
            }
            else
            {
                worksheet.V = worksheet.C = 0;
                try
                {
                    worksheet.Q = KWS(JSS, !WZS ? 1 : rate);
                    // fs5Row can be null. Any exception this raises is swallowed inside the try
                    // block, leaving V and C at 0.
                    if (!fs5Row.EG() && fs5Row.P.Length != 0 && TB && OH.HAS(C, fs5Row.P))
                    {
                        worksheet.V = fs5Row.SS;
                        worksheet.C = KWS(OWS(worksheet.Q, worksheet.V), factor);
                    }
                    else
                    {
                        worksheet.V = 0;
                        worksheet.C = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                if (!partYear)
                {
                    worksheet.L = KWS(NSS, !WZS ? 1 : rate);
                }
                else
                {
                    worksheet.L = NSS;
                }
                worksheet.D = worksheet.P = worksheet.B = worksheet.ES = 0;
                // Only dependents aged 18 or more, with WJ starting with the key and not JO(), are
                // counted. An invalid K gives age 0, so that dependent is skipped. D, P and B end
                // up holding the last counted dependent's figures.
                for (int i = 0; i < C.MN.Dependant.Rows.Count; i++)
                {
                    CFJ dependent = C.MN.Dependant.Rows[i] as CFJ;
                    if (dependent == null)
                    {
                        continue;
                    }
                    int age = 0;
                    if (!dependent.UJ() && dependent.K.Length == 8)
                    {
                        age = UBG.N - System.Convert.ToInt32(dependent.K.Substring(0, 4));
                    }
                    if (dependent.JO() || !dependent.WJ.StartsWith(REN.W(995)) || age < 18)
                    {
                        continue;
                    }
                    worksheet.D = dependent.OS;
                    worksheet.B = 0;
                    try
                    {
                        if (dependent.Z.Equals(fs5Row.P) && dependent.T.Equals(fs5Row.D))
                        {
                            worksheet.B = GSS;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    double limit = UL;
                    if (!partYear)
                    {
                        limit = KWS(UL, !WZS ? 1 : rate);
                    }
                    // For example, L 5000 and OS 1200 give 3800, which a limit of 3000 cuts to
                    // 3000. With B at 500, ES grows by 2500.
                    amount = worksheet.L - worksheet.D;
                    amount = amount > limit ? limit : amount;
                    worksheet.P = amount < 0 ? 0 : amount;
                    amount = worksheet.P - worksheet.B;
                    worksheet.ES += amount < 0 ? 0 : amount;
                }
                // In part-year mode the loop total is scaled once by factor, instead of scaling L
                // and the limit.
                if (partYear)
                {
                    worksheet.ES = KWS(worksheet.ES, factor);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!partYear)
                {
                    worksheet.TS = KWS(WSS, !WZS ? 1 : rate);
                }
                else
                {
                    worksheet.TS = WSS;
                }
                worksheet.MS = worksheet.AS = worksheet.FS = worksheet.QS = 0;
                for (int i = 0; i < C.MN.Dependant.Rows.Count; i++)
                {
                    CFJ dependent = C.MN.Dependant.Rows[i] as CFJ;
                    if (dependent == null || dependent.PW() || !VWS(dependent.GJ))
                    {
                        continue;
                    }
                    int age = 0;
                    if (!dependent.UJ() && dependent.K.Length == 8)
                    {
                        age = UBG.N - System.Convert.ToInt32(dependent.K.Substring(0, 4));
                    }
                    // With RSS true, this is the first loop's inclusion test, so a dependent is
                    // counted in at most one of the two loops.
                    if (RSS && !dependent.JO() && dependent.WJ.StartsWith(REN.W(995)))
                    {
                        continue;
                    }
                    if (age < 18)
                    {
                        continue;
                    }
                    // Under 65, unless LSS holds, the relationship must be one of the two keys.
                    // When JG() holds, the relationship is treated as empty.
                    if (age < 65 || LSS)
                    {
                        string relationship = !dependent.JG() ? dependent.V : "";
                        if (string.IsNullOrEmpty(relationship) || !relationship.Equals(REN.W(475)) && !relationship.Equals(REN.W(478)))
                        {
                            continue;
                        }
                    }
                    worksheet.MS = dependent.OS;
                    worksheet.FS = 0;
                    try
                    {
                        if (!fs5Row.EG() && !fs5Row.PJ() && dependent.Z.Equals(fs5Row.P) && dependent.T.Equals(fs5Row.D))
                        {
                            worksheet.FS = GSS;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // AS is TS minus OS, floored at 0 and capped at FL. QS then adds OWS(AS, FS),
                    // floored at 0.
                    amount = worksheet.TS - worksheet.MS;
                    amount = amount < 0 ? 0 : amount;
                    double limit = KWS(FL, !WZS ? 1 : rate);
                    worksheet.AS = amount > limit ? limit : amount;
                    amount = OWS(worksheet.AS, worksheet.FS);
                    worksheet.QS += amount < 0 ? 0 : amount;
                }
                if (partYear)
                {
                    worksheet.QS = KWS(worksheet.QS, factor);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // For an under-18 return where the GNS value equals the key, RS is CS minus XS and
                // LS is IS minus RS, each floored at 0. For example, CS 400, XS 100 and IS 500
                // give RS 300 and LS 200. Otherwise CS, RS and LS are zeroed.
                if (GNS(REN.W(16481), REN.W(12841)).ToString().Equals(REN.W(995)) && LGS() < 18)
                {
                    amount = worksheet.CS - worksheet.XS;
                    worksheet.RS = amount < 0 ? 0 : amount;
                    amount = worksheet.IS - worksheet.RS;
                    worksheet.LS = amount < 0 ? 0 : amount;
                }
                else
                {
                    worksheet.CS = worksheet.RS = worksheet.LS = 0;
                }
            }
            catch (Exception)
            {
            }
            ETS(worksheet);
            REJ(worksheet, VES);
        }

        /// <summary>
        /// Clears the three-by-six grid of band columns, then fills the columns for the one band
        /// containing N and sets IJ. For the first band, IJ is (N - ZL.W) * ZL.O + ZL.K. The second
        /// and third bands subtract their lower bound ZL.Z or ZL.A and use T and M, or U and Q.
        /// Above ZL.S, IJ is just ZL.N and no band columns are filled.
        /// </summary>
        protected void REJ(KIJ S, double N)
        {
            for (int i = 1; i < 4; i++)
            {
                for (int j = 1; j < 7; j++)
                {
                    S[REN.W(385883) + i.ToString() + REN.W(12879) + j.ToString()] = 0.0;
                }
            }
            // Zero and negative inputs also fall into the first band.
            if (N <= ZL.Z)
            {
                S.CJ = N;
                S.XJ = ZL.W;
                S.RJ = S.CJ - S.XJ;
                S.HJ = S.RJ * ZL.O;
                S.DJ = ZL.K;
                S.IJ = S.PJ = S.HJ + S.DJ;
                return;
            }
            if (N > ZL.Z && N <= ZL.A)
            {
                S.BJ = N;
                S.EG = ZL.Z;
                S.SG = S.BJ - S.EG;
                S.JG = S.SG * ZL.T;
                S.GG = ZL.M;
                S.IJ = S.NG = S.JG + S.GG;
                return;
            }
            if (N > ZL.A && N <= ZL.S)
            {
                S.WG = N;
                S.OG = ZL.A;
                S.KG = S.WG - S.OG;
                S.YG = S.KG * ZL.U;
                S.TG = ZL.Q;
                S.IJ = S.MG = S.YG + S.TG;
                return;
            }
            S.IJ = ZL.N;
        }

        protected virtual void XSS(JIJ S)
        {
            // The monthly counts K and A are multiplied by the ML rates. TSS then adds the results
            // into C.
            S.M = S.K * ML.S;
            S.V = S.A * ML.N;
        }

        /// <summary>
        /// Month ceiling applied to K, A and their sum in TSS.
        /// </summary>
        protected virtual int HSS
        {
            get
            {
                return 12;
            }
        }

        protected virtual double DSS
        {
            get
            {
                return 0;
            }
        }

        protected virtual int PSS
        {
            get
            {
                return 0;
            }
        }

        protected virtual int BSS
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Fills the PS11 schedule row from the UserSchedule11 input row. K and A are month counts
        /// reduced by PSS and BSS, floored at 0 and capped at HSS. The amounts then pass through a
        /// chain of floors and caps that ends in OS, ZS, TS and MS.
        /// </summary>
        protected virtual void TSS()
        {
            JIJ schedule = C.MN.PS11.Rows[R] as JIJ;
            BRJ input = C.MN.UserSchedule11.Rows[R] as BRJ;
            if (schedule == null)
            {
                return;
            }
            schedule.O = OWS(input.O, DSS);
            schedule.K = input.A - PSS;
            if (schedule.K < 0)
            {
                schedule.K = 0;
            }
            schedule.A = input.R - BSS;
            if (schedule.A < 0)
            {
                schedule.A = 0;
            }
            double amount;
            int monthLimit = HSS;
            if (schedule.A > monthLimit)
            {
                schedule.A = monthLimit;
            }
            if (schedule.K > monthLimit)
            {
                schedule.K = monthLimit;
            }
            // When the input's PS flag is set and OW() does not hold, the input's A months are
            // added into schedule A, which is then clamped, and K is cleared.
            if (!input.OW() && VWS(input.PS))
            {
                schedule.A += input.A - PSS;
                if (schedule.A > monthLimit)
                {
                    schedule.A = monthLimit;
                }
                if (schedule.A < 0)
                {
                    schedule.A = 0;
                }
                schedule.K = 0;
            }
            // The combined months may not exceed the limit, and K gives way. A at 8 and K at 7
            // with limit 12 leaves K at 4.
            if (schedule.A + schedule.K > monthLimit)
            {
                schedule.K = monthLimit - schedule.A;
            }
            XSS(schedule);
            schedule.C = schedule.O + schedule.M + schedule.V;
            schedule.R = schedule.W + schedule.C;
            schedule.L = HES;
            schedule.D = LES();
            // For example, W 300, C 500, L 1000 and D 400 give P 600, B 300, ES 300, SS 300, JS
            // 600. With R = 800, OS is 200.
            amount = schedule.L - schedule.D;
            schedule.P = amount > 0 ? amount : 0;
            schedule.B = schedule.W > schedule.P ? schedule.P : schedule.W;
            amount = schedule.P - schedule.B;
            schedule.ES = amount > 0 ? amount : 0;
            schedule.SS = schedule.ES > schedule.C ? schedule.C : schedule.ES;
            schedule.JS = schedule.B + schedule.SS;
            schedule.GS = schedule.R;
            schedule.WS = schedule.JS;
            amount = schedule.GS - schedule.WS;
            schedule.OS = amount > 0 ? amount : 0;
            amount = schedule.C;
            schedule.KS = amount > ML.W ? ML.W : amount;
            schedule.YS = schedule.SS;
            amount = schedule.KS - schedule.YS;
            schedule.ZS = amount > 0 ? amount : 0;
            amount = KWS(schedule.ZS, GZS);
            // Unless C.TN holds, TS is capped at ZS passed through KWS with GZS.
            if (!C.TN && schedule.TS > amount)
            {
                schedule.TS = amount;
            }
            schedule.MS = OWS(schedule.OS, schedule.TS);
        }

        /// <summary>
        /// True when at least one dependent with a valid K is aged 6 or less.
        /// </summary>
        protected bool LEJ
        {
            get
            {
                int count = 0;
                foreach (DataRow dataRow in C.MN.Dependant.Rows)
                {
                    CFJ dependent = (CFJ)dataRow;
                    if (!dependent.UJ() && dependent.K.Length == 8)
                    {
                        int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                        if (UBG.N - birthYear <= 6)
                        {
                            count++;
                        }
                    }
                }
                return count > 0;
            }
        }

        /// <summary>
        /// Counts dependents with a valid K aged from 4 up to 17.
        /// </summary>
        protected int HEJ
        {
            get
            {
                int count = 0;
                foreach (DataRow dataRow in C.MN.Dependant.Rows)
                {
                    CFJ dependent = (CFJ)dataRow;
                    if (!dependent.UJ() && dependent.K.Length == 8)
                    {
                        int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                        int age = UBG.N - birthYear;
                        if (age >= 4 && age < 18)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// ZSS, YSS and TSS each fill their own row, and DES runs both between YSS and TSS and
        /// after TSS, so it sees each result. BES runs last.
        /// </summary>
        public override void LP()
        {
            ZSS();
            YSS();
            DES();
            TSS();
            DES();
            BES();
        }

        /// <summary>
        /// Sums M over all PS12Att rows, and separately over rows whose W is above 15, storing the
        /// sums in W and O. For example, an M of 3000 with W 20 and an M of 2000 with W 10 give O
        /// 5000 and W 3000. Z is OWS(O, K) capped at 10000, and the returned M is OWS(Z, T).
        /// Returns 0 when the PS12 row is missing.
        /// </summary>
        protected double XPS()
        {
            GIJ ps12 = C.MN.PS12.Rows[R] as GIJ;
            if (ps12 == null)
            {
                return 0;
            }
            double total = 0;
            double over15 = 0;
            foreach (NIJ item in C.MN.PS12Att.Rows)
            {
                total += item.M;
                if (item.W > 15)
                {
                    over15 += item.M;
                }
            }
            ps12.W = over15;
            ps12.O = total;
            ps12.Z = OWS(ps12.O, ps12.K);
            if (ps12.Z > 10000)
            {
                ps12.Z = 10000;
            }
            ps12.M = OWS(ps12.Z, ps12.T);
            return ps12.M;
        }

        /// <summary>
        /// Counts dependents under 18 with a valid K for which OG() holds or GUS accepts R. WB uses
        /// the count for the child parts of the credit.
        /// </summary>
        private int DEJ
        {
            get
            {
                int count = 0;
                foreach (DataRow dataRow in C.MN.Dependant.Rows)
                {
                    CFJ dependent = (CFJ)dataRow;
                    if (!dependent.UJ() && dependent.K.Length == 8)
                    {
                        if (dependent.OG() || OH.GUS(dependent.R))
                        {
                            int birthYear = System.Convert.ToInt32(dependent.K.Substring(0, 4));
                            if (UBG.N - birthYear < 18)
                            {
                                count++;
                            }
                        }
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Zeroes every computed part of the credit row. U is kept when CS() does not hold and the
        /// Q flag is set, and the result is always 0, which WB returns on each rejected path.
        /// </summary>
        private double PEJ(WIJ S)
        {
            S.K = S.Z = S.A = S.V = S.C = S.L = S.D = 0;
            if (S.CS() || !VWS(S.Q))
            {
                S.U = 0;
            }
            return 0;
        }

        /// <summary>
        /// Computes the credit in row 0 of PS14. It passes a series of exclusion checks, each of
        /// which returns through PEJ, then decides eligibility and finally adds up K, Z, A, V and L
        /// into D.
        /// </summary>
        protected override double WB()
        {
            WIJ credit = C.MN.PS14.Rows[0] as WIJ;
            if (!credit.JS() && VWS(credit.O) || C.XJ)
            {
                return PEJ(credit);
            }
            if (LGS() < 18 && !TWS && !TB)
            {
                return PEJ(credit);
            }
            if (!SS.FK() && SS.MJ.Length >= 4 || !SS.VK() && SS.AJ.Length >= 4)
            {
                return PEJ(credit);
            }
            // This value and the eight-character date texts are compared as plain integers.
            int cutoffDate = (UBG.N + 1) * 10000 + 332;
            string dateText = SS.QW() || SS.MS.Length != 8 ? "" : SS.MS;
            if (dateText.Length != 0)
            {
                int date = 0;
                if (int.TryParse(dateText, out date) && date < cutoffDate)
                {
                    return PEJ(credit);
                }
            }
            // Without TWS, or with TWS but not C.BJ, the return is eligible. Under C.BJ the row's
            // own W flag decides, or otherwise the higher L.WJ against VYS decides, with SS.N
            // against SS.RS breaking a tie. A set O flag on the UYS row makes it eligible in any
            // case.
            bool eligible = false;
            if (!TWS)
            {
                eligible = true;
            }
            else if (C.BJ)
            {
                WIJ partnerCredit = UYS.MN.PS14.Rows[0] as WIJ;
                if (!credit.ES() && AO.Equals(REN.W(5441)) && MO.Equals(REN.W(5653)) && VWS(credit.W))
                {
                    UYS.OW(REN.W(5653), REN.W(5441), REN.W(27250));
                }
                if (!credit.ES() && VWS(credit.W))
                {
                    eligible = true;
                }
                else if (credit.ES() || (partnerCredit.ES() || !VWS(partnerCredit.W)))
                {
                    double income = L.WJ;
                    double partnerIncome = VYS;
                    bool higherIncome = income > partnerIncome;
                    if (!higherIncome)
                    {
                        higherIncome = ZNS(partnerIncome, income) && SS.N > SS.RS;
                    }
                    eligible = higherIncome;
                }
                if (!partnerCredit.JS() && VWS(partnerCredit.O))
                {
                    eligible = true;
                }
            }
            else
            {
                eligible = true;
            }
            if (!eligible || VWS(CS, REN.W(15024)))
            {
                return PEJ(credit);
            }
            credit.K = VL;
            int childCount = DEJ;
            string otherDateText = SS.UO() || SS.BS.Length != 8 ? "" : SS.BS;
            credit.Z = 0;
            credit.A = 0;
            // Under MWS, Z gets IL when the claim test passes and any BS date is later than the
            // cutoff. Otherwise the first counted child gives A the amount XL, or 0 when the M
            // flag is set and MS() does not hold, and that child is removed from the remaining
            // count.
            if (MWS)
            {
                bool claim;
                if ((CS.JT() || !VWS(CS.SG)) && !VWS(CS, REN.W(15039)))
                {
                    claim = credit.ZS() || !VWS(credit.T);
                }
                else
                {
                    claim = false;
                }
                if (claim && otherDateText.Length != 0)
                {
                    int date = 0;
                    if (int.TryParse(otherDateText, out date))
                    {
                        claim = date > cutoffDate;
                    }
                }
                if (claim)
                {
                    credit.Z = IL;
                }
            }
            else if (childCount > 0)
            {
                credit.A = !credit.MS() && VWS(credit.M) ? 0 : XL;
                childCount--;
            }
            // U takes the remaining child count only when CS() holds or the Q flag is not set.
            // Otherwise the stored U is kept.
            if (credit.CS() || !VWS(credit.Q))
            {
                credit.U = childCount;
            }
            // For example, VL 1000, Z 0, A 500 and U 2 with RL 300 give V 600 and C 2100. D is C
            // plus L, where L is KWS(C, 0.1) or 0.
            credit.V = credit.U * RL;
            credit.C = credit.K + credit.Z + credit.A + credit.V;
            credit.L = credit.BS() || !credit.R.Equals(REN.W(475)) ? 0 : KWS(credit.C, 0.1);
            credit.D = credit.C + credit.L;
            return credit.D;
        }

        /// <summary>
        /// Runs the step that matches the key S: ZSS, YSS, TSS, or ZSS followed by BES for two of
        /// the keys. It then always runs DES and JAS, and returns false without running anything
        /// for an unknown key.
        /// </summary>
        public override bool RP(string S)
        {
            bool handled = false;
            if (S == REN.W(16291))
            {
                ZSS();
                handled = true;
            }
            else if (S == REN.W(5205))
            {
                YSS();
                handled = true;
            }
            else if (S == REN.W(6328))
            {
                TSS();
                handled = true;
            }
            else if (S == REN.W(5379) || S == REN.W(32945))
            {
                ZSS();
                BES();
                handled = true;
            }
            if (handled)
            {
                DES();
                JAS();
            }
            return handled;
        }
    }
}
