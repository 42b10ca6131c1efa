/*
 * Computes and exports one numbered copy of a statement, held in four DataRows from T2124P1 to
 * T2124P4, plus an FCCA1972 row for indices 18 to 23. The constructor finds the rows by matching N
 * to the index E. REE, FEE, TEE and AEE split the index into four ranges of six, which pick the
 * line map, the title and which income and expense formulas run. GG recomputes slot rates,
 * balances and totals, then income, expenses and net income, writing every result back into the
 * rows. EX validates those rows. OX, HG and AYI export the figures GG last wrote. The static DEE
 * copies a copy and EEE blanks one.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using ZenleRex.TaxEngine.MRQXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{

    public partial class UCS : KYN
    {
        /// <summary>
        /// Number of class slots GG walks, set to 10 by the static constructor; each slot n is read
        /// and written through columns whose names end in n, such as OIS.N(20796) + n.
        /// </summary>
        private static int CcaClassCount;
        /// <summary>
        /// JV, UV, QV and VV equal the first index of each six-wide range that REE, FEE, TEE and
        /// AEE test; the constructor subtracts the same values as literals so each title counts
        /// from 1 within its range.
        /// </summary>
        public const int JV = 0;
        public const int UV = 6;
        public const int QV = 12;
        public const int VV = 18;
        /// <summary>
        /// The constructor finds statementRow, netIncomeRow, ccaRow and expenseChartRow once; GG
        /// then reads and overwrites them in place and the export methods read them, so the
        /// computed figures are stored in these DataRows rather than in this object.
        /// </summary>
        private HUE statementRow;
        private WUE netIncomeRow;
        private OUE ccaRow;
        private PUE expenseChartRow;
        /// <summary>
        /// Null unless the index falls in the AEE range and FCCA1972 holds a row whose N equals it;
        /// GG tests for null before reading it.
        /// </summary>
        private BOE fishingCcaRow;
        /// <summary>
        /// Built by the constructor from a per-range prefix, the 1-based position within the range
        /// and a suffix; GG and EX pass it into their messages, and EX also tests its prefix.
        /// </summary>
        private string formTitle;
        /// <summary>
        /// The 52 class values GG accepts in a slot, in ascending order. A slot value is matched
        /// with ==, so 14.1 and 14.11 are separate entries. A value missing from the list gets no
        /// totals and keeps the zero rate GG writes first.
        /// </summary>
        private static double[] CcaClasses;
        /// <summary>
        /// Chosen by the constructor. Each row holds a line code, a column name and a part
        /// selector; OX, HG and AYI use the selector to pick statementRow, netIncomeRow, ccaRow or,
        /// for any other value, expenseChartRow before reading the named column.
        /// </summary>
        private string[,] lineMap;
        /// <summary>
        /// CG holds the constructor's index and drives REE, FEE, TEE and AEE; IG, EG, NG and SG
        /// hold the same four row references as the private fields, for use by derived classes.
        /// </summary>
        protected int CG;
        protected HUE IG;
        protected WUE EG;
        protected OUE NG;
        protected PUE SG;
        /// <summary>
        /// The business map serves both the REE and FEE ranges, the professional map the TEE range
        /// and the fishing map the AEE range.
        /// </summary>
        private static string[,] BusinessLines;
        private static string[,] ProfessionalLines;
        private static string[,] FishingLines;

        /// <summary>
        /// Looks up the four rows for copy E, then uses the range of E to pick the line map, the
        /// title and the KE/DE pair written into statementRow. Each of the four tables needs at
        /// least one row: a search over an empty table leaves its field null, and the branches
        /// below write to statementRow.
        /// </summary>
        public UCS(DCS C, int E)
            : base(C)
        {
            // Each search leaves the field holding the row whose N equals E. With no match, the
            // field holds the last row enumerated, except the fishing CCA field, which stays null.
            IEnumerator enumerator = O.AS.T2124P1.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    this.statementRow = row as HUE;
                    if (this.statementRow.N == E)
                        break;
                }
            }
            finally
            {
                // Performs the same cleanup foreach would: the enumerator is disposed when it
                // implements IDisposable, even if the cast or the N comparison throws. The three
                // searches below repeat this pattern.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = O.AS.T2124P2.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    this.netIncomeRow = row as WUE;
                    if (this.netIncomeRow.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = O.AS.T2124P3.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    this.ccaRow = row as OUE;
                    if (this.ccaRow.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = O.AS.T2124P4.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    this.expenseChartRow = row as PUE;
                    if (this.expenseChartRow.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            // The protected fields get the same references as the private ones, so derived code
            // and this class see and change the same rows.
            this.IG = this.statementRow;
            this.EG = this.netIncomeRow;
            this.NG = this.ccaRow;
            this.SG = this.expenseChartRow;
            // Cleared before the range branches; only the AEE branch can set it, so the other
            // ranges leave it null.
            this.fishingCcaRow = null;
            // CG has to be assigned before the REE, FEE, TEE and AEE tests below, because each of
            // those properties reads CG rather than E.
            this.CG = E;
            if (this.REE)
            {
                this.lineMap = UCS.BusinessLines;
                // E + 1 numbers the title from 1 within the first range: E = 3 gives 4.
                this.formTitle = OIS.N(408821) + (E + 1).ToString() + OIS.N(2204);
                // The two business ranges write OIS.N(513) into KE and OIS.N(13609) into DE. The
                // TEE range writes them the other way round, and the AEE range writes OIS.N(13609)
                // into both. GG writes the same pairs again when it finds a row flagged for the
                // other kind.
                this.statementRow.KE = OIS.N(513);
                this.statementRow.DE = OIS.N(13609);
            }
            else
            {
                // An index outside 0 to 23 enters none of the branches, leaving lineMap and
                // formTitle null and KE and DE as they were.
                if (this.FEE)
                {
                    this.lineMap = UCS.BusinessLines;
                    // Subtracting the range start restarts the count: E = 8 gives 8 - 6 + 1 = 3.
                    // The TEE and AEE branches do the same with 12 and 18.
                    this.formTitle = OIS.N(408844) + (E - 6 + 1).ToString() + OIS.N(2204);
                    this.statementRow.KE = OIS.N(513);
                    this.statementRow.DE = OIS.N(13609);
                }
                else if (this.TEE)
                {
                    this.lineMap = UCS.ProfessionalLines;
                    this.formTitle = OIS.N(408881) + (E - 12 + 1).ToString() + OIS.N(2204);
                    this.statementRow.DE = OIS.N(513);
                    this.statementRow.KE = OIS.N(13609);
                }
                else if (this.AEE)
                {
                    this.lineMap = UCS.FishingLines;
                    this.formTitle = OIS.N(408904) + (E - 18 + 1).ToString() + OIS.N(2204);
                    this.statementRow.DE = OIS.N(13609);
                    this.statementRow.KE = OIS.N(13609);
                    // Holding each row in a local and assigning only on a match keeps a
                    // non-matching last row out of fishingCcaRow.
                    enumerator = O.AS.FCCA1972.Rows.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            DataRow row = (DataRow)enumerator.Current;
                            BOE candidate = row as BOE;
                            if (candidate.N == E)
                            {
                                this.fishingCcaRow = candidate;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                            disposable.Dispose();
                    }
                }
            }
        }

        protected HUE ZEE
        {
            get
            {
                return this.statementRow;
            }
        }

        /// <summary>
        /// REE covers every CG below 6, negatives included; together with FEE, TEE and AEE it
        /// splits 0 to 23 into 0–5, 6–11, 12–17 and 18–23. For CG = 14 only TEE is true; for CG =
        /// 24 or more none is, and ActivityType returns 0.
        /// </summary>
        protected bool REE
        {
            get
            {
                return this.CG < 6;
            }
        }

        protected bool FEE
        {
            get
            {
                if (this.CG >= 6)
                    return this.CG < 12;
                return false;
            }
        }

        protected bool TEE
        {
            get
            {
                if (this.CG >= 12)
                    return this.CG < 18;
                return false;
            }
        }

        protected bool AEE
        {
            get
            {
                if (this.CG >= 18)
                    return this.CG < 24;
                return false;
            }
        }

        /// <summary>
        /// Runs once before the type is first used. It fixes the slot count and builds the class
        /// list and the three line maps, whose strings all come from OIS.N.
        /// </summary>
        static UCS()
        {
            UCS.CcaClassCount = 10;
            // GG scans this list front to back for each slot and stops only on a duplicate, so the
            // order affects only scan length, not which entry matches.
            UCS.CcaClasses = new double[]
      {
         1.0,
         2.0,
         3.0,
         4.0,
         5.0,
         6.0,
         7.0,
         8.0,
         9.0,
         10.0,
         10.1,
         11.0,
         12.0,
         13.0,
         14.0,
         14.1,
         14.11,
         16.0,
         17.0,
         18.0,
         20.0,
         21.0,
         22.0,
         23.0,
         25.0,
         26.0,
         27.0,
         28.0,
         29.0,
         30.0,
         31.0,
         32.0,
         33.0,
         34.0,
         35.0,
         37.0,
         38.0,
         39.0,
         40.0,
         41.0,
         42.0,
         43.0,
         43.1,
         43.2,
         44.0,
         45.0,
         46.0,
         50.0,
         52.0,
         53.0,
         54.0,
         55.0
      };
            // 48 rows: the first 35 name statementRow columns (selector OIS.N(489)), the next 7
            // netIncomeRow columns (OIS.N(492)) and the last 6 ccaRow columns (OIS.N(495)). OX, HG
            // and AYI emit lines in this row order.
            string[,] businessLines = new string[48, 3] { { OIS.N(408917), OIS.N(408926), OIS.N(489) }, { OIS.N(408937), OIS.N(408946), OIS.N(489) }, { OIS.N(408957), OIS.N(408966), OIS.N(489) }, { OIS.N(400811), OIS.N(408981), OIS.N(489) }, { OIS.N(408994), OIS.N(409003), OIS.N(489) }, { OIS.N(409014), OIS.N(409023), OIS.N(489) }, { OIS.N(409034), OIS.N(409043), OIS.N(489) }, { OIS.N(409054), OIS.N(409063), OIS.N(489) }, { OIS.N(409074), OIS.N(409083), OIS.N(489) }, { OIS.N(409094), OIS.N(409103), OIS.N(489) }, { OIS.N(409114), OIS.N(409123), OIS.N(489) }, { OIS.N(12996), OIS.N(409134), OIS.N(489) }, { OIS.N(409145), OIS.N(409154), OIS.N(489) }, { OIS.N(409165), OIS.N(409174), OIS.N(489) }, { OIS.N(409185), OIS.N(409194), OIS.N(489) }, { OIS.N(409205), OIS.N(409214), OIS.N(489) }, { OIS.N(409225), OIS.N(409234), OIS.N(489) }, { OIS.N(409245), OIS.N(409254), OIS.N(489) }, { OIS.N(409265), OIS.N(409274), OIS.N(489) }, { OIS.N(409285), OIS.N(409294), OIS.N(489) }, { OIS.N(409305), OIS.N(409314), OIS.N(489) }, { OIS.N(318), OIS.N(409325), OIS.N(489) }, { OIS.N(409336), OIS.N(392772), OIS.N(489) }, { OIS.N(409345), OIS.N(392783), OIS.N(489) }, { OIS.N(409354), OIS.N(409363), OIS.N(489) }, { OIS.N(409374), OIS.N(409383), OIS.N(489) }, { OIS.N(409394), OIS.N(409403), OIS.N(489) }, { OIS.N(409414), OIS.N(409423), OIS.N(489) }, { OIS.N(409434), OIS.N(409443), OIS.N(489) }, { OIS.N(339), OIS.N(392794), OIS.N(489) }, { OIS.N(409454), OIS.N(409463), OIS.N(489) }, { OIS.N(409474), OIS.N(409483), OIS.N(489) }, { OIS.N(406914), OIS.N(406923), OIS.N(489) }, { OIS.N(409494), OIS.N(13873), OIS.N(489) }, { OIS.N(13005), OIS.N(409503), OIS.N(489) }, { OIS.N(407305), OIS.N(407314), OIS.N(492) }, { OIS.N(408529), OIS.N(392931), OIS.N(492) }, { OIS.N(408538), OIS.N(392887), OIS.N(492) }, { OIS.N(13032), OIS.N(407325), OIS.N(492) }, { OIS.N(407418), OIS.N(407427), OIS.N(492) }, { OIS.N(407438), OIS.N(407447), OIS.N(492) }, { OIS.N(407458), OIS.N(407467), OIS.N(492) }, { OIS.N(408547), OIS.N(408556), OIS.N(495) }, { OIS.N(408567), OIS.N(408576), OIS.N(495) }, { OIS.N(408587), OIS.N(408596), OIS.N(495) }, { OIS.N(408607), OIS.N(408616), OIS.N(495) }, { OIS.N(407338), OIS.N(407347), OIS.N(495) }, { OIS.N(407358), OIS.N(407367), OIS.N(495) } };
            UCS.BusinessLines = businessLines;
            // 40 rows: the business map without eight of its statementRow rows, followed by the
            // same 13-row netIncomeRow and ccaRow tail.
            string[,] professionalLines = new string[40, 3] { { OIS.N(408917), OIS.N(408926), OIS.N(489) }, { OIS.N(408937), OIS.N(408946), OIS.N(489) }, { OIS.N(408957), OIS.N(408966), OIS.N(489) }, { OIS.N(400811), OIS.N(408981), OIS.N(489) }, { OIS.N(409145), OIS.N(409154), OIS.N(489) }, { OIS.N(409165), OIS.N(409174), OIS.N(489) }, { OIS.N(409185), OIS.N(409194), OIS.N(489) }, { OIS.N(409205), OIS.N(409214), OIS.N(489) }, { OIS.N(409225), OIS.N(409234), OIS.N(489) }, { OIS.N(409245), OIS.N(409254), OIS.N(489) }, { OIS.N(409265), OIS.N(409274), OIS.N(489) }, { OIS.N(409285), OIS.N(409294), OIS.N(489) }, { OIS.N(409305), OIS.N(409314), OIS.N(489) }, { OIS.N(318), OIS.N(409325), OIS.N(489) }, { OIS.N(409336), OIS.N(392772), OIS.N(489) }, { OIS.N(409345), OIS.N(392783), OIS.N(489) }, { OIS.N(409354), OIS.N(409363), OIS.N(489) }, { OIS.N(409374), OIS.N(409383), OIS.N(489) }, { OIS.N(409394), OIS.N(409403), OIS.N(489) }, { OIS.N(409414), OIS.N(409423), OIS.N(489) }, { OIS.N(409434), OIS.N(409443), OIS.N(489) }, { OIS.N(339), OIS.N(392794), OIS.N(489) }, { OIS.N(409454), OIS.N(409463), OIS.N(489) }, { OIS.N(409474), OIS.N(409483), OIS.N(489) }, { OIS.N(406914), OIS.N(406923), OIS.N(489) }, { OIS.N(409494), OIS.N(13873), OIS.N(489) }, { OIS.N(13005), OIS.N(409503), OIS.N(489) }, { OIS.N(407305), OIS.N(407314), OIS.N(492) }, { OIS.N(408529), OIS.N(392931), OIS.N(492) }, { OIS.N(408538), OIS.N(392887), OIS.N(492) }, { OIS.N(13032), OIS.N(407325), OIS.N(492) }, { OIS.N(407418), OIS.N(407427), OIS.N(492) }, { OIS.N(407438), OIS.N(407447), OIS.N(492) }, { OIS.N(407458), OIS.N(407467), OIS.N(492) }, { OIS.N(408547), OIS.N(408556), OIS.N(495) }, { OIS.N(408567), OIS.N(408576), OIS.N(495) }, { OIS.N(408587), OIS.N(408596), OIS.N(495) }, { OIS.N(408607), OIS.N(408616), OIS.N(495) }, { OIS.N(407338), OIS.N(407347), OIS.N(495) }, { OIS.N(407358), OIS.N(407367), OIS.N(495) } };
            UCS.ProfessionalLines = professionalLines;
            // 32 rows: 20 statementRow lines of its own, then 6 netIncomeRow rows and the same 6
            // ccaRow rows. The netIncomeRow line that begins the other maps' tail is not in this
            // map.
            string[,] fishingLines = new string[32, 3] { { OIS.N(405774), OIS.N(409516), OIS.N(489) }, { OIS.N(400811), OIS.N(408981), OIS.N(489) }, { OIS.N(409525), OIS.N(409534), OIS.N(489) }, { OIS.N(409545), OIS.N(409554), OIS.N(489) }, { OIS.N(409225), OIS.N(409234), OIS.N(489) }, { OIS.N(409565), OIS.N(409574), OIS.N(489) }, { OIS.N(409245), OIS.N(409254), OIS.N(489) }, { OIS.N(409265), OIS.N(409274), OIS.N(489) }, { OIS.N(318), OIS.N(409325), OIS.N(489) }, { OIS.N(409185), OIS.N(409194), OIS.N(489) }, { OIS.N(409336), OIS.N(392772), OIS.N(489) }, { OIS.N(409345), OIS.N(392783), OIS.N(489) }, { OIS.N(409585), OIS.N(409594), OIS.N(489) }, { OIS.N(409374), OIS.N(409383), OIS.N(489) }, { OIS.N(409434), OIS.N(409443), OIS.N(489) }, { OIS.N(409605), OIS.N(409614), OIS.N(489) }, { OIS.N(409474), OIS.N(409483), OIS.N(489) }, { OIS.N(406914), OIS.N(406923), OIS.N(489) }, { OIS.N(409494), OIS.N(13873), OIS.N(489) }, { OIS.N(13005), OIS.N(409503), OIS.N(489) }, { OIS.N(408529), OIS.N(392931), OIS.N(492) }, { OIS.N(408538), OIS.N(392887), OIS.N(492) }, { OIS.N(13032), OIS.N(407325), OIS.N(492) }, { OIS.N(407418), OIS.N(407427), OIS.N(492) }, { OIS.N(407438), OIS.N(407447), OIS.N(492) }, { OIS.N(407458), OIS.N(407467), OIS.N(492) }, { OIS.N(408547), OIS.N(408556), OIS.N(495) }, { OIS.N(408567), OIS.N(408576), OIS.N(495) }, { OIS.N(408587), OIS.N(408596), OIS.N(495) }, { OIS.N(408607), OIS.N(408616), OIS.N(495) }, { OIS.N(407338), OIS.N(407347), OIS.N(495) }, { OIS.N(407358), OIS.N(407367), OIS.N(495) } };
            UCS.FishingLines = fishingLines;
        }

        /// <summary>
        /// Reads the slot's class back from ccaRow and returns CEE's answer, which is false only
        /// when the class truncates to 52: 52.0 turns off the halving in GG, while 53.0 leaves it
        /// on.
        /// </summary>
        private bool HalfYearRuleApplies(int slot, double amount)
        {
            double ccaClass = this.ToDouble(this.ccaRow[OIS.N(20796) + slot]);
            return this.CEE(ccaClass, amount);
        }

        /// <summary>
        /// Virtual write-only hook that ComputeBusinessIncome sets when OSI reports the ZSI amount;
        /// the setter here does nothing, so any effect depends on an override.
        /// </summary>
        protected virtual bool REI
        {
            set
            {
            }
        }

        /// <summary>
        /// Casting C to int truncates toward zero, so every value from 52.0 up to, but not
        /// including, 53.0 returns false.
        /// </summary>
        protected bool CEE(double C, double E)
        {
            return (int)C != 52;
        }

        /// <summary>
        /// Returns the percentage rate GG stores for a slot; GG later multiplies it by the slot's
        /// base and divides by 100. A class matching no case returns 0.0, which makes that slot's
        /// maximum zero.
        /// </summary>
        protected double QIE(double C)
        {
            // The fractional classes are tested first because the switch below truncates: without
            // these checks 14.1 would land on case 14 and get 100 instead of 5, and 14.11 would
            // get 100 instead of 7.
            if (this.JSI(C, 10.1) || this.JSI(C, 43.1))
                return 30.0;
            if (this.JSI(C, 43.2))
                return 50.0;
            if (this.JSI(C, 8.1))
                return 33.333;
            if (this.JSI(C, 14.1))
                return 5.0;
            if (this.JSI(C, 14.11))
                return 7.0;
            // Example: class 8.0 passes none of the checks above, truncates to 8 and returns 20.0;
            // a base of 10,000 then gives GG a maximum of 10,000 × 20 / 100 = 2,000.
            switch ((int)C)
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
                case 54:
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
                case 55:
                    return 40.0;
                case 31:
                    return 5.0;
                case 32:
                    return 10.0;
                case 33:
                case 37:
                    return 15.0;
                case 35:
                    return 7.0;
                case 42:
                    return 12.0;
                case 45:
                    return 45.0;
                case 50:
                    return 55.0;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// EX calls this with statementRow.B. SIE decides for the AEE range and NIE for all other
        /// indices.
        /// </summary>
        private bool IsNaicsCodeValid(string code)
        {
            if (this.AEE)
                return this.SIE(code);
            return this.NIE(code);
        }

        /// <summary>
        /// Builds two totals for one slot from the ten per-line class columns, IK through UD. A
        /// line's amount is added whenever its class column equals ccaClass exactly. GG must fill
        /// the amounts ND through TZ before calling this. Example: IK = 8 with ND = 1,000 and PD =
        /// 8 with DZ = 500 give 1,500 for class 8.
        /// </summary>
        private void TotalAdditions(double ccaClass, int slot)
        {
            double total = 0.0;
            if (this.ccaRow.IK == ccaClass)
                total += this.ccaRow.ND;
            if (this.ccaRow.EK == ccaClass)
                total += this.ccaRow.SD;
            if (this.ccaRow.NK == ccaClass)
                total += this.ccaRow.MD;
            if (this.ccaRow.MK == ccaClass)
                total += this.ccaRow.KD;
            if (this.ccaRow.KK == ccaClass)
                total += this.ccaRow.DD;
            if (this.ccaRow.DK == ccaClass)
                total += this.ccaRow.ZD;
            if (this.ccaRow.PD == ccaClass)
                total += this.ccaRow.DZ;
            if (this.ccaRow.BD == ccaClass)
                total += this.ccaRow.RZ;
            if (this.ccaRow.JD == ccaClass)
                total += this.ccaRow.FZ;
            if (this.ccaRow.UD == ccaClass)
                total += this.ccaRow.TZ;
            // The first total goes to this slot's OIS.N(20806) column, which GG reads back as
            // additions.
            this.ccaRow[OIS.N(20806) + slot] = total;
            // The second pass adds a line only when its class matches, its X or CI test method
            // returns false and YMI accepts its paired column. The result goes to the column GG
            // reads as eligibleAdditions.
            total = 0.0;
            if (this.ccaRow.IK == ccaClass && !this.ccaRow.MX() && this.YMI(this.ccaRow.RD))
                total += this.ccaRow.ND;
            if (this.ccaRow.EK == ccaClass && !this.ccaRow.DX() && this.YMI(this.ccaRow.FD))
                total += this.ccaRow.SD;
            if (this.ccaRow.NK == ccaClass && !this.ccaRow.RX() && this.YMI(this.ccaRow.TD))
                total += this.ccaRow.MD;
            if (this.ccaRow.MK == ccaClass && !this.ccaRow.TX() && this.YMI(this.ccaRow.AD))
                total += this.ccaRow.KD;
            if (this.ccaRow.KK == ccaClass && !this.ccaRow.HX() && this.YMI(this.ccaRow.HD))
                total += this.ccaRow.DD;
            if (this.ccaRow.DK == ccaClass && !this.ccaRow.OX() && this.YMI(this.ccaRow.WD))
                total += this.ccaRow.ZD;
            if (this.ccaRow.PD == ccaClass && !this.ccaRow.DCI() && this.YMI(this.ccaRow.AZ))
                total += this.ccaRow.DZ;
            if (this.ccaRow.BD == ccaClass && !this.ccaRow.RCI() && this.YMI(this.ccaRow.HZ))
                total += this.ccaRow.RZ;
            if (this.ccaRow.JD == ccaClass && !this.ccaRow.TCI() && this.YMI(this.ccaRow.WZ))
                total += this.ccaRow.FZ;
            if (this.ccaRow.UD == ccaClass && !this.ccaRow.HCI() && this.YMI(this.ccaRow.OZ))
                total += this.ccaRow.TZ;
            this.ccaRow[OIS.N(20811) + slot + OIS.N(392991)] = total;
        }

        /// <summary>
        /// Sums the six line amounts NR through CF whose class column equals ccaClass and stores
        /// the sum in the slot's OIS.N(20811) column, which GG reads as dispositions.
        /// TotalAdditions writes to the same prefix plus OIS.N(392991), so the two columns differ.
        /// </summary>
        private void TotalDispositions(double ccaClass, int slot)
        {
            double total = 0.0;
            if (this.ccaRow.BZ == ccaClass)
                total += this.ccaRow.NR;
            if (this.ccaRow.LZ == ccaClass)
                total += this.ccaRow.MR;
            if (this.ccaRow.JZ == ccaClass)
                total += this.ccaRow.KR;
            if (this.ccaRow.ZR == ccaClass)
                total += this.ccaRow.XR;
            if (this.ccaRow.FR == ccaClass)
                total += this.ccaRow.YR;
            if (this.ccaRow.AR == ccaClass)
                total += this.ccaRow.CF;
            this.ccaRow[OIS.N(20811) + slot] = total;
        }

        /// <summary>
        /// Recomputes expenseChartRow's two capped pairs, two scaled groups and two eight-line
        /// sums, then copies the grand total BI into statementRow.VN. GG calls it after the income
        /// step and before the expense step, which adds VN into RS.
        /// </summary>
        private void ComputeExpenseCharts()
        {
            double businessRatio = 0.0;
            // Each cap compares against ten times a limit column: VI = 200 gives UI = 2,000, so JI
            // = 2,500 is cut to GI = 2,000 and D copies that value. JI = 1,500 would pass through
            // unchanged.
            this.expenseChartRow.UI = 10.0 * this.expenseChartRow.VI;
            this.expenseChartRow.GI = this.expenseChartRow.JI;
            if (this.expenseChartRow.GI > this.expenseChartRow.UI)
                this.expenseChartRow.GI = this.expenseChartRow.UI;
            this.expenseChartRow.D = this.expenseChartRow.GI;
            this.expenseChartRow.YI = 10.0 * this.expenseChartRow.IE;
            this.expenseChartRow.EE = this.expenseChartRow.XI;
            if (this.expenseChartRow.EE > this.expenseChartRow.YI)
                this.expenseChartRow.EE = this.expenseChartRow.YI;
            this.expenseChartRow.MI = this.expenseChartRow.EE;
            // DE is ZE scaled by 0.85, so 1,000 gives 850. The PMI result RE is then capped by TE
            // into AE; UE, VE and YE below follow the same pattern.
            this.expenseChartRow.DE = this.expenseChartRow.ZE * 0.85;
            this.expenseChartRow.RE = this.PMI(this.expenseChartRow.FE, this.expenseChartRow.SE);
            this.expenseChartRow.AE = this.expenseChartRow.RE;
            if (this.expenseChartRow.AE > this.expenseChartRow.TE)
                this.expenseChartRow.AE = this.expenseChartRow.TE;
            this.expenseChartRow.A = this.expenseChartRow.AE;
            this.expenseChartRow.UE = this.expenseChartRow.QE * 0.85;
            this.expenseChartRow.VE = this.PMI(this.expenseChartRow.GE, this.expenseChartRow.WE);
            this.expenseChartRow.YE = this.expenseChartRow.VE;
            if (this.expenseChartRow.YE > this.expenseChartRow.XE)
                this.expenseChartRow.YE = this.expenseChartRow.XE;
            this.expenseChartRow.RI = this.expenseChartRow.YE;
            double vehicleTotal = 0.0;
            for (int line = 3; line <= 10; ++line)
                vehicleTotal += this.ToDouble(this.expenseChartRow[OIS.N(393968) + line + OIS.N(489)]);
            this.expenseChartRow.L = vehicleTotal;
            // The ratio stays 0 unless OSI reports M, so a rejected M makes U zero. Example: S =
            // 15,000 and M = 20,000 give 0.75, and L = 4,000 then gives U = 3,000. An S above M is
            // held at 1.0.
            if (this.OSI(this.expenseChartRow.M))
            {
                businessRatio = (double)this.expenseChartRow.S / (double)this.expenseChartRow.M;
                if (businessRatio > 1.0)
                    businessRatio = 1.0;
            }
            this.expenseChartRow.U = this.expenseChartRow.L * businessRatio;
            this.expenseChartRow.CI = this.expenseChartRow.U + this.expenseChartRow.Q + this.expenseChartRow.V;
            // The same eight-line sum with OIS.N(492) as the suffix, scaled by II / EI when OSI
            // reports EI. Example: AI = 2,000, II = 3 and EI = 4 give HI = 1,500.
            double secondTotal = 0.0;
            for (int line = 3; line <= 10; ++line)
                secondTotal += this.ToDouble(this.expenseChartRow[OIS.N(393968) + line + OIS.N(492)]);
            this.expenseChartRow.AI = secondTotal;
            double secondRatio = 0.0;
            if (this.OSI(this.expenseChartRow.EI))
                secondRatio = this.expenseChartRow.II / (double)this.expenseChartRow.EI;
            this.expenseChartRow.HI = this.expenseChartRow.AI * secondRatio;
            this.expenseChartRow.PI = this.expenseChartRow.HI + this.expenseChartRow.WI + this.expenseChartRow.OI;
            // BI adds both group totals. Its copy in statementRow.VN is one of the terms each of
            // the three expense methods sums into RS.
            this.expenseChartRow.BI = this.expenseChartRow.CI + this.expenseChartRow.PI;
            this.statementRow.VN = this.expenseChartRow.BI;
        }

        protected double HEE
        {
            get
            {
                // Exposes MI + KI of netIncomeRow; ComputeHomeExpenses includes the same two
                // columns at the start of HI.
                return this.netIncomeRow.MI + this.netIncomeRow.KI;
            }
        }

        protected double WEE
        {
            get
            {
                // Returns OI / WI when OSI reports both, else 1.0, so a WI that OSI rejects is
                // never used as a divisor. Example: OI = 600 and WI = 2,400 give 0.25.
                if (this.OSI(this.netIncomeRow.OI) && this.OSI(this.netIncomeRow.WI))
                    return this.netIncomeRow.OI / this.netIncomeRow.WI;
                return 1.0;
            }
        }

        /// <summary>
        /// Fills netIncomeRow's HI through T from its own columns and from R, so GG has to set R
        /// before calling it; GG then subtracts the resulting T from R to get A.
        /// </summary>
        private void ComputeHomeExpenses()
        {
            this.netIncomeRow.HI = this.netIncomeRow.MI + this.netIncomeRow.KI + this.netIncomeRow.DI + this.netIncomeRow.ZI + this.netIncomeRow.RI + this.netIncomeRow.FI + this.netIncomeRow.TI;
            this.netIncomeRow.OI = this.PMI(this.netIncomeRow.HI, this.netIncomeRow.WI);
            this.netIncomeRow.JI = this.netIncomeRow.OI + this.netIncomeRow.PI + this.netIncomeRow.BI;
            // UI is R floored at zero, and VI is the smaller of JI and UI. JI = 3,000 with R =
            // 2,000 gives VI = T = 2,000, while R = -500 gives UI = VI = T = 0.
            if (this.netIncomeRow.R < 0.0)
                this.netIncomeRow.UI = 0.0;
            else
                this.netIncomeRow.UI = this.netIncomeRow.R;
            this.netIncomeRow.QI = this.PMI(this.netIncomeRow.JI, this.netIncomeRow.UI);
            if (this.netIncomeRow.JI < this.netIncomeRow.UI)
                this.netIncomeRow.VI = this.netIncomeRow.JI;
            else
                this.netIncomeRow.VI = this.netIncomeRow.UI;
            this.netIncomeRow.T = this.netIncomeRow.VI;
        }

        /// <summary>
        /// Any conversion failure becomes 0: a DBNull cell throws InvalidCastException and
        /// non-numeric text throws FormatException, and both are caught here; a null reference
        /// already converts to 0.
        /// </summary>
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
        /// Used for the REE and FEE ranges. It first zeroes the columns ComputeProfessionalIncome
        /// fills, so values the professional formulas left in this row are cleared.
        /// </summary>
        private void ComputeBusinessIncome()
        {
            this.statementRow.QS = 0.0;
            this.statementRow.GI = this.statementRow.GS = this.statementRow.XS = 0.0;
            this.statementRow.XI = 0.0;
            this.statementRow.YI = 0.0;
            this.statementRow.IE = 0.0;
            this.statementRow.EE = 0.0;
            this.statementRow.NE = 0.0;
            this.statementRow.RE = this.statementRow.SE = 0.0;
            if (this.FEE)
            {
                // Only the first copy of each business range pulls an amount through FMI, index 6
                // here and index 0 below; every other copy keeps the QS of zero set above.
                if (this.CG == 6)
                    this.statementRow.QS = this.FMI(OIS.N(4452), OIS.N(4467));
            }
            else if (this.REE && this.CG == 0)
            {
                // For index 0 the ZSI amount is added to QS, and when OSI reports that amount REI
                // is set.
                double trustIncome = this.ZSI(OIS.N(3394));
                this.statementRow.QS = this.FMI(OIS.N(4452), OIS.N(16131)) + trustIncome;
                if (this.OSI(trustIncome))
                    this.REI = true;
            }
            // Each line feeds the next: WI from QS and VS, BI and QI through PMI, ZE and FE from
            // their sum, then HE, ME, JE, EN and DN, and finally ZN = JE - DN, which
            // ComputeBusinessExpenses reads. Example: QS = 0 and VS = 5,000 give WI = 5,000.
            this.statementRow.WI = this.statementRow.QS + this.statementRow.VS;
            this.statementRow.BI = this.PMI(this.statementRow.WI, this.statementRow.VI);
            this.statementRow.QI = this.PMI(this.statementRow.JI, this.statementRow.UI);
            this.statementRow.ZE = this.statementRow.FE = this.statementRow.BI + this.statementRow.QI;
            this.statementRow.HE = this.statementRow.WE + this.statementRow.AE;
            this.statementRow.ME = this.statementRow.TE + this.statementRow.HE;
            this.statementRow.JE = this.statementRow.ME + this.statementRow.FE;
            this.statementRow.EN = this.statementRow.GE + this.statementRow.XE + this.statementRow.YE + this.statementRow.CN + this.statementRow.IN;
            this.statementRow.DN = this.PMI(this.statementRow.EN, this.statementRow.KN);
            this.statementRow.ZN = this.statementRow.JE - this.statementRow.DN;
        }

        /// <summary>
        /// Used for the TEE range. It zeroes the columns the business formulas fill, takes GS
        /// through FMI only for index 12, and builds FE from GI less IE, plus NE, plus CE.
        /// </summary>
        private void ComputeProfessionalIncome()
        {
            this.statementRow.ZE = this.statementRow.WI = this.statementRow.QS = this.statementRow.VS = 0.0;
            this.statementRow.JI = 0.0;
            this.statementRow.UI = 0.0;
            if (this.CG == 12)
                this.statementRow.GS = this.FMI(OIS.N(4452), OIS.N(16144));
            this.statementRow.GI = this.statementRow.GS + this.statementRow.XS;
            this.statementRow.EE = this.statementRow.GI - this.statementRow.IE;
            this.statementRow.CE = this.statementRow.XI - this.statementRow.YI;
            this.statementRow.RE = this.statementRow.FE = this.statementRow.EE + this.statementRow.NE + this.statementRow.CE;
            // A negative sum is raised to zero in both FE and RE. EE = 1,000, NE = 0 and CE =
            // -3,000 give -2,000, so FE = RE = 0 and JE equals ME.
            if (this.statementRow.FE < 0.0)
            {
                this.statementRow.FE = this.statementRow.RE = 0.0;
            }
            this.statementRow.HE = this.statementRow.WE + this.statementRow.AE;
            this.statementRow.ME = this.statementRow.TE + this.statementRow.HE;
            this.statementRow.JE = this.statementRow.ME + this.statementRow.FE;
        }

        /// <summary>
        /// Used for the AEE range. Only index 18 sets CM and QS through FMI and PMI; any other
        /// fishing copy gets QS = 0. JE is the sum of eight statementRow columns, including JS = QS
        /// + VS.
        /// </summary>
        private void ComputeFishingIncome()
        {
            if (this.CG == 18)
            {
                this.statementRow.CM = this.FMI(OIS.N(1223), OIS.N(13680));
                this.statementRow.QS = this.PMI(this.FMI(OIS.N(1223), OIS.N(15351)), this.statementRow.CM);
            }
            else
                this.statementRow.QS = 0.0;
            this.statementRow.JS = this.statementRow.QS + this.statementRow.VS;
            this.statementRow.JE = this.statementRow.WS + this.statementRow.OS + this.statementRow.PS + this.statementRow.BS + this.statementRow.LS + this.statementRow.JS + this.statementRow.CM + this.statementRow.IM;
        }

        /// <summary>
        /// Sums twenty statementRow columns into RS, adds FS (set by GG from ccaRow.WM and the
        /// fishing amount) to get TS, and subtracts TS from ZN to get AS. HS copies AS except when
        /// AS truncates to 0, as 0.4 or -0.9 do, in which case HS becomes 1.0.
        /// </summary>
        private void ComputeBusinessExpenses()
        {
            this.statementRow.RS = this.statementRow.RN + this.statementRow.FN + this.statementRow.TN + this.statementRow.AN + this.statementRow.HN + this.statementRow.WN + this.statementRow.PN + this.statementRow.JN + this.statementRow.UN + this.statementRow.QN + this.statementRow.VN + this.statementRow.GN + this.statementRow.XN + this.statementRow.YN + this.statementRow.CS + this.statementRow.IS + this.statementRow.ES + this.statementRow.SS + this.statementRow.MS + this.statementRow.KS;
            this.statementRow.TS = this.statementRow.RS + this.statementRow.FS;
            this.statementRow.AS = this.statementRow.ZN - this.statementRow.TS;
            if ((int)this.statementRow.AS == 0)
                this.statementRow.HS = 1.0;
            else
                this.statementRow.HS = this.statementRow.AS;
            // QE and VE copy JE and ZN once AS is known.
            this.statementRow.QE = this.statementRow.JE;
            this.statementRow.VE = this.statementRow.ZN;
        }

        /// <summary>
        /// Follows the same RS, TS and HS steps as the business version, but AS is JE - TS because
        /// the professional income step does not compute ZN; VE copies JE.
        /// </summary>
        private void ComputeProfessionalExpenses()
        {
            this.statementRow.QE = 0.0;
            this.statementRow.RS = this.statementRow.RN + this.statementRow.FN + this.statementRow.TN + this.statementRow.AN + this.statementRow.HN + this.statementRow.WN + this.statementRow.PN + this.statementRow.JN + this.statementRow.UN + this.statementRow.QN + this.statementRow.VN + this.statementRow.GN + this.statementRow.XN + this.statementRow.YN + this.statementRow.CS + this.statementRow.IS + this.statementRow.ES + this.statementRow.SS + this.statementRow.MS + this.statementRow.KS;
            this.statementRow.TS = this.statementRow.RS + this.statementRow.FS;
            this.statementRow.AS = this.statementRow.JE - this.statementRow.TS;
            if ((int)this.statementRow.AS == 0)
                this.statementRow.HS = 1.0;
            else
                this.statementRow.HS = this.statementRow.AS;
            this.statementRow.QE = 0.0;
            this.statementRow.VE = this.statementRow.JE;
        }

        /// <summary>
        /// AM has to be summed before WM = AM - HM, because WM is one of the fifteen terms of RS.
        /// AS is JE - TS, and HS follows the same rule as in the other two versions.
        /// </summary>
        private void ComputeFishingExpenses()
        {
            this.statementRow.AM = this.statementRow.RM + this.statementRow.FM + this.statementRow.TM;
            this.statementRow.WM = this.statementRow.AM - this.statementRow.HM;
            this.statementRow.RS = this.statementRow.SM + this.statementRow.KM + this.statementRow.HN + this.statementRow.DM + this.statementRow.WN + this.statementRow.PN + this.statementRow.QN + this.statementRow.TN + this.statementRow.VN + this.statementRow.GN + this.statementRow.ZM + this.statementRow.YN + this.statementRow.ES + this.statementRow.WM + this.statementRow.KS;
            this.statementRow.TS = this.statementRow.RS + this.statementRow.FS;
            this.statementRow.AS = this.statementRow.JE - this.statementRow.TS;
            if ((int)this.statementRow.AS == 0)
                this.statementRow.HS = 1.0;
            else
                this.statementRow.HS = this.statementRow.AS;
        }

        /// <summary>
        /// Recomputes every derived figure of this copy in a fixed order and writes it back into
        /// the rows. The order is: date checks, kind checks, ccaRow line sums, per-slot totals,
        /// rates and balances, the claim total into statementRow.FS, then income, expense chart,
        /// expenses, netIncomeRow figures, additional income and the per-range hook. Returns
        /// OIS.N(6264) after a full run, or an empty string when a date fails its check.
        /// </summary>
        public override string GG()
        {
            // A date column must be empty or exactly eight characters, the layout
            // ComputeAdditionalIncome splits into four, two and two digits. Anything else reports
            // DateNotValid, clears M (or K for the end date below) and returns before any figure
            // is touched.
            string startDate = this.HSI((DataRow)this.statementRow, OIS.N(408627));
            if (startDate.Length != 8 && startDate.Length != 0)
            {
                this.O.VK(this.CMN.N, this.IMN.DateNotValid);
                this.statementRow.M = "";
                return "";
            }
            string endDate = this.HSI((DataRow)this.statementRow, OIS.N(408638));
            if (endDate.Length != 8 && endDate.Length != 0)
            {
                this.O.VK(this.CMN.N, this.IMN.DateNotValid);
                this.statementRow.K = "";
                return "";
            }
            // For the business ranges a YMI flag on OIS.N(408649) reports UseT2125Professional;
            // for the TEE range a flag on OIS.N(408660) reports UseT2125Business. Either way, KE
            // and DE are set back to the pair the constructor wrote for this range.
            if (this.REE || this.FEE)
            {
                if (this.YMI((DataRow)this.statementRow, OIS.N(408649)))
                {
                    this.O.VK(this.CMN.N, this.IMN.UseT2125Professional);
                    this.statementRow.KE = OIS.N(513);
                    this.statementRow.DE = OIS.N(13609);
                }
            }
            else if (this.TEE && this.YMI((DataRow)this.statementRow, OIS.N(408660)))
            {
                this.O.VK(this.CMN.N, this.IMN.UseT2125Business);
                this.statementRow.DE = OIS.N(513);
                this.statementRow.KE = OIS.N(13609);
            }
            // An MI above 100 is reported with formTitle and reset to 0. A zero MI later makes
            // netIncomeRow.M take S unscaled, so the rejected value falls back to the full amount.
            if (this.statementRow.MI > 100.0)
            {
                this.O.YK(this.CMN.N, this.IMN.InvaliPerValue, this.formTitle);
                this.statementRow.MI = 0.0;
            }
            // E is refreshed from CI.E when JM() reports or S is empty; S itself is rebuilt on
            // every run from two CI columns joined by OIS.N(224).
            if (this.statementRow.JM() || this.statementRow.S.Length == 0)
            {
                this.statementRow.E = 0;
                this.statementRow.E = this.CI.E;
            }
            this.statementRow.S = this.HSI((DataRow)this.CI, OIS.N(401730)) + OIS.N(224) + this.HSI((DataRow)this.CI, OIS.N(401749));
            // Each line amount is the PMI of its pair of input columns, and OD, PZ, DR and IF sum
            // the groups. These have to be ready before the slot loop, because TotalAdditions and
            // TotalDispositions read ND through TZ and NR through CF.
            this.ccaRow.ND = this.PMI(this.ccaRow.WK, this.ccaRow.VK);
            this.ccaRow.SD = this.PMI(this.ccaRow.PK, this.ccaRow.GK);
            this.ccaRow.MD = this.PMI(this.ccaRow.BK, this.ccaRow.XK);
            this.ccaRow.KD = this.PMI(this.ccaRow.JK, this.ccaRow.YK);
            this.ccaRow.DD = this.PMI(this.ccaRow.UK, this.ccaRow.CD);
            this.ccaRow.ZD = this.PMI(this.ccaRow.QK, this.ccaRow.ED);
            this.ccaRow.OD = this.ccaRow.ND + this.ccaRow.SD + this.ccaRow.MD + this.ccaRow.KD + this.ccaRow.DD + this.ccaRow.ZD;
            this.ccaRow.DZ = this.PMI(this.ccaRow.YD, this.ccaRow.NZ);
            this.ccaRow.RZ = this.PMI(this.ccaRow.CZ, this.ccaRow.SZ);
            this.ccaRow.FZ = this.PMI(this.ccaRow.IZ, this.ccaRow.MZ);
            this.ccaRow.TZ = this.PMI(this.ccaRow.EZ, this.ccaRow.KZ);
            this.ccaRow.PZ = this.ccaRow.DZ + this.ccaRow.RZ + this.ccaRow.FZ + this.ccaRow.TZ;
            this.ccaRow.NR = this.PMI(this.ccaRow.GZ, this.ccaRow.CR);
            this.ccaRow.MR = this.PMI(this.ccaRow.XZ, this.ccaRow.IR);
            this.ccaRow.KR = this.PMI(this.ccaRow.YZ, this.ccaRow.ER);
            this.ccaRow.DR = this.ccaRow.NR + this.ccaRow.MR + this.ccaRow.KR;
            this.ccaRow.XR = this.PMI(this.ccaRow.BR, this.ccaRow.QR);
            this.ccaRow.YR = this.PMI(this.ccaRow.JR, this.ccaRow.VR);
            this.ccaRow.CF = this.PMI(this.ccaRow.UR, this.ccaRow.GR);
            this.ccaRow.IF = this.ccaRow.XR + this.ccaRow.YR + this.ccaRow.CF;
            // One flag per CcaClasses entry, all cleared on each run, so the first slot naming a
            // class claims it for this run.
            bool[] classUsed = new bool[UCS.CcaClasses.Length];
            for (int index = 0; index < UCS.CcaClasses.Length; ++index)
                classUsed[index] = false;
            for (int slot = 1; slot <= UCS.CcaClassCount; ++slot)
            {
                double ccaClass = this.ToDouble(this.ccaRow[OIS.N(20796) + slot]);
                // The slot's rate column is reset to 0 first, so an empty slot, a class not in
                // CcaClasses or a duplicate ends the run with rate 0.
                this.ccaRow[OIS.N(392973) + slot] = 0.0;
                if (this.OSI(ccaClass))
                {
                    for (int index = 0; index < UCS.CcaClasses.Length; ++index)
                    {
                        if (!classUsed[index] && ccaClass == UCS.CcaClasses[index])
                        {
                            // The first slot to name a class claims it, gets its addition and
                            // disposition totals, and takes its rate from QIE.
                            classUsed[index] = true;
                            this.TotalAdditions(ccaClass, slot);
                            this.TotalDispositions(ccaClass, slot);
                            this.ccaRow[OIS.N(392973) + slot] = this.QIE(ccaClass);
                        }
                        else if (classUsed[index] && ccaClass == UCS.CcaClasses[index])
                        {
                            // A later slot naming an already claimed class reports CCA_CLASS_DUP,
                            // has its class zeroed and stops scanning. If slots 1 and 3 both hold
                            // 8.0, slot 1 is totalled and slot 3 ends at class 0 with rate 0.
                            this.O.YK(this.CMN.N, this.IMN.CCA_CLASS_DUP, Convert.ToString(ccaClass));
                            this.ccaRow[OIS.N(20796) + slot] = 0.0;
                            break;
                        }
                    }
                }
            }
            for (int slot = 1; slot <= UCS.CcaClassCount; ++slot)
            {
                double openingBalance = this.ToDouble(this.ccaRow[OIS.N(20801) + slot]);
                double additions = this.ToDouble(this.ccaRow[OIS.N(20806) + slot]);
                double eligibleAdditions = this.ToDouble(this.ccaRow[OIS.N(20811) + slot + OIS.N(392991)]);
                double dispositions = this.ToDouble(this.ccaRow[OIS.N(20811) + slot]);
                // subtotal is opening plus additions less dispositions; netEligible is
                // dispositions less additions plus eligible additions, floored at zero. Example:
                // opening 10,000, additions 4,000, dispositions 1,000 and eligible 0 give subtotal
                // 13,000 and netEligible -3,000, raised to 0.
                double subtotal = openingBalance + additions - dispositions;
                double netEligible = dispositions - additions + eligibleAdditions;
                if (netEligible < 0.0)
                    netEligible = 0.0;
                this.ccaRow[OIS.N(392996) + slot] = subtotal;
                this.ccaRow[OIS.N(393011) + slot + OIS.N(392991)] = netEligible;
                // The factor defaults to 0.5. Classes 43.1 and 54 use 2.3333333333333335, 55 uses
                // 1.5, and 43.2 and 53 use 1.0. BMI combines the factor with the PMI of
                // eligibleAdditions and netEligible, and the result is stored in the slot's
                // OIS.N(392973) + OIS.N(392991) column.
                double acceleratedFactor = 0.5;
                double ccaClass = this.ToDouble(this.ccaRow[OIS.N(20796) + slot]);
                if (this.JSI(ccaClass, 43.1) || this.JSI(ccaClass, 54.0))
                    acceleratedFactor = 2.3333333333333335;
                if (this.JSI(ccaClass, 55.0))
                    acceleratedFactor = 1.5;
                else if (this.JSI(ccaClass, 43.2) || this.JSI(ccaClass, 53.0))
                    acceleratedFactor = 1.0;
                double acceleratedAmount = this.BMI(this.PMI(eligibleAdditions, netEligible), acceleratedFactor);
                this.ccaRow[OIS.N(392973) + slot + OIS.N(392991)] = acceleratedAmount;
                // netAdditions is the PMI of additions against dispositions plus eligible
                // additions. When HalfYearRuleApplies is true, half of it becomes the adjustment,
                // so 3,000 gives 1,500; class 52 stores 0.
                double netAdditions = this.PMI(additions, dispositions + eligibleAdditions);
                double halfYearAdjustment = 0.0;
                if (this.HalfYearRuleApplies(slot, netAdditions))
                    halfYearAdjustment = netAdditions / 2.0;
                this.ccaRow[OIS.N(393006) + slot] = halfYearAdjustment;
                // The slot base is the PMI of subtotal plus the accelerated amount against the
                // adjustment; GG reads it back from its column to compute the maximum below.
                this.ccaRow[OIS.N(393011) + slot] = this.PMI(subtotal + acceleratedAmount, halfYearAdjustment);
                // maximumCca is the base times the slot rate over 100: a base of 11,500 at rate 20
                // gives 2,300.
                double maximumCca = this.ToDouble(this.ccaRow[OIS.N(393011) + slot]) * this.ToDouble(this.ccaRow[OIS.N(392973) + slot]) / 100.0;
                // Unless YMI flags OIS.N(21002) on ccaRow, the slot's claim column is set to the
                // maximum whenever JSI finds the two different. O.CM is set to true only around
                // that write and then restored, so its earlier value survives.
                if (!this.YMI((DataRow)this.ccaRow, OIS.N(21002)))
                {
                    bool savedFlag = this.O.CM;
                    this.O.CM = true;
                    if (!this.JSI(this.ccaRow[OIS.N(393016) + slot], maximumCca))
                        this.ccaRow[OIS.N(393016) + slot] = maximumCca;
                    this.O.CM = savedFlag;
                }
                // Runs whether or not the flag is set, so a claim entered by hand is still held to
                // the maximum: 3,000 against a maximum of 2,300 becomes 2,300, while 1,000 is
                // kept.
                if (maximumCca < this.ToDouble(this.ccaRow[OIS.N(393016) + slot]))
                    this.ccaRow[OIS.N(393016) + slot] = maximumCca;
                // The slot's OIS.N(23103) column is the subtotal less the final claim, both read
                // back from their columns: 13,000 less 2,300 leaves 10,700.
                this.ccaRow[OIS.N(23103) + slot] = this.ToDouble(this.ccaRow[OIS.N(392996) + slot]) - this.ToDouble(this.ccaRow[OIS.N(393016) + slot]);
            }
            // Sums the ten claim columns after every cap has run.
            double totalCca = 0.0;
            for (int slot = 1; slot <= UCS.CcaClassCount; ++slot)
                totalCca += this.ToDouble(this.ccaRow[OIS.N(393016) + slot]);
            // When OIS.N(408671) is not flagged and JSI finds WM different from totalCca, WM is
            // set to totalCca with O.CM raised and restored. In every other case, WM takes
            // totalCca only when GSI accepts it against ZM.
            if (!this.YMI((DataRow)this.ccaRow, OIS.N(408671)) && !this.JSI(this.ccaRow.WM, totalCca))
            {
                bool savedFlag = this.O.CM;
                this.O.CM = true;
                if (!this.JSI(this.ccaRow.WM, totalCca))
                    this.ccaRow.WM = totalCca;
                this.O.CM = savedFlag;
            }
            else if (this.GSI(totalCca, this.ccaRow.ZM))
                this.ccaRow.WM = totalCca;
            // Applies only to the AEE range with a fishing row: P = T × W / 100, B = A × O / 100,
            // and their sum L is added into FS. Example: T = 50,000 at W = 12 gives P = 6,000;
            // with A = 0, L is 6,000.
            double fishingCca = 0.0;
            if (this.fishingCcaRow != null && this.AEE)
            {
                double firstRate = this.fishingCcaRow.W / 100.0;
                double secondRate = this.fishingCcaRow.O / 100.0;
                this.fishingCcaRow.P = this.fishingCcaRow.T * firstRate;
                this.fishingCcaRow.B = this.fishingCcaRow.A * secondRate;
                this.fishingCcaRow.L = this.fishingCcaRow.P + this.fishingCcaRow.B;
                this.fishingCcaRow.U = this.PMI(this.fishingCcaRow.T, this.fishingCcaRow.P);
                this.fishingCcaRow.Q = this.PMI(this.fishingCcaRow.A, this.fishingCcaRow.B);
                fishingCca = this.fishingCcaRow.L;
            }
            // FS has to be set before the expense methods below, because each of them computes TS
            // = RS + FS.
            this.statementRow.FS = this.ccaRow.WM + fishingCca;
            // The income and expense steps are picked by the same range test. An index outside all
            // four ranges runs neither, while the chart step between them runs in every case.
            if (this.REE || this.FEE)
                this.ComputeBusinessIncome();
            else if (this.TEE)
                this.ComputeProfessionalIncome();
            else if (this.AEE)
                this.ComputeFishingIncome();
            this.ComputeExpenseCharts();
            if (this.REE || this.FEE)
                this.ComputeBusinessExpenses();
            else if (this.TEE)
                this.ComputeProfessionalExpenses();
            else if (this.AEE)
                this.ComputeFishingExpenses();
            // netIncomeRow.M takes AS scaled by MI as a percentage, or unscaled when MI is 0: AS =
            // 40,000 with MI = 50 gives 20,000.
            this.netIncomeRow.S = this.statementRow.AS;
            if (this.statementRow.MI == 0.0)
                this.netIncomeRow.M = this.netIncomeRow.S;
            else
                this.netIncomeRow.M = this.netIncomeRow.S * this.statementRow.MI / 100.0;
            this.netIncomeRow.K = this.netIncomeRow.M + this.netIncomeRow.D;
            this.netIncomeRow.NI = this.netIncomeRow.Q + this.netIncomeRow.V + this.netIncomeRow.CI + this.netIncomeRow.II + this.netIncomeRow.EI;
            this.netIncomeRow.Z = this.netIncomeRow.NI;
            // R is K less the five-column sum Z. It has to be set before ComputeHomeExpenses,
            // which reads it; A is then R less the T that call produces.
            this.netIncomeRow.R = this.netIncomeRow.K - this.netIncomeRow.Z;
            this.ComputeHomeExpenses();
            this.netIncomeRow.A = this.netIncomeRow.R - this.netIncomeRow.T;
            // When PSI accepts A and LSI accepts JE, UE becomes 1.0 instead of JE. W follows the
            // mirror test after ComputeAdditionalIncome, and the block below sets UE or W to 1.0
            // when LSI accepts JE or A and BSI rejects either.
            if (this.PSI(this.netIncomeRow.A) && this.LSI(this.statementRow.JE))
                this.statementRow.UE = 1.0;
            else
                this.statementRow.UE = this.statementRow.JE;
            // Runs after A is final, because it uses A as netIncome for the period adjustment on
            // expenseChartRow.
            this.ComputeAdditionalIncome(this.netIncomeRow.A);
            if (this.LSI(this.netIncomeRow.A) && this.PSI(this.statementRow.JE))
                this.netIncomeRow.W = 1.0;
            else
                this.netIncomeRow.W = this.netIncomeRow.A;
            if (!this.BSI(this.statementRow.JE) || !this.BSI(this.netIncomeRow.A))
            {
                if (this.LSI(this.statementRow.JE))
                    this.statementRow.UE = 1.0;
                if (this.LSI(this.netIncomeRow.A))
                    this.netIncomeRow.W = 1.0;
            }
            // The per-range hook runs last, after all shared totals are in the rows.
            if (this.REE)
                this.HIE();
            else if (this.FEE)
                this.WIE();
            else if (this.TEE)
                this.OIE();
            else if (this.AEE)
                this.PIE();
            // Five splits of statementRow.AS by percentage columns, taken before any MI scaling:
            // AS = 40,000 with NE = 25 gives EE = 10,000.
            this.netIncomeRow.EE = this.statementRow.AS * this.netIncomeRow.NE / 100.0;
            this.netIncomeRow.RE = this.statementRow.AS * this.netIncomeRow.FE / 100.0;
            this.netIncomeRow.JE = this.statementRow.AS * this.netIncomeRow.UE / 100.0;
            this.netIncomeRow.CN = this.statementRow.AS * this.netIncomeRow.IN / 100.0;
            this.netIncomeRow.RN = this.statementRow.AS * this.netIncomeRow.FN / 100.0;
            return OIS.N(6264);
        }

        /// <summary>
        /// Fills expenseChartRow's period adjustment from the two statementRow dates and netIncome
        /// (GG passes netIncomeRow.A). It has two independent parts, gated by the YMI flags
        /// OIS.N(403797) and OIS.N(408686); PN combines them, or is netIncome itself when neither
        /// part runs.
        /// </summary>
        private void ComputeAdditionalIncome(double netIncome)
        {
            string startDate = this.HSI((DataRow)this.statementRow, OIS.N(408627));
            string endDate = this.HSI((DataRow)this.statementRow, OIS.N(408638));
            this.expenseChartRow.RN = 0.0;
            this.expenseChartRow.ZN = netIncome;
            // CN is recomputed only when ND(), MD() and DD() all return false; otherwise the
            // stored CN stays.
            if (!this.statementRow.ND() && !this.statementRow.MD() && !this.statementRow.DD())
                this.expenseChartRow.CN = this.statementRow.CI + this.statementRow.II + this.statementRow.EI;
            bool adjusted = false;
            // JN and UN start at -1 and keep that value when a date is missing, the flag is off or
            // parsing fails.
            this.expenseChartRow.JN = this.expenseChartRow.UN = -1;
            // Both dates must be exactly eight characters before the yyyyMMdd substrings below are
            // taken.
            if (startDate.Length == 8 && endDate.Length == 8 && this.YMI((DataRow)this.expenseChartRow, OIS.N(403797)))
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
                    DateTime yearEnd = new DateTime(DCS.E, 12, 31);
                    // Example with DCS.E = 2023, start 20220701 and end 20230630: JN = 548 + 1 =
                    // 549 and UN = 364 + 1 = 365. Because the period ends before December 31, RN
                    // is BMI of netIncome and 184 / 365 ≈ 0.504, floored at zero.
                    this.expenseChartRow.JN = (int)(yearEnd - periodStart).TotalDays + 1;
                    this.expenseChartRow.UN = (int)(periodEnd - periodStart).TotalDays + 1;
                    // When the period reaches December 31 of DCS.E, no scaling is done and TN is
                    // zeroed; RN keeps the 0 set at the top.
                    if (periodEnd < yearEnd)
                    {
                        int periodDays = (int)(periodEnd - periodStart).TotalDays + 1;
                        int remainingDays = (int)(yearEnd - periodEnd).TotalDays;
                        double ratio = (double)remainingDays / (double)periodDays;
                        this.expenseChartRow.RN = this.BMI(netIncome, ratio);
                        if (this.expenseChartRow.RN < 0.0)
                            this.expenseChartRow.RN = 0.0;
                    }
                    else
                        this.expenseChartRow.TN = 0.0;
                }
                catch (Exception)
                {
                }
                // Also reached after a parsing failure, whose exception the empty catch swallows.
                // In that case JN and UN stay -1, RN stays 0 and TN keeps its stored value, but FN
                // and AN are still rebuilt.
                this.expenseChartRow.ZN = netIncome;
                this.expenseChartRow.FN = this.expenseChartRow.RN + this.expenseChartRow.ZN;
                this.expenseChartRow.AN = this.expenseChartRow.FN - this.expenseChartRow.TN;
                adjusted = true;
            }
            else
            {
                // With either date missing or the flag off, TN, ZN, FN and AN are all zeroed, so
                // the first part adds nothing to PN.
                this.expenseChartRow.TN = 0.0;
                this.expenseChartRow.ZN = 0.0;
                this.expenseChartRow.FN = 0.0;
                this.expenseChartRow.AN = 0.0;
            }
            // The second part needs the same two eight-character dates plus its own flag. MN = IN
            // + EN and DN = MN - KN, so 1,000 + 500 - 300 gives 1,200.
            if (startDate.Length == 8 && endDate.Length == 8 && this.YMI((DataRow)this.expenseChartRow, OIS.N(408686)))
            {
                this.expenseChartRow.MN = this.expenseChartRow.IN + this.expenseChartRow.EN;
                this.expenseChartRow.DN = this.expenseChartRow.MN - this.expenseChartRow.KN;
                adjusted = true;
            }
            else
            {
                this.expenseChartRow.MN = 0.0;
                this.expenseChartRow.DN = 0.0;
            }
            // PN adds both parts. If neither ran, adjusted is false and PN is set to netIncome, so
            // a copy with neither flag passes A through unchanged.
            this.expenseChartRow.PN = this.expenseChartRow.DN + this.expenseChartRow.AN;
            if (!adjusted)
                this.expenseChartRow.PN = netIncome;
        }

        private bool HasIdentification()
        {
            // True only when B is six characters and M and K are eight each.
            if (this.statementRow.B.Length == 6 && this.statementRow.M.Length == 8)
                return this.statementRow.K.Length == 8;
            return false;
        }

        private int ActivityType
        {
            get
            {
                // Returns 2 for REE/FEE, 3 for TEE and 4 for AEE once LSI rejects JE or A. Returns
                // 0 when LSI accepts both, or when the index is outside every range. HG writes
                // this value first, and CX and EX test it against zero.
                if (this.REE || this.FEE)
                {
                    if (!this.LSI(this.statementRow.JE) || !this.LSI(this.netIncomeRow.A))
                        return 2;
                }
                else if (this.TEE)
                {
                    if (!this.LSI(this.statementRow.JE) || !this.LSI(this.netIncomeRow.A))
                        return 3;
                }
                else if (this.AEE && (!this.LSI(this.statementRow.JE) || !this.LSI(this.netIncomeRow.A)))
                    return 4;
                return 0;
            }
        }

        public override bool CX
        {
            get
            {
                // True when ActivityType is nonzero, the same test EX uses to decide whether to
                // validate at all.
                return this.ActivityType != 0;
            }
        }

        /// <summary>
        /// Returns this copy's validation messages, empty when ActivityType is 0. A form with an
        /// income amount but no identifying fields ends early with only the not-filled messages;
        /// otherwise each check below adds its own message and all are returned together.
        /// </summary>
        protected override StringCollection EX
        {
            get
            {
                StringCollection messages = new StringCollection();
                if (this.ActivityType == 0)
                    return messages;
                // Taken when OSI reports QS or GS and each of M, K, B, Z and A is either flagged
                // by its test method or blank: M and K not eight characters, the rest empty.
                if ((this.OSI(this.statementRow.QS) || this.OSI(this.statementRow.GS))
                    && (this.statementRow.QM() || this.statementRow.M.Length != 8)
                    && (this.statementRow.GM() || this.statementRow.K.Length != 8)
                    && (this.statementRow.BK() || this.statementRow.B.Length == 0)
                    && (this.statementRow.IK() || this.statementRow.Z.Length == 0)
                    && (this.statementRow.ZK() || this.statementRow.A.Length == 0))
                {
                    string formName = OIS.N(25101);
                    string slipName = OIS.N(12831);
                    // formName and slipName keep their defaults for index 0 and the other copies,
                    // and change only for index 6 (both) and index 12 (slip only).
                    if (this.CG == 6)
                    {
                        formName = OIS.N(29831);
                        slipName = OIS.N(12864);
                    }
                    else if (this.CG == 12)
                        slipName = OIS.N(12842);
                    // Index 0 with an amount OSI reports in UserT3's OIS.N(3394) column gets the
                    // BusFormNotFilled_T3 text instead of the general one.
                    if (this.CG == 0 && this.OSI(this.FMI((DataTable)O.AS.UserT3, OIS.N(3394))))
                        messages.Add(this.NMN.R(this.IMN.BusFormNotFilled_T3, this.formTitle));
                    else
                        messages.Add(this.NMN.A(this.IMN.BusFormNotFilled, this.formTitle, formName, slipName));
                    // Index 6 also gets BusFormNotFilledT4AP when MSI() is at least 60 and BSI
                    // accepts the UserT4AP amount.
                    if (this.CG == 6 && this.MSI() >= 60 && this.BSI(this.FMI((DataTable)O.AS.UserT4AP, OIS.N(4467))) && this.CG == 6)
                        messages.Add(this.NMN.R(this.IMN.BusFormNotFilledT4AP, this.formTitle));
                    return messages;
                }
                // The three business-number columns joined must be empty or exactly 15 characters;
                // BuildBusinessActivity and HG build the same join.
                string businessNumber = this.HSI((DataRow)this.statementRow, OIS.N(408697)) + this.HSI((DataRow)this.statementRow, OIS.N(408704)) + this.HSI((DataRow)this.statementRow, OIS.N(408711));
                if (businessNumber.Length != 0 && businessNumber.Length != 15)
                    messages.Add(this.NMN.R(this.IMN.InvalidBN, this.formTitle));
                // KKI adds the date messages, given both dates, the OIS.N(403832) flag and the
                // title.
                this.KKI(messages, this.HSI((DataRow)this.statementRow, OIS.N(408627)), this.HSI((DataRow)this.statementRow, OIS.N(408638)), this.YMI((DataRow)this.statementRow, OIS.N(403832)), this.formTitle);
                // Checked only while no message exists. The end date's first four characters must
                // match DCS.E unless expenseChartRow has OIS.N(403797) flagged, the same flag that
                // enables the first part of ComputeAdditionalIncome.
                if (messages.Count == 0 && Convert.ToInt32(this.HSI((DataRow)this.statementRow, OIS.N(408638)).Substring(0, 4)) != DCS.E && !this.YMI((DataRow)this.expenseChartRow, OIS.N(403797)))
                    messages.Add(this.NMN.R(this.IMN.EndFisNotDec31NoT1139, this.formTitle));
                // A blank OIS.N(403906) column, or a B rejected by IsNaicsCodeValid, adds
                // NAICS_Not_Valid. The form name passed depends on NMN.S and on whether this is
                // the AEE range.
                if (this.HSI((DataRow)this.statementRow, OIS.N(403906)).Length == 0 || !this.IsNaicsCodeValid(this.statementRow.B))
                {
                    string formName;
                    if (this.NMN.S)
                        formName = this.AEE ? OIS.N(400238) : OIS.N(400576);
                    else
                        formName = this.AEE ? OIS.N(400161) : OIS.N(400463);
                    messages.Add(this.NMN.T(this.IMN.NAICS_Not_Valid, this.formTitle, formName));
                }
                // The name and address checks apply only when formTitle does not start with
                // OIS.N(408718). The address needs a nonempty street and a six-character code,
                // which PV.EMI and then NMI test; only the first failure is reported.
                if (!this.formTitle.StartsWith(OIS.N(408718)))
                {
                    if (this.JKI(this.HSI((DataRow)this.statementRow, OIS.N(408729))).Length == 0)
                        messages.Add(this.NMN.R(this.IMN.SFDBusinessNameMissing, this.formTitle));
                    if (this.HSI((DataRow)this.statementRow, OIS.N(400795)).Length == 0 || this.HSI((DataRow)this.statementRow, OIS.N(400806)).Length != 6)
                        messages.Add(this.NMN.R(this.IMN.SFDAddressMissing, this.formTitle));
                    else if (!PV.EMI(this.HSI((DataRow)this.statementRow, OIS.N(400806))))
                        messages.Add(this.NMN.R(this.IMN.SFDInvalidPostalCode, this.formTitle));
                    else if (!this.NMI(this.HSI((DataRow)this.statementRow, OIS.N(400806))))
                        messages.Add(this.NMN.R(this.IMN.SFDInvalidPCForProv, this.formTitle));
                }
                // After trimming, a partnership number must be nine characters that int.TryParse
                // accepts: 123456789 passes and 12345678X fails.
                string partnershipNumber = this.HSI((DataRow)this.statementRow, OIS.N(408740)).Trim();
                if (partnershipNumber.Length != 0)
                {
                    int result = 0;
                    if (partnershipNumber.Length != 9 || !int.TryParse(partnershipNumber, out result))
                        messages.Add(this.NMN.R(this.IMN.PartNumberError, this.formTitle));
                }
                // After trimming, a tax shelter number must be eight characters that PV.ISI
                // accepts.
                string taxShelterNumber = this.HSI((DataRow)this.statementRow, OIS.N(408747)).Trim();
                if (taxShelterNumber.Length != 0 && (taxShelterNumber.Length != 8 || !PV.ISI(taxShelterNumber)))
                    messages.Add(this.NMN.R(this.IMN.TaxShelterNumberError, this.formTitle));
                // The total starts from MI, so MI and the five partner shares together may not
                // exceed 100: 60 + 30 + 20 = 110 reports TotPercError.
                double totalPercent = this.statementRow.MI;
                for (int partner = 1; partner <= 5; ++partner)
                {
                    string number = Convert.ToString(partner);
                    string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                    string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                    // A partner with a given name but no family name reports PartNameError; null
                    // and empty columns count the same.
                    if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0 && (this.netIncomeRow.IsNull(familyNameColumn) || this.netIncomeRow[familyNameColumn].ToString().Length == 0))
                        messages.Add(this.NMN.R(this.IMN.PartNameError, this.formTitle));
                    double percent = this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]);
                    totalPercent += percent;
                    int wholePercent = (int)percent;
                    // The share is truncated before testing, and && binds tighter than ||. A share
                    // of 100 or more always fails, while 0.5 truncates to 0 and fails only when
                    // the partner has a given name.
                    if (wholePercent >= 100 || wholePercent == 0 && !this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0)
                        messages.Add(this.NMN.R(this.IMN.PartPercError, this.formTitle));
                }
                if (totalPercent > 100.0)
                    messages.Add(this.NMN.R(this.IMN.TotPercError, this.formTitle));
                // For the business ranges only, a KN above EN reports ClosInvNoOpenInv.
                if ((this.REE || this.FEE) && this.statementRow.KN > this.statementRow.EN)
                    messages.Add(this.NMN.R(this.IMN.ClosInvNoOpenInv, this.formTitle));
                // An S above M, when OSI reports M, reports T2125ChartA; in this case
                // ComputeExpenseCharts holds the ratio at 1.0.
                if (this.OSI(this.expenseChartRow.M) && this.expenseChartRow.S > this.expenseChartRow.M)
                    messages.Add(this.NMN.R(this.IMN.T2125ChartA, this.formTitle));
                return messages;
            }
        }

        public override int WX(StreamWriter C, bool E, int N, int S)
        {
            // The bool argument is not passed on; the call goes to the three-argument WX.
            return this.WX(C, N, S);
        }

        private BusinessActivityDataType BuildBusinessActivity()
        {
            // Builds the business element for OX from statementRow and netIncomeRow. Each optional
            // value is set only when it passes its own length or parse check, so a failing field
            // is left out rather than reported.
            BusinessActivityDataType activity = new BusinessActivityDataType();
            string businessNumber = this.HSI((DataRow)this.statementRow, OIS.N(408697)) + this.HSI((DataRow)this.statementRow, OIS.N(408704)) + this.HSI((DataRow)this.statementRow, OIS.N(408711));
            // Only a 15-character join is sent, whereas BuildProfessionalActivity accepts any
            // nonempty join up to 15.
            if (businessNumber.Length != 0 && businessNumber.Length == 15)
                activity.BusinessNumber = businessNumber;
            activity.NAICSCode = this.statementRow.B;
            // An accounting method code is set only for the FEE range, when HD() is false and KI
            // equals one of two OIS.N values; any other KI leaves it unset.
            if (this.FEE && !this.statementRow.HD())
            {
                if (this.statementRow.KI.Equals(OIS.N(408763)))
                    activity.AccountingMethodCode = AccountingMethodCode.Item1;
                else if (this.statementRow.KI.Equals(OIS.N(407651)))
                    activity.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            string partnershipNumber = this.HSI((DataRow)this.statementRow, OIS.N(408740));
            if (partnershipNumber.Length == 9)
                activity.PartnershipNumber = partnershipNumber;
            string taxShelterNumber = this.HSI((DataRow)this.statementRow, OIS.N(408747));
            if (taxShelterNumber.Length == 8)
                activity.TaxShelterNumber = taxShelterNumber;
            activity.FiscalPeriodStartDate = this.BDI(this.statementRow.M);
            activity.FiscalPeriodEndDate = this.BDI(this.statementRow.K);
            string businessName = this.JKI(this.HSI((DataRow)this.statementRow, OIS.N(408729)));
            // The business name and, further down, the street are cut to their first 30
            // characters.
            if (businessName.Length > 30)
                businessName = businessName.Substring(0, 30);
            if (businessName.Length != 0)
            {
                activity.BusinessName = new BusinessName();
                activity.BusinessName.Value = businessName;
            }
            string street = this.UKI(this.HSI((DataRow)this.statementRow, OIS.N(400795)));
            // W is appended after OIS.N(362) when FK() is false and W is nonempty; the address is
            // sent only with a six-character postal code.
            if (!this.statementRow.FK() && this.statementRow.W.Length != 0)
                street = street + OIS.N(362) + this.statementRow.W;
            string postalCode = this.HSI((DataRow)this.statementRow, OIS.N(400806));
            if (street.Length != 0 && postalCode.Length == 6)
            {
                if (street.Length > 30)
                    street = street.Substring(0, 30);
                activity.BusinessAddress = new BusinessAddressType();
                activity.BusinessAddress.AddressPostalCode = postalCode;
                activity.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                activity.BusinessAddress.BusinessAddressStreetText.Value = street;
            }
            // Item1 when the OIS.N(403832) flag is set, Item2 when YM() is false and D equals
            // OIS.N(408770), and nothing otherwise.
            if (this.YMI((DataRow)this.statementRow, OIS.N(403832)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!this.statementRow.YM() && this.statementRow.D.Equals(OIS.N(408770)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.OSI(this.statementRow.MI))
            {
                // MI × 100 is rounded and left-padded with OIS.N(208) until it reaches four
                // characters. 50 gives 5000 and 7.5 gives 750 before padding, while 100 gives
                // 10000, which is five characters long, so nothing is sent.
                string ownership = Convert.ToString((int)Math.Round(this.statementRow.MI * 100.0));
                while (ownership.Length < 4)
                    ownership = OIS.N(208) + ownership;
                if (ownership.Length == 4)
                {
                    activity.BusinessOwnershipPercent = ownership;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }
            int webPageCount = 0;
            // The page count is sent only when DI parses as a nonzero int, and the internet share
            // is sent only inside that case.
            if (!this.statementRow.OD() && this.statementRow.DI.Length != 0 && (int.TryParse(this.statementRow.DI, out webPageCount) && webPageCount != 0))
            {
                activity.IncomeEarnedWebPageCount = this.statementRow.DI;
                double result = 0.0;
                if (!this.statementRow.EZ() && this.statementRow.HI.Length > 0 && (double.TryParse(this.statementRow.HI, out result) && result > 0.0))
                {
                    if (result > 100.0)
                        result = 100.0;
                    // The share is held at 100, truncated and padded to three characters, so 45.9
                    // becomes 45 before padding.
                    string internetPercent = Convert.ToString((int)result);
                    while (internetPercent.Length < 3)
                        internetPercent = OIS.N(208) + internetPercent;
                    activity.InternetGrossIncomePercentage = internetPercent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }
            }
            // Addresses are counted and then filled under the same five tests, so the array is
            // exactly filled. Unlike in the professional and fishing builders, this block runs
            // whatever DI holds, leaving an empty array when no address qualifies.
            int addressCount = 0;
            if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
                ++addressCount;
            if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
                ++addressCount;
            if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
                ++addressCount;
            if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
                ++addressCount;
            if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
                ++addressCount;
            activity.WebPageAddressText = new WebPageAddressText[addressCount];
            int addressIndex = 0;
            if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
            {
                activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                activity.WebPageAddressText[addressIndex].Value = this.statementRow.ZI;
                ++addressIndex;
            }
            if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
            {
                activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                activity.WebPageAddressText[addressIndex].Value = this.statementRow.RI;
                ++addressIndex;
            }
            if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
            {
                activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                activity.WebPageAddressText[addressIndex].Value = this.statementRow.FI;
                ++addressIndex;
            }
            if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
            {
                activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                activity.WebPageAddressText[addressIndex].Value = this.statementRow.TI;
                ++addressIndex;
            }
            if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
            {
                activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                activity.WebPageAddressText[addressIndex].Value = this.statementRow.AI;
            }
            // Partners with either name are counted first; the fill loop skips exactly the
            // partners the count skipped, so partnerIndex ends at partnerCount.
            int partnerCount = 0;
            for (int partner = 1; partner <= 5; ++partner)
            {
                string number = Convert.ToString(partner);
                string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0 || !this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                    ++partnerCount;
            }
            if (partnerCount != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                int partnerIndex = 0;
                for (int partner = 1; partner <= 5; ++partner)
                {
                    string number = Convert.ToString(partner);
                    string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                    string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                    if (this.netIncomeRow.IsNull(givenNameColumn) || this.netIncomeRow[givenNameColumn].ToString().Length == 0)
                    {
                        if (this.netIncomeRow.IsNull(familyNameColumn) || this.netIncomeRow[familyNameColumn].ToString().Length == 0)
                            continue;
                    }
                    PartnerCoOwnerDataType partnerData = new PartnerCoOwnerDataType();
                    activity.PartnerCoOwnerData[partnerIndex++] = partnerData;
                    if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0)
                    {
                        partnerData.PartnerName = new IndividualNameType();
                        partnerData.PartnerName.GivenName = new GivenName1();
                        partnerData.PartnerName.GivenName.Value = this.LKI(this.netIncomeRow[givenNameColumn].ToString(), 30);
                    }
                    if (!this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                    {
                        if (partnerData.PartnerName == null)
                            partnerData.PartnerName = new IndividualNameType();
                        partnerData.PartnerName.FamilyName = new FamilyName1();
                        partnerData.PartnerName.FamilyName.Value = this.LKI(this.netIncomeRow[familyNameColumn].ToString(), 30);
                    }
                    // The share × 10000 is rounded and padded to six characters: 25 gives 250000,
                    // and 2.5 gives 25000 before padding. A zero share is left out.
                    int percent = (int)Math.Round(this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]) * 10000.0);
                    if (percent != 0)
                    {
                        string percentText = Convert.ToString(percent);
                        while (percentText.Length < 6)
                            percentText = OIS.N(208) + percentText;
                        partnerData.PartnerBusinessOwnershipPercent = percentText;
                    }
                }
            }
            return activity;
        }

        private ProfessionalActivityDataType BuildProfessionalActivity()
        {
            // Follows the same steps as BuildBusinessActivity with four differences: no accounting
            // method code, no W suffix on the street, a looser business-number check, and an
            // address block that runs only with a nonzero page count.
            ProfessionalActivityDataType activity = new ProfessionalActivityDataType();
            string businessNumber = this.HSI((DataRow)this.statementRow, OIS.N(408697)) + this.HSI((DataRow)this.statementRow, OIS.N(408704)) + this.HSI((DataRow)this.statementRow, OIS.N(408711));
            // Accepts any nonempty join of up to 15 characters.
            if (businessNumber.Length != 0 && businessNumber.Length <= 15)
                activity.BusinessNumber = businessNumber;
            activity.NAICSCode = this.statementRow.B;
            string partnershipNumber = this.HSI((DataRow)this.statementRow, OIS.N(408740));
            if (partnershipNumber.Length == 9)
                activity.PartnershipNumber = partnershipNumber;
            string taxShelterNumber = this.HSI((DataRow)this.statementRow, OIS.N(408747));
            if (taxShelterNumber.Length == 8)
                activity.TaxShelterNumber = taxShelterNumber;
            activity.FiscalPeriodStartDate = this.BDI(this.statementRow.M);
            activity.FiscalPeriodEndDate = this.BDI(this.statementRow.K);
            string businessName = this.JKI(this.HSI((DataRow)this.statementRow, OIS.N(408729)));
            if (businessName.Length > 30)
                businessName = businessName.Substring(0, 30);
            if (businessName.Length != 0)
            {
                activity.BusinessName = new BusinessName();
                activity.BusinessName.Value = businessName;
            }
            string street = this.UKI(this.HSI((DataRow)this.statementRow, OIS.N(400795)));
            string postalCode = this.HSI((DataRow)this.statementRow, OIS.N(400806));
            if (street.Length != 0 && postalCode.Length == 6)
            {
                if (street.Length > 30)
                    street = street.Substring(0, 30);
                activity.BusinessAddress = new BusinessAddressType();
                activity.BusinessAddress.AddressPostalCode = postalCode;
                activity.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                activity.BusinessAddress.BusinessAddressStreetText.Value = street;
            }
            if (this.YMI((DataRow)this.statementRow, OIS.N(403832)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!this.statementRow.YM() && this.statementRow.D.Equals(OIS.N(408770)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.OSI(this.statementRow.MI))
            {
                string ownership = Convert.ToString((int)Math.Round(this.statementRow.MI * 100.0));
                while (ownership.Length < 4)
                    ownership = OIS.N(208) + ownership;
                if (ownership.Length == 4)
                {
                    activity.BusinessOwnershipPercent = ownership;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }
            int webPageCount = 0;
            if (!this.statementRow.OD() && this.statementRow.DI.Length != 0 && int.TryParse(this.statementRow.DI, out webPageCount) && webPageCount != 0)
            {
                activity.IncomeEarnedWebPageCount = this.statementRow.DI;
                double result = 0.0;
                if (!this.statementRow.EZ() && this.statementRow.HI.Length > 0 && double.TryParse(this.statementRow.HI, out result) && result > 0.0)
                {
                    if (result > 100.0)
                        result = 100.0;
                    string internetPercent = Convert.ToString((int)result);
                    while (internetPercent.Length < 3)
                        internetPercent = OIS.N(208) + internetPercent;
                    activity.InternetGrossIncomePercentage = internetPercent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }
                // Inside the page-count block here, so a copy without a nonzero DI sends no
                // address array at all.
                int addressCount = 0;
                if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
                    ++addressCount;
                activity.WebPageAddressText = new WebPageAddressText[addressCount];
                int addressIndex = 0;
                if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
                {
                    activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                    activity.WebPageAddressText[addressIndex].Value = this.statementRow.ZI;
                    ++addressIndex;
                }
                if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
                {
                    activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                    activity.WebPageAddressText[addressIndex].Value = this.statementRow.RI;
                    ++addressIndex;
                }
                if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
                {
                    activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                    activity.WebPageAddressText[addressIndex].Value = this.statementRow.FI;
                    ++addressIndex;
                }
                if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
                {
                    activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                    activity.WebPageAddressText[addressIndex].Value = this.statementRow.TI;
                    ++addressIndex;
                }
                if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
                {
                    activity.WebPageAddressText[addressIndex] = new WebPageAddressText();
                    activity.WebPageAddressText[addressIndex].Value = this.statementRow.AI;
                }
            }
            int partnerCount = 0;
            for (int partner = 1; partner <= 5; ++partner)
            {
                string number = Convert.ToString(partner);
                string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0 || !this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                    ++partnerCount;
            }
            if (partnerCount != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                int partnerIndex = 0;
                for (int partner = 1; partner <= 5; ++partner)
                {
                    string number = Convert.ToString(partner);
                    string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                    string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                    if (this.netIncomeRow.IsNull(givenNameColumn) || this.netIncomeRow[givenNameColumn].ToString().Length == 0)
                    {
                        if (this.netIncomeRow.IsNull(familyNameColumn) || this.netIncomeRow[familyNameColumn].ToString().Length == 0)
                            continue;
                    }
                    PartnerCoOwnerDataType partnerData = new PartnerCoOwnerDataType();
                    activity.PartnerCoOwnerData[partnerIndex++] = partnerData;
                    if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0)
                    {
                        partnerData.PartnerName = new IndividualNameType();
                        partnerData.PartnerName.GivenName = new GivenName1();
                        partnerData.PartnerName.GivenName.Value = this.LKI(this.netIncomeRow[givenNameColumn].ToString(), 30);
                    }
                    if (!this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                    {
                        if (partnerData.PartnerName == null)
                            partnerData.PartnerName = new IndividualNameType();
                        partnerData.PartnerName.FamilyName = new FamilyName1();
                        partnerData.PartnerName.FamilyName.Value = this.LKI(this.netIncomeRow[familyNameColumn].ToString(), 30);
                    }
                    int percent = (int)Math.Round(this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]) * 10000.0);
                    if (percent != 0)
                    {
                        string percentText = Convert.ToString(percent);
                        while (percentText.Length < 6)
                            percentText = OIS.N(208) + percentText;
                        partnerData.PartnerBusinessOwnershipPercent = percentText;
                    }
                }
            }
            return activity;
        }

        private FishingActivityDataType BuildFishingActivity()
        {
            // The fishing variant always sets an accounting method, sends no business address,
            // puts the OIS.N(408729) column into BoatName, and lists only partners who have a
            // share.
            FishingActivityDataType activity = new FishingActivityDataType();
            string businessNumber = this.HSI((DataRow)this.statementRow, OIS.N(408697)) + this.HSI((DataRow)this.statementRow, OIS.N(408704)) + this.HSI((DataRow)this.statementRow, OIS.N(408711));
            if (businessNumber.Length == 15)
                activity.BusinessNumber = businessNumber;
            activity.NAICSCode = this.statementRow.B;
            // Item1 unless HD() is true or KI equals OIS.N(407651); in either of those cases,
            // Item2.
            if (!this.statementRow.HD() && !this.statementRow.KI.Equals(OIS.N(407651)))
                activity.AccountingMethodCode = AccountingMethodCode.Item1;
            else
                activity.AccountingMethodCode = AccountingMethodCode.Item2;
            string partnershipNumber = this.HSI((DataRow)this.statementRow, OIS.N(408740));
            if (partnershipNumber.Length == 9)
                activity.PartnershipNumber = partnershipNumber;
            string taxShelterNumber = this.HSI((DataRow)this.statementRow, OIS.N(408747));
            if (taxShelterNumber.Length == 8)
                activity.TaxShelterNumber = taxShelterNumber;
            activity.FiscalPeriodStartDate = this.BDI(this.statementRow.M);
            activity.FiscalPeriodEndDate = this.BDI(this.statementRow.K);
            string boatName = this.JKI(this.HSI((DataRow)this.statementRow, OIS.N(408729)));
            if (boatName.Length > 30)
                boatName = boatName.Substring(0, 30);
            if (boatName.Length != 0)
            {
                activity.BoatName = new BoatName();
                activity.BoatName.Value = boatName;
            }
            if (this.YMI((DataRow)this.statementRow, OIS.N(403832)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            else if (!this.statementRow.YM() && this.statementRow.D.Equals(OIS.N(408770)))
            {
                activity.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
                activity.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.OSI(this.statementRow.MI))
            {
                string ownership = Convert.ToString((int)Math.Round(this.statementRow.MI * 100.0));
                while (ownership.Length < 4)
                    ownership = OIS.N(208) + ownership;
                if (ownership.Length == 4)
                {
                    activity.BusinessOwnershipPercent = ownership;
                    activity.BusinessOwnershipPercentSpecified = true;
                }
            }
            int webPageCount = 0;
            if (!this.statementRow.OD() && this.statementRow.DI.Length != 0 && (int.TryParse(this.statementRow.DI, out webPageCount) && webPageCount != 0))
            {
                activity.IncomeEarnedWebPageCount = this.statementRow.DI;
                double result = 0.0;
                if (!this.statementRow.EZ() && this.statementRow.HI.Length > 0 && (double.TryParse(this.statementRow.HI, out result) && result > 0.0))
                {
                    if (result > 100.0)
                        result = 100.0;
                    string internetPercent = Convert.ToString((int)result);
                    while (internetPercent.Length < 3)
                        internetPercent = OIS.N(208) + internetPercent;
                    activity.InternetGrossIncomePercentage = internetPercent;
                    activity.InternetGrossIncomePercentageSpecified = true;
                }
                int addressCount = 0;
                if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
                    ++addressCount;
                if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
                    ++addressCount;
                activity.WebPageAddressText = new WebPageAddressText[addressCount];
                int index = 0;
                if (!this.statementRow.BD() && this.statementRow.ZI.Length > 5)
                {
                    activity.WebPageAddressText[index] = new WebPageAddressText();
                    activity.WebPageAddressText[index].Value = this.statementRow.ZI;
                    ++index;
                }
                if (!this.statementRow.UD() && this.statementRow.RI.Length > 5)
                {
                    activity.WebPageAddressText[index] = new WebPageAddressText();
                    activity.WebPageAddressText[index].Value = this.statementRow.RI;
                    ++index;
                }
                if (!this.statementRow.VD() && this.statementRow.FI.Length > 5)
                {
                    activity.WebPageAddressText[index] = new WebPageAddressText();
                    activity.WebPageAddressText[index].Value = this.statementRow.FI;
                    ++index;
                }
                if (!this.statementRow.XD() && this.statementRow.TI.Length > 5)
                {
                    activity.WebPageAddressText[index] = new WebPageAddressText();
                    activity.WebPageAddressText[index].Value = this.statementRow.TI;
                    ++index;
                }
                if (!this.statementRow.CZ() && this.statementRow.AI.Length > 5)
                {
                    activity.WebPageAddressText[index] = new WebPageAddressText();
                    activity.WebPageAddressText[index].Value = this.statementRow.AI;
                }
            }
            int partnerCount = 0;
            for (int partner = 1; partner <= 5; ++partner)
            {
                string number = Convert.ToString(partner);
                int percent = (int)Math.Round(this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]) * 10000.0);
                // A partner counts only with a rounded share from 1 to 999999 and at least one
                // name. The fill loop applies the same two tests, so the array is exactly filled.
                if (percent > 0 && percent <= 999999 && (!this.netIncomeRow.IsNull(OIS.N(389171) + number + OIS.N(407748)) && this.netIncomeRow[OIS.N(389171) + number + OIS.N(407748)].ToString().Length != 0 || !this.netIncomeRow.IsNull(OIS.N(389171) + number + OIS.N(22675)) && this.netIncomeRow[OIS.N(389171) + number + OIS.N(22675)].ToString().Length != 0))
                    ++partnerCount;
            }
            if (partnerCount != 0)
            {
                activity.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                int partnerIndex = 0;
                for (int partner = 1; partner <= 5; ++partner)
                {
                    string number = Convert.ToString(partner);
                    int percent = (int)Math.Round(this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]) * 10000.0);
                    if (percent > 0 && percent <= 999999)
                    {
                        string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                        string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                        if (this.netIncomeRow.IsNull(givenNameColumn) || this.netIncomeRow[givenNameColumn].ToString().Length == 0)
                        {
                            if (this.netIncomeRow.IsNull(familyNameColumn) || this.netIncomeRow[familyNameColumn].ToString().Length == 0)
                                continue;
                        }
                        PartnerCoOwnerDataType partnerData = new PartnerCoOwnerDataType();
                        activity.PartnerCoOwnerData[partnerIndex++] = partnerData;
                        if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0)
                        {
                            partnerData.PartnerName = new IndividualNameType();
                            partnerData.PartnerName.GivenName = new GivenName1();
                            partnerData.PartnerName.GivenName.Value = this.LKI(this.netIncomeRow[givenNameColumn].ToString(), 30);
                        }
                        if (!this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                        {
                            if (partnerData.PartnerName == null)
                                partnerData.PartnerName = new IndividualNameType();
                            partnerData.PartnerName.FamilyName = new FamilyName1();
                            partnerData.PartnerName.FamilyName.Value = this.LKI(this.netIncomeRow[familyNameColumn].ToString(), 30);
                        }
                        string percentText = Convert.ToString(percent);
                        while (percentText.Length < 6)
                            percentText = OIS.N(208) + percentText;
                        partnerData.PartnerBusinessOwnershipPercent = percentText;
                    }
                }
            }
            return activity;
        }

        public override void OX(SelectedFinancialDataType C, int E)
        {
            // Turns this copy's lineMap amounts into return lines and attaches them to the
            // business, professional or fishing element chosen by range. It reads the figures GG
            // last wrote and changes none of them.
            int lineCount = 0;
            for (int index = 0; index < this.lineMap.GetLength(0); ++index)
            {
                DataRow dataRow;
                string part = this.lineMap[index, 2];
                if (part == OIS.N(489))
                    dataRow = this.statementRow;
                else if (part == OIS.N(492))
                    dataRow = this.netIncomeRow;
                else if (part == OIS.N(495))
                    dataRow = this.ccaRow;
                else
                    dataRow = this.expenseChartRow;
                // The first pass counts lines whose amount truncates to nonzero, so the array
                // below has no empty slots; the second pass must use the identical test.
                if ((int)this.CKI(dataRow[this.lineMap[index, 1]]) != 0)
                    ++lineCount;
            }
            GenericReturnLineType[] returnLines = new GenericReturnLineType[lineCount];
            int lineIndex = 0;
            for (int index = 0; index < this.lineMap.GetLength(0); ++index)
            {
                DataRow dataRow;
                string part = this.lineMap[index, 2];
                if (part == OIS.N(489))
                    dataRow = this.statementRow;
                else if (part == OIS.N(492))
                    dataRow = this.netIncomeRow;
                else if (part == OIS.N(495))
                    dataRow = this.ccaRow;
                else
                    dataRow = this.expenseChartRow;
                double amount = this.CKI(dataRow[this.lineMap[index, 1]]);
                // 0.75 truncates to 0 and is left out, while 1,234.567 is kept and rounded to
                // 1,234.57 before RDI builds the line with OIS.N(408775) and statementRow.N.
                if ((int)amount != 0)
                {
                    amount = Math.Round(amount, 2);
                    returnLines[lineIndex++] = this.RDI(this.lineMap[index, 0], amount, OIS.N(408775), this.statementRow.N);
                }
            }
            // The activity is attached only when BSI rejects JE or A; otherwise C is left as it
            // was and the lines built above are not used.
            if (this.REE || this.FEE)
            {
                if (!this.BSI(this.statementRow.JE) || !this.BSI(this.netIncomeRow.A))
                {
                    BusinessActivityDataType activity = this.BuildBusinessActivity();
                    activity.ReturnLine = returnLines;
                    C.Item = activity;
                    C.ItemElementName = ItemChoiceType.BusinessActivityData;
                }
            }
            else if (this.TEE)
            {
                if (!this.BSI(this.statementRow.JE) || !this.BSI(this.netIncomeRow.A))
                {
                    ProfessionalActivityDataType activity = this.BuildProfessionalActivity();
                    activity.ReturnLine = returnLines;
                    C.Item = activity;
                    C.ItemElementName = ItemChoiceType.ProfessionalActivityData;
                }
            }
            else if (this.AEE)
            {
                if (!this.BSI(this.statementRow.JE) || !this.BSI(this.netIncomeRow.A))
                {
                    FishingActivityDataType activity = this.BuildFishingActivity();
                    activity.ReturnLine = returnLines;
                    C.Item = activity;
                    C.ItemElementName = ItemChoiceType.FishingActivityData;
                }
            }
        }

        public override string HG()
        {
            // Builds one text record by appending fields in a set order, padded to fixed widths by
            // BKI or GKI, then up to three partners and the nonzero lines of lineMap, and ends it
            // with OIS.N(348). The order and widths are the record layout, so changing one field's
            // width shifts every field after it.
            string record = OIS.N(208) + Convert.ToString(this.ActivityType);
            record += OIS.N(203);
            // The accounting method is written as OIS.N(208) when HD() or an empty KI applies,
            // OIS.N(492) when KI equals OIS.N(407651), and OIS.N(489) otherwise.
            if (this.statementRow.HD() || this.statementRow.KI.Length == 0)
                record += OIS.N(208);
            else if (!this.statementRow.KI.Equals(OIS.N(407651)))
                record += OIS.N(489);
            else
                record += OIS.N(492);
            record += this.BKI(this.statementRow.B, 6, '0');
            record += this.CI.E.ToString();
            record += this.BKI(this.JKI(this.HSI((DataRow)this.statementRow, OIS.N(408729))), 30);
            string street = this.HSI((DataRow)this.statementRow, OIS.N(400795));
            if (!this.statementRow.FK() && this.statementRow.W.Length != 0)
                street = street + OIS.N(362) + this.statementRow.W;
            record += this.BKI(this.UKI(street), 30);
            record += this.BKI(this.HSI((DataRow)this.statementRow, OIS.N(400806)), 6, ' ');
            record += this.statementRow.M;
            record += this.statementRow.K;
            record += this.BKI(this.HSI((DataRow)this.statementRow, OIS.N(408740)), 9, '0');
            // Defaults to OIS.N(276). It is replaced when OSI reports MI and MI is below 100, so
            // 45.5 becomes 4550 before padding to four.
            string ownership = OIS.N(276);
            if (this.OSI(this.statementRow.MI) && this.statementRow.MI < 100.0)
                ownership = Convert.ToString((int)Math.Round(this.statementRow.MI * 100.0));
            record += this.BKI(ownership, 4, '0');
            record += this.BKI(this.HSI((DataRow)this.statementRow, OIS.N(408747)), 8, ' ');
            record += this.YMI((DataRow)this.statementRow, OIS.N(403832)) ? OIS.N(489) : OIS.N(492);
            string businessNumber = this.HSI((DataRow)this.statementRow, OIS.N(408697)) + this.HSI((DataRow)this.statementRow, OIS.N(408704)) + this.HSI((DataRow)this.statementRow, OIS.N(408711));
            record += this.BKI(businessNumber, 15);
            // The page count goes in padded to four by GKI, or OIS.N(302) when OD() is true or DI
            // is empty.
            if (!this.statementRow.OD() && this.statementRow.DI.Length > 0)
                record += this.GKI(this.statementRow.DI, 4, ' ');
            else
                record += OIS.N(302);
            record += this.GKI(this.HSI((DataRow)this.statementRow, OIS.N(393756)), 96, ' ');
            record += this.GKI(this.HSI((DataRow)this.statementRow, OIS.N(393774)), 96, ' ');
            double result = 0.0;
            if (!this.statementRow.EZ() && this.statementRow.HI.Length > 0 && double.TryParse(this.statementRow.HI, out result))
            {
                if (result > 100.0)
                    result = 100.0;
                record += this.BKI(Convert.ToString((int)result), 3, ' ');
            }
            else
                record += OIS.N(311);
            // Only partners 1 to 3 are written. Each gets two 30-wide name fields, OIS.N(240), and
            // a share that defaults to OIS.N(211) or is padded and then cut to six characters.
            for (int partner = 1; partner <= 3; ++partner)
            {
                string number = Convert.ToString(partner);
                string givenNameColumn = OIS.N(389171) + number + OIS.N(407748);
                string familyNameColumn = OIS.N(389171) + number + OIS.N(22675);
                if (!this.netIncomeRow.IsNull(givenNameColumn) && this.netIncomeRow[givenNameColumn].ToString().Length != 0)
                    record += this.BKI(this.netIncomeRow[givenNameColumn].ToString(), 30);
                else
                    record += this.BKI(OIS.N(224), 30);
                if (!this.netIncomeRow.IsNull(familyNameColumn) && this.netIncomeRow[familyNameColumn].ToString().Length != 0)
                    record += this.BKI(this.netIncomeRow[familyNameColumn].ToString(), 30);
                else
                    record += this.BKI(OIS.N(224), 30);
                record += OIS.N(240);
                string percentText = OIS.N(211);
                int percent = (int)Math.Round(this.CKI(this.netIncomeRow[OIS.N(389171) + number + OIS.N(408756)]) * 10000.0);
                if (percent != 0)
                {
                    percentText = Convert.ToString(percent);
                    while (percentText.Length < 6)
                        percentText = OIS.N(208) + percentText;
                    percentText = percentText.Substring(0, 6);
                }
                record += percentText;
            }
            // Each line with a nonzero rounded amount is written as its code, then OIS.N(9604)
            // when the amount is negative, then the absolute integer part; lines after the first
            // are preceded by OIS.N(327). For example, -1,234.56 is written as the code, the
            // marker and 1234, with the cents dropped.
            bool first = true;
            for (int index = 0; index < this.lineMap.GetLength(0); ++index)
            {
                DataRow dataRow;
                string part = this.lineMap[index, 2];
                if (part == OIS.N(489))
                    dataRow = this.statementRow;
                else if (part == OIS.N(492))
                    dataRow = this.netIncomeRow;
                else if (part == OIS.N(495))
                    dataRow = this.ccaRow;
                else
                    dataRow = this.expenseChartRow;
                double amount = this.CKI(dataRow[this.lineMap[index, 1]]);
                if (this.OSI(amount))
                {
                    amount = Math.Round(amount, 2);
                    if ((int)amount != 0)
                    {
                        if (!first)
                            record += OIS.N(327);
                        else
                            first = false;
                        string amountText = Convert.ToString((int)Math.Abs(amount));
                        record = record + this.lineMap[index, 0] + (amount < 0.0 ? OIS.N(9604) : "") + amountText;
                    }
                }
            }
            return record + OIS.N(348);
        }

        public void AYI(TP1DDeclarationFormulaire_TP1DFederales C, byte E)
        {
            // Fills the TP1D form object: fixed items from this copy and CI, names and address
            // strings cut to 30 characters, optional numbers only when their format check passes,
            // and the lineMap amounts built as an XML fragment.
            C.DF9002 = E;
            C.DF9002Specified = true;
            C.DF9003 = Convert.ToString(this.statementRow.E);
            C.DF9006 = OIS.N(1883);
            // Names come from CI through QKI and keep at most 30 characters.
            string lastName = this.QKI(this.CI.N);
            if (lastName.Length > 30)
                lastName = lastName.Substring(0, 30);
            C.DF9004 = lastName;
            string firstName = this.QKI(this.CI.S);
            if (firstName.Length > 30)
                firstName = firstName.Substring(0, 30);
            C.DF9005 = firstName;
            uint naicsCode = 0;
            // DF9007 is set only when the OIS.N(403906) column parses as an unsigned integer.
            if (uint.TryParse(this.HSI((DataRow)this.statementRow, OIS.N(403906)), out naicsCode))
                C.DF9007 = naicsCode;
            string businessName = this.HSI((DataRow)this.statementRow, OIS.N(408729));
            if (businessName.Length != 0)
                C.DF9008 = businessName;
            string street = this.UKI(this.HSI((DataRow)this.statementRow, OIS.N(400795)));
            if (street.Length != 0)
            {
                if (street.Length > 30)
                    street = street.Substring(0, 30);
                C.DF9009 = street;
            }
            string province = this.HSI((DataRow)this.statementRow, OIS.N(408786));
            string city = this.HSI((DataRow)this.statementRow, OIS.N(408795));
            if (city.Length > 30)
                city = city.Substring(0, 30);
            C.DF900A = city;
            C.DF900B = this.WDI(province);
            string postalCode = this.HSI((DataRow)this.statementRow, OIS.N(400806));
            if (postalCode.Length == 6)
                C.DF9010 = postalCode;
            C.DF9011 = this.PDI(this.HSI((DataRow)this.statementRow, OIS.N(408627)));
            C.DF9012 = this.PDI(this.HSI((DataRow)this.statementRow, OIS.N(408638)));
            C.DF9015 = OIS.N(489);
            string taxShelterNumber = this.HSI((DataRow)this.statementRow, OIS.N(408747));
            if (taxShelterNumber.Length == 8)
                C.DF9018 = taxShelterNumber;
            // The share is sent, formatted with OIS.N(403544), when TD() is false and OSI reports
            // MI.
            if (!this.statementRow.TD() && this.OSI(this.statementRow.MI))
            {
                C.DF9017Specified = true;
                C.DF9017 = string.Format(OIS.N(403544), this.statementRow.MI);
            }
            if (this.YMI((DataRow)this.statementRow, OIS.N(403832)))
                C.DF9019 = indicateur.Item1;
            string identifier = this.HSI((DataRow)this.statementRow, OIS.N(407736));
            // The identifier is sent only when it is exactly 16 characters long.
            if (identifier.Length == 16)
                C.DF9020 = identifier;
            // The financial block is assigned empty first so that VDI and PV.QDI can turn it into
            // an XmlDocument. Elements are appended to that document, and UDI reads it back into
            // the typed object, replacing the empty one.
            TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialData = new TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
            C.Informations_financieres = financialData;
            XmlDocument document = PV.QDI(this.VDI(C.Informations_financieres));
            XmlElement documentElement = document.DocumentElement;
            for (int index = 0; index < this.lineMap.GetLength(0); ++index)
            {
                DataRow dataRow;
                string part = this.lineMap[index, 2];
                if (part == OIS.N(489))
                    dataRow = this.statementRow;
                else if (part == OIS.N(492))
                    dataRow = this.netIncomeRow;
                else if (part == OIS.N(495))
                    dataRow = this.ccaRow;
                else
                    dataRow = this.expenseChartRow;
                double amount = this.CKI(dataRow[this.lineMap[index, 1]]);
                // Amounts within 0.02 of zero are skipped, so unlike in OX, 0.5 is sent here. Each
                // element's name is OIS.N(407743) plus the line code.
                if (amount > 0.02 || amount < -0.02)
                {
                    XmlNode newChild = document.CreateElement(OIS.N(407743) + this.lineMap[index, 0]);
                    newChild.InnerText = string.Format(OIS.N(403544), amount);
                    documentElement.AppendChild(newChild);
                }
            }
            C.Informations_financieres = this.UDI(document, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
        }

        public static bool DEE(DCS C, int E)
        {
            // Copies copy E of C into the DCS that UYN.QE returns for C.CN, placing C's two
            // OIS.N(927) name columns in the partner slot whose name matches the target's. Returns
            // false with FormCopyLinkError when YE is false, with FormCopyPartError when no slot
            // matches, and without a message when a write throws. The listed columns are never
            // copied from statementRow; OIS.N(408812) is written separately below.
            string[] excludedColumns = new string[6] { OIS.N(7862), OIS.N(407748), OIS.N(408697), OIS.N(408704), OIS.N(408711), OIS.N(408812) };
            if (!C.YE)
            {
                C.VK(CMN.N, IMN.FormCopyLinkError);
                return false;
            }
            HUE statement = null;
            WUE netIncome = null;
            OUE cca = null;
            PUE expenseChart = null;
            DCS target = UYN.QE(C.CN);
            // These searches follow the constructor's pattern; their rows supply each table's
            // column list and the partner names and MI used below.
            IEnumerator enumerator = C.AS.T2124P1.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    statement = row as HUE;
                    if (statement.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P2.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    netIncome = row as WUE;
                    if (netIncome.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P3.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    cca = row as OUE;
                    if (cca.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P4.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    expenseChart = row as PUE;
                    if (expenseChart.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            // The target's name must equal a partner name ignoring case, or occur inside it
            // through the case-sensitive Contains. GI is tried first, then SE, then TE, and each
            // is skipped when its test method reports.
            string targetName = target.IK(OIS.N(927), OIS.N(401730));
            string partnerSlot = "";
            if (!netIncome.XK() && (netIncome.GI.Equals(targetName, StringComparison.OrdinalIgnoreCase) || netIncome.GI.Contains(targetName)))
                partnerSlot = OIS.N(489);
            else if (!netIncome.HD() && (netIncome.SE.Equals(targetName, StringComparison.OrdinalIgnoreCase) || netIncome.SE.Contains(targetName)))
                partnerSlot = OIS.N(492);
            else if (!netIncome.EZ() && (netIncome.TE.Equals(targetName, StringComparison.OrdinalIgnoreCase) || netIncome.TE.Contains(targetName)))
                partnerSlot = OIS.N(495);
            if (partnerSlot.Length == 0)
            {
                C.YK(CMN.N, IMN.FormCopyPartError, OIS.N(24527));
                return false;
            }
            try
            {
                // XS is called on each table before its writes, and the finally block calls YS on
                // OIS.N(146).
                target.XS(OIS.N(146));
                foreach (DataColumn column in statement.Table.Columns)
                {
                    bool excluded = false;
                    foreach (string excludedColumn in excludedColumns)
                    {
                        if (excludedColumn.Equals(column.ColumnName))
                            excluded = true;
                    }
                    if (!excluded)
                        target.DM(OIS.N(146), column.ColumnName, E, C.NK(OIS.N(146), column.ColumnName, E));
                }
                // The target's OIS.N(408812) gets the source's share from the matched slot.
                target.DM(OIS.N(146), OIS.N(408812), E, C.GM(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(408756), E));
                target.XS(OIS.N(14800));
                foreach (DataColumn column in netIncome.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        target.DM(OIS.N(14800), column.ColumnName, E, C.NK(OIS.N(14800), column.ColumnName, E));
                }
                // After the bulk copy, the matched slot is overwritten with C's own two names and
                // statement.MI, so in the target the source takes that partner's place.
                target.DM(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(407748), E, C.IK(OIS.N(927), OIS.N(401730)));
                target.DM(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(22675), E, C.IK(OIS.N(927), OIS.N(401749)));
                target.DM(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(408756), E, statement.MI);
                target.DM(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(407774), E, C.IK(OIS.N(14800), OIS.N(389171) + partnerSlot + OIS.N(407774), E));
                target.XS(OIS.N(31209));
                foreach (DataColumn column in cca.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        target.DM(OIS.N(31209), column.ColumnName, E, C.NK(OIS.N(31209), column.ColumnName, E));
                }
                target.XS(OIS.N(1274));
                foreach (DataColumn column in expenseChart.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        target.DM(OIS.N(1274), column.ColumnName, E, C.NK(OIS.N(1274), column.ColumnName, E));
                }
            }
            catch (Exception)
            {
                // A failed write returns false, but the finally block below still runs.
                return false;
            }
            finally
            {
                // Runs on success and on failure: YS on OIS.N(146), then CM cleared, then the
                // OIS.N(403906) column written again through NM with C's value.
                target.YS(OIS.N(146));
                target.CM = false;
                target.NM(OIS.N(146), OIS.N(403906), E, C.IK(OIS.N(146), OIS.N(403906), E));
            }
            return true;
        }

        public static bool EEE(DCS C, int E)
        {
            // Blanks copy E in all four tables of C by writing an empty string into each column
            // except two, then runs the same finally steps as DEE with an empty OIS.N(403906)
            // value. Returns false when a write throws.
            HUE statement = null;
            WUE netIncome = null;
            OUE cca = null;
            PUE expenseChart = null;
            // These searches only supply each table's column list, so each table needs at least
            // one row.
            IEnumerator enumerator = C.AS.T2124P1.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    statement = row as HUE;
                    if (statement.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P2.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    netIncome = row as WUE;
                    if (netIncome.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P3.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    cca = row as OUE;
                    if (cca.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            enumerator = C.AS.T2124P4.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    expenseChart = row as PUE;
                    if (expenseChart.N == E)
                        break;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            try
            {
                // XS is called on each table before its columns are blanked.
                C.XS(OIS.N(146));
                foreach (DataColumn column in statement.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        C.DM(OIS.N(146), column.ColumnName, E, "");
                }
                C.XS(OIS.N(14800));
                foreach (DataColumn column in netIncome.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        C.DM(OIS.N(14800), column.ColumnName, E, "");
                }
                C.XS(OIS.N(31209));
                foreach (DataColumn column in cca.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        C.DM(OIS.N(31209), column.ColumnName, E, "");
                }
                C.XS(OIS.N(1274));
                foreach (DataColumn column in expenseChart.Table.Columns)
                {
                    if (!column.ColumnName.Equals(OIS.N(7862)) && !column.ColumnName.Equals(OIS.N(5857)))
                        C.DM(OIS.N(1274), column.ColumnName, E, "");
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs on success and on failure, so YS and the cleared CM always follow the
                // blanking attempt.
                C.YS(OIS.N(146));
                C.CM = false;
                C.NM(OIS.N(146), OIS.N(403906), E, "");
            }
            return true;
        }
    }
}
