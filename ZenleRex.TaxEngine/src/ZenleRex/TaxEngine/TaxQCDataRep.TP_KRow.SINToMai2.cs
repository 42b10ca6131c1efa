#pragma warning disable 1591

namespace ZenleRex.TaxEngine {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP_KDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            ///Creates a new strongly typed <see cref="TP_KRow"/> object.
            ///</summary>
            public TP_KRow NewTP_KRow() {
                // The new row is detached: it has the table's schema and defaults, but it is not
                // in Rows until it is added. The cast always succeeds because NewRow builds the
                // row through NewRowFromBuilder below.
                return ((TP_KRow)(this.NewRow()));
            }

            /// <summary>
            ///Create a new row from the given DataRowBuilder
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row of this table is created here. This is what makes the TP_KRow casts in
                // NewTP_KRow and in the event overrides valid.
                return new TP_KRow(builder);
            }
            
            /// <summary>
            ///Gets the row type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                // DataTable builds row arrays with this type, so arrays it returns, such as those
                // from Select, can be cast to TP_KRow[].
                return typeof(TP_KRow);
            }
            
            /// <summary>
            ///Raises the <see cref="DataTable.RowChanged"/> event.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first, so plain RowChanged subscribers run before
                // TP_KRowChanged subscribers. The typed event is raised only when it has at least
                // one subscriber.
                base.OnRowChanged(e);
                if ((this.TP_KRowChanged != null)) {
                    // e.Row is cast without a check, which holds because every row of this table
                    // is a TP_KRow. A new event object is allocated each time the event is raised.
                    this.TP_KRowChanged(this, new TP_KRowChangeEvent(((TP_KRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the <see cref="DataTable.RowChanging"/> event.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // Same order as OnRowChanged: base handlers first, then TP_KRowChanging with the
                // same row and action.
                base.OnRowChanging(e);
                if ((this.TP_KRowChanging != null)) {
                    this.TP_KRowChanging(this, new TP_KRowChangeEvent(((TP_KRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the <see cref="DataTable.RowDeleted"/> event.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // By now the row is marked Deleted, so reading its typed properties here throws.
                // That exception is not the InvalidCastException the getters translate, so it
                // passes straight through. Handlers should rely only on the row reference and the
                // Action.
                base.OnRowDeleted(e);
                if ((this.TP_KRowDeleted != null)) {
                    this.TP_KRowDeleted(this, new TP_KRowChangeEvent(((TP_KRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the <see cref="DataTable.RowDeleting"/> event.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // The row can still be read at this point, so this is the last chance for handlers
                // to read its typed properties before the deletion.
                base.OnRowDeleting(e);
                if ((this.TP_KRowDeleting != null)) {
                    this.TP_KRowDeleting(this, new TP_KRowChangeEvent(((TP_KRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a <see cref="TP_KRow"/> from this table.
            ///</summary>
            public void RemoveTP_KRow(TP_KRow row) {
                // Rows.Remove drops the row from the table instead of marking it Deleted the way
                // Delete does, so no pending delete is kept for a later update. It throws if the
                // row is not in this table.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TP_KRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table, so each accessor reaches its column objects without casting
            /// Table again. A row never moves to another table, so the cache stays valid.
            /// </summary>
            private TP_KDataTable tableTP_K;

            internal TP_KRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder comes from the owning TP_KDataTable, so Table already has that type
                // here. Every accessor depends on this field.
                this.tableTP_K = ((TP_KDataTable)(this.Table));
            }
            
            /// <summary>
            /// When the column holds DBNull, reading throws StrongTypingException rather than
            /// returning null, because DBNull cannot be cast to string.
            /// </summary>
            public string SIN {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.SINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is translated here. Other failures, such as
                        // reading a version a deleted or detached row does not have, pass through
                        // unchanged. Every accessor in this class uses the same message lookup.
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    // The value is written through the indexer, so it is converted to the column's
                    // DataType and the table's change events fire.
                    this[this.tableTP_K.SINColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast is an unbox, so the stored object must be exactly a double. DBNull fails
            /// the cast and surfaces as StrongTypingException, never as a default of 0.
            /// </summary>
            public double Line36 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    // The double is stored as given, with no rounding, so 0.1 + 0.2 is kept as
                    // 0.30000000000000004.
                    this[this.tableTP_K.Line36Column] = value;
                }
            }
            
            /// <summary>
            /// Like Line36, this getter assumes the column holds doubles. Reading never converts
            /// the stored value.
            /// </summary>
            public double Line37 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line37Column] = value;
                }
            }
            
            public double Line40 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line40Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line40Column] = value;
                }
            }
            
            public double Line41 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line41Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line41Column] = value;
                }
            }
            
            public double Line42 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line42Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line42Column] = value;
                }
            }
            
            public double Line44 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line44Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line44Column] = value;
                }
            }
            
            public double Line46 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line46Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line46Column] = value;
                }
            }
            
            /// <summary>
            /// Line48 is the last double column in this run. From Line50 on, the columns are
            /// strings, so moving a value between the two groups needs an explicit conversion.
            /// </summary>
            public double Line48 {
                get {
                    try {
                        return ((double)(this[this.tableTP_K.Line48Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line48Column] = value;
                }
            }
            
            /// <summary>
            /// Numbers kept in these string columns are stored as text, so arithmetic on them needs
            /// parsing first, and comparisons are ordinal, not numeric: "9" sorts after "10".
            /// </summary>
            public string Line50 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line50Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line50Column] = value;
                }
            }
            
            public string Line51 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line51Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line51Column] = value;
                }
            }
            
            public string Line52 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line52Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line52Column] = value;
                }
            }
            
            public string Line53 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line53Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line53Column] = value;
                }
            }
            
            public string Line54 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line54Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line54Column] = value;
                }
            }
            
            public string Line55 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line55Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line55Column] = value;
                }
            }
            
            public string Line56 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line56Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line56Column] = value;
                }
            }
            
            public string Line57 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line57Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line57Column] = value;
                }
            }
            
            public string Line58 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line58Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line58Column] = value;
                }
            }
            
            public string Line59 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line59Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line59Column] = value;
                }
            }
            
            /// <summary>
            /// The month-named columns, Jan1 through Dec1 and then Jan2 through Mai2, are plain
            /// strings. No date or month validation happens on write.
            /// </summary>
            public string Jan1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Jan1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Jan1Column] = value;
                }
            }
            
            public string Fev1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Fev1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Fev1Column] = value;
                }
            }
            
            public string Apr1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Apr1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Apr1Column] = value;
                }
            }
            
            /// <summary>
            /// Property order here is not column order. Each accessor finds its column through its
            /// own ...Column member, so reordering the properties changes nothing.
            /// </summary>
            public string Mar1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Mar1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Mar1Column] = value;
                }
            }
            
            public string Mai1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Mai1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Mai1Column] = value;
                }
            }
            
            public string Jun1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Jun1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Jun1Column] = value;
                }
            }
            
            public string Jul1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Jul1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Jul1Column] = value;
                }
            }
            
            public string Sep1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Sep1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Sep1Column] = value;
                }
            }
            
            public string Oct1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Oct1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Oct1Column] = value;
                }
            }
            
            public string Nov1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Nov1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Nov1Column] = value;
                }
            }
            
            public string Dec1 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Dec1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Dec1Column] = value;
                }
            }
            
            /// <summary>
            /// Line60 to Line62 unbox to int, so the stored object must be an Int32. A DBNull value
            /// throws StrongTypingException and never reads as 0.
            /// </summary>
            public int Line60 {
                get {
                    try {
                        return ((int)(this[this.tableTP_K.Line60Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line60Column] = value;
                }
            }
            
            public int Line61 {
                get {
                    try {
                        return ((int)(this[this.tableTP_K.Line61Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    // Nothing here checks sign or range beyond what int itself allows, which is
                    // -2147483648 to 2147483647.
                    this[this.tableTP_K.Line61Column] = value;
                }
            }
            
            public int Line62 {
                get {
                    try {
                        return ((int)(this[this.tableTP_K.Line62Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line62Column] = value;
                }
            }
            
            /// <summary>
            /// The columns return to strings after the three int columns. An empty string and
            /// DBNull are different states, and only DBNull makes the getter throw.
            /// </summary>
            public string Line64 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line64Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line64Column] = value;
                }
            }
            
            public string Line65 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line65Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line65Column] = value;
                }
            }
            
            public string Line66 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line66Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line66Column] = value;
                }
            }
            
            public string Line67 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line67Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line67Column] = value;
                }
            }
            
            public string Line68 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line68Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line68Column] = value;
                }
            }
            
            public string Line69 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line69Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line69Column] = value;
                }
            }
            
            public string Line70 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line70Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line70Column] = value;
                }
            }
            
            public string Line71 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line71Column] = value;
                }
            }
            
            public string Line72 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line72Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line72Column] = value;
                }
            }
            
            public string Line73 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Line73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Line73Column] = value;
                }
            }
            
            /// <summary>
            /// This second set of month columns is independent of the first, so writing Jan2 leaves
            /// Jan1 unchanged.
            /// </summary>
            public string Jan2 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Jan2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Jan2Column] = value;
                }
            }
            
            public string Fev2 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Fev2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Fev2Column] = value;
                }
            }
            
            public string Apr2 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Apr2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Apr2Column] = value;
                }
            }
            
            public string Mar2 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Mar2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Mar2Column] = value;
                }
            }
            
            public string Mai2 {
                get {
                    try {
                        return ((string)(this[this.tableTP_K.Mai2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110148), e);
                    }
                }
                set {
                    this[this.tableTP_K.Mai2Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
