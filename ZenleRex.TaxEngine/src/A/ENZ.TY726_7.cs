/*
 * Computes the fields of row 0 of HL.TP726_7 in one pass of ISZ, reading row 0 of HL.TP_G, row C
 * of several P.DM tables, and values on VN. Results flow top to bottom: differences and sums of
 * the row's own inputs feed a chain of capped tiers. That chain bounds PA, and PA together with
 * the T657 limits sets the range [Q, L] that XM is clamped to. ISZ reads VN.ZF before overwriting
 * it, so its result depends on what VN.ZF held when it was called.
 */
using ZenleRex.TaxEngine;
using System.Data;


namespace A
{
    public partial class ENZ : RGM
    {
        private void ISZ()
        {
            // Each row is fetched with an as cast, so a row of another type gives null, and the
            // first field access on it throws.
            TaxQCDataRep.TFZ T726_7 = HL.TP726_7.Rows[0] as TaxQCDataRep.TFZ;
            TaxDataRep.EDA T657P11 = P.DM.T657P1.Rows[C] as TaxDataRep.EDA;
            TaxDataRep.RDA T657P22 = P.DM.T657P2.Rows[C] as TaxDataRep.RDA;

            DataRow T657P33 = P.DM.T657P3.Rows[C];

            TaxQCDataRep.ZUZ TP_Gg = HL.TP_G.Rows[0] as TaxQCDataRep.ZUZ;
            TaxDataRep.FIA UserScheduleThree = P.DM.UserSchedule3.Rows[C] as TaxDataRep.FIA;

            T726_7.QZ = ULZ(T726_7.FZ, T726_7.XZ);
            T726_7.LZ = ULZ(T726_7.GZ, T726_7.QZ);
            T726_7.TZ = ULZ(T726_7.BZ, T726_7.WZ);
            T726_7.IZ = ULZ(T726_7.DZ, T726_7.TZ);
            T726_7.SZ = ULZ(T726_7.OZ, T726_7.PZ);
            T726_7.HZ = ULZ(T726_7.CZ, T726_7.SZ);
            T726_7.KK = ULZ(T726_7.RZ, T726_7.VK);
            T726_7.AK = ULZ(T726_7.ZK, T726_7.KK);
            T726_7.GK = ULZ(T726_7.UK, T726_7.FK);
            T726_7.QK = ULZ(T726_7.XK, T726_7.GK);
            T726_7.HK = ULZ(T726_7.YK, T726_7.PK);
            T726_7.EK = ULZ(T726_7.CK, T726_7.HK);
            T726_7.DK = ULZ(T726_7.JK, T726_7.BK);
            T726_7.TK = ULZ(T726_7.WK, T726_7.DK);

            // A starts as ULZ of the two TP_G fields and is raised to TP_G.VK when that is larger,
            // so A is never below VK.
            T726_7.A = ULZ(TP_Gg.BK, TP_Gg.DK);

            if (TP_Gg.VK > T726_7.A)
            {
                T726_7.A = TP_Gg.VK;
            }
            T726_7.K = FLZ(T726_7.A, .5);
            T726_7.U = FLZ(TP_Gg.VK, .5);
            // Q is TP_G.PK minus half the gap between two RQZ lookups on HL.RL16, and it is
            // floored at zero below.
            T726_7.Q = TP_Gg.PK - (RQZ(HL.RL16, YNM.K(4189)) -
                RQZ(HL.RL16, YNM.K(25094)))
                * .5;
            if (T726_7.Q < 0.0)
            {
                T726_7.Q = 0.0;
            }
            // N is the smaller of K and Q.
            T726_7.N = T726_7.K;
            if (T726_7.N > T726_7.Q)
            {
                T726_7.N = T726_7.Q;
            }
            T726_7.B = VN.CU;
            T726_7.W = ULZ(TP_Gg.PK, T726_7.K);
            T726_7.D = ULZ(T726_7.B, T726_7.W);
            T726_7.T = VN.BM;
            T726_7.O = T726_7.D + T726_7.T;
            T726_7.P = ULZ(T726_7.N, T726_7.O);

            // C totals the second operands of the seven inner ULZ calls above, and S adds N to
            // that total.
            T726_7.C = T726_7.XZ + T726_7.WZ + T726_7.PZ + T726_7.VK + T726_7.FK + T726_7.PK + T726_7.BK;
            T726_7.S = T726_7.C + T726_7.N;
            T726_7.VZ = T726_7.LZ + T726_7.IZ + T726_7.HZ + T726_7.AK + T726_7.QK + T726_7.EK + T726_7.TK;
            T726_7.AZ = T726_7.JZ + T726_7.YZ + T726_7.EZ + T726_7.MK + T726_7.NK + T726_7.RK + T726_7.IK;
            T726_7.MZ = T726_7.E + T726_7.R + T726_7.VZ + T726_7.KZ + T726_7.O + T726_7.AZ;
            T726_7.UZ = ULZ(T726_7.S, T726_7.MZ);

            // VA stays BQ unless WF() is false, WLZ(EZ) is true, and either JF() is true or
            // WLZ(HZ) is false; in that case it becomes JQ.
            T726_7.VA = BQ;
            if (!TP_Gg.WF())
            {
                if (WLZ(TP_Gg.EZ))
                {
                    if (TP_Gg.JF() || !WLZ(TP_Gg.HZ))
                    {
                        T726_7.VA = JQ;
                    }
                }
            }
            T726_7.ZA = T726_7.JZ;
            T726_7.KA = T726_7.AA * 3.0 / 4.0;
            T726_7.FA = T726_7.XA * 2.0 / 3.0;
            // The threshold keeps the division away from zero or near-zero divisors. For example,
            // NA = 120 and QA = 3 give GA = 20.
            if (T726_7.QA > 0.001)
            {
                T726_7.GA = T726_7.NA / T726_7.QA * .5;
            }
            else
            {
                T726_7.GA = 0.0;
            }

            T726_7.BA = T726_7.WA * 2.0 / 3.0;
            T726_7.DA = T726_7.ZA + T726_7.KA + T726_7.FA + T726_7.GA + T726_7.JA + T726_7.BA;
            T726_7.TA = ULZ(T726_7.VA, T726_7.DA);
            T726_7.IA = T726_7.DA;

            T726_7.YU = FLZ(UserScheduleThree.HZ, .5);
            // IU is floored here. YU is floored only later, after TP_G.JK may have been added to
            // it.
            T726_7.IU = FLZ(UserScheduleThree.VZ, .5);
            if (T726_7.IU < 0.0)
            {
                T726_7.IU = 0.0;
            }
            T726_7.QM = T726_7.DA;
            // Each tier below follows the same pattern: ULZ of a constant and the running total
            // gives the room, which is capped by that tier's input field, and the capped amount is
            // added to the running total before the next tier. For example, if PM is 8000 and UU
            // is 5000, OU becomes 5000 and LM becomes QM + 5000.
            T726_7.PM = ULZ(375000, T726_7.QM);
            T726_7.OU = T726_7.PM;
            if (T726_7.OU > T726_7.UU)
            {
                T726_7.OU = T726_7.UU;
            }

            T726_7.LM = T726_7.QM + T726_7.OU;
            T726_7.CM = ULZ(400000, T726_7.LM);
            T726_7.PU = T726_7.CM;
            if (T726_7.PU > T726_7.FU)
            {
                T726_7.PU = T726_7.FU;
            }

            T726_7.NM = T726_7.LM + T726_7.PU;
            T726_7.SM = ULZ(406800, T726_7.NM);
            T726_7.CU = T726_7.SM;
            if (T726_7.CU > T726_7.XU)
            {
                T726_7.CU = T726_7.XU;
            }

            T726_7.JM = T726_7.NM + T726_7.CU;
            T726_7.HM = ULZ(412088, T726_7.JM);
            T726_7.SU = T726_7.HM;
            if (T726_7.SU > T726_7.GU)
            {
                T726_7.SU = T726_7.GU;
            }

            T726_7.BM = T726_7.JM + T726_7.SU;
            T726_7.EM = ULZ(417858, T726_7.BM);
            T726_7.HU = T726_7.EM;
            if (T726_7.HU > T726_7.LU)
            {
                T726_7.HU = T726_7.LU;
            }

            T726_7.WM = T726_7.BM + T726_7.HU;
            T726_7.RM = ULZ(424126, T726_7.WM);
            T726_7.EU = T726_7.RM;
            if (T726_7.EU > T726_7.BU)
            {
                T726_7.EU = T726_7.BU;
            }

            T726_7.DM = T726_7.WM + T726_7.EU;
            T726_7.VU = ULZ(433456, T726_7.DM);
            T726_7.RU = T726_7.VU;
            if (T726_7.RU > T726_7.WU)
            {
                T726_7.RU = T726_7.WU;
            }

            T726_7.TM = T726_7.DM + T726_7.RU;
            T726_7.ZU = ULZ(441692, T726_7.TM);
            T726_7.VF = T726_7.ZU;
            if (T726_7.VF > T726_7.DU)
            {
                T726_7.VF = T726_7.DU;
            }

            T726_7.IM = T726_7.TM + T726_7.VF;
            T726_7.KU = ULZ(446109, T726_7.IM);
            T726_7.ZF = T726_7.KU;
            if (T726_7.ZF > T726_7.TU)
            {
                T726_7.ZF = T726_7.TU;
            }

            T726_7.YM = T726_7.IM + T726_7.ZF;
            // The last capped tier uses JQ as its constant and the floored IU as its cap.
            T726_7.AU = ULZ(JQ, T726_7.YM);
            T726_7.KF = T726_7.AU;
            if (T726_7.KF > T726_7.IU)
            {
                T726_7.KF = T726_7.IU;
            }

            T726_7.OM = T726_7.YM + T726_7.KF;
            // AF is not capped here; it is capped by YU further down, once JK has been added to
            // YU.
            T726_7.MU = ULZ(BQ, T726_7.OM);
            T726_7.AF = T726_7.MU;

            // JK adds to YU only when it is positive. The floor then keeps a negative starting YU
            // from reaching the cap.
            if (TP_Gg.JK > 0)
            {
                T726_7.YU += FLZ(TP_Gg.JK, 0.5);
            }
            if (T726_7.YU < 0)
            {
                T726_7.YU = 0;
            }

            if (T726_7.AF > T726_7.YU)
            {
                T726_7.AF = T726_7.YU;
            }

            // YA totals all eleven tier amounts, and OA adds IA, which equals DA.
            T726_7.YA = T726_7.OU + T726_7.PU + T726_7.CU + T726_7.SU + T726_7.HU + T726_7.EU +
                        T726_7.RU + T726_7.VF + T726_7.ZF + T726_7.KF + T726_7.AF;
            T726_7.OA = T726_7.YA + T726_7.IA;

            // PA ends as the smallest of P, UZ, TA and YA.
            T726_7.PA = T726_7.P;
            if (T726_7.PA > T726_7.UZ)
            {
                T726_7.PA = T726_7.UZ;
            }
            if (T726_7.PA > T726_7.TA)
            {
                T726_7.PA = T726_7.TA;
            }
            if (T726_7.PA > T726_7.YA)
            {
                T726_7.PA = T726_7.YA;
            }

            // CA is the smallest of T657P1's VZ and PZ and T657P2's GA.
            double T657L = T657P11.VZ;
            if (T657L > T657P11.PZ)
            {
                T657L = T657P11.PZ;
            }
            if (T657L > T657P22.GA)
            {
                T657L = T657P22.GA;
            }
            T726_7.CA = T657L;
            T726_7.HA = T657P22.QZ;
            // EA keeps PA when PA does not exceed HA or when AQZ(CA, HA) holds; otherwise EA is
            // HA.
            if (T726_7.PA <= T726_7.HA)
            {
                T726_7.EA = T726_7.PA;
            }
            else if (AQZ(T726_7.CA, T726_7.HA))
            {
                T726_7.EA = T726_7.PA;
            }
            else
            {
                T726_7.EA = T726_7.HA;
            }

            double L = 0,
                Q = 0;

            // L and Q are the upper and lower bounds for XM. They differ only when PA exceeds HA
            // and AQZ(CA, HA) holds, giving L = PA and Q = HA; in every other case both equal the
            // smaller of PA and HA.
            if (T726_7.PA <= T726_7.HA)
            {
                Q = L = T726_7.PA;
            }
            else
            {
                if (T726_7.PA > T726_7.HA)
                {
                    if (AQZ(T726_7.CA, T726_7.HA))
                    {
                        L = T726_7.PA;
                        Q = T726_7.HA;
                    }
                    else
                    {
                        Q = L = T726_7.HA;
                    }
                }
            }

            // When this condition is false, XM keeps its earlier value, but it is still clamped
            // into [Q, L] below.
            if (T726_7.UW() || !WLZ(T726_7.GM))
            {
                if (AQZ(T726_7.CA, T726_7.HA))
                {
                    // TP equals VN.NG / 0.15 plus the incoming VN.ZF. For example, NG = 30 and ZF
                    // = 100 give TP = 300. This reads VN.ZF before it is overwritten at the end.
                    double TP = (VN.NG + VN.ZF * 0.15) / 0.15;
                    if (TP < L)
                    {
                        T726_7.XM = TP;
                    }
                    else
                    {
                        T726_7.XM = L;
                    }
                }
                else
                {
                    T726_7.XM = L;
                }
            }
            // Q never exceeds L, so applying the upper bound and then the lower bound leaves XM
            // within [Q, L].
            if (T726_7.XM > L)
            {
                T726_7.XM = L;
            }

            if(T726_7.XM < Q)
            {
                T726_7.XM = Q;
            }

            // The result replaces VN.ZF, so a later call to ISZ sees this value in the TP formula.
            VN.ZF = T726_7.XM;
        }
    }
}
