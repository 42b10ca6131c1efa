#pragma warning disable 1591

namespace Talvilin.Data {
    
    
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        
        public partial class TP_DDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            internal global::System.Data.DataColumn Field001Column {
                get {
                    return this.columnField001;
                }
            }
            
            internal global::System.Data.DataColumn Field002Column {
                get {
                    return this.columnField002;
                }
            }

            internal global::System.Data.DataColumn Field003Column {
                get {
                    return this.columnField003;
                }
            }

            internal global::System.Data.DataColumn Field004Column {
                get {
                    return this.columnField004;
                }
            }

            internal global::System.Data.DataColumn Field005Column {
                get {
                    return this.columnField005;
                }
            }
            
            internal global::System.Data.DataColumn Field006Column {
                get {
                    return this.columnField006;
                }
            }

            internal global::System.Data.DataColumn Field007Column {
                get {
                    return this.columnField007;
                }
            }

            internal global::System.Data.DataColumn Field008Column {
                get {
                    return this.columnField008;
                }
            }

            internal global::System.Data.DataColumn Field009Column {
                get {
                    return this.columnField009;
                }
            }

            internal global::System.Data.DataColumn Field010Column {
                get {
                    return this.columnField010;
                }
            }

            internal global::System.Data.DataColumn Field011Column {
                get {
                    return this.columnField011;
                }
            }

            internal global::System.Data.DataColumn Field012Column {
                get {
                    return this.columnField012;
                }
            }

            internal global::System.Data.DataColumn Field013Column {
                get {
                    return this.columnField013;
                }
            }

            internal global::System.Data.DataColumn Field014Column {
                get {
                    return this.columnField014;
                }
            }

            internal global::System.Data.DataColumn Field015Column {
                get {
                    return this.columnField015;
                }
            }

            internal global::System.Data.DataColumn Field016Column {
                get {
                    return this.columnField016;
                }
            }
            
            internal global::System.Data.DataColumn Field017Column {
                get {
                    return this.columnField017;
                }
            }

            internal global::System.Data.DataColumn Field018Column {
                get {
                    return this.columnField018;
                }
            }

            internal global::System.Data.DataColumn Field019Column {
                get {
                    return this.columnField019;
                }
            }

            internal global::System.Data.DataColumn Field020Column {
                get {
                    return this.columnField020;
                }
            }

            internal global::System.Data.DataColumn Field021Column {
                get {
                    return this.columnField021;
                }
            }

            internal global::System.Data.DataColumn Field022Column {
                get {
                    return this.columnField022;
                }
            }

            internal global::System.Data.DataColumn Field023Column {
                get {
                    return this.columnField023;
                }
            }

            internal global::System.Data.DataColumn Field024Column {
                get {
                    return this.columnField024;
                }
            }
            
            internal global::System.Data.DataColumn Field025Column {
                get {
                    return this.columnField025;
                }
            }

            internal global::System.Data.DataColumn Field026Column {
                get {
                    return this.columnField026;
                }
            }

            internal global::System.Data.DataColumn Field027Column {
                get {
                    return this.columnField027;
                }
            }

            internal global::System.Data.DataColumn Field028Column {
                get {
                    return this.columnField028;
                }
            }

            internal global::System.Data.DataColumn Field029Column {
                get {
                    return this.columnField029;
                }
            }

            internal global::System.Data.DataColumn Field030Column {
                get {
                    return this.columnField030;
                }
            }

            internal global::System.Data.DataColumn Field031Column {
                get {
                    return this.columnField031;
                }
            }
            
            internal global::System.Data.DataColumn Field032Column {
                get {
                    return this.columnField032;
                }
            }

            internal global::System.Data.DataColumn Field033Column {
                get {
                    return this.columnField033;
                }
            }

            internal global::System.Data.DataColumn Field034Column {
                get {
                    return this.columnField034;
                }
            }

            internal global::System.Data.DataColumn Field035Column {
                get {
                    return this.columnField035;
                }
            }

            internal global::System.Data.DataColumn Field036Column {
                get {
                    return this.columnField036;
                }
            }

            internal global::System.Data.DataColumn Field037Column {
                get {
                    return this.columnField037;
                }
            }

            internal global::System.Data.DataColumn Field038Column {
                get {
                    return this.columnField038;
                }
            }

            internal global::System.Data.DataColumn Field039Column {
                get {
                    return this.columnField039;
                }
            }

            internal global::System.Data.DataColumn Field040Column {
                get {
                    return this.columnField040;
                }
            }
            
            internal global::System.Data.DataColumn Field041Column {
                get {
                    return this.columnField041;
                }
            }

            internal global::System.Data.DataColumn Field042Column {
                get {
                    return this.columnField042;
                }
            }

