/*
 * Builds several tax totals from slip and form rows in HL, CWZ and P.DM, writing each component
 * into the first row of a report table before adding them up. LRZ and NRZ check each component
 * with ZQZ and record in VN which ones were flagged: the first flagged component sets its own
 * code, and any later one turns the code into a shared value (66 or 22). JRZ reads the A, U and S
 * values that LRZ stores in the same TP_D154 row, so those reflect the last LRZ evaluation. BRZ
 * totals one column of the T4 rows, and WRZ sets VN.CZ from the same rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenleRex.TaxEngine;

namespace A {
    public partial class ENZ : RGM {

        private double LRZ {
            get {
                // Rows[0] throws if the table is empty, and the as casts give null for a row of
                // another type, which fails at the first field access below.
                ZenleRex.TaxEngine.TaxQCDataRep.TMZ TMZ = HL.TP_D154.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.TMZ;
                ZenleRex.TaxEngine.TaxQCDataRep.VUZ vuz = HL.TP_F.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.VUZ;

                try {
                    for (int i = 0; i < EN.Rows.Count; i++) {
                        double cost = 0;

                        for (int j = 3; j < EN.Columns.Count; j++)
                            if (!EN.Rows[i].IsNull(j)) {
                                cost += (double)EN.Rows[i][j];
                            }
                    }
                }
                catch (Exception e) {
                }

                // The code scheme works like this: if only A is flagged, the code is 2; if A and
                // then N are flagged, A sets 2 and N sees a nonzero code, so it becomes 66.
                int errCode = 0;
                vuz.R = 0;
                string strError = YNM.K(28294);
                TMZ.K = RQZ(HL.RL1O, HL.RL1O.LineRBColumn);
                if (!ZQZ(TMZ.K)) {
                    errCode = 1;
                    strError += YNM.K(28307);
                }
                TMZ.A = RQZ(HL.RL1O, HL.RL1O.LineRSColumn) + RQZ(CWZ.RL1, CWZ.RL1.LO5Column);
                if (!ZQZ(TMZ.A)) {
                    errCode = (errCode == 0) ? 2 : 66;
                    vuz.R += TMZ.A;
                    strError += YNM.K(28314);
                }
                double DM = RQZ(HL.RL1O, HL.RL1O.LineRCColumn);
                // Q is not assigned in this getter, so U uses whatever Q the row already holds.
                TMZ.U = ULZ(DM, TMZ.Q);
                TMZ.M = RQZ(HL.RL1O, HL.RL1O.LineRGColumn) + RQZ(HL.RL1O, HL.RL1O.LineRHColumn) + RQZ(HL.RL1O, HL.RL1O.LineCDColumn) + RQZ(HL.RL16, HL.RL16.LineG3Column) + RQZ(P.DM.UserT4A, P.DM.UserT4A.Line106Column) + RQZ(HL.RL1O, HL.RL1O.LineRUColumn) + RQZ(HL.RL1O, HL.RL1O.LineRVColumn) + RQZ(HL.RL1O, HL.RL1O.LineRAColumn) + RQZ(HL.RL1O, HL.RL1O.LineRLColumn) + RQZ(HL.RL1O, HL.RL1O.LineRQColumn) + RQZ(HL.RL1O, HL.RL1O.LineRZColumn) + RQZ(HL.RL1O, HL.RL1O.LineRXColumn) + RQZ(HL.RL1O, HL.RL1O.LineRIColumn) + RQZ(HL.RL1O, HL.RL1O.LineRJColumn) + DM;
                if (!ZQZ(TMZ.M)) {
                    if (!ZQZ(ULZ(TMZ.M, DM))) {
                        errCode = (errCode == 0) ? 3 : 66;
                        strError += YNM.K(28321);
                    }
                }
                TMZ.N = RQZ(CWZ.RL2, CWZ.RL2.LineFColumn);
                if (!ZQZ(TMZ.N)) {
                    errCode = (errCode == 0) ? 4 : 66;
                    strError += YNM.K(28328);
                }
                if (!ZQZ(TMZ.B)) {
                    errCode = (errCode == 0) ? 5 : 66;
                    vuz.R += TMZ.B;
                    strError += YNM.K(28335);
                }
                TMZ.W = RQZ(CWZ.RL2, CWZ.RL2.LineC2Column);
                if (!ZQZ(TMZ.W)) {
                    errCode = (errCode == 0) ? 6 : 66;
                    strError += YNM.K(28342);
                }
                TMZ.D = RQZ(CWZ.RL2, CWZ.RL2.LineK2Column) + RQZ(CWZ.RL2, CWZ.RL2.LineDColumn) + RQZ(CWZ.RL2, CWZ.RL2.LineGColumn) + RQZ(CWZ.RL2, CWZ.RL2.LineHColumn);
                // The E column is added to D only when P.YK is false.
                if (!P.YK) {
                    TMZ.D = TMZ.D + RQZ(CWZ.RL2, CWZ.RL2.LineEColumn);
                }
                if (!ZQZ(TMZ.D)) {
                    errCode = (errCode == 0) ? 7 : 66;
                    strError += YNM.K(28349);
                }
                TMZ.T = RQZ(HL.RL16, HL.RL16.LineG2Column) + RQZ(HL.RL16, HL.RL16.LineBColumn);
                if (!ZQZ(TMZ.T)) {
                    errCode = (errCode == 0) ? 8 : 66;
                    strError += YNM.K(28356);
                }
                TMZ.O = ULZ(RQZ(CWZ.RL2, CWZ.RL2.LineOColumn), 35000) + ULZ(RQZ(CWZ.RL2, CWZ.RL2.LineLColumn), 10000);
                if (!ZQZ(TMZ.O)) {
                    errCode = (errCode == 0) ? 9 : 66;
                    strError += YNM.K(28363);
                }
                TMZ.P = UZ.WZ + UZ.DZ;
                if (!ZQZ(TMZ.P)) {
                    errCode = (errCode == 0) ? 10 : 66;
                    strError += YNM.K(28370);
                }
                if (!ZQZ(TMZ.C)) {
                    errCode = (errCode == 0) ? 11 : 66;
                    strError += YNM.K(28379);
                }
                TMZ.S = RQZ(HL.RL1O, HL.RL1O.LineCAColumn);
                if (!ZQZ(TMZ.S)) {
                    errCode = (errCode == 0) ? 12 : 66;
                    vuz.R += TMZ.S;
                    strError += YNM.K(28388);
                }
                if (!ZQZ(TMZ.E)) {
                    errCode = (errCode == 0) ? 13 : 66;
                    strError += YNM.K(28397);
                }
                if (!ZQZ(TMZ.VZ)) {
                    errCode = (errCode == 0) ? 15 : 66;
                    strError += YNM.K(28406);
                }
                TMZ.KZ = RQZ(CWZ.RL1, CWZ.RL1.LO6Column) + RQZ(CWZ.RL1, CWZ.RL1.LO7Column) + RQZ(CWZ.RL1, CWZ.RL1.LO10Column);
                if (!ZQZ(TMZ.KZ)) {
                    errCode = (errCode == 0) ? 16 : 66;
                    // A nonzero KZ empties the accumulated message only when it is the sole used
                    // line, so a code of 66 keeps the text built from the other lines.
                    if (errCode != 66)
                        strError = "";
                }
                VN.WA = errCode;
                if (errCode == 66) {
                    // AZ is replaced only for code 66, and only when CK() is true, AZ is empty, or
                    // AZ already starts with the generated prefix. Other text in AZ is kept unless
                    // CK() is true.
                    if (TMZ.CK() || ((TMZ.AZ.Length == 0) || TMZ.AZ.StartsWith(YNM.K(28294)))) {
                        if (strError.EndsWith(YNM.K(25029)))
                            strError = strError.TrimEnd(new char[] { Convert.ToChar(",") });
                        TMZ.AZ = strError;
                    }
                }
                VN.WK = TMZ.KZ;
                // B, C, E, R and VZ are added as the row already holds them, because this getter
                // does not assign them.
                double result = TMZ.K + TMZ.A + ULZ(TMZ.M, DM) + TMZ.U + TMZ.N + TMZ.B + TMZ.W + TMZ.D + TMZ.T + TMZ.O + TMZ.P + TMZ.C + TMZ.S + TMZ.E + TMZ.R + TMZ.VZ + TMZ.KZ;
                if (ZQZ(result))
                    VN.WA = 0;
                return result;
            }
        }

        /// <summary>
        /// When CX matches, Q and W are zeroed and BSZ runs for 0 and 1. DSZ, BCZ and GCZ then run
        /// before any field is read. Codes do not follow check order: C gives 12, MZ (checked last)
        /// gives 10, and S or E together share 13.
        /// </summary>
        private double NRZ {
            get {
                ZenleRex.TaxEngine.TaxQCDataRep.IMZ IMZ = HL.TP_D207.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.IMZ;
                int errCode = 0;
                if (CX.Equals(YNM.K(17756))) {
                    IMZ.Q = 0;
                    IMZ.W = 0;
                    BSZ(0);
                    BSZ(1);
                }
                DSZ();
                BCZ();
                GCZ();
                IMZ.E = RQZ(P.DM.RL1, CWZ.RL1.LineD1Column);
                if (!ZQZ(IMZ.K))
                    errCode = 1;
                if (!ZQZ(IMZ.A))
                    errCode = (errCode == 0) ? 2 : 22;
                if (!ZQZ(IMZ.M))
                    errCode = (errCode == 0) ? 3 : 22;
                if (!ZQZ(IMZ.U))
                    errCode = (errCode == 0) ? 4 : 22;
                if (!ZQZ(IMZ.Q))
                    errCode = (errCode == 0) ? 5 : 22;
                // B is derived from L and N before it is checked.
                IMZ.B = IMZ.L + IMZ.N;
                if (!ZQZ(IMZ.B))
                    errCode = (errCode == 0) ? 6 : 22;
                if (!ZQZ(IMZ.W))
                    errCode = (errCode == 0) ? 7 : 22;
                if (!ZQZ(IMZ.D))
                    errCode = (errCode == 0) ? 8 : 22;
                if (!ZQZ(IMZ.T))
                    errCode = (errCode == 0) ? 9 : 22;
                if (!ZQZ(IMZ.C))
                    errCode = (errCode == 0) ? 12 : 22;
                if (!ZQZ(IMZ.S) || !ZQZ(IMZ.E))
                    errCode = (errCode == 0) ? 13 : 22;
                if (!ZQZ(IMZ.MZ))
                    errCode = (errCode == 0) ? 10 : 22;
                // Unlike LRZ, this code is kept even when the total passes ZQZ.
                VN.EA = errCode;
                return IMZ.K + IMZ.A + IMZ.M + IMZ.U + IMZ.Q + IMZ.B + IMZ.W + IMZ.D + IMZ.T + IMZ.MZ + IMZ.C + IMZ.S + IMZ.E;
            }
        }

        /// <summary>
        /// When WLZ returns true, D is 0 and P keeps its previous value. In that case C is built
        /// from the old P.
        /// </summary>
        private double JRZ {
            get {
                ZenleRex.TaxEngine.TaxQCDataRep.TMZ tmz = HL.TP_D154.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.TMZ;
                if (!WLZ(KN, YNM.K(28415))) {
                    double L21_1 = RQZ(CWZ.RL1, CWZ.RL1.L211Column);
                    double num3 = 0;
                    // The J column counts only when AQZ(L21_1, 0) holds and the value also passes
                    // AQZ against VN.EZ; otherwise num3 stays 0.
                    if (AQZ(L21_1, 0))
                        num3 = RQZ(CWZ.RL1, CWZ.RL1.LineJColumn);
                    if (!AQZ(num3, VN.EZ))
                        num3 = 0;
                    KN.D = ULZ(VN.EZ, num3) + VN.MK + RQZ(CWZ.RL1, CWZ.RL1.LO5Column);
                    // KK is added only when it is positive; a negative KK is ignored.
                    if (VN.KK > 0)
                        KN.D = KN.D + VN.KK;
                    KN.D = ULZ(KN.D, RQZ(P.DM.RL1, P.DM.RL1.L211Column));
                    KN.P = KN.T + KN.O;
                } else
                    KN.D = 0;
                KN.C = ULZ(KN.D, KN.P);
                KN.S = tmz.A;
                KN.E = tmz.U;
                KN.R = tmz.S;
                KN.VZ = CGZ(HL.TP_L, HL.TP_L.Line27Column);
                if (KN.VZ < 0)
                    KN.VZ = 0;
                KN.KZ = KN.C + KN.S + KN.E + KN.R + KN.VZ;
                // The R2 column is used only when VN.KF fails ZQZ.
                if (ZQZ(VN.KF))
                    KN.AZ = 0;
                else
                    KN.AZ = RQZ(P.DM.RL1, P.DM.RL1.LineR2Column);
                KN.MZ = ULZ(KN.KZ, KN.AZ);
                KN.UZ = GLZ(KN.MZ, 0.06);
                // The result is capped at OQ. For example, if UZ is 500 and OQ is 300, the getter
                // returns 300.
                if (KN.UZ > OQ)
                    return OQ;
                else
                    return KN.UZ;
            }
        }

        /// <summary>
        /// Sums N over the T4 rows. A row is skipped when ZA() is false and P.DA(L) equals the
        /// compared string, and N is added only when AA() is false.
        /// </summary>
        private double BRZ {
            get {
                double result = 0;
                System.Data.DataTable T4 = P.DM.T4;
                System.Data.DataTable RL1 = P.DM.RL1;

                for (int i = 0; i < T4.Rows.Count; i++) {
                    // A row that is not YDA gives null here. The resulting exception is swallowed
                    // below, so that row adds nothing and the loop goes on.
                    ZenleRex.TaxEngine.TaxDataRep.YDA yda = T4.Rows[i] as ZenleRex.TaxEngine.TaxDataRep.YDA;
                    try {
                        if (!yda.ZA()) {
                            if (P.DA(yda.L).Equals(YNM.K(1412))) {
                                continue;
                            }
                        }
                        if (!yda.AA())
                            result += yda.N;
                    }
                    catch (Exception) { }
                }
                return result;
            }
        }

        /// <summary>
        /// Sets VN.CZ to the flag text at the first qualifying row and stops; otherwise clears it.
        /// </summary>
        private void WRZ() {
            System.Data.DataTable T4 = P.DM.T4;

            for (int i = 0; i < T4.Rows.Count; i++) {
                ZenleRex.TaxEngine.TaxDataRep.YDA yda = T4.Rows[i] as ZenleRex.TaxEngine.TaxDataRep.YDA;
                // A row qualifies when any of N, O or P passes EGZ while its matching AA, TA or YA
                // check is false, ZA() is false, and YQZ(L) differs from the compared string.
                // There is no try here, so exceptions reach the caller.
                if ((!yda.AA() && EGZ(yda.N)) || (!yda.TA() && EGZ(yda.O)) || (!yda.YA() && EGZ(yda.P)))
                    if (!yda.ZA()) {
                        if (!YQZ(yda.L).Equals(YNM.K(1412))) {
                            VN.CZ = YNM.K(619);
                            return;
                        }
                    }
            }
            // Reached only when no row qualified, so each call resets CZ.
            VN.CZ = "";
        }
    }
}
