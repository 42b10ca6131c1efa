/*
 * Declares an interface with two events, of types FXC and GXC, and a Q method returning bool.
 */
namespace A {
	public interface HXC {
		event FXC G;
		event GXC H;

		bool Q();
	}
}
