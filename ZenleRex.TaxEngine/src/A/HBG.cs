/*
 * Calculates, checks and exports one statement kept in three rows of the T1163 tables, with an
 * allowance worked out on a T1175 schedule row. TD recomputes everything in a fixed order: it pads
 * date parts, totals income, sums expenses, runs CalculateCapitalCostAllowance because two expense
 * fields come from it, then derives net figures and the adjustments in CalculateAdjustments. QD
 * gathers validation messages, NP writes text records and WP fills an XML data object; NP and WP
 * rerun TD first, and all three walk ReturnLineMap to find each amount's row and code. UD, QD and
 * NP share one test on the income and expense totals, and JJJ clears the three rows for an index.
 */
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;

namespace A
{
    public partial class HBG : UPG
    {
        /// <summary>
        /// Row read from T1163P1 at index R in the constructor. TD, CalculateAdjustments, QD and
        /// both exporters read and write it, and its net figures depend on incomeRow and expenseRow
        /// totals that TD computes before touching them.
        /// </summary>
        private ACJ statementRow;

        /// <summary>
        /// Row read from T1163P2. TD stores its summed totals here, and its grand total DN is
        /// copied into statementRow.KJ and JS.CJ. ReturnLineMap entries whose third column is
        /// REN.W(478) read their amounts from this row.
        /// </summary>
        private UCJ incomeRow;

        /// <summary>
        /// Row read from T1163P3. CalculateCapitalCostAllowance writes BW and GO into it before TD
        /// sums KK, so its totals are only complete after that call. In NP and WP, every
        /// ReturnLineMap page other than the three named ones reads from this row.
        /// </summary>
        private FCJ expenseRow;

        /// <summary>
        /// Each row holds three strings. Column 0 is either a code used as is when its first
        /// character is a digit, or otherwise the name of a column that holds a commodity code.
        /// Column 1 names the column holding the amount. Column 2 selects the source row and is
        /// compared in QD, NP and WP against REN.W(475), REN.W(478), REN.W(481) and REN.W(384448).
        /// Row order is the order lines are written. WP counts and then fills in that same order,
        /// so any added entry must satisfy both of its passes alike.
        /// </summary>
        private static string[,] ReturnLineMap = new string[,]
        {
            { REN.W(398428), REN.W(398446), REN.W(478) },
            { REN.W(398457), REN.W(398464), REN.W(478) },
            { REN.W(398471), REN.W(398478), REN.W(478) },
            { REN.W(398485), REN.W(398492), REN.W(478) },
            { REN.W(398499), REN.W(398506), REN.W(478) },
            { REN.W(398513), REN.W(398520), REN.W(478) },
            { REN.W(398527), REN.W(398534), REN.W(478) },
            { REN.W(398541), REN.W(398548), REN.W(478) },
            { REN.W(398555), REN.W(398562), REN.W(478) },
            { REN.W(398569), REN.W(398576), REN.W(478) },
            { REN.W(398583), REN.W(398592), REN.W(478) },
            { REN.W(398601), REN.W(398610), REN.W(478) },
            { REN.W(398619), REN.W(398628), REN.W(478) },
            { REN.W(398637), REN.W(398646), REN.W(478) },
            { REN.W(398655), REN.W(398664), REN.W(478) },
            { REN.W(398673), REN.W(398682), REN.W(478) },
            { REN.W(398691), REN.W(398700), REN.W(478) },
            { REN.W(398709), REN.W(398718), REN.W(478) },
            { REN.W(398727), REN.W(398736), REN.W(478) },
            { REN.W(398745), REN.W(398754), REN.W(478) },
            { REN.W(398763), REN.W(398772), REN.W(478) },
            { REN.W(398781), REN.W(398790), REN.W(478) },
            { REN.W(398799), REN.W(398808), REN.W(478) },
            { REN.W(398817), REN.W(398826), REN.W(478) },
            { REN.W(398835), REN.W(398844), REN.W(478) },
            { REN.W(398853), REN.W(398862), REN.W(478) },
            { REN.W(398871), REN.W(398880), REN.W(478) },
            { REN.W(398889), REN.W(398898), REN.W(478) },
            { REN.W(398907), REN.W(398916), REN.W(478) },
            { REN.W(398925), REN.W(398934), REN.W(478) },
            { REN.W(398945), REN.W(398954), REN.W(478) },
            { REN.W(398965), REN.W(398974), REN.W(478) },
            { REN.W(398985), REN.W(398994), REN.W(478) },
            { REN.W(399005), REN.W(399014), REN.W(478) },
            { REN.W(399025), REN.W(399034), REN.W(478) },
            { REN.W(399045), REN.W(399054), REN.W(478) },
            { REN.W(399065), REN.W(399074), REN.W(478) },
            { REN.W(399085), REN.W(399094), REN.W(478) },
            { REN.W(399105), REN.W(399114), REN.W(478) },
            { REN.W(399125), REN.W(399134), REN.W(478) },
            { REN.W(399145), REN.W(399154), REN.W(478) },
            { REN.W(399165), REN.W(399174), REN.W(478) },
            { REN.W(399185), REN.W(399194), REN.W(478) },
            { REN.W(399203), REN.W(399212), REN.W(478) },
            { REN.W(398437), REN.W(399221), REN.W(481) },
            { REN.W(398457), REN.W(398464), REN.W(481) },
            { REN.W(398471), REN.W(398478), REN.W(481) },
            { REN.W(398485), REN.W(398492), REN.W(481) },
            { REN.W(398499), REN.W(398506), REN.W(481) },
            { REN.W(398513), REN.W(398520), REN.W(481) },
            { REN.W(398527), REN.W(398534), REN.W(481) },
            { REN.W(398541), REN.W(398548), REN.W(481) },
            { REN.W(398555), REN.W(398562), REN.W(481) },
            { REN.W(398569), REN.W(398576), REN.W(481) },
            { REN.W(398583), REN.W(398592), REN.W(481) },
            { REN.W(398601), REN.W(398610), REN.W(481) },
            { REN.W(398619), REN.W(398628), REN.W(481) },
            { REN.W(398637), REN.W(398646), REN.W(481) },
            { REN.W(398655), REN.W(398664), REN.W(481) },
            { REN.W(399232), REN.W(399241), REN.W(481) },
            { REN.W(399252), REN.W(399261), REN.W(481) },
            { REN.W(399272), REN.W(399281), REN.W(481) },
            { REN.W(399292), REN.W(399301), REN.W(481) },
            { REN.W(399312), REN.W(399321), REN.W(481) },
            { REN.W(399332), REN.W(399341), REN.W(481) },
            { REN.W(399352), REN.W(399361), REN.W(481) },
            { REN.W(399372), REN.W(399381), REN.W(481) },
            { REN.W(399392), REN.W(399401), REN.W(481) },
            { REN.W(399412), REN.W(399421), REN.W(481) },
            { REN.W(399432), REN.W(399441), REN.W(481) },
            { REN.W(399452), REN.W(399461), REN.W(481) },
            { REN.W(399472), REN.W(399481), REN.W(481) },
            { REN.W(399492), REN.W(399501), REN.W(481) },
            { REN.W(399512), REN.W(399521), REN.W(481) },
            { REN.W(399530), REN.W(399521), REN.W(481) },
            { REN.W(399539), REN.W(399548), REN.W(481) },
            { REN.W(399557), REN.W(399566), REN.W(481) },
            { REN.W(399575), REN.W(399584), REN.W(481) },
            { REN.W(399593), REN.W(399602), REN.W(481) },
            { REN.W(399611), REN.W(399620), REN.W(481) },
            { REN.W(399629), REN.W(399638), REN.W(481) },
            { REN.W(399647), REN.W(399658), REN.W(481) },
            { REN.W(399669), REN.W(399680), REN.W(481) },
            { REN.W(399691), REN.W(399702), REN.W(481) },
            { REN.W(399713), REN.W(399724), REN.W(481) },
            { REN.W(399735), REN.W(399746), REN.W(481) },
            { REN.W(399757), REN.W(399768), REN.W(481) },
            { REN.W(399779), REN.W(399790), REN.W(481) },
            { REN.W(399801), REN.W(399812), REN.W(481) },
            { REN.W(399823), REN.W(399834), REN.W(481) },
            { REN.W(399845), REN.W(399854), REN.W(481) },
            { REN.W(399865), REN.W(399874), REN.W(481) },
            { REN.W(399885), REN.W(399894), REN.W(481) },
            { REN.W(399905), REN.W(399914), REN.W(481) },
            { REN.W(399925), REN.W(399934), REN.W(481) },
            { REN.W(399945), REN.W(399954), REN.W(481) },
            { REN.W(399965), REN.W(399974), REN.W(481) },
            { REN.W(399985), REN.W(399994), REN.W(481) },
            { REN.W(400005), REN.W(400014), REN.W(481) },
            { REN.W(400025), REN.W(400034), REN.W(481) },
            { REN.W(400045), REN.W(400054), REN.W(481) },
            { REN.W(400065), REN.W(400074), REN.W(481) },
            { REN.W(400085), REN.W(400094), REN.W(481) },
            { REN.W(400105), REN.W(400114), REN.W(481) },
            { REN.W(400125), REN.W(400134), REN.W(481) },
            { REN.W(400145), REN.W(400154), REN.W(481) },
            { REN.W(400165), REN.W(400174), REN.W(481) },
            { REN.W(400185), REN.W(400194), REN.W(481) },
            { REN.W(400205), REN.W(400214), REN.W(481) },
            { REN.W(400225), REN.W(400234), REN.W(481) },
            { REN.W(400245), REN.W(400254), REN.W(481) },
            { REN.W(400265), REN.W(400274), REN.W(481) },
            { REN.W(400285), REN.W(400294), REN.W(481) },
            { REN.W(400305), REN.W(400314), REN.W(481) },
            { REN.W(400325), REN.W(400334), REN.W(481) },
            { REN.W(400345), REN.W(400354), REN.W(481) },
            { REN.W(400365), REN.W(400374), REN.W(481) },
            { REN.W(400385), REN.W(400396), REN.W(481) },
            { REN.W(400407), REN.W(400418), REN.W(481) },
            { REN.W(400429), REN.W(400418), REN.W(481) },
            { REN.W(400440), REN.W(400451), REN.W(481) },
            { REN.W(400462), REN.W(400473), REN.W(481) },
            { REN.W(400484), REN.W(400495), REN.W(481) },
            { REN.W(400506), REN.W(400517), REN.W(481) },
            { REN.W(400528), REN.W(400539), REN.W(481) },
            { REN.W(400550), REN.W(400559), REN.W(475) },
            { REN.W(400572), REN.W(400581), REN.W(475) },
            { REN.W(12558), REN.W(400592), REN.W(475) },
            { REN.W(400605), REN.W(400614), REN.W(475) },
            { REN.W(400625), REN.W(400634), REN.W(475) },
            { REN.W(400645), REN.W(400654), REN.W(475) },
            { REN.W(12540), REN.W(400665), REN.W(475) },
            { REN.W(400676), REN.W(400685), REN.W(475) },
            { REN.W(400696), REN.W(400705), REN.W(475) },
            { REN.W(12549), REN.W(400716), REN.W(475) },
            { REN.W(7090), REN.W(1243), REN.W(481) },
            { REN.W(7099), REN.W(1269), REN.W(481) },
            { REN.W(400729), REN.W(400738), REN.W(384448) },
            { REN.W(400749), REN.W(400758), REN.W(384448) },
            { REN.W(400769), REN.W(400778), REN.W(384448) },
            { REN.W(400789), REN.W(400798), REN.W(384448) },
            { REN.W(400809), REN.W(400818), REN.W(384448) },
            { REN.W(400829), REN.W(400838), REN.W(384448) },
            { REN.W(400849), REN.W(400858), REN.W(384448) }
        };

        /// <summary>
        /// Looks up the three statement rows at index R of the T1163 tables. The `as` casts give
        /// null when a row is not of the expected type, and TD checks for that before doing any
        /// work. P on the expense row is set before any calculation runs.
        /// </summary>
        public HBG(UBG taxReturn) : base(taxReturn)
        {
            this.statementRow = C.MN.T1163P1.Rows[R] as ACJ;
            this.incomeRow = C.MN.T1163P2.Rows[R] as UCJ;
            this.expenseRow = C.MN.T1163P3.Rows[R] as FCJ;
            this.expenseRow.P = 575;
        }

