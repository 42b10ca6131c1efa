namespace A {
/// <summary>
/// What TUB.DC hands a return to (its state calculator), and the base of the build's form
/// worksheets (GN): BP works the return A out.
/// </summary>
public interface IN {
void BP(ZUB A);
}

// The state calculators TUB.DC makes by the return's state code, with only what TUB calls. QN CWB
// AVB NN FFB HWB BVB CVB DVB were not shipped (A/CVB.cs and A/DVB.cs hold classes of the same
// names from the HDD.B build); AFB BFB FWB GWB stand in A/AFB.cs ... A/GWB.cs, which stay out
// (their calculator base MN and its TaxDataRep rows were not shipped). A state's rules are
// not known, so BP leaves the return as DC has reset it: no state tax is worked out.
public sealed class AFB : IN {
public AFB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class BFB : IN {
public BFB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class FWB : IN {
public FWB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class GWB : IN {
public GWB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class QN : IN {
public QN(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class CWB : IN {
public CWB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class AVB : IN {
public AVB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class NN : IN {
public NN(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class FFB : IN {
public FFB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class HWB : IN {
public HWB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class BVB : IN {
public BVB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class CVB : IN {
public CVB(ZUB A, int B) { }
public void BP(ZUB A) { }
}
public sealed class DVB : IN {
public DVB(ZUB A, int B, bool C) { }
public void BP(ZUB A) { }
}
}
