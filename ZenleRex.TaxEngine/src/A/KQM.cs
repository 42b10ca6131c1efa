/*
 * Holds one record of three strings, two ints, two untyped object slots and ZQM/UQM references,
 * plus many string fields that start empty.
 */
namespace A
{
	public class KQM
	{
		public string V;

		public string Z;

		public string K;

		public int N;

		public int B;

		public object W;

		public object D;

		public ZQM T;

		public UQM O;

		public string A = "";

		public string M = "";

		public string U = "";

		public string Q = "";

		public string L = "";

		public string P = "";

		public string C = "";

		public string S = "";

		public string E = "";

		public string R = "";

		public string VZ = "";

		public string KZ = "";

		public string AZ = "";

		public string MZ = "";

		public string UZ = "";

		public string FZ = "";

		public string XZ = "";

		public string GZ = "";

		public string QZ = "";

		/// <summary>
		/// Parameter names don't match the fields: int K goes to N, string A to this.K, and UQM M
		/// to O, while B keeps its default 0.
		/// </summary>
		public KQM(string V, string Z, int K, string A, UQM M)
		{
			this.V = V;
			this.Z = Z;
			N = K;
			O = M;
			this.K = A;
			T = ZQM.V;
			this.M = "";
			this.A = "";
			W = null;
			D = null;
		}
	}
}
