/*
 * Checks and computes the figures held in the first rows of several HL tables for the partial
 * class ENZ. CZK and AKK only append localized messages to a caller-supplied StringCollection. ZKK
 * rebuilds the first TP_J row: it calls VKK first to cap the B columns, skips everything when HZK
 * holds, and pulls KKK, which also rewrites every TPZ1029MD5 row. ZKK then writes the credit to
 * VN.CQ and intermediate figures to KN. AKK, SZK and MKK read VN values, so their results depend
 * on whether ZKK has already run.
 */
using System;

namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// Reads the first TP_H and TP_SD rows and only adds messages; it computes nothing and
        /// returns nothing.
        /// </summary>
        private void CZK(System.Collections.Specialized.StringCollection errors)
        {
            ZenleRex.TaxEngine.TaxQCDataRep.AUZ sectionH = (ZenleRex.TaxEngine.TaxQCDataRep.AUZ)HL.TP_H.Rows[0];
            ZenleRex.TaxEngine.TaxQCDataRep.WUZ sectionSD = (ZenleRex.TaxEngine.TaxQCDataRep.WUZ)HL.TP_SD.Rows[0];

			if (EGZ(sectionH.RM) || EGZ(sectionH.SL))
            {
                if (!WLZ(sectionH, "15820"))
                {
                    if (!WLZ(sectionH, "29899"))
                    {
                        if (!WLZ(sectionH, "29908"))
                        {
                            if (!WLZ(sectionH, "29917"))
                            {
                                errors.Add(BZM.L(NZM.AnnexeH_Line2));
                            }
                        }
                    }
                }
            }

            // Each of the four fields is tested for the "2" prefix only when its paired method
            // returns false. Any one match is enough to reach the inner check.
            if ((!sectionH.CB() && sectionH.IZ.StartsWith("2")) ||
                (!sectionH.RB() && sectionH.OZ.StartsWith("2")) ||
                (!sectionH.AW() && sectionH.CZ.StartsWith("2")) ||
                (!sectionH.XW() && sectionH.HZ.StartsWith("2")))
            {
                // The message is added unless QLZ is set and DGZ() is at least 70. For example,
                // DGZ() of 69 still adds it when QLZ is true.
                if (!QLZ || DGZ() < 70)
                {
                    errors.Add(BZM.L(NZM.H00H84));
                }
            }

            if (!sectionSD.RZ())
            {
                // The two checks below are independent, so both messages can be added, each
                // carrying its own code.
                if (sectionSD.L.StartsWith("2"))
                {
                    if (EGZ(sectionH.RM))
                    {
                        errors.Add(BZM.N(NZM.H00H_D12, "29926"));
                    }
                    if (EGZ(sectionH.SL))
                    {
                        errors.Add(BZM.N(NZM.H00H_D12, "29933"));
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether EGZ holds for VN.CQ. As a side effect, when it holds and OX() is false,
        /// it removes the spaces from W and splits the result into D and T. For example, a
        /// 40-character result gives D characters 0–14 and T characters 15–29, and the rest is
        /// dropped. A 20-character result gives D 15 characters and T 5. Ten characters all go to
        /// D, and T keeps its old value.
        /// </summary>
        public bool SZK
        {
            get
            {
                ZenleRex.TaxEngine.TaxQCDataRep.MUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.MUZ)HL.TP_J.Rows[0];

                bool hasCredit = EGZ(VN.CQ);

                if (hasCredit)
                {
                    if (!row.OX())
                    {
                        if (row.W.Length > 0)
                        {
                            string temp = row.W.Replace(" ", "");

                            if (temp.Length <= 15)
                            {
                                row.D = temp;
                            }
                            else
                            {
                                row.D = temp.Substring(0, 15);
                                if (temp.Length > 30)
                                {
                                    row.T = temp.Substring(15, 15);
                                }
                                else
                                {
		                            row.T = temp.Substring(15);
                                }
                            }
                        }
                    }
                }
                return hasCredit;
            }
        }
      
        /// <summary>
        /// True only when DX() is false and N starts with "2". ZKK uses this to force the credit to
        /// zero.
        /// </summary>
        public bool HZK
        {
            get
            {
                ZenleRex.TaxEngine.TaxQCDataRep.MUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.MUZ)HL.TP_J.Rows[0];
                if (!row.DX())
                {
                    return row.N.StartsWith("2");
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true at once when TO() is true or AQZ(DF, 0) holds. Otherwise it is true only
        /// when K, A and M each start with "2" and none of their paired methods AX, UX and XX
        /// returns true.
        /// </summary>
        public bool EZK
        {
            get
            {
                ZenleRex.TaxEngine.TaxQCDataRep.MUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.MUZ)HL.TP_J.Rows[0];

                if (!row.TO() && !AQZ(row.DF, 0))
                {
                    if (!row.AX())
                    {
                        if (row.K.StartsWith("2"))
                        {
                            if (!row.UX())
                            {
                                if (row.A.StartsWith("2"))
                                {
                                    if (!row.XX())
                                    {
                                        return row.M.StartsWith("2");
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }
       
        // Проверка доп. экономии
        public bool RZK(int V)
        {
            // An index at or past the row count returns false instead of throwing. R is written by
            // KKK, so the answer reflects the last time KKK was read.
            if (HL.TPZ1029MD5.Rows.Count <= V)
            {
                return false;
            }
            ZenleRex.TaxEngine.TaxQCDataRep.LXZ row = (ZenleRex.TaxEngine.TaxQCDataRep.LXZ)HL.TPZ1029MD5.Rows[V];

            return EGZ(row.R);
        }

        // Значение в колонке B не более 0.8 от значения в колонке A
        private void VKK(ZenleRex.TaxEngine.TaxQCDataRep.MUZ row)
        {
			// Each prefix plus "A" or "B" names a TP_J column. For example, "3807A" is the base
			// and "3807B" is the value capped against it.
			string[] prefixes = {"3807", "3812", "3817", "3822", "3877", "3882", "3887",
				"3892", "3897", "3902", "3997", "4002"};
            for (int l = 0; l < 12; l++)
            {
                double baseValue = CGZ(HL.TP_J, prefixes[l] + "A");
                // For example, A = 1000 and B = 900 exceeds 800, so B is replaced by FLZ(1000,
                // 0.8). Values of 800 or less are left unchanged.
                if (CGZ(HL.TP_J, prefixes[l] + "B") > baseValue * 0.8)
                {
                    MLZ(HL.TP_J, prefixes[l] + "B", FLZ(baseValue, 0.8));
                }
            }
        }

        // Расчет скидки по уплате обязательных пенсионных взносов
        private void ZKK() 
        {
            // Fills the first TP_J row, stores the result in VN.CQ and copies intermediate figures
            // into KN. The order of the steps matters because later totals read values written
            // earlier in the method.
            ZenleRex.TaxEngine.TaxQCDataRep.MUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.MUZ)HL.TP_J.Rows[0];
            double limitRate;

			// VKK caps the B columns before any of the sums below run.
			VKK(row);

            // When HZK holds, the credit is zeroed and none of the row fields below are
            // recalculated, so they keep whatever values they had before.
            if (HZK)
            {
                VN.CQ = 0.0;
                return;
            }

            // The first matching branch wins: MD when QLZ is false and code "15820" matches.
            // Otherwise, UD applies when WGZ() and DGZ() are both at least 70, raised to FD when
            // either listed code matches. In every other case AD is kept.
            limitRate = AD;
            if (!QLZ && WLZ(row, "15820"))
            {
                limitRate = MD;
            }
            else if (WGZ() >= 70 && DGZ() >= 70)
            {
                limitRate = UD;

                if ((WLZ(row, "15820")) || (WLZ(row, "29899")))
                {
                    limitRate = FD;
                }
            }

            // matchingQuarters counts later period totals that AQZ-match the first one (PM).
            // baseTurnover holds the first non-matching total for which RGZ holds, and
            // growingQuarters counts it plus each later total that AQZ-matches it.
            int matchingQuarters = 0;
            double baseTurnover = 0;
            int growingQuarters = 0;
            bool noBaseYet = true;

            // YU above PD is lowered to PD, and values between 1 and OD are raised to OD. Values
            // of 1 or less stay as they are.
            if (row.YU > PD)
            {
                row.YU = PD;
            }
            else if (row.YU > 1.0d)
            {
                if (row.YU < OD)
                {
                    row.YU = OD;
                }
            }

            // SU is clamped against the same PD and OD limits.
            if (row.SU > PD)
            {
                row.SU = PD;
            }
            if (row.SU > 1.0d)
            {
                if (row.SU < OD)
                {
                    row.SU = OD;
                }
            }

            // Six group totals, each summing twelve fields. The twelve period totals below cut
            // across them: period n takes the n-th field of every group.
            row.FU = row.YZ + row.OZ + row.PZ + row.CZ + row.SZ + row.HZ + row.EZ + row.RZ + row.VK + row.ZK + row.KK + row.AK;
            row.XU = row.MK + row.UK + row.FK + row.XK + row.GK + row.QK + row.NK + row.JK + row.BK + row.WK + row.DK + row.TK;
            row.GU = row.IK + row.YK + row.PK + row.CK + row.HK + row.EK + row.RK + row.VA + row.ZA + row.KA + row.AA + row.FA;
            row.LU = row.XA + row.GA + row.QA + row.NA + row.JA + row.BA + row.WA + row.DA + row.TA + row.IA + row.YA + row.OA;
            row.BU = row.PA + row.CA + row.HA + row.EA + row.RA + row.VM + row.ZM + row.KM + row.AM + row.UM + row.FM + row.XM;
            row.WU = row.GM + row.QM + row.LM + row.NM + row.JM + row.BM + row.WM + row.DM + row.TM + row.IM + row.YM + row.OM;

            // PM takes the first field of each group (YZ, MK, IK, XA, PA, GM). When GQZ holds
            // against UZ × limitRate, PM is replaced by that cap. Each later period uses its own
            // column as the base, from FZ through IZ.
            row.PM = row.YZ + row.MK + row.IK + row.XA + row.PA + row.GM;
            if (GQZ(row.PM, (row.UZ * limitRate)))
            {
                row.PM = (row.UZ * limitRate);
            }
            // When RGZ fails for PM, no later period can count as matching, and matchingQuarters
            // stays 0.
            bool firstPeriodEmpty = (!RGZ(row.PM));
            if (!firstPeriodEmpty)
            {
                matchingQuarters = 1;
            }

            row.CM = row.OZ + row.UK + row.YK + +row.GA + row.CA + row.QM;
            if (GQZ(row.CM, (row.FZ * limitRate)))
            {
                row.CM = (row.FZ * limitRate);
            }
            // This branch has no noBaseYet test because nothing before the second period can have
            // set a base.
            if (!firstPeriodEmpty && AQZ(row.PM, row.CM))
            {
                matchingQuarters++;
            }
            else if (RGZ(row.CM))
            {
                baseTurnover = row.CM;
                noBaseYet = false;
                growingQuarters = 1;
            }

            row.SM = row.PZ + row.FK + row.PK + row.QA + row.HA + row.LM;
            if (GQZ(row.SM, (row.XZ * limitRate)))
            {
                row.SM = (row.XZ * limitRate);
            }
            // Periods 3–12 repeat one pattern: a match with PM counts first, then the first RGZ
            // total becomes the base and resets growingQuarters to 1, then matches with the base
            // count while EGZ holds for it. For example, with PM failing RGZ and CM = SM = 500, CM
            // becomes the base. SM then adds 1 if AQZ(500, 500) and EGZ(500) hold.
            if (!firstPeriodEmpty && AQZ(row.PM, row.SM))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.SM))
            {
                baseTurnover = row.SM;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.SM))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.HM = row.CZ + row.XK + row.CK + row.NA + row.EA + row.NM;
            if (GQZ(row.HM, (row.GZ * limitRate)))
            {
                row.HM = (row.GZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.HM))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.HM))
            {
                baseTurnover = row.HM;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.HM))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.EM = row.SZ + row.GK + row.HK + row.JA + row.RA + row.JM;
            if (GQZ(row.EM, (row.QZ * limitRate)))
            {
                row.EM = (row.QZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.EM))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.EM))
            {
                baseTurnover = row.EM;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.EM))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.RM = row.HZ + row.QK + row.EK + row.BA + row.VM + row.BM;
            if (GQZ(row.RM, (row.LZ * limitRate)))
            {
                row.RM = (row.LZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.RM))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.RM))
            {
                baseTurnover = row.RM;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.RM))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.VU = row.EZ + row.NK + row.RK + row.WA + row.ZM + row.WM;
            if (GQZ(row.VU, (row.JZ * limitRate)))
            {
                row.VU = (row.JZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.VU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.VU))
            {
                baseTurnover = row.VU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.VU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.ZU = row.RZ + row.JK + row.VA + row.DA + row.KM + row.DM;
            if (GQZ(row.ZU, (row.BZ * limitRate)))
            {
                row.ZU = (row.BZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.ZU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.ZU))
            {
                baseTurnover = row.ZU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.ZU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.KU = row.VK + row.BK + row.ZA + row.TA + row.AM + row.TM;
            if (GQZ(row.KU, (row.WZ * limitRate)))
            {
                row.KU = (row.WZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.KU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.KU))
            {
                baseTurnover = row.KU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.KU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.AU = row.ZK + row.WK + row.KA + row.IA + row.UM + row.IM;
            if (GQZ(row.AU, (row.DZ * limitRate)))
            {
                row.AU = (row.DZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.AU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.AU))
            {
                baseTurnover = row.AU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.AU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.MU = row.KK + row.DK + row.AA + row.YA + row.FM + row.YM;
            if (GQZ(row.MU, (row.TZ * limitRate)))
            {
                row.MU = (row.TZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.MU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.MU))
            {
                baseTurnover = row.MU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.MU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            row.UU = row.AK + row.TK + row.FA + row.OA + row.XM + row.OM;
            if (GQZ(row.UU, (row.IZ * limitRate)))
            {
                row.UU = (row.IZ * limitRate);
            }
            if (!firstPeriodEmpty && AQZ(row.PM, row.UU))
            {
                matchingQuarters++;
            }
            else if (noBaseYet && RGZ(row.UU))
            {
                baseTurnover = row.UU;
                noBaseYet = false;
                growingQuarters = 1;
            }
            else if (AQZ(baseTurnover, row.UU))
            {
                if (EGZ(baseTurnover)) growingQuarters++;
            }

            // The three trackers are only stored in KN here; this method never reads them back.
            KN.JQ = baseTurnover;
            KN.QQ = matchingQuarters;
            KN.IQ = growingQuarters;

            // DU sums the capped period totals, so it is lower than the sum of the group totals
            // whenever any cap was applied.
            row.DU = (row.PM + row.CM + row.SM + row.HM + row.EM + row.RM + row.VU + row.ZU + row.KU + row.AU + row.MU + row.UU);

            // TU is kept only when WEZ is set and DGZ() is at least 70. Q is kept only when WEZ is
            // set.
            if (!WEZ || DGZ() < 70)
            {
                row.TU = 0;
            }
            if (!WEZ)
            {
                row.Q = "";
            }

            row.IU = row.DU + row.TU;
            // Each of YU and SU is scaled by XD and then by its own count, PU or EU; AKK flags a
            // PU + EU above 12.
            row.OU = row.YU * XD;

            row.CU = row.OU * row.PU;
            row.HU = row.SU * XD;

            row.RU = (row.HU * row.EU);

            row.VF = row.CU + row.RU;

            // Reading KKK also recalculates E, R, U and B on every TPZ1029MD5 row, so this line
            // refreshes that table.
            row.ZF = KKK;

            row.WF = row.KF + row.AF + row.MF + row.UF;

            row.DF = row.IU + row.VF + row.ZF + row.WF;

            // TF and IF take VN values only when ZQZ holds for MZ, and IF additionally needs WEZ;
            // otherwise each is 0.
            if (ZQZ(row.MZ))
            {
                row.TF = VN.KU;
            }
            else
            {
                row.TF = 0;
            }

            if (WEZ && ZQZ(row.MZ))
            {
                row.IF = VN.GZ;
            }
            else
            {
                row.IF = 0;
            }

            row.YF = row.TF + row.IF;

            row.CF = row.DF;

            row.SF = FLZ(row.CF, QD);

            // A YF of GD or less sets the thirteen KN fields and HF to zero in one chained
            // assignment. Only the branch that runs writes meaningful KN values; the other
            // branch's fields are zeroed.
            if (row.YF <= GD)
            {
                KN.BG = (KN.RG = KN.EG = KN.HG = KN.SG = KN.CG = KN.PG = KN.OG = KN.YG = KN.IG = KN.TG = KN.DG = KN.WG = row.HF = 0);
            }
            else if (WLZ(row, "15820") || WLZ(row, "29899"))
            {
                KN.RG = (KN.EG = KN.HG = KN.SG = KN.CG = KN.PG = KN.OG = 0);
                KN.BG = row.DF;
                // HF is the smaller of two results: GLZ of DF with 0.01, and GLZ with 0.03 of
                // ULZ(YF, GD).
                KN.WG = GLZ(KN.BG, 0.01);
                KN.DG = row.YF;
                KN.TG = ULZ(KN.DG, GD);
                KN.IG = GLZ(KN.TG, 0.03);
                KN.YG = KN.IG;
                if (KN.YG > KN.WG) KN.YG = KN.WG;
                row.HF = KN.YG;
            }
            else
            {
                KN.RG = (KN.YG = KN.IG = KN.TG = KN.DG = KN.WG = KN.BG = 0);
                // OG is YF capped at 100000 and run through ULZ against GD and GLZ with 0.03. The
                // full YF is run through ULZ against 100000 and GLZ with 0.07. The two results are
                // added to give HF.
                double limit = 100000;
                KN.OG = row.YF;
                if (KN.OG > limit) KN.OG = limit;
                KN.PG = ULZ(KN.OG, GD);
                KN.CG = GLZ(KN.PG, 0.03);
                KN.SG = row.YF;
                KN.HG = ULZ(KN.SG, limit);
                KN.EG = GLZ(KN.HG, 0.07);
                KN.RG = KN.CG + KN.EG;
                row.HF = KN.RG;
            }

            // The result of ULZ on SF and HF is capped at TD and becomes the credit, unless the
            // fixed amount below replaces it.
            row.VX = ULZ(row.SF, row.HF);
            if (row.VX > TD)
            {
                row.VX = TD;
            }
            VN.CQ = row.VX;

            // When EGZ holds for the fixed amount and ZQZ for VX, and K, A and M each equal
            // YNM.K(619) with their paired methods false, VN.CQ is set to the fixed amount instead
            // of VX.
            double fixedAmount = RQZ(HL.RL19, "0.3");
            if (EGZ(fixedAmount))
            {
                if (ZQZ(row.VX) && !row.AX())
                {
                    if (row.K.Equals(YNM.K(619)))
                    {
                        if (!row.UX())
                        {
                            if (row.A.Equals(YNM.K(619)))
                            {
                                if (!row.XX())
                                {
                                    if (row.M.Equals(YNM.K(619)))
                                    {
                                        VN.CQ = fixedAmount;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Размер доп. экономии
        private double KKK
        {
            // Sums R over every TPZ1029MD5 row, rewriting E, R and, for some rows, U and B as it
            // goes. Each read of this property therefore changes the table.
            get
            {
                double total = 0;
                for (int l = 0; l < HL.TPZ1029MD5.Rows.Count; l++)
                {
                    ZenleRex.TaxEngine.TaxQCDataRep.LXZ payer = (ZenleRex.TaxEngine.TaxQCDataRep.LXZ)HL.TPZ1029MD5.Rows[l];
    
                    // Расчет процента доп экономии - Уменьшить до 2го знака после запятой без округления
                    if (payer.S > 0.001)
                    {
                        payer.E = (payer.C / payer.S) * 100;
                    }
                    else
                    {
                        payer.E = 0;
                    }
                    // The int cast truncates toward zero. For example, 12.3456 becomes 12.34, and
                    // -12.345 becomes -12.34.
                    payer.E = (int)(payer.E * 100) / 100.0;

                    // Расчет доп экономии по плательщику
                    payer.R = FLZ(payer.P, payer.E / 100);
                    // R is added for every row, including rows for which EGZ fails.
                    total += payer.R;
                    // Only rows where EGZ holds for R have U and B rebuilt; other rows keep their
                    // previous text. U joins Q, L and N with single spaces, skipping empty or
                    // guarded parts. A trailing space can remain: a Q of "X" with empty L and N
                    // gives "X ".
                    if (EGZ(payer.R))
                    {
                        payer.U = "";
                        string text = "";
                        if (!payer.JZ())
                        {
                            if (payer.Q.Length > 0)
                            {
                                text = payer.Q + " ";
                            }
                        }
                        if (!payer.WZ())
                        {
                            if (payer.L.Length > 0)
                            {
                                text = text + payer.L + " ";
                            }
                        }
                        if (!payer.TZ())
                        {
                            if (payer.N.Length > 0)
                            {
                                text += payer.N;
                            }
                        }
                        payer.U = text;
                        text = "";
                        if (!payer.PZ())
                        {
                            if (payer.W.Length > 0)
                            {
                                text = payer.W + " ";
                            }
                        }
                        if (!payer.SZ())
                        {
                            if (payer.D.Length > 0)
                            {
                                text += payer.D;
                            }
                        }
                        payer.B = text;
                    }
                }
                return total;
            }
        }


        /// <summary>
        /// Adds messages for the first TP_J row and its column grid. It reads VN.CQ as last
        /// written, for example by ZKK.
        /// </summary>
        private void AKK(System.Collections.Specialized.StringCollection errors)
        {
            ZenleRex.TaxEngine.TaxQCDataRep.MUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.MUZ)HL.TP_J.Rows[0];
            // Guarded values become empty strings, so the StartsWith checks below see no prefix
            // for them.
            string firstCode = (row.QX() ? "" : row.U);
            string secondCode = (row.NX() ? "" : row.Q);

            if (VN.CQ > 1)
            {
                if (WGZ() < 70)
                {
                    errors.Add(BZM.L(NZM.ScheduleJAndLess70));
                }
            }

            if (EGZ(row.MZ) && EGZ(row.ZF))
            {
                errors.Add(BZM.L(NZM.ScheduleJLine2TPZ1029));
            }
            else if (EGZ(row.MZ) && (!row.KG() && row.P.Length > 0 || !row.BX() && WLZ(row.L) || !row.IX() && row.B.Length > 0 || !row.OX() && row.W.Length > 0 ||
                    !row.RX() && row.O.Length > 0 || !row.RX() && row.O.Length > 0 || !row.MG() && row.C.Length > 0 || EGZ(row.DU) || EGZ(row.VF) ||
                    EGZ(row.DF) || EGZ(row.VX)))
            {
                errors.Add(BZM.L( NZM.ScheduleJLine2Error));
            }

            if (!row.XX() && row.M.StartsWith("2") && !row.BX() && row.L.StartsWith("2"))
            {
                errors.Add(BZM.L( NZM.Box6Error));
            }

            // For example, PU 7 and EU 6 give 13, which adds the message; exactly 12 passes.
            if (row.PU + row.EU > 12)
            {
                errors.Add(BZM.L( NZM.SchedJLine32Error));
            }

            // The bounds are inclusive: a value equal to a min or max passes.
            double minB = 150;
            double maxB = 375;
            double minD = 50;
            double maxD = 125;
            double minE = 50;
            double maxE = 125;
            double minF = 100;
            double maxF = 800;
            double minG = 100;
            double maxG = 250;
            double minH = 100;
            double maxH = 600;

            // 0.2 when both codes start with "2", otherwise 0.1. This rate only widens the H
            // limit.
            double extraRate = (firstCode.StartsWith("2") && secondCode.StartsWith("2") ? 0.2 : 0.1);
            // When useAltCodes is set, messages show the matching entry of displayCodes instead of
            // the column prefix.
            bool useAltCodes = (PQM.WZ == XQM.Z);
            string[] columnPrefixes = {"3807", "3812", "3817", "3822", "3877", "3882", "3887",
		        "3892", "3897", "3902", "3997", "4002"};
            string[] displayCodes = {"3833", "3848", "5187", "3869", "3884", "3909", "3924",
                "5911", "3953", "3982", "3995", "4010"};
            string[] limitColumns = {"4336", "3829", "5184", "5171", "4004", "4083", "4030",
		        "4096", "4135", YNM.K(4147), "3768", "3874"};

            for (int l = 0; l < 12; l++)
            {
                double baseValue = CGZ(HL.TP_J, columnPrefixes[l] + "A");
                // maxH is never reset, so the H limit for period l includes the base values of
                // periods 0 through l. For example, with rate 0.1 and bases 1000 then 500, the
                // limits are 700 and then 750.
                maxH += baseValue * extraRate;
                string displayCode = (useAltCodes ? displayCodes[l] : columnPrefixes[l]);

                double value = CGZ(HL.TP_J, columnPrefixes[l] + "B");
                // Each letter is range-checked only when EGZ holds for both the base and the
                // value. A failure adds TPJ_ERR1 with the display code and the letter.
                if (EGZ(baseValue) && EGZ(value))
                {
                    if (value < minB || value > maxB)
                    {
                        errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "B"));
                    }
                }

                value = CGZ(HL.TP_J, columnPrefixes[l] + "D");
                if (EGZ(baseValue))
                {
                    if (EGZ(value))
                    {
                        if (value < minD || value > maxD)
                        {
                            errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "D"));
                        }
                    }
                }

                value = CGZ(HL.TP_J, columnPrefixes[l] + "E");
                if (EGZ(baseValue))
                {
                    if (EGZ(value))
                    {
                        if (value < minE || value > maxE)
                        {
                            errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "E"));
                        }
                    }
                }

                value = CGZ(HL.TP_J, columnPrefixes[l] + "F");
                if (EGZ(baseValue))
                {
                    if (EGZ(value))
                    {
                        if (EGZ(value))
                        {
                            if (value < minF || value > maxF)
                            {
                                errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "F"));
                            }
                        }
                    }
                }

                value = CGZ(HL.TP_J, columnPrefixes[l] + "G");
                if (EGZ(baseValue) && EGZ(value))
                {
                    if (value < minG || value > maxG)
                    {
                        errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "G"));
                    }
                }

                value = CGZ(HL.TP_J, columnPrefixes[l] + "H");
                if (EGZ(baseValue) && EGZ(value))
                {
                    if (value < minH || value > maxH)
                    {
                        errors.Add(BZM.B(NZM.TPJ_ERR1, displayCode, "H"));
                    }
                }

                // The limit column is compared with 0.8 × base even when the base is empty. The
                // message number 10 + l runs from 10 to 21.
                if (CGZ(HL.TP_J, limitColumns[l]) > baseValue * 0.8)
                {
                    errors.Add(BZM.N(NZM.TPJ_ERR2, System.Convert.ToString(10 + l)));
                }
            }
        }

        /// <summary>
        /// True when EGZ holds for QN.BU, or when VN.XQ is exactly 0 and ZQZ holds for VN.FQ.
        /// </summary>
        public bool MKK => (EGZ(QN.BU) || (VN.XQ == 0 && ZQZ(VN.FQ)));
    }
}
