namespace A {
/// <summary>
/// What TUB.DC hands a return to (its state calculator), and the base of the build's form
/// worksheets (GN): BP works the return A out. A class, as the calculators read its IL.
/// </summary>
public abstract class IN {
/// <summary>
/// The most a child counts for in AFB's limited credits (per child); the build's value was not
/// shipped, so it is 0 until set.
/// </summary>
public static int IL;
public abstract void BP(ZUB A);
}

// The state calculators TUB.DC makes by the return's state code that were not shipped (QN CWB AVB
// NN FFB HWB BVB CVB DVB; A/CVB.cs and A/DVB.cs hold classes of the same names from the HDD.B
// build), with only what TUB calls. Their rules are not known, so BP leaves the return as DC has
// reset it: no state tax is worked out. AFB BFB FWB GWB (A/AFB.cs ... A/GWB.cs, on MN) were
// shipped and work theirs out.
public sealed class QN : IN {
public QN(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class CWB : IN {
public CWB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class AVB : IN {
public AVB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class NN : IN {
public NN(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class FFB : IN {
public FFB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class HWB : IN {
public HWB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class BVB : IN {
public BVB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class CVB : IN {
public CVB(ZUB A, int B) { }
public override void BP(ZUB A) { }
}
public sealed class DVB : IN {
public DVB(ZUB A, int B, bool C) { }
public override void BP(ZUB A) { }
}
}
