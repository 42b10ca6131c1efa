#pragma warning disable 1591

namespace ZenleRex.TaxEngine {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        public partial class TP_KRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Every Is...Null and Set...Null pair in this class follows this pattern for one
            /// column of the table held in tableTP_K, and the pairs differ only in the column they
            /// name. The Is methods only read the row, so they can be called any number of times
            /// with no side effect. The Set methods write, so the rules given for SetLine36Null
            /// apply to all of them.
            /// </summary>
            public bool IsLine36Null() {
                // IsNull reads the proposed value while an edit is open on the row, and the
                // current value otherwise. On a deleted row it throws
                // DeletedRowInaccessibleException instead of returning false, so check RowState
                // first when deleted rows may be present.
                return this.IsNull(tableTP_K.Line36Column);
            }
            
            /// <summary>
            /// Like any value written through the row indexer, this raises the table's
            /// ColumnChanging and ColumnChanged events and moves an Unchanged row to Modified, even
            /// if the column already held a null. RejectChanges on the row brings back the earlier
            /// value, and assigning a value to the same column through the indexer clears the null.
            /// </summary>
            public void SetLine36Null() {
                // Convert.DBNull is the same object as DBNull.Value, so this stores the database
                // null marker and not a default such as zero or an empty string. IsLine36Null
                // returns true afterwards. If the column does not allow nulls, the table rejects
                // the write with NoNullAllowedException.
                this[tableTP_K.Line36Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine37Null() {
                return this.IsNull(tableTP_K.Line37Column);
            }
            
            public void SetLine37Null() {
                this[tableTP_K.Line37Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine40Null() {
                return this.IsNull(tableTP_K.Line40Column);
            }
            
            public void SetLine40Null() {
                this[tableTP_K.Line40Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine41Null() {
                return this.IsNull(tableTP_K.Line41Column);
            }
            
            public void SetLine41Null() {
                this[tableTP_K.Line41Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine42Null() {
                return this.IsNull(tableTP_K.Line42Column);
            }
            
            public void SetLine42Null() {
                this[tableTP_K.Line42Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine44Null() {
                return this.IsNull(tableTP_K.Line44Column);
            }
            
            public void SetLine44Null() {
                this[tableTP_K.Line44Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine46Null() {
                return this.IsNull(tableTP_K.Line46Column);
            }
            
            public void SetLine46Null() {
                this[tableTP_K.Line46Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine48Null() {
                return this.IsNull(tableTP_K.Line48Column);
            }
            
            public void SetLine48Null() {
                this[tableTP_K.Line48Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine50Null() {
                return this.IsNull(tableTP_K.Line50Column);
            }
            
            public void SetLine50Null() {
                this[tableTP_K.Line50Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine51Null() {
                return this.IsNull(tableTP_K.Line51Column);
            }
            
            public void SetLine51Null() {
                this[tableTP_K.Line51Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine52Null() {
                return this.IsNull(tableTP_K.Line52Column);
            }
            
            public void SetLine52Null() {
                this[tableTP_K.Line52Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine53Null() {
                return this.IsNull(tableTP_K.Line53Column);
            }
            
            public void SetLine53Null() {
                this[tableTP_K.Line53Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine54Null() {
                return this.IsNull(tableTP_K.Line54Column);
            }
            
            public void SetLine54Null() {
                this[tableTP_K.Line54Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine55Null() {
                return this.IsNull(tableTP_K.Line55Column);
            }
            
            public void SetLine55Null() {
                this[tableTP_K.Line55Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine56Null() {
                return this.IsNull(tableTP_K.Line56Column);
            }
            
            public void SetLine56Null() {
                this[tableTP_K.Line56Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine57Null() {
                return this.IsNull(tableTP_K.Line57Column);
            }
            
            public void SetLine57Null() {
                this[tableTP_K.Line57Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine58Null() {
                return this.IsNull(tableTP_K.Line58Column);
            }
            
            public void SetLine58Null() {
                this[tableTP_K.Line58Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine59Null() {
                return this.IsNull(tableTP_K.Line59Column);
            }
            
            public void SetLine59Null() {
                this[tableTP_K.Line59Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Jan1 to Dec1 pairs each touch only their own column, as do the Jan2 to Dec2
            /// pairs further down. Nothing here links Jan1 to Jan2, so nulling a column in one run
            /// leaves its namesake in the other run as it was.
            /// </summary>
            public bool IsJan1Null() {
                return this.IsNull(tableTP_K.Jan1Column);
            }
            
            public void SetJan1Null() {
                this[tableTP_K.Jan1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsFev1Null() {
                return this.IsNull(tableTP_K.Fev1Column);
            }
            
            public void SetFev1Null() {
                this[tableTP_K.Fev1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsApr1Null() {
                return this.IsNull(tableTP_K.Apr1Column);
            }
            
            public void SetApr1Null() {
                this[tableTP_K.Apr1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMar1Null() {
                return this.IsNull(tableTP_K.Mar1Column);
            }
            
            public void SetMar1Null() {
                this[tableTP_K.Mar1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMai1Null() {
                return this.IsNull(tableTP_K.Mai1Column);
            }
            
            public void SetMai1Null() {
                this[tableTP_K.Mai1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJun1Null() {
                return this.IsNull(tableTP_K.Jun1Column);
            }
            
            public void SetJun1Null() {
                this[tableTP_K.Jun1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJul1Null() {
                return this.IsNull(tableTP_K.Jul1Column);
            }
            
            public void SetJul1Null() {
                this[tableTP_K.Jul1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsSep1Null() {
                return this.IsNull(tableTP_K.Sep1Column);
            }
            
            public void SetSep1Null() {
                this[tableTP_K.Sep1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsOct1Null() {
                return this.IsNull(tableTP_K.Oct1Column);
            }
            
            public void SetOct1Null() {
                this[tableTP_K.Oct1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsNov1Null() {
                return this.IsNull(tableTP_K.Nov1Column);
            }
            
            public void SetNov1Null() {
                this[tableTP_K.Nov1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsDec1Null() {
                return this.IsNull(tableTP_K.Dec1Column);
            }
            
            public void SetDec1Null() {
                this[tableTP_K.Dec1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine60Null() {
                return this.IsNull(tableTP_K.Line60Column);
            }
            
            public void SetLine60Null() {
                this[tableTP_K.Line60Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine61Null() {
                return this.IsNull(tableTP_K.Line61Column);
            }
            
            public void SetLine61Null() {
                this[tableTP_K.Line61Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine62Null() {
                return this.IsNull(tableTP_K.Line62Column);
            }
            
            public void SetLine62Null() {
                this[tableTP_K.Line62Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine64Null() {
                return this.IsNull(tableTP_K.Line64Column);
            }
            
            public void SetLine64Null() {
                this[tableTP_K.Line64Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine65Null() {
                return this.IsNull(tableTP_K.Line65Column);
            }
            
            public void SetLine65Null() {
                this[tableTP_K.Line65Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine66Null() {
                return this.IsNull(tableTP_K.Line66Column);
            }
            
            public void SetLine66Null() {
                this[tableTP_K.Line66Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine67Null() {
                return this.IsNull(tableTP_K.Line67Column);
            }
            
            public void SetLine67Null() {
                this[tableTP_K.Line67Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine68Null() {
                return this.IsNull(tableTP_K.Line68Column);
            }
            
            public void SetLine68Null() {
                this[tableTP_K.Line68Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine69Null() {
                return this.IsNull(tableTP_K.Line69Column);
            }
            
            public void SetLine69Null() {
                this[tableTP_K.Line69Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine70Null() {
                return this.IsNull(tableTP_K.Line70Column);
            }
            
            public void SetLine70Null() {
                this[tableTP_K.Line70Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine71Null() {
                return this.IsNull(tableTP_K.Line71Column);
            }
            
            public void SetLine71Null() {
                this[tableTP_K.Line71Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine72Null() {
                return this.IsNull(tableTP_K.Line72Column);
            }
            
            public void SetLine72Null() {
                this[tableTP_K.Line72Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine73Null() {
                return this.IsNull(tableTP_K.Line73Column);
            }
            
            public void SetLine73Null() {
                this[tableTP_K.Line73Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJan2Null() {
                return this.IsNull(tableTP_K.Jan2Column);
            }
            
            public void SetJan2Null() {
                this[tableTP_K.Jan2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsFev2Null() {
                return this.IsNull(tableTP_K.Fev2Column);
            }
            
            public void SetFev2Null() {
                this[tableTP_K.Fev2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsApr2Null() {
                return this.IsNull(tableTP_K.Apr2Column);
            }
            
            public void SetApr2Null() {
                this[tableTP_K.Apr2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMar2Null() {
                return this.IsNull(tableTP_K.Mar2Column);
            }
            
            public void SetMar2Null() {
                this[tableTP_K.Mar2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMai2Null() {
                return this.IsNull(tableTP_K.Mai2Column);
            }
            
            public void SetMai2Null() {
                this[tableTP_K.Mai2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJun2Null() {
                return this.IsNull(tableTP_K.Jun2Column);
            }
            
            public void SetJun2Null() {
                this[tableTP_K.Jun2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJul2Null() {
                return this.IsNull(tableTP_K.Jul2Column);
            }
            
            public void SetJul2Null() {
                this[tableTP_K.Jul2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsSep2Null() {
                return this.IsNull(tableTP_K.Sep2Column);
            }
            
            public void SetSep2Null() {
                this[tableTP_K.Sep2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsOct2Null() {
                return this.IsNull(tableTP_K.Oct2Column);
            }
            
            public void SetOct2Null() {
                this[tableTP_K.Oct2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsNov2Null() {
                return this.IsNull(tableTP_K.Nov2Column);
            }
            
            public void SetNov2Null() {
                this[tableTP_K.Nov2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsDec2Null() {
                return this.IsNull(tableTP_K.Dec2Column);
            }
            
            public void SetDec2Null() {
                this[tableTP_K.Dec2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine74Null() {
                return this.IsNull(tableTP_K.Line74Column);
            }
            
            public void SetLine74Null() {
                this[tableTP_K.Line74Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine75Null() {
                return this.IsNull(tableTP_K.Line75Column);
            }
            
            public void SetLine75Null() {
                this[tableTP_K.Line75Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine76Null() {
                return this.IsNull(tableTP_K.Line76Column);
            }
            
            public void SetLine76Null() {
                this[tableTP_K.Line76Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77A1Null() {
                return this.IsNull(tableTP_K.Line77A1Column);
            }
            
            public void SetLine77A1Null() {
                this[tableTP_K.Line77A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78A1Null() {
                return this.IsNull(tableTP_K.Line78A1Column);
            }
            
            public void SetLine78A1Null() {
                this[tableTP_K.Line78A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79A1Null() {
                return this.IsNull(tableTP_K.Line79A1Column);
            }
            
            public void SetLine79A1Null() {
                this[tableTP_K.Line79A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81A1Null() {
                return this.IsNull(tableTP_K.Line81A1Column);
            }
            
            public void SetLine81A1Null() {
                this[tableTP_K.Line81A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82A1Null() {
                return this.IsNull(tableTP_K.Line82A1Column);
            }
            
            public void SetLine82A1Null() {
                this[tableTP_K.Line82A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83A1Null() {
                return this.IsNull(tableTP_K.Line83A1Column);
            }
            
            public void SetLine83A1Null() {
                this[tableTP_K.Line83A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77B1Null() {
                return this.IsNull(tableTP_K.Line77B1Column);
            }
            
            public void SetLine77B1Null() {
                this[tableTP_K.Line77B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78B1Null() {
                return this.IsNull(tableTP_K.Line78B1Column);
            }
            
            public void SetLine78B1Null() {
                this[tableTP_K.Line78B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79B1Null() {
                return this.IsNull(tableTP_K.Line79B1Column);
            }
            
            public void SetLine79B1Null() {
                this[tableTP_K.Line79B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81B1Null() {
                return this.IsNull(tableTP_K.Line81B1Column);
            }
            
            public void SetLine81B1Null() {
                this[tableTP_K.Line81B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82B1Null() {
                return this.IsNull(tableTP_K.Line82B1Column);
            }
            
            public void SetLine82B1Null() {
                this[tableTP_K.Line82B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83B1Null() {
                return this.IsNull(tableTP_K.Line83B1Column);
            }
            
            public void SetLine83B1Null() {
                this[tableTP_K.Line83B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77A2Null() {
                return this.IsNull(tableTP_K.Line77A2Column);
            }
            
            public void SetLine77A2Null() {
                this[tableTP_K.Line77A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78A2Null() {
                return this.IsNull(tableTP_K.Line78A2Column);
            }
            
            public void SetLine78A2Null() {
                this[tableTP_K.Line78A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79A2Null() {
                return this.IsNull(tableTP_K.Line79A2Column);
            }
            
            public void SetLine79A2Null() {
                this[tableTP_K.Line79A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81A2Null() {
                return this.IsNull(tableTP_K.Line81A2Column);
            }
            
            public void SetLine81A2Null() {
                this[tableTP_K.Line81A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82A2Null() {
                return this.IsNull(tableTP_K.Line82A2Column);
            }
            
            public void SetLine82A2Null() {
                this[tableTP_K.Line82A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83A2Null() {
                return this.IsNull(tableTP_K.Line83A2Column);
            }
            
            public void SetLine83A2Null() {
                this[tableTP_K.Line83A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77B2Null() {
                return this.IsNull(tableTP_K.Line77B2Column);
            }
            
            public void SetLine77B2Null() {
                this[tableTP_K.Line77B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78B2Null() {
                return this.IsNull(tableTP_K.Line78B2Column);
            }
            
            public void SetLine78B2Null() {
                this[tableTP_K.Line78B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79B2Null() {
                return this.IsNull(tableTP_K.Line79B2Column);
            }
            
            public void SetLine79B2Null() {
                this[tableTP_K.Line79B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81B2Null() {
                return this.IsNull(tableTP_K.Line81B2Column);
            }
            
            public void SetLine81B2Null() {
                this[tableTP_K.Line81B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82B2Null() {
                return this.IsNull(tableTP_K.Line82B2Column);
            }
            
            public void SetLine82B2Null() {
                this[tableTP_K.Line82B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83B2Null() {
                return this.IsNull(tableTP_K.Line83B2Column);
            }
            
            public void SetLine83B2Null() {
                this[tableTP_K.Line83B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine84Null() {
                return this.IsNull(tableTP_K.Line84Column);
            }
            
            public void SetLine84Null() {
                this[tableTP_K.Line84Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine85Null() {
                return this.IsNull(tableTP_K.Line85Column);
            }
            
            public void SetLine85Null() {
                this[tableTP_K.Line85Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine86Null() {
                return this.IsNull(tableTP_K.Line86Column);
            }
            
            public void SetLine86Null() {
                this[tableTP_K.Line86Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine87Null() {
                return this.IsNull(tableTP_K.Line87Column);
            }
            
            public void SetLine87Null() {
                this[tableTP_K.Line87Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Line87_1 is a column of its own, separate from Line87. A null in one does not imply
            /// a null in the other, and each must be checked or cleared by its own method.
            /// </summary>
            public bool IsLine87_1Null() {
                return this.IsNull(tableTP_K.Line87_1Column);
            }
            
            public void SetLine87_1Null() {
                this[tableTP_K.Line87_1Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
