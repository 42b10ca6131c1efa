namespace A {
/// <summary>
/// Messages of the TUB build, by id; XM gives each its text. Members as the callers name them.
/// </summary>
public enum VM {
AH, BC, BadBirthDate, D, DI, DeductionExceedsTotal, DefaultForm, DirectoryNotFound, EI, FormLoad, HE, IE,
INVALID_LENGTH, INVALID_NUMBER, InvalidSSN, JE, JH, KE, KF, KI, LE, LF, LG, LI, M, ME, MainForm, NE,
NegativeAmount, NetFileError, NotUnique, OE, PE, PrintError, PrintFailed, QM, SH, SamSSN, TransmissionFailed,
U, VB, Z, ZK, aL, nK
}

/// <summary>Severity of a message of the TUB build.</summary>
public enum UM {
C, ERROR, Error, OK
}

/// <summary>
/// Message texts of the TUB build. The texts are not shipped: G gives a stable key made from the
/// id, and H and I add their arguments to it.
/// </summary>
public static class XM {
public static string G(VM A) {
return "VM." + A;
}
public static string H(VM A, string B) {
return G(A) + " " + B;
}
public static string I(VM A, string B, string C) {
return H(A, B) + " " + C;
}
}
}
