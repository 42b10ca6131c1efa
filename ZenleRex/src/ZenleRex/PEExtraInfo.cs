/*
 * A user control that edits three client-info values held by a TaxEngineManager: a spouse-deceased
 * flag, a prior net income and an amount paid to a spouse. The constructor builds the controls and
 * then loads each value from the engine into its control. Because the handlers are already wired,
 * those loads can fire the change handlers, which write the values back. After that, each checkbox
 * change and each parsable amount edit goes to the engine at once. Amount boxes filter keystrokes,
 * and labels switch to French unless the form language is English.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Extra information Control for Person
	/// </summary>
	public class PEExtraInfo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shared store: read in the constructor and written by every change handler.
		/// </summary>
		TaxEngineManager	engineMgr;

		#region "UI contrl"
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cbxIsSpouseDeceased;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPriorMarriedNetIncome;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.TextBox txtPaymentToEx;
		private System.Windows.Forms.Label label23;
		#endregion

		private System.ComponentModel.Container components = null;

		#region  "IPEForm"
		public PEExtraInfo(TaxEngineManager engineMgr) { 
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Must be assigned before the loads below, since setting Checked or Text can fire
			// handlers that call engineMgr.
			this.engineMgr					= engineMgr;

			this.cbxIsSpouseDeceased.Checked = engineMgr.GetData(TaxDataDefine.CLIENT_INFO, EngineData.IS_SPOUSE_DECEASED_1ST_YES).Equals(TaxConst.YES);
			this.txtPriorMarriedNetIncome.Text = engineMgr.GetData(TaxDataDefine.CLIENT_INFO, EngineData.PRIOR_NET_INCOME).ToString();
			this.txtPaymentToEx.Text = engineMgr.GetData(TaxDataDefine.CLIENT_INFO, EngineData.ALIMONY_PAID_TO_SPOUSE).ToString();
			// When IsMaried is false, prior net income cannot be edited. For a married client
			// whose stored deceased answer is an empty string, the box defaults to checked, and
			// the CheckedChanged handler then stores YES.
			if( !engineMgr.IsMaried ) {
				this.txtPriorMarriedNetIncome.Enabled = false;
			} else {
				if(!cbxIsSpouseDeceased.Checked) {
					if(engineMgr.GetString(TaxDataDefine.CLIENT_INFO, EngineData.IS_SPOUSE_DECEASED_1ST_YES).Length == 0)
						cbxIsSpouseDeceased.Checked = true; 
				}
			}
			SetLanguageText();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbxIsSpouseDeceased = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPriorMarriedNetIncome = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.txtPaymentToEx = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbxIsSpouseDeceased,
																					this.label2,
																					this.txtPriorMarriedNetIncome,
																					this.label3});
			this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.ForeColor = System.Drawing.Color.Blue;
			this.groupBox2.Location = new System.Drawing.Point(16, 152);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(584, 128);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Married After 1994";
			// 
			// cbxIsSpouseDeceased
			// 
			this.cbxIsSpouseDeceased.Location = new System.Drawing.Point(440, 24);
			this.cbxIsSpouseDeceased.Name = "cbxIsSpouseDeceased";
			this.cbxIsSpouseDeceased.Size = new System.Drawing.Size(16, 24);
			this.cbxIsSpouseDeceased.TabIndex = 6;
			this.cbxIsSpouseDeceased.CheckedChanged += new System.EventHandler(this.cbxIsSpouseDeceased_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(416, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "If your spouse or common-law partner was deceased before December 31,";
			// 
			// txtPriorMarriedNetIncome
			// 
			this.txtPriorMarriedNetIncome.Location = new System.Drawing.Point(440, 64);
			this.txtPriorMarriedNetIncome.Name = "txtPriorMarriedNetIncome";
			this.txtPriorMarriedNetIncome.TabIndex = 3;
			this.txtPriorMarriedNetIncome.Text = "";
			this.txtPriorMarriedNetIncome.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtPriorMarriedNetIncome.TextChanged += new System.EventHandler(this.txtPriorMarriedNetIncome_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(408, 48);
			this.label3.TabIndex = 2;
			this.label3.Text = "If your spouse is still alive before December 31, what was the total net income f" +
				"or the year?";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(568, 48);
			this.label1.TabIndex = 8;
			this.label1.Text = "This page is used to inform T1 File that you need understand why and support the" +
				" calculation of your return.";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtPaymentToEx,
																					 this.label23});
			this.groupBox13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.ForeColor = System.Drawing.Color.Blue;
			this.groupBox13.Location = new System.Drawing.Point(8, 56);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(584, 72);
			this.groupBox13.TabIndex = 7;
			this.groupBox13.TabStop = false;
			// 
			// txtPaymentToEx
			// 
			this.txtPaymentToEx.Location = new System.Drawing.Point(440, 24);
			this.txtPaymentToEx.Name = "txtPaymentToEx";
			this.txtPaymentToEx.TabIndex = 3;
			this.txtPaymentToEx.Text = "";
			this.txtPaymentToEx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtPaymentToEx.TextChanged += new System.EventHandler(this.txtPaymentToEx_TextChanged);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 24);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(408, 32);
			this.label23.TabIndex = 2;
			this.label23.Text = "If you paid child support, spousal support, or alimony during the year in respect" +
				" to the current spouse or common-law partner, enter the total amount";
			// 
			// PEExtraInfo
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox2,
																		  this.groupBox13,
																		  this.label1});
			this.Name = "PEExtraInfo";
			this.Size = new System.Drawing.Size(616, 416);
			this.groupBox2.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rejects a keystroke by marking it handled when UtilityCtrl.IsAmount refuses the current
		/// text with the typed character. Both amount boxes share this handler.
		/// </summary>
		private void KeyPress(object sender, KeyPressEventArgs e) {
			TextBox tb	= sender as TextBox;
			if(tb == null)
				return;
			
			if(UtilityCtrl.IsAmount(tb.Text, e.KeyChar))
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// Stores YES or NO on every flip of the box, including flips made in the constructor.
		/// </summary>
		private void cbxIsSpouseDeceased_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.cbxIsSpouseDeceased.Checked)
				engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.IS_SPOUSE_DECEASED_1ST_YES
					, TaxConst.YES);
			else 
				engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.IS_SPOUSE_DECEASED_1ST_YES
					, TaxConst.NO);
		}

		/// <summary>
		/// Empty text stores 0. Text that fails to parse stores nothing, so the previous engine
		/// value stays. A null provider means the current culture is used, so under an English
		/// culture "1,234.5" stores 1234.5.
		/// </summary>
		private void txtPriorMarriedNetIncome_TextChanged(object sender, System.EventArgs e)
		{
			if(this.txtPriorMarriedNetIncome.Text.Length > 0) {
				double amount;
				if(Double.TryParse(this.txtPriorMarriedNetIncome.Text, NumberStyles.Float | NumberStyles.AllowThousands, null, out amount))
					engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.PRIOR_NET_INCOME, amount);
			}
			else 
				engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.PRIOR_NET_INCOME, (double)0);
		}

		#region "Language"
		/// <summary>
		/// English keeps the designer text. Any other language replaces the text of groupBox2 and
		/// of the four labels.
		/// </summary>
		private void SetLanguageText() {
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.ENGLISH)
				return;

			groupBox2.Text = "S'il Ŕtait marié avant 1994";
			label2.Text = "Si votre conjoint[e] ou votre conjoint[e] de fait (X 'markéd')dés" +
				"irez opter pour la déclaration de revenus conjointe, écrivez votre numéro d'assurance soc" +
				"iale dans la boîte suivante";
			label3.Text = "Si votre conjoint ou conjoint de fait est toujours vivant au 31 décembre, q" +
				"uel était le revenu net pour l'année?";
			label1.Text = "Cette page sert aux renseignements supplémentaires pour le service du dépouillement";
			label23.Text = "Si vous avez payé une pension alimentaire pour enfant ou une pension alimentaire " +
				"entre ex-conjoint au cours de l'année à l'égard du conjoint actuel, écrivez le m" +
				"ontant total.";
		}
		#endregion

		/// <summary>
		/// Same rules as the prior net income handler, applied to the amount paid to a spouse:
		/// empty stores 0 and unparsable text stores nothing.
		/// </summary>
		private void txtPaymentToEx_TextChanged(object sender, System.EventArgs e)
		{
			if(this.txtPaymentToEx.Text.Length > 0) {
				double amount;
				if(Double.TryParse(this.txtPaymentToEx.Text, NumberStyles.Float | NumberStyles.AllowThousands, null, out amount))
					engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.ALIMONY_PAID_TO_SPOUSE, amount);
			}
			else 
				engineMgr.SetData(TaxDataDefine.CLIENT_INFO, EngineData.ALIMONY_PAID_TO_SPOUSE, (double)0);
		}
	}
}
