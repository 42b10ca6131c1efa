/*
 * Pairs a PdfSharp page with its XGraphics, plus a Completed flag that starts false for callers to
 * set.
 */
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace A
{
	public sealed class PdfPageContext
	{
		public bool			Completed;
		public XGraphics		Graphics;
		public PdfPage			Page;


		public PdfPageContext(XGraphics graphics, PdfPage page)
		{
			this.Completed = false;

			this.Graphics = graphics;
			this.Page = page;
		} // PdfPageContext
	}
}
