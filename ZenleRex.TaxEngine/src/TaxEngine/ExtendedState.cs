/*
 * Defines five ordered enum states, which take the default values zero through four.
 */
namespace TaxEngine {
		public enum ExtendedState
		{
			First,
			Second,
			Third,
			Fourth,
			Fifth
		}
	}
