#pragma warning disable 1591

namespace ZenleRex.TaxEngine {
    
    
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        
        public partial class TP_DDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Internal, so only code in this assembly gets the typed column; other callers have to
            /// go through Columns by name or by ordinal. Returns the DataColumn that InitClass
            /// stores: a string column at ordinal 0, limited to 9 characters.
            /// </summary>
            internal global::System.Data.DataColumn SINColumn {
                get {
                    // This is the same instance held in base.Columns. Changing a property on it,
                    // such as MaxLength, changes the schema for every row of the table.
                    return this.columnSIN;
                }
            }
            
            /// <summary>
            /// String column at ordinal 1, limited to 7 characters.
            /// </summary>
            internal global::System.Data.DataColumn qstColumn {
                get {
                    return this.columnqst;
                }
            }

            /// <summary>
            /// Double column at ordinal 2. A cell that was never set holds DBNull.Value, which
            /// cannot be cast to double. Check IsNull on the row before casting.
            /// </summary>
            internal global::System.Data.DataColumn IncOutCaColumn {
                get {
                    return this.columnIncOutCa;
                }
            }

            /// <summary>
            /// String column at ordinal 3 with an 8-character limit, the same limit SpDOD has.
            /// </summary>
            internal global::System.Data.DataColumn MartChangeDtColumn {
                get {
                    return this.columnMartChangeDt;
                }
            }

            /// <summary>
            /// Double column at ordinal 4.
            /// </summary>
            internal global::System.Data.DataColumn SpNetIncColumn {
                get {
                    return this.columnSpNetInc;
                }
            }
            
            /// <summary>
            /// String column at ordinal 5, limited to 8 characters.
            /// </summary>
            internal global::System.Data.DataColumn SpDODColumn {
                get {
                    return this.columnSpDOD;
                }
            }

            /// <summary>
            /// Ordinals follow the Add order in InitClass, not the number in the name. Line98 is 6,
            /// Line100 is 7 and Line94 is 8.
            /// </summary>
            internal global::System.Data.DataColumn Line98Column {
                get {
                    return this.columnLine98;
                }
            }

            internal global::System.Data.DataColumn Line100Column {
                get {
                    return this.columnLine100;
                }
            }

            /// <summary>
            /// String column, unlike the double columns around it, limited to 5 characters.
            /// </summary>
            internal global::System.Data.DataColumn Line94Column {
                get {
                    return this.columnLine94;
                }
            }

            /// <summary>
            /// Double column at ordinal 9.
            /// </summary>
            internal global::System.Data.DataColumn Line101Column {
                get {
                    return this.columnLine101;
                }
            }

            internal global::System.Data.DataColumn Line105Column {
                get {
                    return this.columnLine105;
                }
            }

            /// <summary>
            /// Int column at ordinal 11. Its cells hold boxed Int32 values, so unboxing one
            /// straight to double throws InvalidCastException.
            /// </summary>
            internal global::System.Data.DataColumn Line106Column {
                get {
                    return this.columnLine106;
                }
            }

            internal global::System.Data.DataColumn Line107Column {
                get {
                    return this.columnLine107;
                }
            }

            internal global::System.Data.DataColumn Line111Column {
                get {
                    return this.columnLine111;
                }
            }

            internal global::System.Data.DataColumn Line114Column {
                get {
                    return this.columnLine114;
                }
            }

            internal global::System.Data.DataColumn Line119Column {
                get {
                    return this.columnLine119;
                }
            }
            
            internal global::System.Data.DataColumn Line122Column {
                get {
                    return this.columnLine122;
                }
            }

            internal global::System.Data.DataColumn Line128Column {
                get {
                    return this.columnLine128;
                }
            }

            internal global::System.Data.DataColumn Line130Column {
                get {
                    return this.columnLine130;
                }
            }

            /// <summary>
            /// Sits at ordinal 19, between Line130 at 18 and Line136 at 20, because InitClass adds
            /// it before Line136. A loop over an ordinal range that assumes numeric name order
            /// reaches this column in that position.
            /// </summary>
            internal global::System.Data.DataColumn Line168Column {
                get {
                    return this.columnLine168;
                }
            }

            internal global::System.Data.DataColumn Line136Column {
                get {
                    return this.columnLine136;
                }
            }

            internal global::System.Data.DataColumn Line139Column {
                get {
                    return this.columnLine139;
                }
            }

            internal global::System.Data.DataColumn Line142Column {
                get {
                    return this.columnLine142;
                }
            }

            internal global::System.Data.DataColumn Line147Column {
                get {
                    return this.columnLine147;
                }
            }
            
