/*
 * Works out one return's tax rows. DES fills the C.MN.P428 row at index R. It applies a
 * six-bracket rate schedule to the amount in row.W, adds up the credit amounts into row.AN, and
 * derives the payable amount in row.CW. It then hands off to ComputeNetTax, which calls
 * ComputeT1231. BES fills the P479 credits row, using ExcludeSpouseIncome and ComputeT1014. The
 * constructor seeds the ZL, KS, TL and ML limits that later steps read, and the property overrides
 * mostly return constants or fields of the shared ZS, YS and D rows. RP picks which recalculation
 * to run for a change key, and QD and VD build the error and message lists.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using VGG = ZenleRex.TaxStrings.MsgBox.Buttons;
using XGG = ZenleRex.TaxStrings.MsgBox.Prompt;
using IGG = ZenleRex.TaxStrings.MsgBox.Index;

namespace A
{
    /// <summary>
    /// Overrides the OPG hooks with this jurisdiction's figures. Each calculation fetches its row
    /// from a C.MN table at index R, so R must address the current return before any method runs.
    /// </summary>
    public class SNG : OPG
    {

        /// <summary>
        /// Fixed dollar amounts and rates used by DES, ComputeNetTax and CaregiverAmount. Several
        /// are prorated through KWS with NZS or the bankruptcy factor before use, and the *Max
        /// values cap the spouse and dependant amounts after that proration.
        /// </summary>
        static double BasicPersonalAmount = 10412;
        static double SpouseAmountBase = 9807;
        static double SpouseAmountMax = 8915;
        static double DependantAmountBase = 9807;
        static double DependantAmountMax = 8915;
        static double AgeAmount = 4669;
        static double AgeAmountThreshold = 34757;
        static double CaregiverThreshold = 19975;
        static double DisabilityAmount = 7809;
        static double TaxReductionIncomeLimit = 32869;
        static double TaxReductionAmount = 453;
        static double TaxReductionThreshold = 20144;
        static double TaxReductionRate = 0.0356;

        /// <summary>
        /// Sets the limits and rates that the base class and the later steps read. FL and KS.IS
        /// share the value 4556, and FL is the cap CaregiverAmount applies. KS.FJ (2165) caps the
        /// 3% figure in DES.
        /// </summary>
        public SNG(UBG S, int N) :
            base(S, N)
        {
            ZL.S = 1150;
            ZL.N = 500;
            ZL.W = 0;
            ZL.O = 0.75;
            ZL.K = 0;
            ZL.Z = 100;
            ZL.T = 0.5;
            ZL.M = 75;
            ZL.A = 550;
            ZL.U = 0.3333;
            ZL.Q = 300;
            KS.T = 0.15;
            FL = 4556;
            KS.IS = 4556;
            KS.XS = 2645;
            KS.HS = 7809;
            KS.PS = 12365;
            KS.FJ = 2165;
            KS.QJ = 100000000;
            TL.S = 34757;
            TL.N = 4669;
            TL.W = 1000;
            ML.S = 60;
            ML.N = 200;
            ML.W = 5000;
        }

        /// <summary>
        /// Clears the entered and derived YS and ZS values and PP (which writes ZS.EN), then zeroes
        /// the nine listed PS2 row fields. DYS only runs when that row exists.
        /// </summary>
        public override void DP()
        {
            ZS.EG = "";
            ZS.XJ = "";
            ZS.RJ = "";
            ZS.HJ = "";
            ZS.DO = 0;
            ZS.PO = 0;
            ZS.RN = 0;
            YS.BS = 0;
            YS.SJ = 0;
            YS.JJ = 0;
            YS.KJ = 0;
            YS.YJ = 0;
            YS.QG = 0;
            YS.D = "";
            YS.P = "";
            YS.B = "";
            YS.ES = "";
            PP = 0;
            OIJ row = (C.MN.PS2.Rows[R] as OIJ);
            if (row == null)
                return;
            // One chained assignment sets all nine fields to 0.
            row.W = row.O = row.K = row.Z = row.M = row.A = row.T = row.Q = row.U = 0;
            DYS();
        }

        protected override double ESS
        {
            get
            {
                return AgeAmount;
            }
        }

        protected override double SSS
        {
            get
            {
                return AgeAmountThreshold;
            }
        }

        protected override double JSS
        {
            get
            {
                return DependantAmountBase;
            }
        }

        protected override double GSS
        {
            get
            {
                return ZS.VJ;
            }
        }

        protected override double NSS
        {
            get
            {
                return 0;
            }
        }

        protected override double WSS
        {
            get
            {
                return CaregiverThreshold;
            }
        }

        protected override double OSS
        {
            get
            {
                return DisabilityAmount;
            }
        }
        
        /// <summary>
        /// Reads a flag on YS under a fixed key through VWS. The same key is used for the C.SG
        /// reads and writes in VD and BES.
        /// </summary>
        protected override bool CD
        {
            get
            {
                return VWS(YS, REN.W(385049));
            }
        }

        /// <summary>
        /// Sets YS.L to the REN.W(995) value only when S is true and neither C.VJ nor C.XJ is set;
        /// in every other case it gets the REN.W(7168) value. HP below applies the same rule to
        /// YS.R.
        /// </summary>
        public override void XP(bool S)
        {
            if (S)
            {
                if (!C.VJ)
                {
                    if (!C.XJ)
                    {
                        YS.L = REN.W(995);
                        return;
                    }
                }
            }
            YS.L = REN.W(7168);
        }

        public override double PP
        {
            get
            {
                return ZS.EN;
            }
            set
            {
                ZS.EN = value;
            }
        }

        /// <summary>
        /// Adds a rate picked from ZS.W's position among the five ZS thresholds to the base result.
        /// For example, if ZS.W lies above ZS.SS but at or below ZS.YS, it adds 10.50. Anything
        /// above ZS.HS falls through to 16.80.
        /// </summary>
        protected override double QP(double S)
        {
            double e = base.QP(S);
            double s = 0;
            if (ZS.W <= ZS.C)
                s = 5.06;
            else if (ZS.W > ZS.C && ZS.W <= ZS.SS)
                s = 7.70;
            else if (ZS.W > ZS.SS && ZS.W <= ZS.YS)
                s = 10.50;
            else if (ZS.W > ZS.YS && ZS.W <= ZS.VS)
                s = 12.29;
            else if (ZS.W > ZS.VS && ZS.W <= ZS.HS)
                s = 14.70;
            else
                s = 16.80;
            return s + e;
        }

        public override string BD
        {
            get
            {
                return REN.W(908);
            }
        }

        protected override string PD
        {
            get
            {
                return REN.W(385056);
            }
        }

        protected override double VES
        {
            get
            {
                return ZS.AK;
            }
        }

        /// <summary>
        /// CB and XB return the top and bottom rates of the DES schedule (0.168 and 0.0506).
        /// </summary>
        protected override double CB
        {
            get
            {
                return 0.168;
            }
        }

        protected override double XB
        {
            get
            {
                return 0.0506;
            }
        }

        /// <summary>
        /// Write-only: the value the base class assigns is stored in ZS.JW. DES later adds row.JW
        /// to row.SW to form row.GW.
        /// </summary>
        protected override double RB
        {
            set
            {
                ZS.JW = value;
            }
        }

        protected override double HB
        {
            get
            {
                return 0.100;
            }
        }

        protected override double DB
        {
            get
            {
                return 0.0207;
            }
        }

        protected override double PB
        {
            get
            {
                return ZS.XW;
            }
        }

        protected override double BB
        {
            get
            {
                return ZS.NK;
            }
        }

        protected override double EES
        {
            get
            {
                return QS.M;
            }
        }

        protected override double SES
        {
            get
            {
                return VS.L;
            }
        }

        protected override double JES
        {
            get
            {
                return ZS.XG;
            }
        }

        protected override double GES
        {
            get
            {
                return ZS.HG;
            }
        }

        protected override double PES
        {
            get
            {
                return OEN.N;
            }
        }

        protected override double KB
        {
            get
            {
                return 49.8;
            }
        }

        protected override double WB()
        {
            return 0;
        }

        protected override double IES()
        {
            return UYS.HW(UYS.MN.P428, REN.W(5492));
        }

        protected override double CES()
        {
            return UYS.HW(UYS.MN.P428, REN.W(4774));
        }

        /// <summary>
        /// When LS.FS exceeds the first threshold ZS.C, it passes TS.SW and the fixed factor
        /// through KWS instead of using the income directly. LS.VS is added in both branches. HES
        /// uses the same rule on ES and ZS.SW.
        /// </summary>
        protected override double XES()
        {
            double income = LS.FS;
            if (income > ZS.C)
                return KWS(TS.SW, 19.76284584980237) + LS.VS;
            else
                return income + LS.VS;
        }

        /// <summary>
        /// Sums the TS and RS credit fields plus one RC269 value. LES sums the matching ZS and D
        /// fields plus the same RC269 value.
        /// </summary>
        protected override double RES()
        {
            return TS.ZJ + TS.AG + TS.FG + TS.QG + TS.BJ + TS.BG + RS.TJ + RS.MJ + RS.UJ + UYS.HW(UYS.MN.RC269, REN.W(13172));
        }

        protected override double LES()
        {
            return ZS.ZJ + ZS.TJ + ZS.QJ + ZS.VJ + ZS.IG + ZS.AG + ZS.FG + ZS.QG + ZS.VG + ZS.XG + ZS.HG + ZS.BJ + JNS(C.MN.RC269, REN.W(13172)) + D.TJ + D.MJ + D.UJ;
        }

        public override void HP(bool S)
        {
            if (S)
            {
                if (!C.VJ && !C.XJ)
                {
                    YS.R =  REN.W(995);
                    return;
                }
            }
            YS.R =  REN.W(7168);
        }

        /// <summary>
        /// Adds the BCNoSaleTaxCheck message when YS.AK() holds or YS.L differs from the REN.W(995)
        /// value. When C.BJ is set, the message is additionally held back if the C.SG value under
        /// the CD key already starts with REN.W(995).
        /// </summary>
        protected override StringCollection VD
        {
            get
            {
                var messages = new StringCollection();
                if ( C.BJ &&   (YS.AK()  ||  !YS.L.Equals( REN.W(995))) 
                             && !C.SG.EO(REN.W(5379),REN.W(385049),0).StartsWith(REN.W(995)))
                        messages.Add(XGG.A(IGG.BCNoSaleTaxCheck));
                else if (!C.BJ)
                {
                    if (YS.AK() || !YS.L.Equals(REN.W(995)))
                        messages.Add(XGG.A(IGG.BCNoSaleTaxCheck));
                }
                return messages;
            }
        }

        /// <summary>
        /// Starts from the base error list and appends this form's checks. There are two
        /// employer-selection checks keyed on separate entries, a YS.YJ/YS.KJ pair check, and a
        /// check that YS.TJ and YS.MJ are not both entered. There are also the two-answer
        /// consistency checks and two ZS.RN limits. ZEJ sees the full list last.
        /// </summary>
        protected override StringCollection QD
        {
            get
            {
                StringCollection errors = base.QD;
                if (WNS(JNS(REN.W(31148),REN.W(5016))))
                    if (!HNS)
                        errors.Add(XGG.U(IGG.T1014_1NeedSelEmpl,REN.W(385083)));
                if (WNS(JNS(REN.W(31167),REN.W(5016))))
                    if (!HNS)
                        errors.Add(XGG.U(IGG.T1014_1NeedSelEmpl,REN.W(385098)));
                if (FNS(YS.YJ, YS.KJ))
                    errors.Add(XGG.A(IGG.ERROR_56));
                if (WNS(YS.TJ))
                    if (WNS(YS.MJ))
                        errors.Add(XGG.A(IGG.L6055_L6063));
                // The first answer must equal one of two accepted values. If it is the REN.W(499)
                // value, the second answer must also be one of the two. If it is the REN.W(576)
                // value, the second answer may not be the REN.W(499) value.
                string firstAnswer = GNS(REN.W(913),REN.W(930));
                string secondAnswer = GNS(REN.W(913),REN.W(980));
                if (!(firstAnswer.Equals(REN.W(499))||firstAnswer.Equals(REN.W(576))))
                    errors.Add(XGG.A(IGG.BC_NT_Tlicho_Empty));
                else
                {
                    if (firstAnswer.Equals(REN.W(499)))
                        if (!(secondAnswer.Equals(REN.W(499))||secondAnswer.Equals(REN.W(576))))
                            errors.Add(XGG.A(IGG.BC_Tlicho2_Error1));
                    if (firstAnswer.Equals(REN.W(576)))
                        if (secondAnswer.Equals(REN.W(499)))
                            errors.Add(XGG.A(IGG.BC_Tlicho2_Error2));
                }
                if (ZS.RN > JNS(REN.W(5069),REN.W(5133)))
                    errors.Add(XGG.U(IGG.F5898F340, REN.W(31111)));
                // The ZS.RN check at 426 is skipped only when TWS holds, SS.GK() is false and
                // SS.OJ matches the REN.W(761) value.
                bool matches;
                if (TWS && !SS.GK())
                    matches = SS.OJ.Equals(REN.W(761));
                else
                    matches = false;
                bool skipCheck = matches;
                if (WNS(ZS.RN) && KNS(JS.HS) && !skipCheck)
                        errors.Add(XGG.U(IGG.F5898F141, REN.W(31111)));
                ZEJ(errors);
                return errors;
            }
        }

        protected override double HES
        {
            get
            {
                if (ES.FS > ZS.C)
                    return KWS(ZS.SW, 19.76284584980237) + ES.VS;
                else
                    return ES.FS + ES.VS;
            }
        }


        /// <summary>
        /// Returns 0 unless TWS holds and row.Z is not flagged by KNS. Otherwise it uses the
        /// CaregiverThreshold (19975). Outside bankruptcy it is prorated by prorationFactor, but
        /// only when WZS holds, and by 1 otherwise. It is reduced through OWS by SS.EJ, capped at
        /// FL (4556), reduced by ZS.QJ, and finally scaled by bankruptFactor.
        /// </summary>
        private double CaregiverAmount(bool bankrupt, double bankruptFactor, double prorationFactor)
        {
            WQJ row = C.MN.FS5.Rows[R] as WQJ;
            if (!TWS)
                return 0;
            if (KNS(row.Z))
                return 0;
            double threshold = !bankrupt ? KWS(WSS, !WZS ? 1 : prorationFactor) : WSS;
            double amount = OWS(threshold, SS.EJ);
            if (amount > FL)
                amount = FL;
            return KWS(OWS(amount, ZS.QJ), bankruptFactor);
        }

        /// <summary>
        /// The main calculation. It writes the bracket thresholds and base amounts, computes
        /// bracket tax into row.SW, and totals the credit amounts into row.AN. It applies the
        /// credit rate to get row.PN, and works down through row.UW to row.FW and row.CW. After
        /// that come net tax, then JAS, BES and YZS, in that order, because BES and later steps
        /// read the values set here.
        /// </summary>
        protected override void DES()
        {
            double amount = 0;
            XVJ row = C.MN.P428.Rows[R] as XVJ;
            if (row == null)
                return;
            UEJ();
            // C, SS, YS, VS and HS are the bracket thresholds. D, WS, MS, XS and EJ are the fixed
            // amounts added for the second to sixth brackets. They are rewritten on every run, so
            // edits to them do not persist.
            row.C = 39676;
            row.SS = 79353;
            row.YS = 91107;
            row.VS = 110630;
            row.HS = 150000;
            row.D = 2008;
            row.WS = 5063;
            row.MS = 6297;
            row.XS = 8696;
            row.EJ = 14483;
            // GZS is used as the factor during bankruptcy and 1 otherwise; NZS is the general
            // proration factor.
            bool bankrupt = C.XJ;
            double bankruptFactor = 1;
            if (bankrupt)
                bankruptFactor = GZS;
            double prorationFactor = NZS;
            row.ZJ = KWS(BasicPersonalAmount,prorationFactor);
            row.W = JNS(REN.W(5798),REN.W(9504));
            // Each branch fills only its own bracket's cells and leaves row.SW as the amount over
            // the bracket's lower threshold times its rate, plus that bracket's base. For example,
            // row.W = 50000 lies between C (39676) and SS (79353), so R = 10324 and SW =
            // KWS(10324, 0.077) + 2008. The first bracket instead subtracts row.Z and adds row.A.
            if (row.W <= row.C)
            {
                row.K = row.W;
                row.T = row.K - row.Z;
                row.M = KWS(row.T, 0.0506);
                row.U = row.M + row.A;
                row.SW = row.U;
            }
            else if (row.W > row.C && row.W <= row.SS)
            {
                row.V = row.W;
                row.R = row.V - row.C;
                row.L = KWS(row.R, 0.077);
                row.P = row.L + row.D;
                row.SW = row.P;
            }
            else if (row.W > row.SS && row.W <= row.YS)
            {
                row.ES = row.W;
                row.JS = row.ES - row.SS;
                row.GS = KWS(row.JS, 0.105);
                row.OS = row.GS + row.WS;
                row.SW = row.OS;
            }
            else if (row.W > row.YS && row.W <= row.VS)
            {
                row.KS = row.W;
                row.ZS = row.KS - row.YS;
                row.TS = KWS(row.ZS, 0.1229);
                row.AS = row.TS + row.MS;
                row.SW = row.AS;
            }
            else if (row.W > row.VS && row.W <= row.HS)
            {
                row.QS = row.W;
                row.IS = row.QS - row.VS;
                row.CS = KWS(row.IS, 0.147);
                row.RS = row.CS + row.XS;
                row.SW = row.RS;
            }
            else
            {
                row.LS = row.W;
                row.PS = row.LS - row.HS;
                row.BS = KWS(row.PS, 0.168);
                row.SJ = row.BS + row.EJ;
                row.SW = row.SJ;
            }
            row.TJ = KS.A;
            if (!bankrupt)
                row.MJ = KWS(SpouseAmountBase,prorationFactor);
            else
                row.MJ = SpouseAmountBase;
            if (TWS)
            {
                row.AJ = D.HS;
                amount = OWS(row.MJ,row.AJ);
                // Caps the amount left after OWS at SpouseAmountMax (8915). It is then cleared
                // entirely when MW is false. Without TWS both AJ and QJ are 0.
                row.QJ = amount > SpouseAmountMax ? SpouseAmountMax : amount;
                if (bankrupt)
                     row.QJ = KWS(row.QJ,prorationFactor);
                if (!MW)
                    row.QJ = 0;
            }
            else
                row.AJ = row.QJ = 0;
            // The dependant amount KS.C is capped at the prorated DependantAmountMax. Only one of
            // QJ and VJ survives. VJ is kept, and QJ cleared, only when VJ exceeds QJ and D.BS is
            // greater than D.LS; otherwise VJ is cleared.
            amount = KS.C;
            double limit = KWS(DependantAmountMax,prorationFactor);
            row.VJ = amount > limit ? limit : amount;
            if (row.VJ > row.QJ && D.BS > D.LS)
                row.QJ = 0;
            else
                row.VJ = 0;
            row.AG = D.OJ;
            row.FG = D.YJ;
            row.QG = D.ZJ;
            row.VG = D.RJ;
            row.BJ = D.XJ;
            // row.VG is limited to TL.W, which the constructor sets to 1000.
            if (row.VG > TL.W)
                row.VG = TL.W;
            double caregiver = CaregiverAmount(bankrupt,bankruptFactor,prorationFactor);
            if (!VWS(row, REN.W(384925)))
            {
                if (!ZNS(row.IG, KS.QS + caregiver))
                    row.IG = KS.QS + caregiver;
            }
            else if (row.IG > KS.QS + caregiver && !C.TN)
                row.IG = KS.QS + caregiver;
            // When LGS() is under 18, a positive KS.LS plus KS.HS is capped at KS.PS. For example,
            // with KS.LS = 6000, 6000 + 7809 = 13809 is capped to 12365. Otherwise row.XG is KS.HS
            // if D.HJ is positive, else 0. Either way the result is then scaled by GZS.
            if (LGS() < 18)
            {
                amount = KS.LS;
                if (amount > 0)
                {
                    amount += KS.HS;
                    row.XG = amount > KS.PS ? KS.PS : amount;
                }
                else
                    row.XG = 0;
            }
            else if (D.HJ > 0)
                row.XG = KS.HS;
            else
                row.XG = 0;
            row.XG = KWS(row.XG, GZS);
            if (!VWS(row,REN.W(384965)))
            {
                if (!ZNS(row.HG, KS.ZJ))
                    row.HG = KS.ZJ;
            }
            else if (row.HG > KS.ZJ && !C.TN)
                row.HG = KS.ZJ;
            row.PG = D.EG;
            row.BG = JNS(C.MN.PS11,REN.W(4944));
            row.GN = KWS(JNS(C.MN.PS2,REN.W(7679)),C.XJ ? prorationFactor : 1);
            row.WN = D.KG;
            // A negative JS.OS is subtracted, so its size is added to L.WJ before taking 3%. For
            // example, 80000 with JS.OS = -1000 gives 81000 × 0.03 = 2430, capped to KS.FJ (2165).
            amount = L.WJ;
            if (JS.OS < 0)
                amount -= JS.OS;
            amount *= 0.03;
            row.KN = amount > KS.FJ ? KS.FJ : amount;
            row.YN = OWS(row.WN,row.KN);
            row.ZN = KS.UJ;
            row.TN = row.YN + row.ZN;
            // Collects every credit amount, the D items, row.TN, row.BJ and the RC269 value into
            // row.AN. row.AN is then multiplied at the lowest rate, 0.0506, through KWS.
            amount = row.ZJ + row.TJ + row.QJ + row.VJ + row.IG + row.AG + row.FG + row.QG + row.VG + row.XG + row.HG + row.PG + row.BG + row.GN;
            amount += row.TG;
            amount = amount + D.TJ + D.MJ + D.UJ;
            amount += row.TN;
            amount += row.BJ;
            amount += JNS(C.MN.RC269, REN.W(13172));
            row.AN = amount;
            row.QN = KWS(row.AN,0.0506);
            // The two UserSchedule9 amounts are taken at the lowest and top rates, and 25% of
            // row.RN is added to give row.PN.
            row.VN = JNS(C.MN.UserSchedule9,REN.W(3894));
            row.IN = KWS(row.VN,0.0506);
            row.CN = JNS(C.MN.UserSchedule9,REN.W(4748));
            row.XN = KWS(row.CN,0.168);
            row.HN = row.IN + row.XN;
            row.UN = row.QN + row.HN;
            row.DN = KWS(row.RN,0.25);
            row.PN = row.UN + row.DN;
            row.GW = row.SW + row.JW;
            row.WW = row.PN;
            row.KW = AEJ(0.100,0.0207);
            row.YW = P.M;
            row.MW = KWS(row.YW,0.337);
            row.WK = row.SW - row.WW - row.KW;
            row.KK = D.O - D.FN - P.Z;
            row.EK = P.T;
            // Guarded so that a zero or negative row.KK leaves row.ZW at 0 instead of dividing by
            // it.
            if (row.KK > 0)
                row.ZW = row.WK / row.KK * row.EK;
            else
                row.ZW = 0;
            row.UW = row.WW + row.KW + row.ZW + row.MW;
            // row.FW is the part of row.GW above the reductions in row.UW, floored at 0.
            amount = row.GW - row.UW;
            row.FW = amount > 0 ? amount : 0;
            // row.VW is only taken from T691 when the T691 entry under REN.W(5946) passes WNS;
            // otherwise it is 0. 33.7% of it is added to row.FW to give row.CW.
            if (WNS(JNS((C.MN.T691),REN.W(5946))))
                row.VW = OWS(JNS((C.MN.T691),REN.W(385024)),JNS((C.MN.T691),REN.W(385033)));
            else
                row.VW = 0;
            row.QW = KWS(row.VW,0.337);
            row.CW = row.FW + row.QW;
            HMS(row.CW);
            row.XW = JNS((C.MN.T2209),REN.W(385042));
            ComputeNetTax(row);
            JAS();
            BES();
            YZS();
        }

        /// <summary>
        /// Works from row.CW minus row.XW down to row.NK. ComputeT1231 reads ZS.JK and writes
        /// ZS.GK, and it is called between setting row.JK and reading row.GK.
        /// </summary>
        private void ComputeNetTax(XVJ row)
        {
            row.RW = OWS(row.CW,row.XW);
            row.NO = KWS(TaxReductionThreshold,NZS);
            // The reduction applies only when L.KJ is below TaxReductionIncomeLimit (32869).
            // TaxReductionAmount (453) is prorated by NZS. It is then lowered, through OWS, by
            // 3.56% of the result of OWS on L.KJ and the prorated threshold. Otherwise every
            // reduction cell is zeroed.
            if (L.KJ < TaxReductionIncomeLimit)
            {
                row.BW = KWS(TaxReductionAmount,NZS);
                row.JO = L.KJ;
                row.OO = OWS(row.JO,row.NO);
                row.ZO = KWS(row.OO,TaxReductionRate);
                row.TO = OWS(row.BW,row.ZO);
            }
            else
                row.ZO = row.TO = row.OO = row.JO = row.BW = 0;
            row.UO = P.L*0.5;
            row.AO = OWS(row.RW,row.TO);
            row.FO = OWS(row.AO,row.UO);
            row.RO = KS.IJ;
            row.HO = OWS(row.FO,row.RO);
            // The sum of row.DO and row.PO is capped at 2000. For example, 1500 + 800 = 2300
            // becomes 2000.
            row.BO = row.DO + row.PO;
            if (row.BO > 2000)
                row.BO = 2000;
            row.JK = OWS(row.HO,row.BO);
            ComputeT1231();
            row.NK = OWS(row.JK,row.GK);
        }
        /// <summary>
        /// Returns true as soon as any of the three YS entries is non-empty, CS.IS is not 1, or the
        /// CS flag under REN.W(14382) is set. Only when every test passes does it fall back to
        /// C.VJ.
        /// </summary>
        private bool ExcludeSpouseIncome
        {
            get
            {
                if(GNS(YS,REN.W(5327)).Length == 0)
                    if (GNS(YS,REN.W(5338)).Length == 0)
                        if (GNS(YS,REN.W(5349)).Length == 0)
                            if (CS.IS != 1)
                                if (!VWS(CS, REN.W(14382)))
                                    return C.VJ;
                return true;
            }
        }

        /// <summary>
        /// Builds the P479 credits row and writes the final total to B.VS. It needs the BCT1014_1
        /// and BCT1014_2 rows to exist, because their sums are written through part1 and part2
        /// without a check. It also relies on the D, L and JS values computed earlier in DES.
        /// </summary>
        protected override void BES()
        {
            LVJ credits = C.MN.P479.Rows[R] as LVJ;
            AFJ part1 = C.MN.BCT1014_1.Rows[R] as AFJ;
            UFJ part2 = C.MN.BCT1014_2.Rows[R] as UFJ;
            if (credits == null)
                return;
            credits.OS = OWS(L.WJ,STS);
            double amount;
            bool withoutSpouse = false;
            // Spouse income lines are filled only when ExcludeSpouseIncome is false and CS.IS is
            // 0. Otherwise they are zeroed, and withoutSpouse selects the 15000 base and a 0
            // spouse amount instead of 18000 and 75.
            if (!ExcludeSpouseIncome && CS.IS == 0)
            {
                credits.M = OWS(IYS,CS.HJ);
                credits.A = SS.JJ + SS.NJ;
                credits.U = credits.M + credits.A;
                credits.Q = SS.SJ + SS.GJ;
                credits.V = OWS(credits.U,credits.Q);
            }
            else
            {
                withoutSpouse = true;
                credits.M = credits.A = credits.U = credits.Q = credits.V = 0;
            }
            credits.W = OWS(L.KJ, STS);
            credits.O = L.L + L.BS;
            credits.K = credits.W + credits.O;
            credits.Z = JS.R + JS.JS;
            credits.T = OWS(credits.K, credits.Z);
            credits.MS = credits.V + credits.T;
            if (TWS && !withoutSpouse)
            {
                credits.AS = 18000;
                credits.VS = 75;
            }
            else
            {
                if (!TWS)
                {
                    // With no TWS, an unset or empty credits.L defaults to the REN.W(995) value.
                    if (credits.AK() || credits.L.Equals(""))
                        credits.L = REN.W(995);
                }
                credits.VS = 0;
                credits.AS = 15000;
            }
            credits.FS = OWS(credits.MS,credits.AS);
            try
            {
                // A deceased (C.VJ) or bankrupt (C.XJ) return has a REN.W(995) answer switched to
                // REN.W(7168), with a warning for each condition that applies. When C.BJ is set,
                // the REN.W(7168) value is also stored in C.SG under the key VD reads.
                if ((C.VJ || C.XJ) && !credits.AK() && credits.L.Equals(REN.W(995)))
                {
                    credits.L = REN.W(7168);
                    if (C.VJ)
                        C.XO(VGG.W, IGG.DeceasedNoCredits, REN.W(31122), REN.W(385113));
                    if (C.XJ)
                        C.XO(VGG.W, IGG.BankruptNoCredits, REN.W(31122), REN.W(385113));
                }
                if (C.BJ && !credits.AK() && credits.L.Equals(REN.W(995)))
                    C.SG.OW(REN.W(5379),REN.W(385049), 0, REN.W(7168));
                // The condition groups as (AK() and not TK() and R equals REN.W(995)) or (not AK()
                // and L equals REN.W(995)). Inside it, age takes LGS(). The credit is allowed when
                // age is 19 or more or TWS holds, and still requires age 14 or more. In that case
                // QS is 75 and RS is 2% of FS through KWS.
                int age = 19;
                if (credits.AK() == true && (credits.TK() == false && credits.R.Equals(REN.W(995))) || (credits.AK() == false && credits.L.Equals(REN.W(995))) )
                {
                    if ((age = LGS()) >= 19 || TWS)
                    {
                        if (age >= 14)
                        {
                            credits.QS = 75;
                            credits.RS = KWS(credits.FS, 0.02);
                        }
                        else
                            credits.RS= credits.QS = credits.VS = 0;
                    }
                    else
                        credits.RS= credits.QS = credits.VS = 0;
                }
                else
                    credits.RS= credits.QS = credits.VS = 0;
            }
            catch ( Exception )
            {
                // Any exception in this block zeroes the three credit cells instead of stopping
                // the calculation.
                credits.RS= credits.QS = credits.VS = 0;
            }
            // The credit is QS plus VS, reduced by RS and floored at 0. For example, 75 + 75 - 40
            // gives 110.
            credits.IS = credits.QS + credits.VS;
            amount = credits.IS - credits.RS;
            credits.PS = amount > 0 ? amount : 0;
            credits.OS = XPS();
            credits.KS = KWS(credits.OS, 0.1);
            credits.WJ = credits.BS + credits.SJ + credits.JJ;
            // credits.WJ, the sum of BS, SJ and JJ, is capped at 60000.
            if (credits.WJ > 60000)
                credits.WJ = 60000;
            credits.OJ = credits.PS + credits.KS + credits.WJ + credits.KJ;
            ComputeT1014();
            // ComputeT1014 must run first, because it sets YS.ZJ. Part 1 and part 2 totals are
            // written to their forms and to credits in one chained assignment.
            credits.TJ = part1.Z = part1.W + part1.O + part1.K;
            credits.MJ = part2.Z = part2.W + part2.O + part2.K;
            credits.QJ = credits.MJ + credits.ZJ + credits.TJ;
            credits.VJ = credits.OJ + credits.QJ;
            B.VS = credits.VJ;
        }

        /// <summary>
        /// Each checkbox on the form adds a fixed amount: 1000 each for W and K, 2000 for A and
        /// 2500 for R. ES and SS carry those totals only when D.HJ passes WNS. For example, with
        /// the first and fourth boxes set and D.HJ present, T = 1000, L = 2500, and WS = 3500 + JS,
        /// of which GS is half. MS, the final total, goes to YS.ZJ.
        /// </summary>
        private void ComputeT1014()
        {
            MFJ form = C.MN.BCT1014.Rows[R] as MFJ;
            if (form == null)
                return;
            if (VWS(form, REN.W(385132)))
                form.W = 1000;
            else
                form.W = 0;
            if (VWS(form, REN.W(385145)))
                form.K = 1000;
            else
                form.K = 0;
            form.T = form.W + form.K;
            if (VWS(form, REN.W(385158)))
                form.A = 2000;
            else
                form.A = 0;
            if (VWS(form, REN.W(385171)))
                form.R = 2500;
            else
                form.R = 0;
            form.L = form.A + form.R;
            bool hasAmount = WNS(D.HJ);
            if (hasAmount)
                form.ES = form.T;
            else
                form.ES = 0;
            if (hasAmount)
                form.SS = form.L;
            else
                form.SS = 0;
            form.WS = form.ES  + form.SS  + form.JS;
            form.GS = KWS(form.WS,0.5);
            form.YS = form.T;
            form.ZS = form.L;
            form.TS = form.GS;
            form.MS = form.YS + form.ZS + form.TS;
            YS.ZJ = form.MS;
        }

        /// <summary>
        /// Takes 20% of form.W (5000 gives 1000), adds form.Z, and limits the result by ZS.JK. If
        /// the REN.W(385186) flag is not set, form.U is forced to that limit. It is also lowered to
        /// it when it is larger, unless C.TN is set.
        /// </summary>
        private void ComputeT1231()
        {
            DCJ form = C.MN.T1231.Rows[R] as DCJ;
            if (form == null)
                return;
            form.O = form.W * 0.2;
            form.K = form.O;
            form.T = form.K + form.Z;
            form.M = ZS.JK;
            form.A = form.T;
            if ( form.A > form.M )
                form.A = form.M;
            if ( !VWS(form,REN.W(385186)) || (form.U > form.A && !C.TN ) )
            {
                // C.EW is held true only for the assignment to form.U and restored afterwards, so
                // its earlier value carries on.
                bool previous = C.EW;
                C.EW = true;
                form.U = form.A;
                C.EW = previous;
            }
            ZS.GK = form.U;
            form.V = form.T;
            form.C = form.U;
            form.R = OWS(form.V,form.C);
            form.B = form.L + form.D + form.P;
            // Unless C.TN is set, the three entries D, P and L are zeroed when their sum B exceeds
            // R. form.ES is computed afterwards from the B already taken.
            if ( !C.TN )
                if ( form.B > form.R )
                    form.D = form.P = form.L = 0;
            form.ES = OWS(form.R,form.B);
        }

        /// <summary>
        /// A change to the REN.W(32219) key reruns ComputeT1231 and then the full DES. The five
        /// listed keys rerun only BES. Both return true, and any other key is passed to the base
        /// class.
        /// </summary>
        public override bool RP(string S)
        {
            if (S == REN.W(32219))
            {
                ComputeT1231();
                DES();
                return true;
            }
            if (S == REN.W(31148) || S == REN.W(31167) || S == REN.W(31133) || S == REN.W(7570) || S == REN.W(32010))
            {
                BES();
                return true;
            }
            return base.RP(S);
        }
    }
}
