/*
 * Fills the wizard's controls with text and choice lists, taking one of two paths depending on the
 * global form language. Non-premium runs first show an information message built from two
 * localized strings, whatever the language. French then only reloads the state, province and
 * region combo boxes from the French arrays and returns, so labels, wizard buttons, page subtitles
 * and the title keep the values they already had. Any other language assigns fixed strings to
 * labels, check boxes, radio buttons, link labels and the form itself. It then loads the same nine
 * combo boxes from the English arrays and sets the wizard's button captions, title and page
 * subtitles. The statesEn/Fr, provincesEn/Fr and regionsEn/Fr arrays must be set before this runs,
 * since AddRange is called on them directly.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZenleRex.TaxEngine;

namespace ZenleRex {
	/// <summary>
	/// Help dialog 
	/// </summary>
	public partial class TaxWizard : System.Windows.Forms.Form {

		#region Initialization Methods

		/// <summary>
		/// Has the EventHandler signature, but sender and e are never read, so calling it directly
		/// with nulls behaves the same.
		/// </summary>
		private void LoadForm(object sender, System.EventArgs e) {
			// Comes before the French early return, so the message is shown in both language paths
			// and before any control text or list is set.
			if(!isPremiumVersion) {
				this.ShowInformationMessage(localization.GetString("ExpressVersionList1", "ExpressVersionList2"), localization.GetString("ExpressVersionList1", "ExpressVersionList3"));
			}

			// Only the French enum value takes this branch. Every other TaxFormLanguage value
			// falls through to the English setup below.
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
				// Each list is cleared before AddRange, so a second call replaces the entries
				// instead of appending duplicates.
				comboBoxQ1_1.Items.Clear();
				comboBoxQ1_1.Items.AddRange(statesFr);
				comboBoxQ1_2.Items.Clear();
				comboBoxQ1_2.Items.AddRange(statesFr);
				comboBoxQ2_2.Items.Clear();
				comboBoxQ2_2.Items.AddRange(statesFr);
				comboBoxQ3_2.Items.Clear();
				comboBoxQ3_2.Items.AddRange(statesFr);
				comboBoxQ4_1.Items.Clear();
				comboBoxQ4_1.Items.AddRange(statesFr);
				// A blank first item is added only to Q1_3 and Q2_3; Q3_3 and the region list get
				// none. Example: if provincesFr holds n entries, Q1_3 ends with n+1 items, with
				// the blank at index 0 and every province shifted up by one index.
				comboBoxQ1_3.Items.Clear();
				comboBoxQ1_3.Items.Add("");
				comboBoxQ1_3.Items.AddRange(provincesFr);
				comboBoxQ2_3.Items.Clear();
				comboBoxQ2_3.Items.Add("");
				comboBoxQ2_3.Items.AddRange(provincesFr);
				comboBoxQ3_3.Items.Clear();
				comboBoxQ3_3.Items.AddRange(provincesFr);
				comboBoxQ4_2.Items.Clear();
				comboBoxQ4_2.Items.AddRange(regionsFr);
				// Returning here skips everything below, including the wizard button captions, the
				// premium title and the NRPage subtitles.
				return;
			}

			// These are literal strings assigned directly, not looked up through
			// localization.GetString as the message strings above are.
			titleLabel1.Text = "HelpWizardGeneralTitle";
			subTitleLabel1.Text = "GeneralPageSubTitle";
			subTitleLabel2.Text = "GeneralPage2SubTitle";
			subTitleLabel3.Text = "subTitleLabel3Text";
			subTitleLabel4.Text = "subTitleLabel4Text";
			subTitleLabel5.Text = "subTitleLabel5Text";
			// On a combo box, Text sets the string in its edit area, not one of its items. Several
			// boxes here share the same string.
			comboBox1_4.Text = "comboBoxQ1_1_Text";
			comboBox1_5.Text = "comboBoxQ1_1_Text";
			comboBoxQ1_1.Text = "comboBoxQ1_1_Text";
			comboBoxQ2_3.Text = "comboBoxQ1_1_Text";
			comboBoxQ1_3.Text = "comboBoxQ1_1_Text";
			comboBoxQ3_3.Text = "comboBoxQ1_1_Text";
			comboBox1_6.Text = "comboBoxQ1_1_Text";
			comboBox1_7.Text = "comboBoxQ1_1_Text";
			comboBoxQ4_2.Text = "comboBoxQ1_1_Text";
			subTitleLabel6.Text = "subTitleLabel6Text";
			subTitleLabel7.Text = "subTitleLabel7Text";
			subTitleLabel8.Text = "subTitleLabel8Text";
			subTitleLabel9.Text = "subTitleLabel9Text";
			subTitleLabel10.Text = "subTitleLabel10Text";
			subTitleLabel11.Text = "subTitleLabel11Text";
			radioButton1_2_1.Text = "radioButtonQ1_2_1_Text";
			radioButton1_2_2.Text = "radioButtonQ1_2_2_Text";
			subTitleLabel12.Text = "subTitleLabel12Text";
			subTitleLabel13.Text = "subTitleLabel13Text";
			// These two question labels are hidden instead of being given text, and linkLabel2_2
			// is explicitly made visible.
			questionLabel1_1.Visible = false;
			questionLabel1_2.Text = "questionLabelQ1_2";
			questionLabel1_3.Text = "questionLabelQ1_3";
			questionLabel1_4.Text = "questionLabelQ1_4";
			questionLabel1_5.Text = "questionLabelQ1_5";
			questionLabel1_7.Text = "questionLabelQ1_7";
			questionLabel1_6.Visible = false;
			linkLabel2_2.Visible = true;
			linkLabel4_2.Text = "linkLabelQ6_1";
			AddNewPageLabel.SubTitle = "startLabelSubTitle";
			DIPSearchPage.SubTitle = "dipSearchSubTitle";
			questionLabel2_1.Text = "questionLabelQ2_1";
			questionLabel2_2.Text = "questionLabelQ2_2";
			questionLabel2_3.Text = "questionLabelQ2_3";
			questionLabel2_4.Text = "questionLabelQ2_4";
			questionLabel3_1.Text = "questionLabelQ3_1";
			questionLabel3_2.Text = "questionLabelQ3_2";
			questionLabel3_3.Text = "questionLabelQ3_3";
			questionLabel4_1.Text = "questionLabelQ4_1";
			linkLabel2_1.Text = "linkLabelMoreInfo";
			linkLabel3_1.Text = "linkLabelMoreInfo";
			comboBoxQ1_2.Text = "comboBoxQ1_2_Text";
			comboBoxQ2_2.Text = "comboBoxQ1_2_Text";
			questionLabel4_2.Text = "questionLabelQ4_2";
			// TaxEngineManager.TAX_YEARST is placed between a leading and a trailing string with
			// no separator added, so any spacing has to come from the three parts themselves.
			checkBox1_2.Text = "checkBoxQ1_2_Text" + TaxEngineManager.TAX_YEARST + "checkBoxQ1_2_TextE";
			checkBox1_3.Text = "checkBoxQ1_3_Text" + TaxEngineManager.TAX_YEARST + "checkBoxQ1_3_TextE";
			checkBox1_3_1.Text = "checkBoxQ1_3_1_Text";
			checkBox1_2_3_1.Text = "checkBoxQ1_2_3_1_Text" + TaxEngineManager.TAX_YEARST + "questionLabel1_2_TextE";
			checkBox1_2_1.Text = "checkBoxQ1_2_1_Text";
			checkBox2_1.Text = "checkBoxQ2_1_Text";
			checkBox2_2.Text = "checkBoxQ2_2_Text";
			checkBox1_4.Text = "checkBoxQ1_4_Text";
			checkBox1_5.Text = "checkBoxQ1_5_Text";
			checkBox1_6.Text = "checkBoxQ1_6_Text";
			checkBox1_7.Text = "checkBoxQ1_7_Text";
			checkBox1_8.Text = "checkBoxQ1_8_Text";
			radioButton1_3_1.Text = "radioButtonQ1_2_1_Text";
			radioButton1_3_2.Text = "radioButtonQ1_2_2_Text";
			questionLabel5_1.Text = "questionLabel5_1_Text" + TaxEngineManager.TAX_YEARST + "questionLabel5_1_TextE";
			// The chained assignment gives both controls the same string. The same pattern is used
			// for the link label pairs below.
			checkBox1_9.Text = checkBox1_10.Text = "checkBoxQ1_9_Text";
			checkBoxQ3_2.Text = "checkBoxQ3_2_Text";
			button1_1.Text = "buttonQ1_1_Text";
			questionLabel5_2.Text = "questionLabelQ5_2" + TaxEngineManager.TAX_YEARST + "questionLabelQ5_2E";
			questionLabel6_1.Text = "questionLabel6_1_Text" + TaxEngineManager.TAX_YEARST + "questionLabel1_2_TextE";
			linkLabel1_2.Text = linkLabel1_3.Text = "linkLabel1_2_Text";
			linkLabel1_4.Text = linkLabel2_3.Text = "linkLabel1_4_Text";
			comboBoxQ3_2.Text = comboBoxQ4_1.Text = "comboBoxQ1_1_Text";
			linkLabel2_4.Text = linkLabel5_1.Text = "linkLabel2_4_Text";
			linkLabel7_1.Text = linkLabel1_3_1.Text = "linkLabel7_1_Text";
			linkLabel1_3_2.Text = linkLabel1_3B.Text = "linkLabelQ1_3_2Text";
			linkLabel1_3C.Text = linkLabelQ1_8.Text = "linkLabelQ1_3CText";
			linkLabel1_8_B.Text = linkLabel2_9.Text = "linkLabelQ1_8TextB";
			questionLabel6_2.Text = "questionLabelQ6162_1";
			textBox24.Text = "textBoxQ6162_1B";
			label25.Text = "questionLabelQ6162B_1";
			textBox25.Text = "questionLabelQ6162B_2";
			label25_1.Text = "questionLabelQ6162B_3";
			textBox25_1.Text = "questionLabelQ6162B_4";
			radioButton1_6_1.Text = "radioButtonQ1_2_1_Text";
			radioButton1_6_2.Text = "radioButtonQ1_2_2_Text";
			radioButton2_4_1.Text = "radioButtonQ1_2_1_Text";
			radioButton2_4_2.Text = "radioButtonQ1_2_2_Text";
			questionLabel6_3.Text = "questionLabelQ6_2";
			questionLabel6_4.Text = "questionLabelQ6_3";
			radioButton2_5_1.Text = "radioButtonQ1_2_1_Text";
			radioButton2_5_2.Text = "radioButtonQ1_2_2_Text";
			questionLabel7_1.Text = "questionLabelQ7_1";
			questionLabel7_2.Text = "questionLabelQ7_2";
			radioButton2_6_1.Text = "radioButtonQ1_2_1_Text";
			radioButton2_6_2.Text = "radioButtonQ1_2_2_Text";
			questionLabel7_3.Text = "questionLabel3_1_Text" + TaxEngineManager.TAX_YEARST + "questionLabel5_1_TextE";
			button1_2.Text = "button1_2_Text";
			newPageLabel.Text = "newPageLabel_Text";
			startLabel.Text = "newPageLabel_Text2";
			questionLabel6_5.Text = "questionLabelQ1_1Text";
			labelLookupForAJob.Text = "labelLookupForAJobText";
			questionLabel3_6.Text = "questionLabelQ5_1Text";
			textBoxQuestionQ5_1.Text = "textBoxQuestionQ5_1Text";
			questionLabel4_6.Text = "questionLabelQ1_2Text";
			questionLabel7_6.Text = "questionLabelQ1_3Text";
			labelOrganizationType.Text = "labelOrganizationTypeText";
			questionLabel8_6.Text = "questionLabelQ2_1Text";
			questionLabel9_6.Text = "questionLabelQ2_2Text";
			questionLabel11_6.Text = "questionLabel11_6Text";
			questionLabel12_6.Text = "questionLabel12_6Text";
			questionLabelQ2_6.Text = "questionLabelQ2_6Text";
			questionLabel13_6.Text = "questionLabel13_6Text";
			questionLabel14_6.Text = "questionLabelQ3_1Text";
			questionLabelQ3_6.Text = "questionLabelQ3_4Text";
			labelProvincesQC.Text = "labelProvincesQCText";
			questionLabel10_6.Text = "questionLabel10_6Text";
			questionLabelQ1_9.Text = "questionLabelQ1_9Text";
			textBoxQuestion1_8.Text = "textBoxQuestion1_8Text";
			labelYouRef.Text = "questionLabelQ2_5Text";
			textBoxYouRef.Text = "textBoxyouRefText";
			linkLabelQuestion6444.Text = "linkLabelQuestionText";
			linkLabelQuestion642444.Text = "linkLabelQuestion5Text";
			questionLabelQ5_9.Text = "questionLabelQ5_9Text" + TaxEngineManager.TAX_YEARST + "questionLabel1_2_TextE";
			linkLabelQuestionQ1_64.Text = "linkLabelQuestionQ1_64Text";
			linkLabel64.Text = "linkLabel64Text";
			questionLabelQ2_9.Text = "questionLabel2_9Text";
			linkLabelQuestion647Q2_9.Text = "linkLabelQuestionQ2_9Text";
			linkLabelQuestion647Q2_9B.Text = "linkLabelQuestionQ2_9TextB";
			textBox1_9.Text = "textBox1_9Text";
			linkLabelHelp1_1.Text = "linkLabelHelp1_1Text";
			linkLabel2_9_1.Text = "linkLabelQ2_9TextB";
			infoLabel1.Text = "infoLabel1Text";
			infoLabel2.Text = "infoLabel2Text";
			infoLabel3.Text = "infoLabel3Text";
			infoLabel4.Text = "infoLabel4Text";
			infoLabel5.Text = "infoLabel5Text";
			// Sets the form's own caption; it sits among the info label assignments but applies to
			// the window title.
			this.Text = "TaxWizardTitle";
			infoLabel6.Text = "infoLabel6Text";
			infoLabel7.Text = "infoLabel7Text";
			infoLabel8.Text = "infoLabel8Text";
			infoLabel9.Text = "infoLabel9Text";
			// Mirrors the French list setup: the same nine combo boxes, with blank leading entries
			// in Q1_3 and Q2_3 only.
			comboBoxQ1_1.Items.Clear();
			comboBoxQ1_1.Items.AddRange(statesEn);
			comboBoxQ1_2.Items.Clear();
			comboBoxQ1_2.Items.AddRange(statesEn);
			comboBoxQ2_2.Items.Clear();
			comboBoxQ2_2.Items.AddRange(statesEn);
			comboBoxQ3_2.Items.Clear();
			comboBoxQ3_2.Items.AddRange(statesEn);
			comboBoxQ4_1.Items.Clear();
			comboBoxQ4_1.Items.AddRange(statesEn);
			comboBoxQ1_3.Items.Clear();
			comboBoxQ1_3.Items.Add("");
			comboBoxQ1_3.Items.AddRange(provincesEn);
			comboBoxQ2_3.Items.Clear();
			comboBoxQ2_3.Items.Add("");
			comboBoxQ2_3.Items.AddRange(provincesEn);
			// Unlike Q1_3 and Q2_3, this province list has no blank entry, so index 0 is the first
			// province.
			comboBoxQ3_3.Items.Clear();
			comboBoxQ3_3.Items.AddRange(provincesEn);
			comboBoxQ4_2.Items.Clear();
			comboBoxQ4_2.Items.AddRange(regionsEn);

			//Help Dialog
			wizardControl1.NextButton.Text = "wizNext";
			// The navigation button captions of wizardControl1 are set only on this non-French
			// path.
			wizardControl1.CancelButton.Text = "wizCancel";
			wizardControl1.BackButton.Text = "wizBack";
			wizardControl1.FinishButton.Text = "wizFinish";
			// The wizard title changes only for premium runs; otherwise it keeps its earlier
			// value.
			if(isPremiumVersion) { 
				wizardControl1.Title = "LookupSearchBox";
			}
			
			// Twenty-one page subtitles are set here. NRPage16 and NRPage18 reuse the strings
			// given to labelLookupForAJob and questionLabel7_6 rather than strings of their own.
			NRPage1.SubTitle = "NRPage1SubTitle";
			NRPage2.SubTitle = "NRPage2SubTitle";
			NRPage3.SubTitle = "NRPage3SubTitle";
			NRPage4.SubTitle = "NRPage4SubTitle";
			NRPage5.SubTitle = "NRPage5SubTitle";
			NRPage6.SubTitle = "NRPage6SubTitle";
			NRPage7.SubTitle = "NRPage7SubTitle";
			NRPage8.SubTitle = "NRPage8SubTitle";
			NRPage9.SubTitle = "NRPage9SubTitle";
			NRPage10.SubTitle = "NRPage10SubTitle";
			NRPage11.SubTitle = "NRPage11SubTitle";
			NRPage12.SubTitle = "NRPage12SubTitle";
			NRPage13.SubTitle = "NRPage13SubTitle";
			NRPage14.SubTitle = "NRPage14SubTitle";
			NRPage15.SubTitle = "NRPage15SubTitle";
			NRPage16.SubTitle = "labelLookupForAJobText";
			NRPage17.SubTitle = "NRPage17SubTitle";
			NRPage18.SubTitle = "questionLabelQ1_3Text";
			NRPage19.SubTitle = "NRPage19SubTitle";
			NRPage20.SubTitle = "NRPage20SubTitle";
			NRPage21.SubTitle = "NRPage21SubTitle";
			// The closing labels are set last and, like everything after the language check, are
			// never reached when the French branch has returned.
			finalLabel1.Text = "newPageLabelText";
			finalLabel2.Text = "startLabelText";

		}

		#endregion
	}
}
