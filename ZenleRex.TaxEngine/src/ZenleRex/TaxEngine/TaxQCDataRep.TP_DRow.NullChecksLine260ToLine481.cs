/*
 * Gives the TP_DRow class of the TaxQCDataRep data set a pair of helpers for each LineNNN column
 * listed here. The Is…Null method asks DataRow.IsNull whether that field currently holds DBNull,
 * and the Set…Null method writes Convert.DBNull into it through the row indexer. Every helper
 * reaches its column through the row's tableTP_D field, so each pair depends only on that field
 * and on DataRow behavior, and not on any other pair. The nested TP_DRowChangeEvent class carries
 * one TP_DRow and the DataRowAction applied to it, both fixed when it is constructed and readable
 * afterwards.
 */
namespace ZenleRex.TaxEngine {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_DRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Returns true when the Line260 field holds DBNull and false for any stored value,
            /// including zero, so a caller can tell a blank line from one holding 0 before reading
            /// it. IsNull reads the row's default version, which is the proposed value inside an
            /// edit begun with BeginEdit and the current value otherwise.
            /// </summary>
            public bool IsLine260Null() {
                // Passing IsNull the DataColumn object instead of its name skips the by-name
                // lookup of the string overload. The column has to belong to this row's table, or
                // IsNull throws ArgumentException.
                return this.IsNull(this.tableTP_D.Line260Column);
            }
            
