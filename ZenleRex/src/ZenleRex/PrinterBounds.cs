using System.Drawing.Printing;

namespace ZenleRex
{
	/// <summary>
	/// The printable area of the page being printed, in hundredths of an inch from the paper's
	/// top left corner: the left hard margin and the right and bottom edges the printer reaches.
	/// </summary>
	public class PrinterBounds
	{
		public readonly int HardMarginLeft;
		public readonly int HardRight;
		public readonly int HardBottom;

		public PrinterBounds(PrintPageEventArgs e)
		{
			// Mono leaves PrintableArea empty: the whole page is then taken as printable.
			System.Drawing.RectangleF area = e.PageSettings.PrintableArea.IsEmpty ? e.PageBounds : e.PageSettings.PrintableArea;
			HardMarginLeft = (int)e.PageSettings.HardMarginX;
			HardRight = HardMarginLeft + (int)area.Width;
			HardBottom = (int)e.PageSettings.HardMarginY + (int)area.Height;
		}
	}
}