            internal global::System.Data.DataColumn Line148Column {
                get {
                    return this.columnLine148;
                }
            }

            internal global::System.Data.DataColumn Line154Column {
                get {
                    return this.columnLine154;
                }
            }

            internal global::System.Data.DataColumn Line164Column {
                get {
                    return this.columnLine164;
                }
            }

            internal global::System.Data.DataColumn Line199Column {
                get {
                    return this.columnLine199;
                }
            }

            internal global::System.Data.DataColumn Line205Column {
                get {
                    return this.columnLine205;
                }
            }

            /// <summary>
            /// Int column at ordinal 29.
            /// </summary>
            internal global::System.Data.DataColumn Line206Column {
                get {
                    return this.columnLine206;
                }
            }

            internal global::System.Data.DataColumn Line207Column {
                get {
                    return this.columnLine207;
                }
            }
            
            internal global::System.Data.DataColumn Line212Column {
                get {
                    return this.columnLine212;
                }
            }

            internal global::System.Data.DataColumn Line214Column {
                get {
                    return this.columnLine214;
                }
            }

            /// <summary>
            /// Int column at ordinal 33.
            /// </summary>
            internal global::System.Data.DataColumn Line224Column {
                get {
                    return this.columnLine224;
                }
            }

            internal global::System.Data.DataColumn Line225Column {
                get {
                    return this.columnLine225;
                }
            }

            internal global::System.Data.DataColumn Line228Column {
                get {
                    return this.columnLine228;
                }
            }

            internal global::System.Data.DataColumn Line231Column {
                get {
                    return this.columnLine231;
                }
            }

            internal global::System.Data.DataColumn Line233Column {
                get {
                    return this.columnLine233;
                }
            }

            internal global::System.Data.DataColumn Line234Column {
                get {
                    return this.columnLine234;
                }
            }

            internal global::System.Data.DataColumn Line236Column {
                get {
                    return this.columnLine236;
                }
            }
            
            internal global::System.Data.DataColumn Line241Column {
                get {
                    return this.columnLine241;
                }
            }

            /// <summary>
            /// Int column at ordinal 41.
            /// </summary>
            internal global::System.Data.DataColumn Line249Column {
                get {
                    return this.columnLine249;
                }
            }

            internal global::System.Data.DataColumn Line250Column {
                get {
                    return this.columnLine250;
                }
            }

            internal global::System.Data.DataColumn Line252Column {
                get {
                    return this.columnLine252;
                }
            }

            internal global::System.Data.DataColumn Line254Column {
                get {
                    return this.columnLine254;
                }
            }

            internal global::System.Data.DataColumn Line256Column {
                get {
                    return this.columnLine256;
                }
            }
            
            internal global::System.Data.DataColumn Line260Column {
                get {
                    return this.columnLine260;
                }
            }

            internal global::System.Data.DataColumn Line275Column {
                get {
                    return this.columnLine275;
                }
            }

            internal global::System.Data.DataColumn Line276Column {
                get {
                    return this.columnLine276;
                }
            }

            internal global::System.Data.DataColumn Line277Column {
                get {
                    return this.columnLine277;
                }
            }

            internal global::System.Data.DataColumn Line279Column {
                get {
                    return this.columnLine279;
                }
            }

            internal global::System.Data.DataColumn Line287Column {
                get {
                    return this.columnLine287;
                }
            }

            internal global::System.Data.DataColumn Line289Column {
                get {
                    return this.columnLine289;
                }
            }

            internal global::System.Data.DataColumn Line290Column {
                get {
                    return this.columnLine290;
                }
            }

            internal global::System.Data.DataColumn Line292Column {
                get {
                    return this.columnLine292;
                }
            }
            
            internal global::System.Data.DataColumn Line293Column {
                get {
                    return this.columnLine293;
                }
            }

            internal global::System.Data.DataColumn Line295Column {
                get {
                    return this.columnLine295;
                }
            }

            internal global::System.Data.DataColumn Line297Column {
                get {
                    return this.columnLine297;
                }
            }

            internal global::System.Data.DataColumn Line298Column {
                get {
                    return this.columnLine298;
                }
            }

            internal global::System.Data.DataColumn Line299Column {
                get {
                    return this.columnLine299;
                }
            }

            /// <summary>
            /// Ordinal 60, directly after Line299 at 59.
            /// </summary>
            internal global::System.Data.DataColumn Line350Column {
                get {
                    return this.columnLine350;
                }
            }
            
