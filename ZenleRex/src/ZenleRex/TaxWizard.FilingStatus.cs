/*
 * Copies the filing-status page between its controls and the tax engine, and decides when the
 * wizard's Next button is enabled. OnFilingStatusChanged_ReturnsExist writes each control's value
 * under the TP node, usually only when the value is complete and differs from what is stored.
 * OnReturnDataChanged does the reverse: it splits stored strings back into the segmented text
 * boxes and combo indexes. The two handlers share the UpdateNextButton flag. The write path clears
 * it, and the read path sets it and returns early while it is set, so each write allows exactly
 * one reload. The other methods only inspect controls and set button states or return a verdict.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;
using ZenleRex.Graphics;

namespace ZenleRex
{
	public partial class TaxWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns at once when nothing is selected, because every later check calls Equals on
		/// SelectedItem.
		/// </summary>
		private void OnFilingStatusChanged_ReturnsExist(object sender, System.EventArgs e)
		{
			if(m_FilingStatus.SelectedItem == null)
			{
				return;
			}
			// Clearing this flag allows the next OnReturnDataChanged call to reload the controls
			// from the engine.
			UpdateNextButton = false;
			// Any exception in this block lands in the catch, which only restores the cursor.
			// Fields after the failing step are then left unwritten.
			try
			{
				Cursor = Cursors.WaitCursor;
				// Any of these four statuses marks the spouse identification control enabled
				// through its Tag. Every other status marks it disabled. The Tag holds a resource
				// string, not a bool, so readers must compare strings.
				if (m_FilingStatus.SelectedItem.Equals(ZenleRex.SR.GetString(ZenleRex.SR.Married_Filing_Jointly))
				 || m_FilingStatus.SelectedItem.Equals(ZenleRex.SR.GetString(ZenleRex.SR.Married_Filing_Separately))
				 || m_FilingStatus.SelectedItem.Equals(ZenleRex.SR.GetString(ZenleRex.SR.Qualifying_Widow))
				 || m_FilingStatus.SelectedItem.Equals(ZenleRex.SR.GetString(ZenleRex.SR.Head_of_Household)))
				{
					m_SpouseIdentification.Tag = ZenleRex.SR.GetString(ZenleRex.SR.TaxControlTag_Enabled);
				}
				else
				{
					m_SpouseIdentification.Tag = ZenleRex.SR.GetString(ZenleRex.SR.TaxControlTag_Disabled);
				}
				// Both names are written on every call, even when empty, with no comparison. Most
				// fields below are written only when complete and different from the stored value.
				taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
					SR.GetString(SR.RetNodeTPName), 0, m_TFirstName.Text);
				taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
					SR.GetString(SR.RetNodeTPLast), 0, m_TLastName.Text);
				if(m_TSpouseFirstName.Text.Length != 0)
				{
					if (!m_TSpouseFirstName.Text.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeSPFirst)).ToString()))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeSPFirst), 0, m_TSpouseFirstName.Text);
					}
				}

				if(m_TSL.SelectedIndex != -1)
				{
					if (!m_TSL.SelectedText.Equals(taxEngineManager.GetData(
						SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPSL))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeTPSL), 0, m_TSL.SelectedItem);
					}
				}
			
				// Two 3-character parts are joined into a 6-character value, e.g. "123" + "456"
				// gives "123456". OnReturnDataChanged splits a 6-character value back at index 3.
				if(m_TSSNA.Text.Length == 3)
				{
					if (m_TSSNB.Text.Length == 3)
					{
						string Temp = (m_TSSNA.Text + m_TSSNB.Text);

						if (!Temp.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeTPID))))
						{
							taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
								SR.GetString(SR.RetNodeTPID), 0, Temp );
						}
					}
				}
				
				// Parts of 3, 3 and 4 characters give a 10-character value, which matches the
				// 10-length split in OnReturnDataChanged. If any part is short, the stored value
				// is left as it was.
				if(m_SpousePersonalSSNAA.Text.Length == 3)
				{
					if(m_SpousePersonalSSNAB.Text.Length == 3)
					{
						if(m_SpousePersonalSSNAC.Text.Length == 4)
						{
							string Temp = m_SpousePersonalSSNAA.Text + m_SpousePersonalSSNAB.Text + m_SpousePersonalSSNAC.Text;

							if (!Temp.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
								SR.GetString(SR.RetNodeSPID))))
							{
								taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
									SR.GetString(SR.RetNodeSPID), 0, Temp );
							}
						}
					}
				}
				
				// Uses the same 3-3-4 layout and rule as the spouse value above, stored under its
				// own node.
				if(m_TElectronicFilingCreditAA.Text.Length == 3)
				{
					if(m_TElectronicFilingCreditAB.Text.Length == 3)
					{
						if(m_TElectronicFilingCreditAC.Text.Length == 4)
						{
							string Temp = m_TElectronicFilingCreditAA.Text + m_TElectronicFilingCreditAB.Text + m_TElectronicFilingCreditAC.Text;

							if (!Temp.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
								SR.GetString(SR.RetNodeTPEFC))))
							{
								taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
									SR.GetString(SR.RetNodeTPEFC), 0, Temp );
							}
						}
					}
				}

				// A changed status is also written into the spouse's return when returns are
				// linked. It also sets m_IncludeSchedules to true, and nothing in this handler
				// sets it back.
				if(m_FilingStatus.SelectedIndex != -1)
				{
					if (!m_FilingStatus.SelectedItem.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeMCDStatus))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeMCDStatus), 0, m_FilingStatus.SelectedItem );
						if( taxEngineManager.IsLinkedReturns)
						{
							taxEngineManager.SetData( taxEngineManager.SpouseReturnId, SR.GetString( SR.RetNodeTP), 
								SR.GetString(SR.RetNodeMCDStatus), 0, m_FilingStatus.SelectedItem );
						}
						m_IncludeSchedules = true;
					}
				}

				if(m_ComboBulipCode0.SelectedIndex != -1)
				{
					if (!m_ComboBulipCode0.SelectedItem.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeMCDBulipCode))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeMCDBulipCode), 0, m_ComboBulipCode0.SelectedItem );
					}
				}

				if(m_ComboBulipCode1.SelectedIndex != -1)
				{
					if (!m_ComboBulipCode1.SelectedItem.Equals(taxEngineManager.GetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeMCDRepeat1))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeMCDRepeat1), 0, m_ComboBulipCode1.SelectedItem );
					}
				}

				// The date is stored as MMDD, built from zero-based combo indexes. Month index 2
				// with day index 14 gives "03" + "15" = "0315". Indexes below 9 get the ZERO
				// resource string prepended. If either combo is unselected, an empty string is
				// written unconditionally.
				if(m_TransitMonthA.SelectedIndex != -1 && m_TransitDayA.SelectedIndex != -1)
				{
					string Temp = ((m_TransitMonthA.SelectedIndex < 9) ? 
						SR.GetString( SR.ZERO ) : "") +
						System.Convert.ToString(m_TransitMonthA.SelectedIndex+1) +
						((m_TransitDayA.SelectedIndex < 9) ? 
						SR.GetString( SR.ZERO ) : "") +
						System.Convert.ToString(m_TransitDayA.SelectedIndex+1);

					if (!Temp.Equals(taxEngineManager.GetData(SR.GetString(
						SR.RetNodeTP), SR.GetString(SR.RetNodeMCDTransition))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeMCDTransition), 0, Temp );
					}
				}
				else
				{
					taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeMCDTransition), 0, "" );
				}
				// Uses the same MMDD encoding for the second month/day pair, stored under
				// RetNodeMCDLast.
				if(m_TransitMonthB.SelectedIndex != -1  && m_TransitDayB.SelectedIndex != -1)
				{
					string Temp = ((m_TransitMonthB.SelectedIndex < 9) ? 
						SR.GetString( SR.ZERO ) : "") +
						System.Convert.ToString(m_TransitMonthB.SelectedIndex+1) +
						((m_TransitDayB.SelectedIndex < 9) ? 
						SR.GetString( SR.ZERO ) : "") +
						System.Convert.ToString(m_TransitDayB.SelectedIndex+1);

					if (!Temp.Equals(taxEngineManager.GetData(SR.GetString(
						SR.RetNodeTP), SR.GetString(SR.RetNodeMCDLast))))
					{
						taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
							SR.GetString(SR.RetNodeMCDLast), 0, Temp );
					}
				}
				else
				{
					taxEngineManager.SetData(SR.GetString(SR.RetNodeTP), 
						SR.GetString(SR.RetNodeMCDLast), 0, "" );
				}

				// This runs only when the template box is checked and the status is
				// Dual_Status_Alien. It unchecks and disables the template option, then swaps the
				// related control Tags: the template text box and the browse control become
				// enabled, and the two buttons and the folder text box become disabled.
				if( this.m_ChkUseTemplate.Checked)
				{
					if (m_FilingStatus.SelectedItem.Equals(SR.GetString(SR.Dual_Status_Alien)))
					{
						m_ChkUseTemplate.Enabled = false;
						m_ChkUseTemplate.Checked = false;
						m_Button_TaxReportTemplate.Tag = SR.GetString(SR.TaxControlTag_Disabled); 
						m_TextBox_TaxReportTemplate.Tag = SR.GetString(SR.TaxControlTag_Enabled);
						m_BrowseReportFolder.Tag = SR.GetString(SR.TaxControlTag_Enabled);
						m_Button_TaxReportFolder.Tag = SR.GetString(SR.TaxControlTag_Disabled); 
						m_TextBox_TaxReportFolder.Tag = SR.GetString(SR.TaxControlTag_Disabled); 
					}
				}
				// The cursor is reset on both the normal and the exception path, so the wait
				// cursor does not outlast this handler.
				Cursor = Cursors.Default;
			}
			catch(Exception)
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Next is enabled only when all five conditions hold: spouse first name non-empty, an
		/// m_TSL item chosen, a filing status chosen, and both ID parts exactly 3 characters. No
		/// other field on the page affects it.
		/// </summary>
		private void UpdateSocialSecurityNext()
		{
			if( 	m_TSpouseFirstName.Text.Length!=0 &&
				m_TSL.SelectedIndex != -1 &&
				m_FilingStatus.SelectedIndex != -1 &&
				m_TSSNA.Text.Length == 3 &&
				m_TSSNB.Text.Length == 3 )
			{
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Enabled;
			}
			else
			{
				wizardControl1.EnableNextButton = 
					Crownwood.Magic.Controls.WizardControl.Status.Disabled;
			}
		}

		/// <summary>
		/// Sets the flag before touching any control, so events raised by the assignments below
		/// that re-enter here return at the guard. Finish is disabled and Next enabled first.
		/// UpdateSocialSecurityNext then makes the final Next decision at the end.
		/// </summary>
		private void OnReturnDataChanged(object sender, System.EventArgs e)
		{
			if(UpdateNextButton == true) return;
			UpdateNextButton = true;

			wizardControl1.EnableFinishButton = 
				Crownwood.Magic.Controls.WizardControl.Status.Disabled;
			wizardControl1.EnableNextButton = 
				Crownwood.Magic.Controls.WizardControl.Status.Enabled;

			m_TFirstName.Text = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPName)).ToString();
			m_TLastName.Text = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPLast)).ToString();
			m_TSpouseFirstName.Text = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeSPFirst)).ToString();
			// IndexOf returns -1 when the stored value is not among the items, which clears the
			// selection.
			m_TSL.SelectedIndex = m_TSL.Items.IndexOf(
				taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPSL)));
			string Temp = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPID)).ToString();
			// Only a value of exactly 6 characters is split. Any other length leaves the two boxes
			// holding their current text.
			if (Temp.Length == 6)
			{
				m_TSSNA.Text = Temp.Substring(0,3);
				m_TSSNB.Text = Temp.Substring(3,3);
			}
			Temp = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeSPID)).ToString();
			// Same rule as above: only a 10-character value is split, into parts of 3, 3 and 4
			// characters.
			if (Temp.Length == 10)
			{
				m_SpousePersonalSSNAA.Text = Temp.Substring(0,3);
				m_SpousePersonalSSNAB.Text = Temp.Substring(3,3);
				m_SpousePersonalSSNAC.Text = Temp.Substring(6,4);
			}
			Temp = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeTPEFC)).ToString();
			if (Temp.Length == 10)
			{
				m_TElectronicFilingCreditAA.Text = Temp.Substring(0,3);
				m_TElectronicFilingCreditAB.Text = Temp.Substring(3,3);
				m_TElectronicFilingCreditAC.Text = Temp.Substring(6,4);
			}
			m_FilingStatus.SelectedIndex = m_FilingStatus.Items.IndexOf(
				ValidateString(taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeMCDStatus))));
			m_ComboBulipCode0.SelectedIndex = m_ComboBulipCode0.Items.IndexOf(
				ValidateString(taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeMCDBulipCode))));
			m_ComboBulipCode1.SelectedIndex = m_ComboBulipCode1.Items.IndexOf(
				ValidateString(taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeMCDRepeat1))));

			Temp = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeMCDTransition)).ToString();
			// Decodes MMDD as the inverse of the write path, e.g. "0315" gives month index 2 and
			// day index 14. Values of any other length leave the combos unchanged.
			if (Temp.Length == 4)
			{
				m_TransitMonthA.SelectedIndex = System.Convert.ToInt32(Temp.Substring(0,2))-1;
				m_TransitDayA.SelectedIndex = System.Convert.ToInt32(Temp.Substring(2,2))-1;
			}
			Temp = taxEngineManager.GetData(
				SR.GetString(SR.RetNodeTP), SR.GetString(SR.RetNodeMCDLast)).ToString();
			if (Temp.Length == 4)
			{
				m_TransitMonthB.SelectedIndex = System.Convert.ToInt32(Temp.Substring(0,2))-1;
				m_TransitDayB.SelectedIndex = System.Convert.ToInt32(Temp.Substring(2,2))-1;
			}
			UpdateSocialSecurityNext();
		}

		/// <summary>
		/// With no spouse status selected, Next keeps its current state. Any index above 1 enables
		/// Next without further checks. For indexes 0 and 1, Next starts disabled and each failed
		/// check below returns with it still disabled.
		/// </summary>
		private void UpdateSpouseNext()
		{
			if( m_SpouseStatus.SelectedIndex == -1 )
			{
				return;
			}
			wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Disabled;
			if( m_SpouseStatus.SelectedIndex > 1 )
			{
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Enabled;
				return;
			}
			if(m_SpouseStatus.SelectedIndex != -1)
			{
				if (m_SpouseSINAA.Text.Length == 3)
				{
					if (m_SpouseSINAB.Text.Length == 3)
					{
						if (m_SpouseSINAC.Text.Length == 3)
						{
							// The three parts are concatenated and parsed as one integer, e.g.
							// "123", "456", "789" gives 123456789. Leading zeros are lost, so the
							// checks below compare numbers rather than text.
							int Total = System.Convert.ToInt32(
								m_SpouseSINAA.Text +
								m_SpouseSINAB.Text +
								m_SpouseSINAC.Text);

							if (!TaxFormText.CheckMod10(Total))
							{
								taxEngineManager.ReportError(TaxEngineSeverity.Warning, MSGID.Control_SSN);
								m_SpouseSINAA.Text = m_SpouseSINAB.Text = m_SpouseSINAC.Text = "";
								m_SpouseSINAA.Focus();
								return;
							}
							// Unlike the CheckMod10 failure above, this branch does not return, so
							// the year and income checks below still run.
							if (Total == m_BulipSSN)
							{
								taxEngineManager.ReportError(TaxEngineSeverity.Warning, MSGID.Control_InvalidSSNDuplicate);
								m_SpouseSINAA.Text = m_SpouseSINAB.Text = m_SpouseSINAC.Text = "";
								m_SpouseSINAA.Focus();
							}
							// The year is checked only when all three ID parts have the required
							// length. It must fall in 1900–2000 inclusive; otherwise the handler
							// warns, clears the box and returns with Next disabled.
							if(m_Birthdate_SpouseYear.Text.Length == 4)
							{
								int TempYear = System.Convert.ToInt32(m_Birthdate_SpouseYear.Text);
								if ((TempYear<1900)||(TempYear>2000))
								{
									taxEngineManager.ReportError(TaxEngineSeverity.Warning, MSGID.Control_YearBorn);
									m_Birthdate_SpouseYear.Text = "";
									m_Birthdate_SpouseYear.Focus();
									return;
								}
							}
						}
					}
				}
				// An empty income box blocks Next unless the no-income checkbox is ticked.
				if (m_SpouseIncome.Text.Length == 0)
				{
					if (!m_ChkNoSpouseIncome.Checked)
					{
						wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Disabled;
						return;
					}
				}
				wizardControl1.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Enabled;
			}
		}

		/// <summary>
		/// Expects a non-empty string, since it indexes the first and last characters. The first
		/// character must be a letter, and the last must be a letter or '.'. The condition groups
		/// as (A &amp;&amp; B) || C. No digit, backslash, slash or ampersand may appear anywhere.
		/// For example, "J." passes and "J3" fails.
		/// </summary>
		private bool IsValidFirstName(string ToBeTested)
		{
			char[] NameArray = ToBeTested.ToCharArray();
			int NTop = NameArray.Length-1;
			// First letter is alphabet
			if ((!Char.IsLetter(NameArray[NTop])) && ( NameArray[NTop] != '.' )
				|| (!Char.IsLetter(NameArray[0]) ))
			{
				return false;
			}
			if(NameArray[0] == '.')
			{
				return false;
			}

			for (int i = 0; i <= NTop; i++)
			{
				if (Char.IsNumber(NameArray[i])) return false;
				if (NameArray[i] == '\\') return false;
				if (NameArray[i] == '/') return false;
				if (NameArray[i] == '&') return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects only names containing '&amp;'. An empty string returns true.
		/// </summary>
		private bool IsValidLastName(string ToBeTested)
		{
			char[] NameArray = ToBeTested.ToCharArray();
			int NTop = NameArray.Length-1;
			for (int i = 0; i <= NTop; i++)
			{
				if (NameArray[i] == '&') return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects backslash, slash and ampersand. Unlike IsValidFirstName, it allows digits and
		/// any first or last character. An empty string returns true.
		/// </summary>
		private bool IsValidSecondName(string ToBeTested)
		{
			char[] NameArray = ToBeTested.ToCharArray();
			int NTop = NameArray.Length-1;
			for (int i = 0; i <= NTop; i++)
			{
				if (NameArray[i] == '\\') return false;
				if (NameArray[i] == '/') return false;
				if (NameArray[i] == '&') return false;
			}
			return true;
		}
	}
}
