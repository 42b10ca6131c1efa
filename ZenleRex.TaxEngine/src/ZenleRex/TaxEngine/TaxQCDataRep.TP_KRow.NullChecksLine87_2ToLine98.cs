namespace ZenleRex.TaxEngine {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_KRow : global::System.Data.DataRow {
            /// <summary>
            /// Check this before reading the typed Line87_2 property. The getter throws
            /// StrongTypingException when the stored value is DBNull, but this returns true
            /// instead.
            /// </summary>
            public bool IsLine87_2Null() {
                return this.IsNull(this.tableTP_K.Line87_2Column);
            }
            
            /// <summary>
            /// Stores DBNull rather than zero or an empty string, so IsLine87_2Null then returns
            /// true. Like any indexer write, it raises the table's RowChanging and RowChanged
            /// events, and it throws if the column does not allow nulls.
            /// </summary>
            public void SetLine87_2Null() {
                this[this.tableTP_K.Line87_2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine88Null() {
                return this.IsNull(this.tableTP_K.Line88Column);
            }
            
            public void SetLine88Null() {
                this[this.tableTP_K.Line88Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Each Is/Set pair below follows the Line87_2 rule: test before reading, and clear
            /// with DBNull rather than with a default value.
            /// </summary>
            public bool IsLine89Null() {
                return this.IsNull(this.tableTP_K.Line89Column);
            }
            
            public void SetLine89Null() {
                this[this.tableTP_K.Line89Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine90Null() {
                return this.IsNull(this.tableTP_K.Line90Column);
            }
            
            public void SetLine90Null() {
                this[this.tableTP_K.Line90Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine91Null() {
                return this.IsNull(this.tableTP_K.Line91Column);
            }
            
            public void SetLine91Null() {
                this[this.tableTP_K.Line91Column] = global::System.Convert.DBNull;
            }

            public bool IsLine92Null() {
                return this.IsNull(this.tableTP_K.Line92Column);
            }
            
            public void SetLine92Null() {
                this[this.tableTP_K.Line92Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine93Null() {
                return this.IsNull(this.tableTP_K.Line93Column);
            }

            public void SetLine93Null() {
                this[this.tableTP_K.Line93Column] = global::System.Convert.DBNull;
            }

            public bool IsLine94Null() {
                return this.IsNull(this.tableTP_K.Line94Column);
            }

            public void SetLine94Null() {
                this[this.tableTP_K.Line94Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Line94_1 and Line94_2 are separate columns from Line94, so clearing one leaves the
            /// others unchanged.
            /// </summary>
            public bool IsLine94_1Null() {
                return this.IsNull(this.tableTP_K.Line94_1Column);
            }
            
            public void SetLine94_1Null() {
                this[this.tableTP_K.Line94_1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine94_2Null() {
                return this.IsNull(this.tableTP_K.Line94_2Column);
            }
            
            public void SetLine94_2Null() {
                this[this.tableTP_K.Line94_2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine95Null() {
                return this.IsNull(this.tableTP_K.Line95Column);
            }
            
            public void SetLine95Null() {
                this[this.tableTP_K.Line95Column] = global::System.Convert.DBNull;
            }

            public bool IsLine96Null() {
                return this.IsNull(this.tableTP_K.Line96Column);
            }

            public void SetLine96Null() {
                this[this.tableTP_K.Line96Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine97Null() {
                return this.IsNull(this.tableTP_K.Line97Column);
            }

            public void SetLine97Null() {
                this[this.tableTP_K.Line97Column] = global::System.Convert.DBNull;
            }

            public bool IsLine98Null() {
                return this.IsNull(this.tableTP_K.Line98Column);
            }

            public void SetLine98Null() {
                this[this.tableTP_K.Line98Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TP_KRowChangeEvent : global::System.EventArgs {
            
            private TP_KRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Passes on the row and action of a DataTable row event unchanged, so typed handlers
            /// get a TP_KRow without casting. Both values are fixed at construction.
            /// </summary>
            public TP_KRowChangeEvent(TP_KRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TP_KRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// For TP_KRowChangeEventHandler, TP_KDataTable passes itself as the sender.
        /// </summary>
        public delegate void TP_KRowChangeEventHandler(object sender, TP_KRowChangeEvent e);
        public delegate void RL1ORowChangeEventHandler(object sender, RL1ORowChangeEvent e);
        public delegate void RL1RowChangeEventHandler(object sender, RL1RowChangeEvent e);
        public delegate void TP_DRowChangeEventHandler(object sender, TP_DRowChangeEvent e);
    }
}
