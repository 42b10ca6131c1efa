/*
 * Holds program-wide static state: the list of open ZUB returns and the active one, a cached
 * recent-file list kept in ApplicationStorage, file header arrays, an id counter, and events
 * raised through small helper methods. A slot is freed by storing emptyReturn in it rather than
 * removing it, so each return's AB stays its list index, and CC fills the first freed slot before
 * appending.
 */
namespace A {
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using System;
using System.IO;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Data.Common;
public static class TUB {
private static ZUB active;
private static List<ZUB> returns = new List<ZUB>();
private static StringCollection recentFiles=null;
/// <summary>
/// The four arrays are the same length and differ only in the last byte; the length of E sets how
/// many bytes BC reads.
/// </summary>
private static byte[] formatV1 = { 15, 14, 15, 14, 0, 0, 0, 0, 0, 1, 0, 1 };
private static byte[] formatV2 = { 15, 14, 15, 14, 0, 0, 0, 0, 0, 1, 0, 2 };
private static byte[] formatV3 = { 15, 14, 15, 14, 0, 0, 0, 0, 0, 1, 0, 3 };
private static byte[] formatV4 = { 15, 14, 15, 14, 0, 0, 0, 0, 0, 1, 0, 4 };
public static byte[] E = formatV4;
public static JUB J = null;
public static string X {
get {
if (J == null) throw new System.Exception(PWB.B(887179));
return J.C;
}
}
public static bool Y {
get {
// X throws when J is null; otherwise the code must be one letter followed by four digits, so A1234
// passes while AB123 and A123 fail.
string code = X;
if (code == null || code.Length == 0 || code.Length != 5)
return (false);
char[] chars = code.ToCharArray();
if (!char.IsLetter(chars[0])) return (false);
for (int i = 1; i < chars.Length; i ++) {
if (!char.IsDigit(chars[i])) return (false);
}
return (true);
}
}
public static string Z {
get {
return X;
}
}
public static string AB {
get {
if (J == null) throw new System.Exception(PWB.B(887179));
return J.E;
}
}
public static IUB BB {
get {
if (J == null) return IUB.A;
return J.N;
}
}
public static IUB CB {
get {
if (J == null) return IUB.A;
// IUB.C is reported as IUB.B; other values pass through unchanged.
if (J.N == IUB.C) return IUB.B;
return J.N;
}
}
private static int nextId = 1;
public static int L = 1;
/// <summary>
/// A read hands out the current id, records it in L and advances the counter: with nextId = 1 it
/// returns 1, sets L to 1 and leaves nextId at 2. A write restarts the counter and clears L.
/// </summary>
public static int DB {
get {
L = nextId;
return nextId ++;
}
set {
L = 0;
nextId = value;
}
}
public static int K = 3;
public static int EB {
get {
return K;
}
set {
K = value;
}
}
public static int FB {
get {
if (J == null) throw new System.Exception(PWB.B(887179));
return J.J;
}
}
public static event KUB N;
public static event LUB P;
public static event MUB Q;
public static event NUB R;
public static event OUB S;
public static event PUB T;
public static event QUB U;
public static event RUB V;
public static event SUB W;
public static void GB(object A) {
if (W != null)
W(A);
}
public static void HB(object A, string B) {
if (V != null)
V(A, B);
}
public static void IB(object A) {
if (S != null)
S(A);
}
public static void JB(object A) {
if (T != null)
T(A);
}
public static void KB(object A) {
if (U != null)
U(A);
}
public static void LB(object A, string B) {
if (N != null)
N(A, B);
}
public static bool O = false;
/// <summary>
/// P gets the message while O is false and Q while it is true; with no handlers on the chosen event
/// nothing is raised.
/// </summary>
public static void MB(UM A, VM B) {
string message = XM.G(B);
if (P != null && !O) P(active, message, A);
else if (O && Q != null) Q(active, message, A);
}
public static void MB(string A, UM B) {
if (P != null && !O) P(active, A, B);
else if (O && Q != null) Q(active, A, B);
}
public static void NB(string A) {
if (R != null)
R(active);
}
public static StringCollection OB {
get {
// Built once from storage slots 1 to 4, then cached; a slot missing its path or name is skipped,
// and each entry joins path and name with a separator.
if (recentFiles != null) return recentFiles;
recentFiles = new StringCollection();
for (int i = 1; i < 5; i++) {
string path=ApplicationStorage.M(PWB.B(887224), PWB.B(113141) + Convert.ToString(i));
string name=ApplicationStorage.M(PWB.B(887224), PWB.B(887239) + Convert.ToString(i));
if (path!=null && path.Length != 0 && name!=null && name.Length != 0)
recentFiles.Add(path + PWB.B(887248) + name);
}
return (recentFiles);
}
}
public static void PB() {
StringCollection files = OB;
if (files.Count == 0)
return;
try {
for (int i = 0; i < 4 && i < files.Count; i++) {
string entry = files[i];
// Splits at the first separator; only the first four entries are written, so slots past the list's
// count keep their stored values, and an exception stops the writing part way.
string path = entry.Substring(0, entry.IndexOf(PWB.B(887248)));
string name = entry.Substring(entry.IndexOf(PWB.B(887248)) + 1);
ApplicationStorage.N(PWB.B(887224), PWB.B(113141) + Convert.ToString(i + 1), path);
ApplicationStorage.N(PWB.B(887224), PWB.B(887239) + Convert.ToString(i + 1), name);
}
} catch (Exception) {
}
}
public static ZUB QB(bool A) {
ZUB item = new ZUB(false);
returns.Add(item);
item.AB = returns.IndexOf(item);
if (A) active = item;
return item;
}
/// <summary>
/// RB returns this when no return is active, and XB returns it when the index is out of range.
/// </summary>
private static ZUB emptyReturn=ZUB.Y();
public static ZUB RB {
get {
if (active == null) return emptyReturn;
return active;
}
set {
active = value;
}
}
internal static int SB(ZUB A) {
returns.Add(A);
A.AB = returns.IndexOf(A);
return (A.AB);
}
public static void TB(int A) {
foreach (ZUB item in returns) {
// Only the first matching return is considered; its slot is freed when AB is not negative, and the
// search stops either way.
if (item.Z == A) {
if (item.AB >= 0)
returns[item.AB] = emptyReturn;
return;
}
}
}
public static void UB(int A) {
if (A < returns.Count)
returns[A] = emptyReturn;
}
public static int VB() {
int i = 0;
foreach (ZUB item in returns) {
if (item.Z != -1)i ++;
}
return (i);
}
public static bool WB(int A) {
foreach (ZUB item in returns) {
if (A == item.Z) return (true);
}
return (false);
}
public static ZUB XB(int A) {
if (A < 0) return emptyReturn;
if (A >= returns.Count) return emptyReturn;
return returns[A];
}
public static ZUB YB(int A) {
foreach (ZUB item in returns) {
if (item.Z == A) {
return item;
}
}
// YB yields null rather than emptyReturn when nothing matches, and ZB turns that into -1.
return (null);
}
public static int ZB(int A) {
ZUB B = YB(A);
if (B == null) {
return (-1);
}
// The return is made active before W is raised, so handlers see it through RB; QC runs after them,
// and AC does the same by index without QC.
RB = B;
GB(B);
B.QC();
return (B.AB);
}

public static int AC(int A) {
ZUB B=returns[A];
RB = B;
GB(B);
return (B.AB);
}

public static bool BC(string A) {
FileStream stream=File.OpenRead(A);
byte[] header=new byte[E.Length];
// Only the header bytes are read; a file shorter than the header leaves the rest zero. The last
// header byte decides the result.
stream.Read(header, 0, E.Length);
stream.Close();
return header[E.Length - 1] == 2;
}

public static int CC(string A, string B) {
ZUB item=new ZUB(A, B);
for (int i = 0; i < returns.Count; i ++) {
// Slots are compared with emptyReturn by reference, so the list grows only when no freed slot is
// left.
if (returns[i] == emptyReturn) {
returns[i]=item;
item.AB = i;
return (item.AB);
}
}
returns.Add(item);
item.AB=returns.IndexOf(item);
return (item.AB);
}
public static int CC(CN A, ZM B) {
ZUB item = new ZUB(A, B);
for (int i = 0; i < returns.Count; i ++) {
if (returns[i] == emptyReturn) {
returns[i]=item;
item.AB = i;
return (item.AB);
}
}
returns.Add(item);
item.AB = returns.IndexOf(item);
return (item.AB);
}
public static void DC(ZUB A, int B) {
string kind = A.OE(PWB.B(104534), PWB.B(146276)).ToString();
IN handler = null;
// FD is true while the handler is chosen and run; a kind that matches none of the listed values
// throws with the kind in its message, before any call below.
A.FD = true;
if (kind == PWB.B(587765))
handler = new AFB(A, B);
else if (kind == PWB.B(887251))
handler = new QN(A, B);
else if (kind == PWB.B(887266) || kind == PWB.B(887299))
handler = new CWB(A, B);
else if (kind == PWB.B(887340) || kind == PWB.B(887391))
handler = new BVB(A, B);
else if (kind == PWB.B(887438) || kind == PWB.B(887479))
handler = new AVB(A, B);
else if (kind == PWB.B(887522) || kind == PWB.B(887545))
handler = new NN(A, B);
else if (kind == PWB.B(887576) || kind == PWB.B(887603))
handler = new FFB(A, B);
else if (kind == PWB.B(887638))
handler = new DVB(A, B, true);
else if (kind == PWB.B(887651))
handler = new BFB(A, B);
else if (kind == PWB.B(887668))
handler = new CVB(A, B);
else if (kind == PWB.B(887693) || kind == PWB.B(887736))
handler = new HWB(A, B);
else if (kind == PWB.B(887787))
handler = new FWB(A, B);
else if (kind == PWB.B(887798))
handler = new GWB(A, B);
else
throw new Exception(PWB.B(887813) + kind + PWB.B(887858));
A.SD(PWB.B(105517));
A.TD();
A.SD(PWB.B(105206));
handler.BP(A);
A.FD = false;
}
public delegate void KUB(object sender, string toForm);
public delegate void LUB(object sender, string Msg, UM sev);
public delegate void MUB(object sender, string Msg, UM sev);
public delegate void NUB(object sender);
public delegate void OUB(object sender);
public delegate void PUB(object sender);
public delegate void QUB(object sender);
public delegate void RUB(object sender, string filename);
public delegate void SUB(object sender);
}
}
