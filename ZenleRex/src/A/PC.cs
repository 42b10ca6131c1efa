using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Panel painted with a gradient from T to U (direction V), an optional border (Y, colour Z)
	/// and a caption strip FB pixels high, in a gradient from GB to HB (direction BB), holding the
	/// image JB and DB in colour IB, aligned by AB. Written from its callers (HH, IH); EB, KB, CB and
	/// W are kept as set, as nothing says what they change.
	/// </summary>
	public sealed class PC : Panel
	{
		public bool Y;
		public Color Z = Color.Black;
		public int X;
		public bool EB;
		public Color GB = SystemColors.Control;
		public Color HB = SystemColors.Control;
		public LinearGradientMode BB = LinearGradientMode.Vertical;
		public int FB;
		public string DB = "";
		public StringAlignment AB = StringAlignment.Near;
		public Color IB = Color.Black;
		public Color T = SystemColors.Control;
		public Color U = SystemColors.Control;
		public LinearGradientMode V = LinearGradientMode.Vertical;
		public Image JB;
		public bool KB;
		public bool CB;
		public OC W;

		public PC()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle area = this.ClientRectangle;
			if (area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(area, this.T, this.U, this.V))
			{
				e.Graphics.FillRectangle(brush, area);
			}
			if (this.FB > 0)
			{
				Rectangle strip = new Rectangle(0, 0, area.Width, this.FB);
				using (LinearGradientBrush brush = new LinearGradientBrush(strip, this.GB, this.HB, this.BB))
				{
					e.Graphics.FillRectangle(brush, strip);
				}
				if (this.JB != null)
				{
					e.Graphics.DrawImage(this.JB, this.X, (this.FB - this.JB.Height) / 2);
				}
			}
			if (this.FB > 0 && this.DB.Length != 0)
			{
				StringFormat format = new StringFormat();
				format.Alignment = this.AB;
				format.LineAlignment = StringAlignment.Center;
				using (Brush text = new SolidBrush(this.IB))
				{
					e.Graphics.DrawString(this.DB, this.Font, text, new RectangleF(this.X, 0, area.Width - this.X, this.FB), format);
				}
			}
			if (this.Y)
			{
				using (Pen pen = new Pen(this.Z))
				{
					e.Graphics.DrawRectangle(pen, 0, 0, area.Width - 1, area.Height - 1);
				}
			}
		}
	}
}
