using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using ZenleRex.Graphics;

namespace A
{
	/// <summary>
	/// One form page of this version as IH shows, prints and writes it to PDF: 001's
	/// TaxComponentCollection read from a layout file (its parts are TaxFormComponent), with its
	/// fields bound to a return (ZUB) instead of the Canadian engine: CB shows the return's values
	/// and a field left after typing writes its text back. B and C are the page colours (the
	/// collection's federal and other background), which lists use for alternate rows. Written
	/// from its callers.
	/// </summary>
	public sealed class NOR : IEnumerable
	{
		public static Color B = Color.FromArgb(209, 226, 255);
		public static Color C = Color.FromArgb(243, 195, 192);

		private TaxComponentCollection page;
		private ZUB engine;
		private int row;

		public NOR()
		{
			this.page = new TaxComponentCollection();
		}

		/// <summary>Reads the page file A onto the canvas B for copy D of the return C.</summary>
		public static NOR GB(string A, PictureBox B, ZUB C, int D)
		{
			NOR result = new NOR();
			result.page = TaxComponentCollection.LoadList(A, B, null, D);
			result.engine = C;
			result.row = D < 0 ? 0 : D;
			foreach (object part in result.page)
			{
				TaxFormWinFormComponent field = part as TaxFormWinFormComponent;
				if (field != null && field.TableName.Length != 0)
				{
					field.WinForm.Leave += delegate { C.VD(field.TableName, field.ColumnName, result.row, field.WinForm.Text); };
				}
			}
			result.CB();
			return result;
		}

		public bool S { get { return this.page.IsLandscape; } }
		public int P { get { return this.page.WorldWidth; } }
		public int T { get { return this.page.WorldHeight; } }

		/// <summary>Shows the return's current values in the page's fields.</summary>
		public void CB()
		{
			if (this.engine == null)
			{
				return;
			}
			foreach (object part in this.page)
			{
				TaxFormWinFormComponent field = part as TaxFormWinFormComponent;
				if (field != null && field.TableName.Length != 0)
				{
					field.SetValue(this.engine.OE(field.TableName, field.ColumnName, this.row));
				}
			}
		}

		private static TaxFormLanguage Language(HUB A)
		{
			return A == HUB.French ? TaxFormLanguage.FRENCH : TaxFormLanguage.ENGLISH;
		}

		public void Y(Graphics A, Pen B, float C, float D, HUB E, bool F)
		{
			this.page.Draw(A, B, C, D, Language(E), F);
		}

		public void AB(Graphics A, Pen B, float C, float D, int E, int F, HUB G)
		{
			this.page.Print(A, B, C, D, E, F, Language(G));
		}

		/// <summary>
		/// Writes the page to a PDF page: it is printed on a transparent bitmap of its scaled size,
		/// which is drawn at E, F.
		/// </summary>
		public void BB(XGraphics A, XPen B, float C, float D, int E, int F, HUB G)
		{
			int width = Math.Max(1, (int)(this.P * C));
			int height = Math.Max(1, (int)(this.T * D));
			using (Bitmap bitmap = new Bitmap(width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				using (Pen pen = new Pen(Color.FromArgb((int)(B.Color.A * 255), B.Color.R, B.Color.G, B.Color.B), (float)B.Width))
				{
					this.page.Print(graphics, pen, C, D, Language(G));
				}
				bitmap.Save(stream, ImageFormat.Png);
				stream.Position = 0;
				A.DrawImage(XImage.FromStream(stream), E, F, width, height);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return this.page.GetEnumerator();
		}

		public int Add(object A)
		{
			return this.page.Add(A);
		}

		public void Remove(object A)
		{
			this.page.Remove(A);
		}
	}
}
