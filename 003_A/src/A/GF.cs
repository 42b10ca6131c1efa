using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// MC's browser of the returns listed in a client file: Y is the file shown, FB the returns
	/// picked in it, GB marks the return with id A as picked, V is raised for a return
	/// double-clicked. Written from its caller (MC); a client file of this version lists no returns
	/// (its reader was not shipped), so the browser shows none.
	/// </summary>
	public sealed class GF : UserControl
	{
		public delegate void FF(ZM A);

		public event FF V;

		private ListView list = new ListView();
		private CN file;

		public GF()
		{
			this.list.Dock = DockStyle.Fill;
			this.list.View = System.Windows.Forms.View.List;
			this.list.DoubleClick += delegate
			{
				if (this.V != null && this.list.SelectedItems.Count != 0)
				{
					this.V((ZM)this.list.SelectedItems[0].Tag);
				}
			};
			this.Controls.Add(this.list);
		}

		public CN Y
		{
			get { return this.file; }
			set
			{
				this.file = value;
				this.list.Items.Clear();
			}
		}

		public List<ZM> FB
		{
			get
			{
				List<ZM> picked = new List<ZM>();
				foreach (ListViewItem item in this.list.SelectedItems)
				{
					picked.Add((ZM)item.Tag);
				}
				return picked;
			}
		}

		public void GB(int A)
		{
			foreach (ListViewItem item in this.list.Items)
			{
				if (((ZM)item.Tag).G == A)
				{
					item.Selected = true;
				}
			}
		}
	}
}
