/*
 * Shows one numeric amount on a tax form as a bordered WinForms Panel that paints its own value as
 * a whole part and a two-digit cents part, with a vertical divider drawn at x = maxLength. The
 * point constructor or Read sets the geometry, then Constructor hooks the panel events, loads the
 * value from CurrentTaxEngineMgr by TableName and ColumnName, and passes it to SetValue, which
 * builds symbolTxt and centsTxt for painting. Draw rescales the panel and stores the scale that
 * the Paint handler later reads, while Print renders the same text straight onto a Graphics.
 * Outside design mode, clicking a User field lays a TextBox over the panel; its keys are filtered
 * to numeric input and its value is committed when the mouse leaves it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
using Helpers;
using StringTable = Helpers.StringTable;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// Draw an input line on a tax form (client computer).
	/// </summary>
	public class TaxFormInputLine:TaxFormWinFormComponent 
	{

		/// <summary>
		/// Unscaled panel size; Draw, the Paint handler and the edit box multiply it by the current
		/// scale.
		/// </summary>
		private Size size;

		/// <summary>
		/// Unscaled position used by Within, DistanceTo and Print, and shifted by the Plus/Minus
		/// X/Y methods.
		/// </summary>
		Point locationPoint;
		Panel pnl;
		/// <summary>
		/// Scale from the last Draw call; Paint, DrawComputedField and OnMouseDown read it between
		/// Draw calls.
		/// </summary>
		float XScale = 1;
		float YScale = 1;


		/// <summary>
		/// Base font size in points, multiplied by the vertical scale for every font built here.
		/// </summary>
		static int titleHeight = 14;
		/// <summary>
		/// Endpoints of the divider line, both at x = maxLength, from the top to the unscaled
		/// height; set in Constructor.
		/// </summary>
		Point pt1;
		Point pt2;
		int maxLength;

		/// <summary>
		/// The last value SetValue formatted; an equal new value returns early, and OnMouseDown
		/// takes a fresh snapshot that txtBxLeave compares against.
		/// </summary>
		double oldValue;
		double fieldValue;

		
		static int DEFAULT_WIDTH = 145;
		static int DEFAULT_HEIGHT = 23;
		static int DEFAULT_MAX_LEN = 110;

		/// <summary>
		/// Static and shared by all instances: each point constructor stores its resulting X here,
		/// so the next line placed within 30 pixels snaps to that same column.
		/// </summary>
		static int DEFAULT_XLOC = 0;

		/// <summary>
		/// One tooltip shared by every input line; onMouseLeave clears it for all of them.
		/// </summary>
		static ToolTip tp = new ToolTip();

		/// <summary>
		/// Static counter that gives a unique generated name to each point-constructed line that
		/// has no name.
		/// </summary>
		static int tabNumber = 0;


		/// <summary>
		/// Whole-part and cents text painted by DrawComputedField and Print; both start as fixed
		/// StringTable strings until SetValue replaces them.
		/// </summary>
		string symbolTxt = "";
		string centsTxt = "";
			
		/// <summary>
		/// True when the engine value is not DBNull and the table is not "(User Table)"; the cents
		/// text is then fixed and edits are rounded to whole numbers.
		/// </summary>
		bool isInt = false;
		/// <summary>
		/// Set when loading fails while TableName or ColumnName is empty; in design mode it makes
		/// Paint and Draw add red marks.
		/// </summary>
		bool isErrorLinked = false;


		/// <summary>
		/// Read from the engine in Constructor; only when true does IsNumericAcceptable let a '-'
		/// through.
		/// </summary>
		bool canBeNegative = false;

		/// <summary>
		/// Only exists while an edit is open; txtBxLeave removes it from the panel.
		/// </summary>
		TextBox txtBx;


		/// <summary>
		/// Leaves location, name and maxLength unset and hooks no events; Read sets those and then
		/// calls Constructor, which adds the handlers.
		/// </summary>
		public TaxFormInputLine()
		{
			pnl = new Panel();
			pnl.BorderStyle=BorderStyle.FixedSingle;
			size = new Size(DEFAULT_WIDTH,DEFAULT_HEIGHT);
			pnl.TabIndex = 40;

			XScale = YScale = 1f;

			fieldValue = 0;
			oldValue = 0;

			canBeNegative = false;
		}

		// Constructor
		public TaxFormInputLine(Point p1,Point p2, string name)
		{
			// Example: with DEFAULT_XLOC 0, p1.X 20 snaps to 0; p1.X 200 stays at 200 and becomes
			// the new default, so a later p1.X 215 snaps to 200.
			if (Math.Abs(p1.X - DEFAULT_XLOC) < 30) 
			{
				locationPoint = new Point(DEFAULT_XLOC, p1.Y);
			}
			else 
			{
				locationPoint = p1;
			}

			DEFAULT_XLOC = locationPoint.X;			

			// name must not be null; an empty name becomes "txtInput0", "txtInput1" and so on.
			if (name.Length != 0) 
			{
				this.name = name;
			}
			else 
			{
				this.name = "txtInput" + System.Convert.ToString(tabNumber++);
			}
			pnl = new Panel();
			pnl.BorderStyle=BorderStyle.FixedSingle;
			pnl.Location =  locationPoint;
			pnl.Name = name;
			size = new Size(DEFAULT_WIDTH, DEFAULT_HEIGHT);
			pnl.Size = size;
			pnl.TabIndex = 40;		

			XScale = YScale = 1f;
			maxLength = DEFAULT_MAX_LEN; 
			oldValue = 0;

			canBeNegative = false;

			// Must run after maxLength and size are set, because Constructor builds the divider
			// endpoints from them.
			this.Constructor(locationPoint, name);

			fieldValue = 0;
		}


		/// <summary>
		/// Shared setup for the point constructor and Read: hooks the panel events, loads the
		/// engine value and formats it.
		/// </summary>
		private void Constructor(Point idPoint, string name1)
		{
		
			symbolTxt = StringTable.DecodeString(1151);
			centsTxt = StringTable.DecodeString(1154);

			pnl.Paint += new System.Windows.Forms.PaintEventHandler(this.TaxFormInputLine_Paint);
			pnl.MouseHover += new EventHandler(this.ShowToolTip);
			pnl.MouseDown += new MouseEventHandler(this.OnMouseDown);
			pnl.MouseLeave += new EventHandler(onMouseLeave);

			pt1 = new Point(maxLength, 0);
            pt2 = new Point(maxLength, size.Height);


			// New for linked data support
			if (ComponentFieldType == FieldType.Linked)
				pnl.DoubleClick += new EventHandler(this.DblClickHandler);
			
			isInt = false;
			isErrorLinked = false;

			try 
			{
				object val = CurrentTaxEngineMgr.GetData(TableName, ColumnName);
				if ((!val.GetType().ToString().Equals("System.DBNull")) && (!TableName.Equals("(User Table)"))) 
				{
					isInt = true;
				}			
			
				fieldValue = System.Convert.ToDouble(val.ToString());

				canBeNegative = CurrentTaxEngineMgr.CanBeNegative(TableName, ColumnName);

			} 
			catch (Exception) 
			{
				fieldValue = 0;
				if (TableName.Length == 0 || ColumnName.Length == 0) 
				{
					isErrorLinked = true;
				}
			}

			// Because oldValue starts at 0, a loaded value of 0 makes SetValue return early, so
			// the two strings set at the top of this method remain.
			SetValue((object)fieldValue);
		}


		/// <summary>
		/// Parses the value, works on its absolute value, then builds the grouped whole part, the
		/// sign and the cents text before repainting the panel.
		/// </summary>
		public override void SetValue(object val) 
		{			

			bool isNeg = false;
			try
			{
				fieldValue = System.Convert.ToDouble(val.ToString());
			}
			catch (Exception) 
			{
				// Non-numeric input counts as 0; with an empty table or column the whole part is
				// also switched to another fixed string.
				fieldValue = 0;
				if ((TableName.Length == 0) || (ColumnName.Length == 0))
					symbolTxt = StringTable.DecodeString(1186);				
			}

			// Skips formatting and repaint when the value has not changed since the last call.
			if (oldValue == fieldValue)
				return;


			oldValue = fieldValue;

			

			double newVal;
						
			if (fieldValue < 0) 
			{
				isNeg = true;
				newVal = -fieldValue;
			}
			else 
			{
				newVal = fieldValue;
			}
			// Rounding first keeps the cents within 0 to 99, with no carry into the whole part.
			newVal = Math.Round(newVal, 2);
			int xint = (int)newVal; 
			// The inner Round absorbs binary error: for 7.05, 7.05 - 7 is slightly below 0.05,
			// rounds to 0.05, times 100 gives 5, so yint is 5 rather than 4.
			int yint = (int)Math.Round(Math.Round(newVal - xint,2) *100);

			symbolTxt = System.Convert.ToString(xint);

			// Puts the first separator before the last three digits; the second check, once the
			// text is over eight characters, adds one seven characters from the end.
			if (symbolTxt.Length > 3)
				symbolTxt = symbolTxt.Insert(symbolTxt.Length - 3, StringTable.DecodeString(1203));			

			if (symbolTxt.Length > 8)
				symbolTxt = symbolTxt.Insert(symbolTxt.Length - 7, StringTable.DecodeString(1203));

			if (isNeg) 
				symbolTxt = symbolTxt.Insert(0, StringTable.DecodeString(1206));						

			if (isInt) 
			{						
				centsTxt = StringTable.DecodeString(1154);
			}
			else
			{
				// Single-digit cents get a fixed StringTable prefix so that, for example, 5 cents
				// is not shown as a bare "5".
				if (yint < 10)
				{
					centsTxt = StringTable.DecodeString(1151) + System.Convert.ToString(yint);
				}
				else
				{
					centsTxt = System.Convert.ToString(yint);
				}
			}						
			
			pnl.Refresh();
		}
		
		

		/// <summary>
		/// Timer tick
		/// </summary>
		void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			// When the stored value differs from the last formatted one, it reverts fieldValue to
			// oldValue and hands that value to the base class.
			if (oldValue != fieldValue) 
			{
				fieldValue = oldValue;
				base.SetValue(fieldValue);
			}
		}


		// 	Called when the component is double clicked.
		//	Opens the linked form if a link is associated to the component.
		private void DblClickHandler(object source, EventArgs e)
		{
			// An empty LinkedForm makes a double-click do nothing.
			if (LinkedForm.Length != 0) 
			{
				CurrentTaxEngineMgr.GotoForm(this, LinkedForm);
			}
		}

		public override void SetFont(string fontFamily, bool isBold,  bool isItalic)
		{

		}


		public override string ToString()
		{
			return "TaxFormInputLine";
		}


		/// <summary>
		/// Maps to the panel's name, which Write saves as "componentname".
		/// </summary>
		public override string ComponentName 
		{
			get 
			{ 
				return pnl.Name; 
			}
			set
			{
				pnl.Name = value;
			}
		}


		/// <summary>
		/// Write component to formXMLwriter.
		/// </summary>
		/// <param name="outFile">Xml Writer</param>
		public override void Write(TaxFormWriterReader outFile)
		{
			// Writes this component's keys first and the base data after; Read reads them back in
			// the same order.
			outFile.Write("componentname", pnl.Name);
			outFile.Write("locationpoint", locationPoint);
			outFile.Write("maxlength", maxLength);
			outFile.Write("width", size.Width);
			outFile.Write("height", size.Height);
			base.Write(outFile);

		}

		/// <summary>
		/// Read component from formTReader.
		/// </summary>
		/// <param name="inFile">Tax file reader.</param>
		public override void Read(TaxFormWriterReader inFile)
		{
			// Constructor runs last, so the divider uses the maxLength and size just read, and the
			// data lookup happens after base.Read.
			name = inFile.ReadString("componentname");
			locationPoint = inFile.ReadPoint("locationpoint");
			maxLength = inFile.ReadInt("maxlength");
			int wd2 = inFile.ReadInt("width");
			int ht2 = inFile.ReadInt("height");

			base.Read(inFile);

			pnl.Name = name;
			pnl.Location = locationPoint;
			size = new Size(wd2, ht2);
			pnl.Size = size;

			this.Constructor(locationPoint, name);
			
		}


		/// <summary>
		/// Get the windows control
		/// </summary>
		public override System.Windows.Forms.Control WinForm
		{
			get 
			{ 
				return pnl;
			}
		}


		/// <summary>
		/// Check if a graphical component is in a rectangle.
		/// </summary>
		/// <param name="pt1">Upper left point.</param>
		/// <param name="pt2">Lower right point.</param>
		/// <returns>true if the component is within the rectangle.</returns>
		public override bool Within(Point pt1, Point pt2)
		{
			// Tests only the top-left corner, with inclusive bounds; a line at (50,50) is within
			// (0,0)-(50,50) even if most of it lies outside.
			if (locationPoint.X >= pt1.X) 
			{
				if (locationPoint.X <= pt2.X) 
				{
					if(locationPoint.Y >= pt1.Y) 
					{
						if(locationPoint.Y <= pt2.Y) 
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		public override void  PlusWidth()
		{

		}
		public override void  MinusWidth()
		{
		}

		public override void  PlusHeight()
		{
		}
		public override void  MinusHeight()
		{
		}
		
		/// <summary>
		/// The delta is truncated toward zero (2.7 moves 2), and the panel gets the unscaled
		/// location until the next Draw.
		/// </summary>
		public override void  PlusX(float dlt)
		{
			locationPoint = new Point(locationPoint.X + (int)dlt, locationPoint.Y);
			pnl.Location = locationPoint;
		}
		public override void  MinusX(float dlt)
		{
			locationPoint = new Point(locationPoint.X - (int)dlt, locationPoint.Y);
			pnl.Location = locationPoint;
		}

		public override void  PlusY(float dlt)
		{
			locationPoint = new Point(locationPoint.X, locationPoint.Y + (int)dlt);
			pnl.Location = locationPoint;
		}

        /// <summary>
        /// Returns the smallest truncated distance to the four corners; for a line at (10,10) and
        /// pt (0,0), the top-left corner gives sqrt(200), truncated to 14.
        /// </summary>
        public override int DistanceTo(Point pt)
        {
            Point loc2 = new Point(
                locationPoint.X + pnl.Size.Width,
                locationPoint.Y + pnl.Size.Height);

            int dist1 = ((int)Math.Sqrt((pt.X - locationPoint.X) * (pt.X - locationPoint.X) +
                            (pt.Y - locationPoint.Y) * (pt.Y - locationPoint.Y)));
            int dist2 = ((int)Math.Sqrt((pt.X - loc2.X) * (pt.X - loc2.X) +
                            (pt.Y - loc2.Y) * (pt.Y - loc2.Y)));
            int dist3 = ((int)Math.Sqrt((pt.X - loc2.X) * (pt.X - loc2.X) +
                            (pt.Y - locationPoint.Y) * (pt.Y - locationPoint.Y)));
            int dist4 = ((int)Math.Sqrt((pt.X - locationPoint.X) * (pt.X - locationPoint.X) +
                            (pt.Y - loc2.Y) * (pt.Y - loc2.Y)));

            int dist = dist1 < dist2 ? dist1 : dist2;
            dist = dist < dist3 ? dist : dist3;
            dist = dist < dist4 ? dist : dist4;

            return dist;
        }

		public override void  MinusY(float dlt)
		{
			locationPoint = new Point(locationPoint.X, locationPoint.Y - (int)dlt);
			pnl.Location = locationPoint;
		}


		/// <summary>
		/// Picks a padding width from maxLength (85 gives 22 characters, 65 gives 19, anything else
		/// 27), fills a white box, then draws the right-aligned value text.
		/// </summary>
		private void DrawComputedField(System.Drawing.Graphics e)
		{
			
			int numChars = 27;
			
			if (maxLength == 85)
			{
				numChars = 22;
			}

            if (maxLength == 65)
            {
                numChars = 19;
            }

			Point ptFld = new Point((5), 0);

			SolidBrush sb;
		
            // Color shows the field type: blue for User, dark green for Linked, green for any
            // other type.
            if (ComponentFieldType == FieldType.User)
            {
                sb = new SolidBrush(Color.Blue);
            }
            else if (ComponentFieldType == FieldType.Linked)
            {
				sb = new SolidBrush(Color.DarkGreen);
			}
            else
            {
				sb = new SolidBrush(Color.Green);
			}

			Point C1 = new Point((int)(ptFld.X * XScale), (int)(ptFld.Y * YScale + 1) );
			Point C2 = new Point((int)((ptFld.X + size.Width) * XScale), (int)((ptFld.Y+ size.Height-3) * YScale));

			Point C3 = new Point(C2.X,C1.Y);
			Point C4 = new Point(C1.X,C2.Y);

			Point[] pts = new Point[] {  C1, C3, C2, C4, C1};


			e.FillPolygon( new SolidBrush(Color.White),pts);

			
            string drawString;

            // A User field whose texts are still both initial strings shows only the white box.
            if (ComponentFieldType == FieldType.User)
            {
                if (centsTxt.Equals(StringTable.DecodeString(1154)))
                {
				    if (symbolTxt.Equals(StringTable.DecodeString(1151)))
					{
						return;
					}
				}
			}

			drawString = symbolTxt + StringTable.DecodeString(1283) + centsTxt;


			// PadLeft pads to a total width: a 10-character string with numSpace 17 gets 7 leading
			// spaces. A negative value widens it by one and a whole part of up to four characters
			// narrows it by one.
			int numSpace = numChars - drawString.Length;
			if (fieldValue < 0)
				numSpace++;

			if (symbolTxt.Length <=  4)
				numSpace--;
			drawString = drawString.PadLeft(numSpace, ' ');

			System.Drawing.Font myFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (titleHeight) * YScale, (ComponentFieldType == FieldType.Linked) ? System.Drawing.FontStyle.Bold: System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

			e.DrawString(drawString, myFont, sb, C1);			

		}

		/// <summary>
		/// Draws the text before the divider, so the divider appears over the text; in design mode
		/// an error-linked field also gets a red diagonal across the scaled panel.
		/// </summary>
		private void TaxFormInputLine_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			Pen linePen = new Pen(Color.Black, 1f);
			Point pt1Scaled = new Point((int)(pt1.X * XScale), (int)(pt1.Y * YScale));
			Point pt2Scaled = new Point((int)(pt2.X * XScale), (int)(pt2.Y * YScale));

			DrawComputedField(e.Graphics);

			e.Graphics.DrawLine(linePen, pt1Scaled, pt2Scaled);
			if ( this.isErrorLinked) 
			{
				if(TaxEngineManager.DesignMode) 
				{
					Point newPnt1 = new Point(0, 0);
					Point newPnt2 = new Point((int)(size.Width * XScale), (int)(size.Height * YScale));

					linePen = new Pen(Color.Red,2f);
					e.Graphics.DrawLine(linePen, newPnt1, newPnt2);

				}
				
			}

		}

		/// <summary>
		/// Draw the component.
		/// </summary>
		/// <param name="pg1">Current draw object.</param>
		/// <param name="p">Pen to use.</param>
		/// <param name="xScale">Horizontal scale.</param>
		/// <param name="yScale">Vertical scale.</param>
		public override void Draw(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale,TaxFormLanguage drawLg)
		{
			
			// Places and sizes the panel at the new scale and stores that scale for Paint. The red
			// error mark is drawn on the form Graphics, 40 units to the left of the panel.
			Point scaledLocationPoint = new Point();

			scaledLocationPoint = new Point((int)(this.locationPoint.X * xScale), (int)(this.locationPoint.Y * yScale));
			pnl.Location = scaledLocationPoint;
			pnl.Size = new Size((int) (size.Width * xScale), (int) (size.Height * yScale)); 

			this.XScale = xScale;
			this.YScale = yScale;			
			
			// Compared by reference: only the exact highlight pen object gives the highlight
			// background; any other pen restores the window color and removes the border.
			if (p == TaxFormComponent.hightlightPen) 
			{
				pnl.BackColor = TaxFormComponent.hightlightPen.Color;
			}
			else
			{
				pnl.BackColor = Color.FromKnownColor(KnownColor.Window);
				pnl.BorderStyle = BorderStyle.None;
			}
            
			if (this.isErrorLinked)
			{
				if (TaxEngineManager.DesignMode) 
				{

					// Draw a red line to show an error.

                    Point pnt1 = new Point(scaledLocationPoint.X - 40, scaledLocationPoint.Y);
                    Point pnt2 = scaledLocationPoint;

                    Pen linePen = new Pen(Color.Red, 2f);
                    pg1.DrawLine(linePen, pnt1, pnt2);
				}							
			}
			pnl.Refresh();
		}


		/// <summary>
		/// Draws at scaled form coordinates, not panel coordinates, always in bold and in the color
		/// GetColor derives from the pen, and skips the text when both parts are still the initial
		/// strings.
		/// </summary>
		public override void  Print(System.Drawing.Graphics grph, Pen pen,float xScale, float yScale, TaxFormLanguage drawLg)
		{
			int numChars = 27;
			
			if (maxLength == 85)
			{
				numChars = 22;
			}

			if ((!centsTxt.Equals(StringTable.DecodeString(1154))) || (!symbolTxt.Equals(StringTable.DecodeString(1151)))) 
			{						
				string drawString;

				drawString = StringTable.DecodeString(1256);
				drawString = symbolTxt + StringTable.DecodeString(1283) + centsTxt;

				int numSpace = numChars - drawString.Length;

				if (fieldValue < 0)
					numSpace++;

				if (symbolTxt.Length <=  4)
					numSpace--;

				drawString = drawString.PadLeft(numSpace, ' ');

				System.Drawing.Font myFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (titleHeight) * yScale, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);				
				PointF drawPoint = new PointF((float)((locationPoint.X + 1) * xScale), (float)(locationPoint.Y * yScale + 1));


				SolidBrush sb = new SolidBrush(GetColor(pen.Color));
									
				grph.DrawString(drawString, myFont, sb, drawPoint);			
			}

			PointF pt1Scaled = new PointF((float) ((locationPoint.X + pt1.X - 1) * xScale), (float)((locationPoint.Y + pt1.Y) * yScale));
			PointF pt2Scaled = new PointF((float)((locationPoint.X + pt2.X - 1)* xScale), (float)((locationPoint.Y + pt2.Y) * yScale));

			grph.DrawLine(pen, pt1Scaled, pt2Scaled);
		}


		public override TaxFormComponent Clone(Point pt1)
		{		

			return this;
		
		}


		/// <summary>
		/// Chooses English or French text by field type; a User field or any other type not listed
		/// gets no tooltip.
		/// </summary>
		private void ShowToolTip(object sender, EventArgs e)
		{
            string txt = "";
            bool isEnglish = !ZenleRex.TaxEngine.TaxEngineNLS.IsFrensh;

            switch (ComponentFieldType) 
			{
				case FieldType.Computed:
                    txt = isEnglish ? StringTable.DecodeString(1333) : StringTable.DecodeString(1288);
					break;
				case FieldType.Linked:
                    txt = isEnglish ? StringTable.DecodeString(1624) : StringTable.DecodeString(1382);
					break;
				case FieldType.NotSupported:
                    txt = isEnglish ? StringTable.DecodeString(1861) : StringTable.DecodeString(1794);
					break;
			}

			if (txt.Length != 0) 
			{
		 		tp.InitialDelay = 0;
				tp.SetToolTip(pnl, txt);
			}
		}

		/// <summary>
		/// Editing only happens at run time and only for User fields; the box covers the scaled
		/// panel, is right-to-left, holds at most 12 characters and opens with the text selected.
		/// </summary>
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (ZenleRex.TaxEngine.TaxEngineManager.DesignMode) 
			{
				return;
			}

			if (ComponentFieldType != FieldType.User) 
			{
				return;
			}

			txtBx = new TextBox();

			txtBx.Location = new Point(0, 0);
			txtBx.MaxLength = 12;			
			txtBx.Name = this.name;
			txtBx.Size = new Size((int)(size.Width * XScale), (int)(size.Height * YScale));
			txtBx.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (titleHeight) * YScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			txtBx.TabIndex = 26;
			txtBx.Text = System.Convert.ToString(fieldValue);
			txtBx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			txtBx.BorderStyle =  BorderStyle.None;	
						
			txtBx.MouseLeave += new EventHandler(txtBxLeave);
			txtBx.KeyPress += new KeyPressEventHandler(txtBoxKeyPress);

			// Snapshot that txtBxLeave compares with the typed value to decide whether to commit.
			oldValue = fieldValue;

			pnl.Controls.Add(txtBx);


			txtBx.SelectAll();
			txtBx.Focus();

			
		}

		private void onMouseLeave(object sender,EventArgs e)
		{
			tp.RemoveAll();
		}
				


		/// <summary>
		/// Commits when the mouse leaves the box, not on focus loss. Empty or unparsable text
		/// counts as 0, and whole-number fields are rounded with Math.Round, so 2.5 becomes 2.
		/// </summary>
		private void txtBxLeave(object sender,EventArgs e)
		{
			double test = 0; 
			if (txtBx.Text.Length != 0) 
			{
				try
				{	
					test = System.Convert.ToDouble(txtBx.Text);
					if (isInt) 
					{
						test = Math.Round(test,0);
					}
				} 
				catch(Exception)
				{
				}
			}

			if (oldValue != test)
			{
				// The base class stores the value first; SetValue then reformats from GetValue,
				// which differs from oldValue here, so the panel repaints.
				base.SetValue(test);
				this.SetValue(this.GetValue());
			}
			// Removing the box shows the painted value again.
			pnl.Controls.Clear();
		}

		/// <summary>
		/// Accepts digits and control keys such as backspace; '.' only while the text lacks one
		/// StringTable entry, '-' only when negatives are allowed and the text lacks another; every
		/// other key is rejected.
		/// </summary>
		private bool IsNumericAcceptable(string strText, char numChar)
		{
			if (!Char.IsDigit(numChar)) 
			{		
				if (!Char.IsControl(numChar)) 
				{
					if(! ( (numChar.Equals('.')) && (strText.IndexOf(StringTable.DecodeString(1924)) == -1) ) ) 
					{
						if (((canBeNegative) && (numChar.Equals('-')))) 
						{

							return (strText.IndexOf(StringTable.DecodeString(1206)) == -1);
						}

						return false;
						
					}
				}				
			}

			return true;
		}

		/// <summary>
		/// Setting Handled to true drops the key, so rejected characters never reach the box.
		/// </summary>
		private void txtBoxKeyPress(object sender, KeyPressEventArgs e) 
		{

			if(this.IsNumericAcceptable(txtBx.Text, e.KeyChar)) 
			{				
				e.Handled = false;
			} 
			else 
			{
				e.Handled = true;
			}
			
		}
	}
}
