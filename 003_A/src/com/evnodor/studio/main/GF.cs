using System.Collections.Generic;
using System.Windows.Forms;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The return list of EE (and of A.MC): Y sets the client file whose returns (CN.Returns) it
	/// lists, null empties it; FB is the returns listed. The ones picked in the list are EF's
	/// selection, which EE's "Add Selection" adds. Written from its callers.
	/// </summary>
	public sealed class GF : UserControl
	{
		private readonly ListBox list = new ListBox();

		public GF()
		{
			this.list.Dock = DockStyle.Fill;
			this.list.IntegralHeight = false;
			this.list.SelectionMode = SelectionMode.MultiExtended;
			this.list.SelectedIndexChanged += new System.EventHandler(this.PickChanged);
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
