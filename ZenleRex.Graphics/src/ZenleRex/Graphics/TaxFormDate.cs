/*
 * Shows an eight-digit date as a bordered panel holding eight one-character text boxes over a
 * painted grid, and saves, loads, moves, resizes, draws and prints it as a tax form component. The
 * panel and boxes are built by DrawWinFormControl, which the two-point constructor calls directly
 * and Read calls after loading the layout, so the boxes exist only after one of those runs. The
 * Paint handler and Print both draw the grid through drawMyself, which reads the xRatio and yRatio
 * that Draw or Print last stored. Typed digits go back to the data manager when a box loses focus
 * or Enter is pressed.
 */
namespace ZenleRex.Graphics
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Xml.Serialization;

	public class TaxFormDate : TaxFormWinFormComponent
	{
		private System.Windows.Forms.Panel    item;
		private System.Windows.Forms.TextBox[]  dateText;
		private System.Drawing.FontFamily fontFamily;

		private System.Drawing.Size	  formSize;
		private int					  formWidth;
		private int					  formHeight;
		private int					  spaceBetween;
		private System.Drawing.Point  location;
		private float				  xRatio;
		private float				  yRatio;

		/// <summary>
		/// These defaults are static, so PlusWidth, MinusWidth, PlusHeight and MinusHeight change
		/// the starting size of every instance built afterwards by the two-point constructor.
		/// </summary>
		private static int			 defaultWidth = 240;
		private static int          defaultHeight = 30;
		private static int			 defaultSpace = 8;
	
		public TaxFormDate()
		{
			fontFamily = new FontFamily("TaxEngineV1.0");
			item = new Panel();
		}

		public TaxFormDate(Point p1, Point p2, String name)
		{
			fontFamily = new FontFamily("TaxEngineV1.0");
			this.name = name;

			location = p1;
			formWidth = defaultWidth;
			formHeight = defaultHeight;
			formSize = new Size(formWidth, formHeight);
			spaceBetween = defaultSpace;

			item = new Panel();
			DrawWinFormControl();

			SetValue("TaxFormDate");
		}

		void DrawWinFormControl()
		{
			item.BorderStyle = BorderStyle.FixedSingle;
			item.Location = location;
			item.Name = name;
			item.Size = formSize;
			item.TabIndex = 40;
			item.Paint += new PaintEventHandler(DrawGrid);

			dateText = new TextBox[8];

			// With the defaults, (240 - 9*8)/8 = 21, so box i starts at x = 8 + i*29, giving eight
			// boxes with nine gaps across the panel.
			int boxSize = (formWidth - 9*spaceBetween)/8;
			for(int i=0; i<8; i++)
			{
				dateText[i] = new TextBox();
				dateText[i].Location = new Point(spaceBetween+i*(spaceBetween+boxSize), 0);
				dateText[i].MaxLength = 1;
				dateText[i].Name = item.Name+"dateText"+i;
				dateText[i].Size = new System.Drawing.Size(boxSize, formHeight*4/5);
				dateText[i].Font = new Font(fontFamily, formSize.Height/2, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
				dateText[i].TabIndex = 26;
				dateText[i].ForeColor = System.Drawing.Color.Green;
				dateText[i].BackColor  = System.Drawing.Color.White;
				dateText[i].BorderStyle = BorderStyle.None;
				dateText[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(DigitsOnlyTest);
				dateText[i].Leave += new System.EventHandler(dateText_TextChanged);
				item.Controls.Add(dateText[i]);
			}

			xRatio = yRatio = 1f;
		}

		private void drawMyself(System.Drawing.Graphics pg1, Point pt1)
		{
			System.Drawing.Pen p =     new Pen(Color.Black,1f);

			int ht = (int)(formHeight*4/5*yRatio);
			int boxWidth = (formWidth-9*spaceBetween)/8;
			int d2 = (int)((boxWidth+spaceBetween)*xRatio);
			int lineSpacing = (int)(spaceBetween*xRatio/2.0f);
			pg1.DrawLine(p,
				pt1.X+lineSpacing,  pt1.Y+ht, 
				pt1.X+8*d2+lineSpacing, pt1.Y+ht);

			SolidBrush b = new SolidBrush(Color.White);
			pg1.FillRectangle(b, pt1.X+lineSpacing,  pt1.Y, 8*d2, ht);

			for(int i=0; i<9; i++)
			{
				if(i%2 == 0 && i!=2)
				{
					pg1.DrawLine(p,
						pt1.X+i*d2+lineSpacing, pt1.Y,
						pt1.X+i*d2+lineSpacing, pt1.Y+ht);
				}
				else
				{
					pg1.DrawLine(p,
						pt1.X+i*d2+lineSpacing, pt1.Y+ht/2,
						pt1.X+i*d2+lineSpacing, pt1.Y+ht);
				}				
			}
		}

		private void DrawGrid(object sender, PaintEventArgs e)
		{
			drawMyself(e.Graphics, new Point(0, 0));
		}

		#region Properties

		public override System.String ComponentName
		{
			get {return item.Name;}
			set {item.Name = value;}
		}
		#endregion

		/// <summary>
		/// This fixed short code is what the component returns as its text form.
		/// </summary>
		public override String ToString()
		{
			return "DAT";
		}

		public override void Write(TaxFormWriterReader outFile)
		{
			outFile.Write("location", location);
			outFile.Write("name", name);
			outFile.Write("formWidth", formWidth);
			outFile.Write("formHeight", formHeight);
			outFile.Write("spaceBetween", spaceBetween);

			base.Write(outFile);
		}

		/// <summary>
		/// Fields are read under the same keys Write uses, and the size is rebuilt before
		/// DrawWinFormControl runs because the box layout depends on formWidth, formHeight and
		/// spaceBetween.
		/// </summary>
		public override void Read(TaxFormWriterReader inFile)
		{
			location = inFile.ReadPoint("location");
			name = inFile.ReadString("name");
			formWidth = inFile.ReadInt("formWidth");
			formHeight = inFile.ReadInt("formHeight");
			spaceBetween = inFile.ReadInt("spaceBetween");
			formSize = new System.Drawing.Size(formWidth, formHeight);
			base.Read(inFile);
			DrawWinFormControl();
		}

		public override System.Windows.Forms.Control WinForm
		{
			get { return item;}
		}

		/// <summary>
		/// Accepts only an eight-character value and writes each character into the box at the same
		/// position. A '0' character leaves that box unchanged, which matches the way empty boxes
		/// are saved as "0" and the way Print skips "0".
		/// </summary>
		public override void SetValue(object val)
		{
			String date = val.ToString();
			if(date.Length!=8)
			{
				return;
			}
			for(int i=0; i<8; i++)
			{
				String str = date.Substring(i, 1);
				if(!str.Equals("0"))
				{
					dateText[i].Text = (str);
				}
			}		
		}

		/// <summary>
		/// Only formSize and the panel change; the box layout uses formWidth, which is updated only
		/// when Draw runs with the highlight pen.
		/// </summary>
		public override void PlusWidth()
		{
			formSize = new System.Drawing.Size(formSize.Width+1, formSize.Height);
			defaultWidth = formSize.Width;
			item.Size = formSize;
		}

		public override void MinusWidth()
		{
			formSize = new System.Drawing.Size(formSize.Width-1, formSize.Height);
			defaultWidth = formSize.Width;
			item.Size = formSize;
		}

		public override void PlusHeight()
		{
			formSize = new System.Drawing.Size(formSize.Width, formSize.Height+1);
			defaultHeight = formSize.Height;
			item.Size = formSize;
		}

		public override void MinusHeight()
		{
			formSize = new System.Drawing.Size(formSize.Width, formSize.Height-1);
			defaultHeight = formSize.Height;
			item.Size = formSize;
		}

		/// <summary>
		/// The float delta is truncated toward zero, so a move of 1.9 shifts the position by 1
		/// pixel.
		/// </summary>
		public override void PlusX(float dlt)
		{
			location = new System.Drawing.Point(location.X+(int)dlt, location.Y);
			item.Location = location;
		}

		public override void MinusX(float dlt)
		{
			location = new System.Drawing.Point(location.X-(int)dlt, location.Y);
			item.Location = location;
		}

		public override void PlusY(float dlt)
		{
			location = new System.Drawing.Point(location.X, location.Y+(int)dlt);
			item.Location = location;
		}

		public override void MinusY(float dlt)
		{
			location = new System.Drawing.Point(location.X, location.Y-(int)dlt);
			item.Location = location;
		}

		/// <summary>
		/// Returns the smallest distance, each one truncated to an int, from pt to the four corners
		/// of the panel. For example, a panel at (0,0) sized 240x30 and pt (250,40) give 14 for the
		/// bottom-right corner.
		/// </summary>
		public override int DistanceTo(System.Drawing.Point pt)
		{
			Point ptBR = new Point(location.X+item.Size.Width, location.Y+item.Size.Height);
			int d1 = (int)Math.Sqrt((pt.X-location.X)*(pt.X-location.X)+(pt.Y-location.Y)*(pt.Y-location.Y));
			int d2 = (int)Math.Sqrt((pt.X-ptBR.X)*(pt.X-ptBR.X)+(pt.Y-ptBR.Y)*(pt.Y-ptBR.Y));
			int d3 = (int)Math.Sqrt((pt.X-ptBR.X)*(pt.X-ptBR.X)+(pt.Y-location.Y)*(pt.Y-location.Y));
			int d4 = (int)Math.Sqrt((pt.X-location.X)*(pt.X-location.X)+(pt.Y-ptBR.Y)*(pt.Y-ptBR.Y));
			int dam = d1<d2?d1:d2;
			dam = dam<d3?dam:d3;
			dam = dam<d4?dam:d4;
			return dam;
		}


		/// <summary>
		/// True only when both the top-left and bottom-right corners lie inside the inclusive box
		/// from pt1 to pt2, which takes pt1 to be the top-left corner of that box.
		/// </summary>
		public override bool Within(Point pt1, Point pt2)
		{
			Point ptBR = new Point(location.X+item.Size.Width, location.Y+item.Size.Height);
			if(location.X >= pt1.X && location.X <= pt2.X && 
				location.Y >= pt1.Y && location.Y <= pt2.Y &&
				ptBR.X >= pt1.X && ptBR.X <= pt2.X &&
				ptBR.Y >= pt1.Y && ptBR.Y <= pt2.Y )
			{
				return true;
			}
			return false;
		}

		public override TaxFormComponent Clone(Point pt1)
        {
			return this;
        }

		/// <summary>
		/// Scales the panel position and size from the unscaled location and formSize, and stores
		/// the scales for the Paint handler. Under the highlight pen, formWidth and formHeight take
		/// the panel's scaled size, which then feeds the box layout below.
		/// </summary>
		public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
		{	
			Point pt1 = new Point((int)(location.X*xScale), (int)(location.Y*yScale));
			item.Location = pt1;
			item.Size = new Size((int)(formSize.Width*xScale), (int)(formSize.Height*yScale));
			xRatio = xScale;
			yRatio = yScale;
			if(p == hightlightPen)
			{
				item.BackColor = TaxFormComponent.hightlightPen.Color;
				formWidth = item.Width;
				formHeight = item.Height;
				item.BorderStyle = BorderStyle.FixedSingle;
			}
			else
			{
				item.BackColor = ParentColor;	// default
				item.BorderStyle = BorderStyle.None;
			}
		
			int boxSize = (formWidth - 9*spaceBetween)/8;
			for(int i=0; i<8; i++)
			{
				int loc = spaceBetween+i*(spaceBetween+boxSize);
				dateText[i].Location = new Point((int)(loc*xScale), 0);
				dateText[i].Font = new Font(fontFamily, formSize.Height/2*yScale, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
				dateText[i].Size = new System.Drawing.Size((int)((boxSize-spaceBetween/2)*xScale), (int)(formHeight*4*yScale/5));
			}
			// Refresh raises Paint so DrawGrid redraws the grid with the new ratios.
			item.Refresh();
		}
			
		public override void Print(System.Drawing.Graphics grph, Pen pen, float xScale, float yScale, TaxFormLanguage drawLg)
		{
			// Printing reads from the text boxes instead of the panel, so the white background and
			// grid are drawn here first and the digits are drawn over them.
			SolidBrush pBrush = new System.Drawing.SolidBrush(this.GetColor(pen.Color));

			xRatio = xScale;
			yRatio = yScale;

			Point pt1 = new Point((int)(location.X*xScale), (int)(location.Y*yScale+1));
			// The rectangle starts 1 unit lower and stops 3 units short of the full height before
			// scaling.
			Point pt2 = new Point((int)((location.X+formSize.Width)*xScale), (int)((location.Y+formSize.Height-3)*yScale));
			
			Point[] points =  {pt1, 
							   new Point(pt2.X, pt1.Y), 
							   pt2, 
							   new Point(pt1.X, pt2.Y),
							   pt1};
			grph.FillPolygon(new SolidBrush(Color.White), points);
			drawMyself(grph, pt1);

			int boxSize = (formWidth - 9*spaceBetween)/8;
			Font fnt = new Font(fontFamily, formSize.Height/2*yScale, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
			for (int i = 0; i < 8; i++)
			{
				if (dateText[i].Text.Length != 0)
				{
					if (!dateText[i].Text.Equals("0"))
					{
						int loc = spaceBetween+i*(spaceBetween+boxSize);
						Point dPoint = new Point((int)(loc*xScale)+pt1.X, pt1.Y);
						grph.DrawString(dateText[i].Text, fnt, pBrush, dPoint);
					}
				}
			}
		}

		/// <summary>
		/// This runs on Leave and on Enter. Nothing is stored when a function name is set or when
		/// no table and column are set. Otherwise the eight boxes are joined into one string with
		/// "0" for each empty box; boxes 1 and 5 set, for example, give "01000500".
		/// </summary>
		private void dateText_TextChanged(object sender, EventArgs e)
		{
			if(FunctionName.Length != 0)
			{
				return;
			}
			if(TableName.Length != 0 && ColumnName.Length != 0)
			{
				String val = "";
				for(int i=0; i<8; i++)
				{
					if(dateText[i].Text.Length != 0)
					{
						val+=dateText[i].Text;
					}
					else
					{
						val+="0";
					}
				}
				CurrentTaxEngineMgr.SetData(TableName, ColumnName, Row, val);
			}
		}

		private bool isDigitsOnly(System.Char field)
		{
			return true;
		}
	
		/// <summary>
		/// Enter triggers a save first. After that, only digits and control keys such as Backspace
		/// reach the box, and any other key is marked handled so it is dropped.
		/// </summary>
		private void DigitsOnlyTest(object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			e.Handled = false;
			if (!isDigitsOnly(e.KeyChar)) 
			{
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '\r')
				dateText_TextChanged(sender, e);
			if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
				e.Handled = false;
			else
				e.Handled = true;
		}
	}
}
