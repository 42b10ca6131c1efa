/*
 * Defines four ordered enum states, which take the default values zero through three.
 */
namespace TaxEngine {
		public enum PrimaryState
		{
			First,
			Second,
			Third,
			Fourth
		}
	}
