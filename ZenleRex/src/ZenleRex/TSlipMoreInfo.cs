/*
 * Shows a table built from v_TSlipDef. Row 0 is a header: columns 0 and 1 give the title, and
 * columns 3 and 6 apply to every entry. Each later row becomes a description, a box label and an
 * editable amount. Amounts come from the tax engine keyed by the header and row column 3 plus the
 * page id, and edits go back through SetData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
	public class TSlipMoreInfo : System.Windows.Forms.Form
	{
		
	
		#region Private Variables
		private TaxEngine.TaxEngineManager v_TaxEngine;
		private int v_PageId;
		private string[,] v_TSlipDef;
		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel pnlValues;
		private System.Windows.Forms.Panel pnlDescriptionNoBorder;
		private System.Windows.Forms.Label lblBoxNo;
		private System.Windows.Forms.Panel pnlBoxesBorder;
		private System.Windows.Forms.Panel pnlBoxNoBorder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Panel pnlTotal;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Panel pnlAmountsBorder;
		private System.Windows.Forms.Panel pnlAmountsNoBorder;
		private System.Windows.Forms.Panel pnlBackground;
		private System.ComponentModel.Container components = null;
		#region Constructor/Dispose methods
		public TSlipMoreInfo(TaxEngine.TaxEngineManager taxEngine, int pageId, bool isFrensh, string[,] tslipDef)
		{
			v_TaxEngine = taxEngine;
			v_PageId = pageId;
			v_TSlipDef = tslipDef;

			InitializeComponent();

			// The row count includes the header, so one extra 30 pixels covers the heading strip;
			// e.g. 4 rows give 120, with data rows placed at y 29, 59 and 89.
			int newHeight = (v_TSlipDef.GetLength(0)) * 30;

			pnlBoxesBorder.Size = new Size(pnlBoxesBorder.Size.Width, newHeight + 2);
			pnlValues.Size = new Size(pnlValues.Size.Width, newHeight + 2);

			pnlAmountsBorder.Size = new Size(pnlAmountsBorder.Size.Width + 2, newHeight + 2);

			if (isFrensh)
				lblTotal.Text = v_TSlipDef[0,1];
			else
				lblTotal.Text = v_TSlipDef[0,0];
			// Runs after InitializeComponent because the panels these rows are added to must
			// already exist.
			BuidDescriptions(isFrensh);
			BuildValues();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Controls init
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlValues = new System.Windows.Forms.Panel();
			this.pnlDescriptionNoBorder = new System.Windows.Forms.Panel();
			this.lblBoxNo = new System.Windows.Forms.Label();
			this.pnlBoxesBorder = new System.Windows.Forms.Panel();
			this.pnlBoxNoBorder = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlAmountsBorder = new System.Windows.Forms.Panel();
			this.pnlAmountsNoBorder = new System.Windows.Forms.Panel();
			this.lblAmount = new System.Windows.Forms.Label();
			this.pnlTotal = new System.Windows.Forms.Panel();
			this.lblTotal = new System.Windows.Forms.Label();
			this.pnlBackground = new System.Windows.Forms.Panel();
			this.pnlBottom.SuspendLayout();
			this.pnlValues.SuspendLayout();
			this.pnlDescriptionNoBorder.SuspendLayout();
			this.pnlBoxesBorder.SuspendLayout();
			this.pnlBoxNoBorder.SuspendLayout();
			this.pnlAmountsBorder.SuspendLayout();
			this.pnlAmountsNoBorder.SuspendLayout();
			this.pnlTotal.SuspendLayout();
			this.pnlBackground.SuspendLayout();
			this.SuspendLayout();
			//
			// btnOK
			//
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(234, 15);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// pnlBottom
			//
			this.pnlBottom.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 438);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(581, 48);
			this.pnlBottom.TabIndex = 2;
			this.pnlBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
			//
			// pnlValues
			//
			this.pnlValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlValues.Controls.Add(this.pnlDescriptionNoBorder);
			this.pnlValues.Location = new System.Drawing.Point(320, 44);
			this.pnlValues.Name = "pnlValues";
			this.pnlValues.Size = new System.Drawing.Size(45, 325);
			this.pnlValues.TabIndex = 8;
			//
			// pnlDescriptionNoBorder
			//
			this.pnlDescriptionNoBorder.BackColor = System.Drawing.SystemColors.Control;
			this.pnlDescriptionNoBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDescriptionNoBorder.Controls.Add(this.lblBoxNo);
			this.pnlDescriptionNoBorder.Location = new System.Drawing.Point(-1, -1);
			this.pnlDescriptionNoBorder.Name = "pnlDescriptionNoBorder";
			this.pnlDescriptionNoBorder.Size = new System.Drawing.Size(46, 30);
			this.pnlDescriptionNoBorder.TabIndex = 4;
			//
			// lblBoxNo
			//
			this.lblBoxNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBoxNo.Location = new System.Drawing.Point(7, 4);
			this.lblBoxNo.Name = "lblBoxNo";
			this.lblBoxNo.TabIndex = 0;
			this.lblBoxNo.Text = "Box#";
			//
			// pnlBoxesBorder
			//
			this.pnlBoxesBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBoxesBorder.Controls.Add(this.pnlBoxNoBorder);
			this.pnlBoxesBorder.Location = new System.Drawing.Point(19, 44);
			this.pnlBoxesBorder.Name = "pnlBoxesBorder";
			this.pnlBoxesBorder.Size = new System.Drawing.Size(301, 325);
			this.pnlBoxesBorder.TabIndex = 7;
			//
			// pnlBoxNoBorder
			//
			this.pnlBoxNoBorder.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBoxNoBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBoxNoBorder.Controls.Add(this.label1);
			this.pnlBoxNoBorder.Location = new System.Drawing.Point(0, -1);
			this.pnlBoxNoBorder.Name = "pnlBoxNoBorder";
			this.pnlBoxNoBorder.Size = new System.Drawing.Size(300, 30);
			this.pnlBoxNoBorder.TabIndex = 3;
			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Description";
			//
			// pnlAmountsBorder
			//
			this.pnlAmountsBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAmountsBorder.Controls.Add(this.pnlAmountsNoBorder);
			this.pnlAmountsBorder.Location = new System.Drawing.Point(365, 44);
			this.pnlAmountsBorder.Name = "pnlAmountsBorder";
			this.pnlAmountsBorder.Size = new System.Drawing.Size(140, 323);
			this.pnlAmountsBorder.TabIndex = 6;
			//
			// pnlAmountsNoBorder
			//
			this.pnlAmountsNoBorder.BackColor = System.Drawing.SystemColors.Control;
			this.pnlAmountsNoBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAmountsNoBorder.Controls.Add(this.lblAmount);
			this.pnlAmountsNoBorder.Location = new System.Drawing.Point(-1, -1);
			this.pnlAmountsNoBorder.Name = "pnlAmountsNoBorder";
			this.pnlAmountsNoBorder.Size = new System.Drawing.Size(141, 30);
			this.pnlAmountsNoBorder.TabIndex = 5;
			//
			// lblAmount
			//
			this.lblAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAmount.Location = new System.Drawing.Point(7, 5);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.TabIndex = 0;
			this.lblAmount.Text = "Amount";
			//
			// pnlTotal
			//
			this.pnlTotal.BackColor = System.Drawing.Color.Lavender;
			this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTotal.Controls.Add(this.lblTotal);
			this.pnlTotal.Location = new System.Drawing.Point(19, 13);
			this.pnlTotal.Name = "pnlTotal";
			this.pnlTotal.Size = new System.Drawing.Size(488, 31);
			this.pnlTotal.TabIndex = 5;
			//
			// lblTotal
			//
			this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotal.ForeColor = System.Drawing.Color.Purple;
			this.lblTotal.Location = new System.Drawing.Point(6, 4);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(620, 17);
			this.lblTotal.TabIndex = 0;
			this.lblTotal.Text = "Total :";
			//
			// pnlBackground
			//
			this.pnlBackground.AutoScroll = true;
			this.pnlBackground.Controls.Add(this.pnlTotal);
			this.pnlBackground.Controls.Add(this.pnlAmountsBorder);
			this.pnlBackground.Controls.Add(this.pnlBoxesBorder);
			this.pnlBackground.Controls.Add(this.pnlValues);
			this.pnlBackground.Location = new System.Drawing.Point(17, 15);
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.Size = new System.Drawing.Size(534, 409);
			this.pnlBackground.TabIndex = 9;
			//
			// TSlipMoreInfo
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(581, 486);
			this.Controls.Add(this.pnlBackground);
			this.Controls.Add(this.pnlBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TaxSlip";
			this.ShowInTaskbar = false;
			this.Text = "T-SLIP Information";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.TaxSlip_Load);
			this.pnlBottom.ResumeLayout(false);
			this.pnlValues.ResumeLayout(false);
			this.pnlDescriptionNoBorder.ResumeLayout(false);
			this.pnlBoxesBorder.ResumeLayout(false);
			this.pnlBoxNoBorder.ResumeLayout(false);
			this.pnlAmountsBorder.ResumeLayout(false);
			this.pnlAmountsNoBorder.ResumeLayout(false);
			this.pnlTotal.ResumeLayout(false);
			this.pnlBackground.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hides instead of closing, so the instance and its controls stay alive for the caller to
		/// show again.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void TaxSlip_Load(object sender, System.EventArgs e)
		{
			TopMost = true;
			this.BringToFront();
		}
		

		private void BuildValues()
		{
			int rowCount = v_TSlipDef.GetLength(0);
			int loc = 29;
			int i = 1;
			while (i < rowCount)
			{
				// Header column 3 with row column 3 keys the value, and the page id selects the
				// page.
				double val = v_TaxEngine.GetValue(v_TSlipDef[0, 3], v_TSlipDef[i, 3], v_PageId);

				// The row index passed here returns as the row argument of ProcessValueChanged and
				// selects the key used in OnTslipEditValueChanged.
				TslipGridAmount edbox = new TslipGridAmount(v_PageId, i, val, v_TSlipDef[i, 6].Equals("A"), v_TSlipDef[0, 6]);
				edbox.Location = new System.Drawing.Point(0, loc);
				pnlAmountsBorder.Controls.Add(edbox);
				edbox.ProcessValueChanged += new TslipGridAmount.ProcessValueChangedEventHandler(this.OnTslipEditValueChanged);

				i++;
				loc += 30;
			}
		}

		private void BuidDescriptions(bool isfrensh) 
		{
			int rowCount = v_TSlipDef.GetLength(0);
			int loc = 29;

			int i = 1;
			while (i < rowCount)
			{
				TslipGridLabel lblBoxNumber = new TslipGridLabel(v_TSlipDef[i, 0], v_TSlipDef[i,1], ContentAlignment.MiddleLeft, false);
				lblBoxNumber.SetLanguage(isfrensh);
				lblBoxNumber.Location = new System.Drawing.Point(0, loc);
				pnlBoxesBorder.Controls.Add(lblBoxNumber);

				// This second label shows column 2 in the narrow middle column, stretched to that
				// panel's width.
				lblBoxNumber = new TslipGridLabel(v_TSlipDef[i, 2],v_TSlipDef[i, 2], ContentAlignment.MiddleCenter, true);
				lblBoxNumber.Size = new Size(pnlValues.Size.Width, lblBoxNumber.Size.Height);
				lblBoxNumber.Location = new System.Drawing.Point(0, loc);
				pnlValues.Controls.Add(lblBoxNumber);

				i++;
				loc +=30;
			}
		}

		/// <summary>
		/// Re-sums the engine's current values for all data rows on each read; a definition with
		/// only the header row gives 0.
		/// </summary>
		public double Total
		{
			get 
			{
				double total = 0;
				int rowCount = v_TSlipDef.GetLength(0);
				int i = 1;
				while (i < rowCount)
				{
					total += v_TaxEngine.GetValue(v_TSlipDef[0, 3], v_TSlipDef[i, 3], v_PageId);
					i++;
				}
				return total;
			}
		}
		private void OnTslipEditValueChanged(object sender, int control, int row, double val)
		{
			v_TaxEngine.SetData(v_TSlipDef[0, 3], v_TSlipDef[row, 3], control, val);
		}

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rectBrush = new Rectangle(0, 0, pnlBottom.Size.Width, pnlBottom.Size.Height);
            UtilityCtrl.PaintDlgBottom(e.Graphics, rectBrush);
        }
	}
}
