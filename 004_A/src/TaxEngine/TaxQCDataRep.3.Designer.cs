#pragma warning disable 1591

namespace TaxEngine {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class TP_KRow : global::System.Data.DataRow {
            
            public bool IsLine36Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line36Column);
            }
            
            public void SetLine36Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line36Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine37Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line37Column);
            }
            
            public void SetLine37Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line37Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine40Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line40Column);
            }
            
            public void SetLine40Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line40Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine41Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line41Column);
            }
            
            public void SetLine41Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line41Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine42Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line42Column);
            }
            
            public void SetLine42Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line42Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine44Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line44Column);
            }
            
            public void SetLine44Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line44Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine46Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line46Column);
            }
            
            public void SetLine46Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line46Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine48Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line48Column);
            }
            
            public void SetLine48Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line48Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine50Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line50Column);
            }
            
            public void SetLine50Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line50Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine51Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line51Column);
            }
            
            public void SetLine51Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line51Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine52Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line52Column);
            }
            
            public void SetLine52Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line52Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine53Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line53Column);
            }
            
            public void SetLine53Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line53Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine54Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line54Column);
            }
            
            public void SetLine54Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line54Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine55Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line55Column);
            }
            
            public void SetLine55Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line55Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine56Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line56Column);
            }
            
            public void SetLine56Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line56Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine57Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line57Column);
            }
            
            public void SetLine57Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line57Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine58Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line58Column);
            }
            
            public void SetLine58Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line58Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine59Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line59Column);
            }
            
            public void SetLine59Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line59Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJan1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jan1Column);
            }
            
            public void SetJan1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jan1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsFev1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Fev1Column);
            }
            
            public void SetFev1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Fev1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsApr1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Apr1Column);
            }
            
            public void SetApr1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Apr1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMar1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Mar1Column);
            }
            
            public void SetMar1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Mar1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMai1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Mai1Column);
            }
            
            public void SetMai1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Mai1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJun1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jun1Column);
            }
            
            public void SetJun1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jun1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJul1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jul1Column);
            }
            
            public void SetJul1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jul1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsSep1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Sep1Column);
            }
            
            public void SetSep1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Sep1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsOct1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Oct1Column);
            }
            
            public void SetOct1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Oct1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsNov1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Nov1Column);
            }
            
            public void SetNov1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Nov1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsDec1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Dec1Column);
            }
            
            public void SetDec1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Dec1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine60Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line60Column);
            }
            
            public void SetLine60Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line60Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine61Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line61Column);
            }
            
            public void SetLine61Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line61Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine62Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line62Column);
            }
            
            public void SetLine62Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line62Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine64Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line64Column);
            }
            
            public void SetLine64Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line64Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine65Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line65Column);
            }
            
            public void SetLine65Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line65Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine66Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line66Column);
            }
            
            public void SetLine66Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line66Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine67Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line67Column);
            }
            
            public void SetLine67Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line67Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine68Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line68Column);
            }
            
            public void SetLine68Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line68Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine69Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line69Column);
            }
            
            public void SetLine69Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line69Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine70Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line70Column);
            }
            
            public void SetLine70Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line70Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine71Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line71Column);
            }
            
            public void SetLine71Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line71Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine72Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line72Column);
            }
            
            public void SetLine72Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line72Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine73Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line73Column);
            }
            
            public void SetLine73Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line73Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJan2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jan2Column);
            }
            
            public void SetJan2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jan2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsFev2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Fev2Column);
            }
            
            public void SetFev2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Fev2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsApr2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Apr2Column);
            }
            
            public void SetApr2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Apr2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMar2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Mar2Column);
            }
            
            public void SetMar2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Mar2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsMai2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Mai2Column);
            }
            
            public void SetMai2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Mai2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJun2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jun2Column);
            }
            
            public void SetJun2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jun2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsJul2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Jul2Column);
            }
            
            public void SetJul2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Jul2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsSep2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Sep2Column);
            }
            
            public void SetSep2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Sep2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsOct2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Oct2Column);
            }
            
            public void SetOct2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Oct2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsNov2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Nov2Column);
            }
            
            public void SetNov2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Nov2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsDec2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Dec2Column);
            }
            
            public void SetDec2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Dec2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine74Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line74Column);
            }
            
            public void SetLine74Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line74Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine75Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line75Column);
            }
            
            public void SetLine75Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line75Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine76Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line76Column);
            }
            
            public void SetLine76Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line76Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line77A1Column);
            }
            
            public void SetLine77A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line77A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line78A1Column);
            }
            
            public void SetLine78A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line78A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line79A1Column);
            }
            
            public void SetLine79A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line79A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line81A1Column);
            }
            
            public void SetLine81A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line81A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line82A1Column);
            }
            
            public void SetLine82A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line82A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83A1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line83A1Column);
            }
            
            public void SetLine83A1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line83A1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line77B1Column);
            }
            
            public void SetLine77B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line77B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line78B1Column);
            }
            
            public void SetLine78B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line78B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line79B1Column);
            }
            
            public void SetLine79B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line79B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line81B1Column);
            }
            
            public void SetLine81B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line81B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line82B1Column);
            }
            
            public void SetLine82B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line82B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83B1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line83B1Column);
            }
            
            public void SetLine83B1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line83B1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line77A2Column);
            }
            
            public void SetLine77A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line77A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line78A2Column);
            }
            
            public void SetLine78A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line78A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line79A2Column);
            }
            
            public void SetLine79A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line79A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line81A2Column);
            }
            
            public void SetLine81A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line81A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line82A2Column);
            }
            
            public void SetLine82A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line82A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83A2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line83A2Column);
            }
            
            public void SetLine83A2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line83A2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine77B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line77B2Column);
            }
            
            public void SetLine77B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line77B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine78B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line78B2Column);
            }
            
            public void SetLine78B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line78B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine79B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line79B2Column);
            }
            
            public void SetLine79B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line79B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine81B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line81B2Column);
            }
            
            public void SetLine81B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line81B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine82B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line82B2Column);
            }
            
            public void SetLine82B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line82B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine83B2Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line83B2Column);
            }
            
            public void SetLine83B2Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line83B2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine84Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line84Column);
            }
            
            public void SetLine84Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line84Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine85Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line85Column);
            }
            
            public void SetLine85Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line85Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine86Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line86Column);
            }
            
            public void SetLine86Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line86Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine87Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line87Column);
            }
            
            public void SetLine87Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line87Column] = global::System.Convert.DBNull;
            }
            
            public bool IsLine87_1Null() {
                return this.IsNull(cfaf6c03aec4a5e866482b8e2081e42cc.Line87_1Column);
            }
            
            public void SetLine87_1Null() {
                this[cfaf6c03aec4a5e866482b8e2081e42cc.Line87_1Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
