[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.ToolboxItem(true)]
[System.Diagnostics.DebuggerStepThrough()]

public partial class TaxQCDataRep : System.Data.DataSet {

    [System.Diagnostics.DebuggerStepThrough()]
    public partial class TP_DDataTable : System.Data.DataTable, System.Collections.IEnumerable {

        /// <summary>
        /// Builds the table's schema: creates each column, adds it to the base column collection,
        /// then caps the length of the string columns. The order of the Add calls fixes each
        /// column's ordinal, so code that reads or fills rows by position depends on it.
        /// Reordering, inserting or removing a column here shifts every ordinal after it. This
        /// method only builds the schema and adds no rows, so the table is still empty when the
        /// MaxLength limits are applied.
        /// </summary>
        private void InitClass() {
            // Each column name comes from a lookup keyed by an integer rather than from a literal,
            // so the name a column gets depends on that key. Two columns that resolve to the same
            // name make Columns.Add throw a DuplicateNameException, because column names in one
            // DataTable must be unique, ignoring case. A null expression leaves the column as a
            // stored value rather than a computed one. MappingType.Element writes it as a child
            // element when the DataSet is serialized to XML.
            this.columnTUN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(63868), typeof(string), null, System.Data.MappingType.Element);
            // The field is assigned before Add so the typed accessors and the table share the same
            // DataColumn instance. Adding a column that already belongs to another table throws,
            // so a column created here can only be added once.
            base.Columns.Add(this.columnTUN);
            this.columnBOPTIN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110225), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnBOPTIN);
            // Double columns hold binary floating-point values, so amounts stored here can pick up
            // rounding that a decimal column would not. Sums and equality comparisons on these
            // columns should allow for that. An unset cell holds DBNull.Value, not zero.
            this.columnH1 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110232), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH1);
            this.columnH1TYPE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110249), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH1TYPE);
            this.columnH2 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110274), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH2);
            this.columnH3TYPE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110291), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH3TYPE);
            this.columnH3 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110302), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH3);
            this.columnH4 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110315), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH4);
            this.columnH5 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110330), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH5);
            this.columnH5AMOUNT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102369), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH5AMOUNT);
            this.columnH6 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110343), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH6);
            // This is one of the few integer columns, so it rejects fractional values. Assigning a
            // value like 2.5 is converted or refused by the DataColumn type rules rather than
            // stored as is. Changing its type to double would change how existing readers cast the
            // cell.
            this.columnH7 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104415), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH7);
            this.columnDTINFO1 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104560), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTINFO1);
            this.columnTHUEPHAT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110358), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTHUEPHAT);
            this.columnPHATINFO1 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102414), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnPHATINFO1);
            this.columnDTTTHC = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102429), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTTHC);
            this.columnC21 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(69988), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnC21);
            this.columnC3 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102500), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnC3);
            this.columnC4 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102602), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnC4);
            this.columnDTMG = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102874), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTMG);
            this.columnTHUMG = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(105258), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTHUMG);
            this.columnDTTHUMG = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102649), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTHUMG);
            this.columnH9 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110373), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH9);
            this.columnH10 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102743), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH10);
            this.columnH11 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110388), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnH11);
            this.columnGHICHUKH = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(105922), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnGHICHUKH);
            this.columnDTTNTHUE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102844), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTNTHUE);
            this.columnSOTIENN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(106419), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSOTIENN);
            this.columnDTTHTONTHUE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110403), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTHTONTHUE);
            // Another integer column between double ones. Its type must stay int if code reads it
            // through a typed int accessor, otherwise the cast fails at run time.
            this.columnDTTHT9 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103635), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTHT9);
            this.columnSOTIENTN6T = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103650), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSOTIENTN6T);
            this.columnDTTDTN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103699), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTDTN);
            this.columnSOTIENTN6TPH = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(71330), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSOTIENTN6TPH);
            // Integer column; see the note on the other int columns about casts and fractional
            // input.
            this.columnDTTHT10 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103838), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTHT10);
            this.columnSOTIENTN6N = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110418), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSOTIENTN6N);
            this.columnDTTXN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103748), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTXN);
            this.columnDTINFO2 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103902), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTINFO2);
            this.columnDTTD = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104084), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTD);
            this.columnTHTDKT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70331), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTHTDKT);
            this.columnTHTNDOK = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70128), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTHTNDOK);
            this.columnGHICHUKH2 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110433), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnGHICHUKH2);
            // Integer column; readers that cast it expect an int, not a double.
            this.columnDTTHT11 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107878), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDTTHT11);
            this.columnSOTIENTN11T = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107931), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSOTIENTN11T);
            this.columnTXDABH = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107991), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTXDABH);
            this.columnSHDONGIA = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(72637), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHDONGIA);
            this.columnSTTDADIEUCHINH = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108074), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSTTDADIEUCHINH);
            this.columnSHAMOUNT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(69132), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHAMOUNT);
            this.columnC12 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110448), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnC12);
            this.columnSHNOTEXTAX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110463), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHNOTEXTAX);
            this.columnSHOTHERAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110478), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHOTHERAMT);
            this.columnSHSHARINGAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110493), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHSHARINGAMT);
            this.columnSHOTHERSAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110508), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHOTHERSAMT);
            this.columnSHTAXSREDUCTION = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110523), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHTAXSREDUCTION);
            this.columnSHHTAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110538), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHHTAMT);
            this.columnSHFEE3AMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110553), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFEE3AMT);
            this.columnSHPRIVATEVNAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110568), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHPRIVATEVNAMT);
            this.columnSHVNAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110583), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHVNAMT);
            this.columnSHPRIVATEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110598), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHPRIVATEAMT);
            this.columnSHHOUSEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110613), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHHOUSEAMT);
            this.columnSHBANKAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110628), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHBANKAMT);
            this.columnSHSTATEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100521), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHSTATEAMT);
            this.columnSHLABORAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110643), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHLABORAMT);
            this.columnSHOTHERAMT2 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110658), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHOTHERAMT2);
            this.columnSHDESIGNAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110673), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHDESIGNAMT);
            this.columnSHAGENCYINFOAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110688), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHAGENCYINFOAMT);
            this.columnSHMAINTAINANCEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110703), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHMAINTAINANCEAMT);
            this.columnSHSUPERVISEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110718), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHSUPERVISEAMT);
            this.columnSHMOVEMACHINEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110733), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHMOVEMACHINEAMT);
            this.columnSHOTHERAMT3 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110748), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHOTHERAMT3);
            this.columnSHFBUILDAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110763), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFBUILDAMT);
            this.columnSHFLABORAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110778), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFLABORAMT);
            this.columnSHBANKINFOAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110793), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHBANKINFOAMT);
            this.columnSHSTATEAMT2 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100551), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHSTATEAMT2);
            this.columnSHPAYMENTAMOUNT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100566), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHPAYMENTAMOUNT);
            this.columnSHDESIGNINFOAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110808), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHDESIGNINFOAMT);
            this.columnSHREPAIRAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110823), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHREPAIRAMT);
            this.columnSHROADAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110838), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHROADAMT);
            this.columnSHSUPERVAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110853), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHSUPERVAMT);
            this.columnSHROADSALEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110868), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHROADSALEAMT);
            this.columnSHROADMOVEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110883), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHROADMOVEAMT);
            this.columnSHOTHERAMT4 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110898), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHOTHERAMT4);
            this.columnSHROADBUILDAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110913), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHROADBUILDAMT);
            this.columnSHROADBUILDSUPERVAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110928), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHROADBUILDSUPERVAMT);
            // The string columns are created with the default unlimited length here. Each one gets
            // its real limit only in the MaxLength block at the end of this method.
            this.columnSHINFOROAD = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110943), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHINFOROAD);
            this.columnSHINFOCHARGE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110958), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHINFOCHARGE);
            this.columnSHFIMPORTAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103371), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFIMPORTAMT);
            this.columnSHFEXPORTAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103458), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFEXPORTAMT);
            this.columnSHFINFOAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103473), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFINFOAMT);
            this.columnSHFREGULATORAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110973), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFREGULATORAMT);
            this.columnSHFMACHINERYAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108237), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFMACHINERYAMT);
            this.columnSHFBANKAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103247), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFBANKAMT);
            this.columnSHFBANKRATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103281), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFBANKRATE);
            this.columnSHFSTATEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110988), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFSTATEAMT);
            this.columnSHFTAX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103548), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFTAX);
            this.columnSHFINFOTAX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(71807), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFINFOTAX);
            // String column among the double amount columns. It gets an 8-character limit below,
            // the same as the two type columns near the top.
            this.columnSHFSREDUCTION = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108252), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFSREDUCTION);
            this.columnSHFREDUCTIONRATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108305), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFREDUCTIONRATE);
            this.columnSHFCREDITAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108350), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFCREDITAMT);
            this.columnSHFOTHERAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111003), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFOTHERAMT);
            this.columnSHFNOTEXTAX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111018), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFNOTEXTAX);
            // String column. It is limited to 5 characters below.
            this.columnSHINFOTOTALTAX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111033), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHINFOTOTALTAX);
            this.columnSHFPAYMENTOTHERAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111048), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFPAYMENTOTHERAMT);
            this.columnSHFTOTALPAYMENT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111063), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFTOTALPAYMENT);
            this.columnSHFTOTALFREPAYMENTAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111078), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFTOTALFREPAYMENTAMT);
            // Integer column. Values must be whole numbers within the Int32 range, so totals
            // larger than about 2.1 billion do not fit here.
            this.columnSHFTOTALFTAXREPAY = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111093), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFTOTALFTAXREPAY);
            this.columnSHFFCOMCODE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70391), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFCOMCODE);
            this.columnSHFFSTARTDATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108403), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFSTARTDATE);
            this.columnSHFFLENGTHTIME = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108418), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFLENGTHTIME);
            this.columnSHFFPURPOSE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111108), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFPURPOSE);
            this.columnSHFFINVESTMENTFIELD = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108433), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFINVESTMENTFIELD);
            this.columnSHFFLOCAL = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111123), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFLOCAL);
            this.columnSHFFINVESTMENTDAMOUNT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108448), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFINVESTMENTDAMOUNT);
            this.columnSHFFSTATEBUDGETAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111138), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFSTATEBUDGETAMT);
            this.columnSHFFNOTESTATEBUDGETAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111153), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFNOTESTATEBUDGETAMT);
            this.columnSHFFOTHERSOURCEAMT = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111168), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFOTHERSOURCEAMT);
            // Integer column. Whole numbers only; see the int columns above.
            this.columnSHFFINVESTMENTTIME = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111183), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFINVESTMENTTIME);
            this.columnSHFFREGISTEREDCAPITAL = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108523), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFREGISTEREDCAPITAL);
            this.columnSHFFINVESTMENTORGNAME = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111198), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFINVESTMENTORGNAME);
            this.columnSHFFADDRESS = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111213), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFADDRESS);
            this.columnSHFFTAXORG = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70421), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFTAXORG);
            this.columnSHFFLICENCEPLACE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111228), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFLICENCEPLACE);
            this.columnSHFFPROJECTLICENSEDATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111243), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFPROJECTLICENSEDATE);
            this.columnSHFFADJUSTMENTDATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111258), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFADJUSTMENTDATE);
            this.columnSHFFADJUSTMENTLICENSEDATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111273), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFADJUSTMENTLICENSEDATE);
            this.columnSHFFTAXEXPIREDATE = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(74503), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSHFFTAXEXPIREDATE);
            // This is the last column, so its ordinal is one less than the column count. Columns
            // added after it would take the later ordinals.
            this.columnX = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111288), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnX);
            // MaxLength applies only to string columns. Once set, assigning a longer string to a
            // cell throws an ArgumentException instead of truncating it. Setting the limits here,
            // while the table is still empty, avoids the exception that lowering MaxLength below
            // the length of existing data would raise. A value of exactly 9 characters is accepted
            // and 10 is rejected.
            this.columnTUN.MaxLength = 9;
            // Limit of 7 characters for this string column. The 8th character makes the assignment
            // fail.
            this.columnBOPTIN.MaxLength = 7;
            // Limit of 8 characters. The same limit is used for the other type column on the next
            // line, so both accept values of the same width.
            this.columnH1TYPE.MaxLength = 8;
            this.columnH3TYPE.MaxLength = 8;
            // Limit of 5 characters. A null or DBNull cell is not measured against MaxLength, so
            // an empty cell is always allowed.
            this.columnH5.MaxLength = 5;
            // These three string columns share the 5-character limit. Changing one without the
            // others lets their values differ in width.
            this.columnSHINFOROAD.MaxLength = 5;
            this.columnSHINFOCHARGE.MaxLength = 5;
            // Limit of 8 characters on the string column created among the reduction fields.
            this.columnSHFSREDUCTION.MaxLength = 8;
            // Last length limit. Any new string column added above keeps the unlimited default
            // unless a line is added to this block.
            this.columnSHINFOTOTALTAX.MaxLength = 5;
        }
    }
}
