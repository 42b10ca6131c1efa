/*
 * Calculates and exports the rows that KFR keeps for one index value in the TaxQCDataRep tables.
 * The constructor finds the instance's row in each of seven tables by matching R to the index. HSS
 * then recalculates those rows in a fixed order, each step reading what earlier steps wrote, and
 * XP runs HSS after every edit. TSS reads the computed rows to fill a
 * TP1DDeclarationFormulaire_TP1DTP_80 declaration, BP adds validation messages, and QSS and NSS
 * copy rows into or clear the KEY80 table. A mapping table loaded once from an embedded resource
 * is shared by all instances.
 */
namespace A {
    using ZenleRex;
    using ZenleRex.TaxEngine;
    using ZenleRex.TaxEngine.MRQXML;
    using System;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Collections.Specialized;
    using System.Reflection;
    using System.Resources;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Each instance caches its own matching rows and two flags, while the mapping table and the
    /// carriage-return character are static and shared. It overrides ZP, TUI, XP and BP from JSR.
    /// </summary>
    public class KFR : JSR {
        /// <summary>
        /// Dataset taken from repository.HS in the constructor; every row field below belongs to
        /// its tables, and TP_L, TP80P2 and KEY80 are read from it directly later.
        /// </summary>
        private TaxQCDataRep taxData;
        /// <summary>
        /// Set in the constructor by matching each row's R value to the index; HSS, TSS, BP and QSS
        /// read and write them directly. When no row matches, each keeps the last row visited, and
        /// an empty table leaves it null.
        /// </summary>
        private TaxQCDataRep.LQU businessRow;
        private TaxQCDataRep.XQU incomeRow;
        private TaxQCDataRep.YQU capitalCostRow;
        private TaxQCDataRep.CQU homeRow;
        private TaxQCDataRep.WQU allocationRow;
        private TaxQCDataRep.ZNU form1086Row;
        private TaxQCDataRep.BNU form1086ARow;
        /// <summary>
        /// False until HSS has run CopyAllMappedValues once; the constructor and XP (for screens
        /// with the UUR.R(403934) prefix) clear it so the next HSS repeats the full copy.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Set only through the TUI setter; when true, CopyAllMappedValues, UpdateTotals and the
        /// per-field mapping in XP do nothing, and HSS skips its TAS/MAS branch, while the rest of
        /// HSS still runs.
        /// </summary>
        private bool calculationDisabled;

