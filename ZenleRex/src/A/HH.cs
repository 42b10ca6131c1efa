/*
 * Shows an editable grid for a table whose row 0 is a header and whose later rows each describe
 * one line. The header row holds the two titles, a tab caption prefix, a key and a format value.
 * Each line row holds two description texts, a line number, a field key, a control kind, an option
 * and a flag. Each line has a left column with its description and line number, one value control
 * per copy on a tab page, and a right column of totals. Values are read from the engine by header
 * key, field key and copy index. Edits are written back through `VD`, except while `loading` is
 * set during construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace A
{
	public sealed class HH : UserControl
	{
		/// <summary>
		/// Every row, including the header row, takes 30 pixels. For example, 11 rows give a height
		/// of 330, so the panels become 332 high. If `availableHeight` leaves more than 60 pixels
		/// beyond the description panel, the control grows to fit all rows. Otherwise it is clamped
		/// to `availableHeight - 10`, and the auto-scrolling main panel scrolls instead.
		/// </summary>
		public HH(ZUB engine, string[,] table, Point location, int availableHeight, bool secondLanguage)
		{
			this.engine = engine;
			this.table = table;
			HH.A = secondLanguage;
			this.InitializeComponent();
			this.Location = location;
			int rowCount = table.GetLength(0);
			int height = rowCount * 30;
			this.descriptionPanel.Size = new Size(this.descriptionPanel.Size.Width, height + 2);
			this.lineNumberPanel.Size = new Size(this.lineNumberPanel.Size.Width, height + 2);
			this.copyTabs.Size = new Size(this.copyTabs.Size.Width, height + 4);
			this.totalPanel.Size = new Size(this.totalPanel.Size.Width + 2, height + 2);
			if (availableHeight > this.descriptionPanel.Size.Height + 60)
			{
				this.Size = new Size(this.Size.Width + 20, this.descriptionPanel.Size.Height + 50);
			}
			else
			{
				this.Size = new Size(this.Size.Width, availableHeight - 10);
			}
			// Set before any value control is created, so change events raised while pages are
			// filled are not written back to the engine.
			this.loading = true;
			this.singleCopy = false;
			this.BuildDescriptions(secondLanguage);
			// A stored copy count of 0 is treated as 2, matching the two tab pages the designer
			// code creates.
			this.copyCount = this.engine.NE(IK.B(29015), table[0, 3]);
			if (this.copyCount == 0)
			{
				this.copyCount = 2;
			}
			this.firstPage.Text = table[0, 2] + IK.B(204876);
			this.FillPage(this.firstPage, 0);
			// For this header key the form has one copy: navigation is disabled and the second
			// page is left empty and unfilled. The first page was already filled above, so only
			// its caption changes.
			if (table[0, 3].Equals(IK.B(63081)))
			{
				this.firstPage.Text = table[0, 2];
				this.copyCount = 1;
				this.singleCopy = true;
				this.previousButton.Enabled = false;
				this.nextButton.Enabled = false;
				this.secondPage.Text = "";
			}
			else
			{
				this.secondPage.Text = table[0, 2] + IK.B(204883);
				this.FillPage(this.secondPage, 1);
			}
			// Pages for copy indexes 0 and 1 already exist, so the loop adds only the third copy
			// onward. A count of 1 or 2 adds nothing.
			for (int i = 2; i < this.copyCount; i++)
			{
				this.AddCopyPage(i);
			}
			// Run after all pages exist, because detail totals are summed over `copyCount` copies.
			this.BuildTotals();
			this.ResumeAllLayouts();
			this.loading = false;
		}

		/// <summary>
		/// Builds a tab page with the same styling as the designer's first page, then fills it. The
		/// caption shows the one-based copy number, so copy index 2 is labelled 3.
		/// </summary>
		private void AddCopyPage(int copy)
		{
			TabPage tabPage = new TabPage();
			tabPage.BorderStyle = BorderStyle.FixedSingle;
			tabPage.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			tabPage.ForeColor = Color.Blue;
			tabPage.Location = new Point(4, 27);
			tabPage.Name = IK.B(204450) + copy.ToString();
			tabPage.RightToLeft = RightToLeft.No;
			tabPage.Size = new Size(140, 295);
			tabPage.TabIndex = 0;
			tabPage.Text = this.table[0, 2] + IK.B(80549) + (copy + 1).ToString() + IK.B(80552);
			this.copyTabs.Controls.Add(tabPage);
			this.FillPage(tabPage, copy);
		}

		/// <summary>
		/// Switches the title and the description labels to the other language and records the
		/// choice in `A` for dialogs opened later. Line number labels carry the same text in both
		/// languages, so they are not revisited.
		/// </summary>
		public void AB(bool secondLanguage)
		{
			if (secondLanguage)
			{
				this.titleLabel.Text = this.table[0, 1];
			}
			else
			{
				this.titleLabel.Text = this.table[0, 0];
			}
			foreach (object obj in this.descriptionPanel.Controls)
			{
				Control control = (Control)obj;
				YJ description = control as YJ;
				if (description != null)
				{
					description.F(secondLanguage);
				}
			}
			HH.A = secondLanguage;
		}

		/// <summary>
		/// Row 0 is the header, so labels start at row 1. The first label sits at y = 29, just
		/// under the 30-pixel header panels placed at y = -1.
		/// </summary>
		private void BuildDescriptions(bool secondLanguage)
		{
			if (secondLanguage)
			{
				this.titleLabel.Text = this.table[0, 1];
			}
			else
			{
				this.titleLabel.Text = this.table[0, 0];
			}
			int rowCount = this.table.GetLength(0);
			int top = 29;
			for (int i = 1; i < rowCount; i++)
			{
				YJ yj = new YJ(this.table[i, 0], this.table[i, 1], ContentAlignment.MiddleLeft, false);
				yj.F(secondLanguage);
				yj.Location = new Point(0, top);
				this.descriptionPanel.Controls.Add(yj);
				// The line number is passed as both language texts, and its width is stretched to
				// the line-number panel.
				yj = new YJ(this.table[i, 2], this.table[i, 2], ContentAlignment.MiddleCenter, true);
				yj.Size = new Size(this.lineNumberPanel.Size.Width, yj.Size.Height);
				yj.Location = new Point(0, top);
				this.lineNumberPanel.Controls.Add(yj);
				top += 30;
			}
		}

		/// <summary>
		/// Positions inside a tab page start at y = 0 and step by 30 per row. `top` advances even
		/// for rows skipped below, so every control stays level with its description row. Tab
		/// indexes start at 2 and increase only for rows that receive a control.
		/// </summary>
		private void FillPage(TabPage page, int copy)
		{
			int rowCount = this.table.GetLength(0);
			int top = 0;
			int tabIndex = 2;
			for (int row = 1; row < rowCount; row++, top += 30)
			{
				string kind = this.table[row, 4];
				if (kind == null)
				{
					continue;
				}
				// Built once and shared by all instances. It maps each known value of column 4 to
				// one of the seven cases below. Rows with an unknown kind get no control.
				if (HH.controlKinds == null)
				{
					HH.controlKinds = new Dictionary<string, int>(7)
					{
						{
							IK.B(80555),
							0
						},
						{
							IK.B(2009),
							1
						},
						{
							IK.B(80638),
							2
						},
						{
							IK.B(80566),
							3
						},
						{
							IK.B(80641),
							4
						},
						{
							IK.B(80561),
							5
						},
						{
							IK.B(204465),
							6
						}
					};
				}
				int kindIndex;
				if (!HH.controlKinds.TryGetValue(kind, out kindIndex))
				{
					continue;
				}
				switch (kindIndex)
				{
				case 0:
				case 1:
				{
					double amount = this.engine.LE(this.table[0, 3], this.table[row, 3], copy);
					EC ec = new EC(copy, row, amount, this.table[row, 6].Equals(IK.B(150228)), this.table[0, 6]);
					// The second amount kind differs from the first only by setting `L`.
					if (this.table[row, 4].Equals(IK.B(2009)))
					{
						ec.L = true;
					}
					ec.Location = new Point(0, top);
					ec.TabIndex = tabIndex++;
					page.Controls.Add(ec);
					ec.E += new EC.DC(this.AmountFieldChanged);
					break;
				}
				case 2:
				{
					// The box is checked only when the stored text equals the same value that
					// `CheckFieldChanged` writes for true.
					bool isChecked = this.engine.ME(this.table[0, 3], this.table[row, 3], copy).Equals(IK.B(5436));
					WI wi = new WI(copy, row, isChecked);
					wi.Location = new Point(0, top);
					wi.TabIndex = tabIndex++;
					page.Controls.Add(wi);
					wi.F += new WI.VI(this.CheckFieldChanged);
					break;
				}
				case 3:
				{
					int number = this.engine.NE(this.table[0, 3], this.table[row, 3], copy);
					CJ cj = new CJ(copy, row, number, this.table[row, 6].Equals(IK.B(150228)));
					cj.Location = new Point(0, top);
					cj.TabIndex = tabIndex++;
					page.Controls.Add(cj);
					cj.D += new CJ.BJ(this.NumberFieldChanged);
					break;
				}
				case 4:
				{
					string text = this.engine.ME(this.table[0, 3], this.table[row, 3], copy);
					AJ aj = new AJ(copy, row, text, this.table[row, 5], this.table[row, 6].Equals(IK.B(150228)));
					aj.Location = new Point(0, top);
					aj.TabIndex = tabIndex++;
					page.Controls.Add(aj);
					aj.E += new AJ.ZI(this.TextFieldChanged);
					break;
				}
				case 5:
				{
					// Shows the detail total for this copy; clicking it opens the detail dialog.
					LF lf = new LF(copy, row, this.GetDetailTotal(copy, row));
					lf.Location = new Point(0, top);
					lf.TabIndex = tabIndex++;
					page.Controls.Add(lf);
					lf.F += new LF.KF(this.DetailsLinkClicked);
					break;
				}
				case 6:
				{
					string text = this.engine.ME(this.table[0, 3], this.table[row, 3], copy);
					// For one specific header key and field key, non-empty stored text is passed
					// through the engine's `BC` before display.
					if (text.Length != 0 && this.table[0, 3].Equals(IK.B(32814)) && this.table[row, 3].Equals(IK.B(3584)))
					{
						text = this.engine.BC(text);
					}
					LF lf = new LF(copy, row, text);
					lf.Location = new Point(0, top);
					lf.TabIndex = tabIndex++;
					page.Controls.Add(lf);
					lf.F += new LF.KF(this.DetailsLinkClicked);
					break;
				}
				}
			}
		}

		private void TextFieldChanged(object sender, int copy, int row, string value)
		{
			if (this.loading)
			{
				return;
			}
			this.engine.VD(this.table[0, 3], this.table[row, 3], copy, value);
		}

		/// <summary>
		/// After storing the value, the total across copies is read back from the engine.
		/// `totalPanel.Controls[row]` lines up with the row because the header panel is child 0 and
		/// `BuildTotals` adds exactly one child for each of rows 1 to n-1.
		/// </summary>
		private void AmountFieldChanged(object sender, int copy, int row, double value)
		{
			if (this.loading)
			{
				return;
			}
			this.engine.VD(this.table[0, 3], this.table[row, 3], copy, value);
			double total = this.engine.RE(this.table[0, 3], this.table[row, 3]);
			EC ec = this.totalPanel.Controls[row] as EC;
			if (ec != null)
			{
				ec.P = total;
			}
		}

		private void CheckFieldChanged(object sender, int copy, int row, bool value)
		{
			if (this.loading)
			{
				return;
			}
			// True and false are stored as two fixed strings; `FillPage` treats only the first as
			// checked.
			string text = value ? IK.B(5436) : IK.B(80658);
			this.engine.VD(this.table[0, 3], this.table[row, 3], copy, text);
		}

		private void NumberFieldChanged(object sender, int copy, int row, int value)
		{
			if (this.loading)
			{
				return;
			}
			this.engine.VD(this.table[0, 3], this.table[row, 3], copy, value);
		}

		/// <summary>
		/// Adds one control per line row so the indexes stay aligned with the rows. The first
		/// amount kind takes its total from the engine's `RE`. The detail kind sums
		/// `GetDetailTotal` over all copies. Any other row gets an `RD` placeholder, so later casts
		/// to `EC` at that index yield null.
		/// </summary>
		private void BuildTotals()
		{
			int rowCount = this.table.GetLength(0);
			int top = 29;
			for (int i = 1; i < rowCount; i++)
			{
				if (this.table[i, 4] != null && (this.table[i, 4].Equals(IK.B(80555)) || this.table[i, 4].Equals(IK.B(80561))))
				{
					double total = 0.0;
					if (this.table[i, 4].Equals(IK.B(80555)))
					{
						total = this.engine.RE(this.table[0, 3], this.table[i, 3]);
					}
					else if (this.table[i, 4].Equals(IK.B(80561)))
					{
						for (int j = 0; j < this.copyCount; j++)
						{
							total += this.GetDetailTotal(j, i);
						}
					}
					EC ec = new EC(0, i, total, true, "");
					ec.Location = new Point(0, top);
					this.totalPanel.Controls.Add(ec);
				}
				else
				{
					this.totalPanel.Controls.Add(new RD(new Point(0, top)));
				}
				top += 30;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ResourceManager resourceManager = new ResourceManager(typeof(HH));
			this.mainPanel = new PC();
			this.nextButton = new Button();
			this.imageList = new ImageList(this.components);
			this.previousButton = new Button();
			this.lineNumberPanel = new Panel();
			this.lineHeaderPanel = new Panel();
			this.lineHeaderLabel = new Label();
			this.descriptionPanel = new Panel();
			this.descriptionHeaderPanel = new Panel();
			this.descriptionHeaderLabel = new Label();
			this.totalPanel = new Panel();
			this.totalHeaderPanel = new Panel();
			this.totalHeaderLabel = new Label();
			this.titlePanel = new Panel();
			this.titleLabel = new Label();
			this.copyTabs = new TabControl();
			this.firstPage = new TabPage();
			this.secondPage = new TabPage();
			this.mainPanel.SuspendLayout();
			this.lineNumberPanel.SuspendLayout();
			this.lineHeaderPanel.SuspendLayout();
			this.descriptionPanel.SuspendLayout();
			this.descriptionHeaderPanel.SuspendLayout();
			this.totalPanel.SuspendLayout();
			this.totalHeaderPanel.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.copyTabs.SuspendLayout();
			this.SuspendLayout();
			this.mainPanel.AutoScroll = true;
			this.mainPanel.BackColor = SystemColors.ControlLight;
			this.mainPanel.Y = true;
			this.mainPanel.Z = Color.Black;
			this.mainPanel.X = 0;
			this.mainPanel.EB = false;
			this.mainPanel.GB = Color.FromArgb(255, 225, 155);
			this.mainPanel.HB = Color.FromArgb(255, 165, 78);
			this.mainPanel.BB = LinearGradientMode.Vertical;
			this.mainPanel.FB = 24;
			this.mainPanel.DB = IK.B(2376);
			this.mainPanel.AB = StringAlignment.Near;
			this.mainPanel.IB = Color.FromArgb(0, 0, 0);
			this.mainPanel.Controls.Add(this.nextButton);
			this.mainPanel.Controls.Add(this.previousButton);
			this.mainPanel.Controls.Add(this.lineNumberPanel);
			this.mainPanel.Controls.Add(this.descriptionPanel);
			this.mainPanel.Controls.Add(this.totalPanel);
			this.mainPanel.Controls.Add(this.titlePanel);
			this.mainPanel.Controls.Add(this.copyTabs);
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.V = LinearGradientMode.Vertical;
			this.mainPanel.U = Color.White;
			this.mainPanel.T = Color.White;
			this.mainPanel.KB = false;
			this.mainPanel.Location = new Point(0, 0);
			this.mainPanel.Name = IK.B(2028);
			this.mainPanel.JB = null;
			this.mainPanel.Size = new Size(630, 376);
			this.mainPanel.W = OC.E;
			this.mainPanel.TabIndex = 0;
			this.mainPanel.CB = true;
			this.nextButton.FlatStyle = FlatStyle.Flat;
			this.nextButton.ForeColor = Color.Transparent;
			this.nextButton.ImageIndex = 1;
			this.nextButton.ImageList = this.imageList;
			this.nextButton.Location = new Point(463, 32);
			this.nextButton.Name = IK.B(204470);
			this.nextButton.Size = new Size(20, 25);
			this.nextButton.TabIndex = 7;
			this.nextButton.Click += new EventHandler(this.NextButtonClick);
			this.imageList.ImageSize = new Size(16, 16);
			this.imageList.ImageStream = (ImageListStreamer)resourceManager.GetObject(IK.B(17504));
			this.imageList.TransparentColor = Color.Transparent;
			this.previousButton.FlatStyle = FlatStyle.Flat;
			this.previousButton.ForeColor = Color.Transparent;
			this.previousButton.ImageIndex = 0;
			this.previousButton.ImageList = this.imageList;
			this.previousButton.Location = new Point(443, 32);
			this.previousButton.Name = IK.B(204491);
			this.previousButton.Size = new Size(20, 25);
			this.previousButton.TabIndex = 6;
			this.previousButton.Click += new EventHandler(this.PreviousButtonClick);
			this.lineNumberPanel.BorderStyle = BorderStyle.FixedSingle;
			this.lineNumberPanel.Controls.Add(this.lineHeaderPanel);
			this.lineNumberPanel.Location = new Point(300, 30);
			this.lineNumberPanel.Name = IK.B(204506);
			this.lineNumberPanel.Size = new Size(45, 326);
			this.lineNumberPanel.TabIndex = 4;
			this.lineHeaderPanel.BackColor = SystemColors.Control;
			this.lineHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			this.lineHeaderPanel.Controls.Add(this.lineHeaderLabel);
			this.lineHeaderPanel.Location = new Point(-1, -1);
			this.lineHeaderPanel.Name = IK.B(204523);
			this.lineHeaderPanel.Size = new Size(46, 30);
			this.lineHeaderPanel.TabIndex = 4;
			this.lineHeaderLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lineHeaderLabel.Location = new Point(7, 4);
			this.lineHeaderLabel.Name = IK.B(204540);
			this.lineHeaderLabel.TabIndex = 0;
			this.lineHeaderLabel.Text = IK.B(80161);
			this.descriptionPanel.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionPanel.Controls.Add(this.descriptionHeaderPanel);
			this.descriptionPanel.Location = new Point(0, 30);
			this.descriptionPanel.Name = IK.B(204567);
			this.descriptionPanel.Size = new Size(301, 325);
			this.descriptionPanel.TabIndex = 3;
			this.descriptionHeaderPanel.BackColor = SystemColors.Control;
			this.descriptionHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionHeaderPanel.Controls.Add(this.descriptionHeaderLabel);
			this.descriptionHeaderPanel.Location = new Point(0, -1);
			this.descriptionHeaderPanel.Name = IK.B(17393);
			this.descriptionHeaderPanel.Size = new Size(300, 30);
			this.descriptionHeaderPanel.TabIndex = 3;
			this.descriptionHeaderLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.descriptionHeaderLabel.Location = new Point(7, 4);
			this.descriptionHeaderLabel.Name = IK.B(204586);
			this.descriptionHeaderLabel.TabIndex = 0;
			this.descriptionHeaderLabel.Text = IK.B(80127);
			this.totalPanel.BorderStyle = BorderStyle.FixedSingle;
			this.totalPanel.Controls.Add(this.totalHeaderPanel);
			this.totalPanel.Location = new Point(483, 30);
			this.totalPanel.Name = IK.B(204615);
			this.totalPanel.Size = new Size(140, 323);
			this.totalPanel.TabIndex = 2;
			this.totalHeaderPanel.BackColor = SystemColors.Control;
			this.totalHeaderPanel.BorderStyle = BorderStyle.FixedSingle;
			this.totalHeaderPanel.Controls.Add(this.totalHeaderLabel);
			this.totalHeaderPanel.Location = new Point(-1, -1);
			this.totalHeaderPanel.Name = IK.B(204636);
			this.totalHeaderPanel.Size = new Size(141, 30);
			this.totalHeaderPanel.TabIndex = 5;
			this.totalHeaderLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.totalHeaderLabel.Location = new Point(7, 4);
			this.totalHeaderLabel.Name = IK.B(204657);
			this.totalHeaderLabel.TabIndex = 0;
			this.totalHeaderLabel.Text = IK.B(31476);
			this.titlePanel.BackColor = Color.Lavender;
			this.titlePanel.BorderStyle = BorderStyle.FixedSingle;
			this.titlePanel.Controls.Add(this.titleLabel);
			this.titlePanel.Location = new Point(0, 0);
			this.titlePanel.Name = IK.B(204688);
			this.titlePanel.Size = new Size(624, 31);
			this.titlePanel.TabIndex = 1;
			this.titleLabel.Font = new Font(IK.B(323), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.titleLabel.ForeColor = Color.Purple;
			this.titleLabel.Location = new Point(6, 4);
			this.titleLabel.Name = IK.B(204709);
			this.titleLabel.Size = new Size(620, 17);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = IK.B(204738);
			this.copyTabs.Appearance = TabAppearance.FlatButtons;
			this.copyTabs.Controls.Add(this.firstPage);
			this.copyTabs.Controls.Add(this.secondPage);
			this.copyTabs.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.copyTabs.ImageList = this.imageList;
			this.copyTabs.Location = new Point(340, 32);
			this.copyTabs.Name = IK.B(204771);
			this.copyTabs.Padding = new Point(0, 0);
			this.copyTabs.RightToLeft = RightToLeft.No;
			this.copyTabs.SelectedIndex = 0;
			this.copyTabs.Size = new Size(148, 326);
			this.copyTabs.TabIndex = 0;
			this.firstPage.BorderStyle = BorderStyle.FixedSingle;
			this.firstPage.Font = new Font(IK.B(323), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.firstPage.ForeColor = Color.Blue;
			this.firstPage.ImageIndex = 2;
			this.firstPage.Location = new Point(4, 27);
			this.firstPage.Name = IK.B(204788);
			this.firstPage.RightToLeft = RightToLeft.No;
			this.firstPage.Size = new Size(140, 295);
			this.firstPage.TabIndex = 0;
			this.firstPage.Text = IK.B(204805);
			this.secondPage.BorderStyle = BorderStyle.FixedSingle;
			this.secondPage.Location = new Point(4, 27);
			this.secondPage.Name = IK.B(204816);
			this.secondPage.Size = new Size(140, 295);
			this.secondPage.TabIndex = 1;
			this.secondPage.Text = IK.B(204833);
			this.Controls.Add(this.mainPanel);
			this.Name = IK.B(204844);
			this.Size = new Size(630, 376);
			this.mainPanel.ResumeLayout(false);
			this.lineNumberPanel.ResumeLayout(false);
			this.lineHeaderPanel.ResumeLayout(false);
			this.descriptionPanel.ResumeLayout(false);
			this.descriptionHeaderPanel.ResumeLayout(false);
			this.totalPanel.ResumeLayout(false);
			this.totalHeaderPanel.ResumeLayout(false);
			this.titlePanel.ResumeLayout(false);
			this.copyTabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// `InitializeComponent` resumed without layout; this performs the deferred layout once all
		/// rows, pages and totals have been added.
		/// </summary>
		private void ResumeAllLayouts()
		{
			this.mainPanel.ResumeLayout(true);
			this.lineNumberPanel.ResumeLayout(true);
			this.lineHeaderPanel.ResumeLayout(true);
			this.descriptionPanel.ResumeLayout(true);
			this.descriptionHeaderPanel.ResumeLayout(true);
			this.totalPanel.ResumeLayout(true);
			this.totalHeaderPanel.ResumeLayout(true);
			this.titlePanel.ResumeLayout(true);
			this.copyTabs.ResumeLayout(true);
			this.ResumeLayout(true);
		}

		/// <summary>
		/// Moves the selection one tab left and moves image 2, which marks the current tab, from
		/// the old tab to the new one. For example, leaving tab 1 for tab 0 gives `index - 1 = -1`,
		/// so the previous button is disabled.
		/// </summary>
		private void PreviousButtonClick(object sender, EventArgs e)
		{
			if (this.singleCopy)
			{
				return;
			}
			int index = this.copyTabs.SelectedIndex - 1;
			if (index < 0)
			{
				return;
			}
			if (index - 1 < 0)
			{
				this.previousButton.Enabled = false;
			}
			if (!this.nextButton.Enabled)
			{
				this.nextButton.Enabled = true;
			}
			this.copyTabs.TabPages[index + 1].ImageIndex = -1;
			this.copyTabs.TabPages[index].ImageIndex = 2;
			this.copyTabs.SelectedIndex = index;
		}

		/// <summary>
		/// On the last tab, a `GE` dialog is shown to ask for a larger copy count. Cancelling, or
		/// returning a count not above `copyCount`, leaves the selection unchanged. Otherwise the
		/// missing pages are added and the new count is stored under the same key the constructor
		/// reads. After that the selection moves right.
		/// </summary>
		private void NextButtonClick(object sender, EventArgs e)
		{
			if (this.singleCopy)
			{
				return;
			}
			int index = this.copyTabs.SelectedIndex + 1;
			if (index >= this.copyTabs.TabPages.Count)
			{
				com.evnodor.studio.main.GE ge = new com.evnodor.studio.main.GE(this.copyCount, this.table[0, 2]);
				if (ge.ShowDialog().Equals(DialogResult.Cancel))
				{
					return;
				}
				if (ge.WorksheetsCount <= this.copyCount)
				{
					return;
				}
				for (int i = this.copyCount; i < ge.WorksheetsCount; i++)
				{
					this.AddCopyPage(i);
				}
				this.copyCount = ge.WorksheetsCount;
				this.engine.VD(IK.B(29015), this.table[0, 3], this.copyCount);
			}
			if (!this.previousButton.Enabled)
			{
				this.previousButton.Enabled = true;
			}
			this.copyTabs.TabPages[index - 1].ImageIndex = -1;
			this.copyTabs.TabPages[index].ImageIndex = 2;
			this.copyTabs.SelectedIndex = index;
		}

		/// <summary>
		/// Opens the lookup dialog modally and hands its selected status to the clicked link.
		/// </summary>
		private void ShowDetails(object sender, int copy)
		{
			WelnolixTax4VS.LookupForm oe = new WelnolixTax4VS.LookupForm(this.engine, copy, HH.A);
			oe.ShowDialog(this);
			LF lf = sender as LF;
			if (lf != null)
			{
				lf.O(oe.SelectedStatus);
			}
		}

		/// <summary>
		/// Column 5 picks one of two detail tables or the lookup dialog. After a detail dialog
		/// closes, the link shows the dialog's `X`. The row's total is then recomputed over every
		/// copy and shown in the total column.
		/// </summary>
		private void DetailsLinkClicked(object sender, int copy, int row)
		{
			string[,] detailTable = null;
			string text = this.table[row, 5];
			if (text != null)
			{
				if (text == IK.B(80678))
				{
					detailTable = NI.QB;
				}
				else if (text == IK.B(80689))
				{
					detailTable = NI.RB;
				}
				else if (text == IK.B(204863))
				{
					this.ShowDetails(sender, copy);
				}
			}
			if (detailTable != null)
			{
				UI ui = new UI(this.engine, copy, HH.A, detailTable);
				ui.ShowDialog(this);
				LF lf = sender as LF;
				if (lf != null)
				{
					lf.N(ui.X);
					double total = 0.0;
					for (int i = 0; i < this.copyCount; i++)
					{
						total += this.GetDetailTotal(i, row);
					}
					EC ec = this.totalPanel.Controls[row] as EC;
					if (ec != null)
					{
						ec.P = total;
					}
				}
			}
		}

		/// <summary>
		/// Builds the detail dialog without showing it and reads `X` as the total for that copy.
		/// Rows without a detail table, including lookup rows, give 0.
		/// </summary>
		private double GetDetailTotal(int copy, int row)
		{
			string[,] detailTable = null;
			string text = this.table[row, 5];
			if (text != null)
			{
				if (text == IK.B(80678))
				{
					detailTable = NI.QB;
				}
				else if (text == IK.B(80689))
				{
					detailTable = NI.RB;
				}
			}
			if (detailTable != null)
			{
				UI ui = new UI(this.engine, copy, HH.A, detailTable);
				return ui.X;
			}
			return 0.0;
		}

		/// <summary>
		/// Static language flag shared by all instances and passed to the dialogs this control
		/// opens.
		/// </summary>
		public static bool A;

		private static Dictionary<string, int> controlKinds;

		private ZUB engine;

		private string[,] table;

		/// <summary>
		/// True only while the constructor runs; the change handlers ignore events while it is set.
		/// </summary>
		private bool loading;

		/// <summary>
		/// Number of copy tab pages, persisted through the engine when it grows.
		/// </summary>
		private int copyCount;

		/// <summary>
		/// Set when the header marks a one-copy form; the navigation handlers then do nothing.
		/// </summary>
		private bool singleCopy;

		private PC mainPanel;

		private TabPage firstPage;

		private TabPage secondPage;

		private Panel titlePanel;

		private Panel descriptionPanel;

		private TabControl copyTabs;

		private Panel totalPanel;

		private Panel lineNumberPanel;

		private Panel descriptionHeaderPanel;

		private Panel lineHeaderPanel;

		private Label lineHeaderLabel;

		private Label descriptionHeaderLabel;

		private Panel totalHeaderPanel;

		private Label totalHeaderLabel;

		private Label titleLabel;

		private Button previousButton;

		private Button nextButton;

		private ImageList imageList;

		private IContainer components;
	}
}
