using SeriousBit.Engine;
using SeriousBit.Utility;
using System.Security.Cryptography;

namespace A
{
	internal sealed class IL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static IL A;
	}
}
