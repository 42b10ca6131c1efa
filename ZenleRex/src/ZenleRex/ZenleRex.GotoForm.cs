/*
 * Adds to the main window a dispatcher that turns a form id into navigation or a modal editor. It
 * shares the window's tab controls, the client button panel and the two processor objects
 * (taxProcessor and processor) with the rest of the class. Picker dialogs return a further form
 * id, which is passed to GoToForm rather than back into this switch. The dependant cases read name
 * fields from the picked TABLE_T1GENERALINFO row and write them into row 0 of a credit table. Each
 * such write sits between StartTransaction and CommitTransaction and is followed by RefreshTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;

using C1.Win.C1Tab;
using ZenleRex.TaxEngine;
using ZenleRex.Graphics;
using ZenleRex.Properties;

namespace ZenleRex
{
	public partial class ZenleRex: System.Windows.Forms.Form
	{
		/// <summary>
		/// Routes a form id to the place that edits it: a tab of the first tab group, a button on
		/// the client page, or a modal dialog. Any id without a case goes to GoToForm. Some cases
		/// need sender to be a TaxFormWinFormComponent and do nothing when it is not.
		/// </summary>
		public void GotoForm(object sender, string toForm)
		{
			// Every call reads RootSequence[0], whatever toForm is. Only the first four cases use
			// first, and they assume that entry is a TabGroupLeaf holding at least four tab pages;
			// any other type leaves first null.
			TabGroupLeaf first = this.fedTabGroups.RootSequence[0] as TabGroupLeaf;

			// The string switch compares case-sensitively, and a null toForm matches no case, so
			// it reaches the default branch.
			switch (toForm)
			{
				// The tab must be selected on tabPage1 first, then the page inside the first tab
				// group, numbered 0 to 3 in the order of these four cases.
				case TaxEngine.Constants.FORM_T1:
					tabControl.SelectedTab = tabPage1;
					first.TabPages[0].Selected = true;
					break;
				case TaxEngine.Constants.FORM_UTILITIES:
					tabControl.SelectedTab = tabPage1;
					first.TabPages[1].Selected = true;
					break;
				case TaxEngine.Constants.FORM_TUITIONCALCFED:
					tabControl.SelectedTab = tabPage1;
					first.TabPages[2].Selected = true;
					break;
				case TaxEngine.Constants.FORM_TUITIONCALCPROV:
					tabControl.SelectedTab = tabPage1;
					first.TabPages[3].Selected = true;
					break;

				// The client-page cases depend on the child order of panelClientInfo: index 0 to
				// 13 picks the button, so reordering those controls reroutes every id below. btnT1
				// is set before OnButtonClicked runs so the handler sees its new state.
				case TaxEngine.Constants.FORM_NAMEADDRESS:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[0], null);
					break;
				case TaxEngine.Constants.FORM_RETURNINFO:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[1], null);
					break;
				case TaxEngine.Constants.FORM_ADDITIONALINFO:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[2], null);
					break;
				case TaxEngine.Constants.FORM_T1_ICON:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[3], null);
					break;
				case TaxEngine.Constants.FORM_TRAVELINFO:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[4], null);
					break;
				case TaxEngine.Constants.FORM_TRAVELRATES:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[5], null);
					break;
				case TaxEngine.Constants.FORM_T776:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[6], null);
					break;
				case TaxEngine.Constants.FORM_RENTALINFO:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[7], null);
					break;
				case TaxEngine.Constants.FORM_FAMILYLAWFORM:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[8], null);
					break;
				case TaxEngine.Constants.FORM_RCCFORM:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[9], null);
					break;
				case TaxEngine.Constants.FORM_STATUSINDIANINFO:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[10], null);
					break;
				case TaxEngine.Constants.FORM_CA_PAYMENT:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[11], null);
					break;
				case TaxEngine.Constants.FORM_COMMUNICATION:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[12], null);
					break;
				case TaxEngine.Constants.FORM_CALLFORMS:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = false;
					OnButtonClicked(panelClientInfo.Controls[13], null);
					break;
				// Same button as FORM_NAMEADDRESS (index 0); the only difference is that btnT1 is
				// left checked.
				case TaxEngine.Constants.FORM_LINKED:
					tabControl.SelectedTab = tabPageClients;
					btnT1.Checked = true;
					OnButtonClicked(panelClientInfo.Controls[0], null);
					break;

				// Dialogs built around taxProcessor are shown modally with this window as owner;
				// their result is not inspected.
				case TaxEngine.Constants.FORM_LINE104:
					T1Line104 line104 = new T1Line104(taxProcessor);
					line104.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_LINE130:
					T1Line130 line130 = new T1Line130(taxProcessor);
					line130.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_LINE115:
					T1Line115 line115 = new T1Line115(taxProcessor);
					line115.ShowDialog(this);
					break;

				// Three outcomes: EI benefits checked on a non-linked return opens T1Line6802; a
				// linked return opens help for the line-121 field of the employment table;
				// anything else is sent to GoToForm as FORM_ADULTBENEFITS.
				case TaxEngine.Constants.FORM_LINE121:
					if ((taxProcessor.IsChecked(TaxEngine.Constants.TABLE_EMPLOYMENTINC, TaxEngine.Constants.COLUMN_EIBENEFITS)) && !(taxProcessor.IsLinkedReturns))
					{
						T1Line6802 line6802 = new T1Line6802(taxProcessor);
						line6802.ShowDialog(this);
					}
					else
					{
						if (taxProcessor.IsLinkedReturns)
						{
							FormHelp fServ = new FormHelp(TaxEngine.Constants.TABLE_EMPLOYMENTINC, TaxEngine.Constants.FORM_LINE121);
							fServ.ShowDialog(this);
						}
						else GoToForm(TaxEngine.Constants.FORM_ADULTBENEFITS);
					}
					break;
				case TaxEngine.Constants.FORM_LINE207:
					T1Line207 line207 = new T1Line207(taxProcessor);
					line207.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_LINE256:
					T1Line256 line256 = new T1Line256(taxProcessor);
					line256.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_LINE330:
					MedicalExpenses medic = new MedicalExpenses(taxProcessor);
					medic.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_LINE252:
					T1AdditionalInputManager.Show_Line252(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_LINE380:
					DependantsInfo deps = new DependantsInfo(taxProcessor);
					deps.ShowDialog(this);
					break;
				// Shown without an owner. The form id it returns is routed only on OK and only
				// when it is not FORM_NONE.
				case TaxEngine.Constants.FORM_LINE229:
					T1Line229 line229 = new T1Line229(taxProcessor);
					if (line229.ShowDialog() == DialogResult.OK && !line229.FormName.Equals(TaxEngine.Constants.FORM_NONE))
						GoToForm(line229.FormName);
					break;
				// A FORM_CALLFORMS choice opens client button 13 here and goes no further; any
				// other choice except FORM_NONE is handed to GoToForm.
				case TaxEngine.Constants.FORM_CHAPTER4NLS:
					T776Forms T776Form = new T776Forms(taxProcessor);
					if (T776Form.ShowDialog() == DialogResult.OK)
					{
						if (T776Form.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						else
							if (!T776Form.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(T776Form.SelectedForm);
					}
					break;

				case TaxEngine.Constants.FORM_FARMFORMS:
					FarmForms frmForm = new FarmForms(taxProcessor);
					if (frmForm.ShowDialog() == DialogResult.OK)
					{
						if (frmForm.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						// Unlike the T776 case, this is not an else. A FORM_CALLFORMS choice first
						// opens the client button and then also reaches GoToForm.
						if (!frmForm.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(frmForm.SelectedForm);
					}

					break;
				// The four business-form cases differ only in the integer passed to BusinessForms
				// and follow the same flow as the farm case above, including reaching GoToForm
				// after opening client button 13.
				case TaxEngine.Constants.FORM_FORMST2125:
					BusinessForms mBusinessForm = new BusinessForms(taxProcessor, 0);
					if (mBusinessForm.ShowDialog() == DialogResult.OK)
					{
						if (mBusinessForm.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						if (!mBusinessForm.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(mBusinessForm.SelectedForm);
					}
					break;
				case TaxEngine.Constants.FORM_FORMST2042:
					BusinessForms mBusinessForm2 = new BusinessForms(taxProcessor, 6);
					if (mBusinessForm2.ShowDialog() == DialogResult.OK)
					{
						if (mBusinessForm2.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						if (!mBusinessForm2.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(mBusinessForm2.SelectedForm);
					}
					break;
				case TaxEngine.Constants.FORM_FORMST2016:
					BusinessForms mBusinessForm3 = new BusinessForms(taxProcessor, 12);
					if (mBusinessForm3.ShowDialog() == DialogResult.OK)
					{
						if (mBusinessForm3.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						if (!mBusinessForm3.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(mBusinessForm3.SelectedForm);
					}
					break;
				case TaxEngine.Constants.FORM_FORMST2036:
					BusinessForms mBusinessForm4 = new BusinessForms(taxProcessor, 18);
					if (mBusinessForm4.ShowDialog() == DialogResult.OK)
					{
						if (mBusinessForm4.SelectedForm.Equals(TaxEngine.Constants.FORM_CALLFORMS))
						{
							tabControl.SelectedTab = tabPageClients;
							btnT1.Checked = false;
							OnButtonClicked(panelClientInfo.Controls[13], null);
						}
						if (!mBusinessForm4.SelectedForm.Equals(TaxEngine.Constants.FORM_NONE))
							GoToForm(mBusinessForm4.SelectedForm);
					}
					break;
				// Nothing happens if the picker is cancelled, returns a negative index, or sender
				// is not a TaxFormWinFormComponent; the table of that component decides where the
				// picked person is copied.
				case TaxEngine.Constants.FORM_ADULTDEPENDINFO:
					DependantPicker adultPicker = new DependantPicker(taxProcessor);
					if (adultPicker.ShowDialog() != DialogResult.OK)
						break;

					// Row index into TABLE_T1GENERALINFO from which the names are read; the
					// destination is always row 0.
					int idIntex = adultPicker.SelectedIndex;

					if (idIntex < 0) break;

					TaxFormWinFormComponent sender1 = sender as TaxFormWinFormComponent;

					if (sender1 == null)
						break;

					switch (sender1.TableName)
					{
						// The target column pair is rebuilt from the sender's column: its first
						// four characters as the header and its last character as a number. For a
						// column "XXXX...2", headval is "XXXX", id is 2, and the writes go to
						// XXXXFNAME2 and XXXXLNAME2.
						case TaxEngine.Constants.TABLE_T1FEDERALCREDIT:
							string columnName = sender1.ColumnName;
							int id = 0;
							string headval = "";
							// Substring(0, 4) requires the column name to be at least four
							// characters long.
							headval = columnName.Substring(0, 4);
							columnName = columnName.Substring(columnName.Length - 1, 1);
							// A last character that is not a digit throws inside Convert and is
							// swallowed, leaving id at 0.
							try
							{
								if (columnName.Length == 1)
									id = Convert.ToInt32(columnName);
							}
							catch (Exception) { }
							// With id 0, the copy goes ahead only for the COLUMN_4100DEPCAPFNAME
							// header, and then targets the unsuffixed pair; any other header with
							// id 0 leaves the tables untouched.
							if (id <= 0 && !headval.Equals(TaxEngine.Constants.COLUMN_4100DEPCAPFNAME))
								break;
							string end = "";
							// The transaction starts only after the column checks, so the early
							// break above never leaves one open.
							taxProcessor.StartTransaction();
							if (id > 0)
								end = Convert.ToString(id);

							// Names are read from the picked row of the general-info table and
							// written to row 0 of the federal credit table.
							taxProcessor.SetData(TaxEngine.Constants.TABLE_T1FEDERALCREDIT,
								headval + "FNAME" + end,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_T1FEDERALCREDIT,
								headval + "LNAME" + end,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME, idIntex));
							taxProcessor.CommitTransaction();
							// Refreshed after the commit so bound controls show the copied names.
							taxProcessor.RefreshTable(TaxEngine.Constants.TABLE_T1FEDERALCREDIT);
							break;
						// Five fields are copied into fixed 4117 columns: names and SIN as is,
						// relationship from COLUMN_ROLEDECEASED and the sheet date from
						// COLUMN_DATEOFFILING of the picked row.
						case TaxEngine.Constants.TABLE_DISABILITYAMOUNT:
							taxProcessor.StartTransaction();
							taxProcessor.SetData(TaxEngine.Constants.TABLE_DISABILITYAMOUNT,
								TaxEngine.Constants.COLUMN_4117FNAME,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_DISABILITYAMOUNT,
								TaxEngine.Constants.COLUMN_4117LNAME,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_DISABILITYAMOUNT,
								TaxEngine.Constants.COLUMN_4117SIN,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_DISABILITYAMOUNT,
								TaxEngine.Constants.COLUMN_4117RELATIONSHIP,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_ROLEDECEASED, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_DISABILITYAMOUNT,
								TaxEngine.Constants.COLUMN_4117DATEONSHEET,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_DATEOFFILING, idIntex));
							taxProcessor.CommitTransaction();
							taxProcessor.RefreshTable(TaxEngine.Constants.TABLE_DISABILITYAMOUNT);
							break;
						// Same five-field copy as the disability case, into the 4199 columns of
						// TABLE_CREDITS.
						case TaxEngine.Constants.TABLE_CREDITS:
							taxProcessor.StartTransaction();

							taxProcessor.SetData(TaxEngine.Constants.TABLE_CREDITS,
							TaxEngine.Constants.COLUMN_4199FNAME,
							0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_FNAME, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_CREDITS,
								TaxEngine.Constants.COLUMN_4199LNAME,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_LNAME, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_CREDITS,
								TaxEngine.Constants.COLUMN_4199SIN,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_SIN, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_CREDITS,
								TaxEngine.Constants.COLUMN_4199RELATIONSHIP,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_ROLEDECEASED, idIntex));

							taxProcessor.SetData(TaxEngine.Constants.TABLE_CREDITS,
								TaxEngine.Constants.COLUMN_4199DATEONSHEET,
								0, taxProcessor.GetData(TaxEngine.Constants.TABLE_T1GENERALINFO, TaxEngine.Constants.COLUMN_DATEOFFILING, idIntex));
							taxProcessor.CommitTransaction();
							taxProcessor.RefreshTable(TaxEngine.Constants.TABLE_CREDITS);
							break;
						// For any other sender table the picker's choice is discarded.
						default:
							break;
					}
					break;
				// Clears the name pair that the dependant picker fills, but only when the sender
				// belongs to TABLE_T1FEDERALCREDIT. The suffix is the last character taken as text
				// without a digit check, and it is empty for the COLUMN_4100DEPCAPFNAME header.
				case TaxEngine.Constants.FORM_FURTHERINFO:
					TaxFormWinFormComponent cc12Component = sender as TaxFormWinFormComponent;
					if (cc12Component != null && cc12Component.TableName.Equals(TaxEngine.Constants.TABLE_T1FEDERALCREDIT))
					{
						string columnName = cc12Component.ColumnName;
						string head = columnName.Substring(0, 4);

						if (head.Equals(TaxEngine.Constants.COLUMN_4100DEPCAPFNAME))
							columnName = "";
						else
						{
							columnName = columnName.Substring(columnName.Length - 1, 1);
						}
						// On any exception the transaction is still committed, so it is closed,
						// but the table is not refreshed.
						try
						{
							taxProcessor.StartTransaction();
							taxProcessor.SetData(TaxEngine.Constants.TABLE_T1FEDERALCREDIT,
								head + "FNAME" + columnName,
								0, "");

							taxProcessor.SetData(TaxEngine.Constants.TABLE_T1FEDERALCREDIT,
								head + "LNAME" + columnName,
								0, "");

							taxProcessor.CommitTransaction();
							taxProcessor.RefreshTable(TaxEngine.Constants.TABLE_T1FEDERALCREDIT);
						}
						catch (Exception)
						{
							taxProcessor.CommitTransaction();
						}
					}
					break;
				// These cases hand taxProcessor to a static helper on T1AdditionalInputManager;
				// nothing it returns is checked.
				case TaxEngine.Constants.FORM_LINE135:
					T1AdditionalInputManager.Show_T778EarnedIncome(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_LINE232:
					T1AdditionalInputManager.Show_Line232(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_LINE251:
					T1AdditionalInputManager.Show_Line251(taxProcessor);
					break;
                case TaxEngine.Constants.FORM_LINE129:
                    T1AdditionalInputManager.Show_Line129(taxProcessor);
                    break;
				// Shown modally with no owner window.
				case TaxEngine.Constants.FORM_DONATIONS:
					CharitableDonations donation = new CharitableDonations(taxProcessor);
					donation.ShowDialog();
					break;
				case TaxEngine.Constants.FORM_FOREIGNINC:
					T1AdditionalInputManager.Show_ForeignInc(taxProcessor);
					break;
				// Read from processor, not taxProcessor; for any province other than AB or BC this
				// id does nothing.
				case TaxEngine.Constants.FORM_LOGGINGINC:
					if (processor.ProvSymbol.Equals(TaxEngine.Constants.PROV_AB) || processor.ProvSymbol.Equals(TaxEngine.Constants.PROV_BC))
						T1AdditionalInputManager.Show_LoggingInc(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_FISHINC:
					T1AdditionalInputManager.Show_FishInc(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_PRIORCAPITALGAINS:
					T1AdditionalInputManager.Show_PiorCapitalGains(taxProcessor);
					break;
				// Needs a TaxFormWinFormComponent sender for its Row; return here has the same
				// effect as break because nothing follows the switch.
				case TaxEngine.Constants.FORM_BUSINESSINC:
					TaxFormWinFormComponent bus = sender as TaxFormWinFormComponent;
					if (bus == null) return;
					T1AdditionalInputManager.Show_BusInc(taxProcessor, bus.Row);
					break;
				case TaxEngine.Constants.FORM_LINE212:
					T1AdditionalInputManager.Show_Line212(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_T1OTHERINC:
					T1AdditionalInputManager.Show_Line249(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_T936LINE11:
					T1AdditionalInputManager.Show_T936Line11(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_T936LINE12:
					T1AdditionalInputManager.Show_T936Line12(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_NLINS:
					NlInsert nlI = new NlInsert(taxProcessor);
					nlI.ShowDialog(this);
					break;
				// isRSA is false when the adult-benefit membership value is PAYMENTS_SELECT or
				// PAYMENTS_NO.
				case TaxEngine.Constants.FORM_PAYINFO:
					bool isRSA = true;
					string st = taxProcessor.GetData(TaxEngine.Constants.TABLE_ADULTBENEFIT, TaxEngine.Constants.COLUMN_MEMBERADULTBENEFITS).ToString();
					if (st.Equals(TaxEngine.Constants.PAYMENTS_SELECT) ||  st.Equals(TaxEngine.Constants.PAYMENTS_NO))
						isRSA = false;

					// The spouse-income dialog opens only when the RRSP/RPP extra-contribution
					// answer is PAYMENTS_NO and isRSA is true.
					st = taxProcessor.GetData(TaxEngine.Constants.TABLE_RRSP_RPP, TaxEngine.Constants.COLUMN_MEMBEREXTRACONTRIBUTIONS).ToString();
					if (st.Equals(TaxEngine.Constants.PAYMENTS_NO))
					{
						if (isRSA)
						{
							T1AdditionalInputManager.Show_SpouceInc(taxProcessor);
							// The error and dialog repeat until the spouse account flag reads
							// false or the spouse extra-contribution answer becomes PAYMENTS_NO,
							// so the user cannot leave with both conditions still set.
							while (Convert.ToBoolean(taxProcessor.GetValue(TaxEngine.Constants.TABLE_ADULTBENEFIT, TaxEngine.Constants.COLUMN_SPOUSEHASINSACCOUNT)) && !taxProcessor.GetData(TaxEngine.Constants.TABLE_ADULTBENEFIT, TaxEngine.Constants.COLUMN_SPOUSEEXTRACONTRIBUTIONS).ToString().Equals(TaxEngine.Constants.PAYMENTS_NO))
							{
								MessageBox.Show(this, TaxEngineNLS.ErrorMessage(MSGID.MBID_SPOUSETF70), TaxEngine.Constants.MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
								T1AdditionalInputManager.Show_SpouceInc(taxProcessor);
							}
						}
					}
					// The federal credit table is refreshed only when isRSA is true.
					if (!isRSA) return;

					taxProcessor.RefreshTable(TaxEngine.Constants.TABLE_T1FEDERALCREDIT);
					break;
				case TaxEngine.Constants.FORM_TUITIONTRANFSER:
					// Seeded with the T2202A months value and processor's Line5860 and
					// Line5860Max.
					TuitionTranfser f776 = new TuitionTranfser(taxProcessor.GetValue(TaxEngine.Constants.TABLE_T2202A, TaxEngine.Constants.COLUMN_MONTHS),
															   processor.Line5860,
															   processor.Line5860Max);
					// On cancel neither the table nor processor changes; on OK the federal amount
					// goes to the months column and the provincial amount to processor.Line5860.
					if (f776.ShowDialog() != DialogResult.OK)
						break;
					taxProcessor.SetData(TaxEngine.Constants.TABLE_T2202A, TaxEngine.Constants.COLUMN_MONTHS, f776.FederalAmount);
					processor.Line5860 = f776.ProvincialAmount;
					break;
				case TaxEngine.Constants.FORM_MBL6130INFO:
					MBL6130Info mbL6130 = new MBL6130Info(taxProcessor);
					mbL6130.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_NETFILE5347:
					T1AdditionalInputManager.Show_Netfile5347(taxProcessor);
					break;
				// Help is keyed on the sender's table and column; a sender of another type shows
				// nothing.
				case TaxEngine.Constants.FORM_HELP:
					TaxFormWinFormComponent sss = sender as TaxFormWinFormComponent;
					if (sss == null) break;
					FormHelp f1 = new FormHelp(sss.TableName, sss.ColumnName);
					f1.ShowDialog(this);
					break;
				case TaxEngine.Constants.FORM_FS10_LINE1:
					T1AdditionalInputManager.Show_FS10Line1(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_FS10_LINE3:
					T1AdditionalInputManager.Show_FS10Line3(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_FS10_LINE9:
					T1AdditionalInputManager.Show_FS10Line9(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_FS10_LINE379:
					T1AdditionalInputManager.Show_FS10Line379(taxProcessor);
					break;
				case TaxEngine.Constants.FORM_LINE364:
					T1AdditionalInputManager.Show_Line364(taxProcessor);
					break;
				// Any form id without its own case is handed to GoToForm unchanged.
				default:
					GoToForm(toForm);
					break;
			}
		}
	}
}
