/*
 * Modal dialog for entering the federal and provincial amounts to transfer, prefilled from the
 * constructor. Keystrokes are limited to digits, one period and two decimals. Leaving a box turns
 * empty text into "0" and whole numbers into the ".00" form. OK and Cancel set DialogResult and
 * only hide the form, so the caller reads FederalAmount and ProvincialAmount afterward. Passing -1
 * as the provincial amount disables that field, and ProvincialAmount then returns -1.
 */
using ZenleRex.TaxEngine;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for TuitionTranfser.
	/// </summary>
	public class TuitionTranfser : System.Windows.Forms.Form
	{
		double m_max;
		private System.Windows.Forms.GroupBox gbTransferTo;
		private System.Windows.Forms.Label lbTfrFedAmount;
		private System.Windows.Forms.Label lbTfrProvincialAmount;
		private System.Windows.Forms.TextBox txtTfrFedAmount;
		private System.Windows.Forms.TextBox txtTfrProvincialAmount;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 	lbTransfer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// An amount of zero or less leaves its box blank.
		/// </summary>
		public TuitionTranfser(double fedAmount,double provAmount,double max)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_max=max;

			if(fedAmount>0)
				txtTfrFedAmount.Text=Convert.ToString(fedAmount);

			if(provAmount>0)
				txtTfrProvincialAmount.Text=Convert.ToString(provAmount);

			if(provAmount==-1)//quebec select no
			{
				txtTfrProvincialAmount.Enabled=false;
				lbTfrProvincialAmount.Enabled=false;

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbTransferTo = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTfrProvincialAmount = new System.Windows.Forms.TextBox();
			this.txtTfrFedAmount = new System.Windows.Forms.TextBox();
			this.lbTfrProvincialAmount = new System.Windows.Forms.Label();
			this.lbTfrFedAmount = new System.Windows.Forms.Label();
			this.lbTransfer = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbTransferTo.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTransferTo
			// 
			this.gbTransferTo.Controls.Add(this.label2);
			this.gbTransferTo.Controls.Add(this.txtTfrProvincialAmount);
			this.gbTransferTo.Controls.Add(this.txtTfrFedAmount);
			this.gbTransferTo.Controls.Add(this.lbTfrProvincialAmount);
			this.gbTransferTo.Controls.Add(this.lbTfrFedAmount);
			this.gbTransferTo.Controls.Add(this.lbTransfer);
			this.gbTransferTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTransferTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbTransferTo.ForeColor = System.Drawing.Color.Blue;
			this.gbTransferTo.Location = new System.Drawing.Point(16, 16);
			this.gbTransferTo.Name = "gbTransferTo";
			this.gbTransferTo.Size = new System.Drawing.Size(456, 176);
			this.gbTransferTo.TabIndex = 0;
			this.gbTransferTo.TabStop = false;
			this.gbTransferTo.Text = "Transfer To";
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(48, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 48);
			this.label2.TabIndex = 4;
			this.label2.Text = "Tell Me More About Transferring Tuition Amounts to a Parent, Spouse or Grandparen" +
				"ts for " + TaxEngineManager.TAX_YEARST + " in the Student Overview.";
			// 
			// txtTfrProvincialAmount
			// 
			this.txtTfrProvincialAmount.Location = new System.Drawing.Point(232, 88);
			this.txtTfrProvincialAmount.MaxLength = 12;
			this.txtTfrProvincialAmount.Name = "txtTfrProvincialAmount";
			this.txtTfrProvincialAmount.Size = new System.Drawing.Size(120, 22);
			this.txtTfrProvincialAmount.TabIndex = 3;
			this.txtTfrProvincialAmount.Text = "";
			this.txtTfrProvincialAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			this.txtTfrProvincialAmount.Leave += new System.EventHandler(this.txt_Leave);
			// 
			// txtTfrFedAmount
			// 
			this.txtTfrFedAmount.Location = new System.Drawing.Point(232, 48);
			this.txtTfrFedAmount.MaxLength = 12;
			this.txtTfrFedAmount.Name = "txtTfrFedAmount";
			this.txtTfrFedAmount.Size = new System.Drawing.Size(120, 22);
			this.txtTfrFedAmount.TabIndex = 2;
			this.txtTfrFedAmount.Text = "";
			this.txtTfrFedAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			this.txtTfrFedAmount.Leave += new System.EventHandler(this.txt_Leave);
			// 
			// lbTfrProvincialAmount
			// 
			this.lbTfrProvincialAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbTfrProvincialAmount.Location = new System.Drawing.Point(56, 88);
			this.lbTfrProvincialAmount.Name = "lbTfrProvincialAmount";
			this.lbTfrProvincialAmount.Size = new System.Drawing.Size(152, 23);
			this.lbTfrProvincialAmount.TabIndex = 1;
			this.lbTfrProvincialAmount.Text = "Provincial Amount(QC)";
			// 
			// lbTfrFedAmount
			// 
			this.lbTfrFedAmount.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbTfrFedAmount.Location = new System.Drawing.Point(56, 48);
			this.lbTfrFedAmount.Name = "lbTfrFedAmount";
			this.lbTfrFedAmount.Size = new System.Drawing.Size(152, 23);
			this.lbTfrFedAmount.TabIndex = 0;
			this.lbTfrFedAmount.Text = "Federal Amount";
			// 
			// lbTransfer
			// 
			this.lbTransfer.Location = new System.Drawing.Point(40, 120);
			this.lbTransfer.Name = "lbTransfer";
			this.lbTransfer.Size = new System.Drawing.Size(16, 23);
			this.lbTransfer.TabIndex = 5;
			this.lbTransfer.Text = "?";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 200);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(496, 48);
			this.panel1.TabIndex = 1;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(368, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btncanel_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(40, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnok_Click);
			// 
			// TuitionTranfser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(496, 248);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gbTransferTo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TuitionTranfser";
			this.ShowInTaskbar = false;
			this.Text = "Confirm Transfer";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.TuitionTranfser_Load);
			this.gbTransferTo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnok_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.OK;
			txt_Leave(ActiveControl,e);//Enter takes OK without leaving the box
			Hide();
		}

		/// <summary>
		/// Treats any value within 0.000001 of zero as empty.
		/// </summary>
		private bool IsEmpty(double value)
		{
			if(value>-0.000001&& value<0.000001)
				return true;
			return false;
		}

		private void btncanel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
			Hide();
		}

		/// <summary>
		/// text is what the box would hold apart from the new key. Control keys such as Backspace
		/// always pass. For example, "12.34" rejects '5' because its length of 5 exceeds the period
		/// index 2 plus 2.
		/// </summary>
		private bool IsValidAmtChar(string text,char val)
		{
			//only allow one period
			if(text.IndexOf(".")!=-1)
			{
				if(text.Length>text.IndexOf(".")+2 && !Char.IsControl(val))
					return false; //allows two decimal places only
			}

			if(Char.IsDigit(val) || Char.IsControl(val))
			{
				return true;
			}
			else if (val.Equals('.'))
			{
				return text.IndexOf(".")==-1;
			}
			else
			{
				return false;
			}
		}
		private void txtAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox  txtBox=sender as TextBox;
			if(txtBox==null)
				e.Handled=true;

			// Selected text is dropped because the typed key replaces it.
			string text=txtBox.Text.Remove(txtBox.SelectionStart,txtBox.SelectionLength);
			int dot=text.IndexOf(".");
			// With the caret at or before the period, the decimals are cut so digits can still go
			// into the whole part. For example, "12.34" with the caret at 1 becomes "12.", which
			// passes the length check but still rejects a second period.
			if(dot!=-1 && txtBox.SelectionStart<=dot)
				text=text.Substring(0,dot+1);
			if(IsValidAmtChar(text,e.KeyChar))
				e.Handled=false;
			else
				e.Handled=true;

		}

		private void txt_Leave(object sender, System.EventArgs e)
		{
			TextBox txtBox=sender as TextBox;
			if(txtBox==null)
				return;

			if(txtBox.Text.Length==0 || txtBox.Text==".")//fill value if empty
				txtBox.Text="0";

			// For example, "12" becomes "12.00" and an empty box ends as "0.00"; text that has a
			// period, such as "12.5", is left as it is.
			if(txtBox.Text.IndexOf(".")==-1)
				if(txtBox.Text.Length!=0)
					txtBox.Text+=".00";
		}

		/// <summary>
		/// Empty text reads as 0.
		/// </summary>
		public double FederalAmount 
		{
			get
			{
				if(txtTfrFedAmount.Text.Length!=0)
					return Convert.ToDouble(txtTfrFedAmount.Text);
				else
					return 0;
			}
		}

		public double ProvincialAmount 
		{
			get
			{
				// A disabled field returns the same -1 marker the constructor used to disable it.
				if(!txtTfrProvincialAmount.Enabled)
					return -1;

				if(txtTfrProvincialAmount.Text.Length!=0)
					return Convert.ToDouble(txtTfrProvincialAmount.Text);
				else
					return 0;
			}
		}

		private void TuitionTranfser_Load(object sender, System.EventArgs e)
		{
			// Replaces the texts set in InitializeComponent at load time; OK keeps its label.
			if(ZenleRex.taxFormLanguage==global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
					//  Translate French
				gbTransferTo.Text="Transférer à";
				lbTfrProvincialAmount.Text="Montant provincial(QC)";
				lbTfrFedAmount.Text="Montant fédéral";
				btnCancel.Text="Annuler";
				btnOK.Text="OK";
				this.Text="Confirmer le transfert";
				label2.Text="Donnez-moi de l'information sur le transfert des montants de frais de scolarité ou d's études à un parent, un conjoint ou un grand-parent pour " 
								+ TaxEngineManager.TAX_YEARST +" dans la page Résumé de l'étudiant.";
			}

		}


		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			// UtilityCtrl paints the bottom strip over the whole panel rectangle.
			Rectangle rect=new Rectangle(0,0,panel1.Size.Width,panel1.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics,rect);
		}


	}
}
