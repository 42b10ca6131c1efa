/*
 * User control that edits two fields of one section of a ZUB: a check box bound to a flag field
 * and a text box holding a numeric amount. The constructor loads both values through OE, and the
 * change handlers write each edit back through VD. Because the handlers are attached in
 * InitializeComponent, the constructor's own assignments also fire them and write the values
 * straight back. When data.OB is false the amount box is disabled. When JE.C is nonzero,
 * alternative label texts replace the defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D; 

using System.Windows.Forms;

using Crownwood.Magic.Controls;

namespace A
{
	public sealed class IC : UserControl 
	{
        private ZUB data;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.CheckBox optionCheckBox;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.Label amountLabel;

        private System.ComponentModel.Container components = null;

        public IC(ZUB data)
        {
            this.InitializeComponent();
            this.data = data;
            // Checked is true only when the stored value equals the same string
            // OnOptionCheckedChanged writes for the checked state.
            this.optionCheckBox.Checked 
				= ((data.OE(IK.B(5414), IK.B(5423))).Equals(IK.B(5436)));
            // Assigning Text raises TextChanged, so the amount is written back through IG.F before
            // any user edit.
            this.amountTextBox.Text =
                (data.OE(IK.B(5414), IK.B(5444)))
				.ToString();

            if (!this.data.OB)
            {
                this.amountTextBox.Enabled = false;
            }
            else
            {
                // An unchecked box whose ME result is empty is switched on, and that also writes
                // the checked value through VD.
                if (!this.optionCheckBox.Checked)
                {
                    if (this.data.ME(IK.B(5414), IK.B(5423)).Length == 0)
                    {
                        this.optionCheckBox.Checked = true;
                    }
                }
            }

            ApplyAlternateLanguage();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components  != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
       

        private void InitializeComponent()
        {

            this.optionsGroup = new GroupBox();
            this.optionCheckBox = new CheckBox();
            this.optionLabel = new Label();
            this.amountTextBox = new TextBox();
            this.amountLabel = new Label();
            this.headerLabel = new Label();
			this.optionsGroup.SuspendLayout();
			this.SuspendLayout();
            this.optionsGroup.Controls.Add(this.optionCheckBox);
            this.optionsGroup.Controls.Add(this.optionLabel);
            this.optionsGroup.Controls.Add(this.amountTextBox);
            this.optionsGroup.Controls.Add(this.amountLabel);
            this.optionsGroup.Font = new Font(IK.B(323), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.optionsGroup.ForeColor = Color.Blue;
            this.optionsGroup.Location = new Point(16, 64);
            this.optionsGroup.Name = IK.B(4737);
            this.optionsGroup.Size = new Size(584, 128);
            this.optionsGroup.TabIndex = 0;
            this.optionsGroup.TabStop = false;
            this.optionsGroup.Text = IK.B(4756);
            this.optionCheckBox.Location = new Point(440, 24);
            this.optionCheckBox.Name = IK.B(4857);
            this.optionCheckBox.Size = new Size(16, 24);
            this.optionCheckBox.TabIndex = 6;
            this.optionCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
            this.optionLabel.Location = new Point(16, 32);
            this.optionLabel.Name = IK.B(4880);
            this.optionLabel.Size = new Size(416, 23);
            this.optionLabel.TabIndex = 4;
            this.optionLabel.Text = IK.B(4909);
            this.amountTextBox.Location = new Point(440, 64);
            this.amountTextBox.Name = IK.B(4996);
            this.amountTextBox.TabIndex = 3;
            this.amountTextBox.Text = "";
            this.amountTextBox.KeyPress += new KeyPressEventHandler(this.OnAmountKeyPress);
            this.amountTextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);

            this.amountLabel.Location = new Point(16, 64);
            this.amountLabel.Name = IK.B(5021);
            this.amountLabel.Size = new Size(408, 48);
            this.amountLabel.TabIndex = 2;
            this.amountLabel.Text = IK.B(5052);

            this.headerLabel.Font = new Font(IK.B(323), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.headerLabel.ForeColor = Color.Blue;
            this.headerLabel.Location = new Point(24, 16);
            this.headerLabel.Name = IK.B(5224);
            this.headerLabel.Size = new Size(568, 48);
            this.headerLabel.TabIndex = 8;
            this.headerLabel.Text = IK.B(5237);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this.headerLabel);
            this.Name = IK.B(5391);
            this.Size = new Size(616, 416);
            this.optionsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// A key reaches the text box only when IG.D accepts it together with the current text;
        /// rejected keys are marked handled. Pasted text does not pass through KeyPress.
        /// </summary>
        private void OnAmountKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (null == textBox)
            {
                return;
            }

            if (IG.D(textBox.Text, e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void OnOptionCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optionCheckBox.Checked)
            {
				this.data.VD(IK.B(5414), IK.B(5423), IK.B(5436));
            }
            else
            {
                this.data.VD(IK.B(5414), IK.B(5423), IK.B(5439));
            }
        }

        /// <summary>
        /// Empty text stores 0 instead of passing an empty string to IG.F.
        /// </summary>
        private void OnAmountTextChanged(object sender, System.EventArgs e)
        {
            if (amountTextBox.Text.Length != 0)
            {
                this.data.VD(IK.B(5414), IK.B(5444), IG.F(this.amountTextBox.Text));
            }
            else
            {
                this.data.VD(IK.B(5414), IK.B(5444), (double)0);
            }
        }

        /// <summary>
        /// Only the four label texts change; the controls keep their positions and sizes.
        /// </summary>
        private void ApplyAlternateLanguage()
        {
            if (JE.C == 0)
            {
                return;
            }

            this.optionsGroup.Text = IK.B(5457);
            this.optionLabel.Text = IK.B(5627);
            this.amountLabel.Text = IK.B(5694);
            this.headerLabel.Text = IK.B(5880);
        }
    }
}
