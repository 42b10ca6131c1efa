namespace A {
/// <summary>Checks of US identification numbers.</summary>
public static class EOR {
/// <summary>
/// A valid SSN: area 001-899 but not 666, group 01-99, serial 0001-9999 (so 0 and negative
/// numbers are refused).
/// </summary>
public static bool JH(int A) {
if (A <= 0 || A > 999999999) return false;
int area = A / 1000000;
int group = A / 10000 % 100;
int serial = A % 10000;
return area != 0 && area != 666 && area < 900 && group != 0 && serial != 0;
}
}
}
