namespace ZenleRex.TaxEngine {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        
        /// <summary>
        ///Defines the typed data set&apos;s table.
        ///</summary>
        public partial class TP_DDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            ///Creates a new TP_DRow object.
            ///</summary>
            public TP_DRow NewTP_DRow() {
                // The row is detached and holds the column defaults. It joins the table only after
                // Rows.Add, and only rows in the table are seen by Rows, Select or an adapter.
                return ((TP_DRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row this table creates, whether from NewRow, a load or an import, is built
                // here, so every row in the table is a TP_DRow. The casts of e.Row in the event
                // overrides and the cast in NewTP_DRow depend on this. If a plain DataRow were
                // returned, those casts would throw InvalidCastException.
                return new TP_DRow(builder);
            }
            
            /// <summary>
            ///Gets the typed table&apos;s row type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                // DataTable uses this type when it allocates its own row arrays, so it must name
                // the same class that NewRowFromBuilder builds. If the two differ, those arrays
                // cannot hold the table's rows.
                return typeof(TP_DRow);
            }
            
            /// <summary>
            ///Occurs after a row has been changed.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call runs first, so the untyped RowChanged event fires before the typed
                // one. The null check skips building event arguments when no handler is attached.
                base.OnRowChanged(e);
                if ((this.TP_DRowChanged != null)) {
                    // The cast holds because NewRowFromBuilder builds only TP_DRow instances.
                    this.TP_DRowChanged(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs when a row is changing.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // If a handler throws here, the exception propagates to the code that set the
                // value or added the row.
                base.OnRowChanging(e);
                if ((this.TP_DRowChanging != null)) {
                    this.TP_DRowChanging(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs after a row is deleted.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // Rows reaching this point are in the Deleted state. The typed getters read the
                // current version, so they throw DeletedRowInaccessibleException here. Handlers
                // must read values through the indexer with DataRowVersion.Original.
                base.OnRowDeleted(e);
                if ((this.TP_DRowDeleted != null)) {
                    this.TP_DRowDeleted(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs before a row is deleted.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // This runs before the row changes state, so the typed getters still return the
                // current values here.
                base.OnRowDeleting(e);
                if ((this.TP_DRowDeleting != null)) {
                    this.TP_DRowDeleting(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a TP_DRow from this table.
            ///</summary>
            public void RemoveTP_DRow(TP_DRow row) {
                // Rows.Remove deletes the row and accepts the change in one step, so the row
                // leaves the table with no Deleted state behind it. A later adapter update
                // therefore sees nothing to delete. To keep the deletion pending, call Delete on
                // the row instead. The row must belong to this table, or Remove throws.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_DRow : global::System.Data.DataRow {


            /// <summary>
            /// The constructor is internal, so rows come only from the table's builder, through
            /// NewTP_DRow or NewRow. The builder belongs to a TP_DDataTable, which is why the cast
            /// of Table below holds.
            /// </summary>
            internal TP_DRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Every property below finds its column through this cached table reference rather
                // than by column name.
                this.tableTP_D = ((TP_DDataTable)(this.Table));
            }
            
            public string SIN {
                get {
                    try {
                        // When a column has no value, the indexer returns DBNull.Value, and
                        // casting that to string throws InvalidCastException. Reading an unset
                        // column therefore raises StrongTypingException instead of returning null.
                        // Callers can test DataRow.IsNull with the column first. The original
                        // exception is kept as the inner exception.
                        return ((string)(this[this.tableTP_D.SINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The literal is passed as the message text exactly as written.
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    // Outside BeginEdit and EndEdit, each assignment is its own edit and raises
                    // TP_DRowChanging and TP_DRowChanged through the table's overrides. The value
                    // must be convertible to the column's DataType, or the indexer throws.
                    this[this.tableTP_D.SINColumn] = value;
                }
            }
            
            public string qst {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.qstColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.qstColumn] = value;
                }
            }
            
            public double IncOutCa {
                get {
                    try {
                        // A double cannot hold null. An unset column yields DBNull.Value, the
                        // unboxing cast fails, and StrongTypingException is thrown, so there is no
                        // zero fallback. Check DataRow.IsNull with the column before reading.
                        return ((double)(this[this.tableTP_D.IncOutCaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    // The column must be of a type that accepts a double. This setter cannot clear
                    // the column; clearing takes assigning DBNull.Value through the indexer.
                    this[this.tableTP_D.IncOutCaColumn] = value;
                }
            }
            
            public string MartChangeDt {
                get {
                    try {
                        // The property is typed string, so the value comes back exactly as stored,
                        // with no parsing or format check.
                        return ((string)(this[this.tableTP_D.MartChangeDtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.MartChangeDtColumn] = value;
                }
            }
            
            public double SpNetInc {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.SpNetIncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.SpNetIncColumn] = value;
                }
            }
            
            public string SpDOD {
                get {
                    try {
                        // This is text as stored. Nothing here validates it as a date.
                        return ((string)(this[this.tableTP_D.SpDODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.SpDODColumn] = value;
                }
            }

            public double Line98 {
                get {
                    try {
                        // An unset column yields DBNull.Value, the double unboxing fails, and
                        // StrongTypingException is raised.
                        return ((double)(this[this.tableTP_D.Line98Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line98Column] = value;
                }
            }
            
            public double Line100 {
                get {
                    try {
                        // This follows the same DBNull rule as every double line. Check IsNull
                        // first if the value may be absent.
                        return ((double)(this[this.tableTP_D.Line100Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line100Column] = value;
                }
            }
            
            public string Line94 {
                get {
                    try {
                        // Unlike most Line properties, this one is a string, so callers doing
                        // arithmetic must parse it themselves. An unset column throws, as with the
                        // other getters.
                        return ((string)(this[this.tableTP_D.Line94Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line94Column] = value;
                }
            }
            
            public double Line101 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line101Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line101Column] = value;
                }
            }
            
            public double Line105 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line105Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line105Column] = value;
                }
            }
            
            public int Line106 {
                get {
                    try {
                        // This int sits among double lines. The unboxing cast needs the stored
                        // object to be a boxed int exactly, so the column's DataType must be
                        // Int32. A stored double such as 3.0 would throw here rather than convert
                        // to 3.
                        return ((int)(this[this.tableTP_D.Line106Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    // The column's DataType decides how the int is stored. A caller that reads the
                    // same column through a double property would fail the unboxing cast.
                    this[this.tableTP_D.Line106Column] = value;
                }
            }
            
            public double Line107 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line107Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line107Column] = value;
                }
            }
            
            public double Line111 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line111Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line111Column] = value;
                }
            }
            
            public double Line114 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line114Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line114Column] = value;
                }
            }
            
            public double Line119 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line119Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line119Column] = value;
                }
            }
            
            public double Line122 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line122Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line122Column] = value;
                }
            }
            
            public double Line128 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line128Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line128Column] = value;
                }
            }
            
            public double Line130 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line130Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line130Column] = value;
                }
            }
            
            public double Line168 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line168Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line168Column] = value;
                }
            }
            
            public double Line136 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line136Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line136Column] = value;
                }
            }
            
            public double Line139 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line139Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line139Column] = value;
                }
            }
            
            public double Line142 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line142Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line142Column] = value;
                }
            }
            
            public double Line147 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line147Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line147Column] = value;
                }
            }
            
            public double Line148 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line148Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line148Column] = value;
                }
            }
            
            public double Line154 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line154Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line154Column] = value;
                }
            }
            
            public double Line164 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line164Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line164Column] = value;
                }
            }
            
            public double Line199 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line199Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line199Column] = value;
                }
            }
            
            public double Line205 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line205Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line205Column] = value;
                }
            }
            
            public int Line206 {
                get {
                    try {
                        // This is another int-typed line. The same exact-type unboxing rule
                        // applies, and an unset column throws StrongTypingException.
                        return ((int)(this[this.tableTP_D.Line206Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line206Column] = value;
                }
            }
            
            public double Line207 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line207Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line207Column] = value;
                }
            }
            
            public double Line212 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line212Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line212Column] = value;
                }
            }
            
            public double Line214 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line214Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line214Column] = value;
                }
            }
            
            public int Line224 {
                get {
                    try {
                        // This is int-typed like Line106. Mixing it with the double lines in
                        // arithmetic promotes it to double, and an unset value throws before any
                        // arithmetic happens.
                        return ((int)(this[this.tableTP_D.Line224Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line224Column] = value;
                }
            }
            
            public double Line225 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line225Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line225Column] = value;
                }
            }
            
            public double Line228 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line228Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line228Column] = value;
                }
            }
            
            public double Line231 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line231Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line231Column] = value;
                }
            }
            
            public double Line233 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line233Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line233Column] = value;
                }
            }
            
            public double Line234 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line234Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line234Column] = value;
                }
            }
            
            public double Line236 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line236Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line236Column] = value;
                }
            }
            
            public double Line241 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line241Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line241Column] = value;
                }
            }
            
            public int Line249 {
                get {
                    try {
                        // This is int-typed. The stored value must be a boxed int, and DBNull
                        // throws.
                        return ((int)(this[this.tableTP_D.Line249Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line249Column] = value;
                }
            }
            
            public double Line250 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line250Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line250Column] = value;
                }
            }
            
            public double Line252 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line252Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line252Column] = value;
                }
            }
            
            public double Line254 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line254Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line254Column] = value;
                }
            }
            
            public double Line256 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line256Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line256Column] = value;
                }
            }
            
            public double Line260 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line260Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line260Column] = value;
                }
            }
            
            public double Line275 {
                get {
                    try {
                        // This is the last typed column. It reads the current version, so it
                        // throws on a deleted row and on an unset value.
                        return ((double)(this[this.tableTP_D.Line275Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line275Column] = value;
                }
            }
        }
    }
}
