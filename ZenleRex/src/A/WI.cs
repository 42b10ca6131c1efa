using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A check cell of HH's schedule grid; each change raises F with the new state. Written from
	/// its caller.
	/// </summary>
	public sealed class WI : CheckBox
	{
		public delegate void VI(object sender, int copy, int row, bool value);

		public event VI F;

		private readonly int copy;
		private readonly int row;

		public WI(int copy, int row, bool isChecked)
		{
			this.copy = copy;
			this.row = row;
			this.Size = new Size(135, 24);
			this.Checked = isChecked;
		}

		protected override void OnCheckedChanged(System.EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (this.F != null)
			{
				this.F(this, this.copy, this.row, this.Checked);
			}
		}
	}
}
