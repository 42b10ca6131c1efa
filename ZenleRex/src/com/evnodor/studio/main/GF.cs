using System.Collections.Generic;
using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The return list of EE (and of A.MC): Y sets the client file whose returns (CN.Returns) it
	/// lists, null empties it; FB is the returns listed. The ones picked in the list are EF's
	/// selection, which EE's "Add Selection" adds; GB picks the return with id A, and V is raised
	/// for a return double-clicked (MC adds it). Written from its callers.
	/// </summary>
	public sealed class GF : UserControl
	{
		private readonly ListBox list = new ListBox();

		public delegate void FF(ZM A);

		public event FF V;

		public GF()
		{
			this.list.Dock = DockStyle.Fill;
			this.list.IntegralHeight = false;
			this.list.SelectionMode = SelectionMode.MultiExtended;
			this.list.SelectedIndexChanged += new System.EventHandler(this.PickChanged);
			this.list.DoubleClick += delegate
			{
				if (this.V != null && this.list.SelectedItem != null)
				{
					this.V((ZM)this.list.SelectedItem);
				}
			};
			this.Controls.Add(this.list);
		}

		public CN Y
		{
			set
			{
				this.list.Items.Clear();
				if (value != null)
				{
					foreach (ZM item in value.Returns())
					{
						this.list.Items.Add(item);
					}
				}
			}
		}

		public List<ZM> FB
		{
			get
			{
				List<ZM> items = new List<ZM>();
				foreach (ZM item in this.list.Items)
				{
					items.Add(item);
				}
				return items;
			}
		}

		public void GB(int A)
		{
			for (int i = 0; i < this.list.Items.Count; i++)
			{
				if (((ZM)this.list.Items[i]).G == A)
				{
					this.list.SetSelected(i, true);
				}
			}
		}

		private void PickChanged(object sender, System.EventArgs e)
		{
			EF.Selected.Clear();
			foreach (ZM item in this.list.SelectedItems)
			{
				EF.Selected.Add(item);
			}
		}
	}
}
