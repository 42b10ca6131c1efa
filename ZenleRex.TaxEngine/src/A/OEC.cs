/*
 * Computes and exports one tax year of a form built on four data rows (business, income, capital
 * cost and summary), each taken from its own table at the year's index. QN runs the calculation in
 * a fixed order. It validates the two dates, totals additions and dispositions per capital cost
 * class across six columns and caps each claimed allowance. It then chains income, allowance and
 * short-year amounts from row to row. DO and EO each rerun QN with J.RD set and then emit the
 * header values and lineMap amounts as text records or a CRA XML object, while FO and the TP1D
 * method in the partial file use the values as they stand. RN gates DO and TN, and TN returns
 * validation messages.
 */
namespace A
{
    using System;
    using System.IO;
    using System.Data;
    using System.Collections.Specialized;
    using System.Xml.Serialization;
    using ZenleRex.TaxEngine;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using ZenleRex.TaxEngine.CRAXML;
    using ZenleRex.TaxEngine.MRQXML;

    public sealed partial class OEC : FR
    {
        /// <summary>
        /// Reads and writes go through TR and XQ with the year given to the constructor, so every
        /// per-column value QN uses is keyed by table, column name and that year.
        /// </summary>
        private void SetTaxDataValue(string A, string B, double C)
        {
            TR(A, B, taxYear, C);
        }

        private double GetTaxDataValue(string A, string B)
        {
            return XQ(A, B, taxYear);
        }

        private double ToDoubleOrZero(object A)
        {
            double returnValue = 0.0;
            try
            {
                returnValue = Convert.ToDouble(A);
            }
            catch (Exception)
            {
            }
            return returnValue;
        }

        /// <summary>
        /// The four rows are loaded once by the constructor and shared by every method. QN writes
        /// back into all of them, so the exporters read whatever the latest QN left.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.KOC businessRow;
        private ZenleRex.TaxEngine.TaxDataRep.LOC incomeRow;
        private ZenleRex.TaxEngine.TaxDataRep.MOC ccaRow;
        private ZenleRex.TaxEngine.TaxDataRep.NOC summaryRow;
        private int taxYear;
        /// <summary>
        /// These are the class numbers QN accepts in the six capital cost columns, searched in
        /// order. A class not in this list, such as 15, gets no totals or rate, while 10.1, 43.1
        /// and 43.2 match only exactly.
        /// </summary>
        private static double[] classNumbers = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50 };

        /// <summary>
        /// Every exporter walks this table in order. The third entry selects the source row:
        /// JDD.B(532), JDD.B(535) and JDD.B(7323) name the business, income and capital cost rows,
        /// and any other entry, such as JDD.B(11856), falls to the summary row.
        /// </summary>
        private static string[,] lineMap = {
            // line code, column name, section name
            { JDD.B(807986), JDD.B(68510), JDD.B(532) },
            { JDD.B(807995), JDD.B(68422), JDD.B(532) },
            { JDD.B(808004), JDD.B(68433), JDD.B(532) },
            { JDD.B(808013), JDD.B(68444), JDD.B(532) },
            { JDD.B(808022), JDD.B(68455), JDD.B(532) },
            { JDD.B(808031), JDD.B(68466), JDD.B(532) },
            { JDD.B(808040), JDD.B(68477), JDD.B(532) },
            { JDD.B(808049), JDD.B(68488), JDD.B(532) },
            { JDD.B(808058), JDD.B(68499), JDD.B(532) },
            { JDD.B(808067), JDD.B(68521), JDD.B(532) },
            { JDD.B(808076), JDD.B(68532), JDD.B(532) },
            { JDD.B(808085), JDD.B(68543), JDD.B(532) },
            { JDD.B(808094), JDD.B(68554), JDD.B(532) },
            { JDD.B(808103), JDD.B(68565), JDD.B(532) },
            { JDD.B(808112), JDD.B(68576), JDD.B(532) },
            { JDD.B(808121), JDD.B(68587), JDD.B(532) },
            { JDD.B(808130), JDD.B(68598), JDD.B(532) },
            { JDD.B(808139), JDD.B(68609), JDD.B(532) },
            { JDD.B(808148), JDD.B(68620), JDD.B(532) },
            { JDD.B(808157), JDD.B(68631), JDD.B(532) },
            { JDD.B(808166), JDD.B(68642), JDD.B(532) },
            { JDD.B(808175), JDD.B(68653), JDD.B(532) },
            { JDD.B(808184), JDD.B(68664), JDD.B(532) },
            { JDD.B(808193), JDD.B(68675), JDD.B(532) },
            { JDD.B(808202), JDD.B(68686), JDD.B(532) },
            { JDD.B(808211), JDD.B(68697), JDD.B(532) },
            { JDD.B(808220), JDD.B(63385), JDD.B(532) },
            { JDD.B(808229), JDD.B(68708), JDD.B(532) },
            { JDD.B(808238), JDD.B(63429), JDD.B(532) },
            { JDD.B(808247), JDD.B(68719), JDD.B(532) },
            { JDD.B(808256), JDD.B(63440), JDD.B(532) },
            { JDD.B(808265), JDD.B(63517), JDD.B(532) },
            { JDD.B(13268), JDD.B(808274), JDD.B(532) },
            { JDD.B(808287), JDD.B(63643), JDD.B(535) },
            { JDD.B(808296), JDD.B(63654), JDD.B(535) },
            { JDD.B(808305), JDD.B(63665), JDD.B(535) },
            { JDD.B(808314), JDD.B(68801), JDD.B(535) },
            { JDD.B(808323), JDD.B(68812), JDD.B(535) },
            { JDD.B(808332), JDD.B(68823), JDD.B(535) },
            { JDD.B(808341), JDD.B(63687), JDD.B(535) },
            { JDD.B(808350), JDD.B(64299), JDD.B(535) },
            { JDD.B(808359), JDD.B(63698), JDD.B(535) },
            { JDD.B(808368), JDD.B(64332), JDD.B(535) },
            { JDD.B(808377), JDD.B(64343), JDD.B(535) },
            { JDD.B(808386), JDD.B(68834), JDD.B(535) },
            { JDD.B(808395), JDD.B(64354), JDD.B(535) },
            { JDD.B(808404), JDD.B(63720), JDD.B(535) },
            { JDD.B(808413), JDD.B(63742), JDD.B(535) },
            { JDD.B(808422), JDD.B(68845), JDD.B(535) },
            { JDD.B(808431), JDD.B(64365), JDD.B(535) },
            { JDD.B(808440), JDD.B(64376), JDD.B(535) },
            { JDD.B(808449), JDD.B(64398), JDD.B(535) },
            { JDD.B(808458), JDD.B(64409), JDD.B(535) },
            { JDD.B(808467), JDD.B(64420), JDD.B(535) },
            { JDD.B(808476), JDD.B(64431), JDD.B(535) },
            { JDD.B(808485), JDD.B(68856), JDD.B(535) },
            { JDD.B(808494), JDD.B(64453), JDD.B(535) },
            { JDD.B(808503), JDD.B(64464), JDD.B(535) },
            { JDD.B(808512), JDD.B(64563), JDD.B(535) },
            { JDD.B(808521), JDD.B(64574), JDD.B(535) },
            { JDD.B(808530), JDD.B(808539), JDD.B(535) },
            { JDD.B(808550), JDD.B(64552), JDD.B(535) },
            { JDD.B(808559), JDD.B(808568), JDD.B(535) },
            { JDD.B(808579), JDD.B(808588), JDD.B(535) },
            { JDD.B(12135), JDD.B(808599), JDD.B(535) },
            { JDD.B(808612), JDD.B(62486), JDD.B(535) },
            { JDD.B(808621), JDD.B(62497), JDD.B(535) },
            { JDD.B(808630), JDD.B(68927), JDD.B(535) },
            { JDD.B(808639), JDD.B(73262), JDD.B(535) },
            { JDD.B(808648), JDD.B(73229), JDD.B(535) },
            { JDD.B(12153), JDD.B(808657), JDD.B(535) },
            { JDD.B(808670), JDD.B(808679), JDD.B(535) },
            { JDD.B(808690), JDD.B(65946), JDD.B(7323) },
            { JDD.B(808699), JDD.B(808708), JDD.B(7323) },
            { JDD.B(808719), JDD.B(808728), JDD.B(7323) },
            { JDD.B(808739), JDD.B(66027), JDD.B(11856) },
            { JDD.B(808748), JDD.B(66038), JDD.B(11856) },
            { JDD.B(808757), JDD.B(66049), JDD.B(11856) },
            { JDD.B(808766), JDD.B(66060), JDD.B(11856) },
            { JDD.B(808775), JDD.B(66071), JDD.B(11856) },
            { JDD.B(808784), JDD.B(66082), JDD.B(11856) },
            { JDD.B(808793), JDD.B(66093), JDD.B(11856) }
        };

