/*
 * Edits a set of amounts held by the ZUB object passed to the constructor. On load it reads stored
 * values into the text boxes. Each edit recomputes two net amounts, each clamped at zero, and a
 * grand total. Accepting through the button bar writes the non-empty boxes back and hides the
 * form. Load, the TextChanged events of the amount boxes and the accept handler all go through
 * RecalculateTotals, so the displayed totals match the current text before anything is saved. All
 * amount boxes share one KeyPress filter and one Leave handler that keep their text in a common
 * format.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace A
{
	public sealed class DD : Form
	{
		/// <summary>
		/// Assigned only in the constructor. DD_Load reads from it and ButtonBar_Accept writes to
		/// it.
		/// </summary>
		private ZUB returnData;
		private GroupBox groupBox;
		private TextBox totalTextBox;
		private Label totalLabel;
		private Label line7Label;
		private TextBox line7TextBox;
		private TextBox line2TextBox;
		private Label line2Label;
		private TextBox line1TextBox;
		private Label line1Label;
		private TextBox line3TextBox;
		private Label line3Label;
		private Label line4Label;
		private TextBox line4TextBox;
		private TextBox firstSourceTextBox;
		private Label firstSourceLabel;
		private TextBox firstReductionTextBox;
		private TextBox firstNetTextBox;
		private TextBox firstNetTotalTextBox;
		private Label firstReductionLabel;
		private Label firstNetLabel;
		private Label secondNetLabel;
		private Label secondReductionLabel;
		private TextBox secondNetTotalTextBox;
		private Label secondSourceLabel;
		private TextBox secondSourceTextBox;
		private TextBox secondReductionTextBox;
		private TextBox secondNetTextBox;
		private TextBox line5TextBox;
		private Label line5Label;
		private TextBox line6TextBox;
		private Label line6Label;
		private VG buttonBar;
		private System.ComponentModel.Container components;
		/// <summary>
		/// returnData is assigned after InitializeComponent, but only DD_Load and ButtonBar_Accept
		/// read it, and both run later.
		/// </summary>
		public DD(ZUB returnData)
		{
			this.InitializeComponent();
			this.returnData = returnData;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.groupBox = new GroupBox();
			this.line6Label = new Label();
			this.line6TextBox = new TextBox();
			this.line5Label = new Label();
			this.line5TextBox = new TextBox();
			this.secondNetLabel = new Label();
			this.secondReductionLabel = new Label();
			this.secondNetTotalTextBox = new TextBox();
			this.secondSourceLabel = new Label();
			this.secondSourceTextBox = new TextBox();
			this.secondReductionTextBox = new TextBox();
			this.secondNetTextBox = new TextBox();
			this.firstNetLabel = new Label();
			this.firstReductionLabel = new Label();
			this.firstNetTotalTextBox = new TextBox();
			this.line7TextBox = new TextBox();
			this.line7Label = new Label();
			this.line4Label = new Label();
			this.line4TextBox = new TextBox();
			this.totalTextBox = new TextBox();
			this.totalLabel = new Label();
			this.line3TextBox = new TextBox();
			this.line2TextBox = new TextBox();
			this.line3Label = new Label();
			this.line2Label = new Label();
			this.firstSourceLabel = new Label();
			this.line1Label = new Label();
			this.firstSourceTextBox = new TextBox();
			this.firstReductionTextBox = new TextBox();
			this.firstNetTextBox = new TextBox();
			this.line1TextBox = new TextBox();
			this.buttonBar = new VG();
			this.groupBox.SuspendLayout();
			base.SuspendLayout();
			this.groupBox.Controls.Add(this.line6Label);
			this.groupBox.Controls.Add(this.line6TextBox);
			this.groupBox.Controls.Add(this.line5Label);
			this.groupBox.Controls.Add(this.line5TextBox);
			this.groupBox.Controls.Add(this.secondNetLabel);
			this.groupBox.Controls.Add(this.secondReductionLabel);
			this.groupBox.Controls.Add(this.secondNetTotalTextBox);
			this.groupBox.Controls.Add(this.secondSourceLabel);
			this.groupBox.Controls.Add(this.secondSourceTextBox);
			this.groupBox.Controls.Add(this.secondReductionTextBox);
			this.groupBox.Controls.Add(this.secondNetTextBox);
			this.groupBox.Controls.Add(this.firstNetLabel);
			this.groupBox.Controls.Add(this.firstReductionLabel);
			this.groupBox.Controls.Add(this.firstNetTotalTextBox);
			this.groupBox.Controls.Add(this.line7TextBox);
			this.groupBox.Controls.Add(this.line7Label);
			this.groupBox.Controls.Add(this.line4Label);
			this.groupBox.Controls.Add(this.line4TextBox);
			this.groupBox.Controls.Add(this.totalTextBox);
			this.groupBox.Controls.Add(this.totalLabel);
			this.groupBox.Controls.Add(this.line3TextBox);
			this.groupBox.Controls.Add(this.line2TextBox);
			this.groupBox.Controls.Add(this.line3Label);
			this.groupBox.Controls.Add(this.line2Label);
			this.groupBox.Controls.Add(this.firstSourceLabel);
			this.groupBox.Controls.Add(this.line1Label);
			this.groupBox.Controls.Add(this.firstSourceTextBox);
			this.groupBox.Controls.Add(this.firstReductionTextBox);
			this.groupBox.Controls.Add(this.firstNetTextBox);
			this.groupBox.Controls.Add(this.line1TextBox);
			this.groupBox.ForeColor = Color.Blue;
			this.groupBox.Location = new Point(16, 24);
			this.groupBox.Name = IK.B(13946);
			this.groupBox.Size = new Size(712, 488);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			this.line6Label.FlatStyle = FlatStyle.System;
			this.line6Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line6Label.Location = new Point(16, 376);
			this.line6Label.Name = IK.B(43279);
			this.line6Label.Size = new Size(456, 24);
			this.line6Label.TabIndex = 31;
			this.line6Label.Text = IK.B(43300);
			this.line6TextBox.Location = new Point(560, 376);
			this.line6TextBox.Name = IK.B(43351);
			this.line6TextBox.Size = new Size(120, 20);
			this.line6TextBox.TabIndex = 30;
			this.line6TextBox.Text = IK.B(1997);
			this.line6TextBox.TextAlign = HorizontalAlignment.Right;
			this.line6TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line6TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line6TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line5Label.FlatStyle = FlatStyle.System;
			this.line5Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line5Label.Location = new Point(16, 344);
			this.line5Label.Name = IK.B(43366);
			this.line5Label.Size = new Size(360, 24);
			this.line5Label.TabIndex = 29;
			this.line5Label.Text = IK.B(43385);
			this.line5TextBox.Location = new Point(560, 344);
			this.line5TextBox.Name = IK.B(43488);
			this.line5TextBox.Size = new Size(120, 20);
			this.line5TextBox.TabIndex = 28;
			this.line5TextBox.Text = IK.B(1997);
			this.line5TextBox.TextAlign = HorizontalAlignment.Right;
			this.line5TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line5TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line5TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.secondNetLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.secondNetLabel.Location = new Point(16, 176);
			this.secondNetLabel.Name = IK.B(43511);
			this.secondNetLabel.Size = new Size(232, 23);
			this.secondNetLabel.TabIndex = 27;
			this.secondNetLabel.Text = IK.B(43530);
			this.secondReductionLabel.Font = new Font(IK.B(323), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.secondReductionLabel.Location = new Point(16, 144);
			this.secondReductionLabel.Name = IK.B(43591);
			this.secondReductionLabel.Size = new Size(384, 23);
			this.secondReductionLabel.TabIndex = 26;
			this.secondReductionLabel.Text = IK.B(43612);
			this.secondNetTotalTextBox.Location = new Point(560, 176);
			this.secondNetTotalTextBox.Name = IK.B(43742);
			this.secondNetTotalTextBox.ReadOnly = true;
			this.secondNetTotalTextBox.Size = new Size(120, 20);
			this.secondNetTotalTextBox.TabIndex = 25;
			this.secondNetTotalTextBox.Text = IK.B(1997);
			this.secondNetTotalTextBox.TextAlign = HorizontalAlignment.Right;
			this.secondSourceLabel.Font = new Font(IK.B(323), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.secondSourceLabel.Location = new Point(16, 112);
			this.secondSourceLabel.Name = IK.B(43759);
			this.secondSourceLabel.Size = new Size(368, 32);
			this.secondSourceLabel.TabIndex = 22;
			this.secondSourceLabel.Text = IK.B(43774);
			this.secondSourceTextBox.Location = new Point(408, 112);
			this.secondSourceTextBox.Name = IK.B(43883);
			this.secondSourceTextBox.ReadOnly = true;
			this.secondSourceTextBox.Size = new Size(120, 20);
			this.secondSourceTextBox.TabIndex = 21;
			this.secondSourceTextBox.Text = IK.B(1997);
			this.secondSourceTextBox.TextAlign = HorizontalAlignment.Right;
			this.secondReductionTextBox.Location = new Point(408, 144);
			this.secondReductionTextBox.Name = IK.B(43892);
			this.secondReductionTextBox.Size = new Size(120, 20);
			this.secondReductionTextBox.TabIndex = 23;
			this.secondReductionTextBox.Text = IK.B(1997);
			this.secondReductionTextBox.TextAlign = HorizontalAlignment.Right;
			this.secondReductionTextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.secondReductionTextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.secondReductionTextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.secondNetTextBox.Location = new Point(408, 176);
			this.secondNetTextBox.Name = IK.B(43907);
			this.secondNetTextBox.ReadOnly = true;
			this.secondNetTextBox.Size = new Size(120, 20);
			this.secondNetTextBox.TabIndex = 24;
			this.secondNetTextBox.Text = IK.B(1997);
			this.secondNetTextBox.TextAlign = HorizontalAlignment.Right;
			this.firstNetLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.firstNetLabel.Location = new Point(16, 80);
			this.firstNetLabel.Name = IK.B(43922);
			this.firstNetLabel.Size = new Size(232, 23);
			this.firstNetLabel.TabIndex = 20;
			this.firstNetLabel.Text = IK.B(43945);
			this.firstReductionLabel.Font = new Font(IK.B(323), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.firstReductionLabel.Location = new Point(16, 48);
			this.firstReductionLabel.Name = IK.B(43984);
			this.firstReductionLabel.Size = new Size(232, 23);
			this.firstReductionLabel.TabIndex = 19;
			this.firstReductionLabel.Text = IK.B(44007);
			this.firstNetTotalTextBox.Location = new Point(560, 80);
			this.firstNetTotalTextBox.Name = IK.B(44058);
			this.firstNetTotalTextBox.ReadOnly = true;
			this.firstNetTotalTextBox.Size = new Size(120, 20);
			this.firstNetTotalTextBox.TabIndex = 18;
			this.firstNetTotalTextBox.Text = IK.B(1997);
			this.firstNetTotalTextBox.TextAlign = HorizontalAlignment.Right;
			this.line7TextBox.Location = new Point(560, 408);
			this.line7TextBox.Name = IK.B(42129);
			this.line7TextBox.Size = new Size(120, 20);
			this.line7TextBox.TabIndex = 13;
			this.line7TextBox.Text = IK.B(1997);
			this.line7TextBox.TextAlign = HorizontalAlignment.Right;
			this.line7TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line7TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line7TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line7Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line7Label.Location = new Point(16, 408);
			this.line7Label.Name = IK.B(42148);
			this.line7Label.Size = new Size(288, 24);
			this.line7Label.TabIndex = 12;
			this.line7Label.Text = IK.B(42159);
			this.line4Label.FlatStyle = FlatStyle.System;
			this.line4Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line4Label.Location = new Point(16, 312);
			this.line4Label.Name = IK.B(42306);
			this.line4Label.Size = new Size(288, 24);
			this.line4Label.TabIndex = 9;
			this.line4Label.Text = IK.B(42311);
			this.line4TextBox.Location = new Point(560, 312);
			this.line4TextBox.Name = IK.B(44077);
			this.line4TextBox.ReadOnly = true;
			this.line4TextBox.Size = new Size(120, 20);
			this.line4TextBox.TabIndex = 8;
			this.line4TextBox.Text = IK.B(1997);
			this.line4TextBox.TextAlign = HorizontalAlignment.Right;
			this.line4TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line4TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line4TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.totalTextBox.Location = new Point(560, 456);
			this.totalTextBox.Name = IK.B(42170);
			this.totalTextBox.ReadOnly = true;
			this.totalTextBox.Size = new Size(120, 20);
			this.totalTextBox.TabIndex = 7;
			this.totalTextBox.Text = IK.B(1997);
			this.totalTextBox.TextAlign = HorizontalAlignment.Right;
			this.totalLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.totalLabel.Location = new Point(16, 456);
			this.totalLabel.Name = IK.B(31459);
			this.totalLabel.Size = new Size(288, 23);
			this.totalLabel.TabIndex = 6;
			this.totalLabel.Text = IK.B(31476);
			this.line3TextBox.Location = new Point(560, 280);
			this.line3TextBox.Name = IK.B(44090);
			this.line3TextBox.ReadOnly = true;
			this.line3TextBox.Size = new Size(120, 20);
			this.line3TextBox.TabIndex = 5;
			this.line3TextBox.Text = IK.B(1997);
			this.line3TextBox.TextAlign = HorizontalAlignment.Right;
			this.line3TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line3TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line3TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line2TextBox.Location = new Point(560, 248);
			this.line2TextBox.Name = IK.B(44107);
			this.line2TextBox.ReadOnly = true;
			this.line2TextBox.Size = new Size(120, 20);
			this.line2TextBox.TabIndex = 3;
			this.line2TextBox.Text = IK.B(1997);
			this.line2TextBox.TextAlign = HorizontalAlignment.Right;
			this.line2TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line2TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line2TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.line3Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line3Label.Location = new Point(16, 280);
			this.line3Label.Name = IK.B(44126);
			this.line3Label.Size = new Size(288, 23);
			this.line3Label.TabIndex = 2;
			this.line3Label.Text = IK.B(44135);
			this.line2Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line2Label.Location = new Point(16, 248);
			this.line2Label.Name = IK.B(44182);
			this.line2Label.Size = new Size(288, 23);
			this.line2Label.TabIndex = 0;
			this.line2Label.Text = IK.B(44187);
			this.firstSourceLabel.Font = new Font(IK.B(323), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.firstSourceLabel.Location = new Point(16, 16);
			this.firstSourceLabel.Name = IK.B(44230);
			this.firstSourceLabel.Size = new Size(232, 23);
			this.firstSourceLabel.TabIndex = 15;
			this.firstSourceLabel.Text = IK.B(44247);
			this.line1Label.Font = new Font(IK.B(323), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.line1Label.Location = new Point(16, 216);
			this.line1Label.Name = IK.B(42354);
			this.line1Label.Size = new Size(224, 23);
			this.line1Label.TabIndex = 1;
			this.line1Label.Text = IK.B(44304);
			this.firstSourceTextBox.Location = new Point(408, 16);
			this.firstSourceTextBox.Name = IK.B(44345);
			this.firstSourceTextBox.ReadOnly = true;
			this.firstSourceTextBox.Size = new Size(120, 20);
			this.firstSourceTextBox.TabIndex = 14;
			this.firstSourceTextBox.Text = IK.B(1997);
			this.firstSourceTextBox.TextAlign = HorizontalAlignment.Right;
			this.firstReductionTextBox.Location = new Point(408, 48);
			this.firstReductionTextBox.Name = IK.B(44356);
			this.firstReductionTextBox.Size = new Size(120, 20);
			this.firstReductionTextBox.TabIndex = 16;
			this.firstReductionTextBox.Text = IK.B(1997);
			this.firstReductionTextBox.TextAlign = HorizontalAlignment.Right;
			this.firstReductionTextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.firstReductionTextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.firstReductionTextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.firstNetTextBox.Location = new Point(408, 80);
			this.firstNetTextBox.Name = IK.B(44373);
			this.firstNetTextBox.ReadOnly = true;
			this.firstNetTextBox.Size = new Size(120, 20);
			this.firstNetTextBox.TabIndex = 17;
			this.firstNetTextBox.Text = IK.B(1997);
			this.firstNetTextBox.TextAlign = HorizontalAlignment.Right;
			this.line1TextBox.Location = new Point(560, 216);
			this.line1TextBox.Name = IK.B(42225);
			this.line1TextBox.ReadOnly = true;
			this.line1TextBox.Size = new Size(120, 20);
			this.line1TextBox.TabIndex = 4;
			this.line1TextBox.Text = IK.B(1997);
			this.line1TextBox.TextAlign = HorizontalAlignment.Right;
			this.line1TextBox.TextChanged += new EventHandler(this.RecalculateTotals);
			this.line1TextBox.Leave += new EventHandler(this.AmountTextBox_Leave);
			this.line1TextBox.KeyPress += new KeyPressEventHandler(this.AmountTextBox_KeyPress);
			this.buttonBar.BackColor = Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = BorderStyle.FixedSingle;
			this.buttonBar.Dock = DockStyle.Bottom;
			this.buttonBar.Location = new Point(0, 530);
			this.buttonBar.Name = IK.B(1834);
			this.buttonBar.Size = new Size(754, 46);
			this.buttonBar.TabIndex = 2;
			this.buttonBar.L += new EventHandler(this.ButtonBar_Accept);
			this.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(754, 576);
			base.Controls.Add(this.buttonBar);
			base.Controls.Add(this.groupBox);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = IK.B(44390);
			base.ShowInTaskbar = false;
			this.Text = IK.B(44409);
			base.TopMost = true;
			base.Load += new EventHandler(this.DD_Load);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Each net is its source minus its reduction, clamped at zero. Both nets and the seven
		/// line amounts are then summed into the total, and empty boxes count as zero. Example:
		/// source 100 with reduction 30 gives net 70, while reduction 130 gives net 0 rather than
		/// -30. Any exception is caught and ignored, so boxes written before the failing step keep
		/// their new text and later boxes keep their old text.
		/// </summary>
		private void RecalculateTotals(object sender, EventArgs e)
		{
			double total = 0.0;
			try
			{
				double amount;
				double reduction;
				amount = reduction = 0.0;
				if (this.firstSourceTextBox.Text.Length != 0)
				{
					amount = IG.F(this.firstSourceTextBox.Text);
				}
				if (this.firstReductionTextBox.Text.Length != 0)
				{
					reduction = IG.F(this.firstReductionTextBox.Text);
				}
				amount -= reduction;
				if (amount < 0.0)
				{
					amount = 0.0;
				}
				total += amount;
				this.firstNetTotalTextBox.Text = amount.ToString();
				// If the formatted text lacks the IK.B(1976) substring, IK.B(2004) is appended.
				// The same rule is used for the second net, the total and in AmountTextBox_Leave.
				if (this.firstNetTotalTextBox.Text.IndexOf(IK.B(1976)) == -1)
				{
					this.firstNetTotalTextBox.Text += IK.B(2004);
				}
				// The net is shown in two boxes, and both always get the same text.
				this.firstNetTextBox.Text = this.firstNetTotalTextBox.Text;
				// Both values are reset so that empty boxes in the second pair count as zero
				// instead of carrying over the first pair's values.
				amount = (reduction = 0.0);
				if (this.secondSourceTextBox.Text.Length != 0)
				{
					amount = IG.F(this.secondSourceTextBox.Text);
				}
				if (this.secondReductionTextBox.Text.Length != 0)
				{
					reduction = IG.F(this.secondReductionTextBox.Text);
				}
				amount -= reduction;
				if (amount < 0.0)
				{
					amount = 0.0;
				}
				total += amount;
				this.secondNetTotalTextBox.Text = amount.ToString();
				if (this.secondNetTotalTextBox.Text.IndexOf(IK.B(1976)) == -1)
				{
					this.secondNetTotalTextBox.Text += IK.B(2004);
				}
				this.secondNetTextBox.Text = this.secondNetTotalTextBox.Text;
				// Line amounts are added as parsed, with no clamping.
				if (this.line2TextBox.Text.Length != 0)
				{
					total += IG.F(this.line2TextBox.Text);
				}
				if (this.line1TextBox.Text.Length != 0)
				{
					total += IG.F(this.line1TextBox.Text);
				}
				if (this.line3TextBox.Text.Length != 0)
				{
					total += IG.F(this.line3TextBox.Text);
				}
				if (this.line4TextBox.Text.Length != 0)
				{
					total += IG.F(this.line4TextBox.Text);
				}
				if (this.line7TextBox.Text.Length != 0)
				{
					total += IG.F(this.line7TextBox.Text);
				}
				if (this.line5TextBox.Text.Length != 0)
				{
					total += IG.F(this.line5TextBox.Text);
				}
				if (this.line6TextBox.Text.Length != 0)
				{
					total += IG.F(this.line6TextBox.Text);
				}
				this.totalTextBox.Text = total.ToString();
				if (this.totalTextBox.Text.IndexOf(IK.B(1976)) == -1)
				{
					this.totalTextBox.Text += IK.B(2004);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Recalculates first so the total box reflects the current edits. It then writes each
		/// non-empty line box and reduction box through VD under one shared first key, and closes
		/// the bracket with PD. Only after that does it write the total under a different key. The
		/// source and net boxes are never written back, and empty boxes get no VD call.
		/// </summary>
		private void ButtonBar_Accept(object sender, EventArgs e)
		{
			double value = 0.0;
			bool ended = false;
			try
			{
				this.RecalculateTotals(sender, e);
				// Writes to the schedule are bracketed by OD and PD. On failure PD is called once
				// if it has not run, so the bracket is always closed.
				this.returnData.OD();
				if (this.line2TextBox.Text.Length != 0)
				{
					value = IG.F(this.line2TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42652), 0, value);
				}
				if (this.line1TextBox.Text.Length != 0)
				{
					value = IG.F(this.line1TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42665), 0, value);
				}
				if (this.line3TextBox.Text.Length != 0)
				{
					value = IG.F(this.line3TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42678), 0, value);
				}
				if (this.line4TextBox.Text.Length != 0)
				{
					value = IG.F(this.line4TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42691), 0, value);
				}
				if (this.line7TextBox.Text.Length != 0)
				{
					value = IG.F(this.line7TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42704), 0, value);
				}
				if (this.line5TextBox.Text.Length != 0)
				{
					value = IG.F(this.line5TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(42717), 0, value);
				}
				if (this.firstReductionTextBox.Text.Length != 0)
				{
					value = IG.F(this.firstReductionTextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(44513), 0, value);
				}
				if (this.secondReductionTextBox.Text.Length != 0)
				{
					value = IG.F(this.secondReductionTextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(44530), 0, value);
				}
				if (this.line6TextBox.Text.Length != 0)
				{
					value = IG.F(this.line6TextBox.Text);
					this.returnData.VD(IK.B(44486), IK.B(44545), 0, value);
				}
				this.returnData.PD();
				// Set right after PD so that a failure while writing the total does not cause PD
				// to be called a second time.
				ended = true;
				if (this.totalTextBox.Text.Length != 0)
				{
					value = IG.F(this.totalTextBox.Text);
					this.returnData.VD(IK.B(42743), IK.B(44560), 0, value);
				}
			}
			catch (Exception ex)
			{
				if (!ended) this.returnData.PD();
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The form is hidden rather than closed; after a failure it stays open.
			base.Hide();
		}
		/// <summary>
		/// Lets a keystroke through only when IG.D accepts it given the box's current text; setting
		/// Handled to true discards the character.
		/// </summary>
		private void AmountTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			if (IG.D(textBox.Text, e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}
		private void AmountTextBox_Leave(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			// An emptied box gets IK.B(1997), the same text every amount box starts with, and then
			// the same suffix rule as in RecalculateTotals applies.
			if (textBox.Text.Length == 0)
			{
				textBox.Text += IK.B(1997);
			}
			if (textBox.Text.IndexOf(IK.B(1976)) == -1)
			{
				if (textBox.Text.Length != 0)
				{
					textBox.Text += IK.B(2004);
				}
			}
		}
		/// <summary>
		/// When JE.C equals HUB.A, the title and label texts are replaced first. In every case the
		/// boxes are then filled from returnData, using OE for the line and reduction boxes and RE
		/// for the two source boxes. The final RecalculateTotals call is needed because the source
		/// boxes have no TextChanged handler, so loading them alone would not refresh the nets.
		/// </summary>
		private void DD_Load(object sender, EventArgs e)
		{
			if (JE.C == HUB.A)
			{
				this.Text = IK.B(44575);
				this.line2Label.Text = IK.B(44650);
				this.line1Label.Text = IK.B(44697);
				this.firstReductionLabel.Text = IK.B(44762);
				this.firstSourceLabel.Text = IK.B(44827);
				this.firstNetLabel.Text = IK.B(44902);
				this.secondSourceLabel.Text = IK.B(44959);
				this.secondReductionLabel.Text = IK.B(45078);
				this.secondNetLabel.Text = IK.B(45187);
				this.line3Label.Text = IK.B(45248);
				this.line5Label.Text = IK.B(45299);
				this.line6Label.Text = IK.B(45449);
				this.line7Label.Text = IK.B(43266);
				this.totalLabel.Text = IK.B(32410);
			}
			this.line2TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42652)).ToString();
			this.line1TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42665)).ToString();
			this.line3TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42678)).ToString();
			this.line4TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42691)).ToString();
			this.line7TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42704)).ToString();
			this.firstReductionTextBox.Text = this.returnData.OE(IK.B(44486), IK.B(44513)).ToString();
			this.secondReductionTextBox.Text = this.returnData.OE(IK.B(44486), IK.B(44530)).ToString();
			this.firstSourceTextBox.Text = this.returnData.RE(IK.B(45500), IK.B(42691)).ToString();
			this.secondSourceTextBox.Text = this.returnData.RE(IK.B(45500), IK.B(42730)).ToString();
			this.line5TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(42717)).ToString();
			this.line6TextBox.Text = this.returnData.OE(IK.B(44486), IK.B(44545)).ToString();
			this.RecalculateTotals(null, null);
		}
	}
}
