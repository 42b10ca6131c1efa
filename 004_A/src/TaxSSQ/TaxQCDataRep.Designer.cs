namespace TaxSSQ {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TaxQCDataRep : global::System.Data.DataSet {
        
        /// <summary>
        ///Defines the typed data set&apos;s table.
        ///</summary>
        public partial class TP_DDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            ///Creates a new TP_DRow object.
            ///</summary>
            public TP_DRow NewTP_DRow() {
                return ((TP_DRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TP_DRow(builder);
            }
            
            /// <summary>
            ///Gets the typed table&apos;s row type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                return typeof(TP_DRow);
            }
            
            /// <summary>
            ///Occurs after a row has been changed.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.cf1e087b35529b0aaae6dd1298f994d88 != null)) {
                    this.cf1e087b35529b0aaae6dd1298f994d88(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs when a row is changing.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.cf88f64830f18b6ed4cecc8294b28f9c8 != null)) {
                    this.cf88f64830f18b6ed4cecc8294b28f9c8(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs after a row is deleted.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.cc950684d4731ba175be2f898bc59f41a != null)) {
                    this.cc950684d4731ba175be2f898bc59f41a(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Occurs before a row is deleted.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.c2b1b46208c0b7949fee670c6e17de2c7 != null)) {
                    this.c2b1b46208c0b7949fee670c6e17de2c7(this, new TP_DRowChangeEvent(((TP_DRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a TP_DRow from this table.
            ///</summary>
            public void RemoveTP_DRow(TP_DRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TP_DRow : global::System.Data.DataRow {

            private TP_DDataTable tableTP_D;

            internal TP_DRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTP_D = ((TP_DDataTable)(this.Table));
            }
            
            public string SIN {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.c1ab5a58ffdc7c396194a7fe621666806]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c1ab5a58ffdc7c396194a7fe621666806] = value;
                }
            }
            
            public string qst {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.c65c1c3ce8ba9fffcd3713231a051e651]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c65c1c3ce8ba9fffcd3713231a051e651] = value;
                }
            }
            
            public double IncOutCa {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c3ee329e51e153c3f61fbe30a894ce0af]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c3ee329e51e153c3f61fbe30a894ce0af] = value;
                }
            }
            
            public string MartChangeDt {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.cb0c79dff2c1e3a16d50a7d78fc954ba0]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cb0c79dff2c1e3a16d50a7d78fc954ba0] = value;
                }
            }
            
            public double SpNetInc {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c4e896a7a42be223608c46dbfeca549a7]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c4e896a7a42be223608c46dbfeca549a7] = value;
                }
            }
            
            public string SpDOD {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.c7058b682d4443e944429c59b6f95f0e0]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c7058b682d4443e944429c59b6f95f0e0] = value;
                }
            }

            public double Line98 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cedf93a8999a7df6485895bc34f7a833f]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cedf93a8999a7df6485895bc34f7a833f] = value;
                }
            }
            
            public double Line100 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cd87137624fd6e2e679f68c933439895d]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cd87137624fd6e2e679f68c933439895d] = value;
                }
            }
            
            public string Line94 {
                get {
                    try {
                        return ((string)(this[this.tableTP_D.c564449bef4ff8d80d07ac7d78afb3fbc]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c564449bef4ff8d80d07ac7d78afb3fbc] = value;
                }
            }
            
            public double Line101 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cca765050b0bea61e28615ab802a65af1]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cca765050b0bea61e28615ab802a65af1] = value;
                }
            }
            
            public double Line105 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cc167b914accd42246e615c34efbaf9b6]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cc167b914accd42246e615c34efbaf9b6] = value;
                }
            }
            
            public int Line106 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.c13ade798253ed695c375004ed3c0abab]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c13ade798253ed695c375004ed3c0abab] = value;
                }
            }
            
            public double Line107 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c358af031ed984c53ede3b0e5f62574c3]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c358af031ed984c53ede3b0e5f62574c3] = value;
                }
            }
            
            public double Line111 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ce3ae7bc301af316b4586aadbb02eaed4]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ce3ae7bc301af316b4586aadbb02eaed4] = value;
                }
            }
            
            public double Line114 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c50382976120a2fd8d3684606a46cdc81]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c50382976120a2fd8d3684606a46cdc81] = value;
                }
            }
            
            public double Line119 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c8b395d33fd4ed0985d34e31a76f256b0]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c8b395d33fd4ed0985d34e31a76f256b0] = value;
                }
            }
            
            public double Line122 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ceaff7a127777c2f8984fd59d54fb24f7]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ceaff7a127777c2f8984fd59d54fb24f7] = value;
                }
            }
            
            public double Line128 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c5aba7bef623c36a0e550935558b2742d]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c5aba7bef623c36a0e550935558b2742d] = value;
                }
            }
            
            public double Line130 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c1e70bc943c6910340a2c9b287ac4b362]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c1e70bc943c6910340a2c9b287ac4b362] = value;
                }
            }
            
            public double Line168 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c36826cb3770a941b469110e7bd699a8d]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c36826cb3770a941b469110e7bd699a8d] = value;
                }
            }
            
            public double Line136 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c57a0ea808cbc4d9ece0a91a4fec865b0]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c57a0ea808cbc4d9ece0a91a4fec865b0] = value;
                }
            }
            
            public double Line139 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c75f21f9281df6278e93f25b653098d7d]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c75f21f9281df6278e93f25b653098d7d] = value;
                }
            }
            
            public double Line142 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c37bb38e43b3e3f99b61727cc0921551b]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c37bb38e43b3e3f99b61727cc0921551b] = value;
                }
            }
            
            public double Line147 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ca4759cc051df10257ba98a4c6f46daad]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ca4759cc051df10257ba98a4c6f46daad] = value;
                }
            }
            
            public double Line148 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c6193cfe30812e2aad64af411e309fa7d]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c6193cfe30812e2aad64af411e309fa7d] = value;
                }
            }
            
            public double Line154 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ca3e384b7c1905619b0b0290bfe43718b]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ca3e384b7c1905619b0b0290bfe43718b] = value;
                }
            }
            
            public double Line164 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c238f5577a6196e2414d8565199ac9140]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c238f5577a6196e2414d8565199ac9140] = value;
                }
            }
            
            public double Line199 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c40b01cfbb53ee215bc26433a6bdfcefc]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c40b01cfbb53ee215bc26433a6bdfcefc] = value;
                }
            }
            
            public double Line205 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c13802c407ab24d350173bdc64a6693b5]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c13802c407ab24d350173bdc64a6693b5] = value;
                }
            }
            
            public int Line206 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.c67cdccdacbe5277cb1eca2ddbd62dc28]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c67cdccdacbe5277cb1eca2ddbd62dc28] = value;
                }
            }
            
            public double Line207 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ce69b10868ad78b139a3f30fbd1eaae85]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ce69b10868ad78b139a3f30fbd1eaae85] = value;
                }
            }
            
            public double Line212 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c3d1fc2d887fe396488d70b0f3b7eb394]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c3d1fc2d887fe396488d70b0f3b7eb394] = value;
                }
            }
            
            public double Line214 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cf3d47931381edbd15987be0e5e276429]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cf3d47931381edbd15987be0e5e276429] = value;
                }
            }
            
            public int Line224 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.c98213349ebbd0ea6b8cf1898e709a93e]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c98213349ebbd0ea6b8cf1898e709a93e] = value;
                }
            }
            
            public double Line225 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c1429d75b063229710ce5a5928d77221f]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c1429d75b063229710ce5a5928d77221f] = value;
                }
            }
            
            public double Line228 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ca221a9425ede3f93979c331652abb4cd]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ca221a9425ede3f93979c331652abb4cd] = value;
                }
            }
            
            public double Line231 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cacd950e0f656c5e5e7750dde4024e313]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cacd950e0f656c5e5e7750dde4024e313] = value;
                }
            }
            
            public double Line233 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cb709ccb4676fdf07a09d63d59ef12b94]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cb709ccb4676fdf07a09d63d59ef12b94] = value;
                }
            }
            
            public double Line234 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c38c4b4ed5bfa8f657e6094be0c75a944]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c38c4b4ed5bfa8f657e6094be0c75a944] = value;
                }
            }
            
            public double Line236 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ca359720aa8fc341fcf8d754e23d21c9c]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ca359720aa8fc341fcf8d754e23d21c9c] = value;
                }
            }
            
            public double Line241 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c343ba3f4597568662f5dbda594a2afe4]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c343ba3f4597568662f5dbda594a2afe4] = value;
                }
            }
            
            public int Line249 {
                get {
                    try {
                        return ((int)(this[this.tableTP_D.c3102725a2d4c5f417ca6036f4fe722e4]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c3102725a2d4c5f417ca6036f4fe722e4] = value;
                }
            }
            
            public double Line250 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c180728676fd6ba254b745a0edac394ef]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c180728676fd6ba254b745a0edac394ef] = value;
                }
            }
            
            public double Line252 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.caf26e2d0346b76f095f313c92f501a59]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.caf26e2d0346b76f095f313c92f501a59] = value;
                }
            }
            
            public double Line254 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.cfeda85bf709bcc53fff82fd2f88c5824]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.cfeda85bf709bcc53fff82fd2f88c5824] = value;
                }
            }
            
            public double Line256 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.ca939bf7ca58761bafb1339bab6cc90dd]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.ca939bf7ca58761bafb1339bab6cc90dd] = value;
                }
            }
            
            public double Line260 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c1862cf9ce98bb575bc50a4f9f54108ab]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c1862cf9ce98bb575bc50a4f9f54108ab] = value;
                }
            }
            
            public double Line275 {
                get {
                    try {
                        return ((double)(this[this.tableTP_D.c3e95a7f11c3a64d8e42188cbf2d525e9]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cast_TP_ExceptionText", e);
                    }
                }
                set {
                    this[this.tableTP_D.c3e95a7f11c3a64d8e42188cbf2d525e9] = value;
                }
            }
        }
    }
}
