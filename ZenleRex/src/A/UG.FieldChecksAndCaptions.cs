/*
 * Event handlers and helpers for the UG wizard form: they filter keystrokes, turn sections on and
 * off, move values to and from storage, and swap captions by language. Most key-press and change
 * handlers end by calling ValidateMainPage, ValidateSpousePage or ValidateAddressPage, or ES,
 * which decide whether Next is enabled. Stored values go through FO.OE for reads and FO.VD for
 * writes, keyed by pairs of IK.B strings. Several writers return early while UB is set. DR sets EO
 * after its first run, so its warning is skipped while EO stays set. ZR and AS choose between two
 * sets of lists and strings depending on whether JE.C is English.
 */
using A;
using System;
using System.Windows.Forms;
namespace A
{
	public sealed partial class UG : Form
	{
		/// <summary>
		/// The first two JI choices open the dependent section. Any other choice locks it and
		/// clears every field in it, with index -1 emptying the combos. ValidateMainPage runs in both cases.
		/// </summary>
		private void MQ(object sender, EventArgs e)
		{
			if (this.JI.SelectedIndex == 0 || this.JI.SelectedIndex == 1)
			{
				this.WE.Enabled = true;
				// WB decides whether PI and QI can be used at all. When it is set, the filer is
				// also asked a yes/no question, and only Yes checks PI. No leaves PI exactly as it
				// was.
				if (WB)
				{
					this.PI.Enabled = true;
					this.QI.Enabled = true;
					string text = global::A.IK.B(175242);
					// The English-side text is the default. French replaces it, so any other
					// language gets the default prompt.
					if (global::A.JE.C == HUB.French)
					{
						text = global::A.IK.B(175456);
					}
					if (MessageBox.Show(text, global::A.IK.B(22498), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.PI.Checked = true;
					}
				}
				else
				{
					this.PI.Enabled = false;
					this.QI.Enabled = false;
				}
				// IP runs only when the section opens. The locking branch clears fields instead.
				this.IP();
			}
			else
			{
				this.PI.Enabled = false;
				this.QI.Enabled = false;
				this.WE.Enabled = false;
				SC.Text = "";
				this.WC.Checked = false;
				this.MH.Checked = false;
				this.CD.Text = "";
				this.KJ.Text = "";
				NJ.Text = "";
				this.GD.Text = "";
				this.FD.Text = "";
				this.ED.Text = "";
				this.AD.Text = "";
				this.ZC.SelectedIndex = -1;
				this.YC.SelectedIndex = -1;
				this.HJ.Text = "";
				this.FJ.Text = "";
				this.EJ.Text = "";
				this.AJ.Text = "";
				this.YI.SelectedIndex = -1;
				this.XI.SelectedIndex = -1;
			}
			this.ValidateMainPage();
		}
		private void NQ(object sender, EventArgs e)
		{
			// Next is enabled only when one box of each of the three pairs is checked. If any pair
			// has nothing checked, the method does nothing, so a Next button that is already
			// enabled stays enabled.
			if (this.AE.Checked || this.ZD.Checked)
			{
				if (this.VD.Checked || this.WD.Checked)
				{
					if (this.SD.Checked || this.TD.Checked)
					{
						this.K.NextButton.Enabled = true;
					}
				}
			}
		}
		/// <summary>
		/// OQ through UQ all forward to ValidateSpousePage. Any of the spouse controls can be wired
		/// to them without extra logic.
		/// </summary>
		private void OQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void PQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void QQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void RQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void SQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void TQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void UQ(object sender, EventArgs e)
		{
			this.ValidateSpousePage();
		}
		private void VQ(object sender, KeyPressEventArgs e)
		{
			// Control keys such as Backspace must pass, or the filer could not delete.
			// char.IsDigit also accepts decimal digits from non-Latin scripts. Every other key is
			// swallowed by setting Handled.
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}
		private void WQ(object sender, KeyPressEventArgs e)
		{
			// The length is read before the pressed key is inserted, so case 0 judges the first
			// character. The accepted pattern is letter, digit, letter. For example, with "A1" in
			// OE, 'B' is accepted and focus moves to PE, while '2' is refused. Lengths of three or
			// more fall outside the switch, and any key is accepted there.
			int length = this.OE.Text.Length;
			// Handled is reset first, so control keys return accepted even when the pattern would
			// refuse a character at that position.
			e.Handled = false;
			if (char.IsControl(e.KeyChar))
			{
				return;
			}
			switch (length)
			{
			case 0:
				if (char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
				break;
			case 1:
				if (!char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
				break;
			case 2:
				if (!char.IsDigit(e.KeyChar))
				{
					this.PE.Focus();
				}
				else
				{
					e.Handled = true;
				}
				break;
			}
			// KeyPress fires before the character reaches Text. ValidateAddressPage therefore sees
			// the text without the key just typed.
			if (!e.Handled)
			{
				this.ValidateAddressPage();
			}
		}
		/// <summary>
		/// Second half, with the pattern reversed: digit, non-digit, digit. The third character
		/// moves focus on to RE. ValidateAddressPage runs only for keys that were accepted.
		/// </summary>
		private void XQ(object sender, KeyPressEventArgs e)
		{
			int length = this.PE.Text.Length;
			e.Handled = false;
			if (char.IsControl(e.KeyChar))
			{
				return;
			}
			// Example: with PE empty, '5' is accepted; with "5" in PE, 'K' is accepted; with "5K"
			// in PE, '9' is accepted and focus moves to RE.
			switch (length)
			{
			case 0:
				if (!char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
				break;
			case 1:
				if (char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
				break;
			case 2:
				if (!char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
				else
				{
					this.RE.Focus();
				}
				break;
			}
			if (!e.Handled)
			{
				this.ValidateAddressPage();
			}
		}
		/// <summary>
		/// YQ and ZQ only forward to ValidateMainPage.
		/// </summary>
		private void YQ(object sender, EventArgs e)
		{
			this.ValidateMainPage();
		}
		private void ZQ(object sender, EventArgs e)
		{
			this.ValidateMainPage();
		}
		/// <summary>
		/// AR and BR never touch Handled, so every key they see is accepted. They only re-run the
		/// address check, which sees the text before the key is added.
		/// </summary>
		private void AR(object sender, KeyPressEventArgs e)
		{
			this.ValidateAddressPage();
		}
		private void BR(object sender, KeyPressEventArgs e)
		{
			this.ValidateAddressPage();
		}
		private void CR(object sender, EventArgs e)
		{
			this.ValidateAddressPage();
		}
		private void DR(object sender, EventArgs e)
		{
			// The address check runs before the one-time warning, so the page state is current
			// even if a message box follows.
			this.ValidateAddressPage();
			if (!this.EO)
			{
				// While EO is clear, LE must have a selected item here, because Equals is called
				// on it directly.
				if (this.LE.SelectedItem.Equals(global::A.IK.B(64001)))
				{
					string caption = global::A.IK.B(70952);
					string message;
					// English uses one caption and message pair. Every other language uses the
					// second pair. The caption shown is IK.B(22498) followed by the chosen
					// caption.
					if (global::A.JE.C == HUB.English)
					{
						message = global::A.IK.B(175551);
					}
					else
					{
						caption = global::A.IK.B(70969);
						message = global::A.IK.B(175775);
					}
					MessageBox.Show(this, message, global::A.IK.B(22498) + caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			// EO is set whether or not the warning was shown, so only DR's first run can show it.
			this.EO = true;
		}
		private void ER(object sender, EventArgs e)
		{
			// ER enables Next unconditionally and does no checks.
			this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
		}
		/// <summary>
		/// Digits and control keys return true. A '.' returns true only when the text is non-empty
		/// and does not yet contain IK.B(1976). Every other character returns false. The text is
		/// checked as it stood before the key, and a selection that the key would replace is
		/// ignored.
		/// </summary>
		private bool FR(string text, char keyChar)
		{
			if (!char.IsDigit(keyChar))
			{
				if (!char.IsControl(keyChar))
				{
					if (text.Length > 0 && keyChar.Equals('.'))
					{
						return text.IndexOf(global::A.IK.B(1976)) == -1;
					}
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// '-' is refused before FR is asked. Any accepted key clears MH and recalculates through
		/// ValidateSpousePage.
		/// </summary>
		private void GR(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar.Equals('-'))
			{
				e.Handled = true;
				return;
			}
			// FR is given UC.Text, not the sender's text, so UC's contents decide the result
			// whichever box raised the event.
			if (this.FR(this.UC.Text, e.KeyChar))
			{
				e.Handled = false;
				this.MH.Checked = false;
				this.ValidateSpousePage();
				return;
			}
			e.Handled = true;
		}
		private void HR(object sender, KeyPressEventArgs e)
		{
			// HR reads the sender's own text, so several text boxes can share it. A sender that is
			// not a TextBox returns without setting Handled.
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			if (this.FR(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}
		private void IR(object sender, KeyPressEventArgs e)
		{
			// IR and JR reuse VQ's digits-and-control-keys rule.
			this.VQ(sender, e);
		}
		private void JR(object sender, KeyPressEventArgs e)
		{
			this.VQ(sender, e);
		}
		private void KR(object sender, EventArgs e)
		{
			// While UB is set nothing is written, so loading values into CH and EH does not write
			// them straight back.
			if (UB)
			{
				return;
			}
			// An empty box is stored as 0.0, and any other text is converted by IG.F. An exception
			// from a conversion or from FO.VD is swallowed. Because CH is written first, a failure
			// on CH also skips EH.
			try
			{
				if (this.CH.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(136822), global::A.IK.B(176115), 0, 0.0);
				}
				else
				{
					FO.VD(global::A.IK.B(136822), global::A.IK.B(176115), 0, global::A.IG.F(this.CH.Text));
				}
				if (this.EH.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(5414), global::A.IK.B(176130), 0, 0.0);
				}
				else
				{
					FO.VD(global::A.IK.B(5414), global::A.IK.B(176130), 0, global::A.IG.F(this.EH.Text));
				}
			}
			catch (Exception)
			{
			}
		}
		private void LR(object sender, EventArgs e)
		{
			// LR is the read side of KR. It fills CH and EH from the same two keys KR writes.
			this.CH.Text = FO.OE(global::A.IK.B(136822), global::A.IK.B(176115)).ToString();
			this.EH.Text = FO.OE(global::A.IK.B(5414), global::A.IK.B(176130)).ToString();
		}
		private void MR(object sender, EventArgs e)
		{
			// MR calls YN.V unconditionally. NR calls YN.Y only while UB is clear.
			this.YN.V();
		}
		private void NR(object sender, EventArgs e)
		{
			if (UB)
			{
				return;
			}
			this.YN.Y();
		}
		private void OR(object sender, KeyPressEventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox == null)
			{
				return;
			}
			// The first item whose text starts with the typed character, in lower or upper case,
			// becomes selected. With items "Alpha" and "beta", pressing 'B' selects "beta". If
			// nothing matches, the selection is unchanged. Handled is always set, so the key never
			// reaches the combo's own handling.
			foreach (object item in comboBox.Items)
			{
				if (item.ToString().StartsWith(e.KeyChar.ToString().ToLower()) || item.ToString().StartsWith(e.KeyChar.ToString().ToUpper()))
				{
					comboBox.SelectedItem = item;
					break;
				}
			}
			e.Handled = true;
		}
		private void PR(object sender, EventArgs e)
		{
			FO.BE(global::A.IK.B(176141));
			FO.CE(global::A.IK.B(3490));
			// FO.BE and FO.CE are called before these five reads. LG and KG are read the same way
			// as the others, although QR writes them as integers.
			this.JK.Text = FO.OE(global::A.IK.B(176150), global::A.IK.B(45917)).ToString();
			this.KK.Text = FO.OE(global::A.IK.B(3490), global::A.IK.B(45917)).ToString();
			this.FG.Text = FO.OE(global::A.IK.B(176150), global::A.IK.B(3512)).ToString();
			this.LG.Text = FO.OE(global::A.IK.B(176150), global::A.IK.B(176179)).ToString();
			this.KG.Text = FO.OE(global::A.IK.B(176150), global::A.IK.B(176194)).ToString();
		}
		private void QR(object sender, EventArgs e)
		{
			if (UB)
			{
				return;
			}
			// JK, KK and FG are stored as doubles through IG.F, and LG and KG as integers through
			// Convert.ToInt32. Empty boxes store 0 of the matching type. The writes run in order,
			// and the first exception ends the block silently. For example, if LG holds "abc", JK,
			// KK and FG are saved, but LG and KG are not.
			try
			{
				if (this.JK.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(45917), 0, 0.0);
				}
				else
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(45917), 0, global::A.IG.F(this.JK.Text));
				}
				if (this.KK.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(3490), global::A.IK.B(45917), 0, 0.0);
				}
				else
				{
					FO.VD(global::A.IK.B(3490), global::A.IK.B(45917), 0, global::A.IG.F(this.KK.Text));
				}
				if (this.FG.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(3512), 0, 0.0);
				}
				else
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(3512), 0, global::A.IG.F(this.FG.Text));
				}
				if (this.LG.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(176179), 0, 0);
				}
				else
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(176179), 0, Convert.ToInt32(this.LG.Text));
				}
				if (this.KG.Text.Length == 0)
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(176194), 0, 0);
				}
				else
				{
					FO.VD(global::A.IK.B(176150), global::A.IK.B(176194), 0, Convert.ToInt32(this.KG.Text));
				}
			}
			catch (Exception)
			{
			}
		}
		private void RR(object sender, EventArgs e)
		{
		}
		private void SR(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void TR(object sender, EventArgs e)
		{
			this.ValidateMainPage();
		}
		private void UR(object sender, EventArgs e)
		{
			// Two of the four recognised selections turn on the detail panel. They are both
			// members of one of the pairs that AS swaps between languages. An unmatched selection
			// leaves HH and IH unchanged and uses the simple panel. LE must have a selected item,
			// or ToString fails.
			bool useDetailPanel = false;
			string selected = this.LE.SelectedItem.ToString();
			if (selected == global::A.IK.B(64056))
			{
				this.HH.Text = global::A.IK.B(158976);
				this.IH.Text = global::A.IK.B(176209) + ZUB.C + global::A.IK.B(176413);
			}
			else if (selected == global::A.IK.B(63703))
			{
				this.HH.Text = global::A.IK.B(176416);
				this.IH.Text = global::A.IK.B(176525) + ZUB.C + global::A.IK.B(176413);
				useDetailPanel = true;
			}
			else if (selected == global::A.IK.B(64099))
			{
				this.HH.Text = global::A.IK.B(176687);
				this.IH.Text = global::A.IK.B(176748) + ZUB.C + global::A.IK.B(176413);
			}
			else if (selected == global::A.IK.B(63754))
			{
				this.HH.Text = global::A.IK.B(176946);
				this.IH.Text = global::A.IK.B(177094) + ZUB.C + global::A.IK.B(176413);
				useDetailPanel = true;
			}
			// Each run adds a new panel to ZH.Controls. Nothing is removed from ZH here.
			if (!useDetailPanel)
			{
				SI simplePanel = new SI();
				this.ZH.Controls.Add(simplePanel);
				simplePanel.E();
			}
			else
			{
				DH detailPanel = new DH();
				this.ZH.Controls.Add(detailPanel);
				detailPanel.C();
			}
			// The value starts as "", and a failed read leaves it that way, which unchecks both JH
			// and KH below.
			string stored = "";
			try
			{
				stored = FO.OE(global::A.IK.B(29015), global::A.IK.B(177314)).ToString();
			}
			catch (Exception)
			{
			}
			// JH and KH are set as a pair, so at most one of them ends up checked. A stored value
			// matching neither clears both.
			if (stored.Equals(global::A.IK.B(38417)))
			{
				this.JH.Checked = true;
				this.KH.Checked = false;
				return;
			}
			if (stored.Equals(global::A.IK.B(38424)))
			{
				this.KH.Checked = true;
				this.JH.Checked = false;
				return;
			}
			this.JH.Checked = false;
			this.KH.Checked = false;
		}
		private void VR(object sender, EventArgs e)
		{
			if (UB)
			{
				return;
			}
			// The default value is stored when neither box is checked. JH wins if both are
			// checked. UR reads this same key back and maps the two specific values onto JH and
			// KH.
			string value = global::A.IK.B(177327);
			if (this.JH.Checked)
			{
				value = global::A.IK.B(38417);
			}
			else
			{
				if (this.KH.Checked)
				{
					value = global::A.IK.B(38424);
				}
			}
			FO.VD(global::A.IK.B(29015), global::A.IK.B(177314), value);
		}
		private void WR(object sender, EventArgs e)
		{
			// WR and XR keep JH and KH mutually exclusive and enable Next when either becomes
			// checked. Unchecking a box changes nothing.
			if (this.JH.Checked)
			{
				this.KH.Checked = false;
				this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
		}
		private void XR(object sender, EventArgs e)
		{
			if (this.KH.Checked)
			{
				this.JH.Checked = false;
				this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
			}
		}
		private void YR(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// UpdateTitle runs only when WB is clear. English only reloads the combo lists and returns. Every
		/// other language also replaces the captions below.
		/// </summary>
		private void ZR(object sender, EventArgs e)
		{
			if (!WB)
			{
				this.UpdateTitle(FO.ME(global::A.IK.B(29015), global::A.IK.B(29032)), FO.ME(global::A.IK.B(29015), global::A.IK.B(29051)));
			}
			if (global::A.JE.C == HUB.English)
			{
				// Items.Clear resets each combo's selection, so earlier choices are lost when the
				// lists are reloaded. MC and KC get a leading empty item, so their indexes are one
				// higher than the same entries in LE, which has no blank.
				this.MI.Items.Clear();
				this.MI.Items.AddRange(UG.A);
				this.ZC.Items.Clear();
				this.ZC.Items.AddRange(UG.A);
				this.YI.Items.Clear();
				this.YI.Items.AddRange(UG.A);
				this.MC.Items.Clear();
				this.MC.Items.Add("");
				this.MC.Items.AddRange(UG.C);
				this.KC.Items.Clear();
				this.KC.Items.Add("");
				this.KC.Items.AddRange(UG.C);
				this.LE.Items.Clear();
				this.LE.Items.AddRange(UG.C);
				this.JI.Items.Clear();
				this.JI.Items.AddRange(UG.E);
				return;
			}
			// Every caption below is replaced only in the non-English branch. The English captions
			// are whatever the controls already hold.
			this.U.Text = global::A.IK.B(177332);
			this.IF.Text = global::A.IK.B(177546);
			this.R.Text = global::A.IK.B(177900);
			this.S.Text = global::A.IK.B(178380);
			this.T.Text = global::A.IK.B(178622);
			this.CB.Text = global::A.IK.B(126286);
			this.GB.Text = global::A.IK.B(126147);
			this.MG.Text = global::A.IK.B(126147);
			this.MI.Text = global::A.IK.B(126147);
			this.KC.Text = global::A.IK.B(126147);
			this.MC.Text = global::A.IK.B(126147);
			this.LE.Text = global::A.IK.B(126147);
			this.EC.Text = global::A.IK.B(126147);
			this.YC.Text = global::A.IK.B(126147);
			this.JI.Text = global::A.IK.B(126147);
			this.LI.Text = global::A.IK.B(178944);
			this.OI.Text = global::A.IK.B(179047);
			this.FB.Text = global::A.IK.B(126393);
			this.NI.Text = global::A.IK.B(126354);
			this.DB.Text = global::A.IK.B(179116);
			this.AB.Text = global::A.IK.B(179153);
			this.BB.Text = global::A.IK.B(179206);
			this.an.Text = global::A.IK.B(80651);
			this.QG.Text = global::A.IK.B(80644);
			this.ON.Text = global::A.IK.B(179247);
			this.VK.Text = global::A.IK.B(179338);
			this.ZK.Text = global::A.IK.B(179393);
			// YK and TH are hidden and XH is shown only here. The English branch never changes
			// their visibility.
			this.YK.Visible = false;
			this.UH.Text = global::A.IK.B(179539);
			this.VH.Text = global::A.IK.B(179666);
			this.TK.Text = global::A.IK.B(179816);
			this.WH.Text = global::A.IK.B(179943);
			this.UK.Text = global::A.IK.B(180135);
			this.TH.Visible = false;
			this.XH.Visible = true;
			this.PG.Text = global::A.IK.B(180373);
			this.M.SubTitle = global::A.IK.B(180503);
			this.N.SubTitle = global::A.IK.B(180600);
			this.NG.Text = global::A.IK.B(180673);
			this.Y.Text = global::A.IK.B(180686);
			this.Z.Text = global::A.IK.B(180701);
			this.OG.Text = global::A.IK.B(180722);
			this.OC.Text = global::A.IK.B(180741);
			this.NC.Text = global::A.IK.B(180780);
			this.PC.Text = global::A.IK.B(180817);
			this.HC.Text = global::A.IK.B(180858);
			this.LC.Text = global::A.IK.B(180927) + ZUB.C + global::A.IK.B(181010);
			this.JC.Text = global::A.IK.B(181152);
			this.IC.Text = global::A.IK.B(181338) + ZUB.C + global::A.IK.B(41949);
			this.ZB.Text = global::A.IK.B(181480);
			this.aq.Text = global::A.IK.B(181495);
			this.BC.Text = global::A.IK.B(181500);
			this.TN.Text = global::A.IK.B(181567);
			this.DC.Text = global::A.IK.B(181610);
			this.FC.Text = global::A.IK.B(181623);
			this.GC.Text = global::A.IK.B(181670);
			this.HH.Text = global::A.IK.B(176687);
			this.KH.Text = global::A.IK.B(80651);
			this.JH.Text = global::A.IK.B(80644);
			this.IH.Text = global::A.IK.B(176748) + ZUB.C + global::A.IK.B(176413);
			this.WE.Text = global::A.IK.B(181695);
			this.SI.Text = global::A.IK.B(181695);
			SC.Text = global::A.IK.B(181756);
			this.NH.Text = global::A.IK.B(181793);
			this.LH.Text = global::A.IK.B(181798) + ZUB.C + global::A.IK.B(181889);
			this.TC.Text = global::A.IK.B(181928) + ZUB.C + global::A.IK.B(41949);
			this.XC.Text = global::A.IK.B(181989);
			this.WI.Text = global::A.IK.B(181989);
			this.CI.Text = global::A.IK.B(182048);
			this.VI.Text = global::A.IK.B(182048);
			this.ZC.Text = global::A.IK.B(126147);
			this.YI.Text = global::A.IK.B(126147);
			this.ID.Text = global::A.IK.B(182165);
			this.ZI.Text = global::A.IK.B(182165);
			this.JD.Text = global::A.IK.B(182208);
			this.BJ.Text = global::A.IK.B(182208);
			this.HD.Text = global::A.IK.B(182251);
			this.CJ.Text = global::A.IK.B(182251);
			this.DD.Text = global::A.IK.B(182294);
			this.DJ.Text = global::A.IK.B(182294);
			this.BD.Text = global::A.IK.B(182371);
			this.JJ.Text = global::A.IK.B(182371);
			this.MJ.Text = global::A.IK.B(182410);
			this.GL.Text = global::A.IK.B(182419);
			this.FL.Text = global::A.IK.B(182476);
			this.KI.Text = global::A.IK.B(182567);
			this.QD.Text = global::A.IK.B(182590);
			this.RD.Text = global::A.IK.B(182639);
			this.RH.Text = global::A.IK.B(80651);
			this.SH.Text = global::A.IK.B(80644);
			this.WK.Text = global::A.IK.B(80651);
			this.XK.Text = global::A.IK.B(80644);
			this.PD.Text = global::A.IK.B(103250);
			this.UD.Text = global::A.IK.B(182716);
			this.VD.Text = global::A.IK.B(80651);
			this.WD.Text = global::A.IK.B(80644);
			this.XD.Text = global::A.IK.B(182771);
			this.YD.Text = global::A.IK.B(182852);
			this.ZD.Text = global::A.IK.B(80651);
			this.AE.Text = global::A.IK.B(80644);
			this.BE.Text = global::A.IK.B(182891) + ZUB.C + global::A.IK.B(176413);
			this.WG.Text = global::A.IK.B(183087);
			this.XG.Text = global::A.IK.B(183106);
			this.IE.Text = global::A.IK.B(126110);
			this.JE.Text = global::A.IK.B(183211);
			this.DE.Text = global::A.IK.B(183389);
			this.FE.Text = global::A.IK.B(74966);
			this.EE.Text = global::A.IK.B(183442);
			this.CE.Text = global::A.IK.B(183624);
			this.GE.Text = global::A.IK.B(183671);
			this.HE.Text = global::A.IK.B(183708);
			this.BG.Text = global::A.IK.B(183801);
			this.CG.Text = global::A.IK.B(183810);
			this.IG.Text = global::A.IK.B(183907);
			this.EG.Text = global::A.IK.B(184357);
			this.HG.Text = global::A.IK.B(184454);
			this.GG.Text = global::A.IK.B(184602);
			this.DG.Text = global::A.IK.B(184754) + ZUB.C + global::A.IK.B(41949);
			this.IK.Text = global::A.IK.B(184867);
			this.LK.Text = global::A.IK.B(185147);
			this.MK.Text = global::A.IK.B(185180);
			this.UN.Text = global::A.IK.B(185221);
			this.WN.Text = global::A.IK.B(185262);
			this.BH.Text = global::A.IK.B(185381);
			this.DH.Text = global::A.IK.B(185474);
			this.FH.Text = global::A.IK.B(185569);
			this.KE.Text = global::A.IK.B(185670);
			this.KD.Text = global::A.IK.B(185723);
			this.HB.Text = global::A.IK.B(185911);
			this.IB.Text = global::A.IK.B(186119);
			this.Text = global::A.IK.B(186383);
			this.FI.Text = global::A.IK.B(186440);
			this.EK.Text = global::A.IK.B(186726);
			this.FK.Text = global::A.IK.B(186938);
			this.PK.Text = global::A.IK.B(187005);
			this.OL.SubTitle = global::A.IK.B(187381);
			this.ML.SubTitle = global::A.IK.B(187456);
			this.NL.SubTitle = global::A.IK.B(187531);
			this.JL.Text = global::A.IK.B(75402);
			this.KL.Text = global::A.IK.B(187606);
			this.ZL.Text = global::A.IK.B(187621);
			this.UL.Text = global::A.IK.B(187704);
			this.WL.Text = global::A.IK.B(187789);
			this.YL.Text = global::A.IK.B(187846);
			this.BM.Text = global::A.IK.B(187937);
			this.AM.Text = global::A.IK.B(188032);
			this.CM.SubTitle = global::A.IK.B(188113);
			this.FM.Text = global::A.IK.B(188164);
			this.RM.Text = global::A.IK.B(188277);
			this.NM.Text = global::A.IK.B(188386);
			this.OM.Text = global::A.IK.B(80644);
			this.EM.Text = global::A.IK.B(188453);
			this.IM.Text = global::A.IK.B(80644);
			this.GM.Text = global::A.IK.B(188560);
			this.DM.Text = global::A.IK.B(188615);
			this.MM.Text = global::A.IK.B(188775);
			this.LM.Text = global::A.IK.B(188816);
			this.RK.Text = global::A.IK.B(31787);
			this.QK.SubTitle = global::A.IK.B(31787);
			this.UM.Text = global::A.IK.B(188859);
			this.WM.Text = global::A.IK.B(189111);
			this.YM.Text = global::A.IK.B(189222);
			// The lists are loaded in the same layout as the English branch, using UG.B, UG.D and
			// UG.F in place of UG.A, UG.C and UG.E.
			this.MI.Items.Clear();
			this.MI.Items.AddRange(UG.B);
			this.ZC.Items.Clear();
			this.ZC.Items.AddRange(UG.B);
			this.YI.Items.Clear();
			this.YI.Items.AddRange(UG.B);
			this.MC.Items.Clear();
			this.MC.Items.Add("");
			this.MC.Items.AddRange(UG.D);
			this.KC.Items.Clear();
			this.KC.Items.Add("");
			this.KC.Items.AddRange(UG.D);
			this.LE.Items.Clear();
			this.LE.Items.AddRange(UG.D);
			this.JI.Items.Clear();
			this.JI.Items.AddRange(UG.F);
			this.K.NextButton.Text = global::A.IK.B(104451);
			this.K.CancelButton.Text = global::A.IK.B(57217);
			this.K.BackButton.Text = global::A.IK.B(104470);
			this.K.FinishButton.Text = global::A.IK.B(104493);
			// K.Title is replaced only when WB is set. This is the opposite condition to the
			// UpdateTitle call at the top of the method.
			if (WB)
			{
				this.K.Title = global::A.IK.B(189450);
			}
			this.L.SubTitle = global::A.IK.B(189517);
			this.GH.SubTitle = global::A.IK.B(189632);
			this.O.SubTitle = global::A.IK.B(189683);
			this.LD.SubTitle = global::A.IK.B(189704);
			this.MD.SubTitle = global::A.IK.B(189737);
			this.YG.SubTitle = global::A.IK.B(189836);
			this.P.SubTitle = global::A.IK.B(189865);
			this.KF.SubTitle = global::A.IK.B(189894);
			this.LF.SubTitle = global::A.IK.B(189925);
			this.MF.SubTitle = global::A.IK.B(189956);
			this.NF.SubTitle = global::A.IK.B(189991);
			this.OF.SubTitle = global::A.IK.B(190026);
			this.PF.SubTitle = global::A.IK.B(190059);
			this.QF.SubTitle = global::A.IK.B(190100);
			this.RF.SubTitle = global::A.IK.B(190133);
			this.ND.SubTitle = global::A.IK.B(190162);
			this.OD.SubTitle = global::A.IK.B(50971);
			this.SF.SubTitle = global::A.IK.B(183671);
			this.AG.SubTitle = global::A.IK.B(190199);
			this.ZG.SubTitle = global::A.IK.B(190250);
			this.Q.SubTitle = global::A.IK.B(190297);
			this.QI.Text = global::A.IK.B(190334);
			this.AN.SubTitle = global::A.IK.B(190594);
			this.BN.Text = global::A.IK.B(190661);
			this.CN.Text = global::A.IK.B(190776);
			this.DN.Text = global::A.IK.B(191048);
			this.EN.Text = global::A.IK.B(191344);
			this.FN.Text = global::A.IK.B(191606);
			this.GN.Text = global::A.IK.B(191892);
			this.KN.Text = global::A.IK.B(192036);
			this.LN.Text = global::A.IK.B(192186);
			this.HN.Text = global::A.IK.B(192186);
			this.MN.Text = global::A.IK.B(192225);
			this.IN.Text = global::A.IK.B(192225);
			this.NN.Text = global::A.IK.B(192270);
			this.JN.Text = global::A.IK.B(192270);
		}
		private string AS(object value)
		{
			// Six pairs of strings are swapped. Under English, the first string of each pair maps
			// to the second; under any other language, the mapping runs the other way. For
			// example, under English, text equal to IK.B(63754) returns IK.B(63703), and under
			// French, IK.B(63703) returns IK.B(63754). Text that matches no pair is returned
			// unchanged. A null value throws at ToString.
			string text = value.ToString();
			if (global::A.JE.C == HUB.English)
			{
				if (text == global::A.IK.B(63662))
				{
					return global::A.IK.B(63629);
				}
				if (text == global::A.IK.B(63754))
				{
					return global::A.IK.B(63703);
				}
				if (text == global::A.IK.B(63842))
				{
					return global::A.IK.B(63801);
				}
				if (text == global::A.IK.B(63908))
				{
					return global::A.IK.B(63885);
				}
				if (text == global::A.IK.B(63966))
				{
					return global::A.IK.B(63939);
				}
				if (text == global::A.IK.B(64099))
				{
					return global::A.IK.B(64056);
				}
			}
			else
			{
				if (text == global::A.IK.B(63629))
				{
					return global::A.IK.B(63662);
				}
				if (text == global::A.IK.B(63703))
				{
					return global::A.IK.B(63754);
				}
				if (text == global::A.IK.B(63801))
				{
					return global::A.IK.B(63842);
				}
				if (text == global::A.IK.B(63885))
				{
					return global::A.IK.B(63908);
				}
				if (text == global::A.IK.B(63939))
				{
					return global::A.IK.B(63966);
				}
				if (text == global::A.IK.B(64056))
				{
					return global::A.IK.B(64099);
				}
			}
			return value.ToString();
		}
		private void BS(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Every time this event fires, it is cancelled.
			e.Cancel = true;
		}
		private void CS(object sender, EventArgs e)
		{
		}
		private void DS(object sender, EventArgs e)
		{
			string text = FO.OE(global::A.IK.B(29015), global::A.IK.B(174837)).ToString();
			// Each box is checked only when its stored text equals one specific string. Empty or
			// other text leaves it unchecked.
			this.WC.Checked = (text.Length != 0 && text.Equals(global::A.IK.B(174881)));
			text = FO.OE(global::A.IK.B(70793), global::A.IK.B(174910)).ToString();
			this.UI.Checked = (text.Length != 0 && text.Equals(global::A.IK.B(38417)));
			this.KJ.Text = FO.OE(global::A.IK.B(29015), global::A.IK.B(71858)).ToString();
			NJ.Text = FO.OE(global::A.IK.B(29015), global::A.IK.B(73931)).ToString();
			string insuranceNumber = FO.OE(global::A.IK.B(29015), global::A.IK.B(59057)).ToString();
			// An eight-character stored number gets the IK.B(17739) prefix. Only a nine-character
			// result is split. For example, "123456789" fills HJ, FJ and EJ with "123", "456" and
			// "789". Other lengths leave the three boxes as they were.
			if (insuranceNumber.Length == 8)
			{
				insuranceNumber = global::A.IK.B(17739) + insuranceNumber;
			}
			if (insuranceNumber.Length == 9)
			{
				this.HJ.Text = insuranceNumber.Substring(0, 3);
				this.FJ.Text = insuranceNumber.Substring(3, 3);
				this.EJ.Text = insuranceNumber.Substring(6, 3);
			}
			string birthDate = FO.OE(global::A.IK.B(29015), global::A.IK.B(174664)).ToString();
			// An eight-character value is read by position: characters 1-4 go to AJ, 5-6 and 7-8
			// become indexes. For example, "03" and "15" select YI index 2 and XI index 14. A
			// value of "00" gives -1, which clears the selection. Non-digit text or an index past
			// the end of a list throws here.
			if (birthDate.Length == 8)
			{
				this.AJ.Text = birthDate.Substring(0, 4);
				this.YI.SelectedIndex = Convert.ToInt32(birthDate.Substring(4, 2)) - 1;
				this.XI.SelectedIndex = Convert.ToInt32(birthDate.Substring(6, 2)) - 1;
			}
			// Next is switched off before ES runs, so only a complete, accepted set of fields
			// turns it back on.
			this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.No;
			this.ES();
		}
		private void ES()
		{
			// Every condition must hold before the number is checked. KJ and NJ must be non-empty,
			// the three groups exactly three characters each, AJ four characters, and both YI and
			// XI selected. If any check fails, nothing changes, and Next keeps its previous state.
			if (this.KJ.Text.Length != 0)
			{
				if (NJ.Text.Length != 0)
				{
					if (this.HJ.Text.Length == 3)
					{
						if (this.FJ.Text.Length == 3)
						{
							if (this.EJ.Text.Length == 3)
							{
								if (this.AJ.Text.Length == 4)
								{
									if (this.YI.SelectedIndex != -1)
									{
										if (this.XI.SelectedIndex != -1)
										{
											int number;
											// Text that is not a number (pasted into a group), a
											// number of zero, or one that EOR.JH returns false
											// for, clears all three parts. FO.VE is then called
											// and focus goes back to the first group, so the filer
											// re-enters the whole number.
											if (!int.TryParse(this.HJ.Text + this.FJ.Text + this.EJ.Text, out number) || number == 0 || !EOR.JH(number))
											{
												this.HJ.Text = (this.FJ.Text = (this.EJ.Text = ""));
												FO.VE(global::A.UM.C, global::A.VM.D);
												this.HJ.Focus();
											}
											else
											{
												this.K.EnableNextButton = Crownwood.Magic.Controls.WizardControl.Status.Yes;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// FS and GS only re-run ES, which adds nothing to the list of conditions.
		/// </summary>
		private void FS(object sender, EventArgs e)
		{
			this.ES();
		}
		private void GS(object sender, EventArgs e)
		{
			this.ES();
		}
	}
}
