/*
 * Builds one large set of return figures: the QQ override fills the fields of IF in a fixed order.
 * It reads totals from data tables and row-level objects and feeds earlier results into later
 * sums, so reordering its statements changes the outputs. Several property getters (REB, SEB, TEB,
 * XEB, YEB, UEB) are not plain reads. They write into the first row of their tables and into IF or
 * KF, and they record in a currRuleNum-style field which single input was set. WEB recomputes a
 * sub-total chain from those getters and runs twice, before and after QBB(). State is shared
 * through IF, KF and the first row of several tables.
 */
namespace A
{
    using ZenleRex.TaxEngine;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using ZenleRex.TaxEngine.TaxQCDataRep;
    using System;
    using System.Data;

    public partial class ZPC : YPC
    {
        /// <summary>
        /// Sums fields C to T (skipping G and H) of the DVC in the first row of AWY.B(FF). Lookups
        /// fill C, D, E, F, I, K, L, M, N, O and Q. J, P, R, S and T are read as they already
        /// stand. The first row must be a DVC, because `as` yields null otherwise and the next
        /// member access throws.
        /// </summary>
        private double REB
        {
            get
            {
                DVC drow = AWY.B(FF).Rows[0] as DVC;
                MVC mvc = VGZ.B(FF).Rows[0] as MVC;
                int currRuleNum = 0;
                mvc.S = 0.0;
                drow.C = BT(GVY.B(FF), BID.B(59087));
                if (!(NS(drow.C)))
                {
                    currRuleNum = 1;
                }
                drow.D = BT(GVY.B(FF), BID.B(59282));
                if (!NS(drow.D))
                {
                    // currRuleNum stays 0 when no field passes its test and takes the slot number
                    // of the only field that passes. It becomes 0x42 once a second field passes.
                    // Example: if only D and Q pass, it goes 0 → 2 → 0x42 and stays there.
                    currRuleNum = (currRuleNum == 0) ? 2 : 0x42;
                    mvc.S += drow.D;
                }
                drow.F = BT(GVY.B(FF), BID.B(59100));
                // F is stored first because it is an input to the HT term at the end of this sum.
                // One term comes from XTY.B(N.KD) instead of GVY.B(FF).
                drow.E = BT(GVY.B(FF), BID.B(59139)) + BT(GVY.B(FF), BID.B(59152)) + BT(XTY.B(N.KD), BID.B(49474)) + BT(GVY.B(FF), BID.B(59308)) + BT(GVY.B(FF), BID.B(59321)) + BT(GVY.B(FF), BID.B(59074)) + BT(GVY.B(FF), BID.B(59204)) + BT(GVY.B(FF), BID.B(1053996)) + BT(GVY.B(FF), BID.B(59347)) + BT(GVY.B(FF), BID.B(1053983)) + BT(GVY.B(FF), BID.B(59165)) + BT(GVY.B(FF), BID.B(59178)) + this.HT(drow.F, drow.G);
                if (!NS(drow.E))
                {
                    currRuleNum = (currRuleNum == 0) ? 3 : 0x42;
                }
                drow.I = BT(FVY.B(FF), BID.B(19310));
                if (!NS(drow.I))
                {
                    currRuleNum = (currRuleNum == 0) ? 4 : 0x42;
                }
                if (!NS(drow.J))
                {
                    currRuleNum = (currRuleNum == 0) ? 5 : 0x42;
                    mvc.S += drow.J;
                }
                drow.K = BT(FVY.B(FF), BID.B(58941));
                if (!NS(drow.K))
                {
                    currRuleNum = (currRuleNum == 0) ? 6 : 0x42;
                }
                drow.L = BT(FVY.B(FF), BID.B(59413)) + BT(FVY.B(FF), BID.B(19288)) + BT(FVY.B(FF), BID.B(19299)) + BT(FVY.B(FF), BID.B(19321)) + BT(FVY.B(FF), BID.B(19345));
                if (!NS(drow.L))
                {
                    currRuleNum = (currRuleNum == 0) ? 7 : 0x42;
                }
                drow.M = BT(SWY.B(FF), BID.B(58954)) + BT(SWY.B(FF), BID.B(19266));
                if (!NS(drow.M))
                {
                    currRuleNum = (currRuleNum == 0) ? 8 : 0x42;
                }
                // Each of the two lookups is passed through HT with its own constant, 25000 and
                // 10000 respectively, and the two results are added.
                drow.N = this.HT(BT(FVY.B(FF), BID.B(19422)), (double) 0x61a8) + this.HT(BT(FVY.B(FF), BID.B(19389)), (double) 0x2710);
                if (!NS(drow.N))
                {
                    currRuleNum = (currRuleNum == 0) ? 9 : 0x42;
                }
                drow.O = IS(BID.B(1860), BID.B(46229)) + IS(BID.B(1860), BID.B(46248));
                if (!NS(drow.O))
                {
                    currRuleNum = (currRuleNum == 0) ? 10 : 0x42;
                }
                if (!NS(drow.P))
                {
                    currRuleNum = (currRuleNum == 0) ? 11 : 0x42;
                }
                drow.Q = BT(GVY.B(FF), BID.B(59048));
                if (!NS(drow.Q))
                {
                    currRuleNum = (currRuleNum == 0) ? 12 : 0x42;
                    mvc.S += drow.Q;
                }
                if (!NS(drow.R))
                {
                    currRuleNum = (currRuleNum == 0) ? 13 : 0x42;
                }
                // YBB() runs between the R and S checks, so the S and T checks and the returned
                // sum see the fields only after this call.
                this.YBB();
                if (!NS(drow.S))
                {
                    currRuleNum = (currRuleNum == 0) ? 14 : 0x42;
                    mvc.S += drow.S;
                }
                if (!NS(drow.T))
                {
                    currRuleNum = (currRuleNum == 0) ? 15 : 0x42;
                }
                // IF.VC ends as 0, a slot number from 1 to 15, or 0x42.
                IF.VC = currRuleNum;
                // The return adds every field whether or not its check passed. The checks only
                // decide IF.VC.
                return ((((((((((((((drow.C + drow.D) + drow.E) + drow.I) + drow.J) + drow.K) + drow.L) + drow.M) + drow.N) + drow.O) + drow.P) + drow.Q) + drow.R) + drow.S) + drow.T);
            }
        }

