/*
 * Declares a delegate type taking only a sender object and returning nothing.
 */
namespace A {
	public delegate void FXC(object sender);
}
