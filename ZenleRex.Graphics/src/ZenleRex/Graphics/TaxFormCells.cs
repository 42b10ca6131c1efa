/*
 * Shows a value as a row of single-character labels inside a panel, so that each character sits in
 * its own box on a tax form, and draws the box dividers behind them. SetValue pads the text on the
 * left and splits it across the labels. Draw lays out the panel and labels at screen scale, and
 * Print renders the same row straight onto a Graphics. For an Output-type component, a mouse press
 * swaps the labels for one TextBox. Its keys are filtered by FunctionName, and leaving the box or
 * pressing Enter copies the text back to the labels and to the base value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ZenleRex.Graphics

{
	/// <summary>
	/// An grid of single cells, each cell is taken only 1 char. This is not including cell borders
	/// </summary>
	public class TaxFormCells : TaxFormWinFormComponent
	{
		#region fields
		protected Panel panelForm; //mold panel to show images/ tables
		protected Label [] fields; // the number of textbox cells
		protected FontFamily fontFamily;
		protected Size size;
		protected int height;
		protected int width;
		protected int x_off;
		/// <summary>
		/// Static and shared by every instance: PlusWidth and MinusWidth overwrite it with the
		/// latest width of whichever instance was resized.
		/// </summary>
		private static int widthDefaultInit=270;
		/// <summary>
		/// Also static; the two-argument constructor reads it, so a height change made by
		/// PlusHeight or MinusHeight on one instance becomes the starting height of instances built
		/// afterwards.
		/// </summary>
		private static int heightDefaultInit=30;
		private static int x_offDefaultInit = 0;
		protected Point origin;
		private TextBox tbCell;
		protected int cellNumber = 9; // default value
		private static int fontSizeDefaultInit = 14;
		/// <summary>
		/// Set to 1 by InitFields and replaced on each Draw or Print; DrawLines and the editing
		/// TextBox size read them, so they reflect the last render.
		/// </summary>
		protected float xScale, yScale;
		#endregion fields
		#region constructor
		/// <summary>
		/// Builds no labels; Read must run before SetValue, Draw or Print, since only InitFields
		/// creates the fields array.
		/// </summary>
		public TaxFormCells() : base()
		{
			fontFamily = new FontFamily (StaticNLS.FontFamilyDefault);
			panelForm = new Panel();
		}
		public TaxFormCells(Point p1, Point p2, string name, int cellNumber)
			: base()
		{
			fontFamily = new FontFamily ( StaticNLS.FontFamilyDefault);
			this.name = name;
			origin = p1;
			// Each cell gets 30 pixels, e.g. 9 cells give a 270-pixel row.
			width = cellNumber * 30;
			height = heightDefaultInit;
			this.cellNumber = cellNumber;
			size = new Size(width, height);
			x_off = x_offDefaultInit;
			panelForm = new Panel();
			InitFields();
			// Fills the cells with a placeholder of their indexes, e.g. "012345678" for 9 cells;
			// with 11 cells the string "012345678910" is longer than the row and SetValue keeps
			// only its first 11 characters.
			string val = "";
			for (int i = 0; i < cellNumber; i++)
			{
				val += Convert.ToString(i);
			}
			SetValue(val);
		} //TaxFormCell
		#endregion constructor

		#region methods

	
		protected void InitFields()
		{
			// found table panel
			panelForm.BorderStyle = BorderStyle.FixedSingle;
			panelForm.Location = origin;
			panelForm.Name = name;
			panelForm.Size = size;
			panelForm.TabIndex = 40;
			panelForm.BorderStyle = BorderStyle.None;

			fields = new Label[cellNumber];
			// Width left after cellNumber + 1 gaps of x_off, split evenly with integer division,
			// e.g. width 270, 9 cells, x_off 2 gives (270 - 20) / 9 = 27.
			int cellWidth = (width - (cellNumber + 1) * x_off) / cellNumber; 
			for (int i = 0; i < cellNumber; i++)
			{
				fields[i] = new Label();
				fields[i].Location = new Point(x_off + (x_off + cellWidth), 0);
				fields[i].Name =  panelForm.Name + StaticNLS.CellSuffix + i;
				fields[i].Size = new Size(cellWidth, height);
				fields[i].Font = new Font(fontFamily, fontSizeDefaultInit, FontStyle.Regular, GraphicsUnit.Point);
				fields[i].TabIndex = 26;
				// The colour is fixed from ComponentFieldType at the time the labels are built.
				if (ComponentFieldType == TaxFormFieldTypes.Output)
				{
					fields[i].ForeColor = Color.Blue;
				}
				else
				{
					fields[i].ForeColor = Color.Green;
				}

				
				fields[i].BackColor = Color.White;
				fields[i].BorderStyle = BorderStyle.None;
				// Presses on a label go to the same handler as presses on the panel, so clicking
				// any cell can open the editor.
				fields[i].MouseDown += new MouseEventHandler(panelForm_MouseDown);

				panelForm.Controls.Add(fields[i]);

			}
			panelForm.Paint += new PaintEventHandler(panelForm_Paint);
			panelForm.MouseDown += new MouseEventHandler(panelForm_MouseDown);
			xScale = yScale = 1;
		}

		protected virtual void DrawLines(System.Drawing.Graphics pg1, Point orig)
		{
			Pen penLine = new Pen(Color.Black, 1);
			// Draws onto an existing Graphics at orig, scaled by the last xScale and yScale.
			int cellHeight =  (int) (height * yScale);
			int cellWidth = (width - (cellNumber + 1) * x_off) / cellNumber; 
			int cellWidthScale = (int) ((cellWidth + x_off) * xScale);
			int cellXOffsetScale = (int) (x_off * xScale/2);
			SolidBrush brWhite = new SolidBrush (Color.White );
			// One white rectangle covers all cells; dividers are then drawn over it.
			pg1.FillRectangle (brWhite, orig.X + cellXOffsetScale, orig.Y, cellNumber * cellWidthScale, cellHeight);
			for (int i = 1; i < cellNumber; i++)
			{
				 // Draws cellNumber - 1 dividers between cells, from a third of the height down to
				 // the bottom, e.g. height 30 at scale 1 gives lines from y 10 to 30.
				 pg1.DrawLine(penLine, orig.X + i * cellWidthScale + cellXOffsetScale, orig.Y + cellHeight /3, orig.X + i * cellWidthScale + cellXOffsetScale, orig.Y + cellHeight );
			}
		} //TaxFormCell::Draw

		void panelForm_Paint(object sender, PaintEventArgs e)
		{
			// The panel's Graphics is relative to the panel, so the row is drawn from its own
			// top-left corner.
			DrawLines(e.Graphics, new Point (0, 0));
		} //TaxFormCell::panelFrom_Paint




		/// <summary>
		/// Reads and writes only the panel's Name, not the name field that Write and Read persist.
		/// </summary>
		public override string ComponentName
		{
			get
			{
				return panelForm.Name;
			}
			set
			{
				panelForm.Name = value;
			} //setter
		} //TaxFormCells::ComponentName

		public override string ToString()
		{
			return "TaxFormCells";
		}

		/// <summary>
		/// Read expects these keys back in the same order.
		/// </summary>
		public override void Write(TaxFormWriterReader outFile)
		{
			outFile.Write("Origin", origin);
			outFile.Write("Name", name);
			outFile.Write("Width", width);
			outFile.Write("Height", height);
			outFile.Write("xOff", x_off);
			outFile.Write("#Cell", cellNumber);
			base.Write(outFile);
		}

		public override void Read(TaxFormWriterReader inFile)
		{
			origin = inFile.ReadPoint("Origin");
			name = inFile.ReadString("Name");
			width = inFile.ReadInt("Width");
			height = inFile.ReadInt("Height");
			x_off = inFile.ReadInt("xOff");
			cellNumber = inFile.ReadInt("#Cell");
			// base.Read runs before InitFields, so any base state it restores is in place when the
			// labels are built and coloured.
			base.Read(inFile);
			size = new Size(width, height);
			InitFields();
			string val = "";
			for (int i = 0; i < cellNumber; i++)
			{
				val += Convert.ToString(i);
			}
			SetValue(val);
		}


		public override Control WinForm
		{
			get
			{
				return  this.panelForm;
			} //getter
		} //TaxFormCell::WinForm



		public override void SetValue(object val)
		{
			// val must not be null, as ToString is called on it directly.
			string taxCell = val.ToString();
			if (taxCell.Equals(StaticNLS.DefaultNull))
			{

				taxCell = StaticNLS.BlankSpace;
			}
			// Adds one BlankSpace at the front per missing character, so "123" in 9 cells gets six
			// prefixes and sits to the right; text longer than the row is cut to its first
			// cellNumber characters.
			if (taxCell.Length != cellNumber)
			{
				for (int i = taxCell.Length; i < cellNumber; i++)
				{
					taxCell = StaticNLS.BlankSpace + taxCell;
				}
			}

			for (int i = 0; i < cellNumber; i++)
			{
				fields[i].Text = taxCell.Substring(i, 1);
			}

		} //TaxFormCell::SetValue


		public override void PlusWidth()
		{
			// Changes the panel by one pixel without rebuilding the labels; the next Draw
			// recomputes cell widths from the new width. No lower bound is applied.
			size = new Size (size.Width + 1, size.Height);
			widthDefaultInit = width = size.Width ;
			panelForm.Size = size;
		} //TaxFormCell::PlusWidth

		public override void MinusWidth()
		{
			size = new Size (size.Width - 1, size.Height);
			widthDefaultInit = width = size.Width ;
			panelForm.Size = size;
		} //TaxFormCell::MinusWidth


		public override void PlusHeight()
		{
			size = new Size (size.Width, size.Height + 1);
			heightDefaultInit = height = size.Height ;
			panelForm.Size = size;
		} //TaxFormCell::PlusHeight

		public override void MinusHeight()
		{
			size = new Size (size.Width, size.Height - 1);
			heightDefaultInit = height = size.Height ;
			panelForm.Size = size;
		} //TaxFormCell::MinusHeight
		public override void PlusX(float dlt)
		{
			// dlt is truncated to int, so 2.7 moves two pixels and any value below 1 moves
			// nothing.
			origin = new Point (origin.X + (int) dlt, origin.Y);
			panelForm.Location = origin;
		} //TaxFormCell::PlusX

		public override void MinusX(float dlt)
		{
			origin = new Point (origin.X - (int) dlt, origin.Y);
			panelForm.Location = origin;
		} //TaxFormCell::MinusX


		public override void PlusY(float dlt)
		{
			origin = new Point (origin.X, origin.Y + (int) dlt);
			panelForm.Location = origin;
		} //TaxFormCell::PlusY
		public override void MinusY(float dlt)
		{
			origin = new Point (origin.X, origin.Y - (int) dlt);
			panelForm.Location = origin;
		} //TaxFormCell::MinusY

		/// <summary>
		/// Returns the smallest truncated distance from pt to the four panel corners; a point
		/// inside the panel still gets a corner distance. For origin (0,0), size 270x30 and pt
		/// (135,15), each corner is sqrt(18450), about 135.8, giving 135.
		/// </summary>
		public override int DistanceTo(Point pt) 
		{
			Point p2 = new Point (origin.X + panelForm.Size.Width, origin.Y + panelForm.Size.Height);
			int d1 = (int) Math.Sqrt((double) (origin.X - pt.X) * (origin.X - pt.X) + (origin.Y - pt.Y) * (origin.Y - pt.Y));
			int d2 = (int) Math.Sqrt((double) (p2.X - pt.X) * (p2.X - pt.X) + (p2.Y - pt.Y) * (p2.Y - pt.Y));
			int d3 = (int) Math.Sqrt((double) (p2.X - pt.X) * (p2.X - pt.X) + (origin.Y - pt.Y) * (origin.Y - pt.Y));
			int d4 = (int) Math.Sqrt((double) (origin.X - pt.X) * (origin.X - pt.X) + (p2.Y - pt.Y) * (p2.Y - pt.Y));
			int dMin = d1 < d2 ? d1: d2;
			dMin = dMin < d3 ? dMin: d3;
			dMin = dMin < d4 ? dMin: d4;
			return dMin;
		} //TaxFormCell::DistanceTo

		//kiem tra xem tooa do selecte co nam trong komponet 
		public override bool Within(Point pt1, Point pt2)
		{
			// True only when both the top-left and bottom-right corners lie inside pt1 to pt2,
			// bounds included; pt1 must be the top-left of that area for any match.
			Point p2 = new Point (origin.X + panelForm.Size.Width, origin.Y + panelForm.Size.Height);
			if ((origin.X >= pt1.X) && (origin.X <= pt2.X)
					&& (origin.Y >= pt1.Y) && (origin.Y <= pt2.Y)
					&& (p2.X >= pt1.X) && (p2.X <= pt2.X)
					&& (p2.Y >= pt1.Y) && (p2.Y <= pt2.Y)
				)
			{
				return true;
			}
			else
			{
				return false;
			}
		} //TaxFormCell::Within

		public override TaxFormComponent Clone(Point pt1)
		{
			return  this;
		} //TaxFormComponent::Clone

		public override void Draw(System.Drawing.Graphics  pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
		{
			this.xScale = xScale;
			this.yScale = yScale;
			double widthD = width;
			double heightD = height;
			Point genPoint = new Point((int) (origin.X * xScale), (int) (origin.Y * yScale));
			panelForm.Location = genPoint;
			panelForm.Size = new Size((int) (size.Width * xScale), (int) (size.Height * yScale));
			// The pen is compared by reference, so only the shared highlight pen selects this
			// branch.
			if (p == TaxFormComponent.hightlightPen)
			{
				panelForm.BackColor = TaxFormComponent.hightlightPen.Color;
				// While highlighted, the cell layout is taken from the panel's current pixel size
				// instead of the stored width and height.
				widthD = panelForm.Width;
				heightD = panelForm.Height;
				panelForm.BorderStyle = BorderStyle.FixedSingle;
			}
			else
			{
				panelForm.BackColor = ParentColor ;
				panelForm.BorderStyle = BorderStyle.None;
			}
			// The cast applies before the division, so the result is an integer cell width.
			int cellWidth = (int) (widthD - (cellNumber + 1) * x_off) / cellNumber; 
			// set Control cell
			for (int i = 0; i < cellNumber; i++)
			{
				// Each label starts a fifth of a cell in, e.g. 6 pixels for a 30-pixel cell.
				int cellXStart =  x_off + i * (x_off + cellWidth) + (int) (cellWidth / 5.0);
				fields[i].Location = new Point((int) (cellXStart * xScale), (int) (heightD * yScale / 4.0));
				fields[i].Font = new Font(fontFamily, fontSizeDefaultInit * yScale, FontStyle.Regular, GraphicsUnit.Point);
				
				// Labels take three quarters of a cell, e.g. 30 - 30 / 4 = 23 pixels, leaving room
				// for the dividers.
				fields[i].Size = new Size((int) ((cellWidth - cellWidth / 4)  * xScale), (int) (heightD * yScale));
			}
			// Refresh raises Paint, so DrawLines redraws the dividers with the scales set above.
			panelForm.Refresh();
		} //TaxFormCells:Draw

		/// <summary>
		/// Prints without the Win Forms controls: a white box, the dividers and each label's text
		/// drawn directly onto grph.
		/// </summary>
		public override void Print(System.Drawing.Graphics grph, Pen pen, float xScale, float yScale, TaxFormLanguage drawLg)
		{
			this.xScale = xScale;
			this.yScale = yScale;
			int cellWidth = (width - (cellNumber + 1) * x_off) / cellNumber; 
			PointF genPoint = new PointF(origin.X * xScale, origin.Y * yScale);
			SolidBrush drawBrush = new SolidBrush(GetColor(pen.Color));
			Point p1, p2, p3, p4;
			p1 = new Point((int) (origin.X * xScale), (int) (origin.Y * yScale + 1));
			// The box starts one unit below the origin and ends three units above the bottom edge
			// before scaling.
			p2 = new Point((int) ((origin.X + size.Width) * xScale), (int) ((origin.Y + size.Height - 3) * yScale));
			p3 = new Point ( p2.X, p1.Y);
			p4 = new Point (p1.X, p2.Y);
			Point [] draw = {p1, p3, p2, p4, p1};
			grph.FillPolygon(new SolidBrush (Color.White), draw);
			
				DrawLines(grph, p1);
			// Bold text sized from half the height with integer division, e.g. height 31 gives 15
			// times yScale points.
			Font drawFont = new Font(fontFamily, (float) (size.Height / 2)  * yScale, FontStyle.Bold, GraphicsUnit.Point);
			for (int i = 0; i < cellNumber; i++)
			{
				int cellXStart =  x_off + i * (x_off + cellWidth);
				PointF drawpoint = new PointF((float) (cellXStart * xScale + p1.X + 1.5), p1.Y);
				grph.DrawString(fields[i].Text, drawFont, drawBrush, drawpoint);
			}
		} //TaxFormCells::Print

		#region event engines
		private void panelForm_Click(object sender, EventArgs e)
		{
			// Components that carry a function name are not written back to the engine here.
			if (FunctionName.Length != 0)
			{
				return;
			}
			if (TableName.Length != 0 )
			{
				if (ColumnName.Length != 0)
				{
					string taxCell = "";
					for (int i = 0; i < cellNumber; i++)
					{
						if (fields[i].Text.Length != 0)
						{
							taxCell = taxCell + fields[i].Text;
						}
						else
						{
							// Empty labels become BlankSpace, so the stored value keeps one
							// position per cell.
							taxCell = taxCell + StaticNLS.BlankSpace;
						}
					}
					CurrentTaxEngineMgr.SetData(TableName, ColumnName, Row, taxCell);
				}
			}
		} //TaxFormCells::panelForm_Click

		/// <summary>
		/// Checks one typed digit against the text already in the box at position selectPos. It
		/// accepts a yyyyMMdd shape: the first two digits must be 19 or 20, the month digits 01 to
		/// 12 and the day digits 01 to 31. Each case reads earlier positions of tbCopy, so
		/// positions 1, 5 and 7 expect that many characters to be present already.
		/// </summary>
		internal static bool IsValidDatePart(string tbCopy, int selectPos, char key)
		{
			char [] arrKey = tbCopy.ToCharArray();
			// invert holds selectPos only when a character already sits at that position,
			// otherwise -1; cases 4 and 6 then check the character about to follow the typed one.
			int invert = -1;
			if (arrKey.Length > selectPos)
			{
				invert = selectPos;
			}
			switch (selectPos)
			{
				case 0:
					// On an empty box the first digit must be 1 or 2; with one character present
					// nothing is checked.
					if ((arrKey.Length == 0) && (key != '1') && (key != '2'))
					{
						return false;
					}
					else if (arrKey.Length > 1)
					{
						if ((arrKey[1] == '9' && key != '1')
							|| (arrKey[1] == '0' && key != '2'))
						{
							return false;
						}
					}
					break;
				case 1:
					if ((arrKey[0] =='1' && key != '9')
						|| (arrKey[0] =='2' && key != '0'))
					{
						return false;
					}
					break;
				// The last two year digits take any digit, e.g. 1905 or 2024.
				case 4:
					if (key != '1' && key != '0')
					{
						return false ;
					}
					else if ((invert > 0) && (key == '1') && (arrKey[invert]  > '2'))
					{
						return false;
					}
					break;
				case 5:
					if (arrKey[4] == '1' && key > '2')
					{
							return false;
					}
					break;
				case 6:
					if (key > '3')
					{
						return false;
					}
					else if (key == '3' && invert > 0 && arrKey[invert] > '1')
					{
						return false;
					}
					break;
				case 7:
					if(arrKey[6]== '3' &&  key >'1')
					{
						return false;
					}
					break;
				    // Positions past 7 are accepted here; the editing box's MaxLength limits how
				    // many can be typed.
				    default :break;
			} // switch
			return true;
		} //TaxFormCells::IsValidDatePart

		private void panelForm_DoubleClick(object sender, EventArgs e)
		{
			// Does nothing unless a linked form name is set.
			if (LinkedForm.Length != 0)
			{
				CurrentTaxEngineMgr.GotoForm(this, LinkedForm);
			}
		} //TaxFormCell::panelForm_DoubleClick
		/// <summary>
		/// Accepts only digits and control keys
		/// </summary>
		/// <param name="sender">the control that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void cell_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = false;
			if (!checkDataFlexibility(e.KeyChar))
			{
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '\r')
			{
				// Enter commits the current labels to the engine.
				panelForm_Click(sender, e);
			}
			if ( Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		} //TaxFormCells::cell_keyPress 


		#endregion event engines
		#region multy cells
		private void panelForm_MouseDown(object sender, MouseEventArgs e)
		{
			int shortCellWidth = 2;
			// Only Output-type components open an editor; others ignore the press.
			if (ComponentFieldType == TaxFormFieldTypes.Output)
			{
				// Removes the labels from the panel while editing; tbCell_MouseLeave puts them
				// back.
				panelForm.Controls.Clear();
				tbCell = new TextBox();
				tbCell.Location = new Point(0, shortCellWidth);
				tbCell.MaxLength = cellNumber;
				tbCell.Name = name;

				// The box is 2 pixels larger than the panel each way, then scaled by the last
				// render's factors.
				tbCell.Size = new Size((int)((size.Width + shortCellWidth) * xScale), (int)((size.Height + shortCellWidth) * yScale));
				tbCell.Font = new Font(new FontFamily(StaticNLS.FontFamilyDefault), (fontSizeDefaultInit  + shortCellWidth) * yScale, FontStyle.Regular, GraphicsUnit.Point);
				tbCell.TabIndex = 26;
				// Starts from the base value, not the padded label text, and selects it all so
				// typing replaces it.
				tbCell.Text = GetValue().ToString();
				tbCell.RightToLeft = RightToLeft.Yes;
				tbCell.BorderStyle = BorderStyle.None;
				tbCell.MouseLeave += new EventHandler(tbCell_MouseLeave);
				tbCell.KeyPress += new KeyPressEventHandler(tbCell_KeyPress);
				panelForm.Controls.Add(tbCell);
				tbCell.SelectAll();
				tbCell.Focus();
			}
		} //TaxFormCell::panelForm_MouseDown

		private bool checkSIN(string sinNumber)
		{
			if (FunctionName == "CHECK_SIN")
			{
				// Requires exactly nine characters that pass the mod-10 check; nine digits fit in
				// an int, since 999,999,999 is below its maximum.
				if ((sinNumber.Length != 9 ) || (!TaxFormText.CheckMod10(Convert.ToInt32(sinNumber) )))
				{
					CurrentTaxEngineMgr.ReportError(ZenleRex.TaxEngine.TaxEngineSeverity.Error,  ZenleRex.TaxEngine.TaxEngineNLS.SIN_NOT_VALID);
					return false;
				}
			}
			return true;
		}
		void tbCell_MouseLeave(object sender, EventArgs e)
		{
			// The text is read before the TextBox is removed from the panel.
			string temp = tbCell.Text;
			panelForm.Controls.Clear();
			// The labels get the padded split; base.SetValue then stores the raw text as typed.
			SetValue(temp);
			for (int i = 0; i < cellNumber; i++)
			{
				panelForm.Controls.Add(fields[i]);
			}
			base.SetValue(temp);
		} //TaxFormCells::tbCell_MouseLeave

		private bool checkDataInputBasisOnTempForm(char key)
		{
			// Control characters such as backspace stay allowed so the user can edit.
			if (Char.IsDigit(key) || Char.IsControl(key))
			{
				return true;
			}
			else
			{
				return false;
			}

		} //TaxFormCells::checkDataInputBasisOnTempForm
		private bool checkDataFlexibility(char key)
		{
			if (FunctionName == "CHECK_DATE")
			{
				if (!checkDataInputBasisOnTempForm(key))
				{
					return false;
				}
				// Date checks use the caret position in the editing box, which only exists after a
				// mouse press has opened it.
				if (!IsValidDatePart(tbCell.Text, tbCell.SelectionStart, key))
				{
					return false;
				}
			}
			else if (FunctionName == "CHECK_SIN" || FunctionName == "CHECK_FORMAT")
			{
				if (!checkDataInputBasisOnTempForm(key))
				{
					return false;
				}
			}
			return true;

		} //TaxFormCells::checkData

		void tbCell_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = false;
			if (!checkDataFlexibility(e.KeyChar))
			{
				// Handled stops the TextBox from inserting the rejected character.
				e.Handled = true;
				return;
			}
			if (e.KeyChar == '\r')
			{
				// Enter commits through the same path as moving the mouse out of the box.
				tbCell_MouseLeave(sender, e);
			}

		} //TaxFormCell::tbCell_KeyPress
		#endregion multy cells

		#endregion methods
	} // class
} //namespace
