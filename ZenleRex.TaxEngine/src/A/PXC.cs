/*
 * Declares a three-value enum whose members A, B and C map to 0 through 2.
 */
namespace A {
	public enum PXC { A = 0, B = 1, C = 2 }
}