        /// <summary>
        /// Sums fields of the EVC in the first row of ZVY.B(FF), after SBB() and OBB() have run. It
        /// records the single triggering slot in IF.DD, using 0x16 when more than one slot
        /// triggers. Slots 10 and 11 are never tested, and fields N and O are not part of the sum.
        /// </summary>
        private double SEB
        {
            get
            {
                EVC vc = ZVY.B(FF).Rows[0] as EVC;
                int currRuleNum = 0;
                // When CE matches this key, G and K are cleared and LCB runs for indexes 0 and 1
                // before the other updates. With any other CE value, G and K keep whatever they
                // held.
                if (CE.Equals(BID.B(57049)))
                {
                    vc.G = 0.0;
                    vc.K = 0.0;
                    this.LCB(0);
                    this.LCB(1);
                }
                this.SBB();
                this.OBB();
                if (!NS(vc.C))
                {
                    currRuleNum = 1;
                }
                if (!NS(vc.D))
                {
                    currRuleNum = (currRuleNum == 0) ? 2 : 0x16;
                }
                if (!NS(vc.E))
                {
                    currRuleNum = (currRuleNum == 0) ? 3 : 0x16;
                }
                if (!NS(vc.F))
                {
                    currRuleNum = (currRuleNum == 0) ? 4 : 0x16;
                }
                if (!NS(vc.G))
                {
                    currRuleNum = (currRuleNum == 0) ? 5 : 0x16;
                }
                vc.J = vc.H + vc.I;
                if (!NS(vc.J))
                {
                    currRuleNum = (currRuleNum == 0) ? 6 : 0x16;
                }
                if (!NS(vc.K))
                {
                    currRuleNum = (currRuleNum == 0) ? 7 : 0x16;
                }
                if (!NS(vc.L))
                {
                    currRuleNum = (currRuleNum == 0) ? 8 : 0x16;
                }
                if (!NS(vc.M))
                {
                    currRuleNum = (currRuleNum == 0) ? 9 : 0x16;
                }
                if (!NS(vc.P))
                {
                    currRuleNum = (currRuleNum == 0) ? 12 : 0x16;
                }
                if (!NS(vc.Q))
                {
                    currRuleNum = (currRuleNum == 0) ? 13 : 0x16;
                }
                IF.DD = currRuleNum;
                return ((((((((((vc.C + vc.D) + vc.E) + vc.F) + vc.G) + vc.J) + vc.K) + vc.L) + vc.M) + vc.P) + vc.Q);
            }
        }

        /// <summary>
        /// Works out a capped amount through the chain KF.L to KF.V and stores each step in KF.
        /// KF.O, P and Q copy drow.D, F and Q, so REB must already have filled that row. WEB reads
        /// REB before this property for that reason.
        /// </summary>
        private double TEB
        {
            get
            {
                DVC drow = AWY.B(FF).Rows[0] as DVC;
                // KF.L is IF.LB + IF.RB, plus IF.PB only when PB is positive, as long as the KT
                // test on KF fails. When the test holds, KF.L is 0.
                if (!KT(KF, BID.B(63506)))
                {
                    KF.L = (IF.LB + IF.RB);
                    if (IF.PB > 0.0)
                    {
                        KF.L += IF.PB;
                    }
                }
                else
                {
                    KF.L = 0.0;
                }
                KF.N = this.HT(KF.L, KF.M);
                KF.O = drow.D;
                KF.P = drow.F;
                KF.Q = drow.Q;
                KF.R = IS(BID.B(56746), BID.B(11960));
                // A negative lookup result is raised to 0 so it cannot lower KF.S.
                if (KF.R < 0.0)
                {
                    KF.R = 0.0;
                }
                KF.S = ((((KF.N + KF.O) + KF.P) + KF.Q) + KF.R);
                // KF.T is zero when NS(IF.XE) holds. Otherwise it is a lookup on KWY.B(N.KD).
                if (NS(IF.XE))
                {
                    KF.T = 0.0;
                }
                else
                {
                    KF.T = BT(KWY.B(N.KD), BID.B(19455));
                }
                KF.U = this.HT(KF.S, KF.T);
                KF.V = this.IT(KF.U, 0.06);
                // The result is capped at RE. Example: with KF.V = 1200 and RE = 1000 the getter
                // returns 1000. KF.V itself keeps 1200.
                if (KF.V > RE)
                {
                    return RE;
                }
                return KF.V;
            }
        }

