/*
 * Holds a record in public fields. The first two constructors differ only in filling E or F, with
 * E set to -1 when F is given. The third sets only B and G.
 */
using System.Windows.Forms;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDatabaseNative;
using System.Security.Cryptography;
namespace A
{
	public sealed class UHC
	{
		public string B;

		public string C;

		public string D;

		public int E;

		public string F;

		public byte G;

		public string H;

		public static byte A = 1;

		public UHC(string A, string B, string C, int D, string E)
		{
			this.B = A;
			this.C = B;
			this.D = C;
			this.E = D;
			F = null;
			G = 0;
			H = E;
		}

		public UHC(string A, string B, string C, string D, string E)
		{
			this.B = A;
			this.C = B;
			this.D = C;
			this.E = -1;
			F = D;
			G = 0;
			H = E;
		}
		
		public UHC(string A, byte B)
		{
		    this.B = A;
		    G = B;
		}
	}
}