        /// <summary>
        /// Links the instance to its rows and fills one of businessRow's T, M and O fields; no
        /// calculation runs here, so the rows hold computed values only after HSS.
        /// </summary>
        public KFR(VIR repository , int index) : base(repository , index) {
            taxData = repository.HS as TaxQCDataRep;
            // Each of the seven searches walks its table in order and stops at the first row whose
            // R equals index; the loop variable doubles as the result, so with no match the field
            // ends holding the table's last row.
            foreach ( DataRow row in taxData.TP80P1.Rows ) {
                businessRow = row as TaxQCDataRep.LQU;
                if ( businessRow.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP80P2.Rows ) {
                incomeRow = row as TaxQCDataRep.XQU;
                if ( incomeRow.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP80P3.Rows ) {
                capitalCostRow = row as TaxQCDataRep.YQU;
                if ( capitalCostRow.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP80P4.Rows ) {
                homeRow = row as TaxQCDataRep.CQU;
                if ( homeRow.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP80_1.Rows ) {
                allocationRow = row as TaxQCDataRep.WQU;
                if ( allocationRow.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP1086_23_12_p.Rows ) {
                form1086Row = row as TaxQCDataRep.ZNU;
                if ( form1086Row.R == index ) {
                    break;
                }
            }
            foreach ( DataRow row in taxData.TP1086_23_12A_p.Rows ) {
                form1086ARow = row as TaxQCDataRep.BNU;
                if ( form1086ARow.R == index ) {
                    break;
                }
            }
            // Exactly one of T, M and O receives UUR.R(522) and the other two are cleared, checked
            // in the order TAS, OAS, MAS; if none holds, all three keep their stored values. TSS
            // later reads these fields to choose between U6, U7 and U8.
            if ( TAS ) {
                businessRow.T = UUR.R(522);
                businessRow.M = "";
                businessRow.O = "";
            }
            else if ( OAS ) {
                businessRow.T = "";
                businessRow.M = UUR.R(522);
                businessRow.O = "";
            }
            else if ( MAS ) {
                businessRow.T = "";
                businessRow.M = "";
                businessRow.O = UUR.R(522);
            }
            // Forces the first HSS call to copy every mapped value before calculating.
            initialized = false;
        }

        /// <summary>
        /// Character 13, written at the end of each line that WriteAllocation emits.
        /// </summary>
        static char carriageReturn = Convert.ToChar(13);

        /// <summary>
        /// Cache for MappingTable, shared by all instances; null until the first read.
        /// </summary>
        static DataTable mappingTable = null;
        /// <summary>
        /// Loads the embedded resource on first use and keeps one table from it; later reads return
        /// the cached table. CopyAllMappedValues and XP read the same four columns from each row
        /// into sourceScreen, sourceField, targetScreen and targetField.
        /// </summary>
        static DataTable MappingTable {
            get {
                if ( mappingTable != null ) {
                    return mappingTable;
                }
                Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(global::A.QZ.MKI + UUR.R(406448));
                DataSet mappingSet = new DataSet();
                mappingSet.ReadXml(resource);
                // Copy detaches the table from the temporary DataSet, which is not kept.
                mappingTable = mappingSet.Tables[UUR.R(406507)].Copy();
                return mappingTable;
            }
        }

        /// <summary>
        /// When AJI holds for incomeRow.N the result is the negation of AJI on incomeRow.TS;
        /// otherwise it is true. HSS recomputes both fields, so the value reflects the last
        /// calculation.
        /// </summary>
        public override bool ZP {
            get {
                if ( AJI(incomeRow.N) ) {
                    return !AJI(incomeRow.TS);
                }
                return true;
            }
        }

        /// <summary>
        /// Write-only; the stored value feeds the guards in the calculation methods, and nothing in
        /// this class resets it.
        /// </summary>
        protected override bool TUI {
            set {
                calculationDisabled = value;
            }
        }

        /// <summary>
        /// Passes each mapping row's source value from C.MK to C.GA for its target, then refreshes
        /// the totals and copies three values onto screen UUR.R(30449). Only HSS calls it, once per
        /// initialization cycle.
        /// </summary>
        private void CopyAllMappedValues() {
            if ( calculationDisabled ) {
                return;
            }
            DataTable mapping = MappingTable;
            string sourceScreen = "";
            string sourceField = "";
            string targetScreen = "";
            string targetField = "";
            foreach ( DataRow mapRow in mapping.Rows ) {
                sourceScreen = (string)mapRow[UUR.R(405474)];
                sourceField = (string)mapRow[UUR.R(405483)];
                targetScreen = (string)mapRow[UUR.R(405492)];
                targetField = (string)mapRow[UUR.R(405501)];
                // Rows whose source field is UUR.R(406522) are skipped when C.JK returns an empty
                // string for them, so an empty source leaves the target as it was; every other row
                // is copied unconditionally.
                if ( sourceField.Equals(UUR.R(406522)) ) {
                    if ( C.JK(sourceScreen , sourceField , QB).Length == 0 ) {
                        continue;
                    }
                }
                C.GA(targetScreen , targetField , QB , C.MK(sourceScreen , sourceField , QB));
            }
            // Totals run after all mapped copies so they include the copied values.
            UpdateTotals();
            // These three copies read from screen UUR.R(146) through C.JK, unlike the mapping
            // loop, which reads through C.MK.
            C.GA(UUR.R(30449) , UUR.R(8714) , QB , C.JK(UUR.R(146) , UUR.R(406531) , QB));
            C.GA(UUR.R(30449) , UUR.R(406542) , QB , C.JK(UUR.R(146) , UUR.R(406549) , QB));
            C.GA(UUR.R(30449) , UUR.R(406560) , QB , C.JK(UUR.R(146) , UUR.R(406567) , QB));
        }

        /// <summary>
        /// Writes five sums onto screen UUR.R(30475), each adding C.UK values of screen UUR.R(1287)
        /// fields: two, four, two, two and two fields in turn. Each total is rebuilt from scratch,
        /// so repeated calls give the same result.
        /// </summary>
        private void UpdateTotals() {
            if ( calculationDisabled ) {
                return;
            }
            C.GA(UUR.R(30475) , UUR.R(406578) , QB , C.UK(UUR.R(1287) , UUR.R(406587) , QB) + C.UK(UUR.R(1287) , UUR.R(406596) , QB));
            C.GA(UUR.R(30475) , UUR.R(406605) , QB , C.UK(UUR.R(1287) , UUR.R(406614) , QB) + C.UK(UUR.R(1287) , UUR.R(406623) , QB) + C.UK(UUR.R(1287) , UUR.R(406632) , QB) + C.UK(UUR.R(1287) , UUR.R(406641) , QB));
            C.GA(UUR.R(30475) , UUR.R(406650) , QB , C.UK(UUR.R(1287) , UUR.R(406663) , QB) + C.UK(UUR.R(1287) , UUR.R(406672) , QB));
            C.GA(UUR.R(30475) , UUR.R(406681) , QB , C.UK(UUR.R(1287) , UUR.R(406694) , QB) + C.UK(UUR.R(1287) , UUR.R(406703) , QB));
            C.GA(UUR.R(30475) , UUR.R(406712) , QB , C.UK(UUR.R(1287) , UUR.R(406721) , QB) + C.UK(UUR.R(1287) , UUR.R(406732) , QB));
        }

        /// <summary>
        /// Edit handler: runs base.XP(), reacts to the edited screen and field, recalculates
        /// through HSS and returns the base result. The base call is the parameterless overload.
        /// </summary>
        public override string XP(string screen , string field) {
            string result = base.XP();
            // Edits on screens with this prefix clear initialized, so the HSS call below repeats
            // the full copy and totals.
            if ( screen.StartsWith(UUR.R(403934)) ) {
                initialized = false;
            }
            // Fields with either prefix only refresh the totals. Any other field copies just the
            // first mapping row whose source screen and field both equal the edited pair, and a
            // field with no such row copies nothing.
            if ( field.StartsWith(UUR.R(406743)) || field.StartsWith(UUR.R(406748)) ) {
                UpdateTotals();
            }
            else if ( !calculationDisabled ) {
                DataTable mapping = MappingTable;
                string sourceScreen = "";
                string sourceField = "";
                string targetScreen = "";
                string targetField = "";
                foreach ( DataRow mapRow in mapping.Rows ) {
                    sourceScreen = (string)mapRow[UUR.R(405474)];
                    sourceField = (string)mapRow[UUR.R(405483)];
                    if ( sourceField.Equals(field) && sourceScreen.Equals(screen) ) {
                        targetScreen = (string)mapRow[UUR.R(405492)];
                        targetField = (string)mapRow[UUR.R(405501)];
                        C.GA(targetScreen , targetField , QB , C.MK(sourceScreen , sourceField , QB));
                        // Stops at the first match, so a second mapping row for the same source is
                        // not applied here, though CopyAllMappedValues applies every row.
                        break;
                    }
                }
            }
            // HSS runs on every edit, even when calculation is disabled, because only some of its
            // steps check that flag.
            HSS();
            return result;
        }

        /// <summary>
        /// Recalculates without a per-field mapping copy; HSS still performs the full copy if
        /// initialized is false.
        /// </summary>
        public override string XP() {
            string result = base.XP();
            HSS();
            return result;
        }

        /// <summary>
        /// Maps a rate class to the factor used in CalculateCapitalCost: JJI matches on 54 or 43.1
        /// give 7/3 (about 2.333), 53 or 43.2 give 1, 50 gives 9/11 (about 0.818), 55 gives 1.5,
        /// and anything else 0.5. The checks run in that order, so the first match wins.
        /// </summary>
        protected double GSS(double rateClass) {
            if ( JJI(rateClass , 54) || JJI(rateClass , 43.1) ) {
                return 7.0 / 3.0;
            }
            if ( JJI(rateClass , 53) || JJI(rateClass , 43.2) ) {
                return 1.0;
            }
            if ( JJI(rateClass , 50) ) {
                return 9.0 / 11.0;
            }
            if ( JJI(rateClass , 55) ) {
                return 1.5;
            }
            return 1.0 / 2.0;
        }

        /// <summary>
        /// Recomputes nine groups of capitalCostRow columns, then derives incomeRow.JS and
        /// incomeRow.DI, caps homeRow.E, totals form1086Row.MR and caps businessRow.KI at 100. HSS
        /// calls it after the business-income step and before the income totals that read
        /// incomeRow.DI.
        /// </summary>
        private void CalculateCapitalCost() {
            // Both override states are fixed once before the loop: a value is recalculated unless
            // JG (or GG) is false and NHI holds for AI (or KI), and that choice applies to all
            // nine groups.
            bool adjustmentOverridden = !capitalCostRow.JG() && NHI(capitalCostRow.AI);
            bool claimOverridden = !capitalCostRow.GG() && NHI(capitalCostRow.KI);
            // classIndex takes the values 1, 11, 21 and so on up to 81, nine groups, each
            // addressed by a column-name prefix built from the index.
            for ( int classIndex = 1 ; classIndex < 90 ; classIndex += 10 ) {
                string prefix = UUR.R(1891) + classIndex.ToString() + UUR.R(14642);
                // The first group uses UUR.R(8714) instead of UUR.R(1891) as the leading part of
                // its prefix.
                if ( classIndex == 1 ) {
                    prefix = UUR.R(8714) + classIndex.ToString() + UUR.R(14642);
                }
                // The group's UUR.R(498) column drives both the factor from GSS and the rate DRS
                // writes into the UUR.R(22884) column, which later sets maximumClaim.
                double rateClass = (double)capitalCostRow[prefix + UUR.R(498)];
                double factor = GSS(rateClass);
                capitalCostRow[prefix + UUR.R(22884)] = DRS(rateClass);
                // The UUR.R(1904) column is the UUR.R(501) column plus the UUR.R(504) column minus
                // the UUR.R(1896) column; for example 10000 + 2000 − 500 gives 11500.
                capitalCostRow[prefix + UUR.R(1904)] = (double)capitalCostRow[prefix + UUR.R(501)] + (double)capitalCostRow[prefix + UUR.R(504)] - (double)capitalCostRow[prefix + UUR.R(1896)];
                // The next three values build on each other in order: UUR.R(406753) comes from
                // UUR.R(1896), UUR.R(406760) and UUR.R(504); UUR.R(406767) uses UUR.R(406753)
                // scaled by factor; netAdditions combines the same inputs for the adjustment
                // below.
                capitalCostRow[prefix + UUR.R(406753)] = RHI((double)capitalCostRow[prefix + UUR.R(1896)] + (double)capitalCostRow[prefix + UUR.R(406760)] , (double)capitalCostRow[prefix + UUR.R(504)]);
                capitalCostRow[prefix + UUR.R(406767)] = RHI((double)capitalCostRow[prefix + UUR.R(406760)] , (double)capitalCostRow[prefix + UUR.R(406753)]) * factor;
                double netAdditions = RHI((double)capitalCostRow[prefix + UUR.R(504)] , (double)capitalCostRow[prefix + UUR.R(1896)] + (double)capitalCostRow[prefix + UUR.R(406760)]);
                if ( !adjustmentOverridden ) {
                    // C.IA is true only while the adjustment columns are written and is then
                    // restored, so code after this block sees the caller's value.
                    bool savedFlag = C.IA;
                    C.IA = true;
                    // When IAS accepts the rate class and netAdditions, the adjustment is half of
                    // netAdditions (2000 gives 1000); otherwise it is 0.
                    if ( IAS(rateClass , netAdditions) ) {
                        capitalCostRow[prefix + UUR.R(1912)] = netAdditions / 2.0;
                    }
                    else {
                        capitalCostRow[prefix + UUR.R(1912)] = 0.0;
                    }
                    // UUR.R(1920) passes UUR.R(1904) plus UUR.R(406767), together with the
                    // adjustment, through RHI and is the base for maximumClaim. With an overridden
                    // adjustment this column keeps its stored value.
                    capitalCostRow[prefix + UUR.R(1920)] = RHI((double)capitalCostRow[prefix + UUR.R(1904)] + (double)capitalCostRow[prefix + UUR.R(406767)] , (double)capitalCostRow[prefix + UUR.R(1912)]);
                    C.IA = savedFlag;
                }
                // maximumClaim is AHI of the UUR.R(1920) column and the group's rate divided by
                // 100, so a stored rate of 30 enters as 0.3.
                double maximumClaim = AHI((double)capitalCostRow[prefix + UUR.R(1920)] , (double)capitalCostRow[prefix + UUR.R(22884)] / 100.0);
                if ( !claimOverridden ) {
                    bool savedFlag = C.IA;
                    C.IA = true;
                    // Without a claim override, the UUR.R(21275) column is reset to maximumClaim
                    // unless JJI already matches the two.
                    if ( !JJI(capitalCostRow[prefix + UUR.R(21275)] , maximumClaim) ) {
                        capitalCostRow[prefix + UUR.R(21275)] = maximumClaim;
                    }
                    C.IA = savedFlag;
                }
                // This cap also applies to an overridden claim: a user value of 450 against a
                // maximum of 300 becomes 300, while a smaller value is kept.
                if ( maximumClaim < (double)capitalCostRow[prefix + UUR.R(21275)] ) {
                    capitalCostRow[prefix + UUR.R(21275)] = maximumClaim;
                }
                // UUR.R(4060) passes UUR.R(1904) and the final claim through RHI, so it must
                // follow both claim steps.
                capitalCostRow[prefix + UUR.R(4060)] = RHI((double)capitalCostRow[prefix + UUR.R(1904)] , (double)capitalCostRow[prefix + UUR.R(21275)]);
            }
            // TK adds nine capitalCostRow fields, and NK passes TK and MK through RHI; NK is the
            // starting point for the amount later given to incomeRow.DI.
            capitalCostRow.TK = capitalCostRow.CI + capitalCostRow.JS + capitalCostRow.ZS + capitalCostRow.GU + capitalCostRow.PU + capitalCostRow.QR + capitalCostRow.AA + capitalCostRow.VA + capitalCostRow.HK;
            capitalCostRow.NK = RHI(capitalCostRow.TK , capitalCostRow.MK);
            double netCapitalCost = capitalCostRow.NK;
            // When C.MR is true, a homeRow.E above the net amount is left as entered.
            bool manualOverride = C.MR;
            // homeRow.E is capped before it is passed through RHI with the net amount, and before
            // CalculateHomeExpenses adds it into homeRow.II later in HSS.
            if ( homeRow.E > netCapitalCost && !manualOverride ) {
                homeRow.E = netCapitalCost;
            }
            netCapitalCost = RHI(netCapitalCost , homeRow.E);
            capitalCostRow.MJ = capitalCostRow.KJ + capitalCostRow.HJ + capitalCostRow.TJ;
            // These two assignments carry the capital cost results into the income calculation;
            // HSS adds incomeRow.DI into IS afterwards.
            this.incomeRow.JS = capitalCostRow.MJ;
            this.incomeRow.DI = netCapitalCost;
            // MR totals eight form1086Row fields and is rebuilt on each call, so the addition
            // below does not accumulate across calls.
            if ( form1086Row != null ) {
                form1086Row.MR = form1086Row.XI + form1086Row.FS + form1086Row.TS + form1086Row.VS + form1086Row.RU + form1086Row.WU + form1086Row.PU + form1086Row.GR;
            }
            // Adds the five form1086ARow fields to the MR total just set; OSS tests the same
            // five-field sum on its own.
            if ( form1086ARow != null ) {
                TaxQCDataRep.ZNU totalRow = form1086Row;
                totalRow.MR = totalRow.MR + ( form1086ARow.L + form1086ARow.II + form1086ARow.MI + form1086ARow.ZI + form1086ARow.AS );
            }
            // HSS and TSS use KI as a percentage, and TSS writes share code 2 only for values
            // strictly between 0 and 100.
            if ( this.businessRow.KI > 100.0 ) {
                this.businessRow.KI = 100.0;
            }
        }

        /// <summary>
        /// Computes a chain of capitalCostRow fields and hands the last one, RI, to incomeRow.MI.
        /// HSS calls it after the TI limit and before the IS sum that includes incomeRow.MI.
        /// </summary>
        private void CalculateVehicleExpenses() {
            // T is AHI of A and 100 divided by K, computed only when UJI holds for K and otherwise
            // 0; a K of 20000 gives a second argument of 0.005.
            if ( UJI(this.capitalCostRow.K) ) {
                this.capitalCostRow.T = AHI(this.capitalCostRow.A , 1.0 / this.capitalCostRow.K * 100.0);
            }
            else {
                this.capitalCostRow.T = 0.0;
            }
            // Q is AHI of O and 10 only while O does not exceed QZ.YJI; above that limit Q is 0.
            if ( this.capitalCostRow.O <= global::A.QZ.YJI ) {
                this.capitalCostRow.Q = AHI(this.capitalCostRow.O , 10.0);
            }
            else {
                this.capitalCostRow.Q = 0.0;
            }
            // W is M capped at Q: with M 900 and Q 600, W becomes 600, while an M of 400 stays
            // 400.
            this.capitalCostRow.W = this.capitalCostRow.M;
            if ( this.capitalCostRow.W > this.capitalCostRow.Q ) {
                this.capitalCostRow.W = this.capitalCostRow.Q;
            }
            this.capitalCostRow.C = this.capitalCostRow.W + this.capitalCostRow.L;
            this.capitalCostRow.D = this.capitalCostRow.C;
            this.capitalCostRow.E = this.capitalCostRow.B + this.capitalCostRow.P;
            this.capitalCostRow.FI = this.capitalCostRow.V + this.capitalCostRow.Z + this.capitalCostRow.D + this.capitalCostRow.E;
            // II applies T as a percentage of FI only when T is below 100.001; a larger T gives 0
            // rather than a capped value, so 150 yields 0 while 100 uses the full percentage.
            if ( this.capitalCostRow.T < 100.001 ) {
                this.capitalCostRow.II = AHI(this.capitalCostRow.FI , this.capitalCostRow.T / 100.0);
            }
            else {
                this.capitalCostRow.II = 0.0;
            }
            this.capitalCostRow.RI = this.capitalCostRow.II + this.capitalCostRow.UI;
            this.incomeRow.MI = this.capitalCostRow.RI;
        }

        /// <summary>
        /// Recalculates the instance's rows in this order: the mapped copy on the first call,
        /// business income, CalculateCapitalCost, income totals and the TI limit,
        /// CalculateVehicleExpenses, the net amount and its share, CalculateHomeExpenses, the
        /// allocation, summary totals, then four split amounts. Each step reads fields set by
        /// earlier ones, so a reordered step would read stale values.
        /// </summary>
        public void HSS() {
            // initialized becomes true even when CopyAllMappedValues returned early because
            // calculation was disabled; clearing that flag later does not by itself trigger the
            // copy.
            if ( !initialized ) {
                CopyAllMappedValues();
                initialized = true;
            }
            // TAS and MAS instances take AS and JS from WB.WI, WB.DI and WB.BI. This branch is
            // skipped when calculation is disabled, but the OAS branch below does not check the
            // flag.
            if ( !calculationDisabled && ( TAS || MAS ) ) {
                this.businessRow.AS = WB.WI + WB.DI;
                // JS is replaced only when NHI is false for businessRow's UUR.R(406774) field and
                // C.MR is false, so a value entered by hand survives.
                if ( !NHI(this.businessRow , UUR.R(406774)) && !C.MR ) {
                    this.businessRow.JS = WB.BI;
                }
            }
            else if ( OAS ) {
                // OAS instances read different WB fields and also set incomeRow.A, which the
                // TAS/MAS branch leaves alone.
                this.businessRow.AS = WB.PI + WB.IS;
                if ( !NHI(this.businessRow , UUR.R(406774)) && !C.MR ) {
                    this.businessRow.JS = WB.SS;
                }
                this.incomeRow.A = WB.AS;
            }
            // MS passes AS and the TS sum through RHI and feeds incomeRow.N below.
            this.businessRow.TS = this.businessRow.KS + this.businessRow.JS + this.businessRow.GS;
            this.businessRow.MS = RHI(this.businessRow.AS , this.businessRow.TS);
            // Runs before the incomeRow totals because it sets incomeRow.JS and incomeRow.DI and
            // caps homeRow.E.
            CalculateCapitalCost();
            this.incomeRow.N = this.businessRow.MS + this.incomeRow.A + this.incomeRow.K + this.incomeRow.T + this.incomeRow.M;
            this.incomeRow.D = this.incomeRow.Q + this.incomeRow.W + this.incomeRow.L + this.incomeRow.C + this.incomeRow.V;
            this.incomeRow.P = RHI(this.incomeRow.D , this.incomeRow.B);
            this.incomeRow.E = this.incomeRow.N - this.incomeRow.P;
            // TI starts as WB.CU and, when UJI holds for WB.CU, is capped by a limit that depends
            // on incomeRow.N: AHI(N, 0.02) below 32500, a flat 650 from 32500 up to 52000 (52000
            // itself excluded), and AHI(N, 0.0125) at 52000 and above. With N 40000 and WB.CU 900,
            // TI becomes 650; with WB.CU 500 it stays 500.
            this.incomeRow.TI = WB.CU;
            if ( UJI(WB.CU) ) {
                double limit = 0.0;
                if ( this.incomeRow.N < 32500 ) {
                    limit = AHI(this.incomeRow.N , 0.02);
                }
                else if ( this.incomeRow.N < 52000 ) {
                    limit = 650.0;
                }
                else {
                    limit = AHI(this.incomeRow.N , 0.0125);
                }
                if ( this.incomeRow.TI > limit ) {
                    this.incomeRow.TI = limit;
                }
            }
            // Must precede the IS sum because it writes incomeRow.MI.
            CalculateVehicleExpenses();
            // IS adds twenty-three incomeRow fields, including DI from CalculateCapitalCost, TI
            // from the limit above and MI from the vehicle step; SS is E minus that sum.
            this.incomeRow.IS = this.incomeRow.FI + this.incomeRow.II + this.incomeRow.UI + this.incomeRow.RI + this.incomeRow.AI + this.incomeRow.KI + this.incomeRow.JI + this.incomeRow.HI + this.incomeRow.GI + this.incomeRow.TI + this.incomeRow.MI + this.incomeRow.OI + this.incomeRow.NI + this.incomeRow.QI + this.incomeRow.WI + this.incomeRow.XI + this.incomeRow.YI + this.incomeRow.CI + this.incomeRow.VI + this.incomeRow.ZI + this.incomeRow.DI + this.incomeRow.BI + this.incomeRow.EI;
            this.incomeRow.SS = this.incomeRow.E - this.incomeRow.IS;
            // When UJI holds for businessRow.KI, RS is AHI of SS and KI/100 (a KI of 50 gives
            // 0.5); otherwise RS is all of SS.
            if ( UJI(this.businessRow.KI) ) {
                this.incomeRow.RS = AHI(this.incomeRow.SS , this.businessRow.KI / 100.0);
            }
            else {
                this.incomeRow.RS = this.incomeRow.SS;
            }
            // HS must be final before CalculateHomeExpenses, which floors it at 0 and caps the
            // home amount it writes to incomeRow.GS with it.
            this.incomeRow.KS = this.incomeRow.RS + this.incomeRow.AS;
            this.incomeRow.HS = this.incomeRow.KS - this.incomeRow.JS;
            CalculateHomeExpenses();
            // MS and TS both start as HS minus GS; the allocation below replaces MS when it
            // applies.
            this.incomeRow.MS = this.incomeRow.TS = this.incomeRow.HS - this.incomeRow.GS;
            // The allocation applies only when CB.YU and CB.CU are both positive; otherwise its
            // fields are zeroed and MS keeps HS − GS.
            if ( CB.YU > 0 && CB.CU > 0 ) {
                allocationRow.P = this.incomeRow.TS;
                allocationRow.II = allocationRow.E;
                if ( allocationRow.II > allocationRow.FI ) {
                    allocationRow.II = allocationRow.FI;
                }
                allocationRow.UI = allocationRow.P - allocationRow.II;
                allocationRow.AI = CB.YU;
                allocationRow.KI = CB.CU;
                allocationRow.RI = ( allocationRow.UI > 0 ) ? allocationRow.UI : 0;
                // TI divides the two counts as doubles, so YU 3 and CU 12 give 0.25 rather than an
                // integer 0; JI applies TI to RI, which is UI floored at 0.
                allocationRow.TI = ( (double)CB.YU / (double)CB.CU );
                allocationRow.JI = AHI(allocationRow.RI , allocationRow.TI);
                // HI is taken from JI unless VU is false and NHI holds for GI; in that case the
                // stored HI is kept, capped at JI unless C.MR is set.
                if ( !allocationRow.VU() && NHI(allocationRow.GI) ) {
                    if ( allocationRow.HI > allocationRow.JI && !C.MR ) {
                        allocationRow.HI = allocationRow.JI;
                    }
                }
                else {
                    allocationRow.HI = allocationRow.JI;
                }
                this.incomeRow.MS = allocationRow.HI;
            }
            else {
                allocationRow.AI = allocationRow.KI = 0;
                allocationRow.RI = allocationRow.HI = allocationRow.JI = allocationRow.II = allocationRow.P = 0;
            }
            // Requires at least one TP_L row. Row 0 receives totals of TP80P2 columns from NRS,
            // with start offset 0, 6 or 12 for TAS, MAS and OAS, the same offsets BP subtracts
            // from QB.
            TaxQCDataRep.DOU summaryRow = taxData.TP_L.Rows[0] as TaxQCDataRep.DOU;
            if ( TAS ) {
                summaryRow.K = NRS(0 , taxData.TP80P2.Rows , UUR.R(406787));
                summaryRow.T = NRS(0 , taxData.TP80P2.Rows , UUR.R(406796));
            }
            else if ( MAS ) {
                summaryRow.FI = NRS(6 , taxData.TP80P2.Rows , UUR.R(406787));
                summaryRow.II = NRS(6 , taxData.TP80P2.Rows , UUR.R(406796));
            }
            else if ( OAS ) {
                summaryRow.Z = NRS(12 , taxData.TP80P2.Rows , UUR.R(406787));
                summaryRow.P = NRS(12 , taxData.TP80P2.Rows , UUR.R(406796));
            }
            // Each of the four amounts applies a capitalCostRow percentage (XK, ZK, EK, UJ) to SS;
            // TSS reports an amount only when UJI holds for it and for its percentage.
            this.capitalCostRow.WK = AHI(this.incomeRow.SS , this.capitalCostRow.XK / 100.0);
            this.capitalCostRow.VK = AHI(this.incomeRow.SS , this.capitalCostRow.ZK / 100.0);
            this.capitalCostRow.PK = AHI(this.incomeRow.SS , this.capitalCostRow.EK / 100.0);
            this.capitalCostRow.SJ = AHI(this.incomeRow.SS , this.capitalCostRow.UJ / 100.0);
        }

        /// <summary>
        /// Computes the homeRow chain from QAS and the row's own inputs, then writes the allowed
        /// part, TI, to incomeRow.GS. HSS calls it after incomeRow.HS is set and reads GS right
        /// after.
        /// </summary>
        private void CalculateHomeExpenses() {
            homeRow.A = QAS;
            homeRow.T = RHI(homeRow.A , homeRow.K);
            homeRow.C = homeRow.M + homeRow.O + homeRow.N + homeRow.Q + homeRow.W;
            homeRow.D = RHI(homeRow.C , homeRow.V);
            // The cap on P is half of D by default; when NHI holds for homeRow's UUR.R(406809)
            // field the cap is all of D.
            double maximum = AHI(homeRow.D , 1.0 / 2.0);
            if ( NHI(homeRow , UUR.R(406809)) ) {
                maximum = homeRow.D;
            }
            // Unless NHI holds for the UUR.R(406818) field, P is set to the cap; otherwise the
            // stored P is kept but clamped to the cap unless C.MR is true.
            if ( !NHI(homeRow , UUR.R(406818)) ) {
                homeRow.P = maximum;
            }
            if ( homeRow.P > maximum && !C.MR ) {
                homeRow.P = maximum;
            }
            homeRow.II = homeRow.T + homeRow.P + homeRow.E + homeRow.FI;
            // RI is reset to II when NHI is false for the UUR.R(406831) field, and is also pulled
            // down to II whenever it exceeds it, so RI never ends above II.
            if ( !NHI(homeRow , UUR.R(406831)) || homeRow.RI > homeRow.II ) {
                homeRow.RI = homeRow.II;
            }
            homeRow.JI = homeRow.RI + homeRow.KI;
            // HI is incomeRow.HS floored at 0, so a negative HS caps the home amount at 0.
            homeRow.HI = this.incomeRow.HS;
            if ( homeRow.HI < 0 ) {
                homeRow.HI = 0;
            }
            homeRow.GI = RHI(homeRow.JI , homeRow.HI);
            // TI is the smaller of JI and HI: with JI 5000 and HI 3000, TI is 3000, and GI holds
            // RHI(5000, 3000).
            homeRow.TI = homeRow.JI;
            if ( homeRow.TI > homeRow.HI ) {
                homeRow.TI = homeRow.HI;
            }
            this.incomeRow.GS = homeRow.TI;
        }

        /// <summary>
        /// Code written to the declaration's U5: 2 for TAS, 6 for MAS, 3 for OAS and 0 otherwise,
        /// checked in that order.
        /// </summary>
        private int ActivityCode {
            get {
                if ( TAS ) {
                    return 2;
                }
                if ( MAS ) {
                    return 6;
                }
                if ( OAS ) {
                    return 3;
                }
                return 0;
            }
        }

        /// <summary>
        /// Writes two or three lines for one class, each ended by carriageReturn, and returns
        /// lineCount increased by the number of lines written. The rate line is always written; the
        /// amount line only when the amount is nonzero in cents.
        /// </summary>
        private int WriteAllocation(StreamWriter writer , int lineCount , int classNumber , double rate , double amount) {
            string separator = UUR.R(240);
            writer.Write(UUR.R(406844) + classNumber.ToString() + UUR.R(10246) + separator + carriageReturn);
            lineCount++;
            // Both values become cents by multiplying by 100 and truncating toward zero, so a rate
            // of 12.5 gives 1250, and an amount of 0.004 gives 0, which drops the amount line.
            int rateCents = (int)( rate * 100.0 );
            writer.Write(UUR.R(406857) + classNumber.ToString() + UUR.R(8208) + rateCents.ToString() + carriageReturn);
            lineCount++;
            int amountCents = (int)( amount * 100.0 );
            if ( amountCents != 0 ) {
                string text = Convert.ToString(amountCents);
                // The cent text is prefixed with UUR.R(208) until it has at least six characters
                // and is then cut to its first six, so 1234567 becomes 123456.
                while ( text.Length < 6 ) {
                    text = UUR.R(208) + text;
                }
                text = text.Substring(0 , 6);
                writer.Write(UUR.R(406870) + classNumber.ToString() + UUR.R(8208) + text + carriageReturn);
                lineCount++;
            }
            return lineCount;
        }

        /// <summary>
        /// Fills the given declaration from the calculated rows and returns it, possibly as the
        /// object JTI hands back; it reads fields that HSS computes. It also rewrites ZR and
        /// several joined string fields on form1086Row and form1086ARow.
        /// </summary>
        public TP1DDeclarationFormulaire_TP1DTP_80 TSS(TP1DDeclarationFormulaire_TP1DTP_80 declarationForm , byte sequenceNumber) {
            TP1DDeclarationFormulaire_TP1DTP_80 declaration = declarationForm;
            declaration.UG = sequenceNumber;
            declaration.UGSpecified = true;
            // U12 is set only when both allocation counts copied in HSS are positive.
            if ( allocationRow.AI > 0 ) {
                if ( allocationRow.KI > 0 ) {
                    declaration.U12 = Convert.ToString(allocationRow.U);
                }
            }
            if ( !this.businessRow.VS() ) {
                if ( this.businessRow.K.Length != 0 ) {
                    declaration.U4 = this.businessRow.K;
                }
            }
            declaration.U5 = Convert.ToString(ActivityCode);
            // Only the first of U6, U7 and U8 is flagged whose field passes its own check and NHI,
            // in that order.
            if ( !this.businessRow.BS() && NHI(this.businessRow.T) ) {
                declaration.U6 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                declaration.U6Specified = true;
            }
            else if ( !this.businessRow.ES() && NHI(this.businessRow.M) ) {
                declaration.U7 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                declaration.U7Specified = true;
            }
            else if ( !this.businessRow.IU() && NHI(this.businessRow.O) ) {
                declaration.U8 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                declaration.U8Specified = true;
            }
            // GGI values are cut to 30 characters for U11 and U10.
            string text = this.GGI(FI.R);
            if ( text.Length > 30 ) {
                text = text.Substring(0 , 30);
            }
            declaration.U11 = text;
            text = this.GGI(FI.A);
            if ( text.Length > 30 ) {
                text = text.Substring(0 , 30);
            }
            declaration.U10 = text;
            declaration.U21 = Convert.ToString(this.businessRow.U);
            text = IJI(this.businessRow , UUR.R(15649));
            if ( text.Length != 0 ) {
                declaration.U121 = text;
            }
            // U14 falls back to FI.A when the formatted text is empty and is otherwise cut to 50
            // characters.
            text = this.JGI(IJI(this.businessRow , UUR.R(25274)));
            if ( text.Length == 0 ) {
                text = FI.A;
            }
            else if ( text.Length > 50 ) {
                text = text.Substring(0 , 50);
            }
            declaration.U14 = text;
            text = IJI(this.businessRow , UUR.R(406883));
            string street = IJI(this.businessRow , UUR.R(406894));
            // U16 joins the two parts with UUR.R(224) when both are present, uses the street part
            // alone when only it is present, and stays unset otherwise.
            if ( text.Length != 0 && street.Length != 0 ) {
                declaration.U16 = text + UUR.R(224) + street;
            }
            else if ( street.Length != 0 ) {
                declaration.U16 = street;
            }
            declaration.U18 = IJI(this.businessRow , UUR.R(406905));
            text = IJI(this.businessRow , UUR.R(406912));
            if ( text.Length != 0 ) {
                declaration.U181 = text;
            }
            declaration.U19 = this.STI(IJI(this.businessRow , UUR.R(405706)));
            declaration.U20 = this.businessRow.D;
            // U22 is written only when ZU and BU are false, B and P are non-empty, P differs from
            // UUR.R(276) and B does not start with UUR.R(10265).
            if ( !this.businessRow.ZU() ) {
                if ( !this.businessRow.BU() ) {
                    if ( this.businessRow.B.Length != 0 ) {
                        if ( this.businessRow.P.Length != 0 ) {
                            if ( !this.businessRow.P.Equals(UUR.R(276)) ) {
                                if ( !this.businessRow.B.StartsWith(UUR.R(10265)) ) {
                                    declaration.U22 = IJI(this.businessRow , UUR.R(406923)) + UUR.R(17770) + IJI(this.businessRow , UUR.R(406934));
                                }
                            }
                        }
                    }
                }
            }
            if ( !this.businessRow.EU() && !this.businessRow.IR() ) {
                if ( this.businessRow.E.Length != 0 ) {
                    if ( this.businessRow.FI.Length != 0 ) {
                        declaration.U24 = IJI(this.businessRow , UUR.R(406945)) + UUR.R(406956) + IJI(this.businessRow , UUR.R(406961));
                    }
                }
            }
            declaration.U28 = this.RTI(this.businessRow.II);
            declaration.U30 = this.RTI(this.businessRow.UI);
            if ( NHI(this.businessRow , UUR.R(405810)) ) {
                declaration.U32 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
            }
            // U34 is set only when the field parses as an unsigned integer; empty or non-numeric
            // text leaves it unset.
            uint parsedNumber = 0;
            if ( uint.TryParse(IJI(this.businessRow , UUR.R(406972)) , out parsedNumber) ) {
                declaration.U34 = parsedNumber;
            }
            // JTI returns the declaration updated with KI under UUR.R(406979); U38Specified is set
            // afterwards.
            if ( UJI(this.businessRow.KI) ) {
                declaration = this.JTI(declaration , UUR.R(406979) , this.businessRow.KI) as TP1DDeclarationFormulaire_TP1DTP_80;
                declaration.U38Specified = true;
            }
            // U40 to U42 are copied only when their text is longer than five characters.
            if ( !this.businessRow.XR() ) {
                if ( this.businessRow.JI.Length > 5 ) {
                    declaration.U40 = this.businessRow.JI;
                }
            }
            if ( !this.businessRow.CR() ) {
                if ( this.businessRow.HI.Length > 5 ) {
                    declaration.U41 = this.businessRow.HI;
                }
            }
            if ( !this.businessRow.ZR() ) {
                if ( this.businessRow.GI.Length > 5 ) {
                    declaration.U42 = this.businessRow.GI;
                }
            }
            // Blocks A to D share one pattern: when UJI holds for both the split amount and its
            // percentage, both go through JTI and their Specified flags are set. The matching
            // number goes to U46A to U46D only when nonzero and exactly nine characters long as
            // text, so 12345678 is left out.
            if ( UJI(this.capitalCostRow.WK) ) {
                if ( UJI(this.capitalCostRow.XK) ) {
                    if ( this.capitalCostRow.YK != 0 ) {
                        if ( Convert.ToString(this.capitalCostRow.YK).Length == 9 ) {
                            declaration.U46A = Convert.ToString(this.capitalCostRow.YK);
                        }
                    }
                    declaration = this.JTI(declaration , UUR.R(406986) , this.capitalCostRow.WK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration = this.JTI(declaration , UUR.R(406995) , this.capitalCostRow.XK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration.U470Specified = true;
                    declaration.U471Specified = true;
                }
            }
            if ( UJI(this.capitalCostRow.VK) ) {
                if ( UJI(this.capitalCostRow.ZK) ) {
                    if ( this.capitalCostRow.DK != 0 ) {
                        if ( Convert.ToString(this.capitalCostRow.DK).Length == 9 ) {
                            declaration.U46B = Convert.ToString(this.capitalCostRow.DK);
                        }
                    }
                    declaration = this.JTI(declaration , UUR.R(407004) , this.capitalCostRow.VK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration = this.JTI(declaration , UUR.R(407013) , this.capitalCostRow.ZK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration.U472Specified = true;
                    declaration.U473Specified = true;
                }
            }
            if ( UJI(this.capitalCostRow.PK) ) {
                if ( UJI(this.capitalCostRow.EK) ) {
                    if ( this.capitalCostRow.FJ != 0 ) {
                        if ( Convert.ToString(this.capitalCostRow.FJ).Length == 9 ) {
                            declaration.U46C = Convert.ToString(this.capitalCostRow.FJ);
                        }
                    }
                    declaration = this.JTI(declaration , UUR.R(407022) , this.capitalCostRow.PK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration = this.JTI(declaration , UUR.R(407031) , this.capitalCostRow.EK) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration.U474Specified = true;
                    declaration.U475Specified = true;
                }
            }
            if ( UJI(this.capitalCostRow.SJ) ) {
                if ( UJI(this.capitalCostRow.UJ) ) {
                    if ( this.capitalCostRow.RJ != 0 ) {
                        if ( Convert.ToString(this.capitalCostRow.RJ).Length == 9 ) {
                            declaration.U46D = Convert.ToString(this.capitalCostRow.RJ);
                        }
                    }
                    declaration = this.JTI(declaration , UUR.R(407040) , this.capitalCostRow.SJ) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration = this.JTI(declaration , UUR.R(407049) , this.capitalCostRow.UJ) as TP1DDeclarationFormulaire_TP1DTP_80;
                    declaration.U476Specified = true;
                    declaration.U477Specified = true;
                }
            }
            // These form1086Row fields are rebuilt only when UJI holds for the MR total from
            // CalculateCapitalCost.
            if ( form1086Row != null && UJI(form1086Row.MR) ) {
                // ZR records the first of six fields for which NHI holds, numbered 1 to 6; when
                // none holds, ZR keeps its previous value.
                if ( NHI(form1086Row , UUR.R(407058)) ) {
                    form1086Row.ZR = 1;
                }
                else if ( NHI(form1086Row , UUR.R(407067)) ) {
                    form1086Row.ZR = 2;
                }
                else if ( NHI(form1086Row , UUR.R(407080)) ) {
                    form1086Row.ZR = 3;
                }
                else if ( NHI(form1086Row , UUR.R(407089)) ) {
                    form1086Row.ZR = 4;
                }
                else if ( NHI(form1086Row , UUR.R(407098)) ) {
                    form1086Row.ZR = 5;
                }
                else if ( NHI(form1086Row , UUR.R(407107)) ) {
                    form1086Row.ZR = 6;
                }
                // Each pair is joined with UUR.R(17770) only when its two checks both return
                // false, and the result is cleared unless it is exactly 16 characters long.
                if ( !form1086Row.QJ() ) {
                    if ( !form1086Row.XJ() ) {
                        form1086Row.OR = form1086Row.QI + UUR.R(17770) + form1086Row.WI;
                        if ( form1086Row.OR.Length != 16 ) {
                            form1086Row.OR = "";
                        }
                    }
                }
                if ( !form1086Row.JH() ) {
                    if ( !form1086Row.GH() ) {
                        form1086Row.NR = form1086Row.PI + UUR.R(17770) + form1086Row.EI;
                        if ( form1086Row.NR.Length != 16 ) {
                            form1086Row.NR = "";
                        }
                    }
                }
                if ( !form1086Row.FG() ) {
                    if ( !form1086Row.SG() ) {
                        form1086Row.QR = form1086Row.HS + UUR.R(17770) + form1086Row.GS;
                        if ( form1086Row.QR.Length != 16 ) {
                            form1086Row.QR = "";
                        }
                    }
                }
                if ( !form1086Row.VG() ) {
                    if ( !form1086Row.BG() ) {
                        form1086Row.WR = form1086Row.YS + UUR.R(17770) + form1086Row.CS;
                        if ( form1086Row.WR.Length != 16 ) {
                            form1086Row.WR = "";
                        }
                    }
                }
                if ( !form1086Row.XT() ) {
                    if ( !form1086Row.ZT() ) {
                        form1086Row.XR = form1086Row.SU + UUR.R(17770) + form1086Row.UU;
                        if ( form1086Row.XR.Length != 16 ) {
                            form1086Row.XR = "";
                        }
                    }
                }
                if ( !form1086Row.QM() && !form1086Row.LM() ) {
                    form1086Row.YR = form1086Row.MU + UUR.R(17770) + form1086Row.OU;
                    if ( form1086Row.YR.Length != 16 ) {
                        form1086Row.YR = "";
                    }
                }
                if ( !form1086Row.KO() && !form1086Row.HO() ) {
                    form1086Row.CR = form1086Row.DU + UUR.R(17770) + form1086Row.BU;
                    if ( form1086Row.CR.Length != 16 ) {
                        form1086Row.CR = "";
                    }
                }
                if ( !form1086Row.EO() ) {
                    if ( !form1086Row.IN() ) {
                        form1086Row.VR = form1086Row.JR + UUR.R(17770) + form1086Row.HR;
                        if ( form1086Row.VR.Length != 16 ) {
                            form1086Row.VR = "";
                        }
                    }
                }
            }
            // The form1086ARow joins follow the same 16-character rule and are also gated on
            // form1086Row.MR, which already includes the form1086ARow fields.
            if ( form1086ARow != null && UJI(form1086Row.MR) ) {
                if ( !form1086ARow.UU() ) {
                    if ( !form1086ARow.AU() ) {
                        form1086ARow.KS = form1086ARow.Q + UUR.R(17770) + form1086ARow.W;
                        if ( form1086ARow.KS.Length != 16 ) {
                            form1086ARow.KS = "";
                        }
                    }
                }
                if ( !form1086ARow.BU() ) {
                    if ( !form1086ARow.EU() ) {
                        form1086ARow.JS = form1086ARow.E + UUR.R(17770) + form1086ARow.FI;
                        if ( form1086ARow.JS.Length != 16 ) {
                            form1086ARow.JS = "";
                        }
                    }
                }
                if ( !form1086ARow.CR() ) {
                    if ( !form1086ARow.ZR() ) {
                        form1086ARow.HS = form1086ARow.GI + UUR.R(17770) + form1086ARow.TI;
                        if ( form1086ARow.HS.Length != 16 ) {
                            form1086ARow.HS = "";
                        }
                    }
                }
                if ( !form1086ARow.WA() && !form1086ARow.YA() ) {
                    form1086ARow.GS = form1086ARow.CI + UUR.R(17770) + form1086ARow.VI;
                    if ( form1086ARow.GS.Length != 16 ) {
                        form1086ARow.GS = "";
                    }
                }
                if ( !form1086ARow.GK() ) {
                    if ( !form1086ARow.MK() ) {
                        form1086ARow.TS = form1086ARow.SS + UUR.R(17770) + form1086ARow.RS;
                        if ( form1086ARow.TS.Length != 16 ) {
                            form1086ARow.TS = "";
                        }
                    }
                }
            }
            // U50 is 2 when businessRow.KI lies strictly between 0 and 100 and 1 otherwise,
            // including exactly 0 or 100.
            int shareCode = 1;
            if ( this.businessRow.KI > 0 && this.businessRow.KI < 100 ) {
                shareCode = 2;
            }
            declaration.U50 = Convert.ToString(shareCode);
            // The financial section is built by serializing an empty instance to XML, appending
            // one element per reported line, and deserializing the result back into the
            // declaration.
            TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres financialInfo = new TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres();
            declaration.Informations_financieres = financialInfo;
            QCNetfileDS netfileData = global::A.LZ.WZI;
            XmlDocument financialDocument = global::A.QZ.GTI(this.TTI(declaration.Informations_financieres));
            XmlElement financialRoot = financialDocument.DocumentElement;
            double amount = 0;
            int integerValue = 0;
            // Each TP80 netfile row names a screen and a field in two columns, and rows missing
            // either are skipped. The line code comes from UUR.R(22414), or from UUR.R(22425) when
            // that is empty; rows without either are skipped.
            foreach ( DataRow lineRow in netfileData.TP80.Rows ) {
                if ( !lineRow.IsNull(UUR.R(3691)) ) {
                    if ( !lineRow.IsNull(UUR.R(3635)) ) {
                        if ( lineRow[UUR.R(3691)].ToString().Length != 0 ) {
                            if ( lineRow[UUR.R(3635)].ToString().Length != 0 ) {
                                string lineCode = "";
                                if ( !lineRow.IsNull(UUR.R(22414)) && lineRow[UUR.R(22414)].ToString().Length != 0 ) {
                                    lineCode = lineRow[UUR.R(22414)].ToString();
                                }
                                else if ( lineRow.IsNull(UUR.R(22425)) || lineRow[UUR.R(22425)].ToString().Length == 0 ) {
                                    continue;
                                }
                                else {
                                    lineCode = lineRow[UUR.R(22425)].ToString();
                                }
                                // The line code selects how the value is read and formatted.
                                // Elements are named from the UUR.R(22403) column and appended in
                                // table order, and codes that match no branch produce nothing.
                                if ( lineCode == UUR.R(22436) || lineCode == UUR.R(5195) || lineCode == UUR.R(405866) ) {
                                    // Integer codes read through SJI and produce an element only
                                    // when the number is nonzero.
                                    integerValue = SJI((string)lineRow[UUR.R(3691)] , (string)lineRow[UUR.R(3635)] , QB);
                                    if ( integerValue != 0 ) {
                                        XmlNode integerNode = financialDocument.CreateElement((string)lineRow[UUR.R(22403)]);
                                        integerNode.InnerText = Convert.ToString(integerValue);
                                        financialRoot.AppendChild(integerNode);
                                    }
                                }
                                else if ( lineCode == UUR.R(407118) ) {
                                    // The rate code reads through FJI; JJI matches on 10.1 and 8.1
                                    // give 101 and 81, any other value is truncated (12.7 gives
                                    // 12), and a result of zero produces no element.
                                    amount = FJI((string)lineRow[UUR.R(3691)] , (string)lineRow[UUR.R(3635)] , QB);
                                    if ( JJI(amount , 10.1) ) {
                                        integerValue = 101;
                                    }
                                    else if ( JJI(amount , 8.1) ) {
                                        integerValue = 81;
                                    }
                                    else {
                                        integerValue = (int)amount;
                                    }
                                    if ( integerValue != 0 ) {
                                        XmlNode rateNode = financialDocument.CreateElement((string)lineRow[UUR.R(22403)]);
                                        rateNode.InnerText = Convert.ToString(integerValue);
                                        financialRoot.AppendChild(rateNode);
                                    }
                                }
                                else if ( lineCode == UUR.R(3651) || lineCode == UUR.R(22446) ) {
                                    amount = FJI((string)lineRow[UUR.R(3691)] , (string)lineRow[UUR.R(3635)] , QB);
                                    // Amounts are rounded to two places away from zero and emitted
                                    // only when UJI holds and the rounded value is at least a cent
                                    // in size; 0.004 rounds to 0 and is skipped.
                                    amount = Math.Round(amount , 2 , MidpointRounding.AwayFromZero);
                                    if ( UJI(amount) && ( amount > 0.009 || amount < -0.009 ) ) {
                                        XmlNode amountNode = financialDocument.CreateElement((string)lineRow[UUR.R(22403)]);
                                        amountNode.InnerText = string.Format(UUR.R(6090) , amount);
                                        financialRoot.AppendChild(amountNode);
                                    }
                                }
                                else if ( lineCode == UUR.R(498) ) {
                                    // Flag codes produce an element holding UUR.R(498) only when
                                    // NHI holds for the screen field.
                                    if ( NHI((string)lineRow[UUR.R(3691)] , (string)lineRow[UUR.R(3635)] , QB) ) {
                                        XmlNode flagNode = financialDocument.CreateElement((string)lineRow[UUR.R(22403)]);
                                        flagNode.InnerText = UUR.R(498);
                                        financialRoot.AppendChild(flagNode);
                                    }
                                }
                                else if ( lineCode == UUR.R(8890) || lineCode == UUR.R(15695) || lineCode == UUR.R(22451) || lineCode == UUR.R(22472) || lineCode == UUR.R(22479) || lineCode == UUR.R(22499) ) {
                                    // Text codes produce trimmed text when IJI returns a non-empty
                                    // value; text is the variable reused from the header section.
                                    text = IJI((string)lineRow[UUR.R(3691)] , (string)lineRow[UUR.R(3635)] , QB);
                                    if ( text.Length != 0 ) {
                                        XmlNode textNode = financialDocument.CreateElement((string)lineRow[UUR.R(22403)]);
                                        textNode.InnerText = text.Trim();
                                        financialRoot.AppendChild(textNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The deserialized object replaces the empty one assigned before the loop.
            financialInfo = this.HTI(financialDocument , new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres))) as TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres;
            declaration.Informations_financieres = financialInfo;
            return declaration;
        }

        /// <summary>
        /// Adds this instance's checks to the base messages. location numbers the instance as QB+1,
        /// QB−6+1 or QB−12+1 for TAS, MAS and OAS, so QB 8 under MAS reads as 3.
        /// </summary>
        protected override StringCollection BP {
            get {
                StringCollection messages = base.BP;
                string location = "";
                if ( TAS ) {
                    location = UUR.R(407123) + ( this.QB + 1 ).ToString() + UUR.R(407132);
                }
                else if ( MAS ) {
                    location = UUR.R(407135) + ( this.QB - 6 + 1 ).ToString() + UUR.R(407132);
                }
                else if ( OAS ) {
                    location = UUR.R(407146) + ( this.QB - 12 + 1 ).ToString() + UUR.R(407132);
                }
                // The two home checks add a message when UJI holds for an amount while AJI holds
                // for its counterpart, unless JJI matches WAS to 1.
                if ( UJI(homeRow.A) ) {
                    if ( AJI(homeRow.K) ) {
                        if ( !JJI(WAS , 1) ) {
                            messages.Add(this.XAU.O(this.WAU.PROF_HM1));
                        }
                    }
                }
                if ( UJI(homeRow.C) ) {
                    if ( AJI(homeRow.V) ) {
                        if ( !JJI(WAS , 1) ) {
                            messages.Add(this.XAU.O(this.WAU.PROF_HM2));
                        }
                    }
                }
                if ( IJI(this.businessRow , UUR.R(15649)).Length == 0 ) {
                    messages.Add(this.XAU.O(this.WAU.PROF_PROD));
                }
                if ( IJI(this.businessRow , UUR.R(406894)).Length == 0 ) {
                    messages.Add(this.XAU.N(this.WAU.PROF_ADDR1 , UUR.R(407157) + location + UUR.R(2289)));
                }
                if ( IJI(this.businessRow , UUR.R(406905)).Length == 0 ) {
                    messages.Add(this.XAU.N(this.WAU.PROF_ADDR2 , UUR.R(407157) + location + UUR.R(2289)));
                }
                // The address checks require non-empty UUR.R(406894) and UUR.R(406905) fields, a
                // UUR.R(405706) field of exactly two characters and a UUR.R(405717) field of
                // exactly six.
                if ( IJI(this.businessRow , UUR.R(405706)).Length != 2 ) {
                    messages.Add(this.XAU.N(this.WAU.PROF_ADDR3 , UUR.R(407157) + location + UUR.R(2289)));
                }
                if ( IJI(this.businessRow , UUR.R(405717)).Length != 6 ) {
                    messages.Add(this.XAU.N(this.WAU.PROF_ADDR4 , UUR.R(407157) + location + UUR.R(2289)));
                }
                // Each of the four numbers paired with the split amounts is reported when its own
                // check returns false, it is nonzero and CJI rejects it; zero is never reported.
                if ( !this.capitalCostRow.EC() && this.capitalCostRow.YK != 0 && !this.CJI(this.capitalCostRow.YK) ) {
                    messages.Add(this.XAU.Q(this.WAU.SIN_NOT_VALID2 , Convert.ToString(this.capitalCostRow.YK) , UUR.R(407157) + location + UUR.R(2289)));
                }
                if ( !this.capitalCostRow.JV() && this.capitalCostRow.DK != 0 && !this.CJI(this.capitalCostRow.DK) ) {
                    messages.Add(this.XAU.Q(this.WAU.SIN_NOT_VALID2 , Convert.ToString(this.capitalCostRow.DK) , UUR.R(407157) + location + UUR.R(2289)));
                }
                if ( !this.capitalCostRow.WV() ) {
                    if ( this.capitalCostRow.FJ != 0 ) {
                        if ( !this.CJI(this.capitalCostRow.FJ) ) {
                            messages.Add(this.XAU.Q(this.WAU.SIN_NOT_VALID2 , Convert.ToString(this.capitalCostRow.FJ) , UUR.R(407157) + location + UUR.R(2289)));
                        }
                    }
                }
                if ( !this.capitalCostRow.PV() ) {
                    if ( this.capitalCostRow.RJ != 0 ) {
                        if ( !this.CJI(this.capitalCostRow.RJ) ) {
                            messages.Add(this.XAU.Q(this.WAU.SIN_NOT_VALID2 , Convert.ToString(this.capitalCostRow.RJ) , UUR.R(407157) + location + UUR.R(2289)));
                        }
                    }
                }
                return messages;
            }
        }

        /// <summary>
        /// Clears every KEY80 row: R and A are zeroed on the typed row, then each column is set
        /// through repository.GA to 0.0 for double, 0 for int, and an empty string for any other
        /// type.
        /// </summary>
        public static void NSS() {
            VIR repository = JIR.QS;
            TaxQCDataRep data = repository.HS as TaxQCDataRep;
            for ( int rowIndex = 0 ; rowIndex < data.KEY80.Rows.Count ; rowIndex++ ) {
                TaxQCDataRep.YTU keyRow = data.KEY80.Rows[rowIndex] as TaxQCDataRep.YTU;
                keyRow.R = 0;
                keyRow.A = 0;
                foreach ( DataColumn column in data.KEY80.Columns ) {
                    if ( column.DataType == typeof(double) ) {
                        repository.GA(data.KEY80 , column.ColumnName , rowIndex , 0.0);
                    }
                    else if ( column.DataType == typeof(int) ) {
                        repository.GA(data.KEY80 , column.ColumnName , rowIndex , 0);
                    }
                    else {
                        repository.GA(data.KEY80 , column.ColumnName , rowIndex , "");
                    }
                }
            }
        }

        /// <summary>
        /// True when the TP1086_23_12_p row for screenIndex has MR outside ±0.0001, so a residue
        /// such as 0.00005 counts as zero. With no matching row the last row is tested, and an
        /// empty table gives false.
        /// </summary>
        public static bool MSS(int screenIndex) {
            TaxQCDataRep data = JIR.QS.HS as TaxQCDataRep;
            TaxQCDataRep.ZNU row = null;
            foreach ( DataRow candidate in data.TP1086_23_12_p.Rows ) {
                row = candidate as TaxQCDataRep.ZNU;
                if ( row.R == screenIndex ) {
                    break;
                }
            }
            if ( row != null && !( row.MR > -0.0001 && row.MR < 0.0001 ) ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as MSS, applied to the five-field sum of the TP1086_23_12A_p row; an empty
        /// table gives a total of 0 and therefore false.
        /// </summary>
        public static bool OSS(int screenIndex) {
            TaxQCDataRep data = JIR.QS.HS as TaxQCDataRep;
            TaxQCDataRep.BNU row = null;
            foreach ( DataRow candidate in data.TP1086_23_12A_p.Rows ) {
                row = candidate as TaxQCDataRep.BNU;
                if ( row.R == screenIndex ) {
                    break;
                }
            }
            double total = 0;
            if ( row != null ) {
                total = row.L + row.II + row.MI + row.ZI + row.AS;
            }
            if ( total > -0.0001 && total < 0.0001 ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always returns false; screenIndex is not read.
        /// </summary>
        public static bool BSS(int screenIndex) {
            return false;
        }

        /// <summary>
        /// Writes the instance's values into KEY80 row index: the UUR.R(3387) column gets index,
        /// UUR.R(407170) gets businessRow.U, and UUR.R(3394) is left as it is. Every other column
        /// comes from the first of businessRow, incomeRow, capitalCostRow and homeRow whose table
        /// has a column of that name.
        /// </summary>
        public void QSS(int index) {
            C.GA(taxData.KEY80 , UUR.R(3387) , index , index);
            C.GA(taxData.KEY80 , UUR.R(407170) , index , this.businessRow.U);
            foreach ( DataColumn column in taxData.KEY80.Columns ) {
                if ( !column.ColumnName.Equals(UUR.R(3387)) ) {
                    if ( !column.ColumnName.Equals(UUR.R(3394)) ) {
                        if ( !column.ColumnName.Equals(UUR.R(407170)) ) {
                            DataRow source = null;
                            if ( this.businessRow.Table.Columns.Contains(column.ColumnName) ) {
                                source = this.businessRow;
                            }
                            else if ( this.incomeRow.Table.Columns.Contains(column.ColumnName) ) {
                                source = this.incomeRow;
                            }
                            else if ( this.capitalCostRow.Table.Columns.Contains(column.ColumnName) ) {
                                source = this.capitalCostRow;
                            }
                            else if ( homeRow.Table.Columns.Contains(column.ColumnName) ) {
                                source = homeRow;
                            }
                            // Columns found in none of the four tables are not written and keep
                            // their previous KEY80 values; a null source value becomes 0.0, 0 or
                            // an empty string by column type, as in NSS.
                            if ( source != null ) {
                                if ( !source.IsNull(column.ColumnName) ) {
                                    C.GA(taxData.KEY80 , column.ColumnName , index , source[column.ColumnName]);
                                }
                                else {
                                    if ( column.DataType == typeof(double) ) {
                                        C.GA(taxData.KEY80 , column.ColumnName , index , 0.0);
                                    }
                                    else if ( column.DataType == typeof(int) ) {
                                        C.GA(taxData.KEY80 , column.ColumnName , index , 0);
                                    }
                                    else {
                                        C.GA(taxData.KEY80 , column.ColumnName , index , "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
