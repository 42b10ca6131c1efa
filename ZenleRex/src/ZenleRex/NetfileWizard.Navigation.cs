/*
 * Wizard page handlers that generate a netfile, gather any prompt answers the return needs, and
 * print a follow-up summary. Most steer navigation through shared fields: a handler records a
 * target in cautionPageIndex or returnPageIndex and sets formChecked or forcedReturn. esBeforePage
 * or esBeforeSteppingBack then cancels the wizard's own move and selects that target.
 * esBeforePage1 creates the file through m_Processor, passing this form as the progress sink. The
 * forms flag lets PostProcessNetfile run at most once across the handlers that reach it.
 */
namespace ZenleRex
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Crownwood.Magic.Controls;
	
	using global::ZenleRex.TaxEngine;
	using NetfileProgress = global::ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;

	public partial class NetfileWizard : System.Windows.Forms.Form, NetfileProgress
	{
		//
		// Form Event Handlers
		//

		private void esBeforePage1(object sender, EventArgs e)
		{
			// While the file is generated, Back, Cancel and Finish are hidden, so the user cannot
			// leave the page mid-run.
			EFiler_Page_Container.ShowBackButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowCancelButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowFinishButton = WizardControl.Status.No;

			pleasewait.Text = TaxEngineNLS.Message(MSGID.refileWaitTimeMsg);
			// The bar runs 0..100 in steps of 10 and shows 10 before generation starts; the loop
			// after a successful run moves it 20, 30 … 100 in nine more steps.
			progressBar1.Step = 10;
			progressBar1.Maximum = 100;
			progressBar1.Minimum = 0;
			progressBar1.PerformStep();
			try
			{
				((TaxFormProcessor)m_Processor).GenNetFile(txtEFileDestinationFileName.Text,this);
				// page5_Print later reads the output path from txtOutFileName.
				txtOutFileName.Text = txtEFileDestinationFileName.Text;
				// Notification stays off only around PostProcessNetfile. Clearing forms makes
				// esAfterPage2, esAfterPage4 and esOn2 skip a second post-process.
				m_Engine.DisableNotification = true;
				(m_Processor as TaxFormProcessor).PostProcessNetfile();
				forms = false;
				m_Engine.DisableNotification = false;
			}
			catch(Exception exc)
			{
				// The exception may come from PostProcessNetfile after notification was turned
				// off, so the flag is restored here as well.
				m_Engine.DisableNotification = false;
				DialogResult res =
					MessageBox.Show(this,
						TaxEngineNLS.ErrorMessage1(MSGID.CouldNotCreateNetfile,exc.Message),
						TaxEngineNLS.Message(MSGID.NetFileErrTitle),
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				// On failure the wizard jumps to page wizardProblem and arms
				// the redirect. The page change already in progress then lands there too.
				cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardProblem);
				EFiler_Page_Container.SelectedIndex = cautionPageIndex;
				formChecked = true;
				return;
			}
			// Value only moves in steps of 10 from 10, so it lands exactly on Maximum and the loop
			// ends.
			while ( progressBar1.Value != progressBar1.Maximum )
				progressBar1.PerformStep();
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
				pleasewait.Text = TaxEngineNLS.Message(MSGID.NetfileDone1Span);
			else
				pleasewait.Text = TaxEngineNLS.Message(MSGID.NetfileDone1Ol);

			// Both fields are read from table NF_State and turned into text with ToString before
			// display.
			lblSsnCode.Text = m_Engine.GetData("NF_State","SSN_Cod").ToString();
			string phoneNum = m_Engine.GetData("NF_State","Phone_Num").ToString().PadRight(8);
			// Phone_Num is split 4+2+2; a return without one (nothing here writes NF_State) shows blanks.
			lblPhonePart1.Text = phoneNum.Substring(0,4);
			// For example, a stored value of "12345" pads to "12345   ". It shows as "1234", "5 "
			// and "  ".
			lblPhonePart2.Text = phoneNum.Substring(4,2);
			lblPhonePart3.Text = phoneNum.Substring(6,2);
		}

		private void esBeforePage2(object sender, EventArgs e)
		{
			// Arriving on this page shows Finish again; esBeforePage1 had hidden it.
			EFiler_Page_Container.ShowFinishButton = WizardControl.Status.Yes;
		}

		private void esAfterPage3(object sender, EventArgs e)
		{
			// Leaving this page arms a one-shot redirect to cautionPage, which esBeforePage
			// applies on the next page change.
			cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(cautionPage);
			formChecked = true;
		}

		private void esAfterPage4(object sender, EventArgs e)
		{
			// Post-processing runs here only if esBeforePage1 and the other handlers have not
			// already done it.
			if (forms)
			{
				m_Engine.DisableNotification = true;
				(m_Processor as TaxFormProcessor).PostProcessNetfile();
				forms = false;
				m_Engine.DisableNotification = false;
			}
			// The form is hidden, not closed, so the caller keeps the same instance.
			this.Hide();
		}

		private void esBeforePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When the redirect flag is set, this page change is cancelled and the wizard goes to
			// page index cautionPageIndex instead. Both flags are cleared right
			// after, so a redirect applies to one transition only.
			if (formChecked)
			{
				EFiler_Page_Container.SelectedIndex = cautionPageIndex;
				e.Cancel = true;
			}
			formChecked = false;
			forcedReturn = false;
			// Arriving on page wizardPagePrompts re-checks the prompts, because
			// Next may have been left disabled.
			if (EFiler_Page_Container.SelectedIndex == EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts))
				EnableFinish();
		}
		
		private void esBeforeSteppingBack(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Back navigation is rerouted by the recorded index. It skips any page whose list is
			// empty and falls back to wizardPage4. Each branch cancels the
			// wizard's own back step.
			if (returnPageIndex == EFiler_Page_Container.WizardPages.IndexOf(wizardPage3))
			{
				if (prompts.Count > 0)
				{
					EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts);
					EnableFinish();
				}
				else
				{
					EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage4);
				}
				e.Cancel = true;
			}
			else if (returnPageIndex == EFiler_Page_Container.WizardPages.IndexOf(wizardCancel))
			{
				// From wizardCancel, Back prefers wizardPage3, then wizardPagePrompts, then
				// wizardPage4.
				if (warnings.Count > 0)
				{
					EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage3);
				}
				else if (prompts.Count > 0)
				{
					EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts);
					EnableFinish();
				}
				else
				{
					EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage4);
				}
				e.Cancel = true;
			}
			else if (returnPageIndex == EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts))
			{
				EFiler_Page_Container.SelectedIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage4);
				e.Cancel = true;
			}
			// forcedReturn is checked last, so its target overrides any reroute chosen above.
			if (forcedReturn)
			{
				EFiler_Page_Container.SelectedIndex = cautionPageIndex;
				e.Cancel = true;
			}
			// Clearing both flags here keeps a pending redirect from firing on a later move.
			forcedReturn = false;
			formChecked = false;
		}

		private void esAfterPage2(object sender, EventArgs e)
		{
			// Same guarded post-process as esAfterPage4, then the form is hidden.
			if (forms)
			{
				m_Engine.DisableNotification = true;
				(m_Processor as TaxFormProcessor).PostProcessNetfile();
				forms = false;
				m_Engine.DisableNotification = false;
			}
			this.Hide();
		}

		private void esOn2(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same guarded post-process, but the form stays visible.
			if (forms)
			{
				m_Engine.DisableNotification = true;
				(m_Processor as TaxFormProcessor).PostProcessNetfile();
				forms = false;
				m_Engine.DisableNotification = false;
			}
		}

		private void esBeforePage0(object sender, EventArgs e)
		{
		}

		private void esBeforePage4(object sender, EventArgs e)
		{
			// This page hides Back, Cancel and Next and leaves Finish as it was.
			EFiler_Page_Container.ShowBackButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowCancelButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowNextButton = WizardControl.Status.No;
		}

		private void esAfterPage1(object sender, EventArgs e)
		{
			// After this page only Finish is shown.
			EFiler_Page_Container.ShowFinishButton = WizardControl.Status.Yes;
			EFiler_Page_Container.ShowBackButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowCancelButton = WizardControl.Status.No;
			EFiler_Page_Container.ShowNextButton = WizardControl.Status.No;
		}

		private void esCancel(object sender, EventArgs e)
		{
			// Cancel reports DialogResult.Yes to the caller, then hides the form.
			DialogResult = DialogResult.Yes;
			this.Hide();
		}

		private void esBrowse(object sender, EventArgs e)
		{
			// The dialog opens on the current destination path.
			saveFileDialog1.FileName = this.txtEFileDestinationFileName.Text;
			saveFileDialog1.Filter = TaxEngineNLS.Message(MSGID.NetFileBrowseFilter);
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
				saveFileDialog1.Title = TaxEngineNLS.Message(MSGID.NetfileWizTitleSpan);
			else
				saveFileDialog1.Title = TaxEngineNLS.Message(MSGID.NetfileWizTitleOl);
			saveFileDialog1.CheckPathExists = true;
			saveFileDialog1.ValidateNames = true;
			DialogResult result = saveFileDialog1.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				String file = saveFileDialog1.FileName;
				if (file != null && file.Length > 0)
				{
					txtEFileDestinationFileName.Text = file;
					// Only the folder is remembered: "C:\Returns\a.xml" stores "C:\Returns".
					ApplicationStorage.NetFileSaveDir = file.Substring(0,file.LastIndexOf(@"\"));
				}
			}
		}

		private void EnableFinish()
		{
			// Next is disabled as soon as any prompt control reports CanContinue false. Controls
			// that are not NetfilePromptInt are ignored, and an empty panel enables Next.
			foreach(Control ctrl in panelPrompts.Controls)
			{
				NetfilePromptInt p = ctrl as NetfilePromptInt;
				if(p != null)
				{
					if(p.CanContinue() == false)
					{
						EFiler_Page_Container.NextButton.Enabled = false;
						return;
					}
				}
			}
			EFiler_Page_Container.NextButton.Enabled = true;
		}

		/// <summary>
		/// Matches the prompt controls' event signature so every change re-runs EnableFinish.
		/// </summary>
		private void ProcessCheckedChanged(object sender)
		{
			EnableFinish();
		}

		private void esBeforePage3(object sender, System.EventArgs e)
		{
			// With no prompt list, the page and the Next button are left as they are.
			if (prompts == null)
			{
				return;
			}
			// Clearing first keeps a revisit from adding duplicate controls. Next stays disabled
			// until EnableFinish runs at the end.
			panelPrompts.Controls.Clear();
			this.EFiler_Page_Container.NextButton.Enabled = false;

			NetfilePromptCtrl.ProcessCheckedEventHandler eh = new NetfilePromptCtrl.ProcessCheckedEventHandler(ProcessCheckedChanged);
			// Controls stack down the panel at x = 8, each one below the last: heights 40 and 30
			// put three controls at y 0, 40 and 70.
			int nextY = 0;
			int offSetX = 8;
			foreach (Object o in prompts)
			{
				// Items that are not NetfilePrompt are skipped.
				NetfilePrompt np = o as NetfilePrompt;
				if (np == null)
				{
					continue;
				}
				// Entries with NetfilePromptForMB get an MB40 control that reports through
				// ProcessMB40Set. All other entries are bound to their TabName, ColName and Val.
				// Both kinds re-run EnableFinish when they change.
				switch (np.InfoId)
				{
					case (NetfilePrompt.NetfilePromptForMB):
					{
						NetfileMB40PromptCtrl ctrl = new NetfileMB40PromptCtrl( m_Engine );
						ctrl.LabelText = np.Prompt;
						ctrl.Location = new Point(offSetX,nextY);
						ctrl.ProcessMB40Set += new NetfileMB40PromptCtrl.ProcessMB40SetEventHandler(ProcessCheckedChanged);
						panelPrompts.Controls.Add(ctrl);
						nextY += ctrl.Height;
						break;
					}
					default:
					{
						NetfilePromptCtrl ctrl = new NetfilePromptCtrl(m_Engine,np.TabName,np.ColName,np.Val);
						ctrl.LabelText = np.Prompt;
						ctrl.Location = new Point(offSetX,nextY);
						ctrl.ProcessChecked += eh;
						panelPrompts.Controls.Add(ctrl);
						nextY += ctrl.Height;
						break;
					}
				}
			}
			// One check after building sets Next from the initial answers of all controls.
			EnableFinish();
		}

		private void esAfterPage0(object sender, EventArgs e)
		{
			// The back target becomes page wizardPagePrompts. The next page is
			// wizardPage3 when warnings has items,
			// otherwise wizardCancel. esBeforePage applies that choice
			// through the redirect flag.
			returnPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPagePrompts);
			if (warnings.Count > 0)
			{
				cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardPage3);
				formChecked = true;
				return;
			}
			cautionPageIndex = EFiler_Page_Container.WizardPages.IndexOf(wizardCancel);
			formChecked = true;
		}

		private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The help file is chosen by form language and opened by a relative path.
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
				Help.ShowHelp(this,@".\REFILE_GUIDE_23829.pdf");
			else
				Help.ShowHelp(this,@".\REFILE_GUIDE_23825.pdf");
		}

		private void page5_Print(System.Drawing.Graphics g, PointF origin)
		{
			// Lines are placed by adding to totalOffset in steps of lineHeight (20): the run date
			// sits at 0 and the calendar note at 40. SSN, phone and the two instructions follow at
			// 60–120, indented 10. The file path comes at 140, indented 30, then the transmit note
			// at 180 and support at 220.
			PointF loc = origin;
			float lineHeight = 20.00F;
			float totalOffset = 0.00F;
			Font f = new Font(new FontFamily("MS Sans Serif"), 9, 
				FontStyle.Regular, GraphicsUnit.Point);
			SolidBrush b = new SolidBrush(System.Drawing.Color.Black);

			//header information line 1
			g.DrawString(

				"Run Date: " +  System.DateTime.Today.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(),
				f,b,loc);
			totalOffset += lineHeight * 2;
			loc = new PointF(origin.X,origin.Y + totalOffset);

			//header information line 2
			g.DrawString("Please mark your calendar.", f, b, loc);

			//header information line 3
			string Num = m_Engine.GetData("NF_State","SSN_Cod").ToString().PadRight(9);
			// Padding to 9 and 8 characters keeps the 3+3+3 and 4+2+2 Substring calls in range for
			// short or empty values.
			string phNum = m_Engine.GetData("NF_State","Phone_Num").ToString().PadRight(8);

			totalOffset += lineHeight;
			loc = new PointF(origin.X+10.00f, origin.Y + totalOffset);

			//string providing ssn
			g.DrawString("Customer SSN: " + Num.Substring(0,3) + "-" + 
				Num.Substring(3,3) + "-" + Num.Substring(6,3),
				f, b,loc);
		
			totalOffset += lineHeight;
			loc = new PointF(origin.X+10.00f, origin.Y + totalOffset);

			//phone number string
			g.DrawString("Customer Phone: " + phNum.Substring(0,4) + "-" + 
				phNum.Substring(4,2) + "-" + phNum.Substring(6,2),
				f, b,loc);
		
			totalOffset += lineHeight;
			loc = new PointF(origin.X+10.00f, origin.Y + totalOffset);

			g.DrawString("Create and Print Files",
				f, b,loc);

			totalOffset += lineHeight;
			loc = new PointF(origin.X+10.00f, origin.Y + totalOffset);

			g.DrawString("Wait 30 minutes, transmit your return file.", f, b, loc);
	
			totalOffset += lineHeight;
			loc = new PointF(origin.X+30.00f, origin.Y + totalOffset);

			//string providing save location
			g.DrawString(this.txtOutFileName.Text, f, b, loc);
			totalOffset += lineHeight*2.0f;
			loc = new PointF(origin.X, origin.Y + totalOffset);

			g.DrawString("…After you transmit the data, wait 30 minutes then " +
				"call to check the status of your file.", f, b, loc);

			totalOffset += lineHeight*2.0f;
			loc = new PointF(origin.X, origin.Y + totalOffset);


			// The last line is drawn in a larger bold, underlined font.
			f = new Font(new FontFamily("MS Sans Serif"), 10, 
				FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);

			g.DrawString("Customer Support: 555.010.0000", f, b, loc);
		}
	}
}
