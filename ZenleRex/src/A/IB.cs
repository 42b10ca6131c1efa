using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using ZenleRex.PrintEngine.J4L.RBarcode;

namespace A
{
	/// <summary>
	/// The PDF417 barcode painter (J4L RBarcode's RPDF417) under the names this version calls
	/// it by: VC the data, ZC the error correction level, BC and CC the rows and the most rows,
	/// UC the columns, XC and YC a module's width and height, TC and SC the left and top margins,
	/// WC the compaction, and for a symbol split in OC parts IC the file id and HC the part; DC
	/// and EC reset and prepare that split, and CD paints on a GB.
	/// </summary>
	public sealed class IB : RPDF417
	{
		public enum HB { A, B, C, D }

		public string VC { set { this.PDFCode = value; } }
		public int ZC { set { this.PDFECLevel = value; } }
		public int BC { set { this.PDFRows = value; } }
		public int CC { set { this.PDFMaxRows = value; } }
		public int UC { set { this.PDFColumns = value; } }
		public int XC { set { this.PDFBarWidth = value; } }
		public int YC { set { this.PDFBarHeight = value; } }
		public int TC { set { this.PDFLeftMargin = value; } }
		public int SC { set { this.PDFTopMargin = value; } }
		public HB WC { set { this.PDFMode = (tCompaction)value; } }
		public int[] IC { set { this.PDFMacroFileId = value; } }
		public int OC { set { this.PDFMacroSegmentCount = value; } }
		public int HC { set { this.PDFMacroSegment = value; } }

		public void DC()
		{
			this.resetMacroPDF();
		}

		public void EC()
		{
			this.prepareMacroPDF();
		}

		/// <summary>
		/// Paints the symbol. On a PDF page it is painted on a transparent bitmap of the page's
		/// size, which is drawn over the page.
		/// </summary>
		public void CD(GB A, bool B)
		{
			if (A.A != null)
			{
				this.paintBarCode(A.A, B);
				return;
			}
			int width = Math.Max(1, (int)A.B.PageSize.Width);
			int height = Math.Max(1, (int)A.B.PageSize.Height);
			using (Bitmap bitmap = new Bitmap(width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					this.paintBarCode(graphics, B);
				}
				bitmap.Save(stream, ImageFormat.Png);
				stream.Position = 0;
				A.B.DrawImage(XImage.FromStream(stream), 0, 0, width, height);
			}
		}
	}

	/// <summary>Where IB paints: a printer's or screen's Graphics (A), or a PDF page (B).</summary>
	public sealed class GB
	{
		internal Graphics A;
		internal XGraphics B;

		public GB(Graphics A)
		{
			this.A = A;
		}

		public GB(XGraphics B)
		{
			this.B = B;
		}
	}
}
