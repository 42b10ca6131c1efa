/*
 * Defines four ordered enum states, which take the default underlying values zero through three.
 */
namespace TaxEngine {

		public enum SecondaryState
		{
			First,
			Second,
			Third,
			Fourth
		}
	}
