/*
 * Defines the columns of one typed DataTable inside a typed DataSet: InitClass creates 126
 * DataColumn objects, keeps each in its own field, and appends each one to the table's Columns
 * collection. Afterwards it caps the length of the nine text columns. The data is a mix of text,
 * floating-point and whole-number values. Each column's name is the string returned by a call that
 * takes an integer argument, so the names can't be read in this file. Each column gets its
 * position from the order of the Add calls, so positional access to rows depends on that order.
 */
namespace ZenleRex.TaxEngine {

public partial class TaxQCDataRep : System.Data.DataSet {

    [System.Diagnostics.DebuggerStepThrough()]
    public partial class TP_DDataTable : System.Data.DataTable, System.Collections.IEnumerable {

        /// <summary>
        /// Builds the whole schema in a single pass and returns nothing. Each column is created,
        /// then stored in its field, then added to the collection, so the field and the collection
        /// entry are the same object. Reading a value through the field or by name reaches the same
        /// column. Nothing here checks whether columns already exist. If the table already holds a
        /// column with one of these names when this runs, the first clashing Add throws, and the
        /// columns added before it stay in place.
        /// </summary>
        private void InitClass() {
            // The DataColumn constructor takes four arguments: the column name, the CLR type of
            // the stored values, an expression, and the XML mapping. A null expression makes this
            // a plain stored column rather than one computed from other columns.
            // MappingType.Element means WriteXml writes each value as a child element of its row.
            // The name is the string the call returns for 63868.
            this.columnSIN = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(63868), typeof(string), null, System.Data.MappingType.Element);
            // Adding the column gives it ordinal 0 and ties it to this table. Columns.Add throws
            // if another column in the table already has the same name. It also throws if this
            // column object already belongs to a different table.
            base.Columns.Add(this.columnSIN);
            // This is ordinal 1, and it stores text. Its MaxLength is set to 7 near the end of the
            // method. That limit only takes effect on rows assigned after InitClass finishes.
            this.columnqst = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110225), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnqst);
            // This is ordinal 2 and the first column typed as double. A value assigned to it must
            // convert to Double, or the assignment throws. The constructor leaves AllowDBNull at
            // its default of true, so a row may leave this column as DBNull.
            this.columnIncOutCa = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110232), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnIncOutCa);
            // This is ordinal 3, typed as string, so whatever it holds is kept as text and never
            // parsed as a date by the table. The cap set later is 8 characters. For example, an
            // 8-character value fits, and a 9-character value makes the row assignment throw.
            this.columnMartChangeDt = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110249), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMartChangeDt);
            // This is ordinal 4, another double column. Like all the numeric columns here, it has
            // no default value set. A new row therefore holds DBNull in it until code assigns a
            // number.
            this.columnSpNetInc = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110274), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSpNetInc);
            // This is ordinal 5, a text column that is later capped at 8 characters, the same cap
            // as ordinal 3. Both string columns are sized to exactly 8, so code that fills them
            // must trim or format values to that width first.
            this.columnSpDOD = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110291), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSpDOD);
            // This is ordinal 6. From here on the fields are named by a number. The ordinal
            // follows the order of the Add calls, not that number. For example, this field's
            // column sits at index 6 of the Columns collection.
            this.columnLine98 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110302), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine98);
            this.columnLine100 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110315), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine100);
            // This is ordinal 8. It comes after the columns at ordinals 6 and 7 even though its
            // field's number is lower than theirs. It is also the only text column among the
            // numbered fields in the first part of the method. The cap set later is 5 characters.
            this.columnLine94 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110330), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine94);
            // This is ordinal 9. It is typed as double, like every numbered column from here up to
            // the first whole-number one two statements below.
            this.columnLine101 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102369), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine101);
            this.columnLine105 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110343), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine105);
            // This is ordinal 11, the first column typed as int. Assigning a value that can't be
            // converted to Int32 throws. A fractional number in this column therefore needs
            // deliberate handling before it is assigned.
            this.columnLine106 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104415), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine106);
            this.columnLine107 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104560), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine107);
            this.columnLine111 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110358), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine111);
            this.columnLine114 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102414), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine114);
            this.columnLine119 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102429), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine119);
            // This is ordinal 16, still double. Where a column's type is chosen, it is fixed at
            // this point. Changing the DataType after rows exist is refused by DataColumn, so a
            // type change belongs in this constructor call.
            this.columnLine122 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(69988), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine122);
            this.columnLine128 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102500), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine128);
            this.columnLine130 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102602), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine130);
            // This is ordinal 19. It is placed between the columns at ordinals 18 and 20, whose
            // field numbers are lower than its own. Code that reads ItemArray or indexes rows by
            // position has to use this Add order, not the numeric order of the field names.
            this.columnLine168 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102874), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine168);
            this.columnLine136 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(105258), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine136);
            this.columnLine139 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102649), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine139);
            this.columnLine142 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110373), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine142);
            this.columnLine147 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102743), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine147);
            this.columnLine148 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110388), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine148);
            this.columnLine154 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(105922), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine154);
            this.columnLine164 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(102844), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine164);
            this.columnLine199 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(106419), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine199);
            this.columnLine205 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110403), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine205);
            // This is ordinal 29, a second whole-number column, typed as int. It sits between
            // double columns, so the column types can't be inferred from position.
            this.columnLine206 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103635), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine206);
            this.columnLine207 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103650), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine207);
            this.columnLine212 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103699), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine212);
            this.columnLine214 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(71330), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine214);
            // This is ordinal 33, typed as int. Together with ordinals 11, 29, 41, 104 and 115, it
            // makes six Int32 columns in the whole table.
            this.columnLine224 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103838), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine224);
            this.columnLine225 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110418), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine225);
            this.columnLine228 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103748), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine228);
            this.columnLine231 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103902), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine231);
            this.columnLine233 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(104084), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine233);
            this.columnLine234 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70331), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine234);
            this.columnLine236 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70128), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine236);
            this.columnLine241 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110433), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine241);
            // This is ordinal 41, typed as int. The columns that follow it return to double.
            this.columnLine249 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107878), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine249);
            this.columnLine250 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107931), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine250);
            this.columnLine252 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(107991), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine252);
            this.columnLine254 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(72637), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine254);
            this.columnLine256 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108074), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine256);
            this.columnLine260 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(69132), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine260);
            // This is ordinal 47. The block that starts here consists entirely of double columns.
            // The first text column after ordinal 8 does not appear until ordinal 83.
            this.columnLine275 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110448), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine275);
            this.columnLine276 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110463), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine276);
            this.columnLine277 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110478), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine277);
            this.columnLine279 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110493), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine279);
            this.columnLine287 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110508), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine287);
            this.columnLine289 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110523), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine289);
            this.columnLine290 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110538), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine290);
            this.columnLine292 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110553), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine292);
            this.columnLine293 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110568), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine293);
            this.columnLine295 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110583), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine295);
            this.columnLine297 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110598), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine297);
            this.columnLine298 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110613), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine298);
            this.columnLine299 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110628), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine299);
            // This is ordinal 60. Like the others, it receives its name from the call's return
            // value. Two calls returning the same string would stop InitClass at the second Add
            // with a duplicate-name exception.
            this.columnLine350 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100521), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine350);
            this.columnLine351 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110643), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine351);
            this.columnLine352 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110658), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine352);
            this.columnLine354 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110673), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine354);
            this.columnLine355 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110688), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine355);
            this.columnLine356 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110703), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine356);
            this.columnLine357 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110718), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine357);
            this.columnLine358 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110733), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine358);
            this.columnLine359 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110748), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine359);
            this.columnLine361 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110763), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine361);
            this.columnLine367 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110778), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine367);
            this.columnLine373 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110793), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine373);
            this.columnLine376 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100551), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine376);
            this.columnLine378 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(100566), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine378);
            this.columnLine381 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110808), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine381);
            this.columnLine384 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110823), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine384);
            this.columnLine385 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110838), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine385);
            this.columnLine386 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110853), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine386);
            this.columnLine389 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110868), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine389);
            this.columnLine395 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110883), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine395);
            this.columnLine396 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110898), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine396);
            this.columnLine399 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110913), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine399);
            this.columnLine401 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110928), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine401);
            // This is ordinal 83, a text column capped at 5 characters, as is the next one at
            // ordinal 84. A 5-character value fits, and a 6-character one is rejected when
            // assigned.
            this.columnLine403 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110943), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine403);
            this.columnLine404 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110958), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine404);
            // This is ordinal 85. Numeric columns resume here after the pair of text columns.
            this.columnLine406 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103371), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine406);
            this.columnLine413 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103458), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine413);
            this.columnLine414 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103473), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine414);
            this.columnLine415 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110973), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine415);
            this.columnLine422 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108237), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine422);
            this.columnLine424 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103247), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine424);
            this.columnLine425 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103281), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine425);
            this.columnLine430 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(110988), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine430);
            this.columnLine431 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(103548), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine431);
            this.columnLine432 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(71807), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine432);
            // This is ordinal 95. It is typed as string and later capped at 8 characters, the same
            // width as ordinals 3 and 5.
            this.columnLine437 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108252), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine437);
            this.columnLine438 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108305), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine438);
            this.columnLine441 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108350), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine441);
            this.columnLine442 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111003), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine442);
            this.columnLine443 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111018), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine443);
            // This is ordinal 100, the last text column added. Its cap of 5 is the final statement
            // of the method.
            this.columnLine444 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111033), typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine444);
            this.columnLine445 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111048), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine445);
            this.columnLine446 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111063), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine446);
            this.columnLine447 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111078), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine447);
            // This is ordinal 104, typed as int.
            this.columnLine449 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111093), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine449);
            this.columnLine450 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70391), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine450);
            this.columnLine451 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108403), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine451);
            this.columnLine452 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108418), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine452);
            this.columnLine453 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111108), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine453);
            this.columnLine454 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108433), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine454);
            this.columnLine455 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111123), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine455);
            this.columnLine456 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108448), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine456);
            this.columnLine459 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111138), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine459);
            this.columnLine460 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111153), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine460);
            // This is ordinal 114. It is added before the column at ordinal 115, whose field
            // number is one lower. Positional readers must expect that order.
            this.columnLine462 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111168), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine462);
            // This is ordinal 115, the last whole-number column, typed as int.
            this.columnLine461 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111183), typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine461);
            this.columnLine465 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(108523), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine465);
            this.columnLine470 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111198), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine470);
            this.columnLine474 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111213), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine474);
            this.columnLine476 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(70421), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine476);
            this.columnLine478 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111228), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine478);
            this.columnLine480 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111243), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine480);
            // This is ordinal 122. It is added after the columns at ordinals 120 and 121, even
            // though its field number is lower than theirs. The same out-of-order pattern
            // continues for the next two columns.
            this.columnLine475 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111258), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine475);
            this.columnLine477 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111273), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine477);
            this.columnLine479 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(74503), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine479);
            // This is ordinal 125, the last column added. After this Add, the Columns collection
            // holds 126 entries, indexed 0 through 125.
            this.columnLine481 = new System.Data.DataColumn(global::A.cd1513f1cf64ea6130e36d6f37e4ff492.c63b63ed8e67b13918f611d6b38bb55c1(111288), typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLine481);
            // The caps are set only after every column is in the table. The table has no rows at
            // that point, so no stored value can already exceed a limit, and setting MaxLength
            // can't fail on existing data. Each of the nine string columns gets a cap. The int and
            // double columns keep the default of -1, which means no limit. The cap here is 9
            // characters: a 9-character value is accepted, and a 10-character one throws when it
            // is assigned.
            this.columnSIN.MaxLength = 9;
            // The cap is 7 characters, the only width of 7 in the table.
            this.columnqst.MaxLength = 7;
            // The cap is 8 characters, matching the text column at ordinal 5 set below.
            this.columnMartChangeDt.MaxLength = 8;
            this.columnSpDOD.MaxLength = 8;
            // The cap is 5 characters. It is shared with ordinals 83, 84 and 100.
            this.columnLine94.MaxLength = 5;
            this.columnLine403.MaxLength = 5;
            this.columnLine404.MaxLength = 5;
            // The cap is 8 characters for the text column at ordinal 95.
            this.columnLine437.MaxLength = 8;
            // The cap is 5 characters for the last text column. It is the final step of InitClass.
            // After this point the table's schema is complete and ready for rows.
            this.columnLine444.MaxLength = 5;
        }
    }
}
}
