/*
 * These are the event handlers of a multi-page tax return wizard. LoadAnswers fills the
 * personal-info controls from the tax engine's general-info table and tags spouse pages
 * "NOT_TODO". The key and text handlers call TextValuesChanged, which enables Next only when every
 * field passes its checks. OnNextClick and OnBackClick read those page tags and jump over tagged
 * pages. OnCancelClick sets cancelPressed before hiding the form, so callers can tell Cancel apart
 * from the other ways the form is hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.Graphics;

namespace ZenleRex
{
	public partial class TaxWizard : System.Windows.Forms.Form
	{
		private void PageWelcome_Click(object sender, System.EventArgs e)
		{
		
		}

		private void CancelButtonClick(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			TextValuesChanged();
		}

		private void TextValuesChanged()
		{
			// Next is disabled first, so every early return leaves it off; only the last branch
			// turns it back on.
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			// The SIN must fill three boxes of exactly three characters each before any check
			// runs.
			if((radioButton1.Checked || radioButton2.Checked)
				&& textBox1.Text.Length > 0
				&& textBox2.Text.Length > 0
				&& textBox3.Text.Length == 3
				&& textBox4.Text.Length == 3
				&& textBox5.Text.Length == 3)
			{
				// The SIN of the current return; entering it again skips the duplicate check.
				int  prim = taxEngineManager.SIN;
				// The three boxes are joined, so "012"+"345"+"678" becomes 12345678. Text that is
				// not a number fails the checksum below.
				int id;
				bool parsed = int.TryParse(textBox3.Text + textBox4.Text + textBox5.Text, out id);
				if(parsed && prim != id)
				{
					// A number other than the primary one that is already on file is rejected,
					// unless the flag is set and it equals the spouse return's number. That case
					// goes on to the checksum.
					if(taxEngineManager.SinExists(id) && !(spouseReturnActivated && Convert.ToInt32(taxEngineManager.GetData(taxEngineManager.SpouseReturnId,TaxEngine.Constants.TABLE_T1GENERALINFO,"SIN")) == id))
					{
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT10);
						textBox3.Text=textBox4.Text=textBox5.Text ="";
						textBox3.Focus();
						return;
					}
				}
				// CheckMod10 runs only when parsing succeeded, so text that is not a number
				// reports RT01 directly.
				bool valid = parsed && TaxFormText.CheckMod10(id);
				if( valid == false)
				{
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT01);
						textBox3.Text=textBox4.Text=textBox5.Text ="";
						textBox3.Focus();
						return;
				}
					
				// Without a marital status selection, Next stays disabled and no error is shown.
				if(comboBox1.SelectedIndex == -1) return;

				if(textBox6.Text.Length == 4 && comboBox2.SelectedIndex != -1 && this.comboBox3.SelectedIndex != -1)
				{
					int year = Convert.ToInt32(textBox6.Text);
					// The accepted range includes both ends: 1900 and 2000 pass, while 1899 or
					// 2001 reports RT03 and clears the year box.
					if(year < 1900 || year > 2000)
					{
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT03);
						textBox6.Text="";
						return;
					}
					wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				}
			
			}		
		}
		
		private void SinBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marking the event handled discards the key, so only digits and control keys such as
			// Backspace reach the box.
			if(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)) e.Handled = false;
			else e.Handled = true;
			// KeyPress fires before the character is inserted, so a length of 2 means this key is
			// the third digit and focus moves on to the next box.
			if(sender.Equals(textBox3))
			{
				if(textBox3.Text.Length == 2) 
				{
					textBox4.Focus();
				}
			}
			else if(sender.Equals(textBox4))
			{
				if(textBox4.Text.Length == 2) 
				{
					textBox5.Focus();
				}
			}
			else if(sender.Equals(textBox5))
			{
				if(textBox5.Text.Length == 2) 
				{
					// After the last SIN box, focus goes to the birth year only if that box does
					// not already hold four characters.
					if(textBox6.Text.Length != 4) textBox6.Focus();
				}
			}
			// This runs before the pressed key's character is in the box, so it checks the text
			// without that character.
			TextValuesChanged();
		}

		private void NameBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextValuesChanged();
		}

		private void OkButtonClick(object sender, System.EventArgs e)
		{
			this.Hide();
		}


		private void OnNextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try{
				// The search starts at the page after the current one and stops at the first page
				// whose Tag is null or not "NOT_TODO". For example, from page 1 with page 2 tagged
				// and page 3 untagged, index ends at 3; because that is not 2, the default move is
				// cancelled and page 3 is selected.
				int index = wizardControl1.SelectedIndex;
				while(index++ < wizardControl1.WizardPages.Count-1)
				{	
					if(wizardControl1.WizardPages[index].Tag == null) break;
					if(wizardControl1.WizardPages[index].Tag.Equals("NOT_TODO")) continue;
					break;
				}
				// On wizardPage6, Next goes back to page 1 instead of advancing.
				if(wizardControl1.SelectedIndex == wizardControl1.WizardPages.IndexOf(wizardPage6))
				{
					e.Cancel = true;
					wizardControl1.SelectedIndex = 1;
				}
				else if(index != wizardControl1.SelectedIndex +1)
				{
					e.Cancel = true;
					wizardControl1.SelectedIndex = index;
				}
			}
			catch(System.Exception){}
		}

		private void OnBackClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try{
				// This mirrors OnNextClick going backwards. From page 0, index becomes -1, which
				// equals SelectedIndex - 1, so the default Back is left alone.
				int index = wizardControl1.SelectedIndex;
				while(index-- > 0)
				{
					if(wizardControl1.WizardPages[index].Tag == null) break;
					if(wizardControl1.WizardPages[index].Tag.Equals("NOT_TODO")) continue;
					break;
				}
				if(index != wizardControl1.SelectedIndex -1)
				{
					e.Cancel = true;
					wizardControl1.SelectedIndex = index;
				}
			}
			catch(System.Exception){}
		}

		private void OnCancelClick(object sender, System.EventArgs e)
		{
			// This is set only here, on Cancel, so it tells Cancel apart from Finish and OK, which
			// only hide.
			cancelPressed  = true;
			this.Hide();
		}

		private void WizardPage1_Commit(object sender, System.EventArgs e)
		{
		}

		private void WizardPage2_Commit(object sender, System.EventArgs e)
		{
		}

		private void LoadAnswers(object sender, System.EventArgs e)
		{
			// Finish and Next start disabled. On a spouse return, Back is disabled too.
			wizardControl1.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;			
			if(spouseReturnActivated)
					wizardControl1.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;			
	
			string s;
		
			this.textBox1.Text  = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"LastName").ToString();
			this.textBox2.Text = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"FirstName").ToString();
			this.textBox7.Text    = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"WTELE").ToString();
			s = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"RESCD").ToString();
	
			if(s.Equals("1")) this.radioButton1.Checked=true;
			else if(s.Equals("2")) this.radioButton2.Checked=true;
			else
			{
				this.radioButton1.Checked=false;
				this.radioButton2.Checked=false;
			}
			// The month is chosen by the position of the stored BIRTHMM value in the list; a value
			// not in the list gives -1, which means no selection.
			comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"BIRTHMM"));
			int id = taxEngineManager.SIN;
			// This SIN value is shown as three empty boxes.
			if(id == 555555555)
			{
				this.textBox3.Text = "";
				this.textBox4.Text = "";
				this.textBox5.Text = "";
			}
			else
			{
				string s2 = Convert.ToString(id);
				// Converting to int drops a leading zero, so it is put back: 12345678 becomes
				// "012345678" and splits into "012", "345" and "678". Any other length leaves the
				// boxes unchanged.
				if(s2.Length == 8) s2 = "0"+s2;
				if(s2.Length == 9)
				{
					this.textBox3.Text = s2.Substring(0,3);
					this.textBox4.Text = s2.Substring(3,3);
					this.textBox5.Text = s2.Substring(6,3);			
				}
			}
			int m,day;
			// BIRTH is read as four year digits, two month digits and two day digits. For example,
			// "19750314" gives year 1975, month index 2 and day index 13. An empty value leaves
			// these controls unchanged.
			string birthyear = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"BIRTH").ToString();
			if(birthyear.Length != 0)
			{
				this.textBox6.Text = birthyear.Substring(0,4);
				m = System.Convert.ToInt32(birthyear.Substring(4,2));
				day = System.Convert.ToInt32(birthyear.Substring(6,2));
		
				this.comboBox2.SelectedIndex = m -1;
				this.comboBox3.SelectedIndex = day -1;
			}
			
			// This only checks that the boxes are non-empty; TextValuesChanged applies the
			// checksum, duplicate and birth date rules.
			if(this.textBox1.Text.Length == 0 || 
				this.textBox2.Text.Length == 0 ||
				this.textBox3.Text.Length == 0 ||
				this.textBox4.Text.Length == 0 ||
				this.textBox5.Text.Length == 0)
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			else wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			// These keep the name and SIN as loaded, before any edits.
			loadedLastName = textBox1.Text;
			loadedFirstName = textBox2.Text;
			loadedSin = id;

			string exp = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"MaritalStatus").ToString();
			//Check if there is a spouse 
			if(exp.Length == 2)
			{
				// MaritalStatus is a one-based two-digit code. Any index other than 0 or 1 tags both spouse
				// pages NOT_TODO, so navigation skips them, and returns before the spouse checks
				// below.
				this.comboBox1.SelectedIndex = Convert.ToInt32(exp) - 1;
				if(comboBox1.SelectedIndex != 0 && comboBox1.SelectedIndex != 1)
				{
					wizardPage2.Tag = "NOT_TODO";
					wizardPage3.Tag = "NOT_TODO";
					checkBox1.Enabled = false;
					checkBox1.Checked = false;
					checkBox2.Enabled = false;
					return;
				}
				// The spouse checkboxes can be changed only for a new return.
				if(newReturn)
				{
					checkBox1.Enabled = true;
					checkBox2.Enabled = true;
				}
				else
				{
					checkBox1.Enabled = false;
					checkBox2.Enabled = false;
				}
				//Check if spouse is already entered
				s = taxEngineManager.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO,"SPOUSE").ToString();
				// SPOUSE "2", or an existing return that is not linked, clears checkBox1. "1" sets
				// it. Any other value leaves it as it was.
				if(s.Equals("2") || (newReturn == false && taxEngineManager.IsLinkedReturns == false))
					checkBox1.Checked = false;
				else if(s.Equals("1")) 
					checkBox1.Checked=true;

				// A checked box skips page 2 and visits page 3; an unchecked box does the reverse.
				if(checkBox1.Checked)
				{
					wizardPage2.Tag = "NOT_TODO";
					wizardPage3.Tag = null;
				}
				else
				{
					wizardPage2.Tag = null;
					wizardPage3.Tag = "NOT_TODO";
				}
			}
			else
			{
				this.comboBox1.SelectedIndex = -1;	// -1 means an invalid selection or no selection
			}
		}
	
		/// <summary>
		/// The title starts with padding spaces and is written in English or French according to
		/// the global language setting, with s1 and s2 joined by a space.
		/// </summary>
		private void setTitle(string s1, string s2)
		{
			//update the title
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.ENGLISH)
				this.wizardControl1.Title = "       Return for  "+ s1 + " " + s2;
			else this.wizardControl1.Title = "       Déclaration de "+ s1 + " " + s2;
		}
	}
}
