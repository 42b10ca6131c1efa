/*
 * A fixed tool window edits a group of amounts held in a TaxEngineManager. On load it reads six
 * values through GetData, and every change to an amount box reruns OnAmountTextChanged to show
 * their sum in a read-only total box. The amount boxes share one key filter and one leave handler
 * that pad the text. Pressing OK recomputes the total and writes each non-empty box and the total
 * back through SetData. It then checks the two detail amounts against the last value written, and
 * hides the form only when that check passes and nothing threw.
 */
namespace ZenleRex {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using global::ZenleRex.TaxEngine;

	public class T1Line130 : System.Windows.Forms.Form {
		/// <summary>
		/// Source and destination of every value, used by OnFormLoad and OnOkButtonClick; a null
		/// manager makes both of them throw.
		/// </summary>
		private TaxEngineManager taxEngineManager;
		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.TextBox totalTextBox;
		private System.Windows.Forms.Label totalLabel;
		private System.Windows.Forms.TextBox amount1TextBox;
		private System.Windows.Forms.TextBox amount2TextBox;
		private System.Windows.Forms.Label amount2Label;
		private System.Windows.Forms.Label amount1Label;
		private System.Windows.Forms.TextBox amount3TextBox;
		private System.Windows.Forms.Label amount3Label;
		private System.Windows.Forms.TextBox detail1TextBox;
		private System.Windows.Forms.Label detail1Label;
		private System.Windows.Forms.Label detail2Label;
		private System.Windows.Forms.TextBox detail2TextBox;
		private System.Windows.Forms.Label amount4Label;
		private System.Windows.Forms.TextBox amount4TextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.GroupBox detailsGroupBox;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Load is wired inside InitializeComponent, but it only fires when the form is shown, by
		/// which time this field is set.
		/// </summary>
		public T1Line130(TaxEngineManager taxEngine) {
			InitializeComponent();

			taxEngineManager = taxEngine;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing )				{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Amount boxes 1 to 3 and the total box are read-only, so only amount4 and the two detail
		/// boxes take typing, yet all six amount boxes share the same key, text-changed and leave
		/// handlers and start with the same Gstr(63767) text.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.amount4TextBox = new System.Windows.Forms.TextBox();
			this.amount4Label = new System.Windows.Forms.Label();
			this.totalTextBox = new System.Windows.Forms.TextBox();
			this.totalLabel = new System.Windows.Forms.Label();
			this.amount3TextBox = new System.Windows.Forms.TextBox();
			this.amount2TextBox = new System.Windows.Forms.TextBox();
			this.amount1TextBox = new System.Windows.Forms.TextBox();
			this.amount3Label = new System.Windows.Forms.Label();
			this.amount2Label = new System.Windows.Forms.Label();
			this.amount1Label = new System.Windows.Forms.Label();
			this.detailsGroupBox = new System.Windows.Forms.GroupBox();
			this.detail1Label = new System.Windows.Forms.Label();
			this.detail1TextBox = new System.Windows.Forms.TextBox();
			this.detail2Label = new System.Windows.Forms.Label();
			this.detail2TextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.mainGroupBox.SuspendLayout();
			this.detailsGroupBox.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			this.mainGroupBox.Controls.Add(this.amount4TextBox);
			this.mainGroupBox.Controls.Add(this.amount4Label);
			this.mainGroupBox.Controls.Add(this.totalTextBox);
			this.mainGroupBox.Controls.Add(this.totalLabel);
			this.mainGroupBox.Controls.Add(this.amount3TextBox);
			this.mainGroupBox.Controls.Add(this.amount2TextBox);
			this.mainGroupBox.Controls.Add(this.amount1TextBox);
			this.mainGroupBox.Controls.Add(this.amount3Label);
			this.mainGroupBox.Controls.Add(this.amount2Label);
			this.mainGroupBox.Controls.Add(this.amount1Label);
			this.mainGroupBox.Controls.Add(this.detailsGroupBox);
			this.mainGroupBox.ForeColor = System.Drawing.Color.Blue;
			this.mainGroupBox.Location = new System.Drawing.Point(16, 8);
			this.mainGroupBox.Name = ((string)(McCulture.Gstr(((int)(38240)))));
			this.mainGroupBox.Size = new System.Drawing.Size(560, 288);
			this.mainGroupBox.TabIndex = 1;
			this.mainGroupBox.TabStop = false;
			this.amount4TextBox.Location = new System.Drawing.Point(424, 120);
			this.amount4TextBox.Name = ((string)(McCulture.Gstr(((int)(84000)))));
			this.amount4TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount4TextBox.TabIndex = 13;
			this.amount4TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.amount4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.amount4TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.amount4TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.amount4Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.amount4Label.Location = new System.Drawing.Point(16, 120);
			this.amount4Label.Name = ((string)(McCulture.Gstr(((int)(84019)))));
			this.amount4Label.Size = new System.Drawing.Size(288, 23);
			this.amount4Label.TabIndex = 12;
			this.amount4Label.Text = ((string)(McCulture.Gstr(((int)(7607)))));
			this.totalTextBox.Location = new System.Drawing.Point(424, 256);
			this.totalTextBox.Name = ((string)(McCulture.Gstr(((int)(84030)))));
			this.totalTextBox.ReadOnly = true;
			this.totalTextBox.Size = new System.Drawing.Size(120, 20);
			this.totalTextBox.TabIndex = 7;
			this.totalTextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.totalLabel.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalLabel.Location = new System.Drawing.Point(16, 256);
			this.totalLabel.Name = ((string)(McCulture.Gstr(((int)(84047)))));
			this.totalLabel.Size = new System.Drawing.Size(288, 23);
			this.totalLabel.TabIndex = 6;
			this.totalLabel.Text = ((string)(McCulture.Gstr(((int)(82161)))));
			this.amount3TextBox.Location = new System.Drawing.Point(424, 88);
			this.amount3TextBox.Name = ((string)(McCulture.Gstr(((int)(84064)))));
			this.amount3TextBox.ReadOnly = true;
			this.amount3TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount3TextBox.TabIndex = 5;
			this.amount3TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.amount3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.amount3TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.amount3TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.amount2TextBox.Location = new System.Drawing.Point(424, 56);
			this.amount2TextBox.Name = ((string)(McCulture.Gstr(((int)(84083)))));
			this.amount2TextBox.ReadOnly = true;
			this.amount2TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount2TextBox.TabIndex = 4;
			this.amount2TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.amount2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.amount2TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.amount2TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.amount1TextBox.Location = new System.Drawing.Point(424, 24);
			this.amount1TextBox.Name = ((string)(McCulture.Gstr(((int)(84102)))));
			this.amount1TextBox.ReadOnly = true;
			this.amount1TextBox.Size = new System.Drawing.Size(120, 20);
			this.amount1TextBox.TabIndex = 3;
			this.amount1TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.amount1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.amount1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.amount1TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.amount1TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.amount3Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.amount3Label.Location = new System.Drawing.Point(16, 88);
			this.amount3Label.Name = ((string)(McCulture.Gstr(((int)(84123)))));
			this.amount3Label.Size = new System.Drawing.Size(288, 23);
			this.amount3Label.TabIndex = 2;
			this.amount3Label.Text = ((string)(McCulture.Gstr(((int)(84134)))));
			this.amount2Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.amount2Label.Location = new System.Drawing.Point(16, 56);
			this.amount2Label.Name = ((string)(McCulture.Gstr(((int)(84183)))));
			this.amount2Label.Size = new System.Drawing.Size(288, 23);
			this.amount2Label.TabIndex = 1;
			this.amount2Label.Text = ((string)(McCulture.Gstr(((int)(84198)))));
			this.amount1Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.amount1Label.Location = new System.Drawing.Point(16, 24);
			this.amount1Label.Name = ((string)(McCulture.Gstr(((int)(84241)))));
			this.amount1Label.Size = new System.Drawing.Size(288, 23);
			this.amount1Label.TabIndex = 0;
			this.amount1Label.Text = ((string)(McCulture.Gstr(((int)(84248)))));
			this.detailsGroupBox.Controls.Add(this.detail1Label);
			this.detailsGroupBox.Controls.Add(this.detail1TextBox);
			this.detailsGroupBox.Controls.Add(this.detail2Label);
			this.detailsGroupBox.Controls.Add(this.detail2TextBox);
			this.detailsGroupBox.Location = new System.Drawing.Point(16, 144);
			this.detailsGroupBox.Name = ((string)(McCulture.Gstr(((int)(84293)))));
			this.detailsGroupBox.Size = new System.Drawing.Size(440, 100);
			this.detailsGroupBox.TabIndex = 3;
			this.detailsGroupBox.TabStop = false;
			this.detailsGroupBox.Text = ((string)(McCulture.Gstr(((int)(84318)))));
			this.detail1Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detail1Label.Location = new System.Drawing.Point(8, 24);
			this.detail1Label.Name = ((string)(McCulture.Gstr(((int)(84383)))));
			this.detail1Label.Size = new System.Drawing.Size(288, 32);
			this.detail1Label.TabIndex = 9;
			this.detail1Label.Text = ((string)(McCulture.Gstr(((int)(84400)))));
			this.detail1TextBox.Location = new System.Drawing.Point(312, 24);
			this.detail1TextBox.Name = ((string)(McCulture.Gstr(((int)(84497)))));
			this.detail1TextBox.Size = new System.Drawing.Size(120, 20);
			this.detail1TextBox.TabIndex = 8;
			this.detail1TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.detail1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.detail1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.detail1TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.detail1TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.detail2Label.Font = new System.Drawing.Font(((string)(McCulture.Gstr(((int)(38563))))), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detail2Label.Location = new System.Drawing.Point(8, 64);
			this.detail2Label.Name = ((string)(McCulture.Gstr(((int)(84522)))));
			this.detail2Label.Size = new System.Drawing.Size(288, 23);
			this.detail2Label.TabIndex = 10;
			this.detail2Label.Text = ((string)(McCulture.Gstr(((int)(84541)))));
			this.detail2TextBox.Location = new System.Drawing.Point(312, 64);
			this.detail2TextBox.Name = ((string)(McCulture.Gstr(((int)(84584)))));
			this.detail2TextBox.Size = new System.Drawing.Size(120, 20);
			this.detail2TextBox.TabIndex = 11;
			this.detail2TextBox.Text = ((string)(McCulture.Gstr(((int)(63767)))));
			this.detail2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.detail2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnAmountKeyPress);
			this.detail2TextBox.TextChanged += new System.EventHandler(this.OnAmountTextChanged);
			this.detail2TextBox.Leave += new System.EventHandler(this.OnAmountLeave);
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(240, 16);
			this.okButton.Name = ((string)(McCulture.Gstr(((int)(81801)))));
			this.okButton.TabIndex = 2;
			this.okButton.Text = ((string)(McCulture.Gstr(((int)(81812)))));
			this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
			this.bottomPanel.BackColor = System.Drawing.Color.SkyBlue;
			this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 304);
			this.bottomPanel.Name = ((string)(McCulture.Gstr(((int)(38904)))));
			this.bottomPanel.Size = new System.Drawing.Size(586, 48);
			this.bottomPanel.TabIndex = 2;
			this.bottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnBottomPanelPaint);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(586, 352);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = ((string)(McCulture.Gstr(((int)(84611)))));
			this.ShowInTaskbar = false;
			this.Text = ((string)(McCulture.Gstr(((int)(84630)))));
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.mainGroupBox.ResumeLayout(false);
			this.detailsGroupBox.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Sums amounts 1 to 4, without the detail boxes, and treats empty boxes as zero. When the
		/// formatted sum lacks the Gstr(64989) marker, the Gstr(84683) suffix is appended. If any
		/// box fails to convert, the exception is swallowed and the total keeps its previous text.
		/// Example: 10, 2.5, empty and 1 give a sum of 13.5.
		/// </summary>
		private void OnAmountTextChanged(object sender, System.EventArgs e) {
			double total = 0, amount4 = 0;
			try {
				if (amount1TextBox.Text.Length != 0)
					total += System.Convert.ToDouble(amount1TextBox.Text);
				if (amount2TextBox.Text.Length != 0)
					total += System.Convert.ToDouble(amount2TextBox.Text);
				if (amount3TextBox.Text.Length != 0)
					total += System.Convert.ToDouble(amount3TextBox.Text);
				if (amount4TextBox.Text.Length != 0) {
					amount4 = System.Convert.ToDouble(amount4TextBox.Text);
					total += amount4;
				}
				totalTextBox.Text = total.ToString();
				if (totalTextBox.Text.IndexOf(((string)(McCulture.Gstr(((int)(64989)))))) == -1)
					totalTextBox.Text += ((string)(McCulture.Gstr(((int)(84683)))));
			} catch (System.Exception) {;}
		}

