/*
 * Holds read-only page geometry for drawing code that targets either a printer or a PDF page. The
 * printing constructor reads the physical size, offset and printable extent from the printer's
 * device context through GetDeviceCaps, then converts device pixels to hundredths of an inch using
 * the Graphics DPI. The PDF constructor takes the page size without conversion, with zero offsets
 * and margins equal to the whole page.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;

namespace A
{
	public sealed class PageMetrics
	{
		[DllImport("gdi32.dll")] static private extern int GetDeviceCaps(IntPtr hdc, int index);

		/// <summary>
		/// These are the GetDeviceCaps indexes PHYSICALOFFSETX, PHYSICALOFFSETY, PHYSICALWIDTH,
		/// PHYSICALHEIGHT, HORZRES and VERTRES, all returned in device pixels.
		/// </summary>
		private const int	PhysicalOffsetXIndex = 112;
		private const int	PhysicalOffsetYIndex = 113;
		private const int	PhysicalWidthIndex = 110;
		private const int	PhysicalHeightIndex = 111;
		private const int	HorizontalResolutionIndex = 8;
		private const int	VerticalResolutionIndex = 10;


		public PageMetrics(PrintPageEventArgs e)
		{
			// While the HDC is held, e.Graphics cannot be used, so all six reads happen before
			// ReleaseHdc and the DPI conversions come after it.
			IntPtr hdc = e.Graphics.GetHdc();

			this.OffsetX = PageMetrics.GetDeviceCaps(hdc, PageMetrics.PhysicalOffsetXIndex);
			this.OffsetY = PageMetrics.GetDeviceCaps(hdc, PageMetrics.PhysicalOffsetYIndex);
			this.PhysicalWidth = PageMetrics.GetDeviceCaps(hdc, PageMetrics.PhysicalWidthIndex);
			this.PhysicalHeight = PageMetrics.GetDeviceCaps(hdc, PageMetrics.PhysicalHeightIndex);

			// These first hold the printable width and height, and are turned into right and
			// bottom edges below.
			this.PrintableRight = PageMetrics.GetDeviceCaps(hdc, PageMetrics.HorizontalResolutionIndex);
			this.PrintableBottom = PageMetrics.GetDeviceCaps(hdc, PageMetrics.VerticalResolutionIndex);

			e.Graphics.ReleaseHdc(hdc);


			// Adding the offset makes the printable width a right edge measured from the paper
			// edge. For example, an offset of 100 and a width of 4800 pixels at 600 dpi give (100
			// + 4800) * 100 / 600 = 816, since the cast truncates.
			this.PrintableRight = (int)((double)(this.OffsetX + this.PrintableRight) * 100.0 / (double)e.Graphics.DpiX);
			this.PrintableBottom = (int)((double)(this.OffsetY + this.PrintableBottom) * 100.0 / (double)e.Graphics.DpiY);
			this.OffsetX = (int)((this.OffsetX * 100.0) / (double)e.Graphics.DpiX);
			this.OffsetY = (int)((this.OffsetY * 100.0) / (double)e.Graphics.DpiY);
			this.PhysicalWidth = (int)((this.PhysicalWidth * 100.0) / (double)e.Graphics.DpiX);
			this.PhysicalHeight = (int)((this.PhysicalHeight * 100.0) / (double)e.Graphics.DpiY);

			this.MarginBounds = e.MarginBounds;
			// This shifts the margins back by the offset, so a left margin of 100 with an offset
			// of 17 becomes 83.
			this.MarginBounds.Offset(-this.OffsetX, -this.OffsetY);
		} // PageMetrics


		public PageMetrics(PdfPageContext context)
		{
			// A PDF page has no unprintable border, so the offsets are 0 and the printable edges
			// equal the page size, truncated to int.
			this.PrintableRight = (int)((double)context.Page.Width);
			this.PrintableBottom = (int)((double)context.Page.Height);

			this.OffsetX = 0;
			this.OffsetY = 0;
			this.PhysicalWidth = (int)((double)context.Page.Width);
			this.PhysicalHeight = (int)((double)context.Page.Height);

			// Matches the page size.
			this.MarginBounds = new Rectangle(0, 0, this.PhysicalWidth, this.PhysicalHeight);
		} // PageMetrics


		public readonly Rectangle	MarginBounds;
		public readonly int		OffsetX;
		public readonly int		OffsetY;
		public readonly int		PhysicalWidth;
		public readonly int		PhysicalHeight;
		public readonly int		PrintableRight;
		public readonly int		PrintableBottom;
	}
}
