/*
 * Declares a delegate type taking a sender object and a form string.
 */
namespace A {
	public delegate void GXC(object sender, string form);
}
