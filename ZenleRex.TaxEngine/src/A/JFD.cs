/*
 * Declares a sealed internal class holding one static field of its own type.
 */
namespace A {
	using System.Security.Cryptography;
	using System.Management;
	using Microsoft.Win32;

	internal sealed class JFD {
		internal static JFD A;
	}
}
