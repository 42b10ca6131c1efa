using System.IO;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// MC's list of retrieved files: AB is the folder they go to (setting it lists the files it
	/// holds, unless Z: then only the files GB adds are listed); GB adds a file just retrieved.
	/// Written from its caller (MC).
	/// </summary>
	public sealed class BD : Panel
	{
		private ListBox list = new ListBox();
		private string folder = "";
		public bool Z;

		public BD()
		{
			this.list.Dock = DockStyle.Fill;
			this.Controls.Add(this.list);
		}

		public string AB
		{
			get { return this.folder; }
			set
			{
				this.folder = value;
				this.list.Items.Clear();
				if (!this.Z && Directory.Exists(value))
				{
					foreach (string file in Directory.GetFiles(value))
					{
						this.list.Items.Add(Path.GetFileName(file));
					}
				}
			}
		}

		public void GB(string A)
		{
			this.list.Items.Add(A);
		}
	}
}
