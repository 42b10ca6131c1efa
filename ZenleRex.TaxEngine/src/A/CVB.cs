/*
 * Pulls DataTables from a TaxEngineManager through WUN.B and passes selected column values, keyed
 * by table and column name, to the ZJC object given to the constructor. B is the only public
 * entry. It copies fixed columns from row 0 of one table, then runs a series of private Copy
 * helpers in a fixed order, then one region-specific helper, and ends with eight column-by-column
 * passes through RUN.B. Each helper has its own catch-all, so a failure in one helper still lets B
 * go on to the next. Every value goes through SetValue, which also swallows exceptions, so a
 * single column that fails does not stop the rest.
 */
using System;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.Descriptors;
using System.Data;
using DFDescriptors = ZenleRex.TaxEngine.DatabaseFormat.Descriptors;


namespace A {
/// <summary>
/// Holds one target and has no other state. Every value read during B is sent to that same target
/// through its ZD overloads.
/// </summary>
public sealed class CVB {
/// <summary>
/// Set once by the constructor and never replaced. It receives every SetValue call, and its DB, MC
/// and JD members are read or assigned in B.
/// </summary>
ZJC target;
public CVB(ZJC target) {
this.target = target;
}
#region Methods
/// <summary>
/// Runs the whole transfer in one call. This top-level block has no catch of its own. If the first
/// table has no rows, or if Convert.ToInt32 at the DB assignment meets a DBNull or a non-numeric
/// cell, the exception leaves B, and none of the Copy helpers or the region and RUN.B passes run.
/// </summary>
public void B(ZenleRex.TaxEngine.TaxEngineManager manager) {
// Row 0 is read without a row count check, so this table must hold at least one row.
DataTable table = WUN.B(manager, HDD.B(437));
DataRow row = table.Rows[ 0 ];
// DataColumnCollection's string indexer returns null for an absent column, so each guard below
// skips columns the table lacks. The cell is passed as is, so DBNull values are forwarded too,
// except in the one block below that checks IsNull.
if ( table.Columns[ HDD.B(454) ] != null ) {
// This is the only cell in the block that is also converted and assigned directly on the target,
// before being forwarded like the others.
this.target.DB = Convert.ToInt32( row[ HDD.B(454) ]);
this.SetValue( HDD.B(437), HDD.B(454), 0, row[ HDD.B(454) ]);
}
if ( table.Columns[ HDD.B(17108) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(17108), 0, row[ HDD.B(17108) ]);
}
if ( table.Columns[ HDD.B(17127) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(17127), 0, row[ HDD.B(17127) ]);
}
if ( table.Columns[ HDD.B(15527) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(15527), 0, row[ HDD.B(15527) ]);
}
if ( table.Columns[ HDD.B(63508) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63508), 0, row[ HDD.B(63508) ]);
}
if ( table.Columns[ HDD.B(311) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(311), 0, row[ HDD.B(311) ]);
}
if ( table.Columns[ HDD.B(63743) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63743), 0, row[ HDD.B(63743) ]);
}
if ( table.Columns[ HDD.B(63612) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63612), 0, row[ HDD.B(63612) ]);
// When ZJC.B is 2010 or less, the same source cell is also sent under a second column key,
// HDD.B(63591). Above that value, only the first key receives it.
if ( ZJC.B <= 2010 ) {
this.SetValue( HDD.B(437), HDD.B(63591), 0, row[ HDD.B(63612) ]);
}
}
if ( table.Columns[ HDD.B(4548) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(4548), 0, row[ HDD.B(4548) ]);
}
if ( table.Columns[ HDD.B(56684) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(56684), 0, row[ HDD.B(56684) ]);
}
if ( table.Columns[ HDD.B(63629) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63629), 0, row[ HDD.B(63629) ]);
}
if ( table.Columns[ HDD.B(63646) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63646), 0, row[ HDD.B(63646) ]);
}
if ( table.Columns[ HDD.B(4182) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(4182), 0, row[ HDD.B(4182) ]);
}
if ( table.Columns[ HDD.B(4365) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(4365), 0, row[ HDD.B(4365) ]);
}
if ( table.Columns[ HDD.B(63667) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63667), 0, row[ HDD.B(63667) ]);
}
if ( table.Columns[ HDD.B(6761) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(6761), 0, row[ HDD.B(6761) ]);
}
if ( table.Columns[ HDD.B(5373) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(5373), 0, row[ HDD.B(5373) ]);
}
if ( table.Columns[ HDD.B(63726) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63726), 0, row[ HDD.B(63726) ]);
}
if ( table.Columns[ HDD.B(7138) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(7138), 0, row[ HDD.B(7138) ]);
}
if ( table.Columns[ HDD.B(63829) ] != null ) {
// This column alone is skipped when its cell is DBNull. The other columns in this block forward
// DBNull unchanged.
if (! row.IsNull( table.Columns[ HDD.B(63829) ])) {
this.SetValue( HDD.B(437), HDD.B(63829), 0, row[ HDD.B(63829) ]);
}
}
if ( table.Columns[ HDD.B(63810) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63810), 0, row[ HDD.B(63810) ]);
}
if ( table.Columns[ HDD.B(334) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(334), 0, row[ HDD.B(334) ]);
}
if ( table.Columns[ HDD.B(63785) ] != null ) {
this.SetValue( HDD.B(437), HDD.B(63785), 0, row[ HDD.B(63785) ]);
}
// Each helper catches its own exceptions. A helper that throws partway keeps the values it has
// already sent, and B then moves on to the next helper in this list.
this.CopyFirstRowTotal(manager);
this.CopyNonNullField(manager);
this.CopyRenamedRate(manager);
this.CopyRepeatedRows(manager);
this.CopyTotalsToSingleField(manager);
this.CopyCombinedTotals(manager);
this.CopySummaryTables(manager);
this.CopyRenamedField(manager);
this.CopyRenamedFields(manager);
this.CopyIndexedRecordsWithDetails(manager);
this.CopyIndexedRecords(manager);
this.CopyIndexedRecordsWithMapping(manager);
this.CopyDifferences(manager);
// The string is compared with the == operator, which is an ordinal match. At most one region
// helper runs, and none runs if MC matches none of the five keys.
string region = this.target.MC;
if ( region == HDD.B(399) ) {
this.CopyRegionFieldsFirst(manager);
}
else if ( region == HDD.B(414) ) {
this.CopyRegionFieldsSecond(manager);
}
else if ( region == HDD.B(389) ) {
this.CopyRegionFieldsThird(manager);
}
else if ( region == HDD.B(374) ) {
this.CopyRegionFieldsFourth(manager);
}
else if ( region == HDD.B(379) ) {
this.CopyRegionFieldsFifth(manager);
}
foreach (DataColumn column in VUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(11909), column.ColumnName, RUN.B(manager, HDD.B(1655), column.ColumnName));
}
foreach (DataColumn column in UUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(11663), column.ColumnName, RUN.B(manager, HDD.B(11067), column.ColumnName));
}
foreach (DataColumn column in TUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(11955), column.ColumnName, RUN.B(manager, HDD.B(1111), column.ColumnName));
}
foreach (DataColumn column in SUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(11994), column.ColumnName, RUN.B(manager, HDD.B(1764), column.ColumnName));
}
// Each of these four loops uses, as its RUN.B key, the table key that the matching loop above
// passed to ZD: 11909, 11663, 11955 and 11994. Keep this group after the first one.
foreach (DataColumn column in VUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(12025), column.ColumnName, RUN.B(manager, HDD.B(11909), column.ColumnName));
}
foreach (DataColumn column in UUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(11724), column.ColumnName, RUN.B(manager, HDD.B(11663), column.ColumnName));
}
foreach (DataColumn column in TUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(12071), column.ColumnName, RUN.B(manager, HDD.B(11955), column.ColumnName));
}
foreach (DataColumn column in SUN.B(this.target.JD).Columns) {
this.target.ZD( HDD.B(12110), column.ColumnName, RUN.B(manager, HDD.B(11994), column.ColumnName));
}

}

