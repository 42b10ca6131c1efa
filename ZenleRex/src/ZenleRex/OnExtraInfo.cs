/*
 * A user control that edits household deduction data held by a TaxEngineManager, laid out in two
 * group boxes of text boxes and check boxes. The constructor reads each stored value through
 * GetData under one shared section key. Because the designer has already wired the event handlers
 * by then, filling the controls also fires those handlers. Each handler writes its value back
 * through SetData under the same section key. Label texts are swapped for English at the end
 * unless the form language is French.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{

    public class OnExtraInfo : UserControl
	{
        /// <summary>
        /// Shared by the constructor and every handler, with no null check, so the constructor
        /// needs a non-null manager.
        /// </summary>
        TaxEngineManager _engineMgr;
		
        private Label			label1;
		private TextBox			txtWife;
		private GroupBox		groupWidow;
		private Label			label2;
		private TextBox			txtChildren;
		private Label			label3;
		private TextBox			txtAmount;
		private Label			lblAmount2;
		private CheckBox		chkForvalterskab;

		private GroupBox		groupSingle;
		private CheckBox		chkHusbandOver65;
		private Label			label4;
		private TextBox			txtHusbandOver65;
		private TextBox			txtWife32Plus;
		private CheckBox		chkWife32Plus;
		private Label			label7;

		private System.ComponentModel.Container _timerComponents = null;

		public OnExtraInfo(TaxEngineManager engineMgr)
		{
			InitializeComponent();

			_engineMgr = engineMgr;

			if (!_engineMgr.IsMaried)
			{
				chkForvalterskab.Enabled = false;
			}
			
			// A check box that becomes checked here fires its CheckedChanged handler. The handler
			// fills its read-only text box and writes the flag back. A box that stays unchecked
			// raises no event, so its text box stays empty.
			chkHusbandOver65.Checked = _engineMgr.GetData(Strings.Get(38438),Strings.Get(138891)).Equals(Strings.Get(13471));
			chkForvalterskab.Checked = _engineMgr.GetData(Strings.Get(38438),Strings.Get(138908)).Equals(Strings.Get(13471));
			txtWife.Text = _engineMgr.GetData(Strings.Get(38438),Strings.Get(138925)).ToString();
			txtChildren.Text = _engineMgr.GetData(Strings.Get(38438),Strings.Get(24612)).ToString();
			txtAmount.Text = _engineMgr.GetData(Strings.Get(38438),Strings.Get(24731)).ToString();
			
			// The length guard keeps Substring(0,2) from throwing on a value shorter than two
			// characters. Checking the box runs chkWife32Plus_CheckedChanged, which replaces the
			// loaded txtAmount text.
			if ( txtAmount.Text.Length >= 2)
				if (txtAmount.Text.Substring(0,2).Equals(Strings.Get(7530)))
				{
					chkWife32Plus.Checked = true;
				}

            SetOnExtraInfoLanguage();
		}

		/// <summary>
		/// When disposing is true the container is disposed first; base.Dispose then releases the
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (_timerComponents != null)
				{
					_timerComponents.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.groupWidow = new System.Windows.Forms.GroupBox();
            this.chkWife32Plus = new System.Windows.Forms.CheckBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtChildren = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWife = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupSingle = new System.Windows.Forms.GroupBox();
            this.chkHusbandOver65 = new System.Windows.Forms.CheckBox();
            this.chkForvalterskab = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHusbandOver65 = new System.Windows.Forms.TextBox();
            this.txtWife32Plus = new System.Windows.Forms.TextBox();
            this.lblAmount2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupWidow.SuspendLayout();
            this.groupSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWidow
            // 
            this.groupWidow.Controls.Add(this.chkWife32Plus);
            this.groupWidow.Controls.Add(this.txtAmount);
            this.groupWidow.Controls.Add(this.label3);
            this.groupWidow.Controls.Add(this.txtChildren);
            this.groupWidow.Controls.Add(this.label2);
            this.groupWidow.Controls.Add(this.txtWife);
            this.groupWidow.Controls.Add(this.label1);
            this.groupWidow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupWidow.ForeColor = System.Drawing.Color.Blue;
            this.groupWidow.Location = new System.Drawing.Point(16, 64);
            this.groupWidow.Name = "groupWidow";
            this.groupWidow.Size = new System.Drawing.Size(584, 128);
            this.groupWidow.TabIndex = 0;
            this.groupWidow.TabStop = false;
            this.groupWidow.Text = "Gruppe: Enke/enkemand/skilt";
            // 
            // chkWife32Plus
            // 
            this.chkWife32Plus.Location = new System.Drawing.Point(416, 96);
            this.chkWife32Plus.Name = "chkWife32Plus";
            this.chkWife32Plus.Size = new System.Drawing.Size(16, 24);
            this.chkWife32Plus.TabIndex = 6;
            this.chkWife32Plus.CheckedChanged += new System.EventHandler(this.chkWife32Plus_CheckedChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(440, 96);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.TabIndex = 5;
            this.txtAmount.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Husstandsfradrag";
            // 
            // txtChildren
            // 
            this.txtChildren.Location = new System.Drawing.Point(440, 64);
            this.txtChildren.Name = "txtChildren";
            this.txtChildren.TabIndex = 3;
            this.txtChildren.Text = "";
            this.txtChildren.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtChildren.TextChanged += new System.EventHandler(this.txtChildren_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Antal børn under 18 år";
            // 
            // txtWife
            // 
            this.txtWife.Location = new System.Drawing.Point(440, 32);
            this.txtWife.Name = "txtWife";
            this.txtWife.TabIndex = 1;
            this.txtWife.Text = "";
            this.txtWife.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtWife.TextChanged += new System.EventHandler(this.txtWife_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Deklarantens indtægt";
            // 
            // groupSingle
            // 
            this.groupSingle.Controls.Add(this.label7);
            this.groupSingle.Controls.Add(this.chkHusbandOver65);
            this.groupSingle.Controls.Add(this.chkForvalterskab);
            this.groupSingle.Controls.Add(this.label4);
            this.groupSingle.Controls.Add(this.txtHusbandOver65);
            this.groupSingle.Controls.Add(this.txtWife32Plus);
            this.groupSingle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSingle.ForeColor = System.Drawing.Color.Blue;
            this.groupSingle.Location = new System.Drawing.Point(16, 224);
            this.groupSingle.Name = "groupSingle";
            this.groupSingle.Size = new System.Drawing.Size(584, 128);
            this.groupSingle.TabIndex = 7;
            this.groupSingle.TabStop = false;
            this.groupSingle.Text = "Gruppe: Enlige";
            // 
            // chkHusbandOver65
            // 
            this.chkHusbandOver65.Location = new System.Drawing.Point(416, 32);
            this.chkHusbandOver65.Name = "chkHusbandOver65";
            this.chkHusbandOver65.Size = new System.Drawing.Size(16, 24);
            this.chkHusbandOver65.TabIndex = 7;
            this.chkHusbandOver65.CheckedChanged += new System.EventHandler(this.chkHusbandOver65_CheckedChanged);
            // 
            // chkForvalterskab
            // 
            this.chkForvalterskab.Location = new System.Drawing.Point(416, 64);
            this.chkForvalterskab.Name = "chkForvalterskab";
            this.chkForvalterskab.Size = new System.Drawing.Size(16, 24);
            this.chkForvalterskab.TabIndex = 6;
            this.chkForvalterskab.CheckedChanged += new System.EventHandler(this.chkForvalterskab_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "Alene-forsørger";
            // 
            // txtHusbandOver65
            // 
            this.txtHusbandOver65.Location = new System.Drawing.Point(440, 64);
            this.txtHusbandOver65.Name = "txtHusbandOver65";
            this.txtHusbandOver65.ReadOnly = true;
            this.txtHusbandOver65.TabIndex = 3;
            this.txtHusbandOver65.Text = "";
            // 
            // txtWife32Plus
            // 
            this.txtWife32Plus.Location = new System.Drawing.Point(440, 32);
            this.txtWife32Plus.Name = "txtWife32Plus";
            this.txtWife32Plus.ReadOnly = true;
            this.txtWife32Plus.TabIndex = 1;
            this.txtWife32Plus.Text = "";
            // 
            // lblAmount2
            // 
            this.lblAmount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount2.ForeColor = System.Drawing.Color.Blue;
            this.lblAmount2.Location = new System.Drawing.Point(24, 16);
            this.lblAmount2.Name = "lblAmount2";
            this.lblAmount2.Size = new System.Drawing.Size(568, 48);
            this.lblAmount2.TabIndex = 8;
            this.lblAmount2.Text = "Væsentlig ændring i deklarantens indkomstforhold";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(24, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(384, 40);
            this.label7.TabIndex = 8;
            this.label7.Text = "Barnet er ikke fyldt 15 år og er ikke opholdsberettiget enlig udlænding som nævnt" +
                " i indkomstskattelovens § 10, stk. 3.";
            // 
            // OnExtraInfo
            // 
            this.Controls.Add(this.groupWidow);
            this.Controls.Add(this.groupSingle);
            this.Controls.Add(this.lblAmount2);
            this.Name = "OnExtraInfo";
            this.Size = new System.Drawing.Size(616, 416);
            this.groupWidow.ResumeLayout(false);
            this.groupSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region Event Handler
        /// <summary>
        /// Both txtWife and txtChildren use this handler. Setting Handled to true drops the typed
        /// key when UtilityCtrl.IsAmount rejects it for the current text.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == null)
                return;

            if (UtilityCtrl.IsAmount(textBox.Text, e.KeyChar) == true)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void chkWife32Plus_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWife32Plus.Checked)
            {
                txtAmount.Text = Strings.Get(138871);
            }
            else
            {
                txtAmount.Text = Strings.Get(63767);
            }

            _engineMgr.SetData(Strings.Get(38438), Strings.Get(24731), Convert.ToDouble(txtAmount.Text));
        }

        /// <summary>
        /// This box drives txtWife32Plus and stores one of two flag strings, the checked one
        /// matching the string the constructor compares against.
        /// </summary>
        private void chkHusbandOver65_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHusbandOver65.Checked)
            {
                txtWife32Plus.Text = Strings.Get(138880);
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(138891), Strings.Get(13471));
            }
            else
            {
                txtWife32Plus.Text = Strings.Get(63767);
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(138891), Strings.Get(102840));
            }
        }

        /// <summary>
        /// Same pattern as chkHusbandOver65, but under a separate data key and with
        /// txtHusbandOver65 as its display box.
        /// </summary>
        private void chkForvalterskab_CheckedChanged(object sender, EventArgs e)
        {
            if (chkForvalterskab.Checked)
            {
                txtHusbandOver65.Text = Strings.Get(138880);
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(138908), Strings.Get(13471));
            }
            else
            {
                txtHusbandOver65.Text = Strings.Get(63767);
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(138908), Strings.Get(102840));
            }
        }

        /// <summary>
        /// An empty box stores 0.0. Text that fails to parse, such as "12a", leaves the last stored
        /// value unchanged.
        /// </summary>
        private void txtWife_TextChanged(object sender, EventArgs e)
        {
            if (txtWife.Text.Length != 0)
            {
                double wifeAmount;
                if (double.TryParse(txtWife.Text, out wifeAmount))
                {
                    _engineMgr.SetData(Strings.Get(38438), Strings.Get(138925), wifeAmount);
                }
            }
            else
            {
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(138925), 0.0);
            }
        }

        /// <summary>
        /// Same rules as txtWife_TextChanged: empty stores 0.0, and unparsable text keeps the
        /// previous value.
        /// </summary>
        private void txtChildren_TextChanged(object sender, EventArgs e)
        {
            if (txtChildren.Text.Length != 0)
            {
                double childrenAmount;
                if (double.TryParse(txtChildren.Text, out childrenAmount))
                {
                    _engineMgr.SetData(Strings.Get(38438), Strings.Get(24612), childrenAmount);
                }
            }
            else
            {
                _engineMgr.SetData(Strings.Get(38438), Strings.Get(24612), 0.0);
            }
        }

        #endregion

        #region Language Localization

        private void SetOnExtraInfoLanguage()
        {
            // For French the designer's texts stay in place; any other language gets the English
            // texts below.
            if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
                return;

            // Group box 
            groupWidow.Text = "Single person group";
            label1.Text = "Declarant's income amount";
            label2.Text = "Number of children under 18 years old";
            label3.Text = "Household deduction";
            groupSingle.Text = "Single parent group";
            label4.Text = "Single parent";
            lblAmount2.Text = "Legally significant change in declarant's income condition";
            label7.Text = "Eligible foreigner child";
        }
        #endregion
    }
}
