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
			// Hide keeps the form and its field values for later use.
			this.Hide();
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			TextValuesChanged();
		}

		private void TextValuesChanged()
		{
			// Next starts disabled, and every early return below leaves it that way. Only a full
			// pass reaches the Yes at the end.
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			if((cfc37734aa5cbc5551bdf25041575f9a2.Checked || ceb3c9510221c7f1affd007a8a65f8e55.Checked)
				&& c008dbfcde8e77c87c6445919e4bb9903.Text.Length > 0
				&& cfe899a6828c92372a59544ec1e2f0169.Text.Length > 0
				&& c9f527cf687a5db8f78d08dc7b91dc33f.Text.Length == 3
				&& c8983d03c223039d5e7491323400eef47.Text.Length == 3
				&& c9ef1511d396d97af4a2ec300300b7284.Text.Length == 3)
			{
				int  prim = Convert.ToInt32(taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"NUMBR"));
				// The three boxes are joined, so "012"+"345"+"678" becomes 12345678.
				int id = Convert.ToInt32(c9f527cf687a5db8f78d08dc7b91dc33f.Text + c8983d03c223039d5e7491323400eef47.Text + c9ef1511d396d97af4a2ec300300b7284.Text);
				if(prim != id)
				{
					// A number other than the primary one that is already on file is rejected,
					// unless the flag is set and it equals the spouse return's number. That case
					// returns before the checksum with Next still disabled.
					if(taxEngineManager.SinExists(id))
					{
						if(flag2)
						{
							int spouse = Convert.ToInt32(taxEngineManager.GetData(taxEngineManager.SpouseReturnId,"NUMBR"));
							if(spouse == id) return;
						}
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT10);
						// The chained assignment clears all three boxes before focus goes back to
						// the first.
						c9f527cf687a5db8f78d08dc7b91dc33f.Text=c8983d03c223039d5e7491323400eef47.Text=c9ef1511d396d97af4a2ec300300b7284.Text ="";
						c9f527cf687a5db8f78d08dc7b91dc33f.Focus();
						return;
					}
				}
				bool valid = TaxFormText.CheckMod10(id);
				if( valid == false)
				{
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT01);
						c9f527cf687a5db8f78d08dc7b91dc33f.Text=c8983d03c223039d5e7491323400eef47.Text=c9ef1511d396d97af4a2ec300300b7284.Text ="";
						c9f527cf687a5db8f78d08dc7b91dc33f.Focus();
						return;
				}
					
				if(cfb34534b54476b881fad8d1cad5c1af2.SelectedIndex == -1) return;

				if(c2c369051aaedae0436c79b8cb0ac041a.Text.Length == 4 && c874f808158a8dd0b197514488c61d113.SelectedIndex != -1 && this.c2a8fbf5f5b8cb83ae487219bf3de8af1.SelectedIndex != -1)
				{
					int year = Convert.ToInt32(c2c369051aaedae0436c79b8cb0ac041a.Text);
					// Birth years are accepted only from 1900 to 2000 inclusive.
					if(year < 1900 || year > 2000)
					{
						taxEngineManager.ReportError(TaxEngine.TaxEngineSeverity.ERROR,TaxEngine.MSGID.RT03);
						c2c369051aaedae0436c79b8cb0ac041a.Text="";
						return;
					}
					wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
				}
			
			}		
		}
		
		private void keyPress_Event(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and control keys such as Backspace reach the box.
			if(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)) e.Handled = false;
			else e.Handled = true;
			if(sender.Equals(c9f527cf687a5db8f78d08dc7b91dc33f))
			{
				// KeyPress fires before the character is added, so length 2 means this key fills
				// the third position.
				if(c9f527cf687a5db8f78d08dc7b91dc33f.Text.Length == 2) 
				{
					c8983d03c223039d5e7491323400eef47.Focus();
				}
			}
			else if(sender.Equals(c8983d03c223039d5e7491323400eef47))
			{
				if(c8983d03c223039d5e7491323400eef47.Text.Length == 2) 
				{
					c9ef1511d396d97af4a2ec300300b7284.Focus();
				}
			}
			else if(sender.Equals(c9ef1511d396d97af4a2ec300300b7284))
			{
				if(c9ef1511d396d97af4a2ec300300b7284.Text.Length == 2) 
				{
					// Focus moves to the year only when it is not already four characters.
					if(c2c369051aaedae0436c79b8cb0ac041a.Text.Length != 4) c2c369051aaedae0436c79b8cb0ac041a.Focus();
				}
			}
			// This still sees the text from before the key. The TextChanged handler repeats the
			// check on the updated text.
			TextValuesChanged();
		}

		private void key_pressEvent(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextValuesChanged();
		}

		private void OkButtonClick(object sender, System.EventArgs e)
		{
			this.Hide();
		}


		private void TaxWizard_HelpButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try{
				int index = wizardControl1.SelectedIndex;
				// Post-increment: index already points at the page under test. Pages tagged
				// NOT_TODO are passed over.
				while(index++ < wizardControl1.WizardPages.Count-1)
				{	
					if(wizardControl1.WizardPages[index].Tag == null) break;
					if(wizardControl1.WizardPages[index].Tag.Equals("NOT_TODO")) continue;
					break;
				}
				// From this page the wizard is sent back to page 1 instead of moving forward.
				if(wizardControl1.SelectedIndex == wizardControl1.WizardPages.IndexOf(c17bd63014686273ba33d9ef3c5b9a054))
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

		private void TaxWizard_HelpButtonClickedButNoEvent(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try{
				int index = wizardControl1.SelectedIndex;
				// Mirror of the forward walk: steps back past NOT_TODO pages and cancels the
				// default move if any were skipped.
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

		private void OkComplete(object sender, System.EventArgs e)
		{
			// This is set only here, so it tells finishing apart from Cancel and OK, which only
			// hide.
			flag4  = true;
			this.Hide();
		}

		private void WizardPage1_Commit(object sender, System.EventArgs e)
		{
		}

		private void WizardPage2_Commit(object sender, System.EventArgs e)
		{
		}

		private void SkipButtonClicked(object sender, System.EventArgs e)
		{
			wizardControl1.EnableFinishButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;			
			// When the flag is set, Back is also disabled.
			if(flag2)
					wizardControl1.EnableBackButton = Crownwood.Magic.Controls.WizardControl.Status.No;			
	
			string s;
		
			this.c008dbfcde8e77c87c6445919e4bb9903.Text  = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"NAMEL").ToString();
			this.cfe899a6828c92372a59544ec1e2f0169.Text = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"NAMEF").ToString();
			this.c7bfe5159d5b633cf5083ad91d21f2dc8.Text    = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"WTELE").ToString();
			s = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"RESCD").ToString();
	
			if(s.Equals("1")) this.cfc37734aa5cbc5551bdf25041575f9a2.Checked=true;
			else if(s.Equals("2")) this.ceb3c9510221c7f1affd007a8a65f8e55.Checked=true;
			else
			{
				this.cfc37734aa5cbc5551bdf25041575f9a2.Checked=false;
				this.ceb3c9510221c7f1affd007a8a65f8e55.Checked=false;
			}
			cd95a8e63be4d0bd548823094909b1b34.SelectedIndex = this.cd95a8e63be4d0bd548823094909b1b34.Items.IndexOf(taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"BIRTHMM"));
			int id = System.Convert.ToInt32(taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"NUMBR"));
			// The number 555555555 is shown as three empty boxes, so the Next check further down
			// leaves Next disabled.
			if(id == 555555555)
			{
				this.c9f527cf687a5db8f78d08dc7b91dc33f.Text = "";
				this.c8983d03c223039d5e7491323400eef47.Text = "";
				this.c9ef1511d396d97af4a2ec300300b7284.Text = "";
			}
			else
			{
				string s2 = Convert.ToString(id);
				// Converting to int drops a leading zero, so "012345678" comes back as 12345678;
				// one zero is restored. Any other length leaves the boxes unchanged.
				if(s2.Length == 8) s2 = "0"+s2;
				if(s2.Length == 9)
				{
					this.c9f527cf687a5db8f78d08dc7b91dc33f.Text = s2.Substring(0,3);
					this.c8983d03c223039d5e7491323400eef47.Text = s2.Substring(3,3);
					this.c9ef1511d396d97af4a2ec300300b7284.Text = s2.Substring(6,3);			
				}
			}
			int m,day;
			string birthyear = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"BIRTH").ToString();
			if(birthyear.Length != 0)
			{
				// BIRTH must hold at least eight characters as yyyymmdd. The month and day lists
				// are zero-based, so "19650312" gives year 1965, month index 2 and day index 11.
				this.c2c369051aaedae0436c79b8cb0ac041a.Text = birthyear.Substring(0,4);
				m = System.Convert.ToInt32(birthyear.Substring(4,2));
				day = System.Convert.ToInt32(birthyear.Substring(6,2));
		
				this.c874f808158a8dd0b197514488c61d113.SelectedIndex = m -1;
				this.c2a8fbf5f5b8cb83ae487219bf3de8af1.SelectedIndex = day -1;
			}
			
			if(this.c008dbfcde8e77c87c6445919e4bb9903.Text.Length == 0 || 
				this.cfe899a6828c92372a59544ec1e2f0169.Text.Length == 0 ||
				this.c9f527cf687a5db8f78d08dc7b91dc33f.Text.Length == 0 ||
				this.c8983d03c223039d5e7491323400eef47.Text.Length == 0 ||
				this.c9ef1511d396d97af4a2ec300300b7284.Text.Length == 0)
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			else wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			// This records the name and number as loaded.
			stringValue1 = c008dbfcde8e77c87c6445919e4bb9903.Text;
			stringValue2 = cfe899a6828c92372a59544ec1e2f0169.Text;
			intValue1 = id;

			string exp = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"XEMPT").ToString();
			//Check if there is a spouse 
			if(exp.Length == 1)
			{
				// XEMPT is used as a one-based digit. Any index other than 0 or 1 tags both spouse
				// pages NOT_TODO, so navigation skips them, and returns before the spouse checks
				// below.
				this.cfb34534b54476b881fad8d1cad5c1af2.SelectedIndex = Convert.ToInt32(exp) - 1;
				if(cfb34534b54476b881fad8d1cad5c1af2.SelectedIndex != 0 && cfb34534b54476b881fad8d1cad5c1af2.SelectedIndex != 1)
				{
					cb4032aed299afda9f0c779b0998714b5.Tag = "NOT_TODO";
					ce226341bf86b3730a56db4f01e4abed9.Tag = "NOT_TODO";
					c62b4d14f1688c8ac028b247845a0128b.Enabled = false;
					c62b4d14f1688c8ac028b247845a0128b.Checked = false;
					ccda8971101d900763444b4ea97592986.Enabled = false;
					return;
				}
				if(flag3)
				{
					c62b4d14f1688c8ac028b247845a0128b.Enabled = true;
					ccda8971101d900763444b4ea97592986.Enabled = true;
				}
				else
				{
					c62b4d14f1688c8ac028b247845a0128b.Enabled = false;
					ccda8971101d900763444b4ea97592986.Enabled = false;
				}
				//Check if spouse is already entered
				s = taxEngineManager.GetData(TaxEngine.SIRValue.PRIM,"SPOUSE").ToString();
				// SPOUSE "2", or no flag and no linked returns, forces the box off. "1" forces it
				// on, and any other value keeps its current state.
				if(s.Equals("2") || (flag3 == false && taxEngineManager.IsLinkedReturns == false))
					c62b4d14f1688c8ac028b247845a0128b.Checked = false;
				else if(s.Equals("1")) 
					c62b4d14f1688c8ac028b247845a0128b.Checked=true;

				// Exactly one of the two pages is tagged NOT_TODO. A null Tag is where the forward
				// and back walks stop.
				if(c62b4d14f1688c8ac028b247845a0128b.Checked)
				{
					cb4032aed299afda9f0c779b0998714b5.Tag = "NOT_TODO";
					ce226341bf86b3730a56db4f01e4abed9.Tag = (string)null;
				}
				else
				{
					cb4032aed299afda9f0c779b0998714b5.Tag = (string)null;
					ce226341bf86b3730a56db4f01e4abed9.Tag = "NOT_TODO";
				}
			}
			else
			{
				this.cfb34534b54476b881fad8d1cad5c1af2.SelectedIndex = -1;	// -1 means an invalid selection or no selection
			}
		}
	
		private void setTitle(string s1, string s2)
		{
			//update the title
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.ENGLISH)
				this.wizardControl1.Title = "       Return for  "+ s1 + " " + s2;
			else this.wizardControl1.Title = "       Déclaration de "+ s1 + " " + s2;
		}
	}
}
