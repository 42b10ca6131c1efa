using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    ///The TUB build's tables (engine build PWB.B): the provincial calculators' worksheets (QLB ... PLB,
    ///named by AFB, BFB, FWB and GWB, with the accessors they call: CXB ... ZWB) and the rows their
    ///base MN reads as its members T ... Y (MNTRow ... MNYRow: the build's own names for those types
    ///were not shipped). A table is named as its class (QLB, ..., MNT), except NLB's, which a
    ///calculator writes by name. Columns are named as their accessors; the cells the calculators clear
    ///or add up by a built name are made in InitClass from those same names.
    ///</summary>
    public partial class TaxDataRep
    {
        /// <summary>
        /// One field per table of this build, each a single typed table. The accessors in namespace
        /// A return these fields without copying them, so a caller gets whatever table the field
        /// holds at the moment of the call.
        /// </summary>
        internal QLBDataTable tableQLB;
        internal MLBDataTable tableMLB;
        internal NLBDataTable tableNLB;
        internal RLBDataTable tableRLB;
        internal LLBDataTable tableLLB;
        internal YKBDataTable tableYKB;
        internal KLBDataTable tableKLB;
        internal XKBDataTable tableXKB;
        internal ALBDataTable tableALB;
        internal ZKBDataTable tableZKB;
        internal CLBDataTable tableCLB;
        internal BLBDataTable tableBLB;
        internal MKBDataTable tableMKB;
        internal DLBDataTable tableDLB;
        internal ZWBDataTable tableZWB;
        internal PLBDataTable tablePLB;
        /// <summary>
        /// The MN tables share column names with the worksheet tables but not always their types.
        /// DC is a double in MNT and MNR, a string in MNQ and MLB. HB is a double in MNT but a
        /// string in NLB. A value moved between same-named cells of two tables may need converting.
        /// </summary>
        internal MNTDataTable tableMNT;
        internal MNODataTable tableMNO;
        internal MNLDataTable tableMNL;
        internal MNMDataTable tableMNM;
        internal MNNDataTable tableMNN;
        internal MNPDataTable tableMNP;
        internal MNQDataTable tableMNQ;
        internal MNRDataTable tableMNR;
        internal MNWDataTable tableMNW;
        internal MNYDataTable tableMNY;

        public partial class QLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Ten double columns, C to K and then M, with no L. Each is created with a default of
            /// 0. The fields are filled once in InitClass and never reassigned.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnM;

            /// <summary>
            /// TableName is set before InitClass adds the columns. A DataSet refuses a second table
            /// of the same name, so "QLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public QLBDataTable()
            {
                this.TableName = "QLB";
                this.InitClass();
            }

            /// <summary>
            /// Every column property returns the field InitClass filled. The constructor always
            /// runs InitClass, so none of them is null on a constructed table.
            /// </summary>
            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            /// <summary>
            /// Walks the Rows collection, so a foreach over the table yields QLB rows typed as
            /// object. Reaching C to M needs a cast to QLB.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy create their result through this override, so they give back a
            /// QLBDataTable rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new QLBDataTable();
            }

            /// <summary>
            /// NewRow and loads build their rows here, which is what makes every row of this table
            /// a QLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new QLB(builder);
            }

            /// <summary>
            /// Has to name the same type NewRowFromBuilder returns, since the table uses it when it
            /// builds arrays of its rows.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(QLB);
            }

            /// <summary>
            /// The add order fixes the ordinals: C is 0, K is 8 and M is 9. That is what ItemArray
            /// and index-based access see, so reordering these adds shifts every positional read.
            /// </summary>
            private void InitClass()
            {
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                // With a default of 0, a new row reads 0.0 here before anything is written. That
                // lets the double casts in the row accessors succeed on a fresh row.
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class QLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private QLBDataTable tableQLB;

            /// <summary>
            /// Reached only through QLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for a QLBDataTable.
            /// </summary>
            internal QLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableQLB = ((QLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException if the cell holds DBNull. That only happens
                // once DBNull has been written, because the column default is 0.
                get { return ((double)(this[this.tableQLB.CColumn])); }
                // Writing a cell of a row already in the table turns an Unchanged row into
                // Modified.
                set { this[this.tableQLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableQLB.DColumn])); }
                set { this[this.tableQLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableQLB.EColumn])); }
                set { this[this.tableQLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableQLB.FColumn])); }
                set { this[this.tableQLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableQLB.GColumn])); }
                set { this[this.tableQLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableQLB.HColumn])); }
                set { this[this.tableQLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableQLB.IColumn])); }
                set { this[this.tableQLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableQLB.JColumn])); }
                set { this[this.tableQLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableQLB.KColumn])); }
                set { this[this.tableQLB.KColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableQLB.MColumn])); }
                set { this[this.tableQLB.MColumn] = value; }
            }
        }

        public partial class MLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// 116 named columns. 113 are doubles with a default of 0. DC, FC and OE are strings
            /// with no default. InitClass adds the built cells after all of them.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnS;
            private DataColumn columnT;
            private DataColumn columnU;
            private DataColumn columnV;
            private DataColumn columnW;
            private DataColumn columnX;
            private DataColumn columnY;
            private DataColumn columnZ;
            private DataColumn columnAB;
            private DataColumn columnAC;
            private DataColumn columnAD;
            private DataColumn columnAF;
            private DataColumn columnBB;
            private DataColumn columnBC;
            private DataColumn columnBE;
            private DataColumn columnBF;
            private DataColumn columnCB;
            private DataColumn columnCC;
            private DataColumn columnCD;
            private DataColumn columnCE;
            private DataColumn columnCF;
            private DataColumn columnDB;
            private DataColumn columnDC;
            private DataColumn columnDE;
            private DataColumn columnDF;
            private DataColumn columnEC;
            private DataColumn columnED;
            private DataColumn columnEE;
            private DataColumn columnEF;
            private DataColumn columnFC;
            private DataColumn columnFD;
            private DataColumn columnFF;
            private DataColumn columnGC;
            private DataColumn columnGD;
            private DataColumn columnGE;
            private DataColumn columnGF;
            private DataColumn columnHC;
            private DataColumn columnHD;
            private DataColumn columnHE;
            private DataColumn columnHF;
            private DataColumn columnIC;
            private DataColumn columnID;
            private DataColumn columnIE;
            private DataColumn columnIF;
            private DataColumn columnJC;
            private DataColumn columnJD;
            private DataColumn columnJF;
            private DataColumn columnKC;
            private DataColumn columnKE;
            private DataColumn columnKF;
            private DataColumn columnLC;
            private DataColumn columnLD;
            private DataColumn columnLE;
            private DataColumn columnLF;
            private DataColumn columnMC;
            private DataColumn columnME;
            private DataColumn columnMF;
            private DataColumn columnNC;
            private DataColumn columnND;
            private DataColumn columnNE;
            private DataColumn columnOE;
            private DataColumn columnOF;
            private DataColumn columnPC;
            private DataColumn columnPD;
            private DataColumn columnPE;
            private DataColumn columnPF;
            private DataColumn columnQD;
            private DataColumn columnQE;
            private DataColumn columnQF;
            private DataColumn columnRC;
            private DataColumn columnRD;
            private DataColumn columnRE;
            private DataColumn columnRF;
            private DataColumn columnSB;
            private DataColumn columnSC;
            private DataColumn columnSE;
            private DataColumn columnSF;
            private DataColumn columnTB;
            private DataColumn columnTC;
            private DataColumn columnTD;
            private DataColumn columnTF;
            private DataColumn columnUB;
            private DataColumn columnUE;
            private DataColumn columnUF;
            private DataColumn columnVB;
            private DataColumn columnVC;
            private DataColumn columnVD;
            private DataColumn columnVF;
            private DataColumn columnWB;
            private DataColumn columnWC;
            private DataColumn columnWD;
            private DataColumn columnWE;
            private DataColumn columnXC;
            private DataColumn columnXD;
            private DataColumn columnXE;
            private DataColumn columnXF;
            private DataColumn columnYB;
            private DataColumn columnYC;
            private DataColumn columnYD;
            private DataColumn columnYE;
            private DataColumn columnZB;
            private DataColumn columnZC;
            private DataColumn columnZD;

            /// <summary>
            /// The constructor always runs InitClass, so the built cells exist on every
            /// MLBDataTable as soon as it is made.
            /// </summary>
            public MLBDataTable()
            {
                // "MLB" has to stay unique in any DataSet this table joins.
                this.TableName = "MLB";
                this.InitClass();
            }

            /// <summary>
            /// Only the named columns have properties. The cells Cell adds are reached by name
            /// through Columns or the row indexer.
            /// </summary>
            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            public DataColumn UColumn
            {
                get { return this.columnU; }
            }

            public DataColumn VColumn
            {
                get { return this.columnV; }
            }

            public DataColumn WColumn
            {
                get { return this.columnW; }
            }

            public DataColumn XColumn
            {
                get { return this.columnX; }
            }

            public DataColumn YColumn
            {
                get { return this.columnY; }
            }

            public DataColumn ZColumn
            {
                get { return this.columnZ; }
            }

            public DataColumn ABColumn
            {
                get { return this.columnAB; }
            }

            public DataColumn ACColumn
            {
                get { return this.columnAC; }
            }

            public DataColumn ADColumn
            {
                get { return this.columnAD; }
            }

            public DataColumn AFColumn
            {
                get { return this.columnAF; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            public DataColumn BCColumn
            {
                get { return this.columnBC; }
            }

            public DataColumn BEColumn
            {
                get { return this.columnBE; }
            }

            public DataColumn BFColumn
            {
                get { return this.columnBF; }
            }

            public DataColumn CBColumn
            {
                get { return this.columnCB; }
            }

            public DataColumn CCColumn
            {
                get { return this.columnCC; }
            }

            public DataColumn CDColumn
            {
                get { return this.columnCD; }
            }

            public DataColumn CEColumn
            {
                get { return this.columnCE; }
            }

            public DataColumn CFColumn
            {
                get { return this.columnCF; }
            }

            public DataColumn DBColumn
            {
                get { return this.columnDB; }
            }

            public DataColumn DCColumn
            {
                get { return this.columnDC; }
            }

            public DataColumn DEColumn
            {
                get { return this.columnDE; }
            }

            public DataColumn DFColumn
            {
                get { return this.columnDF; }
            }

            public DataColumn ECColumn
            {
                get { return this.columnEC; }
            }

            public DataColumn EDColumn
            {
                get { return this.columnED; }
            }

            public DataColumn EEColumn
            {
                get { return this.columnEE; }
            }

            public DataColumn EFColumn
            {
                get { return this.columnEF; }
            }

            public DataColumn FCColumn
            {
                get { return this.columnFC; }
            }

            public DataColumn FDColumn
            {
                get { return this.columnFD; }
            }

            public DataColumn FFColumn
            {
                get { return this.columnFF; }
            }

            public DataColumn GCColumn
            {
                get { return this.columnGC; }
            }

            public DataColumn GDColumn
            {
                get { return this.columnGD; }
            }

            public DataColumn GEColumn
            {
                get { return this.columnGE; }
            }

            public DataColumn GFColumn
            {
                get { return this.columnGF; }
            }

            public DataColumn HCColumn
            {
                get { return this.columnHC; }
            }

            public DataColumn HDColumn
            {
                get { return this.columnHD; }
            }

            public DataColumn HEColumn
            {
                get { return this.columnHE; }
            }

            public DataColumn HFColumn
            {
                get { return this.columnHF; }
            }

            public DataColumn ICColumn
            {
                get { return this.columnIC; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn IEColumn
            {
                get { return this.columnIE; }
            }

            public DataColumn IFColumn
            {
                get { return this.columnIF; }
            }

            public DataColumn JCColumn
            {
                get { return this.columnJC; }
            }

            public DataColumn JDColumn
            {
                get { return this.columnJD; }
            }

            public DataColumn JFColumn
            {
                get { return this.columnJF; }
            }

            public DataColumn KCColumn
            {
                get { return this.columnKC; }
            }

            public DataColumn KEColumn
            {
                get { return this.columnKE; }
            }

            public DataColumn KFColumn
            {
                get { return this.columnKF; }
            }

            public DataColumn LCColumn
            {
                get { return this.columnLC; }
            }

            public DataColumn LDColumn
            {
                get { return this.columnLD; }
            }

            public DataColumn LEColumn
            {
                get { return this.columnLE; }
            }

            public DataColumn LFColumn
            {
                get { return this.columnLF; }
            }

            public DataColumn MCColumn
            {
                get { return this.columnMC; }
            }

            public DataColumn MEColumn
            {
                get { return this.columnME; }
            }

            public DataColumn MFColumn
            {
                get { return this.columnMF; }
            }

            public DataColumn NCColumn
            {
                get { return this.columnNC; }
            }

            public DataColumn NDColumn
            {
                get { return this.columnND; }
            }

            public DataColumn NEColumn
            {
                get { return this.columnNE; }
            }

            public DataColumn OEColumn
            {
                get { return this.columnOE; }
            }

            public DataColumn OFColumn
            {
                get { return this.columnOF; }
            }

            public DataColumn PCColumn
            {
                get { return this.columnPC; }
            }

            public DataColumn PDColumn
            {
                get { return this.columnPD; }
            }

            public DataColumn PEColumn
            {
                get { return this.columnPE; }
            }

            public DataColumn PFColumn
            {
                get { return this.columnPF; }
            }

            public DataColumn QDColumn
            {
                get { return this.columnQD; }
            }

            public DataColumn QEColumn
            {
                get { return this.columnQE; }
            }

            public DataColumn QFColumn
            {
                get { return this.columnQF; }
            }

            public DataColumn RCColumn
            {
                get { return this.columnRC; }
            }

            public DataColumn RDColumn
            {
                get { return this.columnRD; }
            }

            public DataColumn REColumn
            {
                get { return this.columnRE; }
            }

            public DataColumn RFColumn
            {
                get { return this.columnRF; }
            }

            public DataColumn SBColumn
            {
                get { return this.columnSB; }
            }

            public DataColumn SCColumn
            {
                get { return this.columnSC; }
            }

            public DataColumn SEColumn
            {
                get { return this.columnSE; }
            }

            public DataColumn SFColumn
            {
                get { return this.columnSF; }
            }

            public DataColumn TBColumn
            {
                get { return this.columnTB; }
            }

            public DataColumn TCColumn
            {
                get { return this.columnTC; }
            }

            public DataColumn TDColumn
            {
                get { return this.columnTD; }
            }

            public DataColumn TFColumn
            {
                get { return this.columnTF; }
            }

            public DataColumn UBColumn
            {
                get { return this.columnUB; }
            }

            public DataColumn UEColumn
            {
                get { return this.columnUE; }
            }

            public DataColumn UFColumn
            {
                get { return this.columnUF; }
            }

            public DataColumn VBColumn
            {
                get { return this.columnVB; }
            }

            public DataColumn VCColumn
            {
                get { return this.columnVC; }
            }

            public DataColumn VDColumn
            {
                get { return this.columnVD; }
            }

            public DataColumn VFColumn
            {
                get { return this.columnVF; }
            }

            public DataColumn WBColumn
            {
                get { return this.columnWB; }
            }

            public DataColumn WCColumn
            {
                get { return this.columnWC; }
            }

            public DataColumn WDColumn
            {
                get { return this.columnWD; }
            }

            public DataColumn WEColumn
            {
                get { return this.columnWE; }
            }

            public DataColumn XCColumn
            {
                get { return this.columnXC; }
            }

            public DataColumn XDColumn
            {
                get { return this.columnXD; }
            }

            public DataColumn XEColumn
            {
                get { return this.columnXE; }
            }

            public DataColumn XFColumn
            {
                get { return this.columnXF; }
            }

            public DataColumn YBColumn
            {
                get { return this.columnYB; }
            }

            public DataColumn YCColumn
            {
                get { return this.columnYC; }
            }

            public DataColumn YDColumn
            {
                get { return this.columnYD; }
            }

            public DataColumn YEColumn
            {
                get { return this.columnYE; }
            }

            public DataColumn ZBColumn
            {
                get { return this.columnZB; }
            }

            public DataColumn ZCColumn
            {
                get { return this.columnZC; }
            }

            public DataColumn ZDColumn
            {
                get { return this.columnZD; }
            }

            /// <summary>
            /// Yields MLB rows typed as object; cast them to reach the named properties.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MLBDataTable, not a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MLB);
            }

            /// <summary>
            /// Named columns first, then the built cells. Everything Cell adds comes after ZD in
            /// ordinal order.
            /// </summary>
            private void InitClass()
            {
                // Ordinals follow add order: C is 0, ZD is 115, and the first built cell is 116.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
                this.columnU = new DataColumn("U", typeof(double), null, MappingType.Element);
                this.columnU.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnU);
                this.columnV = new DataColumn("V", typeof(double), null, MappingType.Element);
                this.columnV.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnV);
                this.columnW = new DataColumn("W", typeof(double), null, MappingType.Element);
                this.columnW.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnW);
                this.columnX = new DataColumn("X", typeof(double), null, MappingType.Element);
                this.columnX.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnX);
                this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
                this.columnY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnY);
                this.columnZ = new DataColumn("Z", typeof(double), null, MappingType.Element);
                this.columnZ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZ);
                this.columnAB = new DataColumn("AB", typeof(double), null, MappingType.Element);
                this.columnAB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAB);
                this.columnAC = new DataColumn("AC", typeof(double), null, MappingType.Element);
                this.columnAC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC);
                this.columnAD = new DataColumn("AD", typeof(double), null, MappingType.Element);
                this.columnAD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAD);
                this.columnAF = new DataColumn("AF", typeof(double), null, MappingType.Element);
                this.columnAF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAF);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
                this.columnBC = new DataColumn("BC", typeof(double), null, MappingType.Element);
                this.columnBC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBC);
                this.columnBE = new DataColumn("BE", typeof(double), null, MappingType.Element);
                this.columnBE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBE);
                this.columnBF = new DataColumn("BF", typeof(double), null, MappingType.Element);
                this.columnBF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBF);
                this.columnCB = new DataColumn("CB", typeof(double), null, MappingType.Element);
                this.columnCB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCB);
                this.columnCC = new DataColumn("CC", typeof(double), null, MappingType.Element);
                this.columnCC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCC);
                this.columnCD = new DataColumn("CD", typeof(double), null, MappingType.Element);
                this.columnCD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCD);
                this.columnCE = new DataColumn("CE", typeof(double), null, MappingType.Element);
                this.columnCE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCE);
                this.columnCF = new DataColumn("CF", typeof(double), null, MappingType.Element);
                this.columnCF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCF);
                this.columnDB = new DataColumn("DB", typeof(double), null, MappingType.Element);
                this.columnDB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDB);
                // DC is a string with no default, so a new row holds DBNull here. The DC getter
                // turns that into an empty string.
                this.columnDC = new DataColumn("DC", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDC);
                this.columnDE = new DataColumn("DE", typeof(double), null, MappingType.Element);
                this.columnDE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDE);
                this.columnDF = new DataColumn("DF", typeof(double), null, MappingType.Element);
                this.columnDF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDF);
                this.columnEC = new DataColumn("EC", typeof(double), null, MappingType.Element);
                this.columnEC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEC);
                this.columnED = new DataColumn("ED", typeof(double), null, MappingType.Element);
                this.columnED.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnED);
                this.columnEE = new DataColumn("EE", typeof(double), null, MappingType.Element);
                this.columnEE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEE);
                this.columnEF = new DataColumn("EF", typeof(double), null, MappingType.Element);
                this.columnEF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEF);
                // FC, like DC, is a string with no default and reads as an empty string until
                // written.
                this.columnFC = new DataColumn("FC", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnFC);
                this.columnFD = new DataColumn("FD", typeof(double), null, MappingType.Element);
                this.columnFD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFD);
                this.columnFF = new DataColumn("FF", typeof(double), null, MappingType.Element);
                this.columnFF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFF);
                this.columnGC = new DataColumn("GC", typeof(double), null, MappingType.Element);
                this.columnGC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGC);
                this.columnGD = new DataColumn("GD", typeof(double), null, MappingType.Element);
                this.columnGD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGD);
                this.columnGE = new DataColumn("GE", typeof(double), null, MappingType.Element);
                this.columnGE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGE);
                this.columnGF = new DataColumn("GF", typeof(double), null, MappingType.Element);
                this.columnGF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGF);
                this.columnHC = new DataColumn("HC", typeof(double), null, MappingType.Element);
                this.columnHC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHC);
                this.columnHD = new DataColumn("HD", typeof(double), null, MappingType.Element);
                this.columnHD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHD);
                this.columnHE = new DataColumn("HE", typeof(double), null, MappingType.Element);
                this.columnHE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHE);
                this.columnHF = new DataColumn("HF", typeof(double), null, MappingType.Element);
                this.columnHF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHF);
                this.columnIC = new DataColumn("IC", typeof(double), null, MappingType.Element);
                this.columnIC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIC);
                this.columnID = new DataColumn("ID", typeof(double), null, MappingType.Element);
                this.columnID.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnID);
                this.columnIE = new DataColumn("IE", typeof(double), null, MappingType.Element);
                this.columnIE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIE);
                this.columnIF = new DataColumn("IF", typeof(double), null, MappingType.Element);
                this.columnIF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIF);
                this.columnJC = new DataColumn("JC", typeof(double), null, MappingType.Element);
                this.columnJC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJC);
                this.columnJD = new DataColumn("JD", typeof(double), null, MappingType.Element);
                this.columnJD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJD);
                this.columnJF = new DataColumn("JF", typeof(double), null, MappingType.Element);
                this.columnJF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJF);
                this.columnKC = new DataColumn("KC", typeof(double), null, MappingType.Element);
                this.columnKC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKC);
                this.columnKE = new DataColumn("KE", typeof(double), null, MappingType.Element);
                this.columnKE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKE);
                this.columnKF = new DataColumn("KF", typeof(double), null, MappingType.Element);
                this.columnKF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKF);
                this.columnLC = new DataColumn("LC", typeof(double), null, MappingType.Element);
                this.columnLC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLC);
                this.columnLD = new DataColumn("LD", typeof(double), null, MappingType.Element);
                this.columnLD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLD);
                this.columnLE = new DataColumn("LE", typeof(double), null, MappingType.Element);
                this.columnLE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLE);
                this.columnLF = new DataColumn("LF", typeof(double), null, MappingType.Element);
                this.columnLF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLF);
                this.columnMC = new DataColumn("MC", typeof(double), null, MappingType.Element);
                this.columnMC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMC);
                this.columnME = new DataColumn("ME", typeof(double), null, MappingType.Element);
                this.columnME.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnME);
                this.columnMF = new DataColumn("MF", typeof(double), null, MappingType.Element);
                this.columnMF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMF);
                this.columnNC = new DataColumn("NC", typeof(double), null, MappingType.Element);
                this.columnNC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNC);
                this.columnND = new DataColumn("ND", typeof(double), null, MappingType.Element);
                this.columnND.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnND);
                this.columnNE = new DataColumn("NE", typeof(double), null, MappingType.Element);
                this.columnNE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNE);
                // OE is the third and last string column of this table. It reads as an empty
                // string until written.
                this.columnOE = new DataColumn("OE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnOE);
                this.columnOF = new DataColumn("OF", typeof(double), null, MappingType.Element);
                this.columnOF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOF);
                this.columnPC = new DataColumn("PC", typeof(double), null, MappingType.Element);
                this.columnPC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPC);
                this.columnPD = new DataColumn("PD", typeof(double), null, MappingType.Element);
                this.columnPD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPD);
                this.columnPE = new DataColumn("PE", typeof(double), null, MappingType.Element);
                this.columnPE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPE);
                this.columnPF = new DataColumn("PF", typeof(double), null, MappingType.Element);
                this.columnPF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPF);
                this.columnQD = new DataColumn("QD", typeof(double), null, MappingType.Element);
                this.columnQD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQD);
                this.columnQE = new DataColumn("QE", typeof(double), null, MappingType.Element);
                this.columnQE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQE);
                this.columnQF = new DataColumn("QF", typeof(double), null, MappingType.Element);
                this.columnQF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQF);
                this.columnRC = new DataColumn("RC", typeof(double), null, MappingType.Element);
                this.columnRC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRC);
                this.columnRD = new DataColumn("RD", typeof(double), null, MappingType.Element);
                this.columnRD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRD);
                this.columnRE = new DataColumn("RE", typeof(double), null, MappingType.Element);
                this.columnRE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRE);
                this.columnRF = new DataColumn("RF", typeof(double), null, MappingType.Element);
                this.columnRF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRF);
                this.columnSB = new DataColumn("SB", typeof(double), null, MappingType.Element);
                this.columnSB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSB);
                this.columnSC = new DataColumn("SC", typeof(double), null, MappingType.Element);
                this.columnSC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSC);
                this.columnSE = new DataColumn("SE", typeof(double), null, MappingType.Element);
                this.columnSE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSE);
                this.columnSF = new DataColumn("SF", typeof(double), null, MappingType.Element);
                this.columnSF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSF);
                this.columnTB = new DataColumn("TB", typeof(double), null, MappingType.Element);
                this.columnTB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTB);
                this.columnTC = new DataColumn("TC", typeof(double), null, MappingType.Element);
                this.columnTC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTC);
                this.columnTD = new DataColumn("TD", typeof(double), null, MappingType.Element);
                this.columnTD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTD);
                this.columnTF = new DataColumn("TF", typeof(double), null, MappingType.Element);
                this.columnTF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTF);
                this.columnUB = new DataColumn("UB", typeof(double), null, MappingType.Element);
                this.columnUB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUB);
                this.columnUE = new DataColumn("UE", typeof(double), null, MappingType.Element);
                this.columnUE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUE);
                this.columnUF = new DataColumn("UF", typeof(double), null, MappingType.Element);
                this.columnUF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUF);
                this.columnVB = new DataColumn("VB", typeof(double), null, MappingType.Element);
                this.columnVB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVB);
                this.columnVC = new DataColumn("VC", typeof(double), null, MappingType.Element);
                this.columnVC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVC);
                this.columnVD = new DataColumn("VD", typeof(double), null, MappingType.Element);
                this.columnVD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVD);
                this.columnVF = new DataColumn("VF", typeof(double), null, MappingType.Element);
                this.columnVF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVF);
                this.columnWB = new DataColumn("WB", typeof(double), null, MappingType.Element);
                this.columnWB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWB);
                this.columnWC = new DataColumn("WC", typeof(double), null, MappingType.Element);
                this.columnWC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWC);
                this.columnWD = new DataColumn("WD", typeof(double), null, MappingType.Element);
                this.columnWD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWD);
                this.columnWE = new DataColumn("WE", typeof(double), null, MappingType.Element);
                this.columnWE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWE);
                this.columnXC = new DataColumn("XC", typeof(double), null, MappingType.Element);
                this.columnXC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXC);
                this.columnXD = new DataColumn("XD", typeof(double), null, MappingType.Element);
                this.columnXD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXD);
                this.columnXE = new DataColumn("XE", typeof(double), null, MappingType.Element);
                this.columnXE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXE);
                this.columnXF = new DataColumn("XF", typeof(double), null, MappingType.Element);
                this.columnXF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXF);
                this.columnYB = new DataColumn("YB", typeof(double), null, MappingType.Element);
                this.columnYB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYB);
                this.columnYC = new DataColumn("YC", typeof(double), null, MappingType.Element);
                this.columnYC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYC);
                this.columnYD = new DataColumn("YD", typeof(double), null, MappingType.Element);
                this.columnYD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYD);
                this.columnYE = new DataColumn("YE", typeof(double), null, MappingType.Element);
                this.columnYE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYE);
                this.columnZB = new DataColumn("ZB", typeof(double), null, MappingType.Element);
                this.columnZB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZB);
                this.columnZC = new DataColumn("ZC", typeof(double), null, MappingType.Element);
                this.columnZC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZC);
                // ZD is the last named column. Index-based reads of ordinals 0 to 115 are
                // unaffected by the built cells that follow.
                this.columnZD = new DataColumn("ZD", typeof(double), null, MappingType.Element);
                this.columnZD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZD);
                // The cells MH clears and adds up by their built names: line-column cells (hidden names: AFB,
                // FWB, GWB; plain: BFB) and the numbered lines FWB adds up.
                for (int line = 2; line <= 5; line++)
                    for (int column = 2; column <= 8; column++)
                    {
                        this.Cell(global::A.PWB.B(105538) + line + global::A.PWB.B(113599) + column);
                        // Names such as "SA3-5". The hyphen keeps them apart from every two-letter
                        // named column, so all 28 of them are always added.
                        this.Cell("SA" + line + "-" + column);
                    }
                for (int line = 9; line <= 27; line++)
                    this.Cell(global::A.PWB.B(105538) + line);
            }
            
            /// <summary>
            /// Adds a double column with a default of 0 under the given name, unless a column of
            /// that name already exists. A built name that repeats an earlier one is passed over
            /// instead of throwing DuplicateNameException. At most 75 columns come from here, so
            /// the table ends with at most 191.
            /// </summary>
            private void Cell(string name)
            {
                // When a name repeats, the column added first keeps its place and ordinal; the
                // repeat adds nothing.
                if (!this.Columns.Contains(name))
                    this.Columns.Add(name, typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MLBDataTable tableMLB;

            /// <summary>
            /// Reached only through MLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for an MLBDataTable.
            /// </summary>
            internal MLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMLB = ((MLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here, since
                // the column default is 0.
                get { return ((double)(this[this.tableMLB.CColumn])); }
                // Writing a cell of a row already in the table turns an Unchanged row into
                // Modified.
                set { this[this.tableMLB.CColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableMLB.EColumn])); }
                set { this[this.tableMLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableMLB.FColumn])); }
                set { this[this.tableMLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableMLB.GColumn])); }
                set { this[this.tableMLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableMLB.HColumn])); }
                set { this[this.tableMLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableMLB.IColumn])); }
                set { this[this.tableMLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableMLB.JColumn])); }
                set { this[this.tableMLB.JColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableMLB.LColumn])); }
                set { this[this.tableMLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableMLB.MColumn])); }
                set { this[this.tableMLB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableMLB.NColumn])); }
                set { this[this.tableMLB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableMLB.OColumn])); }
                set { this[this.tableMLB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableMLB.PColumn])); }
                set { this[this.tableMLB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableMLB.QColumn])); }
                set { this[this.tableMLB.QColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableMLB.SColumn])); }
                set { this[this.tableMLB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableMLB.TColumn])); }
                set { this[this.tableMLB.TColumn] = value; }
            }

            public double U
            {
                get { return ((double)(this[this.tableMLB.UColumn])); }
                set { this[this.tableMLB.UColumn] = value; }
            }

            public double V
            {
                get { return ((double)(this[this.tableMLB.VColumn])); }
                set { this[this.tableMLB.VColumn] = value; }
            }

            public double W
            {
                get { return ((double)(this[this.tableMLB.WColumn])); }
                set { this[this.tableMLB.WColumn] = value; }
            }

            public double X
            {
                get { return ((double)(this[this.tableMLB.XColumn])); }
                set { this[this.tableMLB.XColumn] = value; }
            }

            public double Y
            {
                get { return ((double)(this[this.tableMLB.YColumn])); }
                set { this[this.tableMLB.YColumn] = value; }
            }

            public double Z
            {
                get { return ((double)(this[this.tableMLB.ZColumn])); }
                set { this[this.tableMLB.ZColumn] = value; }
            }

            public double AB
            {
                get { return ((double)(this[this.tableMLB.ABColumn])); }
                set { this[this.tableMLB.ABColumn] = value; }
            }

            public double AC
            {
                get { return ((double)(this[this.tableMLB.ACColumn])); }
                set { this[this.tableMLB.ACColumn] = value; }
            }

            public double AD
            {
                get { return ((double)(this[this.tableMLB.ADColumn])); }
                set { this[this.tableMLB.ADColumn] = value; }
            }

            public double AF
            {
                get { return ((double)(this[this.tableMLB.AFColumn])); }
                set { this[this.tableMLB.AFColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableMLB.BBColumn])); }
                set { this[this.tableMLB.BBColumn] = value; }
            }

            public double BC
            {
                get { return ((double)(this[this.tableMLB.BCColumn])); }
                set { this[this.tableMLB.BCColumn] = value; }
            }

            public double BE
            {
                get { return ((double)(this[this.tableMLB.BEColumn])); }
                set { this[this.tableMLB.BEColumn] = value; }
            }

            public double BF
            {
                get { return ((double)(this[this.tableMLB.BFColumn])); }
                set { this[this.tableMLB.BFColumn] = value; }
            }

            public double CB
            {
                get { return ((double)(this[this.tableMLB.CBColumn])); }
                set { this[this.tableMLB.CBColumn] = value; }
            }

            public double CC
            {
                get { return ((double)(this[this.tableMLB.CCColumn])); }
                set { this[this.tableMLB.CCColumn] = value; }
            }

            public double CD
            {
                get { return ((double)(this[this.tableMLB.CDColumn])); }
                set { this[this.tableMLB.CDColumn] = value; }
            }

            public double CE
            {
                get { return ((double)(this[this.tableMLB.CEColumn])); }
                set { this[this.tableMLB.CEColumn] = value; }
            }

            public double CF
            {
                get { return ((double)(this[this.tableMLB.CFColumn])); }
                set { this[this.tableMLB.CFColumn] = value; }
            }

            public double DB
            {
                get { return ((double)(this[this.tableMLB.DBColumn])); }
                set { this[this.tableMLB.DBColumn] = value; }
            }

            public string DC
            {
                get
                {
                    // An unset DC and an empty DC read the same here. IsNull on DCColumn is the
                    // way to tell them apart.
                    if (this.IsNull(this.tableMLB.DCColumn)) return string.Empty;
                    return ((string)(this[this.tableMLB.DCColumn]));
                }
                set { this[this.tableMLB.DCColumn] = value; }
            }

            public double DE
            {
                get { return ((double)(this[this.tableMLB.DEColumn])); }
                set { this[this.tableMLB.DEColumn] = value; }
            }

            public double DF
            {
                get { return ((double)(this[this.tableMLB.DFColumn])); }
                set { this[this.tableMLB.DFColumn] = value; }
            }

            public double EC
            {
                get { return ((double)(this[this.tableMLB.ECColumn])); }
                set { this[this.tableMLB.ECColumn] = value; }
            }

            public double ED
            {
                get { return ((double)(this[this.tableMLB.EDColumn])); }
                set { this[this.tableMLB.EDColumn] = value; }
            }

            public double EE
            {
                get { return ((double)(this[this.tableMLB.EEColumn])); }
                set { this[this.tableMLB.EEColumn] = value; }
            }

            public double EF
            {
                get { return ((double)(this[this.tableMLB.EFColumn])); }
                set { this[this.tableMLB.EFColumn] = value; }
            }

            public string FC
            {
                get
                {
                    // FC maps DBNull to an empty string, as DC does.
                    if (this.IsNull(this.tableMLB.FCColumn)) return string.Empty;
                    return ((string)(this[this.tableMLB.FCColumn]));
                }
                set { this[this.tableMLB.FCColumn] = value; }
            }

            public double FD
            {
                get { return ((double)(this[this.tableMLB.FDColumn])); }
                set { this[this.tableMLB.FDColumn] = value; }
            }

            public double FF
            {
                get { return ((double)(this[this.tableMLB.FFColumn])); }
                set { this[this.tableMLB.FFColumn] = value; }
            }

            public double GC
            {
                get { return ((double)(this[this.tableMLB.GCColumn])); }
                set { this[this.tableMLB.GCColumn] = value; }
            }

            public double GD
            {
                get { return ((double)(this[this.tableMLB.GDColumn])); }
                set { this[this.tableMLB.GDColumn] = value; }
            }

            public double GE
            {
                get { return ((double)(this[this.tableMLB.GEColumn])); }
                set { this[this.tableMLB.GEColumn] = value; }
            }

            public double GF
            {
                get { return ((double)(this[this.tableMLB.GFColumn])); }
                set { this[this.tableMLB.GFColumn] = value; }
            }

            public double HC
            {
                get { return ((double)(this[this.tableMLB.HCColumn])); }
                set { this[this.tableMLB.HCColumn] = value; }
            }

            public double HD
            {
                get { return ((double)(this[this.tableMLB.HDColumn])); }
                set { this[this.tableMLB.HDColumn] = value; }
            }

            public double HE
            {
                get { return ((double)(this[this.tableMLB.HEColumn])); }
                set { this[this.tableMLB.HEColumn] = value; }
            }

            public double HF
            {
                get { return ((double)(this[this.tableMLB.HFColumn])); }
                set { this[this.tableMLB.HFColumn] = value; }
            }

            public double IC
            {
                get { return ((double)(this[this.tableMLB.ICColumn])); }
                set { this[this.tableMLB.ICColumn] = value; }
            }

            public double ID
            {
                get { return ((double)(this[this.tableMLB.IDColumn])); }
                set { this[this.tableMLB.IDColumn] = value; }
            }

            public double IE
            {
                get { return ((double)(this[this.tableMLB.IEColumn])); }
                set { this[this.tableMLB.IEColumn] = value; }
            }

            public double IF
            {
                get { return ((double)(this[this.tableMLB.IFColumn])); }
                set { this[this.tableMLB.IFColumn] = value; }
            }

            public double JC
            {
                get { return ((double)(this[this.tableMLB.JCColumn])); }
                set { this[this.tableMLB.JCColumn] = value; }
            }

            public double JD
            {
                get { return ((double)(this[this.tableMLB.JDColumn])); }
                set { this[this.tableMLB.JDColumn] = value; }
            }

            public double JF
            {
                get { return ((double)(this[this.tableMLB.JFColumn])); }
                set { this[this.tableMLB.JFColumn] = value; }
            }

            public double KC
            {
                get { return ((double)(this[this.tableMLB.KCColumn])); }
                set { this[this.tableMLB.KCColumn] = value; }
            }

            public double KE
            {
                get { return ((double)(this[this.tableMLB.KEColumn])); }
                set { this[this.tableMLB.KEColumn] = value; }
            }

            public double KF
            {
                get { return ((double)(this[this.tableMLB.KFColumn])); }
                set { this[this.tableMLB.KFColumn] = value; }
            }

            public double LC
            {
                get { return ((double)(this[this.tableMLB.LCColumn])); }
                set { this[this.tableMLB.LCColumn] = value; }
            }

            public double LD
            {
                get { return ((double)(this[this.tableMLB.LDColumn])); }
                set { this[this.tableMLB.LDColumn] = value; }
            }

            public double LE
            {
                get { return ((double)(this[this.tableMLB.LEColumn])); }
                set { this[this.tableMLB.LEColumn] = value; }
            }

            public double LF
            {
                get { return ((double)(this[this.tableMLB.LFColumn])); }
                set { this[this.tableMLB.LFColumn] = value; }
            }

            public double MC
            {
                get { return ((double)(this[this.tableMLB.MCColumn])); }
                set { this[this.tableMLB.MCColumn] = value; }
            }

            public double ME
            {
                get { return ((double)(this[this.tableMLB.MEColumn])); }
                set { this[this.tableMLB.MEColumn] = value; }
            }

            public double MF
            {
                get { return ((double)(this[this.tableMLB.MFColumn])); }
                set { this[this.tableMLB.MFColumn] = value; }
            }

            public double NC
            {
                get { return ((double)(this[this.tableMLB.NCColumn])); }
                set { this[this.tableMLB.NCColumn] = value; }
            }

            public double ND
            {
                get { return ((double)(this[this.tableMLB.NDColumn])); }
                set { this[this.tableMLB.NDColumn] = value; }
            }

            public double NE
            {
                get { return ((double)(this[this.tableMLB.NEColumn])); }
                set { this[this.tableMLB.NEColumn] = value; }
            }

            public string OE
            {
                get
                {
                    // OE maps DBNull to an empty string, as DC does.
                    if (this.IsNull(this.tableMLB.OEColumn)) return string.Empty;
                    return ((string)(this[this.tableMLB.OEColumn]));
                }
                set { this[this.tableMLB.OEColumn] = value; }
            }

            public double OF
            {
                get { return ((double)(this[this.tableMLB.OFColumn])); }
                set { this[this.tableMLB.OFColumn] = value; }
            }

            public double PC
            {
                get { return ((double)(this[this.tableMLB.PCColumn])); }
                set { this[this.tableMLB.PCColumn] = value; }
            }

            public double PD
            {
                get { return ((double)(this[this.tableMLB.PDColumn])); }
                set { this[this.tableMLB.PDColumn] = value; }
            }

            public double PE
            {
                get { return ((double)(this[this.tableMLB.PEColumn])); }
                set { this[this.tableMLB.PEColumn] = value; }
            }

            public double PF
            {
                get { return ((double)(this[this.tableMLB.PFColumn])); }
                set { this[this.tableMLB.PFColumn] = value; }
            }

            public double QD
            {
                get { return ((double)(this[this.tableMLB.QDColumn])); }
                set { this[this.tableMLB.QDColumn] = value; }
            }

            public double QE
            {
                get { return ((double)(this[this.tableMLB.QEColumn])); }
                set { this[this.tableMLB.QEColumn] = value; }
            }

            public double QF
            {
                get { return ((double)(this[this.tableMLB.QFColumn])); }
                set { this[this.tableMLB.QFColumn] = value; }
            }

            public double RC
            {
                get { return ((double)(this[this.tableMLB.RCColumn])); }
                set { this[this.tableMLB.RCColumn] = value; }
            }

            public double RD
            {
                get { return ((double)(this[this.tableMLB.RDColumn])); }
                set { this[this.tableMLB.RDColumn] = value; }
            }

            public double RE
            {
                get { return ((double)(this[this.tableMLB.REColumn])); }
                set { this[this.tableMLB.REColumn] = value; }
            }

            public double RF
            {
                get { return ((double)(this[this.tableMLB.RFColumn])); }
                set { this[this.tableMLB.RFColumn] = value; }
            }

            public double SB
            {
                get { return ((double)(this[this.tableMLB.SBColumn])); }
                set { this[this.tableMLB.SBColumn] = value; }
            }

            public double SC
            {
                get { return ((double)(this[this.tableMLB.SCColumn])); }
                set { this[this.tableMLB.SCColumn] = value; }
            }

            public double SE
            {
                get { return ((double)(this[this.tableMLB.SEColumn])); }
                set { this[this.tableMLB.SEColumn] = value; }
            }

            public double SF
            {
                get { return ((double)(this[this.tableMLB.SFColumn])); }
                set { this[this.tableMLB.SFColumn] = value; }
            }

            public double TB
            {
                get { return ((double)(this[this.tableMLB.TBColumn])); }
                set { this[this.tableMLB.TBColumn] = value; }
            }

            public double TC
            {
                get { return ((double)(this[this.tableMLB.TCColumn])); }
                set { this[this.tableMLB.TCColumn] = value; }
            }

            public double TD
            {
                get { return ((double)(this[this.tableMLB.TDColumn])); }
                set { this[this.tableMLB.TDColumn] = value; }
            }

            public double TF
            {
                get { return ((double)(this[this.tableMLB.TFColumn])); }
                set { this[this.tableMLB.TFColumn] = value; }
            }

            public double UB
            {
                get { return ((double)(this[this.tableMLB.UBColumn])); }
                set { this[this.tableMLB.UBColumn] = value; }
            }

            public double UE
            {
                get { return ((double)(this[this.tableMLB.UEColumn])); }
                set { this[this.tableMLB.UEColumn] = value; }
            }

            public double UF
            {
                get { return ((double)(this[this.tableMLB.UFColumn])); }
                set { this[this.tableMLB.UFColumn] = value; }
            }

            public double VB
            {
                get { return ((double)(this[this.tableMLB.VBColumn])); }
                set { this[this.tableMLB.VBColumn] = value; }
            }

            public double VC
            {
                get { return ((double)(this[this.tableMLB.VCColumn])); }
                set { this[this.tableMLB.VCColumn] = value; }
            }

            public double VD
            {
                get { return ((double)(this[this.tableMLB.VDColumn])); }
                set { this[this.tableMLB.VDColumn] = value; }
            }

            public double VF
            {
                get { return ((double)(this[this.tableMLB.VFColumn])); }
                set { this[this.tableMLB.VFColumn] = value; }
            }

            public double WB
            {
                get { return ((double)(this[this.tableMLB.WBColumn])); }
                set { this[this.tableMLB.WBColumn] = value; }
            }

            public double WC
            {
                get { return ((double)(this[this.tableMLB.WCColumn])); }
                set { this[this.tableMLB.WCColumn] = value; }
            }

            public double WD
            {
                get { return ((double)(this[this.tableMLB.WDColumn])); }
                set { this[this.tableMLB.WDColumn] = value; }
            }

            public double WE
            {
                get { return ((double)(this[this.tableMLB.WEColumn])); }
                set { this[this.tableMLB.WEColumn] = value; }
            }

            public double XC
            {
                get { return ((double)(this[this.tableMLB.XCColumn])); }
                set { this[this.tableMLB.XCColumn] = value; }
            }

            public double XD
            {
                get { return ((double)(this[this.tableMLB.XDColumn])); }
                set { this[this.tableMLB.XDColumn] = value; }
            }

            public double XE
            {
                get { return ((double)(this[this.tableMLB.XEColumn])); }
                set { this[this.tableMLB.XEColumn] = value; }
            }

            public double XF
            {
                get { return ((double)(this[this.tableMLB.XFColumn])); }
                set { this[this.tableMLB.XFColumn] = value; }
            }

            public double YB
            {
                get { return ((double)(this[this.tableMLB.YBColumn])); }
                set { this[this.tableMLB.YBColumn] = value; }
            }

            public double YC
            {
                get { return ((double)(this[this.tableMLB.YCColumn])); }
                set { this[this.tableMLB.YCColumn] = value; }
            }

            public double YD
            {
                get { return ((double)(this[this.tableMLB.YDColumn])); }
                set { this[this.tableMLB.YDColumn] = value; }
            }

            public double YE
            {
                get { return ((double)(this[this.tableMLB.YEColumn])); }
                set { this[this.tableMLB.YEColumn] = value; }
            }

            public double ZB
            {
                get { return ((double)(this[this.tableMLB.ZBColumn])); }
                set { this[this.tableMLB.ZBColumn] = value; }
            }

            public double ZC
            {
                get { return ((double)(this[this.tableMLB.ZCColumn])); }
                set { this[this.tableMLB.ZCColumn] = value; }
            }

            public double ZD
            {
                get { return ((double)(this[this.tableMLB.ZDColumn])); }
                set { this[this.tableMLB.ZDColumn] = value; }
            }
        }

        public partial class NLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// 90 named columns. O to U, AD, HB, KB, QE, RE, SE, TE, UE and VE are strings with no
            /// default; the rest are doubles with a default of 0.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;
            private DataColumn columnU;
            private DataColumn columnV;
            private DataColumn columnW;
            private DataColumn columnX;
            private DataColumn columnY;
            private DataColumn columnZ;
            private DataColumn columnAB;
            private DataColumn columnAC;
            private DataColumn columnAD;
            private DataColumn columnBB;
            private DataColumn columnBF;
            private DataColumn columnCB;
            private DataColumn columnCC;
            private DataColumn columnCD;
            private DataColumn columnDB;
            private DataColumn columnDC;
            private DataColumn columnDD;
            private DataColumn columnEB;
            private DataColumn columnED;
            private DataColumn columnFB;
            private DataColumn columnFC;
            private DataColumn columnFD;
            private DataColumn columnGB;
            private DataColumn columnGC;
            private DataColumn columnGD;
            private DataColumn columnHB;
            private DataColumn columnHC;
            private DataColumn columnHD;
            private DataColumn columnIB;
            private DataColumn columnIC;
            private DataColumn columnID;
            private DataColumn columnJB;
            private DataColumn columnJC;
            private DataColumn columnJD;
            private DataColumn columnKB;
            private DataColumn columnKD;
            private DataColumn columnLB;
            private DataColumn columnLC;
            private DataColumn columnLD;
            private DataColumn columnMB;
            private DataColumn columnMC;
            private DataColumn columnMD;
            private DataColumn columnNB;
            private DataColumn columnNC;
            private DataColumn columnOB;
            private DataColumn columnOC;
            private DataColumn columnPB;
            private DataColumn columnPC;
            private DataColumn columnQB;
            private DataColumn columnQC;
            private DataColumn columnQE;
            private DataColumn columnRB;
            private DataColumn columnRC;
            private DataColumn columnRE;
            private DataColumn columnSB;
            private DataColumn columnSC;
            private DataColumn columnSE;
            private DataColumn columnTB;
            private DataColumn columnTC;
            private DataColumn columnTE;
            private DataColumn columnUB;
            private DataColumn columnUC;
            private DataColumn columnUE;
            private DataColumn columnVB;
            private DataColumn columnVC;
            private DataColumn columnVE;
            private DataColumn columnWB;
            private DataColumn columnWC;
            private DataColumn columnXB;
            private DataColumn columnXC;
            private DataColumn columnYB;
            private DataColumn columnZB;
            private DataColumn columnZC;

            /// <summary>
            /// The constructor always runs InitClass, so A4 to A16 exist on every NLBDataTable as
            /// soon as it is made.
            /// </summary>
            public NLBDataTable()
            {
                // The name comes from PWB.B rather than a literal. Code that finds this table by
                // name has to use the same value.
                this.TableName = global::A.PWB.B(108382);
                this.InitClass();
            }

            /// <summary>
            /// Only the named columns have properties. A4 to A16 are reached by name.
            /// </summary>
            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            public DataColumn UColumn
            {
                get { return this.columnU; }
            }

            public DataColumn VColumn
            {
                get { return this.columnV; }
            }

            public DataColumn WColumn
            {
                get { return this.columnW; }
            }

            public DataColumn XColumn
            {
                get { return this.columnX; }
            }

            public DataColumn YColumn
            {
                get { return this.columnY; }
            }

            public DataColumn ZColumn
            {
                get { return this.columnZ; }
            }

            public DataColumn ABColumn
            {
                get { return this.columnAB; }
            }

            public DataColumn ACColumn
            {
                get { return this.columnAC; }
            }

            public DataColumn ADColumn
            {
                get { return this.columnAD; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            public DataColumn BFColumn
            {
                get { return this.columnBF; }
            }

            public DataColumn CBColumn
            {
                get { return this.columnCB; }
            }

            public DataColumn CCColumn
            {
                get { return this.columnCC; }
            }

            public DataColumn CDColumn
            {
                get { return this.columnCD; }
            }

            public DataColumn DBColumn
            {
                get { return this.columnDB; }
            }

            public DataColumn DCColumn
            {
                get { return this.columnDC; }
            }

            public DataColumn DDColumn
            {
                get { return this.columnDD; }
            }

            public DataColumn EBColumn
            {
                get { return this.columnEB; }
            }

            public DataColumn EDColumn
            {
                get { return this.columnED; }
            }

            public DataColumn FBColumn
            {
                get { return this.columnFB; }
            }

            public DataColumn FCColumn
            {
                get { return this.columnFC; }
            }

            public DataColumn FDColumn
            {
                get { return this.columnFD; }
            }

            public DataColumn GBColumn
            {
                get { return this.columnGB; }
            }

            public DataColumn GCColumn
            {
                get { return this.columnGC; }
            }

            public DataColumn GDColumn
            {
                get { return this.columnGD; }
            }

            public DataColumn HBColumn
            {
                get { return this.columnHB; }
            }

            public DataColumn HCColumn
            {
                get { return this.columnHC; }
            }

            public DataColumn HDColumn
            {
                get { return this.columnHD; }
            }

            public DataColumn IBColumn
            {
                get { return this.columnIB; }
            }

            public DataColumn ICColumn
            {
                get { return this.columnIC; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn JBColumn
            {
                get { return this.columnJB; }
            }

            public DataColumn JCColumn
            {
                get { return this.columnJC; }
            }

            public DataColumn JDColumn
            {
                get { return this.columnJD; }
            }

            public DataColumn KBColumn
            {
                get { return this.columnKB; }
            }

            public DataColumn KDColumn
            {
                get { return this.columnKD; }
            }

            public DataColumn LBColumn
            {
                get { return this.columnLB; }
            }

            public DataColumn LCColumn
            {
                get { return this.columnLC; }
            }

            public DataColumn LDColumn
            {
                get { return this.columnLD; }
            }

            public DataColumn MBColumn
            {
                get { return this.columnMB; }
            }

            public DataColumn MCColumn
            {
                get { return this.columnMC; }
            }

            public DataColumn MDColumn
            {
                get { return this.columnMD; }
            }

            public DataColumn NBColumn
            {
                get { return this.columnNB; }
            }

            public DataColumn NCColumn
            {
                get { return this.columnNC; }
            }

            public DataColumn OBColumn
            {
                get { return this.columnOB; }
            }

            public DataColumn OCColumn
            {
                get { return this.columnOC; }
            }

            public DataColumn PBColumn
            {
                get { return this.columnPB; }
            }

            public DataColumn PCColumn
            {
                get { return this.columnPC; }
            }

            public DataColumn QBColumn
            {
                get { return this.columnQB; }
            }

            public DataColumn QCColumn
            {
                get { return this.columnQC; }
            }

            public DataColumn QEColumn
            {
                get { return this.columnQE; }
            }

            public DataColumn RBColumn
            {
                get { return this.columnRB; }
            }

            public DataColumn RCColumn
            {
                get { return this.columnRC; }
            }

            public DataColumn REColumn
            {
                get { return this.columnRE; }
            }

            public DataColumn SBColumn
            {
                get { return this.columnSB; }
            }

            public DataColumn SCColumn
            {
                get { return this.columnSC; }
            }

            public DataColumn SEColumn
            {
                get { return this.columnSE; }
            }

            public DataColumn TBColumn
            {
                get { return this.columnTB; }
            }

            public DataColumn TCColumn
            {
                get { return this.columnTC; }
            }

            public DataColumn TEColumn
            {
                get { return this.columnTE; }
            }

            public DataColumn UBColumn
            {
                get { return this.columnUB; }
            }

            public DataColumn UCColumn
            {
                get { return this.columnUC; }
            }

            public DataColumn UEColumn
            {
                get { return this.columnUE; }
            }

            public DataColumn VBColumn
            {
                get { return this.columnVB; }
            }

            public DataColumn VCColumn
            {
                get { return this.columnVC; }
            }

            public DataColumn VEColumn
            {
                get { return this.columnVE; }
            }

            public DataColumn WBColumn
            {
                get { return this.columnWB; }
            }

            public DataColumn WCColumn
            {
                get { return this.columnWC; }
            }

            public DataColumn XBColumn
            {
                get { return this.columnXB; }
            }

            public DataColumn XCColumn
            {
                get { return this.columnXC; }
            }

            public DataColumn YBColumn
            {
                get { return this.columnYB; }
            }

            public DataColumn ZBColumn
            {
                get { return this.columnZB; }
            }

            public DataColumn ZCColumn
            {
                get { return this.columnZC; }
            }

            /// <summary>
            /// Yields NLB rows typed as object; cast them to reach the named properties.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an NLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new NLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an NLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(NLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0 and ZC is 89. A4 to A16 then take 90 to 102.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                // O to U are seven consecutive string columns with no default. Each holds DBNull
                // on a new row and reads as an empty string.
                this.columnO = new DataColumn("O", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnT);
                this.columnU = new DataColumn("U", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnU);
                this.columnV = new DataColumn("V", typeof(double), null, MappingType.Element);
                this.columnV.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnV);
                this.columnW = new DataColumn("W", typeof(double), null, MappingType.Element);
                this.columnW.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnW);
                this.columnX = new DataColumn("X", typeof(double), null, MappingType.Element);
                this.columnX.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnX);
                this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
                this.columnY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnY);
                this.columnZ = new DataColumn("Z", typeof(double), null, MappingType.Element);
                this.columnZ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZ);
                this.columnAB = new DataColumn("AB", typeof(double), null, MappingType.Element);
                this.columnAB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAB);
                this.columnAC = new DataColumn("AC", typeof(double), null, MappingType.Element);
                this.columnAC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC);
                // AD is a string here, while AB and AC beside it are doubles.
                this.columnAD = new DataColumn("AD", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnAD);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
                this.columnBF = new DataColumn("BF", typeof(double), null, MappingType.Element);
                this.columnBF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBF);
                this.columnCB = new DataColumn("CB", typeof(double), null, MappingType.Element);
                this.columnCB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCB);
                this.columnCC = new DataColumn("CC", typeof(double), null, MappingType.Element);
                this.columnCC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCC);
                this.columnCD = new DataColumn("CD", typeof(double), null, MappingType.Element);
                this.columnCD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCD);
                this.columnDB = new DataColumn("DB", typeof(double), null, MappingType.Element);
                this.columnDB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDB);
                this.columnDC = new DataColumn("DC", typeof(double), null, MappingType.Element);
                this.columnDC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDC);
                this.columnDD = new DataColumn("DD", typeof(double), null, MappingType.Element);
                this.columnDD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDD);
                this.columnEB = new DataColumn("EB", typeof(double), null, MappingType.Element);
                this.columnEB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEB);
                this.columnED = new DataColumn("ED", typeof(double), null, MappingType.Element);
                this.columnED.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnED);
                this.columnFB = new DataColumn("FB", typeof(double), null, MappingType.Element);
                this.columnFB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFB);
                this.columnFC = new DataColumn("FC", typeof(double), null, MappingType.Element);
                this.columnFC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFC);
                this.columnFD = new DataColumn("FD", typeof(double), null, MappingType.Element);
                this.columnFD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFD);
                this.columnGB = new DataColumn("GB", typeof(double), null, MappingType.Element);
                this.columnGB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGB);
                this.columnGC = new DataColumn("GC", typeof(double), null, MappingType.Element);
                this.columnGC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGC);
                this.columnGD = new DataColumn("GD", typeof(double), null, MappingType.Element);
                this.columnGD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGD);
                // HB is a string in this table; in MNT the same name is a double.
                this.columnHB = new DataColumn("HB", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnHB);
                this.columnHC = new DataColumn("HC", typeof(double), null, MappingType.Element);
                this.columnHC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHC);
                this.columnHD = new DataColumn("HD", typeof(double), null, MappingType.Element);
                this.columnHD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHD);
                this.columnIB = new DataColumn("IB", typeof(double), null, MappingType.Element);
                this.columnIB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIB);
                this.columnIC = new DataColumn("IC", typeof(double), null, MappingType.Element);
                this.columnIC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIC);
                this.columnID = new DataColumn("ID", typeof(double), null, MappingType.Element);
                this.columnID.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnID);
                this.columnJB = new DataColumn("JB", typeof(double), null, MappingType.Element);
                this.columnJB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJB);
                this.columnJC = new DataColumn("JC", typeof(double), null, MappingType.Element);
                this.columnJC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJC);
                this.columnJD = new DataColumn("JD", typeof(double), null, MappingType.Element);
                this.columnJD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJD);
                // KB is a string here; in MNM it is a double.
                this.columnKB = new DataColumn("KB", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnKB);
                this.columnKD = new DataColumn("KD", typeof(double), null, MappingType.Element);
                this.columnKD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKD);
                this.columnLB = new DataColumn("LB", typeof(double), null, MappingType.Element);
                this.columnLB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLB);
                this.columnLC = new DataColumn("LC", typeof(double), null, MappingType.Element);
                this.columnLC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLC);
                this.columnLD = new DataColumn("LD", typeof(double), null, MappingType.Element);
                this.columnLD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLD);
                this.columnMB = new DataColumn("MB", typeof(double), null, MappingType.Element);
                this.columnMB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMB);
                this.columnMC = new DataColumn("MC", typeof(double), null, MappingType.Element);
                this.columnMC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMC);
                this.columnMD = new DataColumn("MD", typeof(double), null, MappingType.Element);
                this.columnMD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMD);
                this.columnNB = new DataColumn("NB", typeof(double), null, MappingType.Element);
                this.columnNB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNB);
                this.columnNC = new DataColumn("NC", typeof(double), null, MappingType.Element);
                this.columnNC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNC);
                this.columnOB = new DataColumn("OB", typeof(double), null, MappingType.Element);
                this.columnOB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOB);
                this.columnOC = new DataColumn("OC", typeof(double), null, MappingType.Element);
                this.columnOC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOC);
                this.columnPB = new DataColumn("PB", typeof(double), null, MappingType.Element);
                this.columnPB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPB);
                this.columnPC = new DataColumn("PC", typeof(double), null, MappingType.Element);
                this.columnPC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPC);
                this.columnQB = new DataColumn("QB", typeof(double), null, MappingType.Element);
                this.columnQB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQB);
                this.columnQC = new DataColumn("QC", typeof(double), null, MappingType.Element);
                this.columnQC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQC);
                // QE, RE, SE, TE, UE and VE are strings with no default, each following a pair of
                // double columns of the same letter.
                this.columnQE = new DataColumn("QE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnQE);
                this.columnRB = new DataColumn("RB", typeof(double), null, MappingType.Element);
                this.columnRB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRB);
                this.columnRC = new DataColumn("RC", typeof(double), null, MappingType.Element);
                this.columnRC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnRC);
                this.columnRE = new DataColumn("RE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnRE);
                this.columnSB = new DataColumn("SB", typeof(double), null, MappingType.Element);
                this.columnSB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSB);
                this.columnSC = new DataColumn("SC", typeof(double), null, MappingType.Element);
                this.columnSC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnSC);
                this.columnSE = new DataColumn("SE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSE);
                this.columnTB = new DataColumn("TB", typeof(double), null, MappingType.Element);
                this.columnTB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTB);
                this.columnTC = new DataColumn("TC", typeof(double), null, MappingType.Element);
                this.columnTC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTC);
                this.columnTE = new DataColumn("TE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnTE);
                this.columnUB = new DataColumn("UB", typeof(double), null, MappingType.Element);
                this.columnUB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUB);
                this.columnUC = new DataColumn("UC", typeof(double), null, MappingType.Element);
                this.columnUC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUC);
                this.columnUE = new DataColumn("UE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnUE);
                this.columnVB = new DataColumn("VB", typeof(double), null, MappingType.Element);
                this.columnVB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVB);
                this.columnVC = new DataColumn("VC", typeof(double), null, MappingType.Element);
                this.columnVC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVC);
                this.columnVE = new DataColumn("VE", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnVE);
                this.columnWB = new DataColumn("WB", typeof(double), null, MappingType.Element);
                this.columnWB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWB);
                this.columnWC = new DataColumn("WC", typeof(double), null, MappingType.Element);
                this.columnWC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWC);
                this.columnXB = new DataColumn("XB", typeof(double), null, MappingType.Element);
                this.columnXB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXB);
                this.columnXC = new DataColumn("XC", typeof(double), null, MappingType.Element);
                this.columnXC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXC);
                this.columnYB = new DataColumn("YB", typeof(double), null, MappingType.Element);
                this.columnYB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYB);
                this.columnZB = new DataColumn("ZB", typeof(double), null, MappingType.Element);
                this.columnZB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZB);
                // ZC is the last named column. After it, InitClass adds A4 to A16: thirteen
                // doubles with a default of 0. They go through Columns.Add with no existence
                // check, so a name already present would throw DuplicateNameException. None of the
                // named columns has the form "A" plus a number.
                this.columnZC = new DataColumn("ZC", typeof(double), null, MappingType.Element);
                this.columnZC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZC);
                // The credit lines NH clears by name (BFB).
                for (int line = 4; line <= 16; line++)
                    this.Columns.Add("A" + line, typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private NLBDataTable tableNLB;

            /// <summary>
            /// Reached only through NLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for an NLBDataTable.
            /// </summary>
            internal NLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableNLB = ((NLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here, since
                // the column default is 0.
                get { return ((double)(this[this.tableNLB.CColumn])); }
                // Writing a cell of a row already in the table turns an Unchanged row into
                // Modified.
                set { this[this.tableNLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableNLB.DColumn])); }
                set { this[this.tableNLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableNLB.EColumn])); }
                set { this[this.tableNLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableNLB.FColumn])); }
                set { this[this.tableNLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableNLB.GColumn])); }
                set { this[this.tableNLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableNLB.HColumn])); }
                set { this[this.tableNLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableNLB.IColumn])); }
                set { this[this.tableNLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableNLB.JColumn])); }
                set { this[this.tableNLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableNLB.KColumn])); }
                set { this[this.tableNLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableNLB.LColumn])); }
                set { this[this.tableNLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableNLB.MColumn])); }
                set { this[this.tableNLB.MColumn] = value; }
            }

            public string O
            {
                get
                {
                    // An unset O and an empty O read the same here. IsNull on OColumn tells them
                    // apart.
                    if (this.IsNull(this.tableNLB.OColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.OColumn]));
                }
                set { this[this.tableNLB.OColumn] = value; }
            }

            public string P
            {
                get
                {
                    if (this.IsNull(this.tableNLB.PColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.PColumn]));
                }
                set { this[this.tableNLB.PColumn] = value; }
            }

            public string Q
            {
                get
                {
                    if (this.IsNull(this.tableNLB.QColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.QColumn]));
                }
                set { this[this.tableNLB.QColumn] = value; }
            }

            public string R
            {
                get
                {
                    if (this.IsNull(this.tableNLB.RColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.RColumn]));
                }
                set { this[this.tableNLB.RColumn] = value; }
            }

            public string S
            {
                get
                {
                    if (this.IsNull(this.tableNLB.SColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.SColumn]));
                }
                set { this[this.tableNLB.SColumn] = value; }
            }

            public string T
            {
                get
                {
                    if (this.IsNull(this.tableNLB.TColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.TColumn]));
                }
                set { this[this.tableNLB.TColumn] = value; }
            }

            public string U
            {
                get
                {
                    if (this.IsNull(this.tableNLB.UColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.UColumn]));
                }
                set { this[this.tableNLB.UColumn] = value; }
            }

            public double V
            {
                get { return ((double)(this[this.tableNLB.VColumn])); }
                set { this[this.tableNLB.VColumn] = value; }
            }

            public double W
            {
                get { return ((double)(this[this.tableNLB.WColumn])); }
                set { this[this.tableNLB.WColumn] = value; }
            }

            public double X
            {
                get { return ((double)(this[this.tableNLB.XColumn])); }
                set { this[this.tableNLB.XColumn] = value; }
            }

            public double Y
            {
                get { return ((double)(this[this.tableNLB.YColumn])); }
                set { this[this.tableNLB.YColumn] = value; }
            }

            public double Z
            {
                get { return ((double)(this[this.tableNLB.ZColumn])); }
                set { this[this.tableNLB.ZColumn] = value; }
            }

            public double AB
            {
                get { return ((double)(this[this.tableNLB.ABColumn])); }
                set { this[this.tableNLB.ABColumn] = value; }
            }

            public double AC
            {
                get { return ((double)(this[this.tableNLB.ACColumn])); }
                set { this[this.tableNLB.ACColumn] = value; }
            }

            public string AD
            {
                get
                {
                    // AD maps DBNull to an empty string like the other string columns of this row.
                    if (this.IsNull(this.tableNLB.ADColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.ADColumn]));
                }
                set { this[this.tableNLB.ADColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableNLB.BBColumn])); }
                set { this[this.tableNLB.BBColumn] = value; }
            }

            public double BF
            {
                get { return ((double)(this[this.tableNLB.BFColumn])); }
                set { this[this.tableNLB.BFColumn] = value; }
            }

            public double CB
            {
                get { return ((double)(this[this.tableNLB.CBColumn])); }
                set { this[this.tableNLB.CBColumn] = value; }
            }

            public double CC
            {
                get { return ((double)(this[this.tableNLB.CCColumn])); }
                set { this[this.tableNLB.CCColumn] = value; }
            }

            public double CD
            {
                get { return ((double)(this[this.tableNLB.CDColumn])); }
                set { this[this.tableNLB.CDColumn] = value; }
            }

            public double DB
            {
                get { return ((double)(this[this.tableNLB.DBColumn])); }
                set { this[this.tableNLB.DBColumn] = value; }
            }

            public double DC
            {
                get { return ((double)(this[this.tableNLB.DCColumn])); }
                set { this[this.tableNLB.DCColumn] = value; }
            }

            public double DD
            {
                get { return ((double)(this[this.tableNLB.DDColumn])); }
                set { this[this.tableNLB.DDColumn] = value; }
            }

            public double EB
            {
                get { return ((double)(this[this.tableNLB.EBColumn])); }
                set { this[this.tableNLB.EBColumn] = value; }
            }

            public double ED
            {
                get { return ((double)(this[this.tableNLB.EDColumn])); }
                set { this[this.tableNLB.EDColumn] = value; }
            }

            public double FB
            {
                get { return ((double)(this[this.tableNLB.FBColumn])); }
                set { this[this.tableNLB.FBColumn] = value; }
            }

            public double FC
            {
                get { return ((double)(this[this.tableNLB.FCColumn])); }
                set { this[this.tableNLB.FCColumn] = value; }
            }

            public double FD
            {
                get { return ((double)(this[this.tableNLB.FDColumn])); }
                set { this[this.tableNLB.FDColumn] = value; }
            }

            public double GB
            {
                get { return ((double)(this[this.tableNLB.GBColumn])); }
                set { this[this.tableNLB.GBColumn] = value; }
            }

            public double GC
            {
                get { return ((double)(this[this.tableNLB.GCColumn])); }
                set { this[this.tableNLB.GCColumn] = value; }
            }

            public double GD
            {
                get { return ((double)(this[this.tableNLB.GDColumn])); }
                set { this[this.tableNLB.GDColumn] = value; }
            }

            public string HB
            {
                get
                {
                    if (this.IsNull(this.tableNLB.HBColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.HBColumn]));
                }
                set { this[this.tableNLB.HBColumn] = value; }
            }

            public double HC
            {
                get { return ((double)(this[this.tableNLB.HCColumn])); }
                set { this[this.tableNLB.HCColumn] = value; }
            }

            public double HD
            {
                get { return ((double)(this[this.tableNLB.HDColumn])); }
                set { this[this.tableNLB.HDColumn] = value; }
            }

            public double IB
            {
                get { return ((double)(this[this.tableNLB.IBColumn])); }
                set { this[this.tableNLB.IBColumn] = value; }
            }

            public double IC
            {
                get { return ((double)(this[this.tableNLB.ICColumn])); }
                set { this[this.tableNLB.ICColumn] = value; }
            }

            public double ID
            {
                get { return ((double)(this[this.tableNLB.IDColumn])); }
                set { this[this.tableNLB.IDColumn] = value; }
            }

            public double JB
            {
                get { return ((double)(this[this.tableNLB.JBColumn])); }
                set { this[this.tableNLB.JBColumn] = value; }
            }

            public double JC
            {
                get { return ((double)(this[this.tableNLB.JCColumn])); }
                set { this[this.tableNLB.JCColumn] = value; }
            }

            public double JD
            {
                get { return ((double)(this[this.tableNLB.JDColumn])); }
                set { this[this.tableNLB.JDColumn] = value; }
            }

            public string KB
            {
                get
                {
                    if (this.IsNull(this.tableNLB.KBColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.KBColumn]));
                }
                set { this[this.tableNLB.KBColumn] = value; }
            }

            public double KD
            {
                get { return ((double)(this[this.tableNLB.KDColumn])); }
                set { this[this.tableNLB.KDColumn] = value; }
            }

            public double LB
            {
                get { return ((double)(this[this.tableNLB.LBColumn])); }
                set { this[this.tableNLB.LBColumn] = value; }
            }

            public double LC
            {
                get { return ((double)(this[this.tableNLB.LCColumn])); }
                set { this[this.tableNLB.LCColumn] = value; }
            }

            public double LD
            {
                get { return ((double)(this[this.tableNLB.LDColumn])); }
                set { this[this.tableNLB.LDColumn] = value; }
            }

            public double MB
            {
                get { return ((double)(this[this.tableNLB.MBColumn])); }
                set { this[this.tableNLB.MBColumn] = value; }
            }

            public double MC
            {
                get { return ((double)(this[this.tableNLB.MCColumn])); }
                set { this[this.tableNLB.MCColumn] = value; }
            }

            public double MD
            {
                get { return ((double)(this[this.tableNLB.MDColumn])); }
                set { this[this.tableNLB.MDColumn] = value; }
            }

            public double NB
            {
                get { return ((double)(this[this.tableNLB.NBColumn])); }
                set { this[this.tableNLB.NBColumn] = value; }
            }

            public double NC
            {
                get { return ((double)(this[this.tableNLB.NCColumn])); }
                set { this[this.tableNLB.NCColumn] = value; }
            }

            public double OB
            {
                get { return ((double)(this[this.tableNLB.OBColumn])); }
                set { this[this.tableNLB.OBColumn] = value; }
            }

            public double OC
            {
                get { return ((double)(this[this.tableNLB.OCColumn])); }
                set { this[this.tableNLB.OCColumn] = value; }
            }

            public double PB
            {
                get { return ((double)(this[this.tableNLB.PBColumn])); }
                set { this[this.tableNLB.PBColumn] = value; }
            }

            public double PC
            {
                get { return ((double)(this[this.tableNLB.PCColumn])); }
                set { this[this.tableNLB.PCColumn] = value; }
            }

            public double QB
            {
                get { return ((double)(this[this.tableNLB.QBColumn])); }
                set { this[this.tableNLB.QBColumn] = value; }
            }

            public double QC
            {
                get { return ((double)(this[this.tableNLB.QCColumn])); }
                set { this[this.tableNLB.QCColumn] = value; }
            }

            public string QE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.QEColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.QEColumn]));
                }
                set { this[this.tableNLB.QEColumn] = value; }
            }

            /// <summary>IsQENull.</summary>
            public bool GO()
            {
                // The QE getter returns an empty string for DBNull, so this check is the only way,
                // through this row, to tell an unset QE from an empty one.
                return this.IsNull(this.tableNLB.QEColumn);
            }

            public double RB
            {
                get { return ((double)(this[this.tableNLB.RBColumn])); }
                set { this[this.tableNLB.RBColumn] = value; }
            }

            public double RC
            {
                get { return ((double)(this[this.tableNLB.RCColumn])); }
                set { this[this.tableNLB.RCColumn] = value; }
            }

            public string RE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.REColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.REColumn]));
                }
                set { this[this.tableNLB.REColumn] = value; }
            }

            /// <summary>IsRENull.</summary>
            public bool IO()
            {
                // Same as GO, for RE: the RE getter hides DBNull behind an empty string.
                return this.IsNull(this.tableNLB.REColumn);
            }

            public double SB
            {
                get { return ((double)(this[this.tableNLB.SBColumn])); }
                set { this[this.tableNLB.SBColumn] = value; }
            }

            public double SC
            {
                get { return ((double)(this[this.tableNLB.SCColumn])); }
                set { this[this.tableNLB.SCColumn] = value; }
            }

            public string SE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.SEColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.SEColumn]));
                }
                set { this[this.tableNLB.SEColumn] = value; }
            }

            public double TB
            {
                get { return ((double)(this[this.tableNLB.TBColumn])); }
                set { this[this.tableNLB.TBColumn] = value; }
            }

            public double TC
            {
                get { return ((double)(this[this.tableNLB.TCColumn])); }
                set { this[this.tableNLB.TCColumn] = value; }
            }

            public string TE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.TEColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.TEColumn]));
                }
                set { this[this.tableNLB.TEColumn] = value; }
            }

            public double UB
            {
                get { return ((double)(this[this.tableNLB.UBColumn])); }
                set { this[this.tableNLB.UBColumn] = value; }
            }

            public double UC
            {
                get { return ((double)(this[this.tableNLB.UCColumn])); }
                set { this[this.tableNLB.UCColumn] = value; }
            }

            public string UE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.UEColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.UEColumn]));
                }
                set { this[this.tableNLB.UEColumn] = value; }
            }

            public double VB
            {
                get { return ((double)(this[this.tableNLB.VBColumn])); }
                set { this[this.tableNLB.VBColumn] = value; }
            }

            public double VC
            {
                get { return ((double)(this[this.tableNLB.VCColumn])); }
                set { this[this.tableNLB.VCColumn] = value; }
            }

            public string VE
            {
                get
                {
                    if (this.IsNull(this.tableNLB.VEColumn)) return string.Empty;
                    return ((string)(this[this.tableNLB.VEColumn]));
                }
                set { this[this.tableNLB.VEColumn] = value; }
            }

            public double WB
            {
                get { return ((double)(this[this.tableNLB.WBColumn])); }
                set { this[this.tableNLB.WBColumn] = value; }
            }

            public double WC
            {
                get { return ((double)(this[this.tableNLB.WCColumn])); }
                set { this[this.tableNLB.WCColumn] = value; }
            }

            public double XB
            {
                get { return ((double)(this[this.tableNLB.XBColumn])); }
                set { this[this.tableNLB.XBColumn] = value; }
            }

            public double XC
            {
                get { return ((double)(this[this.tableNLB.XCColumn])); }
                set { this[this.tableNLB.XCColumn] = value; }
            }

            public double YB
            {
                get { return ((double)(this[this.tableNLB.YBColumn])); }
                set { this[this.tableNLB.YBColumn] = value; }
            }

            public double ZB
            {
                get { return ((double)(this[this.tableNLB.ZBColumn])); }
                set { this[this.tableNLB.ZBColumn] = value; }
            }

            public double ZC
            {
                get { return ((double)(this[this.tableNLB.ZCColumn])); }
                set { this[this.tableNLB.ZCColumn] = value; }
            }
        }

        public partial class RLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Twenty named double columns with a default of 0 and no strings. InitClass adds
            /// thirty built cells after them.
            /// </summary>
            private DataColumn columnAD;
            private DataColumn columnBD;
            private DataColumn columnCD;
            private DataColumn columnFD;
            private DataColumn columnGC;
            private DataColumn columnGD;
            private DataColumn columnHC;
            private DataColumn columnHD;
            private DataColumn columnIC;
            private DataColumn columnID;
            private DataColumn columnJC;
            private DataColumn columnNC;
            private DataColumn columnOC;
            private DataColumn columnPC;
            private DataColumn columnQC;
            private DataColumn columnTC;
            private DataColumn columnUC;
            private DataColumn columnVC;
            private DataColumn columnWC;
            private DataColumn columnZC;

            /// <summary>
            /// The constructor always runs InitClass, so the thirty built cells exist on every
            /// RLBDataTable as soon as it is made.
            /// </summary>
            public RLBDataTable()
            {
                // "RLB" has to stay unique in any DataSet this table joins.
                this.TableName = "RLB";
                this.InitClass();
            }

            public DataColumn ADColumn
            {
                get { return this.columnAD; }
            }

            public DataColumn BDColumn
            {
                get { return this.columnBD; }
            }

            public DataColumn CDColumn
            {
                get { return this.columnCD; }
            }

            public DataColumn FDColumn
            {
                get { return this.columnFD; }
            }

            public DataColumn GCColumn
            {
                get { return this.columnGC; }
            }

            public DataColumn GDColumn
            {
                get { return this.columnGD; }
            }

            public DataColumn HCColumn
            {
                get { return this.columnHC; }
            }

            public DataColumn HDColumn
            {
                get { return this.columnHD; }
            }

            public DataColumn ICColumn
            {
                get { return this.columnIC; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn JCColumn
            {
                get { return this.columnJC; }
            }

            public DataColumn NCColumn
            {
                get { return this.columnNC; }
            }

            public DataColumn OCColumn
            {
                get { return this.columnOC; }
            }

            public DataColumn PCColumn
            {
                get { return this.columnPC; }
            }

            public DataColumn QCColumn
            {
                get { return this.columnQC; }
            }

            public DataColumn TCColumn
            {
                get { return this.columnTC; }
            }

            public DataColumn UCColumn
            {
                get { return this.columnUC; }
            }

            public DataColumn VCColumn
            {
                get { return this.columnVC; }
            }

            public DataColumn WCColumn
            {
                get { return this.columnWC; }
            }

            public DataColumn ZCColumn
            {
                get { return this.columnZC; }
            }

            /// <summary>
            /// Yields RLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an RLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new RLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an RLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(RLB);
            }

            private void InitClass()
            {
                this.columnAD = new DataColumn("AD", typeof(double), null, MappingType.Element);
                this.columnAD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAD);
                this.columnBD = new DataColumn("BD", typeof(double), null, MappingType.Element);
                this.columnBD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBD);
                this.columnCD = new DataColumn("CD", typeof(double), null, MappingType.Element);
                this.columnCD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCD);
                this.columnFD = new DataColumn("FD", typeof(double), null, MappingType.Element);
                this.columnFD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFD);
                this.columnGC = new DataColumn("GC", typeof(double), null, MappingType.Element);
                this.columnGC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGC);
                this.columnGD = new DataColumn("GD", typeof(double), null, MappingType.Element);
                this.columnGD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGD);
                this.columnHC = new DataColumn("HC", typeof(double), null, MappingType.Element);
                this.columnHC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHC);
                this.columnHD = new DataColumn("HD", typeof(double), null, MappingType.Element);
                this.columnHD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHD);
                this.columnIC = new DataColumn("IC", typeof(double), null, MappingType.Element);
                this.columnIC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIC);
                this.columnID = new DataColumn("ID", typeof(double), null, MappingType.Element);
                this.columnID.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnID);
                this.columnJC = new DataColumn("JC", typeof(double), null, MappingType.Element);
                this.columnJC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJC);
                this.columnNC = new DataColumn("NC", typeof(double), null, MappingType.Element);
                this.columnNC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNC);
                this.columnOC = new DataColumn("OC", typeof(double), null, MappingType.Element);
                this.columnOC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOC);
                this.columnPC = new DataColumn("PC", typeof(double), null, MappingType.Element);
                this.columnPC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPC);
                this.columnQC = new DataColumn("QC", typeof(double), null, MappingType.Element);
                this.columnQC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQC);
                this.columnTC = new DataColumn("TC", typeof(double), null, MappingType.Element);
                this.columnTC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTC);
                this.columnUC = new DataColumn("UC", typeof(double), null, MappingType.Element);
                this.columnUC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUC);
                this.columnVC = new DataColumn("VC", typeof(double), null, MappingType.Element);
                this.columnVC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVC);
                this.columnWC = new DataColumn("WC", typeof(double), null, MappingType.Element);
                this.columnWC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWC);
                // ZC is the last named column. The loop after it uses Columns.Add with no
                // existence check, unlike MLB's Cell. A built name that repeats any column name
                // would make this constructor throw DuplicateNameException.
                this.columnZC = new DataColumn("ZC", typeof(double), null, MappingType.Element);
                this.columnZC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZC);
                // The cells ZH clears by their built names (AFB).
                for (int line = 1; line <= 5; line++)
                    for (int column = 1; column <= 6; column++)
                        this.Columns.Add(global::A.PWB.B(117306) + line + global::A.PWB.B(113599) + column, typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private RLBDataTable tableRLB;

            /// <summary>
            /// Reached only through RLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for an RLBDataTable.
            /// </summary>
            internal RLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRLB = ((RLBDataTable)(this.Table));
            }

            public double AD
            {
                // The cast throws InvalidCastException only if DBNull has been written here. The
                // built cells have no property and are read by name, with the same 0 default.
                get { return ((double)(this[this.tableRLB.ADColumn])); }
                set { this[this.tableRLB.ADColumn] = value; }
            }

            public double BD
            {
                get { return ((double)(this[this.tableRLB.BDColumn])); }
                set { this[this.tableRLB.BDColumn] = value; }
            }

            public double CD
            {
                get { return ((double)(this[this.tableRLB.CDColumn])); }
                set { this[this.tableRLB.CDColumn] = value; }
            }

            public double FD
            {
                get { return ((double)(this[this.tableRLB.FDColumn])); }
                set { this[this.tableRLB.FDColumn] = value; }
            }

            public double GC
            {
                get { return ((double)(this[this.tableRLB.GCColumn])); }
                set { this[this.tableRLB.GCColumn] = value; }
            }

            public double GD
            {
                get { return ((double)(this[this.tableRLB.GDColumn])); }
                set { this[this.tableRLB.GDColumn] = value; }
            }

            public double HC
            {
                get { return ((double)(this[this.tableRLB.HCColumn])); }
                set { this[this.tableRLB.HCColumn] = value; }
            }

            public double HD
            {
                get { return ((double)(this[this.tableRLB.HDColumn])); }
                set { this[this.tableRLB.HDColumn] = value; }
            }

            public double IC
            {
                get { return ((double)(this[this.tableRLB.ICColumn])); }
                set { this[this.tableRLB.ICColumn] = value; }
            }

            public double ID
            {
                get { return ((double)(this[this.tableRLB.IDColumn])); }
                set { this[this.tableRLB.IDColumn] = value; }
            }

            public double JC
            {
                get { return ((double)(this[this.tableRLB.JCColumn])); }
                set { this[this.tableRLB.JCColumn] = value; }
            }

            public double NC
            {
                get { return ((double)(this[this.tableRLB.NCColumn])); }
                set { this[this.tableRLB.NCColumn] = value; }
            }

            public double OC
            {
                get { return ((double)(this[this.tableRLB.OCColumn])); }
                set { this[this.tableRLB.OCColumn] = value; }
            }

            public double PC
            {
                get { return ((double)(this[this.tableRLB.PCColumn])); }
                set { this[this.tableRLB.PCColumn] = value; }
            }

            public double QC
            {
                get { return ((double)(this[this.tableRLB.QCColumn])); }
                set { this[this.tableRLB.QCColumn] = value; }
            }

            public double TC
            {
                get { return ((double)(this[this.tableRLB.TCColumn])); }
                set { this[this.tableRLB.TCColumn] = value; }
            }

            public double UC
            {
                get { return ((double)(this[this.tableRLB.UCColumn])); }
                set { this[this.tableRLB.UCColumn] = value; }
            }

            public double VC
            {
                get { return ((double)(this[this.tableRLB.VCColumn])); }
                set { this[this.tableRLB.VCColumn] = value; }
            }

            public double WC
            {
                get { return ((double)(this[this.tableRLB.WCColumn])); }
                set { this[this.tableRLB.WCColumn] = value; }
            }

            public double ZC
            {
                get { return ((double)(this[this.tableRLB.ZCColumn])); }
                set { this[this.tableRLB.ZCColumn] = value; }
            }
        }

        public partial class LLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Twenty-nine named double columns with a default of 0, from C to FB. There are no
            /// strings and no built cells.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;
            private DataColumn columnU;
            private DataColumn columnV;
            private DataColumn columnW;
            private DataColumn columnX;
            private DataColumn columnY;
            private DataColumn columnZ;
            private DataColumn columnAB;
            private DataColumn columnBB;
            private DataColumn columnCB;
            private DataColumn columnDB;
            private DataColumn columnEB;
            private DataColumn columnFB;

            /// <summary>
            /// "LLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public LLBDataTable()
            {
                this.TableName = "LLB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            public DataColumn UColumn
            {
                get { return this.columnU; }
            }

            public DataColumn VColumn
            {
                get { return this.columnV; }
            }

            public DataColumn WColumn
            {
                get { return this.columnW; }
            }

            public DataColumn XColumn
            {
                get { return this.columnX; }
            }

            public DataColumn YColumn
            {
                get { return this.columnY; }
            }

            public DataColumn ZColumn
            {
                get { return this.columnZ; }
            }

            public DataColumn ABColumn
            {
                get { return this.columnAB; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            public DataColumn CBColumn
            {
                get { return this.columnCB; }
            }

            public DataColumn DBColumn
            {
                get { return this.columnDB; }
            }

            public DataColumn EBColumn
            {
                get { return this.columnEB; }
            }

            public DataColumn FBColumn
            {
                get { return this.columnFB; }
            }

            /// <summary>
            /// Yields LLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an LLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new LLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an LLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(LLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0, M is 10, O is 11 (there is no N), and FB is
                // 28.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
                this.columnU = new DataColumn("U", typeof(double), null, MappingType.Element);
                this.columnU.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnU);
                this.columnV = new DataColumn("V", typeof(double), null, MappingType.Element);
                this.columnV.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnV);
                this.columnW = new DataColumn("W", typeof(double), null, MappingType.Element);
                this.columnW.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnW);
                this.columnX = new DataColumn("X", typeof(double), null, MappingType.Element);
                this.columnX.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnX);
                this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
                this.columnY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnY);
                this.columnZ = new DataColumn("Z", typeof(double), null, MappingType.Element);
                this.columnZ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZ);
                this.columnAB = new DataColumn("AB", typeof(double), null, MappingType.Element);
                this.columnAB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAB);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
                this.columnCB = new DataColumn("CB", typeof(double), null, MappingType.Element);
                this.columnCB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCB);
                this.columnDB = new DataColumn("DB", typeof(double), null, MappingType.Element);
                this.columnDB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDB);
                this.columnEB = new DataColumn("EB", typeof(double), null, MappingType.Element);
                this.columnEB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEB);
                this.columnFB = new DataColumn("FB", typeof(double), null, MappingType.Element);
                this.columnFB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private LLBDataTable tableLLB;

            /// <summary>
            /// Reached only through LLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for an LLBDataTable.
            /// </summary>
            internal LLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableLLB = ((LLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableLLB.CColumn])); }
                set { this[this.tableLLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableLLB.DColumn])); }
                set { this[this.tableLLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableLLB.EColumn])); }
                set { this[this.tableLLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableLLB.FColumn])); }
                set { this[this.tableLLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableLLB.GColumn])); }
                set { this[this.tableLLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableLLB.HColumn])); }
                set { this[this.tableLLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableLLB.IColumn])); }
                set { this[this.tableLLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableLLB.JColumn])); }
                set { this[this.tableLLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableLLB.KColumn])); }
                set { this[this.tableLLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableLLB.LColumn])); }
                set { this[this.tableLLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableLLB.MColumn])); }
                set { this[this.tableLLB.MColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableLLB.OColumn])); }
                set { this[this.tableLLB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableLLB.PColumn])); }
                set { this[this.tableLLB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableLLB.QColumn])); }
                set { this[this.tableLLB.QColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableLLB.RColumn])); }
                set { this[this.tableLLB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableLLB.SColumn])); }
                set { this[this.tableLLB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableLLB.TColumn])); }
                set { this[this.tableLLB.TColumn] = value; }
            }

            public double U
            {
                get { return ((double)(this[this.tableLLB.UColumn])); }
                set { this[this.tableLLB.UColumn] = value; }
            }

            public double V
            {
                get { return ((double)(this[this.tableLLB.VColumn])); }
                set { this[this.tableLLB.VColumn] = value; }
            }

            public double W
            {
                get { return ((double)(this[this.tableLLB.WColumn])); }
                set { this[this.tableLLB.WColumn] = value; }
            }

            public double X
            {
                get { return ((double)(this[this.tableLLB.XColumn])); }
                set { this[this.tableLLB.XColumn] = value; }
            }

            public double Y
            {
                get { return ((double)(this[this.tableLLB.YColumn])); }
                set { this[this.tableLLB.YColumn] = value; }
            }

            public double Z
            {
                get { return ((double)(this[this.tableLLB.ZColumn])); }
                set { this[this.tableLLB.ZColumn] = value; }
            }

            public double AB
            {
                get { return ((double)(this[this.tableLLB.ABColumn])); }
                set { this[this.tableLLB.ABColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableLLB.BBColumn])); }
                set { this[this.tableLLB.BBColumn] = value; }
            }

            public double CB
            {
                get { return ((double)(this[this.tableLLB.CBColumn])); }
                set { this[this.tableLLB.CBColumn] = value; }
            }

            public double DB
            {
                get { return ((double)(this[this.tableLLB.DBColumn])); }
                set { this[this.tableLLB.DBColumn] = value; }
            }

            public double EB
            {
                get { return ((double)(this[this.tableLLB.EBColumn])); }
                set { this[this.tableLLB.EBColumn] = value; }
            }

            public double FB
            {
                get { return ((double)(this[this.tableLLB.FBColumn])); }
                set { this[this.tableLLB.FBColumn] = value; }
            }
        }

        public partial class YKBDataTable : DataTable, System.Collections.IEnumerable
        {

            /// <summary>
            /// No column fields or properties: every column of this table is made by name in
            /// InitClass and read by name.
            /// </summary>
            public YKBDataTable()
            {
                // "YKB" has to stay unique in any DataSet this table joins.
                this.TableName = "YKB";
                this.InitClass();
            }

            /// <summary>
            /// Yields YKB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a YKBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new YKBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a YKB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new YKB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(YKB);
            }

            /// <summary>
            /// Adds 24 string columns, six per slot for slots 1 to 4, slot by slot. Qpn1, QPy1,
            /// QPm1, QPd1, QC_uxp1 and QC_irn_ptl1 take ordinals 0 to 5, and QC_irn_ptl4 takes 23.
            /// None has a default, so a new row holds DBNull in each.
            /// </summary>
            private void InitClass()
            {
                // The four children's slots FillDependants writes by name (BFB).
                for (int slot = 1; slot <= 4; slot++)
                    foreach (string name in new string[] { "Qpn", "QPy", "QPm", "QPd", "QC_uxp", "QC_irn_ptl" })
                        this.Columns.Add(name + slot, typeof(string));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class YKB : DataRow
        {
            /// <summary>
            /// Cached, though this row has no properties; its cells are read by name.
            /// </summary>
            private YKBDataTable tableYKB;

            /// <summary>
            /// A slot that was never written holds DBNull. Casting row["Qpn1"] straight to string
            /// then throws, so readers check IsNull first.
            /// </summary>
            internal YKB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableYKB = ((YKBDataTable)(this.Table));
            }
        }

        public partial class KLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Twenty-three named columns. I, J, K, U, V and W are strings with no default; the
            /// rest are doubles with a default of 0.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;
            private DataColumn columnU;
            private DataColumn columnV;
            private DataColumn columnW;
            private DataColumn columnX;
            private DataColumn columnY;

            /// <summary>
            /// "KLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public KLBDataTable()
            {
                this.TableName = "KLB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            public DataColumn UColumn
            {
                get { return this.columnU; }
            }

            public DataColumn VColumn
            {
                get { return this.columnV; }
            }

            public DataColumn WColumn
            {
                get { return this.columnW; }
            }

            public DataColumn XColumn
            {
                get { return this.columnX; }
            }

            public DataColumn YColumn
            {
                get { return this.columnY; }
            }

            /// <summary>
            /// Yields KLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a KLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new KLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a KLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new KLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(KLB);
            }

            private void InitClass()
            {
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                // I, J and K hold DBNull on a new row and read as empty strings.
                this.columnI = new DataColumn("I", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
                // U, V and W likewise start as DBNull and read as empty strings.
                this.columnU = new DataColumn("U", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnU);
                this.columnV = new DataColumn("V", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnV);
                this.columnW = new DataColumn("W", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnW);
                this.columnX = new DataColumn("X", typeof(double), null, MappingType.Element);
                this.columnX.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnX);
                this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
                this.columnY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnY);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class KLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private KLBDataTable tableKLB;

            /// <summary>
            /// Reached only through KLBDataTable.NewRowFromBuilder. The cast below relies on the
            /// row being built for a KLBDataTable.
            /// </summary>
            internal KLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableKLB = ((KLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableKLB.CColumn])); }
                set { this[this.tableKLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableKLB.DColumn])); }
                set { this[this.tableKLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableKLB.EColumn])); }
                set { this[this.tableKLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableKLB.FColumn])); }
                set { this[this.tableKLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableKLB.GColumn])); }
                set { this[this.tableKLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableKLB.HColumn])); }
                set { this[this.tableKLB.HColumn] = value; }
            }

            public string I
            {
                get
                {
                    if (this.IsNull(this.tableKLB.IColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.IColumn]));
                }
                set { this[this.tableKLB.IColumn] = value; }
            }

            public string J
            {
                get
                {
                    if (this.IsNull(this.tableKLB.JColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.JColumn]));
                }
                set { this[this.tableKLB.JColumn] = value; }
            }

            public string K
            {
                get
                {
                    if (this.IsNull(this.tableKLB.KColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.KColumn]));
                }
                set { this[this.tableKLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableKLB.LColumn])); }
                set { this[this.tableKLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableKLB.MColumn])); }
                set { this[this.tableKLB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableKLB.NColumn])); }
                set { this[this.tableKLB.NColumn] = value; }
            }

            /// <summary>IsNNull.</summary>
            public bool XB()
            {
                // N is a double with a default of 0, so a new row answers false. The answer
                // becomes true only once DBNull is written to N. A stored NaN is a value, not
                // DBNull, and also answers false.
                return this.IsNull(this.tableKLB.NColumn);
            }

            public double O
            {
                get { return ((double)(this[this.tableKLB.OColumn])); }
                set { this[this.tableKLB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableKLB.PColumn])); }
                set { this[this.tableKLB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableKLB.QColumn])); }
                set { this[this.tableKLB.QColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableKLB.RColumn])); }
                set { this[this.tableKLB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableKLB.SColumn])); }
                set { this[this.tableKLB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableKLB.TColumn])); }
                set { this[this.tableKLB.TColumn] = value; }
            }

            public string U
            {
                get
                {
                    if (this.IsNull(this.tableKLB.UColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.UColumn]));
                }
                set { this[this.tableKLB.UColumn] = value; }
            }

            public string V
            {
                get
                {
                    if (this.IsNull(this.tableKLB.VColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.VColumn]));
                }
                set { this[this.tableKLB.VColumn] = value; }
            }

            public string W
            {
                get
                {
                    if (this.IsNull(this.tableKLB.WColumn)) return string.Empty;
                    return ((string)(this[this.tableKLB.WColumn]));
                }
                set { this[this.tableKLB.WColumn] = value; }
            }

            public double X
            {
                get { return ((double)(this[this.tableKLB.XColumn])); }
                set { this[this.tableKLB.XColumn] = value; }
            }

            public double Y
            {
                get { return ((double)(this[this.tableKLB.YColumn])); }
                set { this[this.tableKLB.YColumn] = value; }
            }
        }

        public partial class XKBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Fifteen named double columns with a default of 0: D, F and then H to T.
            /// </summary>
            private DataColumn columnD;
            private DataColumn columnF;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;

            /// <summary>
            /// "XKB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public XKBDataTable()
            {
                this.TableName = "XKB";
                this.InitClass();
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            /// <summary>
            /// Yields XKB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an XKBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new XKBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an XKB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new XKB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(XKB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: D is 0, F is 1, H is 2 and T is 14.
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class XKB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private XKBDataTable tableXKB;

            /// <summary>
            /// Reached only through XKBDataTable.NewRowFromBuilder.
            /// </summary>
            internal XKB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableXKB = ((XKBDataTable)(this.Table));
            }

            public double D
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableXKB.DColumn])); }
                set { this[this.tableXKB.DColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableXKB.FColumn])); }
                set { this[this.tableXKB.FColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableXKB.HColumn])); }
                set { this[this.tableXKB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableXKB.IColumn])); }
                set { this[this.tableXKB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableXKB.JColumn])); }
                set { this[this.tableXKB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableXKB.KColumn])); }
                set { this[this.tableXKB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableXKB.LColumn])); }
                set { this[this.tableXKB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableXKB.MColumn])); }
                set { this[this.tableXKB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableXKB.NColumn])); }
                set { this[this.tableXKB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableXKB.OColumn])); }
                set { this[this.tableXKB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableXKB.PColumn])); }
                set { this[this.tableXKB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableXKB.QColumn])); }
                set { this[this.tableXKB.QColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableXKB.RColumn])); }
                set { this[this.tableXKB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableXKB.SColumn])); }
                set { this[this.tableXKB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableXKB.TColumn])); }
                set { this[this.tableXKB.TColumn] = value; }
            }
        }

        public partial class ALBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Fifteen named double columns with a default of 0: C, D, F to J and L to S.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;

            /// <summary>
            /// "ALB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public ALBDataTable()
            {
                this.TableName = "ALB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            /// <summary>
            /// Yields ALB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an ALBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ALBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an ALB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ALB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ALB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0, F is 2, L is 7 and S is 14.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ALB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private ALBDataTable tableALB;

            /// <summary>
            /// Reached only through ALBDataTable.NewRowFromBuilder.
            /// </summary>
            internal ALB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableALB = ((ALBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableALB.CColumn])); }
                set { this[this.tableALB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableALB.DColumn])); }
                set { this[this.tableALB.DColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableALB.FColumn])); }
                set { this[this.tableALB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableALB.GColumn])); }
                set { this[this.tableALB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableALB.HColumn])); }
                set { this[this.tableALB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableALB.IColumn])); }
                set { this[this.tableALB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableALB.JColumn])); }
                set { this[this.tableALB.JColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableALB.LColumn])); }
                set { this[this.tableALB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableALB.MColumn])); }
                set { this[this.tableALB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableALB.NColumn])); }
                set { this[this.tableALB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableALB.OColumn])); }
                set { this[this.tableALB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableALB.PColumn])); }
                set { this[this.tableALB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableALB.QColumn])); }
                set { this[this.tableALB.QColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableALB.RColumn])); }
                set { this[this.tableALB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableALB.SColumn])); }
                set { this[this.tableALB.SColumn] = value; }
            }
        }

        public partial class ZKBDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;
            private DataColumn columnQ;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;

            /// <summary>
            /// "ZKB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public ZKBDataTable()
            {
                this.TableName = "ZKB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            /// <summary>
            /// Yields ZKB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a ZKBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ZKBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a ZKB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ZKB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ZKB);
            }

            private void InitClass()
            {
                // C and D come first, at ordinals 0 and 1. Both start as DBNull on a new row, and
                // T ends at 15.
                this.columnC = new DataColumn("C", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnD);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ZKB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private ZKBDataTable tableZKB;

            /// <summary>
            /// Reached only through ZKBDataTable.NewRowFromBuilder.
            /// </summary>
            internal ZKB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableZKB = ((ZKBDataTable)(this.Table));
            }

            public string C
            {
                get
                {
                    // An unset C and an empty C read the same here. W tells them apart.
                    if (this.IsNull(this.tableZKB.CColumn)) return string.Empty;
                    return ((string)(this[this.tableZKB.CColumn]));
                }
                set { this[this.tableZKB.CColumn] = value; }
            }

            /// <summary>IsCNull.</summary>
            public bool W()
            {
                // True for a new row until C is written, since C has no default.
                return this.IsNull(this.tableZKB.CColumn);
            }

            public string D
            {
                get
                {
                    // D has no null check of its own on this row; IsNull on DColumn does that job.
                    if (this.IsNull(this.tableZKB.DColumn)) return string.Empty;
                    return ((string)(this[this.tableZKB.DColumn]));
                }
                set { this[this.tableZKB.DColumn] = value; }
            }

            public double F
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableZKB.FColumn])); }
                set { this[this.tableZKB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableZKB.GColumn])); }
                set { this[this.tableZKB.GColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableZKB.IColumn])); }
                set { this[this.tableZKB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableZKB.JColumn])); }
                set { this[this.tableZKB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableZKB.KColumn])); }
                set { this[this.tableZKB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableZKB.LColumn])); }
                set { this[this.tableZKB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableZKB.MColumn])); }
                set { this[this.tableZKB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableZKB.NColumn])); }
                set { this[this.tableZKB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableZKB.OColumn])); }
                set { this[this.tableZKB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableZKB.PColumn])); }
                set { this[this.tableZKB.PColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableZKB.QColumn])); }
                set { this[this.tableZKB.QColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableZKB.RColumn])); }
                set { this[this.tableZKB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableZKB.SColumn])); }
                set { this[this.tableZKB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableZKB.TColumn])); }
                set { this[this.tableZKB.TColumn] = value; }
            }
        }

        public partial class CLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Four double columns, C to F, each with a default of 0.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;

            /// <summary>
            /// "CLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public CLBDataTable()
            {
                this.TableName = "CLB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            /// <summary>
            /// Yields CLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a CLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a CLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(CLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0 and F is 3.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private CLBDataTable tableCLB;

            /// <summary>
            /// Reached only through CLBDataTable.NewRowFromBuilder.
            /// </summary>
            internal CLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCLB = ((CLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableCLB.CColumn])); }
                set { this[this.tableCLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableCLB.DColumn])); }
                set { this[this.tableCLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableCLB.EColumn])); }
                set { this[this.tableCLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableCLB.FColumn])); }
                set { this[this.tableCLB.FColumn] = value; }
            }
        }

        public partial class BLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Fourteen double columns, C to P, each with a default of 0.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnP;

            /// <summary>
            /// "BLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public BLBDataTable()
            {
                this.TableName = "BLB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn PColumn
            {
                get { return this.columnP; }
            }

            /// <summary>
            /// Yields BLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a BLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new BLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a BLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(BLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0 and P is 13.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnP = new DataColumn("P", typeof(double), null, MappingType.Element);
                this.columnP.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnP);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private BLBDataTable tableBLB;

            /// <summary>
            /// Reached only through BLBDataTable.NewRowFromBuilder.
            /// </summary>
            internal BLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBLB = ((BLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableBLB.CColumn])); }
                set { this[this.tableBLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableBLB.DColumn])); }
                set { this[this.tableBLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableBLB.EColumn])); }
                set { this[this.tableBLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableBLB.FColumn])); }
                set { this[this.tableBLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableBLB.GColumn])); }
                set { this[this.tableBLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableBLB.HColumn])); }
                set { this[this.tableBLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableBLB.IColumn])); }
                set { this[this.tableBLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableBLB.JColumn])); }
                set { this[this.tableBLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableBLB.KColumn])); }
                set { this[this.tableBLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableBLB.LColumn])); }
                set { this[this.tableBLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableBLB.MColumn])); }
                set { this[this.tableBLB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableBLB.NColumn])); }
                set { this[this.tableBLB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableBLB.OColumn])); }
                set { this[this.tableBLB.OColumn] = value; }
            }

            public double P
            {
                get { return ((double)(this[this.tableBLB.PColumn])); }
                set { this[this.tableBLB.PColumn] = value; }
            }
        }

        public partial class MKBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Five named columns. D, E, H and M are strings with no default; N is the only double,
            /// with a default of 0.
            /// </summary>
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnH;
            private DataColumn columnM;
            private DataColumn columnN;

            /// <summary>
            /// "MKB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MKBDataTable()
            {
                this.TableName = "MKB";
                this.InitClass();
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            /// <summary>
            /// Yields MKB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MKBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MKBDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MKB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MKB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MKB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: D is 0, E is 1, H is 2, M is 3 and N is 4.
                this.columnD = new DataColumn("D", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnE);
                this.columnH = new DataColumn("H", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnH);
                this.columnM = new DataColumn("M", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MKB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MKBDataTable tableMKB;

            /// <summary>
            /// Reached only through MKBDataTable.NewRowFromBuilder.
            /// </summary>
            internal MKB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMKB = ((MKBDataTable)(this.Table));
            }

            public string D
            {
                get
                {
                    // D maps DBNull to an empty string; IsNull on DColumn tells unset from empty.
                    if (this.IsNull(this.tableMKB.DColumn)) return string.Empty;
                    return ((string)(this[this.tableMKB.DColumn]));
                }
                set { this[this.tableMKB.DColumn] = value; }
            }

            public string E
            {
                get
                {
                    if (this.IsNull(this.tableMKB.EColumn)) return string.Empty;
                    return ((string)(this[this.tableMKB.EColumn]));
                }
                set { this[this.tableMKB.EColumn] = value; }
            }

            /// <summary>IsENull.</summary>
            public bool IB()
            {
                // True on a new row until E is written, since E has no default. The E getter would
                // show an empty string either way.
                return this.IsNull(this.tableMKB.EColumn);
            }

            public string H
            {
                get
                {
                    if (this.IsNull(this.tableMKB.HColumn)) return string.Empty;
                    return ((string)(this[this.tableMKB.HColumn]));
                }
                set { this[this.tableMKB.HColumn] = value; }
            }

            /// <summary>IsHNull.</summary>
            public bool OB()
            {
                // Same as IB, for H.
                return this.IsNull(this.tableMKB.HColumn);
            }

            public string M
            {
                get
                {
                    if (this.IsNull(this.tableMKB.MColumn)) return string.Empty;
                    return ((string)(this[this.tableMKB.MColumn]));
                }
                set { this[this.tableMKB.MColumn] = value; }
            }

            /// <summary>IsMNull.</summary>
            public bool YB()
            {
                // Same as IB, for M.
                return this.IsNull(this.tableMKB.MColumn);
            }

            public double N
            {
                // N defaults to 0, so the cast throws only once DBNull has been written.
                get { return ((double)(this[this.tableMKB.NColumn])); }
                set { this[this.tableMKB.NColumn] = value; }
            }
        }

        public partial class DLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Seventeen double columns with a default of 0: C to O, then R to U.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;
            private DataColumn columnM;
            private DataColumn columnN;
            private DataColumn columnO;
            private DataColumn columnR;
            private DataColumn columnS;
            private DataColumn columnT;
            private DataColumn columnU;

            /// <summary>
            /// "DLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public DLBDataTable()
            {
                this.TableName = "DLB";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn DColumn
            {
                get { return this.columnD; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn RColumn
            {
                get { return this.columnR; }
            }

            public DataColumn SColumn
            {
                get { return this.columnS; }
            }

            public DataColumn TColumn
            {
                get { return this.columnT; }
            }

            public DataColumn UColumn
            {
                get { return this.columnU; }
            }

            /// <summary>
            /// Yields DLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a DLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a DLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0, O is 12, R is 13 and U is 16.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                this.columnD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                this.columnR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnR);
                this.columnS = new DataColumn("S", typeof(double), null, MappingType.Element);
                this.columnS.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnS);
                this.columnT = new DataColumn("T", typeof(double), null, MappingType.Element);
                this.columnT.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnT);
                this.columnU = new DataColumn("U", typeof(double), null, MappingType.Element);
                this.columnU.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnU);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private DLBDataTable tableDLB;

            /// <summary>
            /// Reached only through DLBDataTable.NewRowFromBuilder.
            /// </summary>
            internal DLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tableDLB = ((DLBDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableDLB.CColumn])); }
                set { this[this.tableDLB.CColumn] = value; }
            }

            public double D
            {
                get { return ((double)(this[this.tableDLB.DColumn])); }
                set { this[this.tableDLB.DColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableDLB.EColumn])); }
                set { this[this.tableDLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tableDLB.FColumn])); }
                set { this[this.tableDLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableDLB.GColumn])); }
                set { this[this.tableDLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tableDLB.HColumn])); }
                set { this[this.tableDLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableDLB.IColumn])); }
                set { this[this.tableDLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tableDLB.JColumn])); }
                set { this[this.tableDLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableDLB.KColumn])); }
                set { this[this.tableDLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableDLB.LColumn])); }
                set { this[this.tableDLB.LColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableDLB.MColumn])); }
                set { this[this.tableDLB.MColumn] = value; }
            }

            public double N
            {
                get { return ((double)(this[this.tableDLB.NColumn])); }
                set { this[this.tableDLB.NColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableDLB.OColumn])); }
                set { this[this.tableDLB.OColumn] = value; }
            }

            public double R
            {
                get { return ((double)(this[this.tableDLB.RColumn])); }
                set { this[this.tableDLB.RColumn] = value; }
            }

            public double S
            {
                get { return ((double)(this[this.tableDLB.SColumn])); }
                set { this[this.tableDLB.SColumn] = value; }
            }

            public double T
            {
                get { return ((double)(this[this.tableDLB.TColumn])); }
                set { this[this.tableDLB.TColumn] = value; }
            }

            public double U
            {
                get { return ((double)(this[this.tableDLB.UColumn])); }
                set { this[this.tableDLB.UColumn] = value; }
            }
        }

        public partial class ZWBDataTable : DataTable, System.Collections.IEnumerable
        {

            /// <summary>
            /// A table with no columns. Since NewRowFromBuilder is not overridden, its rows are
            /// plain DataRow objects with nothing to read.
            /// </summary>
            public ZWBDataTable()
            {
                // "ZWB" has to stay unique in any DataSet this table joins.
                this.TableName = "ZWB";
                this.InitClass();
            }

            /// <summary>
            /// Yields plain DataRow objects typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a ZWBDataTable, still with no columns.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ZWBDataTable();
            }

            /// <summary>
            /// Adds nothing, so ZWBDataTable starts with a column count of 0.
            /// </summary>
            private void InitClass()
            {
            }
        }

        public partial class PLBDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Eight double columns, E to L, each with a default of 0.
            /// </summary>
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnL;

            /// <summary>
            /// "PLB" has to stay unique in any DataSet this table joins.
            /// </summary>
            public PLBDataTable()
            {
                this.TableName = "PLB";
                this.InitClass();
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn JColumn
            {
                get { return this.columnJ; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            /// <summary>
            /// Yields PLB rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as a PLBDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new PLBDataTable();
            }

            /// <summary>
            /// Makes every row of this table a PLB.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PLB(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PLB);
            }

            private void InitClass()
            {
                // Ordinals follow add order: E is 0 and L is 7.
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                this.columnJ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJ);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PLB : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private PLBDataTable tablePLB;

            /// <summary>
            /// Reached only through PLBDataTable.NewRowFromBuilder.
            /// </summary>
            internal PLB(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePLB = ((PLBDataTable)(this.Table));
            }

            public double E
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tablePLB.EColumn])); }
                set { this[this.tablePLB.EColumn] = value; }
            }

            public double F
            {
                get { return ((double)(this[this.tablePLB.FColumn])); }
                set { this[this.tablePLB.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tablePLB.GColumn])); }
                set { this[this.tablePLB.GColumn] = value; }
            }

            public double H
            {
                get { return ((double)(this[this.tablePLB.HColumn])); }
                set { this[this.tablePLB.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tablePLB.IColumn])); }
                set { this[this.tablePLB.IColumn] = value; }
            }

            public double J
            {
                get { return ((double)(this[this.tablePLB.JColumn])); }
                set { this[this.tablePLB.JColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tablePLB.KColumn])); }
                set { this[this.tablePLB.KColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tablePLB.LColumn])); }
                set { this[this.tablePLB.LColumn] = value; }
            }
        }

        public partial class MNTDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Twenty-one double columns with a default of 0 and no strings. HB and DC are doubles
            /// here, though NLB holds HB and MLB holds DC as strings.
            /// </summary>
            private DataColumn columnC;
            private DataColumn columnE;
            private DataColumn columnG;
            private DataColumn columnK;
            private DataColumn columnM;
            private DataColumn columnO;
            private DataColumn columnBB;
            private DataColumn columnDC;
            private DataColumn columnEC;
            private DataColumn columnGC;
            private DataColumn columnHB;
            private DataColumn columnJB;
            private DataColumn columnMB;
            private DataColumn columnNB;
            private DataColumn columnQB;
            private DataColumn columnTC;
            private DataColumn columnUC;
            private DataColumn columnVC;
            private DataColumn columnWC;
            private DataColumn columnXC;
            private DataColumn columnYC;

            /// <summary>
            /// "MNT" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNTDataTable()
            {
                this.TableName = "MNT";
                this.InitClass();
            }

            public DataColumn CColumn
            {
                get { return this.columnC; }
            }

            public DataColumn EColumn
            {
                get { return this.columnE; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn OColumn
            {
                get { return this.columnO; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            public DataColumn DCColumn
            {
                get { return this.columnDC; }
            }

            public DataColumn ECColumn
            {
                get { return this.columnEC; }
            }

            public DataColumn GCColumn
            {
                get { return this.columnGC; }
            }

            public DataColumn HBColumn
            {
                get { return this.columnHB; }
            }

            public DataColumn JBColumn
            {
                get { return this.columnJB; }
            }

            public DataColumn MBColumn
            {
                get { return this.columnMB; }
            }

            public DataColumn NBColumn
            {
                get { return this.columnNB; }
            }

            public DataColumn QBColumn
            {
                get { return this.columnQB; }
            }

            public DataColumn TCColumn
            {
                get { return this.columnTC; }
            }

            public DataColumn UCColumn
            {
                get { return this.columnUC; }
            }

            public DataColumn VCColumn
            {
                get { return this.columnVC; }
            }

            public DataColumn WCColumn
            {
                get { return this.columnWC; }
            }

            public DataColumn XCColumn
            {
                get { return this.columnXC; }
            }

            public DataColumn YCColumn
            {
                get { return this.columnYC; }
            }

            /// <summary>
            /// Yields MNTRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNTDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNTDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNTRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNTRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNTRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: C is 0, O is 5, BB is 6 and YC is 20.
                this.columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                this.columnC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC);
                this.columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                this.columnE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                this.columnO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnO);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
                this.columnDC = new DataColumn("DC", typeof(double), null, MappingType.Element);
                this.columnDC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDC);
                this.columnEC = new DataColumn("EC", typeof(double), null, MappingType.Element);
                this.columnEC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEC);
                this.columnGC = new DataColumn("GC", typeof(double), null, MappingType.Element);
                this.columnGC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGC);
                this.columnHB = new DataColumn("HB", typeof(double), null, MappingType.Element);
                this.columnHB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHB);
                this.columnJB = new DataColumn("JB", typeof(double), null, MappingType.Element);
                this.columnJB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJB);
                this.columnMB = new DataColumn("MB", typeof(double), null, MappingType.Element);
                this.columnMB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMB);
                this.columnNB = new DataColumn("NB", typeof(double), null, MappingType.Element);
                this.columnNB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNB);
                this.columnQB = new DataColumn("QB", typeof(double), null, MappingType.Element);
                this.columnQB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQB);
                this.columnTC = new DataColumn("TC", typeof(double), null, MappingType.Element);
                this.columnTC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTC);
                this.columnUC = new DataColumn("UC", typeof(double), null, MappingType.Element);
                this.columnUC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnUC);
                this.columnVC = new DataColumn("VC", typeof(double), null, MappingType.Element);
                this.columnVC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVC);
                this.columnWC = new DataColumn("WC", typeof(double), null, MappingType.Element);
                this.columnWC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWC);
                this.columnXC = new DataColumn("XC", typeof(double), null, MappingType.Element);
                this.columnXC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXC);
                this.columnYC = new DataColumn("YC", typeof(double), null, MappingType.Element);
                this.columnYC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYC);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNTRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNTDataTable tableMNT;

            /// <summary>
            /// Reached only through MNTDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNTRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNT = ((MNTDataTable)(this.Table));
            }

            public double C
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNT.CColumn])); }
                set { this[this.tableMNT.CColumn] = value; }
            }

            public double E
            {
                get { return ((double)(this[this.tableMNT.EColumn])); }
                set { this[this.tableMNT.EColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableMNT.GColumn])); }
                set { this[this.tableMNT.GColumn] = value; }
            }

            public double K
            {
                get { return ((double)(this[this.tableMNT.KColumn])); }
                set { this[this.tableMNT.KColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableMNT.MColumn])); }
                set { this[this.tableMNT.MColumn] = value; }
            }

            public double O
            {
                get { return ((double)(this[this.tableMNT.OColumn])); }
                set { this[this.tableMNT.OColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableMNT.BBColumn])); }
                set { this[this.tableMNT.BBColumn] = value; }
            }

            public double DC
            {
                get { return ((double)(this[this.tableMNT.DCColumn])); }
                set { this[this.tableMNT.DCColumn] = value; }
            }

            public double EC
            {
                get { return ((double)(this[this.tableMNT.ECColumn])); }
                set { this[this.tableMNT.ECColumn] = value; }
            }

            public double GC
            {
                get { return ((double)(this[this.tableMNT.GCColumn])); }
                set { this[this.tableMNT.GCColumn] = value; }
            }

            public double HB
            {
                get { return ((double)(this[this.tableMNT.HBColumn])); }
                set { this[this.tableMNT.HBColumn] = value; }
            }

            public double JB
            {
                get { return ((double)(this[this.tableMNT.JBColumn])); }
                set { this[this.tableMNT.JBColumn] = value; }
            }

            public double MB
            {
                get { return ((double)(this[this.tableMNT.MBColumn])); }
                set { this[this.tableMNT.MBColumn] = value; }
            }

            public double NB
            {
                get { return ((double)(this[this.tableMNT.NBColumn])); }
                set { this[this.tableMNT.NBColumn] = value; }
            }

            public double QB
            {
                get { return ((double)(this[this.tableMNT.QBColumn])); }
                set { this[this.tableMNT.QBColumn] = value; }
            }

            public double TC
            {
                get { return ((double)(this[this.tableMNT.TCColumn])); }
                set { this[this.tableMNT.TCColumn] = value; }
            }

            public double UC
            {
                get { return ((double)(this[this.tableMNT.UCColumn])); }
                set { this[this.tableMNT.UCColumn] = value; }
            }

            public double VC
            {
                get { return ((double)(this[this.tableMNT.VCColumn])); }
                set { this[this.tableMNT.VCColumn] = value; }
            }

            public double WC
            {
                get { return ((double)(this[this.tableMNT.WCColumn])); }
                set { this[this.tableMNT.WCColumn] = value; }
            }

            public double XC
            {
                get { return ((double)(this[this.tableMNT.XCColumn])); }
                set { this[this.tableMNT.XCColumn] = value; }
            }

            public double YC
            {
                get { return ((double)(this[this.tableMNT.YCColumn])); }
                set { this[this.tableMNT.YCColumn] = value; }
            }
        }

        public partial class MNODataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Eight double columns with a default of 0: F, G, M, Y, BB, CB, EB and FB.
            /// </summary>
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnM;
            private DataColumn columnY;
            private DataColumn columnBB;
            private DataColumn columnCB;
            private DataColumn columnEB;
            private DataColumn columnFB;

            /// <summary>
            /// "MNO" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNODataTable()
            {
                this.TableName = "MNO";
                this.InitClass();
            }

            public DataColumn FColumn
            {
                get { return this.columnF; }
            }

            public DataColumn GColumn
            {
                get { return this.columnG; }
            }

            public DataColumn MColumn
            {
                get { return this.columnM; }
            }

            public DataColumn YColumn
            {
                get { return this.columnY; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            public DataColumn CBColumn
            {
                get { return this.columnCB; }
            }

            public DataColumn EBColumn
            {
                get { return this.columnEB; }
            }

            public DataColumn FBColumn
            {
                get { return this.columnFB; }
            }

            /// <summary>
            /// Yields MNORow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNODataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNODataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNORow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNORow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNORow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: F is 0, Y is 3 and FB is 7.
                this.columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                this.columnF.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF);
                this.columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                this.columnG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG);
                this.columnM = new DataColumn("M", typeof(double), null, MappingType.Element);
                this.columnM.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnM);
                this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
                this.columnY.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnY);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
                this.columnCB = new DataColumn("CB", typeof(double), null, MappingType.Element);
                this.columnCB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCB);
                this.columnEB = new DataColumn("EB", typeof(double), null, MappingType.Element);
                this.columnEB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEB);
                this.columnFB = new DataColumn("FB", typeof(double), null, MappingType.Element);
                this.columnFB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNORow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNODataTable tableMNO;

            /// <summary>
            /// Reached only through MNODataTable.NewRowFromBuilder.
            /// </summary>
            internal MNORow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNO = ((MNODataTable)(this.Table));
            }

            public double F
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNO.FColumn])); }
                set { this[this.tableMNO.FColumn] = value; }
            }

            public double G
            {
                get { return ((double)(this[this.tableMNO.GColumn])); }
                set { this[this.tableMNO.GColumn] = value; }
            }

            public double M
            {
                get { return ((double)(this[this.tableMNO.MColumn])); }
                set { this[this.tableMNO.MColumn] = value; }
            }

            public double Y
            {
                get { return ((double)(this[this.tableMNO.YColumn])); }
                set { this[this.tableMNO.YColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableMNO.BBColumn])); }
                set { this[this.tableMNO.BBColumn] = value; }
            }

            public double CB
            {
                get { return ((double)(this[this.tableMNO.CBColumn])); }
                set { this[this.tableMNO.CBColumn] = value; }
            }

            public double EB
            {
                get { return ((double)(this[this.tableMNO.EBColumn])); }
                set { this[this.tableMNO.EBColumn] = value; }
            }

            public double FB
            {
                get { return ((double)(this[this.tableMNO.FBColumn])); }
                set { this[this.tableMNO.FBColumn] = value; }
            }
        }

        public partial class MNLDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Three double columns with a default of 0: K, IB and MB.
            /// </summary>
            private DataColumn columnK;
            private DataColumn columnIB;
            private DataColumn columnMB;

            /// <summary>
            /// "MNL" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNLDataTable()
            {
                this.TableName = "MNL";
                this.InitClass();
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn IBColumn
            {
                get { return this.columnIB; }
            }

            public DataColumn MBColumn
            {
                get { return this.columnMB; }
            }

            /// <summary>
            /// Yields MNLRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNLDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNLDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNLRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNLRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNLRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: K is 0, IB is 1 and MB is 2.
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnIB = new DataColumn("IB", typeof(double), null, MappingType.Element);
                this.columnIB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIB);
                this.columnMB = new DataColumn("MB", typeof(double), null, MappingType.Element);
                this.columnMB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNLRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNLDataTable tableMNL;

            /// <summary>
            /// Reached only through MNLDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNLRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNL = ((MNLDataTable)(this.Table));
            }

            public double K
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNL.KColumn])); }
                set { this[this.tableMNL.KColumn] = value; }
            }

            public double IB
            {
                get { return ((double)(this[this.tableMNL.IBColumn])); }
                set { this[this.tableMNL.IBColumn] = value; }
            }

            public double MB
            {
                get { return ((double)(this[this.tableMNL.MBColumn])); }
                set { this[this.tableMNL.MBColumn] = value; }
            }
        }

        public partial class MNMDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Twenty-three double columns with a default of 0. KB is a double here though NLB
            /// holds it as a string.
            /// </summary>
            private DataColumn columnAC;
            private DataColumn columnDB;
            private DataColumn columnEC;
            private DataColumn columnFB;
            private DataColumn columnGB;
            private DataColumn columnHC;
            private DataColumn columnIC;
            private DataColumn columnJC;
            private DataColumn columnKB;
            private DataColumn columnKC;
            private DataColumn columnLB;
            private DataColumn columnLC;
            private DataColumn columnMB;
            private DataColumn columnNB;
            private DataColumn columnOB;
            private DataColumn columnPB;
            private DataColumn columnQB;
            private DataColumn columnTB;
            private DataColumn columnVB;
            private DataColumn columnWB;
            private DataColumn columnXB;
            private DataColumn columnYB;
            private DataColumn columnZB;

            /// <summary>
            /// "MNM" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNMDataTable()
            {
                this.TableName = "MNM";
                this.InitClass();
            }

            public DataColumn ACColumn
            {
                get { return this.columnAC; }
            }

            public DataColumn DBColumn
            {
                get { return this.columnDB; }
            }

            public DataColumn ECColumn
            {
                get { return this.columnEC; }
            }

            public DataColumn FBColumn
            {
                get { return this.columnFB; }
            }

            public DataColumn GBColumn
            {
                get { return this.columnGB; }
            }

            public DataColumn HCColumn
            {
                get { return this.columnHC; }
            }

            public DataColumn ICColumn
            {
                get { return this.columnIC; }
            }

            public DataColumn JCColumn
            {
                get { return this.columnJC; }
            }

            public DataColumn KBColumn
            {
                get { return this.columnKB; }
            }

            public DataColumn KCColumn
            {
                get { return this.columnKC; }
            }

            public DataColumn LBColumn
            {
                get { return this.columnLB; }
            }

            public DataColumn LCColumn
            {
                get { return this.columnLC; }
            }

            public DataColumn MBColumn
            {
                get { return this.columnMB; }
            }

            public DataColumn NBColumn
            {
                get { return this.columnNB; }
            }

            public DataColumn OBColumn
            {
                get { return this.columnOB; }
            }

            public DataColumn PBColumn
            {
                get { return this.columnPB; }
            }

            public DataColumn QBColumn
            {
                get { return this.columnQB; }
            }

            public DataColumn TBColumn
            {
                get { return this.columnTB; }
            }

            public DataColumn VBColumn
            {
                get { return this.columnVB; }
            }

            public DataColumn WBColumn
            {
                get { return this.columnWB; }
            }

            public DataColumn XBColumn
            {
                get { return this.columnXB; }
            }

            public DataColumn YBColumn
            {
                get { return this.columnYB; }
            }

            public DataColumn ZBColumn
            {
                get { return this.columnZB; }
            }

            /// <summary>
            /// Yields MNMRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNMDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNMDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNMRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNMRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNMRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: AC is 0, KB is 8, QB is 16 and ZB is 22.
                this.columnAC = new DataColumn("AC", typeof(double), null, MappingType.Element);
                this.columnAC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC);
                this.columnDB = new DataColumn("DB", typeof(double), null, MappingType.Element);
                this.columnDB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDB);
                this.columnEC = new DataColumn("EC", typeof(double), null, MappingType.Element);
                this.columnEC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnEC);
                this.columnFB = new DataColumn("FB", typeof(double), null, MappingType.Element);
                this.columnFB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnFB);
                this.columnGB = new DataColumn("GB", typeof(double), null, MappingType.Element);
                this.columnGB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGB);
                this.columnHC = new DataColumn("HC", typeof(double), null, MappingType.Element);
                this.columnHC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHC);
                this.columnIC = new DataColumn("IC", typeof(double), null, MappingType.Element);
                this.columnIC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnIC);
                this.columnJC = new DataColumn("JC", typeof(double), null, MappingType.Element);
                this.columnJC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnJC);
                this.columnKB = new DataColumn("KB", typeof(double), null, MappingType.Element);
                this.columnKB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKB);
                this.columnKC = new DataColumn("KC", typeof(double), null, MappingType.Element);
                this.columnKC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnKC);
                this.columnLB = new DataColumn("LB", typeof(double), null, MappingType.Element);
                this.columnLB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLB);
                this.columnLC = new DataColumn("LC", typeof(double), null, MappingType.Element);
                this.columnLC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLC);
                this.columnMB = new DataColumn("MB", typeof(double), null, MappingType.Element);
                this.columnMB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMB);
                this.columnNB = new DataColumn("NB", typeof(double), null, MappingType.Element);
                this.columnNB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNB);
                this.columnOB = new DataColumn("OB", typeof(double), null, MappingType.Element);
                this.columnOB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOB);
                this.columnPB = new DataColumn("PB", typeof(double), null, MappingType.Element);
                this.columnPB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPB);
                this.columnQB = new DataColumn("QB", typeof(double), null, MappingType.Element);
                this.columnQB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQB);
                this.columnTB = new DataColumn("TB", typeof(double), null, MappingType.Element);
                this.columnTB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnTB);
                this.columnVB = new DataColumn("VB", typeof(double), null, MappingType.Element);
                this.columnVB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVB);
                this.columnWB = new DataColumn("WB", typeof(double), null, MappingType.Element);
                this.columnWB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnWB);
                this.columnXB = new DataColumn("XB", typeof(double), null, MappingType.Element);
                this.columnXB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXB);
                this.columnYB = new DataColumn("YB", typeof(double), null, MappingType.Element);
                this.columnYB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnYB);
                this.columnZB = new DataColumn("ZB", typeof(double), null, MappingType.Element);
                this.columnZB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNMRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNMDataTable tableMNM;

            /// <summary>
            /// Reached only through MNMDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNMRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNM = ((MNMDataTable)(this.Table));
            }

            public double AC
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNM.ACColumn])); }
                set { this[this.tableMNM.ACColumn] = value; }
            }

            public double DB
            {
                get { return ((double)(this[this.tableMNM.DBColumn])); }
                set { this[this.tableMNM.DBColumn] = value; }
            }

            public double EC
            {
                get { return ((double)(this[this.tableMNM.ECColumn])); }
                set { this[this.tableMNM.ECColumn] = value; }
            }

            public double FB
            {
                get { return ((double)(this[this.tableMNM.FBColumn])); }
                set { this[this.tableMNM.FBColumn] = value; }
            }

            public double GB
            {
                get { return ((double)(this[this.tableMNM.GBColumn])); }
                set { this[this.tableMNM.GBColumn] = value; }
            }

            public double HC
            {
                get { return ((double)(this[this.tableMNM.HCColumn])); }
                set { this[this.tableMNM.HCColumn] = value; }
            }

            public double IC
            {
                get { return ((double)(this[this.tableMNM.ICColumn])); }
                set { this[this.tableMNM.ICColumn] = value; }
            }

            public double JC
            {
                get { return ((double)(this[this.tableMNM.JCColumn])); }
                set { this[this.tableMNM.JCColumn] = value; }
            }

            public double KB
            {
                get { return ((double)(this[this.tableMNM.KBColumn])); }
                set { this[this.tableMNM.KBColumn] = value; }
            }

            public double KC
            {
                get { return ((double)(this[this.tableMNM.KCColumn])); }
                set { this[this.tableMNM.KCColumn] = value; }
            }

            public double LB
            {
                get { return ((double)(this[this.tableMNM.LBColumn])); }
                set { this[this.tableMNM.LBColumn] = value; }
            }

            public double LC
            {
                get { return ((double)(this[this.tableMNM.LCColumn])); }
                set { this[this.tableMNM.LCColumn] = value; }
            }

            public double MB
            {
                get { return ((double)(this[this.tableMNM.MBColumn])); }
                set { this[this.tableMNM.MBColumn] = value; }
            }

            public double NB
            {
                get { return ((double)(this[this.tableMNM.NBColumn])); }
                set { this[this.tableMNM.NBColumn] = value; }
            }

            public double OB
            {
                get { return ((double)(this[this.tableMNM.OBColumn])); }
                set { this[this.tableMNM.OBColumn] = value; }
            }

            public double PB
            {
                get { return ((double)(this[this.tableMNM.PBColumn])); }
                set { this[this.tableMNM.PBColumn] = value; }
            }

            public double QB
            {
                get { return ((double)(this[this.tableMNM.QBColumn])); }
                set { this[this.tableMNM.QBColumn] = value; }
            }

            public double TB
            {
                get { return ((double)(this[this.tableMNM.TBColumn])); }
                set { this[this.tableMNM.TBColumn] = value; }
            }

            public double VB
            {
                get { return ((double)(this[this.tableMNM.VBColumn])); }
                set { this[this.tableMNM.VBColumn] = value; }
            }

            public double WB
            {
                get { return ((double)(this[this.tableMNM.WBColumn])); }
                set { this[this.tableMNM.WBColumn] = value; }
            }

            public double XB
            {
                get { return ((double)(this[this.tableMNM.XBColumn])); }
                set { this[this.tableMNM.XBColumn] = value; }
            }

            public double YB
            {
                get { return ((double)(this[this.tableMNM.YBColumn])); }
                set { this[this.tableMNM.YBColumn] = value; }
            }

            public double ZB
            {
                get { return ((double)(this[this.tableMNM.ZBColumn])); }
                set { this[this.tableMNM.ZBColumn] = value; }
            }
        }

        public partial class MNNDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnL;

            /// <summary>
            /// "MNN" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNNDataTable()
            {
                this.TableName = "MNN";
                this.InitClass();
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn IColumn
            {
                get { return this.columnI; }
            }

            public DataColumn LColumn
            {
                get { return this.columnL; }
            }

            /// <summary>
            /// Yields MNNRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNNDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNNDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNNRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNNRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNNRow);
            }

            private void InitClass()
            {
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                this.columnI.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnI);
                this.columnL = new DataColumn("L", typeof(double), null, MappingType.Element);
                this.columnL.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNNRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNNDataTable tableMNN;

            /// <summary>
            /// Reached only through MNNDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNNRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNN = ((MNNDataTable)(this.Table));
            }

            public double H
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNN.HColumn])); }
                set { this[this.tableMNN.HColumn] = value; }
            }

            public double I
            {
                get { return ((double)(this[this.tableMNN.IColumn])); }
                set { this[this.tableMNN.IColumn] = value; }
            }

            public double L
            {
                get { return ((double)(this[this.tableMNN.LColumn])); }
                set { this[this.tableMNN.LColumn] = value; }
            }
        }

        public partial class MNPDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Two double columns with a default of 0: H and BB.
            /// </summary>
            private DataColumn columnH;
            private DataColumn columnBB;

            /// <summary>
            /// "MNP" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNPDataTable()
            {
                this.TableName = "MNP";
                this.InitClass();
            }

            public DataColumn HColumn
            {
                get { return this.columnH; }
            }

            public DataColumn BBColumn
            {
                get { return this.columnBB; }
            }

            /// <summary>
            /// Yields MNPRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNPDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNPDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNPRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNPRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNPRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: H is 0 and BB is 1.
                this.columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                this.columnH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnH);
                this.columnBB = new DataColumn("BB", typeof(double), null, MappingType.Element);
                this.columnBB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNPRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNPDataTable tableMNP;

            /// <summary>
            /// Reached only through MNPDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNPRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNP = ((MNPDataTable)(this.Table));
            }

            public double H
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNP.HColumn])); }
                set { this[this.tableMNP.HColumn] = value; }
            }

            public double BB
            {
                get { return ((double)(this[this.tableMNP.BBColumn])); }
                set { this[this.tableMNP.BBColumn] = value; }
            }
        }

        public partial class MNQDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Nine columns. DC, EB, BirthDate and SpouseBirthDate are strings with no default; MB
            /// to QB are doubles with a default of 0. DC is a string here but a double in MNT and
            /// MNR.
            /// </summary>
            private DataColumn columnDC;
            private DataColumn columnEB;
            private DataColumn columnMB;
            private DataColumn columnNB;
            private DataColumn columnOB;
            private DataColumn columnPB;
            private DataColumn columnQB;
            private DataColumn columnBirthDate;
            private DataColumn columnSpouseBirthDate;

            /// <summary>
            /// "MNQ" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNQDataTable()
            {
                this.TableName = "MNQ";
                this.InitClass();
            }

            public DataColumn DCColumn
            {
                get { return this.columnDC; }
            }

            public DataColumn EBColumn
            {
                get { return this.columnEB; }
            }

            public DataColumn MBColumn
            {
                get { return this.columnMB; }
            }

            public DataColumn NBColumn
            {
                get { return this.columnNB; }
            }

            public DataColumn OBColumn
            {
                get { return this.columnOB; }
            }

            public DataColumn PBColumn
            {
                get { return this.columnPB; }
            }

            public DataColumn QBColumn
            {
                get { return this.columnQB; }
            }

            public DataColumn BirthDateColumn
            {
                get { return this.columnBirthDate; }
            }

            public DataColumn SpouseBirthDateColumn
            {
                get { return this.columnSpouseBirthDate; }
            }

            /// <summary>
            /// Yields MNQRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNQDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNQDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNQRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNQRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNQRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: DC is 0, EB is 1, MB to QB are 2 to 6, and BirthDate
                // and SpouseBirthDate are 7 and 8.
                this.columnDC = new DataColumn("DC", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDC);
                this.columnEB = new DataColumn("EB", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnEB);
                this.columnMB = new DataColumn("MB", typeof(double), null, MappingType.Element);
                this.columnMB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnMB);
                this.columnNB = new DataColumn("NB", typeof(double), null, MappingType.Element);
                this.columnNB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNB);
                this.columnOB = new DataColumn("OB", typeof(double), null, MappingType.Element);
                this.columnOB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOB);
                this.columnPB = new DataColumn("PB", typeof(double), null, MappingType.Element);
                this.columnPB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPB);
                this.columnQB = new DataColumn("QB", typeof(double), null, MappingType.Element);
                this.columnQB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQB);
                // The two dates are kept as text. Nothing in this table parses or checks their
                // form, so whatever string is written is what is read back.
                this.columnBirthDate = new DataColumn("BirthDate", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnBirthDate);
                this.columnSpouseBirthDate = new DataColumn("SpouseBirthDate", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSpouseBirthDate);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNQRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNQDataTable tableMNQ;

            /// <summary>
            /// Reached only through MNQDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNQRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNQ = ((MNQDataTable)(this.Table));
            }

            public string DC
            {
                get
                {
                    // An unset DC and an empty DC read the same here; AH tells them apart.
                    if (this.IsNull(this.tableMNQ.DCColumn)) return string.Empty;
                    return ((string)(this[this.tableMNQ.DCColumn]));
                }
                set { this[this.tableMNQ.DCColumn] = value; }
            }

            /// <summary>IsDCNull.</summary>
            public bool AH()
            {
                // True on a new row until DC is written, since DC has no default.
                return this.IsNull(this.tableMNQ.DCColumn);
            }

            public string EB
            {
                get
                {
                    // EB, a double elsewhere, is a string here with no default and reads as an
                    // empty string until written.
                    if (this.IsNull(this.tableMNQ.EBColumn)) return string.Empty;
                    return ((string)(this[this.tableMNQ.EBColumn]));
                }
                set { this[this.tableMNQ.EBColumn] = value; }
            }

            public double MB
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNQ.MBColumn])); }
                set { this[this.tableMNQ.MBColumn] = value; }
            }

            public double NB
            {
                get { return ((double)(this[this.tableMNQ.NBColumn])); }
                set { this[this.tableMNQ.NBColumn] = value; }
            }

            public double OB
            {
                get { return ((double)(this[this.tableMNQ.OBColumn])); }
                set { this[this.tableMNQ.OBColumn] = value; }
            }

            public double PB
            {
                get { return ((double)(this[this.tableMNQ.PBColumn])); }
                set { this[this.tableMNQ.PBColumn] = value; }
            }

            public double QB
            {
                get { return ((double)(this[this.tableMNQ.QBColumn])); }
                set { this[this.tableMNQ.QBColumn] = value; }
            }

            public string BirthDate
            {
                get
                {
                    // An unset BirthDate reads as an empty string, so an empty result does not
                    // show whether the date was ever written.
                    if (this.IsNull(this.tableMNQ.BirthDateColumn)) return string.Empty;
                    return ((string)(this[this.tableMNQ.BirthDateColumn]));
                }
                set { this[this.tableMNQ.BirthDateColumn] = value; }
            }

            public string SpouseBirthDate
            {
                get
                {
                    // SpouseBirthDate follows the same rule as BirthDate: DBNull reads as an empty
                    // string.
                    if (this.IsNull(this.tableMNQ.SpouseBirthDateColumn)) return string.Empty;
                    return ((string)(this[this.tableMNQ.SpouseBirthDateColumn]));
                }
                set { this[this.tableMNQ.SpouseBirthDateColumn] = value; }
            }
        }

        public partial class MNRDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Eight double columns with a default of 0: K, Q, BC, DC, NB, VB, XB and ZB.
            /// </summary>
            private DataColumn columnK;
            private DataColumn columnQ;
            private DataColumn columnBC;
            private DataColumn columnDC;
            private DataColumn columnNB;
            private DataColumn columnVB;
            private DataColumn columnXB;
            private DataColumn columnZB;

            /// <summary>
            /// "MNR" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNRDataTable()
            {
                this.TableName = "MNR";
                this.InitClass();
            }

            public DataColumn KColumn
            {
                get { return this.columnK; }
            }

            public DataColumn QColumn
            {
                get { return this.columnQ; }
            }

            public DataColumn BCColumn
            {
                get { return this.columnBC; }
            }

            public DataColumn DCColumn
            {
                get { return this.columnDC; }
            }

            public DataColumn NBColumn
            {
                get { return this.columnNB; }
            }

            public DataColumn VBColumn
            {
                get { return this.columnVB; }
            }

            public DataColumn XBColumn
            {
                get { return this.columnXB; }
            }

            public DataColumn ZBColumn
            {
                get { return this.columnZB; }
            }

            /// <summary>
            /// Yields MNRRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNRDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNRDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNRRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNRRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNRRow);
            }

            private void InitClass()
            {
                // Ordinals follow add order: K is 0, DC is 3 and ZB is 7.
                this.columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                this.columnK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnK);
                this.columnQ = new DataColumn("Q", typeof(double), null, MappingType.Element);
                this.columnQ.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnQ);
                this.columnBC = new DataColumn("BC", typeof(double), null, MappingType.Element);
                this.columnBC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnBC);
                this.columnDC = new DataColumn("DC", typeof(double), null, MappingType.Element);
                this.columnDC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnDC);
                this.columnNB = new DataColumn("NB", typeof(double), null, MappingType.Element);
                this.columnNB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnNB);
                this.columnVB = new DataColumn("VB", typeof(double), null, MappingType.Element);
                this.columnVB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnVB);
                this.columnXB = new DataColumn("XB", typeof(double), null, MappingType.Element);
                this.columnXB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnXB);
                this.columnZB = new DataColumn("ZB", typeof(double), null, MappingType.Element);
                this.columnZB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnZB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNRRow : DataRow
        {
            /// <summary>
            /// Cached once, so every accessor reaches its column without casting Table again.
            /// </summary>
            private MNRDataTable tableMNR;

            /// <summary>
            /// Reached only through MNRDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNRRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNR = ((MNRDataTable)(this.Table));
            }

            public double K
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNR.KColumn])); }
                set { this[this.tableMNR.KColumn] = value; }
            }

            public double Q
            {
                get { return ((double)(this[this.tableMNR.QColumn])); }
                set { this[this.tableMNR.QColumn] = value; }
            }

            public double BC
            {
                get { return ((double)(this[this.tableMNR.BCColumn])); }
                set { this[this.tableMNR.BCColumn] = value; }
            }

            public double DC
            {
                get { return ((double)(this[this.tableMNR.DCColumn])); }
                set { this[this.tableMNR.DCColumn] = value; }
            }

            public double NB
            {
                get { return ((double)(this[this.tableMNR.NBColumn])); }
                set { this[this.tableMNR.NBColumn] = value; }
            }

            public double VB
            {
                get { return ((double)(this[this.tableMNR.VBColumn])); }
                set { this[this.tableMNR.VBColumn] = value; }
            }

            public double XB
            {
                get { return ((double)(this[this.tableMNR.XBColumn])); }
                set { this[this.tableMNR.XBColumn] = value; }
            }

            public double ZB
            {
                get { return ((double)(this[this.tableMNR.ZBColumn])); }
                set { this[this.tableMNR.ZBColumn] = value; }
            }
        }

        public partial class MNWDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// A single double column, N, with a default of 0.
            /// </summary>
            private DataColumn columnN;

            /// <summary>
            /// "MNW" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNWDataTable()
            {
                this.TableName = "MNW";
                this.InitClass();
            }

            public DataColumn NColumn
            {
                get { return this.columnN; }
            }

            /// <summary>
            /// Yields MNWRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNWDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNWDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNWRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNWRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNWRow);
            }

            private void InitClass()
            {
                // N is ordinal 0, the only column.
                this.columnN = new DataColumn("N", typeof(double), null, MappingType.Element);
                this.columnN.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnN);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNWRow : DataRow
        {
            /// <summary>
            /// Cached once, so the accessor reaches its column without casting Table again.
            /// </summary>
            private MNWDataTable tableMNW;

            /// <summary>
            /// Reached only through MNWDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNWRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNW = ((MNWDataTable)(this.Table));
            }

            public double N
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNW.NColumn])); }
                set { this[this.tableMNW.NColumn] = value; }
            }
        }

        public partial class MNYDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// A single double column, AB, with a default of 0.
            /// </summary>
            private DataColumn columnAB;

            /// <summary>
            /// "MNY" has to stay unique in any DataSet this table joins.
            /// </summary>
            public MNYDataTable()
            {
                this.TableName = "MNY";
                this.InitClass();
            }

            public DataColumn ABColumn
            {
                get { return this.columnAB; }
            }

            /// <summary>
            /// Yields MNYRow rows typed as object.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clone and Copy come back as an MNYDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MNYDataTable();
            }

            /// <summary>
            /// Makes every row of this table an MNYRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MNYRow(builder);
            }

            /// <summary>
            /// Has to match the type NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MNYRow);
            }

            private void InitClass()
            {
                // AB is ordinal 0, the only column.
                this.columnAB = new DataColumn("AB", typeof(double), null, MappingType.Element);
                this.columnAB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MNYRow : DataRow
        {
            /// <summary>
            /// Cached once, so the accessor reaches its column without casting Table again.
            /// </summary>
            private MNYDataTable tableMNY;

            /// <summary>
            /// Reached only through MNYDataTable.NewRowFromBuilder.
            /// </summary>
            internal MNYRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMNY = ((MNYDataTable)(this.Table));
            }

            public double AB
            {
                // The cast throws InvalidCastException only if DBNull has been written here.
                get { return ((double)(this[this.tableMNY.ABColumn])); }
                set { this[this.tableMNY.ABColumn] = value; }
            }
        }
    }
}

