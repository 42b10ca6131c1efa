#pragma warning disable 1591

#region Designer generated code

    using System;

namespace ZenleRex.TaxEngine {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        public partial class TP_DDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Adds one row and returns it. Value i of the array built below lands in column i of
            /// Columns, so the parameter order decides where each value goes, not the column names.
            /// Reordering parameters or columns without the other stores values in the wrong
            /// columns when the types still convert, and throws when they do not. The int
            /// parameters such as Line106, Line206 and Line224 are boxed as int, the doubles as
            /// double and the strings as string, and DataRow converts each one to its column's
            /// DataType on assignment.
            /// </summary>
            public TP_DRow AddTP_DRow(
                        string SIN, 
                        string qst, 
                        double IncOutCa, 
                        string MartChangeDt, 
                        double SpNetInc, 
                        string SpDOD, 
                        double Line98, 
                        double Line100, 
                        string Line94, 
                        double Line101, 
                        double Line105, 
                        int Line106, 
                        double Line107, 
                        double Line111, 
                        double Line114, 
                        double Line119, 
                        double Line122, 
                        double Line128, 
                        double Line130, 
                        double Line168, 
                        double Line136, 
                        double Line139, 
                        double Line142, 
                        double Line147, 
                        double Line148, 
                        double Line154, 
                        double Line164, 
                        double Line199, 
                        double Line205, 
                        int Line206, 
                        double Line207, 
                        double Line212, 
                        double Line214, 
                        int Line224, 
                        double Line225, 
                        double Line228, 
                        double Line231, 
                        double Line233, 
                        double Line234, 
                        double Line236, 
                        double Line241, 
                        int Line249, 
                        double Line250, 
                        double Line252, 
                        double Line254, 
                        double Line256, 
                        double Line260, 
                        double Line275, 
                        double Line276, 
                        double Line277, 
                        double Line279, 
                        double Line287, 
                        double Line289, 
                        double Line290, 
                        double Line292, 
                        double Line293, 
                        double Line295, 
                        double Line297, 
                        double Line298, 
                        double Line299, 
                        double Line350, 
                        double Line351, 
                        double Line352, 
                        double Line354, 
                        double Line355, 
                        double Line356, 
                        double Line357, 
                        double Line358, 
                        double Line359, 
                        double Line361, 
                        double Line367, 
                        double Line373, 
                        double Line376, 
                        double Line378, 
                        double Line381, 
                        double Line384, 
                        double Line385, 
                        double Line386, 
                        double Line389, 
                        double Line395, 
                        double Line396, 
                        double Line399, 
                        double Line401, 
                        string Line403, 
                        string Line404, 
                        double Line406, 
                        double Line413, 
                        double Line414, 
                        double Line415, 
                        double Line422, 
                        double Line424, 
                        double Line425, 
                        double Line430, 
                        double Line431, 
                        double Line432, 
                        string Line437, 
                        double Line438, 
                        double Line441, 
                        double Line442, 
                        double Line443, 
                        string Line444, 
                        double Line445, 
                        double Line446, 
                        double Line447, 
                        int Line449, 
                        double Line450, 
                        double Line451, 
                        double Line452, 
                        double Line453, 
                        double Line454, 
                        double Line455, 
                        double Line456, 
                        double Line459, 
                        double Line460, 
                        double Line462, 
                        int Line461, 
                        double Line465, 
                        double Line470, 
                        double Line474, 
                        double Line476, 
                        double Line478, 
                        double Line480, 
                        double Line475, 
                        double Line477, 
                        double Line479, 
                        double Line481) {
                // NewRow creates a row with this table's schema and default values, but in the
                // Detached state, so it is not yet in Rows. The cast throws InvalidCastException
                // if the table builds rows of another type.
                TP_DRow rowTP_DRow = ((TP_DRow)(this.NewRow()));
                // Positions follow the table's column order, not the numeric order of the line
                // names. For example, Line168 sits between Line130 and Line136, Line94 follows
                // Line100, Line462 precedes Line461, and Line480 precedes Line475. Moving an entry
                // in this list moves its value into a different column.
                object[] columnValuesArray = new object[] {
                        SIN,
                        qst,
                        IncOutCa,
                        MartChangeDt,
                        SpNetInc,
                        SpDOD,
                        Line98,
                        Line100,
                        Line94,
                        Line101,
                        Line105,
                        Line106,
                        Line107,
                        Line111,
                        Line114,
                        Line119,
                        Line122,
                        Line128,
                        Line130,
                        Line168,
                        Line136,
                        Line139,
                        Line142,
                        Line147,
                        Line148,
                        Line154,
                        Line164,
                        Line199,
                        Line205,
                        Line206,
                        Line207,
                        Line212,
                        Line214,
                        Line224,
                        Line225,
                        Line228,
                        Line231,
                        Line233,
                        Line234,
                        Line236,
                        Line241,
                        Line249,
                        Line250,
                        Line252,
                        Line254,
                        Line256,
                        Line260,
                        Line275,
                        Line276,
                        Line277,
                        Line279,
                        Line287,
                        Line289,
                        Line290,
                        Line292,
                        Line293,
                        Line295,
                        Line297,
                        Line298,
                        Line299,
                        Line350,
                        Line351,
                        Line352,
                        Line354,
                        Line355,
                        Line356,
                        Line357,
                        Line358,
                        Line359,
                        Line361,
                        Line367,
                        Line373,
                        Line376,
                        Line378,
                        Line381,
                        Line384,
                        Line385,
                        Line386,
                        Line389,
                        Line395,
                        Line396,
                        Line399,
                        Line401,
                        Line403,
                        Line404,
                        Line406,
                        Line413,
                        Line414,
                        Line415,
                        Line422,
                        Line424,
                        Line425,
                        Line430,
                        Line431,
                        Line432,
                        Line437,
                        Line438,
                        Line441,
                        Line442,
                        Line443,
                        Line444,
                        Line445,
                        Line446,
                        Line447,
                        Line449,
                        Line450,
                        Line451,
                        Line452,
                        Line453,
                        Line454,
                        Line455,
                        Line456,
                        Line459,
                        Line460,
                        Line462,
                        Line461,
                        Line465,
                        Line470,
                        Line474,
                        Line476,
                        Line478,
                        Line480,
                        Line475,
                        Line477,
                        Line479,
                        Line481};
                // ItemArray writes element i into column i and converts it to that column's type.
                // An array longer than Columns throws ArgumentException, and so does a value that
                // cannot convert. In both cases the row is never added, because Rows.Add comes
                // after this line. For example, a double 1234.5 passed as IncOutCa is the third
                // element, so it goes to the third column.
                rowTP_DRow.ItemArray = columnValuesArray;
                // Adding attaches the row and marks it Added, so a later AcceptChanges or data
                // adapter update treats it as new. Unique or primary-key constraints on the table
                // are checked here, and a duplicate throws ConstraintException and leaves the row
                // detached.
                this.Rows.Add(rowTP_DRow);
                // The returned object is the same instance that Rows now holds, so changing its
                // values changes the table.
                return rowTP_DRow;
            }
            
