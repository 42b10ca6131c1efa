/*
 * Gives typed read and write access to the cells of one row of the TP_K table in the TaxQCDataRep
 * data set, one property per column, plus a null test and a null setter for the SIN column. Each
 * property reads or writes through the DataRow indexer, keyed by a DataColumn object taken from
 * the tableTP_K field, so the row and its table share one set of column definitions and the values
 * live in the DataRow's own storage. Getters unbox the stored object to string, int or double and
 * turn an InvalidCastException into a StrongTypingException that names the column. The properties
 * need no call order among themselves. A cell holding DBNull must be avoided or tested before a
 * typed read, because the getter throws instead of returning a default.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine {
public partial class TaxQCDataRep : System.Data.DataSet
{
    public partial class TP_KRow : DataRow
    {
        /// <summary>
        /// Holds no copy of the value: each access goes to the row's storage. A change made through
        /// the raw indexer is therefore seen by the next read of Jun2.
        /// </summary>
        public string Jun2
        {
            // With no DataRowVersion given, the indexer returns the default version. That is the
            // proposed value while the row is between BeginEdit and EndEdit, and the current value
            // otherwise, so a value set inside an edit reads back before EndEdit.
            get
            {
                // Only InvalidCastException is caught. Anything else the indexer throws reaches
                // the caller unwrapped, such as DeletedRowInaccessibleException when the row has
                // been deleted.
                try
                {
                    // The lookup uses the DataColumn object held by
                    // tableTP_K, not a column name, so changing the
                    // column's name or caption does not break it. An empty string comes back
                    // unchanged. Only DBNull, or any other non-string value, makes the cast throw.
                    return ((string)(this[this.tableTP_K.Jun2Column]));
                }
                catch (InvalidCastException e)
                {
                    // The original exception is kept as InnerException. The message text is the
                    // same whatever made the cast fail, so the inner exception is the only place
                    // where a DBNull cell and a cell of some other type can be told apart.
                    throw new StrongTypingException("In column 'Jun2', the data element is a null value.", e);
                }
            }
            // The setter does not inspect the value before storing it. Any conversion to the
            // column's DataType, and any constraint or null check, happens inside the DataRow
            // indexer.
            set
            {
                // Outside an edit, this assignment takes effect at once and raises the table's
                // ColumnChanging and ColumnChanged events. On an attached row whose RowState is
                // Unchanged, it also moves RowState to Modified.
                this[this.tableTP_K.Jun2Column] = value;
            }
        }

        /// <summary>
        /// Same scheme as Jun2: the getter and setter share one column object. So Jul2 = "x"
        /// followed by a read of Jul2 returns "x" as long as the row is still readable.
        /// </summary>
        public string Jul2
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTP_K.Jul2Column]));
                }
                catch (InvalidCastException e)
                {
                    // The column name in this message is a literal. It keeps saying 'Jul2' even if
                    // the DataColumn's ColumnName is changed; only the lookup follows the column
                    // object.
                    throw new StrongTypingException("In column 'Jul2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Jul2Column] = value;
            }
        }

        /// <summary>
        /// Offers no null test of its own. A caller that needs to tell a DBNull cell from any
        /// string has to catch StrongTypingException or test the column through DataRow.IsNull.
        /// </summary>
        public string Sep2
        {
            get
            {
                try
                {
                    // Reading never modifies the row, so getters can be called any number of times
                    // and in any order without changing RowState or raising change events.
                    return ((string)(this[this.tableTP_K.Sep2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Sep2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Sep2Column] = value;
            }
        }

        public string Oct2
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTP_K.Oct2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Oct2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Oct2Column] = value;
            }
        }

        /// <summary>
        /// The month-named string columns in this file all follow one pattern. A change to how one
        /// of them handles DBNull has to be repeated in each of them for the row to behave the same
        /// across them.
        /// </summary>
        public string Nov2
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTP_K.Nov2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Nov2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Nov2Column] = value;
            }
        }

        public string Dec2
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTP_K.Dec2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Dec2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Dec2Column] = value;
            }
        }

        /// <summary>
        /// Read as an int, not as a double like most Line columns here. In C#, unboxing needs the
        /// exact type, so a stored boxed Int32 of 1500 returns 1500. DBNull, or a boxed 1500.0
        /// stored as a double, makes the cast throw.
        /// </summary>
        public int Line74
        {
            get
            {
                try
                {
                    return ((int)(this[this.tableTP_K.Line74Column]));
                }
                catch (InvalidCastException e)
                {
                    // A failed unbox arrives here as InvalidCastException. An int cell holding
                    // DBNull therefore yields the message for 'Line74', with the original
                    // exception inside it.
                    throw new StrongTypingException("In column 'Line74', the data element is a null value.", e);
                }
            }
            // The setter takes a non-nullable int, so it can never write DBNull. Clearing this
            // cell needs a DBNull written through the row indexer, the way SetSINNull does for its
            // column.
            set
            {
                this[this.tableTP_K.Line74Column] = value;
            }
        }

        /// <summary>
        /// Repeats the int pattern of Line74. A newly created row holds each column's DefaultValue,
        /// which is DBNull unless the column sets another. In that case, reading before assigning
        /// throws StrongTypingException.
        /// </summary>
        public int Line75
        {
            get
            {
                try
                {
                    return ((int)(this[this.tableTP_K.Line75Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line75', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line75Column] = value;
            }
        }

        public int Line76
        {
            get
            {
                try
                {
                    return ((int)(this[this.tableTP_K.Line76Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line76', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line76Column] = value;
            }
        }

        /// <summary>
        /// Read as a double, like the rest of the Line columns below. A cell holding a boxed 12.5
        /// returns 12.5. A cell holding DBNull makes the cast throw, and the caller gets
        /// StrongTypingException naming 'Line77A1'.
        /// </summary>
        public double Line77A1
        {
            get
            {
                try
                {
                    // The cast is an unbox, not a numeric conversion. A boxed float or decimal
                    // would throw here just as DBNull does, even though either converts to double
                    // in ordinary C#.
                    return ((double)(this[this.tableTP_K.Line77A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line77A1', the data element is a null value.", e);
                }
            }
            // The double is boxed on its way into the indexer. NaN and the infinities are valid
            // doubles and pass through this setter unchanged, so whether they are kept depends on
            // the column alone.
            set
            {
                this[this.tableTP_K.Line77A1Column] = value;
            }
        }

        public double Line78A1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line78A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line78A1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line78A1Column] = value;
            }
        }

        public double Line79A1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line79A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line79A1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line79A1Column] = value;
            }
        }

        public double Line81A1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line81A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line81A1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line81A1Column] = value;
            }
        }

        public double Line82A1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line82A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line82A1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line82A1Column] = value;
            }
        }

        public double Line83A1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line83A1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line83A1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line83A1Column] = value;
            }
        }

        /// <summary>
        /// The A1, B1, A2 and B2 groups each cover Line77, 78, 79, 81, 82 and 83 with identical
        /// double accessors. Each property is tied to its own column object, so setting Line77B1
        /// never touches Line77A1.
        /// </summary>
        public double Line77B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line77B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line77B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line77B1Column] = value;
            }
        }

        public double Line78B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line78B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line78B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line78B1Column] = value;
            }
        }

        public double Line79B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line79B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line79B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line79B1Column] = value;
            }
        }

        public double Line81B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line81B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line81B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line81B1Column] = value;
            }
        }

        public double Line82B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line82B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line82B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line82B1Column] = value;
            }
        }

        public double Line83B1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line83B1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line83B1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line83B1Column] = value;
            }
        }

        /// <summary>
        /// No property here computes its value from another. The row stores whatever is written to
        /// each cell and does not recompute one line from others in its group.
        /// </summary>
        public double Line77A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line77A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line77A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line77A2Column] = value;
            }
        }

        public double Line78A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line78A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line78A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line78A2Column] = value;
            }
        }

        public double Line79A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line79A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line79A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line79A2Column] = value;
            }
        }

        public double Line81A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line81A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line81A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line81A2Column] = value;
            }
        }

        public double Line82A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line82A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line82A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line82A2Column] = value;
            }
        }

        public double Line83A2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line83A2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line83A2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line83A2Column] = value;
            }
        }

        public double Line77B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line77B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line77B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line77B2Column] = value;
            }
        }

        public double Line78B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line78B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line78B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line78B2Column] = value;
            }
        }

        public double Line79B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line79B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line79B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line79B2Column] = value;
            }
        }

        public double Line81B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line81B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line81B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line81B2Column] = value;
            }
        }

        public double Line82B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line82B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line82B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line82B2Column] = value;
            }
        }

        public double Line83B2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line83B2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line83B2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line83B2Column] = value;
            }
        }

        /// <summary>
        /// Line84 onward are single double columns rather than grouped ones, and the same read rule
        /// holds. A caller summing several of them must check each for DBNull first, or one null
        /// cell aborts the whole sum with StrongTypingException.
        /// </summary>
        public double Line84
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line84Column]));
                }
                catch (InvalidCastException e)
                {
                    // A DBNull in this cell surfaces as "In column 'Line84', the data element is a
                    // null value." with the InvalidCastException attached.
                    throw new StrongTypingException("In column 'Line84', the data element is a null value.", e);
                }
            }
            set
            {
                // Writing a double replaces the cell even if it held DBNull before. No separate
                // step is needed to mark the cell as present.
                this[this.tableTP_K.Line84Column] = value;
            }
        }

        public double Line85
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line85Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line85', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line85Column] = value;
            }
        }

        public double Line86
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line86Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line86', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line86Column] = value;
            }
        }

        public double Line87
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line87Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line87', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line87Column] = value;
            }
        }

        /// <summary>
        /// The underscore suffix is part of the column's name. The property, the column object
        /// Line87_1Column and the message text all use 'Line87_1', and this cell is separate from
        /// Line87 and Line87_2.
        /// </summary>
        public double Line87_1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line87_1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line87_1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line87_1Column] = value;
            }
        }

        public double Line87_2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line87_2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line87_2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line87_2Column] = value;
            }
        }

        public double Line88
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line88Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line88', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line88Column] = value;
            }
        }

        public double Line89
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line89Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line89', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line89Column] = value;
            }
        }

        public double Line90
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line90Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line90', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line90Column] = value;
            }
        }

        public double Line91
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line91Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line91', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line91Column] = value;
            }
        }

        public double Line92
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line92Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line92', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line92Column] = value;
            }
        }

        public double Line93
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line93Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line93', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line93Column] = value;
            }
        }

        public double Line94
        {
            get
            {
                try
                {
                    // The getter returns the value exactly as stored, with no rounding. A stored
                    // 0.1 + 0.2 reads back as 0.30000000000000004.
                    return ((double)(this[this.tableTP_K.Line94Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line94', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line94Column] = value;
            }
        }

        /// <summary>
        /// Another underscore-suffixed column. Line94, Line94_1 and Line94_2 are three distinct
        /// cells, each with its own column object and its own message text.
        /// </summary>
        public double Line94_1
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line94_1Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line94_1', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line94_1Column] = value;
            }
        }

        public double Line94_2
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line94_2Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line94_2', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line94_2Column] = value;
            }
        }

        public double Line95
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line95Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line95', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line95Column] = value;
            }
        }

        public double Line96
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line96Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line96', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line96Column] = value;
            }
        }

        public double Line97
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line97Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line97', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line97Column] = value;
            }
        }

        /// <summary>
        /// Behaves exactly like Line84. The two methods that follow deal with the SIN column
        /// instead of adding another typed accessor.
        /// </summary>
        public double Line98
        {
            get
            {
                try
                {
                    return ((double)(this[this.tableTP_K.Line98Column]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("In column 'Line98', the data element is a null value.", e);
                }
            }
            set
            {
                this[this.tableTP_K.Line98Column] = value;
            }
        }

        /// <summary>
        /// Tests the SIN cell without casting, so it never throws StrongTypingException.
        /// DataRow.IsNull returns true exactly when the cell holds DBNull, reading the same default
        /// version as the getters. An empty string or a zero counts as not null.
        /// </summary>
        public bool IsSINNull()
        {
            return this.IsNull(this.tableTP_K.SINColumn);
        }

        /// <summary>
        /// Clears the SIN cell by storing DBNull, after which IsSINNull returns true. If the
        /// column's AllowDBNull is false, the indexer throws NoNullAllowedException instead and the
        /// cell keeps its old value.
        /// </summary>
        public void SetSINNull()
        {
            // Convert.DBNull is the same object as DBNull.Value. Like the property setters, this
            // write raises the column change events and, outside an edit, marks an Unchanged row
            // as Modified.
            this[this.tableTP_K.SINColumn] = System.Convert.DBNull;
        }
    }
}
}
