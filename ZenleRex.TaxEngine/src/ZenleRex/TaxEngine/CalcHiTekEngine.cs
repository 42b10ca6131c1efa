/*
 * Computes one person's amount on the TP1029_BF row from income, deduction and rate-step inputs,
 * then caps and combines them and stores the result in BF.IA and VN.HQ. Calc8662 computes a
 * shorter rate-based amount on TP1029_8_66_2, using the bracket lookup in IncLvlHiTekNew. HL holds
 * this person's table rows and EL the other person's. With OF set, spouse figures are copied from
 * EL and some results are written back into EL rows, so any value read from EL is whatever the
 * other calculation left there. GenPdfErrStrHiTek adds messages from BZM.L to the given collection
 * and also clears some fields. The remaining members are flags that test rows of these tables;
 * FlagHiTek8867 also calls DPZ when it returns true.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.CS;
using ZenleRex.CS.ReturnData;
using ZenleRex.TaxEngine;

namespace ZenleRex.TaxEngine
{
    public partial class CalcHiTekEngine : CalcEngine
    {
        //-------------------------------------------------------
        //	CalcFedHiTek

        #region "CalcFedHiTek"

        private void CalcFedHiTek()
        {
            // All four rows are row 0 of this person's HL tables, so each table must hold at least
            // one row or the indexer throws.
            TaxQCDataRep.HUZ BF = (TaxQCDataRep.HUZ)HL.TP1029_BF.Rows[0];
            TaxQCDataRep.TMZ D54 = (TaxQCDataRep.TMZ)HL.TP_D154.Rows[0];
            TaxQCDataRep.FUZ Ltr = (TaxQCDataRep.FUZ)HL.TP_L.Rows[0];
            TaxQCDataRep.NMZ Cfg = (TaxQCDataRep.NMZ)HL.TP_C.Rows[0];

            // Both flags start from this person's values; when both are zero under ZQZ and OF
            // holds, they are recomputed from the EL tables alone, so the early exit below then
            // depends on the EL figures.
            bool bCfgZero = ZQZ(Cfg.LZ);
            bool bFedZero = ZQZ(MN.GZ);

            if (bCfgZero && bFedZero)
            {
                if (OF)
                {
                    TaxQCDataRep.NMZ Cfg1 = (TaxQCDataRep.NMZ)EL.TP_C.Rows[0];
                    TaxQCDataRep.LUZ FedMfg1 = (TaxQCDataRep.LUZ)EL.TP_P1.Rows[0];
                    bCfgZero = ZQZ(Cfg1.LZ);
                    bFedZero = ZQZ(FedMfg1.GZ);
                }
            }

            // bSpouseCalc can only be true for a couple without OF; in that case ZK, XK, KA, GA
            // and JA keep the values already stored on BF instead of being reloaded from MN or
            // Cfg.
            bool bCouple = WEZ;
            bool bSpouseCalc = false;
            if (bCouple && OF == false)
            {
                bSpouseCalc = ! BF.EQ () && WLZ (BF.AA);
            }

            // && binds tighter than ||, so the method exits either when LM() is false and WLZ
            // holds for BF.K, or when both zero flags are set, YKK is false and, in a spouse
            // calculation, ZQZ holds for BF.KA.
            if (BF.LM() == false && WLZ (BF.K) || (bCfgZero && bFedZero && YKK == false &&
                    (bSpouseCalc == false || bSpouseCalc && ZQZ(BF.KA))))
            {
                UPZ ();
                return;
            }

            // M through N collect this person's income figures, and N drops a negative Ltr.AZ to
            // zero, so an AZ of -500 adds nothing to B. C sums BF.W, D, T, O and P, which this
            // method only reads, and S combines B and C through ULZ.
            BF.M = ULZ (VN.EZ + VN.MK + VN.KK,
                        RQZ (P.DM.RL1, YNM.K(17824)));
            BF.U = D54.A;
            BF.Q = D54.U;
            BF.L = D54.S;
            BF.N = (Ltr.AZ < 0d ? 0d : Ltr.AZ);
            BF.B = BF.M + BF.U + BF.Q + BF.L + BF.N;

            BF.C = BF.W + BF.D + BF.T + BF.O + BF.P;
            BF.S = ULZ (BF.B, BF.C);

            // With OF the spouse columns are overwritten from the EL rows; without it they keep
            // the values BF already holds. Either way MZ, LZ and JZ are built from those columns
            // the same way B, C and S are built for this person.
            if (bCouple)
            {
                if (OF)
                {
                    TaxQCDataRep.TMZ D54_1 = (TaxQCDataRep.TMZ)EL.TP_D154.Rows[0];
                    TaxQCDataRep.FUZ Ltr_1 = (TaxQCDataRep.FUZ)EL.TP_L.Rows[0];
                    TaxQCDataRep.HUZ BF_1 = (TaxQCDataRep.HUZ)EL.TP1029_BF.Rows[0];
                    BF.E = ULZ (ZN.EZ + ZN.MK + ZN.KK,
                                RQZ (P.XA.DM.RL1, YNM.K(17824)));
                    BF.R = D54_1.A;
                    BF.VZ = D54_1.U;
                    BF.KZ = D54_1.S;
                    BF.AZ = (Ltr_1.AZ < 0d ? 0d : Ltr_1.AZ);
                    BF.UZ = BF_1.W;
                    BF.FZ = BF_1.D;
                    BF.XZ = BF_1.T;
                    BF.GZ = BF_1.O;
                    BF.QZ = BF_1.P;
                    BF.YZ = BF_1.IZ;
                }

                BF.MZ = BF.E + BF.R + BF.VZ + BF.KZ + BF.AZ;
                BF.LZ = BF.UZ + BF.FZ + BF.XZ + BF.GZ + BF.QZ;
                BF.JZ = ULZ (BF.MZ, BF.LZ);
            }
            else
            {
                // For a non-couple every spouse column, plus DA, YZ and DZ, is zeroed, so JZ is 0,
                // BZ equals S, OZ later equals IZ, and DA reaches the cap checks below at zero.
                BF.MZ =
                    BF.LZ = 
                        BF.JZ = 
                            BF.KZ = 
                                BF.AZ = 
                                    BF.VZ = 
                                        BF.R = 
                                            BF.E = 
                                                BF.GZ = 
                                                    BF.QZ = 
                                                        BF.XZ = 
                                                            BF.FZ = 
                                                                BF.UZ = 
                                                                    BF.DA =
                                                                    BF.YZ =
                                                                    BF.DZ =
                                                                        0.0;
            }
            // Two early exits follow: when the combined BZ, or later PZ, is zero under ZQZ, both
            // the result BF.IA and VN.HQ are set to 0 before UPZ runs.
            BF.BZ = BF.S + BF.JZ;
            if (ZQZ (BF.BZ))
            {
                VN.HQ =
                    BF.IA = 0d;

                UPZ ();
                return;
            }

            // TZ adds VN.KU and VN.GZ, OZ adds this person's IZ and the spouse's YZ, and PZ
            // combines the two through ULZ.
            BF.WZ = VN.KU;
            BF.DZ = VN.GZ;
            BF.TZ = BF.WZ + BF.DZ;
            BF.OZ = BF.IZ + BF.YZ;
            BF.PZ = ULZ (BF.TZ, BF.OZ);
            if (ZQZ (BF.PZ))
            {
                VN.HQ =
                    BF.IA = 0d;

                UPZ ();
                return;
            }

            // CZ and SZ cap each person's total at QG and NG, and EZ caps PZ at their sum. If QG
            // were 25000, an S of 30000 gives CZ = 25000; with JZ = 10000 under NG, HZ = 35000 and
            // a PZ of 40000 is cut to 35000.
            BF.CZ = BF.S;
            if (BF.CZ > QG)
            {
                BF.CZ = QG;
            }
            BF.SZ = BF.JZ;
            if (BF.SZ > NG)
            {
                BF.SZ = NG;
            }
            BF.HZ = BF.CZ + BF.SZ;
            BF.EZ = BF.PZ;
            if (BF.EZ > BF.HZ)
            {
                BF.EZ = BF.HZ;
            }
            BF.RZ = FLZ (BF.EZ, JG);

            // VK, which is TZ less the FLZ result RZ, is the base that both rate-step methods
            // below combine with their thresholds.
            BF.VK = BF.TZ - BF.RZ;

            // bElect turns on the second method when either P.DM.UserFedWorkSheet or AN passes WLZ
            // against a key from YNM.
            bool bElect =
                WLZ(P.DM.UserFedWorkSheet,
                    YNM.K(15369)) ||
                WLZ(AN, YNM.K(22633));

            // All of the rate-step fields are cleared first. When bElect is false, the
            // second-method lines then stay zero, and BF.JK or BF.RK, which keep their earlier
            // values, are not compared.
            BF.CA =
                BF.HA =
                    BF.EA = 
                        BF.RA = 
                            BF.VM = 
                                BF.ZM = 
                                    BF.KM = 
                                        BF.FM = 
                                            BF.UM = 
                                                BF.AM = 
                                                    BF.PA = 
                                                        BF.OA = 
                                                            0.0;

            // Each paired assignment stores one value in both a display line and a working field,
            // so CA, HA, EA, RA and VM, and with bElect ZM, KM, PA, AM, UM and FM, each equal
            // their working field afterwards.
            if (bCouple)
            {
                if (bSpouseCalc == false)
                {
                    BF.ZK = MN.N;
                }
                BF.CA = BF.ZK;
                // With OF the larger of this person's ZK and the EL row's N is used, and ZK itself
                // is raised so later reads see the same value.
                if (OF)
                {
                    TaxQCDataRep.LUZ FedMfg1_1 = (TaxQCDataRep.LUZ)EL.TP_P1.Rows[0];
                    if (FedMfg1_1.N > BF.CA)
                    {
                        BF.ZK =
                            BF.CA = FedMfg1_1.N;
                    }
                }

                BF.HA =
                    BF.KK = BG; // E-4

                BF.OA = BF.VK;
                // EA combines VK with the threshold BG through ULZ, RA applies FLZ with 0.1 to
                // that, and VM combines the base ZK with RA; the second method repeats these steps
                // with XK and WG.
                BF.EA =
                    BF.AK = ULZ (BF.OA, BF.KK);
                BF.RA =
                    BF.MK = FLZ (BF.AK, 0.1);
                BF.VM =
                    BF.UK = ULZ (BF.ZK, BF.MK);
                if (bElect)
                {
                    if (bSpouseCalc == false)
                    {
                        BF.XK = MN.KZ;
                    }
                    BF.ZM = BF.XK;
                    BF.KM =
                        BF.GK = WG; // E-5

                    BF.PA = BF.VK;
                    BF.AM =
                        BF.QK = ULZ (BF.PA, BF.GK);
                    BF.UM =
                        BF.NK = FLZ (BF.QK, 0.1);
                    BF.FM =
                        BF.JK = ULZ (BF.XK, BF.NK);
                }

                // The final figure is the first method's UK unless the second method ran and gave
                // a larger JK, so with UK = 800 and JK = 950 the result ZA is 950.
                BF.XM = BF.BK = BF.UK; // E-1
                if (bElect && BF.BK < BF.JK)
                {
                    BF.XM =
                        BF.BK = BF.JK; // E-3
                }
                BF.ZA = BF.BK;
            }
            else // single
            {
                // The single path takes the same steps as the couple path, using MN.OZ with DG for
                // the first method and MN.UK with TG for the second, with no OF adjustment.
                BF.CA =
                    BF.WK = MN.OZ;
                BF.HA =
                    BF.DK = DG; // E-4

                BF.OA = BF.VK;
                BF.EA =
                    BF.TK = ULZ (BF.OA, BF.DK);
                BF.RA =
                    BF.IK = FLZ (BF.TK, 0.1);
                BF.VM =
                    BF.YK = ULZ (BF.WK, BF.IK);
                if (bElect)
                {
                    BF.ZM =
                        BF.PK = MN.UK;
                    BF.KM =
                        BF.CK = TG; // E-5

                    BF.PA = BF.VK;
                    BF.AM =
                        BF.HK = ULZ (BF.PA, BF.CK);
                    BF.UM =
                        BF.EK = FLZ (BF.HK, 0.1);
                    BF.FM =
                        BF.RK = ULZ (BF.PK, BF.EK);
                }

                // As for a couple, the larger of YK and RK is kept, and RK counts only when bElect
                // holds.
                BF.XM = BF.VA = BF.YK; // E-1
                if (bElect && BF.VA < BF.RK)
                {
                    BF.XM =
                        BF.VA = BF.RK; // E-3
                }
                BF.ZA = BF.VA;
            }

            // For a couple KA comes from MN.GZ unless this is a spouse calculation, and with OF it
            // is raised to the NWZ.AF value when that is larger; a single person uses MN.JK.
            if (bCouple)
            {
                if (bSpouseCalc == false)
                {
                    BF.KA = MN.GZ;
                }
                if (OF)
                {
                    var dVal = NWZ.AF (YNM.K(21775), YNM.K(22646));
                    if (BF.KA < dVal)
                    {
                        BF.KA = dVal;
                    }
                }
            }
            else
            {
                BF.KA = MN.JK;
            }
            // XA combines ZA and KA through ULZ and is then capped at YG for a couple or at IG
            // otherwise.
            BF.XA = ULZ (BF.ZA, BF.KA);
            double dMax = (bCouple ? YG : IG);
            if (BF.XA > dMax)
            {
                BF.XA = dMax;
            }

            // TP1029_BF.786, TP1029_BF.7836
            if (bSpouseCalc == false)
            {
                // GA and JA are reloaded from Cfg only outside a spouse calculation; with OF each
                // one is then raised to its NWZ.AF value when that is larger.
                BF.GA = Cfg.GZ;
                BF.JA = Cfg.LZ;
            }

            // These come from the WM flags of P and NWZ; setting either one stops the DA cap
            // below.
            bool bOverride = P.WM;
            bool bSpouseOverride = false;
            if (OF)
            {
                bSpouseOverride = NWZ.WM;

                var dVal = NWZ.AF (YNM.K(19669), YNM.K(22667));
                if (BF.GA < dVal)
                {
                    BF.GA = dVal;
                }
                dVal = NWZ.AF (YNM.K(19669), YNM.K(22674));
                if (BF.JA < dVal)
                {
                    BF.JA = dVal;
                }
            }

            //TP1029_BF.7838
            if (BF.GA > 0d)
            {
                // QA is refreshed from EVK only when GA is positive and otherwise keeps its stored
                // value. QA is a percent, so a QA of 25 passes 0.25 to FLZ.
                BF.QA = EVK (BF.VK);
            }
            BF.NA = FLZ (BF.GA, BF.QA / 100d);

            BF.BA = ULZ (BF.NA, BF.JA);

            // WA, the total before DA, is XA plus BA. A DA above WA is pulled down to WA unless
            // either override flag is set.
            BF.WA = BF.XA + BF.BA;

            if (BF.DA > BF.WA && bOverride == false && bSpouseOverride == false)
            {
                BF.DA = BF.WA;
            }

            // With OF this person's calculation also writes into the EL row: TA is copied over
            // when P.OM matches one key, and for another key the EL row's DA is set from this
            // person's WA and DA.
            if (OF)
            {
                TaxQCDataRep.HUZ BF_2 = (TaxQCDataRep.HUZ)EL.TP1029_BF.Rows[0];

                if (P.OM.Equals(YNM.K(22681)))
                {
                    if (BF_2.SL() || 
                        BF_2.TA.Equals(BF.TA) == false)
                    {
                        BF_2.TA = BF.TA;
                    }
                }

                // When SL() holds or WLZ fails for TA, and P.WM is off, DA is replaced outright:
                // with zero when FPZ holds, otherwise with all of WA.
                if ((BF.SL() || WLZ(BF.TA) == false) && P.WM == false)
                {
                    if (FPZ)
                    {
                        BF.DA = 0d;
                    }
                    else
                    {
                        BF.DA = BF.WA;
                    }
                }
                else
                {
                    if (P.OM.Equals(YNM.K(22698)))
                    {
                        if (BF.DA > BF.WA)
                        {
                            if (P.WM == false)
                            {
                                BF.DA = BF.WA;
                            }
                        }

                        // BF_2.DA gets ULZ of this person's WA and DA, the same combination that
                        // gives this person's IA below.
                        BF_2.DA = ULZ (BF.WA, BF.DA);
                    }
                }
            }

            //TP1029_BF.850
            BF.IA = ULZ(BF.WA,BF.DA);
            // The result IA is ULZ of WA and DA, and it is also published to VN.HQ, the same field
            // the early exits zero.
            VN.HQ = BF.IA;
        }

        #endregion // "CalcFedHiTek"

        //-------------------------------------------------------
        //  GenPdfErrStrHiTek

        #region "GenPdfErrStrHiTek"

        private void GenPdfErrStrHiTek(StringCollection errs)
        {
            // For a joint return both persons' rows are compared: TOT adds their IA results, and
            // L98 is added when either person's WA passes EGZ but AQZ of TOT and that WA is false.
            // L96 is added when a person whose VN() is false has WLZ true for YA and AQZ of the
            // two WA values is false.
            if (RL == true) // joint
            {
                TaxQCDataRep.HUZ BF = (TaxQCDataRep.HUZ)HL.TP1029_BF.Rows[0];
                TaxQCDataRep.HUZ Her_BF = (TaxQCDataRep.HUZ)EL.TP1029_BF.Rows[0];
                double TOT = BF.IA + Her_BF.IA;

                if ((EGZ(BF.WA) && AQZ(TOT, BF.WA) == false) ||
                    (EGZ(Her_BF.WA) && AQZ(TOT, Her_BF.WA) == false))
                {
                    errs.Add(BZM.L(NZM.T1029BFL98));
                }
                if ((BF.VN() == false && (WLZ(BF.YA) && AQZ(BF.WA, Her_BF.WA) == false)) ||
                    (Her_BF.VN() == false && WLZ(Her_BF.YA) && AQZ(BF.WA, Her_BF.WA) == false))
                {
                    errs.Add(BZM.L(NZM.T1029BFL96));
                }
            }
            else if (WEZ == false)
            {
                // Outside a couple, any spouse income or deduction total that passes EGZ raises
                // L38_48. The method also changes data, zeroing DA unless OL() holds and YZ unless
                // MX() holds.
                TaxQCDataRep.HUZ BF = (TaxQCDataRep.HUZ)HL.TP1029_BF.Rows[0];

                double dSpouseInc = BF.E + BF.R + BF.VZ + BF.KZ + BF.AZ;
                double dSpouseDed = BF.UZ + BF.FZ + BF.XZ + BF.GZ + BF.QZ;
                if (EGZ(dSpouseInc) || EGZ(dSpouseDed))
                {
                    errs.Add(BZM.L(NZM.T1029BFL38_48));
                }
                if (BF.OL() == false)
                {
                    BF.DA = 0d;
                }
                if (BF.MX() == false)
                {
                    BF.YZ = 0d;
                }
            }
        }

        #endregion

        //-------------------------------------------------------
        //  FlagHiTek8662

        #region "FlagHiTek8662"

        public bool FlagHiTek8662
        {
            get
            {
                // This is true when EGZ holds for the MZ that Calc8662 stores in row 0 of this
                // person's table.
                TaxQCDataRep.OUZ TP8662 = (TaxQCDataRep.OUZ)HL.TP1029_8_66_2.Rows[0];
                return EGZ (TP8662.MZ);
            }
        }

        #endregion // "FlagHiTek8662"

        //-------------------------------------------------------
        //  Calc8662

        #region "Calc8662"

        private double Calc8662()
        {
            // Fills row 0 of TP1029_8_66_2 and returns its MZ.
            TaxQCDataRep.OUZ TP8662 = (TaxQCDataRep.OUZ)HL.TP1029_8_66_2.Rows[0];

            //TP1029_8_66_2.8800
            TP8662.A = VN.KU + VN.GZ;

            //TP1029_8_66_2.8806
            TP8662.B = TP8662.M + 
                TP8662.U + TP8662.Q + TP8662.L + TP8662.N;

            // The rate C is looked up from A only when the five-line sum B is positive; otherwise
            // C is zero, so E is built from a zero rate. S keeps a copy of the rate.
            if (TP8662.B > 0.0)
            {
                //TP1029_8_66_2.8810
                TP8662.C = IncLvlHiTekNew(TP8662.A);
            }
            else
            {
                //TP1029_8_66_2.8814
                TP8662.C = 0;
            }

            TP8662.S = TP8662.C;

            //TP1029_8_66_2.8816
            TP8662.T = TP8662.B;
            // T caps B at 20000 before FLZ applies C as a fraction. For example, A = 56000 on the
            // aPL table gives C = 79, and B = 25000 gives T = 20000 and FLZ(20000, 0.79).
            if (TP8662.T > 20000d)
            {
                TP8662.T = 20000d;
            }

            //TP1029_8_66_2.8817
            TP8662.E = FLZ(TP8662.T, TP8662.C / 100d);

            // With OF, when PK() is false and WLZ fails for KZ, AZ is taken from the EL row's MZ,
            // which holds whatever the other person's Calc8662 last stored, so that call must run
            // first for AZ to be current.
            if (OF)
            {
                if (TP8662.PK() == false)
                {
                    if (WLZ(TP8662.KZ) == false)
                    {
                        TaxQCDataRep.OUZ TP86622 = (TaxQCDataRep.OUZ)EL.TP1029_8_66_2.Rows[0];
                        TP8662.AZ = TP86622.MZ;
                    }
                }
            }

            // MZ combines E with AZ through ULZ, and the same value is stored and returned.
            TP8662.MZ = ULZ(TP8662.E, TP8662.AZ);
            return TP8662.MZ;
        }

        #endregion // "Calc8662"

        //-------------------------------------------------------
        //  IncLvlHiTekNew
        //      income

        #region "IncLvlHiTekNew"

        private int IncLvlHiTekNew(double income)
        {
            // Each row pairs an upper income bound with a whole-number rate, and rates fall by one
            // from 80 to 20 as bounds rise; the last two bounds are equal. aPL is used when QLZ is
            // true and aMS otherwise.
            int[,] aPL =
            {
                {55202,80},
                {56511,79},
                {57822,78},
                {59131,77},
                {60442,76},
                {61751,75},
                {63062,74},
                {64371,73},
                {65681,72},
                {66990,71},
                {68300,70},
                {69611,69},
                {70920,68},
                {72230,67},
                {73538,66},
                {74849,65},
                {76159,64},
                {77469,63},
                {78780,62},
                {80090,61},
                {81400,60},
                {82709,59},
                {84020,58},
                {85327,57},
                {86638,56},
                {87948,55},
                {89257,54},
                {90567,53},
                {91878,52},
                {93188,51},
                {94498,50},
                {95809,49},
                {97117,48},
                {98427,47},
                {99737,46},
                {101047,45},
                {102358,44},
                {103666,43},
                {104976,42},
                {106286,41},
                {107596,40},
                {108906,39},
                {110217,38},
                {111527,37},
                {112835,36},
                {114145,35},
                {115455,34},
                {116766,33},
                {118075,32},
                {119386,31},
                {120695,30},
                {122005,29},
                {123315,28},
                {124624,27},
                {125935,26},
                {127244,25},
                {128552,24},
                {129863,23},
                {131174,22},
                {132484,21},
                {132484,20}
            };
            int[,] aMS =
            {
                {27602,80},
                {28256,79},
                {28910,78},
                {29565,77},
                {30221,76},
                {30875,75},
                {31529,74},
                {32186,73},
                {32840,72},
                {33496,71},
                {34149,70},
                {34804,69},
                {35460,68},
                {36116,67},
                {36770,66},
                {37425,65},
                {38081,64},
                {38734,63},
                {39390,62},
                {40043,61},
                {40699,60},
                {41355,59},
                {42010,58},
                {42663,57},
                {43320,56},
                {43974,55},
                {44630,54},
                {45285,53},
                {45939,52},
                {46593,51},
                {47248,50},
                {47904,49},
                {48558,48},
                {49214,47},
                {49868,46},
                {50522,45},
                {51178,44},
                {51832,43},
                {52488,42},
                {53144,41},
                {53799,40},
                {54454,39},
                {55107,38},
                {55763,37},
                {56418,36},
                {57074,35},
                {57728,34},
                {58383,33},
                {59040,32},
                {59692,31},
                {60348,30},
                {61001,29},
                {61657,28},
                {62312,27},
                {62967,26},
                {63621,25},
                {64277,24},
                {64932,23},
                {65587,22},
                {66242,21},
                {66242,20}
            };

            int[,] a = aPL;
            // i is taken from aPL before any swap, and it also fits aMS because both tables have
            // 61 rows.
            int i = a.GetLength(0);

            if (QLZ == false)
                a = aMS;

            // Income at or below the first bound gets 80, and income above the last bound gets 20.
            // Otherwise the loop returns the rate of the first row whose bound is at least the
            // income, so 56000 on aPL (above 55202, not above 56511) gives 79. The last row's
            // range inside the loop is empty, so its rate of 20 comes only from the check above.
            if (income <= a[0, 0])
            {
                return a[0,1];
            }
            if (income > a[i - 1, 0])
            {
                return a[i-1,1];
            }
            for (int i2 = 1; i2 < i; ++i2)
            {
                if (income > a[i2 - 1, 0] && income <= a[i2,0])
                {
                    return a[i2,1];
                }
            }

            // This is reached only when no row matches, such as for an income that is not a
            // number. In that case the rate returned is 0.
            return 0;
        }

        #endregion

        //-------------------------------------------------------
        //  FlagHiTek8867, FlagHiTek8867Repriced
        //      which

        #region "FlagHiTek8867"

        public bool FlagHiTek8867(int which)
        {
            // Every row is scanned, and the last row with key 0 and the last with key 10 are kept;
            // a missing key leaves null, which is passed to YPZ as it is. Any which other than 0
            // or 1 returns false without calling YPZ.
            bool ret = false;

            TaxQCDataRep.PUZ rowKey0 = null;
            TaxQCDataRep.PUZ rowKey10 = null;

            foreach (TaxQCDataRep.PUZ row in HL.TP1029_AE.Rows)
            {
                if (row.K == 0)
                {
                    rowKey0 = row;
                }

                if  (row.K == 10)
                {
                    rowKey10 = row;
                }
            }

            if (which == 0)
            {
                ret = YPZ(rowKey0);
            }
            else if (which == 1)
            {
                ret = YPZ(rowKey10);
            }

            // A true result also calls DPZ, so reading this flag has a side effect.
            if (ret)
            {
                DPZ ();
            }

            return ret;
        }

        public bool FlagHiTek8867Repriced(int which)
        {
            // Returns true at the first row that meets any of three tests. A which of 0 uses keys
            // 0-3, 5-8 and 5-9, and any other value uses 10-13, 15-18 and 15-19, so keys 4 and 14
            // match no test.
            int nFrom = 0;
            int nTo = 0;

            foreach (DataRow dr in HL.TP1029_AE1.Rows)
            {
                // nFrom and nTo are reset for each row because the later tests overwrite them.
                if (which == 0)
                {
                    nFrom = 0;
                    nTo = 3;
                }
                else
                {
                    nFrom = 10;
                    nTo = 13;
                }

                TaxQCDataRep.CUZ row = 
                    (TaxQCDataRep.CUZ)dr;

                // In the first test, a row counts when SZ() and EZ() are false and both A and M
                // are non-empty.
                if (row.K >= nFrom && row.K <= nTo)
                {
                    if (row.SZ () == false)
                    {
                        if (row.A.Length > 0 && row.EZ () == false)
                        {
                            if (row.M.Length > 0)
                            {
                                return true;
                            }
                        }
                    }
                }

                if (which == 0)
                {
                    nFrom = 5;
                    nTo = 8;
                }
                else
                {
                    nFrom = 15;
                    nTo = 18;
                }

                // The second test looks for a positive P or C in keys 5-8 or 15-18; the third
                // widens the range to 9 or 19 and checks QZ or LZ.
                if (row.K >= nFrom && row.K <= nTo)
                {
                    if (row.P > 0 || row.C > 0)
                    {
                        return true;
                    }
                }

                if (which == 0)
                {
                    nFrom = 5;
                    nTo = 9;
                }
                else
                {
                    nFrom = 15;
                    nTo = 19;
                }

                if (row.K >= nFrom && row.K <= nTo)
                {
                    if (row.QZ > 0 || row.LZ > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

    }
}