		private void OnOkButtonClick(object sender, System.EventArgs e) {
			double amount = 0;
			try {
				// Refreshes the total first, so the value saved for it matches the current
				// amounts.
				OnAmountTextChanged(sender, e);
				amount = 0;
				// Notifications stay off for the first four writes and are turned back on before
				// the detail and total writes. The catch also resets the flag, so a failed
				// conversion cannot leave it off.
				taxEngineManager.DisableNotification = true;
				if (amount1TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(amount1TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(84715)))))
						, 0, amount);
				}
				if (amount2TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(amount2TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(84728)))))
						, 0, amount);
				}
				if (amount3TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(amount3TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(84741)))))
						, 0, amount);
				}
				if (amount4TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(amount4TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(5672)))))
						, 0, amount);
				}
				taxEngineManager.DisableNotification = false;
				if (detail1TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(detail1TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(84754)))))
						, 0, amount);
				}
				if (detail2TextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(detail2TextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(84688)))))
						, ((string)(McCulture.Gstr(((int)(84765)))))
						, 0, amount);
				}
				// After this block, amount holds the total when the total box is non-empty,
				// otherwise the last non-empty value written before it; this is the figure the
				// detail sum is checked against.
				if (totalTextBox.Text.Length != 0) {
					amount = System.Convert.ToDouble(totalTextBox.Text);
					taxEngineManager.SetData(((string)(McCulture.Gstr(((int)(38466)))))
						, ((string)(McCulture.Gstr(((int)(84776)))))
						, 0, amount);
				}
				double detailTotal = 0;
				if (detail1TextBox.Text.Length != 0)
					detailTotal += System.Convert.ToDouble(detail1TextBox.Text);
				if (detail2TextBox.Text.Length != 0)
					detailTotal += System.Convert.ToDouble(detail2TextBox.Text);
				// A zero detail sum always passes. Example: a total of 13.5 and details of 10 and
				// 5 give 15 > 13.5, so the message shows and the form stays open. All values were
				// already written through SetData, so they stay stored even when this check
				// rejects them.
				if (detailTotal != 0 && detailTotal > amount) {
					DialogResult result =
						MessageBox.Show(this, TaxEngineNLS.ErrorMessage1(MSGID.MSG0038, System.Convert.ToString(amount)), 
						((string)(McCulture.Gstr(((int)(64960))))), System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Hand);
					if (detail1TextBox.Text.Length != 0
						&& detail1TextBox.Text.Equals(((string)(McCulture.Gstr(((int)(63767))))))) {
						detail1TextBox.Focus();
						detail1TextBox.SelectAll();
					}
					else {
						detail2TextBox.Focus();
						detail2TextBox.SelectAll();
					}
					return ;
				}
			} catch (System.Exception ex) {
				// Any box that fails to convert lands here. The message is shown, the form stays
				// open, and writes made before the failing box remain.
				taxEngineManager.DisableNotification = false;
				MessageBox.Show(this, ex.Message, 
					((string)(McCulture.Gstr(((int)(64960))))), System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Hand);
				return ;
			}
			// Hides rather than closes, so the same instance and its fields stay available to be
			// shown again.
			this.Hide();
		}

		/// <summary>
		/// Once the Gstr(64989) marker is present, a non-control key is refused when the text
		/// extends more than two positions past the marker's index, wherever the caret is. With the
		/// marker at index 3, a 6-character text is refused (6 &gt; 5) but a 5-character one
		/// accepts the key. Digits and control keys such as Backspace pass. '.' passes only while
		/// the marker is absent, and anything else is refused.
		/// </summary>
		private bool IsValidAmountKey(string text, char keyChar) {
			if (text.IndexOf(((string)(McCulture.Gstr(((int)(64989)))))) != -1 && Char.IsControl(keyChar) == false) {
				if (text.Length > text.IndexOf(((string)(McCulture.Gstr(((int)(64989)))))) + 2)
					return false;
			}
			if (Char.IsDigit(keyChar) == false)	{
				if (Char.IsControl(keyChar) == false)	{				
					if (keyChar.Equals('.')) {
						if (text.IndexOf(((string)(McCulture.Gstr(((int)(64989)))))) == -1)
							return true;
						else
							return false;					
					}
					return false;
				}
				else
					return true;
			}
			return true;
		}

		private void OnAmountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			TextBox textBox = sender as TextBox;
			if (textBox == null)
				e.Handled = true;

			// Setting Handled to true swallows the key, so only keys that IsValidAmountKey accepts
			// reach the text.
			if (IsValidAmountKey(textBox.Text, e.KeyChar)) {
				e.Handled = false;
				return ;
			}
			e.Handled = true;
			return ;
		}

		/// <summary>
		/// Fills an empty box with the Gstr(63767) text. It then appends the Gstr(84683) suffix
		/// when the text, including text just filled in, lacks the marker. Each change raises
		/// TextChanged, so the total is recomputed.
		/// </summary>
		private void OnAmountLeave(object sender, System.EventArgs e) {
			TextBox textBox = sender as TextBox;
			if (textBox == null)
				return;

			if (textBox.Text.Length == 0)
				textBox.Text += ((string)(McCulture.Gstr(((int)(63767)))));

			if (textBox.Text.IndexOf(((string)(McCulture.Gstr(((int)(64989)))))) == -1)
				if (textBox.Text.Length != 0)
					textBox.Text += ((string)(McCulture.Gstr(((int)(84683)))));

		}

		private void OnFormLoad(object sender, System.EventArgs e) {
			// For French forms, replaces the title, group caption and label texts set by
			// InitializeComponent.
			if (ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French) {
				detailsGroupBox.Text = ((string)(McCulture.Gstr(((int)(84791)))));
				this.Text = ((string)(McCulture.Gstr(((int)(84866)))));
				amount1Label.Text = ((string)(McCulture.Gstr(((int)(84923)))));
				amount2Label.Text = ((string)(McCulture.Gstr(((int)(84972)))));
				amount3Label.Text = ((string)(McCulture.Gstr(((int)(85019)))));
				detail1Label.Text = ((string)(McCulture.Gstr(((int)(85072)))));
				detail2Label.Text = ((string)(McCulture.Gstr(((int)(85187)))));
				amount4Label.Text = ((string)(McCulture.Gstr(((int)(85246)))));
				totalLabel.Text = ((string)(McCulture.Gstr(((int)(83785)))));
			}

			// Each read that changes a box's Text raises TextChanged, so the total box is rebuilt
			// from these six values rather than read on its own.
			amount1TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(84715)))))).ToString();
			amount2TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(84728)))))).ToString();
			amount3TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(84741)))))).ToString();
			detail1TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(84754)))))).ToString();
			detail2TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(84765)))))).ToString();
			amount4TextBox.Text = taxEngineManager.GetData(((string)(McCulture.Gstr(((int)(84688))))), ((string)(McCulture.Gstr(((int)(5672)))))).ToString();
		}

		private void OnBottomPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Paints the bottom strip through UtilityCtrl.PaintDlgBottom over the panel's whole
			// area, starting at the origin.
			Rectangle bounds = new System.Drawing.Rectangle(0, 0, bottomPanel.Size.Width, bottomPanel.Size.Height);
			UtilityCtrl.PaintDlgBottom(e.Graphics, bounds);
		}
	}
}
