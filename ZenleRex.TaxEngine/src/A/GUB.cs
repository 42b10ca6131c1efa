/*
 * Totals a HOB form: detail rows are summed into gross, deduction and net figures stored through
 * IJ, then form fields are combined into section nets and a final value. FG(false) runs
 * CalculateDetailTotals, which calls IR, and then CalculateSummary; FG(true) skips both and uses
 * the fields already on the form. Afterwards the form under one key may have its FG run, and the
 * form under another always does.
 */
namespace A {
using System;
using static ZenleRex.TaxEngine.TaxDataRep;

public sealed class GUB : GN {
public GUB(ZUB A) : base(A) {
}
public void IR() {
double total = 0, firstDeduction = 0, secondDeduction = 0, net = 0;
System.Data.DataTable table = J.JD(PWB.B(115260));
// Without a table only the total and net are stored, both as zero; the two deduction values are
// not written.
if (table == null) {
IJ(PWB.B(104879), PWB.B(145480), total);
IJ(PWB.B(104879), PWB.B(598931), net);
return;
}
foreach (System.Data.DataRow row in table.Rows) {
try {
if (row.IsNull(PWB.B(115271)) || row[PWB.B(115271)].ToString().Contains(PWB.B(887120))) {
// All three values are converted before anything is added, so a row that fails to convert adds
// nothing and the loop goes on.
double rowTotal = Convert.ToDouble(row[PWB.B(105858)]);
double rowFirst = Convert.ToDouble(row[PWB.B(104650)]);
double rowSecond = Convert.ToDouble(row[PWB.B(115320)]);
total += rowTotal;
firstDeduction += rowFirst;
secondDeduction += rowSecond;
net += rowTotal - rowFirst - rowSecond;
}
} catch (Exception) {
}
}
IJ(PWB.B(104879), PWB.B(145499), firstDeduction);
IJ(PWB.B(104879), PWB.B(145508), secondDeduction);
IJ(PWB.B(104879), PWB.B(145480), total);
IJ(PWB.B(104879), PWB.B(598931), net);
}
private double CalculateDetailTotals() {
VNB form = VRQ.B(J.GD).Rows[K] as VNB;
if (form == null) return 0;
System.Data.DataTable table = OXB.C(J.GD)[PWB.B(121508)];
double grossTotal = 0, netTotal = 0;
if (table != null) {
// The catch is outside the loop, so a failing row ends it; sums and row values made before that
// are kept.
try {
for (int index = 0; index < table.Rows.Count; index++) {
// Each usable row gets its net written back, e.g. 1000 - 200 - 50 stores 950.
if (!table.Rows[index].IsNull(table.Columns[(PWB.B(104925))]) && !table.Rows[index].IsNull(table.Columns[(PWB.B(122682))]) && !table.Rows[index].IsNull(table.Columns[(PWB.B(122687))])) {
double value = Convert.ToDouble(table.Rows[index][(PWB.B(104925))]);
grossTotal += value;
value -= Convert.ToDouble(table.Rows[index][(PWB.B(122682))]) + Convert.ToDouble(table.Rows[index][(PWB.B(122687))]);
netTotal += value;
table.Rows[index][(PWB.B(104910))] = value;
}
}
} catch (Exception) {
}
}
IJ(PWB.B(104879), PWB.B(598950), grossTotal);
IJ(PWB.B(104879), PWB.B(598969), netTotal);
IR();
// Fields 1 to 8 are derived here, while the sums below run to 10, so fields 9 and 10 are added as
// they stand.
for (int i = 1; i <= 8; i++) {
form[PWB.B(887131) + i] = Convert.ToDouble(form[PWB.B(887148) + i]) - Convert.ToDouble(form[PWB.B(887165) + i]) - Convert.ToDouble(form[PWB.B(887172) + i]);
}
double sum = 0;
for (int i = 1; i <= 10; i++) {
sum += Convert.ToDouble(form[PWB.B(887148) + i]);
}
form[PWB.B(104925)] = sum;
sum = 0;
for (int i = 1; i <= 10; i++) {
sum += Convert.ToDouble(form[PWB.B(887131) + i]);
}
form[PWB.B(104910)] = sum;
if (form.UC > 0) {
if (UI(form.VC))
form.VC = 0.000005;
}
return sum;
}
private void CalculateSummary() {
HOB form = QXB.B(J.GD).Rows[K] as HOB;
if (form == null) return;
form.K = form.I + form.J;
form.P = form.I - form.L - form.N;
form.Q = form.J - form.M - form.O;
form.R = form.P + form.Q;
form.AB = form.Y + form.Z;
form.FB = form.Y - form.BB - form.DB;
form.GB = form.Z - form.CB - form.EB;
form.HB = form.FB + form.GB;
form.QB = form.OB + form.PB;
form.VB = form.OB - form.RB - form.TB;
form.WB = form.PB - form.SB - form.UB;
form.XB = form.VB + form.WB;
form.YB = form.R + form.HB + form.XB;
form.FC = form.DC + form.EC;
form.KC = form.DC - form.GC - form.IC;
form.LC = form.EC - form.HC - form.JC;
form.MC = form.KC + form.LC;
form.YC = form.VC + form.WC + form.XC;
form.DD = form.VC - form.ZC - form.BD;
form.ED = form.WC - form.AD - form.CD;
form.GD = form.DD + form.ED + form.FD;
form.ND = form.LD + form.MD;
form.SD = form.LD - form.OD - form.QD;
form.TD = form.MD - form.PD - form.RD;
form.VD = form.SD + form.TD;
// BE keeps the unclamped difference; only CE is floored at zero.
form.CE = form.BE = form.YD - form.ZD - form.AE;
if (form.CE < 0) form.CE = 0;
form.IE = form.FE - form.GE - form.HE;
form.KE = form.IE - form.JE;
if (form.KE < 0)
form.KE = 0;
form.LE = PI(PWB.B(104879), PWB.B(104910)) + form.MC + form.GD + form.VD + form.CE + form.KE;
}
public override string FG() {
return (FG(false));
}
public string FG(bool A) {
HOB form = QXB.B(J.GD).Rows[K] as HOB;
if (form == null) return PWB.B(105517);
if (!A) {
double detailTotal = CalculateDetailTotals();
CalculateSummary();
} else {
double previousTotal = PI(PWB.B(104879), PWB.B(104910));
}
form.ME = form.YB + form.LE;
form.OE = form.ME - form.NE;
form.RE = GJ(PWB.B(105439), PWB.B(126842)) + OI(PWB.B(105791)) + GJ(PWB.B(114309), PWB.B(113090));
form.SE = NI(PWB.B(105858)) - NI(PWB.B(113887)) - NI(PWB.B(112053));
form.TE = form.OE + form.RE + form.SE;
form.VE = form.TE - form.UE;
form.XE = form.VE + form.WE;
form.YE = KJ(form.XE, 0.5);
// A value of zero or less is stored as 0 unless J.PB is set, and in that case the form under that
// key is run again.
if (form.YE > 0 || J.PB)
IJ(PWB.B(105517), PWB.B(601294), form.YE);
else {
IJ(PWB.B(105517), PWB.B(601294), 0D);
GN dependent = J.WE(PWB.B(122077), 0);
if (dependent != null) {
var result = dependent.FG();
}
}
if (J.VB) {
J.VD(J.WB, PWB.B(105206), PWB.B(126488), R.T);
J.VD(J.WB, PWB.B(105206), PWB.B(126503), form.XB);
J.VD(J.WB, PWB.B(105206), PWB.B(126518), form.VD);
}
// This runs on every path past the null check.
GN next = J.WE(PWB.B(116001), 0);
if (next != null) {
next.FG();
}
return (PWB.B(105909));
}
}
}
