namespace ZenleRex
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// The look the slip control gives the panel: a gradient background, an optional border and an
	/// optional caption bar drawn in its own gradient.
	/// </summary>
	public partial class TaxFormPanel
	{
		public bool Border { get; set; }
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }
		public bool Caption { get; set; }
		public Color CaptionBeginColor { get; set; }
		public Color CaptionEndColor { get; set; }
		public LinearGradientMode CaptionGradientDirection { get; set; }
		public int CaptionHeight { get; set; }
		public string CaptionText { get; set; }
		public StringAlignment CaptionTextAlignment { get; set; }
		public Color CaptionTextColor { get; set; }
		public LinearGradientMode GradientDirection { get; set; }
		public Color GradientStart { get; set; }
		public Color GradientEnd { get; set; }
		public bool IconVisible { get; set; }
		public Image PanelIcon { get; set; }
		public PanelBorderStyle Style { get; set; }
		public bool TextAntialias { get; set; }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			// A zero-sized rectangle would make LinearGradientBrush throw. An empty start colour
			// means no gradient was set, so the default background is painted.
			if (r.Width <= 0 || r.Height <= 0 || GradientStart.IsEmpty)
			{
				base.OnPaintBackground(e);
				return;
			}
			using (Brush b = new LinearGradientBrush(r, GradientStart, GradientEnd, GradientDirection))
				e.Graphics.FillRectangle(b, r);
			// The caption is painted after the background fill, so it covers the top CaptionHeight
			// pixels.
			if (Caption && CaptionHeight > 0)
			{
				Rectangle c = new Rectangle(0, 0, r.Width, CaptionHeight);
				using (Brush b = new LinearGradientBrush(c, CaptionBeginColor, CaptionEndColor, CaptionGradientDirection))
					e.Graphics.FillRectangle(b, c);
				if (IconVisible && PanelIcon != null)
					e.Graphics.DrawImage(PanelIcon, 2, (CaptionHeight - PanelIcon.Height) / 2);
				e.Graphics.TextRenderingHint = TextAntialias ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
				StringFormat f = new StringFormat();
				f.Alignment = CaptionTextAlignment;
				f.LineAlignment = StringAlignment.Center;
				using (Brush t = new SolidBrush(CaptionTextColor))
					e.Graphics.DrawString(CaptionText, Font, t, c, f);
			}
			if (Border)
				using (Pen p = new Pen(BorderColor, BorderWidth + 1))
					e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
		}
	}
}
