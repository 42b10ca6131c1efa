namespace A {
/// <summary>
/// Hidden-string table of the TUB build. Its text is not shipped: B returns a stable key made from
/// its argument, never text.
/// </summary>
public static class PWB {
public static string B(int A) {
return "PWB" + A;
}
}
}
