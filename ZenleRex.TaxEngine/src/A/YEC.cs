/*
 * Recalculates one indexed statement that is split across two data rows: SK (a GPC row) and ccaRow
 * (the HPC row at the same index WK). GIB must run before FIB is read or any output is produced.
 * It validates the two date fields, totals the paired entry amounts, and assigns each class line
 * its additions, dispositions and rate. It then caps each line claim, applies the share
 * percentage, and derives the net amounts and each owner's portion. DO, EO and FO then emit the
 * stored values as text lines, an XML rental object, or a single record, all driven by the
 * lineCodes table. EIB copies a row into another return.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
namespace A {
public class YEC : FR {
public static int UL = 12;
/// <summary>
/// Number of class lines; every line-suffixed column is read for suffixes 1 through IL.
/// </summary>
protected static int IL = 6;
/// <summary>
/// Class numbers that are accepted. A line's class must equal one entry exactly, compared as a
/// double, to get additions, dispositions and a rate. classSeen in GIB is indexed in parallel with
/// this array.
/// </summary>
protected static double[] RK = { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 16.0, 17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0, 33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0, 50.0, 52.0 };
/// <summary>
/// Each row holds an output code, a source column name and a selector. Rows whose selector equals
/// JDD.B(532) read from SK, and the rest read from ccaRow. DO, EO and FO all walk the rows in this
/// order, so row order is output order.
/// </summary>
private static string[,] lineCodes = {
{JDD.B(977381), JDD.B(977390), JDD.B(532)},
{JDD.B(809226), JDD.B(69428), JDD.B(532)},
{JDD.B(13259), JDD.B(809235), JDD.B(532)},
{JDD.B(809333), JDD.B(69539), JDD.B(532)},
{JDD.B(809378), JDD.B(69594), JDD.B(532)},
{JDD.B(809387), JDD.B(69605), JDD.B(532)},
{JDD.B(809396), JDD.B(69616), JDD.B(532)},
{JDD.B(809405), JDD.B(69627), JDD.B(532)},
{JDD.B(809414), JDD.B(69649), JDD.B(532)},
{JDD.B(809423), JDD.B(69660), JDD.B(532)},
{JDD.B(809441), JDD.B(69682), JDD.B(532)},
{JDD.B(809450), JDD.B(69693), JDD.B(532)},
{JDD.B(809468), JDD.B(69715), JDD.B(532)},
{JDD.B(9129), JDD.B(69726), JDD.B(532)},
{JDD.B(809477), JDD.B(69737), JDD.B(532)},
{JDD.B(809486), JDD.B(69748), JDD.B(532)},
{JDD.B(977401), JDD.B(977410), JDD.B(532)},
{JDD.B(12126), JDD.B(977421), JDD.B(532)},
{JDD.B(808648), JDD.B(73229), JDD.B(532)},
{JDD.B(977432), JDD.B(73240), JDD.B(532)},
{JDD.B(977441), JDD.B(73251), JDD.B(532)},
{JDD.B(808559), JDD.B(808568), JDD.B(532)},
{JDD.B(808630), JDD.B(68927), JDD.B(532)},
{JDD.B(808639), JDD.B(73262), JDD.B(532)},
{JDD.B(12153), JDD.B(808657), JDD.B(532)},
{JDD.B(808670), JDD.B(808679), JDD.B(535)},
{JDD.B(808690), JDD.B(65946), JDD.B(535)},
{JDD.B(808699), JDD.B(808708), JDD.B(535)},
{JDD.B(808719), JDD.B(808728), JDD.B(535)},
{JDD.B(808739), JDD.B(66027), JDD.B(535)},
{JDD.B(808748), JDD.B(66038), JDD.B(535)}
};
protected ZenleRex.TaxEngine.TaxDataRep.GPC SK;
private ZenleRex.TaxEngine.TaxDataRep.HPC ccaRow;
protected int WK;
/// <summary>
/// Written only by GIB and read by FIB. It stays zero until GIB has run.
/// </summary>
private double ccaClaimTotal;
/// <summary>
/// Both rows are taken at the same index, so both tables must hold a row at index.
/// </summary>
public YEC(OBB taxReturn, int index) : base(taxReturn) {
SK = CMU.B(J.KD).Rows[index] as ZenleRex.TaxEngine.TaxDataRep.GPC;
ccaRow = BMU.B(J.KD).Rows[index] as ZenleRex.TaxEngine.TaxDataRep.HPC;
SK.R = JDD.B(12850);
WK = index;
}
protected int ML {
get {
return WK;
}
}
protected virtual bool JQ {
get {
return false;
}
}
/// <summary>
/// Returns at once when source.GC is false. Otherwise it copies the main row at index, minus
/// excludedColumns, and every column of the second table into the return obtained from BYC.ZB. It
/// then fills the owner slot whose name matches the target's owner name.
/// </summary>
public static void EIB(OBB source, int index) {
// The first two excluded columns are recomputed in the finally block. The last one is rewritten
// from the matched slot's percentage.
string[] excludedColumns = {JDD.B(503), JDD.B(809028), JDD.B(69321), JDD.B(69328), JDD.B(69335), JDD.B(353)};
if(!source.GC) {
return;
}
OBB target = BYC.ZB(source.HC);
ZenleRex.TaxEngine.TaxDataRep.GPC sourceRow = CMU.B(source.KD).Rows[index] as ZenleRex.TaxEngine.TaxDataRep.GPC;
ZenleRex.TaxEngine.TaxDataRep.HPC sourceCcaRow = BMU.B(source.KD).Rows[index] as ZenleRex.TaxEngine.TaxDataRep.HPC;
try {
// SD(true) is paired with TD in the finally block, so TD runs even when copying throws partway.
target.SD(true);
foreach(DataColumn column in sourceRow.Table.Columns) {
bool excluded = false;
foreach(string name in excludedColumns) {
if(name.Equals(column.ColumnName)) {
excluded = true;
}
}
if(!excluded) {
target.AE(JDD.B(1751), column.ColumnName, index, source.UE(JDD.B(1751), column.ColumnName, index));
}
}
foreach(DataColumn ccaColumn in sourceCcaRow.Table.Columns) {
target.AE(JDD.B(50293), ccaColumn.ColumnName, index, source.UE(JDD.B(50293), ccaColumn.ColumnName, index));
}
string ownerName = target.SE(JDD.B(486), JDD.B(49143));
string ownerSlot = "";
// The four name fields are tried in order and the first match wins. A field is compared only when
// its preceding check is false.
if(!sourceRow.EF() && sourceRow.S.Equals(ownerName)) {
ownerSlot = JDD.B(532);
} else if(!sourceRow.QF() && sourceRow.Y.Equals(ownerName)) {
ownerSlot = JDD.B(535);
} else if(!sourceRow.CG() && sourceRow.EB.Equals(ownerName)) {
ownerSlot = JDD.B(7323);
} else if(!sourceRow.OG() && sourceRow.KB.Equals(ownerName)) {
ownerSlot = JDD.B(11856);
}
// Runs only when a slot matched. It writes the two name parts, B and Q into that slot, then copies
// the slot's percentage into the main percentage column.
if(ownerSlot.Length != 0) {
target.AE(JDD.B(1751), JDD.B(6309) + ownerSlot + JDD.B(977254), index, source.SE(JDD.B(486), JDD.B(49143)));
target.AE(JDD.B(1751), JDD.B(6309) + ownerSlot + JDD.B(977265), index, source.SE(JDD.B(486), JDD.B(49162)));
target.AE(JDD.B(1751), JDD.B(6309) + ownerSlot + JDD.B(19633), index, sourceRow.B);
target.AE(JDD.B(1751), JDD.B(6309) + ownerSlot + JDD.B(353), index, sourceRow.Q);
target.AE(JDD.B(1751), JDD.B(353), index, source.QE(JDD.B(1751), JDD.B(6309) + ownerSlot + JDD.B(353), index));
}
} catch(Exception) {} finally {
target.TD();
// An empty middle part becomes a single separator; otherwise the middle part is wrapped in
// separators on both sides. This means a missing middle part never produces a double separator.
string middle = target.SE(JDD.B(486), JDD.B(17966));
if(middle.Length == 0) {
middle = JDD.B(420);
} else {
middle = JDD.B(420) + middle + JDD.B(420);
}
target.AE(JDD.B(1751), JDD.B(809028), index, target.SE(JDD.B(486), JDD.B(49143)) + middle + target.SE(JDD.B(486), JDD.B(49162)));
target.AE(JDD.B(1751), JDD.B(503), index, target.PE(JDD.B(486), JDD.B(503)));
target.XD(JDD.B(1751), JDD.B(68326), index, JDD.B(12850));
}
}
private double ToDoubleOrZero(object value) {
try {
return Convert.ToDouble(value);
} catch(Exception) {
return 0.0;
}
}
/// <summary>
/// Chooses whether GIB halves a line's net additions. The (int) cast truncates, so classes 10.1,
/// 43.1 and 43.2 fall to the default case and return true. A blank or unparseable class becomes 0,
/// which also returns true. Class 12 depends on FR(netAdditions, 500.001).
/// </summary>
protected bool BHB(int line, double netAdditions) {
double classNumber = ToDoubleOrZero(ccaRow[JDD.B(22566) + line]);
switch((int)classNumber) {
case 12:
return !this.FR(netAdditions, 500.001);
case 13:
case 14:
case 27:
case 34:
case 52:
return false;
default:
return true;
}
}
/// <summary>
/// Returns the percentage rate that GIB multiplies into the line base. The fractional classes are
/// tested first because the int switch would turn 43.2 into 43 and return 30 instead of 50. Any
/// class number not listed returns 0, which makes that line's maximum claim 0.
/// </summary>
protected double CHB(double classNumber) {
if(k(classNumber, 10.1) || k(classNumber, 43.1)) {
return 30.0;
} else if(k(classNumber, 43.2)) {
return 50.0;
}
switch((int)classNumber) {
case 1:
return 4.0;
case 2:
case 4:
return 6.0;
case 3:
case 26:
return 5.0;
case 5:
case 6:
return 10.0;
case 7:
return 15.0;
case 8:
return 20.0;
case 9:
case 39:
case 41:
case 44:
return 25.0;
case 10:
case 28:
case 38:
case 40:
case 43:
case 46:
return 30.0;
case 11:
return 35.0;
case 12:
case 13:
case 14:
case 23:
case 25:
case 27:
case 34:
case 52:
return 100.0;
case 16:
return 40.0;
case 17:
return 8.0;
case 18:
return 60.0;
case 20:
return 20.0;
case 21:
case 22:
case 29:
return 50.0;
case 30:
return 40.0;
case 31:
return 5.0;
case 32:
return 10.0;
case 42:
return 12.0;
case 33:
case 37:
return 15.0;
case 35:
return 7.0;
case 45:
return 45.0;
case 50:
return 55.0;
default:
return 0.0;
}
}
/// <summary>
/// YGB and ZGB bind every read and write to this statement's index WK.
/// </summary>
protected void YGB(string table, string column, double value) {
TR(table, column, WK, value);
}
protected double ZGB(string table, string column) {
return XQ(table, column, WK);
}
/// <summary>
/// Called with each line's additions and dispositions total; derived classes override it to observe
/// those values.
/// </summary>
protected virtual void KQ(string column, double value) {}
/// <summary>
/// Sums the six entry amounts whose class column equals classNumber. Example: if NC and DD both
/// hold 8, with ZC 1000 and PD 500, then line total is 1500. GIB computes ZC through RD before
/// calling this.
/// </summary>
private void AddClassAdditions(double classNumber, int line) {
double total = 0.0;
if(ccaRow.NC == classNumber) {
total += ccaRow.ZC;
}
if(ccaRow.OC == classNumber) {
total += ccaRow.AD;
}
if(ccaRow.PC == classNumber) {
total += ccaRow.BD;
}
if(ccaRow.DD == classNumber) {
total += ccaRow.PD;
}
if(ccaRow.ED == classNumber) {
total += ccaRow.QD;
}
if(ccaRow.FD == classNumber) {
total += ccaRow.RD;
}
YGB(JDD.B(50293), JDD.B(43515) + line, total);
KQ(JDD.B(43515) + line, total);
}
/// <summary>
/// Same matching as AddClassAdditions, over the six disposition entries FE, GE, HE, VE, WE and XE.
/// </summary>
private void AddClassDispositions(double classNumber, int line) {
double total = 0.0;
if(ccaRow.TD == classNumber) {
total += ccaRow.FE;
}
if(ccaRow.UD == classNumber) {
total += ccaRow.GE;
}
if(ccaRow.VD == classNumber) {
total += ccaRow.HE;
}
if(ccaRow.JE == classNumber) {
total += ccaRow.VE;
}
if(ccaRow.KE == classNumber) {
total += ccaRow.WE;
}
if(ccaRow.LE == classNumber) {
total += ccaRow.XE;
}
YGB(JDD.B(50293), JDD.B(43532) + line, total);
KQ(JDD.B(43532) + line, total);
}
/// <summary>
/// Scales the last claim total by SK.Q percent only when the share flag is set and Q is nonzero.
/// Example: total 2000, Q 50 gives 1000. The result is true when that claim is positive and SK.UD
/// is negative or passes CR.
/// </summary>
public bool FIB {
get {
bool shareOnly = YQ(SK, JDD.B(62330)).Equals(JDD.B(6309));
double claim = ccaClaimTotal;
if(SK.Q != 0.0) {
if(shareOnly) {
claim *= SK.Q / 100.0;
}
}
return (SK.UD < 0.0 || CR(SK.UD)) && claim > 0;
}
}
/// <summary>
/// Runs GIB with no extra claim to distribute and discards whatever remains of it.
/// </summary>
public override string QN() {
double extraClaim = 0.0;
return GIB(ref extraClaim);
}
/// <summary>
/// extraClaim is an in/out pool. Any part used to raise SK.PD up to the unused room is removed, and
/// the remainder is returned for the caller's next statement. Returns JDD.B(1773) when either row
/// is missing and "" after a date error. Returns JDD.B(2265) on completion.
/// </summary>
public string GIB(ref double extraClaim) {
if(SK == null || ccaRow == null) {
return JDD.B(1773);
}
if(SK.B == 0 || SK.AE() || (SK.D.Length == 0)) {
SK.B = 0;
SK.B = Q.B;
}
string middle = YQ(Q, JDD.B(17966));
if(middle.Length == 0) {
middle = JDD.B(420);
} else {
middle = JDD.B(420) + middle + JDD.B(420);
}
SK.D = Q.C + middle + Q.D;
// An 8-character date must have first four characters equal to OBB.C. Any other non-empty length
// is also an error. Either error is reported, clears the field and stops before any amount
// changes; an empty date passes.
string fromDate = YQ(SK, JDD.B(68166));
if(fromDate.Length == 8) {
if(!fromDate.Substring(0, 4).Equals(OBB.C)) {
J.GF(UEC.C, VEC.LB, JDD.B(977276) + WK + JDD.B(414));
SK.E = "";
return "";
}
} else if(fromDate.Length != 0) {
J.EF(UEC.C, VEC.JB);
SK.E = "";
return "";
}
string toDate = YQ(SK, JDD.B(44064));
if(toDate.Length == 8) {
if(!toDate.Substring(0, 4).Equals(OBB.C)) {
J.GF(UEC.C, VEC.OB, JDD.B(977276) + WK + JDD.B(414));
SK.F = "";
return "";
}
} else if(toDate.Length != 0) {
J.EF(UEC.C, VEC.JB);
SK.F = "";
return "";
}
// Each entry amount comes from UR over its column pair, and every group of three is subtotalled.
// These must run before the class loop, because AddClassAdditions and AddClassDispositions read
// them.
ccaRow.ZC = UR(ccaRow.TC, ccaRow.WC);
ccaRow.AD = UR(ccaRow.UC, ccaRow.XC);
ccaRow.BD = UR(ccaRow.VC, ccaRow.YC);
ccaRow.CD = ccaRow.ZC + ccaRow.AD + ccaRow.BD;
ccaRow.PD = UR(ccaRow.JD, ccaRow.MD);
ccaRow.QD = UR(ccaRow.KD, ccaRow.ND);
ccaRow.RD = UR(ccaRow.LD, ccaRow.OD);
ccaRow.SD = ccaRow.PD + ccaRow.QD + ccaRow.RD;
ccaRow.FE = UR(ccaRow.ZD, ccaRow.CE);
ccaRow.GE = UR(ccaRow.AE, ccaRow.DE);
ccaRow.HE = UR(ccaRow.BE, ccaRow.EE);
ccaRow.IE = ccaRow.FE + ccaRow.GE + ccaRow.HE;
ccaRow.VE = UR(ccaRow.PE, ccaRow.SE);
ccaRow.WE = UR(ccaRow.QE, ccaRow.TE);
ccaRow.XE = UR(ccaRow.RE, ccaRow.UE);
ccaRow.YE = ccaRow.VE + ccaRow.WE + ccaRow.XE;
bool[] classSeen = new bool[RK.Length];
for(int i = 0; i < RK.Length; i++) {
classSeen[i] = false;
}
// The first line carrying a class gets its totals and rate. A later line with the same class
// reports VEC.BL and has its class reset to 0. A class that passes AR but is not in RK gets no
// write, so its rate column keeps its stored value.
for(int line = 1; line <= IL; line++) {
double classNumber = ZGB(JDD.B(50293), JDD.B(22566) + line);
if(AR(classNumber)) {
for(int j = 0; j < RK.Length; j++) {
if(!classSeen[j] && (classNumber == RK[j])) {
classSeen[j] = true;
AddClassAdditions(classNumber, line);
AddClassDispositions(classNumber, line);
YGB(JDD.B(50293), JDD.B(72306) + line, CHB(classNumber));
} else if(classSeen[j] && (classNumber == RK[j])) {
J.GF(UEC.C, VEC.BL, Convert.ToString(classNumber));
YGB(JDD.B(50293), JDD.B(22566) + line, 0.0);
break;
}
}
} else {
YGB(JDD.B(50293), JDD.B(72306) + line, 0.0);
}
}
DataTable ccaTable = J.ND(JDD.B(50293));
// Per line, closing = opening + additions − dispositions. Net additions from UR are halved when
// BHB allows, and the base comes from UR(closing, half). Example: opening 10000, additions 2000,
// dispositions 0 gives closing 12000; a base of 11000 at rate 30 gives maxClaim 3300.
for(int line = 1; line <= IL; line++) {
double openingBalance = ZGB(JDD.B(50293), JDD.B(22571) + line);
double additions = ZGB(JDD.B(50293), JDD.B(43515) + line);
double dispositions = ZGB(JDD.B(50293), JDD.B(43532) + line);
YGB(JDD.B(50293), JDD.B(67889) + line, (openingBalance + additions) - dispositions);
double netAdditions = UR(additions, dispositions);
if(BHB(line, netAdditions)) {
YGB(JDD.B(50293), JDD.B(67894) + line, netAdditions / 2.0);
} else {
YGB(JDD.B(50293), JDD.B(67894) + line, 0.0);
}
YGB(JDD.B(50293), JDD.B(67968) + line, UR(ZGB(JDD.B(50293), JDD.B(67889) + line), ZGB(JDD.B(50293), JDD.B(67894) + line)));
double maxClaim = ZGB(JDD.B(50293), JDD.B(67968) + line) * ZGB(JDD.B(50293), JDD.B(72306) + line) / 100.0;
// Unless ccaRow's flag is set, the claim is forced to maxClaim. J.UD is saved, set true for the
// direct table write and restored in finally, even on exception.
if(!XR(ccaRow, JDD.B(43314))) {
bool savedUpdating = J.UD;
try {
J.UD = true;
if(!k(ccaTable.Rows[WK][JDD.B(72311) + line], maxClaim)) {
ccaTable.Rows[WK][JDD.B(72311) + line] = maxClaim;
}
} finally {
J.UD = savedUpdating;
}
}
// A claim above maxClaim is lowered to it, while a lower claim is kept.
if(ccaTable != null) {
if(maxClaim < ZGB(JDD.B(50293), JDD.B(72311) + line)) {
bool savedUpdatingCapped = J.UD;
try {
J.UD = true;
if(!k(ccaTable.Rows[WK][JDD.B(72311) + line], maxClaim)) {
ccaTable.Rows[WK][JDD.B(72311) + line] = maxClaim;
}
} finally {
J.UD = savedUpdatingCapped;
}
}
}
// Balance left after the claim: closing minus the line claim.
YGB(JDD.B(50293), JDD.B(20638) + line, ZGB(JDD.B(50293), JDD.B(67889) + line) - ZGB(JDD.B(50293), JDD.B(72311) + line));
}
double totalClaim = 0.0;
for(int line = 1; line <= IL; line++) {
totalClaim += ZGB(JDD.B(50293), JDD.B(72311) + line);
}
ccaClaimTotal = ccaRow.FC = totalClaim;
// When the share flag is set or Q is 0, the full claim goes to SK.PD; otherwise it is scaled by Q
// percent. Example: total 4000, Q 25, flag clear gives 1000.
bool shareOnly = YQ(SK, JDD.B(62330)).Equals(JDD.B(6309));
if(SK.Q == 0.0 || shareOnly) {
SK.PD = totalClaim;
} else {
SK.PD = (totalClaim * SK.Q) / 100.0;
}
SK.AC = SK.XB + SK.YB + SK.ZB;
SK.CC = SK.AC + SK.BC;
// Each of the thirteen fields RC through DD is capped at its partner EC through QC. This happens
// before ED sums them.
if(SK.RC > SK.EC) {
SK.RC = SK.EC;
}
if(SK.SC > SK.FC) {
SK.SC = SK.FC;
}
if(SK.TC > SK.GC) {
SK.TC = SK.GC;
}
if(SK.UC > SK.HC) {
SK.UC = SK.HC;
}
if(SK.VC > SK.IC) {
SK.VC = SK.IC;
}
if(SK.WC > SK.JC) {
SK.WC = SK.JC;
}
if(SK.XC > SK.KC) {
SK.XC = SK.KC;
}
if(SK.YC > SK.LC) {
SK.YC = SK.LC;
}
if(SK.ZC > SK.MC) {
SK.ZC = SK.MC;
}
if(SK.AD > SK.NC) {
SK.AD = SK.NC;
}
if(SK.BD > SK.OC) {
SK.BD = SK.OC;
}
if(SK.CD > SK.PC) {
SK.CD = SK.PC;
}
if(SK.DD > SK.QC) {
SK.DD = SK.QC;
}
// FD sums EC..QC and ED sums the capped RC..DD. GD is their difference, and HD is CC minus GD.
SK.FD = ((((((((((((SK.EC + SK.FC) + SK.GC) + SK.HC) + SK.IC) + SK.JC) + SK.KC) + SK.LC) + SK.MC) + SK.NC) + SK.OC) + SK.PC) + SK.QC);
SK.ED = ((((((((((((SK.RC + SK.SC) + SK.TC) + SK.UC) + SK.VC) + SK.WC) + SK.XC) + SK.YC) + SK.ZC) + SK.AD) + SK.BD) + SK.CD) + SK.DD);
SK.GD = SK.FD - SK.ED;
SK.HD = SK.CC - SK.GD;
if(SK.Q == 0.0 || shareOnly) {
SK.ID = SK.HD;
} else {
SK.ID = (SK.HD * SK.Q) / 100.0;
}
SK.KD = SK.ID - SK.JD;
SK.MD = (SK.KD + SK.LD);
SK.OD = SK.MD - SK.ND;
// A negative OD drops the claim to 0, and otherwise the claim is capped at OD. Example: OD 800 and
// PD 1000 give PD 800.
if(SK.OD < 0.0) {
SK.PD = 0.0;
} else if(SK.PD > SK.OD) {
SK.PD = SK.OD;
}
// claimedFull brings SK.PD back to the full-amount scale, and unusedClaim converts the room that
// is left into share terms. Example: total 4000 with Q 50 gives factor 0.5, and PD 1500 gives
// claimedFull 3000.
double claimedFull = 0.0;
double shareFactor = 1.0;
if(SK.Q == 0.0 || shareOnly) {
shareFactor = 1.0;
} else {
shareFactor = SK.Q / 100.0;
}
claimedFull = (SK.PD * 1.0) / shareFactor;
double unusedClaim = UR(totalClaim, claimedFull) * shareFactor;
// If the pool is larger than the unused room, PD rises to the full total times the factor and the
// pool shrinks by the room. Otherwise the whole pool is added and zeroed.
if(!CR(unusedClaim)) {
if(extraClaim > unusedClaim) {
SK.PD = totalClaim * shareFactor;
extraClaim -= unusedClaim;
} else {
SK.PD += extraClaim;
extraClaim = 0.0;
}
ccaRow.FC = (SK.PD * 1.0) / shareFactor;
// Lines are walked in order, each claim below the remainder being consumed in full. The first line
// that is not below the remainder is set to it, and the remainder becomes 0, so later non-negative
// claims are set to 0. Example: claims 1000, 2000, 500 with remaining 2500 become 1000, 1500 and
// 0.
double remainingClaim = (SK.PD * 1.0) / shareFactor;
for(int line = 1; line <= IL; line++) {
double lineClaim = ZGB(JDD.B(50293), JDD.B(72311) + line);
if(lineClaim < remainingClaim) {
remainingClaim -= lineClaim;
} else if(!XR(ccaRow, JDD.B(43314))) {
bool savedUpdatingSpread = J.UD;
try {
J.UD = true;
if(!k(ccaTable.Rows[WK][JDD.B(72311) + line], remainingClaim)) {
ccaTable.Rows[WK][JDD.B(72311) + line] = remainingClaim;
}
YGB(JDD.B(50293), JDD.B(20638) + line, ZGB(JDD.B(50293), JDD.B(67889) + line) - ZGB(JDD.B(50293), JDD.B(72311) + line));
remainingClaim = 0;
} finally {
J.UD = savedUpdatingSpread;
}
}
}
}
SK.QD = SK.OD - SK.PD;
if(SK.Q == 0.0 || !shareOnly) {
SK.RD = SK.QD;
} else {
SK.RD = (SK.QD * SK.Q) / 100.0;
}
// UD combines SD with the share-adjusted RD and subtracts TD.
SK.UD = (SK.SD + SK.RD) - SK.TD;
if(BR(SK.UD) && DR(SK.CC)) {
SK.DC = 1.0;
} else {
SK.DC = SK.CC;
}
if(DR(SK.UD) && BR(SK.CC)) {
SK.VD = 1.0;
} else {
SK.VD = SK.UD;
}
NU();
// ownerBase is HD minus the claim on the full scale and stays 0 when Q is 0. Each of four slots
// with a percentage above 0 and at most 100, plus a rounding margin, gets that share. Example:
// base 8000 at 25 gives 2000.
double ownerBase = 0.0;
if(SK.Q != 0) {
ownerBase = SK.HD - (shareOnly ? SK.PD : (((SK.PD * 100.0) / SK.Q)));
}
for(int i = 0; i < 4; i++) {
string ownerNo = Convert.ToString(i + 1);
double percentage = YR(SK[JDD.B(6309) + ownerNo + JDD.B(353)]);
if(percentage > 0 && percentage <= 100.00000001) {
SK[JDD.B(6309) + ownerNo + JDD.B(977287)] = (ownerBase * percentage) / 100.0;
} else {
SK[JDD.B(6309) + ownerNo + JDD.B(977287)] = 0.0;
}
}
return JDD.B(2265);
}
/// <summary>
/// When CR(SK.UD) holds, the result depends on CR(SK.CC); otherwise it is true. TN and DO produce
/// nothing when it is false.
/// </summary>
public override bool RN {
get {
return CR(SK.UD) ? !CR(SK.CC) : true;
}
}
/// <summary>
/// The optional 9- and 8-character fields must match their length and pass ER.PQ. The address text
/// from SS and the postal code are both required.
/// </summary>
protected override StringCollection TN {
get {
StringCollection errors = new StringCollection();
if(!RN) {
return errors;
}
ES(errors, YQ(SK, JDD.B(68166)), YQ(SK, JDD.B(44064)), XR(SK, JDD.B(68175)), JDD.B(53655));
string text = YQ(SK, JDD.B(72823));
if(text.Length != 0) {
if(text.Length != 9 || !global::A.ER.PQ(text)) {
errors.Add(XEC.I(VEC.UJ, JDD.B(53655)));
}
}
text = YQ(SK, JDD.B(72834));
if(text.Length != 0) {
if(text.Length != 8 || !global::A.ER.PQ(text)) {
errors.Add(XEC.I(VEC.VJ, JDD.B(53655)));
}
}
text = SS(YQ(SK, JDD.B(72893)));
string postalCode = YQ(SK, JDD.B(72932));
if(text.Length == 0 || postalCode.Length == 0) {
errors.Add(XEC.I(VEC.WJ, JDD.B(53655)));
}
return errors;
}
}
/// <summary>
/// Every line ends with character 13 and increments lineCount. The updated count is returned so the
/// caller can continue numbering; when RN is false the count comes back unchanged.
/// </summary>
public override int DO(StreamWriter writer, int lineCount, int formNumber) {
char newline = Convert.ToChar(13);
if(!RN) {
return lineCount;
}
string text;
double amount;
string formNo = Convert.ToString(formNumber);
writer.Write(JDD.B(12943) + formNo + newline);
++lineCount;
writer.Write(JDD.B(12972) + newline);
++lineCount;
string combinedCode = YQ(SK, JDD.B(61562)) + YQ(SK, JDD.B(61569)) + YQ(SK, JDD.B(61576));
if(combinedCode.Length != 0) {
writer.Write(JDD.B(12985) + combinedCode + newline);
++lineCount;
}
writer.Write(JDD.B(13000) + YQ(SK, JDD.B(68326)) + newline);
++lineCount;
text = YQ(SK, JDD.B(72823));
if(text.Length == 9) {
writer.Write(JDD.B(13015) + text + newline);
++lineCount;
}
text = YQ(SK, JDD.B(72834));
if(text.Length == 8) {
writer.Write(JDD.B(13030) + text + newline);
++lineCount;
}
writer.Write(JDD.B(13045) + YQ(SK, JDD.B(68166)) + newline);
++lineCount;
writer.Write(JDD.B(13062) + YQ(SK, JDD.B(44064)) + newline);
++lineCount;
// An empty name is replaced by JDD.B(420), and a longer one is cut to 30 characters.
text = RS(YQ(SK, JDD.B(72808)));
if(text.Length == 0) {
text = JDD.B(420);
} else if(text.Length > 30) {
text = text.Substring(0, 30);
}
writer.Write(JDD.B(13079) + text + newline);
++lineCount;
text = SS(YQ(SK, JDD.B(72893)));
string postalCode = YQ(SK, JDD.B(72932));
// Written only when both address text and postal code are present.
if(text.Length != 0) {
if(postalCode.Length != 0) {
if(text.Length > 30) {
text = text.Substring(0, 30);
}
writer.Write(JDD.B(7144) + text + JDD.B(1662) + postalCode + newline);
++lineCount;
}
}
writer.Write(JDD.B(977294) + newline);
++lineCount;
if(XR(SK, JDD.B(68175))) {
writer.Write(JDD.B(13143) + newline);
++lineCount;
}
// Q×100 is rounded and left-padded with JDD.B(483) to four characters, and it is written only if
// it is exactly four. Example: 37.5 gives 3750, while 100 gives 10000, which has five characters
// and is skipped.
if(AR(SK.Q)) {
int percentInt = (int)Math.Round(SK.Q * 100.0);
string percentText = Convert.ToString(percentInt);
while(percentText.Length < 4) {
percentText = JDD.B(483) + percentText;
}
if(percentText.Length == 4) {
writer.Write(JDD.B(13164) + percentText + newline);
++lineCount;
}
}
// A slot counts as an owner when either name part is non-empty. Owners are numbered consecutively,
// so filled slots 1 and 3 become owners 1 and 2.
bool[] hasOwner = new bool[5];
bool anyOwner = false;
for(int i = 0; i < 4; i++) {
if(YQ(JDD.B(1751), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977254)).Length != 0 || YQ(JDD.B(1751), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977265)).Length != 0) {
hasOwner[i] = true;
anyOwner = true;
} else {
hasOwner[i] = false;
}
}
if(anyOwner) {
int ownerNumber = 1;
for(int i = 0; i < 4; i++) {
if(hasOwner[i]) {
string slot = Convert.ToString(i + 1);
string ownerId = YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(19633));
// An identifier that is not 8 characters long is replaced by JDD.B(7289).
if(ownerId.Length != 8) {
ownerId = JDD.B(7289);
}
writer.Write(JDD.B(809037) + Convert.ToString(ownerNumber) + newline);
++lineCount;
writer.Write(JDD.B(809048) + ownerId + newline);
++lineCount;
// When only one name part exists, a fixed line stands in for the missing one.
if(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265)).Length == 0) {
writer.Write(JDD.B(7041) + QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254)), 30) + newline);
++lineCount;
writer.Write(JDD.B(977315) + newline);
++lineCount;
} else if(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254)).Length == 0) {
writer.Write(JDD.B(977332) + newline);
++lineCount;
writer.Write(JDD.B(7056) + QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265)), 30) + newline);
++lineCount;
} else {
writer.Write(JDD.B(7041) + QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254)), 30) + newline);
++lineCount;
writer.Write(JDD.B(7056) + QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265)), 30) + newline);
++lineCount;
}
// The owner percentage times 10000 is rounded and padded to six characters. Example: 25 gives
// 250000, and 3.5 gives 35000 padded to six characters.
int ownerPercent = (int)Math.Round(YR(SK[JDD.B(6309) + slot + JDD.B(353)]) * 10000.0);
if(ownerPercent != 0) {
string ownerShare = Convert.ToString(ownerPercent);
while(ownerShare.Length < 6) {
ownerShare = JDD.B(483) + ownerShare;
}
ownerShare = ownerShare.Substring(0, 6);
writer.Write(JDD.B(809076) + ownerShare + newline);
++lineCount;
}
++ownerNumber;
}
}
}
writer.Write(JDD.B(13189) + newline);
++lineCount;
// The zero test truncates before rounding, so 0.7 is skipped and 1234.56 is written as 1234.
for(int i = 0; i < lineCodes.GetLength(0); i++) {
DataRow row;
if(!lineCodes[i, 2].Equals(JDD.B(532))) {
row = ccaRow;
} else {
row = SK;
}
amount = YR(row[lineCodes[i, 1]]);
if((int)amount != 0) {
amount = System.Math.Round(amount, 2);
text = Convert.ToString((int)amount);
writer.Write(JDD.B(9561) + lineCodes[i, 0] + JDD.B(1662) + text + newline);
++lineCount;
}
}
// When the integer part of HD is 0, an extra fixed line is added.
if((int)SK.HD == 0) {
writer.Write(JDD.B(977349) + newline);
++lineCount;
}
return lineCount;
}
/// <summary>
/// Builds the same content into the rental object. The combined code is set only when it is 15
/// characters or fewer, and the address only when the postal code is exactly 6 characters.
/// </summary>
public override void EO(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int index) {
ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType rental = NKD.B();
string combinedCode = YQ(SK, JDD.B(61562)) + YQ(SK, JDD.B(61569)) + YQ(SK, JDD.B(61576));
if(combinedCode.Length != 0) {
if(combinedCode.Length <= 15) {
MKD.B(rental, combinedCode);
}
}
LKD.B(rental, YQ(SK, JDD.B(68326)));
string text = YQ(SK, JDD.B(72823));
if(text.Length == 9) {
KKD.B(rental, text);
}
text = YQ(SK, JDD.B(72834));
if(text.Length == 8) {
HMU.B(rental, text);
}
JKD.B(rental, JT(YQ(SK, JDD.B(68166))));
IKD.B(rental, JT(YQ(SK, JDD.B(44064))));
text = SS(YQ(SK, JDD.B(72893)));
string postalCode = YQ(SK, JDD.B(72932));
if(text.Length != 0 && postalCode.Length == 6) {
GMU.B(rental, EKU.B());
if(text.Length > 30) {
text = text.Substring(0, 30);
}
AKU.B(FMU.B(rental), BKU.B());
BID.B(YJU.B(FMU.B(rental)), text);
CKU.B(FMU.B(rental), postalCode);
}
if(XR(SK, JDD.B(68175))) {
HKD.B(rental, ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1);
GKD.B(rental, true);
}
if(AR(SK.Q)) {
int percentInt = (int)Math.Round(SK.Q * 100.0);
string percentText = Convert.ToString(percentInt);
while(percentText.Length < 4) {
percentText = JDD.B(483) + percentText;
}
if(percentText.Length == 4) {
FKD.B(rental, percentText);
EKD.B(rental, true);
}
}
bool[] hasOwner = new bool[5];
int ownerCount = 0;
for(int i = 0; i < 4; i++) {
if(YQ(JDD.B(1751), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977254)).Length != 0 || YQ(JDD.B(1751), JDD.B(6309) + Convert.ToString(i + 1) + JDD.B(977265)).Length != 0) {
hasOwner[i] = true;
ownerCount++;
} else {
hasOwner[i] = false;
}
}
if(ownerCount != 0) {
int ownerPosition = 0;
// The owner array is sized to the counted owners and filled in slot order, so it has no empty
// entries.
EMU.B(rental, new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[ownerCount]);
for(int i = 0; i < 4; i++) {
if(hasOwner[i]) {
ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType owner = RLU.B();
DMU.B(rental)[ownerPosition++] = owner;
string slot = Convert.ToString(i + 1);
string ownerId = YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(19633));
if(ownerId.Length == 8) {
HLU.B(owner, ownerId);
} else {
HLU.B(owner, JDD.B(7289));
}
if(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254)).Length != 0) {
MLU.B(owner, NLU.B());
PLU.B(KLU.B(owner), VHD.B());
VGD.B(OLU.B(KLU.B(owner)), QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254)), 30));
}
if(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265)).Length != 0) {
// The name container is created here when the first part was absent.
if(KLU.B(owner) == null) {
MLU.B(owner, NLU.B());
}
LLU.B(KLU.B(owner), YHD.B());
VGD.B(JLU.B(KLU.B(owner)), QS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265)), 30));
}
int ownerPercent = (int)Math.Round(YR(SK[JDD.B(6309) + slot + JDD.B(353)]) * 10000.0);
if(ownerPercent != 0) {
ILU.B(owner, (decimal)ownerPercent);
}
}
}
}
// The first pass counts lines so the array is sized exactly. It must apply the same (int)amount
// test as the fill loop, plus the HD entry that goes last.
int lineCount = 0;
int lineIndex = 0;
while(lineIndex < lineCodes.GetLength(0)) {
DataRow row;
if(!lineCodes[lineIndex, 2].Equals(JDD.B(532))) {
row = ccaRow;
} else {
row = SK;
}
double amount = YR(row[lineCodes[lineIndex, 1]]);
if((int)amount != 0) {
lineCount++;
}
lineIndex++;
}
if(((int)SK.HD) == 0) {
lineCount++;
}
DKD.B(rental, new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[lineCount]);
int linePosition = 0;
for(int i = 0; i < lineCodes.GetLength(0); i++) {
DataRow row;
if(!lineCodes[i, 2].Equals(JDD.B(532))) {
row = ccaRow;
} else {
row = SK;
}
double amount = YR(row[lineCodes[i, 1]]);
if((int)amount != 0) {
CKD.B(rental)[linePosition++] = FT(lineCodes[i, 0], (double)((int)amount));
}
}
if(((int)SK.HD) == 0) {
CKD.B(rental)[linePosition] = FT(JDD.B(12126), 1.0);
}
SFD.B(financialData, rental);
QFD.B(financialData, ZenleRex.TaxEngine.CRAXML.ItemChoiceType.RealEstateRentalData);
}
/// <summary>
/// Builds the fixed-layout record, padding fields through PS to widths 30, 30, 6, 9, 8 and 15.
/// </summary>
public override string FO() {
string record = JDD.B(532);
record += JDD.B(9071);
record += JDD.B(532);
record += JDD.B(12850);
record += Q.B.ToString();
record += PS(RS(YQ(SK, JDD.B(72808))), 30);
record += PS(SS(YQ(SK, JDD.B(72893))), 30);
record += PS(YQ(SK, JDD.B(72932)), 6, ' ');
record += YQ(SK, JDD.B(68166));
record += YQ(SK, JDD.B(44064));
record += PS(YQ(SK, JDD.B(72823)), 9, '0');
string percentText = JDD.B(9102);
// The default JDD.B(9102) stays when SK.AF() is true, when Q fails AR, or when k matches Q against
// 100.
if(!SK.AF() && AR(SK.Q) && !k(SK.Q, 100.0)) {
int percentInt = (int)Math.Round(SK.Q * 100.0);
percentText = Convert.ToString(percentInt);
while(percentText.Length < 4) {
percentText = JDD.B(483) + percentText;
}
}
record += percentText;
record += PS(YQ(SK, JDD.B(72834)), 8, '0');
if(XR(SK, JDD.B(68175))) {
record += JDD.B(532);
} else {
record += JDD.B(535);
}
string combinedCode = YQ(SK, JDD.B(61562)) + YQ(SK, JDD.B(61569)) + YQ(SK, JDD.B(61576));
record += PS(combinedCode, 15);
// Only the first three owner slots are emitted; each gets two name fields, an identifier and a
// six-character share.
for(int i = 0; i < 3; i++) {
string slot = Convert.ToString(i + 1);
record += PS(RS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977254))), 30);
record += PS(RS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(977265))), 30);
record += PS(YQ(JDD.B(1751), JDD.B(6309) + slot + JDD.B(19633)), 8, '0');
string ownerShare = JDD.B(9076);
int shareInt = (int)Math.Round(YR(SK[JDD.B(6309) + slot + JDD.B(353)]) * 10000.0);
if(shareInt != 0) {
ownerShare = Convert.ToString(shareInt);
while(ownerShare.Length < 6) {
ownerShare = JDD.B(483) + ownerShare;
}
ownerShare = ownerShare.Substring(0, 6);
}
record += ownerShare;
}
bool first = true;
for(int i = 0; i < lineCodes.GetLength(0); i++) {
DataRow row;
if(!lineCodes[i, 2].Equals(JDD.B(532))) {
row = ccaRow;
} else {
row = SK;
}
double amount = YR(row[lineCodes[i, 1]]);
if(AR(amount)) {
amount = System.Math.Round(amount, 2);
if((int)amount != 0) {
if(!first) {
record += JDD.B(417);
} else {
first = false;
}
string digits = Convert.ToString((int)System.Math.Abs(amount));
// Negative amounts get the JDD.B(9056) marker before their absolute integer digits. Entries after
// the first are preceded by JDD.B(417).
record = ((record + lineCodes[i, 0]) + (amount < 0 ? JDD.B(9056) : "")) + digits;
}
}
}
if((SK.HD) == 0) {
record += JDD.B(977370);
}
record += JDD.B(9138);
return record;
}
}
}