            /// <summary>
            /// Clears Line260 by storing Convert.DBNull, which is the same singleton as
            /// DBNull.Value and the marker DataRow treats as null. On a row that belongs to a
            /// table, a column whose AllowDBNull is false makes the change fail with
            /// NoNullAllowedException.
            /// </summary>
            public void SetLine260Null() {
                // Assigning through the indexer, instead of into storage directly, raises the
                // table's ColumnChanging and ColumnChanged events. When the stored value changes
                // on an Unchanged row, its RowState moves to Modified, so GetChanges then includes
                // the row.
                this[this.tableTP_D.Line260Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A row from NewRow starts each field at its column's DefaultValue, which is DBNull
            /// unless a default has been set. For such a column, IsLine275Null returns true on a
            /// fresh row until Line275 is assigned.
            /// </summary>
            public bool IsLine275Null() {
                return this.IsNull(this.tableTP_D.Line275Column);
            }
            
            /// <summary>
            /// After this returns without throwing, IsLine275Null on the same row returns true. A
            /// row in the Added state stays Added instead of becoming Modified.
            /// </summary>
            public void SetLine275Null() {
                this[this.tableTP_D.Line275Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A row whose RowState is Deleted has no current version to read, so this throws
            /// DeletedRowInaccessibleException instead of returning a value. Callers scanning a
            /// table that holds deleted rows have to skip those rows first.
            /// </summary>
            public bool IsLine276Null() {
                return this.IsNull(this.tableTP_D.Line276Column);
            }
            
            /// <summary>
            /// Writing to a Deleted row also throws DeletedRowInaccessibleException, so this cannot
            /// clear a field of a row that is pending deletion.
            /// </summary>
            public void SetLine276Null() {
                this[this.tableTP_D.Line276Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Inside BeginEdit, after SetLine277Null this returns true even though the current
            /// version still holds the old value. That is because IsNull reads the proposed version
            /// while an edit is open.
            /// </summary>
            public bool IsLine277Null() {
                return this.IsNull(this.tableTP_D.Line277Column);
            }
            
            /// <summary>
            /// Within an open BeginEdit this writes only the proposed value. CancelEdit discards it
            /// and the previous Line277 value comes back, while EndEdit keeps it.
            /// </summary>
            public void SetLine277Null() {
                this[this.tableTP_D.Line277Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// These helpers test only the default version. To ask whether the last accepted value
            /// was null, call IsNull with the column and DataRowVersion.Original.
            /// </summary>
            public bool IsLine279Null() {
                return this.IsNull(this.tableTP_D.Line279Column);
            }
            
            /// <summary>
            /// Example: Line279 holds 120 and the row is Unchanged. SetLine279Null makes the row
            /// Modified, and RejectChanges then restores 120. If AcceptChanges runs first, it makes
            /// DBNull the new original, so IsLine279Null stays true after a later RejectChanges.
            /// </summary>
            public void SetLine279Null() {
                this[this.tableTP_D.Line279Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The check neither changes RowState nor raises any event, so it can be called freely
            /// while iterating rows.
            /// </summary>
            public bool IsLine287Null() {
                return this.IsNull(this.tableTP_D.Line287Column);
            }
            
            /// <summary>
            /// Once the row belongs to a table, a column marked ReadOnly makes this assignment
            /// throw ReadOnlyException. On a detached row built with NewRow, the assignment goes
            /// through.
            /// </summary>
            public void SetLine287Null() {
                this[this.tableTP_D.Line287Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine289Null() {
                return this.IsNull(this.tableTP_D.Line289Column);
            }
            
            /// <summary>
            /// A handler on the table's ColumnChanging event that throws stops the assignment. This
            /// call can therefore fail for reasons set up outside the row.
            /// </summary>
            public void SetLine289Null() {
                this[this.tableTP_D.Line289Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine290Null() {
                return this.IsNull(this.tableTP_D.Line290Column);
            }
            
            /// <summary>
            /// On a detached row, one made by NewRow but not yet added, the value is set and the
            /// row stays Detached, because RowState changes only for rows held in a table.
            /// </summary>
            public void SetLine290Null() {
                this[this.tableTP_D.Line290Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine292Null() {
                return this.IsNull(this.tableTP_D.Line292Column);
            }
            
            public void SetLine292Null() {
                this[this.tableTP_D.Line292Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine293Null() {
                return this.IsNull(this.tableTP_D.Line293Column);
            }
            
            public void SetLine293Null() {
                this[this.tableTP_D.Line293Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine295Null() {
                return this.IsNull(this.tableTP_D.Line295Column);
            }
            
            public void SetLine295Null() {
                this[this.tableTP_D.Line295Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine297Null() {
                return this.IsNull(this.tableTP_D.Line297Column);
            }
            
            public void SetLine297Null() {
                this[this.tableTP_D.Line297Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine298Null() {
                return this.IsNull(this.tableTP_D.Line298Column);
            }
            
            public void SetLine298Null() {
                this[this.tableTP_D.Line298Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine299Null() {
                return this.IsNull(this.tableTP_D.Line299Column);
            }
            
            public void SetLine299Null() {
                this[this.tableTP_D.Line299Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Numbering jumps from Line299 to Line350 here. Each helper compiles only if the type
            /// of tableTP_D exposes the matching LineNNNColumn member, so a new pair needs that
            /// member to exist.
            /// </summary>
            public bool IsLine350Null() {
                return this.IsNull(this.tableTP_D.Line350Column);
            }
            
            /// <summary>
            /// Calling several setters in a row, such as SetLine350Null then SetLine351Null, raises
            /// row-change events after each call. Wrapping the calls in BeginEdit and EndEdit
            /// defers those row events to a single EndEdit, while the column events still fire per
            /// call.
            /// </summary>
            public void SetLine350Null() {
                this[this.tableTP_D.Line350Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine351Null() {
                return this.IsNull(this.tableTP_D.Line351Column);
            }
            
            public void SetLine351Null() {
                this[this.tableTP_D.Line351Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine352Null() {
                return this.IsNull(this.tableTP_D.Line352Column);
            }
            
            public void SetLine352Null() {
                this[this.tableTP_D.Line352Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine354Null() {
                return this.IsNull(this.tableTP_D.Line354Column);
            }
            
            public void SetLine354Null() {
                this[this.tableTP_D.Line354Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine355Null() {
                return this.IsNull(this.tableTP_D.Line355Column);
            }
            
            public void SetLine355Null() {
                this[this.tableTP_D.Line355Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine356Null() {
                return this.IsNull(this.tableTP_D.Line356Column);
            }
            
            public void SetLine356Null() {
                this[this.tableTP_D.Line356Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine357Null() {
                return this.IsNull(this.tableTP_D.Line357Column);
            }
            
            public void SetLine357Null() {
                this[this.tableTP_D.Line357Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine358Null() {
                return this.IsNull(this.tableTP_D.Line358Column);
            }
            
            public void SetLine358Null() {
                this[this.tableTP_D.Line358Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine359Null() {
                return this.IsNull(this.tableTP_D.Line359Column);
            }
            
            public void SetLine359Null() {
                this[this.tableTP_D.Line359Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Casting a DBNull field to a numeric type throws InvalidCastException, so sums check
            /// this first. Example: three rows with Line361 at 40, DBNull and 25 return false, true
            /// and false here, and a sum over the non-null rows is 65.
            /// </summary>
            public bool IsLine361Null() {
                return this.IsNull(this.tableTP_D.Line361Column);
            }
            
            public void SetLine361Null() {
                this[this.tableTP_D.Line361Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine367Null() {
                return this.IsNull(this.tableTP_D.Line367Column);
            }
            
            public void SetLine367Null() {
                this[this.tableTP_D.Line367Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine373Null() {
                return this.IsNull(this.tableTP_D.Line373Column);
            }
            
            public void SetLine373Null() {
                this[this.tableTP_D.Line373Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine376Null() {
                return this.IsNull(this.tableTP_D.Line376Column);
            }
            
            public void SetLine376Null() {
                this[this.tableTP_D.Line376Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine378Null() {
                return this.IsNull(this.tableTP_D.Line378Column);
            }
            
            public void SetLine378Null() {
                this[this.tableTP_D.Line378Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine381Null() {
                return this.IsNull(this.tableTP_D.Line381Column);
            }
            
            public void SetLine381Null() {
                this[this.tableTP_D.Line381Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine384Null() {
                return this.IsNull(this.tableTP_D.Line384Column);
            }
            
            public void SetLine384Null() {
                this[this.tableTP_D.Line384Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine385Null() {
                return this.IsNull(this.tableTP_D.Line385Column);
            }
            
            public void SetLine385Null() {
                this[this.tableTP_D.Line385Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine386Null() {
                return this.IsNull(this.tableTP_D.Line386Column);
            }
            
            public void SetLine386Null() {
                this[this.tableTP_D.Line386Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine389Null() {
                return this.IsNull(this.tableTP_D.Line389Column);
            }
            
            public void SetLine389Null() {
                this[this.tableTP_D.Line389Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine395Null() {
                return this.IsNull(this.tableTP_D.Line395Column);
            }
            
            public void SetLine395Null() {
                this[this.tableTP_D.Line395Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine396Null() {
                return this.IsNull(this.tableTP_D.Line396Column);
            }
            
            public void SetLine396Null() {
                this[this.tableTP_D.Line396Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine399Null() {
                return this.IsNull(this.tableTP_D.Line399Column);
            }
            
            public void SetLine399Null() {
                this[this.tableTP_D.Line399Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine401Null() {
                return this.IsNull(this.tableTP_D.Line401Column);
            }
            
            public void SetLine401Null() {
                this[this.tableTP_D.Line401Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine403Null() {
                return this.IsNull(this.tableTP_D.Line403Column);
            }
            
            /// <summary>
            /// An Added row has no Original version, so reading Line403 with
            /// DataRowVersion.Original would throw VersionNotFoundException. The default-version
            /// read used here is not affected by this.
            /// </summary>
            public void SetLine403Null() {
                this[this.tableTP_D.Line403Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine404Null() {
                return this.IsNull(this.tableTP_D.Line404Column);
            }
            
            public void SetLine404Null() {
                this[this.tableTP_D.Line404Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine406Null() {
                return this.IsNull(this.tableTP_D.Line406Column);
            }
            
            public void SetLine406Null() {
                this[this.tableTP_D.Line406Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine413Null() {
                return this.IsNull(this.tableTP_D.Line413Column);
            }
            
            public void SetLine413Null() {
                this[this.tableTP_D.Line413Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine414Null() {
                return this.IsNull(this.tableTP_D.Line414Column);
            }
            
            public void SetLine414Null() {
                this[this.tableTP_D.Line414Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine415Null() {
                return this.IsNull(this.tableTP_D.Line415Column);
            }
            
            public void SetLine415Null() {
                this[this.tableTP_D.Line415Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine422Null() {
                return this.IsNull(this.tableTP_D.Line422Column);
            }
            
            public void SetLine422Null() {
                this[this.tableTP_D.Line422Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine424Null() {
                return this.IsNull(this.tableTP_D.Line424Column);
            }
            
            public void SetLine424Null() {
                this[this.tableTP_D.Line424Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine425Null() {
                return this.IsNull(this.tableTP_D.Line425Column);
            }
            
            public void SetLine425Null() {
                this[this.tableTP_D.Line425Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine430Null() {
                return this.IsNull(this.tableTP_D.Line430Column);
            }
            
            public void SetLine430Null() {
                this[this.tableTP_D.Line430Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine431Null() {
                return this.IsNull(this.tableTP_D.Line431Column);
            }
            
            public void SetLine431Null() {
                this[this.tableTP_D.Line431Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine432Null() {
                return this.IsNull(this.tableTP_D.Line432Column);
            }
            
            /// <summary>
            /// Neither helper reads or clears row or column error text set through SetColumnError,
            /// so clearing Line432 leaves any such error text as it was.
            /// </summary>
            public void SetLine432Null() {
                this[this.tableTP_D.Line432Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine437Null() {
                return this.IsNull(this.tableTP_D.Line437Column);
            }
            
            public void SetLine437Null() {
                this[this.tableTP_D.Line437Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine438Null() {
                return this.IsNull(this.tableTP_D.Line438Column);
            }
            
            public void SetLine438Null() {
                this[this.tableTP_D.Line438Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine441Null() {
                return this.IsNull(this.tableTP_D.Line441Column);
            }
            
            public void SetLine441Null() {
                this[this.tableTP_D.Line441Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine442Null() {
                return this.IsNull(this.tableTP_D.Line442Column);
            }
            
            public void SetLine442Null() {
                this[this.tableTP_D.Line442Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine443Null() {
                return this.IsNull(this.tableTP_D.Line443Column);
            }
            
            public void SetLine443Null() {
                this[this.tableTP_D.Line443Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine444Null() {
                return this.IsNull(this.tableTP_D.Line444Column);
            }
            
            public void SetLine444Null() {
                this[this.tableTP_D.Line444Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine445Null() {
                return this.IsNull(this.tableTP_D.Line445Column);
            }
            
            public void SetLine445Null() {
                this[this.tableTP_D.Line445Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine446Null() {
                return this.IsNull(this.tableTP_D.Line446Column);
            }
            
            public void SetLine446Null() {
                this[this.tableTP_D.Line446Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine447Null() {
                return this.IsNull(this.tableTP_D.Line447Column);
            }
            
            public void SetLine447Null() {
                this[this.tableTP_D.Line447Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine449Null() {
                return this.IsNull(this.tableTP_D.Line449Column);
            }
            
            public void SetLine449Null() {
                this[this.tableTP_D.Line449Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine450Null() {
                return this.IsNull(this.tableTP_D.Line450Column);
            }
            
            public void SetLine450Null() {
                this[this.tableTP_D.Line450Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine451Null() {
                return this.IsNull(this.tableTP_D.Line451Column);
            }
            
            public void SetLine451Null() {
                this[this.tableTP_D.Line451Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine452Null() {
                return this.IsNull(this.tableTP_D.Line452Column);
            }
            
            public void SetLine452Null() {
                this[this.tableTP_D.Line452Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each setter returns void and reports failure only by exception, with no status flag.
            /// A loop that clears many lines stops at the first rejected one unless it catches
            /// around each call.
            /// </summary>
            public bool IsLine453Null() {
                return this.IsNull(this.tableTP_D.Line453Column);
            }
            
            public void SetLine453Null() {
                this[this.tableTP_D.Line453Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine454Null() {
                return this.IsNull(this.tableTP_D.Line454Column);
            }
            
            public void SetLine454Null() {
                this[this.tableTP_D.Line454Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine455Null() {
                return this.IsNull(this.tableTP_D.Line455Column);
            }
            
            public void SetLine455Null() {
                this[this.tableTP_D.Line455Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine456Null() {
                return this.IsNull(this.tableTP_D.Line456Column);
            }
            
            public void SetLine456Null() {
                this[this.tableTP_D.Line456Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine459Null() {
                return this.IsNull(this.tableTP_D.Line459Column);
            }
            
            public void SetLine459Null() {
                this[this.tableTP_D.Line459Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine460Null() {
                return this.IsNull(this.tableTP_D.Line460Column);
            }
            
            public void SetLine460Null() {
                this[this.tableTP_D.Line460Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine462Null() {
                return this.IsNull(this.tableTP_D.Line462Column);
            }
            
            public void SetLine462Null() {
                this[this.tableTP_D.Line462Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Line461 comes after Line462 here, and Line475 through Line481 follow Line480 below.
            /// The pairs are independent, so this order has no effect on behavior, but a search by
            /// number should not assume ascending order.
            /// </summary>
            public bool IsLine461Null() {
                return this.IsNull(this.tableTP_D.Line461Column);
            }
            
            public void SetLine461Null() {
                this[this.tableTP_D.Line461Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine465Null() {
                return this.IsNull(this.tableTP_D.Line465Column);
            }
            
            public void SetLine465Null() {
                this[this.tableTP_D.Line465Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine470Null() {
                return this.IsNull(this.tableTP_D.Line470Column);
            }
            
            public void SetLine470Null() {
                this[this.tableTP_D.Line470Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine474Null() {
                return this.IsNull(this.tableTP_D.Line474Column);
            }
            
            public void SetLine474Null() {
                this[this.tableTP_D.Line474Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine476Null() {
                return this.IsNull(this.tableTP_D.Line476Column);
            }
            
            public void SetLine476Null() {
                this[this.tableTP_D.Line476Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine478Null() {
                return this.IsNull(this.tableTP_D.Line478Column);
            }
            
            public void SetLine478Null() {
                this[this.tableTP_D.Line478Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine480Null() {
                return this.IsNull(this.tableTP_D.Line480Column);
            }
            
            public void SetLine480Null() {
                this[this.tableTP_D.Line480Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Placed after Line480 and not between Line474 and Line476. It behaves the same as
            /// every other pair.
            /// </summary>
            public bool IsLine475Null() {
                return this.IsNull(this.tableTP_D.Line475Column);
            }
            
            public void SetLine475Null() {
                this[this.tableTP_D.Line475Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine477Null() {
                return this.IsNull(this.tableTP_D.Line477Column);
            }
            
            public void SetLine477Null() {
                this[this.tableTP_D.Line477Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine479Null() {
                return this.IsNull(this.tableTP_D.Line479Column);
            }
            
            public void SetLine479Null() {
                this[this.tableTP_D.Line479Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Clearing Line481 affects only that one field. No helper here writes to any other
            /// LineNNN column, so values stored in other lines stay as they were.
            /// </summary>
            public bool IsLine481Null() {
                return this.IsNull(this.tableTP_D.Line481Column);
            }
            
            public void SetLine481Null() {
                this[this.tableTP_D.Line481Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TP_DRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row this change refers to. It is assigned once by the constructor and readable
            /// through Row, and nothing in the class replaces it afterwards.
            /// </summary>
            private TP_DRow eventRow;

            /// <summary>
            /// What happened to the row, as a DataRowAction such as Add, Change, Delete, Commit or
            /// Rollback. It is fixed at construction like eventRow.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments as given with no checks, so a null row is kept and Row then
            /// returns null. The DebuggerStepThrough attribute on the class makes the debugger step
            /// over this constructor and the getters.
            /// </summary>
            public TP_DRowChangeEvent(TP_DRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row reference itself. A handler can read and change the same
            /// TP_DRow the event describes, but it cannot swap which row the event carries.
            /// </summary>
            public TP_DRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the stored action unchanged. DataRowAction is a flags enum, so a value may
            /// combine flags, and handlers comparing with == match only exact values.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
