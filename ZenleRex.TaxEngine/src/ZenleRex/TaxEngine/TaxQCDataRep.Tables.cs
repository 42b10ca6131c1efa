using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
    public partial class TaxQCDataRep
    {
        private RL1DataTable tableRL1;

        /// <summary>
        /// Returns the cached instance. No code in this file creates or replaces it.
        /// </summary>
        public RL1DataTable RL1
        {
            get { return this.tableRL1; }
        }

        private RL1ODataTable tableRL1O;

        public RL1ODataTable RL1O
        {
            get { return this.tableRL1O; }
        }

        private TP59DataTable tableTP59;

        public TP59DataTable TP59
        {
            get { return this.tableTP59; }
        }

        private TP_MDataTable tableTP_M;

        public TP_MDataTable TP_M
        {
            get { return this.tableTP_M; }
        }

        private TP_TDataTable tableTP_T;

        public TP_TDataTable TP_T
        {
            get { return this.tableTP_T; }
        }

        private TP1029_BFDataTable tableTP1029_BF;

        public TP1029_BFDataTable TP1029_BF
        {
            get { return this.tableTP1029_BF; }
        }

        private TP_D_Y1DataTable tableTP_D_Y1;

        public TP_D_Y1DataTable TP_D_Y1
        {
            get { return this.tableTP_D_Y1; }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RL1DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL211;
            private DataColumn columnLO10;
            private DataColumn columnLO5;
            private DataColumn columnLO6;
            private DataColumn columnLO7;
            private DataColumn columnLO8;
            private DataColumn columnLO9;
            private DataColumn columnLineA;
            private DataColumn columnLineD;
            private DataColumn columnLineD1;
            private DataColumn columnLineE;
            private DataColumn columnLineH;
            private DataColumn columnLineJ;
            private DataColumn columnLineK;
            private DataColumn columnLineK1;
            private DataColumn columnLineM;
            private DataColumn columnLineN;
            private DataColumn columnLineO;
            private DataColumn columnLineP;
            private DataColumn columnLineR1;
            private DataColumn columnLineR2;

            /// <summary>
            /// Name and columns are set before the table is exposed, so rows built later always
            /// carry all twenty-one columns.
            /// </summary>
            public RL1DataTable()
            {
                // The table name is the key the enclosing DataSet and its XML use for this table,
                // so it must stay "RL1".
                this.TableName = "RL1";
                this.InitClass();
            }

            public DataColumn L211Column
            {
                get { return this.columnL211; }
            }

            public DataColumn LO10Column
            {
                get { return this.columnLO10; }
            }

            public DataColumn LO5Column
            {
                get { return this.columnLO5; }
            }

            public DataColumn LO6Column
            {
                get { return this.columnLO6; }
            }

            public DataColumn LO7Column
            {
                get { return this.columnLO7; }
            }

            public DataColumn LO8Column
            {
                get { return this.columnLO8; }
            }

            public DataColumn LO9Column
            {
                get { return this.columnLO9; }
            }

            public DataColumn LineAColumn
            {
                get { return this.columnLineA; }
            }

            public DataColumn LineDColumn
            {
                get { return this.columnLineD; }
            }

            public DataColumn LineD1Column
            {
                get { return this.columnLineD1; }
            }

            public DataColumn LineEColumn
            {
                get { return this.columnLineE; }
            }

            public DataColumn LineHColumn
            {
                get { return this.columnLineH; }
            }

            public DataColumn LineJColumn
            {
                get { return this.columnLineJ; }
            }

            public DataColumn LineKColumn
            {
                get { return this.columnLineK; }
            }

            public DataColumn LineK1Column
            {
                get { return this.columnLineK1; }
            }

            public DataColumn LineMColumn
            {
                get { return this.columnLineM; }
            }

            public DataColumn LineNColumn
            {
                get { return this.columnLineN; }
            }

            public DataColumn LineOColumn
            {
                get { return this.columnLineO; }
            }

            public DataColumn LinePColumn
            {
                get { return this.columnLineP; }
            }

            public DataColumn LineR1Column
            {
                get { return this.columnLineR1; }
            }

            public DataColumn LineR2Column
            {
                get { return this.columnLineR2; }
            }

            /// <summary>
            /// Enumerates Rows, which still holds rows marked Deleted until AcceptChanges. Reading
            /// a field of such a row throws DeletedRowInaccessibleException, so callers should
            /// check RowState first. Items come back as object and must be cast to RL1Row.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable.Clone and Copy create their result through this method. Returning the
            /// typed class keeps the copy's rows typed and its column fields filled by InitClass.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new RL1DataTable();
            }

            /// <summary>
            /// DataTable.NewRow, and loads that build rows internally, go through this override.
            /// Without it, rows would be plain DataRow instances and any cast to RL1Row would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RL1Row(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates. DataTable uses it when it
            /// builds row arrays, so a mismatch breaks casts of those arrays to RL1Row[].
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(RL1Row);
            }

            /// <summary>
            /// Column ordinals follow the order of the Add calls below. ItemArray and positional
            /// access depend on that order, so new columns go at the end. Every column is a double
            /// with default 0, so a freshly created row already holds 0 in each cell rather than
            /// DBNull.
            /// </summary>
            private void InitClass()
            {
                // MappingType.Element writes this value as a child element named "L211" in DataSet
                // XML. Renaming the string breaks reading XML and looking up columns by name for
                // data already saved under the old name.
                this.columnL211 = new DataColumn("L211", typeof(double), null, MappingType.Element);
                // The default is boxed as a double so that it matches the column's DataType
                // exactly.
                this.columnL211.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL211);
                this.columnLO10 = new DataColumn("LO10", typeof(double), null, MappingType.Element);
                this.columnLO10.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO10);
                this.columnLO5 = new DataColumn("LO5", typeof(double), null, MappingType.Element);
                this.columnLO5.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO5);
                this.columnLO6 = new DataColumn("LO6", typeof(double), null, MappingType.Element);
                this.columnLO6.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO6);
                this.columnLO7 = new DataColumn("LO7", typeof(double), null, MappingType.Element);
                this.columnLO7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO7);
                this.columnLO8 = new DataColumn("LO8", typeof(double), null, MappingType.Element);
                this.columnLO8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO8);
                this.columnLO9 = new DataColumn("LO9", typeof(double), null, MappingType.Element);
                this.columnLO9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO9);
                this.columnLineA = new DataColumn("LineA", typeof(double), null, MappingType.Element);
                this.columnLineA.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineA);
                this.columnLineD = new DataColumn("LineD", typeof(double), null, MappingType.Element);
                this.columnLineD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineD);
                this.columnLineD1 = new DataColumn("LineD1", typeof(double), null, MappingType.Element);
                this.columnLineD1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineD1);
                this.columnLineE = new DataColumn("LineE", typeof(double), null, MappingType.Element);
                this.columnLineE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineE);
                this.columnLineH = new DataColumn("LineH", typeof(double), null, MappingType.Element);
                this.columnLineH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineH);
                this.columnLineJ = new DataColumn("LineJ", typeof(double), null, MappingType.Element);
                this.columnLineJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineJ);
                this.columnLineK = new DataColumn("LineK", typeof(double), null, MappingType.Element);
                this.columnLineK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineK);
                this.columnLineK1 = new DataColumn("LineK1", typeof(double), null, MappingType.Element);
                this.columnLineK1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineK1);
                this.columnLineM = new DataColumn("LineM", typeof(double), null, MappingType.Element);
                this.columnLineM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineM);
                this.columnLineN = new DataColumn("LineN", typeof(double), null, MappingType.Element);
                this.columnLineN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineN);
                this.columnLineO = new DataColumn("LineO", typeof(double), null, MappingType.Element);
                this.columnLineO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineO);
                this.columnLineP = new DataColumn("LineP", typeof(double), null, MappingType.Element);
                this.columnLineP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineP);
                this.columnLineR1 = new DataColumn("LineR1", typeof(double), null, MappingType.Element);
                this.columnLineR1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineR1);
                this.columnLineR2 = new DataColumn("LineR2", typeof(double), null, MappingType.Element);
                this.columnLineR2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineR2);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RL1Row : DataRow
        {
            private RL1DataTable tableRL1;

            internal RL1Row(DataRowBuilder rb)
                : base(rb)
            {
                // The cast is done once here and cached, so every property below reads columns
                // through the same typed table. It throws InvalidCastException if the builder
                // belongs to a table that is not an RL1DataTable, which is why rows must come from
                // NewRow on this table.
                this.tableRL1 = ((RL1DataTable)(this.Table));
            }

            /// <summary>
            /// Only some RL1 columns have typed properties. The rest, such as L211, LineA and
            /// LineE, are read through the indexer with the matching column property from the
            /// table, for example row[table.L211Column].
            /// </summary>
            public double LO10
            {
                // The unboxing cast needs the stored value to be a boxed double. The column's
                // default keeps new rows at 0, but a cell explicitly set to DBNull.Value would
                // make this getter throw InvalidCastException. This class has no Is…Null check to
                // test first.
                get { return ((double)(this[this.tableRL1.LO10Column])); }
                // Writes a double into the cell. If the change fails a column rule, DataRow raises
                // the exception right away.
                set { this[this.tableRL1.LO10Column] = value; }
            }

            public double LO5
            {
                get { return ((double)(this[this.tableRL1.LO5Column])); }
                set { this[this.tableRL1.LO5Column] = value; }
            }

            public double LO6
            {
                get { return ((double)(this[this.tableRL1.LO6Column])); }
                set { this[this.tableRL1.LO6Column] = value; }
            }

            public double LO7
            {
                get { return ((double)(this[this.tableRL1.LO7Column])); }
                set { this[this.tableRL1.LO7Column] = value; }
            }

            public double LineD
            {
                get { return ((double)(this[this.tableRL1.LineDColumn])); }
                set { this[this.tableRL1.LineDColumn] = value; }
            }

            public double LineH
            {
                get { return ((double)(this[this.tableRL1.LineHColumn])); }
                set { this[this.tableRL1.LineHColumn] = value; }
            }

            public double LineR1
            {
                get { return ((double)(this[this.tableRL1.LineR1Column])); }
                set { this[this.tableRL1.LineR1Column] = value; }
            }

            public double LineR2
            {
                get { return ((double)(this[this.tableRL1.LineR2Column])); }
                set { this[this.tableRL1.LineR2Column] = value; }
            }
        }

        /// <summary>
        /// Pairs a typed RL1 row with the DataRowAction that applied to it. It only carries what
        /// the constructor receives, so Row may be null if a caller passes null.
        /// </summary>
        public class RL1RowChangeEvent : EventArgs
        {
            private RL1Row eventRow;

            private DataRowAction eventAction;

            public RL1RowChangeEvent(RL1Row row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RL1Row Row
            {
                get { return this.eventRow; }
            }

            /// <summary>
            /// Tells the handler which kind of change happened to Row, for example Add, Change or
            /// Delete.
            /// </summary>
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RL1ODataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLineARQ;
            private DataColumn columnLineCA;
            private DataColumn columnLineCC;
            private DataColumn columnLineCD;
            private DataColumn columnLineRA;
            private DataColumn columnLineRB;
            private DataColumn columnLineRC;
            private DataColumn columnLineRD;
            private DataColumn columnLineRG;
            private DataColumn columnLineRH;
            private DataColumn columnLineRI;
            private DataColumn columnLineRJ;
            private DataColumn columnLineRK;
            private DataColumn columnLineRL;
            private DataColumn columnLineRN;
            private DataColumn columnLineRQ;
            private DataColumn columnLineRS;
            private DataColumn columnLineRS1;
            private DataColumn columnLineRT;
            private DataColumn columnLineRU;
            private DataColumn columnLineRV;
            private DataColumn columnLineRX;
            private DataColumn columnLineRY;
            private DataColumn columnLineRZ;
            private DataColumn columnLineSE;

            /// <summary>
            /// Sets the name and builds all twenty-five columns before any row can be created.
            /// </summary>
            public RL1ODataTable()
            {
                // The enclosing DataSet and its XML identify this table by this name.
                this.TableName = "RL1O";
                this.InitClass();
            }

            public DataColumn LineARQColumn
            {
                get { return this.columnLineARQ; }
            }

            public DataColumn LineCAColumn
            {
                get { return this.columnLineCA; }
            }

            public DataColumn LineCCColumn
            {
                get { return this.columnLineCC; }
            }

            public DataColumn LineCDColumn
            {
                get { return this.columnLineCD; }
            }

            public DataColumn LineRAColumn
            {
                get { return this.columnLineRA; }
            }

            public DataColumn LineRBColumn
            {
                get { return this.columnLineRB; }
            }

            public DataColumn LineRCColumn
            {
                get { return this.columnLineRC; }
            }

            public DataColumn LineRDColumn
            {
                get { return this.columnLineRD; }
            }

            public DataColumn LineRGColumn
            {
                get { return this.columnLineRG; }
            }

            public DataColumn LineRHColumn
            {
                get { return this.columnLineRH; }
            }

            public DataColumn LineRIColumn
            {
                get { return this.columnLineRI; }
            }

            public DataColumn LineRJColumn
            {
                get { return this.columnLineRJ; }
            }

            public DataColumn LineRKColumn
            {
                get { return this.columnLineRK; }
            }

            public DataColumn LineRLColumn
            {
                get { return this.columnLineRL; }
            }

            public DataColumn LineRNColumn
            {
                get { return this.columnLineRN; }
            }

            public DataColumn LineRQColumn
            {
                get { return this.columnLineRQ; }
            }

            public DataColumn LineRSColumn
            {
                get { return this.columnLineRS; }
            }

            public DataColumn LineRS1Column
            {
                get { return this.columnLineRS1; }
            }

            public DataColumn LineRTColumn
            {
                get { return this.columnLineRT; }
            }

            public DataColumn LineRUColumn
            {
                get { return this.columnLineRU; }
            }

            public DataColumn LineRVColumn
            {
                get { return this.columnLineRV; }
            }

            public DataColumn LineRXColumn
            {
                get { return this.columnLineRX; }
            }

            public DataColumn LineRYColumn
            {
                get { return this.columnLineRY; }
            }

            public DataColumn LineRZColumn
            {
                get { return this.columnLineRZ; }
            }

            public DataColumn LineSEColumn
            {
                get { return this.columnLineSE; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new RL1ODataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RL1ORow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RL1ORow);
            }

            private void InitClass()
            {
                // Ordinals follow the order of these Add calls, starting with LineARQ at 0. Insert
                // new columns at the end to keep existing positions.
                this.columnLineARQ = new DataColumn("LineARQ", typeof(double), null, MappingType.Element);
                this.columnLineARQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineARQ);
                this.columnLineCA = new DataColumn("LineCA", typeof(double), null, MappingType.Element);
                this.columnLineCA.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineCA);
                this.columnLineCC = new DataColumn("LineCC", typeof(double), null, MappingType.Element);
                this.columnLineCC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineCC);
                this.columnLineCD = new DataColumn("LineCD", typeof(double), null, MappingType.Element);
                this.columnLineCD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineCD);
                this.columnLineRA = new DataColumn("LineRA", typeof(double), null, MappingType.Element);
                this.columnLineRA.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRA);
                this.columnLineRB = new DataColumn("LineRB", typeof(double), null, MappingType.Element);
                this.columnLineRB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRB);
                this.columnLineRC = new DataColumn("LineRC", typeof(double), null, MappingType.Element);
                this.columnLineRC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRC);
                this.columnLineRD = new DataColumn("LineRD", typeof(double), null, MappingType.Element);
                this.columnLineRD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRD);
                this.columnLineRG = new DataColumn("LineRG", typeof(double), null, MappingType.Element);
                this.columnLineRG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRG);
                this.columnLineRH = new DataColumn("LineRH", typeof(double), null, MappingType.Element);
                this.columnLineRH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRH);
                this.columnLineRI = new DataColumn("LineRI", typeof(double), null, MappingType.Element);
                this.columnLineRI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRI);
                this.columnLineRJ = new DataColumn("LineRJ", typeof(double), null, MappingType.Element);
                this.columnLineRJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRJ);
                this.columnLineRK = new DataColumn("LineRK", typeof(double), null, MappingType.Element);
                this.columnLineRK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRK);
                this.columnLineRL = new DataColumn("LineRL", typeof(double), null, MappingType.Element);
                this.columnLineRL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRL);
                this.columnLineRN = new DataColumn("LineRN", typeof(double), null, MappingType.Element);
                this.columnLineRN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRN);
                this.columnLineRQ = new DataColumn("LineRQ", typeof(double), null, MappingType.Element);
                this.columnLineRQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRQ);
                this.columnLineRS = new DataColumn("LineRS", typeof(double), null, MappingType.Element);
                this.columnLineRS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRS);
                this.columnLineRS1 = new DataColumn("LineRS1", typeof(double), null, MappingType.Element);
                this.columnLineRS1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRS1);
                this.columnLineRT = new DataColumn("LineRT", typeof(double), null, MappingType.Element);
                this.columnLineRT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRT);
                this.columnLineRU = new DataColumn("LineRU", typeof(double), null, MappingType.Element);
                this.columnLineRU.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRU);
                this.columnLineRV = new DataColumn("LineRV", typeof(double), null, MappingType.Element);
                this.columnLineRV.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRV);
                this.columnLineRX = new DataColumn("LineRX", typeof(double), null, MappingType.Element);
                this.columnLineRX.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRX);
                this.columnLineRY = new DataColumn("LineRY", typeof(double), null, MappingType.Element);
                this.columnLineRY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRY);
                this.columnLineRZ = new DataColumn("LineRZ", typeof(double), null, MappingType.Element);
                this.columnLineRZ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineRZ);
                this.columnLineSE = new DataColumn("LineSE", typeof(double), null, MappingType.Element);
                this.columnLineSE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineSE);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RL1ORow : DataRow
        {
            /// <summary>
            /// This row class has no typed properties. Every RL1O value is read through the indexer
            /// with a column property from RL1ODataTable, for example row[table.LineRAColumn].
            /// </summary>
            private RL1ODataTable tableRL1O;

            internal RL1ORow(DataRowBuilder rb)
                : base(rb)
            {
                // The same cached cast as in RL1Row. It fails unless the row was built by an
                // RL1ODataTable.
                this.tableRL1O = ((RL1ODataTable)(this.Table));
            }
        }

        /// <summary>
        /// Pairs a typed RL1O row with its DataRowAction. Both values are stored as given, without
        /// checks.
        /// </summary>
        public class RL1ORowChangeEvent : EventArgs
        {
            private RL1ORow eventRow;

            private DataRowAction eventAction;

            public RL1ORowChangeEvent(RL1ORow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RL1ORow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP59DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine58;

            public TP59DataTable()
            {
                this.TableName = "TP59";
                this.InitClass();
            }

            public DataColumn Line58Column
            {
                get { return this.columnLine58; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TP59DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TP59Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TP59Row);
            }

            private void InitClass()
            {
                // This is the table's only column. Its default of 0 means a new row reads 0 from
                // Line58 without any assignment.
                this.columnLine58 = new DataColumn("Line58", typeof(double), null, MappingType.Element);
                this.columnLine58.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine58);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP59Row : DataRow
        {
            private TP59DataTable tableTP59;

            internal TP59Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTP59 = ((TP59DataTable)(this.Table));
            }

            public double Line58
            {
                // Throws InvalidCastException if the cell was set to DBNull.Value. Otherwise it
                // returns 0 or the last value set.
                get { return ((double)(this[this.tableTP59.Line58Column])); }
                set { this[this.tableTP59.Line58Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP_MDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine46;

            public TP_MDataTable()
            {
                this.TableName = "TP_M";
                this.InitClass();
            }

            public DataColumn Line46Column
            {
                get { return this.columnLine46; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TP_MDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TP_MRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TP_MRow);
            }

            private void InitClass()
            {
                // This is the table's only column. The boxed double default lets Line46 return 0
                // on a fresh row.
                this.columnLine46 = new DataColumn("Line46", typeof(double), null, MappingType.Element);
                this.columnLine46.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine46);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_MRow : DataRow
        {
            private TP_MDataTable tableTP_M;

            internal TP_MRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTP_M = ((TP_MDataTable)(this.Table));
            }

            public double Line46
            {
                get { return ((double)(this[this.tableTP_M.Line46Column])); }
                set { this[this.tableTP_M.Line46Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP_TDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine34;

            public TP_TDataTable()
            {
                this.TableName = "TP_T";
                this.InitClass();
            }

            public DataColumn Line34Column
            {
                get { return this.columnLine34; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TP_TDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TP_TRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TP_TRow);
            }

            private void InitClass()
            {
                // This is the table's only column. A fresh row reads 0 from Line34.
                this.columnLine34 = new DataColumn("Line34", typeof(double), null, MappingType.Element);
                this.columnLine34.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine34);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_TRow : DataRow
        {
            private TP_TDataTable tableTP_T;

            internal TP_TRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTP_T = ((TP_TDataTable)(this.Table));
            }

            public double Line34
            {
                get { return ((double)(this[this.tableTP_T.Line34Column])); }
                set { this[this.tableTP_T.Line34Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP1029_BFDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine20;
            private DataColumn columnLine21;
            private DataColumn columnLine22;
            private DataColumn columnLine23;
            private DataColumn columnLine24;
            private DataColumn columnLine56;

            /// <summary>
            /// Builds all six columns before any row can be created.
            /// </summary>
            public TP1029_BFDataTable()
            {
                this.TableName = "TP1029_BF";
                this.InitClass();
            }

            public DataColumn Line20Column
            {
                get { return this.columnLine20; }
            }

            public DataColumn Line21Column
            {
                get { return this.columnLine21; }
            }

            public DataColumn Line22Column
            {
                get { return this.columnLine22; }
            }

            public DataColumn Line23Column
            {
                get { return this.columnLine23; }
            }

            public DataColumn Line24Column
            {
                get { return this.columnLine24; }
            }

            public DataColumn Line56Column
            {
                get { return this.columnLine56; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TP1029_BFDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TP1029_BFRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TP1029_BFRow);
            }

            /// <summary>
            /// Six double columns, added in this order. Line56 follows Line24 at ordinal 5, so
            /// positional code must not assume line numbers run in sequence.
            /// </summary>
            private void InitClass()
            {
                this.columnLine20 = new DataColumn("Line20", typeof(double), null, MappingType.Element);
                this.columnLine20.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine20);
                this.columnLine21 = new DataColumn("Line21", typeof(double), null, MappingType.Element);
                this.columnLine21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21);
                this.columnLine22 = new DataColumn("Line22", typeof(double), null, MappingType.Element);
                this.columnLine22.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine22);
                this.columnLine23 = new DataColumn("Line23", typeof(double), null, MappingType.Element);
                this.columnLine23.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine23);
                this.columnLine24 = new DataColumn("Line24", typeof(double), null, MappingType.Element);
                this.columnLine24.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine24);
                this.columnLine56 = new DataColumn("Line56", typeof(double), null, MappingType.Element);
                this.columnLine56.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine56);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP1029_BFRow : DataRow
        {
            private TP1029_BFDataTable tableTP1029_BF;

            internal TP1029_BFRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTP1029_BF = ((TP1029_BFDataTable)(this.Table));
            }

            /// <summary>
            /// Each TP1029_BF column has a typed property. Each getter throws InvalidCastException
            /// if the cell holds DBNull.
            /// </summary>
            public double Line20
            {
                get { return ((double)(this[this.tableTP1029_BF.Line20Column])); }
                set { this[this.tableTP1029_BF.Line20Column] = value; }
            }

            public double Line21
            {
                get { return ((double)(this[this.tableTP1029_BF.Line21Column])); }
                set { this[this.tableTP1029_BF.Line21Column] = value; }
            }

            public double Line22
            {
                get { return ((double)(this[this.tableTP1029_BF.Line22Column])); }
                set { this[this.tableTP1029_BF.Line22Column] = value; }
            }

            public double Line23
            {
                get { return ((double)(this[this.tableTP1029_BF.Line23Column])); }
                set { this[this.tableTP1029_BF.Line23Column] = value; }
            }

            public double Line24
            {
                get { return ((double)(this[this.tableTP1029_BF.Line24Column])); }
                set { this[this.tableTP1029_BF.Line24Column] = value; }
            }

            public double Line56
            {
                get { return ((double)(this[this.tableTP1029_BF.Line56Column])); }
                set { this[this.tableTP1029_BF.Line56Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TP_D_Y1DataTable : DataTable, System.Collections.IEnumerable
        {

            /// <summary>
            /// InitClass runs in the constructor, so the YEAR column already exists before any row
            /// is created.
            /// </summary>
            public TP_D_Y1DataTable()
            {
                this.TableName = "TP_D_Y1";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TP_D_Y1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TP_D_Y1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TP_D_Y1Row);
            }

            /// <summary>
            /// This is the table's only column, so its ordinal is 0.
            /// </summary>
            private void InitClass()
            {
                // Unlike the other tables, this column is added by name and no field keeps it, so
                // callers reach it as row["YEAR"]. The default is a boxed int to match
                // typeof(int). A new row holds 0 here, not DBNull.
                base.Columns.Add("YEAR", typeof(int)).DefaultValue = 0;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TP_D_Y1Row : DataRow
        {
            /// <summary>
            /// This row class has no typed property for YEAR, so its value is read through the
            /// indexer by name.
            /// </summary>
            private TP_D_Y1DataTable tableTP_D_Y1;

            internal TP_D_Y1Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTP_D_Y1 = ((TP_D_Y1DataTable)(this.Table));
            }
        }

    }
}
