namespace A {
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;

/// <summary>
/// The e-file of one return of the TUB build, as the filing screens (003's HI and MC) drive it: AG
/// lists why the return can't be filed, EG prepares the file from the return's tables, BG lists what
/// the prepared file lacks, CG the data still missing (EN items), DG the notes, YF writes the
/// prepared file and ZF releases it. Written from its callers; the build's filing rules were not
/// shipped, so only the checks below are made.
/// </summary>
public sealed class FN {
private readonly ZUB data;
private string prepared;

public FN(ZUB A) {
this.data = A;
}

/// <summary>A return is filed under its filer's SSN (the return's Z), which must be a valid one.</summary>
public StringCollection AG() {
StringCollection errors = new StringCollection();
if (!EOR.JH(this.data.Z)) errors.Add(XM.G(VM.InvalidSSN));
return errors;
}

/// <summary>The file holds the return's tables as XML with their schema.</summary>
public void EG() {
DataSet copy = new DataSet("Return");
foreach (DataTable table in this.data.HD) copy.Tables.Add(table.Copy());
using (StringWriter writer = new StringWriter()) {
copy.WriteXml(writer, XmlWriteMode.WriteSchema);
this.prepared = writer.ToString();
}
}

public StringCollection BG() {
StringCollection errors = new StringCollection();
if (this.prepared == null) errors.Add(XM.G(VM.NetFileError));
return errors;
}

/// <summary>The build's list of the data a filing needs was not shipped, so none is asked for.</summary>
public ArrayList CG() {
return new ArrayList();
}

/// <summary>The build's notes were not shipped, so there are none.</summary>
public StringCollection DG() {
return new StringCollection();
}

/// <summary>
/// Writes the prepared file to path A, ticking B once per 4,096 characters written. In a batch
/// (TUB.O set, its returns numbered from 1 by TUB.DB) the returns after the first are added to the
/// same file, which GN.AK then ends.
/// </summary>
public void YF(string A, DN B) {
if (this.prepared == null) throw new InvalidOperationException(XM.G(VM.NetFileError));
bool add = TUB.O && TUB.DB > 1;
using (StreamWriter writer = new StreamWriter(A, add)) {
for (int start = 0; start < this.prepared.Length; start += 4096) {
writer.Write(this.prepared.Substring(start, Math.Min(4096, this.prepared.Length - start)));
B.EK();
}
}
}

public void ZF() {
this.prepared = null;
}
}
}
