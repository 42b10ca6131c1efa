using System.Drawing;
using ZenleRex.PrintEngine.J4L.RBarcode;

namespace A
{
	/// <summary>
	/// The fee sheet the disclosure wizard prints: B starts its list of values, C adds one (a
	/// name and its value, one line each), D paints the form data (the first C characters of B)
	/// as a PDF417 symbol with the values listed beneath it. Written from its caller (CK).
	/// </summary>
	internal static class FB
	{
		internal static string B()
		{
			return "";
		}

		internal static string C(string A, string B, string C)
		{
			return A + B + "=" + C + "\n";
		}

		internal static void D(Graphics A, string B, short C, string D, bool E)
		{
			RPDF417 symbol = new RPDF417();
			symbol.PDFCode = B.Substring(0, System.Math.Min(C, B.Length));
			symbol.PDFLeftMargin = 50;
			symbol.PDFTopMargin = 50;
			symbol.paintBarCode(A, true);
			using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
			{
				A.DrawString(D, font, Brushes.Black, 50, 400);
			}
		}
	}
}
