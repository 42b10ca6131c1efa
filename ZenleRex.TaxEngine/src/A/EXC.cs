/*
 * Declares a public interface with a single method, VH, taking no arguments.
 */
namespace A {
	public interface EXC {
		void VH();
	}
}
