/*
 * Shows a prompt panel with a message and one button. The button opens an MBL6130Info dialog on
 * the shared tax engine and, once that dialog closes, raises ProcessMB40Set so the host can react.
 * CanContinue reads the same engine to decide whether filing may go ahead.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
#endregion

//////////////////////////////////////////////////
namespace ZenleRex {
	public class NetfileMB40PromptCtrl : System.Windows.Forms.Panel,NetfilePromptInt {
		private TaxEngineManager taxEng;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lb1;
		private MyXPButton cmdyes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NetfileMB40PromptCtrl(TaxEngineManager taxEngine) {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			taxEng = taxEngine;
			// InitializeComponent must run first because it creates cmdyes; the French caption
			// then replaces the English one set there.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
				cmdyes.Text = "Obtenir Nro MFP";
			}
		}
		

		public delegate void ProcessMB40SetEventHandler(object sender);
		public event ProcessMB40SetEventHandler ProcessMB40Set;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lb1 = new System.Windows.Forms.Label();
			this.cmdyes = new MyXPButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cmdyes,
																					this.lb1});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(592, 72);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.NetfileONS1PromptCtrl_Enter);
			// 
			// lb1
			// 
			this.lb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lb1.ForeColor = System.Drawing.Color.Blue;
			this.lb1.Location = new System.Drawing.Point(8, 16);
			this.lb1.Name = "lb1";
			this.lb1.Size = new System.Drawing.Size(504, 48);
			this.lb1.TabIndex = 19;
			this.lb1.Text = "This file can only be submitted after a valid Nova Scotia Health Plan number has" +
				" been obtained from Revenue Services of British Columbia.";
			// 
			// cmdyes
			// 
			this.cmdyes.Location = new System.Drawing.Point(520, 24);
			this.cmdyes.Name = "cmdyes";
			this.cmdyes.BtnShape = emunType.BtnShape.Rectangle;
			this.cmdyes.BtnStyle = emunType.XPStyle.Blue;
			this.cmdyes.Size = new System.Drawing.Size(64, 23);
			this.cmdyes.TabIndex = 20;
			this.cmdyes.Text = "Get MHP #";
			this.cmdyes.Click += new System.EventHandler(this.cmdyes_Click);
			// 
			// NetfileMB40PromptCtrl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(608, 86);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "NetfileMB40PromptCtrl";
			this.Text = "MB428 Health Plan Number Setup";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Write-only; replaces the message text that InitializeComponent sets.
		/// </summary>
		public string LabelText {
			set {
				lb1.Text = value;
			}
		}

		private void NetfileONS1PromptCtrl_Enter(object sender, System.EventArgs e) {
			
		}

		/// <summary>
		/// Treats values within a millionth of zero as zero: 5E-7 gives false, while 2E-6 or -2E-6
		/// gives true. NaN fails both comparisons, so it counts as non-zero.
		/// </summary>
		private bool IsNonZero(double x) {
			return !(x > -1.0E-06) || !(x < 1.0E-6);
		}

		/// <summary>
		/// True only when k41 and k7 of Form1Nova are both non-zero and the ou5 field of Form1 is a
		/// non-empty string; any other combination returns false.
		/// </summary>
		public bool CanContinue() {
			string clientPostalCode = taxEng.GetData("Form1","ou5").ToString();
			if (IsNonZero(taxEng.GetValue("Form1Nova","k41"))) {
				if (IsNonZero(taxEng.GetValue("Form1Nova","k7"))) {
					return (clientPostalCode.Length != 0);
				} 
			}
			return false;
		}

		private void cmdyes_Click(object sender, System.EventArgs e) {
			MBL6130Info mfpinfo = new MBL6130Info(taxEng);
			// ShowDialog blocks, so the event fires only after the dialog closes, whatever result
			// it returns.
			mfpinfo.ShowDialog();
			ProcessMB40Set(this);
		}

	
	
	}
}
