namespace A {
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

/// <summary>
/// Base of the TUB build's provincial calculators (AFB, BFB, FWB, GWB: TUB.DC makes one by the
/// return's province code and BP works the return out). A calculator works on copy K of the
/// province's worksheets in the return J (its TaxDataRep, J.GD). Written from what the four call
/// and override; the 2012 build's YPC (with UPC and SPC, in BID.B) is the same base under other
/// names, and where a member here has its counterpart there, the rule is that one (named in its
/// comment). Rules of that base that read fields this build hides under names it did not ship are
/// not worked out: the member says so.
/// </summary>
public abstract class MN : GN {
/// <summary>A set of amounts a province's constructor fills (YPC's FE, GE, HE).</summary>
public sealed class Amounts {
public double A, B, C, D, E, F, G, H, I, J, K;
}
/// <summary>The bracket schedule (YC) and two sets of limits (ZC, AD) of the province.</summary>
protected Amounts YC = new Amounts();
protected Amounts ZC = new Amounts();
protected Amounts AD = new Amounts();
/// <summary>The province's limits held outside T (YPC's IE, JE, KE).</summary>
protected double DD, BD, CD;

/// <summary>Makes the calculator for copy B of the province's worksheets of return A.</summary>
public MN(ZUB A, int B) : base(A, DXB.B(A.GD).TableName, B) {
TaxDataRep data = A.GD;
foreach (DataTable table in new DataTable[] { CXB.B(data), DXB.B(data), EXB.B(data), FXB.B(data), LEI.B(data), LZB.B(data), MEI.B(data), NEI.B(data), OEI.B(data), PEI.B(data), QEI.B(data), REI.B(data), VXB.B(data), ZWB.B(data) })
this.Copy(table);
}

/// <summary>Copy K (a row) of table A, made when the return does not hold it yet.</summary>
private DataRow Copy(DataTable A) {
while (A.Rows.Count <= this.K) A.Rows.Add(A.NewRow());
return A.Rows[this.K];
}

/// <summary>
/// Works the return out (YPC.HP): the schedule shared with a linked return, then the province's
/// tax (MH) and its credits (NH).
/// </summary>
public override void BP(ZUB A) {
this.LinkedSchedule();
this.CH();
this.MH();
this.NH();
}

/// <summary>
/// The recalculation after table A changed (YPC.GP, its tables matched by what the four read
/// from them): the table QH to UH read reworks ZH, the table PH writes the linked schedule, the
/// credit worksheet (U's) and the table MH takes its amounts from ZH and NH; then MH and YN run.
/// False when A feeds none of them.
/// </summary>
public virtual bool TG(string A) {
bool handled = false;
if (A == PWB.B(116820)) {
this.ZH();
handled = true;
} else if (A == PWB.B(104775)) {
this.LinkedSchedule();
handled = true;
} else if (A == this.U.Table.TableName || A == PWB.B(117321)) {
this.ZH();
this.NH();
handled = true;
}
if (handled) {
this.MH();
this.YN();
}
return handled;
}

/// <summary>
/// YPC.CR: with a linked return, the schedule QLB takes its amounts (WH). (CR then limits them by
/// fields this build hides.)
/// </summary>
private void LinkedSchedule() {
QLB row = this.Copy(CXB.B(this.J.GD)) as QLB;
if (row != null && this.J.VB) this.WH(row, true);
}

// What each province sets (YPC's abstract members).
public abstract void WG();
public abstract double XG { get; set; }
public abstract string MG { get; }
protected abstract string LG { get; }
public abstract void SG(bool A);
public abstract void VG(bool A);
protected abstract double GH { get; }
protected abstract double HH { set; }
protected abstract double IH { get; }
protected abstract double JH { get; }
protected abstract double KH { get; }
protected abstract double LH { get; }
protected abstract double OH { get; }
protected abstract double QH(int A);
protected abstract double RH(int A);
protected abstract double TH(int A);
protected abstract double UH(int A);
protected abstract double AI();
protected abstract double BI { get; }
protected abstract void MH();
protected abstract void NH();

// What a province may change (YPC's virtual members, with their defaults).
/// <summary>The per-dependant limit of DP (YPC.BR: 0 by default).</summary>
protected virtual double XH { get { return 0.0; } }
/// <summary>An amount added to the schedule's total (YPC.ZQ: none by default).</summary>
protected virtual double VH { get { return 0.0; } }
/// <summary>The province takes the option its calculator names (YPC.TO): not by default.</summary>
protected virtual bool KG { get { return false; } }
/// <summary>The return's errors and warnings for the province; the base adds none of its own.</summary>
protected virtual StringCollection IG { get { return new StringCollection(); } }
protected virtual StringCollection JG { get { return new StringCollection(); } }
/// <summary>A province's checks of its entries before its tax is worked out: none by default.</summary>
protected virtual void CH() {
}
/// <summary>Line FH (row A) of the province's form (YPC.VP).</summary>
protected virtual void FH(int A) {
}
/// <summary>The per-unit amounts of the education worksheet A (YPC.GR).</summary>
protected virtual void CI(PLB A) {
A.H = A.E * this.AD.A;
A.L = A.I * this.AD.B;
}
/// <summary>
/// YPC.TQ: with A an amount is copied into the province's input table, from a table this build
/// hides; nothing by default.
/// </summary>
protected virtual void PH(bool A) {
}
/// <summary>
/// YPC.AR: with B the schedule A takes the linked return's amounts (QH, RH, TH, UH of slot J.WB),
/// else they are cleared. (AR's F reads fields this build hides: not taken.)
/// </summary>
protected virtual void WH(QLB A, bool B) {
this.PH(B);
if (B) {
int other = this.J.WB;
A.C = this.QH(other);
A.E = this.RH(other);
A.H = this.TH(other);
A.I = this.UH(other);
} else {
A.C = A.E = A.H = A.I = 0.0;
}
}
/// <summary>YPC.DR works out an age worksheet from fields this build hides: nothing here.</summary>
protected virtual void ZH() {
}

// The province's worksheets and the return's rows, copy K.
protected MLB V { get { return (MLB)this.Copy(DXB.B(this.J.GD)); } }
protected NLB U { get { return (NLB)this.Copy(EXB.B(this.J.GD)); } }
protected MNTRow T { get { return (MNTRow)this.Copy(this.J.GD.tableMNT); } }
protected MNORow O { get { return (MNORow)this.Copy(this.J.GD.tableMNO); } }
protected MNLRow L { get { return (MNLRow)this.Copy(this.J.GD.tableMNL); } }
protected MNMRow M { get { return (MNMRow)this.Copy(this.J.GD.tableMNM); } }
protected MNNRow N { get { return (MNNRow)this.Copy(this.J.GD.tableMNN); } }
protected MNPRow P { get { return (MNPRow)this.Copy(this.J.GD.tableMNP); } }
protected MNQRow Q { get { return (MNQRow)this.Copy(this.J.GD.tableMNQ); } }
protected MNRRow R { get { return (MNRRow)this.Copy(this.J.GD.tableMNR); } }
protected MNWRow W { get { return (MNWRow)this.Copy(this.J.GD.tableMNW); } }
protected MNYRow Y { get { return (MNYRow)this.Copy(this.J.GD.tableMNY); } }

// Reading and writing the return (SPC's IS, BT, GT, KT, JS).
/// <summary>
/// Column B of table A (SPC.IS): the return's value (its copy 0, as ZUB reads it) or that of copy
/// C; 0 when the return holds none.
/// </summary>
protected double PI(string A, string B) {
return this.J.LE(A, B);
}
protected double PI(string A, string B, int C) {
return this.J.LE(A, B, C);
}
/// <summary>Column B of table A summed over all its copies (SPC.BT).</summary>
protected double GJ(string A, string B) {
return this.J.RE(A, B);
}
/// <summary>Writes the amount to column B of table A, the return's value or copy C (SPC.GT).</summary>
protected void IJ(string A, string B, double C) {
this.J.VD(A, B, C);
}
protected void IJ(string A, string B, int C, double D) {
this.J.VD(A, B, C, D);
}
/// <summary>
/// A box of row A is checked (SPC.KT): its column B holds "Y" or "YES" in any case, or its own
/// name; a column the row's table lacks is not checked.
/// </summary>
protected bool MJ(DataRow A, string B) {
string value = this.QI(A, B);
return value.ToUpper() == "Y" || value.ToUpper() == "YES" || value == B;
}
/// <summary>Column B of row A as text (SPC.JS): empty when unset or missing.</summary>
protected string QI(DataRow A, string B) {
if (!A.Table.Columns.Contains(B) || A.IsNull(B)) return "";
return A[B].ToString();
}

// Amounts (SPC's IT, HT, LS, NS, QS, RS).
/// <summary>A rounded to cents times the rate B, rounded to cents, midpoints away from zero.</summary>
protected double KJ(double A, double B) {
return Math.Round(Math.Round(A, 2, MidpointRounding.AwayFromZero) * B, 2, MidpointRounding.AwayFromZero);
}
/// <summary>A less B, never below 0.</summary>
protected double JJ(double A, double B) {
return A - B < 0 ? 0 : A - B;
}
/// <summary>SI: A is not zero, UI: A is zero (within 0.001).</summary>
protected bool SI(double A) {
return !this.UI(A);
}
protected bool UI(double A) {
return A > -0.001 && A < 0.001;
}
/// <summary>XI: A is below B, YI: A is above B (neither when equal within 0.001).</summary>
protected bool XI(double A, double B) {
return !this.UI(A - B) && A < B;
}
protected bool YI(double A, double B) {
return !this.UI(A - B) && A > B;
}

// Facts of the return.
/// <summary>
/// The taxpayer's (LI, SPC.CS) and the spouse's (MI, SPC.DS) age at the end of year ZUB.B, from
/// their birth dates (yyyymmdd) on Q (columns named here: the build hides its names for them); 0
/// when none is given, or a spouse's date is not of 8 characters.
/// </summary>
protected int LI() {
return Age(this.Q.BirthDate, 4);
}
protected int MI() {
return Age(this.Q.SpouseBirthDate, 8);
}
private static int Age(string A, int B) {
int year;
if (A.Length < B || (B == 8 && A.Length != 8) || !int.TryParse(A.Substring(0, 4), out year) || year > ZUB.B) return 0;
return ZUB.B - year;
}
/// <summary>The taxpayer has a spouse (SPC.JT): Y's flag, or Q's status code.</summary>
protected bool LJ {
get { return this.QI(this.Y, "INCORPOR_FLAG").Equals("T") || this.Q.EB.Equals("EIC") || this.Q.EB.Equals("CIC"); }
}
/// <summary>
/// Of two linked returns, this one claims the dependants (UPC.WY): its spouse's net income Q.MB is
/// below its own L.MB. (WY breaks a tie on two fields this build's rows do not name: a tie gives
/// false.)
/// </summary>
protected bool PN {
get { return this.Q.MB < this.L.MB; }
}
/// <summary>A dependant aged 6 or under is listed (YPC.FBB).</summary>
protected bool JP {
get { return this.Dependants(6) > 0; }
}
/// <summary>Dependants aged at most A at the end of the year, by birth year (yyyymmdd in E).</summary>
private int Dependants(int A) {
int count = 0;
foreach (DataRow row in SXB.B(this.J.GD).Rows) {
MKB dependant = row as MKB;
if (dependant != null && !dependant.IB() && dependant.E.Length == 8 && ZUB.B - Convert.ToInt32(dependant.E.Substring(0, 4)) <= A) count++;
}
return count;
}
/// <summary>
/// The count of dependants with an impairment (YPC.EBB), or -1 when it does not apply: with a
/// spouse, unless the returns are linked and this one claims (PN). (The impairment codes are
/// fields this build hides: none is counted.)
/// </summary>
protected int IP {
get { return this.LJ && (!this.J.VB || !this.PN) ? -1 : 0; }
}
/// <summary>
/// Each dependant's amount (N; BZ.O in the 2012 build), capped at XH per dependant, summed
/// (YPC.ZAB).
/// </summary>
protected double DP() {
double total = 0.0;
foreach (DataRow row in SXB.B(this.J.GD).Rows) {
MKB dependant = row as MKB;
if (dependant != null && !dependant.IsNull("N")) total += dependant.N > this.XH ? this.XH : dependant.N;
}
return total;
}
/// <summary>
/// The count of children (V.BC) the province's child amount is for (YPC.CBB and its caller): unless
/// the box on U says the count is entered, it is the children aged 6 or under when the returns are
/// not linked or this one has the lower net income; never more than those children. (With A, CBB
/// also checks each child's months, fields this build hides: each child counts.)
/// </summary>
protected void GP(bool A) {
int children = this.Dependants(6);
if (!this.MJ(this.U, PWB.B(127204))) {
this.V.BC = 0;
if (!this.J.VB || this.L.MB < this.Q.MB) this.V.BC = children;
}
if (this.V.BC > children) this.V.BC = children;
}
/// <summary>
/// The dividend credit at rates A (on the dividends) and B (on their second part) (YPC.BBB). Its
/// two amounts are fields of R whose names in this build are not known: no credit is worked out.
/// </summary>
protected double FP(double A, double B) {
return 0.0;
}
/// <summary>
/// The share of the year the taxpayer lived in the province (UPC.PW): the whole year, as PW gives
/// when no dates of moving are entered (the dates are fields this build hides).
/// </summary>
protected float KL {
get { return 1f; }
}
/// <summary>
/// An amount taken off net income before the credits (UPC.WX: half of two amounts of a form this
/// build hides): none.
/// </summary>
protected double NM {
get { return 0.0; }
}
/// <summary>The most an entered CC may be: its limit was not shipped, so none is over it.</summary>
protected double BH {
get { return double.MaxValue; }
}
/// <summary>
/// EH: the taxpayer takes the credit line UPC.UP grants by status; EP: a box of Y (YPC.ABB) bars
/// the spouse's parts. Both read fields this build hides: neither holds.
/// </summary>
protected bool EH {
get { return false; }
}
protected bool EP {
get { return false; }
}
/// <summary>
/// The foreign tax credit (UPC.HZ) for the province's tax A: the credit on its form (table
/// 106133) is limited to A. (HZ takes the share of A that foreign income is of net income; those
/// incomes are fields this build hides.)
/// </summary>
protected void VN(double A) {
if (this.PI(PWB.B(106133), PWB.B(117589)) > A) this.IJ(PWB.B(106133), PWB.B(117589), A);
}
/// <summary>
/// The tax of a taxpayer 17 or under (UPC.MZ): the larger of the tax on split income and the tax
/// LH. The split-income worksheet was not shipped, so there is no such tax (HH is 0) and a minor's
/// tax is LH.
/// </summary>
protected void YN() {
this.HH = 0.0;
if (this.LI() <= 17) this.O.F = this.LH;
}
/// <summary>
/// UPC.SW, run after the tax: it adds up pension amounts from fields this build hides, so nothing
/// is added up here.
/// </summary>
protected void NL() {
}
/// <summary>
/// After WG cleared the province's data, its worksheets V and U start again from 0 (UPC.GW).
/// </summary>
protected void EL() {
foreach (DataRow row in new DataRow[] { this.V, this.U }) {
foreach (DataColumn column in row.Table.Columns) {
if (column.DataType == typeof(double)) row[column] = 0.0;
else if (column.DataType == typeof(int)) row[column] = 0;
}
}
}
}

/// <summary>
/// The TUB build's yearly amounts (the other builds' QHD, NEC and EVB): limits the calculators
/// cap at. This build's values were not shipped, so each is 0 until set.
/// </summary>
public sealed class RN {
public static double C, D, G, K, L, M;
}
}
