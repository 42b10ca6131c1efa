/*
 * Computes a tax form's totals, per-column credits, interest and penalty figures from three data
 * rows, checks the entries into a list of messages, and writes the form as electronic filing
 * records. The constructor takes row K of three tables and keeps those rows in fields that every
 * later method reads and writes. The static constructor builds a shared table that drives the
 * numeric records written at the end of VL. LL runs the calculations in a fixed order: income
 * totals, deduction totals, then CalculateStateCredits, the remaining deductions, the return
 * figures, and then CalculateInterest. VL runs LL again with J.KD forced to true before it writes
 * any record.
 */
using ZenleRex.TaxEngine;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Form object whose three cached rows are filled once per instance and then updated in place
    /// by LL, CalculateStateCredits and CalculateInterest.
    /// </summary>
    public sealed class SHC : OR
    {
        /// <summary>
        /// Row K of the table returned by CKC.B(J.DD). It receives the final return figures and is
        /// the source of most text fields checked in OL and written in VL.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.UYB returnRow;
        /// <summary>
        /// Row K of the table returned by BKC.B(J.DD). It receives the income totals that LL sums.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.VYB incomeRow;
        /// <summary>
        /// Row K of the table returned by AKC.B(J.DD). It holds the deduction totals, the FF value
        /// from CalculateStateCredits and the interest columns set in CalculateInterest.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.WYB deductionRow;
        /// <summary>
        /// Shared by all instances and built once by the static constructor. Column 0 is a record
        /// label or the name of a label column, column 1 is the column whose value is written, and
        /// column 2 selects which row both are read from.
        /// </summary>
        private static string[,] fieldMap;

        /// <summary>
        /// The base constructor runs first, so J and K are set before the rows are looked up.
        /// </summary>
        public SHC(ZS A) : base(A)
        {
            // Each `as` cast gives null when the row has a different type. LL checks all three
            // fields for null before using them.
            returnRow = CKC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.UYB;
            incomeRow = BKC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.VYB;
            deductionRow = AKC.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.WYB;
            // Q is set on the deduction row as soon as the form is created, before any calculation
            // runs.
            deductionRow.Q = 575;
        }

        /// <summary>
        /// Runs once, before the first use of SHC, so fieldMap is ready before any VL call.
        /// </summary>
        static SHC()
        {
            // Each entry is a triple. VL reads index 2 to pick the source row, index 1 for the
            // amount column and index 0 for the record label.
            string[,] lines =    {
                {NIC.B(733649),NIC.B(724164),NIC.B(420)},
                {NIC.B(155903),NIC.B(156137),NIC.B(420)},
                {NIC.B(155910),NIC.B(156144),NIC.B(420)},
                {NIC.B(155917),NIC.B(156151),NIC.B(420)},
                {NIC.B(155924),NIC.B(156158),NIC.B(420)},
                {NIC.B(155931),NIC.B(156165),NIC.B(420)},
                {NIC.B(155938),NIC.B(156172),NIC.B(420)},
                {NIC.B(155945),NIC.B(156179),NIC.B(420)},
                {NIC.B(155952),NIC.B(156186),NIC.B(420)},
                {NIC.B(155959),NIC.B(156193),NIC.B(420)},
                {NIC.B(155966),NIC.B(156200),NIC.B(420)},
                {NIC.B(155975),NIC.B(156209),NIC.B(420)},
                {NIC.B(155984),NIC.B(156218),NIC.B(420)},
                {NIC.B(155993),NIC.B(156227),NIC.B(420)},
                {NIC.B(156002),NIC.B(156236),NIC.B(420)},
                {NIC.B(156011),NIC.B(156245),NIC.B(420)},
                {NIC.B(156020),NIC.B(156254),NIC.B(420)},
                {NIC.B(156029),NIC.B(156263),NIC.B(420)},
                {NIC.B(156038),NIC.B(156272),NIC.B(420)},
                {NIC.B(156047),NIC.B(156281),NIC.B(420)},
                {NIC.B(156056),NIC.B(156290),NIC.B(420)},
                {NIC.B(156065),NIC.B(156299),NIC.B(420)},
                {NIC.B(156074),NIC.B(156308),NIC.B(420)},
                {NIC.B(156083),NIC.B(156317),NIC.B(420)},
                {NIC.B(156092),NIC.B(156326),NIC.B(420)},
                {NIC.B(156101),NIC.B(156335),NIC.B(420)},
                {NIC.B(156110),NIC.B(156344),NIC.B(420)},
                {NIC.B(156119),NIC.B(156353),NIC.B(420)},
                {NIC.B(156128),NIC.B(156362),NIC.B(420)},
                {NIC.B(733658),NIC.B(156371),NIC.B(420)},
                {NIC.B(733667),NIC.B(156382),NIC.B(420)},
                {NIC.B(733676),NIC.B(156393),NIC.B(420)},
                {NIC.B(733685),NIC.B(156404),NIC.B(420)},
                {NIC.B(733694),NIC.B(156415),NIC.B(420)},
                {NIC.B(733703),NIC.B(156426),NIC.B(420)},
                {NIC.B(733712),NIC.B(156437),NIC.B(420)},
                {NIC.B(733721),NIC.B(156448),NIC.B(420)},
                {NIC.B(733730),NIC.B(156459),NIC.B(420)},
                {NIC.B(733739),NIC.B(156470),NIC.B(420)},
                {NIC.B(733748),NIC.B(156481),NIC.B(420)},
                {NIC.B(733757),NIC.B(156492),NIC.B(420)},
                {NIC.B(733766),NIC.B(156503),NIC.B(420)},
                {NIC.B(156547),NIC.B(156565),NIC.B(420)},
                {NIC.B(156556),NIC.B(156574),NIC.B(420)},
                {NIC.B(733775),NIC.B(724186),NIC.B(6937)},
                {NIC.B(155903),NIC.B(156137),NIC.B(6937)},
                {NIC.B(155910),NIC.B(156144),NIC.B(6937)},
                {NIC.B(155917),NIC.B(156151),NIC.B(6937)},
                {NIC.B(155924),NIC.B(156158),NIC.B(6937)},
                {NIC.B(155931),NIC.B(156165),NIC.B(6937)},
                {NIC.B(155938),NIC.B(156172),NIC.B(6937)},
                {NIC.B(155945),NIC.B(156179),NIC.B(6937)},
                {NIC.B(155952),NIC.B(156186),NIC.B(6937)},
                {NIC.B(155959),NIC.B(156193),NIC.B(6937)},
                {NIC.B(155966),NIC.B(156200),NIC.B(6937)},
                {NIC.B(155975),NIC.B(156209),NIC.B(6937)},
                {NIC.B(155984),NIC.B(156218),NIC.B(6937)},
                {NIC.B(155993),NIC.B(156227),NIC.B(6937)},
                {NIC.B(156002),NIC.B(156236),NIC.B(6937)},
                {NIC.B(733784),NIC.B(156629),NIC.B(6937)},
                {NIC.B(733793),NIC.B(156640),NIC.B(6937)},
                {NIC.B(733802),NIC.B(156651),NIC.B(6937)},
                {NIC.B(733811),NIC.B(156662),NIC.B(6937)},
                {NIC.B(733820),NIC.B(156673),NIC.B(6937)},
                {NIC.B(733829),NIC.B(156684),NIC.B(6937)},
                {NIC.B(733838),NIC.B(156695),NIC.B(6937)},
                {NIC.B(733847),NIC.B(156706),NIC.B(6937)},
                {NIC.B(733856),NIC.B(156717),NIC.B(6937)},
                {NIC.B(733865),NIC.B(156728),NIC.B(6937)},
                {NIC.B(733874),NIC.B(156739),NIC.B(6937)},
                {NIC.B(733883),NIC.B(156750),NIC.B(6937)},
                {NIC.B(733892),NIC.B(156761),NIC.B(6937)},
                {NIC.B(156943),NIC.B(157114),NIC.B(6937)},
                {NIC.B(156952),NIC.B(157123),NIC.B(6937)},
                {NIC.B(156961),NIC.B(157132),NIC.B(6937)},
                {NIC.B(156970),NIC.B(157141),NIC.B(6937)},
                {NIC.B(156979),NIC.B(157150),NIC.B(6937)},
                {NIC.B(156988),NIC.B(157159),NIC.B(6937)},
                {NIC.B(156997),NIC.B(157168),NIC.B(6937)},
                {NIC.B(157006),NIC.B(157177),NIC.B(6937)},
                {NIC.B(157015),NIC.B(157186),NIC.B(6937)},
                {NIC.B(157026),NIC.B(157197),NIC.B(6937)},
                {NIC.B(157037),NIC.B(157208),NIC.B(6937)},
                {NIC.B(157048),NIC.B(157219),NIC.B(6937)},
                {NIC.B(157059),NIC.B(157230),NIC.B(6937)},
                {NIC.B(157070),NIC.B(157241),NIC.B(6937)},
                {NIC.B(157081),NIC.B(157252),NIC.B(6937)},
                {NIC.B(157092),NIC.B(157263),NIC.B(6937)},
                {NIC.B(157103),NIC.B(157274),NIC.B(6937)},
                {NIC.B(733901),NIC.B(157285),NIC.B(6937)},
                {NIC.B(733910),NIC.B(157296),NIC.B(6937)},
                {NIC.B(733919),NIC.B(157307),NIC.B(6937)},
                {NIC.B(733928),NIC.B(157318),NIC.B(6937)},
                {NIC.B(733937),NIC.B(157329),NIC.B(6937)},
                {NIC.B(733946),NIC.B(157340),NIC.B(6937)},
                {NIC.B(733955),NIC.B(157351),NIC.B(6937)},
                {NIC.B(733964),NIC.B(157362),NIC.B(6937)},
                {NIC.B(733973),NIC.B(157373),NIC.B(6937)},
                {NIC.B(733982),NIC.B(157384),NIC.B(6937)},
                {NIC.B(733991),NIC.B(157395),NIC.B(6937)},
                {NIC.B(734000),NIC.B(157406),NIC.B(6937)},
                {NIC.B(734009),NIC.B(157417),NIC.B(6937)},
                {NIC.B(734018),NIC.B(157428),NIC.B(6937)},
                {NIC.B(734027),NIC.B(157439),NIC.B(6937)},
                {NIC.B(734036),NIC.B(157450),NIC.B(6937)},
                {NIC.B(734045),NIC.B(157461),NIC.B(6937)},
                {NIC.B(734054),NIC.B(157472),NIC.B(6937)},
                {NIC.B(734063),NIC.B(157483),NIC.B(6937)},
                {NIC.B(734072),NIC.B(157494),NIC.B(6937)},
                {NIC.B(734081),NIC.B(157505),NIC.B(6937)},
                {NIC.B(734090),NIC.B(157516),NIC.B(6937)},
                {NIC.B(734099),NIC.B(157527),NIC.B(6937)},
                {NIC.B(11487),NIC.B(11496),NIC.B(6937)},
                {NIC.B(11507),NIC.B(11516),NIC.B(6937)},
                {NIC.B(734108),NIC.B(157538),NIC.B(6937)},
                {NIC.B(734117),NIC.B(157549),NIC.B(6937)},
                {NIC.B(734126),NIC.B(157560),NIC.B(6937)},
                {NIC.B(157674),NIC.B(157762),NIC.B(6937)},
                {NIC.B(157685),NIC.B(157773),NIC.B(6937)},
                {NIC.B(157696),NIC.B(157784),NIC.B(6937)},
                {NIC.B(157707),NIC.B(157795),NIC.B(6937)},
                {NIC.B(157718),NIC.B(157806),NIC.B(6937)},
                {NIC.B(157729),NIC.B(157817),NIC.B(6937)},
                {NIC.B(157740),NIC.B(157828),NIC.B(6937)},
                {NIC.B(157751),NIC.B(157839),NIC.B(6937)},
                {NIC.B(734135),NIC.B(724048),NIC.B(417)},
                {NIC.B(734144),NIC.B(724061),NIC.B(417)},
                {NIC.B(734153),NIC.B(724083),NIC.B(417)},
                {NIC.B(734162),NIC.B(155440),NIC.B(417)},
                {NIC.B(734171),NIC.B(155451),NIC.B(417)},
                {NIC.B(734180),NIC.B(155462),NIC.B(417)},
                {NIC.B(734189),NIC.B(724153),NIC.B(417)},
                {NIC.B(734198),NIC.B(155473),NIC.B(417)},
                {NIC.B(10142),NIC.B(11629),NIC.B(417)},
                {NIC.B(734207),NIC.B(7805),NIC.B(6937)},
                {NIC.B(734216),NIC.B(7846),NIC.B(6937)},
                {NIC.B(11782),NIC.B(11791),NIC.B(732657)},
                {NIC.B(11802),NIC.B(11811),NIC.B(732657)},
                {NIC.B(734225),NIC.B(158948),NIC.B(732657)},
                {NIC.B(734234),NIC.B(158959),NIC.B(732657)},
                {NIC.B(11642),NIC.B(11651),NIC.B(732657)},
                {NIC.B(11662),NIC.B(11671),NIC.B(732657)},
                {NIC.B(11682),NIC.B(11691),NIC.B(732657)}
            };
            // The array is only assigned here. VL iterates it in declaration order, so record
            // order follows the order of the rows above.
            fieldMap = lines;
        }

        ///<summary>
        ///Returns the credit rate for the given state number.
        ///</summary>
        private double GetCreditRate(double StateWHNumber)
        { 
            // The fraction is dropped before matching, so a number such as 10.1 falls into case 10
            // and gives 30.0.
            int SWH = (int)StateWHNumber;

            // The result is a percentage. CalculateStateCredits divides it by 100, so case 7 turns
            // a base of 2000 into a credit of 300.
            switch (SWH)
            {
                case 1: return 4.0;
                case 2: return 6.0;
                case 3: return 5.0;
                case 6: return 10.0;
                case 7: return 15.0;
                case 8: return 20.0;
                case 9: return 25.0;
                case 10: return 30.0;
                case 12: return 100.0;
                case 16: return 40.0;
                case 17: return 8.0;
            }

            // Any number without a case, including 4, 5, 11 and 13 to 15, gives a rate of 0.0,
            // which makes the credit for that column zero.
            return 0.0;
        }

        ///<summary>
        ///Sums the deduction amounts that belong to the given state into the given column.
        ///</summary>
        private void LoadStateDeductions(ZenleRex.TaxEngine.TaxDataRep.AZB B100172, double StateWHNumber, int ColInd)
        {
            // The sum starts at zero, so a state matching none of the six category columns writes
            // 0 into its column.
            double val = 0.0;

            // Each of the six state columns C, D, E, F, X and Y has its own amount column. Every
            // match adds its amount. For example, if C and X both equal 6, with S 100 and FB 50,
            // the column receives 150.
            if (B100172.C == StateWHNumber)
                val += B100172.S;
            if (B100172.D == StateWHNumber)
                val += B100172.T;
            if (B100172.E == StateWHNumber)
                val += B100172.U;
            if (B100172.F == StateWHNumber)
                val += B100172.V;
            if (B100172.X == StateWHNumber)
                val += B100172.FB;
            if (B100172.Y == StateWHNumber)
                val += B100172.GB;

            // The target column name is the base name with the column index appended, so ColInd 3
            // writes to the third state column.
            ZO(NIC.B(142674), NIC.B(164153) + ColInd, val);
        }

        ///<summary>
        ///Sums the income amounts that belong to the given state into the given column.
        ///</summary>
        private void LoadStateIncome(ZenleRex.TaxEngine.TaxDataRep.AZB B100172, double StateWHNumber, int ColInd)
        {
            // The same scheme as LoadStateDeductions, with four state columns IB, JB, TB and UB
            // paired with the amounts QB, RB, BC and CC.
            double val = 0.0;

            if (B100172.IB == StateWHNumber)
                val += B100172.QB;
            if (B100172.JB == StateWHNumber)
                val += B100172.RB;
            if (B100172.TB == StateWHNumber)
                val += B100172.BC;
            if (B100172.UB == StateWHNumber)
                val += B100172.CC;

            // This uses a different base column from LoadStateDeductions, so both sums for the
            // same index sit side by side and the second loop of CalculateStateCredits reads them
            // back.
            ZO(NIC.B(142674), NIC.B(164158) + ColInd, val);
        }

        ///<summary>
        ///Calculate all state dependent values...
        ///</summary>
        private void CalculateStateCredits()
        {
            // Fetched fresh on each call, so values written by LL in the same pass are visible
            // here.
            ZenleRex.TaxEngine.TaxDataRep.ZYB B100349 = EDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.ZYB;
            ZenleRex.TaxEngine.TaxDataRep.AZB B100172 = DDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.AZB;

            // Lists the state numbers that receive sums and a rate. A column whose number is not
            // listed is skipped entirely by the loop below.
            double[] StateWithholdingRates = {1.0,2.0,3.0,6.0,7.0,8.0,9.0,10.0,
                                              10.1,12.0,16.0,17.0};
        
            int x = 0;

            // The pair and category amounts S, T, U, V, FB, GB, QB, RB, BC and CC must be computed
            // before the state loop, because LoadStateDeductions and LoadStateIncome add these
            // values.
            B100172.S = AP(B100172.K, B100172.O);
            B100172.T = AP(B100172.L, B100172.P);
            B100172.U = AP(B100172.M, B100172.Q); 
            B100172.V = AP(B100172.N, B100172.R); 
            // The subtotals W, HB, SB and DC are filled here but are not read again in this
            // method.
            B100172.W = B100172.S + B100172.T + B100172.U + B100172.V;
            B100172.FB = AP(B100172.BB, B100172.DB);
            B100172.GB = AP(B100172.CB, B100172.EB);
            B100172.HB = B100172.FB + B100172.GB;
            B100172.QB = AP(B100172.MB, B100172.OB);
            B100172.RB = AP(B100172.NB, B100172.PB);
            B100172.SB = B100172.QB + B100172.RB;
            B100172.BC = AP(B100172.XB, B100172.ZB);
            B100172.CC = AP(B100172.YB, B100172.AC);
            B100172.DC = B100172.BC + B100172.CC;

            /// Clean the list of visited states.
            bool[] cleanStates = new bool[StateWithholdingRates.Length];
            // Each flag marks a listed state number already claimed by a column, so a state
            // repeated in a later column is processed only for its first column.
            for (x = 0; x < StateWithholdingRates.Length; x++)
                cleanStates[x] = false;

            // Columns 1 through 6 are visited. Each column holds the state number read from the
            // base column name plus the index.
            for (x = 1; x < 7; x++)
            {
                // The value is compared with the list for exact equality, so it has to match an
                // entry such as 10.1 exactly.
                double StateWithholdingRate = EO(NIC.B(142674), NIC.B(164143) + x);
                if (HO(StateWithholdingRate))
                {
                    for (int y = 0; y < StateWithholdingRates.Length; y++)
                    {
                        // Only an unclaimed state is loaded. If columns 2 and 5 both hold 6,
                        // column 5 keeps whatever sums and rate it already had.
                        if (!cleanStates[y] && StateWithholdingRate == StateWithholdingRates[y])
                        {
                            cleanStates[y] = true;
                            LoadStateDeductions(B100172, StateWithholdingRate, x);
                            LoadStateIncome(B100172, StateWithholdingRate, x);
                            // Stores the percentage for the column. The second loop multiplies by
                            // it and divides by 100.
                            ZO(NIC.B(142674), NIC.B(164178) + x, GetCreditRate(StateWithholdingRate));
                        }
                    }
                }
            }


            // Fetched once so the credit cap can be written straight into its first row rather
            // than through ZO.
            DataTable CirsS = J.GD(NIC.B(142674));

            // The second loop runs over all six columns, including those skipped above, using
            // whatever values their columns hold.
            for (int i = 1; i < 7; i++)
            {
                /// Load temporary variables.
                double itm = EO(NIC.B(142674), NIC.B(164148) + i);
                double IncomeTaxAp = EO(NIC.B(142674), NIC.B(164153) + i);
                double IncomeTaxAlp = EO(NIC.B(142674), NIC.B(164158) + i);

                // Starts from the base amount, adds the deduction sum and subtracts the income
                // sum.
                ZO(NIC.B(142674), NIC.B(164163) + i, itm + IncomeTaxAp - IncomeTaxAlp);

                // dix is the result of AP on the two sums. Half of it is stored in one column and
                // fed into the credit base on the next line.
                double dix = AP(IncomeTaxAp, IncomeTaxAlp);
                ZO(NIC.B(142674), NIC.B(164168) + i, dix / 2.0);

                // The credit base is the result of AP on the adjusted amount and half of dix.
                ZO(NIC.B(142674), NIC.B(164173) + i, AP(EO(NIC.B(142674), NIC.B(164163) + i), dix / 2.0));

                // The percentage is applied to the base. For example, a base of 2000 at 15.0 gives
                // 300.
                double TaxCredit = (EO(NIC.B(142674), NIC.B(164173) + i) * EO(NIC.B(142674), NIC.B(164178) + i) / 100.0) ;

                // With no table present, the cap column keeps its existing value and no credit is
                // written into it.
                if (CirsS != null)        /// Max credit...
                {
                    // The cap column is only ever lowered. With an existing cap of 500 and a
                    // computed credit of 300, the column becomes 300. A credit of 600 leaves it at
                    // 500.
                    if (TaxCredit < EO(NIC.B(142674), NIC.B(164183) + i))
                        CirsS.Rows[0][NIC.B(164183) + i] = TaxCredit;
                }
                // Records the adjusted amount less the capped credit. The cap is read again after
                // the update above, so it uses the lowered value.
                ZO(NIC.B(142674), NIC.B(158568) + i, EO(NIC.B(142674), NIC.B(164163) + i) - EO(NIC.B(142674), NIC.B(164183) + i));
            }

            double ttcred = 0.0;

            // Adds up the capped credits of all six columns, whether or not a state was loaded
            // into them.
            for (int i = 1; i < 7; i++)
                ttcred += EO(NIC.B(142674), NIC.B(164183) + i);

            // DB must be set before AD + DB is used for FF below.
            B100349.DB = ttcred;

            // WC and XC each apply a percentage stored as a whole number. For example, SC 1000
            // with UC 5 gives 50.
            B100349.WC = B100349.SC * B100349.UC / 100.0; 
            B100349.XC = B100349.TC * B100349.VC / 100.0; 
            B100349.AD = B100349.WC + B100349.XC;
            B100349.JD = B100349.BD + B100349.CD + B100349.DD + B100349.ED + B100349.FD + B100349.GD + B100349.HD + B100349.ID;
            B100349.LD = B100349.JD + B100349.KD;

            // FF is cast to int, dropping any fraction. LL adds FF into IG, which is why LL calls
            // this method before summing IG.
            deductionRow.FF = (int)AP(B100349.AD + B100349.DB, B100349.HD);
        }

        ///<summary>
        ///Perform final business rules, and datatable calculations
        ///necessary to complete the form.
        ///</summary>
        public override string LL()
        {
            // A missing row ends the pass early with the same return value as a completed pass,
            // and leaves every total untouched.
            if (returnRow == null || incomeRow == null || deductionRow == null) 
                return NIC.B(1414);

            ///Perform final business rules.
            string tempstr = FO(returnRow, NIC.B(155325));

            int iTemp;
            // A two-character value above 12, or one that int.Parse rejects, clears MB. A
            // one-character value has NIC.B(368) placed before MB. Other lengths are left as they
            // are.
            if (tempstr.Length == 2)
            {
                try
                {
                    // The catch below covers a non-numeric entry, which clears the field without
                    // the J.WE message.
                    iTemp = int.Parse(tempstr);
                    if (iTemp > 12)
                    {
                        J.WE(QR.C, RR.M, NIC.B(417), NIC.B(136685));
                        returnRow.MB = "";
                    }
                }
                catch (Exception)
                {
                    returnRow.MB = "";
                }
            }
            else if (tempstr.Length == 1)
                returnRow.MB = NIC.B(368) + returnRow.MB;

            // Same check as above with an upper bound of 31. It clears or pads NB.
            tempstr = FO(returnRow, NIC.B(155338));

            if (tempstr.Length == 2)
            {
                try
                {
                    iTemp = int.Parse(tempstr);
                    if (iTemp > 31)
                    {
                        J.WE(QR.C, RR.M, NIC.B(417), NIC.B(733110));
                        returnRow.NB = "";
                    }
                }
                catch (Exception)
                {
                    returnRow.NB = "";
                }
            }
            else if (tempstr.Length == 1)
                returnRow.NB = NIC.B(368) + returnRow.NB;

            // Same bound of 12 as the first check, this time for PB. These three fields form the
            // second date that CalculateInterest parses.
            tempstr = FO(returnRow, NIC.B(155364));

            if (tempstr.Length == 2)
            {
                try
                {
                    iTemp = int.Parse(tempstr);
                    if (iTemp > 12)
                    {
                        J.WE(QR.C, RR.M, NIC.B(417), NIC.B(136685));
                        returnRow.PB = "";
                    }
                }
                catch (Exception)
                {
                    returnRow.PB = "";
                }
            }
            else if (tempstr.Length == 1)
                returnRow.PB = NIC.B(368) + returnRow.PB;

            // Same bound of 31, for QB.
            tempstr = FO(returnRow, NIC.B(155375));

            if (tempstr.Length == 2)
            {
                try
                {
                    iTemp = int.Parse(tempstr);
                    if (iTemp > 31)
                    {
                        J.WE(QR.C, RR.M, NIC.B(417), NIC.B(733110));
                        returnRow.QB = "";
                    }
                }
                catch (Exception)
                {
                    returnRow.QB = "";
                }
            }
            else if (tempstr.Length == 1)
                returnRow.QB = NIC.B(368) + returnRow.QB;

            int val = 0;

            // RC is two values of Q joined by NIC.B(300).
            returnRow.RC = FO(Q, NIC.B(10461)) + NIC.B(300) + FO(Q, NIC.B(10480));

            // Indexes 1 through 28 are added. Convert.ToInt32 rounds each amount to the nearest
            // integer, with halves going to the even neighbour, before adding.
            for (int i = 1; i < 29; i++)
                val += System.Convert.ToInt32(EO(NIC.B(142659), NIC.B(164101) + i));

            // ID holds the rounded sum of the 28 indexed amounts.
            incomeRow.ID = val;

            val = incomeRow.BE;
            val += incomeRow.CE;

            // DE is BE plus CE plus the thirteen columns JD through VD.
            incomeRow.DE = val + incomeRow.JD + incomeRow.KD + incomeRow.LD + incomeRow.MD + incomeRow.ND + incomeRow.OD + incomeRow.PD + incomeRow.QD + incomeRow.RD + incomeRow.SD + incomeRow.TD + incomeRow.UD + incomeRow.VD;
            incomeRow.EE = incomeRow.ID + incomeRow.DE;

            // VB and R.CC both receive the total income EE in one chained assignment.
            R.CC = returnRow.VB = incomeRow.EE;

            val = 0;
            // Indexes 1 through 14 of the deduction columns are summed into TB.
            for (int i = 1; i < 15; i++)
                val += System.Convert.ToInt32(EO(NIC.B(7831), NIC.B(164101) + i));
            
            deductionRow.TB = val;

            val = 0;
            // Starts at index 2, so the base column with index 1 is not part of GE.
            for (int i = 2; i < 18; i++)
                val += System.Convert.ToInt32(EO(NIC.B(7831), NIC.B(733115) + i));
            
            deductionRow.GE = val + deductionRow.UB + deductionRow.VB + deductionRow.WB + deductionRow.XB + deductionRow.YB + deductionRow.AC + deductionRow.ZB + deductionRow.BC + deductionRow.CC + deductionRow.DC + deductionRow.EC +
                    deductionRow.GC + deductionRow.FC;

            // Must run after GE and before IG, because it writes deductionRow.FF, which the IG sum
            // below includes.
            CalculateStateCredits();

            val = 0;
            // Indexes 1 through 8 of another deduction base are added ahead of the named columns.
            for (int i = 1; i < 9; i++)
                val += System.Convert.ToInt32(EO(NIC.B(7831), NIC.B(733122) + i));

            // IG includes FF from CalculateStateCredits, so moving that call after this line would
            // sum the previous pass's FF.
            deductionRow.IG = val + deductionRow.HE + deductionRow.IE + deductionRow.JE + deductionRow.KE + deductionRow.LE + deductionRow.ME + deductionRow.NE + deductionRow.OE + deductionRow.PE + deductionRow.QE + deductionRow.RE +
                    deductionRow.SE + deductionRow.TE + deductionRow.UE + deductionRow.VE + deductionRow.WE + deductionRow.XE + deductionRow.YE + deductionRow.ZE + deductionRow.AF + deductionRow.BF + deductionRow.CF + deductionRow.DF +
                    deductionRow.EF + deductionRow.FF + deductionRow.GF + deductionRow.HF + deductionRow.IF;

            // JG is the total of the three deduction groups. ML, OL and VL use it together with EE
            // to decide whether the form has content.
            deductionRow.JG = deductionRow.TB + deductionRow.GE + deductionRow.IG;

            returnRow.XB = deductionRow.JG;
            // AC and YB both receive income less deductions.
            returnRow.AC = returnRow.YB = returnRow.VB - returnRow.XB;
            returnRow.CC = returnRow.AC - returnRow.BC;
            returnRow.FC = returnRow.DC + returnRow.EC;
            returnRow.GC = returnRow.CC + returnRow.FC;

            // A zero CD passes GC straight through. Otherwise CD is applied as a percentage and
            // any fraction is dropped. For example, GC 10000 with CD 25 gives HC and IC 2500.
            if (returnRow.CD == 0.0)
            {
                returnRow.HC = 0;
                returnRow.IC = returnRow.GC;
            }
            else
            {
                returnRow.HC = (int)(returnRow.GC * returnRow.CD / 100.0);

                returnRow.IC = returnRow.HC;
            }

            returnRow.KC = returnRow.IC + returnRow.JC;

            // Fills the deductionRow interest columns ending in XG, which the next line reads, so
            // this call has to stay before it.
            CalculateInterest(returnRow.KC);

            // The cast to int drops any fraction of XG.
            returnRow.LC = (int)deductionRow.XG;

            // WB, NC and ZB each get 1 when the HO and JO tests on the pair of values hold.
            // Otherwise each copies its own source value.
            if (HO(returnRow.KC) && JO(returnRow.VB))
                returnRow.WB = 1;
            else
                returnRow.WB = returnRow.VB;

            if (JO(returnRow.KC) && HO(returnRow.VB))
                returnRow.NC = 1;
            else
                returnRow.NC = returnRow.KC;

            if (JO(returnRow.YB) && HO(returnRow.VB))
                returnRow.ZB = 1;
            else
                returnRow.ZB = returnRow.YB;

            // MC is reset on every pass and is only set again in the branch below.
            returnRow.MC = 0;

            // Only a negative LC with the DP flag on the return row reaches the cap logic.
            if (returnRow.LC < 0.0)
            {
                if (DP(returnRow, NIC.B(155484)))
                {
                    // InterestCap is the size of the negative LC, limited to 15000 on the next
                    // lines.
                    double InterestCap = -returnRow.LC;

                    if (InterestCap > 15000.0)
                    {
                        InterestCap = 15000.0;
                    }

                    // pen is 2500 plus half the result of AP on InterestCap and 2500.
                    double pen = 2500.0 + AP(InterestCap, 2500.0) * 0.5;

                    // LC is replaced by -pen, truncated, only when the capped amount exceeds pen.
                    // Otherwise LC keeps its original negative value.
                    if (InterestCap > pen)
                    {
                        returnRow.LC = (int)(-pen);
                    }

                    // MC mirrors KC with the sign flipped whenever the flag branch runs, whether
                    // or not LC was replaced.
                    returnRow.MC = -returnRow.KC;
                }
            }

            // MQ runs last, after every row value for this pass has been set.
            MQ();

            return NIC.B(1414);
        }

        ///<summary>
        ///Calculates the interest on the amount due for a period that ends
        ///before the end of the tax year.
        ///</summary>
        private void CalculateInterest(double dat100273)
        {
            // Each of the two dates is three return-row fields joined together. The parse below
            // reads them as four digits of year, two of month and two of day.
            string sTmp3 = FO(returnRow, NIC.B(155310)) + FO(returnRow, NIC.B(155325)) + FO(returnRow, NIC.B(155338));
            string sTmp4 = FO(returnRow, NIC.B(155351)) + FO(returnRow, NIC.B(155364)) + FO(returnRow, NIC.B(155375));

            /// set these values to zero now, apply rates later...
            deductionRow.RG = 0.0;
            // QG is set here and again after the date block, so it holds the amount passed in
            // whichever path runs.
            deductionRow.QG = dat100273;

            // KG is only refreshed from BB + CB + DB when NF and PF both return false. Otherwise
            // it keeps its prior value.
            if (!returnRow.NF() && !returnRow.PF() && !returnRow.PF())
            {
                deductionRow.KG = returnRow.BB + returnRow.CB + returnRow.DB;
            }

            // Both dates must be exactly 8 characters long and the DP flag on deductionRow must be
            // set. Otherwise TG is zeroed and RG stays 0.
            if (sTmp3.Length == 8 && sTmp4.Length == 8 && DP(deductionRow, NIC.B(10562)))
            {
                int tyr = -1;       /// the beginning of the period
                int tmo = -1;
                int tdy = -1;
                int eyr = -1;       /// the end of the period
                int emo = -1;
                int edy = -1;

                try
                {
                    // A non-numeric piece or an impossible date throws here or in the DateTime
                    // constructors. The empty catch then leaves RG at 0 and TG unchanged.
                    tyr = System.Convert.ToInt32(sTmp3.Substring(0, 4));
                    tmo = System.Convert.ToInt32(sTmp3.Substring(4, 2));
                    tdy = System.Convert.ToInt32(sTmp3.Substring(6, 2));

                    eyr = System.Convert.ToInt32(sTmp4.Substring(0, 4));
                    emo = System.Convert.ToInt32(sTmp4.Substring(4, 2));
                    edy = System.Convert.ToInt32(sTmp4.Substring(6, 2));

                    DateTime b = new DateTime(tyr, tmo, tdy);
                    DateTime e = new DateTime(eyr, emo, edy);

                    // The period is measured against 1 January and 31 December of the year in
                    // ZS.B.
                    DateTime MinDate = new DateTime(ZS.B, 1, 1);
                    DateTime MaxDate = new DateTime(ZS.B, 12, 31);

                    // Only a period ending before 31 December gets an RG amount. An end on or
                    // after that day zeroes TG instead.
                    if (e < MaxDate)
                    {
                        // The divisor defaults to ZR.VR days and is replaced by the length of the
                        // period only when it starts after 1 January.
                        int AllowedYrDays = ZR.VR;

                        if (b > MinDate)
                        {
                            TimeSpan ts = e - b;
                            AllowedYrDays = System.Convert.ToInt32(ts.TotalDays);
                        }

                        // This repeats the condition already checked above, so inside this block
                        // it is always true.
                        if (e < MaxDate)
                        {
                            TimeSpan ts = MaxDate - e;
                            int MaxPossibleYrDays = System.Convert.ToInt32(ts.TotalDays);
                            // The days left in the year are divided by the divisor. An end of 30
                            // September leaves 92 days, so with a 1 January start the ratio is 92
                            // / ZR.VR.
                            double percent = System.Convert.ToDouble(MaxPossibleYrDays) / System.Convert.ToDouble(AllowedYrDays);
                            deductionRow.RG = BP(dat100273, percent);
                        }
                    }
                    else
                    {
                        deductionRow.TG = 0.0;
                    }
                }
                catch (Exception) { }
            }
            else
            {
                // A missing or malformed date, or an unset flag, leaves RG at its reset value of 0
                // and TG at 0.
                deductionRow.TG = 0.0;
            }

            deductionRow.QG = dat100273;
            // SG is RG plus the amount passed in. UG is then SG less TG.
            deductionRow.SG = deductionRow.RG + deductionRow.QG;

            deductionRow.UG = deductionRow.SG - deductionRow.TG;

            // NG and PG come from LG, MG and OG, which are not set in this file. XG adds PG to UG,
            // and LL copies XG into LC.
            deductionRow.NG = deductionRow.LG + deductionRow.MG;
            deductionRow.PG = deductionRow.NG - deductionRow.OG;

            deductionRow.XG = deductionRow.PG + deductionRow.UG;
        }

        /// <summary>
        /// Reports false only when JO holds for both total income EE and total deductions JG. OL
        /// and VL use the same test.
        /// </summary>
        public override bool ML
        {
            get
            {
                // Both totals are read from the cached rows, so the answer reflects the last LL
                // pass.
                if (JO(incomeRow.EE) && JO(deductionRow.JG))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Each failed check adds one message built by TR. An empty collection means no entry
        /// failed a check.
        /// </summary>
        protected override StringCollection OL
        {
            get
            {
                string s;
                StringCollection sc = new StringCollection();

                // Returns the empty collection for the same case in which ML reports false, so no
                // other check runs.
                if (JO(incomeRow.EE) && JO(deductionRow.JG))
                    return sc;

                // A value other than NIC.B(417) and NIC.B(420) adds RR.XE. A value equal to
                // NIC.B(417) adds RR.KI only when any of GF, HF, DC or EC passes HO.
                if (!FO(returnRow, NIC.B(155386)).Equals(NIC.B(417)) && !FO(returnRow, NIC.B(155386)).Equals(NIC.B(420)))
                    sc.Add(TR.H(RR.XE));
                else if (!FO(returnRow, NIC.B(155386)).Equals(NIC.B(420)))
                {
                    if (HO(deductionRow.GF) || HO(deductionRow.HF) || HO(returnRow.DC) || HO(returnRow.EC))
                        sc.Add(TR.I(RR.KI, NIC.B(732631)));
                }

                // A message is added only when the field matches neither of the two accepted
                // values.
                if (!FO(returnRow, NIC.B(139893)).Equals(NIC.B(733131)))
                {
                    if (!FO(returnRow, NIC.B(139893)).Equals(NIC.B(5748)))
                        sc.Add(TR.H(RR.YE));
                }

                // Both dates are built the same way as in CalculateInterest and passed to KP with
                // the DP flag.
                s = FO(returnRow, NIC.B(155310)) + FO(returnRow, NIC.B(155325)) + FO(returnRow, NIC.B(155338));

                string s1 = FO(returnRow, NIC.B(155351)) + FO(returnRow, NIC.B(155364)) + FO(returnRow, NIC.B(155375));

                // Whatever messages KP produces are added to the same collection.
                KP(sc, s, s1, DP(returnRow, NIC.B(10573)), NIC.B(732631));

                if (!FO(returnRow, NIC.B(155351)).Equals(ZS.C))
                    sc.Add(TR.I(RR.WE, NIC.B(732631)));

                // UO is applied to both sides before comparing, so only the transformed values are
                // matched.
                s = UO(FO(returnRow, NIC.B(155212)));
                if (s.Equals(NIC.B(8377)))
                    sc.Add(TR.H(RR.AF));
                else if (!UO(s).Equals(UO(FO(NIC.B(371), NIC.B(5005)))))
                    sc.Add(TR.H(RR.CF));

                // QC is checked only when RI returns false and QC is not empty. It must be 9
                // characters and pass NR.XN.
                if (!returnRow.RI() && returnRow.QC.Length != 0 && (returnRow.QC.Length != 9 || !NR.XN(returnRow.QC)))
                    sc.Add(TR.I(RR.EJ, NIC.B(732631)));

                // The first failing condition adds a message and the later checks are skipped. An
                // empty 155246 or a 155280 that is not 6 characters long is reported before QO and
                // RO are tried.
                if (FO(returnRow, NIC.B(155246)).Length == 0 || FO(returnRow, NIC.B(155280)).Length != 6)
                    sc.Add(TR.I(RR.WB, NIC.B(732631)));
                else if (!QO(FO(returnRow, NIC.B(155280))))
                    sc.Add(TR.I(RR.FF, NIC.B(732631)));
                else if (!RO(FO(returnRow, NIC.B(155280))))
                    sc.Add(TR.I(RR.SF, NIC.B(732631)));

                // The message text depends on TR.E. Both paths report the same RR.T code.
                if (FO(returnRow, NIC.B(10582)).Length == 0 || !HQ(FO(returnRow, NIC.B(10582)))) { 
                    string temp;

                    if (TR.E)
                        temp = NIC.B(733136);
                    else
                        temp = NIC.B(733229);
                    sc.Add(TR.J(RR.T, NIC.B(732631), temp));
                }

                // An empty 155192 is accepted. Only a non-empty value is passed to SO.
                s = FO(returnRow, NIC.B(155192));
                if (s.Length != 0)
                    if (!SO(s))
                        sc.Add(TR.H(RR.BF));
                // JF returning true, or a Z that is blank or NIC.B(368) after trimming, adds
                // RR.EF.
                if (returnRow.JF() || returnRow.Z.Trim().Equals(NIC.B(368)) || returnRow.Z.Trim().Length == 0)
                    sc.Add(TR.H(RR.EF));

                // At most one RR.DF message is added. The loop stops at the first of the five
                // entries that has its 718117 field set but its 718128 field empty.
                for (int i = 0; i < 5; i++)
                {
                    if (FO(NIC.B(1377), NIC.B(5748) + Convert.ToString(i + 1) + NIC.B(718117)).Length != 0)
                    {
                        if (FO(NIC.B(1377), NIC.B(5748) + Convert.ToString(i + 1) + NIC.B(718128)).Length == 0)
                        {
                            sc.Add(TR.H(RR.DF));
                            break;
                        }
                    }
                }

                // The entry checks below run only when 139893 equals NIC.B(5748).
                if (FO(returnRow, NIC.B(139893)).Equals(NIC.B(5748)))
                {
                    bool ffl = false;
                    // An entry is marked used when its 718128 field is set. If none is marked,
                    // RR.UF is reported and no rates are checked.
                    bool[] cols = new bool[5];

                    for (int i = 0; i < 5; ++i)
                    {
                        if (FO(NIC.B(1377), NIC.B(5748) + Convert.ToString(i + 1) + NIC.B(718128)).Length != 0)
                        {
                            cols[i] = true;
                            ffl = true;
                        }
                        else
                        {
                            cols[i] = false;
                        }
                    }

                    if (!ffl)
                    {
                        sc.Add(TR.J(RR.UF, NIC.B(732631), NIC.B(420)));
                    }
                    else
                    {
                        // Q.B is turned into text and compared as a string with each 8-character
                        // entry date.
                        string orgyyyymmdd = Convert.ToString(Q.B);

                        // The total starts from CD and then adds the rate of every one of the five
                        // entries, including unmarked ones.
                        double accum = returnRow.CD;

                        for (int x = 0; x < 5; ++x)
                        {
                            string p = Convert.ToString(x + 1);
                            double itemprate = EO(NIC.B(1377), NIC.B(5748) + p + NIC.B(733314));

                            if (cols[x])
                            {

                                /// First find duplicates dates...
                                string x1 = FO(NIC.B(1377), NIC.B(5748) + p + NIC.B(137188));

                                // A date that is not 8 characters long skips the duplicate and SO
                                // checks but still goes through the rate check below.
                                if (x1.Length == 8)
                                {
                                    if (x1.Equals(orgyyyymmdd))
                                        sc.Add(TR.J(RR.XF, NIC.B(732631), x1));

                                    if (!SO(x1))
                                        sc.Add(TR.J(RR.WF, NIC.B(732631), FO(NIC.B(1377), NIC.B(5748) + Convert.ToString(x + 1) + NIC.B(718128))));

                                    // Compares the date with every earlier entry. Each earlier
                                    // entry with the same date adds one RR.XF message.
                                    for (int y = 0; y < x; ++y)
                                    {
                                        string t = Convert.ToString(y + 1);
                                        string x2 = FO(NIC.B(1377), NIC.B(5748) + t + NIC.B(137188));

                                        if (x1.Equals(x2) || x1.Equals(orgyyyymmdd))
                                        {
                                            sc.Add(TR.J(RR.XF, NIC.B(732631), x1));
                                        }
                                    }
                                }

                                // Only used entries are checked for a rate failing the JO test.
                                if (JO(itemprate))
                                    sc.Add(TR.J(RR.YF, NIC.B(732631), FO(NIC.B(1377), NIC.B(5748) + Convert.ToString(x + 1) + NIC.B(718128))));

                            }

                            accum += itemprate;
                        }

                        // The total must lie strictly between 99.99 and 100.01. For example, CD 50
                        // with entry rates 30 and 20 gives 100 and passes, while 50, 30 and 19
                        // gives 99 and adds RR.ZF.
                        if (!(accum > 99.99 && accum < 100.01))
                            sc.Add(TR.I(RR.ZF, NIC.B(732631)));
                    }
                }

                return sc;
            }
        }

        ///<summary>
        ///Writes the electronic filing records of this form.
        ///</summary>
        public override int VL(StreamWriter fs, int linecount, int filecount)
        {
            // Every record ends with this single character and no line feed. Each write below adds
            // one to linecount.
            char eol = Convert.ToChar(13);/*Carriage Return*/
            // The payment count record always holds 6, whatever the entries contain.
            int totalpayments = 6;


            string temp, s_recnum = Convert.ToString(filecount);

            /// Calculate.
            if (JO(incomeRow.EE) && JO(deductionRow.JG)) return linecount;

            // LL runs with J.KD set to true, and the caller's setting is restored right after, so
            // the calculated values match what is written.
            bool saveKD = J.KD;
            J.KD = true;

            LL();
            
            J.KD = saveKD;

            // The first record carries the file counter passed in. The second record has no
            // variable part.
            fs.Write(NIC.B(9763) + s_recnum + eol);
            ++linecount;
            fs.Write(NIC.B(9792) + eol);
            ++linecount;

            // The three parts are joined, and the record is written only when the result is not
            // empty.
            temp = FO(returnRow, NIC.B(139872)) + FO(returnRow, NIC.B(139879)) + FO(returnRow, NIC.B(139886));

            if (temp.Length != 0)
            {
                fs.Write(NIC.B(9805) + temp + eol);
                ++linecount;
            }

            fs.Write(NIC.B(9820) + FO(returnRow, NIC.B(10582)) + eol);
            ++linecount;

            // QC is written only when RI returns false and QC is exactly 9 characters long. Other
            // lengths write nothing.
            if (!returnRow.RI())
            {
                if (returnRow.QC.Length == 9)
                {
                    fs.Write(NIC.B(9835) + returnRow.QC + eol);
                    ++linecount;
                }
            }

            // These dates are written as joined, with no length check, unlike the entry dates
            // further down.
            temp = FO(returnRow, NIC.B(155310)) + FO(returnRow, NIC.B(155325)) + FO(returnRow, NIC.B(155338));

            fs.Write(NIC.B(9865) + temp + eol);
            ++linecount;

            temp = FO(returnRow, NIC.B(155351)) + FO(returnRow, NIC.B(155364)) + FO(returnRow, NIC.B(155375));

            fs.Write(NIC.B(9882) + temp + eol);
            ++linecount;

            temp = FO(returnRow, NIC.B(155229));

            // An empty value is replaced by NIC.B(300), and anything longer than 30 characters is
            // cut to its first 30.
            if (temp.Length == 0)
            {
                temp = NIC.B(300);
            }
            else if (temp.Length > 30)
            {
                    temp = temp.Substring(0,30);
            }
            
            fs.Write(NIC.B(9899) + temp + eol);
            ++linecount;

            try
            {
                // Written only when 155246 is set and 155280 is exactly 6 characters. The first
                // part is upper-cased and cut to 30 characters. Any exception skips this record
                // and lets the file go on.
                if (FO(returnRow, NIC.B(155246)).Length != 0 && FO(returnRow, NIC.B(155280)).Length == 6)
                {
                    string s = FO(returnRow, NIC.B(155246)).ToUpper();

                    if (s.Length > 30)
                    {
                        s = s.Substring(0, 30);
                    }

                    fs.Write(NIC.B(6510) + s + NIC.B(1303) + FO(returnRow, NIC.B(155280)) + eol);
                    ++linecount;
                }
            }
            catch (Exception) { }

            fs.Write(NIC.B(9925) + FO(returnRow, NIC.B(155386)) + eol);
            ++linecount;

            fs.Write(NIC.B(9944) + System.Convert.ToString(totalpayments) + eol);
            ++linecount;
            // A flag-only record written when the DP flag is set.
            if (DP(returnRow, NIC.B(10573)))
            {
                fs.Write(NIC.B(9963) + eol);
                ++linecount;
            }

            // Skipped when PJ returns true. Otherwise CD is written only when HO passes and LO on
            // CD and 100 does not.
            if (!returnRow.PJ())
            {
                if (HO(returnRow.CD))
                {
                    if (!LO(returnRow.CD, 100.0))
                    {
                        // CD is scaled by 100 and rounded, then left-padded. For example, 12.5
                        // becomes 1250 and 7.5 becomes 750, padded to four characters.
                        int ipercent = (int)Math.Round(returnRow.CD * 100.0);

                        string sPct = System.Convert.ToString(ipercent);

                        while (sPct.Length < 4) sPct = NIC.B(368) + sPct;

                        // A value longer than four characters, from a CD of 100 or more, writes no
                        // record.
                        if (sPct.Length == 4)
                        {
                            fs.Write(NIC.B(9984) + sPct + eol);
                            ++linecount;
                        }
                    }
                }
            }

            // In this method an entry counts as present when its 733314 field is set, whereas OL
            // checks the 718128 field.
            bool[] cleanDates = new bool[5];

            bool dsl = false;

            for (int i = 0; i < 5; i++)
            {
                if (FO(NIC.B(1377), NIC.B(5748) + System.Convert.ToString(i + 1) + NIC.B(733314)).Length != 0)
                {
                    cleanDates[i] = true;
                    dsl = true;
                }
                else
                {
                    cleanDates[i] = false;
                }
            }

            if (dsl)
            {
                // Present entries are numbered in order from 1, with gaps closed up. If entries 1
                // and 3 are present, they are written as 1 and 2.
                int counts = 1;

                for (int i = 0; i < 5; i++)
                {
                    if (cleanDates[i])
                    {
                        string strpm = System.Convert.ToString(i + 1);
                        string strdat = FO(NIC.B(1377), NIC.B(5748) + strpm + NIC.B(137188));
                        // A date that is not 8 characters long is replaced by NIC.B(6655) rather
                        // than written as it is.
                        if (strdat.Length != 8)
                        {
                            strdat = NIC.B(6655);
                        }

                        fs.Write(NIC.B(10703) + System.Convert.ToString(counts) + eol);
                        ++linecount;

                        fs.Write(NIC.B(10714) + strdat + eol);
                        ++linecount;

                        string a = FO(NIC.B(1377), NIC.B(5748) + strpm + NIC.B(718117));
                        if (a.Length == 0) a = NIC.B(300);
                        string b = FO(NIC.B(1377), NIC.B(5748) + strpm + NIC.B(718128));
                        if (b.Length == 0) b = NIC.B(300);

                        fs.Write(NIC.B(6480) + a + eol);
                        ++linecount;

                        fs.Write(NIC.B(6495) + b + eol);
                        ++linecount;

                        // The rate is scaled by 10000 and rounded. For example, 0.25 gives 2500.
                        // It is padded to 6 characters and cut to 6. A zero result writes no
                        // record.
                        int st = (int)Math.Round(EP(returnRow[NIC.B(5748) + strpm + NIC.B(733314)]) * 10000.0);

                        if (st != 0)
                        {
                            string st1 = System.Convert.ToString(st);
                            while (st1.Length < 6) st1 = NIC.B(368) + st1;
                            st1 = st1.Substring(0, 6);

                            fs.Write(NIC.B(10742) + st1 + eol);
                            ++linecount;
                        }

                        // The number advances for each present entry even when no rate record was
                        // written for it.
                        ++counts;
                    }
                } // for...
            } // if (dsl)...


            // A record with no variable part, written after the entry block in every case.
            fs.Write(NIC.B(733321) + eol);
            ++linecount;

            try
            {
                // The block is written when both 155024 and 155039 are set, or when 155054 is set.
                // Each part is cut to 30 characters and skipped when empty.
                if ((FO(returnRow, NIC.B(155024)).Length != 0 && FO(returnRow, NIC.B(155039)).Length != 0) || FO(returnRow, NIC.B(155054)).Length != 0)
                {
                    fs.Write(NIC.B(733334) + eol);
                    ++linecount;
                
                    string temp1 = FO(returnRow, NIC.B(155024));
                    if (temp1.Length > 30) { temp1 = temp1.Substring(0,30); }
                    if (temp1.Length != 0) { fs.Write(NIC.B(6480) + temp1 + eol); ++linecount; }
                    temp1 = FO(returnRow, NIC.B(155039));
                    if (temp1.Length > 30) { temp1 = temp1.Substring(0,30); }
                    if (temp1.Length != 0) { fs.Write(NIC.B(6495) + temp1 + eol); ++linecount; }
                    temp1 = FO(returnRow, NIC.B(155054));
                    if (temp1.Length > 30) { temp1 = temp1.Substring(0,30); }
                    if (temp1.Length != 0) { fs.Write(NIC.B(733351) + temp1 + eol); ++linecount; }

                    // M, N, O and P are written only when all four of the fields 155069, 155080,
                    // 155093 and 155102 are non-empty.
                    if (FO(returnRow, NIC.B(155069)).Length != 0)
                    {
                        if (FO(returnRow, NIC.B(155080)).Length != 0)
                        {
                            if (FO(returnRow, NIC.B(155093)).Length != 0)
                            {
                                if (FO(returnRow, NIC.B(155102)).Length != 0)
                                {
                                    temp1 = returnRow.M;
                                    if (temp1.Length > 30) { temp1 = temp1.Substring(0, 30); }
                                    fs.Write(NIC.B(6510) + temp1 + eol);
                                    ++linecount;

                                    temp1 = returnRow.N;
                                    // N is cut to 28 characters. UO is applied to O, and the three
                                    // parts are joined with NIC.B(1303).
                                    if (temp1.Length > 28) { temp1 = temp1.Substring(0, 28); }
                                    fs.Write(NIC.B(733366) + temp1 + NIC.B(1303) + UO(returnRow.O) + NIC.B(1303) + returnRow.P + eol);
                                    ++linecount;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            temp = FO(returnRow, NIC.B(139893));
            // Exactly one of two records is written, depending on whether 139893 equals
            // NIC.B(733131).
            if (temp.Equals(NIC.B(733131)))
            {
                fs.Write(NIC.B(733373) + eol);
                ++linecount;
            }
            else
            {
                fs.Write(NIC.B(733394) + eol);
                ++linecount;
            }

            try
            {
                // Each pair is written only when both numbers are non-zero and their joined digits
                // are exactly 10 characters long. A conversion failure skips the rest of the try
                // block.
                if (returnRow.S != 0 && returnRow.T != 0) 
                {
                    temp = System.Convert.ToString(returnRow.S) + System.Convert.ToString(returnRow.T);
                    if (temp.Length == 10)
                    {
                        fs.Write(NIC.B(733415) + temp + eol);
                        ++linecount;
                    }
                }

                if (returnRow.Q != 0 && returnRow.R != 0)
                {
                    temp = System.Convert.ToString(returnRow.Q) + System.Convert.ToString(returnRow.R);
                    if (temp.Length == 10)
                    {
                        fs.Write(NIC.B(733434) + temp + eol);
                        ++linecount;
                    }
                }
            }
            catch (Exception) { }

            // Each of the three flags is written as NIC.B(417) when DP is set and as NIC.B(368)
            // when it is not.
            temp = (DP(returnRow, NIC.B(155405))) ? NIC.B(417) : NIC.B(368);
            fs.Write(NIC.B(733453) + temp + eol);
            ++linecount;

            temp = (DP(returnRow, NIC.B(155418))) ? NIC.B(417) : NIC.B(368);
            fs.Write(NIC.B(733472) + temp + eol);
            ++linecount;

            temp = (DP(returnRow, NIC.B(155427))) ? NIC.B(417) : NIC.B(368);
            fs.Write(NIC.B(733491) + temp + eol);
            ++linecount;

            // An empty value becomes NIC.B(6655). A shorter value is left-padded with NIC.B(368)
            // to 8 characters, and a longer one is written as it is.
            temp = FO(returnRow, NIC.B(155192));
            temp = (temp.Length == 0) ? NIC.B(6655) : temp;
            if (temp.Length != 8)
            {
                while (temp.Length < 8)
                    temp = NIC.B(368) + temp;
            }

            fs.Write(NIC.B(733510) + temp + eol);
            ++linecount;

            // A flag-only record, written only when 155159 equals NIC.B(410).
            if (FO(returnRow, NIC.B(155159)).Equals(NIC.B(410)))
            {
                fs.Write(NIC.B(733529) + eol);
                ++linecount;
            }

            // Z is left-padded to at least two characters, and only one pad character is added.
            temp = System.Convert.ToString(returnRow.Z);
            if (temp.Length < 2)
                temp = NIC.B(368) + temp;

            fs.Write(NIC.B(733550) + temp + eol);
            ++linecount;

            // UO is applied to the same field that OL checks before it is written.
            temp = UO(FO(returnRow, NIC.B(155212)));
            fs.Write(NIC.B(733569) + temp + eol);
            ++linecount;

            // NIC.B(1837) maps to NIC.B(420), and every other value, including empty, maps to
            // NIC.B(417).
            temp = FO(returnRow, NIC.B(155170)).Equals(NIC.B(1837)) ? NIC.B(420) : NIC.B(417);
            fs.Write(NIC.B(733588) + temp + eol);
            ++linecount;

            if (FO(returnRow, NIC.B(155181)).Equals(NIC.B(410)))
            {
                fs.Write(NIC.B(733607) + eol);
                ++linecount;
            }

            fs.Write(NIC.B(10009) + eol);
            ++linecount;

            // Fetched fresh and used only as the source row for fieldMap entries whose index 2
            // value is NIC.B(732656 + 1) in the map.
            ZenleRex.TaxEngine.TaxDataRep.AZB all = DDU.B(J.DD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.AZB;

            // Records are written in fieldMap order. Each entry writes at most one record.
            for (int x = 0; x < fieldMap.GetLength(0); x++)
            {
                DataRow dr;
                string source = fieldMap[x, 2];

                // Three source values select the return, income and fetched rows. Any other value
                // falls through to deductionRow.
                if (source == NIC.B(417))
                    dr = returnRow;
                else if (source == NIC.B(420))
                    dr = incomeRow;
                else if (source == NIC.B(732657))
                    dr = all;
                else
                    dr = deductionRow;

                // The amount is read from the column named in index 1 of the chosen row.
                double val = EP(dr[fieldMap[x, 1]]);

                // The test truncates, so an amount with a magnitude below 1, such as 0.75, writes
                // nothing.
                if ((int)val != 0)
                {
                    // Rounding to two places is followed by an int cast that drops the fraction.
                    // For example, 123.456 becomes 123.46 and is written as 123.
                    val = System.Math.Round(val, 2);
                    temp = System.Convert.ToString((int)val);

                    // A label starting with a digit is written as it stands. Otherwise the label
                    // names a column of the same row whose value is left-padded to three
                    // characters with NIC.B(368).
                    if (char.IsDigit(fieldMap[x, 0].ToCharArray()[0]))
                    {
                        fs.Write(NIC.B(8859) + fieldMap[x, 0] + NIC.B(1303) + temp + eol);
                        ++linecount;
                    }
                    else
                    {
                        string temp1 = dr[fieldMap[x, 0]].ToString();
                        while(temp1.Length<3) temp1=NIC.B(368)+temp1;

                        fs.Write(NIC.B(8859) + temp1 + NIC.B(1303) + temp + eol);
                        ++linecount;
                    }
                }
            }

            // A closing record is added only when IC, set in LL, is zero.
            if (returnRow.IC == 0)
            {
                fs.Write(NIC.B(733628) + eol);
                ++linecount;
            }

            // The caller receives the count it passed in plus one for every record written here.
            return linecount;
        }
    }
}