            /// <summary>
            /// Lets foreach run directly over the table by handing back the enumerator of Rows.
            /// Items come out as object in row order, and rows added through AddTP_DRow are TP_DRow
            /// instances. An empty table yields no items.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone copies columns and constraints but no rows, and it creates the new
            /// table through CreateInstance, which is why the cast to TP_DDataTable holds. The
            /// clone's cached column fields must point at the clone's own DataColumn objects rather
            /// than the source's. For that reason InitVars looks each one up again by name after
            /// base.Clone has filled the clone's Columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TP_DDataTable cln = ((TP_DDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when it needs a new empty table of the same kind, as in Clone
            /// and Copy. Returning TP_DDataTable keeps the copy typed instead of making it a plain
            /// DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TP_DDataTable();
            }
            
            /// <summary>
            /// Caches each DataColumn in its field by looking it up by name. The name indexer
            /// returns null when no column matches, so a missing or renamed column leaves its field
            /// null instead of failing here. Call this only after Columns holds the named columns,
            /// because run earlier it caches every field as null. Running it again only reassigns
            /// each field from the current Columns.
            /// </summary>
            internal void InitVars() {
                // Order does not matter here, since each field is matched by name. The list only
                // mirrors the position order that AddTP_DRow depends on.
                this.columnSIN = base.Columns["SIN"];
                this.columnqst = base.Columns["qst"];
                this.columnIncOutCa = base.Columns["IncOutCa"];
                this.columnMartChangeDt = base.Columns["MartChangeDt"];
                this.columnSpNetInc = base.Columns["SpNetInc"];
                this.columnSpDOD = base.Columns["SpDOD"];
                this.columnLine98 = base.Columns["Line98"];
                this.columnLine100 = base.Columns["Line100"];
                // Line94 is looked up after Line100 to mirror its place in the row array, where it
                // is the ninth value. The name lookup itself would find it in any order.
                this.columnLine94 = base.Columns["Line94"];
                this.columnLine101 = base.Columns["Line101"];
                this.columnLine105 = base.Columns["Line105"];
                this.columnLine106 = base.Columns["Line106"];
                this.columnLine107 = base.Columns["Line107"];
                this.columnLine111 = base.Columns["Line111"];
                this.columnLine114 = base.Columns["Line114"];
                this.columnLine119 = base.Columns["Line119"];
                this.columnLine122 = base.Columns["Line122"];
                this.columnLine128 = base.Columns["Line128"];
                this.columnLine130 = base.Columns["Line130"];
                // Line168 likewise sits between Line130 and Line136 because it does so in the
                // column order, not because of its number.
                this.columnLine168 = base.Columns["Line168"];
                this.columnLine136 = base.Columns["Line136"];
                this.columnLine139 = base.Columns["Line139"];
                this.columnLine142 = base.Columns["Line142"];
                this.columnLine147 = base.Columns["Line147"];
                this.columnLine148 = base.Columns["Line148"];
                this.columnLine154 = base.Columns["Line154"];
                this.columnLine164 = base.Columns["Line164"];
                this.columnLine199 = base.Columns["Line199"];
                this.columnLine205 = base.Columns["Line205"];
                this.columnLine206 = base.Columns["Line206"];
                this.columnLine207 = base.Columns["Line207"];
                this.columnLine212 = base.Columns["Line212"];
                this.columnLine214 = base.Columns["Line214"];
                this.columnLine224 = base.Columns["Line224"];
                this.columnLine225 = base.Columns["Line225"];
                this.columnLine228 = base.Columns["Line228"];
                this.columnLine231 = base.Columns["Line231"];
                this.columnLine233 = base.Columns["Line233"];
                this.columnLine234 = base.Columns["Line234"];
                this.columnLine236 = base.Columns["Line236"];
                this.columnLine241 = base.Columns["Line241"];
                this.columnLine249 = base.Columns["Line249"];
                this.columnLine250 = base.Columns["Line250"];
                this.columnLine252 = base.Columns["Line252"];
                this.columnLine254 = base.Columns["Line254"];
                this.columnLine256 = base.Columns["Line256"];
                this.columnLine260 = base.Columns["Line260"];
                this.columnLine275 = base.Columns["Line275"];
                this.columnLine276 = base.Columns["Line276"];
                this.columnLine277 = base.Columns["Line277"];
                this.columnLine279 = base.Columns["Line279"];
                this.columnLine287 = base.Columns["Line287"];
                this.columnLine289 = base.Columns["Line289"];
                this.columnLine290 = base.Columns["Line290"];
                this.columnLine292 = base.Columns["Line292"];
                this.columnLine293 = base.Columns["Line293"];
                this.columnLine295 = base.Columns["Line295"];
                this.columnLine297 = base.Columns["Line297"];
                this.columnLine298 = base.Columns["Line298"];
                this.columnLine299 = base.Columns["Line299"];
                this.columnLine350 = base.Columns["Line350"];
                this.columnLine351 = base.Columns["Line351"];
                this.columnLine352 = base.Columns["Line352"];
                this.columnLine354 = base.Columns["Line354"];
                this.columnLine355 = base.Columns["Line355"];
                this.columnLine356 = base.Columns["Line356"];
                this.columnLine357 = base.Columns["Line357"];
                this.columnLine358 = base.Columns["Line358"];
                this.columnLine359 = base.Columns["Line359"];
                this.columnLine361 = base.Columns["Line361"];
                this.columnLine367 = base.Columns["Line367"];
                this.columnLine373 = base.Columns["Line373"];
                this.columnLine376 = base.Columns["Line376"];
                this.columnLine378 = base.Columns["Line378"];
                this.columnLine381 = base.Columns["Line381"];
                this.columnLine384 = base.Columns["Line384"];
                this.columnLine385 = base.Columns["Line385"];
                this.columnLine386 = base.Columns["Line386"];
                this.columnLine389 = base.Columns["Line389"];
                this.columnLine395 = base.Columns["Line395"];
                this.columnLine396 = base.Columns["Line396"];
                this.columnLine399 = base.Columns["Line399"];
                this.columnLine401 = base.Columns["Line401"];
                // Line403 and Line404 take string values in AddTP_DRow, like Line94, Line437 and
                // Line444. The lookup is the same for every type because only the name is used.
                this.columnLine403 = base.Columns["Line403"];
                this.columnLine404 = base.Columns["Line404"];
                this.columnLine406 = base.Columns["Line406"];
                this.columnLine413 = base.Columns["Line413"];
                this.columnLine414 = base.Columns["Line414"];
                this.columnLine415 = base.Columns["Line415"];
                this.columnLine422 = base.Columns["Line422"];
                this.columnLine424 = base.Columns["Line424"];
                this.columnLine425 = base.Columns["Line425"];
                this.columnLine430 = base.Columns["Line430"];
                this.columnLine431 = base.Columns["Line431"];
                this.columnLine432 = base.Columns["Line432"];
                this.columnLine437 = base.Columns["Line437"];
                this.columnLine438 = base.Columns["Line438"];
                this.columnLine441 = base.Columns["Line441"];
                this.columnLine442 = base.Columns["Line442"];
                this.columnLine443 = base.Columns["Line443"];
                this.columnLine444 = base.Columns["Line444"];
                this.columnLine445 = base.Columns["Line445"];
                this.columnLine446 = base.Columns["Line446"];
                this.columnLine447 = base.Columns["Line447"];
                this.columnLine449 = base.Columns["Line449"];
                this.columnLine450 = base.Columns["Line450"];
                this.columnLine451 = base.Columns["Line451"];
                this.columnLine452 = base.Columns["Line452"];
                this.columnLine453 = base.Columns["Line453"];
                this.columnLine454 = base.Columns["Line454"];
                this.columnLine455 = base.Columns["Line455"];
                this.columnLine456 = base.Columns["Line456"];
                this.columnLine459 = base.Columns["Line459"];
                this.columnLine460 = base.Columns["Line460"];
                // Line462 is fetched before Line461, matching AddTP_DRow, where the int Line461
                // follows the double Line462.
                this.columnLine462 = base.Columns["Line462"];
                this.columnLine461 = base.Columns["Line461"];
                this.columnLine465 = base.Columns["Line465"];
                this.columnLine470 = base.Columns["Line470"];
                this.columnLine474 = base.Columns["Line474"];
                this.columnLine476 = base.Columns["Line476"];
                this.columnLine478 = base.Columns["Line478"];
                // Line480 comes before Line475, Line477, Line479 and Line481 at the tail of the
                // column order. A column added later needs a field set here as well as a slot in
                // AddTP_DRow's array.
                this.columnLine480 = base.Columns["Line480"];
                this.columnLine475 = base.Columns["Line475"];
                this.columnLine477 = base.Columns["Line477"];
                this.columnLine479 = base.Columns["Line479"];
                // This is the last column, so after this line every cached field has been read
                // again from the current Columns.
                this.columnLine481 = base.Columns["Line481"];
            }
        }
    }

#endregion

#pragma warning restore 1591
}
