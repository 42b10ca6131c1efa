/*
 * Defines three ordered enum states, which take the default values zero through two.
 */
namespace TaxEngine {
		public enum TripleState
		{
			First,
			Second,
			Third
		}
	}