            internal global::System.Data.DataColumn Line351Column {
                get {
                    return this.columnLine351;
                }
            }

            internal global::System.Data.DataColumn Line352Column {
                get {
                    return this.columnLine352;
                }
            }

            internal global::System.Data.DataColumn Line354Column {
                get {
                    return this.columnLine354;
                }
            }

            internal global::System.Data.DataColumn Line355Column {
                get {
                    return this.columnLine355;
                }
            }

            internal global::System.Data.DataColumn Line356Column {
                get {
                    return this.columnLine356;
                }
            }

            internal global::System.Data.DataColumn Line357Column {
                get {
                    return this.columnLine357;
                }
            }

            internal global::System.Data.DataColumn Line358Column {
                get {
                    return this.columnLine358;
                }
            }

            internal global::System.Data.DataColumn Line359Column {
                get {
                    return this.columnLine359;
                }
            }

            internal global::System.Data.DataColumn Line361Column {
                get {
                    return this.columnLine361;
                }
            }
            
            internal global::System.Data.DataColumn Line367Column {
                get {
                    return this.columnLine367;
                }
            }

            internal global::System.Data.DataColumn Line373Column {
                get {
                    return this.columnLine373;
                }
            }

            internal global::System.Data.DataColumn Line376Column {
                get {
                    return this.columnLine376;
                }
            }

            internal global::System.Data.DataColumn Line378Column {
                get {
                    return this.columnLine378;
                }
            }

            internal global::System.Data.DataColumn Line381Column {
                get {
                    return this.columnLine381;
                }
            }

            internal global::System.Data.DataColumn Line384Column {
                get {
                    return this.columnLine384;
                }
            }

            internal global::System.Data.DataColumn Line385Column {
                get {
                    return this.columnLine385;
                }
            }
            
            internal global::System.Data.DataColumn Line386Column {
                get {
                    return this.columnLine386;
                }
            }

            internal global::System.Data.DataColumn Line389Column {
                get {
                    return this.columnLine389;
                }
            }

            internal global::System.Data.DataColumn Line395Column {
                get {
                    return this.columnLine395;
                }
            }

            internal global::System.Data.DataColumn Line396Column {
                get {
                    return this.columnLine396;
                }
            }

            internal global::System.Data.DataColumn Line399Column {
                get {
                    return this.columnLine399;
                }
            }

            internal global::System.Data.DataColumn Line401Column {
                get {
                    return this.columnLine401;
                }
            }

            /// <summary>
            /// String column at ordinal 83 with a 5-character limit. Line404, right after it at 84,
            /// has the same limit.
            /// </summary>
            internal global::System.Data.DataColumn Line403Column {
                get {
                    return this.columnLine403;
                }
            }
            
            internal global::System.Data.DataColumn Line404Column {
                get {
                    return this.columnLine404;
                }
            }

            internal global::System.Data.DataColumn Line406Column {
                get {
                    return this.columnLine406;
                }
            }

            internal global::System.Data.DataColumn Line413Column {
                get {
                    return this.columnLine413;
                }
            }

            internal global::System.Data.DataColumn Line414Column {
                get {
                    return this.columnLine414;
                }
            }

            internal global::System.Data.DataColumn Line415Column {
                get {
                    return this.columnLine415;
                }
            }

            internal global::System.Data.DataColumn Line422Column {
                get {
                    return this.columnLine422;
                }
            }

            internal global::System.Data.DataColumn Line424Column {
                get {
                    return this.columnLine424;
                }
            }
            
            internal global::System.Data.DataColumn Line425Column {
                get {
                    return this.columnLine425;
                }
            }

            internal global::System.Data.DataColumn Line430Column {
                get {
                    return this.columnLine430;
                }
            }

            internal global::System.Data.DataColumn Line431Column {
                get {
                    return this.columnLine431;
                }
            }

            internal global::System.Data.DataColumn Line432Column {
                get {
                    return this.columnLine432;
                }
            }

            /// <summary>
            /// String column at ordinal 95, limited to 8 characters.
            /// </summary>
            internal global::System.Data.DataColumn Line437Column {
                get {
                    return this.columnLine437;
                }
            }

            internal global::System.Data.DataColumn Line438Column {
                get {
                    return this.columnLine438;
                }
            }

            internal global::System.Data.DataColumn Line441Column {
                get {
                    return this.columnLine441;
                }
            }

            internal global::System.Data.DataColumn Line442Column {
                get {
                    return this.columnLine442;
                }
            }
            
            internal global::System.Data.DataColumn Line443Column {
                get {
                    return this.columnLine443;
                }
            }

