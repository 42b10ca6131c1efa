/*
 * Derives worksheet amounts for the ENZ partial class from source rows, attachments and option
 * flags, then publishes the results to the shared VN object and to the TP_D207 summary row.
 * ScalingMDC9 gets day counts either by copying them from source data or by working them out from
 * a date span. It then scales those days into amounts, caps four pairs of attachment values and
 * writes the total to VN.WM. Scaling folds seventeen ULZ pairs into VN.SQ, which XSZ reads back.
 * ScaleTP910_4_WORKSHEET_A_ROW adds into the summary's Q or W, and EOT_TP812_5 assigns its MZ.
 * Several writes are wrapped in saving P.MU, setting it true and restoring it.
 */
namespace A
{
    using System;
    using System.Data;

    using ZenleRex.TaxEngine;

    public partial class ENZ : RGM
    {
        /// <summary>
        /// Works on the first TP350_1 row, where every step reads fields that earlier steps in this
        /// method have written, so the order of steps matters.
        /// </summary>
        private void ScalingMDC9()
        {
            DataRow routerRow = P.DM.RL1.Rows[0];
            TaxQCDataRep.JFZ row = HL.TP350_1.Rows[0] as TaxQCDataRep.JFZ;

            // The day and amount block runs only for these three CX values. For any other CX,
            // fields such as MZ keep their stored values and are still used as caps further down.
            if (CX.Equals(YNM.K(22248)) || CX.Equals(YNM.K(5137)) || CX.Equals(YNM.K(7690)))
            {
                // When the WLZ option is not set, days are copied from the preparer source;
                // otherwise they are worked out from the start and end dates in U and Q.
                if (!WLZ(row, YNM.K(25032)))
                {
                    // Keeps the caller's P.MU so that the manual copy runs with it set true and
                    // the caller's value comes back afterwards.
                    bool BackedUpRouterEditCountIsZero = P.MU;
                    P.MU = true;
                    data_scaling_910_5_manually(row);
                    P.MU = BackedUpRouterEditCountIsZero;
                }
                else
                {
                    data_scaling_910_5_AutoCalculated(row);
                }

                // Each day count is divided by 365 and passed to FLZ, with weight 100 for L and 50
                // for P. The sum is capped at 100.
                row.HA = FLZ(row.L / 365.0, 100.0) + FLZ(row.P / 365.0, 50.0);
                if (row.HA > 100)
                    row.HA = 100;
                // The L/B group is scaled by 11 per day: for example, L = 120 gives N = 1320, and
                // D adds W on top before ULZ is applied against T.
                row.N = row.L * 11;
                row.W = row.B * 11;
                row.D = row.N + row.W;
                row.O = ULZ(row.D, row.T);
                row.C = row.P * 11;
                row.E = row.S * 11;
                row.R = row.C + row.E;
                // VZ takes only half of the P/S group. For example, P = 40 and S = 10 give C =
                // 440, E = 110, R = 550 and VZ = 275.
                row.VZ = row.R * 0.5;
                row.AZ = ULZ(row.VZ, row.KZ);
                row.MZ = row.O + row.AZ;
                // EA, RA and VM are the combined day, B+S and T+KZ totals of both groups.
                row.EA = row.L + row.P;  //Total stay days
                row.RA = row.B + row.S;
                row.VM = row.T + row.KZ;
            }
            // FZ is derived from VN.KU with a factor of 0.2. XZ then takes FZ but is capped at MZ:
            // an FZ of 800 against an MZ of 600 gives 600.
            row.UZ = VN.KU;

            row.FZ = FLZ(row.UZ, 0.2);
            row.XZ = row.FZ;
            if (row.XZ > row.MZ)
                row.XZ = row.MZ;
            // ZM and KM are read from two columns of the RL1 table through RQZ.
            row.ZM = RQZ((DataTable)P.DM.RL1, CWZ.RL1.LineKColumn);
            row.KM = RQZ((DataTable)P.DM.RL1, CWZ.RL1.LineK1Column);

            // The first of four blocks with the same shape. The larger of XK and CZ is capped by
            // RZ and then by AK, and it goes to TK when the option is set or to JK otherwise; the
            // other output is zeroed. Example: XK 300, CZ 450, RZ 400, AK 1000 gives 400.
            if (WLZ(row, YNM.K(25039)))
            {
                row.JK = 0;
                if (row.XK > row.CZ)
                    row.TK = row.XK;
                else
                    row.TK = row.CZ;
                if (row.TK > row.RZ)
                    row.TK = row.RZ;
                if (row.TK > row.AK)
                    row.TK = row.AK;
            }
            else
            {
                row.TK = 0;
                if (row.XK > row.CZ)
                    row.JK = row.XK;
                else
                    row.JK = row.CZ;
                if (row.JK > row.RZ)
                    row.JK = row.RZ;
                if (row.JK > row.AK)
                    row.JK = row.AK;
            }

            // The second slot follows the same pattern, with GK/SZ capped by VK and MK feeding IK
            // or BK.
            if (WLZ(row, YNM.K(25050)))
            {
                row.BK = 0;
                if (row.GK > row.SZ)
                    row.IK = row.GK;
                else
                    row.IK = row.SZ;
                if (row.IK > row.VK)
                    row.IK = row.VK;
                if (row.IK > row.MK)
                    row.IK = row.MK;
            }
            else
            {
                row.IK = 0;
                if (row.GK > row.SZ)
                    row.BK = row.GK;
                else
                    row.BK = row.SZ;
                if (row.BK > row.VK)
                    row.BK = row.VK;
                if (row.BK > row.MK)
                    row.BK = row.MK;
            }

            // The third slot: QK/HZ capped by ZK and UK feeds YK or WK.
            if (WLZ(row, YNM.K(25061)))
            {
                row.WK = 0;
                if (row.QK > row.HZ)
                    row.YK = row.QK;
                else
                    row.YK = row.HZ;
                if (row.YK > row.ZK)
                    row.YK = row.ZK;
                if (row.YK > row.UK)
                    row.YK = row.UK;
            }
            else
            {
                row.YK = 0;
                if (row.QK > row.HZ)
                    row.WK = row.QK;
                else
                    row.WK = row.HZ;
                if (row.WK > row.ZK)
                    row.WK = row.ZK;
                if (row.WK > row.UK)
                    row.WK = row.UK;
            }

            // The fourth slot: NK/EZ capped by KK and FK feeds PK or DK.
            if (WLZ(row, YNM.K(25072)))
            {
                row.DK = 0;
                if (row.NK > row.EZ)
                    row.PK = row.NK;
                else
                    row.PK = row.EZ;
                if (row.PK > row.KK)
                    row.PK = row.KK;
                if (row.PK > row.FK)
                    row.PK = row.FK;
            }
            else
            {
                row.PK = 0;
                if (row.NK > row.EZ)
                    row.DK = row.NK;
                else
                    row.DK = row.EZ;
                if (row.DK > row.KK)
                    row.DK = row.KK;
                if (row.DK > row.FK)
                    row.DK = row.FK;
            }

            // Calculated Amount operation
            row.KA = row.XZ;

            // VA sums the four outputs used when the option is off, and ZA sums the four used when
            // it is on. Since one side of each pair is zeroed above, each slot counts in only one
            // total.
            row.VA = row.JK + row.BK + row.WK + row.DK;
            row.ZA = row.TK + row.IK + row.YK + row.PK;
            row.AA = row.VA;
            row.FA = row.ZA;
            // Only the option-on total passes through FLZ with 0.5 before it joins AA and KA in
            // GA.
            row.XA = FLZ(row.FA, 0.5);
            row.GA = row.XA + row.AA + row.KA;
            // VN.WM is where this method's final total leaves the row for other code.
            VN.WM = row.GA;
        }