namespace A
{
    using ZenleRex.TaxEngine;

    // The TUB build's table accessors the calculators call (XXB.B(J.GD): the return's table).
    public static class CXB
    {
        /// <summary>
        /// Throws NullReferenceException when A is null. Otherwise it returns the field itself,
        /// which is null if it was never assigned.
        /// </summary>
        public static TaxDataRep.QLBDataTable B(TaxDataRep A)
        {
            return A.tableQLB;
        }
    }

    public static class DXB
    {
        /// <summary>
        /// Returns the MLB table itself, built cells included. Throws NullReferenceException when A
        /// is null.
        /// </summary>
        public static TaxDataRep.MLBDataTable B(TaxDataRep A)
        {
            return A.tableMLB;
        }
    }

    public static class EXB
    {
        /// <summary>
        /// Returns the NLB table itself, A4 to A16 included. Throws NullReferenceException when A
        /// is null.
        /// </summary>
        public static TaxDataRep.NLBDataTable B(TaxDataRep A)
        {
            return A.tableNLB;
        }
    }

    public static class FXB
    {
        /// <summary>
        /// Returns the RLB table itself, built cells included. Throws NullReferenceException when A
        /// is null.
        /// </summary>
        public static TaxDataRep.RLBDataTable B(TaxDataRep A)
        {
            return A.tableRLB;
        }
    }

