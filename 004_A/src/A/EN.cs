namespace A {
/// <summary>
/// An item of data a return still needs before it is filed (FN.CG): G its kind (A: a statement to
/// confirm; otherwise a value to enter), B its text, C, D and H the table, column and copy the value
/// goes in, E the form that holds it (F in its place when set).
/// </summary>
public sealed class EN {
public const int A = 0;
public int G;
public string B;
public string C;
public string D;
public int H;
public string E;
public string F;
}
}