        /// <summary>
        /// Adds F over the WCB rows of TTY.B(N.KD). A row counts when DC() is true or its OC-mapped
        /// E differs from the key, and FC() is false.
        /// </summary>
        private double UEB
        {
            get
            {
                double num = 0.0;
                DataTable dataTable = TTY.B(N.KD);
                RL1DataTable table2 = KWY.B(N.KD);
                int index = 0;
                while (index < dataTable.Rows.Count)
                {
                    WCB twccch = dataTable.Rows[index] as WCB;
                    // A row that throws, including a non-WCB row that `as` turns into null, is
                    // skipped. The loop then carries on with the next index.
                    try
                    {
                        if (twccch.DC() || !N.OC(twccch.E).Equals(BID.B(1043921)))
                        {
                            if (!twccch.FC())
                            {
                                num += twccch.F;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    index++;
                }
                return num;
            }
        }

        /// <summary>
        /// Sets IF.IB to a fixed key at the first WCB row where DC() is false and ZS(E) differs
        /// from the comparison key, and returns at once. If no row qualifies, IF.IB becomes an
        /// empty string. There is no try block here, so a non-WCB row throws.
        /// </summary>
        private void VEB()
        {
            DataTable dataTable = TTY.B(N.KD);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                WCB twccch = dataTable.Rows[i] as WCB;
                if (!twccch.DC() && !this.ZS(twccch.E).Equals(BID.B(1043921)))
                {
                    IF.IB = BID.B(1043522);
                    return;
                }
            }
            IF.IB = "";
        }

        /// <summary>
        /// Does nothing when IF is null. Otherwise it fills IF fields top to bottom, and later sums
        /// read values stored earlier in this method or by the helpers it calls in between.
        /// </summary>
        protected override void QQ()
        {
            if (IF != null)
            {
                IF.IF = this.IT(TE, PW);
                this.IEB();
                // With HF set, X, Y, EC, BH, HI and CJ come from JF and AHZ. When HF is off and
                // HEB is off, X and EC are cleared. When HF is off and HEB is on, both keep their
                // previous values.
                if (HF)
                {
                    IF.X = JF.DE;
                    if (NS(IF.X))
                    {
                        IF.Y = BID.B(1044486);
                    }
                    else
                    {
                        IF.Y = "";
                    }
                    // The DS() result decides which of two AHZ keys supplies IF.EC: the first key
                    // at 0x41 (65) or above, the second below.
                    if (this.DS() >= 0x41)
                    {
                        IF.EC = IS(AHZ.B(GF), BID.B(2856));
                    }
                    else
                    {
                        IF.EC = IS(AHZ.B(GF), BID.B(13318));
                    }
                    if (!N.JD)
                    {
                        // Only a negative JF.AH gives a positive IF.BH; zero or positive gives 0.
                        // This runs only when N.JD is false, and BH can be reset again after IF.AH
                        // is computed.
                        if (JF.AH < 0.0)
                        {
                            IF.BH = -JF.AH;
                        }
                        else
                        {
                            IF.BH = 0.0;
                        }
                    }
                    IF.HI = IS(AHZ.B(GF), BID.B(13597));
                    IF.CJ = JF.XI;
                }
                else if (!HEB)
                {
                    IF.X = 0.0;
                    IF.EC = 0.0;
                }
                // VEB runs only when both CE and DE match their keys. Otherwise IF.IB is left as
                // it was.
                if (CE.Equals(BID.B(0x5f8)) && DE.Equals(BID.B(2726)))
                {
                    this.VEB();
                }
                IF.DB = BT(KWY.B(N.KD), BID.B(19345));
                double amt = this.IT(IS(KUY.B(N.KD), BID.B(3640)), WE);
                // amt is capped at PE before the RS test. IF.NI is HT(DB, amt) only when that test
                // holds and is 0 otherwise.
                if (amt > PE)
                {
                    amt = PE;
                }
                if (RS(IF.DB, amt))
                {
                    IF.NI = this.HT(IF.DB, amt);
                }
                else
                {
                    IF.NI = 0.0;
                }
                IF.BB = BT(TTY.B(N.KD), BID.B(2791));
                IF.EB = BT(TTY.B(N.KD), BID.B(2804));
                IF.FB = 0.0;
                IF.CB = 0.0;
                DataRowCollection rows = this.FT(BID.B(1528));
                bool boolean = false;
                foreach (DataRow row in rows)
                {
                    // boolean latches true at the first row where LS holds for the raw column
                    // value. It is tested before any replacement below, so later substitutions
                    // cannot set it.
                    double amount = Convert.ToDouble(row[BID.B(11947)]);
                    if (!boolean)
                    {
                        boolean = LS(amount);
                    }
                    // A row whose amount passes NS, is not flagged by KT, and has CS() of at least
                    // 0x12 (18) uses the sum of two other columns instead. A KT-flagged row always
                    // counts as 0.
                    if (NS(amount) && (!this.KT(row, BID.B(14182)) && (this.CS() >= 0x12)))
                    {
                        amount = Convert.ToDouble(row[BID.B(2778)]);
                        amount += Convert.ToDouble(row[BID.B(36778)]);
                    }
                    if (this.KT(row, BID.B(14182)))
                    {
                        amount = 0.0;
                    }
                    // The ZS-mapped column splits rows between IF.CB (values that differ from the
                    // key) and IF.FB (values that match it).
                    if (!this.ZS(row[BID.B(2726)].ToString()).Equals(BID.B(1043921)))
                    {
                        IF.CB += amount;
                    }
                    else
                    {
                        IF.FB += amount;
                    }
                }
                // When no row latched and the combined total is under 3500, both totals are
                // discarded. Example: substituted amounts of 1000 and 2000 give 3000, so FB and CB
                // both become 0.
                if (!boolean && ((IF.FB + IF.CB) < 3500.0))
                {
                    IF.FB = 0.0;
                    IF.CB = 0.0;
                }
                IF.GB = BT(KWY.B(N.KD), BID.B(19400));
                DataRowCollection rows3 = TTY.B(N.KD).Rows;
                DataRowCollection rows2 = KWY.B(N.KD).Rows;
                CUC wch = ZGZ.B(FF).Rows[0] as CUC;
                // Pairs IBB and TTY rows by index up to the shorter of the two tables. The IBB is
                // fetched again from KWY.B(N.KD) on each pass, and rows2 is used only for the
                // bound.
                for (int i = 0; (i < rows3.Count) && (i < rows2.Count); i++)
                {
                    IBB ibb = KWY.B(N.KD).Rows[i] as IBB;
                    DataRow row2 = rows3[i];
                    // N takes M when EC() is false and LS(M) holds. Otherwise it takes F when the
                    // row is not KT-flagged and F exceeds GH. Otherwise N is 0. The first two
                    // branches clear wch.E, so after the loop wch.E reflects the last pair that
                    // wrote to it.
                    if (!ibb.EC() && this.LS(ibb.M))
                    {
                        ibb.N = ibb.M;
                        wch.E = "";
                    }
                    else if (!this.KT(row2, BID.B(14182)) && (ibb.F > GH))
                    {
                        ibb.N = ibb.F;
                        wch.E = "";
                    }
                    else
                    {
                        if (this.KT(row2, BID.B(14182)) && !this.PS(ibb.F, ibb.Q))
                        {
                            wch.E = BID.B(1043522);
                        }
                        ibb.N = 0.0;
                    }
                }
                // IF.GB is read again after the loop, so any change the loop made to that column
                // is picked up.
                IF.GB = BT(KWY.B(N.KD), BID.B(19400));
                IF.JB = (((this.UEB + BT(KWY.B(N.KD), BID.B(19242))) + BT(KWY.B(N.KD), BID.B(19455))) + BT(GGZ.B(FF), BID.B(59505)));
                double num12 = IS(MUY.B(N.KD), BID.B(53558));
                if (this.LS(num12))
                {
                    IF.HB = BID.B(1043522);
                }
                IF.LB = ((IF.JB + IF.KB) + num12) + IS(ZGZ.B(FF), BID.B(58749));
                IF.NB = this.YEB;
                IF.MB = IF.NB + IF.OB;
                IF.PB = this.MEB;
                // PB is captured once here and passed to both WEB calls. WEB's IF.YC therefore
                // uses this captured value rather than reading IF.PB.
                double currNumInForm = IF.PB;
                IF.RB = this.QEB;
                IF.ZB = BT(RGZ.B(FF), BID.B(19242));
                IF.AC = this.HT(BT(OTY.B(N.KD), BID.B(2778)), BT(OTY.B(N.KD), BID.B(12212)));
                IF.BC = BT(NTY.B(N.KD), BID.B(2817));
                IF.CC = BT(FVY.B(FF), BID.B(54889));
                IF.DC = BT(FVY.B(FF), BID.B(19242)) + BT(FVY.B(FF), BID.B(54674)) + BT(FVY.B(FF), BID.B(59387)) + BT(FVY.B(FF), BID.B(59400)) + BT(HGZ.B(FF), BID.B(19367)) + BT(SWY.B(FF), BID.B(19288)) + IS(YGZ.B(N.KD), BID.B(53532)) + IS(YGZ.B(N.KD), BID.B(53650)) + IS(YGZ.B(N.KD), BID.B(53545)) + IS(YGZ.B(N.KD), BID.B(53667));
                // These are double divisions by UE and VE, so a zero divisor gives infinity or NaN
                // rather than an exception.
                IF.FC = ((((BT(HGZ.B(FF), BID.B(19253)) + BT(SWY.B(FF), BID.B(54889))) + BT(GGZ.B(FF), BID.B(19253))) + (BT(BID.B(1573), BID.B(4943)) / ((double) UE))) + IF.IC);
                IF.GC = ((((BT(HGZ.B(FF), BID.B(58837)) + BT(SWY.B(FF), BID.B(58941))) + BT(GGZ.B(FF), BID.B(58837))) + (BT(BID.B(1573), BID.B(4930)) / ((double) VE))) + IF.JC);
                IF.HC = ((((((((this.IT(BT(HGZ.B(FF), BID.B(19253)), UE) + this.IT(BT(HGZ.B(FF), BID.B(58837)), VE)) + BT(SWY.B(FF), BID.B(19356))) + BT(BID.B(1573), BID.B(4943))) + BT(BID.B(1573), BID.B(4930))) + this.IT(BT(GGZ.B(FF), BID.B(19253)), UE)) + this.IT(BT(GGZ.B(FF), BID.B(58837)), VE)) + this.IT(IF.IC, UE)) + this.IT(IF.JC, VE));
                IF.LC = BT(HGZ.B(FF), BID.B(19288)) + BT(HGZ.B(FF), BID.B(19299)) + BT(HGZ.B(FF), BID.B(19310)) + BT(HGZ.B(FF), BID.B(19345)) + BT(SWY.B(FF), BID.B(19310)) + BT(SWY.B(FF), BID.B(19332)) + BT(GVY.B(FF), BID.B(59243));
                IF.NC = IF.LC + IF.MC;
                this.QDB();
                this.DFB();
                // IF.RC is KF.J clamped at zero. A zero, negative or NaN KF.J gives 0.
                if (KF.J > 0.0)
                {
                    IF.RC = KF.J;
                }
                else
                {
                    IF.RC = 0.0;
                }
                IF.SC = BT(MGZ.B(FF), BID.B(19242)) + BT(MGZ.B(FF), BID.B(19266));
                IF.TC = this.PEB;
                EVC vc = ZVY.B(FF).Rows[0] as EVC;
                DataRow drow = AWY.B(FF).Rows[0];
                vc.I = 0.0;
                this.WEB(currNumInForm);
                this.QBB();
                this.WEB(currNumInForm);
                IF.GE = V.K + BT(DG, BID.B(59061));
                IF.EE = this.BFB;
                IF.HE = IF.DE + IF.EE + IF.GE;
                this.WBB();
                IF.JE = (IF.KE + IF.LE) + IF.ME;
                // Same single-or-many scheme as the getters: KE alone gives 1, LE alone 3, ME
                // alone 4, and any two or more give 80. Value 2 is never produced.
                int num6 = this.LS(IF.KE) ? 1 : 0;
                if (this.LS(IF.LE))
                {
                    num6 = (num6 == 0) ? 3 : 80;
                }
                if (this.LS(IF.ME))
                {
                    num6 = (num6 == 0) ? 4 : 80;
                }
                IF.IE = num6;
                this.OCB();
                IF.AF = IS(AWY.B(FF), BID.B(2627));
                IF.CF = IS(YPY.B(N.KD), BID.B(27542));
                IF.YE = ((((IF.ZE + IF.AF) + IF.BF) + IF.CF) + IF.DF);
                IF.FF = this.XEB;
                IF.GF = ((((((IF.JE + IF.PE) + IF.QE) + IF.WE) + IF.XE) + IF.YE) + IF.FF);
                IF.HF = this.HT(IF.HE, IF.GF);
                this.THB();
                IF.JF = BT(MGZ.B(FF), BID.B(19400)) + this.ACB();
                // IF.JF is replaced by SE when RS(IF.JF, SE) holds. IF.KF is computed from the
                // result.
                if (this.RS(IF.JF, SE))
                {
                    IF.JF = SE;
                }
                IF.KF = this.HT(IF.IF, IF.JF);
                this.SFB();
                IF.MF = (IF.RF + IF.SF) + IF.TF;
                IF.NF = this.HT(P.H + P.J, IF.OF);
                // IF.UF is 0 unless the KT test on MJY passes. When it passes and the KT test on
                // IF fails, UF becomes IT(XE, PW). When both pass, UF keeps its value unless it
                // exceeds XE, and then it also becomes IT(XE, PW).
                if (!KT(MJY.B(N.KD), BID.B(43452)))
                {
                    IF.UF = 0.0;
                }
                else
                {
                    if (!KT(IF, BID.B(61360)))
                    {
                        IF.UF = this.IT(XE, PW);
                    }
                    else if (IF.UF > XE)
                    {
                        IF.UF = this.IT(XE, PW);
                    }
                }
                this.HFB();
                this.WHB();
                this.DHB();
                IF.BG = ((((((((IF.KF + IF.LF) + IF.MF) + IF.NF) + IF.UF) + IF.WF) + IF.XF) + IF.YF) + IF.ZF) + IF.AG;
                IF.CG = this.IT(IF.BG, 0.2);
                IF.IG = this.HT(IS(BID.B(2141), BID.B(2627)), IF.GG);
                IF.JG = IF.IG;
                // JG starts as IG and is capped at YE, while DG is capped at ZE. KG is taken from
                // the capped JG, and LG from IG and JG, so the cap also affects LG and MG.
                if (IF.JG > YE)
                {
                    IF.JG = YE;
                }
                if (IF.DG > ZE)
                {
                    IF.DG = ZE;
                }
                IF.KG = this.IT(IF.JG, AF);
                IF.LG = this.HT(IF.IG, IF.JG);
                IF.MG = this.IT(IF.LG, BF);
                this.GFB();
                IF.NG = (((((IF.CG + IF.DG) + IF.EG) + IF.FG) + IF.KG) + IF.MG);
                IF.TG = IF.NG;
                this.DGB();
                this.IFB();
                IF.WG = this.IT(IF.FC, CF) + this.IT(IF.GC, DF);
                IF.XG = BT(XGZ.B(FF), BID.B(19266));
                this.CFB();
                IF.ZG = ((IF.VG + IF.WG) + IF.XG) + IF.YG;
                IF.AH = IF.UG - IF.ZG;
                // The condition simplifies to HF && IF.AH < 0, which sets BH to 0. Otherwise BH is
                // also cleared when HEB is off. BH keeps its earlier value only when neither
                // branch fires.
                if (!(!HF || !(IF.AH < 0.0)))
                {
                    IF.BH = 0.0;
                }
                else if (!HEB)
                {
                    IF.BH = 0.0;
                }
                this.EGB();
                // IF.GH gets EF only when UX() is false, EH is non-empty and the KT test fails. EH
                // must not be null when UX() is false, because .Length would throw.
                if (!IF.UX() && ((IF.EH.Length != 0) && !KT(IF, BID.B(61761))))
                {
                    IF.GH = EF;
                }
                else
                {
                    IF.GH = 0.0;
                }
                IF.IH = IS(BID.B(56811), BID.B(11429)) + IS(BID.B(56811), BID.B(13292));
                IF.JH = ((BT(WGZ.B(FF), BID.B(19242)) + BT(WGZ.B(FF), BID.B(19266))) + BT(WGZ.B(FF), BID.B(19277))) + BT(WGZ.B(FF), BID.B(19288));
                IF.LH = ((((IF.MH + IF.NH) + IF.OH) + IF.PH) + IF.QH) + IF.RH;
                IF.KH = this.LFB;
                IF.TH = 0.0;
                // TH stays 0 unless IF.EB is below QE.
                if (IF.EB < QE)
                {
                    IF.TH = IS(BID.B(56697), BID.B(1054009));
                }
                this.KGB();
                this.UGB();
                IF.VH = RF.JE;
                bool flag = false;
                // ZH is recomputed from XH + YH only when the KT test fails. Otherwise the earlier
                // value drives the comparisons below.
                if (!KT(IF, BID.B(61887)))
                {
                    IF.ZH = IF.XH + IF.YH;
                }
                // Without HEB the limits apply to IF.DE; with HEB they apply to IF.DE + IF.X, and
                // those limits are higher. Example: HEB off, ZH = 1, DE = 20000: the first test
                // fails (over 14730) and the second passes (at most 23880), so flag is true and BI
                // is 0.
                if (!HEB)
                {
                    double num11 = IF.DE;
                    if (num11 <= 14730.0)
                    {
                        flag = true;
                    }
                    else if ((IF.ZH == 1) && (num11 <= 23880.0))
                    {
                        flag = true;
                    }
                    else if ((IF.ZH >= 2) && (num11 <= 27055.0))
                    {
                        flag = true;
                    }
                    else if ((this.CS() > 0x41) && (IF.TC > 8341.0))
                    {
                        flag = true;
                    }
                }
                else
                {
                    double num8 = IF.DE + IF.X;
                    if (num8 <= 23880.0)
                    {
                        flag = true;
                    }
                    else if ((IF.ZH == 1) && (num8 <= 27055.0))
                    {
                        flag = true;
                    }
                    else if ((IF.ZH >= 2) && (num8 <= 29985.0))
                    {
                        flag = true;
                    }
                    else if ((this.CS() > 0x41) && (this.DS() > 0x41) && (IF.TC > 5529.0))
                    {
                        flag = true;
                    }
                    else if ((this.CS() > 0x41) && (this.DS() > 0x3b) && (IF.TC > 5102.0))
                    {
                        flag = true;
                    }
                    else if ((this.CS() > 0x41) && (IF.TC > 7783.0))
                    {
                        flag = true;
                    }
                }
                // BI is 0 when any test above matched and 200 otherwise.
                IF.BI = flag ? 0.0 : 200.0;
                IF.DI = (((((((IF.CH + IF.GH) + IF.IH) + IF.JH) + IF.LH) + IF.TH) + IF.UH) + IF.BI) + IF.VH;
                IF.EI = BT(KWY.B(N.KD), BID.B(19299)) + BT(FVY.B(FF), BID.B(19367)) + BT(RGZ.B(FF), BID.B(19321)) + BT(GGZ.B(FF), BID.B(19356)) + BT(OTY.B(N.KD), BID.B(2869)) + BT(NTY.B(N.KD), BID.B(2869));
                IF.GI = this.HT(IF.EI, IF.FI);
                IF.KI = S.N;
                this.YFB();
                this.MHB();
                IF.MI = LF.JB;
                this.RGB();
                this.JCB();
                IF.QI = this.NFB;
                IF.SI = ((((((((((IF.GI + IF.HI) + IF.II) + IF.JI) + IF.KI) + IF.LI) + IF.MI) + IF.NI) + IF.OI) + IF.PI) + IF.QI);
                this.OFB();
                IF.UI = IF.SI + IF.TI;
                IF.VI = IF.DI - IF.UI;
                // Runs only when N.JD is false. A non-negative VI goes to BJ, with CJ capped at
                // BJ, and the WI-side fields are cleared. A negative VI is negated into WI, with
                // XI capped at WI, and the BJ-side fields are cleared. Example: VI = -2500 gives
                // WI = 2500.
                if (!N.JD)
                {
                    if (IF.VI >= 0.0)
                    {
                        IF.WI = 0.0;
                        IF.XI = 0.0;
                        IF.YI = 0.0;
                        IF.AJ = 0.0;
                        IF.WI = IF.YI = 0.0;
                        IF.BJ = IF.VI;
                        if (IF.CJ > IF.BJ)
                        {
                            IF.CJ = IF.BJ;
                        }
                        IF.DJ = this.HT(IF.BJ, IF.CJ);
                    }
                    else
                    {
                        IF.BJ = 0.0;
                        IF.DJ = 0.0;
                        IF.EJ = 0.0;
                        IF.WI = -IF.VI;
                        if (IF.XI > IF.WI)
                        {
                            IF.XI = IF.WI;
                        }
                        IF.YI = this.HT(IF.WI, IF.XI);
                        // AJ copies YI only when the KT test holds and YI is at most 3000.
                        if (this.KT(IF, BID.B(62175)) && (IF.YI <= 3000.0))
                        {
                            IF.AJ = IF.YI;
                        }
                        else
                        {
                            IF.AJ = 0.0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the chain from IF.WC to IF.DE. A stands in for IF.PB inside IF.YC. REB is read
        /// before TEB because TEB copies fields that REB writes into the AWY row. IF.LB and IF.RB
        /// must already be set by QQ.
        /// </summary>
        private void WEB(double A)
        {
            CUC wch = ZGZ.B(FF).Rows[0] as CUC;
            IF.WC = this.REB;
            this.BHB();
            IF.XC = IS(BID.B(56746), BID.B(12186));
            IF.YC = IF.LB + A + IF.RB + IF.ZB + IF.AC + IF.BC + IF.CC + IF.DC + IF.EC + IF.HC + IF.NC + IF.PC + IF.QC + IF.RC + IF.SC + IF.TC + IF.WC + IF.XC;
            IF.ZC = this.TEB;
            IF.AD = BT(KWY.B(N.KD), BID.B(19288));
            IF.CD = IF.AD + IF.BD;
            IF.ED = this.SEB;
            IF.GD = IS(GUY.B(N.KD), BID.B(2726));
            IF.FD = IS(GUY.B(N.KD), BID.B(2682)) + IS(GUY.B(N.KD), BID.B(2693));
            this.EFB();
            IF.JD = KF.BB;
            IF.ND = BT(TGZ.B(FF), BID.B(3439));
            IF.MD = (IF.ND + IF.OD) + IF.PD;
            this.IBB();
            this.FCB();
            IF.UD = P.V;
            // wch.R comes from the first CUC row of ZGZ.B(FF), which QQ's IBB loop can also write
            // to through wch.E.
            IF.TD = this.HT(IF.UD + IF.VD, wch.R);
            this.RHB();
            this.KFB();
            IF.WD = IS(BID.B(56811), BID.B(11947)) + KF.CF;
            this.OHB();
            IF.YD = this.AFB;
            this.FHB();
            IF.AE = IF.ZC + IF.CD + IF.ED + IF.GD + IF.JD + IF.LD + IF.MD + IF.RD + IF.SD + IF.TD + IF.WD + IF.YD + IF.ZD;
            IF.BE = this.HT(IF.YC, IF.AE);
            // IF.DE is the value QQ reads next for IF.HE and the BI threshold tests, so it depends
            // on which WEB pass ran last.
            IF.DE = IF.BE + IF.CE;
        }

        private double XEB
        {
            get
            {
                JVC vc = BHZ.B(FF).Rows[0] as JVC;
                double num = 0.0;
                vc.C = T.D;
                vc.D = this.IT(T.E, 0.5);
                vc.E = IS(IGZ.B(FF), BID.B(2638));
                vc.H = (vc.D + vc.E) + vc.F + vc.G;
                this.FFB();
                vc.Q = (T.U + T.X) + T.Z;
                vc.U = KF.IB;
                num = ((((((((((((((((((((vc.C + vc.H) + vc.I) + vc.J) + vc.K) + vc.L) + vc.M) + vc.N) + vc.O) + vc.P) + vc.Q) + vc.R) + vc.S) + vc.T) + vc.U) + vc.V) + vc.W) + vc.X) + vc.Y) + vc.Z) + vc.AB) + vc.BB + vc.CB + vc.DB;
                // IF.EF records the one field passing LS, with slots 10 and 21 never used, and
                // 0x58 when more than one passes.
                int currRuleNum = 0;
                if (this.LS(vc.C))
                {
                    currRuleNum = 1;
                }
                if (this.LS(vc.H))
                {
                    currRuleNum = (currRuleNum == 0) ? 2 : 0x58;
                }
                if (this.LS(vc.I))
                {
                    currRuleNum = (currRuleNum == 0) ? 3 : 0x58;
                }
                if (this.LS(vc.J))
                {
                    currRuleNum = (currRuleNum == 0) ? 4 : 0x58;
                }
                if (this.LS(vc.K))
                {
                    currRuleNum = (currRuleNum == 0) ? 5 : 0x58;
                }
                if (this.LS(vc.L))
                {
                    currRuleNum = (currRuleNum == 0) ? 6 : 0x58;
                }
                if (this.LS(vc.M))
                {
                    currRuleNum = (currRuleNum == 0) ? 7 : 0x58;
                }
                if (this.LS(vc.N))
                {
                    currRuleNum = (currRuleNum == 0) ? 8 : 0x58;
                }
                if (this.LS(vc.O))
                {
                    currRuleNum = (currRuleNum == 0) ? 9 : 0x58;
                }
                if (this.LS(vc.P))
                {
                    currRuleNum = (currRuleNum == 0) ? 11 : 0x58;
                }
                if (this.LS(vc.Q))
                {
                    currRuleNum = (currRuleNum == 0) ? 12 : 0x58;
                }
                if (this.LS(vc.R))
                {
                    currRuleNum = (currRuleNum == 0) ? 13 : 0x58;
                }
                if (this.LS(vc.S))
                {
                    currRuleNum = (currRuleNum == 0) ? 14 : 0x58;
                }
                if (this.LS(vc.T))
                {
                    currRuleNum = (currRuleNum == 0) ? 15 : 0x58;
                }
                if (this.LS(vc.U))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x10 : 0x58;
                }
                if (this.LS(vc.V))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x11 : 0x58;
                }
                if (this.LS(vc.W))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x12 : 0x58;
                }
                if (this.LS(vc.X))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x13 : 0x58;
                }
                if (this.LS(vc.Y))
                {
                    currRuleNum = (currRuleNum == 0) ? 20 : 0x58;
                }
                if (this.LS(vc.Z))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x16 : 0x58;
                }
                if (this.LS(vc.AB))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x17 : 0x58;
                }
                if (this.LS(vc.BB))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x18 : 0x58;
                }
                if (this.LS(vc.CB))
                {
                    currRuleNum = (currRuleNum == 0) ? 0x19 : 0x58;
                }
                // Unlike the other slots, DB always writes 0x58, even when it is the only field
                // passing LS.
                if (this.LS(vc.DB))
                {
                    currRuleNum = 0x58;
                }
                IF.EF = currRuleNum;
                return num;
            }
        }

