using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A statement a return's filer confirms before filing (an EN item of kind EN.A): S its text,
	/// P raised when it is checked or cleared, Q true once it is checked. Written from HI and MC.
	/// </summary>
	public sealed class OJ : UserControl
	{
		private CheckBox check = new CheckBox();

		public event FI P;

		public OJ(ZUB A)
		{
			this.check.Dock = DockStyle.Fill;
			this.check.CheckedChanged += delegate
			{
				if (this.P != null)
				{
					this.P(this);
				}
			};
			this.Controls.Add(this.check);
			this.Size = new Size(560, 24);
		}

		public string S
		{
			get { return this.check.Text; }
			set { this.check.Text = value; }
		}

		public bool Q()
		{
			return this.check.Checked;
		}
	}
}