            internal global::System.Data.DataColumn Field043Column {
                get {
                    return this.columnField043;
                }
            }

            internal global::System.Data.DataColumn Field044Column {
                get {
                    return this.columnField044;
                }
            }

            internal global::System.Data.DataColumn Field045Column {
                get {
                    return this.columnField045;
                }
            }

            internal global::System.Data.DataColumn Field046Column {
                get {
                    return this.columnField046;
                }
            }
            
            internal global::System.Data.DataColumn Field047Column {
                get {
                    return this.columnField047;
                }
            }

            internal global::System.Data.DataColumn Field048Column {
                get {
                    return this.columnField048;
                }
            }

            internal global::System.Data.DataColumn Field049Column {
                get {
                    return this.columnField049;
                }
            }

            internal global::System.Data.DataColumn Field050Column {
                get {
                    return this.columnField050;
                }
            }

            internal global::System.Data.DataColumn Field051Column {
                get {
                    return this.columnField051;
                }
            }

            internal global::System.Data.DataColumn Field052Column {
                get {
                    return this.columnField052;
                }
            }

            internal global::System.Data.DataColumn Field053Column {
                get {
                    return this.columnField053;
                }
            }

            internal global::System.Data.DataColumn Field054Column {
                get {
                    return this.columnField054;
                }
            }

            internal global::System.Data.DataColumn Field055Column {
                get {
                    return this.columnField055;
                }
            }
            
            internal global::System.Data.DataColumn Field056Column {
                get {
                    return this.columnField056;
                }
            }

            internal global::System.Data.DataColumn Field057Column {
                get {
                    return this.columnField057;
                }
            }

            internal global::System.Data.DataColumn Field058Column {
                get {
                    return this.columnField058;
                }
            }

            internal global::System.Data.DataColumn Field059Column {
                get {
                    return this.columnField059;
                }
            }

            internal global::System.Data.DataColumn Field060Column {
                get {
                    return this.columnField060;
                }
            }

            internal global::System.Data.DataColumn Field061Column {
                get {
                    return this.columnField061;
                }
            }
            
            internal global::System.Data.DataColumn Field062Column {
                get {
                    return this.columnField062;
                }
            }

            internal global::System.Data.DataColumn Field063Column {
                get {
                    return this.columnField063;
                }
            }

            internal global::System.Data.DataColumn Field064Column {
                get {
                    return this.columnField064;
                }
            }

            internal global::System.Data.DataColumn Field065Column {
                get {
                    return this.columnField065;
                }
            }

            internal global::System.Data.DataColumn Field066Column {
                get {
                    return this.columnField066;
                }
            }

            internal global::System.Data.DataColumn Field067Column {
                get {
                    return this.columnField067;
                }
            }

            internal global::System.Data.DataColumn Field068Column {
                get {
                    return this.columnField068;
                }
            }

            internal global::System.Data.DataColumn Field069Column {
                get {
                    return this.columnField069;
                }
            }

            internal global::System.Data.DataColumn Field070Column {
                get {
                    return this.columnField070;
                }
            }
            
            internal global::System.Data.DataColumn Field071Column {
                get {
                    return this.columnField071;
                }
            }

            internal global::System.Data.DataColumn Field072Column {
                get {
                    return this.columnField072;
                }
            }

            internal global::System.Data.DataColumn Field073Column {
                get {
                    return this.columnField073;
                }
            }

            internal global::System.Data.DataColumn Field074Column {
                get {
                    return this.columnField074;
                }
            }

            internal global::System.Data.DataColumn Field075Column {
                get {
                    return this.columnField075;
                }
            }

            internal global::System.Data.DataColumn Field076Column {
                get {
                    return this.columnField076;
                }
            }

            internal global::System.Data.DataColumn Field077Column {
                get {
                    return this.columnField077;
                }
            }
            
            internal global::System.Data.DataColumn Field078Column {
                get {
                    return this.columnField078;
                }
            }

            internal global::System.Data.DataColumn Field079Column {
                get {
                    return this.columnField079;
                }
            }

            internal global::System.Data.DataColumn Field080Column {
                get {
                    return this.columnField080;
                }
            }

            internal global::System.Data.DataColumn Field081Column {
                get {
                    return this.columnField081;
                }
            }

            internal global::System.Data.DataColumn Field082Column {
                get {
                    return this.columnField082;
                }
            }

            internal global::System.Data.DataColumn Field083Column {
                get {
                    return this.columnField083;
                }
            }

            internal global::System.Data.DataColumn Field084Column {
                get {
                    return this.columnField084;
                }
            }
            
            internal global::System.Data.DataColumn Field085Column {
                get {
                    return this.columnField085;
                }
            }

            internal global::System.Data.DataColumn Field086Column {
                get {
                    return this.columnField086;
                }
            }

