/*
 * Builds a dialog at run time from a table of row descriptors and saves edits back to the ZUB it
 * was given. Row 0 gives the title, rows 1 to n-2 are entry rows, and the last row n-1 holds a
 * total. UpdateTotal keeps that total equal to the sum of the other amount boxes. Check boxes
 * write through VD as soon as they change, while text boxes are saved only by OkClick, which then
 * hides the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public sealed class EJ : System.Windows.Forms.Form
	{
		ZUB taxReturn;
		/// <summary>
		/// Each row has six columns: 0 holds the label text and 1 the Professional label text.
		/// Columns 2 and 3 hold the two keys passed to OE, VD and UD. Column 4 holds the control
		/// type: "C" check box, "T" read-only text, "F" numeric. Column 5 holds an integer used as
		/// the third OE and VD argument.
		/// </summary>
		string[,] buttons;
		private System.Windows.Forms.GroupBox mainGroupBox;
		/// <summary>
		/// Indexed by row number, so slot 0 and the slots of check-box or blank-label rows stay
		/// null; the loops in UpdateTotal, OkClick and FormLoad skip null slots.
		/// </summary>
		TextBox[] amountBoxes;
		Label[] amountLabels;
		private VG buttonBar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the designer controls; the row table, the arrays and the ZUB stay unset.
		/// </summary>
		public EJ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public EJ(ZUB zub, string[,] Buttons)
		{
			//
			// Required for Windows Form Designer support
			//
			this.buttons = Buttons;
			// The arrays are sized before InitializeComponents runs, because it fills them by row
			// index.
			amountBoxes = new TextBox[this.buttons.GetLength(0)];
			amountLabels = new Label[this.buttons.GetLength(0)];			
			this.taxReturn = zub;
			InitializeComponent();
			InitializeComponents();
		}

		private void InitializeComponents()
		{
			int buttonPos = 25;
			int lablesepdist = 10;
			int buttondist = 30;
			int numbuttonsletdfill = this.buttons.GetLength(0) - 1;
			int numbuttonsdone = -1;
			// Row 0 is skipped because it only holds the title.
			for (int i = 1; i <= numbuttonsletdfill; i++)
			{
				if (this.buttons[i,0].Length > 0)
				{
					numbuttonsdone++;
					// Rows start at 25 and are spaced 35 pixels apart: row 1 at 25, row 2 at 50 +
					// 10 = 60, row 3 at 75 + 20 = 95. The last row gets 10 more, so row 3 as the
					// last row sits at 105.
					buttonPos = i * 25;
					if (i > 1)
					{
						buttonPos += (i-1) * lablesepdist;
					}
					if (i == numbuttonsletdfill)
					{
						buttonPos += lablesepdist;
					}
					if (this.buttons[i,4].Equals("C")) //check box
					{
						CheckBox rb = new CheckBox();
						rb.Location = new Point(336, buttonPos);
						// Tag holds the row index so CheckBoxChanged can find its descriptor.
						rb.Tag = i;
						rb.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
						string boxVal = this.taxReturn.OE(this.buttons[i,2],this.buttons[i,3]).ToString();
						// The handler is attached before this, so setting Checked to true raises
						// CheckedChanged and writes "X" back through VD while the dialog is being
						// built.
						if (boxVal.Equals("X"))
						{
							rb.Checked = true;
						}
						else
						{
							rb.Checked = false;
						}
						mainGroupBox.Controls.Add(rb);
					}
					else //text box
					{
						amountBoxes[i] = new TextBox();
						amountBoxes[i].Location = new Point(336, buttonPos);
						amountBoxes[i].Name = "IWText" + i;
						amountBoxes[i].Size = new Size(120, 20);
						amountBoxes[i].TabIndex = 14;
						// The total row gets no TextChanged handler, so UpdateTotal writing into
						// it does not call UpdateTotal again.
						if (i != numbuttonsletdfill)
						{
							amountBoxes[i].TextChanged += new System.EventHandler(this.UpdateTotal);
							amountBoxes[i].Leave += new System.EventHandler(this.AmountLeave);	
						}

						if (this.buttons[i,4].Equals("T")) //text box (read-only)
						{
							amountBoxes[i].ReadOnly = true;
						}

						amountBoxes[i].Text = "0";
						mainGroupBox.Controls.Add(amountBoxes[i]);
					}
					// Labels sit half the row gap, 5 pixels, below the top of their control.
					int szTittlepos = lablesepdist/2;
				//Create Label
					amountLabels[i] = new Label();
					amountLabels[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					amountLabels[i].Location = new Point(16, buttonPos + szTittlepos);
					amountLabels[i].Name = "CECButt" + i;
					amountLabels[i].Size = new Size(288, 30);
					amountLabels[i].TabIndex = numbuttonsletdfill - i;
					amountLabels[i].Text = this.buttons[i,0];
				}
			}
			for(int i = numbuttonsletdfill; i >=1 ; i--)
			{
				if(this.buttons[i,0].Length > 0 && amountLabels[i] != null)
				{
					mainGroupBox.Controls.Add(amountLabels[i]);
				}
			}

			// numbuttonsdone starts at -1, so it ends one below the number of rows shown. Three
			// visible rows give 2, a group box 146 + 60 = 206 high and a client area 200 + 60 =
			// 260 high.
			mainGroupBox.Size = new Size(488, 146 + (buttondist * numbuttonsdone));
			this.ClientSize = new Size(522, 200 + (numbuttonsdone * buttondist));
			base.Text= this.buttons[0,0];
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.buttonBar = new VG();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.mainGroupBox.Location = new System.Drawing.Point(16, 10);
			this.mainGroupBox.Name = IK.B(13946);
			this.mainGroupBox.Size = new System.Drawing.Size(488, 130);
			this.mainGroupBox.TabIndex = 1;
			this.mainGroupBox.TabStop = false;
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 154);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new System.Drawing.Size(522, 46);
			this.buttonBar.TabIndex = 2;
			this.buttonBar.L += new System.EventHandler(this.OkClick);
			// 
			// EJ
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 200);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "EJ";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormLoad);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sums every non-empty amount box from row 1 to n-2, read-only ones included, and writes
		/// the result into the total row's box with two decimals. For example, 10.25 plus 2.5 shows
		/// "12.75", and 10 plus 5 gives "15", which becomes "15.00".
		/// </summary>
		private void UpdateTotal(object sender, EventArgs e)
		{
			double fVal = 0.0;
			try
			{
				fVal = 0.0;

				int numtxtbox = this.buttons.GetLength(0) - 1;
				for(int i = 1; i < numtxtbox; i++)
				{
					if (amountBoxes[i] == null)
					{
						continue;
					}
					if (amountBoxes[i].Text.Length == 0)
					{
						continue;
					}
					fVal += IG.F(amountBoxes[i].Text);
				}
				// A blank label on the last row means the table has no total row, so nothing is
				// written.
				if (this.buttons[numtxtbox,0].Length == 0)
				{
					return;
				}
				if (amountBoxes[numtxtbox] != null)
				{
					amountBoxes[numtxtbox].Text = fVal.ToString();
					if (amountBoxes[numtxtbox].Text.IndexOf(".") == -1)
					{
						amountBoxes[numtxtbox].Text += ".00";
					}
					else
					{
						amountBoxes[numtxtbox].Text = amountBoxes[numtxtbox].Text.Substring(0, amountBoxes[numtxtbox].Text.IndexOf(".") + 3);
					}
				}
			}
			catch (Exception )
			{}

		}

		private void OkClick(object sender, EventArgs e)
		{
			double fVal = 0.0;
			bool ended = false;
			try
			{
				// Recomputes the total first so the value saved for the last row matches the entry
				// rows.
				UpdateTotal(sender,e);
				this.taxReturn.OD();
				int numtxtbox = this.buttons.GetLength(0) - 1;
				for(int i = 1; i < numtxtbox; i++)
				{
					if (amountBoxes[i] == null)
					{
						continue;
					}
					if (amountBoxes[i].Text.Length == 0)
					{
						continue;
					}
					// Only "F" rows are saved here; check-box rows already wrote themselves in
					// CheckBoxChanged.
					if (this.buttons[i,4].Equals("F"))	//numeric box
					{
						fVal = IG.F(amountBoxes[i].Text);
						// A negative amount is kept only when UD accepts it for this row's keys.
						// Otherwise the error is shown, the box is emptied and the method returns
						// with the dialog still open.
						if (fVal < 0.0)
						{
							if (!this.taxReturn.UD(this.buttons[i,2],this.buttons[i,3]))
							{
								ShowError(VM.NegativeAmount);
								amountBoxes[i].Text = "";
								return;
							}			
						}
						int nRel = Convert.ToInt32(this.buttons[i,5]);
						this.taxReturn.VD(this.buttons[i,2],this.buttons[i,3],nRel,fVal);	
					}
				}
				// PD runs after the entry rows and before the total; ended keeps the catch from
				// calling PD a second time.
				this.taxReturn.PD();
				ended = true;
				if (this.buttons[numtxtbox,0].Length != 0)
				{
					if(amountBoxes[numtxtbox].Text.Length != 0)
					{
						fVal = IG.F(amountBoxes[numtxtbox].Text);	
						int nRel = Convert.ToInt32(this.buttons[numtxtbox,5]);	
						this.taxReturn.VD(this.buttons[numtxtbox,2],this.buttons[numtxtbox,3],nRel,fVal);	
					}
				}
				// SD receives the first key of row 1 after all writes are done.
				this.taxReturn.SD(this.buttons[1,2]);
			}
			catch(Exception ex)
			{
				if (!ended) this.taxReturn.PD();
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.Hide();
		}
		/// <summary>
		/// XM.G turns the VM value into the message text; only the caption depends on the edition
		/// in JE.C.
		/// </summary>
		private void ShowError(VM iValue)
		{
			string myview = XM.G(iValue);
			if (JE.C == HUB.Standard)
			{
				DialogResult oDR = MessageBox.Show(this,myview,"Studio",System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
			else
			{
				DialogResult oDR = MessageBox.Show(this, myview, "StudioProf", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		private void NumericKeyPress(object sender,System.Windows.Forms.KeyPressEventArgs e)
		{
			System.Windows.Forms.TextBox tb = sender as System.Windows.Forms.TextBox;
			if(tb == null) return;
			if(IG.D(tb.Text,e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Same completion as in DJ: empty text becomes "0.00" and "7" becomes "7.00".
		/// </summary>
		private void AmountLeave(object sender,EventArgs e)
		{
			TextBox tb = sender as TextBox;
			if(tb == null) return;
			if(tb.Text.Length == 0) tb.Text = "0";
			if(tb.Text.IndexOf(".") == -1)
			{
				if(tb.Text.Length > 0) tb.Text += ".00";
			}
		}

		private void FormLoad(object sender, System.EventArgs e)
		{		
			int c = 0;
			if (JE.C == HUB.Professional)
			{
				// The Professional edition switches every visible label to its column-1 text.
				for (c = 1; c < this.buttons.GetLength(0); c++)
				{
					if (this.buttons[c,0].Length > 0)
					{
						amountLabels[c].Text = this.buttons[c,1];
					}
				}
			}
			// The total row is left out of this loop. Setting each entry box's Text raises
			// TextChanged, so UpdateTotal refills the total as the values load.
			for (c = 1; c < this.buttons.GetLength(0) - 1; c++)
			{
				if (amountBoxes[c] == null) continue;
				int setot = Convert.ToInt32(this.buttons[c,5]);
				amountBoxes[c].Text = this.taxReturn.OE(this.buttons[c,2],this.buttons[c,3],setot).ToString();
				if (amountBoxes[c].Text.IndexOf(".") == -1)
				{
					amountBoxes[c].Text += ".00";
				}
				else
				{
					// Values with more than two decimals are cut, not rounded: "3.14159" becomes
					// "3.14", while "3.5" is left as is.
					if ((amountBoxes[c].Text.IndexOf(".")+3) < amountBoxes[c].Text.Length)
					{
						amountBoxes[c].Text = amountBoxes[c].Text.Substring(0, amountBoxes[c].Text.IndexOf(".") + 3);
					}
				}
			}
		}

		/// <summary>
		/// Writes at once through VD, using the row's keys and its column-5 integer. It writes "X"
		/// when checked and IK.B(38424) when cleared.
		/// </summary>
		private void CheckBoxChanged(object sender, System.EventArgs e)
		{
			CheckBox rb = sender as CheckBox;
			if (rb == null) return;
			int boxi = (int) rb.Tag;
			int setot = Convert.ToInt32(this.buttons[boxi,5]);
			if (rb.Checked)
			{
				this.taxReturn.VD(this.buttons[boxi, 2], this.buttons[boxi, 3], setot, "X");
			}
			else
			{
				this.taxReturn.VD(this.buttons[boxi, 2], this.buttons[boxi, 3], setot, IK.B(38424));
			}
		}
	}
}
