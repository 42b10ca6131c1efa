using System.Collections.Specialized;

namespace A
{
	// The message list that the YNM.K build's forms return (errors, warnings).
	public class YZM : StringCollection
	{
		public void L(string V, IZM Z)
		{
			Add(V);
		}
	}

	// Where on a form a message points: the form and an area of it.
	public class IZM
	{
		public string V;
		public int Z, K, A, M, U;

		public IZM(string V, int Z, int K, int A, int M, int U)
		{
			this.V = V;
			this.Z = Z;
			this.K = K;
			this.A = A;
			this.M = M;
			this.U = U;
		}
	}
}
