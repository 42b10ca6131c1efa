/*
 * Builds a dialog from a string table: row 0 gives the title, and each later row with a label
 * becomes a check box or a text box tied to TaxEngineManager data through the keys in columns 2, 3
 * and 5. The last row holds a total, and typing in any other text box recomputes it as the sum of
 * the rows above. Check boxes write "T" or "F" to the engine as soon as they change. Text box
 * values are written only when OK is pressed, with engine notification switched off during the row
 * writes. On load the text boxes are filled from the engine, which in turn triggers the total
 * recalculation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;

using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public class T1AdditionalInput : System.Windows.Forms.Form
	{
		TaxEngineManager m_taxEngine = null;
		/// <summary>
		/// Rows of the dialog: column 0 is the English label (an empty label skips the row), 1 the
		/// French label, 2 and 3 the engine keys, 4 the kind ("setting", "readonly" or "writable"),
		/// and 5 a table index parsed as an int.
		/// </summary>
		string[,] m_infoList = null;
		GroupBox groupAdditionalInfo = null;
		/// <summary>
		/// Indexed by row number, so slot 0 and the slots for check box or unlabelled rows stay
		/// null, which every loop checks.
		/// </summary>
		TextBox[] txtAdditionalInfo = null;
		Label[] lblAdditionalInfo = null;
		Button btnOk = null;
		Panel pnlStatusBar;
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.Container components = null;

		public T1AdditionalInput(TaxEngineManager taxEngine, string[,] infoList)
		{
			// The list must be stored before InitializeComponent runs, because that method builds
			// one control per row from it.
			m_infoList = infoList;
			txtAdditionalInfo = new TextBox[infoList.GetLength(0)];
			lblAdditionalInfo = new Label[infoList.GetLength(0)];
			m_taxEngine = taxEngine;

			InitializeComponent();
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
			int nOffsetY = 25;
			int nSpace = 0x0a;

			int controlHeight = 30;
			int pnlbottomHeight = 40;

			groupAdditionalInfo = new GroupBox();

			int nMax = m_infoList.GetLength(0)-1;

			int height = -1;
			for (int x = 1; x <= nMax; x++)
			{
				if (m_infoList[x,0].Length > 0)
				{
					height ++ ;

					nOffsetY = x * 25;

					if( x != 1 )
						nOffsetY += (x-1)*nSpace;

					if (x == nMax )
					{
						nOffsetY += nSpace; // last space between 
					}

					if (m_infoList[x,4].Equals("setting"))
					{
						CheckBox chkAdditionalInfo = new CheckBox();
						chkAdditionalInfo.Location = new System.Drawing.Point(336, nOffsetY);
						chkAdditionalInfo.Tag = x;
						chkAdditionalInfo.CheckedChanged += new EventHandler(OnSetValue);

						string data = m_taxEngine.GetData(
							(string)m_infoList[x, 2],
							(string)m_infoList[x, 3],
							Convert.ToInt32(m_infoList[x, 5]) // special for table index
							).ToString();

						if (data.Equals("T"))
							chkAdditionalInfo.Checked = true;
						else
							chkAdditionalInfo.Checked = false;

						groupAdditionalInfo.Controls.Add(chkAdditionalInfo);
					}
					else
					{
						txtAdditionalInfo[x] = new TextBox();
						txtAdditionalInfo[x].Location = new System.Drawing.Point(336, nOffsetY);
						txtAdditionalInfo[x].Name = "txtAdditionalInfo" + x;
						txtAdditionalInfo[x].Size = new System.Drawing.Size(120, 20);
						txtAdditionalInfo[x].TabIndex = 14;
						
						if (nMax != x)
						{
							txtAdditionalInfo[x].TextChanged += new System.EventHandler(OnTxtAdditionalInfo);
							txtAdditionalInfo[x].Leave += new System.EventHandler(OnLeaveTextBox);
						}
						if (m_infoList[x, 4].Equals("readonly"))
						{
							txtAdditionalInfo[x].ReadOnly = true;
						}
						txtAdditionalInfo[x].Text = "0.00";
						groupAdditionalInfo.Controls.Add(txtAdditionalInfo[x]);
					}

					int offset = (nSpace/2);

					lblAdditionalInfo[x] = new Label();
					lblAdditionalInfo[x].Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					lblAdditionalInfo[x].Location = new System.Drawing.Point(16, nOffsetY+offset);
					lblAdditionalInfo[x].Name = "lblAdditionalInfo" + x;
					lblAdditionalInfo[x].Size = new System.Drawing.Size(288, 30);
					lblAdditionalInfo[x].TabIndex = nMax - x;

					lblAdditionalInfo[x].Text = m_infoList[x,0];
				}
			}

			for (int x=nMax; x >=1; x--)
			{
				if (m_infoList[x,0].Length > 0)
				{
					if (lblAdditionalInfo[x] != null)
						groupAdditionalInfo.Controls.Add(lblAdditionalInfo[x]);
				}
			}

			pnlStatusBar = new Panel();
			pnlStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlStatusBar.Paint += new PaintEventHandler(pnlStatusBar_Paint);
			pnlStatusBar.SuspendLayout();

			btnOk = new Button();

			groupAdditionalInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupAdditionalInfo
			// 
			groupAdditionalInfo.Location = new System.Drawing.Point(16, 10);
			groupAdditionalInfo.Name = "groupAdditionalInfo";
			groupAdditionalInfo.ForeColor = Color.Blue;
			groupAdditionalInfo.Size = new System.Drawing.Size(488, 146+controlHeight*height);
			groupAdditionalInfo.TabIndex = 1;
			groupAdditionalInfo.TabStop = false;
			// 
			// btnOk

			btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnOk.Location = new System.Drawing.Point(200, 10);
			btnOk.Name = "btnOk";
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			btnOk.Click += new System.EventHandler(OnBtnOk);

			pnlStatusBar.BackColor = Color.SkyBlue;
			pnlStatusBar.Controls.Add(btnOk);
			pnlStatusBar.ForeColor = System.Drawing.SystemColors.ControlText;
			pnlStatusBar.Location = new System.Drawing.Point(0, 150+height*controlHeight);
			pnlStatusBar.Name = "pnlStatusBar";
			pnlStatusBar.Dock = DockStyle.Bottom;
			pnlStatusBar.Size = new System.Drawing.Size(522, pnlbottomHeight);
			pnlStatusBar.TabIndex = 2;

			// 
			// AdditionalInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 200+height*controlHeight);
			this.Controls.Add(pnlStatusBar);
			this.Controls.Add(groupAdditionalInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AdditionalInformationForm";
			this.ShowInTaskbar = false;
			this.Text = m_infoList[0,0];
			this.TopMost = true;
			this.Load += new System.EventHandler(OnForm_Load);
			groupAdditionalInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sums rows 1 to n-1 and writes the total to the last row's box, cut to two decimals:
		/// 12.345 becomes "12.34" and 40 becomes "40.00". A box that won't parse throws, and the
		/// catch leaves the total unchanged.
		/// </summary>
		private void OnTxtAdditionalInfo(object sender, EventArgs e)
		{
			Double total = 0;
			try
			{
				int nMax = m_infoList.GetLength(0)-1;
				for (int x=1; x < nMax; x++)
				{
					if (txtAdditionalInfo[x] != null)
						if( txtAdditionalInfo[x].Text.Length > 0 )
							total += Convert.ToDouble(
								txtAdditionalInfo[x].Text
								);
				}

				// An empty label on the last row means no total box was created.
				if (m_infoList[nMax,0].Length == 0)
					return;

				txtAdditionalInfo[nMax].Text = total.ToString();

				// calculated total as currency
				if (txtAdditionalInfo[nMax].Text.IndexOf('.') == -1)
					txtAdditionalInfo[nMax].Text += ".00";
				else
					txtAdditionalInfo[nMax].Text =
						txtAdditionalInfo[nMax].Text.Substring(0,txtAdditionalInfo[nMax].Text.IndexOf('.') + 3 );

			}
			catch (Exception)
			{
			}
		}

		private void OnBtnOk(object sender, EventArgs e)
		{
			double dbtotal = 0;
			try
			{
				// Recomputes the total first, so the value saved for the last row matches the
				// current entries.
				OnTxtAdditionalInfo(sender, e);
				m_taxEngine.DisableNotification = true;

				int nMax = m_infoList.GetLength(0)-1;
				for (int x=1; x < nMax; x++)
				{
					if (txtAdditionalInfo[x] != null)
					{
						if( txtAdditionalInfo[x].Text.Length > 0 )
						{
							if (m_infoList[x, 4].Equals("writable"))
							{
								dbtotal = Convert.ToDouble(
									txtAdditionalInfo[x].Text
									);

								if (dbtotal < 0)
								{
									// A negative entry the engine refuses stops the save: rows
									// already written stay written, the box is cleared and the
									// dialog stays open.
									if (!m_taxEngine.CanBeNegative(m_infoList[x, 2], m_infoList[x, 3]))
									{
										ShowErrorMsg(MSGID.MORE_THAN_AVAILABLE);
										txtAdditionalInfo[x].Text = "";
										m_taxEngine.DisableNotification = false;
										return;
									}
								}
				
								int tagindex = Convert.ToInt32(m_infoList[x, 5]);

								m_taxEngine.SetData(m_infoList[x, 2], m_infoList[x, 3],
									tagindex, dbtotal);

							}
						}
					}
				}

				// The total row is written after notification is switched back on, whatever its
				// kind in column 4.
				m_taxEngine.DisableNotification = false;

				if (m_infoList[nMax,0].Length != 0)
				{
					if (txtAdditionalInfo[nMax].Text.Length > 0)
					{
						dbtotal = Convert.ToDouble(
							txtAdditionalInfo[nMax].Text
							);
						
						int tagindex = Convert.ToInt32(m_infoList[nMax, 5]);

						m_taxEngine.SetData(m_infoList[nMax, 2], m_infoList[nMax, 3],
							tagindex, dbtotal);
					}
				}

				// Refreshes only the table named in row 1's column 2.
				m_taxEngine.RefreshTable(m_infoList[1, 2]);

			}
			catch (Exception ex)
			{
				m_taxEngine.DisableNotification = false;
				// Leaves the dialog open for correction.
				MessageBox.Show(this, ex.Message,
					ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English ?
					"Studio Financial Software" : "Logiciel Studio Financial",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Hides rather than closes, so the form is not disposed here.
			this.Hide();
		}

		private void ShowErrorMsg(MSGID msgid)
		{
			string sMessage = TaxEngineNLS.ErrorMessage(msgid);

			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				DialogResult busyDialogResult = MessageBox.Show(this, sMessage,
					"Studio Financial Software", MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else
			{
				DialogResult busyDialogResult = MessageBox.Show(this, sMessage,
					"Logiciel Studio Financial", MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Allows digits, control keys, one '.' and one '-'. Once the text already holds two digits
		/// after a '.', every key is refused: "3.1" accepts '5', but "3.15" accepts nothing.
		/// </summary>
		private bool IsAllow(string input, char keyChar)
		{
			if( input.IndexOf('.') != -1)
			{
				if (input.Length > input.IndexOf('.') + 2)
					return false;
			}

			if (!char.IsDigit(keyChar))
			{
				if (!char.IsControl(keyChar))
				{
					if (!keyChar.Equals('.') || -1 != input.IndexOf('.'))
					{
						if (keyChar.Equals('-'))
						{
							if (-1 != input.IndexOf('-'))
								return false;
							else
								return true;
						}
						return false;
					}
				}
			}
			return true;
		}

		void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox host = sender as TextBox;
			if (host == null)
			{
				e.Handled = true;
				return;
			}

			if( IsAllow(host.Text, e.KeyChar) )
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Empty becomes "0.00" and "5" becomes "5.00", while a value such as "5.5" is left as it
		/// is.
		/// </summary>
		private void OnLeaveTextBox(object sender, EventArgs e)
		{
			TextBox host = sender as TextBox;
			if (host == null)
				return;

			if( host.Text.Length == 0 )
				host.Text = "0.00";

			if (host.Text.IndexOf('.') == -1)
			{
				if (host.Text.Length > 0)
					host.Text += ".00";
			}
		}

		private void OnForm_Load(object sender, EventArgs e)
		{
			int i = 0;

			// In French each shown label is replaced by column 1.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				i = 1;
				while (i < m_infoList.GetLength(0) )
				{
					if (m_infoList[i, 0].Length > 0)
					{
						lblAdditionalInfo[i].Text = m_infoList[i, 1];
					}
					i++;
				}
			}

			// Only rows 1 to n-1 are loaded; setting their text fires TextChanged, which refills
			// the total box.
			i=1;

			while (i < m_infoList.GetLength(0) - 1)
			{
				if (txtAdditionalInfo[i] != null)
				{
					int tagindex = Convert.ToInt32(m_infoList[i, 5]);
					txtAdditionalInfo[i].Text =
					m_taxEngine.GetData(
						(string)m_infoList[i, 2],
						(string)m_infoList[i, 3],
						tagindex // special for table index
						).ToString();

					if (txtAdditionalInfo[i].Text.IndexOf('.') == -1)
					{
						txtAdditionalInfo[i].Text += ".00";
					}
					else if (txtAdditionalInfo[i].Text.IndexOf('.')+3 < txtAdditionalInfo[i].Text.Length )
					{
						txtAdditionalInfo[i].Text =
						txtAdditionalInfo[i].Text.Substring(0,txtAdditionalInfo[i].Text.IndexOf('.') + 3 );
					}
				}
				i++;
			}
		}

		/// <summary>
		/// Writes straight to the engine without waiting for OK. The handler is attached before
		/// Checked is set, so building the form also writes the loaded value back.
		/// </summary>
		private void OnSetValue(object sender, EventArgs e)
		{
			CheckBox host = sender as CheckBox;
			if (host == null)
				return;

			// Tag holds the row index set when the check box was created.
			int nTag = (int)host.Tag;
			int tagindex = Convert.ToInt32(m_infoList[nTag, 5]);

			if (host.Checked)
				m_taxEngine.SetData(m_infoList[nTag, 2], m_infoList[nTag, 3],
					tagindex, "T");
			else
				m_taxEngine.SetData(m_infoList[nTag, 2], m_infoList[nTag, 3],
					tagindex, "F");
		}

		private void pnlStatusBar_Paint(object sender, PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, pnlStatusBar.Size.Width, pnlStatusBar.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, rc);
		}

	}
}
