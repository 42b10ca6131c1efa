namespace A {
using System.Collections;
using System.Collections.Specialized;

/// <summary>
/// A form of a return: copy K of a table of the return J, as ZUB.WE hands it out; the print and
/// disclosure wizards take a return's form, as the IN they are given, for its checks and its
/// barcode. The build's forms (FUB, GUB, ... derive from this) and their rules were not shipped,
/// so a form works nothing out: it lists no review item, warning or error and has no barcode.
/// Written from its callers.
/// </summary>
public class GN : IN {
protected ZUB J;
private string table;
protected int K;

public GN(ZUB A, string B, int C) {
this.J = A;
this.table = B;
this.K = C;
}

/// <summary>The form is in use: its copy holds a value.</summary>
public bool QJ {
get { return this.J.Holds(this.table, this.K); }
}

public override void BP(ZUB A) {
}

/// <summary>EG opens the return for the form's work, ZF ends it.</summary>
public void EG() {
this.J.OD();
}
public void ZF() {
this.J.PD();
}

/// <summary>The errors that stop the return from being filed.</summary>
public StringCollection BG() {
return new StringCollection();
}
/// <summary>The items to review (EN entries).</summary>
public ArrayList CG() {
return new ArrayList();
}
/// <summary>The warnings.</summary>
public StringCollection DG() {
return new StringCollection();
}

/// <summary>The form is printed with a barcode (EK); JK and IK give its data, FK its kind (0: none).</summary>
public bool EK() {
return false;
}
public string JK() {
return "";
}
public string IK(bool A) {
return "";
}
public int FK {
get { return 0; }
}
// What the batch e-file wizard (003's MC) calls.
/// <summary>
/// Ends the batch e-file at path A, in which FN.YF wrote the batch's returns one after another:
/// they become one document.
/// </summary>
public static void AK(string A) {
string returns = System.IO.File.ReadAllText(A);
System.IO.File.WriteAllText(A, "<Batch>" + returns + "</Batch>");
}
}
}