        /// <summary>
        /// Adds F over the IBB rows of KWY.B(N.KD) whose H passes OS and where PS holds for F
        /// against Q + R + S + W + DB + EB. The typed foreach casts each row, so a non-IBB row
        /// throws InvalidCastException. QQ stores the result in IF.NB.
        /// </summary>
        private double YEB
        {
            get
            {
                double num = 0.0;
                foreach (IBB ibb in KWY.B(N.KD).Rows)
                {
                    if (!this.OS(ibb.H))
                    {
                        continue;
                    }
                    if (this.PS(ibb.F, (((((ibb.Q + ibb.R) + ibb.S) + ibb.W) + ibb.DB) + ibb.EB)))
                    {
                        num += ibb.F;
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Returns 0, a slot number or 0x4d for the FVC's fields, using the same single-or-many
        /// scheme. Slots 2 and 16 are never produced. Example: only T and CB passing gives 3 and
        /// then 0x4d.
        /// </summary>
        private int ZEB(FVC A)
        {
            int num = 0;
            if (this.LS(A.S))
            {
                num = 1;
            }
            if (this.LS(A.T))
            {
                num = (num == 0) ? 3 : 0x4d;
            }
            if (this.LS(A.U))
            {
                num = (num == 0) ? 4 : 0x4d;
            }
            if (this.LS(A.V))
            {
                num = (num == 0) ? 5 : 0x4d;
            }
            if (this.LS(A.W))
            {
                num = (num == 0) ? 6 : 0x4d;
            }
            if (this.LS(A.X))
            {
                num = (num == 0) ? 7 : 0x4d;
            }
            if (this.LS(A.CB))
            {
                num = (num == 0) ? 8 : 0x4d;
            }
            if (this.LS(A.DB))
            {
                num = (num == 0) ? 9 : 0x4d;
            }
            if (this.LS(A.EB))
            {
                num = (num == 0) ? 10 : 0x4d;
            }
            if (this.LS(A.FB))
            {
                num = (num == 0) ? 11 : 0x4d;
            }
            if (this.LS(A.GB))
            {
                num = (num == 0) ? 12 : 0x4d;
            }
            if (this.LS(A.HB))
            {
                num = (num == 0) ? 13 : 0x4d;
            }
            if (this.LS(A.IB))
            {
                num = (num == 0) ? 14 : 0x4d;
            }
            if (this.LS(A.JB))
            {
                num = (num == 0) ? 15 : 0x4d;
            }
            if (this.LS(A.MB))
            {
                num = (num == 0) ? 0x11 : 0x4d;
            }
            return num;
        }
    }
}
