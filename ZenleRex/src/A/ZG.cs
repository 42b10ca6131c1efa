using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// MC's dialog for one return of a batch: F shows its check (messages, or the missing-data
	/// items to answer); once all items are answered the return passes, with notes (Succeeded) or
	/// without (Attached). Written from its caller (MC).
	/// </summary>
	public sealed class ZG : Form
	{
		private AC view = new AC();
		private ZM item;

		public ZG()
		{
			this.view.Dock = DockStyle.Fill;
			this.view.A += new AC.ZB(this.OnResolved);
			this.Controls.Add(this.view);
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(600, 400);
		}

		public void F(ZM A)
		{
			this.item = A;
			this.Text = A.A + " " + A.B;
			if (A.I is ArrayList)
			{
				this.view.C((ArrayList)A.I);
			}
			else if (A.I is StringCollection)
			{
				this.view.C((StringCollection)A.I);
			}
		}

		private void OnResolved(object sender)
		{
			this.item.K = this.item.J != null && this.item.J.Count != 0 ? YM.Succeeded : YM.Attached;
		}
	}
}
