/*
 * Fills the computed fields of several form data rows and checks the SD identification data,
 * always working on row 0 of a table on HL except where a row index is given. BCZ runs four
 * parallel sections that each cap an amount at 30% of a section base, then totals them into the
 * annexe row. DCZ and ICZ combine amounts from VN, GN and a DDA row with stored row fields and
 * write results back to GN.Q and VN.BU, so other code sees them. OCZ computes a capped credit. The
 * SD members fill, clear and normalise identification and address fields, and VSZ appends
 * validation messages to a collection the caller supplies.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using ZenleRex.TaxEngine;

namespace A
{
    public partial class ENZ : RGM
    {

        /// <summary>
        /// Computes and loads values to the schedule form.
        /// </summary>
        private void BCZ()
        {
            //
            // Get handle to schedule data rows
            //
            TaxQCDataRep.HFZ loSchedule =
                (TaxQCDataRep.HFZ)this.HL.TP78.Rows[0];
            // Only the annexe's K field is written, at the very end, from the schedule total HZ.
            TaxQCDataRep.IMZ loAnnexe =
                (TaxQCDataRep.IMZ)this.HL.TP_D207.Rows[0];

            // The label field BA and the indicator SM are only recomputed when CX equals this key;
            // otherwise they keep their stored values.
            if (true == CX.Equals(YNM.K(22404)))
            {
                // BA is left alone when YB() is true; otherwise it is JA alone when SB() is true,
                // or JA followed by the K(280) text and WA.
                if (false == loSchedule.YB())
                {
                    loSchedule.BA = loSchedule.JA +
                            (true == loSchedule.SB() ? "" : (YNM.K(280) + loSchedule.WA));
                }//if
                // SM gets the K(619) text only when LT() is false and CM is non-empty; in every
                // other case it is cleared, so emptying CM also clears SM.
                if ((false == loSchedule.LT()) && (loSchedule.CM.Length != 0))
                {
                    loSchedule.SM = YNM.K(619);
                }//if
                else
                {
                    loSchedule.SM = "";
                }//else
            }//if

            //
            // Compute schedule totals
            //
            loSchedule.B = loSchedule.M + loSchedule.U + loSchedule.Q + loSchedule.L + loSchedule.N;
            // T, O and C form a chain ending in C, one of the three parts added into HZ at the
            // end; O includes the five-field sum B computed just above.
            loSchedule.T = ULZ(loSchedule.W, loSchedule.D);
            loSchedule.O = loSchedule.B + loSchedule.T;
            loSchedule.C = ULZ(loSchedule.O, loSchedule.P);
            // VZ and AZ are the second chain; AZ is the second part of HZ.
            loSchedule.VZ = loSchedule.S + loSchedule.E + loSchedule.R;
            loSchedule.AZ = ULZ(loSchedule.VZ, loSchedule.KZ);

            // lsAmount stays 0 unless EGZ accepts XZ, so FZ is only divided by XZ when XZ passes
            // that test. The ratio is rounded to four decimals with midpoints away from zero.
            // Example: FZ 1 and XZ 3 give 0.3333, and GZ becomes about 33.33.
            double lsAmount = 0;
            if (EGZ(loSchedule.XZ))
            {
                lsAmount = Math.Round(
                                (loSchedule.FZ / loSchedule.XZ), 4,
                                MidpointRounding.AwayFromZero);
            }//if

            // GZ stores the ratio as a percentage, but lsAmount keeps the plain fraction, and that
            // fraction is the factor used for PZ below.
            loSchedule.GZ = lsAmount * 100;
            // 0.5 is used for EU, RU and VF in the first three sections and is replaced before the
            // fourth. The KF, AF, MF and UF halves use a literal 0.5 and are not affected.
            double lsProratedRate = 0.5;
            // When WLZ reports a user-entered amount, the stored TF, IF, YF and OF are kept and
            // only capped. Otherwise each is overwritten with its 30% limit.
            bool lbUserAmount = WLZ(loSchedule, YNM.K(24887));

            //
            // First section
            //
            loSchedule.TU = ULZ(loSchedule.HM + loSchedule.ZU, loSchedule.LU);
            // PU is LU minus ZU plus UU, floored at zero. Example: LU 100, ZU 150, UU 20 gives
            // -30, so PU is 0. EU is then 0.5 × (20 − 0) = 10, and KF is 0.5 × (150 − 20 − 100) =
            // 15.
            loSchedule.PU = loSchedule.LU - loSchedule.ZU + loSchedule.UU;

            if (loSchedule.PU < 0)
            {
                loSchedule.PU = 0;
            }//if

            // EU is the prorated part of UU above PU. The floor only applies when UU is below PU.
            loSchedule.EU = lsProratedRate * (loSchedule.UU - loSchedule.PU);

            if (loSchedule.EU < 0)
            {
                loSchedule.EU = 0;
            }//if

            // KF is half of ZU in excess of UU plus LU, floored at zero. It is the second argument
            // to ULZ for FF, alongside TU plus EU.
            loSchedule.KF = 0.5 * (loSchedule.ZU - loSchedule.UU - loSchedule.LU);

            if (loSchedule.KF < 0)
            {
                loSchedule.KF = 0;
            }//if

            loSchedule.FF = ULZ(loSchedule.TU + loSchedule.EU,
                                loSchedule.KF);

            // The section cap is 30% of FF. Example: FF 1000 gives a limit of 300.
            double lsLimit = .3000 * loSchedule.FF;

            // The assignment must come before the cap test. For a computed amount TF equals the
            // limit, and the test below does nothing. For a user amount, 450 becomes 300 and 200
            // stays.
            if (false == lbUserAmount)
            {
                loSchedule.TF = lsLimit;
            }//if

            if (loSchedule.TF > lsLimit)
            {
                loSchedule.TF = lsLimit;
            }//if

            // HF is ULZ of TU and the capped TF, so a lower TF changes HF directly.
            loSchedule.HF = ULZ(loSchedule.TU, loSchedule.TF);

            //
            // Second section
            //
            loSchedule.IU = ULZ(loSchedule.EM + loSchedule.KU, loSchedule.BU);
            // The second section repeats the first step for step: EM, KU, BU and FU produce IU,
            // CU, RU, AF, XF, the capped IF and RF.
            loSchedule.CU = loSchedule.BU - loSchedule.KU + loSchedule.FU;

            if (loSchedule.CU < 0)
            {
                loSchedule.CU = 0;
            }//if

            loSchedule.RU = lsProratedRate * (loSchedule.FU - loSchedule.CU);

            if (loSchedule.RU < 0)
            {
                loSchedule.RU = 0;
            }//if

            loSchedule.AF = 0.5 * (loSchedule.KU - loSchedule.FU - loSchedule.BU);

            if (loSchedule.AF < 0)
            {
                loSchedule.AF = 0;
            }//if

            loSchedule.XF = ULZ(loSchedule.IU + loSchedule.RU,
                                loSchedule.AF);

            lsLimit = .3000 * loSchedule.XF;

            // The same user-amount rule applies: the limit replaces IF only for computed amounts,
            // and the cap below applies in both cases.
            if (false == lbUserAmount)
            {
                loSchedule.IF = lsLimit;
            }//if

            if (loSchedule.IF > lsLimit)
            {
                loSchedule.IF = lsLimit;
            }//if

            loSchedule.RF = ULZ(loSchedule.IU, loSchedule.IF);

            //
            // Third section
            //
            loSchedule.YU = ULZ(loSchedule.RM + loSchedule.AU, loSchedule.WU);
            // The third section repeats the pattern with RM, AU, WU and XU, producing YU, SU, VF,
            // MF, GF, the capped YF and VX.
            loSchedule.SU = loSchedule.WU - loSchedule.AU + loSchedule.XU;

            if (loSchedule.SU < 0)
            {
                loSchedule.SU = 0;
            }//if

            loSchedule.VF = lsProratedRate * (loSchedule.XU - loSchedule.SU);

            if (loSchedule.VF < 0)
            {
                loSchedule.VF = 0;
            }//if

            loSchedule.MF = 0.5 * (loSchedule.AU - loSchedule.XU - loSchedule.WU);

            if (loSchedule.MF < 0)
            {
                loSchedule.MF = 0;
            }//if

            loSchedule.GF = ULZ(loSchedule.YU + loSchedule.VF,
                                loSchedule.MF);

            lsLimit = .3000 * loSchedule.GF;

            if (false == lbUserAmount)
            {
                loSchedule.YF = lsLimit;
            }//if

            if (loSchedule.YF > lsLimit)
            {
                loSchedule.YF = lsLimit;
            }//if

            loSchedule.VX = ULZ(loSchedule.YU, loSchedule.YF);

            // Only the fourth section uses this rate, so ZF is GU minus HU multiplied by it rather
            // than halved. Example: GU − HU = 30 gives about 70.
            lsProratedRate = 2.3333333333333335;

            //
            // Fourth section
            //
            loSchedule.OU = ULZ(loSchedule.VU + loSchedule.MU, loSchedule.DU);
            // The fourth section uses VU, MU, DU and GU, producing OU, HU, ZF, UF, QF, the capped
            // OF and ZX.
            loSchedule.HU = loSchedule.DU - loSchedule.MU + loSchedule.GU;

            if (loSchedule.HU < 0)
            {
                loSchedule.HU = 0;
            }//if

            loSchedule.ZF = lsProratedRate * (loSchedule.GU - loSchedule.HU);

            if (loSchedule.ZF < 0)
            {
                loSchedule.ZF = 0;
            }//if

            // UF still uses a literal 0.5, so the changed rate affects only ZF.
            loSchedule.UF = 0.5 * (loSchedule.MU - loSchedule.GU - loSchedule.DU);

            if (loSchedule.UF < 0)
            {
                loSchedule.UF = 0;
            }//if

            loSchedule.QF = ULZ(loSchedule.OU + loSchedule.ZF,
                                loSchedule.UF);

            // The cap is again 30% of this section's base QF.
            lsLimit = .3000 * loSchedule.QF;

            if (false == lbUserAmount)
            {
                loSchedule.OF = lsLimit;
            }//if

            if (loSchedule.OF > lsLimit)
            {
                loSchedule.OF = lsLimit;
            }//if

            loSchedule.ZX = ULZ(loSchedule.OU, loSchedule.OF);

            //
            // Totals
            //
            loSchedule.WZ = loSchedule.TF + loSchedule.IF +
                            loSchedule.YF + loSchedule.OF;
            // OZ adds WZ, the sum of the four capped section amounts TF, IF, YF and OF, to seven
            // other stored fields.
            loSchedule.OZ = loSchedule.QZ + loSchedule.LZ +
                            loSchedule.JZ + loSchedule.BZ +
                            loSchedule.WZ + loSchedule.DZ + loSchedule.TZ + loSchedule.YZ;
            // PZ applies the fraction lsAmount, not the percentage GZ, to OZ. When XZ failed EGZ
            // the factor is 0.
            loSchedule.PZ = FLZ(loSchedule.OZ, lsAmount);

            // HZ adds the three chain results C, AZ and SZ, and is the value copied into the
            // annexe.
            loSchedule.SZ = ULZ(loSchedule.PZ, loSchedule.CZ);
            loSchedule.HZ = loSchedule.C + loSchedule.AZ + loSchedule.SZ;

            loAnnexe.K = loSchedule.HZ;
        }//BCZ


        /// <summary>
        /// True if the form contains data in the D Tab
        /// </summary>
        public bool WCZ
        {
            get
            {
                // VA and AA are the last two fields DCZ writes, so this reflects the row as DCZ
                // last left it or as it was loaded.
                TaxQCDataRep.PFZ oBOI_D =
                    (TaxQCDataRep.PFZ)this.HL.TP772.Rows[0];

                return (EGZ(oBOI_D.VA) || EGZ(oBOI_D.AA));
            }//get

        }//property


        /// <summary>
        /// Computes and loads values to the D form.
        /// </summary>
        private void DCZ()
        {
            //
            // Get handle to D Data rows
            //
            TaxDataRep.DDA loD =
                    (TaxDataRep.DDA)P.DM.T2209.Rows[C];
            // loD comes from row C of a separate DDA table; the PFZ row is always row 0.
            TaxQCDataRep.PFZ loBOI_D =
                (TaxQCDataRep.PFZ)this.HL.TP772.Rows[0];

            //
            // Copy Data from Data to QuickChange structure
            //
            loBOI_D.A = this.VN.SX;
            loBOI_D.M = this.VN.SG;
            // U is not assigned in this method, so Q uses whatever U the row already holds. The
            // same holds for C in S, the stored fields in WZ and SZ, and ZA, ZK, BK, WK, IK and PK
            // below.
            loBOI_D.Q = loBOI_D.A + loBOI_D.M + loBOI_D.U;
            loBOI_D.L = this.VN.CX;
            loBOI_D.N = this.GN.P;
            loBOI_D.B = loBOI_D.L + loBOI_D.N;
            // D copies W and is the base that the VK, RZ, HK and EK bounds are all measured
            // against.
            loBOI_D.W = ULZ(loBOI_D.Q, loBOI_D.B);
            loBOI_D.D = loBOI_D.W;
            // T adds to VN.KU a value that CGZ takes from the TP_D276 table for this key.
            loBOI_D.T = this.VN.KU + CGZ(this.HL.TP_D276, YNM.K(5148));
            loBOI_D.O = this.VN.CU;
            loBOI_D.P = this.VN.ZF;
            loBOI_D.S = loBOI_D.O + loBOI_D.P + loBOI_D.C;
            loBOI_D.E = ULZ(loBOI_D.T, loBOI_D.S);

            // R and BZ each sum three DDA fields. BZ must be set before WZ, because WZ includes
            // it.
            loBOI_D.R = loD.OA + loD.ZM + loD.QM;
            loBOI_D.BZ = loD.HA + loD.UM + loD.JM;
            loBOI_D.WZ = loBOI_D.VZ + loBOI_D.KZ + loBOI_D.AZ + loBOI_D.MZ +
                loBOI_D.UZ + loBOI_D.FZ + loBOI_D.XZ + loBOI_D.GZ +
                loBOI_D.QZ + loBOI_D.LZ + loBOI_D.BZ;
            // DZ is ULZ of R and WZ, and is one of the three bounds on VK.
            loBOI_D.DZ = ULZ(loBOI_D.R, loBOI_D.WZ);

            loBOI_D.TZ = loD.PA + loD.KM + loD.LM;
            // OZ takes VN.ZF, the same source as P above.
            loBOI_D.OZ = this.VN.ZF;
            // IZ is counted once in this sum.
            loBOI_D.SZ = loBOI_D.IZ + loBOI_D.YZ +
                loBOI_D.OZ + loBOI_D.PZ + loBOI_D.CZ;

            loBOI_D.HZ = ULZ(loBOI_D.TZ, loBOI_D.SZ);

            // RZ scales D by HZ relative to E, and the division is only done when EGZ accepts E.
            // Otherwise RZ is 0, which caps VK at 0 whenever VK would be positive.
            if (EGZ(loBOI_D.E))
            {
                loBOI_D.RZ = FLZ(loBOI_D.D, loBOI_D.HZ / loBOI_D.E);
            }//if
            else
            {
                loBOI_D.RZ = 0;
            }//else

            // VK ends as the smallest of D, DZ and RZ. Example: D 500, DZ 400, RZ 350 gives 350.
            loBOI_D.VK = loBOI_D.D;
            if (loBOI_D.VK > loBOI_D.DZ)
            {
                loBOI_D.VK = loBOI_D.DZ;
            }//if

            if (loBOI_D.VK > loBOI_D.RZ)
            {
                loBOI_D.VK = loBOI_D.RZ;
            }//if

            // QK sums six stored fields, NK is ULZ of ZK and QK, and JK applies 0.45 to NK through
            // FLZ.
            loBOI_D.QK = loBOI_D.AK + loBOI_D.MK + loBOI_D.UK +
                loBOI_D.FK + loBOI_D.GK + loBOI_D.XK;
            loBOI_D.NK = ULZ(loBOI_D.ZK, loBOI_D.QK);

            loBOI_D.JK = FLZ(loBOI_D.NK, 0.45);

            loBOI_D.DK = loBOI_D.BK + loBOI_D.WK;

            // TK, the starting value for RK, is JK plus the stored-field sum DK.
            loBOI_D.TK = loBOI_D.JK + loBOI_D.DK;

            loBOI_D.CK = loBOI_D.IK + loBOI_D.PK;

            // HK is built like RZ, using CK instead of HZ, and is 0 when E fails EGZ.
            if (EGZ(loBOI_D.E))
            {
                loBOI_D.HK = FLZ(loBOI_D.D, loBOI_D.CK / loBOI_D.E);
            }//if
            else
            {
                loBOI_D.HK = 0;
            }//else

            // EK is ULZ of D and the final VK. This is why VK must be settled before RK is
            // bounded.
            loBOI_D.EK = ULZ(loBOI_D.D, loBOI_D.VK);

            // RK ends as the smallest of TK, HK and EK. Example: TK 120, HK 90, EK 150 gives 90.
            loBOI_D.RK = loBOI_D.TK;

            if (loBOI_D.RK > loBOI_D.HK)
            {
                loBOI_D.RK = loBOI_D.HK;
            }//if
            if (loBOI_D.RK > loBOI_D.EK)
            {
                loBOI_D.RK = loBOI_D.EK;
            }//if

            loBOI_D.VA = loBOI_D.RK + loBOI_D.VK;

            // KA is ULZ of VA and ZA, and leaves this row through GN.Q.
            loBOI_D.KA = ULZ(loBOI_D.VA, loBOI_D.ZA);

            this.GN.Q = loBOI_D.KA;

            // AA is ULZ of JK and RK, and is one of the two fields WCZ tests.
            loBOI_D.AA = ULZ(loBOI_D.JK, loBOI_D.RK);
        }//DCZ


        /// <summary>
        /// True if any of the amounts of the form are set
        /// </summary>
        public bool TCZ
        {
            get
            {
                // The same FXZ row that ICZ fills. S is the amount ICZ caps, and the rest are
                // stored fields.
                TaxQCDataRep.FXZ loBOI_D =
                    (TaxQCDataRep.FXZ)this.HL.TP965_32.Rows[0];

                return EGZ(loBOI_D.S) || EGZ(loBOI_D.FZ) ||
                       EGZ(loBOI_D.XZ) || EGZ(loBOI_D.GZ) ||
                       EGZ(loBOI_D.QZ) || EGZ(loBOI_D.LZ);
            }//get

        }//property


        /// <summary>
        /// Computes and loads values to the form.
        /// </summary>
        private void ICZ()
        {
            TaxQCDataRep.FXZ loBOI_D =
                (TaxQCDataRep.FXZ)this.HL.TP965_32.Rows[0];

            // K, A and M come from VN, and U and Q combine them. Q is the base for the 30% cap C.
            loBOI_D.K = this.VN.KU;
            loBOI_D.A = this.VN.ZF;
            loBOI_D.M = this.VN.JA;

            loBOI_D.U = loBOI_D.A + loBOI_D.M;
            loBOI_D.Q = ULZ(loBOI_D.K, loBOI_D.U);

            // T sums the same five fields that, with O, are the buckets the capped amount is
            // distributed over below.
            loBOI_D.T = loBOI_D.L + loBOI_D.N + loBOI_D.B + loBOI_D.W + loBOI_D.D;

            // O is the value RQZ returns for the RL7 table and this key.
            loBOI_D.O = this.RQZ(this.HL.RL7, YNM.K(1445));

            loBOI_D.P = loBOI_D.T + loBOI_D.O;

            // C, the cap on S, is FLZ of Q with 0.3.
            loBOI_D.C = FLZ(loBOI_D.Q, 0.3);

            // With a user amount, S is kept and capped at C only when P.WM is false; when P.WM is
            // true, the entered S stays as is. Otherwise S is P capped at C.
            if (true == WLZ(loBOI_D, YNM.K(24900)))
            {
                if (false == P.WM)
                {
                    if (loBOI_D.S > loBOI_D.C)
                    {
                        loBOI_D.S = loBOI_D.C;
                    }//if
                }//if
            }//if
            else
            {
                // P.MU is saved, forced true while S is computed, and then restored, so this
                // method leaves the flag as it found it.
                bool lbExcessNRLimit = P.MU;
                P.MU = true;

                loBOI_D.S = loBOI_D.P;
                if (loBOI_D.S > loBOI_D.C)
                {
                    loBOI_D.S = loBOI_D.C;
                }//if

                P.MU = lbExcessNRLimit;
            }//else

            // The final S is written back to VN.BU, so the capped amount is visible outside this
            // row.
            this.VN.BU = loBOI_D.S;
            // lsAmount is what remains to distribute, in fixed order: L to R, N to VZ, B to KZ, W
            // to AZ, D to MZ, O to UZ. Each bucket takes its full source if enough remains;
            // otherwise it takes the remainder and every later bucket gets 0. Example: S 100, L
            // 60, N 30, B 20 gives R 60, VZ 30, KZ 10 and the rest 0.
            double lsAmount = loBOI_D.S;

            //
            // Distribute restricted amounts
            //
            if (loBOI_D.L <= lsAmount)
            {
                // The test uses <=, so a source exactly equal to what remains is taken in full and
                // leaves 0 for the buckets after it.
                loBOI_D.R = loBOI_D.L;
                lsAmount -= loBOI_D.R;
            }//if
            else
            {
                loBOI_D.R = lsAmount;
                lsAmount = 0;
            }//else

            if (loBOI_D.N <= lsAmount)
            {
                loBOI_D.VZ = loBOI_D.N;
                lsAmount -= loBOI_D.VZ;
            }//if
            else
            {
                loBOI_D.VZ = lsAmount;
                lsAmount = 0;
            }//else

            if (loBOI_D.B <= lsAmount)
            {
                loBOI_D.KZ = loBOI_D.B;
                lsAmount -= loBOI_D.KZ;
            }//if
            else
            {
                loBOI_D.KZ = lsAmount;
                lsAmount = 0;
            }//else

            if (loBOI_D.W <= lsAmount)
            {
                loBOI_D.AZ = loBOI_D.W;
                lsAmount -= loBOI_D.AZ;
            }//if
            else
            {
                loBOI_D.AZ = lsAmount;
                lsAmount = 0;
            }//else

            if (loBOI_D.D <= lsAmount)
            {
                loBOI_D.MZ = loBOI_D.D;
                lsAmount -= loBOI_D.MZ;
            }//if
            else
            {
                loBOI_D.MZ = lsAmount;
                lsAmount = 0;
            }//else

            if (loBOI_D.O <= lsAmount)
            {
                loBOI_D.UZ = loBOI_D.O;
                lsAmount -= loBOI_D.UZ;
            }//if
            else
            {
                loBOI_D.UZ = lsAmount;
                lsAmount = 0;
            }//else


            // With non-negative S and sources, JZ equals the smaller of S and L + N + B + W + D +
            // O.
            loBOI_D.JZ = loBOI_D.R + loBOI_D.VZ + loBOI_D.KZ +
                loBOI_D.AZ + loBOI_D.MZ + loBOI_D.UZ;
        }//ICZ


        /// <summary>
        /// True if the form contains a credit amount
        /// </summary>
        public bool YCZ
        {
            get
            {
                TaxQCDataRep.YFZ loBOI_CO_D =
                    (TaxQCDataRep.YFZ)this.HL.TP752_0_0_6.Rows[0];

                // DZ is the credit OCZ stores, so this reports the stored credit even when OCZ
                // would not recompute it.
                return EGZ(loBOI_CO_D.DZ);
            }//get

        }//property



        /// <summary>
        /// Updates the credit amount and returns it
        /// </summary>
        /// <returns></returns>
        private double OCZ()
        {
            //
            // Get handle to credit data
            //
            TaxQCDataRep.YFZ loBOI_CO_D =
                (TaxQCDataRep.YFZ)this.HL.TP752_0_0_6.Rows[0];

            // When CX does not equal this key, the stored DZ is returned unchanged and no field is
            // recomputed.
            if (false == CX.Equals(YNM.K(22315)))
            {
                return loBOI_CO_D.DZ;
            }//if

            // liCITTR is the divisor for A, W and O and the upper bound for AZ and BZ below.
            int liCITTR = ME.WQZ;

            // L and UZ are overwritten with this fixed value on every run. lsLimit is the final
            // ceiling on DZ.
            loBOI_CO_D.L = 43.09;
            loBOI_CO_D.UZ = 43.09;
            double lsLimit = 15728;

            //
            // Verify all values, in case one is set to 100% or more.
            //
            if (loBOI_CO_D.U > 100)
            {
                // The percentages U and P are reset to 0, not clamped to 100, when they exceed
                // 100. AZ and BZ are reset to 0 in the same way when they exceed liCITTR.
                loBOI_CO_D.U = 0;
            }//if
            if (loBOI_CO_D.P > 100)
            {
                loBOI_CO_D.P = 0;
            }//if
            if (loBOI_CO_D.AZ > liCITTR)
            {
                loBOI_CO_D.AZ = 0;
            }//if
            if (loBOI_CO_D.BZ > liCITTR)
            {
                loBOI_CO_D.BZ = 0;
            }//if

            //
            // Complete credit calculation
            //
            loBOI_CO_D.R = 100 - loBOI_CO_D.U;
            // R is the complement of U out of 100 and QZ copies it. Example: U 30 gives R 70.
            loBOI_CO_D.QZ = loBOI_CO_D.R;
            loBOI_CO_D.A = loBOI_CO_D.K / liCITTR;
            // Q applies U as a fraction to A, and N applies it to the fixed L. XZ below is the
            // smaller of the two.
            loBOI_CO_D.Q = FLZ(loBOI_CO_D.A, loBOI_CO_D.U / 100);
            loBOI_CO_D.N = FLZ(loBOI_CO_D.L, loBOI_CO_D.U / 100);
            loBOI_CO_D.W = loBOI_CO_D.B / liCITTR;
            loBOI_CO_D.O = loBOI_CO_D.T / liCITTR;
            loBOI_CO_D.C = FLZ(loBOI_CO_D.O, loBOI_CO_D.P / 100);
            // E, VZ, KZ and MZ form the first chain. MZ, scaled by AZ, is one of the ceilings on
            // DZ.
            loBOI_CO_D.E = ULZ(loBOI_CO_D.C, loBOI_CO_D.Q);
            loBOI_CO_D.VZ = FLZ(loBOI_CO_D.E, loBOI_CO_D.R / 100);
            loBOI_CO_D.KZ = ULZ(loBOI_CO_D.VZ, loBOI_CO_D.W);
            loBOI_CO_D.MZ = FLZ(loBOI_CO_D.KZ, loBOI_CO_D.AZ);
            loBOI_CO_D.FZ = FLZ(loBOI_CO_D.UZ, loBOI_CO_D.P / 100);
            loBOI_CO_D.XZ = loBOI_CO_D.Q;

            if (loBOI_CO_D.XZ > loBOI_CO_D.N)
            {
                loBOI_CO_D.XZ = loBOI_CO_D.N;
            }//if

            // GZ, LZ, JZ and WZ form the second chain. LZ applies QZ to GZ taken as a percentage.
            loBOI_CO_D.GZ = ULZ(loBOI_CO_D.FZ, loBOI_CO_D.XZ);
            loBOI_CO_D.LZ = FLZ(loBOI_CO_D.QZ, loBOI_CO_D.GZ / 100);
            loBOI_CO_D.JZ = ULZ(loBOI_CO_D.LZ, loBOI_CO_D.W);
            // BZ is overwritten with AZ here, so any value checked or reset earlier has no effect
            // on WZ.
            loBOI_CO_D.BZ = loBOI_CO_D.AZ;
            loBOI_CO_D.WZ = FLZ(loBOI_CO_D.JZ, loBOI_CO_D.BZ);
            // DZ ends as the smallest of WZ, MZ and lsLimit. Example: WZ 20000 and MZ 18000 give
            // 18000, which the ceiling reduces to 15728.
            loBOI_CO_D.DZ = loBOI_CO_D.WZ;

            if (loBOI_CO_D.DZ > loBOI_CO_D.MZ)
            {
                loBOI_CO_D.DZ = loBOI_CO_D.MZ;
            }//if

            if (loBOI_CO_D.DZ > lsLimit)
            {
                loBOI_CO_D.DZ = lsLimit;
            }//if

            return loBOI_CO_D.DZ;
        }//OCZ


        /// <summary>
        /// True if the form contains data in the SD Tab
        /// </summary>
        public bool PCZ
        {
            get
            {
                // Reading this property can change the SD row: it copies AZ's identification into
                // A, M, U and Q, or clears them, before returning the WLZ result.
                TaxQCDataRep.WUZ loSD =
                        (TaxQCDataRep.WUZ)this.HL.TP_SD.Rows[0];

                bool isAN = WLZ(loSD, YNM.K(4294));

                if (true == isAN)
                {

                    // The copy is skipped only when IZ() is false and A already equals AZ.A. M, U
                    // and Q are not compared before skipping.
                    if (false == loSD.IZ())
                    {
                        if (true == loSD.A.Equals(AZ.A))
                        {
                            return isAN;
                        }//if
                    }//if

                    loSD.A = AZ.A;
                    loSD.M = AZ.K;
                    loSD.U = AZ.FZ;
                    loSD.Q = AZ.Z;

                    return isAN;
                }//if
                else
                {
                    // When WLZ is false, the four identification fields are cleared only if IZ()
                    // is false and A is non-empty. Q is reset to 0, not to an empty string.
                    if (false == loSD.IZ())
                    {
                        if (0 < loSD.A.Length)
                        {
                            loSD.A = "";
                            loSD.M = "";
                            loSD.U = "";
                            loSD.Q = 0;
                        }//if

                    }//if
                }//else

                return isAN;
            }//get

        }//property PCZ


        /// <summary>
        /// False if a tax source number and a tax provider number are both entered
        /// </summary>
        public bool CCZ
        {
            get
            {
                TaxQCDataRep.WUZ loSD =
                    (TaxQCDataRep.WUZ)this.HL.TP_SD.Rows[0];

                // Returns false only when at least one of YK(), CK() and EK() is true and at least
                // one of BA(), DA() and IA() is true; VSZ reads the same two groups of fields.
                if (((true == loSD.YK()) ||
                        (true == loSD.CK()) ||
                        (true == loSD.EK())) &&
                    ((true == loSD.BA()) ||
                     (true == loSD.DA()) ||
                     (true == loSD.IA())))
                {
                    return false;
                }//if

                return true;
            }//get

        }//property CCZ


        /// <summary>
        /// Clears the identification fields of the SD data
        /// </summary>
        public void SCZ()
        {
            TaxQCDataRep.WUZ loSD = (TaxQCDataRep.WUZ)this.HL.TP_SD.Rows[0];


            // SCZ and HCZ share this guard on ZK() and WLZ(N). SCZ clears the four fields that HCZ
            // fills from AZ.
            if (false == loSD.ZK())
            {
                if (true == WLZ(loSD.N))
                {
                    loSD.A = "";
                    loSD.M = "";
                    loSD.U = "";
                    loSD.Q = 0;
                }//if
            }//if
        }//function


        /// <summary>
        /// Fills the identification fields of the SD data
        /// </summary>
        public void HCZ()
        {
            TaxQCDataRep.WUZ loSD = (TaxQCDataRep.WUZ)this.HL.TP_SD.Rows[0];


            // Fills the same four fields PCZ copies, but without comparing A first.
            if (false == loSD.ZK())
            {
                if (true == WLZ(loSD.N))
                {
                    loSD.A = AZ.A;
                    loSD.M = AZ.K;
                    loSD.U = AZ.FZ;
                    loSD.Q = AZ.Z;
                }//if
            }//if
        }//function


        /// <summary>
        /// Return Annexe D Manual Tax Source text.
        /// </summary>
        public string ECZ
        {
            get
            {
                if (true == ASZ)
                {
                    return string.Empty;
                }//if

                TaxQCDataRep.WUZ loSD =
                    (TaxQCDataRep.WUZ)this.HL.TP_SD.Rows[0];

                bool isAN = WLZ(loSD, YNM.K(4294));

                return string.Empty;
            }//get

        }//property ECZ

        /// <summary>
        /// Adds the Annexe D Tax Source message
        /// </summary>
        private void RCZ(StringCollection oMessages)
        {
            // Both locals hold the ECZ text.
            String lsTxSrc = ECZ;
            String lsTaxSource = lsTxSrc;
            // When ASZ is true, only the tax source text can be added, and only if it is
            // non-empty; ANN_D_NOT is never added on this path.
            if (true == ASZ)
            {
                if (false == lsTxSrc.Equals(string.Empty))
                {
                    oMessages.Add(lsTaxSource);
                }//if
            }
            else
            {
                // ANN_D_NOT takes the place of the tax source text when PCZ is true and GEZ is
                // false.
                if ((true == PCZ) && (false == GEZ))
                {
                    oMessages.Add(BZM.L(NZM.ANN_D_NOT));
                }//if
                else
                {
                    if (false == lsTxSrc.Equals(string.Empty))
                        oMessages.Add(lsTaxSource);
                }//else
            }

            // PCZ is read again here, and each read may rewrite the SD identification fields. VSZ
            // runs only when PCZ is true.
            if (true == PCZ)
            {
                //Load errors into the collection
                VSZ(oMessages);
            }//if

        }//RCZ()

        /// <summary>
        /// Adds the Annexe D validation messages
        /// </summary>
        private void VSZ(StringCollection oMessages)
        {
            TaxQCDataRep.WUZ loSD = (TaxQCDataRep.WUZ)HL.TP_SD.Rows[0];

            int iTaxSerLen = 0;
            int iCSTLen = 0;
            int iTERLen = 0;
            string sCompTotLen = "";

            // Adds ANN_D_NOT whenever WGZ() returns less than 18, independent of the field checks
            // that follow.
            if (WGZ() < 18)
            {
                oMessages.Add(BZM.L(NZM.ANN_D_NOT));
            }//if

            // Set only when the joined tax source parts are exactly 15 characters long. Several
            // checks below depend on it.
            bool completedFlagTaxSource = false;

            //get length of all strings
            if (false == loSD.YK())
            {
                // Each part is counted and appended only when its predicate (YK, CK, EK) is false,
                // so the summed lengths always equal the joined string's length.
                iTaxSerLen = loSD.S.Length;
                sCompTotLen += loSD.S;
            }//if

            if (false == loSD.CK())
            {
                iCSTLen = loSD.E.Length;
                sCompTotLen += loSD.E;
            }//if

            if (false == loSD.EK())
            {
                iTERLen = loSD.R.Length;
                sCompTotLen += loSD.R;
            }//if

            int iTSLen = iTaxSerLen + iCSTLen + iTERLen;

            //check for overall incorrect length
            switch (iTSLen)
            {
                // A total length of 0 or 15 passes. Any other total, such as 14, adds AnnexeD_L32.
                case 0:
                    break;
                case 15:
                    break;
                default:
                    oMessages.Add(BZM.L(NZM.AnnexeD_L32));
                    break;
            }//switch

            //check for incorrect characters
            if (sCompTotLen.Length == 15)
            {
                // Only the characters 0–9, a–f and A–F are allowed. The first other character adds
                // AnnexeD_L32_2 once and stops the scan. Example: a G in position 15 fails.
                completedFlagTaxSource = true;

                foreach (char c in sCompTotLen.ToCharArray())
                {
                    if (((c < '0') || (c > '9')) &&
                        ((c < 'a') || (c > 'f')) &&
                        ((c < 'A') || (c > 'F')))
                    {
                        oMessages.Add(BZM.L(NZM.AnnexeD_L32_2));
                        break;
                    }//if
                }//for
            }//if

            //check tax provider

            int iFed_P_S_Num_Len = 0;
            // The tax provider parts FZ, XZ and GZ go through the same length and character
            // checks, with their own messages and with bCompletedTaxProv as the flag.
            int iCST_Num_Len = 0;
            int iER_Num_Len = 0;
            string sCompTotLen_2 = "";
            bool bCompletedTaxProv = false;

            //get length of all
            if (false == loSD.BA())
            {
                iFed_P_S_Num_Len = loSD.FZ.Length;
                sCompTotLen_2 += loSD.FZ;
            }//if

            if (false == loSD.DA())
            {
                iCST_Num_Len = loSD.XZ.Length;
                sCompTotLen_2 += loSD.XZ;
            }//if

            if (false == loSD.IA())
            {
                iER_Num_Len = loSD.GZ.Length;
                sCompTotLen_2 += loSD.GZ;
            }//if

            int iTProvLen = iFed_P_S_Num_Len + iCST_Num_Len + iER_Num_Len;

            //check for overall incorrect length
            switch (iTProvLen)
            {
                case 0:
                    break;
                case 15:
                    break;
                default:
                    oMessages.Add(BZM.L(NZM.AnnexeD_L44));
                    break;
            }//switch

            //check for incorrect characters
            if (sCompTotLen_2.Length == 15)
            {
                bCompletedTaxProv = true;

                foreach (char c in sCompTotLen_2.ToCharArray())
                {
                    if (((c < '0') || (c > '9')) &&
                        ((c < 'a') || (c > 'f')) &&
                        ((c < 'A') || (c > 'F')))
                    {
                        oMessages.Add(BZM.L(NZM.AnnexeD_L44_2));
                        break;
                    }//if
                }//for
            }//if

            // H00D12 is added when RZ() is true or when L starts with neither of the two key
            // prefixes.
            if ((true == loSD.RZ()) ||
                 ((false == loSD.L.StartsWith(YNM.K(1102))) && (false == loSD.L.StartsWith(YNM.K(3688)))))
            {
                oMessages.Add(BZM.L(NZM.H00D12));
            }//if

            //
            // Address validation: the zip code is only checked when
            // the address is complete
            //
            bool lbSkipZipCheck = true;
            // The zip check runs only if the outer test passes and D, T and a two-character O are
            // all present. The outer test passes when P has six characters and either equals
            // K(24915) or has K(264) at index 1, or when W is present. The length test comes
            // before Substring(1, 1), so short values never reach it. When the outer test passes
            // only through W and P is not six characters, the skip stays true.
            if (((false == loSD.WK()) &&
                 (6 == loSD.P.Length) &&
                 ((true == loSD.P.Equals(YNM.K(24915))) ||
                   (true == loSD.P.Substring(1, 1).Equals(YNM.K(264))))) ||
                 ((false == loSD.UK()) &&
                   (0 < loSD.W.Length)))
            {
                if (((false == loSD.XK()) && (0 < loSD.D.Length)) &&
                      ((false == loSD.QK()) && (0 < loSD.T.Length)) &&
                          ((false == loSD.JK()) && (2 == loSD.O.Length)))
                {
                    lbSkipZipCheck = (true == loSD.WK()) || (6 != loSD.P.Length);
                }//if
            }//if

            if (false == lbSkipZipCheck)
            {
                //zipcode validation
                if (false == LEZ(loSD.P))
                {
                    // A00D16 is added only when the zip check runs and LEZ rejects P.
                    oMessages.Add(BZM.L(NZM.A00D16));
                }//if
            }//if

            //
            // Validate identification number
            //
            if ((true == loSD.ZK()) ||
                ((false == loSD.N.StartsWith(YNM.K(1102))) &&
                 (false == loSD.N.StartsWith(YNM.K(3688)))))
            {
                // H00D13 uses the same prefix rule as H00D12, applied to N and guarded by ZK().
                oMessages.Add(BZM.L(NZM.H00D13));
            }//if

            if (true == lbSkipZipCheck)
            {
                // Added whenever the zip check did not run, so either this message or the LEZ
                // result comes from the address.
                oMessages.Add(BZM.L(NZM.H00D13A));
            }//if

            //Form P 2720
            if (((true == completedFlagTaxSource) && ((true == loSD.VA()) ||
                (loSD.VZ.Length == 0) || (true == loSD.VZ.Equals(YNM.K(803))))) ||
                ((false == completedFlagTaxSource) && (false == loSD.VA()) &&
                (0 < loSD.VZ.Length) && (false == loSD.VZ.Equals(YNM.K(803)))))
            {
                // The presence of VZ must match whether the tax source is complete. A complete
                // source with VZ missing, empty or equal to K(803) fails, and so does an
                // incomplete source with any other VZ.
                oMessages.Add(BZM.L(NZM.H0D32A));
            }//if

            // lbFed2 marks KZ as present. AZ must then be present too, and K(264) also counts as
            // absent for AZ when lbFed2 is true.
            bool lbFed2 = ((false == loSD.KA()) && (0 < loSD.KZ.Length));
            if (((true == lbFed2) && ((true == loSD.FA()) ||
                (loSD.AZ.Length == 0) || (loSD.AZ.Equals(YNM.K(803))) ||
                    (loSD.AZ.Equals(YNM.K(264))))) ||
                  ((false == lbFed2) && (false == loSD.FA()) &&
                    (0 < loSD.AZ.Length) && (false == loSD.AZ.Equals(YNM.K(803)))))
            {
                oMessages.Add(BZM.L(NZM.H0D35A));
            }//if

            //check form P3100
            if (((true == bCompletedTaxProv)
                && ((true == loSD.OA()) ||
                   (loSD.QZ.Length == 0) || (true == loSD.QZ.Equals(YNM.K(803))))) ||
                ((false == bCompletedTaxProv) &&
                   (false == loSD.OA()) && (0 < loSD.QZ.Length) &&
                    (false == loSD.QZ.Equals(YNM.K(803)))))
            {
                // Applies the same completeness rule as H0D32A, to the tax provider and QZ.
                oMessages.Add(BZM.L(NZM.H00D44));
            }//if

            // lbFed4 and JZ follow the lbFed2 and AZ pattern, using LZ.
            bool lbFed4 = ((false == loSD.CA()) && (0 < loSD.LZ.Length));
            if (((true == lbFed4) && ((true == loSD.EA()) ||
                 (loSD.JZ.Length == 0) || (loSD.JZ.Equals(YNM.K(803))) ||
                   (loSD.JZ.Equals(YNM.K(264))))) ||
                 ((false == lbFed4) && (false == loSD.EA()) &&
                    (0 < loSD.JZ.Length) && (false == loSD.JZ.Equals(YNM.K(803)))))
            {
                oMessages.Add(BZM.L(NZM.H00D50));
            }//if

            // Together, H0D40A and H0D40B require the two 15-character numbers to be equal exactly
            // when GA() is false and MZ starts with K(1102). Each case adds one of the two
            // messages.
            if ((true == completedFlagTaxSource) && (true == bCompletedTaxProv))
            {
                if ((false == loSD.GA()) && (true == loSD.MZ.StartsWith(YNM.K(1102))) &&
                    (false == sCompTotLen_2.Equals(sCompTotLen)))
                {
                    oMessages.Add(BZM.L(NZM.H0D40A));
                }//if
            }//if

            if ((true == completedFlagTaxSource) && (true == bCompletedTaxProv))
            {
                if ((true == sCompTotLen_2.Equals(sCompTotLen)) &&
                (true == loSD.GA() || false == loSD.MZ.StartsWith(YNM.K(1102))))
                {
                    oMessages.Add(BZM.L(NZM.H0D40B));
                }//if
            }//if

            // H0D40C and H0D40D apply the same equality rule to VZ and QZ, and only when both are
            // present.
            if ((false == loSD.VA()) && (0 < loSD.VZ.Length))
            {
                if ((false == loSD.OA()) && (0 < loSD.QZ.Length) && (false == loSD.GA()) &&
                     (true == loSD.MZ.StartsWith(YNM.K(1102))))
                {
                    if (false == loSD.VZ.Equals(loSD.QZ))
                    {
                        oMessages.Add(BZM.L(NZM.H0D40C));
                    }//if
                }//if
            }//if

            if ((false == loSD.VA()) && (0 < loSD.VZ.Length))
            {
                if ((false == loSD.OA()) && (0 < loSD.QZ.Length))
                {
                    if (loSD.VZ.Equals(loSD.QZ))
                    {
                        if ((true == loSD.GA()) || (false == loSD.MZ.StartsWith(YNM.K(1102))))
                        {
                            oMessages.Add(BZM.L(NZM.H0D40D));
                        }//if
                    }//if
                }//if
            }//if

            // H0D40E and H0D40F apply the rule to KZ and LZ when both are present.
            if ((true == lbFed2) && (true == lbFed4) &&
                (false == loSD.GA()) && (true == loSD.MZ.StartsWith(YNM.K(1102))))
            {
                if (false == loSD.KZ.Equals(loSD.LZ))
                {
                    oMessages.Add(BZM.L(NZM.H0D40E));
                }//if
            }//if

            if ((true == lbFed2) && (true == lbFed4))
            {
                if (true == loSD.KZ.Equals(loSD.LZ))
                {
                    if ((true == loSD.GA()) || (false == loSD.MZ.StartsWith(YNM.K(1102))))
                    {
                        oMessages.Add(BZM.L(NZM.H0D40F));
                    }//if
                }//if
            }//if

            // H0D40G and H0D40H apply the rule to AZ and JZ when both are present.
            if ((false == loSD.FA()) && (0 < loSD.AZ.Length))
            {
                if ((false == loSD.EA()) && (0 < loSD.JZ.Length) && (false == loSD.GA()) &&
                    (true == loSD.MZ.StartsWith(YNM.K(1102))))
                {
                    if (false == loSD.AZ.Equals(loSD.JZ))
                    {
                        oMessages.Add(BZM.L(NZM.H0D40G));
                    }//if
                }//if
            }//if

            if ((false == loSD.FA()) && (0 < loSD.AZ.Length))
            {
                if ((false == loSD.EA()) && (0 < loSD.JZ.Length))
                {
                    if (loSD.AZ.Equals(loSD.JZ))
                    {
                        if ((true == loSD.GA()) || (false == loSD.MZ.StartsWith(YNM.K(1102))))
                        {
                            oMessages.Add(BZM.L(NZM.H0D40H));
                        }//if
                    }//if
                }//if
            }//if

            // A complete tax source together with KZ present adds H0D32B, and a complete tax
            // provider together with LZ present adds H0D44A.
            if ((true == completedFlagTaxSource) && (true == lbFed2))
            {
                oMessages.Add(BZM.L(NZM.H0D32B));
            }//if

            if ((true == bCompletedTaxProv) && (true == lbFed4))
            {
                oMessages.Add(BZM.L(NZM.H0D44A));
            }//if

            //check missing street number
            if ((false == loSD.WK()) &&
                (6 == loSD.P.Length) &&
                (false == loSD.P.Equals(YNM.K(24915))) &&
                (false == loSD.P.Substring(1, 1).Equals(YNM.K(264))))
            {
                // The guard is the complement of the first alternative in the zip test: a
                // six-character P that is not K(24915) and has no K(264) at index 1. W must then
                // be present.
                if ((true == loSD.UK()) || (loSD.W.Length == 0))
                {
                    oMessages.Add(BZM.L(NZM.AnnexeD_Line14_2Missing));
                }//if
            }//if

            //check street number
            if ((false == loSD.UK()) && (0 < loSD.W.Length))
            {
                // A street number that NEZ rejects adds InvalidStreetNumb, formatted with two key
                // texts.
                if (false == NEZ(loSD.W))
                {
                    oMessages.Add(BZM.B(NZM.InvalidStreetNumb, YNM.K(24928), YNM.K(24945)));
                }//if
            }//if

            //check street name
            if (false == loSD.XK() && loSD.D.Length > 0)
            {
                // ZSZ is applied to the street name D and the city T only when they are non-empty.
                if (false == ZSZ(loSD.D))
                {
                    oMessages.Add(BZM.L(NZM.InvalidStreetName));
                }//if
            }//if

            //check city name
            if (false == loSD.QK())
            {
                if ((0 < loSD.T.Length) &&
                    (false == ZSZ(loSD.T)))
                {
                    oMessages.Add(BZM.L(NZM.InvalidCityName));
                }//if
            }//if
        }//VSZ

        /// <summary>
        /// Check name against regular expression
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private bool ZSZ(string sValue)
        {
            // The pattern is built on each call. A match on the trimmed value returns false, so
            // the pattern describes content that is not allowed.
            Regex loRegality = new Regex(YNM.K(24950),
                        RegexOptions.CultureInvariant);

            if (loRegality.IsMatch(sValue.Trim()) == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set pertinent data at the page level fields 
        /// </summary>
        private void KSZ()
        {
            // Unlike PCZ and HCZ, this copies AZ's identification into the row without any
            // condition.
            TaxQCDataRep.WUZ loSD = (TaxQCDataRep.WUZ)HL.TP_SD.Rows[0];

            loSD.A = AZ.A;
            loSD.M = AZ.K;
            loSD.U = AZ.FZ;
            loSD.Q = AZ.Z;

            // VZ, AZ, QZ and JZ are cleared when they equal K(264) or K(803), the values VSZ
            // treats as absent.
            if (false == loSD.VA())
            {
                if ((loSD.VZ.Equals(YNM.K(264))) || (loSD.VZ.Equals(YNM.K(803))))
                {
                    loSD.VZ = "";
                }//if
            }//if

            if (false == loSD.FA())
            {
                if ((loSD.AZ.Equals(YNM.K(264))) || (loSD.AZ.Equals(YNM.K(803))))
                {
                    loSD.AZ = "";
                }//if
            }//if

            if (false == loSD.OA())
            {
                if ((loSD.QZ.Equals(YNM.K(264))) || (loSD.QZ.Equals(YNM.K(803))))
                {
                    loSD.QZ = "";
                }//if
            }//if

            if (false == loSD.EA())
            {
                if ((loSD.JZ.Equals(YNM.K(264))) || (loSD.JZ.Equals(YNM.K(803))))
                {
                    loSD.JZ = "";
                }//if
            }//if

            // C is rebuilt from S, E and R in the same order and under the same predicates as
            // VSZ's tax source string.
            loSD.C = "";
            if (false == loSD.YK())
            {
                if (loSD.S.Length > 0)
                {
                    loSD.C += loSD.S;
                }//if
            }//if

            if (false == loSD.CK())
            {
                if (loSD.E.Length > 0)
                {
                    loSD.C += loSD.E;
                }//if
            }//if

            if (false == loSD.EK())
            {
                if (loSD.R.Length > 0)
                {
                    loSD.C += loSD.R;
                }//if
            }//if

            // UZ is reset so that it holds provider parts only in the WEZ branch and is empty
            // otherwise.
            loSD.UZ = "";

            // When WEZ is false, the provider number parts and the related fields MZ, QZ, JZ and
            // LZ are cleared. When it is true, FZ, XZ and GZ are joined into UZ.
            if (false == WEZ)
            {
                //
                // Clear the extra values of the spouse section
                //
                if ((false == loSD.BA()) && (0 < loSD.FZ.Length))
                {
                    loSD.FZ = "";
                }//if

                if ((false == loSD.DA()) && (0 < loSD.XZ.Length))
                {
                    loSD.XZ = "";
                }//if

                if (false == loSD.IA())
                {
                    if (0 < loSD.GZ.Length)
                    {
                        loSD.GZ = "";
                    }//if
                }//if

                if (false == loSD.GA())
                {
                    if (0 < loSD.MZ.Length)
                    {
                        loSD.MZ = "";
                    }//if
                }//if

                if (false == loSD.OA())
                {
                    if (0 < loSD.QZ.Length)
                    {
                        loSD.QZ = "";
                    }//if
                }//if

                if (false == loSD.EA())
                {
                    if (0 < loSD.JZ.Length)
                    {
                        loSD.JZ = "";
                    }//if
                }//if

                if (false == loSD.CA())
                {
                    if (0 < loSD.LZ.Length)
                    {
                        loSD.LZ = "";
                    }//if
                }//if
            }//if
            else
            {
                //
                // Put the Spouse section number in the right section
                //
                if (false == loSD.BA())
                {
                    if (0 < loSD.FZ.Length)
                    {
                        loSD.UZ += loSD.FZ;
                    }//if
                }//if

                if (false == loSD.DA())
                {
                    if (0 < loSD.XZ.Length)
                    {
                        loSD.UZ += loSD.XZ;
                    }//if
                }//if

                if (false == loSD.IA())
                {
                    if (0 < loSD.GZ.Length)
                    {
                        loSD.UZ += loSD.GZ;
                    }//if
                }//if
            }//else

            //
            // Load address and update Annexe D fields
            //
            if ((false == loSD.ZK()) &&
                  (true == WLZ(loSD.N)))
            {
                // Address loading uses the SCZ and HCZ guard. XAZ("") is called before the AZ and
                // VN fields are read.
                this.XAZ("");

                loSD.B = (false == AZ.ZM()) ?
                                                    AZ.W :
                                                    "";

                // W takes at most the first six characters of AZ.B. Example: "1234567" becomes
                // "123456".
                if (false == AZ.RA())
                {
                    if (6 < AZ.B.Length)
                    {
                        loSD.W = AZ.B.Substring(0, 6);
                    }//if
                    else
                    {
                        loSD.W = AZ.B;
                    }//else
                }//if
                else
                {
                    loSD.W = "";
                }//else

                // D is VN.N with every occurrence of the K(25029) text removed, or empty when IN()
                // is true.
                loSD.D = (false == VN.IN()) ?
                                                    VN.N.Replace(YNM.K(25029), "") :
                                                    "";

                loSD.T = (false == AZ.YM()) ?
                                                    AZ.R :
                                                    "";

                loSD.O = (false == AZ.PM()) ?
                                                    AZ.VZ :
                                                    "";

                loSD.P = (false == AZ.SM()) ?
                                                    AZ.KZ :
                                                    "";
            }//if

            // The uppercasing runs after loading, so both loaded and entered values of O and P end
            // up in upper case.
            if ((false == loSD.JK()) && (0 < loSD.O.Length))
            {
                loSD.O = loSD.O.ToUpper();
            }//if

            if (false == loSD.WK())
            {
                if (0 < loSD.P.Length)
                {
                    loSD.P = loSD.P.ToUpper();
                }//if
            }//if
        }//KSZ()


        /// <summary>
        /// True if the amount of the data is set
        /// </summary>
        public bool ASZ
        {
            get
            {
                // EGZ on VN.WM decides which message path RCZ takes and whether ECZ returns at
                // once.
                return EGZ(this.VN.WM);
            }//get

        }//property

    }//class ENZ
}//namespace
