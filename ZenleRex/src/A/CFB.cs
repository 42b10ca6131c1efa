using System.IO;

namespace A
{
	/// <summary>
	/// A certificate file (*.tdm) at a path, chosen on CG: FB makes a new, empty one, Q opens one
	/// that exists (and throws FileNotFoundException when there is none). Named by its path.
	/// </summary>
	public sealed class CFB : CN
	{
		private readonly string path;

		public CFB(string path)
		{
			this.path = path;
		}

		public override string O { get { return this.path; } }

		public void FB()
		{
			File.Create(this.path).Dispose();
		}

		public void Q()
		{
			File.OpenRead(this.path).Dispose();
		}
	}
}