        // Manually option is selected. Each amount is taken from the preparer data.
        private void data_scaling_910_5_manually(TaxQCDataRep.JFZ row)
        {
            // The source row is picked by index C from T2222, so C has to be a valid row index
            // there.
            TaxDataRep.TDA sourceRow = P.DM.T2222.Rows[C] as TaxDataRep.TDA;

            // Dates are copied only when the FU and BU checks on the source are false; the day
            // counts below are copied in every case.
            if (!sourceRow.FU())
                row.U = sourceRow.N;

            if (!sourceRow.BU())
                row.Q = sourceRow.W;

            row.L = sourceRow.AK;
            row.B = sourceRow.UK;
            row.P = sourceRow.JK;
            row.S = sourceRow.WK;

            // When P.YM returns null, every attachment field keeps its earlier value, because the
            // reset below runs only inside this branch.
            DataTable attachments = P.YM(YNM.K(7690));

            int AttachmentCounter = 0;
            if (attachments != null)
            {
                try
                {
                    // All twenty attachment fields are cleared first, so any slot that no
                    // qualifying attachment fills ends up zero or empty.
                    row.CZ = 0;
                    row.RZ = 0;
                    row.AK = 0;
                    row.IZ = "";
                    row.CK = "";
                    row.SZ = 0;
                    row.VK = 0;
                    row.MK = 0;
                    row.YZ = "";
                    row.HK = "";
                    row.HZ = 0;
                    row.ZK = 0;
                    row.UK = 0;
                    row.OZ = "";
                    row.EK = "";
                    row.EZ = 0;
                    row.KK = 0;
                    row.FK = 0;
                    row.PZ = "";
                    row.RK = "";
                    // Attachment rows are taken in order, and only rows for which EGZ(attRow.N)
                    // holds take the next slot. Other rows are skipped without using up a slot.
                    for (int i = 0; i < attachments.Rows.Count; i++)
                    {
                        TaxDataRep.IDA attRow = P.DM.T2222Att.Rows[i] as TaxDataRep.IDA;
                        if (attRow != null)
                        {
                            if (EGZ(attRow.N))
                            {
                                // The counter picks slot 0 to 3. A fifth qualifying row reports
                                // TP350_1_COPY_ERROR, sets row.K and returns, which leaves the
                                // first four slots filled.
                                switch (AttachmentCounter)
                                {
                                    case 0:
                                        row.CZ = attRow.L;
                                        row.RZ = attRow.N;
                                        row.AK = attRow.B;
                                        // A K value of 8 or more picks one key string for IZ, and
                                        // 7 or less picks the other.
                                        if (attRow.K > 7)
                                            row.IZ = YNM.K(619);
                                        else
                                            row.IZ = YNM.K(696);

                                        // CK is set only when R() is false and M matches the key;
                                        // otherwise it stays empty from the reset.
                                        if (!attRow.R())
                                        {
                                            if (attRow.M.Equals(YNM.K(2109)))
                                                row.CK = YNM.K(619);
                                        }
                                        break;

                                    case 1:
                                        row.SZ = attRow.L;
                                        row.VK = attRow.N;
                                        row.MK = attRow.B;
                                        if (attRow.K > 7)
                                            row.YZ = YNM.K(619);
                                        else
                                            row.YZ = YNM.K(696);

                                        if (!attRow.R())
                                        {
                                            if (attRow.M.Equals(YNM.K(2109)))
                                                row.HK = YNM.K(619);
                                        }
                                        break;

                                    case 2:
                                        row.HZ = attRow.L;
                                        row.ZK = attRow.N;
                                        row.UK = attRow.B;
                                        if (attRow.K > 7)
                                            row.OZ = YNM.K(619);
                                        else
                                            row.OZ = YNM.K(696);

                                        if (!attRow.R())
                                        {
                                            if (attRow.M.Equals(YNM.K(2109)))
                                                row.EK = YNM.K(619);
                                        }
                                        break;

                                    case 3:
                                        row.EZ = attRow.L;
                                        row.KK = attRow.N;
                                        row.FK = attRow.B;
                                        if (attRow.K > 7)
                                            row.PZ = YNM.K(619);
                                        else
                                            row.PZ = YNM.K(696);

                                        if (!attRow.R())
                                        {
                                            if (attRow.M.Equals(YNM.K(2109)))
                                                row.RK = YNM.K(619);
                                        }
                                        break;

                                    default:
                                        P.QX(LZM.K, NZM.TP350_1_COPY_ERROR);
                                        row.K = YNM.K(619);
                                        return;
                                }
                                // The counter only advances after a qualifying row has been
                                // stored, so the slots fill without gaps.
                                AttachmentCounter++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // Calculated option is selected.
        private void data_scaling_910_5_AutoCalculated(TaxQCDataRep.JFZ row)
        {
            // Clear first
            row.L = 0;

            // L was cleared first, so this early return leaves zero days. Both dates have to be
            // exactly 8 characters, read as a 4-digit year, 2-digit month and 2-digit day.
            if (row.JM() || row.WM() || row.U.Length != 8 || row.Q.Length != 8)
                return;
            string startDate = row.U;
            string endDate = row.Q;
            int year = 2022;
            // The cut-off is 31 December of the working year unless P.EK is set, in which case
            // P.RK is used instead.
            DateTime yearEnd = new DateTime(year, 12, 31);
            if (P.EK)
                yearEnd = P.RK;
            int days = 0;
            DateTime start = DateTime.Now;
            DateTime end = DateTime.Now;
            try
            {
                int extraMonths = 0;

                // A start year that differs from the key counts extra months: 12 for years before
                // 2021, or else the months left from the start month, inclusive. May gives 12 - 5
                // + 1 = 8. The start is then replaced by the key date.
                if (startDate.Substring(0, 4).Equals(YNM.K(119)) == false)
                {
                    if (Convert.ToInt32(startDate.Substring(0, 4)) < 2021)
                        extraMonths = 12;
                    else
                        extraMonths = 12 - Convert.ToInt32(startDate.Substring(4, 2)) + 1;

                    startDate = YNM.K(21186);
                }
                if (endDate.Substring(0, 4).Equals(YNM.K(119)) == false)
                {
                    // An end date in 2023 adds its month number, so March adds 3, and the end is
                    // replaced by the key date. Other end years keep their own month and day.
                    if (Convert.ToInt32(endDate.Substring(0, 4)) == 2023)
                    {
                        extraMonths = extraMonths + Convert.ToInt32(endDate.Substring(4, 2));
                        endDate = YNM.K(21208);
                    }
                }
                // Only the month and day are parsed, and they are placed in `year`. A bad month or
                // day throws to the outer catch, which clears U.
                int startMonth = Convert.ToInt32(startDate.Substring(4, 2));
                int startDay = Convert.ToInt32(startDate.Substring(6, 2));
                start = new DateTime(year, startMonth, startDay);
                // This inner try means a failure on the end date clears Q rather than U, so the
                // message refers to the date that failed.
                try
                {
                    int endMonth = Convert.ToInt32(endDate.Substring(4, 2));
                    int endDay = Convert.ToInt32(endDate.Substring(6, 2));
                    end = new DateTime(year, endMonth, endDay);
                    // Days are counted only when the start is before the cut-off and the end is
                    // after the start; in any other case days stays 0.
                    if (yearEnd > start)
                    {
                        if (end > start)
                        {
                            if (end > yearEnd)
                                end = yearEnd;

                            // The count includes both ends: 1 January to 31 January gives 30 + 1 =
                            // 31.
                            days = (end - start).Days + 1; //since it's inclusive!

                            // The span in months is endMonth - startMonth + 1 plus any extra
                            // months. March to July gives 5, so days become 0 and a message is
                            // raised. With 8 extra months the total is 13, which passes.
                            if ((endMonth - startMonth + 1 + extraMonths) < 6) //Cannot use fewer than 6 months of service to qualify
                            {
                                days = 0;
                                P.QX(LZM.K, NZM.T2222_SPAN_LESS6Months);
                                //clear date
                                bool BackedUpRouterEditCountIsZero = P.MU;
                                P.MU = true;
                                // Under P.MU the start date is cleared only when WM() is false and
                                // Q is not empty.
                                if (!row.WM())
                                {
                                    if (!row.Q.Equals(""))
                                        row.U = "";
                                }
                                P.MU = BackedUpRouterEditCountIsZero;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    days = 0;
                    row.Q = "";
                    P.QX(LZM.K, NZM.DateNotValid);
                }
            }
            catch (Exception)
            {
                days = 0;
                row.U = "";
                P.QX(LZM.K, NZM.DateNotValid);
            }

            // Days already in P are taken off unless MU() is true. For example, 200 days with P =
            // 50 gives L = 150, and P = 250 gives 0 because of the floor.
            int previousDays = row.P;
            if (row.MU())
            {
                previousDays = 0;
            }

            row.L = days - previousDays;
            if (row.L < 0)
                row.L = 0;
        }

        /// <summary>
        /// Reports EGZ of VN.SQ, which Scaling writes.
        /// </summary>
        public bool XSZ
        {
            get
            {
                return EGZ(VN.SQ);
            }
        }

        /// <summary>
        /// Works on the first VD358 row: it builds two text fields, then totals capped pairs into
        /// VN.SQ.
        /// </summary>
        private void Scaling()
        {
            TaxQCDataRep.NXZ row = HL.VD358.Rows[0] as TaxQCDataRep.NXZ;

            if (!row.PA())
            {
                // B is appended after a separator only when FM() is false. Text of 69 characters
                // or more is cut to its first 68.
                string combinedText = row.M;
                if (!row.FM())
                    combinedText = combinedText + YNM.K(280) + row.B;

                if (combinedText.Length < 69)
                    row.W = combinedText;
                else
                    row.W = combinedText.Substring(0, 68);
            }
            // N is rebuilt from Q and L only when both RA() and ZM() are false, so otherwise the
            // stored N is kept.
            if (!row.RA())
                if (!row.ZM())
                    row.N = row.Q + YNM.K(22766) + row.L;

            // Seventeen ULZ pairs, each combining an amount with its paired field; all seventeen
            // results are summed into GA.
            row.BK = ULZ(row.VZ, row.PZ);
            row.WK = ULZ(row.KZ, row.CZ);
            row.DK = ULZ(row.AZ, row.SZ);
            row.TK = ULZ(row.MZ, row.HZ);
            row.IK = ULZ(row.UZ, row.EZ);
            row.YK = ULZ(row.FZ, row.RZ);
            row.PK = ULZ(row.XZ, row.VK);
            row.CK = ULZ(row.GZ, row.ZK);
            row.HK = ULZ(row.QZ, row.KK);
            row.EK = ULZ(row.LZ, row.AK);
            row.RK = ULZ(row.JZ, row.MK);
            row.VA = ULZ(row.BZ, row.UK);
            row.ZA = ULZ(row.WZ, row.FK);
            row.KA = ULZ(row.DZ, row.XK);
            row.AA = ULZ(row.TZ, row.GK);
            row.FA = ULZ(row.IZ, row.QK);
            row.XA = ULZ(row.YZ, row.NK);

            row.GA = row.BK + row.WK + row.DK + row.TK + row.IK + row.YK + row.PK + row.CK + row.HK + row.EK + row.RK + row.VA + row.ZA + row.KA + row.AA + row.FA + row.XA;

            // QA is worked out from its own pair, is kept out of GA and goes to S alone.
            row.QA = ULZ(row.OZ, row.JK);

            row.O = row.GA;
            row.S = row.QA;

            // P adds T to the pair total. C and E each pass through FLZ with 0.0907, and their sum
            // R is published to VN.SQ.
            row.P = row.T + row.O;
            row.C = FLZ(row.P, 0.0907);
            row.E = FLZ(row.S, 0.0907);
            row.R = row.C + row.E;
            VN.SQ = row.R;
        }

        /// <summary>
        /// Returns false when V is past the last TP59 row; otherwise it tests the FZ that
        /// ScaleTP910_4_WORKSHEET_A_ROW writes for that row.
        /// </summary>
        public bool QSZ(int V)
        {
            if (HL.TP59.Rows.Count <= V)
                return false;

            TaxQCDataRep.BFZ row = HL.TP59.Rows[V] as TaxQCDataRep.BFZ;

            return EGZ(row.FZ);
        }

        /// <summary>
        /// True when U passes EGZ, otherwise the result of EGZ on P. Both fields are written by
        /// EOT_TP812_5.
        /// </summary>
        public bool LSZ
        {
            get
            {
                TaxQCDataRep.WFZ row = HL.TP59S.Rows[0] as TaxQCDataRep.WFZ;
                if (!EGZ(row.U))
                    return EGZ(row.P);
                return true;
            }
        }

        /// <summary>
        /// Tests only P, which EOT_TP812_5 fills through its second branch.
        /// </summary>
        public bool NSZ
        {
            get
            {
                TaxQCDataRep.WFZ row = HL.TP59S.Rows[0] as TaxQCDataRep.WFZ;
                return EGZ(row.P);
            }
        }

        /// <summary>
        /// Returns false for an index out of range, a blank A or M, A or M shorter than 2
        /// characters, or a blank B or one that is not exactly 6 characters. When Z is set, it
        /// further requires EA() to be false and T to start with the key.
        /// </summary>
        public bool JSZ(int V, bool Z = false)
        {
            if (HL.TP64_3.Rows.Count <= V)
                return false;

            TaxQCDataRep.DFZ TP64_Row = HL.TP64_3.Rows[V] as TaxQCDataRep.DFZ;

            if (TP64_Row.KA() || TP64_Row.A.Length < 2 || TP64_Row.FA() || TP64_Row.M.Length < 2 || TP64_Row.IA() || TP64_Row.B.Length != 6)
                return false;
            else
            if (!Z)
                return true;
            else
            if (!TP64_Row.EA())
                return TP64_Row.T.StartsWith(YNM.K(1102));

            return false;
        }

        /// <summary>
        /// Runs only for one CX value and an existing TP59 row. It works out four capped groups,
        /// then the totals, and adds FZ into the summary row.
        /// </summary>
        private void ScaleTP910_4_WORKSHEET_A_ROW(int index)
        {
            if (!CX.Equals(YNM.K(17756)))
                return;

            if (HL.TP59.Rows.Count <= index)
                return;

            TaxQCDataRep.BFZ TP59_Row = HL.TP59.Rows[index] as TaxQCDataRep.BFZ;
            TaxQCDataRep.IMZ summaryRow = HL.TP_D207.Rows[0] as TaxQCDataRep.IMZ;

            // The factor 0.5 applies to the first three groups; the fourth switches to 7/3 further
            // down.
            double dScalar = 0.5;
            bool optionSelected = WLZ(TP59_Row, YNM.K(25083));

            // Each group follows the same steps: CM comes from ULZ, RM and AU are floored at zero,
            // XU is half of the excess, and WU combines them. For example, BM 800 and RM 200 give
            // AU = 0.5 × 600 = 300.
            TP59_Row.CM = ULZ(TP59_Row.UM + TP59_Row.QM, TP59_Row.IM);
            TP59_Row.RM = TP59_Row.IM - TP59_Row.QM + TP59_Row.BM;
            if (TP59_Row.RM < 0)
                TP59_Row.RM = 0;
            TP59_Row.AU = dScalar * (TP59_Row.BM - TP59_Row.RM);
            if (TP59_Row.AU < 0)
                TP59_Row.AU = 0;
            TP59_Row.XU = 0.5 * (TP59_Row.QM - TP59_Row.BM - TP59_Row.IM);
            if (TP59_Row.XU < 0)
                TP59_Row.XU = 0;
            TP59_Row.WU = ULZ(TP59_Row.CM + TP59_Row.AU, TP59_Row.XU);
            // The amount is capped at 30 percent of WU. When the option is off it is set to that
            // cap; when it is on, an entry of 450 against a WU of 1000 becomes 300, and a smaller
            // entry is kept.
            double dLimit = 0.3 * TP59_Row.WU;
            if (!optionSelected)
                TP59_Row.SU = dLimit;
            if (TP59_Row.SU > dLimit)
                TP59_Row.SU = dLimit;
            TP59_Row.AF = ULZ(TP59_Row.CM, TP59_Row.SU);

            TP59_Row.SM = ULZ(TP59_Row.FM + TP59_Row.LM, TP59_Row.YM);
            TP59_Row.VU = TP59_Row.YM - TP59_Row.LM + TP59_Row.WM;
            if (TP59_Row.VU < 0)
                TP59_Row.VU = 0;
            TP59_Row.MU = dScalar * (TP59_Row.WM - TP59_Row.VU);
            if (TP59_Row.MU < 0)
                TP59_Row.MU = 0;
            TP59_Row.GU = 0.5 * (TP59_Row.LM - TP59_Row.WM - TP59_Row.YM);
            if (TP59_Row.GU < 0)
                TP59_Row.GU = 0;
            TP59_Row.DU = ULZ(TP59_Row.SM + TP59_Row.MU, TP59_Row.GU);
            dLimit = 0.3 * TP59_Row.DU;
            if (!optionSelected)
                TP59_Row.HU = dLimit;
            if (TP59_Row.HU > dLimit)
                TP59_Row.HU = dLimit;
            TP59_Row.MF = ULZ(TP59_Row.SM, TP59_Row.HU);

            TP59_Row.HM = ULZ(TP59_Row.XM + TP59_Row.NM, TP59_Row.OM);
            TP59_Row.ZU = TP59_Row.OM - TP59_Row.NM + TP59_Row.DM;
            if (TP59_Row.ZU < 0)
                TP59_Row.ZU = 0;
            TP59_Row.UU = dScalar * (TP59_Row.DM - TP59_Row.ZU);
            if (TP59_Row.UU < 0)
                TP59_Row.UU = 0;
            TP59_Row.LU = 0.5 * (TP59_Row.NM - TP59_Row.DM - TP59_Row.OM);
            if (TP59_Row.LU < 0)
                TP59_Row.LU = 0;
            TP59_Row.TU = ULZ(TP59_Row.HM + TP59_Row.UU, TP59_Row.LU);
            dLimit = 0.3 * TP59_Row.TU;
            if (!optionSelected)
                TP59_Row.EU = dLimit;
            if (TP59_Row.EU > dLimit)
                TP59_Row.EU = dLimit;
            TP59_Row.UF = ULZ(TP59_Row.HM, TP59_Row.EU);

            // The fourth group uses 7/3 in place of 0.5 when it works out FU.
            dScalar = 7.0 / 3.0;
            TP59_Row.EM = ULZ(TP59_Row.GM + TP59_Row.JM, TP59_Row.PM);
            TP59_Row.KU = TP59_Row.PM - TP59_Row.JM + TP59_Row.TM;
            if (TP59_Row.KU < 0)
                TP59_Row.KU = 0;
            TP59_Row.FU = dScalar * (TP59_Row.TM - TP59_Row.KU);
            if (TP59_Row.FU < 0)
                TP59_Row.FU = 0;
            TP59_Row.BU = 0.5 * (TP59_Row.JM - TP59_Row.TM - TP59_Row.PM);
            if (TP59_Row.BU < 0)
                TP59_Row.BU = 0;
            TP59_Row.IU = ULZ(TP59_Row.EM + TP59_Row.FU, TP59_Row.BU);
            dLimit = 0.3 * TP59_Row.IU;
            if (!optionSelected)
                TP59_Row.RU = dLimit;
            if (TP59_Row.RU > dLimit)
                TP59_Row.RU = dLimit;
            TP59_Row.FF = ULZ(TP59_Row.EM, TP59_Row.RU);

            // IZ sums the four capped amounts and then feeds SZ.
            TP59_Row.IZ = TP59_Row.SU + TP59_Row.HU + TP59_Row.EU + TP59_Row.RU;

            // JZ is QZ as a percentage of LZ, and it is set to 0 when LZ is zero so that no
            // division by zero happens. QZ 3 over LZ 4 gives 75.
            if (TP59_Row.LZ != 0)
            {
                TP59_Row.JZ = (double)TP59_Row.QZ / (double)TP59_Row.LZ * 100.0;
            }
            else
            {
                TP59_Row.JZ = 0;
            }

            TP59_Row.SZ = TP59_Row.BZ + TP59_Row.WZ + TP59_Row.DZ + TP59_Row.TZ + TP59_Row.IZ + TP59_Row.YZ + TP59_Row.OZ + TP59_Row.PZ;

            if (TP59_Row.LZ != 0)
            {
                // HZ applies the same ratio to SZ: 2000 × 3/4 = 1500.
                TP59_Row.HZ = TP59_Row.SZ * ((double)TP59_Row.QZ / (double)TP59_Row.LZ);
            }
            else
            {
                TP59_Row.HZ = 0;
            }
            TP59_Row.RZ = ULZ(TP59_Row.HZ, TP59_Row.EZ);
            TP59_Row.D = TP59_Row.RZ;

            TP59_Row.IA = TP59_Row.NA + TP59_Row.JA + TP59_Row.BA + TP59_Row.WA + TP59_Row.TA;
            TP59_Row.OA = ULZ(TP59_Row.IA, TP59_Row.YA);
            TP59_Row.CA = TP59_Row.OA + TP59_Row.PA;
            // EA reads MZ as stored before this call, because MZ is only reassigned near the end
            // of the method.
            TP59_Row.EA = TP59_Row.MZ;
            TP59_Row.VM = TP59_Row.EA + TP59_Row.RA;
            TP59_Row.ZM = ULZ(TP59_Row.HA, TP59_Row.VM);
            // KM is CA capped at ZM, and AM is what remains of CA after KM is taken through ULZ.
            TP59_Row.KM = TP59_Row.CA;
            if (TP59_Row.KM > TP59_Row.ZM)
                TP59_Row.KM = TP59_Row.ZM;
            TP59_Row.AM = ULZ(TP59_Row.CA, TP59_Row.KM);
            TP59_Row.UZ = TP59_Row.KM;

            // B and T take half of W and O before they join the MZ sum.
            TP59_Row.B = TP59_Row.W * 0.5;
            TP59_Row.T = TP59_Row.O * 0.5;
            TP59_Row.MZ = TP59_Row.Q + TP59_Row.L + TP59_Row.N + TP59_Row.B + TP59_Row.D + TP59_Row.T + TP59_Row.P + TP59_Row.C + TP59_Row.S + TP59_Row.E + TP59_Row.KZ + TP59_Row.AZ;
            TP59_Row.FZ = TP59_Row.MZ + TP59_Row.UZ;

            // FZ is added rather than assigned, so running this again for the same row adds it
            // again. The Q and W totals only hold if they start from zero before the rows are
            // processed.
            if (WLZ(TP59_Row, YNM.K(3915)))
                summaryRow.Q += TP59_Row.FZ;
            else
                summaryRow.W += TP59_Row.FZ;
        }

        /// <summary>
        /// Applies Scaling's text rules to one TP64_3 row; it returns when the index is past the
        /// last row.
        /// </summary>
        private void ScaleTP64_3Row(int index)
        {
            if (HL.TP64_3.Rows.Count <= index)
                return;

            TaxQCDataRep.DFZ TP64_Row = HL.TP64_3.Rows[index] as TaxQCDataRep.DFZ;

            if (!TP64_Row.FA())
            {
                string combinedText = TP64_Row.M;
                if (!TP64_Row.IA())
                    combinedText = combinedText + YNM.K(280) + TP64_Row.B;

                if (combinedText.Length < 69)
                    TP64_Row.W = combinedText;
                else
                    TP64_Row.W = combinedText.Substring(0, 68);
            }
            // N is rebuilt only when both NA() and BA() are false.
            if (!TP64_Row.NA() && !TP64_Row.BA())
                TP64_Row.N = TP64_Row.Q + YNM.K(22766) + TP64_Row.L;
        }

        /// <summary>
        /// The base work runs first, then OAZ.
        /// </summary>
        protected override void HKZ()
        {
            base.HKZ();

            OAZ();
        }

        /// <summary>
        /// Fills the first TP59S row from the T777S row at index C, works out U or P, and assigns
        /// their sum to the summary's MZ.
        /// </summary>
        private void EOT_TP812_5()
        {
            TaxQCDataRep.IMZ summaryRow = HL.TP_D207.Rows[0] as TaxQCDataRep.IMZ;
            TaxQCDataRep.WFZ TP59S = HL.TP59S.Rows[0] as TaxQCDataRep.WFZ;
            TaxDataRep.QTA T777S = P.DM.T777S.Rows[C] as TaxDataRep.QTA;

            TP59S.U = 0;
            TP59S.P = 0;

            bool copyFromSource;
            // Copying happens when VK() is true or when K does not start with the key. A and M are
            // blanked first, so a blank source leaves them empty.
            if (!TP59S.VK())
                copyFromSource = !TP59S.K.StartsWith(YNM.K(1102));
            else
                copyFromSource = true;

            if (copyFromSource)
            {
                TP59S.A = TP59S.M = "";
                if (!T777S.RZ())
                    TP59S.A = T777S.K;
                if (!T777S.ZK())
                    TP59S.M = T777S.A;
                TP59S.Q = T777S.U;
                TP59S.W = T777S.B;
                TP59S.D = T777S.W;
                TP59S.S = T777S.C;
                TP59S.E = T777S.S;
                TP59S.VZ = T777S.VZ;
                TP59S.KZ = T777S.R;
                TP59S.MZ = T777S.AZ;
                TP59S.UZ = T777S.MZ;
                TP59S.FZ = T777S.UZ;
                TP59S.XZ = !T777S.EA() ? T777S.FZ : "";
            }

            // Both flags are worked out after any copy, so they reflect the values just copied.
            bool firstSelected = !TP59S.KK() && TP59S.A.StartsWith(YNM.K(1102));
            bool secondSelected = !TP59S.MK() && TP59S.M.StartsWith(YNM.K(1102));

            // When not copying and P.OM starts with the key, the field opposite a selected one is
            // set to a fixed key under P.MU = true. The finally block restores P.MU even if an
            // assignment throws.
            if (!copyFromSource)
            {
                if (P.OM.StartsWith(YNM.K(19206)))
                {
                    bool BackedUpRouterEditCountIsZero = P.MU;
                    try
                    {
                        if (firstSelected)
                        {
                            if (P.OM.Equals(YNM.K(19213)))
                            {
                                P.MU = true;
                                TP59S.M = YNM.K(19222);
                            }
                        }
                        if (secondSelected)
                        {
                            if (P.OM.Equals(YNM.K(19227)))
                            {
                                P.MU = true;
                                TP59S.A = YNM.K(19222);
                            }
                        }
                    }
                    finally
                    {
                        P.MU = BackedUpRouterEditCountIsZero;
                    }
                }
            }

            TP59S.P = TP59S.U = 0;
            if (firstSelected)
            {
                // The first selection takes precedence. U is twice Q, capped at 500: Q = 180 gives
                // 360, and Q = 300 gives 500.
                TP59S.U = TP59S.Q * 2;
                if (TP59S.U > 500)
                    TP59S.U = 500;
            }
            else if (secondSelected && !T777S.XK())
            {
                // The second branch needs XK() false, Q starting with the key, QK() false and L
                // starting with the key; otherwise U and P stay 0.
                if (T777S.Q.StartsWith(YNM.K(1102)))
                {
                    if (!T777S.QK())
                    {
                        if (T777S.L.StartsWith(YNM.K(1102)))
                        {
                            if (P.OM.Equals(YNM.K(19227)))
                                TP59S.A = YNM.K(19222);

                            TP59S.C = TP59S.W + TP59S.D;
                            TP59S.R = TP59S.E + TP59S.S;
                            TP59S.AZ = TP59S.KZ + TP59S.VZ;
                            TP59S.GZ = TP59S.R + TP59S.AZ + TP59S.MZ + TP59S.UZ + TP59S.FZ;

                            // The ratio is OZ/PZ, or 0 when PZ is not positive. Hours are CZ/168,
                            // or 1 when CZ is about zero. The rate is rounded to three places: OZ
                            // 30, PZ 40 and CZ 84 give 0.75 × 0.5 = 0.375.
                            double dRatio = 0;
                            if (T777S.PZ > 0)
                                dRatio = T777S.OZ / T777S.PZ;
                            double dHours = 1;
                            if (T777S.CZ > 0.0001)
                                dHours = T777S.CZ / 168.0;
                            double dRate = Math.Round(dHours * dRatio, 3);

                            // The part of GZ beyond E+KZ is weighted by the rate, and E+KZ itself
                            // is weighted by the hours factor.
                            TP59S.QZ = FLZ(ULZ(TP59S.GZ, TP59S.E + TP59S.KZ), dRate);
                            TP59S.QZ += FLZ(TP59S.E + TP59S.KZ, dHours);
                            TP59S.JZ = TP59S.QZ + TP59S.LZ;

                            double dLineA = RQZ((DataTable)P.DM.RL1, CWZ.RL1.LineAColumn);
                            // BZ is replaced by the RL1 line A amount when WM() is true or WZ does
                            // not start with the key.
                            if (TP59S.WM() || !TP59S.WZ.StartsWith(YNM.K(1102)))
                                TP59S.BZ = dLineA;

                            TP59S.IZ = TP59S.C + VN.HA;
                            TP59S.YZ = ULZ(TP59S.BZ, TP59S.IZ);
                            TP59S.OZ = ULZ(TP59S.JZ, TP59S.YZ);
                            // O is JZ capped at YZ, and P adds C to it.
                            TP59S.O = TP59S.JZ;
                            if (TP59S.O > TP59S.YZ)
                                TP59S.O = TP59S.YZ;
                            TP59S.P = TP59S.C + TP59S.O;
                        }
                    }
                }
            }

            // MZ is assigned, not added. Because the two branches exclude each other, at most one
            // of U and P is nonzero here.
            summaryRow.MZ = TP59S.U + TP59S.P;
        }

        /// <summary>
        /// Reports EGZ of VN.ZF.
        /// </summary>
        public bool TSZ
        {
            get
            {
                return EGZ(VN.ZF);
            }
        }
    }
}
