using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
    public partial class TaxDataRep
    {
        private AttachS3DataTable tableAttachS3;

        public AttachS3DataTable AttachS3
        {
            get { return this.tableAttachS3; }
        }

        private DependantDataTable tableDependant;

        public DependantDataTable Dependant
        {
            get { return this.tableDependant; }
        }

        private F17906DataTable tableF17906;

        public F17906DataTable F17906
        {
            get { return this.tableF17906; }
        }

        private FilingsTabDataTable tableFilingsTab;

        private FilingsValuesDataTable tableFilingsValues;

        private ForeignAddressDataTable tableForeignAddress;

        public ForeignAddressDataTable ForeignAddress
        {
            get { return this.tableForeignAddress; }
        }

        private GST370DataTable tableGST370;

        public GST370DataTable GST370
        {
            get { return this.tableGST370; }
        }

        private HST370_12DataTable tableHST370_12;

        public HST370_12DataTable HST370_12
        {
            get { return this.tableHST370_12; }
        }

        private HST370_13DataTable tableHST370_13;

        public HST370_13DataTable HST370_13
        {
            get { return this.tableHST370_13; }
        }

        private HST370_14DataTable tableHST370_14;

        public HST370_14DataTable HST370_14
        {
            get { return this.tableHST370_14; }
        }

        private NETFILEDataTable tableNETFILE;

        public NETFILEDataTable NETFILE
        {
            get { return this.tableNETFILE; }
        }

        private P428DataTable tableP428;

        public P428DataTable P428
        {
            get { return this.tableP428; }
        }

        private P479DataTable tableP479;

        public P479DataTable P479
        {
            get { return this.tableP479; }
        }

        private PS11DataTable tablePS11;

        public PS11DataTable PS11
        {
            get { return this.tablePS11; }
        }

        private PS2DataTable tablePS2;

        public PS2DataTable PS2
        {
            get { return this.tablePS2; }
        }

        private PWSDataTable tablePWS;

        public PWSDataTable PWS
        {
            get { return this.tablePWS; }
        }

        private ProfileIncY1DataTable tableProfileIncY1;

        public ProfileIncY1DataTable ProfileIncY1
        {
            get { return this.tableProfileIncY1; }
        }

        private ProfileNetIncY1DataTable tableProfileNetIncY1;

        public ProfileNetIncY1DataTable ProfileNetIncY1
        {
            get { return this.tableProfileNetIncY1; }
        }

        private ProfileResultY1DataTable tableProfileResultY1;

        public ProfileResultY1DataTable ProfileResultY1
        {
            get { return this.tableProfileResultY1; }
        }

        private ProfileTaxableIncY1DataTable tableProfileTaxableIncY1;

        public ProfileTaxableIncY1DataTable ProfileTaxableIncY1
        {
            get { return this.tableProfileTaxableIncY1; }
        }

        private RL1DataTable tableRL1;

        public RL1DataTable RL1
        {
            get { return this.tableRL1; }
        }

        private SequenceNumbDataTable tableSequenceNumb;

        private T1032DataTable tableT1032;

        public T1032DataTable T1032
        {
            get { return this.tableT1032; }
        }

        private T1212DataTable tableT1212;

        public T1212DataTable T1212
        {
            get { return this.tableT1212; }
        }

        private T1ADataTable tableT1A;

        public T1ADataTable T1A
        {
            get { return this.tableT1A; }
        }

        private T2091DataTable tableT2091;

        public T2091DataTable T2091
        {
            get { return this.tableT2091; }
        }

        private T2209DataTable tableT2209;

        public T2209DataTable T2209
        {
            get { return this.tableT2209; }
        }

        private T5008DataTable tableT5008;

        public T5008DataTable T5008
        {
            get { return this.tableT5008; }
        }

        private T5013DataTable tableT5013;

        public T5013DataTable T5013
        {
            get { return this.tableT5013; }
        }

        private T691DataTable tableT691;

        public T691DataTable T691
        {
            get { return this.tableT691; }
        }

        private T777SDataTable tableT777S;

        public T777SDataTable T777S
        {
            get { return this.tableT777S; }
        }

        private T936DataTable tableT936;

        public T936DataTable T936
        {
            get { return this.tableT936; }
        }

        private TL2DataTable tableTL2;

        public TL2DataTable TL2
        {
            get { return this.tableTL2; }
        }

        private USER5013DataTable tableUSER5013;

        public USER5013DataTable USER5013
        {
            get { return this.tableUSER5013; }
        }

        private USERRETURNINFODataTable tableUSERRETURNINFO;

        public USERRETURNINFODataTable USERRETURNINFO
        {
            get { return this.tableUSERRETURNINFO; }
        }

        private UserCapitalGainDataTable tableUserCapitalGain;

        public UserCapitalGainDataTable UserCapitalGain
        {
            get { return this.tableUserCapitalGain; }
        }

        private UserFedFormsDataTable tableUserFedForms;

        public UserFedFormsDataTable UserFedForms
        {
            get { return this.tableUserFedForms; }
        }

        private UserFedWorkSheetDataTable tableUserFedWorkSheet;

        public UserFedWorkSheetDataTable UserFedWorkSheet
        {
            get { return this.tableUserFedWorkSheet; }
        }

        private UserFederalTaxDataTable tableUserFederalTax;

        public UserFederalTaxDataTable UserFederalTax
        {
            get { return this.tableUserFederalTax; }
        }

        private UserIncomeDataTable tableUserIncome;

        public UserIncomeDataTable UserIncome
        {
            get { return this.tableUserIncome; }
        }

        private UserInfoDataTable tableUserInfo;

        public UserInfoDataTable UserInfo
        {
            get { return this.tableUserInfo; }
        }

        private UserNetFederalTaxDataTable tableUserNetFederalTax;

        public UserNetFederalTaxDataTable UserNetFederalTax
        {
            get { return this.tableUserNetFederalTax; }
        }

        private UserNetIncomeDataTable tableUserNetIncome;

        public UserNetIncomeDataTable UserNetIncome
        {
            get { return this.tableUserNetIncome; }
        }

        private UserProvFormsDataTable tableUserProvForms;

        public UserProvFormsDataTable UserProvForms
        {
            get { return this.tableUserProvForms; }
        }

        private UserSchedule11DataTable tableUserSchedule11;

        public UserSchedule11DataTable UserSchedule11
        {
            get { return this.tableUserSchedule11; }
        }

        private UserSchedule2DataTable tableUserSchedule2;

        public UserSchedule2DataTable UserSchedule2
        {
            get { return this.tableUserSchedule2; }
        }

        private UserSchedule3DataTable tableUserSchedule3;

        public UserSchedule3DataTable UserSchedule3
        {
            get { return this.tableUserSchedule3; }
        }

        private UserT1Line104DataTable tableUserT1Line104;

        public UserT1Line104DataTable UserT1Line104
        {
            get { return this.tableUserT1Line104; }
        }

        private UserT1Line115DataTable tableUserT1Line115;

        public UserT1Line115DataTable UserT1Line115
        {
            get { return this.tableUserT1Line115; }
        }

        private UserT1Line130DataTable tableUserT1Line130;

        public UserT1Line130DataTable UserT1Line130
        {
            get { return this.tableUserT1Line130; }
        }

        private UserT3DataTable tableUserT3;

        public UserT3DataTable UserT3
        {
            get { return this.tableUserT3; }
        }

        private UserT4ADataTable tableUserT4A;

        public UserT4ADataTable UserT4A
        {
            get { return this.tableUserT4A; }
        }

        private UserT4RIFDataTable tableUserT4RIF;

        public UserT4RIFDataTable UserT4RIF
        {
            get { return this.tableUserT4RIF; }
        }

        private UserT4RSPDataTable tableUserT4RSP;

        public UserT4RSPDataTable UserT4RSP
        {
            get { return this.tableUserT4RSP; }
        }

        private UserTaxResultDataTable tableUserTaxResult;

        public UserTaxResultDataTable UserTaxResult
        {
            get { return this.tableUserTaxResult; }
        }

        private UserTaxableIncomeDataTable tableUserTaxableIncome;

        public UserTaxableIncomeDataTable UserTaxableIncome
        {
            get { return this.tableUserTaxableIncome; }
        }

        private actvtableDataTable tableactvtable;

        public actvtableDataTable actvtable
        {
            get { return this.tableactvtable; }
        }

        private t5013_infoDataTable tablet5013_info;

        public t5013_infoDataTable t5013_info
        {
            get { return this.tablet5013_info; }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AttachS3DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnAC;
            private DataColumn columnLine131;
            private DataColumn columnLine132;
            private DataColumn columnOE;

            public AttachS3DataTable()
            {
                this.TableName = "AttachS3";
                this.InitClass();
            }

            public DataColumn ACColumn
            {
                get { return this.columnAC; }
            }

            public DataColumn Line131Column
            {
                get { return this.columnLine131; }
            }

            public DataColumn Line132Column
            {
                get { return this.columnLine132; }
            }

            public DataColumn OEColumn
            {
                get { return this.columnOE; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new AttachS3DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AttachS3Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AttachS3Row);
            }

            private void InitClass()
            {
                this.columnAC = new DataColumn("AC", typeof(double), null, MappingType.Element);
                this.columnAC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC);
                this.columnLine131 = new DataColumn("Line131", typeof(double), null, MappingType.Element);
                this.columnLine131.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine131);
                this.columnLine132 = new DataColumn("Line132", typeof(double), null, MappingType.Element);
                this.columnLine132.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine132);
                this.columnOE = new DataColumn("OE", typeof(double), null, MappingType.Element);
                this.columnOE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOE);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AttachS3Row : DataRow
        {
            private AttachS3DataTable tableAttachS3;

            internal AttachS3Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAttachS3 = ((AttachS3DataTable)(this.Table));
            }

            public double AC
            {
                get { return ((double)(this[this.tableAttachS3.ACColumn])); }
                set { this[this.tableAttachS3.ACColumn] = value; }
            }

            public bool IsACNull()
            {
                return this.IsNull(this.tableAttachS3.ACColumn);
            }

            public double Line131
            {
                get { return ((double)(this[this.tableAttachS3.Line131Column])); }
                set { this[this.tableAttachS3.Line131Column] = value; }
            }

            public bool IsLine131Null()
            {
                return this.IsNull(this.tableAttachS3.Line131Column);
            }

            public double Line132
            {
                get { return ((double)(this[this.tableAttachS3.Line132Column])); }
                set { this[this.tableAttachS3.Line132Column] = value; }
            }

            public double OE
            {
                get { return ((double)(this[this.tableAttachS3.OEColumn])); }
                set { this[this.tableAttachS3.OEColumn] = value; }
            }

            public bool IsOENull()
            {
                return this.IsNull(this.tableAttachS3.OEColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DependantDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnAdp;
            private DataColumn columndob;
            private DataColumn columnchild;

            public DependantDataTable()
            {
                this.TableName = "Dependant";
                this.InitClass();
            }

            public DataColumn AdpColumn
            {
                get { return this.columnAdp; }
            }

            public DataColumn dobColumn
            {
                get { return this.columndob; }
            }

            public DataColumn childColumn
            {
                get { return this.columnchild; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new DependantDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DependantRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DependantRow);
            }

            private void InitClass()
            {
                this.columnAdp = new DataColumn("Adp", typeof(double), null, MappingType.Element);
                this.columnAdp.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAdp);
                this.columndob = new DataColumn("dob", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columndob);
                this.columnchild = new DataColumn("child", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnchild);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DependantRow : DataRow
        {
            private DependantDataTable tableDependant;

            internal DependantRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableDependant = ((DependantDataTable)(this.Table));
            }

            public double Adp
            {
                get { return ((double)(this[this.tableDependant.AdpColumn])); }
                set { this[this.tableDependant.AdpColumn] = value; }
            }

            public bool IsAdpNull()
            {
                return this.IsNull(this.tableDependant.AdpColumn);
            }

            public string dob
            {
                get
                {
                    if (this.IsNull(this.tableDependant.dobColumn)) return string.Empty;
                    return ((string)(this[this.tableDependant.dobColumn]));
                }
                set { this[this.tableDependant.dobColumn] = value; }
            }

            public bool IsdobNull()
            {
                return this.IsNull(this.tableDependant.dobColumn);
            }

            public string child
            {
                get
                {
                    if (this.IsNull(this.tableDependant.childColumn)) return string.Empty;
                    return ((string)(this[this.tableDependant.childColumn]));
                }
                set { this[this.tableDependant.childColumn] = value; }
            }

            public bool IschildNull()
            {
                return this.IsNull(this.tableDependant.childColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class F17906DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnField;

            public F17906DataTable()
            {
                this.TableName = "F17906";
                this.InitClass();
            }

            public DataColumn FieldColumn
            {
                get { return this.columnField; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new F17906DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new F17906Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(F17906Row);
            }

            private void InitClass()
            {
                this.columnField = new DataColumn("Field", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnField);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class F17906Row : DataRow
        {
            private F17906DataTable tableF17906;

            internal F17906Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableF17906 = ((F17906DataTable)(this.Table));
            }

            public string Field
            {
                get
                {
                    if (this.IsNull(this.tableF17906.FieldColumn)) return string.Empty;
                    return ((string)(this[this.tableF17906.FieldColumn]));
                }
                set { this[this.tableF17906.FieldColumn] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FilingsTabDataTable : DataTable, System.Collections.IEnumerable
        {

            public FilingsTabDataTable()
            {
                this.TableName = "FilingsTab";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new FilingsTabDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilingsTabRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilingsTabRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FilingsTabRow : DataRow
        {
            private FilingsTabDataTable tableFilingsTab;

            internal FilingsTabRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableFilingsTab = ((FilingsTabDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FilingsValuesDataTable : DataTable, System.Collections.IEnumerable
        {

            public FilingsValuesDataTable()
            {
                this.TableName = "FilingsValues";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new FilingsValuesDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilingsValuesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilingsValuesRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FilingsValuesRow : DataRow
        {
            private FilingsValuesDataTable tableFilingsValues;

            internal FilingsValuesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableFilingsValues = ((FilingsValuesDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ForeignAddressDataTable : DataTable, System.Collections.IEnumerable
        {

            public ForeignAddressDataTable()
            {
                this.TableName = "ForeignAddress";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new ForeignAddressDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ForeignAddressRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ForeignAddressRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ForeignAddressRow : DataRow
        {
            private ForeignAddressDataTable tableForeignAddress;

            internal ForeignAddressRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableForeignAddress = ((ForeignAddressDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class GST370DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnA1;
            private DataColumn columnA2;
            private DataColumn columnA3;
            private DataColumn columnB1;
            private DataColumn columnB2;
            private DataColumn columnB3;
            private DataColumn columnC1;
            private DataColumn columnC2;
            private DataColumn columnC3;
            private DataColumn columnCCA_B;
            private DataColumn columnCCA_C;
            private DataColumn columnCCA_D;
            private DataColumn columnCCA_E;
            private DataColumn columnD1;
            private DataColumn columnD2;
            private DataColumn columnD3;
            private DataColumn columnE1;
            private DataColumn columnE2;
            private DataColumn columnE3;
            private DataColumn columnF1;
            private DataColumn columnF10;
            private DataColumn columnF11;
            private DataColumn columnF12;
            private DataColumn columnF2;
            private DataColumn columnF3;
            private DataColumn columnF5;
            private DataColumn columnF6;
            private DataColumn columnF7;
            private DataColumn columnF8;
            private DataColumn columnF9;
            private DataColumn columnFname;
            private DataColumn columnG1;
            private DataColumn columnG2;
            private DataColumn columnG3;
            private DataColumn columnGSTA;
            private DataColumn columnGSTB;
            private DataColumn columnGSTB1;
            private DataColumn columnGSTB2;
            private DataColumn columnHSTB;
            private DataColumn columnHSTC;
            private DataColumn columnHSTD;
            private DataColumn columnHSTD1;
            private DataColumn columnHSTD2;
            private DataColumn columnHSTE;
            private DataColumn columnL6486;
            private DataColumn columnLine1;
            private DataColumn columnLine10;
            private DataColumn columnLine11;
            private DataColumn columnLine12;
            private DataColumn columnLine13;
            private DataColumn columnLine14;
            private DataColumn columnLine15;
            private DataColumn columnLine2;
            private DataColumn columnLine3;
            private DataColumn columnLine4;
            private DataColumn columnLine7;
            private DataColumn columnLine7_1;
            private DataColumn columnLine7_2;
            private DataColumn columnLine7_3;
            private DataColumn columnLine8;
            private DataColumn columnLine9;
            private DataColumn columnyear;

            public GST370DataTable()
            {
                this.TableName = "GST370";
                this.InitClass();
            }

            public DataColumn A1Column
            {
                get { return this.columnA1; }
            }

            public DataColumn A2Column
            {
                get { return this.columnA2; }
            }

            public DataColumn A3Column
            {
                get { return this.columnA3; }
            }

            public DataColumn B1Column
            {
                get { return this.columnB1; }
            }

            public DataColumn B2Column
            {
                get { return this.columnB2; }
            }

            public DataColumn B3Column
            {
                get { return this.columnB3; }
            }

            public DataColumn C1Column
            {
                get { return this.columnC1; }
            }

            public DataColumn C2Column
            {
                get { return this.columnC2; }
            }

            public DataColumn C3Column
            {
                get { return this.columnC3; }
            }

            public DataColumn CCA_BColumn
            {
                get { return this.columnCCA_B; }
            }

            public DataColumn CCA_CColumn
            {
                get { return this.columnCCA_C; }
            }

            public DataColumn CCA_DColumn
            {
                get { return this.columnCCA_D; }
            }

            public DataColumn CCA_EColumn
            {
                get { return this.columnCCA_E; }
            }

            public DataColumn D1Column
            {
                get { return this.columnD1; }
            }

            public DataColumn D2Column
            {
                get { return this.columnD2; }
            }

            public DataColumn D3Column
            {
                get { return this.columnD3; }
            }

            public DataColumn E1Column
            {
                get { return this.columnE1; }
            }

            public DataColumn E2Column
            {
                get { return this.columnE2; }
            }

            public DataColumn E3Column
            {
                get { return this.columnE3; }
            }

            public DataColumn F1Column
            {
                get { return this.columnF1; }
            }

            public DataColumn F10Column
            {
                get { return this.columnF10; }
            }

            public DataColumn F11Column
            {
                get { return this.columnF11; }
            }

            public DataColumn F12Column
            {
                get { return this.columnF12; }
            }

            public DataColumn F2Column
            {
                get { return this.columnF2; }
            }

            public DataColumn F3Column
            {
                get { return this.columnF3; }
            }

            public DataColumn F5Column
            {
                get { return this.columnF5; }
            }

            public DataColumn F6Column
            {
                get { return this.columnF6; }
            }

            public DataColumn F7Column
            {
                get { return this.columnF7; }
            }

            public DataColumn F8Column
            {
                get { return this.columnF8; }
            }

            public DataColumn F9Column
            {
                get { return this.columnF9; }
            }

            public DataColumn FnameColumn
            {
                get { return this.columnFname; }
            }

            public DataColumn G1Column
            {
                get { return this.columnG1; }
            }

            public DataColumn G2Column
            {
                get { return this.columnG2; }
            }

            public DataColumn G3Column
            {
                get { return this.columnG3; }
            }

            public DataColumn GSTAColumn
            {
                get { return this.columnGSTA; }
            }

            public DataColumn GSTBColumn
            {
                get { return this.columnGSTB; }
            }

            public DataColumn GSTB1Column
            {
                get { return this.columnGSTB1; }
            }

            public DataColumn GSTB2Column
            {
                get { return this.columnGSTB2; }
            }

            public DataColumn HSTBColumn
            {
                get { return this.columnHSTB; }
            }

            public DataColumn HSTCColumn
            {
                get { return this.columnHSTC; }
            }

            public DataColumn HSTDColumn
            {
                get { return this.columnHSTD; }
            }

            public DataColumn HSTD1Column
            {
                get { return this.columnHSTD1; }
            }

            public DataColumn HSTD2Column
            {
                get { return this.columnHSTD2; }
            }

            public DataColumn HSTEColumn
            {
                get { return this.columnHSTE; }
            }

            public DataColumn L6486Column
            {
                get { return this.columnL6486; }
            }

            public DataColumn Line1Column
            {
                get { return this.columnLine1; }
            }

            public DataColumn Line10Column
            {
                get { return this.columnLine10; }
            }

            public DataColumn Line11Column
            {
                get { return this.columnLine11; }
            }

            public DataColumn Line12Column
            {
                get { return this.columnLine12; }
            }

            public DataColumn Line13Column
            {
                get { return this.columnLine13; }
            }

            public DataColumn Line14Column
            {
                get { return this.columnLine14; }
            }

            public DataColumn Line15Column
            {
                get { return this.columnLine15; }
            }

            public DataColumn Line2Column
            {
                get { return this.columnLine2; }
            }

            public DataColumn Line3Column
            {
                get { return this.columnLine3; }
            }

            public DataColumn Line4Column
            {
                get { return this.columnLine4; }
            }

            public DataColumn Line7Column
            {
                get { return this.columnLine7; }
            }

            public DataColumn Line7_1Column
            {
                get { return this.columnLine7_1; }
            }

            public DataColumn Line7_2Column
            {
                get { return this.columnLine7_2; }
            }

            public DataColumn Line7_3Column
            {
                get { return this.columnLine7_3; }
            }

            public DataColumn Line8Column
            {
                get { return this.columnLine8; }
            }

            public DataColumn Line9Column
            {
                get { return this.columnLine9; }
            }

            public DataColumn yearColumn
            {
                get { return this.columnyear; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new GST370DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GST370Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(GST370Row);
            }

            private void InitClass()
            {
                this.columnA1 = new DataColumn("A1", typeof(double), null, MappingType.Element);
                this.columnA1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnA1);
                this.columnA2 = new DataColumn("A2", typeof(double), null, MappingType.Element);
                this.columnA2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnA2);
                this.columnA3 = new DataColumn("A3", typeof(double), null, MappingType.Element);
                this.columnA3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnA3);
                this.columnB1 = new DataColumn("B1", typeof(double), null, MappingType.Element);
                this.columnB1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnB1);
                this.columnB2 = new DataColumn("B2", typeof(double), null, MappingType.Element);
                this.columnB2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnB2);
                this.columnB3 = new DataColumn("B3", typeof(double), null, MappingType.Element);
                this.columnB3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnB3);
                this.columnC1 = new DataColumn("C1", typeof(double), null, MappingType.Element);
                this.columnC1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC1);
                this.columnC2 = new DataColumn("C2", typeof(double), null, MappingType.Element);
                this.columnC2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC2);
                this.columnC3 = new DataColumn("C3", typeof(double), null, MappingType.Element);
                this.columnC3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnC3);
                this.columnCCA_B = new DataColumn("CCA_B", typeof(double), null, MappingType.Element);
                this.columnCCA_B.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_B);
                this.columnCCA_C = new DataColumn("CCA_C", typeof(double), null, MappingType.Element);
                this.columnCCA_C.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_C);
                this.columnCCA_D = new DataColumn("CCA_D", typeof(double), null, MappingType.Element);
                this.columnCCA_D.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_D);
                this.columnCCA_E = new DataColumn("CCA_E", typeof(double), null, MappingType.Element);
                this.columnCCA_E.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_E);
                this.columnD1 = new DataColumn("D1", typeof(double), null, MappingType.Element);
                this.columnD1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD1);
                this.columnD2 = new DataColumn("D2", typeof(double), null, MappingType.Element);
                this.columnD2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD2);
                this.columnD3 = new DataColumn("D3", typeof(double), null, MappingType.Element);
                this.columnD3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnD3);
                this.columnE1 = new DataColumn("E1", typeof(double), null, MappingType.Element);
                this.columnE1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE1);
                this.columnE2 = new DataColumn("E2", typeof(double), null, MappingType.Element);
                this.columnE2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE2);
                this.columnE3 = new DataColumn("E3", typeof(double), null, MappingType.Element);
                this.columnE3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnE3);
                this.columnF1 = new DataColumn("F1", typeof(double), null, MappingType.Element);
                this.columnF1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF1);
                this.columnF10 = new DataColumn("F10", typeof(double), null, MappingType.Element);
                this.columnF10.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF10);
                this.columnF11 = new DataColumn("F11", typeof(double), null, MappingType.Element);
                this.columnF11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF11);
                this.columnF12 = new DataColumn("F12", typeof(double), null, MappingType.Element);
                this.columnF12.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF12);
                this.columnF2 = new DataColumn("F2", typeof(double), null, MappingType.Element);
                this.columnF2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF2);
                this.columnF3 = new DataColumn("F3", typeof(double), null, MappingType.Element);
                this.columnF3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF3);
                this.columnF5 = new DataColumn("F5", typeof(double), null, MappingType.Element);
                this.columnF5.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF5);
                this.columnF6 = new DataColumn("F6", typeof(double), null, MappingType.Element);
                this.columnF6.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF6);
                this.columnF7 = new DataColumn("F7", typeof(double), null, MappingType.Element);
                this.columnF7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF7);
                this.columnF8 = new DataColumn("F8", typeof(double), null, MappingType.Element);
                this.columnF8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF8);
                this.columnF9 = new DataColumn("F9", typeof(double), null, MappingType.Element);
                this.columnF9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnF9);
                this.columnFname = new DataColumn("Fname", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnFname);
                this.columnG1 = new DataColumn("G1", typeof(double), null, MappingType.Element);
                this.columnG1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG1);
                this.columnG2 = new DataColumn("G2", typeof(double), null, MappingType.Element);
                this.columnG2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG2);
                this.columnG3 = new DataColumn("G3", typeof(double), null, MappingType.Element);
                this.columnG3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnG3);
                this.columnGSTA = new DataColumn("GSTA", typeof(double), null, MappingType.Element);
                this.columnGSTA.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGSTA);
                this.columnGSTB = new DataColumn("GSTB", typeof(double), null, MappingType.Element);
                this.columnGSTB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGSTB);
                this.columnGSTB1 = new DataColumn("GSTB1", typeof(double), null, MappingType.Element);
                this.columnGSTB1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGSTB1);
                this.columnGSTB2 = new DataColumn("GSTB2", typeof(double), null, MappingType.Element);
                this.columnGSTB2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnGSTB2);
                this.columnHSTB = new DataColumn("HSTB", typeof(double), null, MappingType.Element);
                this.columnHSTB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTB);
                this.columnHSTC = new DataColumn("HSTC", typeof(double), null, MappingType.Element);
                this.columnHSTC.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTC);
                this.columnHSTD = new DataColumn("HSTD", typeof(double), null, MappingType.Element);
                this.columnHSTD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTD);
                this.columnHSTD1 = new DataColumn("HSTD1", typeof(double), null, MappingType.Element);
                this.columnHSTD1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTD1);
                this.columnHSTD2 = new DataColumn("HSTD2", typeof(double), null, MappingType.Element);
                this.columnHSTD2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTD2);
                this.columnHSTE = new DataColumn("HSTE", typeof(double), null, MappingType.Element);
                this.columnHSTE.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnHSTE);
                this.columnL6486 = new DataColumn("L6486", typeof(double), null, MappingType.Element);
                this.columnL6486.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6486);
                this.columnLine1 = new DataColumn("Line1", typeof(double), null, MappingType.Element);
                this.columnLine1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine1);
                this.columnLine10 = new DataColumn("Line10", typeof(double), null, MappingType.Element);
                this.columnLine10.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine10);
                this.columnLine11 = new DataColumn("Line11", typeof(double), null, MappingType.Element);
                this.columnLine11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine11);
                this.columnLine12 = new DataColumn("Line12", typeof(double), null, MappingType.Element);
                this.columnLine12.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine12);
                this.columnLine13 = new DataColumn("Line13", typeof(double), null, MappingType.Element);
                this.columnLine13.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine13);
                this.columnLine14 = new DataColumn("Line14", typeof(double), null, MappingType.Element);
                this.columnLine14.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine14);
                this.columnLine15 = new DataColumn("Line15", typeof(double), null, MappingType.Element);
                this.columnLine15.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine15);
                this.columnLine2 = new DataColumn("Line2", typeof(double), null, MappingType.Element);
                this.columnLine2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine2);
                this.columnLine3 = new DataColumn("Line3", typeof(double), null, MappingType.Element);
                this.columnLine3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine3);
                this.columnLine4 = new DataColumn("Line4", typeof(double), null, MappingType.Element);
                this.columnLine4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine4);
                this.columnLine7 = new DataColumn("Line7", typeof(double), null, MappingType.Element);
                this.columnLine7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine7);
                this.columnLine7_1 = new DataColumn("Line7_1", typeof(double), null, MappingType.Element);
                this.columnLine7_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine7_1);
                this.columnLine7_2 = new DataColumn("Line7_2", typeof(double), null, MappingType.Element);
                this.columnLine7_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine7_2);
                this.columnLine7_3 = new DataColumn("Line7_3", typeof(double), null, MappingType.Element);
                this.columnLine7_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine7_3);
                this.columnLine8 = new DataColumn("Line8", typeof(double), null, MappingType.Element);
                this.columnLine8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine8);
                this.columnLine9 = new DataColumn("Line9", typeof(double), null, MappingType.Element);
                this.columnLine9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine9);
                this.columnyear = new DataColumn("year", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnyear);
                base.Columns.Add("GSTC1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTC9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTE9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("GSTF9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF9", typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GST370Row : DataRow
        {
            private GST370DataTable tableGST370;

            internal GST370Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableGST370 = ((GST370DataTable)(this.Table));
            }

            public double A1
            {
                get { return ((double)(this[this.tableGST370.A1Column])); }
                set { this[this.tableGST370.A1Column] = value; }
            }

            public double A2
            {
                get { return ((double)(this[this.tableGST370.A2Column])); }
                set { this[this.tableGST370.A2Column] = value; }
            }

            public double A3
            {
                get { return ((double)(this[this.tableGST370.A3Column])); }
                set { this[this.tableGST370.A3Column] = value; }
            }

            public double B1
            {
                get { return ((double)(this[this.tableGST370.B1Column])); }
                set { this[this.tableGST370.B1Column] = value; }
            }

            public double B2
            {
                get { return ((double)(this[this.tableGST370.B2Column])); }
                set { this[this.tableGST370.B2Column] = value; }
            }

            public double B3
            {
                get { return ((double)(this[this.tableGST370.B3Column])); }
                set { this[this.tableGST370.B3Column] = value; }
            }

            public double C1
            {
                get { return ((double)(this[this.tableGST370.C1Column])); }
                set { this[this.tableGST370.C1Column] = value; }
            }

            public double C2
            {
                get { return ((double)(this[this.tableGST370.C2Column])); }
                set { this[this.tableGST370.C2Column] = value; }
            }

            public double C3
            {
                get { return ((double)(this[this.tableGST370.C3Column])); }
                set { this[this.tableGST370.C3Column] = value; }
            }

            public double CCA_B
            {
                get { return ((double)(this[this.tableGST370.CCA_BColumn])); }
                set { this[this.tableGST370.CCA_BColumn] = value; }
            }

            public double CCA_C
            {
                get { return ((double)(this[this.tableGST370.CCA_CColumn])); }
                set { this[this.tableGST370.CCA_CColumn] = value; }
            }

            public double CCA_D
            {
                get { return ((double)(this[this.tableGST370.CCA_DColumn])); }
                set { this[this.tableGST370.CCA_DColumn] = value; }
            }

            public double CCA_E
            {
                get { return ((double)(this[this.tableGST370.CCA_EColumn])); }
                set { this[this.tableGST370.CCA_EColumn] = value; }
            }

            public double D1
            {
                get { return ((double)(this[this.tableGST370.D1Column])); }
                set { this[this.tableGST370.D1Column] = value; }
            }

            public double D2
            {
                get { return ((double)(this[this.tableGST370.D2Column])); }
                set { this[this.tableGST370.D2Column] = value; }
            }

            public double D3
            {
                get { return ((double)(this[this.tableGST370.D3Column])); }
                set { this[this.tableGST370.D3Column] = value; }
            }

            public double E1
            {
                get { return ((double)(this[this.tableGST370.E1Column])); }
                set { this[this.tableGST370.E1Column] = value; }
            }

            public double E2
            {
                get { return ((double)(this[this.tableGST370.E2Column])); }
                set { this[this.tableGST370.E2Column] = value; }
            }

            public double E3
            {
                get { return ((double)(this[this.tableGST370.E3Column])); }
                set { this[this.tableGST370.E3Column] = value; }
            }

            public double F1
            {
                get { return ((double)(this[this.tableGST370.F1Column])); }
                set { this[this.tableGST370.F1Column] = value; }
            }

            public double F10
            {
                get { return ((double)(this[this.tableGST370.F10Column])); }
                set { this[this.tableGST370.F10Column] = value; }
            }

            public double F11
            {
                get { return ((double)(this[this.tableGST370.F11Column])); }
                set { this[this.tableGST370.F11Column] = value; }
            }

            public double F12
            {
                get { return ((double)(this[this.tableGST370.F12Column])); }
                set { this[this.tableGST370.F12Column] = value; }
            }

            public double F2
            {
                get { return ((double)(this[this.tableGST370.F2Column])); }
                set { this[this.tableGST370.F2Column] = value; }
            }

            public double F3
            {
                get { return ((double)(this[this.tableGST370.F3Column])); }
                set { this[this.tableGST370.F3Column] = value; }
            }

            public double F5
            {
                get { return ((double)(this[this.tableGST370.F5Column])); }
                set { this[this.tableGST370.F5Column] = value; }
            }

            public double F6
            {
                get { return ((double)(this[this.tableGST370.F6Column])); }
                set { this[this.tableGST370.F6Column] = value; }
            }

            public double F7
            {
                get { return ((double)(this[this.tableGST370.F7Column])); }
                set { this[this.tableGST370.F7Column] = value; }
            }

            public double F8
            {
                get { return ((double)(this[this.tableGST370.F8Column])); }
                set { this[this.tableGST370.F8Column] = value; }
            }

            public double F9
            {
                get { return ((double)(this[this.tableGST370.F9Column])); }
                set { this[this.tableGST370.F9Column] = value; }
            }

            public string Fname
            {
                get
                {
                    if (this.IsNull(this.tableGST370.FnameColumn)) return string.Empty;
                    return ((string)(this[this.tableGST370.FnameColumn]));
                }
                set { this[this.tableGST370.FnameColumn] = value; }
            }

            public double G1
            {
                get { return ((double)(this[this.tableGST370.G1Column])); }
                set { this[this.tableGST370.G1Column] = value; }
            }

            public double G2
            {
                get { return ((double)(this[this.tableGST370.G2Column])); }
                set { this[this.tableGST370.G2Column] = value; }
            }

            public double G3
            {
                get { return ((double)(this[this.tableGST370.G3Column])); }
                set { this[this.tableGST370.G3Column] = value; }
            }

            public double GSTA
            {
                get { return ((double)(this[this.tableGST370.GSTAColumn])); }
                set { this[this.tableGST370.GSTAColumn] = value; }
            }

            public double GSTB
            {
                get { return ((double)(this[this.tableGST370.GSTBColumn])); }
                set { this[this.tableGST370.GSTBColumn] = value; }
            }

            public double GSTB1
            {
                get { return ((double)(this[this.tableGST370.GSTB1Column])); }
                set { this[this.tableGST370.GSTB1Column] = value; }
            }

            public double GSTB2
            {
                get { return ((double)(this[this.tableGST370.GSTB2Column])); }
                set { this[this.tableGST370.GSTB2Column] = value; }
            }

            public double HSTB
            {
                get { return ((double)(this[this.tableGST370.HSTBColumn])); }
                set { this[this.tableGST370.HSTBColumn] = value; }
            }

            public double HSTC
            {
                get { return ((double)(this[this.tableGST370.HSTCColumn])); }
                set { this[this.tableGST370.HSTCColumn] = value; }
            }

            public double HSTD
            {
                get { return ((double)(this[this.tableGST370.HSTDColumn])); }
                set { this[this.tableGST370.HSTDColumn] = value; }
            }

            public double HSTD1
            {
                get { return ((double)(this[this.tableGST370.HSTD1Column])); }
                set { this[this.tableGST370.HSTD1Column] = value; }
            }

            public double HSTD2
            {
                get { return ((double)(this[this.tableGST370.HSTD2Column])); }
                set { this[this.tableGST370.HSTD2Column] = value; }
            }

            public double HSTE
            {
                get { return ((double)(this[this.tableGST370.HSTEColumn])); }
                set { this[this.tableGST370.HSTEColumn] = value; }
            }

            public double L6486
            {
                get { return ((double)(this[this.tableGST370.L6486Column])); }
                set { this[this.tableGST370.L6486Column] = value; }
            }

            public double Line1
            {
                get { return ((double)(this[this.tableGST370.Line1Column])); }
                set { this[this.tableGST370.Line1Column] = value; }
            }

            public double Line10
            {
                get { return ((double)(this[this.tableGST370.Line10Column])); }
                set { this[this.tableGST370.Line10Column] = value; }
            }

            public double Line11
            {
                get { return ((double)(this[this.tableGST370.Line11Column])); }
                set { this[this.tableGST370.Line11Column] = value; }
            }

            public double Line12
            {
                get { return ((double)(this[this.tableGST370.Line12Column])); }
                set { this[this.tableGST370.Line12Column] = value; }
            }

            public double Line13
            {
                get { return ((double)(this[this.tableGST370.Line13Column])); }
                set { this[this.tableGST370.Line13Column] = value; }
            }

            public double Line14
            {
                get { return ((double)(this[this.tableGST370.Line14Column])); }
                set { this[this.tableGST370.Line14Column] = value; }
            }

            public double Line15
            {
                get { return ((double)(this[this.tableGST370.Line15Column])); }
                set { this[this.tableGST370.Line15Column] = value; }
            }

            public double Line2
            {
                get { return ((double)(this[this.tableGST370.Line2Column])); }
                set { this[this.tableGST370.Line2Column] = value; }
            }

            public double Line3
            {
                get { return ((double)(this[this.tableGST370.Line3Column])); }
                set { this[this.tableGST370.Line3Column] = value; }
            }

            public double Line4
            {
                get { return ((double)(this[this.tableGST370.Line4Column])); }
                set { this[this.tableGST370.Line4Column] = value; }
            }

            public double Line7
            {
                get { return ((double)(this[this.tableGST370.Line7Column])); }
                set { this[this.tableGST370.Line7Column] = value; }
            }

            public double Line7_1
            {
                get { return ((double)(this[this.tableGST370.Line7_1Column])); }
                set { this[this.tableGST370.Line7_1Column] = value; }
            }

            public double Line7_2
            {
                get { return ((double)(this[this.tableGST370.Line7_2Column])); }
                set { this[this.tableGST370.Line7_2Column] = value; }
            }

            public double Line7_3
            {
                get { return ((double)(this[this.tableGST370.Line7_3Column])); }
                set { this[this.tableGST370.Line7_3Column] = value; }
            }

            public double Line8
            {
                get { return ((double)(this[this.tableGST370.Line8Column])); }
                set { this[this.tableGST370.Line8Column] = value; }
            }

            public double Line9
            {
                get { return ((double)(this[this.tableGST370.Line9Column])); }
                set { this[this.tableGST370.Line9Column] = value; }
            }

            public string year
            {
                get
                {
                    if (this.IsNull(this.tableGST370.yearColumn)) return string.Empty;
                    return ((string)(this[this.tableGST370.yearColumn]));
                }
                set { this[this.tableGST370.yearColumn] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class HST370_12DataTable : DataTable, System.Collections.IEnumerable
        {

            public HST370_12DataTable()
            {
                this.TableName = "HST370_12";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new HST370_12DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HST370_12Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HST370_12Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HST370_12Row : DataRow
        {
            private HST370_12DataTable tableHST370_12;

            internal HST370_12Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableHST370_12 = ((HST370_12DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class HST370_13DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnCCA_1;
            private DataColumn columnCCA_2;

            public HST370_13DataTable()
            {
                this.TableName = "HST370_13";
                this.InitClass();
            }

            public DataColumn CCA_1Column
            {
                get { return this.columnCCA_1; }
            }

            public DataColumn CCA_2Column
            {
                get { return this.columnCCA_2; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new HST370_13DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HST370_13Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HST370_13Row);
            }

            private void InitClass()
            {
                this.columnCCA_1 = new DataColumn("CCA_1", typeof(double), null, MappingType.Element);
                this.columnCCA_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_1);
                this.columnCCA_2 = new DataColumn("CCA_2", typeof(double), null, MappingType.Element);
                this.columnCCA_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_2);
                base.Columns.Add("HSTC1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF9", typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HST370_13Row : DataRow
        {
            private HST370_13DataTable tableHST370_13;

            internal HST370_13Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableHST370_13 = ((HST370_13DataTable)(this.Table));
            }

            public double CCA_1
            {
                get { return ((double)(this[this.tableHST370_13.CCA_1Column])); }
                set { this[this.tableHST370_13.CCA_1Column] = value; }
            }

            public double CCA_2
            {
                get { return ((double)(this[this.tableHST370_13.CCA_2Column])); }
                set { this[this.tableHST370_13.CCA_2Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class HST370_14DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnCCA_1;
            private DataColumn columnCCA_2;

            public HST370_14DataTable()
            {
                this.TableName = "HST370_14";
                this.InitClass();
            }

            public DataColumn CCA_1Column
            {
                get { return this.columnCCA_1; }
            }

            public DataColumn CCA_2Column
            {
                get { return this.columnCCA_2; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new HST370_14DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HST370_14Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HST370_14Row);
            }

            private void InitClass()
            {
                this.columnCCA_1 = new DataColumn("CCA_1", typeof(double), null, MappingType.Element);
                this.columnCCA_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_1);
                this.columnCCA_2 = new DataColumn("CCA_2", typeof(double), null, MappingType.Element);
                this.columnCCA_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnCCA_2);
                base.Columns.Add("HSTC1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTC9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTE9", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF1", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF10", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF11", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF12", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF13", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF14", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF15", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF16", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF17", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF18", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF19", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF2", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF20", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF3", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF4", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF5", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF6", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF7", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF8", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("HSTF9", typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HST370_14Row : DataRow
        {
            private HST370_14DataTable tableHST370_14;

            internal HST370_14Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableHST370_14 = ((HST370_14DataTable)(this.Table));
            }

            public double CCA_1
            {
                get { return ((double)(this[this.tableHST370_14.CCA_1Column])); }
                set { this[this.tableHST370_14.CCA_1Column] = value; }
            }

            public double CCA_2
            {
                get { return ((double)(this[this.tableHST370_14.CCA_2Column])); }
                set { this[this.tableHST370_14.CCA_2Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class NETFILEDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnForPrt;
            private DataColumn columnForPrt2;
            private DataColumn columnL308;
            private DataColumn columnL310;
            private DataColumn columnL5031;
            private DataColumn columnL5032;
            private DataColumn columnL5033;
            private DataColumn columnL5033P;
            private DataColumn columnL5034;
            private DataColumn columnL5034P;
            private DataColumn columnL50410;
            private DataColumn columnL5230_1;
            private DataColumn columnL5230_2;
            private DataColumn columnL5230_3;
            private DataColumn columnL5330;
            private DataColumn columnL5344;
            private DataColumn columnL5345;
            private DataColumn columnL5347;
            private DataColumn columnL5351;
            private DataColumn columnL5368;
            private DataColumn columnL5368N;
            private DataColumn columnL5507;
            private DataColumn columnL5522;
            private DataColumn columnL5548;
            private DataColumn columnL5549;
            private DataColumn columnL5773;
            private DataColumn columnL6089;
            private DataColumn columnL6326;
            private DataColumn columnL6327;
            private DataColumn columnL8001;
            private DataColumn columnL9907;
            private DataColumn columnL9914;
            private DataColumn columnL9917;
            private DataColumn columnL9922;

            public NETFILEDataTable()
            {
                this.TableName = "NETFILE";
                this.InitClass();
            }

            public DataColumn ForPrtColumn
            {
                get { return this.columnForPrt; }
            }

            public DataColumn ForPrt2Column
            {
                get { return this.columnForPrt2; }
            }

            public DataColumn L308Column
            {
                get { return this.columnL308; }
            }

            public DataColumn L310Column
            {
                get { return this.columnL310; }
            }

            public DataColumn L5031Column
            {
                get { return this.columnL5031; }
            }

            public DataColumn L5032Column
            {
                get { return this.columnL5032; }
            }

            public DataColumn L5033Column
            {
                get { return this.columnL5033; }
            }

            public DataColumn L5033PColumn
            {
                get { return this.columnL5033P; }
            }

            public DataColumn L5034Column
            {
                get { return this.columnL5034; }
            }

            public DataColumn L5034PColumn
            {
                get { return this.columnL5034P; }
            }

            public DataColumn L50410Column
            {
                get { return this.columnL50410; }
            }

            public DataColumn L5230_1Column
            {
                get { return this.columnL5230_1; }
            }

            public DataColumn L5230_2Column
            {
                get { return this.columnL5230_2; }
            }

            public DataColumn L5230_3Column
            {
                get { return this.columnL5230_3; }
            }

            public DataColumn L5330Column
            {
                get { return this.columnL5330; }
            }

            public DataColumn L5344Column
            {
                get { return this.columnL5344; }
            }

            public DataColumn L5345Column
            {
                get { return this.columnL5345; }
            }

            public DataColumn L5347Column
            {
                get { return this.columnL5347; }
            }

            public DataColumn L5351Column
            {
                get { return this.columnL5351; }
            }

            public DataColumn L5368Column
            {
                get { return this.columnL5368; }
            }

            public DataColumn L5368NColumn
            {
                get { return this.columnL5368N; }
            }

            public DataColumn L5507Column
            {
                get { return this.columnL5507; }
            }

            public DataColumn L5522Column
            {
                get { return this.columnL5522; }
            }

            public DataColumn L5548Column
            {
                get { return this.columnL5548; }
            }

            public DataColumn L5549Column
            {
                get { return this.columnL5549; }
            }

            public DataColumn L5773Column
            {
                get { return this.columnL5773; }
            }

            public DataColumn L6089Column
            {
                get { return this.columnL6089; }
            }

            public DataColumn L6326Column
            {
                get { return this.columnL6326; }
            }

            public DataColumn L6327Column
            {
                get { return this.columnL6327; }
            }

            public DataColumn L8001Column
            {
                get { return this.columnL8001; }
            }

            public DataColumn L9907Column
            {
                get { return this.columnL9907; }
            }

            public DataColumn L9914Column
            {
                get { return this.columnL9914; }
            }

            public DataColumn L9917Column
            {
                get { return this.columnL9917; }
            }

            public DataColumn L9922Column
            {
                get { return this.columnL9922; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new NETFILEDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NETFILERow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(NETFILERow);
            }

            private void InitClass()
            {
                this.columnForPrt = new DataColumn("ForPrt", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnForPrt);
                this.columnForPrt2 = new DataColumn("ForPrt2", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnForPrt2);
                this.columnL308 = new DataColumn("L308", typeof(double), null, MappingType.Element);
                this.columnL308.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL308);
                this.columnL310 = new DataColumn("L310", typeof(double), null, MappingType.Element);
                this.columnL310.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL310);
                this.columnL5031 = new DataColumn("L5031", typeof(double), null, MappingType.Element);
                this.columnL5031.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5031);
                this.columnL5032 = new DataColumn("L5032", typeof(double), null, MappingType.Element);
                this.columnL5032.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5032);
                this.columnL5033 = new DataColumn("L5033", typeof(double), null, MappingType.Element);
                this.columnL5033.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5033);
                this.columnL5033P = new DataColumn("L5033P", typeof(double), null, MappingType.Element);
                this.columnL5033P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5033P);
                this.columnL5034 = new DataColumn("L5034", typeof(double), null, MappingType.Element);
                this.columnL5034.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5034);
                this.columnL5034P = new DataColumn("L5034P", typeof(double), null, MappingType.Element);
                this.columnL5034P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5034P);
                this.columnL50410 = new DataColumn("L50410", typeof(double), null, MappingType.Element);
                this.columnL50410.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL50410);
                this.columnL5230_1 = new DataColumn("L5230_1", typeof(double), null, MappingType.Element);
                this.columnL5230_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5230_1);
                this.columnL5230_2 = new DataColumn("L5230_2", typeof(double), null, MappingType.Element);
                this.columnL5230_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5230_2);
                this.columnL5230_3 = new DataColumn("L5230_3", typeof(double), null, MappingType.Element);
                this.columnL5230_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5230_3);
                this.columnL5330 = new DataColumn("L5330", typeof(double), null, MappingType.Element);
                this.columnL5330.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5330);
                this.columnL5344 = new DataColumn("L5344", typeof(double), null, MappingType.Element);
                this.columnL5344.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5344);
                this.columnL5345 = new DataColumn("L5345", typeof(double), null, MappingType.Element);
                this.columnL5345.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5345);
                this.columnL5347 = new DataColumn("L5347", typeof(double), null, MappingType.Element);
                this.columnL5347.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5347);
                this.columnL5351 = new DataColumn("L5351", typeof(double), null, MappingType.Element);
                this.columnL5351.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5351);
                this.columnL5368 = new DataColumn("L5368", typeof(double), null, MappingType.Element);
                this.columnL5368.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5368);
                this.columnL5368N = new DataColumn("L5368N", typeof(double), null, MappingType.Element);
                this.columnL5368N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5368N);
                this.columnL5507 = new DataColumn("L5507", typeof(double), null, MappingType.Element);
                this.columnL5507.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5507);
                this.columnL5522 = new DataColumn("L5522", typeof(double), null, MappingType.Element);
                this.columnL5522.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5522);
                this.columnL5548 = new DataColumn("L5548", typeof(double), null, MappingType.Element);
                this.columnL5548.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5548);
                this.columnL5549 = new DataColumn("L5549", typeof(double), null, MappingType.Element);
                this.columnL5549.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5549);
                this.columnL5773 = new DataColumn("L5773", typeof(double), null, MappingType.Element);
                this.columnL5773.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5773);
                this.columnL6089 = new DataColumn("L6089", typeof(double), null, MappingType.Element);
                this.columnL6089.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6089);
                this.columnL6326 = new DataColumn("L6326", typeof(double), null, MappingType.Element);
                this.columnL6326.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6326);
                this.columnL6327 = new DataColumn("L6327", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnL6327);
                this.columnL8001 = new DataColumn("L8001", typeof(double), null, MappingType.Element);
                this.columnL8001.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL8001);
                this.columnL9907 = new DataColumn("L9907", typeof(double), null, MappingType.Element);
                this.columnL9907.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9907);
                this.columnL9914 = new DataColumn("L9914", typeof(double), null, MappingType.Element);
                this.columnL9914.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9914);
                this.columnL9917 = new DataColumn("L9917", typeof(double), null, MappingType.Element);
                this.columnL9917.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9917);
                this.columnL9922 = new DataColumn("L9922", typeof(double), null, MappingType.Element);
                this.columnL9922.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9922);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NETFILERow : DataRow
        {
            private NETFILEDataTable tableNETFILE;

            internal NETFILERow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableNETFILE = ((NETFILEDataTable)(this.Table));
            }

            public string ForPrt
            {
                get
                {
                    if (this.IsNull(this.tableNETFILE.ForPrtColumn)) return string.Empty;
                    return ((string)(this[this.tableNETFILE.ForPrtColumn]));
                }
                set { this[this.tableNETFILE.ForPrtColumn] = value; }
            }

            public string ForPrt2
            {
                get
                {
                    if (this.IsNull(this.tableNETFILE.ForPrt2Column)) return string.Empty;
                    return ((string)(this[this.tableNETFILE.ForPrt2Column]));
                }
                set { this[this.tableNETFILE.ForPrt2Column] = value; }
            }

            public double L308
            {
                get { return ((double)(this[this.tableNETFILE.L308Column])); }
                set { this[this.tableNETFILE.L308Column] = value; }
            }

            public double L310
            {
                get { return ((double)(this[this.tableNETFILE.L310Column])); }
                set { this[this.tableNETFILE.L310Column] = value; }
            }

            public double L5031
            {
                get { return ((double)(this[this.tableNETFILE.L5031Column])); }
                set { this[this.tableNETFILE.L5031Column] = value; }
            }

            public double L5032
            {
                get { return ((double)(this[this.tableNETFILE.L5032Column])); }
                set { this[this.tableNETFILE.L5032Column] = value; }
            }

            public double L5033
            {
                get { return ((double)(this[this.tableNETFILE.L5033Column])); }
                set { this[this.tableNETFILE.L5033Column] = value; }
            }

            public double L5033P
            {
                get { return ((double)(this[this.tableNETFILE.L5033PColumn])); }
                set { this[this.tableNETFILE.L5033PColumn] = value; }
            }

            public double L5034
            {
                get { return ((double)(this[this.tableNETFILE.L5034Column])); }
                set { this[this.tableNETFILE.L5034Column] = value; }
            }

            public double L5034P
            {
                get { return ((double)(this[this.tableNETFILE.L5034PColumn])); }
                set { this[this.tableNETFILE.L5034PColumn] = value; }
            }

            public double L50410
            {
                get { return ((double)(this[this.tableNETFILE.L50410Column])); }
                set { this[this.tableNETFILE.L50410Column] = value; }
            }

            public double L5230_1
            {
                get { return ((double)(this[this.tableNETFILE.L5230_1Column])); }
                set { this[this.tableNETFILE.L5230_1Column] = value; }
            }

            public double L5230_2
            {
                get { return ((double)(this[this.tableNETFILE.L5230_2Column])); }
                set { this[this.tableNETFILE.L5230_2Column] = value; }
            }

            public double L5230_3
            {
                get { return ((double)(this[this.tableNETFILE.L5230_3Column])); }
                set { this[this.tableNETFILE.L5230_3Column] = value; }
            }

            public double L5330
            {
                get { return ((double)(this[this.tableNETFILE.L5330Column])); }
                set { this[this.tableNETFILE.L5330Column] = value; }
            }

            public double L5344
            {
                get { return ((double)(this[this.tableNETFILE.L5344Column])); }
                set { this[this.tableNETFILE.L5344Column] = value; }
            }

            public double L5345
            {
                get { return ((double)(this[this.tableNETFILE.L5345Column])); }
                set { this[this.tableNETFILE.L5345Column] = value; }
            }

            public double L5347
            {
                get { return ((double)(this[this.tableNETFILE.L5347Column])); }
                set { this[this.tableNETFILE.L5347Column] = value; }
            }

            public double L5351
            {
                get { return ((double)(this[this.tableNETFILE.L5351Column])); }
                set { this[this.tableNETFILE.L5351Column] = value; }
            }

            public double L5368
            {
                get { return ((double)(this[this.tableNETFILE.L5368Column])); }
                set { this[this.tableNETFILE.L5368Column] = value; }
            }

            public double L5368N
            {
                get { return ((double)(this[this.tableNETFILE.L5368NColumn])); }
                set { this[this.tableNETFILE.L5368NColumn] = value; }
            }

            public double L5507
            {
                get { return ((double)(this[this.tableNETFILE.L5507Column])); }
                set { this[this.tableNETFILE.L5507Column] = value; }
            }

            public double L5522
            {
                get { return ((double)(this[this.tableNETFILE.L5522Column])); }
                set { this[this.tableNETFILE.L5522Column] = value; }
            }

            public double L5548
            {
                get { return ((double)(this[this.tableNETFILE.L5548Column])); }
                set { this[this.tableNETFILE.L5548Column] = value; }
            }

            public double L5549
            {
                get { return ((double)(this[this.tableNETFILE.L5549Column])); }
                set { this[this.tableNETFILE.L5549Column] = value; }
            }

            public double L5773
            {
                get { return ((double)(this[this.tableNETFILE.L5773Column])); }
                set { this[this.tableNETFILE.L5773Column] = value; }
            }

            public double L6089
            {
                get { return ((double)(this[this.tableNETFILE.L6089Column])); }
                set { this[this.tableNETFILE.L6089Column] = value; }
            }

            public double L6326
            {
                get { return ((double)(this[this.tableNETFILE.L6326Column])); }
                set { this[this.tableNETFILE.L6326Column] = value; }
            }

            public string L6327
            {
                get
                {
                    if (this.IsNull(this.tableNETFILE.L6327Column)) return string.Empty;
                    return ((string)(this[this.tableNETFILE.L6327Column]));
                }
                set { this[this.tableNETFILE.L6327Column] = value; }
            }

            public double L8001
            {
                get { return ((double)(this[this.tableNETFILE.L8001Column])); }
                set { this[this.tableNETFILE.L8001Column] = value; }
            }

            public double L9907
            {
                get { return ((double)(this[this.tableNETFILE.L9907Column])); }
                set { this[this.tableNETFILE.L9907Column] = value; }
            }

            public double L9914
            {
                get { return ((double)(this[this.tableNETFILE.L9914Column])); }
                set { this[this.tableNETFILE.L9914Column] = value; }
            }

            public double L9917
            {
                get { return ((double)(this[this.tableNETFILE.L9917Column])); }
                set { this[this.tableNETFILE.L9917Column] = value; }
            }

            public double L9922
            {
                get { return ((double)(this[this.tableNETFILE.L9922Column])); }
                set { this[this.tableNETFILE.L9922Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P428DataTable : DataTable, System.Collections.IEnumerable
        {

            public P428DataTable()
            {
                this.TableName = "P428";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new P428DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new P428Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(P428Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class P428Row : DataRow
        {
            private P428DataTable tableP428;

            internal P428Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableP428 = ((P428DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P479DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine11;
            private DataColumn columnLine18;
            private DataColumn columnLine19;
            private DataColumn columnLine8;

            public P479DataTable()
            {
                this.TableName = "P479";
                this.InitClass();
            }

            public DataColumn Line11Column
            {
                get { return this.columnLine11; }
            }

            public DataColumn Line18Column
            {
                get { return this.columnLine18; }
            }

            public DataColumn Line19Column
            {
                get { return this.columnLine19; }
            }

            public DataColumn Line8Column
            {
                get { return this.columnLine8; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new P479DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new P479Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(P479Row);
            }

            private void InitClass()
            {
                this.columnLine11 = new DataColumn("Line11", typeof(double), null, MappingType.Element);
                this.columnLine11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine11);
                this.columnLine18 = new DataColumn("Line18", typeof(double), null, MappingType.Element);
                this.columnLine18.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine18);
                this.columnLine19 = new DataColumn("Line19", typeof(double), null, MappingType.Element);
                this.columnLine19.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine19);
                this.columnLine8 = new DataColumn("Line8", typeof(double), null, MappingType.Element);
                this.columnLine8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine8);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class P479Row : DataRow
        {
            private P479DataTable tableP479;

            internal P479Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableP479 = ((P479DataTable)(this.Table));
            }

            public double Line11
            {
                get { return ((double)(this[this.tableP479.Line11Column])); }
                set { this[this.tableP479.Line11Column] = value; }
            }

            public double Line18
            {
                get { return ((double)(this[this.tableP479.Line18Column])); }
                set { this[this.tableP479.Line18Column] = value; }
            }

            public double Line19
            {
                get { return ((double)(this[this.tableP479.Line19Column])); }
                set { this[this.tableP479.Line19Column] = value; }
            }

            public double Line8
            {
                get { return ((double)(this[this.tableP479.Line8Column])); }
                set { this[this.tableP479.Line8Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PS11DataTable : DataTable, System.Collections.IEnumerable
        {

            public PS11DataTable()
            {
                this.TableName = "PS11";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new PS11DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PS11Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PS11Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PS11Row : DataRow
        {
            private PS11DataTable tablePS11;

            internal PS11Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePS11 = ((PS11DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PS2DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine1;
            private DataColumn columnLine2;
            private DataColumn columnLine3;
            private DataColumn columnLine4;
            private DataColumn columnLine5;
            private DataColumn columnLine6;
            private DataColumn columnLine7;
            private DataColumn columnLine8;
            private DataColumn columnLine9;

            public PS2DataTable()
            {
                this.TableName = "PS2";
                this.InitClass();
            }

            public DataColumn Line1Column
            {
                get { return this.columnLine1; }
            }

            public DataColumn Line2Column
            {
                get { return this.columnLine2; }
            }

            public DataColumn Line3Column
            {
                get { return this.columnLine3; }
            }

            public DataColumn Line4Column
            {
                get { return this.columnLine4; }
            }

            public DataColumn Line5Column
            {
                get { return this.columnLine5; }
            }

            public DataColumn Line6Column
            {
                get { return this.columnLine6; }
            }

            public DataColumn Line7Column
            {
                get { return this.columnLine7; }
            }

            public DataColumn Line8Column
            {
                get { return this.columnLine8; }
            }

            public DataColumn Line9Column
            {
                get { return this.columnLine9; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new PS2DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PS2Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PS2Row);
            }

            private void InitClass()
            {
                this.columnLine1 = new DataColumn("Line1", typeof(double), null, MappingType.Element);
                this.columnLine1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine1);
                this.columnLine2 = new DataColumn("Line2", typeof(double), null, MappingType.Element);
                this.columnLine2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine2);
                this.columnLine3 = new DataColumn("Line3", typeof(double), null, MappingType.Element);
                this.columnLine3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine3);
                this.columnLine4 = new DataColumn("Line4", typeof(double), null, MappingType.Element);
                this.columnLine4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine4);
                this.columnLine5 = new DataColumn("Line5", typeof(double), null, MappingType.Element);
                this.columnLine5.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine5);
                this.columnLine6 = new DataColumn("Line6", typeof(double), null, MappingType.Element);
                this.columnLine6.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine6);
                this.columnLine7 = new DataColumn("Line7", typeof(double), null, MappingType.Element);
                this.columnLine7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine7);
                this.columnLine8 = new DataColumn("Line8", typeof(double), null, MappingType.Element);
                this.columnLine8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine8);
                this.columnLine9 = new DataColumn("Line9", typeof(double), null, MappingType.Element);
                this.columnLine9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine9);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PS2Row : DataRow
        {
            private PS2DataTable tablePS2;

            internal PS2Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePS2 = ((PS2DataTable)(this.Table));
            }

            public double Line1
            {
                get { return ((double)(this[this.tablePS2.Line1Column])); }
                set { this[this.tablePS2.Line1Column] = value; }
            }

            public double Line2
            {
                get { return ((double)(this[this.tablePS2.Line2Column])); }
                set { this[this.tablePS2.Line2Column] = value; }
            }

            public double Line3
            {
                get { return ((double)(this[this.tablePS2.Line3Column])); }
                set { this[this.tablePS2.Line3Column] = value; }
            }

            public double Line4
            {
                get { return ((double)(this[this.tablePS2.Line4Column])); }
                set { this[this.tablePS2.Line4Column] = value; }
            }

            public double Line5
            {
                get { return ((double)(this[this.tablePS2.Line5Column])); }
                set { this[this.tablePS2.Line5Column] = value; }
            }

            public double Line6
            {
                get { return ((double)(this[this.tablePS2.Line6Column])); }
                set { this[this.tablePS2.Line6Column] = value; }
            }

            public double Line7
            {
                get { return ((double)(this[this.tablePS2.Line7Column])); }
                set { this[this.tablePS2.Line7Column] = value; }
            }

            public double Line8
            {
                get { return ((double)(this[this.tablePS2.Line8Column])); }
                set { this[this.tablePS2.Line8Column] = value; }
            }

            public double Line9
            {
                get { return ((double)(this[this.tablePS2.Line9Column])); }
                set { this[this.tablePS2.Line9Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PWSDataTable : DataTable, System.Collections.IEnumerable
        {

            public PWSDataTable()
            {
                this.TableName = "PWS";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new PWSDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PWSRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PWSRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PWSRow : DataRow
        {
            private PWSDataTable tablePWS;

            internal PWSRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePWS = ((PWSDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProfileIncY1DataTable : DataTable, System.Collections.IEnumerable
        {

            public ProfileIncY1DataTable()
            {
                this.TableName = "ProfileIncY1";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileIncY1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileIncY1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileIncY1Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProfileIncY1Row : DataRow
        {
            private ProfileIncY1DataTable tableProfileIncY1;

            internal ProfileIncY1Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileIncY1 = ((ProfileIncY1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProfileNetIncY1DataTable : DataTable, System.Collections.IEnumerable
        {

            public ProfileNetIncY1DataTable()
            {
                this.TableName = "ProfileNetIncY1";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileNetIncY1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileNetIncY1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileNetIncY1Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProfileNetIncY1Row : DataRow
        {
            private ProfileNetIncY1DataTable tableProfileNetIncY1;

            internal ProfileNetIncY1Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileNetIncY1 = ((ProfileNetIncY1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProfileResultY1DataTable : DataTable, System.Collections.IEnumerable
        {

            public ProfileResultY1DataTable()
            {
                this.TableName = "ProfileResultY1";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileResultY1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileResultY1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileResultY1Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProfileResultY1Row : DataRow
        {
            private ProfileResultY1DataTable tableProfileResultY1;

            internal ProfileResultY1Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileResultY1 = ((ProfileResultY1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProfileTaxableIncY1DataTable : DataTable, System.Collections.IEnumerable
        {

            public ProfileTaxableIncY1DataTable()
            {
                this.TableName = "ProfileTaxableIncY1";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileTaxableIncY1DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileTaxableIncY1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileTaxableIncY1Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProfileTaxableIncY1Row : DataRow
        {
            private ProfileTaxableIncY1DataTable tableProfileTaxableIncY1;

            internal ProfileTaxableIncY1Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileTaxableIncY1 = ((ProfileTaxableIncY1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RL1DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLineR;
            private DataColumn columnLineR1;
            private DataColumn columnLineR2;

            public RL1DataTable()
            {
                this.TableName = "RL1";
                this.InitClass();
            }

            public DataColumn LineRColumn
            {
                get { return this.columnLineR; }
            }

            public DataColumn LineR1Column
            {
                get { return this.columnLineR1; }
            }

            public DataColumn LineR2Column
            {
                get { return this.columnLineR2; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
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
                this.columnLineR = new DataColumn("LineR", typeof(double), null, MappingType.Element);
                this.columnLineR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineR);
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

            public double LineR
            {
                get { return ((double)(this[this.tableRL1.LineRColumn])); }
                set { this[this.tableRL1.LineRColumn] = value; }
            }

            public double LineR1
            {
                get { return ((double)(this[this.tableRL1.LineR1Column])); }
                set { this[this.tableRL1.LineR1Column] = value; }
            }

            public bool IsLineR1Null()
            {
                return this.IsNull(this.tableRL1.LineR1Column);
            }

            public double LineR2
            {
                get { return ((double)(this[this.tableRL1.LineR2Column])); }
                set { this[this.tableRL1.LineR2Column] = value; }
            }

            public bool IsLineR2Null()
            {
                return this.IsNull(this.tableRL1.LineR2Column);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SequenceNumbDataTable : DataTable, System.Collections.IEnumerable
        {

            public SequenceNumbDataTable()
            {
                this.TableName = "SequenceNumb";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new SequenceNumbDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SequenceNumbRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SequenceNumbRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SequenceNumbRow : DataRow
        {
            private SequenceNumbDataTable tableSequenceNumb;

            internal SequenceNumbRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSequenceNumb = ((SequenceNumbDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T1032DataTable : DataTable, System.Collections.IEnumerable
        {

            public T1032DataTable()
            {
                this.TableName = "T1032";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T1032DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T1032Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T1032Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T1032Row : DataRow
        {
            private T1032DataTable tableT1032;

            internal T1032Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT1032 = ((T1032DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T1212DataTable : DataTable, System.Collections.IEnumerable
        {

            public T1212DataTable()
            {
                this.TableName = "T1212";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T1212DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T1212Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T1212Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T1212Row : DataRow
        {
            private T1212DataTable tableT1212;

            internal T1212Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT1212 = ((T1212DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T1ADataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnInc10;
            private DataColumn columnLK;
            private DataColumn columnLO;
            private DataColumn columnLOR;

            public T1ADataTable()
            {
                this.TableName = "T1A";
                this.InitClass();
            }

            public DataColumn Inc10Column
            {
                get { return this.columnInc10; }
            }

            public DataColumn LKColumn
            {
                get { return this.columnLK; }
            }

            public DataColumn LOColumn
            {
                get { return this.columnLO; }
            }

            public DataColumn LORColumn
            {
                get { return this.columnLOR; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T1ADataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T1ARow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T1ARow);
            }

            private void InitClass()
            {
                this.columnInc10 = new DataColumn("Inc10", typeof(double), null, MappingType.Element);
                this.columnInc10.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnInc10);
                this.columnLK = new DataColumn("LK", typeof(double), null, MappingType.Element);
                this.columnLK.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLK);
                this.columnLO = new DataColumn("LO", typeof(double), null, MappingType.Element);
                this.columnLO.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLO);
                this.columnLOR = new DataColumn("LOR", typeof(double), null, MappingType.Element);
                this.columnLOR.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLOR);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T1ARow : DataRow
        {
            private T1ADataTable tableT1A;

            internal T1ARow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT1A = ((T1ADataTable)(this.Table));
            }

            public double Inc10
            {
                get { return ((double)(this[this.tableT1A.Inc10Column])); }
                set { this[this.tableT1A.Inc10Column] = value; }
            }

            public double LK
            {
                get { return ((double)(this[this.tableT1A.LKColumn])); }
                set { this[this.tableT1A.LKColumn] = value; }
            }

            public double LO
            {
                get { return ((double)(this[this.tableT1A.LOColumn])); }
                set { this[this.tableT1A.LOColumn] = value; }
            }

            public double LOR
            {
                get { return ((double)(this[this.tableT1A.LORColumn])); }
                set { this[this.tableT1A.LORColumn] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T2091DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnCity;
            private DataColumn columnL107;
            private DataColumn columnL11;
            private DataColumn columnL16;
            private DataColumn columnL19;
            private DataColumn columnL21;
            private DataColumn columnL22;
            private DataColumn columnL29;
            private DataColumn columnL30;
            private DataColumn columnL4;
            private DataColumn columnL40;
            private DataColumn columnL6790;
            private DataColumn columnL7;
            private DataColumn columnL9368;
            private DataColumn columnL9939;
            private DataColumn columnL9954;
            private DataColumn columnL9955;
            private DataColumn columnL9956;
            private DataColumn columnPC;
            private DataColumn columnProv;
            private DataColumn columnStreet;

            public T2091DataTable()
            {
                this.TableName = "T2091";
                this.InitClass();
            }

            public DataColumn CityColumn
            {
                get { return this.columnCity; }
            }

            public DataColumn L107Column
            {
                get { return this.columnL107; }
            }

            public DataColumn L11Column
            {
                get { return this.columnL11; }
            }

            public DataColumn L16Column
            {
                get { return this.columnL16; }
            }

            public DataColumn L19Column
            {
                get { return this.columnL19; }
            }

            public DataColumn L21Column
            {
                get { return this.columnL21; }
            }

            public DataColumn L22Column
            {
                get { return this.columnL22; }
            }

            public DataColumn L29Column
            {
                get { return this.columnL29; }
            }

            public DataColumn L30Column
            {
                get { return this.columnL30; }
            }

            public DataColumn L4Column
            {
                get { return this.columnL4; }
            }

            public DataColumn L40Column
            {
                get { return this.columnL40; }
            }

            public DataColumn L6790Column
            {
                get { return this.columnL6790; }
            }

            public DataColumn L7Column
            {
                get { return this.columnL7; }
            }

            public DataColumn L9368Column
            {
                get { return this.columnL9368; }
            }

            public DataColumn L9939Column
            {
                get { return this.columnL9939; }
            }

            public DataColumn L9954Column
            {
                get { return this.columnL9954; }
            }

            public DataColumn L9955Column
            {
                get { return this.columnL9955; }
            }

            public DataColumn L9956Column
            {
                get { return this.columnL9956; }
            }

            public DataColumn PCColumn
            {
                get { return this.columnPC; }
            }

            public DataColumn ProvColumn
            {
                get { return this.columnProv; }
            }

            public DataColumn StreetColumn
            {
                get { return this.columnStreet; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T2091DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T2091Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T2091Row);
            }

            private void InitClass()
            {
                this.columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnCity);
                this.columnL107 = new DataColumn("L107", typeof(double), null, MappingType.Element);
                this.columnL107.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL107);
                this.columnL11 = new DataColumn("L11", typeof(double), null, MappingType.Element);
                this.columnL11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL11);
                this.columnL16 = new DataColumn("L16", typeof(double), null, MappingType.Element);
                this.columnL16.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL16);
                this.columnL19 = new DataColumn("L19", typeof(double), null, MappingType.Element);
                this.columnL19.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL19);
                this.columnL21 = new DataColumn("L21", typeof(double), null, MappingType.Element);
                this.columnL21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL21);
                this.columnL22 = new DataColumn("L22", typeof(double), null, MappingType.Element);
                this.columnL22.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL22);
                this.columnL29 = new DataColumn("L29", typeof(double), null, MappingType.Element);
                this.columnL29.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL29);
                this.columnL30 = new DataColumn("L30", typeof(double), null, MappingType.Element);
                this.columnL30.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL30);
                this.columnL4 = new DataColumn("L4", typeof(double), null, MappingType.Element);
                this.columnL4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL4);
                this.columnL40 = new DataColumn("L40", typeof(double), null, MappingType.Element);
                this.columnL40.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL40);
                this.columnL6790 = new DataColumn("L6790", typeof(double), null, MappingType.Element);
                this.columnL6790.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6790);
                this.columnL7 = new DataColumn("L7", typeof(double), null, MappingType.Element);
                this.columnL7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL7);
                this.columnL9368 = new DataColumn("L9368", typeof(double), null, MappingType.Element);
                this.columnL9368.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9368);
                this.columnL9939 = new DataColumn("L9939", typeof(double), null, MappingType.Element);
                this.columnL9939.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9939);
                this.columnL9954 = new DataColumn("L9954", typeof(double), null, MappingType.Element);
                this.columnL9954.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9954);
                this.columnL9955 = new DataColumn("L9955", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnL9955);
                this.columnL9956 = new DataColumn("L9956", typeof(double), null, MappingType.Element);
                this.columnL9956.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9956);
                this.columnPC = new DataColumn("PC", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPC);
                this.columnProv = new DataColumn("Prov", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnProv);
                this.columnStreet = new DataColumn("Street", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnStreet);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T2091Row : DataRow
        {
            private T2091DataTable tableT2091;

            internal T2091Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT2091 = ((T2091DataTable)(this.Table));
            }

            public string City
            {
                get
                {
                    if (this.IsNull(this.tableT2091.CityColumn)) return string.Empty;
                    return ((string)(this[this.tableT2091.CityColumn]));
                }
                set { this[this.tableT2091.CityColumn] = value; }
            }

            public bool IsCityNull()
            {
                return this.IsNull(this.tableT2091.CityColumn);
            }

            public double L107
            {
                get { return ((double)(this[this.tableT2091.L107Column])); }
                set { this[this.tableT2091.L107Column] = value; }
            }

            public double L11
            {
                get { return ((double)(this[this.tableT2091.L11Column])); }
                set { this[this.tableT2091.L11Column] = value; }
            }

            public double L16
            {
                get { return ((double)(this[this.tableT2091.L16Column])); }
                set { this[this.tableT2091.L16Column] = value; }
            }

            public double L19
            {
                get { return ((double)(this[this.tableT2091.L19Column])); }
                set { this[this.tableT2091.L19Column] = value; }
            }

            public double L21
            {
                get { return ((double)(this[this.tableT2091.L21Column])); }
                set { this[this.tableT2091.L21Column] = value; }
            }

            public double L22
            {
                get { return ((double)(this[this.tableT2091.L22Column])); }
                set { this[this.tableT2091.L22Column] = value; }
            }

            public double L29
            {
                get { return ((double)(this[this.tableT2091.L29Column])); }
                set { this[this.tableT2091.L29Column] = value; }
            }

            public double L30
            {
                get { return ((double)(this[this.tableT2091.L30Column])); }
                set { this[this.tableT2091.L30Column] = value; }
            }

            public double L4
            {
                get { return ((double)(this[this.tableT2091.L4Column])); }
                set { this[this.tableT2091.L4Column] = value; }
            }

            public double L40
            {
                get { return ((double)(this[this.tableT2091.L40Column])); }
                set { this[this.tableT2091.L40Column] = value; }
            }

            public double L6790
            {
                get { return ((double)(this[this.tableT2091.L6790Column])); }
                set { this[this.tableT2091.L6790Column] = value; }
            }

            public double L7
            {
                get { return ((double)(this[this.tableT2091.L7Column])); }
                set { this[this.tableT2091.L7Column] = value; }
            }

            public double L9368
            {
                get { return ((double)(this[this.tableT2091.L9368Column])); }
                set { this[this.tableT2091.L9368Column] = value; }
            }

            public double L9939
            {
                get { return ((double)(this[this.tableT2091.L9939Column])); }
                set { this[this.tableT2091.L9939Column] = value; }
            }

            public double L9954
            {
                get { return ((double)(this[this.tableT2091.L9954Column])); }
                set { this[this.tableT2091.L9954Column] = value; }
            }

            public string L9955
            {
                get
                {
                    if (this.IsNull(this.tableT2091.L9955Column)) return string.Empty;
                    return ((string)(this[this.tableT2091.L9955Column]));
                }
                set { this[this.tableT2091.L9955Column] = value; }
            }

            public bool IsL9955Null()
            {
                return this.IsNull(this.tableT2091.L9955Column);
            }

            public double L9956
            {
                get { return ((double)(this[this.tableT2091.L9956Column])); }
                set { this[this.tableT2091.L9956Column] = value; }
            }

            public string PC
            {
                get
                {
                    if (this.IsNull(this.tableT2091.PCColumn)) return string.Empty;
                    return ((string)(this[this.tableT2091.PCColumn]));
                }
                set { this[this.tableT2091.PCColumn] = value; }
            }

            public bool IsPCNull()
            {
                return this.IsNull(this.tableT2091.PCColumn);
            }

            public string Prov
            {
                get
                {
                    if (this.IsNull(this.tableT2091.ProvColumn)) return string.Empty;
                    return ((string)(this[this.tableT2091.ProvColumn]));
                }
                set { this[this.tableT2091.ProvColumn] = value; }
            }

            public bool IsProvNull()
            {
                return this.IsNull(this.tableT2091.ProvColumn);
            }

            public string Street
            {
                get
                {
                    if (this.IsNull(this.tableT2091.StreetColumn)) return string.Empty;
                    return ((string)(this[this.tableT2091.StreetColumn]));
                }
                set { this[this.tableT2091.StreetColumn] = value; }
            }

            public bool IsStreetNull()
            {
                return this.IsNull(this.tableT2091.StreetColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T2209DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnForBIcn1;
            private DataColumn columnForBIcn1N;
            private DataColumn columnForBIcn2;
            private DataColumn columnForBIcn2N;
            private DataColumn columnForBIcn3;
            private DataColumn columnForBIcn3N;
            private DataColumn columnForBTcn1;
            private DataColumn columnForBTcn1N;
            private DataColumn columnForBTcn2;
            private DataColumn columnForBTcn2N;
            private DataColumn columnForBTcn3;
            private DataColumn columnForBTcn3N;
            private DataColumn columnForIcn1N;
            private DataColumn columnForIcn2N;
            private DataColumn columnForIcn3N;
            private DataColumn columnForTcn1N;
            private DataColumn columnForTcn2N;
            private DataColumn columnForTcn3N;
            private DataColumn columnL431;
            private DataColumn columnL433;
            private DataColumn columnL434;
            private DataColumn columnL439;

            public T2209DataTable()
            {
                this.TableName = "T2209";
                this.InitClass();
            }

            public DataColumn ForBIcn1Column
            {
                get { return this.columnForBIcn1; }
            }

            public DataColumn ForBIcn1NColumn
            {
                get { return this.columnForBIcn1N; }
            }

            public DataColumn ForBIcn2Column
            {
                get { return this.columnForBIcn2; }
            }

            public DataColumn ForBIcn2NColumn
            {
                get { return this.columnForBIcn2N; }
            }

            public DataColumn ForBIcn3Column
            {
                get { return this.columnForBIcn3; }
            }

            public DataColumn ForBIcn3NColumn
            {
                get { return this.columnForBIcn3N; }
            }

            public DataColumn ForBTcn1Column
            {
                get { return this.columnForBTcn1; }
            }

            public DataColumn ForBTcn1NColumn
            {
                get { return this.columnForBTcn1N; }
            }

            public DataColumn ForBTcn2Column
            {
                get { return this.columnForBTcn2; }
            }

            public DataColumn ForBTcn2NColumn
            {
                get { return this.columnForBTcn2N; }
            }

            public DataColumn ForBTcn3Column
            {
                get { return this.columnForBTcn3; }
            }

            public DataColumn ForBTcn3NColumn
            {
                get { return this.columnForBTcn3N; }
            }

            public DataColumn ForIcn1NColumn
            {
                get { return this.columnForIcn1N; }
            }

            public DataColumn ForIcn2NColumn
            {
                get { return this.columnForIcn2N; }
            }

            public DataColumn ForIcn3NColumn
            {
                get { return this.columnForIcn3N; }
            }

            public DataColumn ForTcn1NColumn
            {
                get { return this.columnForTcn1N; }
            }

            public DataColumn ForTcn2NColumn
            {
                get { return this.columnForTcn2N; }
            }

            public DataColumn ForTcn3NColumn
            {
                get { return this.columnForTcn3N; }
            }

            public DataColumn L431Column
            {
                get { return this.columnL431; }
            }

            public DataColumn L433Column
            {
                get { return this.columnL433; }
            }

            public DataColumn L434Column
            {
                get { return this.columnL434; }
            }

            public DataColumn L439Column
            {
                get { return this.columnL439; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T2209DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T2209Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T2209Row);
            }

            private void InitClass()
            {
                this.columnForBIcn1 = new DataColumn("ForBIcn1", typeof(double), null, MappingType.Element);
                this.columnForBIcn1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn1);
                this.columnForBIcn1N = new DataColumn("ForBIcn1N", typeof(double), null, MappingType.Element);
                this.columnForBIcn1N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn1N);
                this.columnForBIcn2 = new DataColumn("ForBIcn2", typeof(double), null, MappingType.Element);
                this.columnForBIcn2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn2);
                this.columnForBIcn2N = new DataColumn("ForBIcn2N", typeof(double), null, MappingType.Element);
                this.columnForBIcn2N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn2N);
                this.columnForBIcn3 = new DataColumn("ForBIcn3", typeof(double), null, MappingType.Element);
                this.columnForBIcn3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn3);
                this.columnForBIcn3N = new DataColumn("ForBIcn3N", typeof(double), null, MappingType.Element);
                this.columnForBIcn3N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBIcn3N);
                this.columnForBTcn1 = new DataColumn("ForBTcn1", typeof(double), null, MappingType.Element);
                this.columnForBTcn1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn1);
                this.columnForBTcn1N = new DataColumn("ForBTcn1N", typeof(double), null, MappingType.Element);
                this.columnForBTcn1N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn1N);
                this.columnForBTcn2 = new DataColumn("ForBTcn2", typeof(double), null, MappingType.Element);
                this.columnForBTcn2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn2);
                this.columnForBTcn2N = new DataColumn("ForBTcn2N", typeof(double), null, MappingType.Element);
                this.columnForBTcn2N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn2N);
                this.columnForBTcn3 = new DataColumn("ForBTcn3", typeof(double), null, MappingType.Element);
                this.columnForBTcn3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn3);
                this.columnForBTcn3N = new DataColumn("ForBTcn3N", typeof(double), null, MappingType.Element);
                this.columnForBTcn3N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForBTcn3N);
                this.columnForIcn1N = new DataColumn("ForIcn1N", typeof(double), null, MappingType.Element);
                this.columnForIcn1N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForIcn1N);
                this.columnForIcn2N = new DataColumn("ForIcn2N", typeof(double), null, MappingType.Element);
                this.columnForIcn2N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForIcn2N);
                this.columnForIcn3N = new DataColumn("ForIcn3N", typeof(double), null, MappingType.Element);
                this.columnForIcn3N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForIcn3N);
                this.columnForTcn1N = new DataColumn("ForTcn1N", typeof(double), null, MappingType.Element);
                this.columnForTcn1N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForTcn1N);
                this.columnForTcn2N = new DataColumn("ForTcn2N", typeof(double), null, MappingType.Element);
                this.columnForTcn2N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForTcn2N);
                this.columnForTcn3N = new DataColumn("ForTcn3N", typeof(double), null, MappingType.Element);
                this.columnForTcn3N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnForTcn3N);
                this.columnL431 = new DataColumn("L431", typeof(double), null, MappingType.Element);
                this.columnL431.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL431);
                this.columnL433 = new DataColumn("L433", typeof(double), null, MappingType.Element);
                this.columnL433.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL433);
                this.columnL434 = new DataColumn("L434", typeof(double), null, MappingType.Element);
                this.columnL434.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL434);
                this.columnL439 = new DataColumn("L439", typeof(double), null, MappingType.Element);
                this.columnL439.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL439);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T2209Row : DataRow
        {
            private T2209DataTable tableT2209;

            internal T2209Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT2209 = ((T2209DataTable)(this.Table));
            }

            public double ForBIcn1
            {
                get { return ((double)(this[this.tableT2209.ForBIcn1Column])); }
                set { this[this.tableT2209.ForBIcn1Column] = value; }
            }

            public double ForBIcn1N
            {
                get { return ((double)(this[this.tableT2209.ForBIcn1NColumn])); }
                set { this[this.tableT2209.ForBIcn1NColumn] = value; }
            }

            public double ForBIcn2
            {
                get { return ((double)(this[this.tableT2209.ForBIcn2Column])); }
                set { this[this.tableT2209.ForBIcn2Column] = value; }
            }

            public double ForBIcn2N
            {
                get { return ((double)(this[this.tableT2209.ForBIcn2NColumn])); }
                set { this[this.tableT2209.ForBIcn2NColumn] = value; }
            }

            public double ForBIcn3
            {
                get { return ((double)(this[this.tableT2209.ForBIcn3Column])); }
                set { this[this.tableT2209.ForBIcn3Column] = value; }
            }

            public double ForBIcn3N
            {
                get { return ((double)(this[this.tableT2209.ForBIcn3NColumn])); }
                set { this[this.tableT2209.ForBIcn3NColumn] = value; }
            }

            public double ForBTcn1
            {
                get { return ((double)(this[this.tableT2209.ForBTcn1Column])); }
                set { this[this.tableT2209.ForBTcn1Column] = value; }
            }

            public double ForBTcn1N
            {
                get { return ((double)(this[this.tableT2209.ForBTcn1NColumn])); }
                set { this[this.tableT2209.ForBTcn1NColumn] = value; }
            }

            public double ForBTcn2
            {
                get { return ((double)(this[this.tableT2209.ForBTcn2Column])); }
                set { this[this.tableT2209.ForBTcn2Column] = value; }
            }

            public double ForBTcn2N
            {
                get { return ((double)(this[this.tableT2209.ForBTcn2NColumn])); }
                set { this[this.tableT2209.ForBTcn2NColumn] = value; }
            }

            public double ForBTcn3
            {
                get { return ((double)(this[this.tableT2209.ForBTcn3Column])); }
                set { this[this.tableT2209.ForBTcn3Column] = value; }
            }

            public double ForBTcn3N
            {
                get { return ((double)(this[this.tableT2209.ForBTcn3NColumn])); }
                set { this[this.tableT2209.ForBTcn3NColumn] = value; }
            }

            public double ForIcn1N
            {
                get { return ((double)(this[this.tableT2209.ForIcn1NColumn])); }
                set { this[this.tableT2209.ForIcn1NColumn] = value; }
            }

            public double ForIcn2N
            {
                get { return ((double)(this[this.tableT2209.ForIcn2NColumn])); }
                set { this[this.tableT2209.ForIcn2NColumn] = value; }
            }

            public double ForIcn3N
            {
                get { return ((double)(this[this.tableT2209.ForIcn3NColumn])); }
                set { this[this.tableT2209.ForIcn3NColumn] = value; }
            }

            public double ForTcn1N
            {
                get { return ((double)(this[this.tableT2209.ForTcn1NColumn])); }
                set { this[this.tableT2209.ForTcn1NColumn] = value; }
            }

            public double ForTcn2N
            {
                get { return ((double)(this[this.tableT2209.ForTcn2NColumn])); }
                set { this[this.tableT2209.ForTcn2NColumn] = value; }
            }

            public double ForTcn3N
            {
                get { return ((double)(this[this.tableT2209.ForTcn3NColumn])); }
                set { this[this.tableT2209.ForTcn3NColumn] = value; }
            }

            public double L431
            {
                get { return ((double)(this[this.tableT2209.L431Column])); }
                set { this[this.tableT2209.L431Column] = value; }
            }

            public double L433
            {
                get { return ((double)(this[this.tableT2209.L433Column])); }
                set { this[this.tableT2209.L433Column] = value; }
            }

            public double L434
            {
                get { return ((double)(this[this.tableT2209.L434Column])); }
                set { this[this.tableT2209.L434Column] = value; }
            }

            public double L439
            {
                get { return ((double)(this[this.tableT2209.L439Column])); }
                set { this[this.tableT2209.L439Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T5008DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnCapG;
            private DataColumn columnExRate;
            private DataColumn columnLine131;
            private DataColumn columnLine132;
            private DataColumn columnLine20;
            private DataColumn columnLine21;
            private DataColumn columnLine21_1;
            private DataColumn columnPerc;

            public T5008DataTable()
            {
                this.TableName = "T5008";
                this.InitClass();
            }

            public DataColumn CapGColumn
            {
                get { return this.columnCapG; }
            }

            public DataColumn ExRateColumn
            {
                get { return this.columnExRate; }
            }

            public DataColumn Line131Column
            {
                get { return this.columnLine131; }
            }

            public DataColumn Line132Column
            {
                get { return this.columnLine132; }
            }

            public DataColumn Line20Column
            {
                get { return this.columnLine20; }
            }

            public DataColumn Line21Column
            {
                get { return this.columnLine21; }
            }

            public DataColumn Line21_1Column
            {
                get { return this.columnLine21_1; }
            }

            public DataColumn PercColumn
            {
                get { return this.columnPerc; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T5008DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T5008Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T5008Row);
            }

            private void InitClass()
            {
                this.columnCapG = new DataColumn("CapG", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnCapG);
                this.columnExRate = new DataColumn("ExRate", typeof(double), null, MappingType.Element);
                this.columnExRate.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnExRate);
                this.columnLine131 = new DataColumn("Line131", typeof(double), null, MappingType.Element);
                this.columnLine131.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine131);
                this.columnLine132 = new DataColumn("Line132", typeof(double), null, MappingType.Element);
                this.columnLine132.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine132);
                this.columnLine20 = new DataColumn("Line20", typeof(double), null, MappingType.Element);
                this.columnLine20.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine20);
                this.columnLine21 = new DataColumn("Line21", typeof(double), null, MappingType.Element);
                this.columnLine21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21);
                this.columnLine21_1 = new DataColumn("Line21_1", typeof(double), null, MappingType.Element);
                this.columnLine21_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21_1);
                this.columnPerc = new DataColumn("Perc", typeof(double), null, MappingType.Element);
                this.columnPerc.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPerc);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T5008Row : DataRow
        {
            private T5008DataTable tableT5008;

            internal T5008Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT5008 = ((T5008DataTable)(this.Table));
            }

            public string CapG
            {
                get
                {
                    if (this.IsNull(this.tableT5008.CapGColumn)) return string.Empty;
                    return ((string)(this[this.tableT5008.CapGColumn]));
                }
                set { this[this.tableT5008.CapGColumn] = value; }
            }

            public bool IsCapGNull()
            {
                return this.IsNull(this.tableT5008.CapGColumn);
            }

            public double ExRate
            {
                get { return ((double)(this[this.tableT5008.ExRateColumn])); }
                set { this[this.tableT5008.ExRateColumn] = value; }
            }

            public bool IsExRateNull()
            {
                return this.IsNull(this.tableT5008.ExRateColumn);
            }

            public double Line131
            {
                get { return ((double)(this[this.tableT5008.Line131Column])); }
                set { this[this.tableT5008.Line131Column] = value; }
            }

            public double Line132
            {
                get { return ((double)(this[this.tableT5008.Line132Column])); }
                set { this[this.tableT5008.Line132Column] = value; }
            }

            public double Line20
            {
                get { return ((double)(this[this.tableT5008.Line20Column])); }
                set { this[this.tableT5008.Line20Column] = value; }
            }

            public double Line21
            {
                get { return ((double)(this[this.tableT5008.Line21Column])); }
                set { this[this.tableT5008.Line21Column] = value; }
            }

            public double Line21_1
            {
                get { return ((double)(this[this.tableT5008.Line21_1Column])); }
                set { this[this.tableT5008.Line21_1Column] = value; }
            }

            public double Perc
            {
                get { return ((double)(this[this.tableT5008.PercColumn])); }
                set { this[this.tableT5008.PercColumn] = value; }
            }

            public bool IsPercNull()
            {
                return this.IsNull(this.tableT5008.PercColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T5013DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine20;
            private DataColumn columnLine20_1;
            private DataColumn columnLine21;
            private DataColumn columnLine22;
            private DataColumn columnLine3;
            private DataColumn columnLine35;
            private DataColumn columnLine37;
            private DataColumn columnLine41;
            private DataColumn columnLine43;

            public T5013DataTable()
            {
                this.TableName = "T5013";
                this.InitClass();
            }

            public DataColumn Line20Column
            {
                get { return this.columnLine20; }
            }

            public DataColumn Line20_1Column
            {
                get { return this.columnLine20_1; }
            }

            public DataColumn Line21Column
            {
                get { return this.columnLine21; }
            }

            public DataColumn Line22Column
            {
                get { return this.columnLine22; }
            }

            public DataColumn Line3Column
            {
                get { return this.columnLine3; }
            }

            public DataColumn Line35Column
            {
                get { return this.columnLine35; }
            }

            public DataColumn Line37Column
            {
                get { return this.columnLine37; }
            }

            public DataColumn Line41Column
            {
                get { return this.columnLine41; }
            }

            public DataColumn Line43Column
            {
                get { return this.columnLine43; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T5013DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T5013Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T5013Row);
            }

            private void InitClass()
            {
                this.columnLine20 = new DataColumn("Line20", typeof(double), null, MappingType.Element);
                this.columnLine20.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine20);
                this.columnLine20_1 = new DataColumn("Line20_1", typeof(double), null, MappingType.Element);
                this.columnLine20_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine20_1);
                this.columnLine21 = new DataColumn("Line21", typeof(double), null, MappingType.Element);
                this.columnLine21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21);
                this.columnLine22 = new DataColumn("Line22", typeof(double), null, MappingType.Element);
                this.columnLine22.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine22);
                this.columnLine3 = new DataColumn("Line3", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnLine3);
                this.columnLine35 = new DataColumn("Line35", typeof(double), null, MappingType.Element);
                this.columnLine35.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine35);
                this.columnLine37 = new DataColumn("Line37", typeof(double), null, MappingType.Element);
                this.columnLine37.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine37);
                this.columnLine41 = new DataColumn("Line41", typeof(double), null, MappingType.Element);
                this.columnLine41.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine41);
                this.columnLine43 = new DataColumn("Line43", typeof(double), null, MappingType.Element);
                this.columnLine43.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine43);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T5013Row : DataRow
        {
            private T5013DataTable tableT5013;

            internal T5013Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT5013 = ((T5013DataTable)(this.Table));
            }

            public double Line20
            {
                get { return ((double)(this[this.tableT5013.Line20Column])); }
                set { this[this.tableT5013.Line20Column] = value; }
            }

            public double Line20_1
            {
                get { return ((double)(this[this.tableT5013.Line20_1Column])); }
                set { this[this.tableT5013.Line20_1Column] = value; }
            }

            public double Line21
            {
                get { return ((double)(this[this.tableT5013.Line21Column])); }
                set { this[this.tableT5013.Line21Column] = value; }
            }

            public double Line22
            {
                get { return ((double)(this[this.tableT5013.Line22Column])); }
                set { this[this.tableT5013.Line22Column] = value; }
            }

            public string Line3
            {
                get
                {
                    if (this.IsNull(this.tableT5013.Line3Column)) return string.Empty;
                    return ((string)(this[this.tableT5013.Line3Column]));
                }
                set { this[this.tableT5013.Line3Column] = value; }
            }

            public bool IsLine3Null()
            {
                return this.IsNull(this.tableT5013.Line3Column);
            }

            public double Line35
            {
                get { return ((double)(this[this.tableT5013.Line35Column])); }
                set { this[this.tableT5013.Line35Column] = value; }
            }

            public double Line37
            {
                get { return ((double)(this[this.tableT5013.Line37Column])); }
                set { this[this.tableT5013.Line37Column] = value; }
            }

            public double Line41
            {
                get { return ((double)(this[this.tableT5013.Line41Column])); }
                set { this[this.tableT5013.Line41Column] = value; }
            }

            public double Line43
            {
                get { return ((double)(this[this.tableT5013.Line43Column])); }
                set { this[this.tableT5013.Line43Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T691DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL107;
            private DataColumn columnL11;
            private DataColumn columnL16;
            private DataColumn columnL19;
            private DataColumn columnL21;
            private DataColumn columnL22;
            private DataColumn columnL29;
            private DataColumn columnL30;
            private DataColumn columnL4;
            private DataColumn columnL40;
            private DataColumn columnL6790;
            private DataColumn columnL7;
            private DataColumn columnL9368;
            private DataColumn columnL9939;
            private DataColumn columnL9954;

            public T691DataTable()
            {
                this.TableName = "T691";
                this.InitClass();
            }

            public DataColumn L107Column
            {
                get { return this.columnL107; }
            }

            public DataColumn L11Column
            {
                get { return this.columnL11; }
            }

            public DataColumn L16Column
            {
                get { return this.columnL16; }
            }

            public DataColumn L19Column
            {
                get { return this.columnL19; }
            }

            public DataColumn L21Column
            {
                get { return this.columnL21; }
            }

            public DataColumn L22Column
            {
                get { return this.columnL22; }
            }

            public DataColumn L29Column
            {
                get { return this.columnL29; }
            }

            public DataColumn L30Column
            {
                get { return this.columnL30; }
            }

            public DataColumn L4Column
            {
                get { return this.columnL4; }
            }

            public DataColumn L40Column
            {
                get { return this.columnL40; }
            }

            public DataColumn L6790Column
            {
                get { return this.columnL6790; }
            }

            public DataColumn L7Column
            {
                get { return this.columnL7; }
            }

            public DataColumn L9368Column
            {
                get { return this.columnL9368; }
            }

            public DataColumn L9939Column
            {
                get { return this.columnL9939; }
            }

            public DataColumn L9954Column
            {
                get { return this.columnL9954; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T691DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T691Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T691Row);
            }

            private void InitClass()
            {
                this.columnL107 = new DataColumn("L107", typeof(double), null, MappingType.Element);
                this.columnL107.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL107);
                this.columnL11 = new DataColumn("L11", typeof(double), null, MappingType.Element);
                this.columnL11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL11);
                this.columnL16 = new DataColumn("L16", typeof(double), null, MappingType.Element);
                this.columnL16.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL16);
                this.columnL19 = new DataColumn("L19", typeof(double), null, MappingType.Element);
                this.columnL19.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL19);
                this.columnL21 = new DataColumn("L21", typeof(double), null, MappingType.Element);
                this.columnL21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL21);
                this.columnL22 = new DataColumn("L22", typeof(double), null, MappingType.Element);
                this.columnL22.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL22);
                this.columnL29 = new DataColumn("L29", typeof(double), null, MappingType.Element);
                this.columnL29.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL29);
                this.columnL30 = new DataColumn("L30", typeof(double), null, MappingType.Element);
                this.columnL30.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL30);
                this.columnL4 = new DataColumn("L4", typeof(double), null, MappingType.Element);
                this.columnL4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL4);
                this.columnL40 = new DataColumn("L40", typeof(double), null, MappingType.Element);
                this.columnL40.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL40);
                this.columnL6790 = new DataColumn("L6790", typeof(double), null, MappingType.Element);
                this.columnL6790.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6790);
                this.columnL7 = new DataColumn("L7", typeof(double), null, MappingType.Element);
                this.columnL7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL7);
                this.columnL9368 = new DataColumn("L9368", typeof(double), null, MappingType.Element);
                this.columnL9368.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9368);
                this.columnL9939 = new DataColumn("L9939", typeof(double), null, MappingType.Element);
                this.columnL9939.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9939);
                this.columnL9954 = new DataColumn("L9954", typeof(double), null, MappingType.Element);
                this.columnL9954.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9954);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T691Row : DataRow
        {
            private T691DataTable tableT691;

            internal T691Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT691 = ((T691DataTable)(this.Table));
            }

            public double L107
            {
                get { return ((double)(this[this.tableT691.L107Column])); }
                set { this[this.tableT691.L107Column] = value; }
            }

            public double L11
            {
                get { return ((double)(this[this.tableT691.L11Column])); }
                set { this[this.tableT691.L11Column] = value; }
            }

            public double L16
            {
                get { return ((double)(this[this.tableT691.L16Column])); }
                set { this[this.tableT691.L16Column] = value; }
            }

            public double L19
            {
                get { return ((double)(this[this.tableT691.L19Column])); }
                set { this[this.tableT691.L19Column] = value; }
            }

            public double L21
            {
                get { return ((double)(this[this.tableT691.L21Column])); }
                set { this[this.tableT691.L21Column] = value; }
            }

            public double L22
            {
                get { return ((double)(this[this.tableT691.L22Column])); }
                set { this[this.tableT691.L22Column] = value; }
            }

            public double L29
            {
                get { return ((double)(this[this.tableT691.L29Column])); }
                set { this[this.tableT691.L29Column] = value; }
            }

            public double L30
            {
                get { return ((double)(this[this.tableT691.L30Column])); }
                set { this[this.tableT691.L30Column] = value; }
            }

            public double L4
            {
                get { return ((double)(this[this.tableT691.L4Column])); }
                set { this[this.tableT691.L4Column] = value; }
            }

            public double L40
            {
                get { return ((double)(this[this.tableT691.L40Column])); }
                set { this[this.tableT691.L40Column] = value; }
            }

            public double L6790
            {
                get { return ((double)(this[this.tableT691.L6790Column])); }
                set { this[this.tableT691.L6790Column] = value; }
            }

            public double L7
            {
                get { return ((double)(this[this.tableT691.L7Column])); }
                set { this[this.tableT691.L7Column] = value; }
            }

            public double L9368
            {
                get { return ((double)(this[this.tableT691.L9368Column])); }
                set { this[this.tableT691.L9368Column] = value; }
            }

            public double L9939
            {
                get { return ((double)(this[this.tableT691.L9939Column])); }
                set { this[this.tableT691.L9939Column] = value; }
            }

            public double L9954
            {
                get { return ((double)(this[this.tableT691.L9954Column])); }
                set { this[this.tableT691.L9954Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T777SDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL107;
            private DataColumn columnL11;
            private DataColumn columnL16;
            private DataColumn columnL19;
            private DataColumn columnL21;
            private DataColumn columnL22;
            private DataColumn columnL29;
            private DataColumn columnL30;
            private DataColumn columnL4;
            private DataColumn columnL40;
            private DataColumn columnL6790;
            private DataColumn columnL7;
            private DataColumn columnL8810;
            private DataColumn columnL9270;
            private DataColumn columnL9368;
            private DataColumn columnL9939;
            private DataColumn columnL9945;
            private DataColumn columnL9954;

            public T777SDataTable()
            {
                this.TableName = "T777S";
                this.InitClass();
            }

            public DataColumn L107Column
            {
                get { return this.columnL107; }
            }

            public DataColumn L11Column
            {
                get { return this.columnL11; }
            }

            public DataColumn L16Column
            {
                get { return this.columnL16; }
            }

            public DataColumn L19Column
            {
                get { return this.columnL19; }
            }

            public DataColumn L21Column
            {
                get { return this.columnL21; }
            }

            public DataColumn L22Column
            {
                get { return this.columnL22; }
            }

            public DataColumn L29Column
            {
                get { return this.columnL29; }
            }

            public DataColumn L30Column
            {
                get { return this.columnL30; }
            }

            public DataColumn L4Column
            {
                get { return this.columnL4; }
            }

            public DataColumn L40Column
            {
                get { return this.columnL40; }
            }

            public DataColumn L6790Column
            {
                get { return this.columnL6790; }
            }

            public DataColumn L7Column
            {
                get { return this.columnL7; }
            }

            public DataColumn L8810Column
            {
                get { return this.columnL8810; }
            }

            public DataColumn L9270Column
            {
                get { return this.columnL9270; }
            }

            public DataColumn L9368Column
            {
                get { return this.columnL9368; }
            }

            public DataColumn L9939Column
            {
                get { return this.columnL9939; }
            }

            public DataColumn L9945Column
            {
                get { return this.columnL9945; }
            }

            public DataColumn L9954Column
            {
                get { return this.columnL9954; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T777SDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T777SRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T777SRow);
            }

            private void InitClass()
            {
                this.columnL107 = new DataColumn("L107", typeof(double), null, MappingType.Element);
                this.columnL107.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL107);
                this.columnL11 = new DataColumn("L11", typeof(double), null, MappingType.Element);
                this.columnL11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL11);
                this.columnL16 = new DataColumn("L16", typeof(double), null, MappingType.Element);
                this.columnL16.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL16);
                this.columnL19 = new DataColumn("L19", typeof(double), null, MappingType.Element);
                this.columnL19.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL19);
                this.columnL21 = new DataColumn("L21", typeof(double), null, MappingType.Element);
                this.columnL21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL21);
                this.columnL22 = new DataColumn("L22", typeof(double), null, MappingType.Element);
                this.columnL22.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL22);
                this.columnL29 = new DataColumn("L29", typeof(double), null, MappingType.Element);
                this.columnL29.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL29);
                this.columnL30 = new DataColumn("L30", typeof(double), null, MappingType.Element);
                this.columnL30.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL30);
                this.columnL4 = new DataColumn("L4", typeof(double), null, MappingType.Element);
                this.columnL4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL4);
                this.columnL40 = new DataColumn("L40", typeof(double), null, MappingType.Element);
                this.columnL40.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL40);
                this.columnL6790 = new DataColumn("L6790", typeof(double), null, MappingType.Element);
                this.columnL6790.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6790);
                this.columnL7 = new DataColumn("L7", typeof(double), null, MappingType.Element);
                this.columnL7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL7);
                this.columnL8810 = new DataColumn("L8810", typeof(double), null, MappingType.Element);
                this.columnL8810.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL8810);
                this.columnL9270 = new DataColumn("L9270", typeof(double), null, MappingType.Element);
                this.columnL9270.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9270);
                this.columnL9368 = new DataColumn("L9368", typeof(double), null, MappingType.Element);
                this.columnL9368.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9368);
                this.columnL9939 = new DataColumn("L9939", typeof(double), null, MappingType.Element);
                this.columnL9939.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9939);
                this.columnL9945 = new DataColumn("L9945", typeof(double), null, MappingType.Element);
                this.columnL9945.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9945);
                this.columnL9954 = new DataColumn("L9954", typeof(double), null, MappingType.Element);
                this.columnL9954.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9954);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T777SRow : DataRow
        {
            private T777SDataTable tableT777S;

            internal T777SRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT777S = ((T777SDataTable)(this.Table));
            }

            public double L107
            {
                get { return ((double)(this[this.tableT777S.L107Column])); }
                set { this[this.tableT777S.L107Column] = value; }
            }

            public double L11
            {
                get { return ((double)(this[this.tableT777S.L11Column])); }
                set { this[this.tableT777S.L11Column] = value; }
            }

            public double L16
            {
                get { return ((double)(this[this.tableT777S.L16Column])); }
                set { this[this.tableT777S.L16Column] = value; }
            }

            public double L19
            {
                get { return ((double)(this[this.tableT777S.L19Column])); }
                set { this[this.tableT777S.L19Column] = value; }
            }

            public double L21
            {
                get { return ((double)(this[this.tableT777S.L21Column])); }
                set { this[this.tableT777S.L21Column] = value; }
            }

            public double L22
            {
                get { return ((double)(this[this.tableT777S.L22Column])); }
                set { this[this.tableT777S.L22Column] = value; }
            }

            public double L29
            {
                get { return ((double)(this[this.tableT777S.L29Column])); }
                set { this[this.tableT777S.L29Column] = value; }
            }

            public double L30
            {
                get { return ((double)(this[this.tableT777S.L30Column])); }
                set { this[this.tableT777S.L30Column] = value; }
            }

            public double L4
            {
                get { return ((double)(this[this.tableT777S.L4Column])); }
                set { this[this.tableT777S.L4Column] = value; }
            }

            public double L40
            {
                get { return ((double)(this[this.tableT777S.L40Column])); }
                set { this[this.tableT777S.L40Column] = value; }
            }

            public double L6790
            {
                get { return ((double)(this[this.tableT777S.L6790Column])); }
                set { this[this.tableT777S.L6790Column] = value; }
            }

            public double L7
            {
                get { return ((double)(this[this.tableT777S.L7Column])); }
                set { this[this.tableT777S.L7Column] = value; }
            }

            public double L8810
            {
                get { return ((double)(this[this.tableT777S.L8810Column])); }
                set { this[this.tableT777S.L8810Column] = value; }
            }

            public double L9270
            {
                get { return ((double)(this[this.tableT777S.L9270Column])); }
                set { this[this.tableT777S.L9270Column] = value; }
            }

            public double L9368
            {
                get { return ((double)(this[this.tableT777S.L9368Column])); }
                set { this[this.tableT777S.L9368Column] = value; }
            }

            public double L9939
            {
                get { return ((double)(this[this.tableT777S.L9939Column])); }
                set { this[this.tableT777S.L9939Column] = value; }
            }

            public double L9945
            {
                get { return ((double)(this[this.tableT777S.L9945Column])); }
                set { this[this.tableT777S.L9945Column] = value; }
            }

            public double L9954
            {
                get { return ((double)(this[this.tableT777S.L9954Column])); }
                set { this[this.tableT777S.L9954Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T936DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL5334;
            private DataColumn columnL5365;
            private DataColumn columnL6813;
            private DataColumn columnLine11;
            private DataColumn columnLine12;
            private DataColumn columnLine6;

            public T936DataTable()
            {
                this.TableName = "T936";
                this.InitClass();
            }

            public DataColumn L5334Column
            {
                get { return this.columnL5334; }
            }

            public DataColumn L5365Column
            {
                get { return this.columnL5365; }
            }

            public DataColumn L6813Column
            {
                get { return this.columnL6813; }
            }

            public DataColumn Line11Column
            {
                get { return this.columnLine11; }
            }

            public DataColumn Line12Column
            {
                get { return this.columnLine12; }
            }

            public DataColumn Line6Column
            {
                get { return this.columnLine6; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new T936DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T936Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(T936Row);
            }

            private void InitClass()
            {
                this.columnL5334 = new DataColumn("L5334", typeof(double), null, MappingType.Element);
                this.columnL5334.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5334);
                this.columnL5365 = new DataColumn("L5365", typeof(double), null, MappingType.Element);
                this.columnL5365.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5365);
                this.columnL6813 = new DataColumn("L6813", typeof(double), null, MappingType.Element);
                this.columnL6813.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6813);
                this.columnLine11 = new DataColumn("Line11", typeof(double), null, MappingType.Element);
                this.columnLine11.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine11);
                this.columnLine12 = new DataColumn("Line12", typeof(double), null, MappingType.Element);
                this.columnLine12.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine12);
                this.columnLine6 = new DataColumn("Line6", typeof(double), null, MappingType.Element);
                this.columnLine6.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine6);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class T936Row : DataRow
        {
            private T936DataTable tableT936;

            internal T936Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableT936 = ((T936DataTable)(this.Table));
            }

            public double L5334
            {
                get { return ((double)(this[this.tableT936.L5334Column])); }
                set { this[this.tableT936.L5334Column] = value; }
            }

            public double L5365
            {
                get { return ((double)(this[this.tableT936.L5365Column])); }
                set { this[this.tableT936.L5365Column] = value; }
            }

            public double L6813
            {
                get { return ((double)(this[this.tableT936.L6813Column])); }
                set { this[this.tableT936.L6813Column] = value; }
            }

            public double Line11
            {
                get { return ((double)(this[this.tableT936.Line11Column])); }
                set { this[this.tableT936.Line11Column] = value; }
            }

            public double Line12
            {
                get { return ((double)(this[this.tableT936.Line12Column])); }
                set { this[this.tableT936.Line12Column] = value; }
            }

            public double Line6
            {
                get { return ((double)(this[this.tableT936.Line6Column])); }
                set { this[this.tableT936.Line6Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TL2DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL8523;
            private DataColumn columnL8528;
            private DataColumn columnL9200;

            public TL2DataTable()
            {
                this.TableName = "TL2";
                this.InitClass();
            }

            public DataColumn L8523Column
            {
                get { return this.columnL8523; }
            }

            public DataColumn L8528Column
            {
                get { return this.columnL8528; }
            }

            public DataColumn L9200Column
            {
                get { return this.columnL9200; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new TL2DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TL2Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TL2Row);
            }

            private void InitClass()
            {
                this.columnL8523 = new DataColumn("L8523", typeof(double), null, MappingType.Element);
                this.columnL8523.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL8523);
                this.columnL8528 = new DataColumn("L8528", typeof(double), null, MappingType.Element);
                this.columnL8528.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL8528);
                this.columnL9200 = new DataColumn("L9200", typeof(double), null, MappingType.Element);
                this.columnL9200.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL9200);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TL2Row : DataRow
        {
            private TL2DataTable tableTL2;

            internal TL2Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTL2 = ((TL2DataTable)(this.Table));
            }

            public double L8523
            {
                get { return ((double)(this[this.tableTL2.L8523Column])); }
                set { this[this.tableTL2.L8523Column] = value; }
            }

            public double L8528
            {
                get { return ((double)(this[this.tableTL2.L8528Column])); }
                set { this[this.tableTL2.L8528Column] = value; }
            }

            public double L9200
            {
                get { return ((double)(this[this.tableTL2.L9200Column])); }
                set { this[this.tableTL2.L9200Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class USER5013DataTable : DataTable, System.Collections.IEnumerable
        {

            public USER5013DataTable()
            {
                this.TableName = "USER5013";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new USER5013DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new USER5013Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(USER5013Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class USER5013Row : DataRow
        {
            private USER5013DataTable tableUSER5013;

            internal USER5013Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUSER5013 = ((USER5013DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class USERRETURNINFODataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnKEYQDY;

            public USERRETURNINFODataTable()
            {
                this.TableName = "USERRETURNINFO";
                this.InitClass();
            }

            public DataColumn KEYQDYColumn
            {
                get { return this.columnKEYQDY; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new USERRETURNINFODataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new USERRETURNINFORow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(USERRETURNINFORow);
            }

            private void InitClass()
            {
                this.columnKEYQDY = new DataColumn("KEYQDY", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnKEYQDY);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class USERRETURNINFORow : DataRow
        {
            private USERRETURNINFODataTable tableUSERRETURNINFO;

            internal USERRETURNINFORow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUSERRETURNINFO = ((USERRETURNINFODataTable)(this.Table));
            }

            public string KEYQDY
            {
                get
                {
                    if (this.IsNull(this.tableUSERRETURNINFO.KEYQDYColumn)) return string.Empty;
                    return ((string)(this[this.tableUSERRETURNINFO.KEYQDYColumn]));
                }
                set { this[this.tableUSERRETURNINFO.KEYQDYColumn] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserCapitalGainDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnAC_8;
            private DataColumn columnAC_9;
            private DataColumn columnCapG;
            private DataColumn columnExRate;
            private DataColumn columnLine131;
            private DataColumn columnLine131_8;
            private DataColumn columnLine131_9;
            private DataColumn columnLine132;
            private DataColumn columnLine132_8;
            private DataColumn columnLine132_9;
            private DataColumn columnLine20;
            private DataColumn columnLine21;
            private DataColumn columnLine21_1;
            private DataColumn columnOE_8;
            private DataColumn columnOE_9;
            private DataColumn columnPerc;

            public UserCapitalGainDataTable()
            {
                this.TableName = "UserCapitalGain";
                this.InitClass();
            }

            public DataColumn AC_8Column
            {
                get { return this.columnAC_8; }
            }

            public DataColumn AC_9Column
            {
                get { return this.columnAC_9; }
            }

            public DataColumn CapGColumn
            {
                get { return this.columnCapG; }
            }

            public DataColumn ExRateColumn
            {
                get { return this.columnExRate; }
            }

            public DataColumn Line131Column
            {
                get { return this.columnLine131; }
            }

            public DataColumn Line131_8Column
            {
                get { return this.columnLine131_8; }
            }

            public DataColumn Line131_9Column
            {
                get { return this.columnLine131_9; }
            }

            public DataColumn Line132Column
            {
                get { return this.columnLine132; }
            }

            public DataColumn Line132_8Column
            {
                get { return this.columnLine132_8; }
            }

            public DataColumn Line132_9Column
            {
                get { return this.columnLine132_9; }
            }

            public DataColumn Line20Column
            {
                get { return this.columnLine20; }
            }

            public DataColumn Line21Column
            {
                get { return this.columnLine21; }
            }

            public DataColumn Line21_1Column
            {
                get { return this.columnLine21_1; }
            }

            public DataColumn OE_8Column
            {
                get { return this.columnOE_8; }
            }

            public DataColumn OE_9Column
            {
                get { return this.columnOE_9; }
            }

            public DataColumn PercColumn
            {
                get { return this.columnPerc; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserCapitalGainDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserCapitalGainRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserCapitalGainRow);
            }

            private void InitClass()
            {
                this.columnAC_8 = new DataColumn("AC_8", typeof(double), null, MappingType.Element);
                this.columnAC_8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC_8);
                this.columnAC_9 = new DataColumn("AC_9", typeof(double), null, MappingType.Element);
                this.columnAC_9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnAC_9);
                this.columnCapG = new DataColumn("CapG", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnCapG);
                this.columnExRate = new DataColumn("ExRate", typeof(double), null, MappingType.Element);
                this.columnExRate.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnExRate);
                this.columnLine131 = new DataColumn("Line131", typeof(double), null, MappingType.Element);
                this.columnLine131.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine131);
                this.columnLine131_8 = new DataColumn("Line131_8", typeof(double), null, MappingType.Element);
                this.columnLine131_8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine131_8);
                this.columnLine131_9 = new DataColumn("Line131_9", typeof(double), null, MappingType.Element);
                this.columnLine131_9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine131_9);
                this.columnLine132 = new DataColumn("Line132", typeof(double), null, MappingType.Element);
                this.columnLine132.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine132);
                this.columnLine132_8 = new DataColumn("Line132_8", typeof(double), null, MappingType.Element);
                this.columnLine132_8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine132_8);
                this.columnLine132_9 = new DataColumn("Line132_9", typeof(double), null, MappingType.Element);
                this.columnLine132_9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine132_9);
                this.columnLine20 = new DataColumn("Line20", typeof(double), null, MappingType.Element);
                this.columnLine20.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine20);
                this.columnLine21 = new DataColumn("Line21", typeof(double), null, MappingType.Element);
                this.columnLine21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21);
                this.columnLine21_1 = new DataColumn("Line21_1", typeof(double), null, MappingType.Element);
                this.columnLine21_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21_1);
                this.columnOE_8 = new DataColumn("OE_8", typeof(double), null, MappingType.Element);
                this.columnOE_8.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOE_8);
                this.columnOE_9 = new DataColumn("OE_9", typeof(double), null, MappingType.Element);
                this.columnOE_9.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnOE_9);
                this.columnPerc = new DataColumn("Perc", typeof(double), null, MappingType.Element);
                this.columnPerc.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPerc);
                base.Columns.Add("Line2211", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line22110", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2212", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2213", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2214", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2215", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2216", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2217", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2218", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2219", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2221", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line22210", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2222", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2223", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2224", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2225", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2226", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2227", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2228", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2229", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line223", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line224", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2411", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2412", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2413", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2414", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2415", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2416", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2417", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2418", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2421", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2422", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2423", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2424", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2425", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2426", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2427", typeof(double)).DefaultValue = 0D;
                base.Columns.Add("Line2428", typeof(double)).DefaultValue = 0D;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserCapitalGainRow : DataRow
        {
            private UserCapitalGainDataTable tableUserCapitalGain;

            internal UserCapitalGainRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserCapitalGain = ((UserCapitalGainDataTable)(this.Table));
            }

            public double AC_8
            {
                get { return ((double)(this[this.tableUserCapitalGain.AC_8Column])); }
                set { this[this.tableUserCapitalGain.AC_8Column] = value; }
            }

            public double AC_9
            {
                get { return ((double)(this[this.tableUserCapitalGain.AC_9Column])); }
                set { this[this.tableUserCapitalGain.AC_9Column] = value; }
            }

            public string CapG
            {
                get
                {
                    if (this.IsNull(this.tableUserCapitalGain.CapGColumn)) return string.Empty;
                    return ((string)(this[this.tableUserCapitalGain.CapGColumn]));
                }
                set { this[this.tableUserCapitalGain.CapGColumn] = value; }
            }

            public bool IsCapGNull()
            {
                return this.IsNull(this.tableUserCapitalGain.CapGColumn);
            }

            public double ExRate
            {
                get { return ((double)(this[this.tableUserCapitalGain.ExRateColumn])); }
                set { this[this.tableUserCapitalGain.ExRateColumn] = value; }
            }

            public bool IsExRateNull()
            {
                return this.IsNull(this.tableUserCapitalGain.ExRateColumn);
            }

            public double Line131
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line131Column])); }
                set { this[this.tableUserCapitalGain.Line131Column] = value; }
            }

            public double Line131_8
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line131_8Column])); }
                set { this[this.tableUserCapitalGain.Line131_8Column] = value; }
            }

            public double Line131_9
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line131_9Column])); }
                set { this[this.tableUserCapitalGain.Line131_9Column] = value; }
            }

            public double Line132
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line132Column])); }
                set { this[this.tableUserCapitalGain.Line132Column] = value; }
            }

            public double Line132_8
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line132_8Column])); }
                set { this[this.tableUserCapitalGain.Line132_8Column] = value; }
            }

            public double Line132_9
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line132_9Column])); }
                set { this[this.tableUserCapitalGain.Line132_9Column] = value; }
            }

            public double Line20
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line20Column])); }
                set { this[this.tableUserCapitalGain.Line20Column] = value; }
            }

            public double Line21
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line21Column])); }
                set { this[this.tableUserCapitalGain.Line21Column] = value; }
            }

            public double Line21_1
            {
                get { return ((double)(this[this.tableUserCapitalGain.Line21_1Column])); }
                set { this[this.tableUserCapitalGain.Line21_1Column] = value; }
            }

            public double OE_8
            {
                get { return ((double)(this[this.tableUserCapitalGain.OE_8Column])); }
                set { this[this.tableUserCapitalGain.OE_8Column] = value; }
            }

            public double OE_9
            {
                get { return ((double)(this[this.tableUserCapitalGain.OE_9Column])); }
                set { this[this.tableUserCapitalGain.OE_9Column] = value; }
            }

            public double Perc
            {
                get { return ((double)(this[this.tableUserCapitalGain.PercColumn])); }
                set { this[this.tableUserCapitalGain.PercColumn] = value; }
            }

            public bool IsPercNull()
            {
                return this.IsNull(this.tableUserCapitalGain.PercColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserFedFormsDataTable : DataTable, System.Collections.IEnumerable
        {

            public UserFedFormsDataTable()
            {
                this.TableName = "UserFedForms";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserFedFormsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserFedFormsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserFedFormsRow);
            }

            private void InitClass()
            {
                base.Columns.Add("Section", typeof(int)).DefaultValue = 0;
                base.Columns.Add("sin", typeof(int)).DefaultValue = 0;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserFedFormsRow : DataRow
        {
            private UserFedFormsDataTable tableUserFedForms;

            internal UserFedFormsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserFedForms = ((UserFedFormsDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserFedWorkSheetDataTable : DataTable, System.Collections.IEnumerable
        {

            public UserFedWorkSheetDataTable()
            {
                this.TableName = "UserFedWorkSheet";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserFedWorkSheetDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserFedWorkSheetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserFedWorkSheetRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserFedWorkSheetRow : DataRow
        {
            private UserFedWorkSheetDataTable tableUserFedWorkSheet;

            internal UserFedWorkSheetRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserFedWorkSheet = ((UserFedWorkSheetDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserFederalTaxDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine308;
            private DataColumn columnLine310;
            private DataColumn columnLine326;

            public UserFederalTaxDataTable()
            {
                this.TableName = "UserFederalTax";
                this.InitClass();
            }

            public DataColumn Line308Column
            {
                get { return this.columnLine308; }
            }

            public DataColumn Line310Column
            {
                get { return this.columnLine310; }
            }

            public DataColumn Line326Column
            {
                get { return this.columnLine326; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserFederalTaxDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserFederalTaxRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserFederalTaxRow);
            }

            private void InitClass()
            {
                this.columnLine308 = new DataColumn("Line308", typeof(double), null, MappingType.Element);
                this.columnLine308.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine308);
                this.columnLine310 = new DataColumn("Line310", typeof(double), null, MappingType.Element);
                this.columnLine310.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine310);
                this.columnLine326 = new DataColumn("Line326", typeof(double), null, MappingType.Element);
                this.columnLine326.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine326);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserFederalTaxRow : DataRow
        {
            private UserFederalTaxDataTable tableUserFederalTax;

            internal UserFederalTaxRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserFederalTax = ((UserFederalTaxDataTable)(this.Table));
            }

            public double Line308
            {
                get { return ((double)(this[this.tableUserFederalTax.Line308Column])); }
                set { this[this.tableUserFederalTax.Line308Column] = value; }
            }

            public double Line310
            {
                get { return ((double)(this[this.tableUserFederalTax.Line310Column])); }
                set { this[this.tableUserFederalTax.Line310Column] = value; }
            }

            public double Line326
            {
                get { return ((double)(this[this.tableUserFederalTax.Line326Column])); }
                set { this[this.tableUserFederalTax.Line326Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserIncomeDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL5263;
            private DataColumn columnL5267;
            private DataColumn columnLine101;
            private DataColumn columnLine113;
            private DataColumn columnLine114;
            private DataColumn columnLine115;
            private DataColumn columnLine116;
            private DataColumn columnLine119;
            private DataColumn columnLine122;
            private DataColumn columnLine126;
            private DataColumn columnLine127;
            private DataColumn columnLine129;
            private DataColumn columnLine141;
            private DataColumn columnLine160;

            public UserIncomeDataTable()
            {
                this.TableName = "UserIncome";
                this.InitClass();
            }

            public DataColumn L5263Column
            {
                get { return this.columnL5263; }
            }

            public DataColumn L5267Column
            {
                get { return this.columnL5267; }
            }

            public DataColumn Line101Column
            {
                get { return this.columnLine101; }
            }

            public DataColumn Line113Column
            {
                get { return this.columnLine113; }
            }

            public DataColumn Line114Column
            {
                get { return this.columnLine114; }
            }

            public DataColumn Line115Column
            {
                get { return this.columnLine115; }
            }

            public DataColumn Line116Column
            {
                get { return this.columnLine116; }
            }

            public DataColumn Line119Column
            {
                get { return this.columnLine119; }
            }

            public DataColumn Line122Column
            {
                get { return this.columnLine122; }
            }

            public DataColumn Line126Column
            {
                get { return this.columnLine126; }
            }

            public DataColumn Line127Column
            {
                get { return this.columnLine127; }
            }

            public DataColumn Line129Column
            {
                get { return this.columnLine129; }
            }

            public DataColumn Line141Column
            {
                get { return this.columnLine141; }
            }

            public DataColumn Line160Column
            {
                get { return this.columnLine160; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserIncomeDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserIncomeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserIncomeRow);
            }

            private void InitClass()
            {
                this.columnL5263 = new DataColumn("L5263", typeof(double), null, MappingType.Element);
                this.columnL5263.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5263);
                this.columnL5267 = new DataColumn("L5267", typeof(double), null, MappingType.Element);
                this.columnL5267.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL5267);
                this.columnLine101 = new DataColumn("Line101", typeof(double), null, MappingType.Element);
                this.columnLine101.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine101);
                this.columnLine113 = new DataColumn("Line113", typeof(double), null, MappingType.Element);
                this.columnLine113.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine113);
                this.columnLine114 = new DataColumn("Line114", typeof(double), null, MappingType.Element);
                this.columnLine114.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine114);
                this.columnLine115 = new DataColumn("Line115", typeof(double), null, MappingType.Element);
                this.columnLine115.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine115);
                this.columnLine116 = new DataColumn("Line116", typeof(double), null, MappingType.Element);
                this.columnLine116.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine116);
                this.columnLine119 = new DataColumn("Line119", typeof(double), null, MappingType.Element);
                this.columnLine119.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine119);
                this.columnLine122 = new DataColumn("Line122", typeof(double), null, MappingType.Element);
                this.columnLine122.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine122);
                this.columnLine126 = new DataColumn("Line126", typeof(double), null, MappingType.Element);
                this.columnLine126.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine126);
                this.columnLine127 = new DataColumn("Line127", typeof(double), null, MappingType.Element);
                this.columnLine127.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine127);
                this.columnLine129 = new DataColumn("Line129", typeof(double), null, MappingType.Element);
                this.columnLine129.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine129);
                this.columnLine141 = new DataColumn("Line141", typeof(double), null, MappingType.Element);
                this.columnLine141.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine141);
                this.columnLine160 = new DataColumn("Line160", typeof(double), null, MappingType.Element);
                this.columnLine160.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine160);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserIncomeRow : DataRow
        {
            private UserIncomeDataTable tableUserIncome;

            internal UserIncomeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserIncome = ((UserIncomeDataTable)(this.Table));
            }

            public double L5263
            {
                get { return ((double)(this[this.tableUserIncome.L5263Column])); }
                set { this[this.tableUserIncome.L5263Column] = value; }
            }

            public double L5267
            {
                get { return ((double)(this[this.tableUserIncome.L5267Column])); }
                set { this[this.tableUserIncome.L5267Column] = value; }
            }

            public double Line101
            {
                get { return ((double)(this[this.tableUserIncome.Line101Column])); }
                set { this[this.tableUserIncome.Line101Column] = value; }
            }

            public double Line113
            {
                get { return ((double)(this[this.tableUserIncome.Line113Column])); }
                set { this[this.tableUserIncome.Line113Column] = value; }
            }

            public double Line114
            {
                get { return ((double)(this[this.tableUserIncome.Line114Column])); }
                set { this[this.tableUserIncome.Line114Column] = value; }
            }

            public double Line115
            {
                get { return ((double)(this[this.tableUserIncome.Line115Column])); }
                set { this[this.tableUserIncome.Line115Column] = value; }
            }

            public double Line116
            {
                get { return ((double)(this[this.tableUserIncome.Line116Column])); }
                set { this[this.tableUserIncome.Line116Column] = value; }
            }

            public double Line119
            {
                get { return ((double)(this[this.tableUserIncome.Line119Column])); }
                set { this[this.tableUserIncome.Line119Column] = value; }
            }

            public double Line122
            {
                get { return ((double)(this[this.tableUserIncome.Line122Column])); }
                set { this[this.tableUserIncome.Line122Column] = value; }
            }

            public double Line126
            {
                get { return ((double)(this[this.tableUserIncome.Line126Column])); }
                set { this[this.tableUserIncome.Line126Column] = value; }
            }

            public double Line127
            {
                get { return ((double)(this[this.tableUserIncome.Line127Column])); }
                set { this[this.tableUserIncome.Line127Column] = value; }
            }

            public double Line129
            {
                get { return ((double)(this[this.tableUserIncome.Line129Column])); }
                set { this[this.tableUserIncome.Line129Column] = value; }
            }

            public double Line141
            {
                get { return ((double)(this[this.tableUserIncome.Line141Column])); }
                set { this[this.tableUserIncome.Line141Column] = value; }
            }

            public double Line160
            {
                get { return ((double)(this[this.tableUserIncome.Line160Column])); }
                set { this[this.tableUserIncome.Line160Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserInfoDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnAptNumb;
            private DataColumn columnDateOfBirth;
            private DataColumn columnFirstName;
            private DataColumn columnLastName;
            private DataColumn columnMaritalStatus;
            private DataColumn columnPoBox;
            private DataColumn columnProvince;
            private DataColumn columnRR;
            private DataColumn columnSIN;
            private DataColumn columnSpouseDOB;
            private DataColumn columnStreetName;
            private DataColumn columnStreetNumb;
            private DataColumn columnTaxYear;
            private DataColumn columnJB;

            public UserInfoDataTable()
            {
                this.TableName = "UserInfo";
                this.InitClass();
            }

            public DataColumn AptNumbColumn
            {
                get { return this.columnAptNumb; }
            }

            public DataColumn DateOfBirthColumn
            {
                get { return this.columnDateOfBirth; }
            }

            public DataColumn FirstNameColumn
            {
                get { return this.columnFirstName; }
            }

            public DataColumn LastNameColumn
            {
                get { return this.columnLastName; }
            }

            public DataColumn MaritalStatusColumn
            {
                get { return this.columnMaritalStatus; }
            }

            public DataColumn PoBoxColumn
            {
                get { return this.columnPoBox; }
            }

            public DataColumn ProvinceColumn
            {
                get { return this.columnProvince; }
            }

            public DataColumn RRColumn
            {
                get { return this.columnRR; }
            }

            public DataColumn SINColumn
            {
                get { return this.columnSIN; }
            }

            public DataColumn SpouseDOBColumn
            {
                get { return this.columnSpouseDOB; }
            }

            public DataColumn StreetNameColumn
            {
                get { return this.columnStreetName; }
            }

            public DataColumn StreetNumbColumn
            {
                get { return this.columnStreetNumb; }
            }

            public DataColumn TaxYearColumn
            {
                get { return this.columnTaxYear; }
            }

            public DataColumn JBColumn
            {
                get { return this.columnJB; }
            }

            public UserInfoRow this[int index]
            {
                get { return ((UserInfoRow)(this.Rows[index])); }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserInfoDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserInfoRow);
            }

            private void InitClass()
            {
                this.columnAptNumb = new DataColumn("AptNumb", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnAptNumb);
                this.columnDateOfBirth = new DataColumn("DateOfBirth", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDateOfBirth);
                this.columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnFirstName);
                this.columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnLastName);
                this.columnMaritalStatus = new DataColumn("MaritalStatus", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnMaritalStatus);
                this.columnPoBox = new DataColumn("PoBox", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPoBox);
                this.columnProvince = new DataColumn("Province", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnProvince);
                this.columnRR = new DataColumn("RR", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnRR);
                this.columnSIN = new DataColumn("SIN", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSIN);
                this.columnSpouseDOB = new DataColumn("SpouseDOB", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSpouseDOB);
                this.columnStreetName = new DataColumn("StreetName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnStreetName);
                this.columnStreetNumb = new DataColumn("StreetNumb", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnStreetNumb);
                this.columnTaxYear = new DataColumn("TaxYear", typeof(int), null, MappingType.Element);
                this.columnTaxYear.DefaultValue = ((int)(0));
                this.Columns.Add(this.columnTaxYear);
                // The primary return's SIN, kept on a linked spouse's return; 0 until the window sets it.
                this.Columns.Add(new DataColumn("TAXRETURN_KEY_PRIMARY_ID", typeof(int), null, MappingType.Element) { DefaultValue = 0 });
                // The flag the engine builds' data holders keep in the first row as text (CQM.TL, SGD.WG,
                // GCD.QG, ZWC.PG, VHC.GG); its name is not shipped: the builds' rows call it JB, and YZ in YNM.K.
                this.columnJB = new DataColumn("JB", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnJB);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserInfoRow : DataRow
        {
            private UserInfoDataTable tableUserInfo;

            internal UserInfoRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserInfo = ((UserInfoDataTable)(this.Table));
            }

            public string AptNumb
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.AptNumbColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.AptNumbColumn]));
                }
                set { this[this.tableUserInfo.AptNumbColumn] = value; }
            }

            public bool IsAptNumbNull()
            {
                return this.IsNull(this.tableUserInfo.AptNumbColumn);
            }

            public string DateOfBirth
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.DateOfBirthColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.DateOfBirthColumn]));
                }
                set { this[this.tableUserInfo.DateOfBirthColumn] = value; }
            }

            public bool IsDateOfBirthNull()
            {
                return this.IsNull(this.tableUserInfo.DateOfBirthColumn);
            }

            public string FirstName
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.FirstNameColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.FirstNameColumn]));
                }
                set { this[this.tableUserInfo.FirstNameColumn] = value; }
            }

            public string LastName
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.LastNameColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.LastNameColumn]));
                }
                set { this[this.tableUserInfo.LastNameColumn] = value; }
            }

            public string MaritalStatus
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.MaritalStatusColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.MaritalStatusColumn]));
                }
                set { this[this.tableUserInfo.MaritalStatusColumn] = value; }
            }

            public string PoBox
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.PoBoxColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.PoBoxColumn]));
                }
                set { this[this.tableUserInfo.PoBoxColumn] = value; }
            }

            public bool IsPoBoxNull()
            {
                return this.IsNull(this.tableUserInfo.PoBoxColumn);
            }

            public string Province
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.ProvinceColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.ProvinceColumn]));
                }
                set { this[this.tableUserInfo.ProvinceColumn] = value; }
            }

            public string RR
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.RRColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.RRColumn]));
                }
                set { this[this.tableUserInfo.RRColumn] = value; }
            }

            public bool IsRRNull()
            {
                return this.IsNull(this.tableUserInfo.RRColumn);
            }

            public string SIN
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.SINColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.SINColumn]));
                }
                set { this[this.tableUserInfo.SINColumn] = value; }
            }

            public string SpouseDOB
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.SpouseDOBColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.SpouseDOBColumn]));
                }
                set { this[this.tableUserInfo.SpouseDOBColumn] = value; }
            }

            public bool IsSpouseDOBNull()
            {
                return this.IsNull(this.tableUserInfo.SpouseDOBColumn);
            }

            public string StreetName
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.StreetNameColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.StreetNameColumn]));
                }
                set { this[this.tableUserInfo.StreetNameColumn] = value; }
            }

            public bool IsStreetNameNull()
            {
                return this.IsNull(this.tableUserInfo.StreetNameColumn);
            }

            public string StreetNumb
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.StreetNumbColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.StreetNumbColumn]));
                }
                set { this[this.tableUserInfo.StreetNumbColumn] = value; }
            }

            public bool IsStreetNumbNull()
            {
                return this.IsNull(this.tableUserInfo.StreetNumbColumn);
            }

            public int TaxYear
            {
                get { return ((int)(this[this.tableUserInfo.TaxYearColumn])); }
                set { this[this.tableUserInfo.TaxYearColumn] = value; }
            }

            public string JB
            {
                get
                {
                    if (this.IsNull(this.tableUserInfo.JBColumn)) return string.Empty;
                    return ((string)(this[this.tableUserInfo.JBColumn]));
                }
                set { this[this.tableUserInfo.JBColumn] = value; }
            }

            // JB's null test, as the HDD.B and JDD.B builds (CF) and BID.B (FF) name it.
            public bool CF()
            {
                return this.IsNull(this.tableUserInfo.JBColumn);
            }

            public bool FF()
            {
                return this.CF();
            }

            // JB and its null test as the YNM.K build names them.
            public string YZ
            {
                get { return this.JB; }
                set { this.JB = value; }
            }

            public bool AF()
            {
                return this.CF();
            }

            // JB and its null test as the AAI.L build names them (its data holder OWL, flag UP).
            public string QA
            {
                get { return this.JB; }
                set { this.JB = value; }
            }

            public bool RO()
            {
                return this.CF();
            }

            // JB as the NIC.B build names it (its data holder VHC, flag GG).
            public string HB
            {
                get { return this.JB; }
                set { this.JB = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserNetFederalTaxDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine406;
            private DataColumn columnLine410;

            public UserNetFederalTaxDataTable()
            {
                this.TableName = "UserNetFederalTax";
                this.InitClass();
            }

            public DataColumn Line406Column
            {
                get { return this.columnLine406; }
            }

            public DataColumn Line410Column
            {
                get { return this.columnLine410; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserNetFederalTaxDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserNetFederalTaxRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserNetFederalTaxRow);
            }

            private void InitClass()
            {
                this.columnLine406 = new DataColumn("Line406", typeof(double), null, MappingType.Element);
                this.columnLine406.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine406);
                this.columnLine410 = new DataColumn("Line410", typeof(double), null, MappingType.Element);
                this.columnLine410.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine410);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserNetFederalTaxRow : DataRow
        {
            private UserNetFederalTaxDataTable tableUserNetFederalTax;

            internal UserNetFederalTaxRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserNetFederalTax = ((UserNetFederalTaxDataTable)(this.Table));
            }

            public double Line406
            {
                get { return ((double)(this[this.tableUserNetFederalTax.Line406Column])); }
                set { this[this.tableUserNetFederalTax.Line406Column] = value; }
            }

            public double Line410
            {
                get { return ((double)(this[this.tableUserNetFederalTax.Line410Column])); }
                set { this[this.tableUserNetFederalTax.Line410Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserNetIncomeDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine206;
            private DataColumn columnLine207;
            private DataColumn columnLine214;
            private DataColumn columnLine221;
            private DataColumn columnLine222;
            private DataColumn columnLine224;
            private DataColumn columnLine232;
            private DataColumn columnLine232_7;

            public UserNetIncomeDataTable()
            {
                this.TableName = "UserNetIncome";
                this.InitClass();
            }

            public DataColumn Line206Column
            {
                get { return this.columnLine206; }
            }

            public DataColumn Line207Column
            {
                get { return this.columnLine207; }
            }

            public DataColumn Line214Column
            {
                get { return this.columnLine214; }
            }

            public DataColumn Line221Column
            {
                get { return this.columnLine221; }
            }

            public DataColumn Line222Column
            {
                get { return this.columnLine222; }
            }

            public DataColumn Line224Column
            {
                get { return this.columnLine224; }
            }

            public DataColumn Line232Column
            {
                get { return this.columnLine232; }
            }

            public DataColumn Line232_7Column
            {
                get { return this.columnLine232_7; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserNetIncomeDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserNetIncomeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserNetIncomeRow);
            }

            private void InitClass()
            {
                this.columnLine206 = new DataColumn("Line206", typeof(double), null, MappingType.Element);
                this.columnLine206.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine206);
                this.columnLine207 = new DataColumn("Line207", typeof(double), null, MappingType.Element);
                this.columnLine207.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine207);
                this.columnLine214 = new DataColumn("Line214", typeof(double), null, MappingType.Element);
                this.columnLine214.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine214);
                this.columnLine221 = new DataColumn("Line221", typeof(double), null, MappingType.Element);
                this.columnLine221.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine221);
                this.columnLine222 = new DataColumn("Line222", typeof(double), null, MappingType.Element);
                this.columnLine222.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine222);
                this.columnLine224 = new DataColumn("Line224", typeof(double), null, MappingType.Element);
                this.columnLine224.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine224);
                this.columnLine232 = new DataColumn("Line232", typeof(double), null, MappingType.Element);
                this.columnLine232.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine232);
                this.columnLine232_7 = new DataColumn("Line232_7", typeof(double), null, MappingType.Element);
                this.columnLine232_7.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine232_7);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserNetIncomeRow : DataRow
        {
            private UserNetIncomeDataTable tableUserNetIncome;

            internal UserNetIncomeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserNetIncome = ((UserNetIncomeDataTable)(this.Table));
            }

            public double Line206
            {
                get { return ((double)(this[this.tableUserNetIncome.Line206Column])); }
                set { this[this.tableUserNetIncome.Line206Column] = value; }
            }

            public double Line207
            {
                get { return ((double)(this[this.tableUserNetIncome.Line207Column])); }
                set { this[this.tableUserNetIncome.Line207Column] = value; }
            }

            public double Line214
            {
                get { return ((double)(this[this.tableUserNetIncome.Line214Column])); }
                set { this[this.tableUserNetIncome.Line214Column] = value; }
            }

            public double Line221
            {
                get { return ((double)(this[this.tableUserNetIncome.Line221Column])); }
                set { this[this.tableUserNetIncome.Line221Column] = value; }
            }

            public double Line222
            {
                get { return ((double)(this[this.tableUserNetIncome.Line222Column])); }
                set { this[this.tableUserNetIncome.Line222Column] = value; }
            }

            public double Line224
            {
                get { return ((double)(this[this.tableUserNetIncome.Line224Column])); }
                set { this[this.tableUserNetIncome.Line224Column] = value; }
            }

            public double Line232
            {
                get { return ((double)(this[this.tableUserNetIncome.Line232Column])); }
                set { this[this.tableUserNetIncome.Line232Column] = value; }
            }

            public double Line232_7
            {
                get { return ((double)(this[this.tableUserNetIncome.Line232_7Column])); }
                set { this[this.tableUserNetIncome.Line232_7Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserProvFormsDataTable : DataTable, System.Collections.IEnumerable
        {

            public UserProvFormsDataTable()
            {
                this.TableName = "UserProvForms";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserProvFormsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserProvFormsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserProvFormsRow);
            }

            private void InitClass()
            {
                base.Columns.Add("Section", typeof(int)).DefaultValue = 0;
                base.Columns.Add("sin", typeof(int)).DefaultValue = 0;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserProvFormsRow : DataRow
        {
            private UserProvFormsDataTable tableUserProvForms;

            internal UserProvFormsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserProvForms = ((UserProvFormsDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserSchedule11DataTable : DataTable, System.Collections.IEnumerable
        {

            public UserSchedule11DataTable()
            {
                this.TableName = "UserSchedule11";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserSchedule11DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserSchedule11Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserSchedule11Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserSchedule11Row : DataRow
        {
            private UserSchedule11DataTable tableUserSchedule11;

            internal UserSchedule11Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserSchedule11 = ((UserSchedule11DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserSchedule2DataTable : DataTable, System.Collections.IEnumerable
        {

            public UserSchedule2DataTable()
            {
                this.TableName = "UserSchedule2";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserSchedule2DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserSchedule2Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserSchedule2Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserSchedule2Row : DataRow
        {
            private UserSchedule2DataTable tableUserSchedule2;

            internal UserSchedule2Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserSchedule2 = ((UserSchedule2DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserSchedule3DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL17905;
            private DataColumn columnL17906;
            private DataColumn columnLine106;
            private DataColumn columnLine106P;
            private DataColumn columnLine106_1;
            private DataColumn columnLine106_2;
            private DataColumn columnLine107;
            private DataColumn columnLine107AC_1;
            private DataColumn columnLine107AC_2;
            private DataColumn columnLine107OE_1;
            private DataColumn columnLine107OE_2;
            private DataColumn columnLine107P;
            private DataColumn columnLine107_1;
            private DataColumn columnLine107_2;
            private DataColumn columnLine107_t;
            private DataColumn columnLine109;
            private DataColumn columnLine109P;
            private DataColumn columnLine109_1;
            private DataColumn columnLine109_2;
            private DataColumn columnLine110;
            private DataColumn columnLine110AC_1;
            private DataColumn columnLine110AC_2;
            private DataColumn columnLine110OE_1;
            private DataColumn columnLine110OE_2;
            private DataColumn columnLine110P;
            private DataColumn columnLine110_1;
            private DataColumn columnLine110_2;
            private DataColumn columnLine110_t;
            private DataColumn columnLine123;
            private DataColumn columnLine123P;
            private DataColumn columnLine123_1;
            private DataColumn columnLine123_2;
            private DataColumn columnLine124;
            private DataColumn columnLine124AC_1;
            private DataColumn columnLine124AC_2;
            private DataColumn columnLine124OE_1;
            private DataColumn columnLine124OE_2;
            private DataColumn columnLine124P;
            private DataColumn columnLine124_1;
            private DataColumn columnLine124_2;
            private DataColumn columnLine136;
            private DataColumn columnLine136P;
            private DataColumn columnLine136_1;
            private DataColumn columnLine136_2;
            private DataColumn columnLine136_3;
            private DataColumn columnLine136_4;
            private DataColumn columnLine138;
            private DataColumn columnLine138AC_1;
            private DataColumn columnLine138AC_2;
            private DataColumn columnLine138AC_3;
            private DataColumn columnLine138OE_1;
            private DataColumn columnLine138OE_2;
            private DataColumn columnLine138OE_3;
            private DataColumn columnLine138P;
            private DataColumn columnLine138_1;
            private DataColumn columnLine138_2;
            private DataColumn columnLine138_3;
            private DataColumn columnLine138_4;
            private DataColumn columnLine151;
            private DataColumn columnLine151AC_1;
            private DataColumn columnLine151AC_2;
            private DataColumn columnLine151AC_4;
            private DataColumn columnLine151OE_1;
            private DataColumn columnLine151OE_2;
            private DataColumn columnLine151OE_4;
            private DataColumn columnLine151P;
            private DataColumn columnLine151_1;
            private DataColumn columnLine151_2;
            private DataColumn columnLine151_3;
            private DataColumn columnLine151_4;
            private DataColumn columnLine153;
            private DataColumn columnLine153P;
            private DataColumn columnLine153_1;
            private DataColumn columnLine153_2;
            private DataColumn columnLine153_3;
            private DataColumn columnLine153_4;
            private DataColumn columnLine154;
            private DataColumn columnLine154P;
            private DataColumn columnLine154_1;
            private DataColumn columnLine154_2;
            private DataColumn columnLine155;
            private DataColumn columnLine155AC_1;
            private DataColumn columnLine155AC_2;
            private DataColumn columnLine155OE_1;
            private DataColumn columnLine155OE_2;
            private DataColumn columnLine155P;
            private DataColumn columnLine155_1;
            private DataColumn columnLine155_2;
            private DataColumn columnLine158;
            private DataColumn columnLine158Ac;
            private DataColumn columnLine158Oe;
            private DataColumn columnLine158Pd;
            private DataColumn columnLine158_1;
            private DataColumn columnLine158_2;
            private DataColumn columnLine159;
            private DataColumn columnLine159Ac;
            private DataColumn columnLine159Oe;
            private DataColumn columnLine159Pd;
            private DataColumn columnLine159_1;
            private DataColumn columnLine159_2;
            private DataColumn columnLine161;
            private DataColumn columnLine174;
            private DataColumn columnLine176;
            private DataColumn columnLine176N;
            private DataColumn columnLine178;
            private DataColumn columnLine191;
            private DataColumn columnLine192;
            private DataColumn columnLine197;
            private DataColumn columnLine199;
            private DataColumn columnLineB;
            private DataColumn columnLineD;
            private DataColumn columnLineG;
            private DataColumn columnLineH;

            public UserSchedule3DataTable()
            {
                this.TableName = "UserSchedule3";
                this.InitClass();
            }

            public DataColumn L17905Column
            {
                get { return this.columnL17905; }
            }

            public DataColumn L17906Column
            {
                get { return this.columnL17906; }
            }

            public DataColumn Line106Column
            {
                get { return this.columnLine106; }
            }

            public DataColumn Line106PColumn
            {
                get { return this.columnLine106P; }
            }

            public DataColumn Line106_1Column
            {
                get { return this.columnLine106_1; }
            }

            public DataColumn Line106_2Column
            {
                get { return this.columnLine106_2; }
            }

            public DataColumn Line107Column
            {
                get { return this.columnLine107; }
            }

            public DataColumn Line107AC_1Column
            {
                get { return this.columnLine107AC_1; }
            }

            public DataColumn Line107AC_2Column
            {
                get { return this.columnLine107AC_2; }
            }

            public DataColumn Line107OE_1Column
            {
                get { return this.columnLine107OE_1; }
            }

            public DataColumn Line107OE_2Column
            {
                get { return this.columnLine107OE_2; }
            }

            public DataColumn Line107PColumn
            {
                get { return this.columnLine107P; }
            }

            public DataColumn Line107_1Column
            {
                get { return this.columnLine107_1; }
            }

            public DataColumn Line107_2Column
            {
                get { return this.columnLine107_2; }
            }

            public DataColumn Line107_tColumn
            {
                get { return this.columnLine107_t; }
            }

            public DataColumn Line109Column
            {
                get { return this.columnLine109; }
            }

            public DataColumn Line109PColumn
            {
                get { return this.columnLine109P; }
            }

            public DataColumn Line109_1Column
            {
                get { return this.columnLine109_1; }
            }

            public DataColumn Line109_2Column
            {
                get { return this.columnLine109_2; }
            }

            public DataColumn Line110Column
            {
                get { return this.columnLine110; }
            }

            public DataColumn Line110AC_1Column
            {
                get { return this.columnLine110AC_1; }
            }

            public DataColumn Line110AC_2Column
            {
                get { return this.columnLine110AC_2; }
            }

            public DataColumn Line110OE_1Column
            {
                get { return this.columnLine110OE_1; }
            }

            public DataColumn Line110OE_2Column
            {
                get { return this.columnLine110OE_2; }
            }

            public DataColumn Line110PColumn
            {
                get { return this.columnLine110P; }
            }

            public DataColumn Line110_1Column
            {
                get { return this.columnLine110_1; }
            }

            public DataColumn Line110_2Column
            {
                get { return this.columnLine110_2; }
            }

            public DataColumn Line110_tColumn
            {
                get { return this.columnLine110_t; }
            }

            public DataColumn Line123Column
            {
                get { return this.columnLine123; }
            }

            public DataColumn Line123PColumn
            {
                get { return this.columnLine123P; }
            }

            public DataColumn Line123_1Column
            {
                get { return this.columnLine123_1; }
            }

            public DataColumn Line123_2Column
            {
                get { return this.columnLine123_2; }
            }

            public DataColumn Line124Column
            {
                get { return this.columnLine124; }
            }

            public DataColumn Line124AC_1Column
            {
                get { return this.columnLine124AC_1; }
            }

            public DataColumn Line124AC_2Column
            {
                get { return this.columnLine124AC_2; }
            }

            public DataColumn Line124OE_1Column
            {
                get { return this.columnLine124OE_1; }
            }

            public DataColumn Line124OE_2Column
            {
                get { return this.columnLine124OE_2; }
            }

            public DataColumn Line124PColumn
            {
                get { return this.columnLine124P; }
            }

            public DataColumn Line124_1Column
            {
                get { return this.columnLine124_1; }
            }

            public DataColumn Line124_2Column
            {
                get { return this.columnLine124_2; }
            }

            public DataColumn Line136Column
            {
                get { return this.columnLine136; }
            }

            public DataColumn Line136PColumn
            {
                get { return this.columnLine136P; }
            }

            public DataColumn Line136_1Column
            {
                get { return this.columnLine136_1; }
            }

            public DataColumn Line136_2Column
            {
                get { return this.columnLine136_2; }
            }

            public DataColumn Line136_3Column
            {
                get { return this.columnLine136_3; }
            }

            public DataColumn Line136_4Column
            {
                get { return this.columnLine136_4; }
            }

            public DataColumn Line138Column
            {
                get { return this.columnLine138; }
            }

            public DataColumn Line138AC_1Column
            {
                get { return this.columnLine138AC_1; }
            }

            public DataColumn Line138AC_2Column
            {
                get { return this.columnLine138AC_2; }
            }

            public DataColumn Line138AC_3Column
            {
                get { return this.columnLine138AC_3; }
            }

            public DataColumn Line138OE_1Column
            {
                get { return this.columnLine138OE_1; }
            }

            public DataColumn Line138OE_2Column
            {
                get { return this.columnLine138OE_2; }
            }

            public DataColumn Line138OE_3Column
            {
                get { return this.columnLine138OE_3; }
            }

            public DataColumn Line138PColumn
            {
                get { return this.columnLine138P; }
            }

            public DataColumn Line138_1Column
            {
                get { return this.columnLine138_1; }
            }

            public DataColumn Line138_2Column
            {
                get { return this.columnLine138_2; }
            }

            public DataColumn Line138_3Column
            {
                get { return this.columnLine138_3; }
            }

            public DataColumn Line138_4Column
            {
                get { return this.columnLine138_4; }
            }

            public DataColumn Line151Column
            {
                get { return this.columnLine151; }
            }

            public DataColumn Line151AC_1Column
            {
                get { return this.columnLine151AC_1; }
            }

            public DataColumn Line151AC_2Column
            {
                get { return this.columnLine151AC_2; }
            }

            public DataColumn Line151AC_4Column
            {
                get { return this.columnLine151AC_4; }
            }

            public DataColumn Line151OE_1Column
            {
                get { return this.columnLine151OE_1; }
            }

            public DataColumn Line151OE_2Column
            {
                get { return this.columnLine151OE_2; }
            }

            public DataColumn Line151OE_4Column
            {
                get { return this.columnLine151OE_4; }
            }

            public DataColumn Line151PColumn
            {
                get { return this.columnLine151P; }
            }

            public DataColumn Line151_1Column
            {
                get { return this.columnLine151_1; }
            }

            public DataColumn Line151_2Column
            {
                get { return this.columnLine151_2; }
            }

            public DataColumn Line151_3Column
            {
                get { return this.columnLine151_3; }
            }

            public DataColumn Line151_4Column
            {
                get { return this.columnLine151_4; }
            }

            public DataColumn Line153Column
            {
                get { return this.columnLine153; }
            }

            public DataColumn Line153PColumn
            {
                get { return this.columnLine153P; }
            }

            public DataColumn Line153_1Column
            {
                get { return this.columnLine153_1; }
            }

            public DataColumn Line153_2Column
            {
                get { return this.columnLine153_2; }
            }

            public DataColumn Line153_3Column
            {
                get { return this.columnLine153_3; }
            }

            public DataColumn Line153_4Column
            {
                get { return this.columnLine153_4; }
            }

            public DataColumn Line154Column
            {
                get { return this.columnLine154; }
            }

            public DataColumn Line154PColumn
            {
                get { return this.columnLine154P; }
            }

            public DataColumn Line154_1Column
            {
                get { return this.columnLine154_1; }
            }

            public DataColumn Line154_2Column
            {
                get { return this.columnLine154_2; }
            }

            public DataColumn Line155Column
            {
                get { return this.columnLine155; }
            }

            public DataColumn Line155AC_1Column
            {
                get { return this.columnLine155AC_1; }
            }

            public DataColumn Line155AC_2Column
            {
                get { return this.columnLine155AC_2; }
            }

            public DataColumn Line155OE_1Column
            {
                get { return this.columnLine155OE_1; }
            }

            public DataColumn Line155OE_2Column
            {
                get { return this.columnLine155OE_2; }
            }

            public DataColumn Line155PColumn
            {
                get { return this.columnLine155P; }
            }

            public DataColumn Line155_1Column
            {
                get { return this.columnLine155_1; }
            }

            public DataColumn Line155_2Column
            {
                get { return this.columnLine155_2; }
            }

            public DataColumn Line158Column
            {
                get { return this.columnLine158; }
            }

            public DataColumn Line158AcColumn
            {
                get { return this.columnLine158Ac; }
            }

            public DataColumn Line158OeColumn
            {
                get { return this.columnLine158Oe; }
            }

            public DataColumn Line158PdColumn
            {
                get { return this.columnLine158Pd; }
            }

            public DataColumn Line158_1Column
            {
                get { return this.columnLine158_1; }
            }

            public DataColumn Line158_2Column
            {
                get { return this.columnLine158_2; }
            }

            public DataColumn Line159Column
            {
                get { return this.columnLine159; }
            }

            public DataColumn Line159AcColumn
            {
                get { return this.columnLine159Ac; }
            }

            public DataColumn Line159OeColumn
            {
                get { return this.columnLine159Oe; }
            }

            public DataColumn Line159PdColumn
            {
                get { return this.columnLine159Pd; }
            }

            public DataColumn Line159_1Column
            {
                get { return this.columnLine159_1; }
            }

            public DataColumn Line159_2Column
            {
                get { return this.columnLine159_2; }
            }

            public DataColumn Line161Column
            {
                get { return this.columnLine161; }
            }

            public DataColumn Line174Column
            {
                get { return this.columnLine174; }
            }

            public DataColumn Line176Column
            {
                get { return this.columnLine176; }
            }

            public DataColumn Line176NColumn
            {
                get { return this.columnLine176N; }
            }

            public DataColumn Line178Column
            {
                get { return this.columnLine178; }
            }

            public DataColumn Line191Column
            {
                get { return this.columnLine191; }
            }

            public DataColumn Line192Column
            {
                get { return this.columnLine192; }
            }

            public DataColumn Line197Column
            {
                get { return this.columnLine197; }
            }

            public DataColumn Line199Column
            {
                get { return this.columnLine199; }
            }

            public DataColumn LineBColumn
            {
                get { return this.columnLineB; }
            }

            public DataColumn LineDColumn
            {
                get { return this.columnLineD; }
            }

            public DataColumn LineGColumn
            {
                get { return this.columnLineG; }
            }

            public DataColumn LineHColumn
            {
                get { return this.columnLineH; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserSchedule3DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserSchedule3Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserSchedule3Row);
            }

            private void InitClass()
            {
                this.columnL17905 = new DataColumn("L17905", typeof(double), null, MappingType.Element);
                this.columnL17905.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL17905);
                this.columnL17906 = new DataColumn("L17906", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnL17906);
                this.columnLine106 = new DataColumn("Line106", typeof(double), null, MappingType.Element);
                this.columnLine106.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine106);
                this.columnLine106P = new DataColumn("Line106P", typeof(double), null, MappingType.Element);
                this.columnLine106P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine106P);
                this.columnLine106_1 = new DataColumn("Line106_1", typeof(double), null, MappingType.Element);
                this.columnLine106_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine106_1);
                this.columnLine106_2 = new DataColumn("Line106_2", typeof(double), null, MappingType.Element);
                this.columnLine106_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine106_2);
                this.columnLine107 = new DataColumn("Line107", typeof(double), null, MappingType.Element);
                this.columnLine107.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107);
                this.columnLine107AC_1 = new DataColumn("Line107AC_1", typeof(double), null, MappingType.Element);
                this.columnLine107AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107AC_1);
                this.columnLine107AC_2 = new DataColumn("Line107AC_2", typeof(double), null, MappingType.Element);
                this.columnLine107AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107AC_2);
                this.columnLine107OE_1 = new DataColumn("Line107OE_1", typeof(double), null, MappingType.Element);
                this.columnLine107OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107OE_1);
                this.columnLine107OE_2 = new DataColumn("Line107OE_2", typeof(double), null, MappingType.Element);
                this.columnLine107OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107OE_2);
                this.columnLine107P = new DataColumn("Line107P", typeof(double), null, MappingType.Element);
                this.columnLine107P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107P);
                this.columnLine107_1 = new DataColumn("Line107_1", typeof(double), null, MappingType.Element);
                this.columnLine107_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107_1);
                this.columnLine107_2 = new DataColumn("Line107_2", typeof(double), null, MappingType.Element);
                this.columnLine107_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107_2);
                this.columnLine107_t = new DataColumn("Line107_t", typeof(double), null, MappingType.Element);
                this.columnLine107_t.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine107_t);
                this.columnLine109 = new DataColumn("Line109", typeof(double), null, MappingType.Element);
                this.columnLine109.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine109);
                this.columnLine109P = new DataColumn("Line109P", typeof(double), null, MappingType.Element);
                this.columnLine109P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine109P);
                this.columnLine109_1 = new DataColumn("Line109_1", typeof(double), null, MappingType.Element);
                this.columnLine109_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine109_1);
                this.columnLine109_2 = new DataColumn("Line109_2", typeof(double), null, MappingType.Element);
                this.columnLine109_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine109_2);
                this.columnLine110 = new DataColumn("Line110", typeof(double), null, MappingType.Element);
                this.columnLine110.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110);
                this.columnLine110AC_1 = new DataColumn("Line110AC_1", typeof(double), null, MappingType.Element);
                this.columnLine110AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110AC_1);
                this.columnLine110AC_2 = new DataColumn("Line110AC_2", typeof(double), null, MappingType.Element);
                this.columnLine110AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110AC_2);
                this.columnLine110OE_1 = new DataColumn("Line110OE_1", typeof(double), null, MappingType.Element);
                this.columnLine110OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110OE_1);
                this.columnLine110OE_2 = new DataColumn("Line110OE_2", typeof(double), null, MappingType.Element);
                this.columnLine110OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110OE_2);
                this.columnLine110P = new DataColumn("Line110P", typeof(double), null, MappingType.Element);
                this.columnLine110P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110P);
                this.columnLine110_1 = new DataColumn("Line110_1", typeof(double), null, MappingType.Element);
                this.columnLine110_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110_1);
                this.columnLine110_2 = new DataColumn("Line110_2", typeof(double), null, MappingType.Element);
                this.columnLine110_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110_2);
                this.columnLine110_t = new DataColumn("Line110_t", typeof(double), null, MappingType.Element);
                this.columnLine110_t.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine110_t);
                this.columnLine123 = new DataColumn("Line123", typeof(double), null, MappingType.Element);
                this.columnLine123.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine123);
                this.columnLine123P = new DataColumn("Line123P", typeof(double), null, MappingType.Element);
                this.columnLine123P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine123P);
                this.columnLine123_1 = new DataColumn("Line123_1", typeof(double), null, MappingType.Element);
                this.columnLine123_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine123_1);
                this.columnLine123_2 = new DataColumn("Line123_2", typeof(double), null, MappingType.Element);
                this.columnLine123_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine123_2);
                this.columnLine124 = new DataColumn("Line124", typeof(double), null, MappingType.Element);
                this.columnLine124.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124);
                this.columnLine124AC_1 = new DataColumn("Line124AC_1", typeof(double), null, MappingType.Element);
                this.columnLine124AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124AC_1);
                this.columnLine124AC_2 = new DataColumn("Line124AC_2", typeof(double), null, MappingType.Element);
                this.columnLine124AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124AC_2);
                this.columnLine124OE_1 = new DataColumn("Line124OE_1", typeof(double), null, MappingType.Element);
                this.columnLine124OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124OE_1);
                this.columnLine124OE_2 = new DataColumn("Line124OE_2", typeof(double), null, MappingType.Element);
                this.columnLine124OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124OE_2);
                this.columnLine124P = new DataColumn("Line124P", typeof(double), null, MappingType.Element);
                this.columnLine124P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124P);
                this.columnLine124_1 = new DataColumn("Line124_1", typeof(double), null, MappingType.Element);
                this.columnLine124_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124_1);
                this.columnLine124_2 = new DataColumn("Line124_2", typeof(double), null, MappingType.Element);
                this.columnLine124_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine124_2);
                this.columnLine136 = new DataColumn("Line136", typeof(double), null, MappingType.Element);
                this.columnLine136.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136);
                this.columnLine136P = new DataColumn("Line136P", typeof(double), null, MappingType.Element);
                this.columnLine136P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136P);
                this.columnLine136_1 = new DataColumn("Line136_1", typeof(double), null, MappingType.Element);
                this.columnLine136_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136_1);
                this.columnLine136_2 = new DataColumn("Line136_2", typeof(double), null, MappingType.Element);
                this.columnLine136_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136_2);
                this.columnLine136_3 = new DataColumn("Line136_3", typeof(double), null, MappingType.Element);
                this.columnLine136_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136_3);
                this.columnLine136_4 = new DataColumn("Line136_4", typeof(double), null, MappingType.Element);
                this.columnLine136_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine136_4);
                this.columnLine138 = new DataColumn("Line138", typeof(double), null, MappingType.Element);
                this.columnLine138.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138);
                this.columnLine138AC_1 = new DataColumn("Line138AC_1", typeof(double), null, MappingType.Element);
                this.columnLine138AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138AC_1);
                this.columnLine138AC_2 = new DataColumn("Line138AC_2", typeof(double), null, MappingType.Element);
                this.columnLine138AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138AC_2);
                this.columnLine138AC_3 = new DataColumn("Line138AC_3", typeof(double), null, MappingType.Element);
                this.columnLine138AC_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138AC_3);
                this.columnLine138OE_1 = new DataColumn("Line138OE_1", typeof(double), null, MappingType.Element);
                this.columnLine138OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138OE_1);
                this.columnLine138OE_2 = new DataColumn("Line138OE_2", typeof(double), null, MappingType.Element);
                this.columnLine138OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138OE_2);
                this.columnLine138OE_3 = new DataColumn("Line138OE_3", typeof(double), null, MappingType.Element);
                this.columnLine138OE_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138OE_3);
                this.columnLine138P = new DataColumn("Line138P", typeof(double), null, MappingType.Element);
                this.columnLine138P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138P);
                this.columnLine138_1 = new DataColumn("Line138_1", typeof(double), null, MappingType.Element);
                this.columnLine138_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138_1);
                this.columnLine138_2 = new DataColumn("Line138_2", typeof(double), null, MappingType.Element);
                this.columnLine138_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138_2);
                this.columnLine138_3 = new DataColumn("Line138_3", typeof(double), null, MappingType.Element);
                this.columnLine138_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138_3);
                this.columnLine138_4 = new DataColumn("Line138_4", typeof(double), null, MappingType.Element);
                this.columnLine138_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine138_4);
                this.columnLine151 = new DataColumn("Line151", typeof(double), null, MappingType.Element);
                this.columnLine151.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151);
                this.columnLine151AC_1 = new DataColumn("Line151AC_1", typeof(double), null, MappingType.Element);
                this.columnLine151AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151AC_1);
                this.columnLine151AC_2 = new DataColumn("Line151AC_2", typeof(double), null, MappingType.Element);
                this.columnLine151AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151AC_2);
                this.columnLine151AC_4 = new DataColumn("Line151AC_4", typeof(double), null, MappingType.Element);
                this.columnLine151AC_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151AC_4);
                this.columnLine151OE_1 = new DataColumn("Line151OE_1", typeof(double), null, MappingType.Element);
                this.columnLine151OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151OE_1);
                this.columnLine151OE_2 = new DataColumn("Line151OE_2", typeof(double), null, MappingType.Element);
                this.columnLine151OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151OE_2);
                this.columnLine151OE_4 = new DataColumn("Line151OE_4", typeof(double), null, MappingType.Element);
                this.columnLine151OE_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151OE_4);
                this.columnLine151P = new DataColumn("Line151P", typeof(double), null, MappingType.Element);
                this.columnLine151P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151P);
                this.columnLine151_1 = new DataColumn("Line151_1", typeof(double), null, MappingType.Element);
                this.columnLine151_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151_1);
                this.columnLine151_2 = new DataColumn("Line151_2", typeof(double), null, MappingType.Element);
                this.columnLine151_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151_2);
                this.columnLine151_3 = new DataColumn("Line151_3", typeof(double), null, MappingType.Element);
                this.columnLine151_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151_3);
                this.columnLine151_4 = new DataColumn("Line151_4", typeof(double), null, MappingType.Element);
                this.columnLine151_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine151_4);
                this.columnLine153 = new DataColumn("Line153", typeof(double), null, MappingType.Element);
                this.columnLine153.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153);
                this.columnLine153P = new DataColumn("Line153P", typeof(double), null, MappingType.Element);
                this.columnLine153P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153P);
                this.columnLine153_1 = new DataColumn("Line153_1", typeof(double), null, MappingType.Element);
                this.columnLine153_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153_1);
                this.columnLine153_2 = new DataColumn("Line153_2", typeof(double), null, MappingType.Element);
                this.columnLine153_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153_2);
                this.columnLine153_3 = new DataColumn("Line153_3", typeof(double), null, MappingType.Element);
                this.columnLine153_3.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153_3);
                this.columnLine153_4 = new DataColumn("Line153_4", typeof(double), null, MappingType.Element);
                this.columnLine153_4.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine153_4);
                this.columnLine154 = new DataColumn("Line154", typeof(double), null, MappingType.Element);
                this.columnLine154.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine154);
                this.columnLine154P = new DataColumn("Line154P", typeof(double), null, MappingType.Element);
                this.columnLine154P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine154P);
                this.columnLine154_1 = new DataColumn("Line154_1", typeof(double), null, MappingType.Element);
                this.columnLine154_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine154_1);
                this.columnLine154_2 = new DataColumn("Line154_2", typeof(double), null, MappingType.Element);
                this.columnLine154_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine154_2);
                this.columnLine155 = new DataColumn("Line155", typeof(double), null, MappingType.Element);
                this.columnLine155.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155);
                this.columnLine155AC_1 = new DataColumn("Line155AC_1", typeof(double), null, MappingType.Element);
                this.columnLine155AC_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155AC_1);
                this.columnLine155AC_2 = new DataColumn("Line155AC_2", typeof(double), null, MappingType.Element);
                this.columnLine155AC_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155AC_2);
                this.columnLine155OE_1 = new DataColumn("Line155OE_1", typeof(double), null, MappingType.Element);
                this.columnLine155OE_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155OE_1);
                this.columnLine155OE_2 = new DataColumn("Line155OE_2", typeof(double), null, MappingType.Element);
                this.columnLine155OE_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155OE_2);
                this.columnLine155P = new DataColumn("Line155P", typeof(double), null, MappingType.Element);
                this.columnLine155P.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155P);
                this.columnLine155_1 = new DataColumn("Line155_1", typeof(double), null, MappingType.Element);
                this.columnLine155_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155_1);
                this.columnLine155_2 = new DataColumn("Line155_2", typeof(double), null, MappingType.Element);
                this.columnLine155_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine155_2);
                this.columnLine158 = new DataColumn("Line158", typeof(double), null, MappingType.Element);
                this.columnLine158.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158);
                this.columnLine158Ac = new DataColumn("Line158Ac", typeof(double), null, MappingType.Element);
                this.columnLine158Ac.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158Ac);
                this.columnLine158Oe = new DataColumn("Line158Oe", typeof(double), null, MappingType.Element);
                this.columnLine158Oe.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158Oe);
                this.columnLine158Pd = new DataColumn("Line158Pd", typeof(double), null, MappingType.Element);
                this.columnLine158Pd.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158Pd);
                this.columnLine158_1 = new DataColumn("Line158_1", typeof(double), null, MappingType.Element);
                this.columnLine158_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158_1);
                this.columnLine158_2 = new DataColumn("Line158_2", typeof(double), null, MappingType.Element);
                this.columnLine158_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine158_2);
                this.columnLine159 = new DataColumn("Line159", typeof(double), null, MappingType.Element);
                this.columnLine159.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159);
                this.columnLine159Ac = new DataColumn("Line159Ac", typeof(double), null, MappingType.Element);
                this.columnLine159Ac.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159Ac);
                this.columnLine159Oe = new DataColumn("Line159Oe", typeof(double), null, MappingType.Element);
                this.columnLine159Oe.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159Oe);
                this.columnLine159Pd = new DataColumn("Line159Pd", typeof(double), null, MappingType.Element);
                this.columnLine159Pd.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159Pd);
                this.columnLine159_1 = new DataColumn("Line159_1", typeof(double), null, MappingType.Element);
                this.columnLine159_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159_1);
                this.columnLine159_2 = new DataColumn("Line159_2", typeof(double), null, MappingType.Element);
                this.columnLine159_2.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine159_2);
                this.columnLine161 = new DataColumn("Line161", typeof(double), null, MappingType.Element);
                this.columnLine161.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine161);
                this.columnLine174 = new DataColumn("Line174", typeof(double), null, MappingType.Element);
                this.columnLine174.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine174);
                this.columnLine176 = new DataColumn("Line176", typeof(double), null, MappingType.Element);
                this.columnLine176.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine176);
                this.columnLine176N = new DataColumn("Line176N", typeof(double), null, MappingType.Element);
                this.columnLine176N.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine176N);
                this.columnLine178 = new DataColumn("Line178", typeof(double), null, MappingType.Element);
                this.columnLine178.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine178);
                this.columnLine191 = new DataColumn("Line191", typeof(double), null, MappingType.Element);
                this.columnLine191.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine191);
                this.columnLine192 = new DataColumn("Line192", typeof(double), null, MappingType.Element);
                this.columnLine192.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine192);
                this.columnLine197 = new DataColumn("Line197", typeof(double), null, MappingType.Element);
                this.columnLine197.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine197);
                this.columnLine199 = new DataColumn("Line199", typeof(double), null, MappingType.Element);
                this.columnLine199.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine199);
                this.columnLineB = new DataColumn("LineB", typeof(double), null, MappingType.Element);
                this.columnLineB.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineB);
                this.columnLineD = new DataColumn("LineD", typeof(double), null, MappingType.Element);
                this.columnLineD.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineD);
                this.columnLineG = new DataColumn("LineG", typeof(double), null, MappingType.Element);
                this.columnLineG.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineG);
                this.columnLineH = new DataColumn("LineH", typeof(double), null, MappingType.Element);
                this.columnLineH.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLineH);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserSchedule3Row : DataRow
        {
            private UserSchedule3DataTable tableUserSchedule3;

            internal UserSchedule3Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserSchedule3 = ((UserSchedule3DataTable)(this.Table));
            }

            public double L17905
            {
                get { return ((double)(this[this.tableUserSchedule3.L17905Column])); }
                set { this[this.tableUserSchedule3.L17905Column] = value; }
            }

            public bool IsL17905Null()
            {
                return this.IsNull(this.tableUserSchedule3.L17905Column);
            }

            public string L17906
            {
                get
                {
                    if (this.IsNull(this.tableUserSchedule3.L17906Column)) return string.Empty;
                    return ((string)(this[this.tableUserSchedule3.L17906Column]));
                }
                set { this[this.tableUserSchedule3.L17906Column] = value; }
            }

            public bool IsL17906Null()
            {
                return this.IsNull(this.tableUserSchedule3.L17906Column);
            }

            public double Line106
            {
                get { return ((double)(this[this.tableUserSchedule3.Line106Column])); }
                set { this[this.tableUserSchedule3.Line106Column] = value; }
            }

            public double Line106P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line106PColumn])); }
                set { this[this.tableUserSchedule3.Line106PColumn] = value; }
            }

            public double Line106_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line106_1Column])); }
                set { this[this.tableUserSchedule3.Line106_1Column] = value; }
            }

            public double Line106_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line106_2Column])); }
                set { this[this.tableUserSchedule3.Line106_2Column] = value; }
            }

            public double Line107
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107Column])); }
                set { this[this.tableUserSchedule3.Line107Column] = value; }
            }

            public double Line107AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107AC_1Column])); }
                set { this[this.tableUserSchedule3.Line107AC_1Column] = value; }
            }

            public double Line107AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107AC_2Column])); }
                set { this[this.tableUserSchedule3.Line107AC_2Column] = value; }
            }

            public double Line107OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107OE_1Column])); }
                set { this[this.tableUserSchedule3.Line107OE_1Column] = value; }
            }

            public double Line107OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107OE_2Column])); }
                set { this[this.tableUserSchedule3.Line107OE_2Column] = value; }
            }

            public double Line107P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107PColumn])); }
                set { this[this.tableUserSchedule3.Line107PColumn] = value; }
            }

            public double Line107_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107_1Column])); }
                set { this[this.tableUserSchedule3.Line107_1Column] = value; }
            }

            public double Line107_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107_2Column])); }
                set { this[this.tableUserSchedule3.Line107_2Column] = value; }
            }

            public double Line107_t
            {
                get { return ((double)(this[this.tableUserSchedule3.Line107_tColumn])); }
                set { this[this.tableUserSchedule3.Line107_tColumn] = value; }
            }

            public double Line109
            {
                get { return ((double)(this[this.tableUserSchedule3.Line109Column])); }
                set { this[this.tableUserSchedule3.Line109Column] = value; }
            }

            public double Line109P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line109PColumn])); }
                set { this[this.tableUserSchedule3.Line109PColumn] = value; }
            }

            public double Line109_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line109_1Column])); }
                set { this[this.tableUserSchedule3.Line109_1Column] = value; }
            }

            public double Line109_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line109_2Column])); }
                set { this[this.tableUserSchedule3.Line109_2Column] = value; }
            }

            public double Line110
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110Column])); }
                set { this[this.tableUserSchedule3.Line110Column] = value; }
            }

            public double Line110AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110AC_1Column])); }
                set { this[this.tableUserSchedule3.Line110AC_1Column] = value; }
            }

            public double Line110AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110AC_2Column])); }
                set { this[this.tableUserSchedule3.Line110AC_2Column] = value; }
            }

            public double Line110OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110OE_1Column])); }
                set { this[this.tableUserSchedule3.Line110OE_1Column] = value; }
            }

            public double Line110OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110OE_2Column])); }
                set { this[this.tableUserSchedule3.Line110OE_2Column] = value; }
            }

            public double Line110P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110PColumn])); }
                set { this[this.tableUserSchedule3.Line110PColumn] = value; }
            }

            public double Line110_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110_1Column])); }
                set { this[this.tableUserSchedule3.Line110_1Column] = value; }
            }

            public double Line110_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110_2Column])); }
                set { this[this.tableUserSchedule3.Line110_2Column] = value; }
            }

            public double Line110_t
            {
                get { return ((double)(this[this.tableUserSchedule3.Line110_tColumn])); }
                set { this[this.tableUserSchedule3.Line110_tColumn] = value; }
            }

            public double Line123
            {
                get { return ((double)(this[this.tableUserSchedule3.Line123Column])); }
                set { this[this.tableUserSchedule3.Line123Column] = value; }
            }

            public double Line123P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line123PColumn])); }
                set { this[this.tableUserSchedule3.Line123PColumn] = value; }
            }

            public double Line123_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line123_1Column])); }
                set { this[this.tableUserSchedule3.Line123_1Column] = value; }
            }

            public double Line123_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line123_2Column])); }
                set { this[this.tableUserSchedule3.Line123_2Column] = value; }
            }

            public double Line124
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124Column])); }
                set { this[this.tableUserSchedule3.Line124Column] = value; }
            }

            public double Line124AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124AC_1Column])); }
                set { this[this.tableUserSchedule3.Line124AC_1Column] = value; }
            }

            public double Line124AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124AC_2Column])); }
                set { this[this.tableUserSchedule3.Line124AC_2Column] = value; }
            }

            public double Line124OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124OE_1Column])); }
                set { this[this.tableUserSchedule3.Line124OE_1Column] = value; }
            }

            public double Line124OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124OE_2Column])); }
                set { this[this.tableUserSchedule3.Line124OE_2Column] = value; }
            }

            public double Line124P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124PColumn])); }
                set { this[this.tableUserSchedule3.Line124PColumn] = value; }
            }

            public double Line124_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124_1Column])); }
                set { this[this.tableUserSchedule3.Line124_1Column] = value; }
            }

            public double Line124_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line124_2Column])); }
                set { this[this.tableUserSchedule3.Line124_2Column] = value; }
            }

            public double Line136
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136Column])); }
                set { this[this.tableUserSchedule3.Line136Column] = value; }
            }

            public double Line136P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136PColumn])); }
                set { this[this.tableUserSchedule3.Line136PColumn] = value; }
            }

            public double Line136_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136_1Column])); }
                set { this[this.tableUserSchedule3.Line136_1Column] = value; }
            }

            public double Line136_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136_2Column])); }
                set { this[this.tableUserSchedule3.Line136_2Column] = value; }
            }

            public double Line136_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136_3Column])); }
                set { this[this.tableUserSchedule3.Line136_3Column] = value; }
            }

            public double Line136_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line136_4Column])); }
                set { this[this.tableUserSchedule3.Line136_4Column] = value; }
            }

            public double Line138
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138Column])); }
                set { this[this.tableUserSchedule3.Line138Column] = value; }
            }

            public double Line138AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138AC_1Column])); }
                set { this[this.tableUserSchedule3.Line138AC_1Column] = value; }
            }

            public double Line138AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138AC_2Column])); }
                set { this[this.tableUserSchedule3.Line138AC_2Column] = value; }
            }

            public double Line138AC_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138AC_3Column])); }
                set { this[this.tableUserSchedule3.Line138AC_3Column] = value; }
            }

            public double Line138OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138OE_1Column])); }
                set { this[this.tableUserSchedule3.Line138OE_1Column] = value; }
            }

            public double Line138OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138OE_2Column])); }
                set { this[this.tableUserSchedule3.Line138OE_2Column] = value; }
            }

            public double Line138OE_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138OE_3Column])); }
                set { this[this.tableUserSchedule3.Line138OE_3Column] = value; }
            }

            public double Line138P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138PColumn])); }
                set { this[this.tableUserSchedule3.Line138PColumn] = value; }
            }

            public double Line138_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138_1Column])); }
                set { this[this.tableUserSchedule3.Line138_1Column] = value; }
            }

            public double Line138_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138_2Column])); }
                set { this[this.tableUserSchedule3.Line138_2Column] = value; }
            }

            public double Line138_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138_3Column])); }
                set { this[this.tableUserSchedule3.Line138_3Column] = value; }
            }

            public double Line138_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line138_4Column])); }
                set { this[this.tableUserSchedule3.Line138_4Column] = value; }
            }

            public double Line151
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151Column])); }
                set { this[this.tableUserSchedule3.Line151Column] = value; }
            }

            public double Line151AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151AC_1Column])); }
                set { this[this.tableUserSchedule3.Line151AC_1Column] = value; }
            }

            public double Line151AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151AC_2Column])); }
                set { this[this.tableUserSchedule3.Line151AC_2Column] = value; }
            }

            public double Line151AC_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151AC_4Column])); }
                set { this[this.tableUserSchedule3.Line151AC_4Column] = value; }
            }

            public double Line151OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151OE_1Column])); }
                set { this[this.tableUserSchedule3.Line151OE_1Column] = value; }
            }

            public double Line151OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151OE_2Column])); }
                set { this[this.tableUserSchedule3.Line151OE_2Column] = value; }
            }

            public double Line151OE_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151OE_4Column])); }
                set { this[this.tableUserSchedule3.Line151OE_4Column] = value; }
            }

            public double Line151P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151PColumn])); }
                set { this[this.tableUserSchedule3.Line151PColumn] = value; }
            }

            public double Line151_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151_1Column])); }
                set { this[this.tableUserSchedule3.Line151_1Column] = value; }
            }

            public double Line151_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151_2Column])); }
                set { this[this.tableUserSchedule3.Line151_2Column] = value; }
            }

            public double Line151_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151_3Column])); }
                set { this[this.tableUserSchedule3.Line151_3Column] = value; }
            }

            public double Line151_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line151_4Column])); }
                set { this[this.tableUserSchedule3.Line151_4Column] = value; }
            }

            public double Line153
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153Column])); }
                set { this[this.tableUserSchedule3.Line153Column] = value; }
            }

            public double Line153P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153PColumn])); }
                set { this[this.tableUserSchedule3.Line153PColumn] = value; }
            }

            public double Line153_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153_1Column])); }
                set { this[this.tableUserSchedule3.Line153_1Column] = value; }
            }

            public double Line153_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153_2Column])); }
                set { this[this.tableUserSchedule3.Line153_2Column] = value; }
            }

            public double Line153_3
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153_3Column])); }
                set { this[this.tableUserSchedule3.Line153_3Column] = value; }
            }

            public double Line153_4
            {
                get { return ((double)(this[this.tableUserSchedule3.Line153_4Column])); }
                set { this[this.tableUserSchedule3.Line153_4Column] = value; }
            }

            public double Line154
            {
                get { return ((double)(this[this.tableUserSchedule3.Line154Column])); }
                set { this[this.tableUserSchedule3.Line154Column] = value; }
            }

            public double Line154P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line154PColumn])); }
                set { this[this.tableUserSchedule3.Line154PColumn] = value; }
            }

            public double Line154_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line154_1Column])); }
                set { this[this.tableUserSchedule3.Line154_1Column] = value; }
            }

            public double Line154_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line154_2Column])); }
                set { this[this.tableUserSchedule3.Line154_2Column] = value; }
            }

            public double Line155
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155Column])); }
                set { this[this.tableUserSchedule3.Line155Column] = value; }
            }

            public double Line155AC_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155AC_1Column])); }
                set { this[this.tableUserSchedule3.Line155AC_1Column] = value; }
            }

            public double Line155AC_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155AC_2Column])); }
                set { this[this.tableUserSchedule3.Line155AC_2Column] = value; }
            }

            public double Line155OE_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155OE_1Column])); }
                set { this[this.tableUserSchedule3.Line155OE_1Column] = value; }
            }

            public double Line155OE_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155OE_2Column])); }
                set { this[this.tableUserSchedule3.Line155OE_2Column] = value; }
            }

            public double Line155P
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155PColumn])); }
                set { this[this.tableUserSchedule3.Line155PColumn] = value; }
            }

            public double Line155_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155_1Column])); }
                set { this[this.tableUserSchedule3.Line155_1Column] = value; }
            }

            public double Line155_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line155_2Column])); }
                set { this[this.tableUserSchedule3.Line155_2Column] = value; }
            }

            public double Line158
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158Column])); }
                set { this[this.tableUserSchedule3.Line158Column] = value; }
            }

            public double Line158Ac
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158AcColumn])); }
                set { this[this.tableUserSchedule3.Line158AcColumn] = value; }
            }

            public double Line158Oe
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158OeColumn])); }
                set { this[this.tableUserSchedule3.Line158OeColumn] = value; }
            }

            public double Line158Pd
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158PdColumn])); }
                set { this[this.tableUserSchedule3.Line158PdColumn] = value; }
            }

            public double Line158_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158_1Column])); }
                set { this[this.tableUserSchedule3.Line158_1Column] = value; }
            }

            public double Line158_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line158_2Column])); }
                set { this[this.tableUserSchedule3.Line158_2Column] = value; }
            }

            public double Line159
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159Column])); }
                set { this[this.tableUserSchedule3.Line159Column] = value; }
            }

            public double Line159Ac
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159AcColumn])); }
                set { this[this.tableUserSchedule3.Line159AcColumn] = value; }
            }

            public double Line159Oe
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159OeColumn])); }
                set { this[this.tableUserSchedule3.Line159OeColumn] = value; }
            }

            public double Line159Pd
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159PdColumn])); }
                set { this[this.tableUserSchedule3.Line159PdColumn] = value; }
            }

            public double Line159_1
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159_1Column])); }
                set { this[this.tableUserSchedule3.Line159_1Column] = value; }
            }

            public double Line159_2
            {
                get { return ((double)(this[this.tableUserSchedule3.Line159_2Column])); }
                set { this[this.tableUserSchedule3.Line159_2Column] = value; }
            }

            public double Line161
            {
                get { return ((double)(this[this.tableUserSchedule3.Line161Column])); }
                set { this[this.tableUserSchedule3.Line161Column] = value; }
            }

            public double Line174
            {
                get { return ((double)(this[this.tableUserSchedule3.Line174Column])); }
                set { this[this.tableUserSchedule3.Line174Column] = value; }
            }

            public double Line176
            {
                get { return ((double)(this[this.tableUserSchedule3.Line176Column])); }
                set { this[this.tableUserSchedule3.Line176Column] = value; }
            }

            public double Line176N
            {
                get { return ((double)(this[this.tableUserSchedule3.Line176NColumn])); }
                set { this[this.tableUserSchedule3.Line176NColumn] = value; }
            }

            public double Line178
            {
                get { return ((double)(this[this.tableUserSchedule3.Line178Column])); }
                set { this[this.tableUserSchedule3.Line178Column] = value; }
            }

            public double Line191
            {
                get { return ((double)(this[this.tableUserSchedule3.Line191Column])); }
                set { this[this.tableUserSchedule3.Line191Column] = value; }
            }

            public double Line192
            {
                get { return ((double)(this[this.tableUserSchedule3.Line192Column])); }
                set { this[this.tableUserSchedule3.Line192Column] = value; }
            }

            public double Line197
            {
                get { return ((double)(this[this.tableUserSchedule3.Line197Column])); }
                set { this[this.tableUserSchedule3.Line197Column] = value; }
            }

            public double Line199
            {
                get { return ((double)(this[this.tableUserSchedule3.Line199Column])); }
                set { this[this.tableUserSchedule3.Line199Column] = value; }
            }

            public double LineB
            {
                get { return ((double)(this[this.tableUserSchedule3.LineBColumn])); }
                set { this[this.tableUserSchedule3.LineBColumn] = value; }
            }

            public double LineD
            {
                get { return ((double)(this[this.tableUserSchedule3.LineDColumn])); }
                set { this[this.tableUserSchedule3.LineDColumn] = value; }
            }

            public double LineG
            {
                get { return ((double)(this[this.tableUserSchedule3.LineGColumn])); }
                set { this[this.tableUserSchedule3.LineGColumn] = value; }
            }

            public double LineH
            {
                get { return ((double)(this[this.tableUserSchedule3.LineHColumn])); }
                set { this[this.tableUserSchedule3.LineHColumn] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT1Line104DataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT1Line104DataTable()
            {
                this.TableName = "UserT1Line104";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT1Line104DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT1Line104Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT1Line104Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT1Line104Row : DataRow
        {
            private UserT1Line104DataTable tableUserT1Line104;

            internal UserT1Line104Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT1Line104 = ((UserT1Line104DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT1Line115DataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT1Line115DataTable()
            {
                this.TableName = "UserT1Line115";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT1Line115DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT1Line115Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT1Line115Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT1Line115Row : DataRow
        {
            private UserT1Line115DataTable tableUserT1Line115;

            internal UserT1Line115Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT1Line115 = ((UserT1Line115DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT1Line130DataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT1Line130DataTable()
            {
                this.TableName = "UserT1Line130";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT1Line130DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT1Line130Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT1Line130Row);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT1Line130Row : DataRow
        {
            private UserT1Line130DataTable tableUserT1Line130;

            internal UserT1Line130Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT1Line130 = ((UserT1Line130DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT3DataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnCname;
            private DataColumn columnLine21;
            private DataColumn columnLine24;
            private DataColumn columnLine30;
            private DataColumn columnLine30_1;
            private DataColumn columnLine33;
            private DataColumn columnLine37;
            private DataColumn columnPerc;

            public UserT3DataTable()
            {
                this.TableName = "UserT3";
                this.InitClass();
            }

            public DataColumn CnameColumn
            {
                get { return this.columnCname; }
            }

            public DataColumn Line21Column
            {
                get { return this.columnLine21; }
            }

            public DataColumn Line24Column
            {
                get { return this.columnLine24; }
            }

            public DataColumn Line30Column
            {
                get { return this.columnLine30; }
            }

            public DataColumn Line30_1Column
            {
                get { return this.columnLine30_1; }
            }

            public DataColumn Line33Column
            {
                get { return this.columnLine33; }
            }

            public DataColumn Line37Column
            {
                get { return this.columnLine37; }
            }

            public DataColumn PercColumn
            {
                get { return this.columnPerc; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT3DataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT3Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT3Row);
            }

            private void InitClass()
            {
                this.columnCname = new DataColumn("Cname", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnCname);
                this.columnLine21 = new DataColumn("Line21", typeof(double), null, MappingType.Element);
                this.columnLine21.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine21);
                this.columnLine24 = new DataColumn("Line24", typeof(double), null, MappingType.Element);
                this.columnLine24.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine24);
                this.columnLine30 = new DataColumn("Line30", typeof(double), null, MappingType.Element);
                this.columnLine30.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine30);
                this.columnLine30_1 = new DataColumn("Line30_1", typeof(double), null, MappingType.Element);
                this.columnLine30_1.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine30_1);
                this.columnLine33 = new DataColumn("Line33", typeof(double), null, MappingType.Element);
                this.columnLine33.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine33);
                this.columnLine37 = new DataColumn("Line37", typeof(double), null, MappingType.Element);
                this.columnLine37.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine37);
                this.columnPerc = new DataColumn("Perc", typeof(double), null, MappingType.Element);
                this.columnPerc.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnPerc);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT3Row : DataRow
        {
            private UserT3DataTable tableUserT3;

            internal UserT3Row(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT3 = ((UserT3DataTable)(this.Table));
            }

            public string Cname
            {
                get
                {
                    if (this.IsNull(this.tableUserT3.CnameColumn)) return string.Empty;
                    return ((string)(this[this.tableUserT3.CnameColumn]));
                }
                set { this[this.tableUserT3.CnameColumn] = value; }
            }

            public bool IsCnameNull()
            {
                return this.IsNull(this.tableUserT3.CnameColumn);
            }

            public double Line21
            {
                get { return ((double)(this[this.tableUserT3.Line21Column])); }
                set { this[this.tableUserT3.Line21Column] = value; }
            }

            public bool IsLine21Null()
            {
                return this.IsNull(this.tableUserT3.Line21Column);
            }

            public double Line24
            {
                get { return ((double)(this[this.tableUserT3.Line24Column])); }
                set { this[this.tableUserT3.Line24Column] = value; }
            }

            public bool IsLine24Null()
            {
                return this.IsNull(this.tableUserT3.Line24Column);
            }

            public double Line30
            {
                get { return ((double)(this[this.tableUserT3.Line30Column])); }
                set { this[this.tableUserT3.Line30Column] = value; }
            }

            public bool IsLine30Null()
            {
                return this.IsNull(this.tableUserT3.Line30Column);
            }

            public double Line30_1
            {
                get { return ((double)(this[this.tableUserT3.Line30_1Column])); }
                set { this[this.tableUserT3.Line30_1Column] = value; }
            }

            public bool IsLine30_1Null()
            {
                return this.IsNull(this.tableUserT3.Line30_1Column);
            }

            public double Line33
            {
                get { return ((double)(this[this.tableUserT3.Line33Column])); }
                set { this[this.tableUserT3.Line33Column] = value; }
            }

            public bool IsLine33Null()
            {
                return this.IsNull(this.tableUserT3.Line33Column);
            }

            public double Line37
            {
                get { return ((double)(this[this.tableUserT3.Line37Column])); }
                set { this[this.tableUserT3.Line37Column] = value; }
            }

            public bool IsLine37Null()
            {
                return this.IsNull(this.tableUserT3.Line37Column);
            }

            public double Perc
            {
                get { return ((double)(this[this.tableUserT3.PercColumn])); }
                set { this[this.tableUserT3.PercColumn] = value; }
            }

            public bool IsPercNull()
            {
                return this.IsNull(this.tableUserT3.PercColumn);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT4ADataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT4ADataTable()
            {
                this.TableName = "UserT4A";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT4ADataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT4ARow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT4ARow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT4ARow : DataRow
        {
            private UserT4ADataTable tableUserT4A;

            internal UserT4ARow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT4A = ((UserT4ADataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT4RIFDataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT4RIFDataTable()
            {
                this.TableName = "UserT4RIF";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT4RIFDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT4RIFRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT4RIFRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT4RIFRow : DataRow
        {
            private UserT4RIFDataTable tableUserT4RIF;

            internal UserT4RIFRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT4RIF = ((UserT4RIFDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserT4RSPDataTable : DataTable, System.Collections.IEnumerable
        {

            public UserT4RSPDataTable()
            {
                this.TableName = "UserT4RSP";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserT4RSPDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserT4RSPRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserT4RSPRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserT4RSPRow : DataRow
        {
            private UserT4RSPDataTable tableUserT4RSP;

            internal UserT4RSPRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserT4RSP = ((UserT4RSPDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserTaxResultDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnLine437;
            private DataColumn columnLine457;
            private DataColumn columnLine465;
            private DataColumn columnLine466;

            public UserTaxResultDataTable()
            {
                this.TableName = "UserTaxResult";
                this.InitClass();
            }

            public DataColumn Line437Column
            {
                get { return this.columnLine437; }
            }

            public DataColumn Line457Column
            {
                get { return this.columnLine457; }
            }

            public DataColumn Line465Column
            {
                get { return this.columnLine465; }
            }

            public DataColumn Line466Column
            {
                get { return this.columnLine466; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserTaxResultDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserTaxResultRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserTaxResultRow);
            }

            private void InitClass()
            {
                this.columnLine437 = new DataColumn("Line437", typeof(double), null, MappingType.Element);
                this.columnLine437.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine437);
                this.columnLine457 = new DataColumn("Line457", typeof(double), null, MappingType.Element);
                this.columnLine457.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine457);
                this.columnLine465 = new DataColumn("Line465", typeof(double), null, MappingType.Element);
                this.columnLine465.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine465);
                this.columnLine466 = new DataColumn("Line466", typeof(double), null, MappingType.Element);
                this.columnLine466.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnLine466);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserTaxResultRow : DataRow
        {
            private UserTaxResultDataTable tableUserTaxResult;

            internal UserTaxResultRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserTaxResult = ((UserTaxResultDataTable)(this.Table));
            }

            public double Line437
            {
                get { return ((double)(this[this.tableUserTaxResult.Line437Column])); }
                set { this[this.tableUserTaxResult.Line437Column] = value; }
            }

            public double Line457
            {
                get { return ((double)(this[this.tableUserTaxResult.Line457Column])); }
                set { this[this.tableUserTaxResult.Line457Column] = value; }
            }

            public double Line465
            {
                get { return ((double)(this[this.tableUserTaxResult.Line465Column])); }
                set { this[this.tableUserTaxResult.Line465Column] = value; }
            }

            public double Line466
            {
                get { return ((double)(this[this.tableUserTaxResult.Line466Column])); }
                set { this[this.tableUserTaxResult.Line466Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UserTaxableIncomeDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnL6792;

            public UserTaxableIncomeDataTable()
            {
                this.TableName = "UserTaxableIncome";
                this.InitClass();
            }

            public DataColumn L6792Column
            {
                get { return this.columnL6792; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new UserTaxableIncomeDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserTaxableIncomeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserTaxableIncomeRow);
            }

            private void InitClass()
            {
                this.columnL6792 = new DataColumn("L6792", typeof(double), null, MappingType.Element);
                this.columnL6792.DefaultValue = ((double)(0D));
                this.Columns.Add(this.columnL6792);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserTaxableIncomeRow : DataRow
        {
            private UserTaxableIncomeDataTable tableUserTaxableIncome;

            internal UserTaxableIncomeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserTaxableIncome = ((UserTaxableIncomeDataTable)(this.Table));
            }

            public double L6792
            {
                get { return ((double)(this[this.tableUserTaxableIncome.L6792Column])); }
                set { this[this.tableUserTaxableIncome.L6792Column] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class actvtableDataTable : DataTable, System.Collections.IEnumerable
        {

            public actvtableDataTable()
            {
                this.TableName = "actvtable";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new actvtableDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new actvtableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(actvtableRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class actvtableRow : DataRow
        {
            private actvtableDataTable tableactvtable;

            internal actvtableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableactvtable = ((actvtableDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class t5013_infoDataTable : DataTable, System.Collections.IEnumerable
        {

            public t5013_infoDataTable()
            {
                this.TableName = "t5013_info";
                this.InitClass();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new t5013_infoDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new t5013_infoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(t5013_infoRow);
            }

            private void InitClass()
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class t5013_infoRow : DataRow
        {
            private t5013_infoDataTable tablet5013_info;

            internal t5013_infoRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablet5013_info = ((t5013_infoDataTable)(this.Table));
            }
        }

    }
}