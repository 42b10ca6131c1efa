using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The progress dialog of MC's batch: K sets how many steps there are, L shows a caption, a
	/// detail and the step reached; its Cancel button raises H. Written from its caller (MC).
	/// </summary>
	public sealed class IF : Form
	{
		public delegate void HF(object sender);

		public event HF H;

		private Label caption = new Label();
		private Label detail = new Label();
		private ProgressBar bar = new ProgressBar();
		private Button cancel = new Button();

		public IF()
		{
			this.caption.SetBounds(12, 12, 360, 20);
			this.detail.SetBounds(12, 36, 360, 20);
			this.bar.SetBounds(12, 62, 360, 20);
			this.cancel.SetBounds(297, 92, 75, 23);
			this.cancel.Text = JE.C == HUB.French ? "Annuler" : "Cancel";
			this.cancel.Click += delegate
			{
				if (this.H != null)
				{
					this.H(this);
				}
			};
			this.Controls.AddRange(new Control[] { this.caption, this.detail, this.bar, this.cancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ControlBox = false;
			this.ClientSize = new Size(384, 127);
		}

		public void K(int A)
		{
			this.bar.Maximum = A;
		}

		public void L(string A, string B, int C)
		{
			this.caption.Text = A;
			this.detail.Text = B;
			this.bar.Value = System.Math.Min(C, this.bar.Maximum);
		}
	}
}