        #region Constructor
        /// <summary>
        /// Each row comes from Rows[TaxYear] of its table, so the year value is used as a row
        /// index. An index past the row count throws, while a row of another type becomes null
        /// through the as cast, which QN checks.
        /// </summary>
        public OEC(OBB itsDoc, int TaxYear)
            : base(itsDoc)
        {
            // get the relevant tables
            businessRow = XJU.B(J.KD).Rows[TaxYear] as ZenleRex.TaxEngine.TaxDataRep.KOC;
            incomeRow = WJU.B(J.KD).Rows[TaxYear] as ZenleRex.TaxEngine.TaxDataRep.LOC;
            ccaRow = VJU.B(J.KD).Rows[TaxYear] as ZenleRex.TaxEngine.TaxDataRep.MOC;
            summaryRow = UJU.B(J.KD).Rows[TaxYear] as ZenleRex.TaxEngine.TaxDataRep.NOC;

            taxYear = TaxYear;
        }
        #endregion


        #region Helper Methods

        /// <summary>
        /// Reads the class from the capital cost row and truncates it, so 10.1 and 43.1 are handled
        /// as 10 and 43. Class 12 loses the half rate when FR(netAdditions, 500.001) holds, classes
        /// 13, 14, 27 and 34 never get it, and every other class does.
        /// </summary>
        private bool IsHalfRateApplicable(int column, double netAdditions)
        {
            double classNumber = ToDoubleOrZero(ccaRow[JDD.B(55569) + column]);
            switch ((int)classNumber)
            {
                case 12:
                    if (this.FR(netAdditions, 500.001))
                    {
                        return false;
                    }
                    break;
                case 13:
                case 14:
                case 27:
                case 34:
                    return false;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns the rate as a percentage, which QN divides by 100 for the allowance limit. The
        /// fractional classes are checked with k before the integer switch because truncation would
        /// send 43.2 to case 43 and return 30 instead of 50. Any class not listed returns 0, which
        /// gives a limit of 0.
        /// </summary>
        private double GetClassRate(double classNumber)
        {
            if (k(classNumber, 10.1) || k(classNumber, 43.1))
            {
                return 30;
            }
            if (k(classNumber, 43.2))
            {
                return 50;
            }
            switch ((int)classNumber)
            {
                case 1:
                    return 4;
                case 2:
                case 4:
                    return 6;
                case 3:
                case 26:
                    return 5;
                case 5:
                case 6:
                    return 10;
                case 7:
                    return 15;
                case 8:
                    return 20;
                case 9:
                case 39:
                case 41:
                case 44:
                    return 25;
                case 10:
                case 28:
                case 38:
                case 40:
                case 43:
                case 46:
                    return 30;
                case 11:
                    return 35;
                case 12:
                case 13:
                case 14:
                case 23:
                case 25:
                case 27:
                case 34:
                    return 100;
                case 16:
                    return 40;
                case 17:
                    return 8;
                case 18:
                    return 60;
                case 20:
                    return 20;
                case 21:
                case 22:
                case 29:
                    return 50;
                case 30:
                    return 40;
                case 31:
                    return 5;
                case 32:
                    return 10;
                case 42:
                    return 12;
                case 33:
                case 37:
                    return 15;
                case 35:
                    return 7;
                case 45:
                    return 45;
                case 50:
                    return 55;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sums each acquisition amount whose paired class field equals classNumber exactly. For
        /// example, incomeRow.EC = 8, UC = 1000, ccaRow.D = 8 and L = 500 give class 8 a total of
        /// 1500. QN computes UC to XC, L and M earlier, so this must run after them.
        /// </summary>
        private void SetTotalAdditions(double classNumber, int column)
        {
            double total = 0;

            if (incomeRow.EC == classNumber)
            {
                total += incomeRow.UC;
            }
            if (incomeRow.FC == classNumber)
            {
                total += incomeRow.VC;
            }
            if (incomeRow.GC == classNumber)
            {
                total += incomeRow.WC;
            }
            if (incomeRow.HC == classNumber)
            {
                total += incomeRow.XC;
            }
            if (ccaRow.D == classNumber)
            {
                total += ccaRow.L;
            }
            if (ccaRow.E == classNumber)
            {
                total += ccaRow.M;
            }

            SetTaxDataValue(JDD.B(49940), JDD.B(72358) + column, total);
        }

        /// <summary>
        /// Uses the same pairing for dispositions: O, P, Z and AB hold the classes of W, X, HB and
        /// IB, which QN fills before calling this.
        /// </summary>
        private void SetTotalDispositions(double classNumber, int column)
        {
            double total = 0;

            if (ccaRow.O == classNumber)
            {
                total += ccaRow.W;
            }
            if (ccaRow.P == classNumber)
            {
                total += ccaRow.X;
            }
            if (ccaRow.Z == classNumber)
            {
                total += ccaRow.HB;
            }
            if (ccaRow.AB == classNumber)
            {
                total += ccaRow.IB;
            }
            SetTaxDataValue(JDD.B(49940), JDD.B(72363) + column, total);
        }

        /// <summary>
        /// Chains summary totals into the income row. CB is incomeRow.XB floored at zero, and EB,
        /// the smaller of BB and CB, becomes incomeRow.YB. For example, BB = 5000 and XB = -200
        /// give CB = 0 and EB = 0. QN sets XB before calling this and reads YB right after.
        /// </summary>
        private void ComputeNetIncomes()
        {
            summaryRow.W = summaryRow.P + summaryRow.Q + summaryRow.R + summaryRow.S + summaryRow.T + summaryRow.U + summaryRow.V;
            summaryRow.Y = summaryRow.W - summaryRow.X;
            summaryRow.BB = summaryRow.Y + summaryRow.Z + summaryRow.AB;
            if (incomeRow.XB < 0)
            {
                summaryRow.CB = 0;
            }
            else
            {
                summaryRow.CB = incomeRow.XB;
            }

            summaryRow.DB = UR(summaryRow.BB, summaryRow.CB);

            if (summaryRow.BB < summaryRow.CB)
            {
                summaryRow.EB = summaryRow.BB;
            }
            else
            {
                summaryRow.EB = summaryRow.CB;
            }
            incomeRow.YB = summaryRow.EB;
        }
        #endregion

        public override string QN()
        {
            // A null row stops the calculation with the same JDD.B(1773) result a full run
            // returns, so the result alone does not tell the two apart.
            if (businessRow == null || incomeRow == null || ccaRow == null || summaryRow == null)
            {
                return JDD.B(1773);
            }

            // When PC() holds or D is empty, B is replaced with Q.B. D is then always rebuilt from
            // Q.C and Q.D joined by JDD.B(420).
            if (businessRow.PC() || businessRow.D.Length == 0)
            {
                businessRow.B = 0;
                businessRow.B = Q.B;
            }
            businessRow.D = Q.C + JDD.B(420) + Q.D;

            {
                // Each date must be empty or eight characters whose first four equal OBB.C. Any
                // other value logs an error, clears the stored field and returns an empty string
                // before any amount is computed.
                string incorporationDate = YQ(businessRow, JDD.B(68166));

                if (incorporationDate.Length == 8)
                {
                    if (!incorporationDate.Substring(0, 4).Equals(OBB.C))
                    {
                        // error if incorporation date is not in the right year
                        J.GF(UEC.C, VEC.LB, JDD.B(807803) + taxYear + JDD.B(414));
                        businessRow.E = "";
                        return "";
                    }
                }
                else if (incorporationDate.Length != 0)
                {
                    // A date of any other non-zero length is reported through J.EF instead of J.GF
                    // and handled the same way.
                    J.EF(UEC.C, VEC.JB);
                    businessRow.E = "";
                    return "";
                }
            }
            {
                string yearEndDate = YQ(businessRow, JDD.B(44064));

                if (yearEndDate.Length == 8)
                {
                    if (!yearEndDate.Substring(0, 4).Equals(OBB.C))
                    {
                        J.GF(UEC.C, VEC.OB, JDD.B(807803) + taxYear + JDD.B(414));
                        businessRow.F = ""; //clear erroneous data
                        return "";
                    }
                }
                else if (yearEndDate.Length != 0)
                {
                    J.EF(UEC.C, VEC.JB);
                    businessRow.F = "";
                    return "";
                }
            }

            // Per-asset amounts are derived with UR and summed before the class loop, because
            // SetTotalAdditions and SetTotalDispositions read these results.
            incomeRow.UC = UR(incomeRow.MC, incomeRow.QC);
            incomeRow.VC = UR(incomeRow.NC, incomeRow.RC);
            incomeRow.WC = UR(incomeRow.OC, incomeRow.SC);
            incomeRow.XC = UR(incomeRow.PC, incomeRow.TC);
            incomeRow.YC = incomeRow.UC + incomeRow.VC + incomeRow.WC + incomeRow.XC;

            ccaRow.L = UR(ccaRow.H, ccaRow.J);
            ccaRow.M = UR(ccaRow.I, ccaRow.K);
            ccaRow.N = ccaRow.L + ccaRow.M;

            ccaRow.W = UR(ccaRow.S, ccaRow.U);
            ccaRow.X = UR(ccaRow.T, ccaRow.V);
            ccaRow.Y = ccaRow.W + ccaRow.X;
            ccaRow.HB = UR(ccaRow.DB, ccaRow.FB);
            ccaRow.IB = UR(ccaRow.EB, ccaRow.GB);
            ccaRow.JB = ccaRow.HB + ccaRow.IB;

            // classSeen makes the first column holding a given class the only one that gets totals
            // and a rate. If columns 1 and 3 are both class 8, column 3's total and rate entries
            // keep whatever they held before.
            bool[] classSeen = new bool[classNumbers.Length];
            for (int index = 0; index < classNumbers.Length; index++)
            {
                classSeen[index] = false;
            }

            // Columns 1 to 6 are addressed by appending the number to a column-name prefix. A
            // class that fails AR or is not in classNumbers leaves that column's totals and rate
            // untouched.
            for (int column = 1; column < 7; column++)
            {
                double classNumber = GetTaxDataValue(JDD.B(49940), JDD.B(55569) + column);

                if (AR(classNumber))
                {
                    for (int index = 0; index < classNumbers.Length; index++)
                    {
                        if (!classSeen[index])
                        {
                            if (classNumber == classNumbers[index])
                            {
                                classSeen[index] = true;

                                SetTotalAdditions(classNumber, column);
                                SetTotalDispositions(classNumber, column);
                                SetTaxDataValue(JDD.B(49940), JDD.B(72383) + column, GetClassRate(classNumber));
                            }
                        }
                    }
                }
            }

            // The allowance claimed is read and capped through this form's year row directly.
            // This is skipped if the table is missing.
            DataTable dataTable = J.ND(JDD.B(49940));

            // For each column, the balance after additions and dispositions goes to the
            // JDD.B(72368) column. Half of UR(additions, dispositions) goes to the JDD.B(72373)
            // column when IsHalfRateApplicable allows, otherwise 0. The base for the allowance is
            // UR of those two.
            for (int column = 1; column < 7; column++)
            {
                double openingBalance = GetTaxDataValue(JDD.B(49940), JDD.B(55574) + column);
                double additions = GetTaxDataValue(JDD.B(49940), JDD.B(72358) + column);
                double dispositions = GetTaxDataValue(JDD.B(49940), JDD.B(72363) + column);

                SetTaxDataValue(JDD.B(49940), JDD.B(72368) + column, openingBalance + additions - dispositions);

                double netAdditions = UR(additions, dispositions);

                if (IsHalfRateApplicable(column, netAdditions))
                {
                    SetTaxDataValue(JDD.B(49940), JDD.B(72373) + column, netAdditions / 2);
                }
                else
                {
                    SetTaxDataValue(JDD.B(49940), JDD.B(72373) + column, 0);
                }

                SetTaxDataValue(JDD.B(49940), JDD.B(72378) + column, UR(GetTaxDataValue(JDD.B(49940), JDD.B(72368) + column), GetTaxDataValue(JDD.B(49940), JDD.B(72373) + column)));

                // For example, a base of 10000 at rate 20 gives a limit of 2000. A claim of 2500
                // in the JDD.B(72388) column is then overwritten with 2000, while a claim of 1500
                // is kept.
                double allowanceLimit = GetTaxDataValue(JDD.B(49940), JDD.B(72378) + column) * GetTaxDataValue(JDD.B(49940), JDD.B(72383) + column) / 100;

                if (dataTable != null)
                {
                    if (allowanceLimit < GetTaxDataValue(JDD.B(49940), JDD.B(72388) + column))
                    {
                        dataTable.Rows[taxYear][JDD.B(72388) + column] = allowanceLimit;
                    }
                }

                // The closing amount uses the claim after capping, so this step has to stay after
                // the cap; a JDD.B(72368) value of 10000 and a capped claim of 2000 give 8000.
                SetTaxDataValue(JDD.B(49940), JDD.B(65650) + column, GetTaxDataValue(JDD.B(49940), JDD.B(72368) + column) - GetTaxDataValue(JDD.B(49940), JDD.B(72388) + column));
            }

            // The total is taken after all six caps, so ccaRow.LC reflects capped claims.
            double totalAllowance = 0;
            for (int column = 1; column < 7; column++)
            {
                totalAllowance += GetTaxDataValue(JDD.B(49940), JDD.B(72388) + column);
            }

            ccaRow.LC = totalAllowance;
            // Two further allowance amounts are percentages of their bases; for example, AE = 4000
            // and CE = 25 give EE = 1000. incomeRow.MB adds both to the class total.
            ccaRow.EE = ccaRow.AE * ccaRow.CE / 100;
            ccaRow.FE = ccaRow.BE * ccaRow.DE / 100;
            ccaRow.IE = ccaRow.EE + ccaRow.FE;

            incomeRow.MB = ccaRow.IE + ccaRow.LC;

            summaryRow.O = summaryRow.J + summaryRow.L + summaryRow.N;

            incomeRow.WB = summaryRow.O;
            // JC adds up the business row's amount fields and is copied to R.EC. RN, KC and CC
            // test it later.
            businessRow.JC = businessRow.BB + businessRow.CB + businessRow.DB + businessRow.EB + businessRow.FB + businessRow.GB + businessRow.HB + businessRow.IB + businessRow.JB + businessRow.KB + businessRow.LB + businessRow.MB + businessRow.NB + businessRow.OB + businessRow.PB + businessRow.QB + businessRow.RB + businessRow.SB + businessRow.TB + businessRow.UB + businessRow.VB + businessRow.WB + businessRow.XB + businessRow.YB + businessRow.ZB + businessRow.AC + businessRow.BC + businessRow.CC + businessRow.DC + businessRow.EC + businessRow.FC + businessRow.GC;
            R.EC = businessRow.JC;

            incomeRow.JB = incomeRow.GB + incomeRow.IB;
            incomeRow.KB = incomeRow.E + incomeRow.F + incomeRow.G + incomeRow.H + incomeRow.I + incomeRow.J + incomeRow.K + incomeRow.L + incomeRow.M + incomeRow.N + incomeRow.O + incomeRow.P + incomeRow.Q + incomeRow.R + incomeRow.S + incomeRow.T + incomeRow.U + incomeRow.V + incomeRow.W + incomeRow.X + incomeRow.Y + incomeRow.Z + incomeRow.AB + incomeRow.BB + incomeRow.CB + incomeRow.DB + incomeRow.EB + incomeRow.JB;
            incomeRow.NB = incomeRow.KB + incomeRow.LB + incomeRow.MB;
            incomeRow.OB = businessRow.JC - incomeRow.NB;

            // PB takes OB unless OB's integer part is zero, in which case it is 1. OB = 0.4 or
            // -0.7 gives 1, while OB = 12.3 gives 12.3.
            if ((int)incomeRow.OB == 0)
            {
                incomeRow.PB = 1;
            }
            else
            {
                incomeRow.PB = incomeRow.OB;
            }
            incomeRow.SB = incomeRow.OB + incomeRow.QB + incomeRow.RB;

            // When CR(AB) holds, the whole SB is kept. Otherwise AB acts as a percentage: SB =
            // 1000 and AB = 60 give TB = 600.
            if (CR(businessRow.AB))
            {
                incomeRow.TB = incomeRow.SB;
            }
            else
            {
                incomeRow.TB = incomeRow.SB * businessRow.AB / 100;
            }

            incomeRow.VB = incomeRow.TB + incomeRow.UB;
            incomeRow.XB = incomeRow.VB - incomeRow.WB;

            // Runs after XB is set and before ZB, because it writes incomeRow.YB, which ZB
            // subtracts.
            ComputeNetIncomes();

            incomeRow.ZB = incomeRow.XB - incomeRow.YB;
            // KC takes JC except when BR(ZB) and DR(JC) both hold, which gives 1. CC below mirrors
            // this with the two tests swapped between ZB and JC.
            if (BR(incomeRow.ZB))
            {
                if (this.DR(businessRow.JC))
                {
                    businessRow.KC = 1;
                }
                else
                {
                    businessRow.KC = businessRow.JC;
                }
            }
            else
            {
                businessRow.KC = businessRow.JC;
            }

            // Writes summaryRow.HC, which is read just below, so this call cannot move later.
            ComputeShortYearAmounts(incomeRow.ZB);

            if (this.DR(incomeRow.ZB))
            {
                if (BR(businessRow.JC))
                {
                    incomeRow.CC = 1;
                }
                else
                {
                    incomeRow.CC = incomeRow.ZB;
                }
            }
            else
            {
                incomeRow.CC = incomeRow.ZB;
            }

            // When AC is negative and the JDD.B(62519) flag is set, the loss is capped at 15000
            // only for comparison with 2500 plus half of UR(loss, 2500). AC is replaced only when
            // the loss exceeds that figure; for AC = -20000 the comparison uses 15000, and AC
            // stays -20000 if that is not exceeded. BC then takes the negated ZB.
            incomeRow.AC = summaryRow.HC;
            incomeRow.BC = 0;
            if (incomeRow.AC < 0)
            {
                if (XR(incomeRow, JDD.B(62519)))
                {
                    double loss = -incomeRow.AC;
                    if (loss > 15000)
                    {
                        loss = 15000;
                    }
                    double restrictedLoss = 2500 + UR(loss, 2500) * 0.5;
                    if (loss > restrictedLoss)
                    {
                        incomeRow.AC = -restrictedLoss;
                    }
                    incomeRow.BC = -incomeRow.ZB;
                }
            }

            // Three summary amounts are SB times their percentage fields; for example, SB = 2000
            // and LB = 15 give KB = 300.
            summaryRow.KB = incomeRow.SB * summaryRow.LB / 100;
            summaryRow.OB = incomeRow.SB * summaryRow.PB / 100;
            summaryRow.SB = incomeRow.SB * summaryRow.TB / 100;

            // OU runs only after a complete calculation; the early date returns skip it.
            OU();
            return JDD.B(1773);
        }

        /// <summary>
        /// Sets summaryRow.BC from A and the share of the year after the year-end date, then
        /// derives CC, EC, XB, ZB and HC. QN reads HC back into incomeRow.AC.
        /// </summary>
        private void ComputeShortYearAmounts(double A)
        {
            string TP1DateOfIncorporation = YQ(businessRow, JDD.B(68166));
            string TP1EndOFCurrentTaxationYear = YQ(businessRow, JDD.B(44064));
            summaryRow.BC = 0;
            summaryRow.AC = A;
            // UB is set only when neither BE() nor DE() holds; otherwise it keeps its value.
            if (!businessRow.BE())
            {
                if (!businessRow.DE())
                {
                    if (!businessRow.DE())
                    {
                        summaryRow.UB = businessRow.W + businessRow.X + businessRow.Y;
                    }
                }
            }

            // Dates are eight digits read as year, month and day from positions 0, 4 and 6.
            // Non-numeric text or an invalid date throws inside the try, which leaves BC at 0 and
            // DC as stored.
            if (TP1DateOfIncorporation.Length == 8 && TP1EndOFCurrentTaxationYear.Length == 8)
            {
                if (XR(summaryRow, JDD.B(64879)))
                {
                    int yearOfincorporation = -1;
                    int monthOfincorporation = -1;
                    int dayOfincorporation = -1;
                    int yearOfCurrentTaxationYear = -1;
                    int monthOfCurrentTaxationYear = -1;
                    int dayOfCurrTaxationYear = -1;
                    try
                    {
                        yearOfincorporation = Convert.ToInt32(TP1DateOfIncorporation.Substring(0, 4));
                        monthOfincorporation = Convert.ToInt32(TP1DateOfIncorporation.Substring(4, 2));
                        dayOfincorporation = Convert.ToInt32(TP1DateOfIncorporation.Substring(6, 2));
                        yearOfCurrentTaxationYear = Convert.ToInt32(TP1EndOFCurrentTaxationYear.Substring(0, 4));
                        monthOfCurrentTaxationYear = Convert.ToInt32(TP1EndOFCurrentTaxationYear.Substring(4, 2));
                        dayOfCurrTaxationYear = Convert.ToInt32(TP1EndOFCurrentTaxationYear.Substring(6, 2));
                        DateTime dateOfincorporation = new DateTime(yearOfincorporation, monthOfincorporation, dayOfincorporation);
                        DateTime endOFCurrentTaxationYear = new DateTime(yearOfCurrentTaxationYear, monthOfCurrentTaxationYear, dayOfCurrTaxationYear);
                        DateTime startofTaxationYear = new DateTime(OBB.B, 1, 1);
                        DateTime curTaxationYear = new DateTime(OBB.B, 12, 31);

                        // A year end on or after 31 December of the OBB.B year skips the proration
                        // and sets DC to 0.
                        if (endOFCurrentTaxationYear < curTaxationYear)
                        {
                            // only need to do calcs if less than the end of the year
                            int numOfdaysInMonths = global::A.GR.JV;

                            // The denominator starts as GR.JV and becomes the days from
                            // incorporation to year end only when incorporation is after 1
                            // January. For example, incorporation on 1 March with a year end of 30
                            // September gives 213 days, and 92 days remain to 31 December, so the
                            // proportion is 92/213, about 0.432.
                            if (dateOfincorporation > startofTaxationYear)
                            {
                                TimeSpan incorporationInTaxYear = endOFCurrentTaxationYear - dateOfincorporation;
                                numOfdaysInMonths = (int)incorporationInTaxYear.TotalDays;
                            }

                            if (endOFCurrentTaxationYear < curTaxationYear)
                            {
                                TimeSpan TotalDaysInYear = curTaxationYear - endOFCurrentTaxationYear;
                                int DaysinYear = (int)TotalDaysInYear.TotalDays;
                                double proportionOfYear = DaysinYear / (double)numOfdaysInMonths;

                                // Negative results from VR are clamped to 0.
                                summaryRow.BC = VR(A, proportionOfYear);

                                if (summaryRow.BC < 0)
                                {
                                    summaryRow.BC = 0;
                                }
                            }
                        }
                        else
                        {
                            summaryRow.DC = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    summaryRow.DC = 0;
                }
            }
            else
            {
                summaryRow.DC = 0;
            }

            summaryRow.AC = A;

            // EC subtracts DC, which the branches above set to 0 except on the proration path and
            // after a parse failure, where it keeps its stored value.
            summaryRow.CC = summaryRow.BC + summaryRow.AC;
            summaryRow.EC = summaryRow.CC - summaryRow.DC;

            summaryRow.XB = summaryRow.VB + summaryRow.WB;
            summaryRow.ZB = summaryRow.XB - summaryRow.YB;
            summaryRow.HC = summaryRow.ZB + summaryRow.EC;
        }

        /// <summary>
        /// RN is false only when CR holds for both JC and incomeRow.ZB; DO and TN then produce
        /// nothing.
        /// </summary>
        public override bool RN
        {
            get
            {
                if (CR(businessRow.JC))
                {
                    return !CR(incomeRow.ZB);
                }
                return true;
            }
        }

        protected override StringCollection TN
        {
            get
            {
                // Returns an empty collection when RN is false, otherwise one message per failed
                // check.
                StringCollection dataStrings = new StringCollection();
                // check for data
                if (!RN)
                {
                    return dataStrings;
                }

                ES(dataStrings, YQ(businessRow, JDD.B(68166)), YQ(businessRow, JDD.B(44064)), XR(businessRow, JDD.B(68175)), JDD.B(53624));

                string bankAccountVectorName;
                // An empty account number, or one EU rejects, adds a message whose vector name
                // depends on XEC.E.
                if (YQ(businessRow, JDD.B(68326)).Length == 0 || (!this.EU(YQ(businessRow, JDD.B(68326)))))
                {
                    if (XEC.E)
                    {
                        bankAccountVectorName = JDD.B(12480);
                    }
                    else
                    {
                        bankAccountVectorName = JDD.B(12451);
                    }
                    dataStrings.Add(XEC.J(VEC.T, JDD.B(53624), bankAccountVectorName));
                }
                // Only the first failing trading-name check is reported, in this order: a missing
                // name or a province value not six characters long, then JR, then KR.
                if (YQ(businessRow, JDD.B(68186)).Length == 0 || YQ(businessRow, JDD.B(68225)).Length != 6)
                {
                    dataStrings.Add(XEC.I(VEC.YB, JDD.B(53624)));
                }
                else if (!this.JR(YQ(businessRow, JDD.B(68225))))
                {
                    dataStrings.Add(XEC.I(VEC.MF, JDD.B(53624)));
                }
                else if (!this.KR(YQ(businessRow, JDD.B(68225))))
                {
                    dataStrings.Add(XEC.I(VEC.ZF, JDD.B(53624)));
                }

                // PD() takes precedence. Otherwise, under the method other than JDD.B(807816), AR
                // holding on any of DB, EB, QB or RB is reported.
                if (businessRow.PD())
                {
                    dataStrings.Add(XEC.I(VEC.NF, JDD.B(53624)));
                }
                else if (!businessRow.Q.Equals(JDD.B(807816)))
                {
                    if (AR(incomeRow.DB) || AR(incomeRow.EB) || AR(incomeRow.QB) || AR(incomeRow.RB))
                    {
                        dataStrings.Add(XEC.I(VEC.VI, JDD.B(53624)));
                    }
                }
                // This is the same nine-digit rule IHB applies when setting the value; DO writes
                // any nine-character value without the digit test.
                string str = YQ(businessRow, JDD.B(68375));
                if (str.Length != 0)
                {
                    long num = 0;
                    if (str.Length != 9 || !(long.TryParse(str, out num)))
                    {
                        dataStrings.Add(XEC.I(VEC.UJ, JDD.B(53624)));
                    }
                }
                str = YQ(businessRow, JDD.B(68249));
                if (str.Length != 0)
                {
                    if (str.Length != 8 || !global::A.ER.PQ(str))
                    {
                        dataStrings.Add(XEC.I(VEC.VJ, JDD.B(53624)));
                    }
                }
                // Two extra fields become required when J.NC equals JDD.B(443).
                if (J.NC.Equals(JDD.B(443)))
                {
                    str = YQ(businessRow, JDD.B(68311));
                    if (str.Length == 0)
                    {
                        dataStrings.Add(XEC.I(VEC.GL, JDD.B(53624)));
                    }
                    str = YQ(businessRow, JDD.B(68214));
                    if (str.Length == 0)
                    {
                        dataStrings.Add(XEC.I(VEC.HL, JDD.B(53624)));
                    }
                }
                return dataStrings;
            }
        }

        /// <summary>
        /// Defaults to the non-master layout.
        /// </summary>
        public override int DO(System.IO.StreamWriter dataWriter, int recordCounter, int currentFileSequenceNo)
        {
            return DO(dataWriter, false, recordCounter, currentFileSequenceNo);
        }

        /// <summary>
        /// Returns the counter advanced by one per record written. The caller carries it on, so
        /// every Write here must be matched by one increment.
        /// </summary>
        public override int DO(System.IO.StreamWriter dataWriter, bool isMasterFileData, int recordCounter, int currentFileSequenceNo)
        {
            char charRecordTerminator = Convert.ToChar(13);

            if (!RN)
            {
                return recordCounter; // no data
            }

            string str;
            double GA;

            // QN is rerun with J.RD forced to true and the previous value restored afterwards, so
            // the records reflect freshly computed amounts.
            bool savedCapture = J.RD;
            J.RD = true;
            QN();
            J.RD = savedCapture;

            string dataStr = Convert.ToString(currentFileSequenceNo);

            // The two header records differ by mode; the master variant carries the sequence
            // number after the JDD.B(807825) prefix.
            if (!isMasterFileData)
            {
                dataWriter.Write(JDD.B(12943) + dataStr + charRecordTerminator);
                recordCounter++;

                dataWriter.Write(JDD.B(12972) + charRecordTerminator);
                recordCounter++;
            }
            else
            {
                dataWriter.Write(JDD.B(807825) + dataStr + charRecordTerminator);
                recordCounter++;

                dataWriter.Write(JDD.B(8093) + charRecordTerminator);
                recordCounter++;
            }

            // The name is the three YQ values joined with no separator, and its record is written
            // only when the result is non-empty.
            string nameOfPerson = YQ(businessRow, JDD.B(61562)) + YQ(businessRow, JDD.B(61569)) + YQ(businessRow, JDD.B(61576));
            if (nameOfPerson.Length != 0)
            {
                dataWriter.Write(JDD.B(12985) + nameOfPerson + charRecordTerminator);
                recordCounter++;
            }

            // This record is written even when the account number is empty, unlike the name and
            // the two optional numbers.
            dataWriter.Write(JDD.B(13000) + YQ(businessRow, JDD.B(68326)) + charRecordTerminator);
            recordCounter++;

            str = YQ(businessRow, JDD.B(68375));
            if (str.Length == 9)
            {
                dataWriter.Write(JDD.B(13015) + str + charRecordTerminator);
                recordCounter++;
            }
            str = YQ(businessRow, JDD.B(68249));
            if (str.Length == 8)
            {
                dataWriter.Write(JDD.B(13030) + str + charRecordTerminator);
                recordCounter++;
            }

            if (isMasterFileData)
            {
                str = YQ(businessRow, JDD.B(68311));
                if (str.Length != 0)
                {
                    dataWriter.Write(JDD.B(807852) + str + charRecordTerminator);
                    recordCounter++;
                }
            }

            dataWriter.Write(JDD.B(13045) + YQ(businessRow, JDD.B(68166)) + charRecordTerminator);
            recordCounter++;
            dataWriter.Write(JDD.B(13062) + YQ(businessRow, JDD.B(44064)) + charRecordTerminator);
            recordCounter++;

            // An empty registered name falls back to JDD.B(420), or in master mode to Q.D and Q.C
            // joined by it. The result is cut to 30 characters.
            string registeredName = RS(YQ(businessRow, JDD.B(20382)));
            if (registeredName.Length == 0)
            {
                registeredName = JDD.B(420);
                if (isMasterFileData)
                {
                    registeredName = Q.D + JDD.B(420) + Q.C;
                }
            }
            if (registeredName.Length > 30)
            {
                registeredName = registeredName.Substring(0, 30);
            }
            dataWriter.Write(JDD.B(13079) + registeredName + charRecordTerminator);
            recordCounter++;

            // operating name
            string tradingName = SS(YQ(businessRow, JDD.B(68186)));
            string provinceOfOpenForBusiness = YQ(businessRow, JDD.B(68225));

            // The trading-name record needs a six-character province value, and only the
            // non-master layout appends that value after JDD.B(1662).
            if (tradingName.Length != 0)
            {
                if (provinceOfOpenForBusiness.Length == 6)
                {
                    if (tradingName.Length > 30)
                    {
                        tradingName = tradingName.Substring(0, 30);
                    }
                    dataWriter.Write(JDD.B(7144) + tradingName + (isMasterFileData ? "" : JDD.B(1662) + provinceOfOpenForBusiness) + charRecordTerminator);
                    recordCounter++;
                }
            }

            if (isMasterFileData)
            {
                string A1001_A2001 = YQ(businessRow, JDD.B(68214));
                string addressLine1 = TS(YQ(businessRow, JDD.B(68203)));
                if (addressLine1.Length > 30)
                {
                    addressLine1 = addressLine1.Substring(0, 30);
                }
                dataWriter.Write(JDD.B(807869) + addressLine1 + JDD.B(1662) + A1001_A2001 + JDD.B(1662) + provinceOfOpenForBusiness + charRecordTerminator);
                recordCounter++;
            }

            // Exactly one of the two method records is written, so the single increment after the
            // branch covers both.
            if (businessRow.Q.Equals(JDD.B(807816)))
            {
                dataWriter.Write(JDD.B(807876) + charRecordTerminator);
            }
            else
            {
                dataWriter.Write(JDD.B(807897) + charRecordTerminator);
            }
            recordCounter++;

            dataWriter.Write(JDD.B(807918) + charRecordTerminator);
            recordCounter++;

            if (XR(businessRow, JDD.B(68175)))
            {
                dataWriter.Write(JDD.B(13143) + charRecordTerminator);
                recordCounter++;
            }

            // Values for which k(AB, 100) holds are skipped. AB = 75.5 gives 7550, which is
            // written as is. AB = 5 gives 500, prefixed with JDD.B(483) until at least four
            // characters long. AB = 150 gives 15000, five characters, so no record is written.
            if (!businessRow.JE())
            {
                if (AR(businessRow.AB)) // percentage
                {
                    if (!k(businessRow.AB, 100))
                    {
                        int percentage = (int)Math.Round(businessRow.AB * 100);
                        string percentageText = Convert.ToString(percentage);
                        while (percentageText.Length < 4) { percentageText = JDD.B(483) + percentageText; }
                        if (percentageText.Length == 4)
                        {
                            dataWriter.Write(JDD.B(13164) + percentageText + charRecordTerminator);
                            recordCounter++;
                        }
                    }
                }
            }

            if (isMasterFileData)
            {
                // O and P are truncated to integers and written only when nonzero, so 0.9 produces
                // no record.
                int num = (int)businessRow.O;
                if (num != 0)
                {
                    dataWriter.Write(JDD.B(807939) + Convert.ToString(num) + charRecordTerminator);
                    recordCounter++;
                }
                num = (int)businessRow.P;
                if (num != 0)
                {
                    dataWriter.Write(JDD.B(807960) + Convert.ToString(num) + charRecordTerminator);
                    recordCounter++;
                }
            }

            if (!isMasterFileData)
            {
                dataWriter.Write(JDD.B(13189) + charRecordTerminator);
                recordCounter++;
            }
            else
            {
                dataWriter.Write(JDD.B(7276) + charRecordTerminator);
                recordCounter++;
            }

            // financials
            for (int counter = 0; counter < lineMap.GetLength(0); counter++)
            {
                DataRow aRow;
                string sectionName = lineMap[counter, 2];
                if (sectionName == JDD.B(532))
                {
                    aRow = businessRow;
                }
                else if (sectionName == JDD.B(535))
                {
                    aRow = incomeRow;
                }
                else if (sectionName == JDD.B(7323))
                {
                    aRow = ccaRow;
                }
                else
                {
                    aRow = summaryRow;
                }

                GA = YR(aRow[lineMap[counter, 1]]);

                // Non-master records need a nonzero integer part, while master records also take
                // any amount beyond 0.02 of zero and are written in cents. For example, 0.5 is
                // skipped in the normal layout but written as 50 in master mode, and 123.456
                // becomes 123 or 12346.
                if ((int)GA != 0 || (isMasterFileData && (GA > 0.02 || GA < -0.02)))
                {
                    GA = System.Math.Round(GA, 2);
                    if (isMasterFileData)
                    {
                        // cents
                        GA = System.Math.Round(GA * 100);
                    }

                    dataStr = Convert.ToString((int)GA);
                    dataWriter.Write(JDD.B(9561) + lineMap[counter, 0] + JDD.B(1662) + dataStr + charRecordTerminator);
                    recordCounter++;
                }
            }
            return recordCounter;
        }

        /// <summary>
        /// Builds the farming activity object for the CRA XML export after rerunning QN the same
        /// way DO does, applying DO's header rules. It stores the object in financialData with the
        /// FarmingActivityData choice.
        /// </summary>
        public override void EO(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int recordCounter)
        {
            ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType activityData = YMD.B();
            bool savedCapture = J.RD;
            J.RD = true;
            QN();
            J.RD = savedCapture;

            string temp = YQ(businessRow, JDD.B(61562)) + YQ(businessRow, JDD.B(61569)) + YQ(businessRow, JDD.B(61576));
            // The name is set only when it has one to fifteen characters; a longer name is left
            // out rather than cut.
            if (temp.Length != 0 && temp.Length <= 15)
            { XMD.B(activityData, temp); }

            WMD.B(activityData, YQ(businessRow, JDD.B(68326)));

            string str = YQ(businessRow, JDD.B(68375));
            if (str.Length == 9)
            {
                VMD.B(activityData, str);
            }
            str = YQ(businessRow, JDD.B(68249));
            if (str.Length == 8)
            {
                FKU.B(activityData, str);
            }

            // Both dates go through JT, while DO writes them as stored.
            UMD.B(activityData, this.JT(YQ(businessRow, JDD.B(68166))));
            TMD.B(activityData, this.JT(YQ(businessRow, JDD.B(44064))));

            str = RS(YQ(businessRow, JDD.B(20382)));
            if (str.Length > 30)
            {
                str = str.Substring(0, 30);
            }
            if (str.Length == 0) { str = JDD.B(420); }
            // RMD.B receives a new SMD.B() before QMD.B(activityData) is passed to VGD.B, so these
            // two calls must stay in this order.
            RMD.B(activityData, SMD.B());
            VGD.B(QMD.B(activityData), str);

            str = SS(YQ(businessRow, JDD.B(68186)));
            string provinceOfOpenForBusiness = YQ(businessRow, JDD.B(68225));
            if (str.Length != 0)
            {
                if (provinceOfOpenForBusiness.Length == 6)
                {
                    if (str.Length > 30)
                    {
                        str = str.Substring(0, 30);
                    }
                    // EKU.B() is attached first, and ZJU.B(activityData) is read afterwards for
                    // the province and the nested trading-name part.
                    DKU.B(activityData, EKU.B());
                    CKU.B(ZJU.B(activityData), provinceOfOpenForBusiness);
                    AKU.B(ZJU.B(activityData), BKU.B());
                    BID.B(YJU.B(ZJU.B(activityData)), str);
                }
            }

            // Item2 goes with the same JDD.B(807816) test that selects the method record in DO.
            if (businessRow.Q.Equals(JDD.B(807816)))
            {
                PMD.B(activityData, ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item2);
            }
            else
            {
                PMD.B(activityData, ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item1);
            }

            if (XR(businessRow, JDD.B(68175)))
            {
                OMD.B(activityData, ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1);
                NMD.B(activityData, true);
            }

            if (!businessRow.JE())
            {
                if (AR(businessRow.AB)) // percentage
                {
                    if (!k(businessRow.AB, 100))
                    {
                        int percentage = (int)Math.Round(businessRow.AB * 100);
                        string percentageText = Convert.ToString(percentage);
                        while (percentageText.Length < 4) { percentageText = JDD.B(483) + percentageText; }
                        if (percentageText.Length == 4)
                        {
                            MMD.B(activityData, percentageText);
                            LMD.B(activityData, true);
                        }
                    }
                }
            }

            // financials
            int count = 0;

            // The first pass counts amounts with a nonzero integer part so the array is sized
            // exactly. The second pass must use the same test, or the array would overflow or keep
            // null entries.
            for (int counter = 0; counter < lineMap.GetLength(0); counter++)
            {
                DataRow aRow;
                string sectionName = lineMap[counter, 2];
                if (sectionName == JDD.B(532))
                {
                    aRow = businessRow;
                }
                else if (sectionName == JDD.B(535))
                {
                    aRow = incomeRow;
                }
                else if (sectionName == JDD.B(7323))
                {
                    aRow = ccaRow;
                }
                else
                {
                    aRow = summaryRow;
                }

                double dbl = YR(aRow[lineMap[counter, 1]]);

                if ((int)dbl != 0)
                {
                    count++;
                }
            }

            ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[] financialInfos = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[count];
            int arrayIndex = 0;
            int index = 0;
            while (index < lineMap.GetLength(0))
            {
                DataRow aRow;
                string sectionName = lineMap[index, 2];
                if (sectionName == JDD.B(532))
                {
                    aRow = businessRow;
                }
                else if (sectionName == JDD.B(535))
                {
                    aRow = incomeRow;
                }
                else if (sectionName == JDD.B(7323))
                {
                    aRow = ccaRow;
                }
                else
                {
                    aRow = summaryRow;
                }

                double dbl = YR(aRow[lineMap[index, 1]]);
                if ((int)dbl != 0)
                {
                    // Rounding to two places and then truncating keeps only the integer part:
                    // 1234.567 becomes 1234.57 and then 1234, and negative amounts keep their
                    // sign.
                    dbl = System.Math.Round(dbl, 2);
                    financialInfos[arrayIndex++] = FT(lineMap[index, 0], (int)dbl);
                }
                index++;
            }
            KMD.B(activityData, financialInfos);

            SFD.B(financialData, activityData);
            QFD.B(financialData, ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FarmingActivityData);
        }

        /// <summary>
        /// Builds one flat string from the current row values; unlike DO and EO, it does not rerun
        /// QN first.
        /// </summary>
        public override string FO()
        {
            string LA = JDD.B(11859);

            LA += JDD.B(9071);

            if (businessRow.Q.Equals(JDD.B(807816)))
            {
                LA += JDD.B(535);
            }
            else
            {
                LA += JDD.B(532);
            }

            // PS is given widths 6, 30, 30, 6, 9, 4, 8 and 15 with the fill characters shown,
            // while Q.B and the two dates are appended as they are.
            LA += PS(YQ(businessRow, JDD.B(68326)), 6, '0');
            LA += Q.B.ToString();
            LA += PS(RS(YQ(businessRow, JDD.B(20382))), 30);
            LA += PS(SS(YQ(businessRow, JDD.B(68186))), 30);
            LA += PS(YQ(businessRow, JDD.B(68225)), 6, ' ');
            LA += YQ(businessRow, JDD.B(68166));
            LA += YQ(businessRow, JDD.B(44064));

            LA += PS(YQ(businessRow, JDD.B(68375)), 9, '0');

            // nA keeps the JDD.B(9102) default unless the same percentage conditions as DO hold.
            // No four-character check is made here, so AB = 150 would pass 15000 to PS.
            string nA = JDD.B(9102);
            if (!businessRow.JE())
            {
                if (AR(businessRow.AB))
                {// percentage
                    if (!k(businessRow.AB, 100))
                    {
                        int percent = (int)Math.Round(businessRow.AB * 100);
                        nA = System.Convert.ToString(percent);
                    }
                }
            }
            LA += PS(nA, 4, '0');

            LA += PS(YQ(businessRow, JDD.B(68249)), 8, '0');

            if (XR(businessRow, JDD.B(62223)))
            {
                LA += JDD.B(532);
            }
            else
            {
                LA += JDD.B(535);
            }

            string A_nr = YQ(businessRow, JDD.B(61562)) + YQ(businessRow, JDD.B(61569)) + YQ(businessRow, JDD.B(61576));
            LA += PS(A_nr, 15);

            // Three identical blocks are appended, each made of two 30-wide PS values of
            // JDD.B(420) followed by JDD.B(7289) and JDD.B(9076).
            for (int i = 0; i < 3; i++)
            {
                LA += PS(JDD.B(420), 30);
                LA += PS(JDD.B(420), 30);
                LA += JDD.B(7289);
                LA += JDD.B(9076);
            }

            // financials
            bool first = true;
            double GA;

            for (int counter = 0; counter < lineMap.GetLength(0); counter++)
            {
                DataRow aRow;
                string sectionName = lineMap[counter, 2];
                if (sectionName == JDD.B(532))
                {
                    aRow = businessRow;
                }
                else if (sectionName == JDD.B(535))
                {
                    aRow = incomeRow;
                }
                else if (sectionName == JDD.B(7323))
                {
                    aRow = ccaRow;
                }
                else
                {
                    aRow = summaryRow;
                }

                GA = YR(aRow[lineMap[counter, 1]]);
                // An amount is included when AR holds and its rounded integer part is nonzero.
                // Entries after the first are separated by JDD.B(417), and negatives carry
                // JDD.B(9056) before the absolute value, so -250.75 becomes that marker followed
                // by 250.
                if (AR(GA))
                {
                    GA = System.Math.Round(GA, 2);
                    if ((int)GA != 0)
                    {
                        if (!first)
                        {
                            LA += JDD.B(417);
                        }
                        else
                        {
                            first = false;
                        }

                        string GB = System.Convert.ToString((int)System.Math.Abs(GA));

                        LA += lineMap[counter, 0] + ((GA < 0) ? JDD.B(9056) : "") + GB;
                    }
                }
            }

            LA += JDD.B(9138);
            return LA;
        }
    }
}
