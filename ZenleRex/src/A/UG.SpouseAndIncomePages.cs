/*
 * Loads stored values into the UG form's wizard controls and copies control state back. JP, KP, MP
 * and OP fill controls from FO.OE, FO.LE or FO.NE reads, and GP, LP, NP and PP pass control state
 * to FO.VD. Each call uses a section key and a field key from IK.B, mostly with index 0. The
 * storing handlers, along with QP, HQ and JQ, return at once while UB is set. OP and PP share one
 * bit layout for a packed flags int, and the DO field lets only one of the RP to FQ handlers make
 * its NI call until PP or QP clears it.
 */
using System;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace A
{
	public sealed partial class UG : Form
	{
		/// <summary>
		/// Passes the spouse page controls to FO.VD. When JI is at neither index 0 nor 1 it passes
		/// reset values for five fields and returns, so nothing typed on the page is kept. Several
		/// fields are passed only when they differ from what FO.OE or FO.LE returns, and a change
		/// to the IK.B(174664) or IK.B(59118) field also sets TB.
		/// </summary>
		private void GP(object obj, EventArgs ea)
		{
		    if (UB) {return;}

		    if (!((this.JI.SelectedIndex == 0) ||
			  (this.JI.SelectedIndex == 1))) {
			// The empty string and 0 passed here clear CD, the three number boxes, AD and both
			// lists when IP reloads them, because IP only fills those from values of the right
			// length.
			FO.VD(global::A.IK.B(29015), global::A.IK.B(174837), 0, global::A.IK.B(174874));
			FO.VD(global::A.IK.B(29015), global::A.IK.B(59118), 0, 0d);
			FO.VD(global::A.IK.B(29015), global::A.IK.B(71858), 0, "");
			FO.VD(global::A.IK.B(29015), global::A.IK.B(59057), 0, 0);
			FO.VD(global::A.IK.B(29015), global::A.IK.B(174664), 0, "");
			return;
		    }

		    if (this.CD.Text.Length != 0) {
			// A name that fails IsValidName is reported through FO.XE, but the method carries on
			// and still passes the text to FO.VD below.
			if (!IsValidName(this.CD.Text)) {
			    FO.XE(global::A.UM.ERROR, global::A.VM.INVALID_NUMBER, this.CD.Text);
			}
		    }

			if (!this.CD.Text.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(71858)).ToString())) {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(71858), 0, this.CD.Text);
		    }

			// IP checks WC only when the stored value equals IK.B(174881), so the IK.B(174874)
			// passed for an unchecked box matches what the reset branch above passes.
			String flagValue = (this.WC.Checked) ? global::A.IK.B(174881) : global::A.IK.B(174874);
			if (!flagValue.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174837)).ToString())) {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(174837), 0, flagValue);
		    }

		    // Unlike WC, the MH and BI flags are passed on every call without comparing to the
		    // stored value, and BI goes under the IK.B(70793) section instead of IK.B(29015).
		    flagValue = (this.MH.Checked) ? global::A.IK.B(38417) : global::A.IK.B(38424);
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(70823), 0, flagValue);

		    flagValue = (this.BI.Checked) ? global::A.IK.B(38417) : global::A.IK.B(38424);
		    FO.VD(global::A.IK.B(70793), global::A.IK.B(174910), 0, flagValue);

		    // FO.SD is called on each pass that gets past the guards, whether or not any value
		    // changed.
		    FO.SD(global::A.IK.B(60376));
		    
		    String text;
		    int number;
		    // The parts are stored as one int, so leading zeros vanish: "012345678" parses to
		    // 12345678. IP handles such eight-character values by prefixing IK.B(17739) before
		    // splitting.
		    if (this.GD.Text.Length != 0 ||
	            this.FD.Text.Length != 0 ||
	            this.ED.Text.Length != 0) {
	        	text = this.GD.Text +
		      		 this.FD.Text +
		      		 this.ED.Text;

				// The three boxes are joined before the length check. For example "123" + "45" +
				// "6789" gives "123456789", nine characters. Any other total length, or text that
				// is not a number (pasted into a box), is reported and focus returns to GD.
				if (text.Length != 9 || !Int32.TryParse(text, out number)) {
				    FO.VE(global::A.UM.ERROR, global::A.VM.INVALID_LENGTH);
				    this.GD.Focus();
				} else if (!Convert.ToString(number).
						   Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(59057)).
							   ToString())) {
				    // The int is turned back into text for the comparison, so a stored 12345678
				    // and a typed "012345678" count as equal and FO.VD is not called.
				    FO.VD(global::A.IK.B(29015), global::A.IK.B(59057), 0, number);
				}
			}
			else {
			    // All three boxes empty passes 0, which IP reads back as "0", one character, and
			    // so clears the boxes.
			    FO.VD(global::A.IK.B(29015), global::A.IK.B(59057), 0, 0);
			}

			// Only a four-character AD with both ZC and YC chosen is passed; any other state
			// leaves this field as it was instead of clearing it.
			if (this.AD.Text.Length == 4) {
			    if ((this.ZC.SelectedIndex != -1) &&
				(this.YC.SelectedIndex != -1)) {
				// Each index is shifted up by one and, below 9, given the IK.B(17739) prefix. IP
				// reads this back only at eight characters, split 4, 2 and 2, so that prefix keeps
				// each part two characters wide. With ZC at index 2 and YC at 10 the parts are AD,
				// the prefix, "3", then "11".
				text = this.AD.Text +
				    ((this.ZC.SelectedIndex < 9) ? global::A.IK.B(17739) : "") +
				    Convert.ToString(this.ZC.SelectedIndex + 1) +
				    ((this.YC.SelectedIndex < 9) ? global::A.IK.B(17739) : "") +
				    Convert.ToString(this.YC.SelectedIndex + 1);

				if (!text.Equals(FO.OE(global::A.IK.B(29015), global::A.IK.B(174664)).
						ToString())) {
				    TB = true;
				    FO.VD(global::A.IK.B(29015), global::A.IK.B(174664), 0, text);
				    // A changed value also triggers FO.SD for two more keys, in this order.
				    FO.SD(global::A.IK.B(3461));
				    FO.SD(global::A.IK.B(174925));
				}
			    }
			}

		// A UC text that IG.F cannot convert leaves amount at 0, so the comparison below then
		// passes 0 if the stored amount differs.
		double amount = 0;
		if (this.UC.Text.Length != 0) {
		    try {
				amount = global::A.IG.F(this.UC.Text);
		    }
		    catch (Exception) {
		    }
		}
		if (FO.LE(global::A.IK.B(29015), global::A.IK.B(59118)) != amount) {
		    TB = true;
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(59118), 0, amount);
		}

		// For DL, EL, VL and XL the FO.VD call sits inside the try, so text that IG.F rejects
		// passes no value at all, while an empty box passes 0d.
		if (this.DL.Text.Length != 0) {
		    amount = 0;
		    try {
				amount = global::A.IG.F(this.DL.Text);
				FO.VD(global::A.IK.B(29015), global::A.IK.B(73889), 0, amount);
		    }
		    catch (Exception) {
		    }
		}
		else {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(73889), 0, 0d);
		}

		if (this.EL.Text.Length != 0) {
		    amount = 0;
		    try {
				amount = global::A.IG.F(this.EL.Text);
				FO.VD(global::A.IK.B(29015), global::A.IK.B(73910), 0, amount);
		    }
		    catch (Exception) {
		    }
		}
		else {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(73910), 0, 0d);
		}

		if (this.VL.Text.Length != 0) {
		    amount = 0;
		    try {
				amount = global::A.IG.F(this.VL.Text);
				FO.VD(global::A.IK.B(29015), global::A.IK.B(174618), 0, amount);
		    }
		    catch (Exception) {
		    }
		}
		else {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(174618), 0, 0d);
		}

		if (this.XL.Text.Length != 0) {
		    amount = 0;
		    try {
				amount = global::A.IG.F(this.XL.Text);
				FO.VD(global::A.IK.B(29015), global::A.IK.B(174641), 0, amount);
		    }
		    catch (Exception) {
		    }
		}
		else {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(174641), 0, 0d);
		}
	    }
	    /// <summary>
	    /// Any text in UC clears MH. This matches IP, which checks MH only after it has blanked UC,
	    /// so the two are not filled at once.
	    /// </summary>
	    private void HP(object obj, EventArgs ea)
	    {
		if (this.UC.Text.Length != 0) {
		    if (this.MH.Checked) {
				this.MH.Checked = false;
		    }
		}

		ValidateSpousePage();
	    }

	    /// <summary>
	    /// Fills the spouse page from stored values in the formats GP passes. UC gets the stored
	    /// amount text unless that text equals IK.B(17739) or IK.B(1997). In that case UC is
	    /// blanked and MH is checked unless the IK.B(70823) value is empty or equals IK.B(38424).
	    /// </summary>
	    private void IP()
	    {
		this.UC.Text = FO.OE(global::A.IK.B(29015), global::A.IK.B(59118)).ToString();
		if (this.UC.Text.Equals(global::A.IK.B(17739)) ||
		    this.UC.Text.Equals(global::A.IK.B(1997))) {
		    this.UC.Text = "";
		    String flagValue = FO.OE(global::A.IK.B(29015), global::A.IK.B(70823)).ToString();
		    this.MH.Checked = (flagValue.Length != 0) &&
							!flagValue.Equals(global::A.IK.B(38424));
		}
		else {
		    this.MH.Checked = false;
		}

		// A zero amount shows as an empty box, matching GP, which passes 0d for an empty box.
		double amount = FO.LE(global::A.IK.B(29015), global::A.IK.B(73889));
		if (amount != 0) {
		    this.DL.Text = String.Format(global::A.IK.B(11882), amount);
		}
		else {
		    this.DL.Text = "";
		}

		amount = FO.LE(global::A.IK.B(29015), global::A.IK.B(73910));
		if (amount != 0) {
		    this.EL.Text = String.Format(global::A.IK.B(11882), amount);
		}
		else {
		    this.EL.Text = "";
		}

		String value = FO.OE(global::A.IK.B(29015), global::A.IK.B(174837)).ToString();
		this.WC.Checked = (value.Length != 0) && value.Equals(global::A.IK.B(174881));

		value = FO.OE(global::A.IK.B(70793), global::A.IK.B(174910)).ToString();
		this.BI.Checked = (value.Length != 0) && value.Equals(global::A.IK.B(38417));

		this.CD.Text = FO.OE(global::A.IK.B(29015), global::A.IK.B(71858)).ToString();

		value = FO.OE(global::A.IK.B(29015), global::A.IK.B(59057)).ToString();
		// A stored 12345678 has eight characters, and the prefix makes nine, split 3, 3 and 3 into
		// GD, FD and ED. Any other length, such as the "0" from GP's empty case, clears all three.
		if (value.Length == 8) { value = global::A.IK.B(17739) + value; }
		if (value.Length == 9) {
		    this.GD.Text = value.Substring(0, 3);
		    this.FD.Text = value.Substring(3, 3);
		    this.ED.Text = value.Substring(6, 3);
		}
		else {
		    this.GD.Text = "";
		    this.FD.Text = "";
		    this.ED.Text = "";
		}

		value = FO.OE(global::A.IK.B(29015), global::A.IK.B(174664)).ToString();
		// Eight characters split 4, 2 and 2. Convert.ToInt32 turns a part such as "03" into 3,
		// giving index 2. Any other length, including the empty reset value, clears AD and
		// deselects both lists.
		if (value.Length == 8) {
		    this.AD.Text = value.Substring(0, 4);
		    this.ZC.SelectedIndex = Convert.ToInt32(value.Substring(4, 2)) - 1;
		    this.YC.SelectedIndex = Convert.ToInt32(value.Substring(6, 2)) - 1;
		}
		else {
		    this.AD.Text = "";
		    this.ZC.SelectedIndex = -1;
		    this.YC.SelectedIndex = -1;
		}
	    }

	    /// <summary>
	    /// Sets JI from the stored IK.B(70766) value. Next is on only when that value is exactly
	    /// one character, which becomes an index one lower, so "2" selects index 1. Only indices 0
	    /// and 1 enable WE and run IP and then ValidateSpousePage. HI follows whether IK.B(174451)
	    /// equals IK.B(38417).
	    /// </summary>
	    private void JP(object obj, EventArgs ea)
	    {
		String filingStatus =
		    FO.OE(global::A.IK.B(29015), global::A.IK.B(70766)).ToString();

		K.EnableFinishButton = WizardControl.Status.No;
		K.EnableNextButton = WizardControl.Status.Yes;
		if (filingStatus.Length == 1) {
		    this.JI.SelectedIndex = Convert.ToInt32(filingStatus) - 1;
		}
		else {
		    K.EnableNextButton = WizardControl.Status.No;
		    this.JI.SelectedIndex = -1;
		}

	    switch (this.JI.SelectedIndex) {
		case 0:
		case 1:
		    this.WE.Enabled = true;
		    IP();
		    ValidateSpousePage();
		    break;

		default:
		    this.WE.Enabled = false;
		    break;
		}

		String extensionFlag = FO.OE(global::A.IK.B(29015), global::A.IK.B(174451)).ToString();
		if (extensionFlag.Equals(global::A.IK.B(38417))) {
		    this.HI.Checked = true;
		}
		else {
		    this.HI.Checked = false;
		}
	    }

	    /// <summary>
	    /// Sets three radio pairs from stored strings, each known value checking one button of its
	    /// pair. A value matching neither string leaves both buttons clear and turns Next off, so
	    /// Next starts on only when all three stored values are recognised.
	    /// </summary>
	    private void KP(object obj, EventArgs ea)
	    {
		K.EnableFinishButton = WizardControl.Status.No;
		YB = LD;

		String returnType =
		    FO.OE(global::A.IK.B(29015), global::A.IK.B(61090)).ToString();

		String businessIncome =
		    FO.OE(global::A.IK.B(29015), global::A.IK.B(174952)).ToString();

		String scheduleE =
		    FO.OE(global::A.IK.B(42743), global::A.IK.B(174971)).ToString();

		K.EnableNextButton = WizardControl.Status.Yes;
		if (returnType.Equals(global::A.IK.B(61216))) {
		    this.SD.Checked = true;
		    this.TD.Checked = false;
		}
		else if (returnType.Equals(global::A.IK.B(175002))) {
		    this.SD.Checked = false;
		    this.TD.Checked = true;
		}
		else {
		    this.SD.Checked = false;
		    this.TD.Checked = false;
		    K.EnableNextButton = WizardControl.Status.No;
		}

		if (businessIncome.Equals(global::A.IK.B(175019))) {
		    this.VD.Checked = false;
		    this.WD.Checked = true;
		}
		else if (businessIncome.Equals(global::A.IK.B(175032))) {
		    this.VD.Checked = true;
		    this.WD.Checked = false;
		}
		else {
		    this.VD.Checked = false;
		    this.WD.Checked = false;
		    K.EnableNextButton = WizardControl.Status.No;
		}

		if (scheduleE.Equals(global::A.IK.B(175043))) {
		    this.AE.Checked = true;
		    this.ZD.Checked = false;
		}
		else if (scheduleE.Equals(global::A.IK.B(175072))) {
		    this.AE.Checked = false;
		    this.ZD.Checked = true;
		}
		else {
		    this.AE.Checked = false;
		    this.ZD.Checked = false;
		    K.EnableNextButton = WizardControl.Status.No;
		}
	    }

	    private void LP(object obj, EventArgs ea)
	    {
		if (UB) {return;}

		String businessIncome =
		    FO.OE(global::A.IK.B(29015), global::A.IK.B(174952)).ToString();
		String scheduleE =
		    FO.OE(global::A.IK.B(42743), global::A.IK.B(174971)).ToString();

		// The IK.B(61090) field is passed whenever either button is checked, with no comparison;
		// neither checked passes nothing.
		if (this.SD.Checked) {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(61090), 0, global::A.IK.B(61216));
		}
		else if (this.TD.Checked) {
		    FO.VD(global::A.IK.B(29015), global::A.IK.B(61090), 0, global::A.IK.B(175002));
		}

		// This field is passed only when nothing is stored yet or the checked button differs from
		// the stored value (KP checks WD for IK.B(175019) and VD for IK.B(175032)), so an
		// unchanged choice makes no FO.VD call.
		if ((businessIncome.Length == 0) ||
		    (VD.Checked  && businessIncome.Equals(global::A.IK.B(175019))) ||
		    (WD.Checked  && businessIncome.Equals(global::A.IK.B(175032)))) {

		    if (WD.Checked) {
				FO.VD(global::A.IK.B(29015), global::A.IK.B(174952), 0, global::A.IK.B(175019));
				// When FO.VB is set, the five-argument FO.VD overload with FO.WB is also called,
				// with the other string, IK.B(175032).
				if (FO.VB) {
				    FO.VD(FO.WB, global::A.IK.B(29015),
						  global::A.IK.B(174952), 0, global::A.IK.B(175032));
				}
		    }
		    else if (VD.Checked) {
				FO.VD(global::A.IK.B(29015), global::A.IK.B(174952), 0, global::A.IK.B(175032));
		    }
		}

		// The same rule applies to the IK.B(42743) section: KP checks AE for IK.B(175043) and ZD
		// for IK.B(175072).
		if ((scheduleE.Length == 0) ||
		    (ZD.Checked && scheduleE.Equals(global::A.IK.B(175043))) ||
		    (AE.Checked && scheduleE.Equals(global::A.IK.B(175072)))) {

		    if (AE.Checked) {
				FO.VD(global::A.IK.B(42743), global::A.IK.B(174971), 0, global::A.IK.B(175043));
		    }
		    else if (ZD.Checked) {
				FO.VD(global::A.IK.B(42743), global::A.IK.B(174971), 0, global::A.IK.B(175072));
		    }
		}
	    }

	    /// <summary>
	    /// Loads two radio pairs, clearing both buttons for an unrecognised value; unlike KP it
	    /// always turns Next on.
	    /// </summary>
	    private void MP(object obj, EventArgs ea)
	    {
		String filingCheck =
				FO.OE(global::A.IK.B(29015), global::A.IK.B(175099)).ToString();

		if (filingCheck.Equals(global::A.IK.B(175114))) {
		    this.XK.Checked = true;
		    this.WK.Checked = false;
		}
		else if (filingCheck.Equals(global::A.IK.B(175127))) {
		    this.XK.Checked = false;
		    this.WK.Checked = true;
		}
		else {
		    this.XK.Checked = false;
		    this.WK.Checked = false;
		}

		String paymentCheck =
				FO.OE(global::A.IK.B(29015), global::A.IK.B(175138)).ToString();

		if (paymentCheck.Equals(global::A.IK.B(175169))) {
		    this.SH.Checked = true;
		    this.RH.Checked = false;
		}
		else if (paymentCheck.Equals(global::A.IK.B(175186))) {
		    this.SH.Checked = false;
		    this.RH.Checked = true;
		}
		else {
		    this.SH.Checked = false;
		    this.RH.Checked = false;
		}

		K.EnableNextButton = WizardControl.Status.Yes;
	    }

	    /// <summary>
	    /// Passes both pairs back; with neither button checked, each field gets IK.B(175201)
	    /// instead of being skipped.
	    /// </summary>
	    private void NP(object obj, EventArgs ea)
	    {
		if (UB) {return;}

		if (this.SH.Checked) {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175138), 0,
					global::A.IK.B(175169));
		}
		else if (this.RH.Checked) {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175138), 0,
					global::A.IK.B(175186));
		}
		else {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175138), 0,
					global::A.IK.B(175201));
		}

		// This pair uses the three-argument FO.VD overload, with no index argument.
		if (this.XK.Checked) {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175099),
					global::A.IK.B(175114));
		}
		else if (this.WK.Checked) {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175099),
					global::A.IK.B(175127));
		}
		else {
		    FO.VD(global::A.IK.B(29015),
					global::A.IK.B(175099),
					global::A.IK.B(175201));
		}
	    }

		/// <summary>
		/// Unpacks the int at IK.B(175210). Bits 0x01 to 0x4000 drive HL items 0 to 14 and 0x200000
		/// drives LL item 0. Bits 0x8000 to 0x100000 drive FE, GE, IE, WG, BG and RK in that order.
		/// For flags 0x8005, HL items 0 and 2 and FE are checked and all others are clear. PP packs
		/// the same layout, so a bit moved here must move there too.
		/// </summary>
		private void OP(object obj, EventArgs ea)
	    {
		K.EnableNextButton = WizardControl.Status.Yes;
		K.EnableFinishButton = WizardControl.Status.Yes;
		
		int flags = FO.NE(global::A.IK.B(29015), global::A.IK.B(175210));
		// SetItemCheckState throws ArgumentOutOfRangeException for an index past the list's item
		// count. The catch then ends the unpacking at that point, so controls set later in this
		// block keep their previous state.
		try {
		    this.HL.SetItemCheckState(0, (((flags & 0x01) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(1, (((flags & 0x02) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(2, (((flags & 0x04) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(3, (((flags & 0x08) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(4, (((flags & 0x10) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(5, (((flags & 0x20) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(6, (((flags & 0x40) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(7, (((flags & 0x80) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(8, (((flags & 0x100) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(9, (((flags & 0x200) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(10, (((flags & 0x400) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(11, (((flags & 0x800) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.HL.SetItemCheckState(12, (((flags & 0x1000) == 0) ?
						   CheckState.Unchecked :
						   CheckState.Checked));
		    this.HL.SetItemCheckState(13, (((flags & 0x2000) == 0) ?
						   CheckState.Unchecked :
						   CheckState.Checked));
		    this.HL.SetItemCheckState(14, (((flags & 0x4000) == 0) ?
						   CheckState.Unchecked :
						   CheckState.Checked));
		    this.LL.SetItemCheckState(0, (((flags & 0x200000) == 0) ?
						  CheckState.Unchecked :
						  CheckState.Checked));
		    this.FE.Checked = (((flags & 0x8000) == 0) ? false : true);
		    this.GE.Checked = (((flags & 0x10000) == 0) ? false : true);
		    this.IE.Checked = (((flags & 0x20000) == 0) ? false : true);
		    this.WG.Checked = (((flags & 0x40000) == 0) ? false : true);
		    this.BG.Checked = (((flags & 0x80000) == 0) ? false : true);
		    this.RK.Checked = (((flags & 0x100000) == 0) ? false : true);
		}
		catch (Exception) {
		    // nothing
		}
	    }

	    /// <summary>
	    /// Packs the controls into one int using OP's bit layout and passes it to FO.VD. It then
	    /// tags each panel with IK.B(5436) when its bit is set and with IK.B(80658) otherwise.
	    /// </summary>
	    private void PP(object obj, EventArgs ea)
	    {
		if (UB) {return;}

		int flags = 0;
		flags |= (this.HL.GetItemChecked(0) ? 0x01:0);
		flags |= (this.HL.GetItemChecked(1) ? 0x02:0);
		flags |= (this.HL.GetItemChecked(2) ? 0x04:0);
		flags |= (this.HL.GetItemChecked(3) ? 0x08:0);
		flags |= (this.HL.GetItemChecked(4) ? 0x10:0);
		flags |= (this.HL.GetItemChecked(5) ? 0x20:0);
		flags |= (this.HL.GetItemChecked(6) ? 0x40:0);
		flags |= (this.HL.GetItemChecked(7) ? 0x80:0);
		flags |= (this.HL.GetItemChecked(8) ? 0x100:0);
		flags |= (this.HL.GetItemChecked(9) ? 0x200:0);
		flags |= (this.HL.GetItemChecked(10) ? 0x400:0);
		flags |= (this.HL.GetItemChecked(11) ? 0x800:0);
		flags |= (this.HL.GetItemChecked(12) ? 0x1000:0);
		flags |= (this.HL.GetItemChecked(13) ? 0x2000:0);
		flags |= (this.HL.GetItemChecked(14) ? 0x4000:0);
		flags |= (this.LL.GetItemChecked(0) ? 0x200000:0);
		flags |= (this.FE.Checked) ? 0x8000:0;
		flags |= (this.IE.Checked) ? 0x20000:0;
		flags |= (this.GE.Checked) ? 0x10000:0;
		flags |= (this.WG.Checked) ? 0x40000:0;
		flags |= (this.BG.Checked) ? 0x80000:0;
		flags |= (this.RK.Checked) ? 0x100000:0;
		FO.VD(global::A.IK.B(29015),
					  global::A.IK.B(175210), 0,
					  flags);

		// The Tags read the packed bits for HL and LL items but the check boxes directly for the
		// rest; both give the same answer, since those bits came from those boxes.
		this.P.Tag = ((flags & 0x04) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.KF.Tag = ((flags & 0x08) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.LF.Tag = ((flags & 0x10) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.MF.Tag = ((flags & 0x40) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.NF.Tag = ((flags & 0x80) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.OF.Tag = ((flags & 0x100) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.PF.Tag = ((flags & 0x200) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.QF.Tag = ((flags & 0x400) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.RF.Tag = ((flags & 0x800) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.YG.Tag = ((flags & 0x02) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.BL.Tag = ((flags & 0x01) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.ML.Tag = ((flags & 0x1000) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.NL.Tag = ((flags & 0x2000) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.OL.Tag = ((flags & 0x4000) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.SL.Tag = ((flags & 0x200000) != 0) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.ND.Tag = (this.FE.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.OD.Tag = (this.IE.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.SF.Tag = (this.GE.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.AG.Tag = (this.BG.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.ZG.Tag = (this.WG.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);
		this.QK.Tag = (this.RK.Checked) ? global::A.IK.B(5436):global::A.IK.B(80658);

		// Clear the completed flag so that if one goes forward,
		// the current page will be completed by default
		DO = false;
	    }
	    /// <summary>
	    /// Clears DO without storing anything, so the next RP to FQ handler to fire makes its NI
	    /// call again.
	    /// </summary>
	    private void QP(object obj, EventArgs ea)
	    {
		if (UB) {return;}

		DO = false;
	    }

	    /// <summary>
	    /// The first call after DO is cleared sets DO, turns Next on and calls BB(false) on a new
	    /// NI built from FO and TF; later calls do nothing. SP through FQ follow this pattern, each
	    /// with its own control and NI method. Because they all share DO, whichever fires first
	    /// also blocks the others until PP or QP clears it.
	    /// </summary>
	    private void RP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.TF);
		    handler.BB(false);
		}
	    }

	    private void SP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.PL);
		    handler.KB(false);
		}
	    }

	    private void TP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.QL);
		    handler.LB(false);
		}
	    }

	    private void UP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.RL);
		    handler.OB(false);
		}
	    }

	    private void VP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.TL);
		    handler.PB(false);
		}
	    }

	    private void WP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.UF);
		    handler.CB(false);
		}
	    }

	    private void XP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.VF);
		    handler.EB(false);
		}
	    }

	    private void YP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.WF);
		    handler.FB(false);
		}
	    }

	    private void ZP(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.BO);
		    handler.GB(false);
		}
	    }

	    private void AQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.XF);
		    handler.HB(false);
		}
	    }

	    private void BQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.YF);
		    handler.IB(false);
		}
	    }

	    private void CQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.ZF);
		    handler.JB(false);
		}
	    }

	    private void DQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.AH);
		    handler.MB(false);
		}
	    }

	    /// <summary>
	    /// The control passed to NI here is KB, and the NI method called is AB.
	    /// </summary>
	    private void EQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.KB);
		    handler.AB(false);
		}
	    }

	    private void FQ(object obj, EventArgs ea)
	    {
		if (!DO) {
		    DO = true;
		    K.EnableNextButton = WizardControl.Status.Yes;
		    NI handler = new NI(FO, this.CL);
		    handler.NB(false);
		}
	    }

	    /// <summary>
	    /// Calls DB on ND's first child when it is a PE, then turns Next on. ND must have at least
	    /// one child, since Controls[0] throws otherwise; a child of another type is skipped by the
	    /// as cast.
	    /// </summary>
	    private void GQ(object obj, EventArgs ea)
	    {
		PE control = this.ND.Controls[0] as PE;
		if (control != null) {
		    control.DB();
		}

		K.EnableNextButton = WizardControl.Status.Yes;
	    }

	    /// <summary>
	    /// Shows the wait cursor around CB on ND's first child, with the same child rule as GQ.
	    /// </summary>
	    private void HQ(object obj, EventArgs ea)
	    {
		if (UB) {return;}
		this.Cursor = Cursors.WaitCursor;
		PE control = this.ND.Controls[0] as PE;
		if (control != null) {
		    control.CB();
		}
		this.Cursor = Cursors.Default;
	    }

	    /// <summary>
	    /// Works like GQ but calls OC on OD's first child as a YF. After turning Next on, it calls
	    /// FO.BE for two keys in this order.
	    /// </summary>
	    private void IQ(object obj, EventArgs ea)
	    {
		YF control = this.OD.Controls[0] as YF;
		if (control != null) {
		    control.OC();
		}

		K.EnableNextButton = WizardControl.Status.Yes;
		FO.BE(global::A.IK.B(175231));
		FO.BE(global::A.IK.B(70415));
	    }

	    /// <summary>
	    /// Shows the wait cursor around MC on OD's first YF child, like HQ.
	    /// </summary>
	    private void JQ(object obj, EventArgs ea)
	    {
		if (UB) {return;}
		this.Cursor = Cursors.WaitCursor;
		YF control = this.OD.Controls[0] as YF;
		if (control != null) {
		    control.MC();
		}
		this.Cursor = Cursors.Default;
	    }

	    /// <summary>
	    /// Turns Next off; LQ below turns it back on.
	    /// </summary>
	    private void KQ(object obj, EventArgs ea)
	    {
		K.EnableNextButton = WizardControl.Status.No;
	    }


	    private void LQ(object obj, EventArgs ea)
	    {
		K.EnableNextButton = WizardControl.Status.Yes;
	    }
	}
}
