using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A page of MC's e-file wizard listing a return's check results: C shows messages, or the
	/// missing-data items (OJ and XG controls) one under another; A is raised once every item is
	/// answered (each reports Q true). Written from its callers (MC, ZG).
	/// </summary>
	public sealed class AC : UserControl
	{
		public delegate void ZB(object sender);

		public event ZB A;

		public void C(StringCollection A)
		{
			ListBox list = new ListBox();
			list.Dock = DockStyle.Fill;
			foreach (string message in A)
			{
				list.Items.Add(message);
			}
			this.Controls.Clear();
			this.Controls.Add(list);
		}

		public void C(ArrayList A)
		{
			Panel items = new Panel();
			items.Dock = DockStyle.Fill;
			items.AutoScroll = true;
			int top = 10;
			foreach (Control item in A)
			{
				item.Top = top;
				top += item.Height;
				items.Controls.Add(item);
				if (item is OJ)
				{
					((OJ)item).P += new FI(this.OnItemChanged);
				}
				else if (item is XG)
				{
					((XG)item).M += new FI(this.OnItemChanged);
				}
			}
			this.Controls.Clear();
			this.Controls.Add(items);
		}

		private void OnItemChanged(object sender)
		{
			foreach (Control item in this.Controls[0].Controls)
			{
				if ((item is OJ && !((OJ)item).Q()) || (item is XG && !((XG)item).Q()))
				{
					return;
				}
			}
			if (this.A != null)
			{
				this.A(this);
			}
		}
	}
}
