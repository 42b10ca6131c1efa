namespace A {
using System;
using System.Data;

/// <summary>
/// Per-return engine of the TUB build (its counterparts in other builds: GLM, ZGD, ZJC, OBB): one
/// return's tables, read and written by table, column and row (copy) index. Written from its
/// callers: only the members they use.
/// </summary>
public sealed class ZUB {
public static int B = DateTime.Today.Year - 1;
public static string C = Convert.ToString(B);
private DataSet data;
public int Z = -1;
public string AC = "";
public bool OB = true;

public ZUB(bool A) {
// The return is a TaxDataRep: the provincial calculators (MN) read their worksheets typed (GD).
this.data = new global::ZenleRex.TaxEngine.TaxDataRep();
}

// What TUB (the session manager) calls.
/// <summary>The return's slot in TUB's list.</summary>
public int AB = -1;
/// <summary>Set while TUB.DC fills the return.</summary>
public bool FD = false;
/// <summary>
/// A return TUB.CC opens from the file A, or the return B listed in the client file A. The
/// build's readers of both were not shipped, so the return starts empty.
/// </summary>
public ZUB(string A, string B) : this(false) {
}
public ZUB(CN A, ZM B) : this(false) {
}
/// <summary>The placeholder TUB hands out for a closed or missing return (Z stays -1).</summary>
public static ZUB Y() {
return new ZUB(false);
}
/// <summary>The return has become the active one: the screens showing it redraw.</summary>
public void QC() {
TUB.IB(this);
}
/// <summary>Ends an update of the return, as PD.</summary>
public void TD() {
this.PD();
}

// What the form pages and print wizards of the US program (003: FC, IH, a, KJ, CK, RF) call.
/// <summary>Reports the message B (with C) at severity A through TUB's message events.</summary>
public void XE(UM A, VM B, string C) {
TUB.MB(XM.H(B, C), A);
}
/// <summary>The screen B (the sender A) asks to show the form named B: TUB's form event.</summary>
public void TE(object A, string B) {
TUB.LB(A, B);
}
/// <summary>Set while a screen has the return's forms work out their check and barcode data.</summary>
public bool ND = false;
/// <summary>Set: no barcode is printed for the return.</summary>
public bool RB = false;
/// <summary>A check box field: set when it holds true or a non-zero number.</summary>
public bool UB(string A, string B) {
object stored = this.OE(A, B);
if (stored is bool) return (bool)stored;
double value;
return double.TryParse(Convert.ToString(stored), out value) && value != 0;
}
/// <summary>Copy B of table A holds a value (GN.QJ).</summary>
internal bool Holds(string A, int B) {
DataTable table = this.data.Tables[A];
if (table == null || B >= table.Rows.Count) return false;
foreach (object value in table.Rows[B].ItemArray) {
if (value != DBNull.Value && Convert.ToString(value).Length != 0) return true;
}
return false;
}
/// <summary>The form kept in copy B of table A, or null when the return holds no such copy.</summary>
public GN WE(string A, int B) {
return B < this.YD(A) ? new GN(this, A, B) : null;
}
/// <summary>
/// The pages open in the return's two form sets (FC's a and KJ), kept so that they open again:
/// CE and BE record one opened, FE and EE one closed, JE and IE list them.
/// </summary>
private System.Collections.Specialized.StringCollection openPages = new System.Collections.Specialized.StringCollection();
private System.Collections.Specialized.StringCollection openForms = new System.Collections.Specialized.StringCollection();
public void CE(string A) {
if (!this.openPages.Contains(A)) this.openPages.Add(A);
}
public void FE(string A) {
this.openPages.Remove(A);
}
public System.Collections.Specialized.StringCollection JE() {
System.Collections.Specialized.StringCollection list = new System.Collections.Specialized.StringCollection();
foreach (string page in this.openPages) list.Add(page);
return list;
}
public void BE(string A) {
if (!this.openForms.Contains(A)) this.openForms.Add(A);
}
public void EE(string A) {
this.openForms.Remove(A);
}
public System.Collections.Specialized.StringCollection IE() {
System.Collections.Specialized.StringCollection list = new System.Collections.Specialized.StringCollection();
foreach (string page in this.openForms) list.Add(page);
return list;
}

// What the TUB build's provincial calculators (MN and AFB, BFB, FWB, GWB) call.
/// <summary>The return's tables, typed.</summary>
public global::ZenleRex.TaxEngine.TaxDataRep GD {
get { return (global::ZenleRex.TaxEngine.TaxDataRep)this.data; }
}
/// <summary>PB: set, the return may not claim some credits (the calculators clear them with a message).</summary>
public bool PB = false;
/// <summary>QB: set, a calculator leaves the linked return's boxes as they are.</summary>
public bool QB = false;
/// <summary>Reads in the return in slot A of the session (the linked one).</summary>
public double LE(int A, string B, string C) {
return TUB.XB(A).LE(B, C);
}
public string ME(int A, string B, string C) {
return TUB.XB(A).ME(B, C);
}
/// <summary>Reports message B with C and D at severity A through TUB's message events.</summary>
public void YE(UM A, VM B, string C, string D) {
TUB.MB(XM.I(B, C, D), A);
}
/// <summary>Tables, columns and copies are made on first write, so a return holds what was set in it.</summary>
private DataRow Row(string A, string B, int C) {
DataTable table = this.data.Tables[A];
if (table == null) table = this.data.Tables.Add(A);
if (!table.Columns.Contains(B)) table.Columns.Add(B, typeof(object));
while (table.Rows.Count <= C) table.Rows.Add(table.NewRow());
return table.Rows[C];
}

public object OE(string A, string B, int C) {
DataTable table = this.data.Tables[A];
// A table, column or copy never written reads as an empty string.
if (table == null || !table.Columns.Contains(B) || C < 0 || C >= table.Rows.Count || table.Rows[C].IsNull(B)) return "";
return table.Rows[C][B];
}
public object OE(string A, string B) {
return this.OE(A, B, 0);
}
public string ME(string A, string B, int C) {
return Convert.ToString(this.OE(A, B, C));
}
public string ME(string A, string B) {
return this.ME(A, B, 0);
}
public double LE(string A, string B, int C) {
object stored = this.OE(A, B, C);
double value;
if (stored is string) return double.TryParse((string)stored, out value) ? value : 0.0;
return Convert.ToDouble(stored);
}
public double LE(string A, string B) {
return this.LE(A, B, 0);
}
/// <summary>The column summed over every copy of the table.</summary>
public double RE(string A, string B) {
double total = 0;
for (int i = 0; i < this.YD(A); i++) total += this.LE(A, B, i);
return total;
}
/// <summary>The number of copies (rows) the table holds.</summary>
public int YD(string A) {
DataTable table = this.data.Tables[A];
return table == null ? 0 : table.Rows.Count;
}
/// <summary>
/// Fields that take a negative amount, as (table, column) pairs. The build's list is not shipped, so
/// no field takes one.
/// </summary>
private static string[,] signedFields = new string[0, 2];
public bool UD(string A, string B) {
for (int i = 0; i < signedFields.GetLength(0); i++) {
if (signedFields[i, 0] == A && signedFields[i, 1] == B) return true;
}
return false;
}

public void VD(string A, string B, int C, object D) {
this.Row(A, B, C)[B] = D == null ? (object)DBNull.Value : D;
}
public void VD(string A, string B, object C) {
this.VD(A, B, 0, C);
}

/// <summary>Ends the edit of one table: what was set in it is kept.</summary>
public void SD(string A) {
DataTable table = this.data.Tables[A];
if (table != null) table.AcceptChanges();
}

/// <summary>OD opens an edit of the return; PD ends it and keeps what was set.</summary>
private bool editing = false;
public void OD() {
this.editing = true;
}
public void PD() {
this.editing = false;
this.data.AcceptChanges();
}
// Members the US-return screens of 003 call (UG, YF, HI, MC, AG), written from those callers.
/// <summary>The return is linked with a second return of the session (the spouse's), the one in slot WB of TUB's list.</summary>
public bool VB = false;
public int WB = -1;
/// <summary>Reads and writes in the return in slot A of the session (the linked one).</summary>
public object OE(int A, string B, string C) {
return TUB.XB(A).OE(B, C);
}
public void VD(int A, string B, string C, int D, object E) {
TUB.XB(A).VD(B, C, D, E);
}
public void VD(int A, string B, string C, object D) {
TUB.XB(A).VD(B, C, D);
}
public int NE(string A, string B, int C) {
return Convert.ToInt32(this.LE(A, B, C));
}
public int NE(string A, string B) {
return this.NE(A, B, 0);
}
/// <summary>Reports message B of severity A through the session.</summary>
public void VE(UM A, VM B) {
TUB.MB(A, B);
}
/// <summary>True when a return open in the session has the SSN A (its Z).</summary>
public bool ED(int A) {
return TUB.WB(A);
}
/// <summary>QD opens a batch of writes (they may run while a table is edited), RD ends it and keeps what was set.</summary>
private int batches = 0;
public void QD() {
this.batches++;
}
public void RD() {
if (this.batches > 0) this.batches--;
if (this.batches == 0) this.data.AcceptChanges();
}
/// <summary>The return's e-file (ND is raised while it is prepared or released).</summary>
private FN filer;
public FN CB {
get {
if (this.filer == null) this.filer = new FN(this);
return this.filer;
}
}
/// <summary>
/// PC keeps what was set in the return after it was sent (as PD; the build's writer of a return
/// file was not shipped); AD closes a return a screen opened for its own work, freeing its slot in
/// the session.
/// </summary>
public void PC() {
this.PD();
}
public void AD() {
TUB.UB(this.AB);
}
/// <summary>The return's tables by name.</summary>
public DataTableCollection HD {
get { return this.data.Tables; }
}

// Added for HH and LookupForm: BC converts a status name to the name shown, through
// the build's list of such pairs, which was not shipped, so every name comes back as it is.
private static string[,] statusNames = new string[0, 2];
public string BC(string A) {
for (int i = 0; i < statusNames.GetLength(0); i++) {
if (statusNames[i, 0] == A) return statusNames[i, 1];
}
return A;
}
}
}
