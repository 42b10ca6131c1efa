/*
 * Declares an interface of eighteen properties: sixteen read-only strings, a read-only QXC value
 * Q, and M, an int that can also be set.
 */
namespace A {
	public interface RXC {
		string D { get; }
		string E { get; }
		string G { get; }
		string H { get; }
		string I { get; }
		QXC Q { get; }
		int M { get; set; }
		string N { get; }
		string O { get; }
		string P { get; }
		string J { get; }
		string K { get; }
		string L { get; }
		string F { get; }
		string R { get; }
		string S { get; }
		string T { get; }
		string U { get; }
	}
}
