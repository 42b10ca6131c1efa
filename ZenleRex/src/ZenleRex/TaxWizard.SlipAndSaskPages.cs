/*
 * Connects the wizard's slip, RRSP, child-care and Saskatchewan pages to the shared
 * taxEngineManager. Each slip button builds a TSlipManager for its slip type once, guarded by its
 * own loaded flag, and enables Next. The RRSP and child-care pages pair an Init button with a
 * commit button, both acting on the form held as the first control of the page's panel.
 * Saskatchewan text, selection, check and radio events all feed checkSK_Page, checkSK_Final_Finish
 * or checkFinal_Page, and several KeyPress filters decide, key by key, whether a character reaches
 * its box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	public partial class TaxWizard : Form
	{
		private void button21_Click(object sender, System.EventArgs e)
		{
			// Each slip button has its own flag, so each slip screen is filled once.
			if (!this.hasLoadedT4APage) 
			{
				// The flag is set before the screen is built, so any later click skips both
				// Show_T4A and the Next enabling.
				this.hasLoadedT4APage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;
				
				// The manager receives the shared engine and this page's slip type; it is a local
				// and is not kept after Show_T4A returns.
				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4A);
				tsm.Show_T4A(false);
			}
		}

		/// <summary>
		/// Same once-only pattern as the T4A button, with its own flag and slip type; the T4RSP,
		/// T4RIF, T4PS, T4AOAS, T4AP, T5, T3, T4 and RC62 buttons below repeat it.
		/// </summary>
		private void button26_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4EPage) 
			{
				this.hasLoadedT4EPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4E);
				tsm.Show_T4E(false);
			}
		}

		private void button25_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4RSPPage) 
			{
				this.hasLoadedT4RSPPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4RSP);
				tsm.Show_T4RSP(false);
			}
		}

		private void button28_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4RIFPage) 
			{
				this.hasLoadedT4RIFPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4RIF);
				tsm.Show_T4RIF(false);
			}
		}

		private void button27_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4PSPage) 
			{
				this.hasLoadedT4PSPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4PS);
				tsm.Show_T4PS(false);
			}
		}

		private void button29_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4AOASPage) 
			{
				this.hasLoadedT4AOASPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4AOAS);
				tsm.Show_T4AOAS(false);
			}
		}

		private void button22_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4APPage) 
			{
				this.hasLoadedT4APPage = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4AP);
				tsm.Show_T4AP(false);
			}
		}

		private void button14_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT5Page) 
			{
				this.hasLoadedT5Page = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT5);
				tsm.Show_T5(false);
			}
		}

		private void button15_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT3Page) 
			{
				this.hasLoadedT3Page = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT3);
				tsm.Show_T3(false);
			}
		}

		private void button23_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedT4Page) 
			{
				this.hasLoadedT4Page = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeT4);
				tsm.Show_T4(false);
			}
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			if (!this.hasLoadedRC62Page) 
			{
				this.hasLoadedRC62Page = true;

				this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

				TSlipManager tsm = new TSlipManager(this.taxEngineManager, this.slipTypeRC62);
				tsm.Show_RC62(false);
			}
		}

		/// <summary>
		/// The panel must hold at least one control, or the indexer throws; if that control is not
		/// an RRSPForm the cast yields null, Init is skipped and Next is still enabled.
		/// </summary>
		private void button18_Click(object sender, System.EventArgs e)
		{
			RRSPForm myForm = this.rrspPanel.Controls[0] as RRSPForm;
			if(myForm != null)
			{
				myForm.Init();
			}
			this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;			
		}

		/// <summary>
		/// The wait cursor is reset only after CommitChanges returns; if it throws, the Default
		/// cursor line is not reached.
		/// </summary>
		private void button19_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			RRSPForm myForm = this.rrspPanel.Controls[0] as RRSPForm;
			if(myForm != null)
			{
				myForm.CommitChanges();
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Works like the RRSP Init button, then registers two federal forms by their A.Name keys;
		/// a repeat click calls AddFedForm again, since no flag guards it here.
		/// </summary>
		private void button33_Click(object sender, System.EventArgs e)
		{
			ChildCare myForm = this.childCarePanel.Controls[0] as ChildCare;
			if(myForm != null)
			{
				myForm.Init();
			}
			this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;

			this.taxEngineManager.AddFedForm(A.Name(64116));
			this.taxEngineManager.AddFedForm(A.Name(64127));
		}

		private void button34_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			ChildCare myForm = this.childCarePanel.Controls[0] as ChildCare;
			if(myForm != null)
			{
				myForm.CommitChanges();
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Disables Next; textBox44 turns it back on whenever its text changes.
		/// </summary>
		private void button52_Click(object sender, System.EventArgs e)
		{
			this.wizardControl1.EnableNextButton = WizardControl.Status.No;
		}

		/// <summary>
		/// Also fires when code clears textBox44, as text_selectedindexchanged does, so Next is
		/// re-enabled on that path too.
		/// </summary>
		private void textBox44_TextChanged(object sender, System.EventArgs e)
		{
			this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;
		}

		/// <summary>
		/// Indices 0 and 1 enable the sale-price combo and recompute amounts, with checkBox29 and
		/// checkBox31 following isFedGSTQualify. Any other index, including -1 when nothing is
		/// selected, disables those controls and blanks the dependent boxes, check boxes and
		/// combos. checkSK_Final_Finish runs in both branches.
		/// </summary>
		private void text_selectedindexchanged(object sender, System.EventArgs e)
		{
			if ((this.cmbSaskTransactionType.SelectedIndex == 0) || (this.cmbSaskTransactionType.SelectedIndex == 1))
			{
				this.cmb_SaskSalePriceDesignate.Enabled = true;
				if (this.isFedGSTQualify) 
				{
					this.checkBox29.Enabled = true;
					this.checkBox31.Enabled = true;
				}
				else
				{
					this.checkBox29.Enabled = false;
					this.checkBox31.Enabled = false;
				}
				this.SaskTransactionAmountCalculator();
			}
			else
			{
				this.checkBox29.Enabled = false;
				this.checkBox31.Enabled = false;

				this.cmb_SaskSalePriceDesignate.Enabled = false;

				// If textBox44 held text, clearing it raises its TextChanged, which sets
				// EnableNextButton to Yes.
				this.textBox44.Text		= string.Empty;
				this.checkBox36.Checked	= false;
				this.checkBox37.Checked = false;
				this.textBox43.Text		= string.Empty;
				this.textBox45.Text		= string.Empty;
				this.textBox46.Text		= string.Empty;
				this.textBox47.Text		= string.Empty;
				this.textBox49.Text		= string.Empty;
				this.textBox42.Text		= string.Empty;
				this.textBox48.Text		= string.Empty;

				this.cmbSaskOption1.SelectedIndex	= -1;
				this.cmbSaskOption2.SelectedIndex	= -1;

				this.textBox17.Text = string.Empty;
				this.textBox18.Text = string.Empty;
				this.textBox19.Text = string.Empty;
				this.textBox20.Text = string.Empty;
				
				this.cmb_StartMonth.SelectedIndex	= -1;
				this.cmb_EndMonth.SelectedIndex		= -1;
			}
			this.checkSK_Final_Finish();
		}

		/// <summary>
		/// Can only enable Next, never disable it: each of the three pairs needs one checked box,
		/// e.g. chkSaskCondition1, checkBox32 and checkBox35 suffice. It sets NextButton.Enabled
		/// directly rather than going through EnableNextButton.
		/// </summary>
		private void checkBox29_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkSaskCondition1.Checked || this.chkSaskCondition2.Checked)
			{
				if (this.checkBox34.Checked || this.checkBox32.Checked)
				{
					if (this.checkBox33.Checked ||this.checkBox35.Checked)
					{
						this.wizardControl1.NextButton.Enabled = true;
					}
				}
			}
		}	

		/// <summary>
		/// This and the six handlers after it just rerun checkSK_Page, so one validation covers
		/// every event kind.
		/// </summary>
		private void checkSK_Text_Changed(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkSK_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkboxSaskCheckedchanged(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkSK_RadioButton_Click(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkSK_final_TextChanged(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkSKfinalSelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		private void checkSaskFianlCheckedChanged(object sender, System.EventArgs e)
		{
			this.checkSK_Page();
		}

		/// <summary>
		/// Digits and control keys such as Backspace pass, and all else is dropped; typing "1-2a"
		/// leaves "12".
		/// </summary>
		private void SaskTextQuantityOnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Filters on the text length before the new key is added: at 0 a digit is suppressed, at 1
		/// only a digit passes, at 2 a digit is suppressed and any other key moves focus to
		/// checkBox1; from length 3 on every key passes. Control keys pass without running
		/// checkFinal_Page.
		/// </summary>
		private void checkSKTextCostPerHa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int numChar = this.txtSktextCostPerHa.Text.Length;
			
			e.Handled = false;
			if (! Char.IsControl(e.KeyChar))
			{
				switch (numChar)
				{
					case 0 :
						if ( Char.IsDigit(e.KeyChar) )
						{
							e.Handled = true;
						}
						break;
					case 1 :
						if ( !Char.IsDigit(e.KeyChar) )
						{
							e.Handled = true;
						}
						break;
					case 2 :
						if ( Char.IsDigit(e.KeyChar) == true )
						{
							e.Handled = true;
						}
						else
							this.checkBox1.Focus();
						break;
				}
				if (! e.Handled)
				{
					this.checkFinal_Page();
				}
			}
		}

		/// <summary>
		/// Reads checkBox1.Text length: at 0 only a digit passes, at 1 a digit is suppressed, at 2
		/// a digit passes and moves focus to textBox1, and from 3 on any key passes. Control keys
		/// return before checkFinal_Page.
		/// </summary>
		private void TextQuantityKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int numChar = this.checkBox1.Text.Length;
			
			e.Handled = false;

			if ( Char.IsControl(e.KeyChar) )
			{
				return;
			}

			switch (numChar)
			{
				case 0 :
					if ( !Char.IsDigit(e.KeyChar) )
					{
						e.Handled = true;
					}
					break;
				case 1 :
					if ( Char.IsDigit(e.KeyChar) )
					{
						e.Handled = true;
					}
					break;
				case 2 :
					if ( !Char.IsDigit(e.KeyChar) )
					{
						e.Handled = true;
					}
					else
					{
						this.textBox1.Focus();
					}
					break;
			}
			if (! e.Handled)
			{
				this.checkFinal_Page();
			}
		}

		/// <summary>
		/// checkedchanged and checked_radio both only rerun checkSK_Final_Finish.
		/// </summary>
		private void checkedchanged(object sender, System.EventArgs e)
		{
			this.checkSK_Final_Finish();
		}

		private void checked_radio(object sender, System.EventArgs e)
		{
			this.checkSK_Final_Finish();
		}

		/// <summary>
		/// KeyPress fires before the character is inserted, so checkFinal_Page sees the text
		/// without the new key.
		/// </summary>
		private void finalField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.checkFinal_Page();
		}

		private void finalOther_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.checkFinal_Page();
		}

		private void finalField_Changed(object sender, System.EventArgs e)
		{
			this.checkFinal_Page();
		}

		/// <summary>
		/// checkFinal_Page runs first; the warning can appear only on the first call, because
		/// finalNoEdit is set afterwards whatever was selected. SelectedItem must not be null here,
		/// or Equals throws.
		/// </summary>
		private void onKeyPressPpartAmount(object sender, System.EventArgs e)
		{
			this.checkFinal_Page();
			if (!this.finalNoEdit)
			{
				if (this.tpartAmount.SelectedItem.Equals(A.Name(63440)))
				{
					string type;
					string language;
					if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.English)
					{
						language = A.Name(64134);
						type = A.Name(64151);
					}
					else
					{
						language = A.Name(64473);
						type = A.Name(64502);
					}
					// The caption is A.Name(64960) followed by the language text picked from
					// taxFormLanguage above.
					MessageBox.Show(this, type, A.Name(64960) + language, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			this.finalNoEdit = true;
		}

		private void ldtpFinal_ValueChanged(object sender, System.EventArgs e)
		{
			this.wizardControl1.EnableNextButton = WizardControl.Status.Yes;
		}

        /// <summary>
        /// True for a digit, a control key, or '.' when original lacks the A.Name(64989) string;
        /// any other character gives false.
        /// </summary>
        bool DecimalPointNotStored(string original, char decimalPoint)
		{
			if (((char.IsDigit(decimalPoint)) || (char.IsControl(decimalPoint))) ||
				(((decimalPoint.Equals('.')) && (original.IndexOf(A.Name(64989)) == -1))))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// '-' is rejected, so a minus sign cannot be typed; an accepted key also unchecks
		/// checkBox37 and reruns checkSK_Page before the character lands in saskPartTotalIncome.
		/// </summary>
		private void textNumOnly_Keypress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar.Equals('-'))
			{
				e.Handled = true;
			}
			else if (this.DecimalPointNotStored(this.saskPartTotalIncome.Text, e.KeyChar))
			{
				e.Handled = false;
				this.checkBox37.Checked = false;
				this.checkSK_Page();
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Shared filter for any TextBox; a sender of another type leaves Handled untouched, so its
		/// key passes.
		/// </summary>
		private void invalidKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox tb = sender as TextBox;

			if (tb == null)
			{
				return;
			}
			if (this.DecimalPointNotStored(tb.Text, e.KeyChar))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Both shareholder and minor-share boxes reuse the digits-only filter.
		/// </summary>
		private void textShareHolder_keypresee(object sender, KeyPressEventArgs e)
		{
			this.SaskTextQuantityOnKeyPress(sender, e);
		}

		private void txtCorpSharesMinorAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.SaskTextQuantityOnKeyPress(sender, e);
		}

		/// <summary>
		/// TaxEngine and TableName are assigned before InitGrid(0.0) is called.
		/// </summary>
		private void button40_Click(object sender, System.EventArgs e)
		{
			this.gradeGrid1.TaxEngine	= this.taxEngineManager;
			this.gradeGrid1.TableName	= A.Name(64992);
			this.gradeGrid1.InitGrid(0.0);
		}

		private void StatusMessage_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.StatusMessage.Text.Length == 0)
				{
					this.taxEngineManager.SetData(A.Name(65011), A.Name(65046), 0, 0.0);
				}
				else
				{
					this.taxEngineManager.SetData(A.Name(65011), A.Name(65046), 0, Convert.ToDouble(this.StatusMessage.Text));
				}
				if (this.status2Message.Text.Length == 0)
				{
					this.taxEngineManager.SetData(A.Name(65061), A.Name(65070), 0, 0.0);
				}
				else
				{
					this.taxEngineManager.SetData(A.Name(65061), A.Name(65070), 0, Convert.ToDouble(this.status2Message.Text));
				}
			}
			catch (Exception) 
			{
			}			
		}

		/// <summary>
		/// Setting StatusMessage.Text fires StatusMessage_TextChanged, which writes both values
		/// back to the engine.
		/// </summary>
		private void button53_Click(object sender, System.EventArgs e)
		{
			StatusMessage.Text = this.taxEngineManager.GetData(A.Name(65011), A.Name(65046)).ToString();
			status2Message.Text = this.taxEngineManager.GetData(A.Name(65061), A.Name(65070)).ToString();
		}

		/// <summary>
		/// Writes the grid's edits to the engine table bound by button40.
		/// </summary>
		private void button51_Click(object sender, System.EventArgs e)
		{
			this.gradeGrid1.Commit();		
		}

		/// <summary>
		/// Picks the first item whose text starts with the key in lower or upper case, e.g. "n" or
		/// "N" selects the first item beginning with either. The key is always marked handled, so
		/// it never reaches the combo's own text.
		/// </summary>
		private void propKeyCuts(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ComboBox cb = sender as ComboBox;

			if (cb == null)
			{
				return;
			}
			
			foreach (object item in cb.Items)
			{
				if (item.ToString().StartsWith(e.KeyChar.ToString().ToLower()) || item.ToString().StartsWith(e.KeyChar.ToString().ToUpper()))
				{
					cb.SelectedItem = item;
					break;
				}
			}
			e.Handled = true;
		}
	}
}
