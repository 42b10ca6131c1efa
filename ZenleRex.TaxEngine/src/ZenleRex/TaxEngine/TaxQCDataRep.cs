using System;
using System.Data;
using System.Reflection;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    ///The DataSet-level part of TaxQCDataRep (its slices hold the tables): makes each table declared
    ///as a field named table&lt;Name&gt; and adds it, like TaxDataRep.
    ///</summary>
    public partial class TaxQCDataRep
    {
        private TP_DDataTable tableTP_D;

        private TP_KDataTable tableTP_K;

        public TaxQCDataRep()
        {
            this.DataSetName = "TaxQCDataRep";
            foreach (FieldInfo field in typeof(TaxQCDataRep).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(DataTable).IsAssignableFrom(field.FieldType))
                {
                    DataTable table = (DataTable)Activator.CreateInstance(field.FieldType);
                    field.SetValue(this, table);
                    this.Tables.Add(table);
                }
            }
        }

        public TP_DDataTable TP_D
        {
            get { return this.tableTP_D; }
        }

        public TP_KDataTable TP_K
        {
            get { return this.tableTP_K; }
        }

        public partial class TP_DDataTable
        {
            private DataColumn columnSex;

            public TP_DDataTable()
            {
                this.TableName = "TP_D";
                this.BeginInit();
                this.InitClass();
                this.columnSex = new DataColumn("Sex", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.EndInit();
            }

            internal DataColumn SexColumn
            {
                get { return this.columnSex; }
            }

            private DataColumn columnSIN;
            private DataColumn columnqst;
            private DataColumn columnIncOutCa;
            private DataColumn columnMartChangeDt;
            private DataColumn columnSpNetInc;
            private DataColumn columnSpDOD;
            private DataColumn columnLine98;
            private DataColumn columnLine100;
            private DataColumn columnLine94;
            private DataColumn columnLine101;
            private DataColumn columnLine105;
            private DataColumn columnLine106;
            private DataColumn columnLine107;
            private DataColumn columnLine111;
            private DataColumn columnLine114;
            private DataColumn columnLine119;
            private DataColumn columnLine122;
            private DataColumn columnLine128;
            private DataColumn columnLine130;
            private DataColumn columnLine168;
            private DataColumn columnLine136;
            private DataColumn columnLine139;
            private DataColumn columnLine142;
            private DataColumn columnLine147;
            private DataColumn columnLine148;
            private DataColumn columnLine154;
            private DataColumn columnLine164;
            private DataColumn columnLine199;
            private DataColumn columnLine205;
            private DataColumn columnLine206;
            private DataColumn columnLine207;
            private DataColumn columnLine212;
            private DataColumn columnLine214;
            private DataColumn columnLine224;
            private DataColumn columnLine225;
            private DataColumn columnLine228;
            private DataColumn columnLine231;
            private DataColumn columnLine233;
            private DataColumn columnLine234;
            private DataColumn columnLine236;
            private DataColumn columnLine241;
            private DataColumn columnLine249;
            private DataColumn columnLine250;
            private DataColumn columnLine252;
            private DataColumn columnLine254;
            private DataColumn columnLine256;
            private DataColumn columnLine260;
            private DataColumn columnLine275;
            private DataColumn columnLine276;
            private DataColumn columnLine277;
            private DataColumn columnLine279;
            private DataColumn columnLine287;
            private DataColumn columnLine289;
            private DataColumn columnLine290;
            private DataColumn columnLine292;
            private DataColumn columnLine293;
            private DataColumn columnLine295;
            private DataColumn columnLine297;
            private DataColumn columnLine298;
            private DataColumn columnLine299;
            private DataColumn columnLine350;
            private DataColumn columnLine351;
            private DataColumn columnLine352;
            private DataColumn columnLine354;
            private DataColumn columnLine355;
            private DataColumn columnLine356;
            private DataColumn columnLine357;
            private DataColumn columnLine358;
            private DataColumn columnLine359;
            private DataColumn columnLine361;
            private DataColumn columnLine367;
            private DataColumn columnLine373;
            private DataColumn columnLine376;
            private DataColumn columnLine378;
            private DataColumn columnLine381;
            private DataColumn columnLine384;
            private DataColumn columnLine385;
            private DataColumn columnLine386;
            private DataColumn columnLine389;
            private DataColumn columnLine395;
            private DataColumn columnLine396;
            private DataColumn columnLine399;
            private DataColumn columnLine401;
            private DataColumn columnLine403;
            private DataColumn columnLine404;
            private DataColumn columnLine406;
            private DataColumn columnLine413;
            private DataColumn columnLine414;
            private DataColumn columnLine415;
            private DataColumn columnLine422;
            private DataColumn columnLine424;
            private DataColumn columnLine425;
            private DataColumn columnLine430;
            private DataColumn columnLine431;
            private DataColumn columnLine432;
            private DataColumn columnLine437;
            private DataColumn columnLine438;
            private DataColumn columnLine441;
            private DataColumn columnLine442;
            private DataColumn columnLine443;
            private DataColumn columnLine444;
            private DataColumn columnLine445;
            private DataColumn columnLine446;
            private DataColumn columnLine447;
            private DataColumn columnLine449;
            private DataColumn columnLine450;
            private DataColumn columnLine451;
            private DataColumn columnLine452;
            private DataColumn columnLine453;
            private DataColumn columnLine454;
            private DataColumn columnLine455;
            private DataColumn columnLine456;
            private DataColumn columnLine459;
            private DataColumn columnLine460;
            private DataColumn columnLine462;
            private DataColumn columnLine461;
            private DataColumn columnLine465;
            private DataColumn columnLine470;
            private DataColumn columnLine474;
            private DataColumn columnLine476;
            private DataColumn columnLine478;
            private DataColumn columnLine480;
            private DataColumn columnLine475;
            private DataColumn columnLine477;
            private DataColumn columnLine479;
            private DataColumn columnLine481;

            internal DataColumn Line481Column
            {
                get { return this.columnLine481; }
            }
        }

        public partial class TP_DRow
        {
            public string Sex
            {
                get
                {
                    if (this.IsNull(this.tableTP_D.SexColumn)) return string.Empty;
                    return ((string)(this[this.tableTP_D.SexColumn]));
                }
                set { this[this.tableTP_D.SexColumn] = value; }
            }
        }

        public partial class TP_KDataTable
        {
            public TP_KDataTable()
            {
                this.TableName = "TP_K";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public event TP_KRowChangeEventHandler TP_KRowChanged;

            public event TP_KRowChangeEventHandler TP_KRowChanging;

            private DataColumn columnSIN;
            private DataColumn columnLine36;
            private DataColumn columnLine37;
            private DataColumn columnLine40;
            private DataColumn columnLine41;
            private DataColumn columnLine42;
            private DataColumn columnLine44;
            private DataColumn columnLine46;
            private DataColumn columnLine48;
            private DataColumn columnLine50;
            private DataColumn columnLine51;
            private DataColumn columnLine52;
            private DataColumn columnLine53;
            private DataColumn columnLine54;
            private DataColumn columnLine55;
            private DataColumn columnLine56;
            private DataColumn columnLine57;
            private DataColumn columnLine58;
            private DataColumn columnLine59;
            private DataColumn columnJan1;
            private DataColumn columnFev1;
            private DataColumn columnApr1;
            private DataColumn columnMar1;
            private DataColumn columnMai1;
            private DataColumn columnJun1;
            private DataColumn columnJul1;
            private DataColumn columnSep1;
            private DataColumn columnOct1;
            private DataColumn columnNov1;
            private DataColumn columnDec1;
            private DataColumn columnLine60;
            private DataColumn columnLine61;
            private DataColumn columnLine62;
            private DataColumn columnLine64;
            private DataColumn columnLine65;
            private DataColumn columnLine66;
            private DataColumn columnLine67;
            private DataColumn columnLine68;
            private DataColumn columnLine69;
            private DataColumn columnLine70;
            private DataColumn columnLine71;
            private DataColumn columnLine72;
            private DataColumn columnLine73;
            private DataColumn columnJan2;
            private DataColumn columnFev2;
            private DataColumn columnApr2;
            private DataColumn columnMar2;
            private DataColumn columnMai2;
            private DataColumn columnJun2;
            private DataColumn columnJul2;
            private DataColumn columnSep2;
            private DataColumn columnOct2;
            private DataColumn columnNov2;
            private DataColumn columnDec2;
            private DataColumn columnLine74;
            private DataColumn columnLine75;
            private DataColumn columnLine76;
            private DataColumn columnLine77A1;
            private DataColumn columnLine78A1;
            private DataColumn columnLine79A1;
            private DataColumn columnLine81A1;
            private DataColumn columnLine82A1;
            private DataColumn columnLine83A1;
            private DataColumn columnLine77B1;
            private DataColumn columnLine78B1;
            private DataColumn columnLine79B1;
            private DataColumn columnLine81B1;
            private DataColumn columnLine82B1;
            private DataColumn columnLine83B1;
            private DataColumn columnLine77A2;
            private DataColumn columnLine78A2;
            private DataColumn columnLine79A2;
            private DataColumn columnLine81A2;
            private DataColumn columnLine82A2;
            private DataColumn columnLine83A2;
            private DataColumn columnLine77B2;
            private DataColumn columnLine78B2;
            private DataColumn columnLine79B2;
            private DataColumn columnLine81B2;
            private DataColumn columnLine82B2;
            private DataColumn columnLine83B2;
            private DataColumn columnLine84;
            private DataColumn columnLine85;
            private DataColumn columnLine86;
            private DataColumn columnLine87;
            private DataColumn columnLine87_1;
            private DataColumn columnLine87_2;
            private DataColumn columnLine88;
            private DataColumn columnLine89;
            private DataColumn columnLine90;
            private DataColumn columnLine91;
            private DataColumn columnLine92;
            private DataColumn columnLine93;
            private DataColumn columnLine94;
            private DataColumn columnLine94_1;
            private DataColumn columnLine94_2;
            private DataColumn columnLine95;
            private DataColumn columnLine96;
            private DataColumn columnLine97;
            private DataColumn columnLine98;

            internal DataColumn SINColumn
            {
                get { return this.columnSIN; }
            }

            internal DataColumn Line36Column
            {
                get { return this.columnLine36; }
            }

            internal DataColumn Line37Column
            {
                get { return this.columnLine37; }
            }

            internal DataColumn Line40Column
            {
                get { return this.columnLine40; }
            }

            internal DataColumn Line41Column
            {
                get { return this.columnLine41; }
            }

            internal DataColumn Line42Column
            {
                get { return this.columnLine42; }
            }

            internal DataColumn Line44Column
            {
                get { return this.columnLine44; }
            }

            internal DataColumn Line46Column
            {
                get { return this.columnLine46; }
            }

            internal DataColumn Line48Column
            {
                get { return this.columnLine48; }
            }

            internal DataColumn Line50Column
            {
                get { return this.columnLine50; }
            }

            internal DataColumn Line51Column
            {
                get { return this.columnLine51; }
            }

            internal DataColumn Line52Column
            {
                get { return this.columnLine52; }
            }

            internal DataColumn Line53Column
            {
                get { return this.columnLine53; }
            }

            internal DataColumn Line54Column
            {
                get { return this.columnLine54; }
            }

            internal DataColumn Line55Column
            {
                get { return this.columnLine55; }
            }

            internal DataColumn Line56Column
            {
                get { return this.columnLine56; }
            }

            internal DataColumn Line57Column
            {
                get { return this.columnLine57; }
            }

            internal DataColumn Line58Column
            {
                get { return this.columnLine58; }
            }

            internal DataColumn Line59Column
            {
                get { return this.columnLine59; }
            }

            internal DataColumn Jan1Column
            {
                get { return this.columnJan1; }
            }

            internal DataColumn Fev1Column
            {
                get { return this.columnFev1; }
            }

            internal DataColumn Apr1Column
            {
                get { return this.columnApr1; }
            }

            internal DataColumn Mar1Column
            {
                get { return this.columnMar1; }
            }

            internal DataColumn Mai1Column
            {
                get { return this.columnMai1; }
            }

            internal DataColumn Jun1Column
            {
                get { return this.columnJun1; }
            }

            internal DataColumn Jul1Column
            {
                get { return this.columnJul1; }
            }

            internal DataColumn Sep1Column
            {
                get { return this.columnSep1; }
            }

            internal DataColumn Oct1Column
            {
                get { return this.columnOct1; }
            }

            internal DataColumn Nov1Column
            {
                get { return this.columnNov1; }
            }

            internal DataColumn Dec1Column
            {
                get { return this.columnDec1; }
            }

            internal DataColumn Line60Column
            {
                get { return this.columnLine60; }
            }

            internal DataColumn Line61Column
            {
                get { return this.columnLine61; }
            }

            internal DataColumn Line62Column
            {
                get { return this.columnLine62; }
            }

            internal DataColumn Line64Column
            {
                get { return this.columnLine64; }
            }

            internal DataColumn Line65Column
            {
                get { return this.columnLine65; }
            }

            internal DataColumn Line66Column
            {
                get { return this.columnLine66; }
            }

            internal DataColumn Line67Column
            {
                get { return this.columnLine67; }
            }

            internal DataColumn Line68Column
            {
                get { return this.columnLine68; }
            }

            internal DataColumn Line69Column
            {
                get { return this.columnLine69; }
            }

            internal DataColumn Line70Column
            {
                get { return this.columnLine70; }
            }

            internal DataColumn Line71Column
            {
                get { return this.columnLine71; }
            }

            internal DataColumn Line72Column
            {
                get { return this.columnLine72; }
            }

            internal DataColumn Line73Column
            {
                get { return this.columnLine73; }
            }

            internal DataColumn Jan2Column
            {
                get { return this.columnJan2; }
            }

            internal DataColumn Fev2Column
            {
                get { return this.columnFev2; }
            }

            internal DataColumn Apr2Column
            {
                get { return this.columnApr2; }
            }

            internal DataColumn Mar2Column
            {
                get { return this.columnMar2; }
            }

            internal DataColumn Mai2Column
            {
                get { return this.columnMai2; }
            }

            internal DataColumn Jun2Column
            {
                get { return this.columnJun2; }
            }

            internal DataColumn Jul2Column
            {
                get { return this.columnJul2; }
            }

            internal DataColumn Sep2Column
            {
                get { return this.columnSep2; }
            }

            internal DataColumn Oct2Column
            {
                get { return this.columnOct2; }
            }

            internal DataColumn Nov2Column
            {
                get { return this.columnNov2; }
            }

            internal DataColumn Dec2Column
            {
                get { return this.columnDec2; }
            }

            internal DataColumn Line74Column
            {
                get { return this.columnLine74; }
            }

            internal DataColumn Line75Column
            {
                get { return this.columnLine75; }
            }

            internal DataColumn Line76Column
            {
                get { return this.columnLine76; }
            }

            internal DataColumn Line77A1Column
            {
                get { return this.columnLine77A1; }
            }

            internal DataColumn Line78A1Column
            {
                get { return this.columnLine78A1; }
            }

            internal DataColumn Line79A1Column
            {
                get { return this.columnLine79A1; }
            }

            internal DataColumn Line81A1Column
            {
                get { return this.columnLine81A1; }
            }

            internal DataColumn Line82A1Column
            {
                get { return this.columnLine82A1; }
            }

            internal DataColumn Line83A1Column
            {
                get { return this.columnLine83A1; }
            }

            internal DataColumn Line77B1Column
            {
                get { return this.columnLine77B1; }
            }

            internal DataColumn Line78B1Column
            {
                get { return this.columnLine78B1; }
            }

            internal DataColumn Line79B1Column
            {
                get { return this.columnLine79B1; }
            }

            internal DataColumn Line81B1Column
            {
                get { return this.columnLine81B1; }
            }

            internal DataColumn Line82B1Column
            {
                get { return this.columnLine82B1; }
            }

            internal DataColumn Line83B1Column
            {
                get { return this.columnLine83B1; }
            }

            internal DataColumn Line77A2Column
            {
                get { return this.columnLine77A2; }
            }

            internal DataColumn Line78A2Column
            {
                get { return this.columnLine78A2; }
            }

            internal DataColumn Line79A2Column
            {
                get { return this.columnLine79A2; }
            }

            internal DataColumn Line81A2Column
            {
                get { return this.columnLine81A2; }
            }

            internal DataColumn Line82A2Column
            {
                get { return this.columnLine82A2; }
            }

            internal DataColumn Line83A2Column
            {
                get { return this.columnLine83A2; }
            }

            internal DataColumn Line77B2Column
            {
                get { return this.columnLine77B2; }
            }

            internal DataColumn Line78B2Column
            {
                get { return this.columnLine78B2; }
            }

            internal DataColumn Line79B2Column
            {
                get { return this.columnLine79B2; }
            }

            internal DataColumn Line81B2Column
            {
                get { return this.columnLine81B2; }
            }

            internal DataColumn Line82B2Column
            {
                get { return this.columnLine82B2; }
            }

            internal DataColumn Line83B2Column
            {
                get { return this.columnLine83B2; }
            }

            internal DataColumn Line84Column
            {
                get { return this.columnLine84; }
            }

            internal DataColumn Line85Column
            {
                get { return this.columnLine85; }
            }

            internal DataColumn Line86Column
            {
                get { return this.columnLine86; }
            }

            internal DataColumn Line87Column
            {
                get { return this.columnLine87; }
            }

            internal DataColumn Line87_1Column
            {
                get { return this.columnLine87_1; }
            }

            internal DataColumn Line87_2Column
            {
                get { return this.columnLine87_2; }
            }

            internal DataColumn Line88Column
            {
                get { return this.columnLine88; }
            }

            internal DataColumn Line89Column
            {
                get { return this.columnLine89; }
            }

            internal DataColumn Line90Column
            {
                get { return this.columnLine90; }
            }

            internal DataColumn Line91Column
            {
                get { return this.columnLine91; }
            }

            internal DataColumn Line92Column
            {
                get { return this.columnLine92; }
            }

            internal DataColumn Line93Column
            {
                get { return this.columnLine93; }
            }

            internal DataColumn Line94Column
            {
                get { return this.columnLine94; }
            }

            internal DataColumn Line94_1Column
            {
                get { return this.columnLine94_1; }
            }

            internal DataColumn Line94_2Column
            {
                get { return this.columnLine94_2; }
            }

            internal DataColumn Line95Column
            {
                get { return this.columnLine95; }
            }

            internal DataColumn Line96Column
            {
                get { return this.columnLine96; }
            }

            internal DataColumn Line97Column
            {
                get { return this.columnLine97; }
            }

            internal DataColumn Line98Column
            {
                get { return this.columnLine98; }
            }
        }
    }
}