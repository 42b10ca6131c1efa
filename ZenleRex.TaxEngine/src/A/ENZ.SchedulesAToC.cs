/*
 * Computes several schedules of a tax return from the shared row sets HL (own return) and EL
 * (spouse return) and writes the results into the records VN, XN and GN and the annex row read
 * from HL.TP_C. OVK totals three lists of people from TP_A into one summary row. CVK fills XN in
 * stages and copies its key results into VN.PF and VN.KX, which PVK later reads. VZK sorts
 * dependants into groups, turns the counts into annex C amounts using EVK's percentage, and sets
 * annexC.BZ and JZ; RVK reads these, and ZZK validates only when RVK is true. MZK, UZK and FZK
 * prepare the annex E table and the GN amounts.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// Edits the TP_A_A, TP_A_B and TP_A_C rows in place. A row is excluded when either of its
        /// flags is set, A or M is empty, or its age fails the list's test. Excluded rows have
        /// their computed columns zeroed. Included rows add to the summary totals M, U and Q.
        /// </summary>
        private void OVK()
        {
            // The summary row is picked by the field C, so HL.TP_A must have a row at that index.
            TaxQCDataRep.UMZ summary = (TaxQCDataRep.UMZ)HL.TP_A.Rows[C];
            summary.M = 0.0;
            // DB is rebuilt in the adult loop and read in the student loop, so the adult loop must
            // run before the student loop.
            DB = 0;
            foreach (TaxQCDataRep.FMZ child in HL.TP_A_A.Rows)
            {
                // The cap on N is written back to the row, so the capped value stays after this
                // method returns.
                if (child.N > QB)
                {
                    child.N = QB;
                }
                // Age -1 means unknown, and it excludes the child. For example, Q of "20100101"
                // gives a year of 2010 and an age of 12.
                int childAge = -1;
                if (!child.GZ() && child.Q.Length == 8)
                {
                    int birthYear = 0;
                    if (int.TryParse(child.Q.Substring(0, 4), out birthYear))
                    {
                        // Age is the year difference from 2022. Month and day are ignored.
                        childAge = (2022 - birthYear);
                    }
                }
                // Children aged 18 or more are excluded. Zeroing their columns keeps values from
                // an earlier run out of the total.
                if (child.KZ() || string.IsNullOrEmpty(child.A) || child.MZ() || string.IsNullOrEmpty(child.M) || childAge == -1 || childAge >= 18)
                {
                    child.D = 0.0;
                    child.O = 0.0;
                    child.P = 0.0;
                    child.C = 0.0;
                }
                else
                {
                    // Computed in the order D = B + W, then O from D and T, then C from N and O.
                    // Only C is added to summary.M.
                    child.D = (child.B + child.W);
                    child.O = ULZ(child.D, child.T);
                    child.C = ULZ(child.N, child.O);
                    summary.M += child.C;
                }
            }
            summary.U = 0.0;
            foreach (TaxQCDataRep.XMZ adult in HL.TP_A_B.Rows)
            {
                int adultAge = -1;
                if (!adult.VZ() && adult.Q.Length == 8)
                {
                    int birthYear = 0;
                    if (int.TryParse(adult.Q.Substring(0, 4), out birthYear))
                    {
                        adultAge = (2022 - birthYear);
                    }
                }
                // Adults need the opposite of the child filter: both flags clear, A and M
                // non-empty, and an age of 18 or more.
                if (!adult.O() && !string.IsNullOrEmpty(adult.A) && !adult.C() && !string.IsNullOrEmpty(adult.M) && adultAge != -1 && adultAge >= 18)
                {
                    summary.U += adult.N;
                    // DB counts only the qualifying adults whose N passes EGZ.
                    if (EGZ(adult.N))
                    {
                        DB++;
                    }
                }
            }
            summary.Q = 0.0;
            foreach (TaxQCDataRep.GMZ student in HL.TP_A_C.Rows)
            {
                // T is set on every student row, including rows the filter below then zeroes.
                student.T = FLZ(BB, XDZ);
                int studentAge = -1;
                if (!student.HZ() && student.W.Length == 8)
                {
                    int birthYear = 0;
                    if (int.TryParse(student.W.Substring(0, 4), out birthYear))
                    {
                        studentAge = (2022 - birthYear);
                    }
                }
                // Students must be 18 or older, unlike children, who must be under 18.
                if (student.GZ() || string.IsNullOrEmpty(student.A) || student.LZ() || string.IsNullOrEmpty(student.M) || studentAge == -1 || studentAge < 18)
                {
                    student.P = 0.0;
                    student.E = 0.0;
                    student.VZ = 0.0;
                    student.KZ = 0.0;
                    student.AZ = 0.0;
                }
                else
                {
                    // When DB is nonzero, a student whose A and M both equal those of a qualifying
                    // adult is zeroed and skipped. This inner match checks the adult's flags and A
                    // and M, but not the adult's age or N.
                    if (DB != 0)
                    {
                        bool alreadyClaimed = false;
                        foreach (TaxQCDataRep.XMZ adult in HL.TP_A_B.Rows)
                        {
                            if (!adult.O() && !string.IsNullOrEmpty(adult.A) && !adult.C() && !string.IsNullOrEmpty(adult.M) && student.A.Equals(adult.A) && student.M.Equals(adult.M))
                            {
                                student.P = 0.0;
                                student.E = 0.0;
                                student.VZ = 0.0;
                                student.KZ = 0.0;
                                student.AZ = 0.0;
                                alreadyClaimed = true;
                                break;
                            }
                        }
                        if (alreadyClaimed)
                        {
                            // continue skips the O calculation and the addition to summary.Q.
                            continue;
                        }
                    }
                    // O stays 0 unless the student is exactly 18 and characters 4–5 of W parse.
                    // For example, W of "20040900" gives O = 9 * WB.
                    student.O = 0.0;
                    if (studentAge == 18)
                    {
                        int birthMonth = 0;
                        if (int.TryParse(student.W.Substring(4, 2), out birthMonth))
                        {
                            student.O = birthMonth * WB;
                        }
                    }
                    // AZ is computed from P and VZ, which are computed from T, O, C, S and R. Only
                    // AZ is added to summary.Q.
                    student.P = ULZ(student.T, student.O);
                    student.E = (student.C + student.S);
                    student.VZ = ULZ(student.E, student.R);
                    student.AZ = ULZ(student.P, student.VZ);
                    summary.Q += student.AZ;
                }
            }
            // VN.CF holds the total of the three lists.
            VN.CF = (summary.M + summary.U + summary.Q);
            VN.PX = 0.0;
            // VN.PX sums N over TP_A_D rows that pass the flag and A/M tests. No age test applies
            // to these rows.
            foreach (TaxQCDataRep.QMZ other in HL.TP_A_D.Rows)
            {
                if (!other.O() && !string.IsNullOrEmpty(other.A) && !other.C() && !string.IsNullOrEmpty(other.M))
                {
                    VN.PX += other.N;
                }
            }
        }

        /// <summary>
        /// True when any one of seven amounts passes EGZ. VN.PF and VN.KX are written by CVK, so
        /// this reflects the last CVK run.
        /// </summary>
        public bool PVK
        {
            get
            {
                if (!EGZ(XN.MZ) && !EGZ(XN.BZ) && !EGZ(XN.VZ) && !EGZ(XN.C) && !EGZ(XN.MK) && !EGZ(VN.PF))
                {
                    return EGZ(VN.KX);
                }
                return true;
            }
        }

        /// <summary>
        /// Fills XN in this order: base amounts, per-person amounts, the own and spouse
        /// shared-amount blocks, and the total that becomes XN.FZ and VN.PF. It then computes BZ
        /// and IZ (which set VN.KX), a block gated on HVK, and a block for age 70 and over. Later
        /// steps read fields set by earlier ones, so the order matters.
        /// </summary>
        private void CVK()
        {
            XN.K = VN.KU;
            XN.A = ULZ(VN.GZ, UZ.CA);
            XN.M = (XN.K + XN.A);
            // U adds VN.KU, VN.C and VN.GZ. L is then derived from U and TB.
            XN.U = (VN.KU + VN.C + VN.GZ);
            XN.Q = TB;
            XN.L = ULZ(XN.U, XN.Q);
            // When RL is set and CX and SX match given keys, this calls into P.XA. That is a side
            // effect outside XN.
            if (RL && CX.Equals(YNM.K(21542)) && SX.Equals(YNM.K(4108)))
            {
                P.XA.XU(YNM.K(21542));
            }
            bool hasSpouse = WEZ;
            XN.D = 0.0;
            // XN.N becomes IB only when all three nested tests pass. Every other path sets it to
            // 0. D stays 0 unless the extra flag is present and there is no spouse.
            if (WLZ(XN, YNM.K(28644)))
            {
                if (!hasSpouse || WLZ(XN, YNM.K(28655)))
                {
                    if (VN.PN() || (VN.B.Equals("") && (QN.ZX() || QN.VZ.Equals(""))))
                    {
                        XN.N = IB;
                        if (WLZ(XN, YNM.K(28666)) && !hasSpouse)
                        {
                            XN.D = ULZ(YB, OB * XN.T);
                        }
                    }
                    else
                    {
                        XN.N = 0.0;
                    }
                }
                else
                {
                    XN.N = 0.0;
                }
            }
            else
            {
                XN.N = 0.0;
            }
            // Separate age tests at 65: WGZ() controls C (set to PB), and a spouse's DGZ()
            // controls S (set to CB).
            if (WGZ() >= 65)
            {
                XN.C = PB;
            }
            else
            {
                XN.C = 0.0;
            }
            if (WEZ && DGZ() >= 65)
            {
                XN.S = CB;
            }
            else
            {
                XN.S = 0.0;
            }
            // This zero for a filer without a spouse can still be replaced by TWZ at the OF step
            // further down.
            if (!WEZ)
            {
                XN.MZ = 0.0;
            }
            // The own shared-amount block runs only when VN.QK or VN.NK passes EGZ. The tables
            // read here must each have a row 0.
            if (EGZ(VN.QK) || EGZ(VN.NK))
            {
                TaxQCDataRep.OMZ d250 = (TaxQCDataRep.OMZ)HL.TP_D250.Rows[0];
                TaxQCDataRep.HMZ d297 = (TaxQCDataRep.HMZ)HL.TP_D297.Rows[0];
                TaxQCDataRep.NUZ ownQ = (TaxQCDataRep.NUZ)HL.TP_Q.Rows[0];
                double sharedAmount = 0.0;
                bool fromOwnReturn = false;
                // The ratio stays 0 unless O passes EGZ. For example, Q 1000, O 1 and T 2 give a
                // shared amount of 500.
                if (EGZ(ownQ.Q))
                {
                    double ratio = 0.0;
                    if (EGZ(ownQ.O))
                    {
                        ratio = (ownQ.O / ownQ.T);
                    }
                    sharedAmount = (ownQ.Q * ratio);
                    fromOwnReturn = true;
                }
                // With RL set, a spouse Q that passes EGZ replaces the own value and clears
                // fromOwnReturn, so the spouse's figure wins when both qualify.
                if (RL)
                {
                    TaxQCDataRep.NUZ spouseQ = (TaxQCDataRep.NUZ)EL.TP_Q.Rows[0];
                    if (EGZ(spouseQ.Q))
                    {
                        double spouseRatio = 0.0;
                        if (EGZ(spouseQ.O))
                        {
                            spouseRatio = (spouseQ.O / spouseQ.T);
                        }
                        sharedAmount = (spouseQ.Q * spouseRatio);
                        fromOwnReturn = false;
                    }
                }
                // The shared amount goes into BK only when it came from the spouse return. It goes
                // into YK in either case.
                XN.BK = ULZ(VN.QK + VN.NK, (!fromOwnReturn) ? sharedAmount : 0.0);
                XN.WK = d250.A;
                XN.IK = (d297.C + d297.S + d297.MZ);
                XN.YK = ULZ(VN.YM, sharedAmount);
                // DK and TK are not set in this branch, so PK uses whatever values XN already
                // holds for them.
                XN.PK = (XN.WK + XN.DK + XN.TK + XN.IK + XN.YK);
                XN.CK = ULZ(XN.BK, XN.PK);
                // HK is derived from CK and HB, then capped at EB.
                XN.HK = GLZ(XN.CK, HB);
                if (GQZ(XN.HK, EB))
                {
                    XN.HK = EB;
                }
            }
            else
            {
                XN.BK = 0.0;
                XN.WK = 0.0;
                XN.DK = 0.0;
                XN.TK = 0.0;
                XN.IK = 0.0;
                XN.YK = 0.0;
                XN.PK = 0.0;
                XN.CK = 0.0;
                XN.HK = 0.0;
            }
            // Mirrors the own block with the roles swapped. Here the spouse's Q overrides the own
            // Q, and fromSpouseReturn keeps the amount out of EK. VA and ZA come from the spouse's
            // TP_B row.
            if (RL)
            {
                if (EGZ(ZN.QK) || EGZ(ZN.NK))
                {
                    TaxQCDataRep.OMZ spouseD250 = (TaxQCDataRep.OMZ)EL.TP_D250.Rows[0];
                    TaxQCDataRep.HMZ spouseD297 = (TaxQCDataRep.HMZ)EL.TP_D297.Rows[0];
                    TaxQCDataRep.NUZ spouseQ = (TaxQCDataRep.NUZ)EL.TP_Q.Rows[0];
                    TaxQCDataRep.LMZ spouseB = (TaxQCDataRep.LMZ)EL.TP_B.Rows[0];
                    TaxQCDataRep.NUZ ownQ = (TaxQCDataRep.NUZ)HL.TP_Q.Rows[0];
                    double spouseSharedAmount = 0.0;
                    bool fromSpouseReturn = false;
                    if (EGZ(ownQ.Q))
                    {
                        double ownRatio = 0.0;
                        if (EGZ(ownQ.O))
                        {
                            ownRatio = (ownQ.O / ownQ.T);
                        }
                        spouseSharedAmount = (ownQ.Q * ownRatio);
                        fromSpouseReturn = false;
                    }
                    if (EGZ(spouseQ.Q))
                    {
                        double spouseRatio = 0.0;
                        if (EGZ(spouseQ.O))
                        {
                            spouseRatio = (spouseQ.O / spouseQ.T);
                        }
                        spouseSharedAmount = (spouseQ.Q * spouseRatio);
                        fromSpouseReturn = true;
                    }
                    XN.EK = ULZ(ZN.QK + ZN.NK, (!fromSpouseReturn) ? spouseSharedAmount : 0.0);
                    XN.RK = spouseD250.A;
                    XN.VA = spouseB.DK;
                    XN.ZA = spouseB.TK;
                    XN.KA = (spouseD297.C + spouseD297.S + spouseD297.MZ);
                    XN.AA = ULZ(ZN.YM, spouseSharedAmount);
                }
                else
                {
                    // FA, XA and GA are zeroed here, but they are recomputed just after these
                    // branches.
                    XN.EK = 0.0;
                    XN.RK = 0.0;
                    XN.VA = 0.0;
                    XN.ZA = 0.0;
                    XN.KA = 0.0;
                    XN.AA = 0.0;
                    XN.FA = 0.0;
                    XN.XA = 0.0;
                    XN.GA = 0.0;
                }
            }
            else if (!WEZ)
            {
                XN.EK = 0.0;
                XN.RK = 0.0;
                XN.VA = 0.0;
                XN.ZA = 0.0;
                XN.KA = 0.0;
                XN.AA = 0.0;
            }
            // Runs on every path. GA is capped at EB the same way HK is.
            XN.FA = (XN.RK + XN.VA + XN.ZA + XN.KA + XN.AA);
            XN.XA = ULZ(XN.EK, XN.FA);
            XN.GA = GLZ(XN.XA, HB);
            if (GQZ(XN.GA, EB))
            {
                XN.GA = EB;
            }
            XN.E = XN.HK;
            XN.R = XN.GA;
            // VZ sums six per-person and shared amounts. KZ comes from L and SB, and AZ from VZ
            // and KZ.
            XN.VZ = (XN.N + XN.D + XN.C + XN.S + XN.E + XN.R);
            XN.KZ = FLZ(XN.L, SB);
            XN.AZ = ULZ(XN.VZ, XN.KZ);
            if (OF && !WLZ(XN, YNM.K(24510)))
            {
                XN.MZ = TWZ(YNM.K(7053), YNM.K(28677));
            }
            XN.FZ = ULZ(XN.AZ, XN.MZ);
            // VN.PF gets FZ, which PVK reads.
            VN.PF = XN.FZ;
            // This runs after AZ and FZ are computed, so clearing KZ changes only the stored
            // XN.KZ.
            if (ZQZ(XN.VZ))
            {
                XN.KZ = 0.0;
            }
            XN.GZ = (RQZ(P.DM.RL1, YNM.K(27877)) + RQZ(HL.RL22, YNM.K(19554)));
            // This value is overwritten when XZ is rebuilt from the capped E amounts.
            XN.XZ = E.IA;
            double firstLimit = ANM.N;
            double secondLimit = ANM.B;
            double thirdLimit = ANM.W;
            bool firstUncapped = WLZ(E, YNM.K(28692));
            bool secondUncapped = WLZ(E, YNM.K(28707));
            // CA and RA are each capped at ANM.N unless their own flag is set. For example, CA
            // 5000 with a limit of 3000 and no flag gives 3000. HA and VM are always capped at
            // ANM.B, and EA and ZM at ANM.W.
            double firstAmount = (E.CA > firstLimit && !firstUncapped) ? firstLimit : E.CA;
            double secondAmount = (E.RA > firstLimit && !secondUncapped) ? firstLimit : E.RA;
            XN.XZ = (firstAmount + secondAmount);
            XN.XZ += ((E.HA > secondLimit) ? secondLimit : E.HA) + ((E.VM > secondLimit) ? secondLimit : E.VM);
            XN.XZ += ((E.EA > thirdLimit) ? thirdLimit : E.EA) + ((E.ZM > thirdLimit) ? thirdLimit : E.ZM);
            XN.XZ += E.JM;
            XN.XZ += (RQZ(P.DM.T4, YNM.K(27849)) + RQZ(P.DM.UserT4A, YNM.K(27862)));
            // BZ is computed from XZ + GZ + QZ + QN.BU and LZ, then E.WM and E.NM are added.
            XN.BZ = ULZ(XN.XZ + XN.GZ + XN.QZ + QN.BU, XN.LZ);
            XN.BZ += E.WM;
            XN.BZ += E.NM;
            // XW holds E.QM's uncapped value across runs. For example, XW 0, QM 800 and BZ 500
            // give XW 800 and QM 500. A later run with BZ 900 raises QM back to 800, which is not
            // above 900, so XW becomes 0 and QM stays 800.
            if (XW > E.QM)
            {
                E.QM = XW;
            }
            if (E.QM > XN.BZ && !P.WM)
            {
                if (XW < E.QM)
                {
                    XW = E.QM;
                }
                E.QM = XN.BZ;
            }
            else
            {
                XW = 0.0;
            }
            // Negative results are floored at 0.
            XN.BZ -= E.QM;
            if (XN.BZ < 0.0)
            {
                XN.BZ = 0.0;
            }
            // When BZ is 0, DZ, TZ, IZ and VN.KX are all cleared together.
            if (XN.BZ > 0.0)
            {
                XN.DZ = XN.M;
                XN.TZ = FLZ(XN.DZ, RB);
                XN.IZ = ULZ(XN.BZ, XN.TZ);
                VN.KX = XN.IZ;
            }
            else
            {
                XN.DZ = XN.TZ = XN.IZ = VN.KX = 0.0;
            }
            XN.WZ = XN.BZ;
            XN.VK = MW;
            XN.ZK = 0.0;
            // All five conditions must hold, including HVK above ZW and age 18 or over. Otherwise
            // the whole OZ…MK chain is zeroed.
            if (!WLZ(XN, YNM.K(28724)) && XN.M <= VW && WGZ() >= 18 && HVK > ZW && DEZ)
            {
                TaxQCDataRep.OMZ d250 = (TaxQCDataRep.OMZ)HL.TP_D250.Rows[0];
                XN.OZ = XN.IZ;
                XN.CZ = d250.Q;
                // EZ is derived from OZ + CZ and KW, then capped at AW. MK then comes from EZ and
                // from M reduced by VK and scaled by UW.
                XN.HZ = (XN.OZ + XN.CZ);
                XN.EZ = FLZ(XN.HZ, KW);
                if (GQZ(XN.EZ, AW))
                {
                    XN.EZ = AW;
                }
                if (XN.EZ > 0.0)
                {
                    XN.RZ = XN.M;
                    XN.KK = ULZ(XN.RZ, XN.VK);
                    XN.AK = FLZ(XN.KK, UW);
                    XN.MK = ULZ(XN.EZ, XN.AK);
                }
                else
                {
                    XN.RZ = XN.KK = XN.AK = XN.MK = 0.0;
                }
            }
            else
            {
                XN.OZ = 0.0;
                XN.CZ = 0.0;
                XN.HZ = 0.0;
                XN.EZ = 0.0;
                XN.RZ = 0.0;
                XN.KK = 0.0;
                XN.AK = 0.0;
                XN.MK = 0.0;
            }
            // ZK takes VK only if KK came out positive, and KK is 0 on the zeroed path.
            if (XN.KK > 0.0)
            {
                XN.ZK = XN.VK;
            }
            XN.PZ = XN.OZ;
            XN.SZ = XN.CZ;
            // Runs for age 70 and over. XK is assigned only when JK is positive, so otherwise it
            // keeps its previous value.
            if (WGZ() >= 70)
            {
                XN.FK = FW;
                XN.GK = ULZ(XN.UK, XN.FK);
                XN.NK = (XN.GK + XN.QK);
                XN.JK = FLZ(XN.NK, 0.2);
                if (XN.JK > 0.0)
                {
                    XN.XK = FW;
                }
            }
            else
            {
                XN.FK = XN.GK = XN.NK = XN.JK = 0.0;
            }
        }

        /// <summary>
        /// Sums an income figure reduced by d107.A + HA + RA, the positive parts of five TP_L
        /// columns, and d154.A and d154.S. Negative TP_L values are dropped, but the d154 values
        /// are added as they are.
        /// </summary>
        private double HVK
        {
            get
            {
                TaxQCDataRep.FUZ lineL = (TaxQCDataRep.FUZ)HL.TP_L.Rows[0];
                TaxQCDataRep.WMZ d107 = (TaxQCDataRep.WMZ)HL.TP_D107.Rows[0];
                TaxQCDataRep.TMZ d154 = (TaxQCDataRep.TMZ)HL.TP_D154.Rows[0];
                double income = ULZ(VN.EZ, VN.RZ) + VN.KK + VN.MK;
                double d107Amount = d107.A;
                double otherAmounts = VN.HA + VN.RA;
                double deductions = d107Amount + otherAmounts;
                double netIncome = ULZ(income, deductions);
                double positiveAmounts = 0.0;
                if (lineL.A > 0.0)
                {
                    positiveAmounts += lineL.A;
                }
                if (lineL.W > 0.0)
                {
                    positiveAmounts += lineL.W;
                }
                if (lineL.T > 0.0)
                {
                    positiveAmounts += lineL.T;
                }
                if (lineL.S > 0.0)
                {
                    positiveAmounts += lineL.S;
                }
                if (lineL.KZ > 0.0)
                {
                    positiveAmounts += lineL.KZ;
                }
                double d154First = d154.A;
                double d154Second = d154.S;
                return netIncome + positiveAmounts + d154First + d154Second;
            }
        }

        /// <summary>
        /// Maps income to a whole-number percentage. Income at or below the first bound gives 78 and
        /// income at or above the last bound gives 67. Otherwise the row whose interval (previous
        /// bound, this bound] contains the income is used, and its column 1 is returned.
        /// </summary>
        private static int EVK(double income)
        {
            // Column 0 is read as bounds in row order. Row 0's column 1 is never returned, because
            // the loop starts at row 1 and lower incomes return 78.
            int rows = NW.GetLength(0);
            if (income <= NW[0, 0])
            {
                return 78;
            }
            if (income >= NW[rows - 1, 0])
            {
                return 67;
            }
            // Intervals are closed on the right. For example, income equal to NW[2,0] falls in
            // (NW[1,0], NW[2,0]] and returns NW[2,1].
            for (int i = 1; i < rows; i++)
            {
                if (income > NW[i - 1, 0] && income <= NW[i, 0])
                {
                    return NW[i, 1];
                }
            }
            // The checks above and the loop intervals cover every numeric income, so this is
            // not normally reached.
            return 0;
        }

        /// <summary>
        /// True when annexC.BZ or annexC.JZ passes EGZ. VZK sets both.
        /// </summary>
        public bool RVK
        {
            get
            {
                TaxQCDataRep.NMZ annexC = (TaxQCDataRep.NMZ)HL.TP_C.Rows[0];
                if (!EGZ(annexC.BZ))
                {
                    return EGZ(annexC.JZ);
                }
                return true;
            }
        }

        /// <summary>
        /// Counts dependants into three groups, then writes annex C amounts and puts annexC.BZ into
        /// VN.IQ. JW is rebuilt here as a count of dependants under 18.
        /// </summary>
        private void VZK()
        {
            TaxQCDataRep.NMZ annexC = (TaxQCDataRep.NMZ)HL.TP_C.Rows[0];
            int youngChildren = 0;
            int specialDependants = 0;
            int olderChildren = 0;
            JW = 0;
            try
            {
                // Any exception ends the counting loop silently. Counts gathered so far are kept,
                // and the rest of the method still runs.
                foreach (DataRow row in P.DM.Dependant.Rows)
                {
                    TaxDataRep.LQA dependant = row as TaxDataRep.LQA;
                    if (row != null && !dependant.JK() && !dependant.WK() && dependant.U.Length != 0)
                    {
                        string birthDate = dependant.M;
                        double expenses = JYZ(dependant.U, true);
                        // With an empty birth date, age and birthYear stay 0. Such a dependant is
                        // neither counted in JW nor placed in a group.
                        int age = 0;
                        int birthYear = 0;
                        if (birthDate.Length != 0)
                        {
                            // A dependant whose year is too short or non-numeric is skipped, and
                            // the remaining dependants are still counted.
                            if (birthDate.Length < 4 || !int.TryParse(birthDate.Substring(0, 4), out birthYear))
                            {
                                continue;
                            }
                            age = (2022 - birthYear);
                            if (age < 18)
                            {
                                // JW counts every dependant under 18 with a readable year, whether
                                // or not the dependant has expenses.
                                JW++;
                            }
                        }
                        if (birthDate.Length != 0 && EGZ(expenses))
                        {
                            // A dependant lands in at most one group, tested in order: special (D
                            // key 598, KA clear), then age 6 or less, then ages 7–16 or 17 with D
                            // key 595. For example, age 17 with any other D joins no group.
                            if (birthYear <= 2022 && !dependant.KA() && dependant.D.Equals(YNM.K(598)))
                            {
                                specialDependants++;
                            }
                            else if (age <= 6)
                            {
                                youngChildren++;
                            }
                            else if ((age <= 16 && age > 6) || (age <= 17 && !dependant.KA() && dependant.D.Equals(YNM.K(595))))
                            {
                                // An older child counts only when GA is set or O matches none of
                                // the eight listed keys.
                                if (dependant.GA() || (!dependant.O.Equals(YNM.K(19685)) && !dependant.O.Equals(YNM.K(19707)) && !dependant.O.Equals(YNM.K(19880)) && !dependant.O.Equals(YNM.K(19903)) && !dependant.O.Equals(YNM.K(19698)) && !dependant.O.Equals(YNM.K(19720)) && !dependant.O.Equals(YNM.K(19859)) && !dependant.O.Equals(YNM.K(19926))))
                                {
                                    olderChildren++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            annexC.O = JYZ((string)null, true);
            // P adds two RQZ lookups. With RL set, the spouse's two lookups through NWZ.SF are
            // added too.
            annexC.P = (RQZ(YNM.K(21410), YNM.K(27877)) + RQZ(YNM.K(4171), YNM.K(28415)));
            if (RL)
            {
                annexC.P += (NWZ.SF(YNM.K(21410), YNM.K(27877)) + NWZ.SF(YNM.K(4171), YNM.K(28415)));
            }
            annexC.C = ULZ(annexC.O, annexC.P);
            // Each group's count is multiplied by its own rate. MZ totals the three, and GZ is C
            // capped at MZ.
            annexC.E = (specialDependants * GW);
            annexC.VZ = (youngChildren * QW);
            annexC.AZ = (olderChildren * LW);
            annexC.S = specialDependants;
            annexC.R = youngChildren;
            annexC.KZ = olderChildren;
            annexC.MZ = (annexC.E + annexC.VZ + annexC.AZ);
            annexC.UZ = (VN.KU + VN.C);
            annexC.FZ = VN.GZ;
            // XZ = VN.KU + VN.C + VN.GZ is the income given to EVK.
            annexC.XZ = (annexC.UZ + annexC.FZ);
            annexC.GZ = annexC.C;
            if (annexC.GZ > annexC.MZ)
            {
                annexC.GZ = annexC.MZ;
            }
            annexC.QZ = EVK(annexC.XZ);
            // QZ is a whole percentage, so 78 becomes 0.78 before FLZ is applied to GZ.
            annexC.LZ = FLZ(annexC.GZ, (double)annexC.QZ / 100.0);
            if (annexC.JZ > annexC.LZ && !P.WM)
            {
                annexC.JZ = annexC.LZ;
            }
            // Without flag 28733, JZ becomes LZ only when OF is set and YX is not, and 0
            // otherwise. With the flag and OF set, P.OM decides what is sent to the spouse's TP_C
            // through NWZ.BU.
            if (!WLZ(annexC, YNM.K(28733)))
            {
                if (OF)
                {
                    if (!YX)
                    {
                        annexC.JZ = annexC.LZ;
                    }
                    else
                    {
                        annexC.JZ = 0.0;
                    }
                }
                else
                {
                    annexC.JZ = 0.0;
                }
            }
            else if (OF)
            {
                if (P.OM.Equals(YNM.K(28733)))
                {
                    NWZ.BU(EL.TP_C, YNM.K(28733), annexC.WZ);
                }
                if (P.OM.Equals(YNM.K(27676)))
                {
                    if (annexC.JZ > annexC.LZ)
                    {
                        annexC.JZ = annexC.LZ;
                    }
                    // remaining is computed after JZ is capped at LZ.
                    double remaining = ULZ(annexC.LZ, annexC.JZ);
                    NWZ.BU(EL.TP_C, YNM.K(27676), remaining);
                }
            }
            // VN.IQ gets the same value as annexC.BZ.
            annexC.BZ = ULZ(XLZ(annexC.LZ), XLZ(annexC.JZ));
            VN.IQ = annexC.BZ;
        }

        /// <summary>
        /// Returns at once unless RVK is true. Each message is added at most once, however many
        /// rows trigger it.
        /// </summary>
        private void ZZK(StringCollection errors)
        {
            if (!RVK)
            {
                return;
            }
            TaxQCDataRep.NMZ annexC = (TaxQCDataRep.NMZ)HL.TP_C.Rows[0];
            // The first message is added when none of the nine listed flags is set on the annex
            // row.
            if (!WLZ(annexC, YNM.K(15884)) && !WLZ(annexC, YNM.K(9518)) && !WLZ(annexC, YNM.K(15891)) && !WLZ(annexC, YNM.K(15294)) && !WLZ(annexC, YNM.K(28744)) && !WLZ(annexC, YNM.K(28751)) && !WLZ(annexC, YNM.K(7576)) && !WLZ(annexC, YNM.K(28758)) && !WLZ(annexC, YNM.K(28765)))
            {
                errors.Add(BZM.L(NZM.ANNEXEC_ERROR1));
            }
            bool missingProviderNumber = false;
            bool ownNumberUsed = false;
            int providerCount = 0;
            foreach (DataRow row in P.DM.DependExp.Rows)
            {
                TaxDataRep.NQA expense = row as TaxDataRep.NQA;
                if (expense != null && !expense.E() && !expense.AZ() && !AQZ(expense.U, 0.0))
                {
                    string providerName = expense.A;
                    double amount = expense.N;
                    if (providerName.Trim().Length != 0 && RGZ(amount))
                    {
                        ulong providerNumber = 0uL;
                        providerCount++;
                        // W has two key substrings removed before parsing. A row whose W flag is
                        // set parses "", fails, and counts as missing.
                        if ((!ulong.TryParse((expense.WZ() ? "" : expense.W).Replace(YNM.K(280), "").Replace(YNM.K(383), ""), out providerNumber) || providerNumber <= 0) && RGZ(amount))
                        {
                            missingProviderNumber = true;
                        }
                        else if ((long)providerNumber == AZ.Z || (providerNumber != 0 && (long)providerNumber == AZ.OZ))
                        {
                            ownNumberUsed = true;
                        }
                    }
                }
            }
            if (missingProviderNumber)
            {
                errors.Add(BZM.L(NZM.ANNEXEC_ERROR2));
            }
            if (ownNumberUsed)
            {
                errors.Add(BZM.L(NZM.ANNEXEC_ERROR4));
            }
            // providerCount includes rows with missing numbers, so fourteen qualifying rows add
            // the message.
            if (providerCount > 13)
            {
                errors.Add(BZM.L(NZM.ANNEXEC_ERROR3));
            }
        }

        public bool KZK
        {
            get
            {
                // True when any of nine GN amounts passes EGZ.
                if (!EGZ(GN.A) && !EGZ(GN.Q) && !EGZ(GN.N) && !EGZ(GN.P) && !EGZ(GN.S) && !EGZ(GN.R) && !EGZ(GN.AZ) && !EGZ(GN.MZ))
                {
                    return EGZ(GN.ZK);
                }
                return true;
            }
        }

        public bool AZK
        {
            get
            {
                return EGZ(GN.HZ);
            }
        }

        private DataTable MZK(QCNetfileDS.AnnexeEDataTable source)
        {
            TaxQCDataRep.RMZ annexE = (TaxQCDataRep.RMZ)HL.TP_E.Rows[0];
            // DataTable.Copy duplicates both schema and rows, so the caller's table is never
            // changed.
            DataTable dataTable = source.Copy();
            // Rows matched by the first filter have Q and L blanked only when A, Q and N all fail
            // EGZ.
            if (!EGZ(annexE.A) && !EGZ(annexE.Q) && !EGZ(annexE.N))
            {
                foreach (DataRow item in dataTable.Select(YNM.K(28772)))
                {
                    ((QCNetfileDS.YMM)item).Q = "";
                    ((QCNetfileDS.YMM)item).L = "";
                }
            }
            // A positive HZ returns before the second filter, so those rows keep Q and L.
            if (annexE.HZ > 0.0)
            {
                // AcceptChanges leaves the returned copy with no pending row changes. Both exits
                // call it.
                dataTable.AcceptChanges();
                return dataTable;
            }
            foreach (DataRow item2 in dataTable.Select(YNM.K(28791)))
            {
                QCNetfileDS.YMM line = (QCNetfileDS.YMM)item2;
                line.Q = "";
                line.L = "";
            }
            dataTable.AcceptChanges();
            return dataTable;
        }

        private void UZK()
        {
            GN.K = VN.SX;
            // M is K + A. B sums U, Q and N after DCZ has run, so B uses whatever Q and N hold
            // after that call.
            GN.M = (GN.K + GN.A);
            GN.U = VN.CX;
            DCZ();
            if (ZQZ(R.W))
            {
                GN.L = YNM.K(619);
            }
            else
            {
                GN.L = YNM.K(696);
            }
            GN.B = (GN.U + GN.Q + GN.N);
            // W is a plain difference, so it can be negative, and VN.AG stores it unchanged.
            GN.W = (GN.M - GN.B);
            VN.AG = GN.W;
        }

        private void FZK()
        {
            GN.D = VN.NG;
            GN.T = VN.JG;
            GN.O = ULZ(GN.D, GN.T);
            // C is derived from D, T and P. FCZ then runs before C is compared with S.
            GN.C = ULZ(GN.O, GN.P);
            FCZ();
            // When C exceeds S, E takes C and S is cleared. Otherwise E takes S.
            if (GN.C > GN.S)
            {
                GN.E = GN.C;
                GN.S = 0.0;
            }
            else
            {
                GN.E = GN.S;
            }
            GN.VZ = ULZ(GN.E, GN.R);
            GN.KZ = GN.VZ;
            // VN.BG is set before the check below, so it keeps the computed VZ even when the GN
            // fields are then cleared.
            VN.BG = GN.VZ;
            // When P, S and R all pass ZQZ, the intermediate GN values from D through KZ are reset
            // to 0.
            if (ZQZ(GN.P) && ZQZ(GN.S) && ZQZ(GN.R))
            {
                GN.D = GN.T = GN.O = GN.C = GN.E = GN.VZ = GN.KZ = 0.0;
            }
        }
    }
}
