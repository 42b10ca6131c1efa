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
this.data = new DataSet();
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

// Added for HH and LookupForm (issue 11): NE reads a field as a whole number; BC converts a
// status name to the name shown, through the build's list of such pairs, which was not shipped,
// so every name comes back as it is.
public int NE(string A, string B, int C) {
return Convert.ToInt32(this.LE(A, B, C));
}
public int NE(string A, string B) {
return this.NE(A, B, 0);
}
private static string[,] statusNames = new string[0, 2];
public string BC(string A) {
for (int i = 0; i < statusNames.GetLength(0); i++) {
if (statusNames[i, 0] == A) return statusNames[i, 1];
}
return A;
}
}
}
