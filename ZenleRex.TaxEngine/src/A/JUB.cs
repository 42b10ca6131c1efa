namespace A {
/// <summary>
/// The user's account as TUB.J holds it (null until one is set): its code C (a letter and four
/// digits when valid), E, the edition N and J.
/// </summary>
public sealed class JUB {
public string C;
public string E;
public IUB N;
public int J;
}

/// <summary>The program's edition, as TUB.BB and TUB.CB report it (A when no account is set).</summary>
public enum IUB {
A, B, C, X, Professional
}
}