            /// <summary>
            /// String column at ordinal 100, limited to 5 characters.
            /// </summary>
            internal global::System.Data.DataColumn Line444Column {
                get {
                    return this.columnLine444;
                }
            }

            internal global::System.Data.DataColumn Line445Column {
                get {
                    return this.columnLine445;
                }
            }

            internal global::System.Data.DataColumn Line446Column {
                get {
                    return this.columnLine446;
                }
            }

            internal global::System.Data.DataColumn Line447Column {
                get {
                    return this.columnLine447;
                }
            }

            /// <summary>
            /// Int column at ordinal 104.
            /// </summary>
            internal global::System.Data.DataColumn Line449Column {
                get {
                    return this.columnLine449;
                }
            }

            internal global::System.Data.DataColumn Line450Column {
                get {
                    return this.columnLine450;
                }
            }

            internal global::System.Data.DataColumn Line451Column {
                get {
                    return this.columnLine451;
                }
            }

            internal global::System.Data.DataColumn Line452Column {
                get {
                    return this.columnLine452;
                }
            }
            
            internal global::System.Data.DataColumn Line453Column {
                get {
                    return this.columnLine453;
                }
            }

            internal global::System.Data.DataColumn Line454Column {
                get {
                    return this.columnLine454;
                }
            }

            internal global::System.Data.DataColumn Line455Column {
                get {
                    return this.columnLine455;
                }
            }

            internal global::System.Data.DataColumn Line456Column {
                get {
                    return this.columnLine456;
                }
            }

            internal global::System.Data.DataColumn Line459Column {
                get {
                    return this.columnLine459;
                }
            }
            
            internal global::System.Data.DataColumn Line460Column {
                get {
                    return this.columnLine460;
                }
            }

            /// <summary>
            /// InitClass adds Line462 before Line461, so Line462 has ordinal 114 and Line461 has
            /// 115.
            /// </summary>
            internal global::System.Data.DataColumn Line462Column {
                get {
                    return this.columnLine462;
                }
            }

            /// <summary>
            /// Int column at ordinal 115, the last of the six int columns.
            /// </summary>
            internal global::System.Data.DataColumn Line461Column {
                get {
                    return this.columnLine461;
                }
            }

            internal global::System.Data.DataColumn Line465Column {
                get {
                    return this.columnLine465;
                }
            }

            internal global::System.Data.DataColumn Line470Column {
                get {
                    return this.columnLine470;
                }
            }

            internal global::System.Data.DataColumn Line474Column {
                get {
                    return this.columnLine474;
                }
            }

            internal global::System.Data.DataColumn Line476Column {
                get {
                    return this.columnLine476;
                }
            }

            internal global::System.Data.DataColumn Line478Column {
                get {
                    return this.columnLine478;
                }
            }
            
            /// <summary>
            /// Line480 is added before Line475, Line477 and Line479, so it takes ordinal 121. Those
            /// three follow at 122, 123 and 124.
            /// </summary>
            internal global::System.Data.DataColumn Line480Column {
                get {
                    return this.columnLine480;
                }
            }

            internal global::System.Data.DataColumn Line475Column {
                get {
                    return this.columnLine475;
                }
            }

            internal global::System.Data.DataColumn Line477Column {
                get {
                    return this.columnLine477;
                }
            }

            internal global::System.Data.DataColumn Line479Column {
                get {
                    return this.columnLine479;
                }
            }

            /// <summary>
            /// index is a position in Rows, from 0 to Count - 1. Outside that range, Rows throws
            /// IndexOutOfRangeException. A row marked Deleted keeps its position until
            /// AcceptChanges removes it, so this indexer can still return it. The cast throws
            /// InvalidCastException if an entry in Rows is not a TP_DRow.
            /// </summary>
            public TP_DRow this[int index] {
                get {
                    return ((TP_DRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Field-like event. It stays null until a handler is attached, so code that raises it
            /// has to check for null first. The same holds for the three events below.
            /// </summary>
            public event TP_DRowChangeEventHandler TP_DRowChanged;
            
            public event TP_DRowChangeEventHandler TP_DRowChanging;
            
            public event TP_DRowChangeEventHandler TP_DRowDeleted;
            
            public event TP_DRowChangeEventHandler TP_DRowDeleting;
            
            /// <summary>
            /// Rows.Add throws ArgumentNullException for a null row. It throws ArgumentException if
            /// the row belongs to another table or is already in this one. A value that breaks a
            /// constraint on the table also makes the Add fail.
            /// </summary>
            public void AddTP_DRow(TP_DRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
