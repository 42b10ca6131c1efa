/*
 * Declares a four-value enum whose members A through D map to 0 through 3.
 */
namespace A {
	public enum UEC { A = 0, B = 1, C = 2, D = 3 }
}
