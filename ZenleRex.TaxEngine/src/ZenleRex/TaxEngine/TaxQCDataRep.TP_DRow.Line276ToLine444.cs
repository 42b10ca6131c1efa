/*
 * Exposes one row of the TP_D table in the TaxQCDataRep data set as typed properties, one per
 * column, so callers read and write numbered line values without indexing by column or casting.
 * Each getter reads its cell through the DataRow indexer, using a DataColumn object taken from the
 * tableTP_D field, and unboxes the result to double or string. A failed cast, such as on a DBNull
 * cell, is turned into a StrongTypingException that names the column. Each setter hands its value
 * to the same indexer, so the data set's change tracking, edit buffering and column events all
 * apply.
 */
namespace ZenleRex.TaxEngine {
  using System;




  /// <summary>
///Represents a strongly typed in-memory cache of data.
///</summary>
public partial class TaxQCDataRep : global::System.Data.DataSet {
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class TP_DRow : global::System.Data.DataRow {
        /// <summary>
        /// Owning table whose column objects every accessor indexes by; if it were null, each
        /// getter and setter would fail with a NullReferenceException, which the getters' catch
        /// does not intercept because it handles only InvalidCastException.
        /// </summary>
        private TP_DDataTable tableTP_D;

        public double Line276 {
            get {
                try {
                    // The cast is an unboxing conversion, so it succeeds only when the cell holds
                    // a boxed double; a DBNull cell, or a box of another numeric type such as int
                    // or decimal, throws InvalidCastException even when the number itself would
                    // convert.
                    return ((double)(this[this.tableTP_D.Line276Column]));
                } catch (global::System.InvalidCastException e) {
                    // No default value is offered, so callers that must tolerate empty cells have
                    // to test for DBNull before reading; the original InvalidCastException is kept
                    // as the inner exception for diagnosis.
                    throw new global::System.Data.StrongTypingException("\'Line276\' column value cannot be converted", e);
                }
            }
            set {
                // The boxed double goes to the DataRow indexer, which raises the table's
                // ColumnChanging and ColumnChanged events and, outside an open edit, moves an
                // Unchanged row to Modified, while an Added row stays Added.
                this[this.tableTP_D.Line276Column] = value;
            }
        }
        
        public double Line277 {
            get {
                try {
                    // Indexing by the DataColumn object avoids the name lookup that a string index
                    // would need, but the column must belong to this row's table, or the indexer
                    // throws ArgumentException.
                    return ((double)(this[this.tableTP_D.Line277Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line277\' column value cannot be converted", e);
                }
            }
            set {
                // Assigning an integer, as in row.Line277 = 100, compiles because the property
                // type is double, so the cell receives the boxed value 100.0 and a later read
                // unboxes it without error.
                this[this.tableTP_D.Line277Column] = value;
            }
        }
        
        public double Line279 {
            get {
                try {
                    // On a row that has been deleted but not yet accepted, the current version is
                    // unavailable, so this read throws DeletedRowInaccessibleException, which
                    // passes through the catch unchanged.
                    return ((double)(this[this.tableTP_D.Line279Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line279\' column value cannot be converted", e);
                }
            }
            set {
                // Inside a BeginEdit and EndEdit pair, the assignment lands in the row's Proposed
                // version; it becomes current only after EndEdit, and CancelEdit discards it.
                this[this.tableTP_D.Line279Column] = value;
            }
        }
        
        public double Line287 {
            get {
                try {
                    // Example: if a row was created with NewRow and the Line287 column has no
                    // default value, the cell holds DBNull, so this read throws
                    // StrongTypingException rather than returning 0.
                    return ((double)(this[this.tableTP_D.Line287Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line287\' column value cannot be converted", e);
                }
            }
            set {
                // If a ColumnChanging handler or a table constraint rejects the value, the
                // exception from the indexer propagates straight to the caller of this setter.
                this[this.tableTP_D.Line287Column] = value;
            }
        }
        
        public double Line289 {
            get {
                try {
                    // The indexer returns the row's Default version, which is the Proposed value
                    // while an edit is open and the Current value otherwise, so a read inside an
                    // edit sees uncommitted changes.
                    return ((double)(this[this.tableTP_D.Line289Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line289\' column value cannot be converted", e);
                }
            }
            set {
                // Nothing here validates the amount; negative values, zero and very large doubles
                // are stored as given, so any range rule has to come from callers or from table
                // constraints.
                this[this.tableTP_D.Line289Column] = value;
            }
        }
        
        public double Line290 {
            get {
                try {
                    // A direct cast cannot tell an empty cell from a type mismatch; both surface
                    // as the same StrongTypingException, and only the inner exception shows which
                    // case occurred.
                    return ((double)(this[this.tableTP_D.Line290Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line290\' column value cannot be converted", e);
                }
            }
            set {
                // The setter has no try block, so conversion failures raised by the indexer, such
                // as ArgumentException when the column type cannot hold a double, reach the caller
                // unwrapped rather than as StrongTypingException.
                this[this.tableTP_D.Line290Column] = value;
            }
        }
        
        public double Line292 {
            get {
                try {
                    // DataRow and DataTable do not lock around indexer writes, so threads that
                    // write through these setters on a shared data set must be synchronized by
                    // their callers.
                    return ((double)(this[this.tableTP_D.Line292Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line292\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line292Column] = value;
            }
        }
        
        public double Line293 {
            get {
                try {
                    // Stored values keep full binary double precision, so 0.1 + 0.2 written to
                    // this cell reads back as 0.30000000000000004 rather than 0.3; callers
                    // comparing amounts should allow for this.
                    return ((double)(this[this.tableTP_D.Line293Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line293\' column value cannot be converted", e);
                }
            }
            set {
                // Once AcceptChanges runs, the written value also becomes the Original version;
                // before that, RejectChanges restores the cell to its earlier Original value.
                this[this.tableTP_D.Line293Column] = value;
            }
        }
        
        public double Line295 {
            get {
                try {
                    // Reading never changes RowState or raises events, so this getter can be
                    // called repeatedly without marking the row as modified.
                    return ((double)(this[this.tableTP_D.Line295Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line295\' column value cannot be converted", e);
                }
            }
            set {
                // Rows changed through this setter are included in the result of GetChanges on the
                // table or the data set until changes are accepted or rejected.
                this[this.tableTP_D.Line295Column] = value;
            }
        }
        
        public double Line297 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line297Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line297\' column value cannot be converted", e);
                }
            }
            set {
                // If any expression column in the data set refers to this column, assigning here
                // causes that expression to be recomputed as part of the same indexer call.
                this[this.tableTP_D.Line297Column] = value;
            }
        }
        
        public double Line298 {
            get {
                try {
                    // A read that throws leaves the row untouched, so a caller can catch
                    // StrongTypingException, write a value through the setter and then read again.
                    return ((double)(this[this.tableTP_D.Line298Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line298\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line298Column] = value;
            }
        }
        
        public double Line299 {
            get {
                try {
                    // Example: after row.Line299 = 250.75, this getter returns 250.75 until
                    // another write, an edit cancel or RejectChanges changes the cell.
                    return ((double)(this[this.tableTP_D.Line299Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line299\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line299Column] = value;
            }
        }
        
        public double Line350 {
            get {
                try {
                    // Checking for an empty cell must be done on the row itself, for example with
                    // IsNull on the column, because any property access to a DBNull cell throws
                    // before a value can be inspected.
                    return ((double)(this[this.tableTP_D.Line350Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line350\' column value cannot be converted", e);
                }
            }
            set {
                // Setting a column error with SetColumnError is independent of this write;
                // assigning a new value leaves any such error text in place.
                this[this.tableTP_D.Line350Column] = value;
            }
        }
        
        public double Line351 {
            get {
                try {
                    // Each access fetches the column object from the table field afresh, so the
                    // lookup costs one property read on the table in addition to the indexer call.
                    return ((double)(this[this.tableTP_D.Line351Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line351\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line351Column] = value;
            }
        }
        
        public double Line352 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line352Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line352\' column value cannot be converted", e);
                }
            }
            set {
                // The write is not atomic with writes to other properties; a caller updating
                // several lines together can wrap them in BeginEdit and EndEdit so that events and
                // constraint checks see one combined change.
                this[this.tableTP_D.Line352Column] = value;
            }
        }
        
        public double Line354 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line354Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line354\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line354Column] = value;
            }
        }
        
        public double Line355 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line355Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line355\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line355Column] = value;
            }
        }
        
        public double Line356 {
            get {
                try {
                    // A detached row, created but never added to the table, still holds its own
                    // values, but a row removed from the table cannot be read through the indexer.
                    return ((double)(this[this.tableTP_D.Line356Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line356\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line356Column] = value;
            }
        }
        
        public double Line357 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line357Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line357\' column value cannot be converted", e);
                }
            }
            set {
                // Assigning double.NaN is accepted by this setter; the boxed NaN is passed to the
                // indexer like any other double.
                this[this.tableTP_D.Line357Column] = value;
            }
        }
        
        public double Line358 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line358Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line358\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line358Column] = value;
            }
        }
        
        public double Line359 {
            get {
                try {
                    // The same StrongTypingException type is used by every accessor here, so a
                    // handler that must react to one column can tell them apart only by the column
                    // name in the message.
                    return ((double)(this[this.tableTP_D.Line359Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line359\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line359Column] = value;
            }
        }
        
        public double Line361 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line361Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line361\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line361Column] = value;
            }
        }
        
        public double Line367 {
            get {
                try {
                    // Reads inside a ColumnChanging handler for another column see this cell's
                    // Proposed value if an edit is open, otherwise its Current value.
                    return ((double)(this[this.tableTP_D.Line367Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line367\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line367Column] = value;
            }
        }
        
        public double Line373 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line373Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line373\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line373Column] = value;
            }
        }
        
        public double Line376 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line376Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line376\' column value cannot be converted", e);
                }
            }
            set {
                // Writing here does not recompute any other numbered line; any totals or dependent
                // values derived from this one must be updated by the calling code or by
                // expression columns.
                this[this.tableTP_D.Line376Column] = value;
            }
        }
        
        public double Line378 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line378Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line378\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line378Column] = value;
            }
        }
        
        public double Line381 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line381Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line381\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line381Column] = value;
            }
        }
        
        public double Line384 {
            get {
                try {
                    // Integer values stored in the column as int would fail this unboxing even
                    // when their value, such as 12, is exact in double, because a boxed int cannot
                    // be unboxed as double.
                    return ((double)(this[this.tableTP_D.Line384Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line384\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line384Column] = value;
            }
        }
        
        public double Line385 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line385Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line385\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line385Column] = value;
            }
        }
        
        public double Line386 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line386Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line386\' column value cannot be converted", e);
                }
            }
            set {
                // Assigning a float or long compiles through implicit numeric conversion to
                // double, so for example 3.5f is stored as 3.5 and a long keeps its value only up
                // to 2 to the 53rd power.
                this[this.tableTP_D.Line386Column] = value;
            }
        }
        
        public double Line389 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line389Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line389\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line389Column] = value;
            }
        }
        
        public double Line395 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line395Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line395\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line395Column] = value;
            }
        }
        
        public double Line396 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line396Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line396\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line396Column] = value;
            }
        }
        
        public double Line399 {
            get {
                try {
                    // A failure here is raised lazily at read time, not when the row is loaded, so
                    // an incomplete row can sit in the table until one of these getters touches
                    // the empty cell.
                    return ((double)(this[this.tableTP_D.Line399Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line399\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line399Column] = value;
            }
        }

        public double Line401 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line401Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line401\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line401Column] = value;
            }
        }
        
        public string Line403 {
            get {
                try {
                    // For this string column the cast is a reference conversion: a stored string
                    // passes straight through, while DBNull, which is not a string, throws
                    // InvalidCastException, so an empty cell never reads back as null or as an
                    // empty string.
                    return ((string)(this[this.tableTP_D.Line403Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line403\' column value cannot be converted", e);
                }
            }
            set {
                // A null assignment is not rejected by this setter; whether the indexer accepts it
                // and what the cell then holds depends on the column's AllowDBNull setting.
                this[this.tableTP_D.Line403Column] = value;
            }
        }
        
        public string Line404 {
            get {
                try {
                    // An empty string is a stored value distinct from DBNull, so a cell set to an
                    // empty string reads back as empty without throwing.
                    return ((string)(this[this.tableTP_D.Line404Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line404\' column value cannot be converted", e);
                }
            }
            set {
                // String length is not checked here; if the column has a MaxLength, the indexer
                // enforces it, and a longer value fails with an exception on assignment.
                this[this.tableTP_D.Line404Column] = value;
            }
        }
        
        public double Line406 {
            get {
                try {
                    // This accessor returns to double after the string columns before it, so
                    // callers moving values between neighbouring lines must convert explicitly,
                    // for example with double.Parse on a string line.
                    return ((double)(this[this.tableTP_D.Line406Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line406\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line406Column] = value;
            }
        }
        
        public double Line413 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line413Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line413\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line413Column] = value;
            }
        }
        
        public double Line414 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line414Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line414\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line414Column] = value;
            }
        }
        
        public double Line415 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line415Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line415\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line415Column] = value;
            }
        }
        
        public double Line422 {
            get {
                try {
                    // Example: a cell filled from a data source that returned a decimal would
                    // unbox as decimal and fail here, even for a value such as 42.00.
                    return ((double)(this[this.tableTP_D.Line422Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line422\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line422Column] = value;
            }
        }
        
        public double Line424 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line424Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line424\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line424Column] = value;
            }
        }
        
        public double Line425 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line425Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line425\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line425Column] = value;
            }
        }
        
        public double Line430 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line430Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line430\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line430Column] = value;
            }
        }
        
        public double Line431 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line431Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line431\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line431Column] = value;
            }
        }
        
        public double Line432 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line432Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line432\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line432Column] = value;
            }
        }
        
        public string Line437 {
            get {
                try {
                    // The string is returned exactly as stored, with no trimming or case change,
                    // so whitespace written through the setter is preserved when the value is read
                    // back.
                    return ((string)(this[this.tableTP_D.Line437Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line437\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line437Column] = value;
            }
        }
        
        public double Line438 {
            get {
                try {
                    // As with the other double lines, a DBNull cell throws StrongTypingException
                    // here, so code that walks every line should check IsNull first.
                    return ((double)(this[this.tableTP_D.Line438Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line438\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line438Column] = value;
            }
        }
        
        public double Line441 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line441Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line441\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line441Column] = value;
            }
        }
        
        public double Line442 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line442Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line442\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line442Column] = value;
            }
        }
        
        public double Line443 {
            get {
                try {
                    return ((double)(this[this.tableTP_D.Line443Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line443\' column value cannot be converted", e);
                }
            }
            set {
                this[this.tableTP_D.Line443Column] = value;
            }
        }
        
        public string Line444 {
            get {
                try {
                    // Reading this string line right after NewRow throws unless the column has a
                    // default value or the cell has already been written, because an unset cell
                    // holds DBNull.
                    return ((string)(this[this.tableTP_D.Line444Column]));
                } catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("\'Line444\' column value cannot be converted", e);
                }
            }
            set {
                // The string reference is stored in the cell as given, and since strings are
                // immutable, later changes to the caller's variable do not alter the stored value.
                this[this.tableTP_D.Line444Column] = value;
            }
        }
    }
}
}
