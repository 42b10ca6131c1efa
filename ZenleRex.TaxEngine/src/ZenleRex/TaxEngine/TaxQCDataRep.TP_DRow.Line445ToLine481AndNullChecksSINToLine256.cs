#pragma warning disable 1591

namespace ZenleRex.TaxEngine {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_DRow : global::System.Data.DataRow {
            public double Line445 {
                get {
                    try {
                        // Unboxing needs an exact double in the cell. DBNull fails here with
                        // InvalidCastException, and so would a boxed value of any other type.
                        return ((double)(this[this.tableTP_D.Line445Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only the cast failure is wrapped, and the original exception is kept as
                        // the inner one. Errors raised by the indexer itself, such as
                        // DeletedRowInaccessibleException on a deleted row, pass through
                        // unwrapped.
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    // The double is boxed and written through the DataRow indexer, so the column
                    // events fire and an Unchanged row becomes Modified. This setter cannot store
                    // a blank; SetLine445Null is the way to clear the line.
                    this[this.tableTP_D.Line445Column] = value;
                }
            }
            
            /// <summary>
            /// double.NaN assigned here is stored as a value, so IsLine446Null returns false for it
            /// and the getter hands NaN back without an exception.
            /// </summary>
            public double Line446 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line446Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line446Column] = value;
                }
            }
            
            /// <summary>
            /// Amounts here are binary doubles: 0.1 + 0.2 reads back as 0.30000000000000004, so
            /// totals built from these lines need a tolerance, not ==, when they are compared.
            /// </summary>
            public double Line447 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line447Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line447Column] = value;
                }
            }
            
            public int Line449 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.Line449Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    // Writing the number that is already stored still goes through the indexer and
                    // still raises the column events.
                    this[this.tableTP_D.Line449Column] = value;
                }
            }
            
            public double Line450 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line450Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line450Column] = value;
                }
            }
            
            public double Line451 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line451Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line451Column] = value;
                }
            }
            
            public double Line452 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line452Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line452Column] = value;
                }
            }
            
            public double Line453 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line453Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line453Column] = value;
                }
            }
            
            public double Line454 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line454Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line454Column] = value;
                }
            }
            
            public double Line455 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line455Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line455Column] = value;
                }
            }
            
            public double Line456 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line456Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line456Column] = value;
                }
            }
            
            public double Line459 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line459Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line459Column] = value;
                }
            }
            
            public double Line460 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line460Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line460Column] = value;
                }
            }
            
            public double Line462 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line462Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line462Column] = value;
                }
            }
            
            public int Line461 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.Line461Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line461Column] = value;
                }
            }
            
            public double Line465 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line465Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line465Column] = value;
                }
            }
            
            public double Line470 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line470Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line470Column] = value;
                }
            }
            
            public double Line474 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line474Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line474Column] = value;
                }
            }
            
            public double Line476 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line476Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line476Column] = value;
                }
            }
            
            public double Line478 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line478Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line478Column] = value;
                }
            }
            
            public double Line480 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line480Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line480Column] = value;
                }
            }
            
            public double Line475 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line475Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line475Column] = value;
                }
            }
            
            public double Line477 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line477Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line477Column] = value;
                }
            }
            
            public double Line479 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line479Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line479Column] = value;
                }
            }
            
            /// <summary>
            /// Nothing in these setters bounds the amount: negative values, double.MaxValue and
            /// infinities are all stored as given.
            /// </summary>
            public double Line481 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.Line481Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Value is not available.", e);
                    }
                }
                set {
                    this[this.tableTP_D.Line481Column] = value;
                }
            }
            
            /// <summary>
            /// These checks never throw on a blank, so they are the way to test a cell before a
            /// typed read. A zero, NaN or any other stored value makes them return false.
            /// </summary>
            public bool IsSINNull() {
                return this.IsNull(this.tableTP_D.SINColumn);
            }
            
            /// <summary>
            /// Writing Convert.DBNull fails with NoNullAllowedException when the column disallows
            /// nulls, and the stored value then stays as it was.
            /// </summary>
            public void SetSINNull() {
                this[this.tableTP_D.SINColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsqstNull() {
                return this.IsNull(this.tableTP_D.qstColumn);
            }
            
            public void SetqstNull() {
                this[this.tableTP_D.qstColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIncOutCaNull() {
                return this.IsNull(this.tableTP_D.IncOutCaColumn);
            }
            
            public void SetIncOutCaNull() {
                this[this.tableTP_D.IncOutCaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsMartChangeDtNull() {
                return this.IsNull(this.tableTP_D.MartChangeDtColumn);
            }
            
            public void SetMartChangeDtNull() {
                this[this.tableTP_D.MartChangeDtColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSpNetIncNull() {
                return this.IsNull(this.tableTP_D.SpNetIncColumn);
            }
            
            public void SetSpNetIncNull() {
                this[this.tableTP_D.SpNetIncColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSpDODNull() {
                return this.IsNull(this.tableTP_D.SpDODColumn);
            }
            
            public void SetSpDODNull() {
                this[this.tableTP_D.SpDODColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsLine98Null() {
                return this.IsNull(this.tableTP_D.Line98Column);
            }
            
            public void SetLine98Null() {
                // Clearing a line on an Unchanged row makes it Modified, so the row then appears
                // in GetChanges.
                this[this.tableTP_D.Line98Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine100Null() {
                return this.IsNull(this.tableTP_D.Line100Column);
            }
            
            public void SetLine100Null() {
                this[this.tableTP_D.Line100Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine94Null() {
                return this.IsNull(this.tableTP_D.Line94Column);
            }
            
            public void SetLine94Null() {
                this[this.tableTP_D.Line94Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine101Null() {
                return this.IsNull(this.tableTP_D.Line101Column);
            }
            
            public void SetLine101Null() {
                this[this.tableTP_D.Line101Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine105Null() {
                return this.IsNull(this.tableTP_D.Line105Column);
            }
            
            public void SetLine105Null() {
                this[this.tableTP_D.Line105Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine106Null() {
                return this.IsNull(this.tableTP_D.Line106Column);
            }
            
            public void SetLine106Null() {
                this[this.tableTP_D.Line106Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine107Null() {
                return this.IsNull(this.tableTP_D.Line107Column);
            }
            
            public void SetLine107Null() {
                this[this.tableTP_D.Line107Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine111Null() {
                return this.IsNull(this.tableTP_D.Line111Column);
            }
            
            public void SetLine111Null() {
                this[this.tableTP_D.Line111Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine114Null() {
                return this.IsNull(this.tableTP_D.Line114Column);
            }
            
            public void SetLine114Null() {
                this[this.tableTP_D.Line114Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine119Null() {
                return this.IsNull(this.tableTP_D.Line119Column);
            }
            
            public void SetLine119Null() {
                this[this.tableTP_D.Line119Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine122Null() {
                return this.IsNull(this.tableTP_D.Line122Column);
            }
            
            public void SetLine122Null() {
                this[this.tableTP_D.Line122Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine128Null() {
                return this.IsNull(this.tableTP_D.Line128Column);
            }
            
            public void SetLine128Null() {
                this[this.tableTP_D.Line128Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine130Null() {
                return this.IsNull(this.tableTP_D.Line130Column);
            }
            
            public void SetLine130Null() {
                this[this.tableTP_D.Line130Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine168Null() {
                return this.IsNull(this.tableTP_D.Line168Column);
            }
            
            public void SetLine168Null() {
                this[this.tableTP_D.Line168Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine136Null() {
                return this.IsNull(this.tableTP_D.Line136Column);
            }
            
            public void SetLine136Null() {
                this[this.tableTP_D.Line136Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine139Null() {
                return this.IsNull(this.tableTP_D.Line139Column);
            }
            
            public void SetLine139Null() {
                this[this.tableTP_D.Line139Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine142Null() {
                return this.IsNull(this.tableTP_D.Line142Column);
            }
            
            public void SetLine142Null() {
                this[this.tableTP_D.Line142Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine147Null() {
                return this.IsNull(this.tableTP_D.Line147Column);
            }
            
            public void SetLine147Null() {
                this[this.tableTP_D.Line147Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine148Null() {
                return this.IsNull(this.tableTP_D.Line148Column);
            }
            
            public void SetLine148Null() {
                this[this.tableTP_D.Line148Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine154Null() {
                return this.IsNull(this.tableTP_D.Line154Column);
            }
            
            public void SetLine154Null() {
                this[this.tableTP_D.Line154Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine164Null() {
                return this.IsNull(this.tableTP_D.Line164Column);
            }
            
            public void SetLine164Null() {
                this[this.tableTP_D.Line164Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Inside BeginEdit, ColumnChanging still fires for each clear, but RowChanging and
            /// RowChanged wait for EndEdit. Clearing several lines in one edit therefore raises the
            /// row events once.
            /// </summary>
            public bool IsLine199Null() {
                return this.IsNull(this.tableTP_D.Line199Column);
            }
            
            public void SetLine199Null() {
                this[this.tableTP_D.Line199Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine205Null() {
                return this.IsNull(this.tableTP_D.Line205Column);
            }
            
            public void SetLine205Null() {
                this[this.tableTP_D.Line205Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine206Null() {
                return this.IsNull(this.tableTP_D.Line206Column);
            }
            
            public void SetLine206Null() {
                this[this.tableTP_D.Line206Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine207Null() {
                return this.IsNull(this.tableTP_D.Line207Column);
            }
            
            public void SetLine207Null() {
                this[this.tableTP_D.Line207Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine212Null() {
                return this.IsNull(this.tableTP_D.Line212Column);
            }
            
            public void SetLine212Null() {
                this[this.tableTP_D.Line212Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine214Null() {
                return this.IsNull(this.tableTP_D.Line214Column);
            }
            
            public void SetLine214Null() {
                this[this.tableTP_D.Line214Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine224Null() {
                return this.IsNull(this.tableTP_D.Line224Column);
            }
            
            public void SetLine224Null() {
                this[this.tableTP_D.Line224Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine225Null() {
                return this.IsNull(this.tableTP_D.Line225Column);
            }
            
            public void SetLine225Null() {
                this[this.tableTP_D.Line225Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine228Null() {
                return this.IsNull(this.tableTP_D.Line228Column);
            }
            
            public void SetLine228Null() {
                this[this.tableTP_D.Line228Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine231Null() {
                return this.IsNull(this.tableTP_D.Line231Column);
            }
            
            public void SetLine231Null() {
                this[this.tableTP_D.Line231Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine233Null() {
                return this.IsNull(this.tableTP_D.Line233Column);
            }
            
            public void SetLine233Null() {
                this[this.tableTP_D.Line233Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine234Null() {
                return this.IsNull(this.tableTP_D.Line234Column);
            }
            
            public void SetLine234Null() {
                this[this.tableTP_D.Line234Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine236Null() {
                return this.IsNull(this.tableTP_D.Line236Column);
            }
            
            public void SetLine236Null() {
                this[this.tableTP_D.Line236Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine241Null() {
                return this.IsNull(this.tableTP_D.Line241Column);
            }
            
            public void SetLine241Null() {
                this[this.tableTP_D.Line241Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine249Null() {
                return this.IsNull(this.tableTP_D.Line249Column);
            }
            
            public void SetLine249Null() {
                this[this.tableTP_D.Line249Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine250Null() {
                return this.IsNull(this.tableTP_D.Line250Column);
            }
            
            public void SetLine250Null() {
                this[this.tableTP_D.Line250Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine252Null() {
                return this.IsNull(this.tableTP_D.Line252Column);
            }
            
            public void SetLine252Null() {
                this[this.tableTP_D.Line252Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine254Null() {
                return this.IsNull(this.tableTP_D.Line254Column);
            }
            
            public void SetLine254Null() {
                this[this.tableTP_D.Line254Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine256Null() {
                return this.IsNull(this.tableTP_D.Line256Column);
            }
            
            public void SetLine256Null() {
                this[this.tableTP_D.Line256Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
