/*
 * Specialises RGM with one set of fixed amounts, rates and form calculations. The constructor
 * loads constants into CS, QZ, SS, HS and inherited fields, and the property overrides give the
 * base class rates, limits or values already stored in JZ, BZ and other rows. OAZ builds the P428
 * row in a fixed order: credit amounts, a five-band schedule on form.K, medical amounts, two
 * surtax tiers, two passes of CalculateTaxReduction and CalculateLowIncomeCredit, ending in VZ.U.
 * SAZ builds the P479 row and then calls CalculateSupplement and CalculateTrilliumBenefit, which
 * fill OnSup, ONTR and Summery. GVZ, QVZ and CR re-read the same rows to gather entries into YZM
 * collections, and LKZ routes a key to OAZ or CalculateSupplement before the base handler. Rows
 * come from P.DM at index C; under P.AA the code also reads or writes the rows it calls the
 * partner's, through NWZ or P.XA.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A
{
    public partial class XKM : RGM
    {
        /// <summary>
        /// Seeds the inherited slots with this class's constants. The static readonly fields it
        /// reads are already set, because static initialisers run before the first instance
        /// constructor.
        /// </summary>
        public XKM(GLM V, int Z) : base(V, Z)
        {
            // The CS values are the breakpoints, slopes and offsets read by CalculateScaledAmount,
            // and the pieces meet without jumps: 437 × 0.75 = 327.75 (CS.L), 327.75 + (1457 − 437)
            // × 0.5 = 837.75 (CS.W), and 837.75 + (3315 − 1457) × 0.3333 ≈ 1457.02, next to the
            // flat CS.Z of 1457 returned above CS.V.
            CS.V = 3315.0D;
            CS.Z = 1457.0D;
            CS.K = 0.0D;
            CS.A = 0.75D;
            CS.M = 0.0D;
            CS.U = 437.0D;
            CS.Q = 0.5D;
            CS.L = 327.75D;
            CS.N = 1457.0D;
            CS.B = 0.3333D;
            CS.W = 837.75D;
            QZ.L = 0.15D;
            // VH is the amount OAZ passes to FLZ with the factor to get the ceiling on form.AA.
            RS = InfirmDependantAmount;
            VH = DependantAmountMaximum;
            // QZ.OZ, QZ.PZ and QZ.CZ hold the same three values as UH, FH and XH below; OAZ copies
            // QZ.OZ into form.JM when E.VA is positive.
            QZ.OZ = 9001.0D;
            QZ.PZ = 5250.0D;
            QZ.CZ = 3075.0D;
            QZ.VK = 14251.0D;
            UH = 9001.0D;
            FH = 5250.0D;
            XH = 3075.0D;
            // GH = 9001 + 5250 = 14251, the same figure stored in QZ.VK.
            GH = UH + FH;
            // QZ.HK gets the same 2522 that OAZ uses as the ceiling on form.SM.
            QZ.HK = MedicalExpenseThreshold;
            QZ.EK = 13593.0D;
            SS.V = CaregiverAmount;
            // SS.Z (1541) is the ceiling OAZ applies to E.RK when it sets form.QM.
            SS.Z = 1541.0D;
            HS.V = 0.0D;
            HS.Z = 0.0D;
            HS.K = 0.0D;
            ZH = 488.0D;
            KH = 244.0D;
            AH = 244.0D;
            MH = 122.0D;
        }
        /// <summary>
        /// SpouseAmountMaximum and DependantAmountMaximum are both 9460; they are the ceilings on
        /// form.KA directly and on form.AA through VH.
        /// </summary>
        private readonly static double BasicPersonalAmount = 11141.0D;
        private readonly static double SpouseAmountBase = 10406.0D;
        private readonly static double SpouseAmountMaximum = 9460.0D;
        private readonly static double DependantAmountBase = 10406.0D;
        private readonly static double DependantAmountMaximum = 9460.0D;
        private readonly static double MedicalExpenseThreshold = 2522.0D;
        /// <summary>
        /// Both thresholds are applied to form.PF in OAZ and again to the total built in
        /// MinimumTaxAddition.
        /// </summary>
        private readonly static double FirstSurtaxThreshold = 4991.0D;
        private readonly static double SecondSurtaxThreshold = 6387.0D;
        /// <summary>
        /// CalculateTaxReduction starts from BasicReductionAmount and adds 475 per counted child
        /// (GX) and 475 per LX unit.
        /// </summary>
        private readonly static double BasicReductionAmount = 257.0D;
        private readonly static double ChildReductionAmount = 475.0D;
        private readonly static double DisabledDependantReductionAmount = 475.0D;
        private readonly static double CaregiverAmount = 5440.0D;
        private readonly static double CaregiverIncomeLimit = 40495.0D;
        private readonly static double IncomeThreshold = 23217.0D;
        private readonly static double InfirmDependantAmount = 5252.0D;
        /// <summary>
        /// Rows of lower bound, upper bound and whole percentage, contiguous from 20000 to 150000,
        /// with the rate falling by 2 per row. CalculateCareCredit takes the row whose range holds
        /// V.BM, lower end excluded and upper end included, so 40000 gets 59 and 40000.01 gets 57.
        /// </summary>
        private readonly static int[,] CareCreditRates = new int[, ]
        {
            {20000, 22500, 73},
            {22500, 25000, 71},
            {25000, 27500, 69},
            {27500, 30000, 67},
            {30000, 32500, 65},
            {32500, 35000, 63},
            {35000, 37500, 61},
            {37500, 40000, 59},
            {40000, 45000, 57},
            {45000, 50000, 55},
            {50000, 55000, 53},
            {55000, 60000, 51},
            {60000, 63600, 49},
            {63600, 67200, 47},
            {67200, 70800, 45},
            {70800, 74400, 43},
            {74400, 78000, 41},
            {78000, 81600, 39},
            {81600, 85200, 37},
            {85200, 88800, 35},
            {88800, 92400, 33},
            {92400, 96000, 31},
            {96000, 99600, 29},
            {99600, 103200, 27},
            {103200, 106800, 25},
            {106800, 110400, 23},
            {110400, 114000, 21},
            {114000, 117600, 19},
            {117600, 121200, 17},
            {121200, 124800, 15},
            {124800, 128400, 13},
            {128400, 132000, 11},
            {132000, 135600, 9},
            {135600, 139200, 7},
            {139200, 142800, 5},
            {142800, 146400, 3},
            {146400, 150000, 1}
        };
        /// <summary>
        /// Resets this member's stored inputs and results before a new calculation: numbers go to
        /// zero and text to empty, except LZ.CZ, LZ.EZ and LZ.AF, which receive YNM.K codes instead
        /// of blanks.
        /// </summary>
        public override void BKZ()
        {
            JZ.IA = 0.0D;
            JZ.YA = "";
            JZ.GA = "";
            JZ.QA = "";
            JZ.NA = "";
            JZ.MG = "";
            JZ.OF = 0;
            JZ.CF = 0;
            JZ.GX = 0.0D;
            JZ.LX = 0.0D;
            JZ.BX = 0.0D;
            JZ.KG = 0.0D;
            LZ.BZ = 0.0D;
            LZ.WZ = 0.0D;
            LZ.DZ = 0.0D;
            LZ.ZK = 0.0D;
            LZ.CZ = YNM.K(464978);
            LZ.EZ = YNM.K(464978);
            LZ.IK = 0.0D;
            LZ.YK = 0.0D;
            LZ.RK = 0.0D;
            LZ.RU = "";
            LZ.VF = "";
            LZ.ZF = "";
            LZ.KF = "";
            LZ.AF = YNM.K(462401);
            LZ.MF = "";
            LZ.OA = 0.0D;
            LZ.C = "";
            LZ.S = "";
            LZ.E = "";
            // This assignment runs the WKZ setter, which ignores the value and clears JZ.YM.
            WKZ = 0.0D;
            LZ.VZ = "";
            LZ.AZ = "";
            LZ.MZ = "";
            // The as-cast yields null when the row is not a BJA, and the method then returns with
            // the PS2 amounts untouched; the indexer still needs C to be a valid row index.
            BJA ps2Row = P.DM.PS2.Rows[C] as BJA;
            if (ps2Row == null)
            {
                return;
            }
            ps2Row.L = ps2Row.B = ps2Row.K = ps2Row.A = ps2Row.M = ps2Row.U = ps2Row.D = ps2Row.W = ps2Row.Q = 0.0D;
        }
        protected override double NZZ()
        {
            return MXK();
        }
        /// <summary>
        /// HAZ, EAZ, RAZ and KMZ hand the static caregiver amount, caregiver income limit,
        /// dependant base amount and income threshold to the base class.
        /// </summary>
        protected override double HAZ
        {
            get
            {
                return CaregiverAmount;
            }
        }
        protected override double EAZ
        {
            get
            {
                return CaregiverIncomeLimit;
            }
        }
        protected override double RAZ
        {
            get
            {
                return DependantAmountBase;
            }
        }
        protected override double VMZ
        {
            get
            {
                return JZ.AA;
            }
        }
        protected override double ZMZ
        {
            get
            {
                return 0.0D;
            }
        }
        protected override double KMZ
        {
            get
            {
                return IncomeThreshold;
            }
        }
        /// <summary>
        /// Always reads as zero; the setter never stores the assigned value and instead zeroes
        /// JZ.YM, which BKZ relies on.
        /// </summary>
        public override double WKZ
        {
            get
            {
                return 0.0D;
            }
            set
            {
                JZ.YM = 0.0D;
            }
        }
        /// <summary>
        /// Unless P.WM holds, VZ.RZ is checked against VZ.HZ and may be zeroed; VZ.VK is then
        /// always set from ULZ(VZ.HZ, VZ.RZ), so it reflects any zeroing.
        /// </summary>
        protected override void CKZ()
        {
            if (!P.WM)
            {
                // When this test passes, VZ.RZ is zeroed with NoL465Allowed through P.QX;
                // otherwise a VZ.RZ larger than VZ.HZ is zeroed and reported through P.BX with
                // Min_To_Max.
                if (EGZ(VZ.RZ) && ZQZ(VZ.HZ) && VZ.SZ > 0.0D)
                {
                    VZ.RZ = 0.0D;
                    P.QX(LZM.K, NZM.NoL465Allowed);
                }
                else if (VZ.RZ > VZ.HZ)
                {
                    VZ.RZ = 0.0D;
                    // The int cast truncates VZ.HZ for the text, so 1234.9 appears as 1234.
                    P.BX(LZM.K, NZM.Min_To_Max, YNM.K(264), Convert.ToString((int)VZ.HZ));
                }
            }
            VZ.VK = ULZ(VZ.HZ, VZ.RZ);
        }
        public override string TVZ
        {
            get
            {
                return YNM.K(3668);
            }
        }
        protected override string DVZ
        {
            get
            {
                return YNM.K(465512);
            }
        }
        protected override double PAZ
        {
            get
            {
                return ANM.M;
            }
        }
        /// <summary>
        /// Picks a percentage by the band V falls in, scales it when JZ.RF or JZ.SF is positive,
        /// and adds base.QZZ(V). The five percentages are OAZ's band rates written as percent, and
        /// the two increments are OAZ's surtax rates.
        /// </summary>
        protected override double QZZ(double V)
        {
            double firstBracket = JZ.T;
            double secondBracket = JZ.VZ;
            double thirdBracket = JZ.XZ;
            double fourthBracket = JZ.DZ;
            double baseValue = base.QZZ(V);
            double rate = 0.0D;
            // A value equal to a band bound belongs to the lower band, matching the <= tests in
            // OAZ; above JZ.DZ the top rate applies.
            if (V <= firstBracket)
            {
                rate = 5.05D;
            }
            else if (V <= secondBracket && V > firstBracket)
            {
                rate = 9.15D;
            }
            else if (V <= thirdBracket && V > secondBracket)
            {
                rate = 11.16D;
            }
            else if (V <= fourthBracket && V > thirdBracket)
            {
                rate = 12.16D;
            }
            else
            {
                rate = 13.16D;
            }
            // With both JZ.RF and JZ.SF positive the factor is 1.56, so a value above JZ.DZ gets
            // 13.16 × 1.56 = 20.5296 before base.QZZ(V) is added; with only JZ.SF positive it gets
            // 13.16 × 1.2 = 15.792.
            double factor = 1.0D;
            if (JZ.RF > 0.0D)
            {
                factor += 0.36D;
            }
            if (JZ.SF > 0.0D)
            {
                factor += 0.2D;
            }
            rate *= factor;
            return rate + baseValue;
        }
        /// <summary>
        /// Acts only under P.AA: V true stores FLZ(BZ.QM, XDZ) in OZ.A and V false clears it;
        /// without P.AA, OZ.A keeps its value.
        /// </summary>
        protected override void XMZ(bool V)
        {
            if (P.AA)
            {
                if (V)
                {
                    OZ.A = FLZ(BZ.QM, XDZ);
                    return;
                }
                OZ.A = 0.0D;
            }
        }
        protected override double T1206LineCol2
        {
            get
            {
                return 0.2053D;
            }
        }
        /// <summary>
        /// BZZ's 0.0505 is the same lowest-band rate OAZ uses.
        /// </summary>
        protected override double BZZ
        {
            get
            {
                return 0.0505D;
            }
        }
        protected override double WZZ
        {
            set
            {
                JZ.CU = value;
            }
        }
        /// <summary>
        /// DZZ and TZZ return the same 0.1 and 0.029863 that OAZ passes to TFK for form.GF.
        /// </summary>
        protected override double DZZ
        {
            get
            {
                return 0.1D;
            }
        }
        protected override double TZZ
        {
            get
            {
                return 0.029863D;
            }
        }
        protected override double IZZ
        {
            get
            {
                return JZ.IX;
            }
        }
        /// <summary>
        /// JZZ writes JZ.HX and YZZ reads it back, so the base class can store and reread that
        /// value through this pair.
        /// </summary>
        protected override double JZZ
        {
            set
            {
                JZ.HX = value;
            }
        }
        protected override double YZZ
        {
            get
            {
                return JZ.HX;
            }
        }
        protected override double OZZ
        {
            get
            {
                return OZ.L;
            }
        }
        protected override double PZZ
        {
            get
            {
                return PZ.P;
            }
        }
        protected override double CZZ
        {
            get
            {
                return JZ.JM;
            }
        }
        protected override double SZZ
        {
            get
            {
                return JZ.WM;
            }
        }
        /// <summary>
        /// Returns JZ.WM, the same field as SZZ.
        /// </summary>
        protected override double DR
        {
            get
            {
                return JZ.WM;
            }
        }
        /// <summary>
        /// Gives BZ.WM only under P.AA, otherwise zero.
        /// </summary>
        protected override double IR
        {
            get
            {
                if (P.AA)
                {
                    return BZ.WM;
                }
                return 0.0D;
            }
        }
        protected override double QAZ
        {
            get
            {
                return JZ.AG;
            }
        }
        protected override double SKZ
        {
            get
            {
                return 53.53D;
            }
        }
        protected override bool GMZ
        {
            get
            {
                return false;
            }
        }
        protected override bool PMZ
        {
            get
            {
                return true;
            }
        }
        protected override double LAZ()
        {
            return BZ.HK;
        }
        protected override double NAZ()
        {
            return BZ.JM;
        }
        /// <summary>
        /// Returns RZ.JZ plus RZ.WZ up to JZ.T; above it, BZ.OU goes to FLZ with 19.80198…, which
        /// is 1 / 0.0505, the lowest-band rate, and RZ.WZ is added.
        /// </summary>
        protected override double JAZ()
        {
            double income = RZ.JZ;
            if (income > JZ.T)
            {
                return FLZ(BZ.OU, 19.801980198019802D) + RZ.WZ;
            }
            return income + RZ.WZ;
        }
        protected override double BAZ()
        {
            return BZ.CK;
        }
        protected override double WAZ()
        {
            return BZ.OU;
        }
        protected override double DAZ()
        {
            return BZ.GG + VDZ;
        }
        protected override double TAZ()
        {
            return BZ.IM;
        }
        protected override int AMZ
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// MMZ, UMZ and FMZ read row 0 of UserSchedule11, so that table must hold a row of type MIA
        /// before they are read.
        /// </summary>
        protected override double MMZ
        {
            get
            {
                return (P.DM.UserSchedule11.Rows[0] as MIA).U;
            }
        }
        protected override int UMZ
        {
            get
            {
                return (P.DM.UserSchedule11.Rows[0] as MIA).W;
            }
        }
        protected override int FMZ
        {
            get
            {
                return (P.DM.UserSchedule11.Rows[0] as MIA).C;
            }
        }
        protected override double IAZ()
        {
            return JZ.JG + RWZ;
        }
        protected override bool LVZ
        {
            get
            {
                return EGZ(LZ.JK);
            }
        }
        public override void JKZ(bool V)
        {
        }
        /// <summary>
        /// Checks the OnBen row at index C for flag and amount combinations that do not fit, adding
        /// one BZM.L entry per failed rule. Flags are read with WLZ and named below by their YNM.K
        /// argument; each rule runs on its own, so one row can yield several entries.
        /// </summary>
        private void AddBenefitErrors(StringCollection V)
        {
            YNA benefits = P.DM.OnBen.Rows[C] as YNA;
            if (P.AA)
            {
                // The int casts drop fractions, so N and W both below 1 skip this rule.
                if ((int)benefits.N != 0 || (int)benefits.W != 0)
                {
                    if (!WLZ(benefits, YNM.K(465539)))
                    {
                        // The partner's two values come through P.XA.AF, truncated the same way;
                        // either being non-zero adds ON479PropError.
                        if ((int)P.XA.AF(YNM.K(33205), YNM.K(465550)) != 0 || (int)P.XA.AF(YNM.K(33205), YNM.K(465561)) != 0)
                        {
                            V.Add(BZM.L(NZM.ON479PropError));
                        }
                    }
                }
            }
            // Flag 465572 with ZQZ(benefits.W) holding gives OSHPTGError.
            if (WLZ(benefits, YNM.K(465572)))
            {
                if (ZQZ(benefits.W))
                {
                    V.Add(BZM.L(NZM.OSHPTGError));
                }
            }
            // Flag 465583 without flag 465594, with ZQZ holding for all of N, W, T and P, gives
            // ONBENError2.
            if (WLZ(benefits, YNM.K(465583)))
            {
                if (!WLZ(benefits, YNM.K(465594)))
                {
                    if (ZQZ(benefits.N))
                    {
                        if (ZQZ(benefits.W))
                        {
                            if (ZQZ(benefits.T))
                            {
                                if (ZQZ(benefits.P))
                                {
                                    V.Add(BZM.L(NZM.ONBENError2));
                                }
                            }
                        }
                    }
                }
            }
            // These two rules make flag 465539 and HasStaycationEntries agree: flag without
            // entries gives ONBENError3, entries without flag ONBENError4.
            if (WLZ(benefits, YNM.K(465539)))
            {
                if (!HasStaycationEntries)
                {
                    V.Add(BZM.L(NZM.ONBENError3));
                }
            }
            if (!WLZ(benefits, YNM.K(465539)))
            {
                if (HasStaycationEntries)
                {
                    V.Add(BZM.L(NZM.ONBENError4));
                }
            }
            // With none of flags 465572, 465583 and 7077 set, any amount passing EGZ or flag
            // 465594 gives ONBENError.
            if (!WLZ(benefits, YNM.K(465572)))
            {
                if (!WLZ(benefits, YNM.K(465583)))
                {
                    if (!WLZ(benefits, YNM.K(7077)))
                    {
                        if (EGZ(benefits.N) || EGZ(benefits.W) || EGZ(benefits.T) || WLZ(benefits, YNM.K(465594)) || EGZ(benefits.P))
                        {
                            V.Add(BZM.L(NZM.ONBENError));
                        }
                    }
                }
            }
            // Under OF with flag 465539 clear, one of the three flags set here together with one
            // reported by NWZ.KA gives ONBENLinkedError.
            if (OF)
            {
                if (!WLZ(benefits, YNM.K(465539)))
                {
                    if (WLZ(benefits, YNM.K(465572)) || WLZ(benefits, YNM.K(465583)) || WLZ(benefits, YNM.K(7077)))
                    {
                        if (NWZ.KA(YNM.K(33205), YNM.K(465572)) || NWZ.KA(YNM.K(33205), YNM.K(465583)) || NWZ.KA(YNM.K(33205), YNM.K(7077)))
                        {
                            V.Add(BZM.L(NZM.ONBENLinkedError));
                        }
                    }
                }
            }
            // Flag 7077 with ZQZ holding for all four amounts gives ONBENError5, the same pattern
            // as ONBENError2.
            if (WLZ(benefits, YNM.K(7077)))
            {
                if (ZQZ(benefits.N))
                {
                    if (ZQZ(benefits.W))
                    {
                        if (ZQZ(benefits.T))
                        {
                            if (ZQZ(benefits.P))
                            {
                                V.Add(BZM.L(NZM.ONBENError5));
                            }
                        }
                    }
                }
            }
            // This rule reads LZ, not the OnBen row: LZ.VZ equal to YNM.K(696) with LZ.TG() false
            // and FTZ holding gives StayCation_IsDead.
            if (!LZ.TG())
            {
                if (LZ.VZ.Equals(YNM.K(696)))
                {
                    if (FTZ)
                    {
                        V.Add(BZM.L(NZM.StayCation_IsDead));
                    }
                }
            }
        }
        /// <summary>
        /// Checks the LZ row's code and its amounts LZ.WA and LZ.BA. The first two rules are
        /// complements: an entry is added exactly when ME.VQZ(LZ.LZ) matches whether LZ.VZ holds
        /// YNM.K(619) or YNM.K(696) with LZ.TG() false, NotValid when both hold and NotValid2 when
        /// neither does.
        /// </summary>
        private void AddStaycationErrors(StringCollection V)
        {
            if (!LZ.TG() && LZ.VZ.Equals(YNM.K(619)) || (!LZ.TG() && LZ.VZ.Equals(YNM.K(696))))
            {
                if (ME.VQZ(LZ.LZ))
                {
                    V.Add(BZM.L(NZM.StayCation_NotValid));
                }
            }
            if (!ME.VQZ(LZ.LZ))
            {
                if (LZ.TG() || (!LZ.VZ.Equals(YNM.K(619)) && !LZ.VZ.Equals(YNM.K(696))))
                {
                    V.Add(BZM.L(NZM.StayCation_NotValid2));
                }
            }
            // The remaining rules run only when none of the five UZ amounts passes EGZ.
            if (!EGZ(UZ.PK) && !EGZ(UZ.HK) && !EGZ(UZ.RK) && !EGZ(UZ.ZA) && !EGZ(UZ.AA))
            {
                if (EGZ(LZ.WA))
                {
                    V.Add(BZM.L(NZM.ERROR_37));
                }
                if (EGZ(LZ.BA))
                {
                    V.Add(BZM.L(NZM.ERROR_43));
                }
                // Field 9821 equal to YNM.K(9832) requires field 9843 to be filled, else ERROR_44.
                if (SGZ(LZ, YNM.K(9821)).Equals(YNM.K(9832)))
                {
                    if (SGZ(LZ, YNM.K(9843)).Length == 0)
                    {
                        V.Add(BZM.L(NZM.ERROR_44));
                    }
                }
                // ERROR_50 needs ZQZ to hold for both LZ.BA and LZ.WA while field 9821 holds
                // either code or field 9843 is filled.
                if (SGZ(LZ, YNM.K(9821)).Equals(YNM.K(9832)) || SGZ(LZ, YNM.K(9821)).Equals(YNM.K(9854)) || SGZ(LZ, YNM.K(9843)).Length != 0)
                {
                    if (ZQZ(LZ.BA))
                    {
                        if (ZQZ(LZ.WA))
                        {
                            V.Add(BZM.L(NZM.ERROR_50));
                        }
                    }
                }
                // Field 465605 and LZ.BA must agree: a value other than YNM.K(264) with ZQZ(LZ.BA)
                // gives ERROR_46, and an empty field or YNM.K(264) with EGZ(LZ.BA) gives ERROR_47.
                if (SGZ(LZ, YNM.K(465605)).Length != 0)
                {
                    if (!SGZ(LZ, YNM.K(465605)).Equals(YNM.K(264)))
                    {
                        if (ZQZ(LZ.BA))
                        {
                            V.Add(BZM.L(NZM.ERROR_46));
                        }
                    }
                }
                if (SGZ(LZ, YNM.K(465605)).Length == 0 || SGZ(LZ, YNM.K(465605)).Equals(YNM.K(264)))
                {
                    if (EGZ(LZ.BA))
                    {
                        V.Add(BZM.L(NZM.ERROR_47));
                    }
                }
                // Same pairing for field 465616 and LZ.WA, giving ERROR_48 and ERROR_49.
                if (SGZ(LZ, YNM.K(465616)).Length != 0)
                {
                    if (!SGZ(LZ, YNM.K(465616)).Equals(YNM.K(264)))
                    {
                        if (ZQZ(LZ.WA))
                        {
                            V.Add(BZM.L(NZM.ERROR_48));
                        }
                    }
                }
                if (SGZ(LZ, YNM.K(465616)).Length == 0 || SGZ(LZ, YNM.K(465616)).Equals(YNM.K(264)))
                {
                    if (EGZ(LZ.WA))
                    {
                        V.Add(BZM.L(NZM.ERROR_49));
                    }
                }
            }
        }
        /// <summary>
        /// Builds a fresh YZM for one key: YNM.K(33205) runs the OnBen rules, YNM.K(464875) the LZ
        /// rules, and any other key returns an empty collection.
        /// </summary>
        protected override YZM CR(string V)
        {
            YZM errors = new YZM();
            if (V == YNM.K(33205))
            {
                AddBenefitErrors(errors);
            }
            else if (V == YNM.K(464875))
            {
                AddStaycationErrors(errors);
            }
            return errors;
        }
        /// <summary>
        /// Collects base.GVZ first, then the OnBen and LZ rules, WFK, the JZ.KG limit check and the
        /// partner check, in that order.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                try
                {
                    // LZ.PM longer than six characters has YNM.K(280) removed and is cut to six.
                    // If removal leaves fewer than six, Substring throws, the catch ends the
                    // block, and LZ.PM keeps the shortened but uncut value; collection still
                    // proceeds.
                    if (!LZ.ZT())
                    {
                        if (LZ.PM.Length > 6)
                        {
                            LZ.PM = LZ.PM.Replace(YNM.K(280), "");
                            LZ.PM = LZ.PM.Substring(0, 6);
                        }
                    }
                }
                catch (Exception)
                {
                }
                YZM errors = base.GVZ;
                AddBenefitErrors(errors);
                AddStaycationErrors(errors);
                WFK(errors);
                // The same comparison of JZ.KG with the CGZ value adds two entries, one from BZM.L
                // and one from BZM.N.
                if (JZ.KG > CGZ(YNM.K(5859), YNM.K(5901)))
                {
                    errors.Add(BZM.L(NZM.L6098Error1));
                }
                if (JZ.KG > CGZ(YNM.K(5859), YNM.K(5901)))
                {
                    errors.Add(BZM.N(NZM.F5898F340, YNM.K(33170)));
                }
                if (P.AA)
                {
                    LJA ps12 = P.DM.PS12.Rows[C] as LJA;
                    LJA partnerPs12 = NWZ.DM.PS12.Rows[C] as LJA;
                    // The two PS12 N values, this member's and the partner's at index C, are
                    // added; when GQZ holds for the sum against 10000 and either LZ.XG() is true
                    // or LZ.C trimmed exceeds three characters, the entry carries the sum
                    // formatted with YNM.K(6381).
                    if (GQZ(ps12.N + partnerPs12.N, 10000.0D))
                    {
                        if (LZ.XG() || LZ.C.Trim().Length > 3)
                        {
                            errors.Add(BZM.W(NZM.Prov__HomeSafetyCreditTooHigh, YNM.K(3668), string.Format(YNM.K(6381), ps12.N + partnerPs12.N), YNM.K(465627)));
                        }
                    }
                }
                return errors;
            }
        }
        protected override YZM QVZ
        {
            get
            {
                YZM errors = new YZM();
                if (!P.AA || MIZ)
                {
                    // Only when P.AA is false or MIZ holds: YKZ positive, JZ.GX zero and JZ.UX
                    // positive, with the first two parts of CalculateTaxReduction's AZ test, give
                    // ONDependants.
                    if (YKZ > 0 && JZ.GX == 0.0D && (JZ.UX > 0.0D && (AZ.WX() || AZ.QK.Length != 4)))
                    {
                        errors.Add(BZM.L(NZM.ONDependants));
                    }
                }
                // The age tests are strict, so age 65 itself triggers neither; above 65,
                // ZQZ(LZ.QZ) and ZQZ(LZ.AA) each add one entry.
                int age = WGZ();
                if (age > 65)
                {
                    if (ZQZ(LZ.QZ))
                    {
                        errors.Add(BZM.L(NZM.ONBubTransit));
                    }
                }
                if (age > 65)
                {
                    if (ZQZ(LZ.AA))
                    {
                        errors.Add(BZM.L(NZM.ONHomeSafety));
                    }
                }
                return errors;
            }
        }
        /// <summary>
        /// For dependant row V, caps three medical amounts and writes their sum plus the uncapped
        /// medO into medP. medA is capped at ANM.D unless medAov is set, medV at ANM.T and medM at
        /// ANM.O, the same caps OAZ applies when building form.CM.
        /// </summary>
        protected override void AAZ(int V)
        {
            bool aov = WLZ(CWZ.Dependant, CWZ.Dependant.medAovColumn, V);
            double amountA = CGZ(CWZ.Dependant, CWZ.Dependant.medAColumn, V);
            double amountV = CGZ(CWZ.Dependant, CWZ.Dependant.medVColumn, V);
            double amountM = CGZ(CWZ.Dependant, CWZ.Dependant.medMColumn, V);
            double amountO = CGZ(CWZ.Dependant, CWZ.Dependant.medOColumn, V);
            if (!aov)
            {
                if (amountA > ANM.D)
                {
                    amountA = ANM.D;
                }
            }
            if (amountV > ANM.T)
            {
                amountV = ANM.T;
            }
            if (amountM > ANM.O)
            {
                amountM = ANM.O;
            }
            MLZ(CWZ.Dependant, CWZ.Dependant.medPColumn, V, amountA + amountV + amountM + amountO);
        }
        /// <summary>
        /// Maps V along three linear pieces set by CS, with a flat CS.Z above CS.V. With the
        /// constructor's values, V = 1000 gives (1000 − 437) × 0.5 + 327.75 = 609.25, and V = 0
        /// gives 0.
        /// </summary>
        private double CalculateScaledAmount(double V)
        {
            if (V <= CS.U)
            {
                return (V - CS.K) * CS.A + CS.M;
            }
            if (V > CS.U && V <= CS.N)
            {
                return (V - CS.U) * CS.Q + CS.L;
            }
            if (V > CS.N && V <= CS.V)
            {
                return (V - CS.N) * CS.B + CS.W;
            }
            // Any V above CS.V, and any V the three tests miss, such as NaN, returns CS.Z.
            return CS.Z;
        }
        /// <summary>
        /// Computes the P428 row for member C. LMZ runs first and fills the PWS worksheet and
        /// JZ.EX; without a P428 row of type SNA the method stops there. Later steps read fields
        /// written by earlier ones, so the order must hold: credit amounts, the band result
        /// form.OU, the medical total, the running sums XG to ZU, the surtax, two reduction passes,
        /// the low-income credit and form.RX, copied to VZ.U before NDZ.
        /// </summary>
        protected override void OAZ()
        {
            LMZ();
            SNA form = P.DM.P428.Rows[C] as SNA;
            if (form == null)
            {
                return;
            }
            IFK();
            // Band bounds and the fixed amount carried into each band. Each fixed amount equals
            // the lower bands' widths times their rates: 46226 × 0.0505 ≈ 2334.41; adding 46228 ×
            // 0.0915 gives ≈ 6564.28; adding 57546 × 0.1116 gives 12986.41; adding 70000 × 0.1216
            // gives 21498.41.
            form.T = 46226.0D;
            form.C = 2334.41D;
            form.VZ = 92454.0D;
            form.MZ = 6564.28D;
            form.XZ = 150000.0D;
            form.LZ = 12986.41D;
            form.DZ = 220000.0D;
            form.YZ = 21498.41D;
            float factor = XDZ;
            double amount = 0.0D;
            form.K = KZ.JZ;
            form.CK = FLZ(BasicPersonalAmount, factor);
            form.HK = QZ.B;
            form.AA = QZ.O;
            // form.AA is capped at FLZ(VH, factor).
            double dependantLimit = FLZ(VH, factor);
            if (form.AA > dependantLimit)
            {
                form.AA = dependantLimit;
            }
            amount = E.RK;
            form.QM = amount > SS.Z ? SS.Z : amount;
            // With flag 464729 and OF, form.LM is lowered to ULZ(QZ.IZ + YZ.IZ, BZ.LM) only when
            // neither P.WM nor NWZ.WM holds; without the flag it is replaced by QZ.IZ whenever
            // AQZ(form.LM, QZ.IZ) is false.
            if (WLZ(form, YNM.K(464729)))
            {
                if (OF)
                {
                    double limit = ULZ(QZ.IZ + YZ.IZ, BZ.LM);
                    if (form.LM > limit)
                    {
                        if (!P.WM)
                        {
                            if (!NWZ.WM)
                            {
                                form.LM = limit;
                            }
                        }
                    }
                }
            }
            else if (!AQZ(form.LM, QZ.IZ))
            {
                form.LM = QZ.IZ;
            }
            // Under 18 takes QZ.EZ, otherwise QZ.OZ when E.VA is positive, otherwise zero; the
            // choice then goes to FLZ with FDZ.
            if (WGZ() < 18)
            {
                form.JM = QZ.EZ;
            }
            else if (E.VA > 0.0D)
            {
                form.JM = QZ.OZ;
            }
            else
            {
                form.JM = 0.0D;
            }
            form.JM = FLZ(form.JM, FDZ);
            // form.WM gets QH only in these cases and otherwise keeps its stored value.
            if (form.SW() || !WLZ(form.NA))
            {
                form.WM = QH;
            }
            form.IM = PZ.AZ;
            // form.PM uses the factor only under P.EK; otherwise 1.0 is passed.
            form.PM = FLZ(OZ.P, P.EK ? factor : 1.0D);
            form.EM = QZ.CK;
            // Exactly one branch runs, chosen by form.K with inclusive upper bounds; it writes its
            // own fields plus form.OU and leaves the other branches' fields as they were. For
            // form.K = 50000 the second branch runs with form.O = 50000 − 46226 = 3774, passed to
            // FLZ with 0.0915 before form.C is added.
            if (form.K <= form.T)
            {
                form.M = form.K;
                form.Q = form.M - form.U;
                form.L = FLZ(form.Q, 0.0505D);
                form.B = form.L + form.N;
                form.OU = form.B;
            }
            else
            {
                if (form.K <= form.VZ && form.K > form.T)
                {
                    form.D = form.K;
                    form.O = form.D - form.T;
                    form.P = FLZ(form.O, 0.0915D);
                    form.S = form.P + form.C;
                    form.OU = form.S;
                }
                else if (form.K <= form.XZ && form.K > form.VZ)
                {
                    form.R = form.K;
                    form.KZ = form.R - form.VZ;
                    form.AZ = FLZ(form.KZ, 0.1116D);
                    form.UZ = form.AZ + form.MZ;
                    form.OU = form.UZ;
                }
                else if (form.K <= form.DZ && form.K > form.XZ)
                {
                    form.FZ = form.K;
                    form.GZ = form.FZ - form.XZ;
                    form.QZ = FLZ(form.GZ, 0.1216D);
                    form.JZ = form.QZ + form.LZ;
                    form.OU = form.JZ;
                }
                else
                {
                    form.WZ = form.K;
                    form.TZ = form.WZ - form.DZ;
                    form.IZ = FLZ(form.TZ, 0.1316D);
                    form.OZ = form.IZ + form.YZ;
                    form.OU = form.OZ;
                }
            }
            // The spouse base is left unscaled under P.EK and scaled otherwise, the reverse of the
            // form.PM rule.
            if (P.EK)
            {
                form.EK = SpouseAmountBase;
            }
            else
            {
                form.EK = FLZ(SpouseAmountBase, factor);
            }
            // Under QLZ, form.KA is ULZ(form.EK, E.CZ) capped at SpouseAmountMaximum, passed to
            // FLZ with FDZ under P.EK, and cleared when ZX is false; otherwise all three spouse
            // fields are zero.
            if (QLZ)
            {
                form.RK = E.CZ;
                form.VA = ULZ(form.EK, form.RK);
                form.KA = (form.VA > SpouseAmountMaximum ? SpouseAmountMaximum : form.VA);
                if (P.EK)
                {
                    form.KA = FLZ(form.KA, FDZ);
                }
                if (!ZX)
                {
                    form.KA = 0.0D;
                }
            }
            else
            {
                form.KA = (form.VA = (form.RK = 0.0D));
            }
            // Only one of form.KA and form.AA survives: both QQZ tests passing clears form.KA,
            // anything else clears form.AA.
            if (QQZ(form.AA, form.KA) && QQZ(E.HZ, E.PZ))
            {
                form.KA = 0.0D;
            }
            else
            {
                form.AA = 0.0D;
            }
            // A negative UZ.QZ raises the amount by its size; −200 adds 200 before form.VU is set.
            amount = S.GK;
            if (UZ.QZ < 0.0D)
            {
                amount -= UZ.QZ;
            }
            form.VU = amount;
            form.KU = FLZ(amount, 0.03D);
            // form.SM is FLZ(form.VU, 0.03) but never above MedicalExpenseThreshold.
            form.SM = (form.KU < MedicalExpenseThreshold ? form.KU : MedicalExpenseThreshold);
            bool firstUncapped = WLZ(E, YNM.K(28692));
            bool secondUncapped = WLZ(E, YNM.K(28707));
            // Caps per amount as in AAZ: CA and RA at ANM.D unless the 28692 and 28707 flags are
            // set, HA and VM at ANM.T, EA and ZM at ANM.O; JM, the T4 and T4A columns, NM, WM and
            // KM enter uncapped.
            form.CM = ((E.CA > ANM.D && !firstUncapped) ? ANM.D : E.CA) + ((E.RA > ANM.D && !secondUncapped) ? ANM.D : E.RA);
            form.CM += ((E.HA > ANM.T) ? ANM.T : E.HA) + ((E.VM > ANM.T) ? ANM.T : E.VM);
            form.CM += ((E.EA > ANM.O) ? ANM.O : E.EA) + ((E.ZM > ANM.O) ? ANM.O : E.ZM);
            form.CM += E.JM;
            form.CM += RQZ(P.DM.T4, P.DM.T4.Line85Column) + RQZ(P.DM.UserT4A, P.DM.UserT4A.Line135Column);
            form.CM += E.NM;
            form.CM += E.WM;
            form.CM += E.KM;
            // Unless P.WM holds, the input E.QM itself is lowered to form.CM so the subtraction
            // cannot pass zero; the floor below covers the P.WM case.
            if (E.QM > form.CM && !P.WM)
            {
                E.QM = form.CM;
            }
            form.CM -= E.QM;
            if (form.CM < 0.0D)
            {
                form.CM = 0.0D;
            }
            form.HM = ULZ(form.CM, form.SM);
            form.RM = form.HM + form.EM;
            // P.MU is forced on while BFK runs and restored in finally, so an exception from BFK
            // still leaves the prior value.
            bool mu = P.MU;
            P.MU = true;
            try
            {
                if (!WLZ(form, YNM.K(464748)) || !QLZ)
                {
                    BFK(form, CAZ());
                    if (P.AA)
                    {
                        // With P.AA set and MIZ false, BFK runs again with zero.
                        if (!MIZ)
                        {
                            BFK(form, 0.0D);
                        }
                    }
                }
            }
            finally
            {
                P.MU = mu;
            }
            // form.XG totals the credit amounts after the KA/AA choice; form.GG totals the E
            // inputs and form.IA.
            amount = form.CK;
            amount += form.HK;
            amount += form.KA;
            amount += form.AA;
            amount += form.LM;
            form.XG = amount;
            amount = E.UK;
            amount += E.XK;
            amount += E.QK;
            amount += E.NK;
            amount += form.IA;
            form.GG = amount;
            // Each total builds on the last through QG, NG, JG, BG and ZU, and form.ZU goes to FLZ
            // with the lowest-band rate for form.MU.
            form.QG = form.XG + form.GG;
            form.NG = form.QG + form.QM;
            form.JG = form.NG + form.JM + form.WM;
            form.BG = form.JG + E.FA + form.IM + form.PM;
            form.ZU = form.BG + form.RM + RWZ;
            form.MU = FLZ(form.ZU, 0.0505D);
            form.UU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line16Column);
            form.FU = FLZ(form.UU, 0.0505D);
            form.XU = CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line17Column);
            form.GU = FLZ(form.XU, 0.1116D);
            form.BU = form.FU + form.GU;
            form.DU = (form.RU = form.MU + form.BU);
            // form.HU is ULZ(form.OU, form.RU); form.CU is added for form.MF and passed to ULZ
            // again for form.PF.
            form.HU = ULZ(form.OU, form.RU);
            form.MF = form.HU + form.CU;
            form.GF = TFK(0.1D, 0.029863D, true);
            form.QF = ULZ(form.HU, form.GF);
            form.JF = FLZ(R.L, 0.3367D);
            form.WF = form.QF;
            // form.WF is form.QF but no more than form.JF.
            if (form.WF > form.JF)
            {
                form.WF = form.JF;
            }
            form.DF = ULZ(form.MF, form.WF);
            form.PF = ULZ(form.DF, form.CU);
            // Each tier's FLZ result is floored at zero; at form.PF 6000 the inputs are 1009 and
            // −387.
            amount = FLZ(form.PF - FirstSurtaxThreshold, 0.2D);
            form.SF = ((amount < 0.0D) ? 0.0D : amount);
            amount = FLZ(form.PF - SecondSurtaxThreshold, 0.36D);
            form.RF = ((amount < 0.0D) ? 0.0D : amount);
            form.ZX = form.SF + form.RF;
            // The first reduction pass runs with form.IF and form.AX zero, and its form.TX goes to
            // YIZ. The second pass reruns with form.AX = form.GF and form.IF from
            // MinimumTaxAddition, and form.OX uses that result; because the reduction applies only
            // when ZQZ(form.IF) holds, a non-zero addition removes it.
            form.IF = 0.0D;
            form.AX = 0.0D;
            CalculateTaxReduction(form);
            YIZ(form.TX);
            form.IX = CGZ(P.DM.T2209, P.DM.T2209.LP5Column);
            form.AX = form.GF;
            form.IF = MinimumTaxAddition;
            CalculateTaxReduction(form);
            form.OX = ULZ(form.TX, form.IX);
            // CalculateLowIncomeCredit writes JZ.PX before form.CX is formed from form.OX and
            // form.PX.
            CalculateLowIncomeCredit();
            form.CX = ULZ(form.OX, form.PX);
            // form.SX is FLZ(form.KG, 0.25); EBZ runs before form.RX adds form.EX.
            form.SX = FLZ(form.KG, 0.25D);
            form.HX = ULZ(form.CX, form.SX);
            EBZ();
            form.RX = form.HX + form.EX;
            VZ.U = form.RX;
            NDZ();
        }
        /// <summary>
        /// Zero when the T691 L95 amount passes ZQZ. Otherwise that amount, passed to FLZ with
        /// 0.3367, is added to JZ.PF; both tiers are redone on this total as ULZ against each
        /// threshold times 0.2 and 0.36, and ULZ of that surtax and JZ.ZX is added to the returned
        /// amount.
        /// </summary>
        private double MinimumTaxAddition
        {
            get
            {
                double amount = CGZ(P.DM.T691, P.DM.T691.L95Column);
                if (ZQZ(amount))
                {
                    return 0.0D;
                }
                amount = FLZ(amount, 0.3367D);
                double total = amount + JZ.PF;
                double firstSurtax = ULZ(total, FirstSurtaxThreshold) * 0.2;
                double secondSurtax = ULZ(total, SecondSurtaxThreshold) * 0.36;
                double surtax = firstSurtax + secondSurtax;
                double additional = ULZ(surtax, JZ.ZX);
                return amount + additional;
            }
        }
        /// <summary>
        /// Fills V's reduction lines from V.DF, V.ZX, V.AX and V.IF. The reduction base, per-child
        /// V.QX and per-unit V.NX form V.JX, which goes to FLZ with 2.0; V.DX is ULZ(V.BX, V.FX)
        /// and V.TX is ULZ(V.FX, V.DX). When the V.UX, eligibility or V.IF test fails, all three
        /// parts are zero.
        /// </summary>
        private void CalculateTaxReduction(SNA V)
        {
            V.KX = V.DF + V.ZX;
            V.UX = ULZ(V.KX, V.AX);
            V.FX = V.UX + V.IF;
            double reductionBase = V.XX = BasicReductionAmount;
            // Eligible when AZ.WX() is true, AZ.QK is not four characters, or AZ.QK equals
            // YNM.K(18661).
            bool eligible = AZ.WX() || AZ.QK.Length != 4 || AZ.QK.Equals(YNM.K(18661));
            if (!ZQZ(V.UX) && eligible && ZQZ(V.IF))
            {
                // A count of −1 means counting does not apply; V.GX is then cleared under P.AA and
                // otherwise left as entered.
                int count = CountEligibleChildren(true);
                if (count >= 0)
                {
                    // When JZ.IE() is false and JZ.MG is set, an entered V.GX is kept if it does
                    // not exceed the count and lowered to it otherwise; else V.GX becomes the
                    // count.
                    if (!JZ.IE() && WLZ(JZ.MG))
                    {
                        if (V.GX > count)
                        {
                            V.GX = count;
                        }
                    }
                    else
                    {
                        V.GX = count;
                    }
                }
                else if (P.AA)
                {
                    V.GX = 0.0D;
                }
                // EFK gives the LX count with the same −1 meaning; since eligible already holds
                // here, a negative count clears V.LX only under P.AA.
                count = EFK;
                if (count >= 0)
                {
                    V.LX = count;
                    if (P.AA)
                    {
                        if (EGZ(P.AF(P.DM.PS2, P.DM.PS2.Line3Column)) && EGZ(P.AF(P.DM.PS2, P.DM.PS2.Line12Column)))
                        {
                            V.LX += 1.0D;
                        }
                    }
                }
                else if (P.AA || !eligible)
                {
                    V.LX = 0.0D;
                }
                if (P.EK)
                {
                    V.GX = 0.0D;
                    V.LX = 0.0D;
                }
                // GX = 2 and LX = 1 give V.QX = 950, V.NX = 475 and V.JX = 257 + 950 + 475 = 1682.
                V.QX = V.GX * ChildReductionAmount;
                V.NX = V.LX * DisabledDependantReductionAmount;
            }
            else
            {
                // Under P.WM the entered counts stay; the amounts are zeroed either way.
                if (!P.WM)
                {
                    V.LX = (V.GX = 0.0D);
                }
                reductionBase = (V.QX = (V.NX = 0.0D));
            }
            V.JX = reductionBase + V.QX + V.NX;
            V.BX = FLZ(V.JX, 2.0D);
            V.WX = V.FX;
            V.DX = ULZ(V.BX, V.WX);
            V.TX = ULZ(V.FX, V.DX);
        }
        /// <summary>
        /// Counts dependant rows where JK() is false, M is eight characters with a birth year at
        /// most 18 below the year in the code, and EK() holds or B is empty. Returns −1 instead
        /// unless QLZ is false, or P.AA holds and either V is false or MIZ holds.
        /// </summary>
        private int CountEligibleChildren(bool V)
        {
            if (!QLZ || (P.AA && ((MIZ && V) || !V)))
            {
                int count = 0;
                foreach (DataRow dataRow in P.DM.Dependant.Rows)
                {
                    LQA dependant = dataRow as LQA;
                    if (!dependant.JK())
                    {
                        if (dependant.M.Length == 8)
                        {
                            int birthYear = Convert.ToInt32(dependant.M.Substring(0, 4));
                            if (2022 - birthYear <= 18)
                            {
                                if (dependant.EK() || dependant.B.Length == 0)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
                return count;
            }
            return -1;
        }
        /// <summary>
        /// True unless every gate passes: P.YK false, flag 9268 clear on SZ, and each of LZ.C, LZ.S
        /// and LZ.E empty or with its XG, QG or JG test true. Then the result is SZ.TZ == 1, so
        /// with SZ.TZ zero CalculateTrilliumBenefit fills its housing lines.
        /// </summary>
        private bool IsHousingExcluded
        {
            get
            {
                if (!P.YK)
                {
                    if (!WLZ(SZ, YNM.K(9268)))
                    {
                        if (LZ.XG() || LZ.C.Length == 0)
                        {
                            if (LZ.QG() || LZ.S.Length == 0)
                            {
                                if (LZ.JG() || LZ.E.Length == 0)
                                {
                                    return SZ.TZ == 1;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// True when any of the three LZ fields read under 4239, 4250 and 4261 is non-empty;
        /// AddBenefitErrors requires this to agree with flag 465539.
        /// </summary>
        private bool HasStaycationEntries
        {
            get
            {
                return SGZ(LZ, YNM.K(4239)).Length != 0 || SGZ(LZ, YNM.K(4250)).Length != 0 || SGZ(LZ, YNM.K(4261)).Length != 0;
            }
        }
        /// <summary>
        /// KZ.JZ up to JZ.T; above it, JZ.OU goes to FLZ with 1 / 0.0505, as in JAZ.
        /// </summary>
        protected override double YAZ
        {
            get
            {
                if (KZ.JZ > JZ.T)
                {
                    return FLZ(JZ.OU, 19.801980198019802D);
                }
                return KZ.JZ;
            }
        }
        /// <summary>
        /// LZ.CZ becomes YNM.K(1102) exactly when V differs from P.AA, and YNM.K(3688) when they
        /// match.
        /// </summary>
        public override void QKZ(bool V)
        {
            if (P.AA)
            {
                if (!V)
                {
                    LZ.CZ = YNM.K(1102);
                    return;
                }
                LZ.CZ = YNM.K(3688);
                return;
            }
            else
            {
                if (V)
                {
                    LZ.CZ = YNM.K(1102);
                    return;
                }
                LZ.CZ = YNM.K(3688);
                return;
            }
        }
        /// <summary>
        /// Fills V's care lines when S.C exceeds 0.01, otherwise zeroes them. V.BM picks a
        /// percentage: 75 at or below 20000, 0 above 150000, else the CareCreditRates row, which
        /// always matches because the rows leave no gaps. V.WM then goes to FLZ with that
        /// percentage over 100.
        /// </summary>
        private void CalculateCareCredit(ENA V)
        {
            if (S.C > 0.01D)
            {
                V.EA = S.GK;
                V.VM = S.XK;
                V.ZM = V.EA + V.VM + S.C;
                // Only under OF are V.LM and V.NM refreshed from TZ; otherwise their stored values
                // still enter V.JM.
                if (OF)
                {
                    V.LM = TZ.C;
                    V.NM = TZ.XK;
                }
                V.JM = AZ.EZ + V.LM + V.NM;
                V.BM = V.ZM + V.JM;
                V.WM = S.C;
                if (V.BM <= 20000.0D)
                {
                    V.PZ = 75;
                }
                else
                {
                    if (V.BM > 150000.0D)
                    {
                        V.PZ = 0;
                    }
                    else
                    {
                        // V.BM = 61000 falls in 60000–63600, so V.PZ = 49 and 0.49 is passed on.
                        for (int i = 0; i < CareCreditRates.GetLength(0); i++)
                        {
                            if (V.BM > CareCreditRates[i, 0] && V.BM <= CareCreditRates[i, 1])
                            {
                                V.PZ = CareCreditRates[i, 2];
                                break;
                            }
                        }
                    }
                }
                V.XM = FLZ(V.WM, V.PZ / 100.0D);
                V.GZ = V.XM;
                return;
            }
            // The zero path also clears V.GM, which the main path never writes.
            V.GM = (V.XM = (V.ZM = (V.VM = (V.EA = 0.0D))));
            V.LM = (V.JM = (V.NM = 0.0D));
            V.PZ = 0;
            V.GZ = 0.0D;
        }
        /// <summary>
        /// True once an included row with an eight-character M has a birth year within 18 of the
        /// year in the code, or a relation other than YNM.K(264); a row with KA() true is given
        /// that relation, so only its age counts.
        /// </summary>
        private bool HasQualifyingDependant
        {
            get
            {
                foreach (DataRow dataRow in P.DM.Dependant.Rows)
                {
                    LQA dependant = dataRow as LQA;
                    if (!dependant.JK())
                    {
                        if (dependant.M.Length == 8)
                        {
                            string relation = dependant.KA() ? YNM.K(264) : dependant.D;
                            int birthYear = Convert.ToInt32(dependant.M.Substring(0, 4));
                            if (2022 - birthYear <= 18 || !relation.Equals(YNM.K(264)))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Computes the P479 row and, through its helpers, the OnSup, ONTR and Summery rows. After
        /// LMZ and the care credit it applies the deceased and bankrupt rules to the OnBen row,
        /// settles the codes in form.VZ, form.AZ and form.MZ, and builds amounts from the P479WS
        /// rows, ages and income. form.DA goes to VZ.OZ before CalculateTrilliumBenefit runs.
        /// </summary>
        protected override void SAZ()
        {
            LMZ();
            ENA form = P.DM.P479.Rows[C] as ENA;
            YNA benefits = P.DM.OnBen.Rows[C] as YNA;
            CalculateCareCredit(form);
            bool deceased = P.YK;
            bool bankrupt = P.EK;
            // Under P.AA with CX equal to YNM.K(33205), benefits.K is copied to the partner's
            // L6108 column, or an empty string when benefits.MZ() holds.
            if (P.AA)
            {
                if (CX.Equals(YNM.K(33205)))
                {
                    P.XA.BU(NWZ.DM.OnBen, CWZ.OnBen.L6108Column, benefits.MZ() ? "" : benefits.K);
                }
            }
            // Any N or W passing EGZ is zeroed, and form.JZ is cleared when flag 465594 is set; a
            // message is recorded for each of deceased and bankrupt that applies, so both can be
            // recorded for one amount.
            if (deceased || bankrupt)
            {
                if (EGZ(benefits.N))
                {
                    benefits.N = 0.0D;
                    if (deceased)
                    {
                        P.BX(LZM.K, NZM.DeceasedNoCredits, YNM.K(465640), YNM.K(465653));
                    }
                    if (bankrupt)
                    {
                        P.BX(LZM.K, NZM.BankruptNoCredits, YNM.K(465640), YNM.K(465653));
                    }
                }
                if (EGZ(benefits.W))
                {
                    benefits.W = 0.0D;
                    if (deceased)
                    {
                        P.BX(LZM.K, NZM.DeceasedNoCredits, YNM.K(465640), YNM.K(465662));
                    }
                    if (bankrupt)
                    {
                        P.BX(LZM.K, NZM.BankruptNoCredits, YNM.K(465640), YNM.K(465662));
                    }
                }
                if (WLZ(benefits, YNM.K(465594)))
                {
                    form.JZ = 0.0D;
                    if (deceased)
                    {
                        P.BX(LZM.K, NZM.DeceasedNoCredits, YNM.K(465640), YNM.K(465671));
                    }
                    if (bankrupt)
                    {
                        P.BX(LZM.K, NZM.BankruptNoCredits, YNM.K(465640), YNM.K(465671));
                    }
                }
            }
            // When SX starts with YNM.K(465680), the three codes are aligned to the one SX names
            // while P.MU is on; the catch lets the restore of P.MU run even if a step throws.
            if (SX.StartsWith(YNM.K(465680)))
            {
                bool mu = P.MU;
                P.MU = true;
                try
                {
                    if (SX.Equals(YNM.K(465249)))
                    {
                        if (form.AZ.StartsWith(YNM.K(1102)))
                        {
                            form.VZ = YNM.K(619);
                            form.MZ = YNM.K(19222);
                        }
                        else
                        {
                            form.VZ = "";
                        }
                    }
                    else if (SX.Equals(YNM.K(465691)))
                    {
                        if (form.MZ.StartsWith(YNM.K(1102)))
                        {
                            form.VZ = YNM.K(696);
                            form.AZ = YNM.K(19222);
                        }
                        else
                        {
                            form.VZ = "";
                        }
                    }
                    else if (SX.Equals(YNM.K(465223)))
                    {
                        if (form.VZ.Equals(YNM.K(619)))
                        {
                            form.AZ = YNM.K(1102);
                            form.MZ = YNM.K(19222);
                        }
                        else if (form.VZ.Equals(YNM.K(696)))
                        {
                            form.AZ = YNM.K(19222);
                            form.MZ = YNM.K(1102);
                        }
                        else
                        {
                            form.AZ = YNM.K(19222);
                            form.MZ = YNM.K(19222);
                        }
                    }
                }
                catch (Exception)
                {
                }
                P.MU = mu;
            }
            // With FZ.P positive, form.KA is FLZ(FZ.A, 0.5) capped at 2000.
            if (FZ.P > 0.0D)
            {
                form.ZA = FZ.A;
                form.KA = FLZ(form.ZA, 0.5D);
                if (form.KA > 2000.0D)
                {
                    form.KA = 2000.0D;
                }
            }
            // A YNM.K(619) code is removed when QLZ holds but FTZ does not, and form.AZ becomes
            // YNM.K(18670).
            if (!form.TG())
            {
                if (form.VZ.Equals(YNM.K(619)))
                {
                    if (QLZ)
                    {
                        if (!FTZ)
                        {
                            form.VZ = "";
                            form.AZ = YNM.K(18670);
                        }
                    }
                }
            }
            // form.LZ is rebuilt from P479WS on each run, summing N over KJA rows whose UZ() is
            // false.
            form.LZ = 0.0D;
            foreach (object obj in P.DM.P479WS)
            {
                KJA workRow = obj as KJA;
                if (workRow != null && !workRow.UZ())
                {
                    double n = workRow.N;
                    if (!n.Equals(0.0D))
                    {
                        form.LZ += workRow.N;
                    }
                }
            }
            double limit = 0.0D;
            // With an amount and no code yet, YNM.K(619) is chosen when LLZ is false or FTZ holds
            // and HasQualifyingDependant is false, YNM.K(696) otherwise.
            if (form.LZ > 0.01D)
            {
                if (form.TG() || form.VZ.Length == 0)
                {
                    if ((!LLZ || FTZ) && !HasQualifyingDependant)
                    {
                        form.VZ = YNM.K(619);
                        form.MZ = YNM.K(18670);
                        form.AZ = YNM.K(1102);
                    }
                    else
                    {
                        form.VZ = YNM.K(696);
                        form.AZ = YNM.K(18670);
                        form.MZ = YNM.K(1102);
                    }
                }
            }
            // All amount lines are cleared first, so a member matching neither branch below ends
            // with form.PK at zero.
            form.PK = 0.0D;
            form.NK = (form.MK = (form.ZK = (form.UK = (form.GK = (form.QK = 0.0D)))));
            // True when any of LZ.C, LZ.S or LZ.E has four or more characters and its XG, QG or JG
            // test is false.
            bool hasLongName = !LZ.XG() && LZ.C.Length >= 4 || !LZ.QG() && LZ.S.Length >= 4 || !LZ.JG() && LZ.E.Length >= 4;
            // The 1000 branch takes code 619, or code 696 under the same tests that choose 619,
            // outside P.WM and without hasLongName, and rewrites the codes to the 619 set. Other
            // 696 codes use 2000 and form.XK; a 619 code blocked by hasLongName gets neither.
            if (!P.WM && ((!form.TG() && form.VZ.Equals(YNM.K(619))) || (!form.TG() && form.VZ.Equals(YNM.K(696)) && (!LLZ || FTZ) && !HasQualifyingDependant)) && !hasLongName)
            {
                limit = 1000.0D;
                form.NK = form.LZ;
                form.MK = ULZ(form.NK, form.BZ);
                form.ZK = ((form.MK > limit) ? limit : form.MK);
                form.PK = form.ZK;
                form.AZ = YNM.K(1102);
                form.MZ = YNM.K(18670);
                form.VZ = YNM.K(619);
            }
            else if (!P.WM && !form.TG() && form.VZ.Equals(YNM.K(696)))
            {
                limit = 2000.0D;
                form.UK = form.LZ;
                form.GK = ULZ(form.UK, form.XK);
                form.QK = ((form.GK > limit) ? limit : form.GK);
                form.PK = form.QK;
                form.AZ = YNM.K(18670);
                form.MZ = YNM.K(1102);
            }
            // With form.PK at its 1000 cap, FLZ receives 1000 and 0.2.
            form.CK = FLZ(form.PK, 0.2D);
            double lowerIncome = 35000.0D;
            double upperIncome = 65000.0D;
            double maxCredit = 1500.0D;
            int age = WGZ();
            int spouseAge = DGZ();
            bool senior = false;
            form.IZ = 0.0D;
            // form.IZ starts as AZ.EZ when either person is 70 or over. For a member over 69 with
            // P.PK, or a spouse over 69 passing P.KA, it is reset and restored only when the
            // eight-character birth string has month 12 day 31 or a first four characters other
            // than YNM.K(119); the spouse block runs last, so its outcome wins.
            if (age >= 70 || spouseAge >= 70)
            {
                senior = true;
                form.IZ = AZ.EZ;
            }
            if (age > 69)
            {
                if (P.PK)
                {
                    senior = true;
                    form.IZ = 0.0D;
                    string birthDate = AZ.DU() ? "" : AZ.LZ;
                    if (birthDate.Length == 8)
                    {
                        int month = Convert.ToInt32(birthDate.Substring(4, 2));
                        int day = Convert.ToInt32(birthDate.Substring(6, 2));
                        if ((month == 12 && day == 31) || !birthDate.Substring(0, 4).Equals(YNM.K(119)))
                        {
                            form.IZ = AZ.EZ;
                        }
                    }
                }
            }
            if (spouseAge > 69)
            {
                if (P.KA(YNM.K(9253), YNM.K(604)))
                {
                    senior = true;
                    form.IZ = 0.0D;
                    string spouseBirthDate = P.QF(YNM.K(1020), YNM.K(9615)).ToString();
                    if (spouseBirthDate.Length == 8)
                    {
                        int month = Convert.ToInt32(spouseBirthDate.Substring(4, 2));
                        int day = Convert.ToInt32(spouseBirthDate.Substring(6, 2));
                        if ((month == 12 && day == 31) || !spouseBirthDate.Substring(0, 4).Equals(YNM.K(119)))
                        {
                            form.IZ = AZ.EZ;
                        }
                    }
                }
            }
            // form.JZ takes JZ.RM only for a senior with JZ.RM above 1.001.
            if (senior && JZ.RM > 1.001)
            {
                form.JZ = JZ.RM;
            }
            else
            {
                form.JZ = 0.0D;
            }
            // Clearing JZ.AG matters later: QAZ returns JZ.AG, so form.QA becomes
            // CalculateScaledAmount(0), which is 0 with the constructor's CS values.
            if (bankrupt)
            {
                form.JZ = 0.0D;
                JZ.AG = 0.0D;
                form.RK = 0.0D;
                form.AK = 0.0D;
            }
            form.DZ = FLZ(form.JZ, 0.25D);
            if (form.DZ > maxCredit)
            {
                form.DZ = maxCredit;
            }
            form.TZ = S.GK;
            form.YZ = form.TZ + form.IZ;
            form.OZ = lowerIncome;
            // Above 65000 the amount is removed; at or below 35000 form.DZ passes whole; in
            // between, ULZ(form.YZ, 35000) goes to FLZ with 0.05 and then ULZ with form.DZ.
            // form.KK is floored at zero after.
            if (form.YZ > upperIncome)
            {
                form.SZ = (form.VK = (form.KK = 0.0D));
            }
            else if (form.YZ < lowerIncome || form.YZ.Equals(lowerIncome))
            {
                form.SZ = (form.VK = 0.0D);
                form.KK = ULZ(form.DZ, form.VK);
            }
            else
            {
                form.SZ = ULZ(form.YZ, form.OZ);
                form.VK = FLZ(form.SZ, 0.05D);
                form.KK = ULZ(form.DZ, form.VK);
            }
            if (form.KK < 0.0D)
            {
                form.KK = 0.0D;
            }
            // form.AK is capped at 3000 and cleared under 65 before FLZ with 0.15 gives form.XA.
            if (form.AK > 3000.0D)
            {
                form.AK = 3000.0D;
            }
            if (age < 65)
            {
                form.AK = 0.0D;
            }
            form.XA = FLZ(form.AK, 0.15D);
            form.FK = form.GZ + form.CK + form.KA + form.KK + form.XA;
            // The remaining parts of form.DA come from QMK(), QAZ, form.RK and form.WA, with
            // CalculateSupplement run before the sum.
            form.AA = FLZ(QMK(), 0.25D);
            form.QA = CalculateScaledAmount(QAZ);
            form.NA = FLZ(form.RK, 0.05D);
            CalculateSupplement();
            form.DA = form.FK + form.AA + form.QA + form.NA + form.WA;
            VZ.OZ = form.DA;
            CalculateTrilliumBenefit();
            try
            {
                // The LZ.PM trimming from GVZ, repeated for LZ.CM; a Substring failure leaves the
                // value shortened but uncut.
                if (!LZ.ZT())
                {
                    if (LZ.PM.Length > 6)
                    {
                        LZ.PM = LZ.PM.Replace(YNM.K(280), "");
                        LZ.PM = LZ.PM.Substring(0, 6);
                    }
                }
                if (!LZ.MT())
                {
                    if (LZ.CM.Length > 6)
                    {
                        LZ.CM = LZ.CM.Replace(YNM.K(280), "");
                        LZ.CM = LZ.CM.Substring(0, 6);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each counted person gets 1509 up to an income of 23044. Above that, each person's
        /// amount is 1509 less 4% of the excess. For example, at 33044 the per-person amount is
        /// 1509 - 400 = 1109.
        /// </summary>
        protected override void LZZ(double V, int Z, int K, int A)
        {
            // CZ holds this member's amount and HZ a monthly figure; under P.AA the partner's
            // stored CZ is added, so HZ uses whatever that row last held. Three people at V ≤
            // 23044 give CZ = 4527 and, alone, HZ = 4527 / 12 = 377.25.
            QBA summary = P.DM.Summery.Rows[C] as QBA;
            double amount = 0.0D;
            int count = Z + K;
            if (V <= 23044.0D)
            {
                amount = count * 1509.0D;
            }
            else
            {
                double perPerson = ULZ(1509.0D, FLZ(V - 23044.0D, 0.04D));
                amount = count * perPerson;
            }
            summary.CZ = amount;
            summary.HZ = summary.CZ;
            if (P.AA)
            {
                QBA partnerSummary = P.XA.DM.Summery.Rows[C] as QBA;
                summary.SZ = partnerSummary.CZ;
                summary.HZ += summary.SZ;
            }
            summary.HZ /= 12.0D;
        }
        /// <summary>
        /// Fills the ONTR row and four Summery amounts. When not eligible, or under P.CK, every
        /// ONTR column but three named ones is zeroed first. trillium.T combines housing lines with
        /// net income and S and UZ amounts, and each credit part is reduced through ULZ using
        /// trillium.T against its own threshold. summary.LZ takes a twelfth of three of the totals.
        /// </summary>
        private void CalculateTrilliumBenefit()
        {
            CNA trillium = P.DM.ONTR.Rows[C] as CNA;
            YNA benefits = P.DM.OnBen.Rows[C] as YNA;
            QBA summary = P.DM.Summery.Rows[C] as QBA;
            int age = WGZ();
            bool incomeCleared = false;
            // eligible needs age 19 or over, AZ.JX() false and AZ.GK equal to YNM.K(18737).
            bool eligible = age >= 19 && !AZ.JX() && AZ.GK.Equals(YNM.K(18737));
            double netIncome = ULZ(S.GK, UTZ + LZ.BF);
            if (!eligible || P.CK)
            {
                foreach (DataColumn dataColumn in P.DM.ONTR.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(YNM.K(3630)))
                    {
                        if (!dataColumn.ColumnName.Equals(YNM.K(4016)))
                        {
                            if (!dataColumn.ColumnName.Equals(YNM.K(464767)))
                            {
                                trillium[dataColumn.ColumnName] = 0.0D;
                            }
                        }
                    }
                }
            }
            // When housing is not excluded and SZ.TZ is zero, trillium.D is ULZ of the AZ.EZ, VK
            // and KK total and the AZ.RZ and ZK total; otherwise the five lines are zero and
            // incomeCleared is set, which later stops the under-18 rule from clearing amounts.
            if (!IsHousingExcluded && SZ.TZ == 0)
            {
                trillium.L = AZ.EZ;
                trillium.N = AZ.VK + AZ.KK;
                trillium.B = trillium.L + trillium.N;
                trillium.W = AZ.RZ + AZ.ZK;
                trillium.D = ULZ(trillium.B, trillium.W);
            }
            else
            {
                incomeCleared = true;
                trillium.L = 0.0D;
                trillium.N = 0.0D;
                trillium.B = 0.0D;
                trillium.W = 0.0D;
                trillium.D = 0.0D;
            }
            trillium.K = netIncome;
            trillium.A = S.P + S.EZ;
            trillium.M = trillium.K + trillium.A;
            trillium.U = UZ.P + UZ.FZ;
            trillium.Q = ULZ(trillium.M, trillium.U);
            trillium.T = trillium.D + trillium.Q;
            bool hasPartner = P.AA;
            // familyStatus needs LLZ, flag 465410 clear on SZ and SZ.TZ zero; dependantUnder18
            // reads row 0 of FS5, so that table must have a row.
            bool familyStatus = LLZ && !WLZ(SZ, YNM.K(465410)) && SZ.TZ == 0;
            bool dependantUnder18 = EGZ(QZ.O) && OTZ(SGZ(P.DM.FS5.Rows[0], YNM.K(9872))) < 18;
            summary.KZ = 0.0D;
            summary.FZ = 0.0D;
            summary.MZ = 0.0D;
            summary.GZ = 0.0D;
            // Partner amounts are copied under P.AA and zeroed otherwise; this member's four
            // amounts are reset above, so a skipped part leaves zero.
            if (hasPartner)
            {
                summary.AZ = HQM.Z(NWZ.DM.Summery, CWZ.Summery.ONEFColumn);
                summary.XZ = HQM.Z(NWZ.DM.Summery, CWZ.Summery.ONENColumn);
                summary.UZ = HQM.Z(NWZ.DM.Summery, CWZ.Summery.ONTVColumn);
                summary.QZ = HQM.Z(NWZ.DM.Summery, CWZ.Summery.OSHPTGColumn);
            }
            else
            {
                summary.AZ = (summary.XZ = (summary.QZ = (summary.UZ = 0.0D)));
            }
            if (eligible)
            {
                // The base is 345 for the member, 345 more with familyStatus and 345 per child:
                // two children with familyStatus give 345 + 345 + 690 = 1380. ULZ(trillium.T,
                // trillium.FK) goes to FLZ with 0.04 and then ULZ with that sum; FK is 24916 only
                // without familyStatus and children.
                trillium.VK = 345.0D;
                if (familyStatus)
                {
                    trillium.ZK = trillium.VK;
                }
                else
                {
                    trillium.ZK = 0.0D;
                }
                // Same child tests as CountEligibleChildren, without its QLZ and P.AA gate.
                int children = 0;
                foreach (DataRow dataRow in P.DM.Dependant.Rows)
                {
                    LQA dependant = dataRow as LQA;
                    if (!dependant.JK())
                    {
                        if (dependant.M.Length == 8)
                        {
                            int birthYear = Convert.ToInt32(dependant.M.Substring(0, 4));
                            if (2022 - birthYear <= 18)
                            {
                                if (dependant.EK() || dependant.B.Length == 0)
                                {
                                    children++;
                                }
                            }
                        }
                    }
                }
                trillium.MZ = children;
                if (!familyStatus && !(trillium.MZ > 0.0D))
                {
                    trillium.FK = 24916.0D;
                }
                else
                {
                    trillium.FK = 31144.0D;
                }
                trillium.KK = trillium.MZ * trillium.VK;
                trillium.AK = trillium.VK + trillium.ZK + trillium.KK;
                trillium.MK = FLZ(ULZ(trillium.T, trillium.FK), 0.04D);
                summary.MZ = (trillium.UK = ULZ(trillium.AK, trillium.MK));
            }
            // trillium.P is 25 with flag 465594, but is cleared again below unless age is 16 or
            // over with flag 465583.
            if (WLZ(benefits, YNM.K(465594)))
            {
                trillium.P = 25.0D;
            }
            else
            {
                trillium.P = 0.0D;
            }
            if (age >= 16 && WLZ(benefits, YNM.K(465583)))
            {
                trillium.O = FLZ(benefits.N, 0.2D);
                trillium.C = trillium.O + benefits.W + trillium.P;
            }
            else
            {
                trillium.O = (trillium.C = (trillium.P = 0.0D));
            }
            bool excluded = WLZ(SZ, YNM.K(18689));
            // trillium.R adds FLZ(benefits.P, 0.2), benefits.T and trillium.C; trillium.KZ is
            // ULZ(trillium.R, trillium.P) capped at 265.
            trillium.S = FLZ(benefits.P, 0.2D);
            trillium.R = trillium.S + benefits.T + trillium.C;
            trillium.VZ = ULZ(trillium.R, trillium.P);
            trillium.KZ = trillium.VZ;
            if (trillium.KZ > 265.0D)
            {
                trillium.KZ = 265.0D;
            }
            // trillium.JZ is trillium.C capped by FLZ(C, 0.1) limited to 497 plus 528 from age 64,
            // or limited to 809 plus 62 below.
            trillium.AZ = FLZ(trillium.C, 0.1D);
            if (age >= 64)
            {
                trillium.UZ = ((trillium.AZ < 497.0D) ? trillium.AZ : 497.0D);
                trillium.FZ = 528.0D;
            }
            else
            {
                trillium.UZ = ((trillium.AZ < 809.0D) ? trillium.AZ : 809.0D);
                trillium.FZ = 62.0D;
            }
            trillium.QZ = trillium.UZ + trillium.FZ;
            trillium.JZ = trillium.C;
            if (trillium.JZ > trillium.QZ)
            {
                trillium.JZ = trillium.QZ;
            }
            // && binds before ||, so flag 18689 on SZ clears both amounts at any age, while the
            // age rule also needs QLZ and incomeCleared false.
            if (age < 18 && !QLZ && !incomeCleared || excluded)
            {
                trillium.KZ = (trillium.JZ = 0.0D);
            }
            trillium.BZ = trillium.KZ + trillium.JZ;
            // The threshold depends on age 64 and on familyStatus or dependantUnder18: 24915 or
            // 31142 below 64, 31142 or 37371 from 64. ULZ of trillium.T and it goes to FLZ with
            // 0.02, and trillium.T is copied to one of XZ, GZ, LZ or WZ.
            if (WGZ() < 64)
            {
                if (!familyStatus && !dependantUnder18)
                {
                    trillium.XZ = trillium.T;
                    trillium.GZ = 0.0D;
                    trillium.DZ = FLZ(ULZ(trillium.T, 24915.0D), 0.02D);
                }
                else
                {
                    trillium.GZ = trillium.T;
                    trillium.XZ = 0.0D;
                    trillium.DZ = FLZ(ULZ(trillium.T, 31142.0D), 0.02D);
                }
                trillium.WZ = (trillium.LZ = 0.0D);
            }
            else
            {
                if (!familyStatus && !dependantUnder18)
                {
                    trillium.LZ = trillium.T;
                    trillium.WZ = 0.0D;
                    trillium.DZ = FLZ(ULZ(trillium.T, 31142.0D), 0.02D);
                }
                else
                {
                    trillium.WZ = trillium.T;
                    trillium.LZ = 0.0D;
                    trillium.DZ = FLZ(ULZ(trillium.T, 37371.0D), 0.02D);
                }
                trillium.GZ = 0.0D;
            }
            trillium.TZ = ULZ(trillium.BZ, trillium.DZ);
            // The IZ to EZ chain is filled only with flag 464767 on the ONTR row; otherwise
            // trillium.EZ is zero when trillium.RZ is formed.
            if (WLZ(trillium, YNM.K(464767)))
            {
                trillium.IZ = trillium.TZ;
                trillium.PZ = trillium.IZ + trillium.OZ;
                trillium.CZ = trillium.KZ;
                trillium.SZ = ULZ(trillium.PZ, trillium.CZ);
                trillium.HZ = trillium.C;
                trillium.EZ = ULZ(trillium.SZ, trillium.HZ);
            }
            else
            {
                trillium.IZ = 0.0D;
                trillium.PZ = 0.0D;
                trillium.CZ = 0.0D;
                trillium.SZ = 0.0D;
                trillium.HZ = 0.0D;
                trillium.EZ = 0.0D;
            }
            summary.KZ = (trillium.RZ = ULZ(trillium.TZ, trillium.EZ));
            // From 18 with flag 7077: 46000 and 172, or 59000 and 265 with familyStatus or
            // dependantUnder18; ULZ(trillium.T, GK) times 0.01 then goes to ULZ with the maximum.
            if (age >= 18 && WLZ(benefits, YNM.K(7077)))
            {
                if (!familyStatus && !dependantUnder18)
                {
                    trillium.GK = 46000.0D;
                    trillium.XK = 172.0D;
                }
                else
                {
                    trillium.GK = 59000.0D;
                    trillium.XK = 265.0D;
                }
                trillium.QK = ULZ(trillium.T, trillium.GK) * 0.01;
                summary.FZ = (trillium.NK = ULZ(trillium.XK, trillium.QK));
            }
            else
            {
                summary.FZ = (trillium.GK = (trillium.XK = (trillium.QK = (trillium.NK = 0.0D))));
            }
            // From 64 with flag 465572, 500 applies only below 50000 without familyStatus or below
            // 60000 with it; otherwise trillium.JK stays 0 and trillium.BK keeps its earlier
            // value.
            if (age >= 64 && WLZ(benefits, YNM.K(465572)))
            {
                trillium.JK = 0.0D;
                if (!familyStatus)
                {
                    if (trillium.T < 50000.0D)
                    {
                        trillium.BK = 35000.0D;
                        trillium.JK = 500.0D;
                    }
                }
                else if (trillium.T < 60000.0D)
                {
                    trillium.BK = 45000.0D;
                    trillium.JK = 500.0D;
                }
                trillium.WK = ULZ(trillium.T, trillium.BK) * 0.0333;
                summary.GZ = (trillium.DK = ULZ(trillium.JK, trillium.WK));
            }
            else
            {
                summary.GZ = (trillium.BK = (trillium.JK = (trillium.WK = (trillium.DK = 0.0D))));
            }
            // summary.GZ is left out: KZ 1200, FZ 240 and MZ 0 give 1440 / 12 = 120.
            summary.LZ = (summary.KZ + summary.FZ + summary.MZ) / 12.0D;
        }
        /// <summary>
        /// Fills the ON428A row and stores the credit in JZ.PX, which OAZ uses for form.CX. JZ.PX
        /// is cleared first, so each early return leaves zero.
        /// </summary>
        private void CalculateLowIncomeCredit()
        {
            INA form = P.DM.ON428A.Rows[C] as INA;
            form.S = (form.BZ = 32500.0D);
            form.YZ = 65000.0D;
            JZ.PX = 0.0D;
            if ((!form.LU() && WLZ(form.EZ)) || P.EK || CGZ(P.DM.T691, P.DM.T691.L95Column) > 0.0D || !AZ.WX() && AZ.QK.Length == 4 || WLZ(SZ, YNM.K(18689)))
            {
                return;
            }
            form.K = UZ.M;
            form.A = UZ.N;
            form.M = form.K + form.A;
            // FLZ(form.M, 0.0505) is capped at 875.
            form.U = FLZ(form.M, 0.0505D);
            if (form.U > 875.0D)
            {
                form.U = 875.0D;
            }
            // ULZ(S.NK, UTZ) plus S.P and S.EZ forms form.B, and ULZ of form.B and UZ.P + UZ.FZ
            // gives form.O.
            form.Q = ULZ(S.NK, UTZ);
            form.L = S.P;
            form.N = S.EZ;
            form.B = form.Q + form.L + form.N;
            form.W = UZ.P;
            form.D = UZ.FZ;
            form.T = form.W + form.D;
            form.O = ULZ(form.B, form.T);
            // Without QLZ, ULZ(form.O, 32500) goes to FLZ with 0.05, and ULZ of form.U and that
            // result becomes the credit.
            if (!QLZ)
            {
                form.SZ = 0.0D;
                form.P = form.U;
                form.C = form.O;
                form.E = ULZ(form.C, form.S);
                form.R = FLZ(form.E, 0.05D);
                form.VZ = ULZ(form.U, form.R);
                JZ.PX = form.VZ;
                return;
            }
            // With QLZ, form.QZ adds ULZ(DWZ, SZ.IK) to the AZ amounts; form.PZ is the larger of
            // ULZ(form.O, 32500) and ULZ(form.O + form.QZ, 65000) before FLZ with 0.05.
            form.VZ = 0.0D;
            form.KZ = ULZ(DWZ, SZ.IK);
            form.AZ = AZ.VK;
            form.MZ = AZ.KK;
            form.FZ = AZ.RZ;
            form.XZ = AZ.ZK;
            form.UZ = form.KZ + form.AZ + form.MZ;
            form.GZ = form.FZ + form.XZ;
            form.QZ = ULZ(form.UZ, form.GZ);
            form.LZ = form.U;
            form.JZ = form.O;
            form.WZ = ULZ(form.JZ, form.BZ);
            form.DZ = form.JZ;
            form.TZ = form.QZ;
            form.IZ = form.DZ + form.TZ;
            form.OZ = ULZ(form.IZ, form.YZ);
            form.PZ = form.WZ;
            if (form.PZ < form.OZ)
            {
                form.PZ = form.OZ;
            }
            form.CZ = FLZ(form.PZ, 0.05D);
            form.SZ = ULZ(form.LZ, form.CZ);
            JZ.PX = form.SZ;
        }
        /// <summary>
        /// Extends base LMZ by filling PWS and JZ.EX. The thirty cells named from YNM.K(465704), i
        /// (1–5), YNM.K(19284) and j (1–6) are zeroed first, so only the branch taken leaves
        /// values. The credit has flat steps of 300, 450, 600, 750 and 900 joined by ramps, and
        /// stays continuous at every bound.
        /// </summary>
        protected override void LMZ()
        {
            base.LMZ();
            WJA worksheet = P.DM.PWS.Rows[C] as WJA;
            if (worksheet == null)
            {
                return;
            }
            for (int i = 1; i < 6; i++)
            {
                for (int j = 1; j < 7; j++)
                {
                    worksheet[YNM.K(465704) + i.ToString() + YNM.K(19284) + j.ToString()] = 0.0D;
                }
            }
            double credit = 0.0D;
            double income = 0.0D;
            income = KZ.JZ;
            worksheet.VA = income;
            // Income up to and including 20000 matches no later branch and keeps zero.
            if (income < 20000.0D)
            {
                credit = 0.0D;
            }
            // Step bounds are inclusive and ramp bounds exclusive: 25000 gives 300, as the ramp
            // would (5000 × 0.06).
            if (income >= 25000.0D && income <= 36000.0D)
            {
                credit = 300.0D;
            }
            else if (income >= 38500.0D && income <= 48000.0D)
            {
                credit = 450.0D;
            }
            else if (income >= 48600.0D && income <= 72000.0D)
            {
                credit = 600.0D;
            }
            else if (income >= 72600.0D && income <= 200000.0D)
            {
                credit = 750.0D;
            }
            else if (income >= 200600.0D)
            {
                credit = 900.0D;
            }
            else if (income > 20000.0D && income < 25000.0D)
            {
                // Income 22000 gives 2000 × 0.06 = 120.
                worksheet.ZA = income;
                worksheet.KA = worksheet.ZA - 20000.0D;
                worksheet.AA = worksheet.KA * 0.06D;
                credit = worksheet.AA;
            }
            else if (income > 36000.0D && income < 38500.0D)
            {
                // Income 37000 gives 1000 × 0.06 + 300 = 360; at 38500 the ramp reaches 450,
                // meeting the next step.
                worksheet.QA = income;
                worksheet.NA = worksheet.QA - 36000.0D;
                worksheet.JA = worksheet.NA * 0.06D;
                worksheet.BA = worksheet.JA + 300.0D;
                credit = worksheet.BA;
            }
            else if (income > 48000.0D && income < 48600.0D)
            {
                // Income 48300 gives 300 × 0.25 + 450 = 525; each 600-wide ramp adds exactly 150.
                worksheet.TA = income;
                worksheet.IA = worksheet.TA - 48000.0D;
                worksheet.YA = worksheet.IA * 0.25D;
                worksheet.OA = worksheet.YA + 450.0D;
                credit = worksheet.OA;
            }
            else if (income > 72000.0D && income < 72600.0D)
            {
                worksheet.HA = income;
                worksheet.EA = worksheet.HA - 72000.0D;
                worksheet.RA = worksheet.EA * 0.25D;
                worksheet.VM = worksheet.RA + 600.0D;
                credit = worksheet.VM;
            }
            else if (income > 200000.0D && income < 200600.0D)
            {
                worksheet.AM = income;
                worksheet.UM = worksheet.AM - 200000.0D;
                worksheet.FM = worksheet.UM * 0.25D;
                worksheet.XM = worksheet.FM + 750.0D;
                credit = worksheet.XM;
            }
            JZ.EX = credit;
        }
        /// <summary>
        /// Fills the OnSup row and writes its capped total to LZ.WA; nothing happens when the row
        /// is missing or not an ONA. supplement.E goes to FLZ with 0.25 and with 0.05, and the
        /// second part is scaled through FLZ by ULZ(1, share), where the share is
        /// ULZ(supplement.KZ, 400000) / 200000.
        /// </summary>
        private void CalculateSupplement()
        {
            ONA supplement = P.DM.OnSup.Rows[C] as ONA;
            if (supplement == null)
            {
                return;
            }
            supplement.R = FLZ(supplement.E, 0.25D);
            supplement.VZ = FLZ(supplement.E, 0.05D);
            supplement.AZ = ULZ(supplement.KZ, 400000.0D);
            // A ULZ result of 100000 gives a share of 0.5.
            supplement.MZ = supplement.AZ / 200000.0D;
            supplement.UZ = supplement.MZ;
            supplement.FZ = ULZ(1.0D, supplement.UZ);
            supplement.XZ = FLZ(supplement.VZ, supplement.FZ);
            supplement.GZ = supplement.XZ + supplement.R;
            int count = 0;
            try
            {
                // The cap is 3000 per unit in LZ.VF; when LZ.IY() holds or LZ.VF is not a whole
                // number, count is 0 and a positive total is cut to zero.
                if (LZ.IY() || !int.TryParse(LZ.VF, out count))
                {
                    count = 0;
                }
            }
            catch (Exception)
            {
            }
            double cap = count * 3000.0D;
            if (supplement.GZ > cap)
            {
                supplement.GZ = cap;
            }
            LZ.WA = supplement.GZ;
        }
        /// <summary>
        /// YNM.K(33181) runs OAZ and returns true without the base; five other keys refresh the
        /// supplement and then pass YNM.K(6543) to the base in place of the original key; any other
        /// key goes to the base unchanged.
        /// </summary>
        public override bool LKZ(string V)
        {
            if (V == YNM.K(33181))
            {
                OAZ();
                return true;
            }
            if (V == YNM.K(33216) || V == YNM.K(9333) || V == YNM.K(33350) || V == YNM.K(33205) || V == YNM.K(33227))
            {
                CalculateSupplement();
                return base.LKZ(YNM.K(6543));
            }
            return base.LKZ(V);
        }
    }
}