    public static class LEI
    {
        /// <summary>
        /// Returns the LLB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.LLBDataTable B(TaxDataRep A)
        {
            return A.tableLLB;
        }
    }

    public static class LZB
    {
        /// <summary>
        /// Returns the YKB table itself, whose cells are all read by name. Throws
        /// NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.YKBDataTable B(TaxDataRep A)
        {
            return A.tableYKB;
        }
    }

    internal sealed partial class MEI
    {
        /// <summary>
        /// Internal, unlike the other accessors here, so only this assembly can reach the KLB table
        /// through it. Throws NullReferenceException when A is null.
        /// </summary>
        internal static TaxDataRep.KLBDataTable B(TaxDataRep A)
        {
            return A.tableKLB;
        }
    }

    public static class NEI
    {
        /// <summary>
        /// Returns the XKB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.XKBDataTable B(TaxDataRep A)
        {
            return A.tableXKB;
        }
    }

    public static class OEI
    {
        /// <summary>
        /// Returns the ALB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.ALBDataTable B(TaxDataRep A)
        {
            return A.tableALB;
        }
    }

    public static class PEI
    {
        /// <summary>
        /// Returns the ZKB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.ZKBDataTable B(TaxDataRep A)
        {
            return A.tableZKB;
        }
    }

    public static class QEI
    {
        /// <summary>
        /// Returns the CLB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.CLBDataTable B(TaxDataRep A)
        {
            return A.tableCLB;
        }
    }

    public static class REI
    {
        /// <summary>
        /// Returns the BLB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.BLBDataTable B(TaxDataRep A)
        {
            return A.tableBLB;
        }
    }

    public static class SXB
    {
        /// <summary>
        /// Returns the MKB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.MKBDataTable B(TaxDataRep A)
        {
            return A.tableMKB;
        }
    }

    public static class VXB
    {
        /// <summary>
        /// Returns the DLB table itself. Throws NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.DLBDataTable B(TaxDataRep A)
        {
            return A.tableDLB;
        }
    }

    public static class ZWB
    {
        /// <summary>
        /// Returns the column-less ZWB table, whose rows are plain DataRow objects. Throws
        /// NullReferenceException when A is null.
        /// </summary>
        public static TaxDataRep.ZWBDataTable B(TaxDataRep A)
        {
            return A.tableZWB;
        }
    }
}
