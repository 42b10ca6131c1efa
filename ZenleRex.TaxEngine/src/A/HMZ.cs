/*
 * Supplies the jurisdiction-specific rules for a tax engine built on WEZ. The constructor and the
 * static fields seed amounts and rates. Small overrides hand those constants, and values from HX,
 * UX and IX, back to the base class. The calculation methods fill data-table rows picked by index
 * V in A.BM. OPX runs CPX, then works one row from bracket tax through credits, surtax, tax
 * reduction and the low-income credit to E.B. UPX runs CPX, fills the credit row, the one-time
 * credits and the benefit rows, and sets E.LX. YE, VE and HE collect validation messages, and PKX
 * chooses which calculation runs for a given key.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using SeriousBit.Licensing;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A
{
    public class HMZ : WEZ
    {
        #region Contractor
        public HMZ(NTZ K, int P)
            : base(K,P)
        {
            // These seven GN values define CalculateTieredAmount. The breakpoints are 423, 1410
            // and 3208, the slopes are 0.75, 0.5 and 0.3333, and 1410 is the value above the last
            // breakpoint. The offsets join the pieces: 423 * 0.75 = 317.25, and (1410 - 423) * 0.5
            // + 317.25 = 810.75. At the top, (3208 - 1410) * 0.3333 + 810.75 is about 1410, so the
            // curve meets the flat cap.
            GN.K = 3208.0;
            GN.P = 1410.0;
            GN.Z = 0.0;
            GN.M = 0.75;
            GN.O = 0.0;
            GN.B = 423.0;
            GN.U = 0.5;
            GN.S = 317.25;
            GN.R = 1410.0;
            GN.Q = 0.3333;
            GN.W = 810.75;
            OX.S = 0.15;
            // Static field initializers run before any instance constructor, so CaregiverAmount
            // and DependantAmountMaximum already hold 5082 and 9156 here.
            JN = CaregiverAmount;
            CN = DependantAmountMaximum;
            OX.AX = 8712.0;
            OX.YX = 5081.0;
            OX.VX = 2976.0;
            OX.EX = 13793.0;
            XC = 8712.0;
            ZC = 5081.0;
            MC = 2976.0;
            // OC is the sum 8712 + 5081 = 13793, the same figure that is written directly into
            // OX.EX above. Changing XC or ZC without changing OX.EX makes the two disagree.
            OC = XC + ZC;
            OX.VP = MedicalThresholdMaximum;
            OX.JP = 13156.0;
            AN.K = AgeAmount;
            AN.P = 1491.0;
            YN.K = 0.0;
            YN.P = 0.0;
            YN.Z = 0.0;
            DN = 300.0;
            EN = 150.0;
            TN = 150.0;
            KC = 75.0;
        }
        #endregion

        #region ArrayAndStaff
        /// <summary>
        /// These amounts are static and not readonly, so every instance shares them. The
        /// constructor copies some of them into instance fields at construction time; a later
        /// change to a static value does not reach instances that were already built.
        /// </summary>
        private static double BasicPersonalAmount = 10783;
        private static double SpouseAmountBase = 10071;
        private static double SpouseAmountMaximum = 9156;
        private static double DependantAmountBase = 10071;
        private static double DependantAmountMaximum = 9156;
        private static double MedicalThresholdMaximum = 2440;
        private static double SurtaxFirstThreshold = 4830;
        private static double SurtaxSecondThreshold = 6182;
        private static double TaxReductionBasicAmount = 249;
        private static double TaxReductionChildAmount = 460;
        private static double TaxReductionDisabilityAmount = 460;
        private static double AgeAmount = 5265;
        private static double AgeAmountThreshold = 39193;
        private static double IncomeThresholdAmount = 22470;
        private static double CaregiverAmount = 5082;
        /// <summary>
        /// Each row is {lower income, upper income, percent}. A band includes both its limits, the
        /// first matching band wins, and CalculateChildCareCredit handles incomes below 20000 and above 150000 before
        /// it looks at this table.
        /// </summary>
        private static int[,] ChildCareCreditRates = { { 20000, 22500, 73 }, { 22500, 25000, 71 }, { 25000, 27500, 69 }, { 27500, 30000, 67 }, { 30000, 32500, 65 }, { 32500, 35000, 63 }, { 35000, 37500, 61 }, { 37500, 40000, 59 }, { 40000, 45000, 57 }, { 45000, 50000, 55 }, { 50000, 55000, 53 }, { 55000, 60000, 51 }, { 60000, 63600, 49 }, { 63600, 67200, 47 }, { 67200, 70800, 45 }, { 70800, 74400, 43 }, { 74400, 78000, 41 }, { 78000, 81600, 39 }, { 81600, 85200, 37 }, { 85200, 88800, 35 }, { 88800, 92400, 33 }, { 92400, 96000, 31 }, { 96000, 99600, 29 }, { 99600, 103200, 27 }, { 103200, 106800, 25 }, { 106800, 110400, 23 }, { 110400, 114000, 21 }, { 114000, 117600, 19 }, { 117600, 121200, 17 }, { 121200, 124800, 15 }, { 124800, 128400, 13 }, { 128400, 132000, 11 }, { 132000, 135600, 9 }, { 135600, 139200, 7 }, { 139200, 142800, 5 }, { 142800, 146400, 3 }, { 146400, 150000, 1 } };
		#endregion

		#region [Public]
		#region StateInits
		/// <summary>
		/// Resets the public HX and BX fields to zero, empty or fixed MXM strings before a new
		/// calculation. It then clears nine computed fields on the PS2 row for index V.
		/// </summary>
		public override void OKX()
        {
            #region [PublicVariables]
            HX.MZ = 0.0;
            HX.OZ = "";
            HX.DP = "";
            HX.EP = "";
            HX.TP = "";
            HX.WH = "";
            HX.KB = 0;
            HX.PB = 0;
            HX.GB = 0.0;
            HX.VB = 0.0;
            HX.DB = 0.0;
            HX.FH = 0.0;

            BX.UX = 0.0;
            BX.SX = 0.0;
            BX.RX = 0.0;
            BX.CX = 0.0;
            BX.LX = MXM.Z(404663);
            BX.VX = MXM.Z(404663);
            BX.QP = 0.0;
            BX.WP = 0.0;
            BX.YP = 0.0;
            BX.WO = "";
            BX.IO = "";
            BX.GO = "";
            BX.AO = "";
            BX.YO = MXM.Z(402033);
            BX.VO = "";
            BX.FZ = 0.0;
            BX.C = "";
            BX.D = "";
            BX.E = "";
            // Assigning BKX goes through its setter. That setter ignores the value and zeroes
            // HX.PM.
            BKX = 0.0;
            #endregion

            // If the PS2 row at index V is missing or is not an ILP, the method returns here. The
            // HX and BX resets above have already been made.
            var row = A.BM.PS2.Rows[V] as ILP;
            if (row == null) return;

            #region Xml_One-Time_Initialisation
            row.S = row.Q = row.B = row.O = row.M = row.Z = 0.0;
            row.U = row.W = row.L = 0.0;
            #endregion
        }
        #endregion

        #region [ProtectedInterfaces]

        /// <summary>
        /// These constant-returning overrides give the base class this file's figures. SPX and RPX
        /// return the age amount 5265 and its income threshold 39193, FPX returns the dependant
        /// base 10071, and IPX returns 22470.
        /// </summary>
        protected override double SPX
        {
            get { return AgeAmount; }
        }
        protected override double RPX
        {
            get { return AgeAmountThreshold; }
        }
        protected override double FPX
        {
            get { return DependantAmountBase; }
        }
        protected override double QPX
        {
            get { return HX.VP; }
        }
        protected override double WPX
        {
            get { return 0.0; }
        }
        protected override double IPX
        {
            get { return IncomeThresholdAmount; }
        }
        /// <summary>
        /// The getter always returns 0. The setter discards the assigned value and only zeroes
        /// HX.PM.
        /// </summary>
        public override double BKX
        {
            get { return 0.0; }
            set { HX.PM = 0.0; }
        }
        /// <summary>
        /// While A.OM is false, E.CX is checked against E.JX first. The first branch clears E.CX
        /// and reports a disallowed entry. If that branch does not apply and E.CX exceeds E.JX,
        /// E.CX is also cleared, and the message quotes E.JX truncated to an int.
        /// </summary>
        protected override void WKX()
        {
            if (!A.OM)
            {
                if (ZHX(E.CX) && OHX(E.JX) && E.VX > 0.0) { E.CX = 0.0; A.YB(GZZ.Z, LZZ.NoL465Allowed); }
                else if (E.CX > E.JX) { E.CX = 0.0; A.DB(GZZ.Z, LZZ.Min_To_Max, MXM.Z(208), Convert.ToString((int)E.JX)); }
            }

            // This runs after any clearing above, so E.DX is always derived from the corrected
            // E.CX.
            E.DX = MUX(E.JX, E.CX);
        }
        public override string KT
        {
            get { return MXM.Z(3946); }
        }
        protected override string TE
        {
            get { return MXM.Z(405051); }
        }
        protected override double BPX
        {
            get { return IKM.O; }
        }

        /// <summary>
        /// Returns a rate for income K by comparing it with four limits from HX. The rate steps
        /// through 5.05, 9.15, 11.16, 12.16 and 13.16, with each band including its upper limit.
        /// The result is then added to the base-class rate for K.
        /// </summary>
        protected override double ET(double K)
        {
            double firstLimit = HX.A;
            double secondLimit = HX.KX;
            double thirdLimit = HX.BX;
            double fourthLimit = HX.WX;
            double baseRate = base.ET(K);

            double rate = 0;
            if (K <= firstLimit) rate = 5.05;
            else if (K <= secondLimit && K > firstLimit) rate = 9.15;
            else if (K <= thirdLimit && K > secondLimit) rate = 11.16;
            else if (K <= fourthLimit && K > thirdLimit) rate = 12.16;
            else rate = 13.16;

            // HX.BB is tested before HX.ZB, so at most one factor applies. For example, K between
            // the third and fourth limits with HX.BB positive gives 12.16 * 1.56 = 18.9696 before
            // the base rate is added.
            if (HX.BB > 0.0) rate *= 1.56;
            else if (HX.ZB > 0.0) rate *= 1.2;

            return rate + baseRate;
        }

        /// <summary>
        /// The else binds to the inner if (K). So IX.M is set or zeroed only when A.EP is true;
        /// otherwise IX.M keeps its current value.
        /// </summary>
        protected override void VPX(bool K)
        {
            if (A.EP)
                if (K) IX.M = OUX(UX.VZ, PQX);
                else IX.M = 0.0;
        }

        protected override double EKX
        {
            // These are constants for the base class. TKX equals the 0.0505 lowest bracket rate
            // used in ET and OPX.
            get { return 0.2053; }
        }
        protected override double TKX
        {
            get { return 0.0505; }
        }
        protected override double KXX
        {
            set { HX.ZO = value; }
        }
        protected override double XXX
        {
            // XXX (0.1) and PXX (0.029863) hold the same two values that OPX passes literally to
            // WZP when it computes row.AO.
            get { return 0.1; }
        }

        protected override double PXX
        {
            get { return 0.029863; }
        }

        protected override double ZXX
        {
            get { return HX.XH; }
        }

        protected override double DKX
        {
            set { HX.OH = value; }
        }
        protected override double MXX
        {
            get { return HX.OH; }
        }
        protected override double OXX
        {
            get { return IX.S; }
        }
        protected override double BXX
        {
            get { return GX.N; }
        }
        protected override double HXX
        {
            get { return HX.CZ; }
        }
        protected override double UXX
        {
            get { return HX.EZ; }
        }
        protected override double XE
        {
            get { return HX.EZ; }
        }
        protected override double ZE
        {
            // When A.EP is false, this returns 0 instead of UX.EZ.
            get { if (A.EP) return UX.EZ; return 0d; }
        }
        protected override double NXX
        {
            get { return HX.QH; }
        }
        protected override double IKX
        {
            get { return 53.53; }
        }
        protected override bool JPX
        {
            get { return false; }
        }
        protected override bool HZX
        {
            get { return true; }
        }
        protected override double CXX()
        {
            return UX.WP;
        }
        protected override double DXX()
        {
            return UX.CZ;
        }
        /// <summary>
        /// 19.801980198019802 is 1 / 0.0505, the reciprocal of the lowest bracket rate. Above HX.A,
        /// income is rebuilt from UX.XO with that factor instead of JX.FX. In both branches JX.WX
        /// is added.
        /// </summary>
        protected override double EXX()
        {
            double income = JX.FX;

            if (income > HX.A)
                return OUX(UX.XO, 19.801980198019802) + JX.WX;
            else
                return income + JX.WX;
        }
        protected override double TXX()
        {
            return UX.QP;
        }
        protected override double KPX()
        {
            return UX.XO;
        }
        protected override double XPX()
        {
            return UX.AH + NFX;
        }
        protected override double PPX()
        {
            return UX.XM;
        }
        protected override int GPX
        {
            get { return 0; }
        }
        /// <summary>
        /// These three properties read the first UserSchedule11 row on every access. If that table
        /// has no rows, the DataRowCollection indexer throws. A field that cannot be converted
        /// makes the Convert call throw.
        /// </summary>
        protected override double LPX
        {
            get { return Convert.ToDouble((A.BM.UserSchedule11.Rows[0] as QJP).B); }
        }
        protected override int APX
        {
            get { return Convert.ToInt32((A.BM.UserSchedule11.Rows[0] as QJP).W); }
        }
        protected override int YPX
        {
            get { return Convert.ToInt32((A.BM.UserSchedule11.Rows[0] as QJP).C); }
        }
        protected override double ZPX()
        {
            return HX.JH + JFX;
        }
        protected override bool JE
        {
            get { return ZHX(BX.BP); }
        }

        /// <summary>
        /// This override does nothing, so calls through the base class have no effect here.
        /// </summary>
        public override void MKX(bool K)
        {

        }
        #endregion

        #region [ErrorIntrface]
        #region OnBen
        /// <summary>
        /// Appends messages for the OnBen row at index V. Every block is tested independently, so
        /// one row can add several messages in a single pass.
        /// </summary>
        private void ValidateBenefitApplication(StringCollection errors)
        {
            var row = A.BM.OnBen.Rows[V] as DGP;

            // This check only runs when A.EP is set, when row.R or row.W truncates to a nonzero
            // int, and when flag 405078 is clear. It then reads two values through A.KZ.AO under
            // the same key that HE uses to select this validator.
            if (A.EP)
                if ((int)row.R != 0 || (int)row.W != 0)
                    if (!WUX(row, MXM.Z(405078)))
                        if ((int)A.KZ.AO(MXM.Z(29685), MXM.Z(405089)) != 0 || (int)A.KZ.AO(MXM.Z(29685), MXM.Z(405100)) != 0)
                            errors.Add(YZZ.S(LZZ.ON479PropError));

            if (WUX(row, MXM.Z(405111)))
                if (OHX(row.W))
                    errors.Add(YZZ.S(LZZ.OSHPTGError));

            if (WUX(row, MXM.Z(405122)))
                if (!WUX(row, MXM.Z(405133)))
                    if (OHX(row.R))
                        if (OHX(row.W))
                            if (OHX(row.A))
                                if (OHX(row.N))
                                    errors.Add(YZZ.S(LZZ.ONBENError2));

            // This test and the next one are complements. When flag 405078 and
            // HasSpouseDisabilityEntry disagree, exactly one of ONBENError3 and ONBENError4 is
            // added.
            if (WUX(row, MXM.Z(405078)))
                if (!HasSpouseDisabilityEntry)
                    errors.Add(YZZ.S(LZZ.ONBENError3));

            if (!WUX(row, MXM.Z(405078)))
                if (HasSpouseDisabilityEntry)
                    errors.Add(YZZ.S(LZZ.ONBENError4));

            // Fires when none of the three flags 405111, 405122 and 6782 is set but an amount or
            // flag 405133 is present.
            if (!WUX(row, MXM.Z(405111)))
                if (!WUX(row, MXM.Z(405122)))
                    if (!WUX(row, MXM.Z(6782)))
                        if (ZHX(row.R) || ZHX(row.W) || ZHX(row.A) || WUX(row, MXM.Z(405133)) || ZHX(row.N))
                            errors.Add(YZZ.S(LZZ.ONBENError));

            // Only when NO is true and flag 405078 is clear: a flag set on this row and also
            // reported by UFX.DP under the same key adds the linked error.
            if (NO)
                if (!WUX(row, MXM.Z(405078)))
                    if (WUX(row, MXM.Z(405111)) || WUX(row, MXM.Z(405122)) || WUX(row, MXM.Z(6782)))
                        if (UFX.DP(MXM.Z(29685), MXM.Z(405111)) || UFX.DP(MXM.Z(29685), MXM.Z(405122)) || UFX.DP(MXM.Z(29685), MXM.Z(6782)))
                            errors.Add(YZZ.S(LZZ.ONBENLinkedError));

            if (WUX(row, MXM.Z(6782)))
                if (OHX(row.R))
                    if (OHX(row.W) && OHX(row.A))
                        if (OHX(row.N))
                            errors.Add(YZZ.S(LZZ.ONBENError5));
        }
        #endregion
        #region MA One-Time(BX)
        /// <summary>
        /// Adds one-time-credit messages based on BX. If any of the five XX values passes ZHX, it
        /// returns at once and adds nothing.
        /// </summary>
        private void ValidateOneTimeCredits(StringCollection errors)
        {
            if (ZHX(XX.IP) || ZHX(XX.LP) || ZHX(XX.YP) || ZHX(XX.JP) || ZHX(XX.DP))
                return;

            if (ZHX(BX.BZ))
                errors.Add(YZZ.S(LZZ.ERROR_37));

            if (ZHX(BX.OZ))
                errors.Add(YZZ.S(LZZ.ERROR_43));

            if (XHX(BX, MXM.Z(9150)).Equals(MXM.Z(9161)))
            {
                if (XHX(BX, MXM.Z(9172)).Length == 0)
                {
                    errors.Add(YZZ.S(LZZ.ERROR_44));
                }
            }

            if (XHX(BX, MXM.Z(9150)).Equals(MXM.Z(9161)) || XHX(BX, MXM.Z(9150)).Equals(MXM.Z(9183)) || XHX(BX, MXM.Z(9172)).Length != 0)
            {
                if (OHX(BX.OZ))
                    if (OHX(BX.BZ))
                        errors.Add(YZZ.S(LZZ.ERROR_50));
            }

            // This block and the next test opposite conditions on field 405144: a value other than
            // empty or MXM.Z(208), versus empty or MXM.Z(208). Each side checks BX.OZ the opposite
            // way, giving ERROR_46 or ERROR_47.
            if (XHX(BX, MXM.Z(405144)).Length != 0)
            {
                if (!XHX(BX, MXM.Z(405144)).Equals(MXM.Z(208)))
                {
                    if (OHX(BX.OZ))
                    {
                        errors.Add(YZZ.S(LZZ.ERROR_46));
                    }
                }
            }

            if (XHX(BX, MXM.Z(405144)).Length == 0 || XHX(BX, MXM.Z(405144)).Equals(MXM.Z(208)))
            {
                if (ZHX(BX.OZ))
                {
                    errors.Add(YZZ.S(LZZ.ERROR_47));
                }
            }

            // This is the same pairing as above, applied to field 405155 and BX.BZ, giving
            // ERROR_48 or ERROR_49.
            if (XHX(BX, MXM.Z(405155)).Length != 0)
            {
                if (!XHX(BX, MXM.Z(405155)).Equals(MXM.Z(208)))
                {
                    if (OHX(BX.BZ))
                    {
                        errors.Add(YZZ.S(LZZ.ERROR_48));
                    }
                }
            }

            if (XHX(BX, MXM.Z(405155)).Length == 0 || XHX(BX, MXM.Z(405155)).Equals(MXM.Z(208)))
            {
                if (ZHX(BX.BZ))
                {
                    errors.Add(YZZ.S(LZZ.ERROR_49));
                }
            }
        }
        #endregion
        /// <summary>
        /// Runs only the validator that matches key K. Any other key returns an empty collection.
        /// </summary>
        protected override StringCollection HE(string K)
        {
            StringCollection st = new StringCollection();
            if (K == MXM.Z(29685)) ValidateBenefitApplication(st);
            else if (K == MXM.Z(404535)) ValidateOneTimeCredits(st);
            return st;
        }

        protected override StringCollection YE
        {
            get
            {
                try
                {
                    // When BX.DI() is false, occurrences of MXM.Z(224) are removed from BX.FM and
                    // the result is cut to six characters. If removing them leaves fewer than six,
                    // Substring throws after FM has already been replaced. The empty catch then
                    // keeps that shortened value and lets validation continue.
                    if (!BX.DI())
                    {
                        if (BX.FM.Length > 6)
                        {
                            BX.FM = BX.FM.Replace(MXM.Z(224), "");
                            BX.FM = BX.FM.Substring(0, 6);
                        }
                    }
                }
                catch (Exception) { }
                
                // The base messages come first. This file's validators and FZP then append to the
                // same collection.
                var st = base.YE;
                
                ValidateBenefitApplication(st);
                ValidateOneTimeCredits(st);
                FZP(st);

                // This condition and the next are identical, so when HX.FH exceeds the looked-up
                // value, both messages are added.
                if (HX.FH > KHX(MXM.Z(5553), MXM.Z(5595)))
                    st.Add(YZZ.S(LZZ.L6098Error1));

                if (HX.FH > KHX(MXM.Z(5553), MXM.Z(5595)))
                    st.Add(YZZ.R(LZZ.F5898F340, MXM.Z(29650)));

                return st;
            }
        }

        protected override StringCollection VE
        {
            get
            {
                StringCollection st = new StringCollection();

                // The dependant message needs a positive RKX, a GB of 0 with a positive QB, and
                // the same KX test that gates the child reduction in CalculateTaxReduction.
                if (!A.EP || HIX)
                    if (RKX > 0)
                        if (HX.GB == 0.0 && HX.QB > 0.0)
                            if (KX.HH() || KX.HP.Length != 4)
                                st.Add(YZZ.S(LZZ.ONDependants));

                if (VBX() > 65)
                    if (OHX(BX.OX))
                        st.Add(YZZ.S(LZZ.ONBubTransit));

                return st;
            }
        }
        #endregion
        #region [JTXInterface]
        protected override void JKX(int K)
        {
            // K is 1-based; the Dependant table is read and written with the 0-based index.
            int index = K - 1;

            bool overrideLimit = WUX(YFX.Dependant, YFX.Dependant.medAovColumn, index);

            double firstAmount = KHX(YFX.Dependant, YFX.Dependant.medAColumn, index);
            double secondAmount = KHX(YFX.Dependant, YFX.Dependant.medVColumn, index);
            double thirdAmount = KHX(YFX.Dependant, YFX.Dependant.medMColumn, index);
            double otherAmount = KHX(YFX.Dependant, YFX.Dependant.medOColumn, index);
            // The first amount is capped at IKM.L unless its override flag is set. The second and
            // third are always capped at IKM.A and IKM.V. The other amount is never capped, and
            // the sum of all four goes to the medP column.
            if (!overrideLimit && firstAmount > IKM.L) { firstAmount = IKM.L; }
            if (secondAmount > IKM.A) { secondAmount = IKM.A; }
            if (thirdAmount > IKM.V) { thirdAmount = IKM.V; }
            ZUX(YFX.Dependant, YFX.Dependant.medPColumn, index, firstAmount + secondAmount + thirdAmount + otherAmount);
        }
        #endregion

        #region [PublicRouthines]
        /// <summary>
        /// This is a piecewise-linear function built from the GN values set in the constructor. For
        /// example, 1000 falls in the middle piece: (1000 - 423) * 0.5 + 317.25 = 605.75. Zero or
        /// negative input uses the first piece, and any value above 3208 returns 1410.
        /// </summary>
        private double CalculateTieredAmount(double value)
        {
            if (value <= GN.B)
                return (value - GN.Z) * GN.M + GN.O;
            if (value > GN.B && value <= GN.R)
                return (value - GN.B) * GN.U + GN.S;
            if (value > GN.R && value <= GN.K)
                return (value - GN.R) * GN.Q + GN.W;

            return GN.P;
        }
        protected override void OPX()
        {
            // CPX runs first so that its worksheet and HX.UH are ready before the rest of this
            // method.
            CPX();

            var row = A.BM.P428.Rows[V] as XLP;
            if (row == null) return;

            #region Xml_One-Time_Initialisation
            // Each bracket limit is paired with the tax accumulated up to it. For example, 44740 *
            // 0.0505 is about 2259, and (89482 - 44740) * 0.0915 + 2259 is about 6353. The next
            // two follow the same pattern, with 11.16 up to 150000 and 12.16 up to 220000.
            IZP();
            row.A = 44740.0;
            row.C = 2259.0;
            row.KX = 89482.0;
            row.ZX = 6353.0;
            row.BX = 150000.0;
            row.SX = 13107.0;
            row.WX = 220000.0;
            row.LX = 21619.0;
            #endregion

            if (A.YP) { var yieldFactor = XQX; }
            var factor = PQX;
            var amount = 0d;

            row.Z = T.FX;
            #region Xml_My-Value-With-Quarterly-Yield
            row.QP = OUX(BasicPersonalAmount, factor);
            row.WP = OX.Q;
            row.VP = OX.V;
            var dependantLimit = OUX(CN, factor);
            // The dependant amount from OX.V is capped at CN scaled by the same factor as the
            // basic personal amount.
            if (row.VP > dependantLimit) { row.VP = dependantLimit; }
            #endregion
            amount = C.JP;
            // The age amount is capped at AN.P, which is 1491.
            row.VZ = amount > AN.P ? AN.P : amount;
            // When flag 404389 is set and NO is true, JZ is capped unless A.OM or UFX.OM is set.
            // When the flag is clear, JZ is reset to OX.GX whenever HHX reports a mismatch.
            if (WUX(row, MXM.Z(404389)))
            {
                if (NO)
                {
                    var charityLimit = MUX(OX.GX + WX.GX, UX.JZ);
                    if (row.JZ > charityLimit)
                    {
                        if (!A.OM && !UFX.OM)
                            row.JZ = charityLimit;
                    }
                }
            }
            else
                if (!HHX(row.JZ, OX.GX)) { row.JZ = OX.GX; }
            #region Xml_My-Value-With-Quarterly-Yield
            // Under 18, CZ comes from OX.CX. Otherwise it is 8712 (OX.AX) only when C.NP is
            // positive, else 0. Either value is then scaled by XQX.
            if (VBX() < 18) row.CZ = OX.CX;
            else
                if (C.NP > 0.0) row.CZ = OX.AX;
                else row.CZ = 0.0;

            row.CZ = OUX(row.CZ, XQX);

            if (row.AW() || !WUX(row.TP)) { row.EZ = HC; }

            row.XM = GX.PX;
            row.OM = OUX(IX.N, A.YP ? factor : 1);
            row.SM = OX.YP;
            #endregion Xml_My-Value-With-Quarterly-Yield

            #region Xml_My-Value-With-CL
            // Only the fields of the matching bracket are written, and the other brackets' fields
            // keep their earlier values. For example, an income of 60000 takes the second branch:
            // V = 60000 - 44740 = 15260, which is scaled at 0.0915 and added to the 2259 base.
            if (row.Z <= row.A)
            {
                row.O = row.Z;
                row.U = row.O - row.B;
                row.S = OUX(row.U, 0.0505);
                row.Q = row.S + row.R;
                row.XO = row.Q;
            }
            else if (row.Z <= row.KX && row.Z > row.A)
            {
                row.L = row.Z;
                row.V = row.L - row.A;
                row.N = OUX(row.V, 0.0915);
                row.D = row.N + row.C;
                row.XO = row.D;
            }
            else if (row.Z <= row.BX && row.Z > row.KX)
            {
                row.T = row.Z;
                row.XX = row.T - row.KX;
                row.PX = OUX(row.XX, 0.1116);
                row.MX = row.PX + row.ZX;
                row.XO = row.MX;
            }
            else if (row.Z <= row.WX && row.Z > row.BX)
            {
                row.OX = row.Z;
                row.HX = row.OX - row.BX;
                row.UX = OUX(row.HX, 0.1216);
                row.RX = row.UX + row.SX;
                row.XO = row.RX;
            }
            else
            {
                row.QX = row.Z;
                row.IX = row.QX - row.WX;
                row.GX = OUX(row.IX, 0.1316);
                row.AX = row.GX + row.LX;
                row.XO = row.AX;
            }

            #endregion Xml_My-Value-With-CL

            #region Xml_My-Value-With-PR
            var isBankrupt = A.YP;
            if (isBankrupt)
            {
                // When A.YP is set, the spouse base is not scaled by factor here. Instead, YP is
                // scaled by XQX after the 9156 cap.
                row.IP = SpouseAmountBase;
            }
            else { row.IP = OUX(SpouseAmountBase, factor); }

            if (UUX)
            {
                row.GP = C.VX;
                row.LP = MUX(row.IP, row.GP);
                row.YP = row.LP > SpouseAmountMaximum ? SpouseAmountMaximum : row.LP;
                if (isBankrupt) { row.YP = OUX(row.YP, XQX); }
                if (!ZB) row.YP = 0.0;
            }
            else
            {
                row.LP = row.GP = row.YP = 0.0;
            }

            // Only one of the dependant amount (VP) and the spouse amount (YP) survives. VP is
            // kept only when both WHX checks hold; otherwise VP is zeroed.
            if (WHX(row.VP, row.YP) && WHX(C.NX, C.YX))
            {
                row.YP = 0.0;
            }
            else
            {
                row.VP = 0.0;
            }
            #endregion Xml_My-Value-With-PR

            #region Xml_Sch-LU
            // A negative XX.UX is added back by subtracting it. For example, N.ZP 50000 with XX.UX
            // -2000 gives 52000 * 0.03 = 1560, which is under the 2440 cap. An income of 100000
            // gives 3000, capped to 2440.
            amount = N.ZP;
            if (XX.UX < 0.0)
                amount -= XX.UX;
            amount *= 0.03;
            row.HM = amount < MedicalThresholdMaximum ? amount : MedicalThresholdMaximum;
            #endregion Xml_Sch-LU

            #region Xml_DR
            bool keepFirstAmount = WUX(C, MXM.Z(25208));
            bool keepSecondAmount = WUX(C, MXM.Z(25223));
            double firstCap = IKM.L;
            double secondCap = IKM.A;
            double thirdCap = IKM.V;

            // The first pair is capped at IKM.L unless the matching keep flag is set. The second
            // and third pairs are always capped at IKM.A and IKM.V.
            row.BM = (C.FZ > firstCap ? (keepFirstAmount ? C.FZ : firstCap) : C.FZ) + (C.IZ > firstCap ? (keepSecondAmount ? C.IZ : firstCap) : C.IZ);
            row.BM += (C.QZ > secondCap ? secondCap : C.QZ) + (C.GZ > secondCap ? secondCap : C.GZ);
            row.BM += (C.WZ > thirdCap ? thirdCap : C.WZ) + (C.LZ > thirdCap ? thirdCap : C.LZ);
            row.BM += C.KM;
            row.BM += EHX(A.BM.T4, MXM.Z(23599)) + EHX(A.BM.UserT4A, MXM.Z(23612));
            row.BM += C.TZ;
            row.BM += C.PM;
            row.BM += C.AZ;

            // C.DZ is lowered to the running total unless A.OM is set, so the subtraction cannot
            // go below zero in that case. The floor below covers the A.OM case.
            if (C.DZ > row.BM && !A.OM) { C.DZ = row.BM; }
            row.BM -= C.DZ;
            if (row.BM < 0.0) { row.BM = 0.0; }

            row.UM = MUX(row.BM, row.HM);
            row.RM = row.UM + row.SM;
            #endregion Xml_DR

            #region Xml_LK

            // A.VM is forced true only while RZP runs. The finally block restores the saved value
            // even if RZP throws.
            bool savedFlag = A.VM;
            A.VM = true;
            try
            {
                if (!WUX(row, MXM.Z(404408)) || !UUX)
                {
                    RZP(row, HPX());
                    if (A.EP)
                        if (!HIX)
                            RZP(row, 0.0);
                }
            }
            finally
            {
                A.VM = savedFlag;
            }
            #endregion Xml_IK

            #region Xml_AH
            double total = row.QP;
            total += row.WP;
            total += row.YP;
            total += row.VP;
            total += row.JZ;
            row.GH = total;

            total = C.ZP;
            total += C.OP;
            total += C.HP;
            total += C.UP;
            total += row.MZ;
            row.AH = total;

            #region Xml_EH-OH
            // Each total builds on the one before, ending in QM. Because QM also includes RM and
            // JFX, the order of these assignments matters.
            row.YH = row.GH + row.AH;
            row.VH = row.YH + row.VZ;
            row.JH = row.VH + row.CZ + row.EZ;
            row.NH = row.JH + C.KZ + row.XM + row.OM;

            row.QM = row.NH + row.RM + JFX;
            #endregion Xml_EH-OH

            row.GM = OUX(row.QM, 0.0505);
            row.LM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line16Column);
            row.AM = OUX(row.LM, 0.0505);
            row.YM = KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line17Column);
            row.VM = OUX(row.YM, 0.1116);
            row.NM = row.AM + row.VM;

            row.DM = row.GM + row.NM;
            row.HO = row.DM;
            row.OO = row.XO + row.ZO;
            row.QO = row.WO = MUX(row.OO, row.HO);
            row.AO = WZP(0.1, 0.029863, true);
            row.YO = MUX(row.WO, row.AO);
            row.VO = OUX(D.S, 0.3367);
            row.NO = row.YO;
            // NO becomes the smaller of YO and VO, which is D.S scaled at 0.3367.
            if (row.NO > row.VO)
            {
                row.NO = row.VO;
            }
            row.CO = MUX(row.QO, row.NO);
            row.XB = MUX(row.CO, row.ZO);

            // Two surtax layers are computed from XB, each floored at zero. For example, an XB of
            // 7000 passes 7000 - 4830 = 2170 at 0.2 and 7000 - 6182 = 818 at 0.36.
            total = OUX(row.XB - SurtaxFirstThreshold, 0.2);
            row.ZB = total < 0.0 ? 0.0 : total;
            total = OUX(row.XB - SurtaxSecondThreshold, 0.36);
            row.BB = total < 0.0 ? 0.0 : total;
            row.UB = row.ZB + row.BB;
            // CalculateTaxReduction runs twice. The first pass, with EO and RB zeroed, gives the
            // KH that DIX needs. After XH is read, RB and EO are filled and the second pass
            // recomputes KH with them.
            row.EO = 0.0;
            row.RB = 0.0;
            CalculateTaxReduction(row);
            DIX(row.KH);
            row.XH = KHX(A.BM.T2209, MXM.Z(404564));
            row.RB = row.AO;
            row.EO = AdditionalTaxAmount;
            CalculateTaxReduction(row);

            row.ZH = MUX(row.KH, row.XH);
            CalculateLowIncomeCredit();
            row.OH = MUX(row.ZH, row.MH);
            // MGX runs between setting OH and reading row.FH, and BQX runs only after E.B has been
            // set.
            MGX();
            row.BH = OUX(row.FH, 0.25);
            row.HH = MUX(row.OH, row.BH);
            row.SH = row.HH + row.UH;
            E.B = row.SH;
            #endregion Xml_AH

            BQX();
        }
        /// <summary>
        /// Returns 0 when OHX accepts the T691 value. Otherwise the value is scaled at 0.3367 and
        /// added to HX.XB. Both surtax layers are recomputed on that sum, and only the amount
        /// beyond HX.UB is added to the scaled value.
        /// </summary>
        private double AdditionalTaxAmount
        {
            get
            {
                double tax = KHX(A.BM.T691, MXM.Z(6852));
                if (OHX(tax)) { return 0.0; }
                tax = OUX(tax, 0.3367);
                double combined = tax + HX.XB;
                double firstSurtax = MUX(combined, SurtaxFirstThreshold) * 0.2;
                double secondSurtax = MUX(combined, SurtaxSecondThreshold) * 0.36;
                double surtax = firstSurtax + secondSurtax;
                double extra = MUX(surtax, HX.UB);
                return tax + extra;
            }
        }

        /// <summary>
        /// Builds the reduction from a basic 249, 460 per child in GB and 460 per entry in VB. For
        /// example, GB 2 and VB 1 give CB = 249 + 920 + 460 = 1629. If any gate fails, the basic,
        /// child and disability parts are zeroed, though IB still records 249.
        /// </summary>
        private void CalculateTaxReduction(XLP row)
        {
            row.SB = row.CO + row.UB;
            row.QB = MUX(row.SB, row.RB);
            row.WB = row.QB + row.EO;
            double basicAmount = row.IB = TaxReductionBasicAmount;
            if (!OHX(row.QB))
            {
                if (KX.HH() || KX.HP.Length != 4)
                    if (OHX(row.EO))
                    {
                        // A count of -1 from CountEligibleChildren means the count was not made.
                        // GB is then zeroed only when A.EP is set, and otherwise keeps its value.
                        int count = CountEligibleChildren(true);
                        if (count >= 0)
                        {
                            // When HX.WH passes WUX and HX.OD() is false, an entered GB can only
                            // be lowered to the counted number, never raised.
                            if (!HX.OD() && WUX(HX.WH))
                            {
                                if (row.GB > count) { row.GB = count; }
                            }
                            else
                            { row.GB = count; }
                        }
                        else
                        {
                            if (A.EP)
                                row.GB = 0;
                        }

                        count = JZP;
                        if (count >= 0)
                        {
                            row.VB = count;
                            if (A.EP)
                                if (ZHX(A.AO(A.BM.PS2, MXM.Z(5875))))
                                    if (ZHX(A.AO(A.BM.PS2, MXM.Z(4883))))
                                        ++row.VB;
                        }
                        else
                            if (A.EP)
                                row.VB = 0;

                        // When A.YP is set, both counts are zeroed after they are derived.
                        if (A.YP)
                        {
                            row.GB = 0.0;
                            row.VB = 0.0;
                        }

                        row.YB = row.GB * TaxReductionChildAmount;
                        row.JB = row.VB * TaxReductionDisabilityAmount;
                    }
                    else { basicAmount = row.YB = row.JB = 0.0; }
                else { basicAmount = row.YB = row.JB = 0.0; }
            }
            else { basicAmount = row.YB = row.JB = 0.0; }

            row.CB = basicAmount + row.YB + row.JB;
            row.DB = OUX(row.CB, 2.0);
            row.EB = row.WB;
            row.TB = MUX(row.DB, row.EB);
            row.KH = MUX(row.WB, row.TB);
        }
        /// <summary>
        /// Returns -1 without counting when UUX is set and either A.EP is false or requireHelper is
        /// true with HIX false. Otherwise it counts dependants that fail RP(), have an
        /// eight-character O whose first four characters are within 18 of a fixed year, and pass
        /// JP() or have an empty Q.
        /// </summary>
        private int CountEligibleChildren(bool requireHelper)
        {
            if (UUX)
            {
                if (!A.EP || (requireHelper && !HIX))
                    return -1;
            }

            int count = 0;

            var rows = A.BM.Dependant.Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    var dependant = rows.Current as VWP;
                    if (!dependant.RP())
                        if (dependant.O.Length == 8)
                        {
                            // Convert.ToInt32 throws FormatException if those four characters are
                            // not digits. The finally block still disposes the enumerator when
                            // that happens.
                            int birthYear = Convert.ToInt32(dependant.O.Substring(0, 4));
                            if ((2020 - birthYear) <= 18)
                                if (dependant.JP() || dependant.Q.Length == 0)
                                    ++count;
                        }
                }
            }
            finally
            {
                var disposable = rows as IDisposable;
                if (disposable != null) disposable.Dispose();
            }

            return count;
        }
        /// <summary>
        /// True when A.IP is set, when flag 14645 is set on AX, when any of three BX fields is
        /// non-empty, or when AX.IX is 1. Because those three fields also drive
        /// HasSpouseDisabilityEntry, that property being true always makes this one true.
        /// </summary>
        private bool HasDisabilityClaim
        {
            get
            {
                if (!A.IP)
                    if (!WUX(AX, MXM.Z(14645)))
                        if (XHX(BX, MXM.Z(3951)).Length == 0)
                            if (XHX(BX, MXM.Z(3962)).Length == 0)
                                if (XHX(BX, MXM.Z(3973)).Length == 0)
                                    if (AX.IX != 1)
                                        return false;

                return true;
            }
        }
        private bool HasSpouseDisabilityEntry
        {
            get
            {
                if (XHX(BX, MXM.Z(3951)).Length == 0)
                    if (XHX(BX, MXM.Z(3962)).Length == 0)
                        if (XHX(BX, MXM.Z(3973)).Length == 0)
                            return false;

                return true;
            }
        }
        protected override double MPX
        {
            get
            {
                if (T.FX > HX.A)
                    return OUX(HX.XO, 19.801980198019802);
                else
                    return T.FX;
            }
        }
        /// <summary>
        /// A.EP flips the mapping: with A.EP set, K false gives MXM.Z(1005), while without it, K
        /// true does.
        /// </summary>
        public override void XKX(bool K)
        {
            if (A.EP)
            {
                if (!K) { BX.LX = MXM.Z(1005); }
                else { BX.LX = MXM.Z(5195); }
            }
            else
            {
                if (K) { BX.LX = MXM.Z(1005); }
                else { BX.LX = MXM.Z(5195); }
            }
        }
        /// <summary>
        /// The percent is 75 below 20000 and 0 above 150000; otherwise it comes from the first
        /// table band containing ZM. Adjacent bands share their limits, so a boundary takes the
        /// earlier band: 22500 gives 73, while 22501 gives 71. The percent is divided by 100 before
        /// being applied to OM.
        /// </summary>
        private void CalculateChildCareCredit(ZLP row)
        {
            if (N.C > 0.0)
            {
                row.GZ = N.ZP;
                row.AZ = N.PP;
                row.YZ = row.GZ + row.AZ + N.C;

                // KM and XM are refreshed from FX only when NO is true, and otherwise keep their
                // stored values.
                if (NO) { row.KM = FX.C; row.XM = FX.PP; }

                row.PM = KX.CX + row.KM + row.XM;
                row.ZM = row.YZ + row.PM;
                row.OM = N.C;

                if (row.ZM < 20000d) { row.GX = 75; }
                else if (row.ZM > 150000d) { row.GX = 0; }
                else
                    for (int i = 0; i < ChildCareCreditRates.GetLength(0); i++)
                        if (row.ZM >= ChildCareCreditRates[i, 0] && row.ZM <= ChildCareCreditRates[i, 1]) { row.GX = ChildCareCreditRates[i, 2]; break; }

                row.MX = OUX(row.OM, row.GX / 100d);
            }
            else
            {
                // When N.C is zero or negative, KM, XM, PM, ZM and OM are left unchanged.
                row.GZ = row.AZ = row.YZ = 0d;
                row.GX = 0;
                row.MX = 0d;
            }
        }

        protected override void UPX()
        {
            CPX();

            var creditRow = A.BM.P479.Rows[V] as ZLP;
            var benefitRow = A.BM.OnBen.Rows[V] as DGP;

            CalculateChildCareCredit(creditRow);

            var isDeceased = A.IP;
            var isBankrupt = A.YP;

            // When A.EP is set and SH matches the OnBen key, flag 405078 is pushed through
            // A.KZ.TM, with MXM.Z(1) used when benefitRow.ZX() is true.
            if (A.EP)
                if (SH.Equals(MXM.Z(29685)))
                    A.KZ.TM(MXM.Z(29685), MXM.Z(405078), benefitRow.ZX() ? MXM.Z(1) : benefitRow.Z);

            // When A.IP or A.YP is set, two amounts and one credit are cleared. Each one reports a
            // message for each flag that is set, so a row with both flags set gets two messages
            // per cleared item.
            if (isDeceased || isBankrupt)
            {
                if (ZHX(benefitRow.R))
                {
                    benefitRow.R = 0.0;
                    if (isDeceased)
                        A.DB(GZZ.Z, LZZ.DeceasedNoCredits, MXM.Z(405166), MXM.Z(405179));
                    if (isBankrupt)
                        A.DB(GZZ.Z, LZZ.BankruptNoCredits, MXM.Z(405166), MXM.Z(405179));
                }

                if (ZHX(benefitRow.W))
                {
                    benefitRow.W = 0.0;
                    if (isDeceased)
                        A.DB(GZZ.Z, LZZ.DeceasedNoCredits, MXM.Z(405166), MXM.Z(405188));
                    if (isBankrupt)
                        A.DB(GZZ.Z, LZZ.BankruptNoCredits, MXM.Z(405166), MXM.Z(405188));
                }

                if (WUX(benefitRow, MXM.Z(405133)))
                {
                    creditRow.HX = 0.0;
                    if (isDeceased)
                        A.DB(GZZ.Z, LZZ.DeceasedNoCredits, MXM.Z(405166), MXM.Z(405197));
                    if (isBankrupt)
                        A.DB(GZZ.Z, LZZ.BankruptNoCredits, MXM.Z(405166), MXM.Z(405197));
                }
            }

            // The amount is capped at 3000 before its 0.15 credit is taken.
            if (creditRow.OX > 3000.0)
                creditRow.OX = 3000.0;

            creditRow.TP = OUX(creditRow.OX, 0.15);

            if (isBankrupt)
            {
                HX.QH = 0.0;
                creditRow.YP = 0.0;
            }

            // When A.YP is set, HX.QH was zeroed just above, so the tiered amount is computed from
            // the NXX value read after that reset.
            creditRow.XZ = CalculateTieredAmount(NXX);
            creditRow.PZ = OUX(creditRow.YP, 0.05);
            creditRow.MZ = creditRow.TP + creditRow.XZ + creditRow.PZ;

            // This runs before HZ is summed, so the one-time credit figures it writes are current
            // when HZ is summed.
            CalculateOneTimeCredits();

            creditRow.HZ = creditRow.MX + creditRow.MZ + creditRow.OZ + creditRow.BZ;

            E.LX = creditRow.HZ;
            CalculateTrilliumBenefit();

            try
            {
                if (!BX.DI())
                {
                    if (BX.FM.Length > 6)
                    {
                        // Unlike YE, which removes MXM.Z(224), this replaces it with MXM.Z(29). QM
                        // is trimmed the same way when BX.TI() is false, and any exception is
                        // swallowed.
                        BX.FM = BX.FM.Replace(MXM.Z(224), MXM.Z(29));
                        BX.FM = BX.FM.Substring(0, 6);
                    }
                }

                if (!BX.TI())
                {
                    if (BX.QM.Length > 6)
                    {
                        BX.QM = BX.QM.Replace(MXM.Z(224), MXM.Z(29));
                        BX.QM = BX.QM.Substring(0, 6);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills the ONTR benefit row and four Summery fields for index V, section by section.
        /// Later sections read trilliumRow.A, which combines the adjusted income with L. Each
        /// section either writes its results or zeroes them.
        /// </summary>
        private void CalculateTrilliumBenefit()
        {
            #region static
            var trilliumRow = A.BM.ONTR.Rows[V] as KLP;
            var benefitRow = A.BM.OnBen.Rows[V] as DGP;
            var summaryRow = A.BM.Summery.Rows[V] as SAP;

            int age = VBX();

            bool exemptionCleared = false;
            // Eligibility needs age 19 or more, KX.OH() false and KX.BP equal to one fixed string.
            // When it fails, or when A.LP is set, every ONTR column except three named ones is
            // zeroed first.
            bool salesTaxEligible = age >= 19 && !KX.OH() ? KX.BP.Equals(MXM.Z(13720)) : false;
            double income = MUX(N.ZP, KWX + BX.KB);
            #endregion

            #region PublicCalcs
            if (!salesTaxEligible || A.LP)
                foreach (DataColumn column in A.BM.ONTR.Columns)
                    if (!column.ColumnName.Equals(MXM.Z(3394)) && !column.ColumnName.Equals(MXM.Z(3743)) && !column.ColumnName.Equals(MXM.Z(404427)))
                        trilliumRow[column.ColumnName] = 0.0;
            #endregion

            #region JT9
            // Without a disability claim and with AX.IX at 0, L is derived from KX amounts.
            // Otherwise the five fields are zeroed and exemptionCleared is set; it later skips the
            // under-18 zeroing.
            if (!HasDisabilityClaim && AX.IX == 0)
            {
                trilliumRow.S = KX.CX;
                trilliumRow.R = KX.EX + KX.KP;
                trilliumRow.Q = trilliumRow.S + trilliumRow.R;
                trilliumRow.W = KX.DX + KX.TX;
                trilliumRow.L = MUX(trilliumRow.Q, trilliumRow.W);
            }
            else
            {
                exemptionCleared = true;
                trilliumRow.S = 0;
                trilliumRow.R = 0;
                trilliumRow.Q = 0;
                trilliumRow.W = 0;
                trilliumRow.L = 0;
            }
            #endregion

            #region JT10,JT11,JT12

            trilliumRow.Z = income;
            trilliumRow.M = N.N + N.CX;
            trilliumRow.O = trilliumRow.Z + trilliumRow.M;

            trilliumRow.B = XX.N + XX.OX;
            trilliumRow.U = MUX(trilliumRow.O, trilliumRow.B);
            trilliumRow.A = trilliumRow.L + trilliumRow.U;
            bool linkedReturn = A.EP;

            var withSpouse = SUX && !WUX(AX, MXM.Z(404954));
            // A dependant counts when ZHX accepts OX.V and the age read from the FS5 row is under
            // 18.
            var withDependant = ZHX(OX.V) && GWX(XHX(A.BM.FS5.Rows[0], MXM.Z(9201))) < 18;
            #endregion

            #region JT7
            summaryRow.XX = 0.0;
            summaryRow.OX = 0.0;
            summaryRow.ZX = 0.0;
            summaryRow.HX = 0.0;
            if (linkedReturn)
            {
                summaryRow.PX = UFX.AO(MXM.Z(13849), MXM.Z(405206));
                summaryRow.BX = UFX.AO(MXM.Z(13849), MXM.Z(405215));
                summaryRow.MX = UFX.AO(MXM.Z(13849), MXM.Z(405224));
                summaryRow.UX = UFX.AO(MXM.Z(13849), MXM.Z(405233));
            }
            else
            {
                summaryRow.PX = summaryRow.BX = summaryRow.MX = summaryRow.UX = 0.0;
            }
            #endregion

            #region SalesTax
            // The credit is 316 for the filer, 316 more with a spouse, and 316 per counted child.
            // The child count uses the same dependant test as CountEligibleChildren. For example,
            // a spouse and two children give XP = 1264, reduced at 0.04 of income over 30415
            // rather than 24332.
            if (salesTaxEligible)
            {
                trilliumRow.EX = 316.0;
                if (withSpouse) trilliumRow.TX = 316.0;
                else trilliumRow.TX = 0.0;

                int children = 0;
                foreach (DataRow item in A.BM.Dependant.Rows)
                {
                    var dependant = item as VWP;
                    if (!dependant.RP())
                        if (dependant.O.Length == 8)
                        {
                            int birthYear = Convert.ToInt32(dependant.O.Substring(0, 4));
                            if ((2020 - birthYear) <= 18)
                                if (dependant.JP() || dependant.Q.Length == 0)
                                    ++children;
                        }
                }

                trilliumRow.ZX = children;
                if (withSpouse || trilliumRow.ZX > 0.0) trilliumRow.MP = 30415.0;
                else trilliumRow.MP = 24332.0;
                trilliumRow.KP = trilliumRow.ZX * 316.0;
                trilliumRow.XP = trilliumRow.EX + trilliumRow.TX + trilliumRow.KP;
                trilliumRow.PP = OUX(MUX(trilliumRow.A, trilliumRow.MP), 0.04);
                summaryRow.ZX = trilliumRow.ZP = MUX(trilliumRow.XP, trilliumRow.PP);
            }
            #endregion

            #region EnergyProperty
            // N adds 25 only when flag 405133 is set, and the whole property block needs age 16 or
            // more and flag 405122.
            if (WUX(benefitRow, MXM.Z(405133))) trilliumRow.N = 25.0;
            else trilliumRow.N = 0.0;

            if (age >= 16 && WUX(benefitRow, MXM.Z(405122)))
            {
                trilliumRow.V = OUX(benefitRow.R, 0.2);
                trilliumRow.C = trilliumRow.V + benefitRow.W + trilliumRow.N;
            }
            else
            {
                trilliumRow.C = 0.0;
                trilliumRow.V = 0.0;
                trilliumRow.N = 0.0;
            }

            bool excludedMember = WUX(AX, MXM.Z(15164));
            trilliumRow.D = OUX(benefitRow.N, 0.2);
            trilliumRow.T = trilliumRow.D + benefitRow.A + trilliumRow.C;
            trilliumRow.KX = MUX(trilliumRow.T, trilliumRow.N);
            trilliumRow.XX = trilliumRow.KX;
            // XX is capped at 241.
            if (trilliumRow.XX > 241.0) trilliumRow.XX = 241.0;

            trilliumRow.PX = OUX(trilliumRow.C, 0.1);
            // Below 64 the cap on PX is 783 and OX is 60; from 64 it is 481 and 511. RX is then
            // the smaller of C and MX + OX.
            if (age < 64)
            {
                trilliumRow.MX = trilliumRow.PX < 783.0 ? trilliumRow.PX : 783.0;
                trilliumRow.OX = 60.0;
            }
            else
            {
                trilliumRow.MX = trilliumRow.PX < 481.0 ? trilliumRow.PX : 481.0;
                trilliumRow.OX = 511.0;
            }
            trilliumRow.UX = trilliumRow.MX + trilliumRow.OX;
            trilliumRow.RX = trilliumRow.C;
            if (trilliumRow.RX > trilliumRow.UX) trilliumRow.RX = trilliumRow.UX;

            // Both parts are zeroed for a member excluded by flag 15164. They are also zeroed
            // under 18 when UUX is false, unless exemptionCleared was set earlier.
            if ((age < 18 && !UUX && !exemptionCleared) || excludedMember)
            {
                trilliumRow.XX = 0.0;
                trilliumRow.RX = 0.0;
            }
            trilliumRow.FX = trilliumRow.XX + trilliumRow.RX;

            // The reduction is 0.02 of income over 24115 for a single filer under 64. It rises to
            // 30142 for a family under 64 or a single filer from 64, and to 36171 for a family
            // from 64. Only the income field for the matching case keeps a value.
            if (VBX() < 64)
            {
                if (!withSpouse && !withDependant)
                {
                    trilliumRow.BX = trilliumRow.A;
                    trilliumRow.HX = 0.0;
                    trilliumRow.WX = OUX(MUX(trilliumRow.A, 24115.0), 0.02);
                }
                else
                {
                    trilliumRow.HX = trilliumRow.A;
                    trilliumRow.BX = 0.0;
                    trilliumRow.WX = OUX(MUX(trilliumRow.A, 30142.0), 0.02);
                }
                trilliumRow.SX = trilliumRow.QX = 0.0;
            }
            else
            {
                if (!withSpouse && !withDependant)
                {
                    trilliumRow.SX = trilliumRow.A;
                    trilliumRow.QX = 0.0;
                    trilliumRow.WX = OUX(MUX(trilliumRow.A, 30142.0), 0.02);
                }
                else
                {
                    trilliumRow.QX = trilliumRow.A;
                    trilliumRow.SX = 0.0;
                    trilliumRow.WX = OUX(MUX(trilliumRow.A, 36171.0), 0.02);
                }
                trilliumRow.HX = trilliumRow.BX = 0.0;
            }

            trilliumRow.IX = MUX(trilliumRow.FX, trilliumRow.WX);
            // The second stage runs only when flag 404427 is set on this row, and is zeroed
            // otherwise.
            if (WUX(trilliumRow, MXM.Z(404427)))
            {
                trilliumRow.GX = trilliumRow.IX;
                trilliumRow.YX = trilliumRow.GX + trilliumRow.AX;
                trilliumRow.VX = trilliumRow.XX;
                trilliumRow.JX = MUX(trilliumRow.YX, trilliumRow.VX);
                trilliumRow.NX = trilliumRow.C;
                trilliumRow.CX = MUX(trilliumRow.JX, trilliumRow.NX);
            }
            else
            {
                trilliumRow.GX = 0.0;
                trilliumRow.YX = 0.0;
                trilliumRow.VX = 0.0;
                trilliumRow.JX = 0.0;
                trilliumRow.NX = 0.0;
                trilliumRow.CX = 0.0;
            }
            summaryRow.XX = trilliumRow.DX = MUX(trilliumRow.IX, trilliumRow.CX);
            #endregion

            #region Northern
            // The threshold and maximum are 42201 and 157 for a single filer, or 54258 and 241
            // otherwise. HP is 1 percent of income over the threshold, taken from OP by MUX.
            if (age >= 18 && WUX(benefitRow, MXM.Z(6782)))
            {
                if (!withSpouse && !withDependant)
                {
                    trilliumRow.BP = 42201.0;
                    trilliumRow.OP = 157.0;
                }
                else
                {
                    trilliumRow.BP = 54258.0;
                    trilliumRow.OP = 241.0;
                }
                trilliumRow.HP = MUX(trilliumRow.A, trilliumRow.BP) * 0.01;
                trilliumRow.UP = summaryRow.OX = MUX(trilliumRow.OP, trilliumRow.HP);
            }
            else
            {
                summaryRow.OX = trilliumRow.BP = trilliumRow.OP = trilliumRow.HP = trilliumRow.UP = 0.0;
            }
            #endregion

            #region JT8
            // Needs age 64 or more and flag 405111. RP is 500 only when income is under 50000
            // without a spouse or under 60000 with one; otherwise RP stays 0.
            if (age >= 64 && WUX(benefitRow, MXM.Z(405111)))
            {
                trilliumRow.RP = 0.0;
                if (!withSpouse)
                {
                    if (trilliumRow.A < 50000.0)
                    {
                        trilliumRow.FP = 35000.0;
                        trilliumRow.RP = 500.0;
                    }
                }
                else if (trilliumRow.A < 60000.0)
                {
                    trilliumRow.FP = 45000.0;
                    trilliumRow.RP = 500.0;
                }
                trilliumRow.QP = MUX(trilliumRow.A, trilliumRow.FP) * 0.0333;
                trilliumRow.WP = summaryRow.HX = MUX(trilliumRow.RP, trilliumRow.QP);
            }
            else
            {
                summaryRow.HX = trilliumRow.FP = trilliumRow.RP = trilliumRow.QP = trilliumRow.WP = 0.0;
            }
            #endregion

            #region P37

            // The three annual amounts are averaged over 12 months, so 1200 in total gives 100.
            summaryRow.SX = (summaryRow.XX + summaryRow.OX + summaryRow.ZX) / 12.0;

            #endregion
        }

        /// <summary>
        /// HX.MH is zeroed before any early return, so every skipped case leaves the credit at 0.
        /// The D, FX and LX thresholds of 30000, 30000 and 60000 are written even then.
        /// </summary>
        private void CalculateLowIncomeCredit()
        {
            #region JT3
            var lowIncomeRow = A.BM.ON428A.Rows[V] as CGP;

            lowIncomeRow.D = lowIncomeRow.FX = 30000.0;
            lowIncomeRow.LX = 60000.0;
            HX.MH = 0.0;
            #endregion


            if ((!lowIncomeRow.ZO() && WUX(lowIncomeRow.CX))
                || A.YP
                || KHX(A.BM.T691, MXM.Z(6852)) > 0.0
                || (!KX.HH() && KX.HP.Length == 4)
                || WUX(AX, MXM.Z(15164))
            )
                return;

            #region JT4
            lowIncomeRow.Z = XX.O;
            lowIncomeRow.M = XX.R;
            lowIncomeRow.O = lowIncomeRow.Z + lowIncomeRow.M;
            // The base credit is XX.O + XX.R at 0.0505, capped at 850.
            lowIncomeRow.B = OUX(lowIncomeRow.O, 0.0505);
            if (lowIncomeRow.B > 850.0)
                lowIncomeRow.B = 850.0;
            #endregion

            #region JT5
            lowIncomeRow.U = MUX(N.OP, KWX);
            lowIncomeRow.S = N.N;
            lowIncomeRow.R = N.CX;
            lowIncomeRow.Q = lowIncomeRow.U + lowIncomeRow.S + lowIncomeRow.R;
            lowIncomeRow.W = XX.N;
            lowIncomeRow.L = XX.OX;
            lowIncomeRow.A = lowIncomeRow.W + lowIncomeRow.L;
            lowIncomeRow.V = MUX(lowIncomeRow.Q, lowIncomeRow.A);
            #endregion

            #region JT6
            // When UUX is false, the reduction is 0.1 of income over 30000 and the result goes to
            // HX.MH. Otherwise the family path uses the larger of two reduced incomes, one over
            // 30000 and a wider one over 60000, and applies 0.1 of that.
            if (!UUX)
            {
                lowIncomeRow.JX = 0;

                lowIncomeRow.N = lowIncomeRow.B;
                lowIncomeRow.C = lowIncomeRow.V;
                lowIncomeRow.E = MUX(lowIncomeRow.C, lowIncomeRow.D);
                lowIncomeRow.T = OUX(lowIncomeRow.E, 0.1);
                lowIncomeRow.KX = MUX(lowIncomeRow.B, lowIncomeRow.T);

                HX.MH = lowIncomeRow.KX;

                return;
            }

            lowIncomeRow.KX = 0;
            lowIncomeRow.XX = MUX(QFX, AX.GP);
            lowIncomeRow.PX = KX.EX;
            lowIncomeRow.ZX = KX.KP;
            lowIncomeRow.MX = lowIncomeRow.XX + lowIncomeRow.PX + lowIncomeRow.ZX;

            lowIncomeRow.OX = KX.DX;
            lowIncomeRow.BX = KX.TX;
            lowIncomeRow.HX = lowIncomeRow.OX + lowIncomeRow.BX;

            lowIncomeRow.UX = MUX(lowIncomeRow.MX, lowIncomeRow.HX);
            lowIncomeRow.SX = lowIncomeRow.B;
            lowIncomeRow.RX = lowIncomeRow.V;
            lowIncomeRow.QX = MUX(lowIncomeRow.RX, lowIncomeRow.FX);

            lowIncomeRow.WX = lowIncomeRow.RX;
            lowIncomeRow.IX = lowIncomeRow.UX;
            lowIncomeRow.GX = lowIncomeRow.WX + lowIncomeRow.IX;
            lowIncomeRow.AX = MUX(lowIncomeRow.GX, lowIncomeRow.LX);
            lowIncomeRow.YX = lowIncomeRow.QX;
            if (lowIncomeRow.YX < lowIncomeRow.AX)
            {
                lowIncomeRow.YX = lowIncomeRow.AX;
            }
            lowIncomeRow.VX = OUX(lowIncomeRow.YX, 0.1);
            lowIncomeRow.JX = MUX(lowIncomeRow.SX, lowIncomeRow.VX);

            HX.MH = lowIncomeRow.JX;
            #endregion
        }
        /// <summary>
        /// base.CPX runs first. The worksheet's 5 by 6 grid of named fields is then zeroed before
        /// the credit for T.FX is set.
        /// </summary>
        protected override void CPX()
        {
            base.CPX();

            var fedWorksheetRow = A.BM.UserFedWorkSheet.Rows[V];

            var worksheet = A.BM.PWS.Rows[V] as GLP;
            if (worksheet == null) return;

            for (int i = 1; i < 6; i++)
                for (int j = 1; j < 7; j++)
                    worksheet[MXM.Z(405246) + i.ToString() + MXM.Z(14642) + j.ToString()] = 0d;


            double credit = 0;
            double income = 0;

            income = T.FX;
            worksheet.DP = income;

            // This first test is not part of the chain that follows. Income of exactly 20000
            // matches no later branch, so the credit stays 0.
            if (income < 20000.0) { credit = 0; }
            // Flat bands give 300, 450, 600, 750 or 900, and the gaps between them phase in on a
            // slope. For example, 22000 gives 2000 * 0.06 = 120, 37000 gives 60 + 300 = 360, and
            // 48300 gives 300 * 0.25 + 450 = 525.
            if (income >= 25000.0 && income <= 36000.0) { credit = 300; }
            else if (income >= 38500.0 && income <= 48000.0) { credit = 450; }
            else if (income >= 48600.0 && income <= 72000.0) { credit = 600; }
            else if (income >= 72600.0 && income <= 200000.0) { credit = 750; }
            else if (income >= 200600.0) { credit = 900; }
            else if (income > 20000 && income < 25000) { worksheet.EP = income; worksheet.TP = worksheet.EP - 20000.0; worksheet.KZ = worksheet.TP * 0.06; credit = worksheet.KZ; }
            else if (income > 36000 && income < 38500) { worksheet.OZ = income; worksheet.BZ = worksheet.OZ - 36000.0; worksheet.HZ = worksheet.BZ * 0.06; worksheet.UZ = worksheet.HZ + 300.0; credit = worksheet.UZ; }
            else if (income > 48000 && income < 48600) { worksheet.FZ = income; worksheet.QZ = worksheet.FZ - 48000.0; worksheet.WZ = worksheet.QZ * 0.25; worksheet.IZ = worksheet.WZ + 450.0; credit = worksheet.IZ; }
            else if (income > 72000 && income < 72600) { worksheet.AZ = income; worksheet.YZ = worksheet.AZ - 72000.0; worksheet.VZ = worksheet.YZ * 0.25; worksheet.JZ = worksheet.VZ + 600.0; credit = worksheet.JZ; }
            else if (income > 200000 && income < 200600) { worksheet.DZ = income; worksheet.EZ = worksheet.DZ - 200000.0; worksheet.TZ = worksheet.EZ * 0.25; worksheet.KM = worksheet.TZ + 750.0; credit = worksheet.KM; }
            // HX.UH receives the credit, or 0 when no branch matched.
            HX.UH = credit; 

            return;
        }
        /// <summary>
        /// Without the MXM.Z(2292) separator, MXM.Z(405261) is appended. With it, MXM.Z(208) is
        /// appended until three characters follow the separator, and the text is then cut to
        /// exactly three.
        /// </summary>
        private string FormatAmount(double value)
        {
            string text = Convert.ToString(value);
            if (text.IndexOf(MXM.Z(2292)) == -1) return text + MXM.Z(405261);
            while (text.Length - text.IndexOf(MXM.Z(2292)) < 4) text += MXM.Z(208);
            return text.Substring(0, text.IndexOf(MXM.Z(2292)) + 4);
        }
        private void CalculateOneTimeCredits()
        {
            var creditRow = A.BM.OnSup.Rows[V] as EGP;
            if (creditRow == null)
                return;

            creditRow.O = 0.0;
            // B takes 0.25 of M and R takes 0.05. The 0.05 part is then scaled by N, which is
            // derived from W over 400000 divided by 200000.
            creditRow.B = OUX(creditRow.M, 0.25);

            creditRow.U = creditRow.O + creditRow.B;
            creditRow.R = OUX(creditRow.M, 0.05);
            creditRow.Q = creditRow.R;
            creditRow.L = MUX(creditRow.W, 400000.0);
            creditRow.A = creditRow.L / 200000.0;
            creditRow.V = creditRow.A;
            creditRow.N = MUX(1, creditRow.V);
            creditRow.C = OUX(creditRow.Q, creditRow.N);
            creditRow.D = creditRow.U + creditRow.C;
            int count = 0;
            try
            {
                // int.TryParse leaves count at 0 when parsing fails, and an exception from BX.FA()
                // also leaves it at 0. A count of 0 makes the limit 0.
                if (BX.FA() || !int.TryParse(BX.WO, out count))
                    count = 0;
            }
            catch (Exception)
            { }
            // The limit is 5000 per counted unit, or 10000 when ZHX accepts Z. For example, a
            // count of 3 caps D at 15000, or at 30000 with Z.
            double limit = count * 5000.0;
            if (ZHX(creditRow.Z)) limit = count * 10000.0;


            if (creditRow.D > limit) { creditRow.D = limit; }
            // BX.OZ and BX.BZ written here are the values that ValidateOneTimeCredits later
            // checks.
            BX.OZ = creditRow.D;

            creditRow.T = OUX(creditRow.E, 0.25);
            creditRow.KX = OUX(creditRow.E, 0.05);
            creditRow.XX = creditRow.T + creditRow.KX;
            // This mirrors the first part with thresholds 4000000 and 2000000. Only the 0.05
            // portion is scaled before the 0.25 portion T is added back.
            creditRow.PX = MUX(creditRow.XX, 4000000.0);
            creditRow.ZX = creditRow.PX / 2000000.0;
            creditRow.MX = creditRow.ZX;
            creditRow.OX = MUX(1, creditRow.MX);
            creditRow.BX = OUX(creditRow.KX, creditRow.OX);
            creditRow.HX = creditRow.BX + creditRow.T;

            count = 0;
            try
            {
                if (BX.WA() || !int.TryParse(BX.IO, out count))
                    count = 0;
            }
            catch (Exception)
            { }

            // The limit is 3000 per unit parsed from BX.IO, so a count of 2 caps HX at 6000.
            double secondLimit = count * 3000.0;
            if (creditRow.HX > secondLimit) { creditRow.HX = secondLimit; }
            BX.BZ = creditRow.HX;
        }
		#endregion

		#region [PublicOverrides]
		public override bool PKX(string K)
        {
            // Key MXM.Z(29661) runs OPX and returns true without calling the base. Five other keys
            // recompute the one-time credits and then delegate with key MXM.Z(6252), and every
            // remaining key goes straight to the base.
            if (K == MXM.Z(29661)) { OPX(); return true; }

            if (K == MXM.Z(29685) || K == MXM.Z(8616) || K == MXM.Z(29696) || K == MXM.Z(29707) || K == MXM.Z(29896))
            {
                CalculateOneTimeCredits();
                return base.PKX(MXM.Z(6252));
            }

            return base.PKX(K);
        }
		#endregion
		#endregion
	}
}
