using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
    public partial class TaxQCDataRep
    {
        private RL1DataTable tableRL1;

        public RL1DataTable RL1
        {
            get { return this.tableRL1; }
        }

        private RL1ODataTable tableRL1O;

        public RL1ODataTable RL1O
        {
            get { return this.tableRL1O; }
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

            public RL1DataTable()
            {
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

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RL1Row this[int index]
            {
                get { return ((RL1Row)(this.Rows[index])); }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public RL1Row NewRL1Row()
            {
                return ((RL1Row)(this.NewRow()));
            }

            protected override DataTable CreateInstance()
            {
                return new RL1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RL1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RL1Row);
            }

            private void InitClass()
            {
                this.columnL211 = new DataColumn("L211", typeof(double), null, MappingType.Element);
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
                this.tableRL1 = ((RL1DataTable)(this.Table));
            }

            public double L211
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.L211Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.L211Column] = value; }
            }

            public double LO10
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO10Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO10Column] = value; }
            }

            public double LO5
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO5Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO5Column] = value; }
            }

            public double LO6
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO6Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO6Column] = value; }
            }

            public double LO7
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO7Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO7Column] = value; }
            }

            public double LO8
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO8Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO8Column] = value; }
            }

            public double LO9
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LO9Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LO9Column] = value; }
            }

            public double LineA
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineAColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineAColumn] = value; }
            }

            public double LineD
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineDColumn] = value; }
            }

            public double LineD1
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineD1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineD1Column] = value; }
            }

            public double LineE
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineEColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineEColumn] = value; }
            }

            public double LineH
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineHColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineHColumn] = value; }
            }

            public double LineJ
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineJColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineJColumn] = value; }
            }

            public double LineK
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineKColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineKColumn] = value; }
            }

            public double LineK1
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineK1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineK1Column] = value; }
            }

            public double LineM
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineMColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineMColumn] = value; }
            }

            public double LineN
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineNColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineNColumn] = value; }
            }

            public double LineO
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineOColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineOColumn] = value; }
            }

            public double LineP
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LinePColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LinePColumn] = value; }
            }

            public double LineR1
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineR1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineR1Column] = value; }
            }

            public double LineR2
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1.LineR2Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1.LineR2Column] = value; }
            }
        }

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

            public RL1ODataTable()
            {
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

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RL1ORow this[int index]
            {
                get { return ((RL1ORow)(this.Rows[index])); }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public RL1ORow NewRL1ORow()
            {
                return ((RL1ORow)(this.NewRow()));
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
            private RL1ODataTable tableRL1O;

            internal RL1ORow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRL1O = ((RL1ODataTable)(this.Table));
            }

            public double LineARQ
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineARQColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineARQColumn] = value; }
            }

            public double LineCA
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineCAColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineCAColumn] = value; }
            }

            public double LineCC
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineCCColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineCCColumn] = value; }
            }

            public double LineCD
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineCDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineCDColumn] = value; }
            }

            public double LineRA
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRAColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRAColumn] = value; }
            }

            public double LineRB
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRBColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRBColumn] = value; }
            }

            public double LineRC
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRCColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRCColumn] = value; }
            }

            public double LineRD
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRDColumn] = value; }
            }

            public double LineRG
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRGColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRGColumn] = value; }
            }

            public double LineRH
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRHColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRHColumn] = value; }
            }

            public double LineRI
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRIColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRIColumn] = value; }
            }

            public double LineRJ
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRJColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRJColumn] = value; }
            }

            public double LineRK
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRKColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRKColumn] = value; }
            }

            public double LineRL
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRLColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRLColumn] = value; }
            }

            public double LineRN
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRNColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRNColumn] = value; }
            }

            public double LineRQ
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRQColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRQColumn] = value; }
            }

            public double LineRS
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRSColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRSColumn] = value; }
            }

            public double LineRS1
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRS1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRS1Column] = value; }
            }

            public double LineRT
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRTColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRTColumn] = value; }
            }

            public double LineRU
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRUColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRUColumn] = value; }
            }

            public double LineRV
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRVColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRVColumn] = value; }
            }

            public double LineRX
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRXColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRXColumn] = value; }
            }

            public double LineRY
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRYColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRYColumn] = value; }
            }

            public double LineRZ
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineRZColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineRZColumn] = value; }
            }

            public double LineSE
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRL1O.LineSEColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("StrongTyping_CannotAccessDBNull", e);
                    }
                }
                set { this[this.tableRL1O.LineSEColumn] = value; }
            }
        }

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

    }
}