/*
 * Works out a T2222 row's day counts and amounts from two date periods and two codes, MXM.Z(1870)
 * and MXM.Z(1873). QE turns each period's from/to text into an inclusive day count inside the year
 * that ends at periodEnd. It drops spans under six months and overlapping periods, reporting each
 * through A.YB, and files each period's days under the code read for it. It then caps the per-code
 * totals and calls SumTravelBenefits to total the attached T2222Att rows into KZ and XZ. Last, it
 * derives the rated amounts, caps them at a fifth of N.ZP and stores the grand total in T.KX.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.Serialization;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    public class SKM : KV
    {
        /// <summary>
        /// The NTZ is handed straight to KV, so everything reached through this.A, this.N and
        /// this.T comes from the base class.
        /// </summary>
        public SKM(NTZ mySC)
            : base(mySC)
        {
        }
        /// <summary>
        /// Writes two totals onto row: KZ, the sum of the W values of the attached rows, and XZ,
        /// the sum of their L values. If the T2222Att row at index V is missing, it returns early
        /// and leaves both totals unwritten.
        /// </summary>
        private void SumTravelBenefits(ZenleRex.TaxEngine.TaxDataRep.ZVP row)
        {
            ZenleRex.TaxEngine.TaxDataRep.MVP attRow = this.A.BM.T2222Att.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.MVP;
            if (attRow == null)
            {
                return;
            }
            double zoneATotal = 0;
            double zoneBTotal = 0;
            // If this lookup returns null, the loop is skipped and both totals are stored as zero.
            DataTable attTable = this.A.SM(MXM.Z(7344));
            if (attTable != null)
            {
                // An exception stops the loop, but the totals gathered up to that point are still
                // written to row below.
                try
                {
                    for (int i = 0; (i <= attTable.Rows.Count - 1); i++)
                    {
                        attRow = this.A.BM.T2222Att.Rows[i] as ZenleRex.TaxEngine.TaxDataRep.MVP;
                        if ((attRow != null))
                        {
                            if ((attRow.T() == false))
                            {
                                // For rows where T() is false, O is upper-cased and kept only if
                                // it equals one of the two codes; anything else is replaced by an
                                // empty string.
                                string zone = attRow.O;
                                if ((zone.Length > 0))
                                {
                                    zone = zone.ToUpper();
                                }
                                if (!zone.Equals(MXM.Z(1870)))
                                {
                                    if (!zone.Equals(MXM.Z(1873)))
                                    {
                                        zone = "";
                                    }
                                }
                                if (!attRow.O.Equals(zone))
                                {
                                    attRow.O = zone;
                                }
                            }
                            // Only one of W and L is set per row: it takes S, capped first by R
                            // and then by Q. For example, S=300, R=250 and Q=200 give 200.
                            if ((attRow.T() == false) && attRow.O.Equals(MXM.Z(1870)))
                            {
                                attRow.L = 0;
                                attRow.W = attRow.S;
                                if ((attRow.W > attRow.R))
                                {
                                    attRow.W = attRow.R;
                                }
                                if ((attRow.W > attRow.Q))
                                {
                                    attRow.W = attRow.Q;
                                }
                            }
                            else if ((attRow.T() == false) && attRow.O.Equals(MXM.Z(1873)))
                            {
                                attRow.W = 0;
                                attRow.L = attRow.S;
                                if ((attRow.L > attRow.R))
                                {
                                    attRow.L = attRow.R;
                                }
                                if ((attRow.L > attRow.Q))
                                {
                                    attRow.L = attRow.Q;
                                }
                            }
                            else
                            {
                                // Rows with T() true, or with an empty code, add nothing to either
                                // total.
                                attRow.W = (attRow.L = 0);
                            }
                            zoneATotal += attRow.W;
                            zoneBTotal += attRow.L;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            row.KZ = zoneATotal;
            row.XZ = zoneBTotal;
        }
        public override string QE()
        {
            // QE rebuilds every derived field of the T2222 row at index V and returns MXM.Z(6700);
            // a missing row returns MXM.Z(6938) and nothing is changed.
            ZenleRex.TaxEngine.TaxDataRep.ZVP row = this.A.BM.T2222.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.ZVP;
            if (row == null)
            {
                return MXM.Z(6938);
            }
            int year = 2020;
            // Every period date is built in the year 2020, whatever year its text holds, and is
            // clipped to periodEnd. A.VP replaces the default end date only when A.YP is set.
            DateTime periodEnd = new DateTime(year, 12, 31);
            if (this.A.YP)
            {
                periodEnd = this.A.VP;
            }
            int daysA = 0;
            int daysB = 0;
            // Clearing all four day slots first means that a period whose code is not recognised
            // contributes zero days.
            row.A = (row.V = 0);
            row.C = (row.D = 0);
            row.Z = MXM.Z(1870);
            row.M = MXM.Z(1873);
            DateTime startA = DateTime.Now;
            DateTime endA = DateTime.Now;
            DateTime startB = DateTime.Now;
            DateTime endB = DateTime.Now;
            string fromText = this.XHX(row, MXM.Z(422275));
            string toText = this.XHX(row, MXM.Z(422288));
            // A value of -1 marks that no valid span was found for period A. The overlap check
            // further down runs only when both periods have a month count.
            int monthsA = -1;
            // The text is read as yyyymmdd: year at position 0, month at position 4, day at
            // position 6. Any other length skips period A, leaving daysA at zero.
            if ((fromText.Length == 8 & toText.Length == 8))
            {
                try
                {
                    int extraMonths = 0;
                    // A start year other than MXM.Z(419) counts the months up to the end of that
                    // year: 12 for years before 2019, otherwise 12 minus the start month plus 1.
                    // For example, month 10 adds 3. The start text is then replaced with
                    // MXM.Z(17506).
                    if (!fromText.Substring(0, 4).Equals(MXM.Z(419)))
                    {
                        if ((Convert.ToInt32(fromText.Substring(0, 4)) < 2019))
                        {
                            extraMonths = 12;
                        }
                        else
                        {
                            extraMonths = 12 - Convert.ToInt32(fromText.Substring(4, 2)) + 1;
                        }
                        fromText = MXM.Z(17506);
                    }
                    // An end year of 2021 adds its end month to the extra months and replaces the
                    // end text with MXM.Z(17528).
                    if (!toText.Substring(0, 4).Equals(MXM.Z(419)) && (Convert.ToInt32(toText.Substring(0, 4)) == 2021))
                    {
                        extraMonths += Convert.ToInt32(toText.Substring(4, 2));
                        toText = MXM.Z(17528);
                    }
                    int startMonth = Convert.ToInt32(fromText.Substring(4, 2));
                    int day = Convert.ToInt32(fromText.Substring(6, 2));
                    startA = new DateTime(year, startMonth, day);
                    try
                    {
                        int endMonth = Convert.ToInt32(toText.Substring(4, 2));
                        day = Convert.ToInt32(toText.Substring(6, 2));
                        endA = new DateTime(year, endMonth, day);
                        if (periodEnd > startA && endA > startA)
                        {
                            if (endA > periodEnd)
                            {
                                endA = periodEnd;
                            }
                            // The count is inclusive. For example, 1 January to 31 December 2020
                            // gives 366 days, because 2020 is a leap year.
                            daysA = (endA - startA).Days + 1;
                            monthsA = endMonth - startMonth + 1 + extraMonths;
                            // The six-month test uses the full month span, extra months included.
                            // A short span still sets monthsA, so it still takes part in the
                            // overlap check.
                            if (extraMonths + (endMonth - startMonth) + 1 < 6)
                            {
                                daysA = 0;
                                this.A.YB(GZZ.Z, LZZ.T2222_SPAN_LESS6Months);
                                bool previousVM = this.A.VM;
                                // A.VM is saved, set to true for the clear and then restored;
                                // every field clear below follows the same pattern.
                                this.A.VM = true;
                                if (!row.XM())
                                {
                                    if (!row.W.Equals(""))
                                    {
                                        row.W = "";
                                    }
                                }
                                this.A.VM = previousVM;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        daysA = 0;
                        row.W = "";
                        this.A.YB(GZZ.Z, LZZ.DateNotValid);
                    }
                }
                catch (Exception)
                {
                    daysA = 0;
                    row.R = "";
                    this.A.YB(GZZ.Z, LZZ.DateNotValid);
                }
            }
            fromText = this.XHX(row, MXM.Z(422301));
            toText = this.XHX(row, MXM.Z(422314));
            int monthsB = -1;
            // Period B repeats period A's parsing and month arithmetic. Its short-span and bad-end
            // cases clear row.L through ZM, and a bad start clears row.Q through TZ.
            if ((fromText.Length == 8 & toText.Length == 8))
            {
                try
                {
                    int extraMonths = 0;
                    if (!fromText.Substring(0, 4).Equals(MXM.Z(419)))
                    {
                        if ((Convert.ToInt32(fromText.Substring(0, 4)) < 2019))
                        {
                            extraMonths = 12;
                        }
                        else
                        {
                            extraMonths = 12 - Convert.ToInt32(fromText.Substring(4, 2)) + 1;
                        }
                        fromText = MXM.Z(17506);
                    }
                    if (!toText.Substring(0, 4).Equals(MXM.Z(419)) && (Convert.ToInt32(toText.Substring(0, 4)) == 2021))
                    {
                        extraMonths += Convert.ToInt32(toText.Substring(4, 2));
                        toText = MXM.Z(17528);
                    }
                    int startMonth = Convert.ToInt32(fromText.Substring(4, 2));
                    int day = Convert.ToInt32(fromText.Substring(6, 2));
                    startB = new DateTime(year, startMonth, day);
                    try
                    {
                        int endMonth = Convert.ToInt32(toText.Substring(4, 2));
                        day = Convert.ToInt32(toText.Substring(6, 2));
                        endB = new DateTime(year, endMonth, day);
                        if ((periodEnd > startB & endB > startB))
                        {
                            if (endB > periodEnd)
                            {
                                endB = periodEnd;
                            }
                            daysB = (endB - startB).Days + 1;
                            monthsB = endMonth - startMonth + 1 + extraMonths;
                            if (extraMonths + (endMonth - startMonth) + 1 < 6)
                            {
                                daysB = 0;
                                this.A.YB(GZZ.Z, LZZ.T2222_SPAN_LESS6Months);
                                bool previousVM = this.A.VM;
                                this.A.VM = true;
                                if (!row.ZM())
                                {
                                    if (!row.L.Equals(""))
                                    {
                                        row.L = "";
                                    }
                                }
                                this.A.VM = previousVM;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        daysB = 0;
                        bool previousVM = this.A.VM;
                        this.A.VM = true;
                        if (!row.ZM())
                        {
                            if (!row.L.Equals(""))
                            {
                                row.L = "";
                            }
                        }
                        this.A.VM = previousVM;
                        this.A.YB(GZZ.Z, LZZ.DateNotValid);
                    }
                }
                catch (Exception)
                {
                    daysB = 0;
                    bool previousVM = this.A.VM;
                    this.A.VM = true;
                    if (!row.TZ())
                    {
                        if (!row.Q.Equals(""))
                        {
                            row.Q = "";
                        }
                    }
                    this.A.VM = previousVM;
                    this.A.YB(GZZ.Z, LZZ.DateNotValid);
                }
            }
            // The ranges are treated as half-open: an overlap exists when either start falls at or
            // after the other start and before the other end. For example, A running January to
            // June and B running June to December overlap, so both day counts are zeroed and W and
            // L are cleared.
            if ((monthsA != -1 & monthsB != -1 && ((startA >= startB & startA < endB) || (startB >= startA & startB < endA))))
            {
                daysA = 0;
                daysB = 0;
                this.A.YB(GZZ.Z, LZZ.T2222_AandBOverlap);
                bool previousVM = this.A.VM;
                this.A.VM = true;
                row.W = "";
                row.L = "";
                this.A.VM = previousVM;
            }
            // The code for period A is normalised in the same way as in SumTravelBenefits. An
            // unrecognised code stores an empty string in row.Z, and daysA is then left out of
            // both totals.
            string zone = this.XHX(MXM.Z(4837), MXM.Z(422327));
            if ((zone.Length > 0))
            {
                zone = zone.ToUpper();
            }
            if (!zone.Equals(MXM.Z(1870)))
            {
                if (!zone.Equals(MXM.Z(1873)))
                {
                    zone = "";
                }
            }
            row.Z = zone;
            if (zone.Equals(MXM.Z(1870)))
            {
                row.A = daysA;
            }
            else if (zone.Equals(MXM.Z(1873)))
            {
                row.C = daysA;
            }
            // Period B's code goes into row.M, and its days go into V or D.
            zone = this.XHX(MXM.Z(4837), MXM.Z(422334));
            if ((zone.Length > 0))
            {
                zone = zone.ToUpper();
            }
            if (!zone.Equals(MXM.Z(1870)))
            {
                if (!zone.Equals(MXM.Z(1873)))
                {
                    zone = "";
                }
            }
            row.M = zone;
            if (zone.Equals(MXM.Z(1870)))
            {
                row.V = daysB;
            }
            else if (zone.Equals(MXM.Z(1873)))
            {
                row.D = daysB;
            }
            // N totals the days filed under MXM.Z(1870) and E totals those filed under
            // MXM.Z(1873). Each total is capped at KV.YHX, and an error naming that code is raised
            // when the cap applies.
            row.N = row.A + row.V;
            row.E = row.C + row.D;
            int maxDays = KV.YHX;
            if (row.N > maxDays)
            {
                this.A.DB(GZZ.Z, LZZ.T2222DaysError, MXM.Z(1870), Convert.ToString(maxDays));
                row.N = maxDays;
            }
            if (row.E > maxDays)
            {
                this.A.DB(GZZ.Z, LZZ.T2222DaysError, MXM.Z(1873), Convert.ToString(maxDays));
                row.E = maxDays;
            }
            // This must run before JP and DP are read below, because it is what sets KZ and XZ.
            this.SumTravelBenefits(row);
            // The first code is rated at 11 per day and the second at 5.5. For example, N=100
            // gives PP=1100 and E=50 gives UP=275. ZP and QP are added at the same rates before
            // each sum goes through MUX.
            row.XP = (short)row.N;
            row.PP = row.XP * 11.0;
            row.MP = row.ZP * 11.0;
            row.OP = row.PP + row.MP;
            row.HP = this.MUX(row.OP, row.BP);
            row.RP = (short)row.E;
            row.UP = row.RP * 5.5;
            row.FP = row.QP * 5.5;
            row.WP = row.UP + row.FP;
            row.GP = this.MUX(row.WP, row.IP);
            row.LP = row.HP + row.GP;
            row.YP = this.N.ZP;
            // The combined amount is capped at 20 percent of N.ZP. For example, N.ZP=5000 caps an
            // LP of 1375 to 1000.
            row.AP = row.YP * 0.2;
            row.VP = row.LP;
            if (row.VP > row.AP)
            {
                row.VP = row.AP;
            }
            row.JP = row.KZ;
            row.DP = row.XZ;
            // Only half of the XZ total counts. The capped day amount and the attached-row totals
            // together make up TP, which is copied into T.KX.
            row.NP = row.DP * 0.5;
            row.EP = row.JP + row.NP;
            row.TP = row.VP + row.EP;
            this.T.KX = row.TP;
            return MXM.Z(6700);
        }
    }
}