            internal global::System.Data.DataColumn Field087Column {
                get {
                    return this.columnField087;
                }
            }

            internal global::System.Data.DataColumn Field088Column {
                get {
                    return this.columnField088;
                }
            }

            internal global::System.Data.DataColumn Field089Column {
                get {
                    return this.columnField089;
                }
            }

            internal global::System.Data.DataColumn Field090Column {
                get {
                    return this.columnField090;
                }
            }

            internal global::System.Data.DataColumn Field091Column {
                get {
                    return this.columnField091;
                }
            }
            
            internal global::System.Data.DataColumn Field092Column {
                get {
                    return this.columnField092;
                }
            }

            internal global::System.Data.DataColumn Field093Column {
                get {
                    return this.columnField093;
                }
            }

            internal global::System.Data.DataColumn Field094Column {
                get {
                    return this.columnField094;
                }
            }

            internal global::System.Data.DataColumn Field095Column {
                get {
                    return this.columnField095;
                }
            }

            internal global::System.Data.DataColumn Field096Column {
                get {
                    return this.columnField096;
                }
            }

            internal global::System.Data.DataColumn Field097Column {
                get {
                    return this.columnField097;
                }
            }

            internal global::System.Data.DataColumn Field098Column {
                get {
                    return this.columnField098;
                }
            }

            internal global::System.Data.DataColumn Field099Column {
                get {
                    return this.columnField099;
                }
            }
            
            internal global::System.Data.DataColumn Field100Column {
                get {
                    return this.columnField100;
                }
            }

            internal global::System.Data.DataColumn Field101Column {
                get {
                    return this.columnField101;
                }
            }

            internal global::System.Data.DataColumn Field102Column {
                get {
                    return this.columnField102;
                }
            }

            internal global::System.Data.DataColumn Field103Column {
                get {
                    return this.columnField103;
                }
            }

            internal global::System.Data.DataColumn Field104Column {
                get {
                    return this.columnField104;
                }
            }

            internal global::System.Data.DataColumn Field105Column {
                get {
                    return this.columnField105;
                }
            }

            internal global::System.Data.DataColumn Field106Column {
                get {
                    return this.columnField106;
                }
            }

            internal global::System.Data.DataColumn Field107Column {
                get {
                    return this.columnField107;
                }
            }

            internal global::System.Data.DataColumn Field108Column {
                get {
                    return this.columnField108;
                }
            }
            
            internal global::System.Data.DataColumn Field109Column {
                get {
                    return this.columnField109;
                }
            }

            internal global::System.Data.DataColumn Field110Column {
                get {
                    return this.columnField110;
                }
            }

            internal global::System.Data.DataColumn Field111Column {
                get {
                    return this.columnField111;
                }
            }

            internal global::System.Data.DataColumn Field112Column {
                get {
                    return this.columnField112;
                }
            }

            internal global::System.Data.DataColumn Field113Column {
                get {
                    return this.columnField113;
                }
            }
            
            internal global::System.Data.DataColumn Field114Column {
                get {
                    return this.columnField114;
                }
            }

            internal global::System.Data.DataColumn Field115Column {
                get {
                    return this.columnField115;
                }
            }

            internal global::System.Data.DataColumn Field116Column {
                get {
                    return this.columnField116;
                }
            }

            internal global::System.Data.DataColumn Field117Column {
                get {
                    return this.columnField117;
                }
            }

            internal global::System.Data.DataColumn Field118Column {
                get {
                    return this.columnField118;
                }
            }

            internal global::System.Data.DataColumn Field119Column {
                get {
                    return this.columnField119;
                }
            }

            internal global::System.Data.DataColumn Field120Column {
                get {
                    return this.columnField120;
                }
            }

            internal global::System.Data.DataColumn Field121Column {
                get {
                    return this.columnField121;
                }
            }
            
            internal global::System.Data.DataColumn Field122Column {
                get {
                    return this.columnField122;
                }
            }

            internal global::System.Data.DataColumn Field123Column {
                get {
                    return this.columnField123;
                }
            }

            internal global::System.Data.DataColumn Field124Column {
                get {
                    return this.columnField124;
                }
            }

            internal global::System.Data.DataColumn Field125Column {
                get {
                    return this.columnField125;
                }
            }

            public TP_DRow this[int index] {
                get {
                    return ((TP_DRow)(this.Rows[index]));
                }
            }

            public event TP_DRowChangeEventHandler TP_DRowChanged;
            
            public event TP_DRowChangeEventHandler TP_DRowChanging;
            
            public event TP_DRowChangeEventHandler TP_DRowDeleted;
            
            public event TP_DRowChangeEventHandler TP_DRowDeleting;
            
            public void AddTP_DRow(TP_DRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