        /// <summary>
        /// Returns the percentage rate for a class number, or 0 for any class it does not list.
        /// CalculateCapitalCostAllowance stores the result on the line and divides by 100 when it
        /// computes the allowance. The fractional classes are tested through ZNS before the switch
        /// because the switch casts to int. Without those tests, 14.1 would fall to case 14 and get
        /// 100, and 43.2 would fall to case 43 and get 30. Example: 8.0 casts to 8 and returns 20.
        /// </summary>
        private double GetCcaRate(double classNumber)
        {
            if (ZNS(classNumber, 10.1) || ZNS(classNumber, 43.1))
            {
                return 30.0;
            }
            if (ZNS(classNumber, 43.2))
            {
                return 50.0;
            }
            if (ZNS(classNumber, 14.1))
            {
                return 5.0;
            }
            if (ZNS(classNumber, 14.11))
            {
                return 7.0;
            }
            // Any other fractional value is truncated here, so 1.5 takes the case 1 rate of 4.
            switch ((int)classNumber)
            {
                case 1:
                    return 4.0;
                case 2:
                case 4:
                    return 6.0;
                case 3:
                case 26:
                    return 5.0;
                case 5:
                case 6:
                    return 10.0;
                case 7:
                    return 15.0;
                case 8:
                    return 20.0;
                case 9:
                case 39:
                case 41:
                case 44:
                    return 25.0;
                case 10:
                case 28:
                case 38:
                case 40:
                case 43:
                case 46:
                    return 30.0;
                case 11:
                    return 35.0;
                case 12:
                case 13:
                case 14:
                case 23:
                case 25:
                case 27:
                case 34:
                case 52:
                    return 100.0;
                case 16:
                    return 40.0;
                case 17:
                    return 8.0;
                case 18:
                    return 60.0;
                case 20:
                    return 20.0;
                case 21:
                case 22:
                case 29:
                case 53:
                    return 50.0;
                case 30:
                    return 40.0;
                case 31:
                    return 5.0;
                case 32:
                    return 10.0;
                case 42:
                    return 12.0;
                case 33:
                case 37:
                    return 15.0;
                case 35:
                    return 7.0;
                case 45:
                    return 45.0;
                case 50:
                    return 55.0;
                // Classes with no case, such as 15, 19 or 24, give 0, which makes the computed
                // allowance for that line zero.
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Fills two cells of cca for one schedule line. The first pass adds each of the six
        /// amounts ES, SS, JS, GS, XS and RS whose paired class field W, O, K, Z, TS or MS equals
        /// classNumber. The second pass adds the same amounts only where the paired check method
        /// returns false and VWS returns true for the paired field, so its total is a subset of the
        /// first. Example: if W and K both equal 8.0, with ES 1000 and JS 500, the first cell gets
        /// 1500.
        /// </summary>
        private void SumAdditions(ICJ cca, CCJ schedule, double classNumber, int line)
        {
            double total = 0.0;
            // The comparison is exact double equality, so a class of 10.1 only matches a field
            // that holds exactly 10.1.
            if (schedule.W == classNumber)
            {
                total += schedule.ES;
            }
            if (schedule.O == classNumber)
            {
                total += schedule.SS;
            }
            if (schedule.K == classNumber)
            {
                total += schedule.JS;
            }
            if (schedule.Z == classNumber)
            {
                total += schedule.GS;
            }
            if (schedule.TS == classNumber)
            {
                total += schedule.XS;
            }
            if (schedule.MS == classNumber)
            {
                total += schedule.RS;
            }
            // This cell is written through the cca indexer under REN.W(397197) plus the line
            // number. The balance loop of CalculateCapitalCostAllowance reads the same key back as
            // additions.
            cca[REN.W(397197) + line.ToString()] = total;
            // Reset so the second total starts from zero instead of adding to the first.
            total = 0.0;
            if (schedule.W == classNumber && !schedule.SW() && VWS(schedule.WS))
            {
                total += schedule.ES;
            }
            if (schedule.O == classNumber && !schedule.GW() && VWS(schedule.OS))
            {
                total += schedule.SS;
            }
            if (schedule.K == classNumber && !schedule.WW() && VWS(schedule.KS))
            {
                total += schedule.JS;
            }
            if (schedule.Z == classNumber && !schedule.KW() && VWS(schedule.YS))
            {
                total += schedule.GS;
            }
            if (schedule.TS == classNumber && !schedule.WO() && VWS(schedule.LS))
            {
                total += schedule.XS;
            }
            if (schedule.MS == classNumber && !schedule.KO() && VWS(schedule.HS))
            {
                total += schedule.RS;
            }
            // The balance loop reads this cell back as newAdditions, where it feeds excess,
            // enhancedAmount and netAdditions.
            cca[REN.W(397202) + line.ToString() + REN.W(397207)] = total;
        }

        /// <summary>
        /// Adds KJ, YJ, CJ and XJ from the schedule where their paired class fields BS, EJ, TJ and
        /// MJ equal classNumber. Unlike SumAdditions, it stores the total through WWS under
        /// REN.W(32178), the same call that clears it. The balance loop then reads it from cca
        /// under REN.W(397202) plus the line number as dispositions.
        /// </summary>
        private void SumDispositions(CCJ schedule, double classNumber, int line)
        {
            double total = 0.0;
            if (schedule.BS == classNumber)
            {
                total += schedule.KJ;
            }
            if (schedule.EJ == classNumber)
            {
                total += schedule.YJ;
            }
            if (schedule.TJ == classNumber)
            {
                total += schedule.CJ;
            }
            if (schedule.MJ == classNumber)
            {
                total += schedule.XJ;
            }
            WWS(REN.W(32178), REN.W(397202) + line.ToString(), total);
        }

        /// <summary>
        /// Runs in three phases. It first derives the schedule's per-item amounts through OWS along
        /// with their subtotals. Then, for each of six lines, it clears and recomputes that line's
        /// additions, dispositions and rate from the class entered. Last, it computes each line's
        /// balance, base, allowance and closing amount and totals them. Its last two statements set
        /// expenseRow.BW and GO, which TD reads right after this call, so it must run before TD
        /// sums KK.
        /// </summary>
        private void CalculateCapitalCostAllowance()
        {
            // Both rows come from index R of the T1175 tables, the same index the constructor uses
            // for the T1163 rows.
            ICJ cca = C.MN.T1175P1.Rows[R] as ICJ;
            CCJ schedule = C.MN.T1175P2.Rows[R] as CCJ;
            // Classes the line loop accepts, and the only ones that get a rate written on a line.
            // The values are distinct, so at most one entry can match a given class.
            double[] classes = new double[]
            {
                1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 14.1, 14.11,
                16.0, 17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0,
                33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0,
                50.0, 53.0
            };
            // Each item amount is OWS of a pair of schedule fields. SumAdditions selects by class
            // from ES, SS, JS, GS, XS and RS, and SumDispositions from KJ, YJ, CJ and XJ, so all
            // of them must be set before the line loop runs.
            schedule.ES = OWS(schedule.Q, schedule.L);
            schedule.SS = OWS(schedule.V, schedule.D);
            schedule.JS = OWS(schedule.C, schedule.P);
            schedule.GS = OWS(schedule.R, schedule.B);
            // ZS, PS, ZJ and RJ are subtotals of the amounts just computed, so they reflect this
            // call's values rather than earlier ones.
            schedule.ZS = schedule.ES + schedule.SS + schedule.JS + schedule.GS;
            schedule.XS = OWS(schedule.QS, schedule.IS);
            schedule.RS = OWS(schedule.VS, schedule.CS);
            schedule.PS = schedule.XS + schedule.RS;
            schedule.KJ = OWS(schedule.GJ, schedule.WJ);
            schedule.YJ = OWS(schedule.NJ, schedule.OJ);
            schedule.ZJ = schedule.KJ + schedule.YJ;
            schedule.CJ = OWS(schedule.FJ, schedule.VJ);
            schedule.XJ = OWS(schedule.QJ, schedule.IJ);
            schedule.RJ = schedule.CJ + schedule.XJ;
            bool[] used = new bool[classes.Length];
            for (int line = 1; line < 7; line++)
            {
                // The class is read through JNS under REN.W(32178), the same key later passed to
                // WWS and to C.FN.
                double classNumber = JNS(REN.W(32178), REN.W(397212) + line.ToString());
                // Additions and dispositions are cleared first, so a blank, unlisted or repeated
                // class keeps none from an earlier calculation.
                cca[REN.W(397197) + line.ToString()] = 0.0;
                cca[REN.W(397202) + line.ToString() + REN.W(397207)] = 0.0;
                WWS(REN.W(32178), REN.W(397202) + line.ToString(), 0.0);
                // WNS gates the class search. A line that fails it gets no sums computed and no
                // rate written in this pass.
                if (WNS(classNumber))
                {
                    for (int k = 0; k < classes.Length; k++)
                    {
                        if (!used[k] && classNumber == classes[k])
                        {
                            used[k] = true;
                            this.SumAdditions(cca, schedule, classNumber, line);
                            this.SumDispositions(schedule, classNumber, line);
                            // The rate is only written for a matched line. The balance loop reads
                            // it back as the percentage in the allowance formula.
                            WWS(REN.W(32178), REN.W(397217) + line.ToString(), this.GetCcaRate(classNumber));
                        }
                    }
                }
            }
            // C.FN with REN.W(32178) is called after every line's inputs have been stored and
            // before the loop below reads them back from cca.
            C.FN(REN.W(32178));
            for (int line = 1; line <= 6; line++)
            {
                double openingBalance = this.ToDouble(cca[REN.W(397222) + line.ToString()]);
                double additions = this.ToDouble(cca[REN.W(397197) + line.ToString()]);
                double newAdditions = this.ToDouble(cca[REN.W(397202) + line.ToString() + REN.W(397207)]);
                double dispositions = this.ToDouble(cca[REN.W(397202) + line.ToString()]);
                // Worked example: opening 10000, additions 3000 and dispositions 5000 give a
                // balance of 8000.
                double balance = openingBalance + additions - dispositions;
                // Excess is dispositions less additions, plus the second additions total, floored
                // at 0. Dispositions 5000, additions 3000 and newAdditions 1000 give 3000.
                // Dispositions 1000 with the same other values give -1000, which is stored as 0.
                double excess = dispositions - additions + newAdditions;
                if (excess < 0.0)
                {
                    excess = 0.0;
                }
                // The balance goes into the REN.W(397227) cell. The closing calculation at the end
                // of this loop reads that cell back instead of the local variable.
                cca[REN.W(397227) + line.ToString()] = balance;
                cca[REN.W(397232) + line.ToString() + REN.W(397207)] = excess;
                // The factor defaults to 0.5. Class 43.1 uses 2.3333333333333335, and classes 43.2
                // and 53 use 1.0. The class is read from the cca cell here, not taken from the JNS
                // value used in the first loop.
                double factor = 0.5;
                double lineClass = this.ToDouble(cca[REN.W(397212) + line.ToString()]);
                if (ZNS(lineClass, 43.1))
                {
                    factor = 2.3333333333333335;
                }
                else if (ZNS(lineClass, 43.2) || ZNS(lineClass, 53.0))
                {
                    factor = 1.0;
                }
                // enhancedAmount combines OWS of newAdditions and excess with the factor through
                // KWS. It is stored, and it is added to the balance when the base is computed
                // below.
                double enhancedAmount = KWS(OWS(newAdditions, excess), factor);
                cca[REN.W(397217) + line.ToString() + REN.W(397207)] = enhancedAmount;
                // netAdditions is OWS of additions against dispositions plus newAdditions. It only
                // affects the result when AppliesHalfYearRule returns true.
                double netAdditions = OWS(additions, dispositions + newAdditions);
                double halfYearAdjustment = 0.0;
                // When the rule applies, half of netAdditions is taken, so 4000 gives 2000.
                // AppliesHalfYearRule decides this from the line's class alone.
                if (this.AppliesHalfYearRule(cca, line, netAdditions))
                {
                    halfYearAdjustment = netAdditions / 2.0;
                }
                cca[REN.W(397237) + line.ToString()] = halfYearAdjustment;
                // The base stored under REN.W(397232) is OWS of balance plus enhancedAmount
                // against the half-year amount. The allowance on the next line reads the base back
                // from cca rather than from a local.
                cca[REN.W(397232) + line.ToString()] = OWS(balance + enhancedAmount, halfYearAdjustment);
                // The allowance is base times rate over 100. A base of 8000 at rate 30 gives 2400,
                // and a line with rate 0 gives 0.
                double allowance = this.ToDouble(cca[REN.W(397232) + line.ToString()]) * this.ToDouble(cca[REN.W(397217) + line.ToString()]) / 100.0;
                // When VWS is false for REN.W(397242), the claim cell is overwritten with the
                // computed allowance unless ZNS reports the two already equal. C.EW is raised only
                // for this write and then set back to its saved value.
                if (!VWS(cca, REN.W(397242)))
                {
                    bool savedFlag = C.EW;
                    C.EW = true;
                    if (!ZNS(cca[REN.W(397255) + line.ToString()], allowance))
                    {
                        cca[REN.W(397255) + line.ToString()] = allowance;
                    }
                    C.EW = savedFlag;
                }
                // Whatever the flag, a claim above the allowance is lowered to it. An entered 3000
                // against an allowance of 2400 becomes 2400, while an entered 1000 stays 1000.
                if (allowance < this.ToDouble(cca[REN.W(397255) + line.ToString()]))
                {
                    cca[REN.W(397255) + line.ToString()] = allowance;
                }
                // Closing is the stored balance minus the stored claim, so 8000 and 2400 give
                // 5600.
                cca[REN.W(397260) + line.ToString()] = this.ToDouble(cca[REN.W(397227) + line.ToString()]) - this.ToDouble(cca[REN.W(397255) + line.ToString()]);
            }
            // The total is read back through JNS under REN.W(32178), not from the cca cells just
            // written, and it is stored in cca.AS.
            double totalAllowance = 0.0;
            for (int line = 1; line < 7; line++)
            {
                totalAllowance += JNS(REN.W(32178), REN.W(397255) + line.ToString());
            }
            cca.AS = totalAllowance;
            // KN and YN are each the product of a pair of fields divided by 100; for example, EN
            // 2000 with GN 25 gives 500. MN is their sum.
            cca.KN = cca.EN * cca.GN / 100.0;
            cca.YN = cca.JN * cca.WN / 100.0;
            cca.MN = cca.KN + cca.YN;
            // RN sums eight fields, and DN adds HN to that sum.
            cca.RN = cca.AN + cca.UN + cca.FN + cca.QN + cca.VN + cca.IN + cca.CN + cca.XN;
            cca.DN = cca.RN + cca.HN;
            // The casts to int drop any fraction toward zero, so 1234.99 becomes 1234 and -10.5
            // becomes -10. TD copies GO into JO right after this method returns.
            this.expenseRow.BW = (int)OWS(cca.MN + cca.AS, cca.CN);
            this.expenseRow.GO = (int)cca.DN;
        }

        private double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Returns false for classes 12, 13, 14, 27 and 34, and true for every other value,
        /// including a blank class read as 0. The class is truncated to int, so 14.1 and 14.11 also
        /// return false.
        /// </summary>
        private bool AppliesHalfYearRule(ICJ cca, int line, double netAdditions)
        {
            int classNumber = (int)this.ToDouble(cca[REN.W(397212) + line.ToString()]);
            if ((classNumber >= 12 && classNumber <= 14) || classNumber == 27 || classNumber == 34)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recomputes every derived figure and returns REN.W(6008) in every case, including when
        /// any of the three rows is null. The steps run in a fixed order. Date parts are checked
        /// and padded, income is totalled into DN, and the expense parts NJ and SW are summed.
        /// CalculateCapitalCostAllowance then supplies BW and GO, and KK and YK follow. The
        /// statement's net figures are derived next, CalculateAdjustments fills the adjustment
        /// fields, and EG, YJ, JG, MJ and SG are set from them before MSJ is called.
        /// </summary>
        public override string TD()
        {
            if (this.statementRow == null || this.incomeRow == null || this.expenseRow == null)
            {
                return REN.W(6008);
            }
            // A two-character part must parse as an integer no greater than 12. A value above 12
            // calls C.XO and empties PS, and a non-numeric value such as "ab" empties PS through
            // the catch. A one-character part is prefixed with REN.W(208), so valid parts end up
            // two characters long, which CalculateAdjustments needs for its eight-character test.
            // This part lands where CalculateAdjustments reads the month, and parts of any other
            // length are left alone.
            string startPart = GNS(this.statementRow, REN.W(397267));
            if (startPart.Length == 2)
            {
                try
                {
                    if (int.Parse(startPart) > 12)
                    {
                        C.XO(VGG.W, IGG.Min_To_Max, REN.W(475), REN.W(16227));
                        this.statementRow.PS = "";
                    }
                }
                catch (Exception)
                {
                    this.statementRow.PS = "";
                }
            }
            else if (startPart.Length == 1)
            {
                this.statementRow.PS = REN.W(208) + this.statementRow.PS;
            }
            // The same check with a bound of 31 applies to the part that CalculateAdjustments
            // reads as the day. QD and both exporters join these parts in the same order, after
            // the part under REN.W(397336).
            startPart = GNS(this.statementRow, REN.W(397280));
            if (startPart.Length == 2)
            {
                try
                {
                    if (int.Parse(startPart) > 31)
                    {
                        C.XO(VGG.W, IGG.Min_To_Max, REN.W(475), REN.W(397293));
                        this.statementRow.BS = "";
                    }
                }
                catch (Exception)
                {
                    this.statementRow.BS = "";
                }
            }
            else if (startPart.Length == 1)
            {
                this.statementRow.BS = REN.W(208) + this.statementRow.BS;
            }
            // The end parts repeat the same two checks. They are joined after the part under
            // REN.W(397351), which QD compares against UBG.W.
            string endPart = GNS(this.statementRow, REN.W(397298));
            if (endPart.Length == 2)
            {
                try
                {
                    if (int.Parse(endPart) > 12)
                    {
                        C.XO(VGG.W, IGG.Min_To_Max, REN.W(475), REN.W(16227));
                        this.statementRow.SJ = "";
                    }
                }
                catch (Exception)
                {
                    this.statementRow.SJ = "";
                }
            }
            else if (endPart.Length == 1)
            {
                this.statementRow.SJ = REN.W(208) + this.statementRow.SJ;
            }
            endPart = GNS(this.statementRow, REN.W(397309));
            if (endPart.Length == 2)
            {
                try
                {
                    if (int.Parse(endPart) > 31)
                    {
                        C.XO(VGG.W, IGG.Min_To_Max, REN.W(475), REN.W(397293));
                        this.statementRow.JJ = "";
                    }
                }
                catch (Exception)
                {
                    this.statementRow.JJ = "";
                }
            }
            else if (endPart.Length == 1)
            {
                this.statementRow.JJ = REN.W(208) + this.statementRow.JJ;
            }
            // WS is replaced only when PW returns false and GS starts with REN.W(995); otherwise
            // WS keeps its value.
            if (!this.statementRow.PW())
            {
                if (this.statementRow.GS.StartsWith(REN.W(995)))
                {
                    this.statementRow.WS = REN.W(27250);
                }
            }
            int total = 0;
            // OG joins two values read from SS, with REN.W(224) between them.
            this.statementRow.OG = GNS(SS, REN.W(395359)) + REN.W(224) + GNS(SS, REN.W(395378));
            // i runs from 1 to 28, so 28 cells read through NNS are summed into DG. NNS results
            // add into an int here, so DG holds a whole number, and WP sends DG as the amount of
            // the income commodity total line.
            for (int i = 1; i < 29; i++)
            {
                total += NNS(REN.W(32163), REN.W(25144) + i.ToString());
            }
            this.incomeRow.DG = total;
            // HN starts from XN plus RN and then adds thirteen more income fields. DN is the NNS
            // total plus HN.
            total = this.incomeRow.XN;
            total += this.incomeRow.RN;
            this.incomeRow.HN = total + this.incomeRow.PG + this.incomeRow.BG + this.incomeRow.EN + this.incomeRow.JN + this.incomeRow.GN + this.incomeRow.WN + this.incomeRow.KN + this.incomeRow.YN + this.incomeRow.ZN + this.incomeRow.TN + this.incomeRow.MN + this.incomeRow.AN + this.incomeRow.UN;
            this.incomeRow.DN = this.incomeRow.DG + this.incomeRow.HN;
            // The chained assignment gives statementRow.KJ and JS.CJ the same DN value. KJ is the
            // starting point for the net figures below.
            JS.CJ = this.statementRow.KJ = this.incomeRow.DN;
            total = 0;
            // NJ sums 14 cells read through NNS, and WP sends it as the amount of the expense
            // commodity total line. The next loop starts at 2 and feeds SW.
            for (int j = 1; j < 15; j++)
            {
                total += NNS(REN.W(7075), REN.W(25144) + j.ToString());
            }
            this.expenseRow.NJ = total;
            total = 0;
            for (int k = 2; k < 18; k++)
            {
                total += NNS(REN.W(7075), REN.W(397320) + k.ToString());
            }
            this.expenseRow.SW = total + this.expenseRow.WJ + this.expenseRow.OJ + this.expenseRow.KJ + this.expenseRow.YJ + this.expenseRow.ZJ + this.expenseRow.MJ + this.expenseRow.TJ + this.expenseRow.AJ + this.expenseRow.UJ + this.expenseRow.FJ + this.expenseRow.QJ + this.expenseRow.IJ + this.expenseRow.CJ + this.expenseRow.VJ;
            // This call must happen here. It sets expenseRow.GO, which the next line copies into
            // JO, and expenseRow.BW, which the KK sum includes. Moving it after KK would total
            // stale values.
            this.CalculateCapitalCostAllowance();
            this.expenseRow.JO = this.expenseRow.GO + this.expenseRow.NO;
            total = 0;
            // l runs from 1 to 8. KK adds those cells to 27 fields, including BW and JO from the
            // allowance calculation.
            for (int l = 1; l < 9; l++)
            {
                total += NNS(REN.W(7075), REN.W(397327) + l.ToString());
            }
            this.expenseRow.KK = total + this.expenseRow.JW + this.expenseRow.GW + this.expenseRow.NW + this.expenseRow.WW + this.expenseRow.OW + this.expenseRow.KW + this.expenseRow.YW + this.expenseRow.ZW + this.expenseRow.TW + this.expenseRow.MW + this.expenseRow.AW + this.expenseRow.UW + this.expenseRow.FW + this.expenseRow.QW + this.expenseRow.VW + this.expenseRow.IW + this.expenseRow.CW + this.expenseRow.XW + this.expenseRow.RW + this.expenseRow.LW + this.expenseRow.HW + this.expenseRow.DW + this.expenseRow.PW + this.expenseRow.BW + this.expenseRow.EO + this.expenseRow.SO + this.expenseRow.JO;
            // YK, the sum of NJ, SW and KK, is one of the two totals that UD, QD and NP test with
            // KNS.
            this.expenseRow.YK = this.expenseRow.NJ + this.expenseRow.SW + this.expenseRow.KK;
            this.statementRow.ZJ = this.expenseRow.YK;
            // Example: KJ 50000 and ZJ 30000 give AJ and TJ of 20000. With UJ 2000, FJ is 18000,
            // and with QJ plus VJ of 1000, CJ is 19000.
            this.statementRow.AJ = this.statementRow.TJ = this.statementRow.KJ - this.statementRow.ZJ;
            this.statementRow.FJ = this.statementRow.AJ - this.statementRow.UJ;
            this.statementRow.IJ = this.statementRow.QJ + this.statementRow.VJ;
            this.statementRow.CJ = this.statementRow.FJ + this.statementRow.IJ;
            // An XG of exactly 0 passes CJ through unchanged. Any other XG takes that percentage,
            // truncated toward zero: CJ 19000 at 40 gives 7600, and CJ 1001 at 50 gives 500.
            if (this.statementRow.XG == 0.0)
            {
                this.statementRow.XJ = 0;
                this.statementRow.RJ = this.statementRow.CJ;
            }
            else
            {
                this.statementRow.XJ = (int)(this.statementRow.CJ * this.statementRow.XG / 100.0);
                this.statementRow.RJ = this.statementRow.XJ;
            }
            // BJ is passed into CalculateAdjustments, which ends by setting expenseRow.DK. EG
            // takes that value cast to int.
            this.statementRow.DJ = this.statementRow.RJ + this.statementRow.HJ;
            this.statementRow.BJ = this.statementRow.DJ + this.statementRow.PJ;
            this.CalculateAdjustments(this.statementRow.BJ);
            this.statementRow.EG = (int)this.expenseRow.DK;
            // YJ, JG and MJ become 1 only when their paired KNS and WNS tests both hold; otherwise
            // they copy KJ, BJ and TJ.
            if (WNS(this.statementRow.BJ) && KNS(this.statementRow.KJ))
            {
                this.statementRow.YJ = 1;
            }
            else
            {
                this.statementRow.YJ = this.statementRow.KJ;
            }
            if (KNS(this.statementRow.BJ) && WNS(this.statementRow.KJ))
            {
                this.statementRow.JG = 1;
            }
            else
            {
                this.statementRow.JG = this.statementRow.BJ;
            }
            if (KNS(this.statementRow.TJ) && WNS(this.statementRow.KJ))
            {
                this.statementRow.MJ = 1;
            }
            else
            {
                this.statementRow.MJ = this.statementRow.TJ;
            }
            // SG is reset first, so it stays 0 unless every condition below holds.
            this.statementRow.SG = 0;
            if (this.statementRow.EG < 0.0)
            {
                if (VWS(this.statementRow, REN.W(14249)))
                {
                    if (!VWS(JS, REN.W(14249)))
                    {
                        // The loss is the positive size of EG, capped at 32500 before the limit is
                        // derived, so an EG of -50000 is treated as 32500. EG is replaced by the
                        // negated limit, cast to int, only when the loss exceeds that limit. SG
                        // gets the negated BJ whenever this block is reached.
                        double loss = -this.statementRow.EG;
                        if (loss > 32500.0)
                        {
                            loss = 32500.0;
                        }
                        double limit = 2500.0 + OWS(loss, 2500.0) * 0.5;
                        if (loss > limit)
                        {
                            this.statementRow.EG = (int)(-limit);
                        }
                        this.statementRow.SG = -this.statementRow.BJ;
                    }
                }
            }
            // MSJ runs last, after every field above has been set.
            MSJ();
            return REN.W(6008);
        }

        /// <summary>
        /// Derives the adjustment fields of the expense row from netIncome, which TD passes as BJ,
        /// ending in DK. VK is reset and is set again only when all of these hold: both joined
        /// dates are eight characters, VWS accepts REN.W(397364) on the expense row, and the period
        /// ends before the last day of year UBG.N. The closing sums run in every case and chain VK
        /// and QK through IK and XK into DK.
        /// </summary>
        private void CalculateAdjustments(double netIncome)
        {
            // Each date is joined as four characters followed by two and two, and the Substring
            // calls below read these as year, month and day for new DateTime.
            string startDate = GNS(this.statementRow, REN.W(397336)) + GNS(this.statementRow, REN.W(397267)) + GNS(this.statementRow, REN.W(397280));
            string endDate = GNS(this.statementRow, REN.W(397351)) + GNS(this.statementRow, REN.W(397298)) + GNS(this.statementRow, REN.W(397309));
            // Both are set before the branches, so any path out of the try block still leaves VK
            // at 0 and QK at netIncome.
            this.expenseRow.VK = 0.0;
            this.expenseRow.QK = netIncome;
            // ZK is refreshed only when AO, FO and VO all return false; otherwise it keeps its
            // earlier value.
            if (!this.statementRow.AO())
            {
                if (!this.statementRow.FO() && !this.statementRow.VO())
                {
                    this.expenseRow.ZK = this.statementRow.MS + this.statementRow.AS + this.statementRow.FS;
                }
            }
            // The lengths are checked before slicing, so Substring cannot run past the end. An
            // impossible calendar value, such as month 13 or day 31 in a 30-day month, makes new
            // DateTime throw. The empty catch then leaves VK at 0 and CK unchanged.
            if (startDate.Length == 8 && endDate.Length == 8 && VWS(this.expenseRow, REN.W(397364)))
            {
                try
                {
                    int startYear = Convert.ToInt32(startDate.Substring(0, 4));
                    int startMonth = Convert.ToInt32(startDate.Substring(4, 2));
                    int startDay = Convert.ToInt32(startDate.Substring(6, 2));
                    int endYear = Convert.ToInt32(endDate.Substring(0, 4));
                    int endMonth = Convert.ToInt32(endDate.Substring(4, 2));
                    int endDay = Convert.ToInt32(endDate.Substring(6, 2));
                    DateTime periodStart = new DateTime(startYear, startMonth, startDay);
                    DateTime periodEnd = new DateTime(endYear, endMonth, endDay);
                    DateTime yearStart = new DateTime(UBG.N, 1, 1);
                    DateTime yearEnd = new DateTime(UBG.N, 12, 31);
                    if (periodEnd < yearEnd)
                    {
                        // periodDays starts from WH.RNS. It is replaced by the period's own length
                        // only when the period starts after the first day of the year.
                        int periodDays = WH.RNS;
                        if (periodStart > yearStart)
                        {
                            TimeSpan periodLength = periodEnd - periodStart;
                            periodDays = (int)periodLength.TotalDays;
                        }
                        if (periodEnd < yearEnd)
                        {
                            // Example: a 200-day period with 165 days left to the year's last day
                            // gives a ratio of 0.825, and KWS combines it with netIncome into VK.
                            // Both day counts are cast to int, so partial days are dropped.
                            TimeSpan remaining = yearEnd - periodEnd;
                            double ratio = (double)(int)remaining.TotalDays / (double)periodDays;
                            this.expenseRow.VK = KWS(netIncome, ratio);
                        }
                    }
                    else
                    {
                        // A period that ends on or after the year's last day sets CK to 0 and
                        // leaves VK at 0.
                        this.expenseRow.CK = 0.0;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // CK is also set to 0 when either date is not eight characters or the VWS test
                // fails.
                this.expenseRow.CK = 0.0;
            }
            // Example: VK 825, QK 10000 and CK 0 give IK and XK of 10825. With TK 500, MK 300 and
            // UK 100, FK is 700 and DK is 11525.
            this.expenseRow.QK = netIncome;
            this.expenseRow.IK = this.expenseRow.VK + this.expenseRow.QK;
            this.expenseRow.XK = this.expenseRow.IK - this.expenseRow.CK;
            this.expenseRow.AK = this.expenseRow.TK + this.expenseRow.MK;
            this.expenseRow.FK = this.expenseRow.AK - this.expenseRow.UK;
            this.expenseRow.DK = this.expenseRow.FK + this.expenseRow.XK;
        }

        /// <summary>
        /// True unless KNS holds for both incomeRow.DN and expenseRow.YK. QD returns no messages
        /// and NP writes nothing under that same pair of tests, so the three agree only while they
        /// test the same fields.
        /// </summary>
        public override bool UD
        {
            get
            {
                return !KNS(this.incomeRow.DN) || !KNS(this.expenseRow.YK);
            }
        }

        /// <summary>
        /// Builds a fresh list of messages. The list is empty when both totals pass KNS, and it
        /// holds only the T1163NotValid message when C.OG is none of the four accepted names.
        /// Otherwise each check appends its message on its own, so one statement can produce many
        /// messages. The checks cover two coded answers, the dates, province, partnership number,
        /// address, industry code, participant number, years count, question answers, partners and
        /// shares, and a commodity code for each nonzero ReturnLineMap amount.
        /// </summary>
        protected override StringCollection QD
        {
            get
            {
                StringCollection errors = new StringCollection();
                if (KNS(this.incomeRow.DN))
                {
                    if (KNS(this.expenseRow.YK))
                    {
                        return errors;
                    }
                }
                // Because of the early return, none of the later checks run when C.OG has any
                // other value.
                string formName = C.OG;
                if (!formName.Equals(REN.W(5322)) && !formName.Equals(REN.W(7518)) && !formName.Equals(REN.W(5312)) && !formName.Equals(REN.W(5200)))
                {
                    string message = GNS(REN.W(913), REN.W(6830));
                    errors.Add(XGG.U(IGG.T1163NotValid, message));
                    return errors;
                }
                // The value must be REN.W(475) or REN.W(478), or ERROR_59 is added. For
                // REN.W(475), the else branch also adds a message naming REN.W(384422) when any of
                // EO, SO, QJ or VJ passes WNS.
                if (!GNS(this.statementRow, REN.W(397375)).Equals(REN.W(475)) && !GNS(this.statementRow, REN.W(397375)).Equals(REN.W(478)))
                {
                    errors.Add(XGG.A(IGG.ERROR_59));
                }
                else if (!GNS(this.statementRow, REN.W(397375)).Equals(REN.W(478)))
                {
                    if (WNS(this.expenseRow.EO) || WNS(this.expenseRow.SO) || WNS(this.statementRow.QJ) || WNS(this.statementRow.VJ))
                    {
                        errors.Add(XGG.U(IGG.SeAccountMethodCash, REN.W(384422)));
                    }
                }
                // The value under REN.W(386240) must be REN.W(397394) or REN.W(382581). The
                // partner checks further down run only for REN.W(382581), and both exporters
                // choose between two business type outputs by testing for REN.W(397394).
                if (!GNS(this.statementRow, REN.W(386240)).Equals(REN.W(397394)) && !GNS(this.statementRow, REN.W(386240)).Equals(REN.W(382581)))
                {
                    errors.Add(XGG.A(IGG.ERROR_60));
                }
                // The joined dates are passed to DWS together with the VWS result for
                // REN.W(397399), the same flag that NP writes as a record of its own.
                string startDate = GNS(this.statementRow, REN.W(397336)) + GNS(this.statementRow, REN.W(397267)) + GNS(this.statementRow, REN.W(397280));
                string endDate = GNS(this.statementRow, REN.W(397351)) + GNS(this.statementRow, REN.W(397298)) + GNS(this.statementRow, REN.W(397309));
                DWS(errors, startDate, endDate, VWS(this.statementRow, REN.W(397399)), REN.W(384422));
                if (!GNS(this.statementRow, REN.W(397351)).Equals(UBG.W))
                {
                    errors.Add(XGG.U(IGG.ERROR_58, REN.W(384422)));
                }
                // A province equal to REN.W(203) adds ERROR_62 and goes no further. Any other
                // value must match the PNS result for the value read under REN.W(913) and
                // REN.W(4675), or ERROR_64 is added.
                string province = PNS(GNS(this.statementRow, REN.W(397408)));
                if (province.Equals(REN.W(203)))
                {
                    errors.Add(XGG.A(IGG.ERROR_62));
                }
                else if (!PNS(province).Equals(PNS(GNS(REN.W(913), REN.W(4675)))))
                {
                    errors.Add(XGG.A(IGG.ERROR_64));
                }
                // A nine-character numeric value needs no further check. WG is examined only when
                // the value is non-empty and fails that shape. Then, if BZ returns false and WG is
                // non-empty, WG must be nine characters accepted by WH.IGS, or PartNumberError is
                // added.
                string value = GNS(this.statementRow, REN.W(397425));
                if (value.Length != 0)
                {
                    long parsedNumber;
                    if (value.Length != 9 || !long.TryParse(value, out parsedNumber))
                    {
                        if (!this.statementRow.BZ() && this.statementRow.WG.Length != 0)
                        {
                            if (this.statementRow.WG.Length != 9 || !WH.IGS(this.statementRow.WG))
                            {
                                errors.Add(XGG.U(IGG.PartNumberError, REN.W(384422)));
                            }
                        }
                    }
                }
                // The address checks stop at the first failure, in this order: a missing street or
                // a postal value that is not six characters, then WH.CNS, then XNS. Both exporters
                // likewise send the address only when the street is present and the postal value
                // is six characters.
                if (GNS(this.statementRow, REN.W(397438)).Length == 0 || GNS(this.statementRow, REN.W(397455)).Length != 6)
                {
                    errors.Add(XGG.U(IGG.SFDAddressMissing, REN.W(384422)));
                }
                else if (!WH.CNS(GNS(this.statementRow, REN.W(397455))))
                {
                    errors.Add(XGG.U(IGG.SFDInvalidPostalCode, REN.W(384422)));
                }
                else if (!XNS(GNS(this.statementRow, REN.W(397455))))
                {
                    errors.Add(XGG.U(IGG.SFDInvalidPCForProv, REN.W(384422)));
                }
                // The code passes when either JSJ or GSJ accepts it. The hint text added with the
                // message depends on XGG.K.
                string industryCode = GNS(this.statementRow, REN.W(397468));
                if (industryCode.Length == 0 || (!JSJ(industryCode) && !GSJ(industryCode)))
                {
                    string hint = XGG.K ? REN.W(397473) : REN.W(397566);
                    errors.Add(XGG.Q(IGG.NAICS_Not_Valid, REN.W(384422), hint));
                }
                // Each failing test adds its own ERROR_63, so a value that fails LNS and also
                // parses above 30000000 adds two entries. A value that int.TryParse rejects skips
                // the numeric test.
                value = GNS(this.statementRow, REN.W(397651));
                if (value.Length != 0)
                {
                    if (!LNS(value))
                    {
                        errors.Add(XGG.A(IGG.ERROR_63));
                    }
                    int participantNumber;
                    if (int.TryParse(value, out participantNumber) && participantNumber > 30000000)
                    {
                        errors.Add(XGG.A(IGG.ERROR_63));
                    }
                }
                // The missing-count message is added when YO returns true, or when ZS trimmed
                // equals REN.W(208) or is empty.
                if (this.statementRow.YO() || this.statementRow.ZS.Trim().Equals(REN.W(208)) || this.statementRow.ZS.Trim().Length == 0)
                {
                    errors.Add(XGG.A(IGG.N_YEARS_FARM_MISSING));
                }
                // The answer under REN.W(397660) must be REN.W(576) or REN.W(499).
                value = GNS(this.statementRow, REN.W(397660));
                if (!value.Equals(REN.W(576)) && !value.Equals(REN.W(499)))
                {
                    errors.Add(XGG.A(IGG.T1163QuestionAafc));
                }
                // The answer under REN.W(397669) must be REN.W(576) or REN.W(499). The answer
                // under REN.W(397680) depends on it: after REN.W(576) it must also be one of those
                // two values, and after REN.W(499) it must be neither. Each failure adds
                // T1163QUESTION1.
                value = GNS(this.statementRow, REN.W(397669));
                if (!value.Equals(REN.W(576)) && !value.Equals(REN.W(499)))
                {
                    errors.Add(XGG.A(IGG.T1163QUESTION1));
                }
                if (value.Equals(REN.W(576)))
                {
                    value = GNS(this.statementRow, REN.W(397680));
                    if (!value.Equals(REN.W(576)) && !value.Equals(REN.W(499)))
                    {
                        errors.Add(XGG.A(IGG.T1163QUESTION1));
                    }
                }
                else if (value.Equals(REN.W(499)))
                {
                    value = GNS(this.statementRow, REN.W(397680));
                    if (value.Equals(REN.W(576)) || value.Equals(REN.W(499)))
                    {
                        errors.Add(XGG.A(IGG.T1163QUESTION1));
                    }
                }
                // Adds at most one PARTNER_NAME_ERROR. The loop stops at the first of the five
                // partners whose REN.W(397691) field is set while its REN.W(397702) field is
                // empty.
                for (int i = 0; i < 5; i++)
                {
                    string partner = REN.W(382581) + Convert.ToString(i + 1);
                    if (GNS(REN.W(120), partner + REN.W(397691)).Length != 0 && GNS(REN.W(120), partner + REN.W(397702)).Length == 0)
                    {
                        errors.Add(XGG.A(IGG.PARTNER_NAME_ERROR));
                        break;
                    }
                }
                // Partner details are required only when the value under REN.W(386240) is
                // REN.W(382581). Here a partner counts as present when its REN.W(397702) field is
                // non-empty.
                if (GNS(this.statementRow, REN.W(386240)).Equals(REN.W(382581)))
                {
                    bool anyPartner = false;
                    bool[] hasPartner = new bool[5];
                    for (int i = 0; i < 5; i++)
                    {
                        if (GNS(REN.W(120), REN.W(382581) + Convert.ToString(i + 1) + REN.W(397702)).Length != 0)
                        {
                            hasPartner[i] = true;
                            anyPartner = true;
                        }
                        else
                        {
                            hasPartner[i] = false;
                        }
                    }
                    if (!anyPartner)
                    {
                        errors.Add(XGG.Q(IGG.PARTNER_NOT_FOUND, REN.W(384422), REN.W(478)));
                    }
                    else
                    {
                        // ownPin is empty when NO returns true, so it cannot match an
                        // eight-character partner PIN. After its first match it is replaced by
                        // REN.W(683), so the direct test does not report the same own match again.
                        string ownPin = this.statementRow.NO() ? "" : this.statementRow.KS;
                        // The total starts from XG and adds every partner's percent, whether the
                        // partner is present or not. XG 50 with partners at 30 and 20 totals 100
                        // and passes. 50, 30 and 19.5 total 99.5 and add PARTNER_PER_GT_100.
                        double totalPercent = this.statementRow.XG;
                        for (int i = 0; i < 5; i++)
                        {
                            string index = Convert.ToString(i + 1);
                            double percent = JNS(REN.W(120), REN.W(382581) + index + REN.W(397713));
                            if (hasPartner[i])
                            {
                                string pin = GNS(REN.W(120), REN.W(382581) + index + REN.W(388403));
                                // Only eight-character PINs are checked. Each is tested against
                                // ownPin, through LNS, and against every earlier partner's PIN,
                                // and each match adds PARTNER_SIN_DUPLICATE. Earlier PINs are
                                // compared whether or not that partner is present.
                                if (pin.Length == 8)
                                {
                                    if (pin.Equals(ownPin))
                                    {
                                        errors.Add(XGG.Q(IGG.PARTNER_SIN_DUPLICATE, REN.W(384422), pin));
                                        ownPin = REN.W(683);
                                    }
                                    if (!LNS(pin))
                                    {
                                        errors.Add(XGG.Q(IGG.PARTNER_PIN_NOT_VALID, REN.W(384422), GNS(REN.W(120), REN.W(382581) + Convert.ToString(i + 1) + REN.W(397702))));
                                    }
                                    for (int j = 0; j < i; j++)
                                    {
                                        string otherIndex = Convert.ToString(j + 1);
                                        string otherPin = GNS(REN.W(120), REN.W(382581) + otherIndex + REN.W(388403));
                                        if (pin.Equals(otherPin) || pin.Equals(ownPin))
                                        {
                                            errors.Add(XGG.Q(IGG.PARTNER_SIN_DUPLICATE, REN.W(384422), pin));
                                        }
                                    }
                                }
                                // A present partner whose percent passes KNS adds PARTNER_NO_PERC,
                                // naming that partner's REN.W(397702) value.
                                if (KNS(percent))
                                {
                                    errors.Add(XGG.Q(IGG.PARTNER_NO_PERC, REN.W(384422), GNS(REN.W(120), REN.W(382581) + Convert.ToString(i + 1) + REN.W(397702))));
                                }
                            }
                            totalPercent += percent;
                        }
                        // Accepted totals lie strictly between 99.99 and 100.01, which leaves room
                        // for rounding in the percents: 100.005 passes and 100.01 fails.
                        if (!(totalPercent > 99.99) || !(totalPercent < 100.01))
                        {
                            errors.Add(XGG.U(IGG.PARTNER_PER_GT_100, REN.W(384422)));
                        }
                    }
                }
                // Only entries whose page is REN.W(478) or REN.W(481) are checked here. Other
                // pages give a null row and are skipped.
                for (int i = 0; i < ReturnLineMap.GetLength(0); i++)
                {
                    DataRow row;
                    string page = ReturnLineMap[i, 2];
                    if (page == REN.W(478))
                    {
                        row = this.incomeRow;
                    }
                    else if (page == REN.W(481))
                    {
                        row = this.expenseRow;
                    }
                    else
                    {
                        row = null;
                    }
                    if (row != null)
                    {
                        double amount = IWS(row[ReturnLineMap[i, 1]]);
                        // The int cast drops the fraction, so an amount of 0.75 or -0.5 counts as
                        // zero and needs no code. When column 0 starts with a digit it is a fixed
                        // code and needs no lookup. Otherwise the named column must hold a code
                        // that is neither empty nor REN.W(208).
                        if ((int)amount != 0)
                        {
                            amount = Math.Round(amount, 2);
                            if (!char.IsDigit(ReturnLineMap[i, 0][0]))
                            {
                                string commodityCode = row[ReturnLineMap[i, 0]].ToString();
                                if (commodityCode.Length == 0 || commodityCode.Equals(REN.W(208)))
                                {
                                    // The message carries the rounded amount with its fraction
                                    // dropped, so 1234.567 is reported as 1234.
                                    errors.Add(XGG.U(IGG.T1163_AMNT_NO_COMD, Convert.ToString((int)amount)));
                                }
                            }
                        }
                    }
                }
                return errors;
            }
        }

        /// <summary>
        /// Writes the statement as text records and returns lineCount plus one for each record
        /// written. When both totals pass KNS it writes nothing and returns lineCount unchanged. TD
        /// is rerun first so every derived field is current. Records follow a fixed order: header,
        /// identity and dates, name and address, ownership, partners, contact, business type, phone
        /// numbers, flags, participant number, answers, one record per nonzero ReturnLineMap
        /// amount, and then an optional closing record.
        /// </summary>
        public override int NP(StreamWriter writer, int lineCount, int recordNumber)
        {
            // Every record ends with this carriage-return character rather than a newline pair.
            char c = Convert.ToChar(13);
            int programCode = 6;
            string text;
            string value = Convert.ToString(recordNumber);
            if (KNS(this.incomeRow.DN))
            {
                if (KNS(this.expenseRow.YK))
                {
                    return lineCount;
                }
            }
            // C.HN is raised only around this TD call and is then restored to its earlier value.
            bool savedFlag = C.HN;
            C.HN = true;
            this.TD();
            C.HN = savedFlag;
            writer.Write(REN.W(397720) + value + c.ToString());
            lineCount++;
            writer.Write(REN.W(397749) + c.ToString());
            lineCount++;
            // The three parts are joined, and the record is written only when the result is
            // non-empty.
            string identifier = GNS(this.statementRow, REN.W(397762)) + GNS(this.statementRow, REN.W(397769)) + GNS(this.statementRow, REN.W(397776));
            if (identifier.Length != 0)
            {
                writer.Write(REN.W(387481) + identifier + c.ToString());
                lineCount++;
            }
            writer.Write(REN.W(387496) + GNS(this.statementRow, REN.W(397468)) + c.ToString());
            lineCount++;
            // WG is sent only when BZ returns false and WG is exactly nine characters, the same
            // shape QD's PartNumberError check requires.
            if (!this.statementRow.BZ())
            {
                if (this.statementRow.WG.Length == 9)
                {
                    writer.Write(REN.W(387538) + this.statementRow.WG + c.ToString());
                    lineCount++;
                }
            }
            string date = GNS(this.statementRow, REN.W(397336)) + GNS(this.statementRow, REN.W(397267)) + GNS(this.statementRow, REN.W(397280));
            writer.Write(REN.W(387594) + date + c.ToString());
            lineCount++;
            date = GNS(this.statementRow, REN.W(397351)) + GNS(this.statementRow, REN.W(397298)) + GNS(this.statementRow, REN.W(397309));
            writer.Write(REN.W(387611) + date + c.ToString());
            lineCount++;
            // An empty name is replaced by REN.W(224) so the record always has a value, and a
            // longer name is cut to 30 characters.
            text = GNS(this.statementRow, REN.W(397783));
            if (text.Length == 0)
            {
                text = REN.W(224);
            }
            else if (text.Length > 30)
            {
                text = text.Substring(0, 30);
            }
            writer.Write(REN.W(387628) + text + c.ToString());
            lineCount++;
            // The address is written only when the street is present and the postal value is six
            // characters, the first condition QD tests. The street is upper-cased and cut to 30
            // characters. Any exception drops this record, and writing continues.
            try
            {
                if (GNS(this.statementRow, REN.W(397438)).Length != 0)
                {
                    if (GNS(this.statementRow, REN.W(397455)).Length == 6)
                    {
                        string street = GNS(this.statementRow, REN.W(397438)).ToUpper();
                        if (street.Length > 30)
                        {
                            street = street.Substring(0, 30);
                        }
                        writer.Write(REN.W(387663) + street + REN.W(7174) + GNS(this.statementRow, REN.W(397455)) + c.ToString());
                        lineCount++;
                    }
                }
            }
            catch (Exception)
            {
            }
            writer.Write(REN.W(397800) + GNS(this.statementRow, REN.W(397375)) + c.ToString());
            lineCount++;
            writer.Write(REN.W(387720) + Convert.ToString(programCode) + c.ToString());
            lineCount++;
            if (VWS(this.statementRow, REN.W(397399)))
            {
                writer.Write(REN.W(387739) + c.ToString());
                lineCount++;
            }
            // Ownership is sent only when WM returns false, XG passes WNS and XG is not 100. XG
            // times 100 is rounded with Math.Round's default half-to-even rule and padded on the
            // left with REN.W(208) to four characters. 62.5 gives 6250, and 5 gives 500, which is
            // padded to four. A value that needs five or more digits, such as 100.5, is not
            // written.
            if (!this.statementRow.WM())
            {
                if (WNS(this.statementRow.XG))
                {
                    if (!ZNS(this.statementRow.XG, 100.0))
                    {
                        string percent = Convert.ToString((int)Math.Round(this.statementRow.XG * 100.0));
                        while (percent.Length < 4)
                        {
                            percent = REN.W(208) + percent;
                        }
                        if (percent.Length == 4)
                        {
                            writer.Write(REN.W(387695) + percent + c.ToString());
                            lineCount++;
                        }
                    }
                }
            }
            // In this method a partner counts as present when its REN.W(397713) field is
            // non-empty, whereas QD uses the REN.W(397702) field.
            bool[] hasPartner = new bool[5];
            bool anyPartner = false;
            for (int i = 0; i < 5; i++)
            {
                if (GNS(REN.W(120), REN.W(382581) + Convert.ToString(i + 1) + REN.W(397713)).Length != 0)
                {
                    hasPartner[i] = true;
                    anyPartner = true;
                }
                else
                {
                    hasPartner[i] = false;
                }
            }
            if (anyPartner)
            {
                // partnerNumber counts only present partners, so when partners 1 and 3 are present
                // they are written as 1 and 2.
                int partnerNumber = 1;
                for (int i = 0; i < 5; i++)
                {
                    if (hasPartner[i])
                    {
                        string index = Convert.ToString(i + 1);
                        // A PIN that is not exactly eight characters is sent as REN.W(240).
                        string pin = GNS(REN.W(120), REN.W(382581) + index + REN.W(388403));
                        if (pin.Length != 8)
                        {
                            pin = REN.W(240);
                        }
                        writer.Write(REN.W(397819) + Convert.ToString(partnerNumber) + c.ToString());
                        lineCount++;
                        writer.Write(REN.W(397830) + pin + c.ToString());
                        lineCount++;
                        // Each name goes through MOS with 30, and an empty result is sent as
                        // REN.W(224) so each name record has a value. WP leaves an empty name out
                        // instead.
                        string familyName = MOS(GNS(REN.W(120), REN.W(382581) + index + REN.W(397691)), 30);
                        if (familyName.Length == 0)
                        {
                            familyName = REN.W(224);
                        }
                        string givenName = MOS(GNS(REN.W(120), REN.W(382581) + index + REN.W(397702)), 30);
                        if (givenName.Length == 0)
                        {
                            givenName = REN.W(224);
                        }
                        writer.Write(REN.W(397851) + familyName + c.ToString());
                        lineCount++;
                        writer.Write(REN.W(397866) + givenName + c.ToString());
                        lineCount++;
                        // The share is sent in 6 digits with four implied decimals. For example,
                        // 25.5 gives 255000 and 5 gives 050000. A zero share, or one of 100 that
                        // needs 7 digits, writes no record, as in the XML writer.
                        int share = (int)Math.Round(IWS(this.statementRow[REN.W(382581) + index + REN.W(397713)]) * 10000.0);
                        if (share != 0 && share < 1000000)
                        {
                            string shareText = Convert.ToString(share);
                            while (shareText.Length < 6)
                            {
                                shareText = REN.W(208) + shareText;
                            }
                            // share is below 1000000 here, so the padded text is already at most
                            // six characters and Substring keeps all of it.
                            shareText = shareText.Substring(0, 6);
                            writer.Write(REN.W(397881) + shareText + c.ToString());
                            lineCount++;
                        }
                        partnerNumber++;
                    }
                }
            }
            // This record is written for every statement, before the optional contact block.
            writer.Write(REN.W(397906) + c.ToString());
            lineCount++;
            try
            {
                // The contact block is written when both name parts are present or when the
                // business name is. Each part is cut to 30 characters before MOS with 30, and an
                // empty part writes nothing. An exception anywhere in the block skips the rest of
                // it.
                if ((GNS(this.statementRow, REN.W(397919)).Length != 0 && GNS(this.statementRow, REN.W(397934)).Length != 0) || GNS(this.statementRow, REN.W(397949)).Length != 0)
                {
                    writer.Write(REN.W(397964) + c.ToString());
                    lineCount++;
                    string contact = GNS(this.statementRow, REN.W(397919));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        writer.Write(REN.W(397851) + MOS(contact, 30) + c.ToString());
                        lineCount++;
                    }
                    contact = GNS(this.statementRow, REN.W(397934));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        writer.Write(REN.W(397866) + MOS(contact, 30) + c.ToString());
                        lineCount++;
                    }
                    contact = GNS(this.statementRow, REN.W(397949));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        writer.Write(REN.W(397981) + MOS(contact, 30) + c.ToString());
                        lineCount++;
                    }
                    // The contact address needs all four fields. The street from C is cut to 30
                    // characters and passed to AOS with 50. The municipality from R is cut to 28
                    // characters, and R, PNS of L and D are joined with REN.W(7174) into one
                    // record.
                    if (GNS(this.statementRow, REN.W(397996)).Length != 0 && GNS(this.statementRow, REN.W(398007)).Length != 0 && GNS(this.statementRow, REN.W(398020)).Length != 0 && GNS(this.statementRow, REN.W(398029)).Length != 0)
                    {
                        contact = this.statementRow.C;
                        if (contact.Length > 30)
                        {
                            contact = contact.Substring(0, 30);
                        }
                        writer.Write(REN.W(387663) + AOS(contact, 50) + c.ToString());
                        lineCount++;
                        contact = this.statementRow.R;
                        if (contact.Length > 28)
                        {
                            contact = contact.Substring(0, 28);
                        }
                        writer.Write(REN.W(387688) + contact + REN.W(7174) + PNS(this.statementRow.L) + REN.W(7174) + this.statementRow.D + c.ToString());
                        lineCount++;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Exactly one of two records is written, chosen by whether the value under
            // REN.W(386240) equals REN.W(397394).
            text = GNS(this.statementRow, REN.W(386240));
            if (text.Equals(REN.W(397394)))
            {
                writer.Write(REN.W(398038) + c.ToString());
                lineCount++;
            }
            else
            {
                writer.Write(REN.W(398059) + c.ToString());
                lineCount++;
            }
            try
            {
                // A number is sent only when both parts are nonzero and their text forms join to
                // exactly ten characters, such as a three-digit and a seven-digit part. Any other
                // length is dropped without a record.
                if (this.statementRow.ES != 0 && this.statementRow.SS != 0)
                {
                    text = Convert.ToString(this.statementRow.ES) + Convert.ToString(this.statementRow.SS);
                    if (text.Length == 10)
                    {
                        writer.Write(REN.W(398080) + text + c.ToString());
                        lineCount++;
                    }
                }
                if (this.statementRow.P != 0 && this.statementRow.B != 0)
                {
                    text = Convert.ToString(this.statementRow.P) + Convert.ToString(this.statementRow.B);
                    if (text.Length == 10)
                    {
                        writer.Write(REN.W(398099) + text + c.ToString());
                        lineCount++;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Each of the three flags is always written: REN.W(475) when VWS is true and
            // REN.W(208) otherwise.
            text = VWS(this.statementRow, REN.W(398118)) ? REN.W(475) : REN.W(208);
            writer.Write(REN.W(398131) + text + c.ToString());
            lineCount++;
            text = VWS(this.statementRow, REN.W(398150)) ? REN.W(475) : REN.W(208);
            writer.Write(REN.W(398159) + text + c.ToString());
            lineCount++;
            text = VWS(this.statementRow, REN.W(398178)) ? REN.W(475) : REN.W(208);
            writer.Write(REN.W(398191) + text + c.ToString());
            lineCount++;
            // An empty participant number becomes REN.W(240). A shorter value is padded on the
            // left with REN.W(208) to eight characters, and a longer one is written unchanged.
            text = GNS(this.statementRow, REN.W(397651));
            text = (text.Length == 0) ? REN.W(240) : text;
            if (text.Length != 8)
            {
                while (text.Length < 8)
                {
                    text = REN.W(208) + text;
                }
            }
            writer.Write(REN.W(398210) + text + c.ToString());
            lineCount++;
            if (GNS(this.statementRow, REN.W(398229)).Equals(REN.W(499)))
            {
                writer.Write(REN.W(398240) + c.ToString());
                lineCount++;
            }
            // ZS is padded to two characters only when shorter, so a single digit such as 7 gains
            // one REN.W(208).
            text = Convert.ToString(this.statementRow.ZS);
            if (text.Length < 2)
            {
                text = REN.W(208) + text;
            }
            writer.Write(REN.W(398261) + text + c.ToString());
            lineCount++;
            text = PNS(GNS(this.statementRow, REN.W(397408)));
            writer.Write(REN.W(398280) + text + c.ToString());
            lineCount++;
            // An answer of REN.W(576) is sent as REN.W(478). Anything else, including REN.W(499)
            // or blank, is sent as REN.W(475).
            text = GNS(this.statementRow, REN.W(397669)).Equals(REN.W(576)) ? REN.W(478) : REN.W(475);
            writer.Write(REN.W(398299) + text + c.ToString());
            lineCount++;
            text = GNS(this.statementRow, REN.W(397660)).Equals(REN.W(576)) ? REN.W(478) : REN.W(475);
            writer.Write(REN.W(398131) + text + c.ToString());
            lineCount++;
            // The extra record for the REN.W(397680) answer is written only when that answer is
            // REN.W(499).
            if (GNS(this.statementRow, REN.W(397680)).Equals(REN.W(499)))
            {
                writer.Write(REN.W(398318) + c.ToString());
                lineCount++;
            }
            writer.Write(REN.W(398339) + c.ToString());
            lineCount++;
            // One of two records is written, depending on whether the REN.W(397660) answer is
            // REN.W(499).
            if (GNS(this.statementRow, REN.W(397660)).Equals(REN.W(499)))
            {
                writer.Write(REN.W(398352) + c.ToString());
                lineCount++;
            }
            else
            {
                writer.Write(REN.W(398373) + c.ToString());
                lineCount++;
            }
            writer.Write(REN.W(398394) + c.ToString());
            lineCount++;
            // The schedule row is fetched here because ReturnLineMap entries with page
            // REN.W(384448) read their amounts from it.
            CCJ schedule = C.MN.T1175P2.Rows[R] as CCJ;
            for (int j = 0; j < ReturnLineMap.GetLength(0); j++)
            {
                string page = ReturnLineMap[j, 2];
                DataRow row;
                // Any page other than the three tested ones, including REN.W(481), maps to
                // expenseRow.
                if (page == REN.W(475))
                {
                    row = this.statementRow;
                }
                else if (page == REN.W(478))
                {
                    row = this.incomeRow;
                }
                else if (page == REN.W(384448))
                {
                    row = schedule;
                }
                else
                {
                    row = this.expenseRow;
                }
                double amount = IWS(row[ReturnLineMap[j, 1]]);
                // Amounts whose integer part is 0 are skipped. Others are rounded to two decimals
                // and sent with the fraction dropped, so 1234.567 becomes 1234.57 and is written
                // as 1234.
                if ((int)amount != 0)
                {
                    amount = Math.Round(amount, 2);
                    text = Convert.ToString((int)amount);
                    if (char.IsDigit(ReturnLineMap[j, 0][0]))
                    {
                        writer.Write(REN.W(9216) + ReturnLineMap[j, 0] + REN.W(7174) + text + c.ToString());
                        lineCount++;
                    }
                    else
                    {
                        // When column 0 is not a digit code, the code comes from the named column
                        // and is padded on the left with REN.W(208) to three characters. An empty
                        // code becomes three padding characters.
                        string commodityCode = row[ReturnLineMap[j, 0]].ToString();
                        while (commodityCode.Length < 3)
                        {
                            commodityCode = REN.W(208) + commodityCode;
                        }
                        writer.Write(REN.W(9216) + commodityCode + REN.W(7174) + text + c.ToString());
                        lineCount++;
                    }
                }
            }
            // A closing record is added when RJ is exactly 0. WP sends the matching generic line
            // through EKS.
            if (this.statementRow.RJ == 0)
            {
                writer.Write(REN.W(398407) + c.ToString());
                lineCount++;
            }
            return lineCount;
        }

        /// <summary>
        /// Fills financialData with the same statement data that NP writes, as an
        /// AgriStabilityAgriInvestProgramFarmingDataType. TD is rerun first, with C.HN raised and
        /// then restored. Optional parts such as farm name, address, contact data and the partner
        /// list stay null when their source values are missing. The return lines are built in two
        /// passes over ReturnLineMap, one to count and size the arrays and one to fill them. Unlike
        /// NP, it has no early return when both totals pass KNS.
        /// </summary>
        public override void WP(SelectedFinancialDataType financialData, int index)
        {
            AgriStabilityAgriInvestProgramFarmingDataType farmingData = new AgriStabilityAgriInvestProgramFarmingDataType();
            bool savedFlag = C.HN;
            C.HN = true;
            this.TD();
            C.HN = savedFlag;
            farmingData.NAICSCode = GNS(this.statementRow, REN.W(397468));
            if (!this.statementRow.BZ())
            {
                if (this.statementRow.WG.Length == 9)
                {
                    farmingData.PartnershipNumber = this.statementRow.WG;
                }
            }
            // ZKS converts each joined eight-character date. The parts are joined in the same
            // order that QD and CalculateAdjustments use.
            string fiscalDate = GNS(this.statementRow, REN.W(397336)) + GNS(this.statementRow, REN.W(397267)) + GNS(this.statementRow, REN.W(397280));
            farmingData.FiscalPeriodStartDate = ZKS(fiscalDate);
            fiscalDate = GNS(this.statementRow, REN.W(397351)) + GNS(this.statementRow, REN.W(397298)) + GNS(this.statementRow, REN.W(397309));
            farmingData.FiscalPeriodEndDate = ZKS(fiscalDate);
            string text = GNS(this.statementRow, REN.W(397783));
            if (text.Length > 30)
            {
                text = text.Substring(0, 30);
            }
            // An empty name leaves FarmName null, instead of sending REN.W(224) as NP does.
            if (text.Length != 0)
            {
                farmingData.FarmName = new FarmName
                {
                    Value = text
                };
            }
            try
            {
                // Unlike NP, the street here gets CS appended after REN.W(27101) and QS appended
                // after REN.W(224). Each is added only when its check method returns false and the
                // value is non-empty, and the 30-character cut applies to the combined text. Any
                // exception leaves FarmAddress unset.
                if (GNS(this.statementRow, REN.W(397438)).Length != 0 && GNS(this.statementRow, REN.W(397455)).Length == 6)
                {
                    string street = GNS(this.statementRow, REN.W(397438)).ToUpper();
                    if (!this.statementRow.BO())
                    {
                        if (this.statementRow.CS.Length > 0)
                        {
                            street = street + REN.W(27101) + this.statementRow.CS;
                        }
                    }
                    if (!this.statementRow.CO())
                    {
                        if (this.statementRow.QS.Length > 0)
                        {
                            street = street + REN.W(224) + this.statementRow.QS;
                        }
                    }
                    if (street.Length > 30)
                    {
                        street = street.Substring(0, 30);
                    }
                    farmingData.FarmAddress = new BusinessAddressType
                    {
                        AddressPostalCode = GNS(this.statementRow, REN.W(397455)),
                        BusinessAddressStreetText = new BusinessAddressStreetText
                        {
                            Value = street
                        }
                    };
                }
            }
            catch (Exception)
            {
            }
            // REN.W(478) maps to Item2, and every other value, including blank, maps to Item1.
            if (GNS(this.statementRow, REN.W(397375)).Equals(REN.W(478)))
            {
                farmingData.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            else
            {
                farmingData.AccountingMethodCode = AccountingMethodCode.Item1;
            }
            if (VWS(this.statementRow, REN.W(397399)))
            {
                farmingData.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                farmingData.FinalBusinessYearIndicatorSpecified = true;
            }
            // The ownership text is built as in NP. BusinessOwnershipPercentSpecified is set only
            // together with the value, so the serializer leaves the element out otherwise.
            if (!this.statementRow.WM())
            {
                if (WNS(this.statementRow.XG))
                {
                    if (!ZNS(this.statementRow.XG, 100.0))
                    {
                        string percent = Convert.ToString((int)Math.Round(this.statementRow.XG * 100.0));
                        while (percent.Length < 4)
                        {
                            percent = REN.W(208) + percent;
                        }
                        if (percent.Length == 4)
                        {
                            farmingData.BusinessOwnershipPercent = percent;
                            farmingData.BusinessOwnershipPercentSpecified = true;
                        }
                    }
                }
            }
            // Here a partner is included only when its rounded share is between 1 and 999999. A
            // blank, zero, negative or 100 share leaves the partner out entirely, PIN and names
            // included. NP, by contrast, writes the PIN and names for any partner whose
            // REN.W(397713) field is non-empty.
            bool[] included = new bool[5];
            int partnerCount = 0;
            for (int i = 0; i < 5; i++)
            {
                string partner = Convert.ToString(i + 1);
                int share = (int)Math.Round(IWS(this.statementRow[REN.W(382581) + partner + REN.W(397713)]) * 10000.0);
                if (share > 0 && share < 1000000)
                {
                    included[i] = true;
                    partnerCount++;
                }
                else
                {
                    included[i] = false;
                }
            }
            if (partnerCount != 0)
            {
                int next = 0;
                // The array is sized from the first pass, and next advances only for included
                // partners, so every slot is filled in order.
                farmingData.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                for (int i = 0; i < 5; i++)
                {
                    if (included[i])
                    {
                        PartnerCoOwnerDataType partnerData = new PartnerCoOwnerDataType();
                        farmingData.PartnerCoOwnerData[next++] = partnerData;
                        string partner = Convert.ToString(i + 1);
                        string pin = GNS(REN.W(120), REN.W(382581) + partner + REN.W(388403));
                        // An eight-character PIN is sent as is; a PIN of any other length is sent
                        // as REN.W(240).
                        if (pin.Length == 8)
                        {
                            partnerData.PartnerPIN = pin;
                        }
                        else
                        {
                            partnerData.PartnerPIN = REN.W(240);
                        }
                        // PartnerName is created by whichever name part is non-empty first, so a
                        // given name alone still produces the object without a family name.
                        string name = MOS(GNS(REN.W(120), REN.W(382581) + partner + REN.W(397691)), 30);
                        if (name.Length != 0)
                        {
                            partnerData.PartnerName = new IndividualNameType
                            {
                                FamilyName = new FamilyName1
                                {
                                    Value = name
                                }
                            };
                        }
                        name = MOS(GNS(REN.W(120), REN.W(382581) + partner + REN.W(397702)), 30);
                        if (name.Length != 0)
                        {
                            if (partnerData.PartnerName == null)
                            {
                                partnerData.PartnerName = new IndividualNameType();
                            }
                            partnerData.PartnerName.GivenName = new GivenName1
                            {
                                Value = name
                            };
                        }
                        // The share is recomputed with the same rounding. It passed the same range
                        // test in the first pass, so it is always set here, padded to six
                        // characters as in NP.
                        int share = (int)Math.Round(IWS(this.statementRow[REN.W(382581) + partner + REN.W(397713)]) * 10000.0);
                        if (share > 0 && share < 1000000)
                        {
                            string shareText = Convert.ToString(share);
                            while (shareText.Length < 6)
                            {
                                shareText = REN.W(208) + shareText;
                            }
                            partnerData.PartnerBusinessOwnershipPercent = shareText;
                        }
                    }
                }
            }
            try
            {
                // The condition and truncation match NP's contact block. ContactName is created by
                // the first non-empty name part, and an exception anywhere leaves the remaining
                // contact fields unset.
                if ((GNS(this.statementRow, REN.W(397919)).Length != 0 && GNS(this.statementRow, REN.W(397934)).Length != 0) || GNS(this.statementRow, REN.W(397949)).Length != 0)
                {
                    farmingData.ContactData = new ContactDataType();
                    string contact = GNS(this.statementRow, REN.W(397919));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        farmingData.ContactData.ContactName = new IndividualNameType
                        {
                            FamilyName = new FamilyName1
                            {
                                Value = MOS(contact, 30)
                            }
                        };
                    }
                    contact = GNS(this.statementRow, REN.W(397934));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        if (farmingData.ContactData.ContactName == null)
                        {
                            farmingData.ContactData.ContactName = new IndividualNameType();
                        }
                        farmingData.ContactData.ContactName.GivenName = new GivenName1
                        {
                            Value = MOS(contact, 30)
                        };
                    }
                    contact = GNS(this.statementRow, REN.W(397949));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length != 0)
                    {
                        farmingData.ContactData.ContactBusinessName = new ContactBusinessName
                        {
                            Value = MOS(contact, 30)
                        };
                    }
                    // The address object is built only when all four fields are present. The
                    // province code goes through WKS, not the PNS text that NP writes.
                    if (GNS(this.statementRow, REN.W(397996)).Length != 0 && GNS(this.statementRow, REN.W(398007)).Length != 0 && GNS(this.statementRow, REN.W(398020)).Length != 0 && GNS(this.statementRow, REN.W(398029)).Length != 0)
                    {
                        contact = this.statementRow.C;
                        if (contact.Length > 30)
                        {
                            contact = contact.Substring(0, 30);
                        }
                        farmingData.ContactData.ContactAddress = new ContactAddressType
                        {
                            BusinessAddressStreetText = new BusinessAddressStreetText
                            {
                                Value = AOS(contact, 50)
                            }
                        };
                        contact = this.statementRow.R;
                        if (contact.Length > 28)
                        {
                            contact = contact.Substring(0, 28);
                        }
                        farmingData.ContactData.ContactAddress.AddressMunicipalityName = new AddressMunicipalityName
                        {
                            Value = AOS(contact)
                        };
                        farmingData.ContactData.ContactAddress.AddressProvinceCode = WKS(this.statementRow.L);
                        farmingData.ContactData.ContactAddress.AddressPostalCode = this.statementRow.D;
                    }
                }
            }
            catch (Exception)
            {
            }
            text = GNS(this.statementRow, REN.W(386240));
            if (text.Equals(REN.W(397394)))
            {
                farmingData.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item1;
            }
            else
            {
                farmingData.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item2;
            }
            // The phone number, the fax number and the REN.W(398229) indicator each create
            // ContactData when the contact block above did not. Any one of them is therefore
            // enough to produce the object.
            try
            {
                if (this.statementRow.ES != 0 && this.statementRow.SS != 0)
                {
                    text = Convert.ToString(this.statementRow.ES) + Convert.ToString(this.statementRow.SS);
                    if (text.Length == 10)
                    {
                        if (farmingData.ContactData == null)
                        {
                            farmingData.ContactData = new ContactDataType();
                        }
                        farmingData.ContactData.ContactFaxNumber = new NorthAmericanTelephoneNumberType
                        {
                            TelephoneAreaCode = Convert.ToString(this.statementRow.ES),
                            TelephoneLocalNumber = Convert.ToString(this.statementRow.SS)
                        };
                    }
                }
                if (this.statementRow.P != 0 && this.statementRow.B != 0)
                {
                    text = Convert.ToString(this.statementRow.P) + Convert.ToString(this.statementRow.B);
                    if (text.Length == 10)
                    {
                        if (farmingData.ContactData == null)
                        {
                            farmingData.ContactData = new ContactDataType();
                        }
                        farmingData.ContactData.ContactTelephoneNumber = new NorthAmericanTelephoneNumberType
                        {
                            TelephoneAreaCode = Convert.ToString(this.statementRow.P),
                            TelephoneLocalNumber = Convert.ToString(this.statementRow.B)
                        };
                    }
                }
                if (GNS(this.statementRow, REN.W(398229)).Equals(REN.W(499)))
                {
                    if (farmingData.ContactData == null)
                    {
                        farmingData.ContactData = new ContactDataType();
                    }
                    farmingData.ContactData.ContactPersonIndicator = ContactPersonIndicator.Item1;
                    farmingData.ContactData.ContactPersonIndicatorSpecified = true;
                }
            }
            catch (Exception)
            {
            }
            // The three flags become decimal 1 or 0. CombinedFarmOperationData is always sent with
            // Item2.
            farmingData.FeederAssociationMemberIndicator = VWS(this.statementRow, REN.W(398118)) ? 1m : 0m;
            farmingData.LandlordCropShareIndicator = VWS(this.statementRow, REN.W(398150)) ? 1m : 0m;
            farmingData.TenantCropShareIndicator = VWS(this.statementRow, REN.W(398178)) ? 1m : 0m;
            farmingData.CombinedFarmOperationData = new CombinedFarmOperationDataType
            {
                CombinedFarmOperationIndicator = CombinedFarmOperationIndicator.Item2
            };
            // The participant number and the years count are padded exactly as in NP.
            text = GNS(this.statementRow, REN.W(397651));
            text = (text.Length == 0) ? REN.W(240) : text;
            if (text.Length != 8)
            {
                while (text.Length < 8)
                {
                    text = REN.W(208) + text;
                }
            }
            farmingData.AgriStabilityAgriInvestProgramParticipantIDNumber = text;
            text = Convert.ToString(this.statementRow.ZS);
            if (text.Length < 2)
            {
                text = REN.W(208) + text;
            }
            farmingData.FarmedYearCount = text;
            text = PNS(GNS(this.statementRow, REN.W(397408)));
            farmingData.MainFarmsteadProvinceCode = WKS(text);
            // The answers map as in NP: REN.W(576) goes to Item2 and anything else to Item1.
            // PublicOfficeAAFCEmployeeIndicatorSpecified is always set, so that element is always
            // serialized, while the disaster indicator is sent only for REN.W(499).
            if (GNS(this.statementRow, REN.W(397669)).Equals(REN.W(576)))
            {
                farmingData.ProductionCycleCompletionIndicator = ProductionCycleCompletionIndicator.Item2;
            }
            else
            {
                farmingData.ProductionCycleCompletionIndicator = ProductionCycleCompletionIndicator.Item1;
            }
            if (GNS(this.statementRow, REN.W(397680)).Equals(REN.W(499)))
            {
                farmingData.ProductionCycleDisasterIndicator = ProductionCycleDisasterIndicator.Item1;
                farmingData.ProductionCycleDisasterIndicatorSpecified = true;
            }
            if (GNS(this.statementRow, REN.W(397660)).Equals(REN.W(576)))
            {
                farmingData.PublicOfficeAAFCEmployeeIndicator = PublicOfficeAAFCEmployeeIndicator.Item2;
            }
            else
            {
                farmingData.PublicOfficeAAFCEmployeeIndicator = PublicOfficeAAFCEmployeeIndicator.Item1;
            }
            farmingData.PublicOfficeAAFCEmployeeIndicatorSpecified = true;
            // Counting pass. It must use the same row choice and zero test as the filling pass
            // below, because the arrays are sized from these counts. If the two passes differ,
            // slots are left null or an index runs past an array.
            CCJ schedule = C.MN.T1175P2.Rows[R] as CCJ;
            int genericCount = 0;
            int incomeCommodityCount = 0;
            int expenseCommodityCount = 0;
            for (int j = 0; j < ReturnLineMap.GetLength(0); j++)
            {
                string page = ReturnLineMap[j, 2];
                DataRow row;
                if (page == REN.W(475))
                {
                    row = this.statementRow;
                }
                else if (page == REN.W(478))
                {
                    row = this.incomeRow;
                }
                else if (page == REN.W(384448))
                {
                    row = schedule;
                }
                else
                {
                    row = this.expenseRow;
                }
                double amount = IWS(row[ReturnLineMap[j, 1]]);
                if ((int)amount != 0)
                {
                    // Entries whose column 0 does not start with a digit count as income
                    // commodities when the page is REN.W(478), and as expense commodities for
                    // every other page.
                    if (char.IsDigit(ReturnLineMap[j, 0][0]))
                    {
                        // Codes equal to REN.W(398428) or REN.W(398437) are not counted, and the
                        // filling pass skips them too, so WP does not send those lines.
                        if (!ReturnLineMap[j, 0].Equals(REN.W(398428)) && !ReturnLineMap[j, 0].Equals(REN.W(398437)))
                        {
                            genericCount++;
                        }
                    }
                    else if (ReturnLineMap[j, 2].Equals(REN.W(478)))
                    {
                        incomeCommodityCount++;
                    }
                    else
                    {
                        expenseCommodityCount++;
                    }
                }
            }
            // An RJ of exactly 0 reserves one more generic line, which is filled after the loop
            // through EKS.
            if (this.statementRow.RJ == 0)
            {
                genericCount++;
            }
            int totalLineCount = 0;
            CommodityType[] incomeCommodities = null;
            CommodityType[] expenseCommodities = null;
            CommodityTotalReturnLineType[] totalLines = null;
            GenericReturnLineType[] genericLines = null;
            // totalLines holds one element for each non-empty commodity list, so at most two, with
            // income first.
            if (incomeCommodityCount != 0)
            {
                totalLineCount++;
            }
            if (expenseCommodityCount != 0)
            {
                totalLineCount++;
            }
            if (totalLineCount != 0)
            {
                totalLines = new CommodityTotalReturnLineType[totalLineCount];
                if (incomeCommodityCount != 0)
                {
                    incomeCommodities = new CommodityType[incomeCommodityCount];
                }
                if (expenseCommodityCount != 0)
                {
                    expenseCommodities = new CommodityType[expenseCommodityCount];
                }
            }
            if (genericCount != 0)
            {
                genericLines = new GenericReturnLineType[genericCount];
            }
            int genericIndex = 0;
            int incomeIndex = 0;
            int expenseIndex = 0;
            for (int j = 0; j < ReturnLineMap.GetLength(0); j++)
            {
                string page = ReturnLineMap[j, 2];
                DataRow row;
                if (page == REN.W(475))
                {
                    row = this.statementRow;
                }
                else if (page == REN.W(478))
                {
                    row = this.incomeRow;
                }
                else if (page == REN.W(384448))
                {
                    row = schedule;
                }
                else
                {
                    row = this.expenseRow;
                }
                double amount = IWS(row[ReturnLineMap[j, 1]]);
                if ((int)amount != 0)
                {
                    // The filling pass repeats the counting pass's conditions. Generic amounts are
                    // rounded to two decimals before JKS. Commodity amounts are sent with the
                    // fraction dropped, and their codes are padded to three characters as in NP.
                    amount = Math.Round(amount, 2);
                    if (char.IsDigit(ReturnLineMap[j, 0][0]))
                    {
                        if (!ReturnLineMap[j, 0].Equals(REN.W(398428)) && !ReturnLineMap[j, 0].Equals(REN.W(398437)))
                        {
                            amount = Math.Round(amount, 2);
                            genericLines[genericIndex++] = JKS(ReturnLineMap[j, 0], amount, REN.W(384422), -1L);
                        }
                    }
                    else
                    {
                        CommodityType commodity = new CommodityType();
                        commodity.CommodityAmount = Convert.ToString((int)amount);
                        string commodityCode = row[ReturnLineMap[j, 0]].ToString();
                        while (commodityCode.Length < 3)
                        {
                            commodityCode = REN.W(208) + commodityCode;
                        }
                        commodity.CommodityCode = commodityCode;
                        if (ReturnLineMap[j, 2].Equals(REN.W(478)))
                        {
                            incomeCommodities[incomeIndex++] = commodity;
                        }
                        else
                        {
                            expenseCommodities[expenseIndex++] = commodity;
                        }
                    }
                }
            }
            // This fills the slot reserved when RJ was 0, which is always the last generic line.
            if (this.statementRow.RJ == 0)
            {
                genericLines[genericIndex++] = EKS(REN.W(12540), 1);
            }
            if (totalLineCount != 0)
            {
                int totalIndex = 0;
                if (incomeCommodityCount != 0)
                {
                    totalLines[totalIndex] = new CommodityTotalReturnLineType();
                    totalLines[totalIndex].Commodity = incomeCommodities;
                    totalLines[totalIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9950;
                    // The income total line carries incomeRow.DG and the expense total line
                    // carries expenseRow.NJ, both computed by the TD call at the top.
                    totalLines[totalIndex].FieldAmount = Convert.ToString(this.incomeRow.DG);
                    totalIndex++;
                }
                if (expenseCommodityCount != 0)
                {
                    totalLines[totalIndex] = new CommodityTotalReturnLineType();
                    totalLines[totalIndex].Commodity = expenseCommodities;
                    totalLines[totalIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9960;
                    totalLines[totalIndex].FieldAmount = Convert.ToString(this.expenseRow.NJ);
                }
                farmingData.CommodityTotalReturnLine = totalLines;
            }
            // ReturnLine stays null when there are no generic lines, and CommodityTotalReturnLine
            // stays null when there are no commodities.
            if (genericCount != 0)
            {
                farmingData.ReturnLine = genericLines;
            }
            // Item and ItemElementName are set together, so the choice element names the farming
            // data type.
            financialData.Item = farmingData;
            financialData.ItemElementName = ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData;
        }

        /// <summary>
        /// Empties every column except REN.W(7528) in the three statement rows at rowIndex, writing
        /// through taxReturn.OW under REN.W(120), REN.W(32163) and REN.W(7075). TD reads income and
        /// expense cells with NNS under the last two keys, and QD, NP and WP read partner fields
        /// with GNS under the first. The method returns false if anything throws, including a null
        /// row from a failed cast, and true otherwise. Either way, the finally block calls PN and
        /// then GW with REN.W(120). A failure part way through leaves the columns already cleared
        /// empty.
        /// </summary>
        public static bool JJJ(UBG taxReturn, int rowIndex)
        {
            ACJ statement = taxReturn.MN.T1163P1.Rows[rowIndex] as ACJ;
            UCJ income = taxReturn.MN.T1163P2.Rows[rowIndex] as UCJ;
            FCJ expenses = taxReturn.MN.T1163P3.Rows[rowIndex] as FCJ;
            try
            {
                taxReturn.DN(true);
                foreach (DataColumn column in statement.Table.Columns)
                {
                    if (!column.ColumnName.Equals(REN.W(7528)))
                    {
                        taxReturn.OW(REN.W(120), column.ColumnName, "");
                    }
                }
                foreach (DataColumn column in income.Table.Columns)
                {
                    if (!column.ColumnName.Equals(REN.W(7528)))
                    {
                        taxReturn.OW(REN.W(32163), column.ColumnName, "");
                    }
                }
                foreach (DataColumn column in expenses.Table.Columns)
                {
                    if (!column.ColumnName.Equals(REN.W(7528)))
                    {
                        taxReturn.OW(REN.W(7075), column.ColumnName, "");
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                taxReturn.PN();
                taxReturn.GW(REN.W(120));
            }
            return true;
        }
    }
}
