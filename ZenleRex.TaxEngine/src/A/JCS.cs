/*
 * Recomputes, validates and exports one copy of a five-part farming statement whose parts are
 * typed DataRows taken at the same index from five tables of O.AS. JCS holds those rows and the
 * index. GG fills the derived fields in a fixed order: first the amounts, then a six-row class
 * schedule (FillAdditions, FillDispositions, GetCcaRate), then ComputePart5,
 * ComputeInventoryAdjustment and ComputeFiscalPeriodIncome, each reading fields written earlier in
 * GG. OX runs GG before building a CRA.FarmingActivityDataType, HG builds one delimited text
 * record and AYI fills an MRQ declaration, and all three walk ReturnLines to choose which amounts
 * to emit. The static DEE and EEE act on a DCS and index through DM calls, without a JCS instance.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Specialized;
using System.Xml.Serialization;

using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

using CRA = ZenleRex.TaxEngine.CRAXML;
using MRQ = ZenleRex.TaxEngine.MRQXML;

namespace A {
public class JCS : KYN {
/// <summary>
/// Classes a schedule row may carry. The first row loop of GG writes additions, dispositions and
/// rate for a row only when its class equals one of these entries exactly, so a class such as 43.3
/// gets none of them written there.
/// </summary>
private static double[] CcaClasses={1,2,3,4,5,6,7,8,9,10,10.1,11,12,13,14,14.1,14.11,16,17,18,20,21,22,23,25,26,27,28,29,30,31,32,33,34,35,37,38,39,40,41,42,43,43.1,43.2,44,45,46,50,52,53,54,55};
/// <summary>
/// Each row holds a line code written to the output, the column read from the chosen part row, and
/// a part selector. OX, HG and AYI resolve the selector the same way: OIS.N(489), OIS.N(492) and
/// OIS.N(495) pick part1, part2 and part3, and any other value, as in the last seven rows, falls
/// through to part4. No row reads part5.
/// </summary>
private static string[,] ReturnLines={
{OIS.N(407783),OIS.N(407792),OIS.N(489)},
{OIS.N(407803),OIS.N(407812),OIS.N(489)},
{OIS.N(407823),OIS.N(407832),OIS.N(489)},
{OIS.N(407843),OIS.N(407852),OIS.N(489)},
{OIS.N(407863),OIS.N(407872),OIS.N(489)},
{OIS.N(407883),OIS.N(407892),OIS.N(489)},
{OIS.N(407903),OIS.N(407912),OIS.N(489)},
{OIS.N(407923),OIS.N(407932),OIS.N(489)},
{OIS.N(407943),OIS.N(407952),OIS.N(489)},
{OIS.N(407963),OIS.N(407972),OIS.N(489)},
{OIS.N(407983),OIS.N(407992),OIS.N(489)},
{OIS.N(408003),OIS.N(408012),OIS.N(489)},
{OIS.N(408023),OIS.N(408032),OIS.N(489)},
{OIS.N(408043),OIS.N(408052),OIS.N(489)},
{OIS.N(408063),OIS.N(408072),OIS.N(489)},
{OIS.N(408083),OIS.N(408092),OIS.N(489)},
{OIS.N(408103),OIS.N(408112),OIS.N(489)},
{OIS.N(408123),OIS.N(408132),OIS.N(489)},
{OIS.N(408143),OIS.N(408152),OIS.N(489)},
{OIS.N(408163),OIS.N(408172),OIS.N(489)},
{OIS.N(408183),OIS.N(408192),OIS.N(489)},
{OIS.N(408203),OIS.N(408212),OIS.N(489)},
{OIS.N(408223),OIS.N(408232),OIS.N(489)},
{OIS.N(408243),OIS.N(408252),OIS.N(489)},
{OIS.N(408263),OIS.N(408272),OIS.N(489)},
{OIS.N(408283),OIS.N(408292),OIS.N(489)},
{OIS.N(405534),OIS.N(405543),OIS.N(489)},
{OIS.N(408303),OIS.N(408312),OIS.N(489)},
{OIS.N(405614),OIS.N(405623),OIS.N(489)},
{OIS.N(408323),OIS.N(408332),OIS.N(489)},
{OIS.N(405634),OIS.N(405643),OIS.N(489)},
{OIS.N(405774),OIS.N(405783),OIS.N(489)},
{OIS.N(400833),OIS.N(408343),OIS.N(489)},
{OIS.N(405841),OIS.N(405850),OIS.N(492)},
{OIS.N(405861),OIS.N(405870),OIS.N(492)},
{OIS.N(405881),OIS.N(405890),OIS.N(492)},
{OIS.N(408356),OIS.N(408365),OIS.N(492)},
{OIS.N(408376),OIS.N(408385),OIS.N(492)},
{OIS.N(408396),OIS.N(408405),OIS.N(492)},
{OIS.N(405921),OIS.N(405930),OIS.N(492)},
{OIS.N(406454),OIS.N(406463),OIS.N(492)},
{OIS.N(405961),OIS.N(405970),OIS.N(492)},
{OIS.N(406514),OIS.N(406523),OIS.N(492)},
{OIS.N(406534),OIS.N(406543),OIS.N(492)},
{OIS.N(408416),OIS.N(408425),OIS.N(492)},
{OIS.N(406554),OIS.N(406563),OIS.N(492)},
{OIS.N(405981),OIS.N(405990),OIS.N(492)},
{OIS.N(406021),OIS.N(406030),OIS.N(492)},
{OIS.N(408436),OIS.N(408445),OIS.N(492)},
{OIS.N(406574),OIS.N(406583),OIS.N(492)},
{OIS.N(406594),OIS.N(406603),OIS.N(492)},
{OIS.N(406634),OIS.N(406643),OIS.N(492)},
{OIS.N(406654),OIS.N(406663),OIS.N(492)},
{OIS.N(406674),OIS.N(406683),OIS.N(492)},
{OIS.N(406694),OIS.N(406703),OIS.N(492)},
{OIS.N(408456),OIS.N(408465),OIS.N(492)},
{OIS.N(406734),OIS.N(406743),OIS.N(492)},
{OIS.N(406754),OIS.N(406763),OIS.N(492)},
{OIS.N(406934),OIS.N(406943),OIS.N(492)},
{OIS.N(406954),OIS.N(406963),OIS.N(492)},
{OIS.N(408476),OIS.N(408485),OIS.N(492)},
{OIS.N(406914),OIS.N(406923),OIS.N(492)},
{OIS.N(408496),OIS.N(408505),OIS.N(492)},
{OIS.N(13014),OIS.N(408516),OIS.N(492)},
{OIS.N(407234),OIS.N(407243),OIS.N(492)},
{OIS.N(407254),OIS.N(407263),OIS.N(492)},
{OIS.N(407305),OIS.N(407314),OIS.N(492)},
{OIS.N(408529),OIS.N(392931),OIS.N(492)},
{OIS.N(408538),OIS.N(392887),OIS.N(492)},
{OIS.N(13032),OIS.N(407325),OIS.N(492)},
{OIS.N(408547),OIS.N(408556),OIS.N(492)},
{OIS.N(408567),OIS.N(408576),OIS.N(495)},
{OIS.N(408587),OIS.N(408596),OIS.N(495)},
{OIS.N(408607),OIS.N(408616),OIS.N(495)},
{OIS.N(407338),OIS.N(407347),OIS.N(1883)},
{OIS.N(407358),OIS.N(407367),OIS.N(1883)},
{OIS.N(407378),OIS.N(407387),OIS.N(1883)},
{OIS.N(407398),OIS.N(407407),OIS.N(1883)},
{OIS.N(407418),OIS.N(407427),OIS.N(1883)},
{OIS.N(407438),OIS.N(407447),OIS.N(1883)},
{OIS.N(407458),OIS.N(407467),OIS.N(1883)}
};
/// <summary>
/// Each comes from an 'as' cast and is null when the row is not of the expected type; GG returns
/// early if any of the first four is null, but part5 is not checked there and ComputePart5 uses it.
/// </summary>
private ZenleRex.TaxEngine.TaxDataRep.DUE part1;
private ZenleRex.TaxEngine.TaxDataRep.ZUE part2;
private ZenleRex.TaxEngine.TaxDataRep.RUE part3;
private ZenleRex.TaxEngine.TaxDataRep.FUE part4;
private ZenleRex.TaxEngine.TaxDataRep.TUE part5;
/// <summary>
/// Row index shared by all five tables; SetCopyValue and GetCopyValue pass it so access by table
/// and column name reaches the same copy the part fields point at.
/// </summary>
private int copyIndex;
/// <summary>
/// Takes the row at index in each of the five tables; an index past the end of a table makes the
/// DataRowCollection indexer throw, so the copy must exist in all five before construction.
/// </summary>
public JCS(DCS form,int index):base(form) {
part1=O.AS.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.DUE;
part2=O.AS.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.ZUE;
part3=O.AS.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.RUE;
part4=O.AS.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.FUE;
part5=O.AS.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.TUE;
copyIndex=index;
}
/// <summary>
/// Writes through OMI by table and column name at copyIndex; GG uses this for schedule columns that
/// GetCopyValue later reads back for the allowance total.
/// </summary>
private void SetCopyValue(string table,string field,double value) {
OMI(table,field,copyIndex,value);
}
private double GetCopyValue(string table,string field) {
return ASI(table,field,copyIndex);
}
private double ToDouble(object value) {
try {
return Convert.ToDouble(value);
}
catch(Exception) {return 0;}
}
/// <summary>
/// Truncates the row's class to int before testing, so 14.1 and 14.11 fall in 12..14 and return
/// false, while 43.1 and 43.2 become 43 and return true.
/// </summary>
private bool IsHalfYearRuleApplicable(int row,double amount) {
int assetClass=(int)ToDouble(part3[OIS.N(403645)+row.ToString()]);
if(assetClass>=12&&assetClass<=14||assetClass==27||assetClass==34)return false;
return true;
}
/// <summary>
/// Maps a class to a percentage that GG divides by 100. The fractional classes are tested with JSI
/// before the switch because the (int) cast would otherwise send 43.2 to case 43 and return 30
/// instead of 50. Any class not listed, including 0, returns 0, which makes that row's allowance 0.
/// </summary>
private double GetCcaRate(double assetClass) {
if(JSI(assetClass,10.1)||JSI(assetClass,43.1))return 30;
else if(JSI(assetClass,43.2))return 50;
else if(JSI(assetClass,14.1))return 5;
else if(JSI(assetClass,14.11))return 7;
switch((int)assetClass) {
case 1:return 4;
case 2:case 4:return 6;
case 3:case 26:return 5;
case 5:case 6:return 10;
case 7:return 15;
case 8:return 20;
case 9:case 39:case 41:case 44:return 25;
case 10:case 28:case 38:case 40:case 43:case 46:case 54:return 30;
case 11:return 35;
case 12:case 13:case 14:case 23:case 25:case 27:case 34:case 52:return 100;
case 16:return 40;
case 17:return 8;
case 18:return 60;
case 20:return 20;
case 21:case 22:case 29:case 53:return 50;
case 30:case 55:return 40;
case 31:return 5;
case 32:return 10;
case 42:return 12;
case 33:case 37:return 15;
case 35:return 7;
case 45:return 45;
case 50:return 55;
default:return 0;
}
}
/// <summary>
/// The first total sums every amount among part2.DN, ZN, RN, FN and part3.W, O whose paired class
/// field (AE, HE, WE, BE, S, M) equals assetClass, so two entries of one class add together. GG
/// sets these amounts just before its row loop, so this must run after them.
/// </summary>
private void FillAdditions(double assetClass,int row) {
double total=0;
if(part2.AE==assetClass)total+=part2.DN;
if(part2.HE==assetClass)total+=part2.ZN;
if(part2.WE==assetClass)total+=part2.RN;
if(part2.BE==assetClass)total+=part2.FN;
if(part3.S==assetClass)total+=part3.W;
if(part3.M==assetClass)total+=part3.O;
SetCopyValue(OIS.N(31179),OIS.N(403635)+row.ToString(),total);
// The second total uses the same pairs, kept only when the entry's CF, SF, KF, ZF, CD or ND check
// is false and its flag passes YMI; GG reads it back as the eligible additions behind the
// incentive adjustment.
total=0;
if(part2.AE==assetClass) {
if(!part2.CF()) {
if(YMI(part2.TN))total+=part2.DN;
}
}
if(part2.HE==assetClass) {
if(!part2.SF()) {
if(YMI(part2.AN))total+=part2.ZN;
}
}
if(part2.WE==assetClass) {
if(!part2.KF()) {
if(YMI(part2.HN))total+=part2.RN;
}
}
if(part2.BE==assetClass) {
if(!part2.ZF()) {
if(YMI(part2.WN))total+=part2.FN;
}
}
if(part3.S==assetClass) {
if(!part3.CD()) {
if(YMI(part3.P))total+=part3.W;
}
}
if(part3.M==assetClass) {
if(!part3.ND()) {
if(YMI(part3.B))total+=part3.O;
}
}
// The extra OIS.N(392991) suffix keeps this column apart from the one FillDispositions writes
// under the same prefix and row.
part3[OIS.N(403640)+row.ToString()+OIS.N(392991)]=total;
}
/// <summary>
/// Sums part3.KI, DI, BI and JI for each paired class field (U, Q, RI, FI) equal to assetClass. A
/// class that matches none still writes a total of 0, so an older figure is replaced for every row
/// this method visits.
/// </summary>
private void FillDispositions(double assetClass,int row) {
double total=0;
if(part3.U==assetClass)total+=part3.KI;
if(part3.Q==assetClass)total+=part3.DI;
if(part3.RI==assetClass)total+=part3.BI;
if(part3.FI==assetClass)total+=part3.JI;
SetCopyValue(OIS.N(31179),OIS.N(403640)+row.ToString(),total);
}
/// <summary>
/// Sets part4.HI to the smaller of part4.FI and part4.TI, where TI is part2.ME floored at 0, and
/// copies it to part2.KE. For example, FI 5000 and ME 3000 give KE 3000; ME -200 gives TI 0, so KE
/// is 0 for a non-negative FI, or FI itself when FI is negative. GG calls this after setting
/// part2.ME and before subtracting KE for part2.DE.
/// </summary>
private void ComputeInventoryAdjustment() {
part4.MI=part4.L+part4.U+part4.Q+part4.V+part4.CI+part4.II+part4.EI;
part4.DI=part4.MI-part4.KI;
part4.FI=part4.DI+part4.ZI+part4.RI;
if(part2.ME<0)part4.TI=0;
else part4.TI=part2.ME;
part4.AI=PMI(part4.FI,part4.TI);
if(part4.FI<part4.TI)part4.HI=part4.FI;
else part4.HI=part4.TI;
part2.KE=part4.HI;
}
/// <summary>
/// Returns OIS.N(6264) after a full pass or when a part row is null. Returns an empty string when a
/// fiscal period date fails its check; in that case part1.M or part1.K is cleared and nothing after
/// the check is recomputed.
/// </summary>
public override string GG() {
if(part1==null||part2==null||part3==null||part4==null)return OIS.N(6264);
// part1.E is taken from CI.E only when part1.FN() is true or part1.S is empty. Because part1.S is
// rebuilt from CI on every call, it is non-empty after the first pass, and E then keeps its value
// unless FN() holds.
if(part1.FN()||part1.S.Length==0) {
part1.E=0;
part1.E=CI.E;
}
part1.S=CI.N+OIS.N(224)+CI.S;
// A date must be empty or exactly 8 characters, and for 8 characters the first four must equal
// DCS.N; the error text carries the copy index. Month and day are not checked here, and
// ComputeFiscalPeriodIncome skips proration if they fail to parse later.
string startDate=HSI(part1,OIS.N(17033));
if(startDate.Length==8) {
if(!startDate.Substring(0,4).Equals(DCS.N)) {
O.YK(CMN.N,IMN.FromDateYearError,OIS.N(407588)+copyIndex.ToString()+OIS.N(2204));
part1.M="";
return"";
}
}
else if(startDate.Length!=0) {
O.VK(CMN.N,IMN.DateNotValid);
part1.M="";
return"";
}
// The end date follows the same rule and clears part1.K on failure.
string endDate=HSI(part1,OIS.N(17042));
if(endDate.Length==8) {
if(!endDate.Substring(0,4).Equals(DCS.N)) {
O.YK(CMN.N,IMN.FiscalYearEndError,OIS.N(407588)+copyIndex.ToString()+OIS.N(2204));
part1.K="";
return"";
}
}
else if(endDate.Length!=0) {
O.VK(CMN.N,IMN.DateNotValid);
part1.K="";
return"";
}
// These results must be in place before the row loop, since FillAdditions and FillDispositions
// read part2.DN to FN, part3.W and O, and part3.KI, DI, BI and JI.
part2.DN=PMI(part2.GE,part2.IN);
part2.ZN=PMI(part2.XE,part2.EN);
part2.RN=PMI(part2.YE,part2.MN);
part2.FN=PMI(part2.CN,part2.KN);
part2.PN=part2.DN+part2.ZN+part2.RN+part2.FN;
part3.W=PMI(part3.Z,part3.T);
part3.O=PMI(part3.R,part3.A);
part3.L=part3.W+part3.O;
part3.KI=PMI(part3.II,part3.NI);
part3.DI=PMI(part3.EI,part3.MI);
part3.ZI=part3.KI+part3.DI;
part3.BI=PMI(part3.HI,part3.OI);
part3.JI=PMI(part3.WI,part3.PI);
part3.UI=part3.BI+part3.JI;
// used persists across rows, so only the first of rows 1-6 carrying a given class gets additions,
// dispositions and rate. If rows 2 and 4 both hold 8, row 4's columns keep whatever they held
// before.
bool[]used=new bool[CcaClasses.Length];
for(int i=0;i<CcaClasses.Length;i++)used[i]=false;
// A row whose class fails OSI is skipped here but still recomputed in the next loop from its
// stored columns.
for(int row=1;row<7;row++) {
double assetClass=GetCopyValue(OIS.N(31179),OIS.N(403645)+row.ToString());
if(OSI(assetClass)) {
for(int j=0;j<CcaClasses.Length;j++) {
if(!used[j]) {
if(assetClass==CcaClasses[j]) {
used[j]=true;
FillAdditions(assetClass,row);
FillDispositions(assetClass,row);
SetCopyValue(OIS.N(31179),OIS.N(403650)+row.ToString(),GetCcaRate(assetClass));
}
}
}
}
}
DataTable table=O.OS(OIS.N(31179));
// Second pass over all six rows. For example, opening 10000, additions 4000, dispositions 1000 and
// eligible additions 2000 give a balance of 13000, and an incentive base of 1000 - 4000 + 2000 =
// -1000, which is floored to 0.
for(int row=1;row<=6;row++) {
double opening=ToDouble(part3[OIS.N(403655)+row.ToString()]);
double additions=ToDouble(part3[OIS.N(403635)+row.ToString()]);
double eligibleAdditions=ToDouble(part3[OIS.N(403640)+row.ToString()+OIS.N(392991)]);
double dispositions=ToDouble(part3[OIS.N(403640)+row.ToString()]);
double balance=opening+additions-dispositions;
double incentiveBase=dispositions-additions+eligibleAdditions;
if(incentiveBase<0)incentiveBase=0;
part3[OIS.N(403660)+row.ToString()]=balance;
part3[OIS.N(403665)+row.ToString()+OIS.N(392991)]=incentiveBase;
// The factor defaults to 0.5; 43.1 and 54 use 7/3, 55 uses 1.5, and 43.2 and 53 use 1. The first
// if is not chained to the others, but the classes are distinct, so at most one branch sets it.
double factor=0.5;
double assetClass=ToDouble(part3[OIS.N(403645)+row.ToString()]);
if(JSI(assetClass,43.1)||JSI(assetClass,54))factor=(2+1/3.0);
if(JSI(assetClass,55))factor=1.5;
else if(JSI(assetClass,43.2)||JSI(assetClass,53))factor=1;
double incentiveAmount=PMI(eligibleAdditions,incentiveBase);
double adjustment=BMI(incentiveAmount,factor);
part3[OIS.N(403650)+row.ToString()+OIS.N(392991)]=adjustment;
double netAdditions=PMI(additions,dispositions+eligibleAdditions);
double halfYear=0;
// Half of netAdditions, except where the class truncates into 12..14 or is 27 or 34, which gives
// 0.
if(IsHalfYearRuleApplicable(row,netAdditions))halfYear=netAdditions/2;
part3[OIS.N(403670)+row.ToString()]=halfYear;
// The base that the rate applies to. The allowance is this base times the rate column written by
// the first loop, divided by 100; for example, 20000 at rate 30 gives 6000.
part3[OIS.N(403665)+row.ToString()]=PMI(balance+adjustment,halfYear);
double allowance=ToDouble(part3[OIS.N(403665)+row.ToString()])*ToDouble(part3[OIS.N(403650)+row.ToString()])/100;
// When the part3 flag at OIS.N(403675) fails YMI, the claimed column is replaced by the computed
// allowance while O.CM is set to true, and O.CM is then restored. When the flag passes, the
// entered figure stays.
if(!YMI(part3,OIS.N(403675))) {
bool wasLocked=O.CM;
O.CM=true;
if(!JSI(part3[OIS.N(403688)+row.ToString()],allowance))part3[OIS.N(403688)+row.ToString()]=allowance;
O.CM=wasLocked;
}
// Either way the claimed figure cannot exceed the allowance: an entry of 8000 against 6000 becomes
// 6000, and a smaller entry is kept.
if(allowance<ToDouble(part3[OIS.N(403688)+row.ToString()]))part3[OIS.N(403688)+row.ToString()]=allowance;
// The closing figure is the balance stored above minus the claimed amount just settled.
part3[OIS.N(403693)+row.ToString()]=ToDouble(part3[OIS.N(403660)+row.ToString()])-ToDouble(part3[OIS.N(403688)+row.ToString()]);
}
// The total reads the claimed column through GetCopyValue and becomes part3.YE, which together
// with part3.XM gives part2.UI.
double totalAllowance=0;
for(int row=1;row<7;row++)totalAllowance+=GetCopyValue(OIS.N(31179),OIS.N(403688)+row.ToString());
part3.YE=totalAllowance;
part3.UM=part3.PM*part3.LM/100;
part3.QM=part3.BM*part3.JM/100;
part3.XM=part3.UM+part3.QM;
part2.UI=part3.XM+part3.YE;
part4.B=part4.T+part4.W+part4.P;
part2.SE=part4.B;
// Sum of 32 part1 fields; the result feeds part2.VI and the sign tests below and is copied onto
// II.XE.
part1.EN=part1.PI+part1.BI+part1.JI+part1.UI+part1.QI+part1.VI+part1.GI+part1.XI+part1.YI+part1.CE+part1.IE+part1.EE+part1.NE+part1.SE+part1.ME+part1.KE+part1.DE+part1.ZE+part1.RE+part1.FE+part1.TE+part1.AE+part1.HE+part1.WE+part1.BE+part1.JE+part1.UE+part1.QE+part1.VE+part1.GE+part1.XE+part1.YE;
II.XE=part1.EN;
// ComputePart5 must run here because it sets part2.RI, one of the terms of part2.JI.
ComputePart5();
part2.BI=part2.WI+part2.PI;
part2.JI=part2.M+part2.K+part2.D+part2.Z+part2.R+part2.T+part2.A+part2.W+part2.O+part2.P+part2.B+part2.L+part2.U+part2.Q+part2.V+part2.CI+part2.II+part2.EI+part2.NI+part2.MI+part2.KI+part2.DI+part2.ZI+part2.RI+part2.FI+part2.TI+part2.AI+part2.BI;
part2.QI=part2.JI+part2.UI;
part2.VI=part1.EN-part2.QI;
// GI takes VI unless VI truncates to 0, in which case it is 1: VI 0.4 or -0.9 gives 1, while VI
// 2.5 gives 2.5.
if((int)part2.VI==0)part2.GI=1;
else part2.GI=part2.VI;
part2.CE=part2.VI+part2.XI+part2.YI;
// IE is CE scaled by part1.ZI as a percentage unless BSI(part1.ZI) holds; for example, CE 20000
// with ZI 50 gives 10000.
if(BSI(part1.ZI))part2.IE=part2.CE;
else part2.IE=part2.CE*part1.ZI/100;
part2.NE=part2.IE+part2.EE;
part2.ME=part2.NE-part2.SE;
// ME must be set first, since ComputeInventoryAdjustment reads it and writes part2.KE, which DE
// then subtracts.
ComputeInventoryAdjustment();
part2.DE=part2.ME-part2.KE;
// MN is 1 when PSI(DE) and LSI(EN) both hold, otherwise EN; FE below uses the mirror test with DE
// and EN swapped.
if(PSI(part2.DE)&&LSI(part1.EN))part1.MN=1;
else part1.MN=part1.EN;
// The result is left in part4.GE, which is read below as part2.ZE.
ComputeFiscalPeriodIncome(part2.DE);
if(LSI(part2.DE)&&PSI(part1.EN))part2.FE=1;
else part2.FE=part2.DE;
part2.ZE=part4.GE;
part2.RE=0;
// A negative ZE is limited only when part2's flag at OIS.N(14228) passes YMI and II's does not.
// The loss is capped at 32500 before the limit is worked out, so every larger loss gets the same
// limit. Whenever both flag tests pass, RE becomes -DE, whether or not ZE was reduced; otherwise
// RE stays 0.
if(part2.ZE<0) {
if(YMI(part2,OIS.N(14228))) {
if(!YMI(II,OIS.N(14228))) {
double loss=-part2.ZE;
if(loss>32500)loss=32500;
double limit=2500+PMI(loss,2500)*0.5;
if(loss>limit)part2.ZE=-limit;
part2.RE=-part2.DE;
}
}
}
// Three part4 results are CE times the percentages in part4.VI, IE and KE.
part4.QI=part2.CE*part4.VI/100;
part4.CE=part2.CE*part4.IE/100;
part4.ME=part2.CE*part4.KE/100;
TIE();
return OIS.N(6264);
}
/// <summary>
/// Fills part5 and passes its total on through part2.RI. Several results are capped: GI is JI
/// limited to ten times VI (VI 300 and JI 5000 give GI 3000), EE is XI limited to ten times IE, AE
/// is FE - SE limited to TE, and YE is GE - WE limited to XE. DE and UE are 85% of ZE and QE.
/// </summary>
private void ComputePart5() {
double amount=0;
part5.UI=10*part5.VI;
part5.GI=part5.JI;
if(part5.GI>part5.UI)part5.GI=part5.UI;
part5.D=part5.GI;
part5.YI=10*part5.IE;
part5.EE=part5.XI;
if(part5.EE>part5.YI)part5.EE=part5.YI;
part5.MI=part5.EE;
part5.DE=part5.ZE*0.85;
part5.RE=part5.FE-part5.SE;
part5.AE=part5.RE;
if(part5.AE>part5.TE)part5.AE=part5.TE;
part5.A=part5.AE;
part5.UE=part5.QE*0.85;
part5.VE=part5.GE-part5.WE;
part5.YE=part5.VE;
if(part5.YE>part5.XE)part5.YE=part5.XE;
part5.RI=part5.YE;
amount=0;
for(int zone=3;zone<=10;zone++)amount+=ToDouble(part5[OIS.N(393968)+zone.ToString()+OIS.N(489)]);
part5.L=amount;
amount=0;
// The ratio is S/M only when OSI(M) passes and stays 0 otherwise, which avoids dividing by a zero
// M; II/EI below uses the same guard.
if(OSI(part5.M))amount=part5.S/part5.M;
part5.U=part5.L*amount;
part5.CI=part5.U+part5.Q+part5.V;
amount=0;
for(int zone=3;zone<=10;zone++)amount+=ToDouble(part5[OIS.N(393968)+zone.ToString()+OIS.N(492)]);
part5.AI=amount;
amount=0;
if(OSI(part5.EI))amount=part5.II/part5.EI;
part5.HI=part5.AI*amount;
part5.PI=part5.HI+part5.WI+part5.OI;
part5.BI=part5.CI+part5.PI;
part2.RI=part5.BI;
}
/// <summary>
/// Computes an extra amount for a period ending before 31 December of year DCS.E and folds it, with
/// other part4 fields, into part4.GE. WE starts at 0 and stays 0 whenever the dates or the part4
/// flag rule out proration.
/// </summary>
private void ComputeFiscalPeriodIncome(double netIncome) {
string startDate=HSI(part1,OIS.N(17033));
string endDate=HSI(part1,OIS.N(17042));
part4.WE=0;
part4.HE=netIncome;
// part4.DE is overwritten only when part1's EM, SM and DM checks are all false; otherwise it keeps
// its previous value.
if(!part1.EM()) {
if(!part1.SM()) {
if(!part1.DM()) {
part4.DE=part1.NI+part1.MI+part1.KI;
}
}
}
if(startDate.Length==8) {
if(endDate.Length==8) {
// Each failing gate below sets part4.JE to 0, while the proration path leaves JE as it is.
if(YMI(part4,OIS.N(403797))) {
int startYear=-1;
int startMonth=-1;
int startDay=-1;
int endYear=-1;
int endMonth=-1;
int endDay=-1;
// Any parse or DateTime error, such as month 13, is swallowed before WE is assigned, so WE stays 0
// and JE is not cleared.
try {
startYear=Convert.ToInt32(startDate.Substring(0,4));
startMonth=Convert.ToInt32(startDate.Substring(4,2));
startDay=Convert.ToInt32(startDate.Substring(6,2));
endYear=Convert.ToInt32(endDate.Substring(0,4));
endMonth=Convert.ToInt32(endDate.Substring(4,2));
endDay=Convert.ToInt32(endDate.Substring(6,2));
DateTime start=new DateTime(startYear,startMonth,startDay);
DateTime end=new DateTime(endYear,endMonth,endDay);
DateTime yearStart=new DateTime(DCS.E,1,1);
DateTime yearEnd=new DateTime(DCS.E,12,31);
if(end<yearEnd) {
// periodDays is PV.SMI when the period starts on or before 1 January of DCS.E, and the actual day
// count otherwise. A start equal to the end gives 0 days, and since the division is in double the
// ratio becomes infinite or NaN instead of throwing.
int periodDays=global::A.PV.SMI;
if(start>yearStart) {
TimeSpan period=end-start;
periodDays=(int)period.TotalDays;
}
if(end<yearEnd) {
TimeSpan remaining=yearEnd-end;
// Days left in the year over the period's days: 65 remaining over a 200-day period gives 0.325.
// The scaled income is then floored at 0.
double ratio=(int)remaining.TotalDays/(double)periodDays;
part4.WE=BMI(netIncome,ratio);
if(part4.WE<0)part4.WE=0;
}
}
else part4.JE=0;
}
catch(Exception) {}
}
else part4.JE=0;
}
else part4.JE=0;
}
else part4.JE=0;
// The chain ends in part4.GE = (ZE + RE - TE) + (WE + HE - JE), which GG copies into part2.ZE.
part4.HE=netIncome;
part4.BE=part4.WE+part4.HE;
part4.UE=part4.BE-part4.JE;
part4.FE=part4.ZE+part4.RE;
part4.AE=part4.FE-part4.TE;
part4.GE=part4.AE+part4.UE;
}
/// <summary>
/// False only when LSI holds for both part1.EN and part2.DE; in that case EX returns no messages.
/// </summary>
public override bool CX {
get {
if(LSI(part1.EN))return!LSI(part2.DE);
return true;
}
}
/// <summary>
/// Each check adds a message tagged with OIS.N(391068); several can fire for one copy, and nothing
/// is thrown.
/// </summary>
protected override StringCollection EX {
get {
StringCollection messages=new StringCollection();
if(!CX)return messages;
KKI(messages,HSI(part1,OIS.N(17033)),HSI(part1,OIS.N(17042)),YMI(part1,OIS.N(407601)),OIS.N(391068));
// An empty code or one rejected by EIE adds a message whose detail text depends on NMN.S.
if(HSI(part1,OIS.N(407612)).Length==0||!EIE(HSI(part1,OIS.N(407612)))) {
string detail;
if(NMN.S)detail=OIS.N(400366);
else detail=OIS.N(400337);
messages.Add(NMN.T(IMN.NAICS_Not_Valid,OIS.N(391068),detail));
}
// The address checks form a chain, so at most one of three messages appears: first a missing
// street or a postal code that is not 6 characters, then PV.EMI, then NMI.
if(HSI(part1,OIS.N(407627)).Length==0||HSI(part1,OIS.N(407644)).Length!=6)messages.Add(NMN.R(IMN.SFDAddressMissing,OIS.N(391068)));
else if(!global::A.PV.EMI(HSI(part1,OIS.N(407644))))messages.Add(NMN.R(IMN.SFDInvalidPostalCode,OIS.N(391068)));
else if(!NMI(HSI(part1,OIS.N(407644))))messages.Add(NMN.R(IMN.SFDInvalidPCForProv,OIS.N(391068)));
// A missing method adds a message. A method other than OIS.N(407651) adds another when any of
// part2.TI, AI, XI or YI passes OSI.
if(part1.OS())messages.Add(NMN.R(IMN.AccountMethodMissing,OIS.N(391068)));
else if(!part1.U.Equals(OIS.N(407651))) {
if(OSI(part2.TI)||OSI(part2.AI)||OSI(part2.XI)||OSI(part2.YI))messages.Add(NMN.R(IMN.SeAccountMethodCash,OIS.N(391068)));
}
string value=HSI(part1,OIS.N(407660));
if(value.Length!=0) {
long number=0;
// A non-empty value must be 9 characters that long.TryParse accepts.
if(value.Length!=9||!long.TryParse(value,out number))messages.Add(NMN.R(IMN.PartNumberError,OIS.N(391068)));
}
value=HSI(part1,OIS.N(407683));
if(value.Length!=0)if(value.Length!=8||!global::A.PV.ISI(value))messages.Add(NMN.R(IMN.TaxShelterNumberError,OIS.N(391068)));
// These three fields are required only when O.ZN equals OIS.N(1256).
if(O.ZN.Equals(OIS.N(1256))) {
value=HSI(part1,OIS.N(407694));
if(value.Length==0)messages.Add(NMN.R(IMN.QC_FARM_MAIN_PRUDUCT,OIS.N(391068)));
value=HSI(part1,OIS.N(407709));
if(value.Length==0)messages.Add(NMN.R(IMN.QC_FARM_MAIN_PROV,OIS.N(391068)));
value=HSI(part1,OIS.N(22664));
if(value.Length==0)messages.Add(NMN.R(IMN.QC_FARM_NAME_PROV,OIS.N(391068)));
}
// The share is truncated to int before the test, so 99.9 passes and 100 fails. A given name
// without a family name is reported; a family name alone is not.
for(int i=1;i<=3;i++) {
string partnerIndex=Convert.ToString(i);
if((int)CKI(part4[OIS.N(389171)+partnerIndex+OIS.N(5892)])>=100)messages.Add(NMN.R(IMN.PartPercError,OIS.N(391068)));
string givenNameKey=OIS.N(389171)+partnerIndex+OIS.N(24209);
string familyNameKey=OIS.N(389171)+partnerIndex+OIS.N(22675);
if(!part4.IsNull(givenNameKey)) {
if(part4[givenNameKey].ToString().Length!=0) {
if(!part4.IsNull(familyNameKey)) {
if(part4[familyNameKey].ToString().Length!=0)continue;
}
messages.Add(NMN.R(IMN.PartNameError,OIS.N(391068)));
}
}
}
return messages;
}
}
/// <summary>
/// Runs GG with O.GS set to true and then restores it, so the export reads freshly derived fields.
/// GG's return value is not checked, so a copy that fails the date checks is exported with the
/// fields GG left.
/// </summary>
public override void OX(CRA.SelectedFinancialDataType data,int index) {
CRA.FarmingActivityDataType activity=new CRA.FarmingActivityDataType();
bool wasSilent=O.GS;
O.GS=true;
GG();
O.GS=wasSilent;
// The three parts are used only when, joined, they are exactly 15 characters.
string value=HSI(part1,OIS.N(404200))+HSI(part1,OIS.N(404207))+HSI(part1,OIS.N(404214));
if(value.Length==15)activity.BusinessNumber=value;
activity.NAICSCode=HSI(part1,OIS.N(407612));
value=HSI(part1,OIS.N(407660));
if(value.Length==9)activity.PartnershipNumber=value;
value=HSI(part1,OIS.N(407683));
if(value.Length==8)activity.TaxShelterNumber=value;
activity.FiscalPeriodStartDate=BDI(HSI(part1,OIS.N(17033)));
activity.FiscalPeriodEndDate=BDI(HSI(part1,OIS.N(17042)));
// Passed through JKI, cut to 30 characters and replaced by OIS.N(224) when empty, so FarmName is
// set on every export.
value=JKI(HSI(part1,OIS.N(22664)));
if(value.Length>30)value=value.Substring(0,30);
if(value.Length==0)value=OIS.N(224);
activity.FarmName=new CRA.FarmName();
activity.FarmName.Value=value;
// Street, city (when present) and province (only when 2 characters) are joined before the cut to
// 30, so a long street can push city and province out. The address is exported only with a
// 6-character postal code.
value=UKI(HSI(part1,OIS.N(407627)));
string province=HSI(part1,OIS.N(407709));
string city=HSI(part1,OIS.N(407720));
if(city.Length>0)value=value+OIS.N(362)+city;
if(province.Length==2)value=value+OIS.N(362)+province;
string postalCode=HSI(part1,OIS.N(407644));
if(value.Length!=0) {
if(postalCode.Length==6) {
if(value.Length>30)value=value.Substring(0,30);
activity.FarmAddress=new CRA.BusinessAddressType();
activity.FarmAddress.AddressPostalCode=postalCode;
activity.FarmAddress.BusinessAddressStreetText=new CRA.BusinessAddressStreetText();
activity.FarmAddress.BusinessAddressStreetText.Value=value;
}
}
// Any value other than OIS.N(407651), including an empty one, maps to Item1.
if(part1.U.Equals(OIS.N(407651)))activity.AccountingMethodCode=CRA.AccountingMethodCode.Item2;
else activity.AccountingMethodCode=CRA.AccountingMethodCode.Item1;
if(YMI(part1,OIS.N(407601))) {
activity.FinalBusinessYearIndicator=CRA.FinalBusinessYearIndicator.Item1;
activity.FinalBusinessYearIndicatorSpecified=true;
}
// Exported when part1.TM() is false, OSI(ZI) passes and ZI is not 100. ZI times 100 is rounded
// with Math.Round's default to-even rule and left-padded with OIS.N(208) to four characters: 50
// gives 5000, while 150 gives 15000, five characters, and is dropped.
if(!part1.TM()) {
if(OSI(part1.ZI)) {
if(!JSI(part1.ZI,100)) {
string percent=Convert.ToString((int)Math.Round(part1.ZI*100));
for(;percent.Length<4;percent=OIS.N(208)+percent);
if(percent.Length==4) {
activity.BusinessOwnershipPercent=percent;
activity.BusinessOwnershipPercentSpecified=true;
}
}
}
}
int count=0;
int pageCount=0;
// The page count is exported as entered once it parses to a non-zero int. The internet percentage
// is read only inside that branch; it is clamped to 100, truncated and padded to three characters,
// so 12.7 becomes 12 before padding.
if(!part1.HM()) {
if(part1.RI.Length!=0) {
if(int.TryParse(part1.RI,out pageCount)) {
if(pageCount!=0) {
activity.IncomeEarnedWebPageCount=part1.RI;
double internetPercent=0;
if(!part1.YM()) {
if(part1.OI.Length>0) {
if(double.TryParse(part1.OI,out internetPercent)) {
if(internetPercent>0) {
if(internetPercent>100)internetPercent=100;
string percent=Convert.ToString((int)internetPercent);
for(;percent.Length<3;percent=OIS.N(208)+percent);
activity.InternetGrossIncomePercentage=percent;
activity.InternetGrossIncomePercentageSpecified=true;
}
}
}
}
}
}
}
}
// Addresses are counted and then filled using the same five tests: the check must be false and the
// address more than 5 characters. Both passes must stay identical, or the array gets null slots or
// an index past its end.
count=0;
if(!part1.OM()) {
if(part1.FI.Length>5)count++;
}
if(!part1.BM()) {
if(part1.TI.Length>5)count++;
}
if(!part1.JM()) {
if(part1.AI.Length>5)count++;
}
if(!part1.QM()) {
if(part1.HI.Length>5)count++;
}
if(!part1.GM()) {
if(part1.WI.Length>5)count++;
}
activity.WebPageAddressText=new CRA.WebPageAddressText[count];
count=0;
if(!part1.OM()) {
if(part1.FI.Length>5) {
activity.WebPageAddressText[count]=new CRA.WebPageAddressText();
activity.WebPageAddressText[count].Value=part1.FI;
count++;
}
}
if(!part1.BM()) {
if(part1.TI.Length>5) {
activity.WebPageAddressText[count]=new CRA.WebPageAddressText();
activity.WebPageAddressText[count].Value=part1.TI;
count++;
}
}
if(!part1.JM()) {
if(part1.AI.Length>5) {
activity.WebPageAddressText[count]=new CRA.WebPageAddressText();
activity.WebPageAddressText[count].Value=part1.AI;
count++;
}
}
if(!part1.QM()) {
if(part1.HI.Length>5) {
activity.WebPageAddressText[count]=new CRA.WebPageAddressText();
activity.WebPageAddressText[count].Value=part1.HI;
count++;
}
}
if(!part1.GM()) {
if(part1.WI.Length>5) {
activity.WebPageAddressText[count]=new CRA.WebPageAddressText();
activity.WebPageAddressText[count].Value=part1.WI;
}
}
count=0;
for(int i=0;i<ReturnLines.GetLength(0);i++) {
DataRow row;
string part=ReturnLines[i,2];
if(part==OIS.N(489))row=part1;
else if(part==OIS.N(492))row=part2;
else if(part==OIS.N(495))row=part3;
else row=part4;
if((int)CKI(row[ReturnLines[i,1]])!=0)count++;
}
CRA.GenericReturnLineType[]lines=new CRA.GenericReturnLineType[count];
int next=0;
for(int i=0;i<ReturnLines.GetLength(0);i++) {
DataRow row;
string part=ReturnLines[i,2];
if(part==OIS.N(489))row=part1;
else if(part==OIS.N(492))row=part2;
else if(part==OIS.N(495))row=part3;
else row=part4;
double amount=CKI(row[ReturnLines[i,1]]);
if((int)amount!=0) {
amount=Math.Round(amount,2);
lines[next++]=RDI(ReturnLines[i,0],amount,OIS.N(391068),part1.N);
}
}
activity.ReturnLine=lines;
// share is the percent times 10000, rounded, so 25.5 gives 255000. A partner counts when share is
// above 0 and below 1000000, which excludes 100% and more, and at least one name is non-empty. The
// filling loop repeats this test so the array is exactly filled.
int partnerCount=0;
string partnerIndex;
for(int i=1;i<=3;i++) {
partnerIndex=Convert.ToString(i);
string givenNameKey=OIS.N(389171)+partnerIndex+OIS.N(24209);
string familyNameKey=OIS.N(389171)+partnerIndex+OIS.N(22675);
int share=(int)Math.Round(CKI(part4[OIS.N(389171)+partnerIndex+OIS.N(5892)])*10000);
if(share>0&&!(share>=999999.99)) {
if(part4.IsNull(givenNameKey)||part4[givenNameKey].ToString().Length==0) {
if(part4.IsNull(familyNameKey))continue;
if(part4[familyNameKey].ToString().Length==0)continue;
}
partnerCount++;
}
}
if(partnerCount!=0) {
activity.PartnerCoOwnerData=new CRA.PartnerCoOwnerDataType[partnerCount];
next=0;
for(int i=1;i<=3;i++) {
partnerIndex=Convert.ToString(i);
int share=(int)Math.Round(CKI(part4[OIS.N(389171)+partnerIndex+OIS.N(5892)])*10000);
if(share>0&&!(share>=999999.99)) {
string givenNameKey=OIS.N(389171)+partnerIndex+OIS.N(24209);
string familyNameKey=OIS.N(389171)+partnerIndex+OIS.N(22675);
if(part4.IsNull(givenNameKey)||part4[givenNameKey].ToString().Length==0) {
if(part4.IsNull(familyNameKey))continue;
if(part4[familyNameKey].ToString().Length==0)continue;
}
CRA.PartnerCoOwnerDataType partner=new CRA.PartnerCoOwnerDataType();
activity.PartnerCoOwnerData[next++]=partner;
if(!part4.IsNull(givenNameKey)) {
if(part4[givenNameKey].ToString().Length!=0) {
partner.PartnerName=new CRA.IndividualNameType();
partner.PartnerName.GivenName=new CRA.GivenName1();
partner.PartnerName.GivenName.Value=LKI(part4[givenNameKey].ToString(),30);
}
}
if(!part4.IsNull(familyNameKey)) {
if(part4[familyNameKey].ToString().Length!=0) {
if(partner.PartnerName==null)partner.PartnerName=new CRA.IndividualNameType();
partner.PartnerName.FamilyName=new CRA.FamilyName1();
partner.PartnerName.FamilyName.Value=LKI(part4[familyNameKey].ToString(),30);
}
}
// Left-padded with OIS.N(208) to six characters; 5% gives 50000, which is padded by one.
string sharePercent=Convert.ToString(share);
for(;sharePercent.Length<6;sharePercent=OIS.N(208)+sharePercent);
partner.PartnerBusinessOwnershipPercent=sharePercent;
}
}
}
// Item and ItemElementName are set together so they name the same choice element.
data.Item=activity;
data.ItemElementName=CRA.ItemChoiceType.FarmingActivityData;
}
/// <summary>
/// Appends fields in a fixed order, most padded to fixed widths with BKI or GKI. The two dates are
/// appended as read, so an empty or short date moves every later field. Unlike OX, the accounting
/// code here also checks part1.OS(), and the default OIS.N(276) is replaced whenever ZI is under
/// 100.
/// </summary>
public override string HG() {
string record=OIS.N(407731);
record+=OIS.N(203);
if(!part1.OS()&&part1.U.Equals(OIS.N(407651)))record+=OIS.N(492);
else record+=OIS.N(489);
record+=BKI(HSI(part1,OIS.N(407612)),6,'0');
record+=CI.E.ToString();
record+=BKI(JKI(HSI(part1,OIS.N(22664))),30);
string address=UKI(HSI(part1,OIS.N(407627)));
string province=HSI(part1,OIS.N(407709));
string city=HSI(part1,OIS.N(407720));
if(city.Length>0)address=address+OIS.N(362)+city;
if(province.Length==2)address=address+OIS.N(362)+province;
record+=BKI(address,30);
record+=BKI(HSI(part1,OIS.N(407644)),6,' ');
record+=HSI(part1,OIS.N(17033));
record+=HSI(part1,OIS.N(17042));
record+=BKI(HSI(part1,OIS.N(407660)),9,'0');
string percent=OIS.N(276);
if(!part1.TM())if(OSI(part1.ZI))if(part1.ZI<100)percent=Convert.ToString((int)Math.Round(part1.ZI*100));
record+=BKI(percent,4,'0');
record+=BKI(HSI(part1,OIS.N(407683)),8,' ');
if(YMI(part1,OIS.N(403832)))record+=OIS.N(489);
else record+=OIS.N(492);
string businessNumber=HSI(part1,OIS.N(404200))+HSI(part1,OIS.N(404207))+HSI(part1,OIS.N(404214));
record+=BKI(businessNumber,15);
if(!part1.HM()) {
if(part1.RI.Length>0)record+=GKI(part1.RI,4,' ');
else record+=OIS.N(302);
}
else record+=OIS.N(302);
record+=GKI(HSI(part1,OIS.N(393756)),96,' ');
record+=GKI(HSI(part1,OIS.N(393774)),96,' ');
// Unlike OX, this percentage is written regardless of the page count and is not required to be
// above 0; an absent or unparsable value writes OIS.N(311).
double internetPercent=0;
if(!part1.YM()) {
if(part1.OI.Length>0) {
if(double.TryParse(part1.OI,out internetPercent)) {
if(internetPercent>100)internetPercent=100;
percent=Convert.ToString((int)internetPercent);
record+=BKI(percent,3,' ');
}
else record+=OIS.N(311);
}
else record+=OIS.N(311);
}
else record+=OIS.N(311);
// Three partner blocks are always written, each with two blank 30-wide fields and two fixed
// tokens, whatever part4 holds.
for(int i=0;i<3;i++) {
record+=BKI(OIS.N(224),30);
record+=BKI(OIS.N(224),30);
record+=OIS.N(240);
record+=OIS.N(211);
}
// Each amount that passes OSI and is non-zero after rounding and truncation is written as its
// code, then OIS.N(9604) when negative, then the whole part of its absolute value; -1234.56 gives
// the code, that token and 1234. Entries after the first are preceded by OIS.N(327), and
// OIS.N(348) closes the record.
bool first=true;
for(int i=0;i<ReturnLines.GetLength(0);i++) {
DataRow row;
string part=ReturnLines[i,2];
if(part==OIS.N(489))row=part1;
else if(part==OIS.N(492))row=part2;
else if(part==OIS.N(495))row=part3;
else row=part4;
double amount=CKI(row[ReturnLines[i,1]]);
if(OSI(amount)) {
amount=Math.Round(amount,2);
if((int)amount!=0) {
if(!first)record+=OIS.N(327);
else first=false;
string digits=Convert.ToString((int)Math.Abs(amount));
record=record+ReturnLines[i,0]+(amount<0?OIS.N(9604):"")+digits;
}
}
}
record+=OIS.N(348);
return record;
}
/// <summary>
/// Text fields are cut to 30 characters. Optional values are assigned only when they parse or have
/// the exact length, as with the OIS.N(407612) field under uint.TryParse and the 16-character
/// OIS.N(407736) field. The city is assigned even when empty.
/// </summary>
public void AYI(MRQ.TP1DDeclarationFormulaire_TP1DFederales declaration,byte sequence) {
declaration.DF9002=sequence;
declaration.DF9002Specified=true;
declaration.DF9003=Convert.ToString(part1.E);
string value=QKI(CI.N);
if(value.Length>30)value=value.Substring(0,30);
declaration.DF9004=value;
value=QKI(CI.S);
if(value.Length>30)value=value.Substring(0,30);
declaration.DF9005=value;
declaration.DF9006=OIS.N(1891);
uint naics=0;
if(uint.TryParse(HSI(part1,OIS.N(407612)),out naics))declaration.DF9007=naics;
value=HSI(part1,OIS.N(22664));
if(value.Length>30)value=value.Substring(0,30);
if(value.Length!=0)declaration.DF9008=value;
value=UKI(HSI(part1,OIS.N(407627)));
if(value.Length!=0) {
if(value.Length>30)value=value.Substring(0,30);
declaration.DF9009=value;
}
string province=HSI(part1,OIS.N(407709));
value=QKI(HSI(part1,OIS.N(407720)));
if(value.Length>30)value=value.Substring(0,30);
declaration.DF900A=value;
declaration.DF900B=WDI(province);
value=HSI(part1,OIS.N(407644));
if(value.Length==6)declaration.DF9010=value;
declaration.DF9011=PDI(HSI(part1,OIS.N(17033)));
declaration.DF9012=PDI(HSI(part1,OIS.N(17042)));
if(part1.U.Equals(OIS.N(407651)))declaration.DF9015=OIS.N(492);
else declaration.DF9015=OIS.N(489);
value=HSI(part1,OIS.N(407660));
if(value.Length!=0) {
long number=0;
if(value.Length==9) {
if(long.TryParse(value,out number))declaration.DF9016=value;
}
}
value=HSI(part1,OIS.N(407683));
if(value.Length==8)declaration.DF9018=value;
// Unlike OX, a ZI of 100 is included here; only TM() and OSI(ZI) gate it.
if(!part1.TM()&&OSI(part1.ZI)) {
declaration.DF9017=string.Format(OIS.N(403544),part1.ZI);
declaration.DF9017Specified=true;
}
if(YMI(part1,OIS.N(407601)))declaration.DF9019=MRQ.indicateur.Item1;
value=HSI(part1,OIS.N(407736));
if(value.Length==16)declaration.DF9020=value;
// Serialises the empty financial object through VDI and PV.QDI and appends one element per return
// line, named OIS.N(407743) plus the line code. The result is then deserialised with XmlSerializer
// and replaces the object.
MRQ.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financial=new MRQ.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
declaration.Informations_financieres=financial;
XmlDocument document=global::A.PV.QDI(VDI(declaration.Informations_financieres));
XmlElement root=document.DocumentElement;
for(int i=0;i<ReturnLines.GetLength(0);i++) {
DataRow row;
string part=ReturnLines[i,2];
if(part==OIS.N(489))row=part1;
else if(part==OIS.N(492))row=part2;
else if(part==OIS.N(495))row=part3;
else row=part4;
double amount=CKI(row[ReturnLines[i,1]]);
// The comparison is strict, so an amount of exactly 0.02 or -0.02 is left out as well.
if(amount>0.02||amount<-0.02) {
XmlNode node=document.CreateElement(OIS.N(407743)+ReturnLines[i,0]);
node.InnerText=string.Format(OIS.N(403544),amount);
root.AppendChild(node);
}
}
declaration.Informations_financieres=UDI(document,new XmlSerializer(typeof(MRQ.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as MRQ.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
}
/// <summary>
/// Finds the partner slot in the source's part4 whose name field matches target.IK(OIS.N(927),
/// OIS.N(401730)), then passes the copy's columns from source.NK to target.DM at the same index.
/// Returns false with a message when source.YE is false or no slot matches, and false without one
/// when a step throws. Once the try is entered, the finally block always runs YS, sets target.CM to
/// false and sends OIS.N(407612) through NM.
/// </summary>
public static bool DEE(DCS source,int index) {
// These six part1 columns are not passed on; the OIS.N(407757) one is set separately from the
// source's partner share.
string[]skipped=new string[]{OIS.N(7862),OIS.N(407748),OIS.N(404200),OIS.N(404207),OIS.N(404214),OIS.N(407757)};
if(!source.YE) {
source.VK(CMN.N,IMN.FormCopyLinkError);
return false;
}
DCS target=UYN.QE(source.CN);
ZenleRex.TaxEngine.TaxDataRep.DUE part1Row=source.AS.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.DUE;
ZenleRex.TaxEngine.TaxDataRep.ZUE part2Row=source.AS.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.ZUE;
ZenleRex.TaxEngine.TaxDataRep.RUE part3Row=source.AS.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.RUE;
ZenleRex.TaxEngine.TaxDataRep.FUE part4Row=source.AS.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.FUE;
ZenleRex.TaxEngine.TaxDataRep.TUE part5Row=source.AS.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.TUE;
string partnerName=target.IK(OIS.N(927),OIS.N(401730));
string slot="";
// Slots are tried in order, matching by case-insensitive equality or case-sensitive Contains. A
// target name that is part of a longer entry therefore matches, and an empty target name matches
// the first slot whose check is false.
if(!part4Row.GM()&&(part4Row.BI.Equals(partnerName,StringComparison.OrdinalIgnoreCase)||part4Row.BI.Contains(partnerName)))slot=OIS.N(489);
else if(!part4Row.ZK()&&(part4Row.GI.Equals(partnerName,StringComparison.OrdinalIgnoreCase)||part4Row.GI.Contains(partnerName)))slot=OIS.N(492);
else if(!part4Row.UK()&&(part4Row.EE.Equals(partnerName,StringComparison.OrdinalIgnoreCase)||part4Row.EE.Contains(partnerName)))slot=OIS.N(495);
if(slot.Length==0) {
source.YK(CMN.N,IMN.FormCopyPartError,OIS.N(24527));
return false;
}
try {
target.XS(OIS.N(161));
foreach(DataColumn column in part1Row.Table.Columns) {
bool skip=false;
foreach(string name in skipped) {
if(name.Equals(column.ColumnName))skip=true;
}
if(!skip)target.DM(OIS.N(161),column.ColumnName,index,source.NK(OIS.N(161),column.ColumnName,index));
}
// slot holds one of three codes spliced into the part4 column names, so the share, names and
// OIS.N(407774) field all address the matched slot.
target.DM(OIS.N(161),OIS.N(407757),index,(object)source.GM(OIS.N(1300),OIS.N(389171)+slot+OIS.N(5892),index));
target.XS(OIS.N(14785));
foreach(DataColumn column in part2Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))target.DM(OIS.N(14785),column.ColumnName,index,source.NK(OIS.N(14785),column.ColumnName,index));
}
target.XS(OIS.N(31179));
foreach(DataColumn column in part3Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))target.DM(OIS.N(31179),column.ColumnName,index,source.NK(OIS.N(31179),column.ColumnName,index));
}
target.XS(OIS.N(1300));
foreach(DataColumn column in part4Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))target.DM(OIS.N(1300),column.ColumnName,index,source.NK(OIS.N(1300),column.ColumnName,index));
}
// Sent after the part4 columns, so the matched slot's names from the source's table OIS.N(927) and
// its share from part1Row.ZI override the values just passed.
target.DM(OIS.N(1300),OIS.N(389171)+slot+OIS.N(407748),index,(object)source.IK(OIS.N(927),OIS.N(401730)));
target.DM(OIS.N(1300),OIS.N(389171)+slot+OIS.N(22675),index,(object)source.IK(OIS.N(927),OIS.N(401749)));
target.DM(OIS.N(1300),OIS.N(389171)+slot+OIS.N(5892),index,(object)part1Row.ZI);
target.DM(OIS.N(1300),OIS.N(389171)+slot+OIS.N(407774),index,(object)source.IK(OIS.N(14800),OIS.N(389171)+slot+OIS.N(407774),index));
target.XS(OIS.N(31194));
foreach(DataColumn column in part5Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))target.DM(OIS.N(31194),column.ColumnName,index,source.NK(OIS.N(31194),column.ColumnName,index));
}
}
catch(Exception) {return false;}
finally {
target.YS(OIS.N(161));
target.CM=false;
target.NM(OIS.N(161),OIS.N(407612),index,source.IK(OIS.N(161),OIS.N(407612),index));
}
return true;
}
/// <summary>
/// Sends an empty string to form.DM for every column of the five part tables at this index, except
/// OIS.N(7862) and OIS.N(5857). Returns false if a step throws; as in DEE, the finally block runs
/// YS, sets CM to false and sends an empty OIS.N(407612) through NM.
/// </summary>
public static bool EEE(DCS form,int index) {
ZenleRex.TaxEngine.TaxDataRep.DUE part1Row=form.AS.T2042P1.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.DUE;
ZenleRex.TaxEngine.TaxDataRep.ZUE part2Row=form.AS.T2042P2.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.ZUE;
ZenleRex.TaxEngine.TaxDataRep.RUE part3Row=form.AS.T2042P3.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.RUE;
ZenleRex.TaxEngine.TaxDataRep.FUE part4Row=form.AS.T2042P4.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.FUE;
ZenleRex.TaxEngine.TaxDataRep.TUE part5Row=form.AS.T2042P5.Rows[index] as ZenleRex.TaxEngine.TaxDataRep.TUE;
try {
form.XS(OIS.N(161));
foreach(DataColumn column in part1Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))form.DM(OIS.N(161),column.ColumnName,index,(object)"");
}
form.XS(OIS.N(14785));
foreach(DataColumn column in part2Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))form.DM(OIS.N(14785),column.ColumnName,index,(object)"");
}
form.XS(OIS.N(31179));
foreach(DataColumn column in part3Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))form.DM(OIS.N(31179),column.ColumnName,index,(object)"");
}
form.XS(OIS.N(1300));
foreach(DataColumn column in part4Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))form.DM(OIS.N(1300),column.ColumnName,index,(object)"");
}
form.XS(OIS.N(31194));
foreach(DataColumn column in part5Row.Table.Columns) {
if(!column.ColumnName.Equals(OIS.N(7862)))if(!column.ColumnName.Equals(OIS.N(5857)))form.DM(OIS.N(31194),column.ColumnName,index,(object)"");
}
}
catch(Exception) {return false;}
finally {
form.YS(OIS.N(161));
form.CM=false;
form.NM(OIS.N(161),OIS.N(407612),index,"");
}
return true;
}
}
}
