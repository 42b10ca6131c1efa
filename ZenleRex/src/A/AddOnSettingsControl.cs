/*
 * Edits four flags and three amounts stored in a ZUB, all under the same first argument,
 * IK.B(207462). After InitializeComponent, the constructor copies stored values into the controls.
 * Each CheckedChanged or TextChanged handler then writes its control's new value back through VD
 * at once, so there is no separate save step. When OB is false, three of the checkboxes are
 * cleared and disabled. Key presses in the amount boxes are filtered through IG.D, and the labels
 * get other texts unless JE.C equals HUB.D.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class AddOnSettingsControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This is assigned only after InitializeComponent. That order works because
		/// InitializeComponent sets no Checked or Text value on the wired controls, so no handler
		/// runs while the field is still null.
		/// </summary>
		private ZUB				taxData;
		private System.Windows.Forms.Label	firstAmountLabel;
		private System.Windows.Forms.TextBox	firstAmountTextBox;
		private System.Windows.Forms.GroupBox	amountsGroupBox;
		private System.Windows.Forms.Label	secondAmountLabel;
		private System.Windows.Forms.TextBox	secondAmountTextBox;
		private System.Windows.Forms.Label	titleLabel;
		private System.Windows.Forms.TextBox	thirdAmountTextBox;
		private System.Windows.Forms.Label	thirdAmountLabel;
		private System.Windows.Forms.GroupBox	optionsGroupBox;
		private System.Windows.Forms.Label	secondOptionLabel;
		private System.Windows.Forms.CheckBox	firstOptionCheckBox;
		private System.Windows.Forms.CheckBox	secondOptionCheckBox;
		private System.Windows.Forms.Label	firstOptionLabel;
		private System.Windows.Forms.TextBox	secondOptionTextBox;
		private System.Windows.Forms.TextBox	firstOptionTextBox;
		private System.Windows.Forms.Label	thirdOptionLabel;
		private System.Windows.Forms.TextBox	thirdOptionTextBox;
		private System.Windows.Forms.CheckBox	thirdOptionCheckBox;
		private System.Windows.Forms.Label	fourthOptionLabel;
		private System.Windows.Forms.TextBox	fourthOptionTextBox;
		private System.Windows.Forms.CheckBox	fourthOptionCheckBox;
		private System.Windows.Forms.Panel	scrollPanel;
		private System.ComponentModel.Container components;


		#region Constructor
		/// <summary>
		/// A null data argument throws NullReferenceException at the OB check.
		/// </summary>
		public AddOnSettingsControl(ZUB data)
		{
			InitializeComponent();

			this.taxData = data;

			// Fresh checkboxes are already unchecked, so these assignments raise no
			// CheckedChanged. The three flags are neither read nor written here, and the user
			// cannot change them.
			if (this.taxData.OB == false)
			{
				secondOptionCheckBox.Checked = false;
				fourthOptionCheckBox.Checked = false;
				thirdOptionCheckBox.Checked = false;

				secondOptionCheckBox.Enabled = false;
				fourthOptionCheckBox.Enabled = false;
				thirdOptionCheckBox.Enabled = false;
			}
			else
			{
				// A flag counts as set only when the stored value Equals IK.B(5436). That is the
				// value the handlers store for checked; they store IK.B(5439) for unchecked.
				secondOptionCheckBox.Checked = this.taxData.OE(IK.B(207462), IK.B(207484)).Equals(IK.B(5436));
				fourthOptionCheckBox.Checked = this.taxData.OE(IK.B(207462), IK.B(207564)).Equals(IK.B(5436));
				thirdOptionCheckBox.Checked = this.taxData.OE(IK.B(207462), IK.B(207538)).Equals(IK.B(5436));
			}

			// firstOptionCheckBox is loaded whatever OB is. Any assignment that changes a
			// control's state runs its handler at once, which writes the value back through VD and
			// fills the matching read-only box. A flag that loads as false changes nothing, so
			// that box stays empty instead of showing IK.B(1997).
			firstOptionCheckBox.Checked = this.taxData.OE(IK.B(207462), IK.B(207471)).Equals(IK.B(5436));
			// Setting Text raises TextChanged only when ToString gives a non-empty string. The
			// handler then stores IG.F of that text in place of the original value.
			firstAmountTextBox.Text = this.taxData.OE(IK.B(207462), IK.B(207497)).ToString();
			secondAmountTextBox.Text = this.taxData.OE(IK.B(207462), IK.B(207514)).ToString();
			thirdAmountTextBox.Text = this.taxData.OE(IK.B(207462), IK.B(207551)).ToString();

			LocalizeLabels();
		} // AddOnSettingsControl
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose
		#endregion


		#region Component Designer generated code
		/// <summary>
		/// The two group boxes sit in a 616 by 344 auto-scrolling panel. Options end at 8 + 152 =
		/// 160 and amounts end at 168 + 128 = 296, so at this size no scroll bar appears. The
		/// option text boxes are read-only, so only the checkbox handlers set them. All three
		/// amount boxes share one KeyPress handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.amountsGroupBox = new System.Windows.Forms.GroupBox();
			this.thirdAmountTextBox = new System.Windows.Forms.TextBox();
			this.thirdAmountLabel = new System.Windows.Forms.Label();
			this.secondAmountTextBox = new System.Windows.Forms.TextBox();
			this.secondAmountLabel = new System.Windows.Forms.Label();
			this.firstAmountTextBox = new System.Windows.Forms.TextBox();
			this.firstAmountLabel = new System.Windows.Forms.Label();
			this.optionsGroupBox = new System.Windows.Forms.GroupBox();
			this.fourthOptionCheckBox = new System.Windows.Forms.CheckBox();
			this.fourthOptionTextBox = new System.Windows.Forms.TextBox();
			this.fourthOptionLabel = new System.Windows.Forms.Label();
			this.thirdOptionCheckBox = new System.Windows.Forms.CheckBox();
			this.thirdOptionTextBox = new System.Windows.Forms.TextBox();
			this.firstOptionCheckBox = new System.Windows.Forms.CheckBox();
			this.secondOptionCheckBox = new System.Windows.Forms.CheckBox();
			this.firstOptionLabel = new System.Windows.Forms.Label();
			this.secondOptionTextBox = new System.Windows.Forms.TextBox();
			this.firstOptionTextBox = new System.Windows.Forms.TextBox();
			this.secondOptionLabel = new System.Windows.Forms.Label();
			this.thirdOptionLabel = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.scrollPanel = new System.Windows.Forms.Panel();
			this.amountsGroupBox.SuspendLayout();
			this.optionsGroupBox.SuspendLayout();
			this.scrollPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// amountsGroupBox
			// 
			this.amountsGroupBox.Controls.Add(this.thirdAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.thirdAmountLabel);
			this.amountsGroupBox.Controls.Add(this.secondAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.secondAmountLabel);
			this.amountsGroupBox.Controls.Add(this.firstAmountTextBox);
			this.amountsGroupBox.Controls.Add(this.firstAmountLabel);
			this.amountsGroupBox.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.amountsGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.amountsGroupBox.Location = new System.Drawing.Point(8, 168);
			this.amountsGroupBox.Name = IK.B(206121);
			this.amountsGroupBox.Size = new System.Drawing.Size(584, 128);
			this.amountsGroupBox.TabIndex = 0;
			this.amountsGroupBox.TabStop = false;
			this.amountsGroupBox.Text = IK.B(206144);
			// 
			// thirdAmountTextBox
			// 
			this.thirdAmountTextBox.Location = new System.Drawing.Point(456, 96);
			this.thirdAmountTextBox.Name = IK.B(206203);
			this.thirdAmountTextBox.Size = new System.Drawing.Size(100, 22);
			this.thirdAmountTextBox.TabIndex = 5;
			this.thirdAmountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.thirdAmountTextBox.TextChanged += new System.EventHandler(this.ThirdAmountTextBox_TextChanged);
			// 
			// thirdAmountLabel
			// 
			this.thirdAmountLabel.Location = new System.Drawing.Point(16, 96);
			this.thirdAmountLabel.Name = IK.B(206222);
			this.thirdAmountLabel.Size = new System.Drawing.Size(416, 23);
			this.thirdAmountLabel.TabIndex = 4;
			this.thirdAmountLabel.Text = IK.B(206247);
			// 
			// secondAmountTextBox
			// 
			this.secondAmountTextBox.Location = new System.Drawing.Point(456, 64);
			this.secondAmountTextBox.Name = IK.B(206358);
			this.secondAmountTextBox.Size = new System.Drawing.Size(100, 22);
			this.secondAmountTextBox.TabIndex = 3;
			this.secondAmountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.secondAmountTextBox.TextChanged += new System.EventHandler(this.SecondAmountTextBox_TextChanged);
			// 
			// secondAmountLabel
			// 
			this.secondAmountLabel.Location = new System.Drawing.Point(16, 64);
			this.secondAmountLabel.Name = IK.B(206383);
			this.secondAmountLabel.Size = new System.Drawing.Size(416, 32);
			this.secondAmountLabel.TabIndex = 2;
			this.secondAmountLabel.Text = IK.B(206414);
			// 
			// firstAmountTextBox
			// 
			this.firstAmountTextBox.Location = new System.Drawing.Point(456, 32);
			this.firstAmountTextBox.Name = IK.B(206483);
			this.firstAmountTextBox.Size = new System.Drawing.Size(100, 22);
			this.firstAmountTextBox.TabIndex = 1;
			this.firstAmountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.firstAmountTextBox.TextChanged += new System.EventHandler(this.FirstAmountTextBox_TextChanged);
			// 
			// firstAmountLabel
			// 
			this.firstAmountLabel.Location = new System.Drawing.Point(16, 32);
			this.firstAmountLabel.Name = IK.B(206500);
			this.firstAmountLabel.Size = new System.Drawing.Size(416, 23);
			this.firstAmountLabel.TabIndex = 0;
			this.firstAmountLabel.Text = IK.B(206523);
			// 
			// optionsGroupBox
			// 
			this.optionsGroupBox.Controls.Add(this.fourthOptionCheckBox);
			this.optionsGroupBox.Controls.Add(this.fourthOptionTextBox);
			this.optionsGroupBox.Controls.Add(this.fourthOptionLabel);
			this.optionsGroupBox.Controls.Add(this.thirdOptionCheckBox);
			this.optionsGroupBox.Controls.Add(this.thirdOptionTextBox);
			this.optionsGroupBox.Controls.Add(this.firstOptionCheckBox);
			this.optionsGroupBox.Controls.Add(this.secondOptionCheckBox);
			this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
			this.optionsGroupBox.Controls.Add(this.secondOptionTextBox);
			this.optionsGroupBox.Controls.Add(this.firstOptionTextBox);
			this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
			this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
			this.optionsGroupBox.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optionsGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.optionsGroupBox.Location = new System.Drawing.Point(8, 8);
			this.optionsGroupBox.Name = IK.B(206582);
			this.optionsGroupBox.Size = new System.Drawing.Size(584, 152);
			this.optionsGroupBox.TabIndex = 7;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = IK.B(206605);
			// 
			// fourthOptionCheckBox
			// 
			this.fourthOptionCheckBox.Location = new System.Drawing.Point(424, 120);
			this.fourthOptionCheckBox.Name = IK.B(206708);
			this.fourthOptionCheckBox.Size = new System.Drawing.Size(16, 24);
			this.fourthOptionCheckBox.TabIndex = 14;
			this.fourthOptionCheckBox.CheckedChanged += new System.EventHandler(this.FourthOptionCheckBox_CheckedChanged);
			// 
			// fourthOptionTextBox
			// 
			this.fourthOptionTextBox.Location = new System.Drawing.Point(456, 120);
			this.fourthOptionTextBox.Name = IK.B(206729);
			this.fourthOptionTextBox.ReadOnly = true;
			this.fourthOptionTextBox.Size = new System.Drawing.Size(100, 22);
			this.fourthOptionTextBox.TabIndex = 13;
			// 
			// fourthOptionLabel
			// 
			this.fourthOptionLabel.Location = new System.Drawing.Point(16, 120);
			this.fourthOptionLabel.Name = IK.B(206748);
			this.fourthOptionLabel.Size = new System.Drawing.Size(400, 23);
			this.fourthOptionLabel.TabIndex = 12;
			this.fourthOptionLabel.Text = IK.B(206773);
			// 
			// thirdOptionCheckBox
			// 
			this.thirdOptionCheckBox.Location = new System.Drawing.Point(424, 88);
			this.thirdOptionCheckBox.Name = IK.B(206860);
			this.thirdOptionCheckBox.Size = new System.Drawing.Size(16, 24);
			this.thirdOptionCheckBox.TabIndex = 11;
			this.thirdOptionCheckBox.CheckedChanged += new System.EventHandler(this.ThirdOptionCheckBox_CheckedChanged);
			// 
			// thirdOptionTextBox
			// 
			this.thirdOptionTextBox.Location = new System.Drawing.Point(456, 88);
			this.thirdOptionTextBox.Name = IK.B(206881);
			this.thirdOptionTextBox.ReadOnly = true;
			this.thirdOptionTextBox.Size = new System.Drawing.Size(100, 22);
			this.thirdOptionTextBox.TabIndex = 10;
			// 
			// firstOptionCheckBox
			// 
			this.firstOptionCheckBox.Location = new System.Drawing.Point(424, 24);
			this.firstOptionCheckBox.Name = IK.B(206900);
			this.firstOptionCheckBox.Size = new System.Drawing.Size(16, 24);
			this.firstOptionCheckBox.TabIndex = 7;
			this.firstOptionCheckBox.CheckedChanged += new System.EventHandler(this.FirstOptionCheckBox_CheckedChanged);
			// 
			// secondOptionCheckBox
			// 
			this.secondOptionCheckBox.Location = new System.Drawing.Point(424, 56);
			this.secondOptionCheckBox.Name = IK.B(206919);
			this.secondOptionCheckBox.Size = new System.Drawing.Size(16, 24);
			this.secondOptionCheckBox.TabIndex = 6;
			this.secondOptionCheckBox.CheckedChanged += new System.EventHandler(this.SecondOptionCheckBox_CheckedChanged);
			// 
			// firstOptionLabel
			// 
			this.firstOptionLabel.Location = new System.Drawing.Point(16, 24);
			this.firstOptionLabel.Name = IK.B(206934);
			this.firstOptionLabel.Size = new System.Drawing.Size(304, 23);
			this.firstOptionLabel.TabIndex = 4;
			this.firstOptionLabel.Text = IK.B(206949);
			// 
			// secondOptionTextBox
			// 
			this.secondOptionTextBox.Location = new System.Drawing.Point(456, 56);
			this.secondOptionTextBox.Name = IK.B(207000);
			this.secondOptionTextBox.ReadOnly = true;
			this.secondOptionTextBox.Size = new System.Drawing.Size(100, 22);
			this.secondOptionTextBox.TabIndex = 3;
			// 
			// firstOptionTextBox
			// 
			this.firstOptionTextBox.Location = new System.Drawing.Point(456, 24);
			this.firstOptionTextBox.Name = IK.B(207013);
			this.firstOptionTextBox.ReadOnly = true;
			this.firstOptionTextBox.Size = new System.Drawing.Size(100, 22);
			this.firstOptionTextBox.TabIndex = 1;
			// 
			// secondOptionLabel
			// 
			this.secondOptionLabel.Location = new System.Drawing.Point(16, 56);
			this.secondOptionLabel.Name = IK.B(207022);
			this.secondOptionLabel.Size = new System.Drawing.Size(408, 24);
			this.secondOptionLabel.TabIndex = 8;
			this.secondOptionLabel.Text = IK.B(207041);
			// 
			// thirdOptionLabel
			// 
			this.thirdOptionLabel.Location = new System.Drawing.Point(16, 88);
			this.thirdOptionLabel.Name = IK.B(207140);
			this.thirdOptionLabel.Size = new System.Drawing.Size(416, 24);
			this.thirdOptionLabel.TabIndex = 9;
			this.thirdOptionLabel.Text = IK.B(207165);
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font(IK.B(323), (float)(9.75), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.Blue;
			this.titleLabel.Location = new System.Drawing.Point(24, 8);
			this.titleLabel.Name = IK.B(5224);
			this.titleLabel.Size = new System.Drawing.Size(600, 23);
			this.titleLabel.TabIndex = 8;
			this.titleLabel.Text = IK.B(207274);
			// 
			// scrollPanel
			// 
			this.scrollPanel.AutoScroll = true;
			this.scrollPanel.Controls.Add(this.optionsGroupBox);
			this.scrollPanel.Controls.Add(this.amountsGroupBox);
			this.scrollPanel.Location = new System.Drawing.Point(8, 32);
			this.scrollPanel.Name = IK.B(2028);
			this.scrollPanel.Size = new System.Drawing.Size(616, 344);
			this.scrollPanel.TabIndex = 9;
			// 
			// AddOnSettingsControl
			// 
			this.Controls.Add(this.scrollPanel);
			this.Controls.Add(this.titleLabel);
			this.Name = IK.B(207428);
			this.Size = new System.Drawing.Size(640, 384);
			this.amountsGroupBox.ResumeLayout(false);
			this.amountsGroupBox.PerformLayout();
			this.optionsGroupBox.ResumeLayout(false);
			this.optionsGroupBox.PerformLayout();
			this.scrollPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		} // InitializeComponent
		#endregion


		#region Control event handlers
		/// <summary>
		/// A key passes only when IG.D returns true for the box's current text and the typed
		/// character; otherwise it is marked handled and the box ignores it. A sender that is not a
		/// TextBox leaves Handled unchanged. Pasted text does not raise KeyPress, so it is not
		/// checked here.
		/// </summary>
		private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox textBox;

			if ((textBox = sender as TextBox) == null) return;

			if (IG.D(textBox.Text, e.KeyChar) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		} // AmountTextBox_KeyPress

		/// <summary>
		/// Writes under IK.B(207471), the same key the constructor reads, and shows IK.B(207451) or
		/// IK.B(1997) in the read-only box.
		/// </summary>
		private void FirstOptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (firstOptionCheckBox.Checked == true)
			{
				firstOptionTextBox.Text = IK.B(207451);

				this.taxData.VD(IK.B(207462), IK.B(207471), IK.B(5436));
			}
			else
			{
				firstOptionTextBox.Text = IK.B(1997);

				this.taxData.VD(IK.B(207462), IK.B(207471), IK.B(5439));
			}
		} // FirstOptionCheckBox_CheckedChanged

		/// <summary>
		/// The user can change this only when OB was true at construction, since otherwise the box
		/// is disabled.
		/// </summary>
		private void SecondOptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (secondOptionCheckBox.Checked == true)
			{
				secondOptionTextBox.Text = IK.B(207451);

				this.taxData.VD(IK.B(207462), IK.B(207484), IK.B(5436));
			}
			else
			{
				secondOptionTextBox.Text = IK.B(1997);

				this.taxData.VD(IK.B(207462), IK.B(207484), IK.B(5439));
			}
		} // SecondOptionCheckBox_CheckedChanged

		/// <summary>
		/// Empty text stores 0.0 without calling IG.F. Any other text goes to IG.F unchanged, so
		/// IG.F decides what partial input such as a lone sign becomes.
		/// </summary>
		private void FirstAmountTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (firstAmountTextBox.Text.Length != 0)
			{
				this.taxData.VD(IK.B(207462), IK.B(207497), IG.F(firstAmountTextBox.Text));
			}
			else
			{
				this.taxData.VD(IK.B(207462), IK.B(207497), 0.0);
			}
		} // FirstAmountTextBox_TextChanged

		private void SecondAmountTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (secondAmountTextBox.Text.Length != 0)
			{
				this.taxData.VD(IK.B(207462), IK.B(207514), IG.F(secondAmountTextBox.Text));
			}
			else
			{
				this.taxData.VD(IK.B(207462), IK.B(207514), 0.0);
			}
		} // SecondAmountTextBox_TextChanged

		/// <summary>
		/// The third and fourth options show IK.B(207527) when checked, where the first two show
		/// IK.B(207451).
		/// </summary>
		private void ThirdOptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (thirdOptionCheckBox.Checked == true)
			{
				thirdOptionTextBox.Text = IK.B(207527);

				this.taxData.VD(IK.B(207462), IK.B(207538), IK.B(5436));
			}
			else
			{
				thirdOptionTextBox.Text = IK.B(1997);

				this.taxData.VD(IK.B(207462), IK.B(207538), IK.B(5439));
			}
		} // ThirdOptionCheckBox_CheckedChanged

		/// <summary>
		/// Same empty-to-0.0 rule as the other amounts, under key IK.B(207551).
		/// </summary>
		private void ThirdAmountTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (thirdAmountTextBox.Text.Length != 0)
			{
				this.taxData.VD(IK.B(207462), IK.B(207551), IG.F(thirdAmountTextBox.Text));
			}
			else
			{
				this.taxData.VD(IK.B(207462), IK.B(207551), 0.0);
			}
		} // ThirdAmountTextBox_TextChanged

		private void FourthOptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (fourthOptionCheckBox.Checked == true)
			{
				fourthOptionTextBox.Text = IK.B(207527);

				this.taxData.VD(IK.B(207462), IK.B(207564), IK.B(5436));
			}
			else
			{
				fourthOptionTextBox.Text = IK.B(1997);

				this.taxData.VD(IK.B(207462), IK.B(207564), IK.B(5439));
			}
		} // FourthOptionCheckBox_CheckedChanged
		#endregion


		/// <summary>
		/// Returns early when JE.C equals HUB.D. Otherwise it replaces both group captions, seven
		/// labels and the title. No text box is touched, so the values loaded by the constructor
		/// remain.
		/// </summary>
		private void LocalizeLabels()
		{
			if (JE.C == HUB.D) return;

			amountsGroupBox.Text = IK.B(207577);
			thirdAmountLabel.Text = IK.B(207668);
			secondAmountLabel.Text = IK.B(207836);
			firstAmountLabel.Text = IK.B(207925);
			optionsGroupBox.Text = IK.B(208014);
			fourthOptionLabel.Text = IK.B(208111);
			firstOptionLabel.Text = IK.B(208226);
			secondOptionLabel.Text = IK.B(208255);
			thirdOptionLabel.Text = IK.B(208358);
			titleLabel.Text = IK.B(208453);
		} // LocalizeLabels
	}
}