/// <summary>
/// Sends one cell to a given row of a table on the target. Any exception from ZD is discarded, so
/// the caller keeps going and has no sign that the value was not accepted.
/// </summary>
private void SetValue(
string table,
string column,
int row,
object value) {
try {
this.target.ZD( table, column, row, value );
} catch (Exception) {
}
}

/// <summary>
/// This overload omits the row argument. The helpers use it for single-row tables whose values are
/// read from row 0.
/// </summary>
private void SetValue(
string table,
string column,
object value) {
try {
this.target.ZD( table, column, value );
} catch (Exception) {
}
}

private void CopySummaryTables(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
double total = 0;
DataTable summary = WUN.B(manager, HDD.B(14501));
if (summary == null || summary.Rows.Count == 0) {
return;
}
DataRow summaryRow = summary.Rows[ 0 ];
if ( summary.Columns[ HDD.B(5403) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(5403), summaryRow[ HDD.B(5403) ]);
}
if ( summary.Columns[ HDD.B(529) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(529), summaryRow[ HDD.B(529) ]);
}
if ( summary.Columns[ HDD.B(516) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(516), summaryRow[ HDD.B(516) ]);
}
if ( summary.Columns[ HDD.B(2058) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(2058), summaryRow[ HDD.B(2058) ]);
}
if ( summary.Columns[ HDD.B(1297) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(1297), summaryRow[ HDD.B(1297) ]);
}
if ( summary.Columns[ HDD.B(559) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(559), summaryRow[ HDD.B(559) ]);
}
if ( summary.Columns[ HDD.B(2125) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(2125), summaryRow[ HDD.B(2125) ]);
}
// Sends the sum of two columns under a third key. For example, 913 = 120 and 813 = 30 send 150. If
// 813 is absent or DBNull, only 120 is sent. If 913 is DBNull, the result falls back to the 813
// value or to 0. Nothing is sent when column 913 is absent.
if ( summary.Columns[ HDD.B(913) ] != null ) {
total = 0;
if (! summaryRow.IsNull( HDD.B(913) )) {
total += Convert.ToDouble( summaryRow[ HDD.B(913) ]);
}
if ( summary.Columns[ HDD.B(813) ] != null && ! summaryRow.IsNull( HDD.B(813) )) {
total += Convert.ToDouble( summaryRow[ HDD.B(813) ]);
}
this.SetValue( HDD.B(14501), HDD.B(1254), total );
}
if ( summary.Columns[ HDD.B(1271) ] != null ) {
this.SetValue( HDD.B(14501), HDD.B(1271), summaryRow[ HDD.B(1271) ]);
}
// Carried starts at column 33732 of table 11067, or at 0 if that table, its first row or that
// column is missing. The summary's own 13694 value is then added and sent back under 13694. For
// example, 40 + 60 sends 100. This value is sent even when both inputs are missing, in which case
// it is 0.
double carried = 0;
DataTable source = WUN.B(manager, HDD.B(11067));
DataRow sourceRow;
if (source != null) {
if ( source.Rows.Count != 0) {
sourceRow = source.Rows[ 0 ];
if ( source.Columns[ HDD.B(33732) ] != null ) {
carried = Convert.ToDouble( sourceRow[ HDD.B(33732) ]);
}
}
}
if ( summary.Columns[ HDD.B(13694) ] != null ) {
carried += Convert.ToDouble( summaryRow[ HDD.B(13694) ]);
}
this.SetValue( HDD.B(14501), HDD.B(13694), carried );
// Addition comes from column 34303 and scheduleTotal from column 34288, both in row 0 of table
// 1111. Addition is added twice: once to the summary's 2202 value here and once to the schedule's
// 47010 value at the end of this method.
double addition = 0;
total = 0;
double scheduleTotal = 0;
source = WUN.B(manager, HDD.B(1111));
if (source != null) {
if ( source.Rows.Count != 0) {
sourceRow = source.Rows[ 0 ];
if ( source.Columns[ HDD.B(34303) ] != null ) {
addition = Convert.ToDouble( sourceRow[ HDD.B(34303) ]);
}
if ( source.Columns[ HDD.B(34288) ] != null ) {
scheduleTotal = Convert.ToDouble( sourceRow[ HDD.B(34288) ]);
}
}
}
if ( summary.Columns[ HDD.B(2202) ] != null ) {
total = Convert.ToDouble( summaryRow[ HDD.B(2202) ]);
}
// With 2202 = 100 and addition = 25, 125 is sent under 2202. If the summary lacks 2202, only the
// addition is sent.
total += addition;
this.SetValue( HDD.B(14501), HDD.B(2202), total );
DataTable schedules = WUN.B(manager, HDD.B(26380));
DataRow scheduleRow;
if (schedules != null) {
if ( schedules.Rows.Count != 0) {
scheduleRow = schedules.Rows[ 0 ];
// Column keys are built by appending the decimal index to a base key. This gives the base plus "1"
// through "17", and each one that exists is copied unchanged.
for ( int index = 1; index <= 17; index++ ) {
string suffix = Convert.ToString( index );
if ( schedules.Columns[ HDD.B(25144) + suffix ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(25144) + suffix, scheduleRow[ HDD.B(25144) + suffix ]);
}
}
if ( schedules.Columns[ HDD.B(44904) ] != null ) {
scheduleTotal += Convert.ToDouble( scheduleRow[ HDD.B(44904) ]);
}
}
}
// This is sent even when the schedule table is missing. In that case it carries only the 34288
// value taken from table 1111.
this.SetValue( HDD.B(26380), HDD.B(44904), scheduleTotal );
double otherTotal = 0;
// OtherTotal starts at column 516 of table 2147, has the schedule's 46930 value added to it, and
// is sent under 46930 whatever the outcome of the lookups.
source = WUN.B(manager, HDD.B(2147));
if (source != null && 0 != source.Rows.Count) {
DataRow otherRow = source.Rows[ 0 ];
if ( source.Columns[ HDD.B(516) ] != null ) {
otherTotal = Convert.ToDouble( otherRow[ HDD.B(516) ]);
}
}
// The schedule table is fetched again here. The same variable is then reused by the final block,
// which reads row 0 once more.
schedules = WUN.B(manager, HDD.B(26380));
if (schedules != null) {
if ( schedules.Rows.Count != 0) {
scheduleRow = schedules.Rows[ 0 ];
for ( int index = 1; index <= 17; index++ ) {
// Indexes 8 and 9 copy two fixed column pairs instead of using the appended-suffix key. So the
// base key plus "8" or "9" is never copied in this loop.
if ( index == 8 ) {
if ( schedules.Columns[ HDD.B(22836) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(22836), scheduleRow[ HDD.B(22836) ]);
}
if ( schedules.Columns[ HDD.B(35058) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(35058), scheduleRow[ HDD.B(35058) ]);
}
}
else if ( index == 9 ) {
if ( schedules.Columns[ HDD.B(19239) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(19239), scheduleRow[ HDD.B(19239) ]);
}
if ( schedules.Columns[ HDD.B(35063) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(35063), scheduleRow[ HDD.B(35063) ]);
}
}
else {
string suffix = Convert.ToString( index );
if ( schedules.Columns[ HDD.B(23221) + suffix ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(23221) + suffix, scheduleRow[ HDD.B(23221) + suffix ]);
}
}
}
if ( schedules.Columns[ HDD.B(46930) ] != null ) {
otherTotal += Convert.ToDouble( scheduleRow[ HDD.B(46930) ]);
}
}
}
this.SetValue( HDD.B(26380), HDD.B(46930), otherTotal );
// Total is reset so that 47010 gets only its own value plus addition. For example, 10 + 25 sends
// 35. If the schedule table or the 47010 column is missing, only the addition is sent.
total = 0;
if (schedules != null) {
if ( schedules.Rows.Count != 0) {
scheduleRow = schedules.Rows[ 0 ];
if ( schedules.Columns[ HDD.B(17059) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(17059), scheduleRow[ HDD.B(17059) ]);
}
if ( schedules.Columns[ HDD.B(46985) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(46985), scheduleRow[ HDD.B(46985) ]);
}
if ( schedules.Columns[ HDD.B(46990) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(46990), scheduleRow[ HDD.B(46990) ]);
}
if ( schedules.Columns[ HDD.B(46995) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(46995), scheduleRow[ HDD.B(46995) ]);
}
if ( schedules.Columns[ HDD.B(47000) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(47000), scheduleRow[ HDD.B(47000) ]);
}
if ( schedules.Columns[ HDD.B(47005) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(47005), scheduleRow[ HDD.B(47005) ]);
}
if ( schedules.Columns[ HDD.B(47005) ] != null ) {
this.SetValue( HDD.B(26380), HDD.B(47005), scheduleRow[ HDD.B(47005) ]);
}
if ( schedules.Columns[ HDD.B(47010) ] != null ) {
total = Convert.ToDouble( scheduleRow[ HDD.B(47010) ]);
}
}
}
total += addition;
this.SetValue( HDD.B(26380), HDD.B(47010), total );
}
catch (Exception) {
}
}
/// <summary>
/// Copies and adjusts values for tables 2147 and 15656. Both adjusted sums are sent even when table
/// 15656 is missing, and then each one carries only its add-on value.
/// </summary>
private void CopyCombinedTotals(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(2147));
DataRow row;
if (table != null) {
if ( table.Rows.Count != 0) {
row = table.Rows[ 0 ];
// The source and target columns differ here. The value from column 529 is sent as 5403, and the
// value from 1297 is sent as 2058, within the same table.
if ( table.Columns[ HDD.B(529) ] != null ) {
this.SetValue( HDD.B(2147), HDD.B(5403), row[ HDD.B(529) ]);
}
if ( table.Columns[ HDD.B(1297) ] != null ) {
this.SetValue( HDD.B(2147), HDD.B(2058), row[ HDD.B(1297) ]);
}
}
}
double addition = 0;
double firstAmount = 0;
double secondAmount = 0;
double extra = 0;
table = WUN.B(manager, HDD.B(1111));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow sourceRow = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(34303) ] != null ) {
addition = Convert.ToDouble( sourceRow[ HDD.B(34303) ]);
}
}
}
table = WUN.B(manager, HDD.B(5449));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow sourceRow = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(14627) ] != null ) {
extra = Convert.ToDouble( sourceRow[ HDD.B(14627) ]);
}
}
}
table = WUN.B(manager, HDD.B(15656));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow sourceRow = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(27390) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27390), sourceRow[ HDD.B(27390) ]);
}
if ( table.Columns[ HDD.B(27399) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27399), sourceRow[ HDD.B(27399) ]);
}
if ( table.Columns[ HDD.B(27408) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27408), sourceRow[ HDD.B(27408) ]);
}
if ( table.Columns[ HDD.B(27417) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27417), sourceRow[ HDD.B(27417) ]);
}
if ( table.Columns[ HDD.B(27426) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27426), sourceRow[ HDD.B(27426) ]);
}
if ( table.Columns[ HDD.B(27435) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27435), sourceRow[ HDD.B(27435) ]);
}
// This column is held back here and sent only after the addition is applied below. Column 14647 is
// treated the same way.
if ( table.Columns[ HDD.B(27444) ] != null ) {
firstAmount = Convert.ToDouble( sourceRow[ HDD.B(27444) ]);
}
if ( table.Columns[ HDD.B(27453) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27453), sourceRow[ HDD.B(27453) ]);
}
if ( table.Columns[ HDD.B(27458) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(27458), sourceRow[ HDD.B(27458) ]);
}
if ( table.Columns[ HDD.B(24054) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(24054), sourceRow[ HDD.B(24054) ]);
}
if ( table.Columns[ HDD.B(964) ] != null ) {
this.SetValue( HDD.B(15656), HDD.B(964), sourceRow[ HDD.B(964) ]);
}
if ( table.Columns[ HDD.B(14647) ] != null ) {
secondAmount = Convert.ToDouble( sourceRow[ HDD.B(14647) ]);
}
}
}
// For example, 27444 = 200 with addition = 25 sends 225. Column 14647 gets the extra value from
// column 14627 of table 5449 added in the same way.
firstAmount += addition;
this.SetValue( HDD.B(15656), HDD.B(27444), firstAmount );
secondAmount += extra;
this.SetValue( HDD.B(15656), HDD.B(14647), secondAmount );
}
catch (Exception) {
}
}
/// <summary>
/// Unlike the single-row helpers, this one walks every row of table 13839. It sends each non-null
/// cell to the same row index on the target, so row 3 of the source goes to row 3 of the target.
/// </summary>
private void CopyRepeatedRows(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(13839));
if (table == null || table.Rows.Count == 0) {
return;
}
int rowIndex = 0;
while (rowIndex < table.Rows.Count) {
DataRow row = table.Rows[ rowIndex ];
if ( table.Columns[ HDD.B(27496) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(27496) ])) {
this.SetValue( HDD.B(13839), HDD.B(27496), rowIndex, row[ HDD.B(27496) ]);
}
}
if ( table.Columns[ HDD.B(22686) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(22686) ])) {
this.SetValue( HDD.B(13839), HDD.B(22686), rowIndex, row[ HDD.B(22686) ]);
}
}
if ( table.Columns[ HDD.B(22704) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(22704) ])) {
this.SetValue( HDD.B(13839), HDD.B(22704), rowIndex, row[ HDD.B(22704) ]);
}
}
if ( table.Columns[ HDD.B(13858) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(13858) ])) {
this.SetValue( HDD.B(13839), HDD.B(13858), rowIndex, row[ HDD.B(13858) ]);
}
}
if ( table.Columns[ HDD.B(27531) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(27531) ])) {
this.SetValue( HDD.B(13839), HDD.B(27531), rowIndex, row[ HDD.B(27531) ]);
}
}
if ( table.Columns[ HDD.B(27507) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(27507) ])) {
this.SetValue( HDD.B(13839), HDD.B(27507), rowIndex, row[ HDD.B(27507) ]);
}
}
if ( table.Columns[ HDD.B(13913) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(13913) ])) {
this.SetValue( HDD.B(13839), HDD.B(13913), rowIndex, row[ HDD.B(13913) ]);
}
}
if ( table.Columns[ HDD.B(13898) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(13898) ])) {
this.SetValue( HDD.B(13839), HDD.B(13898), rowIndex, row[ HDD.B(13898) ]);
}
}
if ( table.Columns[ HDD.B(13870) ] != null ) {
if (! row.IsNull( table.Columns[ HDD.B(13870) ])) {
this.SetValue( HDD.B(13839), HDD.B(13870), rowIndex, row[ HDD.B(13870) ]);
}
}
rowIndex++;
}
}
catch (Exception) {
}
}
/// <summary>
/// Two tables each send one differently named source column to the same column key, HDD.B(2169), in
/// their own table. The two tables are handled one after the other, and a missing table or column
/// just skips its own step.
/// </summary>
private void CopyTotalsToSingleField(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(1703));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(13694) ] != null ) {
this.SetValue( HDD.B(1703), HDD.B(2169), row[ HDD.B(13694) ]);
}
}
}
table = WUN.B(manager, HDD.B(2138));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(2125) ] != null ) {
this.SetValue( HDD.B(2138), HDD.B(2169), row[ HDD.B(2125) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Copies one column from row 0 of table 1646 under a different column key in the same table.
/// </summary>
private void CopyRenamedField(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(1646));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(9534) ] != null ) {
this.SetValue( HDD.B(1646), HDD.B(47946), row[ HDD.B(9534) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Sends column 1948 from row 0 of table 5591 to column 2169 of the same table. This helper runs
/// first in the sequence in B.
/// </summary>
private void CopyFirstRowTotal(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(5591));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(1948) ] != null ) {
this.SetValue( HDD.B(5591), HDD.B(2169), row[ HDD.B(1948) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Maps three source columns from row 0 of table 26297 to three differently keyed target columns,
/// one to one and in the order shown.
/// </summary>
private void CopyRenamedFields(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(26297));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(772921) ] != null ) {
this.SetValue( HDD.B(26297), HDD.B(41463), row[ HDD.B(772921) ]);
}
if ( table.Columns[ HDD.B(772928) ] != null ) {
this.SetValue( HDD.B(26297), HDD.B(41542), row[ HDD.B(772928) ]);
}
if ( table.Columns[ HDD.B(772935) ] != null ) {
this.SetValue( HDD.B(26297), HDD.B(41603), row[ HDD.B(772935) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Copies one column from row 0 of table 5618 under a different column key in the same table.
/// </summary>
private void CopyRenamedRate(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(5618));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(67536) ] != null ) {
this.SetValue( HDD.B(5618), HDD.B(14413), row[ HDD.B(67536) ]);
}
}
}
}
catch (Exception) {
}
}
private void CopyNonNullField(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(971));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
// There is no Columns guard here. If the column is absent, IsNull throws ArgumentException, the
// catch absorbs it, and nothing is sent.
if (! row.IsNull( HDD.B(772942) )) {
this.SetValue( HDD.B(971), HDD.B(43149), row[ HDD.B(772942) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Checks every row of table 2051 for a pair of numeric columns. If the table is null, reading Rows
/// throws, the catch absorbs it, and nothing is sent.
/// </summary>
private void CopyDifferences(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(2051));
int rowIndex = 0;
while (rowIndex < table.Rows.Count) {
DataRow row = table.Rows[ rowIndex ];
if (! row.IsNull(HDD.B(2058) )) {
if (! row.IsNull(HDD.B(1297) )) {
double upper = 0;
double lower = 0;
// Cells are converted through ToString and double.TryParse, which uses the current culture.
// Non-numeric cells skip the row instead of throwing.
if ( double.TryParse(row[ HDD.B(2058) ].ToString(), out upper )) {
// The gap must be more than 1. With upper 10 and lower 8, 8 + 1 < 10 holds, so a fixed marker
// string is sent and 2 is sent under 782. With upper 9 and lower 8, 9 < 9 fails and nothing is
// sent.
if ( double.TryParse(row[ HDD.B(1297) ].ToString(), out lower ) && lower + 1 < upper ) {
this.SetValue( HDD.B(2051), HDD.B(42662), rowIndex, HDD.B(772951) );
this.SetValue( HDD.B(2051), HDD.B(782), rowIndex, upper - lower );
}
}
}
}
rowIndex++;
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs two passes. The first sends listed fields of table 1633 to the record number held in column
/// 19393, and also records which rows carry the exclusion marker. The second pass uses those flags
/// to decide which rows of table 26393 are copied, renaming the columns on the way.
/// </summary>
private void CopyIndexedRecords(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
string[] fields = new string[]{
HDD.B(47311), HDD.B(773026), HDD.B(47347), HDD.B(47362), HDD.B(47373),
HDD.B(36380), HDD.B(36387), HDD.B(36394), HDD.B(353), HDD.B(37125),
HDD.B(37355), HDD.B(37430), HDD.B(37575), HDD.B(44193), HDD.B(30466),
HDD.B(37370), HDD.B(37445), HDD.B(37586), HDD.B(44206), HDD.B(30479), HDD.B(37385),
HDD.B(37460), HDD.B(37597), HDD.B(44219), HDD.B(30588), HDD.B(37400), HDD.B(37475),
HDD.B(37608), HDD.B(47432), HDD.B(30601), HDD.B(47445), HDD.B(47458), HDD.B(47471), HDD.B(47484), HDD.B(47493), HDD.B(47506) };
// This array and the next one are parallel and hold eight keys each. The first four names are
// kept, and the last four source columns are sent under different target keys.
string[] sourceColumns = new string[]{
HDD.B(14723), HDD.B(14730), HDD.B(14737), HDD.B(14744), HDD.B(773045), HDD.B(773054),
HDD.B(773063), HDD.B(773072) };
string[] targetColumns = new string[]{
HDD.B(14723), HDD.B(14730), HDD.B(14737), HDD.B(14744), HDD.B(22873), HDD.B(40827), HDD.B(40834),
HDD.B(40841) };
DataTable table = WUN.B(manager, HDD.B(1633));
// The array is sized from the first table. Rows with a null 19393 keep the default false, so their
// counterparts in the second table are not blocked.
bool[] skipped = new bool[table.Rows.Count];
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if (! row.IsNull(HDD.B(19393) )) {
if (! row.IsNull( HDD.B(43210) )) {
// Object.Equals is true only when the cell holds an equal string. A cell of another type never
// matches, so such a row is not marked as excluded.
if ( row[ HDD.B(43210) ].Equals( HDD.B(476) )) {
skipped[ index ] = true;
continue;
}
}
skipped[ index ] = false;
// The target row comes from this cell, not from the loop index. Two source rows with the same
// number therefore send to the same target row.
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
foreach ( string field in fields )
{
// A listed field that is missing from the table makes IsNull throw. That exception is caught only
// at the method level here, so all remaining rows and the whole second pass are skipped.
if (!( row.IsNull( field ))) {
this.SetValue( HDD.B(1633), field, record, row[ field ]);
}
}
}
}
table = WUN.B(manager, HDD.B(26393));
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if ( row.IsNull(HDD.B(19393) )) {
continue;
}
// Rows are paired by position, not by record number. Row n of this table is skipped only if row n
// of the first table was marked, and rows beyond the first table's length are always copied.
if (( index >= skipped.Length ) || (! skipped[ index ])) {
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
int position = 0;
foreach ( string column in sourceColumns )
{
if (!( row.IsNull( column ))) {
this.SetValue( HDD.B(26393), targetColumns[ position ], record, row[ column ]);
}
// Position advances past a null cell too, so each source column keeps its own target name.
position++;
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Works the same way as CopyIndexedRecords, using table 1588 with marker column 17220. The flags
/// then govern two later tables: 26352, which uses renamed columns, and 14114, which copies listed
/// detail fields unchanged.
/// </summary>
private void CopyIndexedRecordsWithDetails(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
string[] fields = new string[]{
HDD.B(17298), HDD.B(17245), HDD.B(44272), HDD.B(17405), HDD.B(17277),
HDD.B(17284), HDD.B(17291), HDD.B(17256), HDD.B(17229),
HDD.B(17268), HDD.B(17261), HDD.B(44265), HDD.B(44311) };
string[] sourceColumns = new string[]{
HDD.B(14723), HDD.B(14730), HDD.B(14737), HDD.B(14744),
HDD.B(773045), HDD.B(773054), HDD.B(773063), HDD.B(773072) };
string[] targetColumns = new string[]{
HDD.B(14723), HDD.B(14730), HDD.B(14737), HDD.B(14744),
HDD.B(22873), HDD.B(40827), HDD.B(40834), HDD.B(40841) };
string[] detailFields = new string[]{
HDD.B(44777), HDD.B(44790), HDD.B(30466), HDD.B(44801),
HDD.B(44814), HDD.B(30479), HDD.B(44825), HDD.B(44853), HDD.B(30588) };
DataTable table = WUN.B(manager, HDD.B(1588));
bool[] skipped = new bool[table.Rows.Count];
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if (! row.IsNull(HDD.B(19393) )) {
if (! row.IsNull( HDD.B(17220) )) {
if ( row[ HDD.B(17220) ].Equals( HDD.B(476) )) {
skipped[ index ] = true;
continue;
}
}
skipped[ index ] = false;
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
// This inner catch limits a missing-field exception to the current row. Later rows and the later
// passes still run.
try {
foreach ( string field in fields )
{
if (!( row.IsNull( field ))) {
this.SetValue( HDD.B(1588), field, record, row[ field ]);
}
}
} catch (Exception) {
}
}
}
table = WUN.B(manager, HDD.B(26352));
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if ( row.IsNull(HDD.B(19393) )) {
continue;
}
if (( index >= skipped.Length ) || (! skipped[ index ])) {
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
int position = 0;
foreach ( string column in sourceColumns )
{
if (!( row.IsNull( column ))) {
this.SetValue( HDD.B(26352), targetColumns[ position ], record, row[ column ]);
}
position++;
}
}
}
// This is a third table checked against the same positional flags. A skipped row n in table 1588
// also blocks row n here.
table = WUN.B(manager, HDD.B(14114));
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if ( row.IsNull(HDD.B(19393) )) {
continue;
}
if (( index >= skipped.Length ) || (! skipped[ index ])) {
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
try {
foreach ( string field in detailFields )
{
if (!( row.IsNull( field ))) {
this.SetValue( HDD.B(14114), field, record, row[ field ]);
}
}
} catch (Exception) {
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Works the same way as CopyIndexedRecords, using table 1603 and marker column 43210. It has
/// twelve paired columns: the first six keep their names, and the last six are sent under different
/// keys in table 26337.
/// </summary>
private void CopyIndexedRecordsWithMapping(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
string[] fields = new string[]{
HDD.B(22645), HDD.B(43221), HDD.B(43295), HDD.B(43238), HDD.B(43249),
HDD.B(43260), HDD.B(43295), HDD.B(43310), HDD.B(43267), HDD.B(43284),
HDD.B(43327), HDD.B(43346), HDD.B(43361), HDD.B(43376), HDD.B(43393), HDD.B(43410), HDD.B(36380),
HDD.B(36387), HDD.B(36394), HDD.B(43433) };
string[] sourceColumns = new string[]{
HDD.B(40524), HDD.B(40531), HDD.B(40538), HDD.B(40594),
HDD.B(40601), HDD.B(40608), HDD.B(773081), HDD.B(773090), HDD.B(773099),
HDD.B(773108), HDD.B(773117), HDD.B(773126) };
string[] targetColumns = new string[]{
HDD.B(40524), HDD.B(40531), HDD.B(40538), HDD.B(40594),
HDD.B(40601), HDD.B(40608), HDD.B(40545), HDD.B(40552), HDD.B(40559),
HDD.B(40615), HDD.B(40622), HDD.B(40629) };
DataTable table = WUN.B(manager, HDD.B(1603));
bool[] skipped = new bool[table.Rows.Count];
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if (! row.IsNull(HDD.B(19393) )) {
if (! row.IsNull( HDD.B(43210) )) {
if ( row[ HDD.B(43210) ].Equals( HDD.B(476) )) {
skipped[ index ] = true;
continue;
}
}
skipped[ index ] = false;
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
foreach ( string field in fields )
{
if (!( row.IsNull( field ))) {
this.SetValue( HDD.B(1603), field, record, row[ field ]);
}
}
}
}
table = WUN.B(manager, HDD.B(26337));
for ( int index = 0; index < table.Rows.Count; index++ )
{
DataRow row = table.Rows[ index ];
if ( row.IsNull(HDD.B(19393) )) {
continue;
}
if (( index >= skipped.Length ) || (! skipped[ index ])) {
int record = Convert.ToInt32( row[ HDD.B(19393) ]);
int position = 0;
foreach ( string column in sourceColumns )
{
if (!( row.IsNull( column ))) {
this.SetValue( HDD.B(26337), targetColumns[ position ], record, row[ column ]);
}
position++;
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs only for the first region key. It sends row-0 columns from three tables to column 2169 of
/// each table. Each table is checked independently, so a missing table skips only its own step.
/// </summary>
private void CopyRegionFieldsFirst(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(25617));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(529) ] != null ) {
this.SetValue( HDD.B(25617), HDD.B(2169), row[ HDD.B(529) ]);
}
}
}
table = WUN.B(manager, HDD.B(25632));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(1948) ] != null ) {
this.SetValue( HDD.B(25632), HDD.B(2169), row[ HDD.B(1948) ]);
}
}
}
table = WUN.B(manager, HDD.B(25875));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(2058) ] != null ) {
this.SetValue( HDD.B(25875), HDD.B(2169), row[ HDD.B(2058) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs only for the second region key. It sends column 516 from row 0 of table 26308 under column
/// key 5674.
/// </summary>
private void CopyRegionFieldsSecond(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(26308));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(516) ] != null ) {
this.SetValue( HDD.B(26308), HDD.B(5674), row[ HDD.B(516) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs only for the third region key. It sends column 5541 from row 0 of table 25921 under column
/// key 5652.
/// </summary>
private void CopyRegionFieldsThird(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(25921));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(5541) ] != null ) {
this.SetValue( HDD.B(25921), HDD.B(5652), row[ HDD.B(5541) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs only for the fourth region key. It sends column 1948 from row 0 of table 25973 under column
/// key 5652.
/// </summary>
private void CopyRegionFieldsFourth(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(25973));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(1948) ] != null ) {
this.SetValue( HDD.B(25973), HDD.B(5652), row[ HDD.B(1948) ]);
}
}
}
}
catch (Exception) {
}
}
/// <summary>
/// Runs only for the fifth region key. It sends column 1948 from row 0 of table 26025 under column
/// key 5652.
/// </summary>
private void CopyRegionFieldsFifth(ZenleRex.TaxEngine.TaxEngineManager manager) {
try {
DataTable table = WUN.B(manager, HDD.B(26025));
if (table != null) {
if ( table.Rows.Count != 0) {
DataRow row = table.Rows[ 0 ];
if ( table.Columns[ HDD.B(1948) ] != null ) {
this.SetValue( HDD.B(26025), HDD.B(5652), row[ HDD.B(1948) ]);
}
}
}
}
catch (Exception) {
}
}
#endregion

}
}
