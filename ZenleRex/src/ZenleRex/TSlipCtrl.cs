/*
 * A Windows Forms user control that lays out one tax slip definition as a grid and keeps the tax
 * engine in step with edits. The left column holds field descriptions, a narrow column shows a
 * second label per row, a tab control holds one page of typed input cells per slip copy, and a
 * right column shows an amount summed over copies. The constructor sizes the panels from the row
 * count of the definition table, builds the label columns, asks the engine how many copies exist,
 * fills each page and then builds the amount column. Cell events write values back through
 * SetData, and Next and Previous move between pages, asking for more copies when Next passes the
 * last page.
 */
namespace ZenleRex
{
	using System;
	using global::ZenleRex.TaxEngine;
	using System.Drawing;
    using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for TSlipCtrl.
	/// </summary>
	public class TSlipCtrl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Static, so every instance shares it; the constructor and ChangeLanguage overwrite it,
        /// and it is passed to the dialogs opened from slip buttons.
        /// </summary>
        public static bool ISFRENCH = false;

        private TaxEngineManager _taxEngine = null;
        /// <summary>
        /// Row 0 holds form-level data: English title [0,0], French title [0,1], tab title prefix
        /// [0,2], form key [0,3] and form name [0,6]. Each later row is one field: two description
        /// texts, a second label, field key, cell type, an extra parameter and an editable flag in
        /// columns 0 to 6.
        /// </summary>
        private string[,] _tslipDef = null;
        /// <summary>
        /// While true, the cell value-change handlers return at once, so values loaded during
        /// construction are not written back to the engine.
        /// </summary>
        private bool _adjustingData = false;												// so we know that we're moving data around...

        /// <summary>
        /// Number of slip copies, one tab page each; page indexes double as copy numbers in engine
        /// calls.
        /// </summary>
        private int _maxNumTslips;
        private bool _isT5018 = false;

        private TaxFormPanel _panelSlipLayout;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.Panel _slipGridFrenchPanel;
        private System.Windows.Forms.Panel _slipGridFrenchDescriptionPanel;
        private System.Windows.Forms.TabPage _pageOne;
        private System.Windows.Forms.TabPage _pageTwo;
        private System.Windows.Forms.Panel _panelSlipHeader;
        private System.Windows.Forms.TabControl _tslipTabControl;
        private System.Windows.Forms.Label _labelFrench;
        private System.Windows.Forms.Label _labelFrenchDescription;
        private System.Windows.Forms.Panel _amountGridPanel;
        private System.Windows.Forms.Panel _amountGridFrenchPanel;
        private System.Windows.Forms.Panel _amountGridFrenchDescriptionPanel;
        private System.Windows.Forms.Label _labelAmount;
        private System.Windows.Forms.Label _labelAmountDescription;
        private System.Windows.Forms.Panel _panelAmountDescription;
        private System.Windows.Forms.Button _btnNext;
        private System.Windows.Forms.Button _btnPrevious;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the grid in a fixed order: panel sizing, label columns, copy count, input pages,
		/// amount column, then a forced layout pass.
		/// </summary>
		public TSlipCtrl(TaxEngineManager taxEngine, string[,] tslipDef, Point loc, int maxHeight, bool isFrensh)
		{
			_taxEngine = taxEngine;
			_tslipDef = tslipDef;

            TSlipCtrl.ISFRENCH = isFrensh;

			InitializeComponent();
			this.Location = loc;

			// Each definition row, header row included, takes 30 pixels; 11 rows give 330, and the
			// extra 2 or 4 pixels leave room for borders.
			int height	= (tslipDef.GetLength(0)) * 30;
			_slipGridFrenchPanel.Size = 
				new Size(_slipGridFrenchPanel.Size.Width, height + 2);
			
			_amountGridFrenchPanel.Size = 
				new Size(_amountGridFrenchPanel.Size.Width, height + 2);
			_tslipTabControl.Size =
				new Size(_tslipTabControl.Size.Width, height + 4);
			_amountGridPanel.Size =
				new Size(_amountGridPanel.Size.Width + 2, height + 2);

			// With 11 rows the grid panel is 332 high; if maxHeight is 500 (more than 392) the
			// control becomes 382 high, otherwise it takes maxHeight minus 10.
			if(maxHeight > _slipGridFrenchPanel.Size.Height + 60)
			{
				this.Size = 
					new Size(this.Size.Width + 20,
					_slipGridFrenchPanel.Size.Height + 50);
			}
			else
			{
				// guess we just use the height of the frame.
				this.Size =
					new Size(this.Size.Width, maxHeight - 10);
			}

            // Set before any cell is created, because building cells assigns values that could
            // raise change events.
            _adjustingData = true;
            _isT5018 = false;
            SetupGrids(isFrensh);

            // The copy count is stored in the engine under the TAXSLIPFORM section, keyed by the
            // form key; 0 means none stored and falls back to the two designer pages.
            _maxNumTslips = _taxEngine.GetNumber(
                    TaxEngine.Constants.TAXSLIPFORM,
                    tslipDef[0, 3]
                    );

            if (_maxNumTslips == 0)
            {
                _maxNumTslips = 2;
            }

            // Page one always shows copy 0.
            _pageOne.Text = tslipDef[0, 2] + " " + TaxEngine.Constants.STARTINGNUMBER;     // default 1 tslip...
            AdjustTabForValidityIndicator(_pageOne, 0);

            // T5018 forms have a single copy: navigation is disabled and page two keeps its place
            // but gets no text and no cells.
            if (tslipDef[0, 3].Equals(TaxEngine.Constants.T5018FORM))
            {
                _pageOne.Text       = tslipDef[0, 2];
                _maxNumTslips       = 1;
                _isT5018            = true;
                _btnPrevious.Enabled   = false;
                _btnNext.Enabled = false;

                _pageTwo.Text = "";
            }
            else
            {

                _pageTwo.Text = tslipDef[0, 2] + " " + TaxEngine.Constants.FRENCHSEC;
                AdjustTabForValidityIndicator(_pageTwo, 1);
            }

            // Pages 0 and 1 come from the designer, so only indexes from 2 up are created; a count
            // of 4 creates pages 2 and 3.
            for (int i = 2; i < _maxNumTslips; i++)
            {
                CreateTabPage(i);
            }

            InitializeAmountLayout();
            InitializeSlipLayout();

            // Cleared only after every cell and the amount column exist, so later edits reach the
            // engine.
            _adjustingData = false;
		}

        /// <summary>
        /// Creates a page styled like the designer's page one, adds it to the tab control and fills
        /// it with cells for copy tabPageIndex.
        /// </summary>
        private void CreateTabPage(int tabPageIndex)
        {
            TabPage newTabPage = new TabPage();

            // 
            // newtabPage
            // 
            newTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            newTabPage.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            newTabPage.ForeColor = System.Drawing.Color.Blue;
            newTabPage.Location = new System.Drawing.Point(4, 27);
            newTabPage.Name = "TabPage" + tabPageIndex;
            newTabPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            newTabPage.Size = new System.Drawing.Size(140, 295);
            newTabPage.TabIndex = 0;
            newTabPage.Text = _tslipDef[0, 2] +
                " " + TaxEngine.Constants.FRENCHSEC + " " + (tabPageIndex + 1) + TaxEngine.Constants.REPLICATINGCOMP; // 2nd+ tslip...

            _tslipTabControl.Controls.Add(newTabPage);

            AdjustTabForValidityIndicator(newTabPage, tabPageIndex);
        }

        // To localize on the fly...
        public void ChangeLanguage(bool isFrensh)
        {
            // Only the header and the description column change language; tab titles and the other
            // columns keep their text.
            if (isFrensh)
            {
                _labelFrench.Text = _tslipDef[0, 1];
            }
            else
            {
                _labelFrench.Text = _tslipDef[0, 0];
            }

            foreach (Control c in _slipGridFrenchPanel.Controls)
            {
                TslipGridLabel label = c as TslipGridLabel;

                if (label != null) label.SetLanguage(isFrensh);
            }

            // just in case we add 2nd TSLIP20s after the fact.
            TSlipCtrl.ISFRENCH = isFrensh;
        }

        /// <summary>
        /// Rows start at 29 so the first row sits under the 30-pixel description header; row 0 is
        /// skipped because it holds form-level data.
        /// </summary>
        private void SetupGrids(bool isFrensh)
		{
            if (isFrensh)
            {
                _labelFrench.Text = _tslipDef[0, 1];
            }
            else
            {
				_labelFrench.Text = _tslipDef[0, 0];
            }
	
			// start by setting up description...

			int numItems = _tslipDef.GetLength(0);	// how many items

			int loc = 29;
			
			for (int i = 1; i < numItems; i++)
			{
				// The description label gets both language texts and shows the one matching
				// isFrensh.
				TslipGridLabel label = 
					new TslipGridLabel(_tslipDef[i,0], _tslipDef[i,1], ContentAlignment.MiddleLeft, false);
                label.SetLanguage(isFrensh);
                label.Location = new Point(0,loc);
				_slipGridFrenchPanel.Controls.Add(label);

				// Both texts come from column 2, so this label reads the same in either language;
				// its width follows the narrow panel.
				label =
					new TslipGridLabel(_tslipDef[i,2], _tslipDef[i,2], ContentAlignment.MiddleCenter, true);
				label.Size = new Size(_amountGridFrenchPanel.Size.Width, label.Size.Height);
				label.Location = new Point(0, loc);
				_amountGridFrenchPanel.Controls.Add(label);

				loc += 30;
			}
		}

        /// <summary>
        /// Fills a page with one input cell per definition row, chosen by the type in column 4,
        /// loading values for copy tabPageIndex. Rows start at 0 here because the tab control at 32
        /// plus the page offset of 27 puts them at 59, level with the grid at 30 plus 29.
        /// </summary>
        private void AdjustTabForValidityIndicator(TabPage aPage, int tabPageIndex)
        {
			double amount;
			int numItems = _tslipDef.GetLength(0);	// how many items

			int loc = 0;	// start at top...
			// Tab order starts at 2 and advances only for rows that get a cell; unknown types get
			// none but still take a 30-pixel slot.
			int idx = 2;	// start of tab index for grids...

			for (int i = 1; i<numItems; i++, loc += 30)
			{
				// what type of control desired?
				switch (_tslipDef[i,4])
				{
					case TaxEngine.Constants.DOUBLE:
					case TaxEngine.Constants.PERCENT:
						// DOUBLE and PERCENT share the amount cell; only the IsPercent flag tells
						// them apart.
						amount = _taxEngine.GetValue(
							_tslipDef[0,3], 
							_tslipDef[i,3], 
							tabPageIndex);

                        // The row index i is passed so the change event can find the field key in
                        // column 3.
                        TslipGridAmount am = new TslipGridAmount(
							tabPageIndex,
							i,						// for return...
							amount,
							_tslipDef[i, 6].Equals(TaxEngine.Constants.FIELDEDITABLE),
                            _tslipDef[0, 6]);			// name of form for changed data check

						if (_tslipDef[i,4].Equals(TaxEngine.Constants.PERCENT))
						{
						    am.IsPercent = true;
						}

						am.Location = new Point(0,loc);
						am.TabIndex = idx++;
						aPage.Controls.Add(am);

						// attach to the event...
						am.ProcessValueChanged += new global::ZenleRex.TslipGridAmount.ProcessValueChangedEventHandler( 
							this.OnSlipExprValueChanged);
						break;

					case TaxEngine.Constants.BOOL:
						// Booleans are stored as strings; any value other than YES shows
						// unchecked.
						bool b = _taxEngine.GetString(
							_tslipDef[0,3], 
							_tslipDef[i,3], 
							tabPageIndex)
                            .Equals(TaxEngine.Constants.YES);

						TslipGridCheck ch = new TslipGridCheck(
							tabPageIndex,
							i,
							b);

						ch.Location = new Point(0,loc);
						ch.TabIndex = idx++;
						aPage.Controls.Add(ch);
                        ch.ProcessValueChanged += new TslipGridCheck.ProcessValueChangedEventHandler(this.OnSlipCheckChanged);
						break;

					case TaxEngine.Constants.INTEGER:
						int v = _taxEngine.GetNumber(
							_tslipDef[0,3], 
							_tslipDef[i,3], 
							tabPageIndex);

						TslipGridNumber num = new TslipGridNumber(
							tabPageIndex,
							i,
							v,
							_tslipDef[i, 6].Equals(TaxEngine.Constants.FIELDEDITABLE));

						num.Location = new Point(0,loc);
						num.TabIndex = idx++;
						aPage.Controls.Add(num);
                        num.ProcessValueChanged += new TslipGridNumber.ProcessValueChangedEventHandler(this.OnSlipIntegerChanged);
						break;

					case TaxEngine.Constants.TEXT:
						string s = _taxEngine.GetString(
							_tslipDef[0,3],
							_tslipDef[i,3], 
							tabPageIndex);

						TslipGridText text = new TslipGridText(
							tabPageIndex,
							i,
							s,
							_tslipDef[i,5],
							_tslipDef[i, 6].Equals(TaxEngine.Constants.FIELDEDITABLE));

						text.Location = new Point(0,loc);
						text.TabIndex = idx++;
						aPage.Controls.Add(text);
                        text.ProcessTextChanged += new TslipGridText.ProcessTextChangedEventHandler(this.OnSlipTextChanged);

						break;

                    // PROVINCE buttons show the total from GetTslipTotal, which is 0 unless column
                    // 5 names a T4A or RL calculation.
                    case TaxEngine.Constants.PROVINCE:
						TslipGridButton provBtn = 
							new TslipGridButton(
							tabPageIndex, 
							i,
                            GetTslipTotal(tabPageIndex, i));

						provBtn.Location = new Point(0,loc);
						provBtn.TabIndex = idx++;
						aPage.Controls.Add(provBtn);

						provBtn.ProcessButtonPressed += new TslipGridButton.ProcessButtonPressedEventHandler(this.OnTslipButtonPressed);
						break;

					// The button shows the stored string; only the T4NUMBER field of the TAXSLIP
					// form is converted with ProvicialSymbol, and only when the string is not
					// empty.
					case TaxEngine.Constants.TSLIPFORM20:
						// find out what type of T4Slips
						string type = _taxEngine.GetString(
							_tslipDef[0,3], 
							_tslipDef[i,3], 
							tabPageIndex);

						// translate T4A and RL1 T4 numbers
						if (type.Length > 0)
						{
							if (_tslipDef[0,3].Equals(TaxEngine.Constants.TAXSLIP))
							{
								if (_tslipDef[i,3].Equals(TaxEngine.Constants.T4NUMBER))
								{
									type = _taxEngine.ProvicialSymbol(type);
								}
							}
						}

						TslipGridButton btn =
							new TslipGridButton(
							tabPageIndex,
							i,
							type);

						btn.Location = new Point(0,loc);
						btn.TabIndex = idx++;
						aPage.Controls.Add(btn);

						btn.ProcessButtonPressed += new TslipGridButton.ProcessButtonPressedEventHandler(this.OnTslipButtonPressed);

						break;

					default:
						break;
				}
			}
		}

        /// <summary>
        /// Each handler writes to the engine under the form key, the row's field key and the page
        /// number of the cell that raised it.
        /// </summary>
        private void OnSlipTextChanged(object sender, int pageNumber, int itemNumber, string aString)
        {
            if (_adjustingData) return;

            _taxEngine.SetData(
                _tslipDef[0, 3],
                _tslipDef[itemNumber, 3],
                pageNumber,
                aString);
        }


        private void OnSlipExprValueChanged(object sender, int pageNumber, int itemNumber, double aValue)
        {
            if (_adjustingData) return;

            // The new value is written first so GetMultiValue, read without a page number,
            // includes it when refreshing the amount column.
            _taxEngine.SetData(
                _tslipDef[0, 3],
                _tslipDef[itemNumber, 3],
                pageNumber,
                aValue);
            double value = _taxEngine.GetMultiValue(
                _tslipDef[0, 3],
                _tslipDef[itemNumber, 3]);

            // Index itemNumber matches row itemNumber because the amount panel holds the
            // designer's description panel at 0, then one control per row in order; a placeholder
            // row fails the cast and is skipped.
            object o = _amountGridPanel.Controls[itemNumber];
            TslipGridAmount p = o as TslipGridAmount;
            if (p != null)
                p.Amount = value;
        }

        private void OnSlipCheckChanged(object sender, int pageNumber, int itemNumber, bool aCheck)
        {
            if (_adjustingData) return;

            // Stored as YES or NO, the same strings read back when pages are built.
            string result = (aCheck) ?
                TaxEngine.Constants.YES :
                TaxEngine.Constants.NO;

            _taxEngine.SetData(
                _tslipDef[0, 3],
                _tslipDef[itemNumber,3],
                pageNumber,
                result);
        }

        private void OnSlipIntegerChanged(object sender, int pageNumber, int itemNumber, int aInteger)
        {
            if (_adjustingData) return;

            _taxEngine.SetData(
                _tslipDef[0, 3],
                _tslipDef[itemNumber, 3],
                pageNumber,
                aInteger);
        }

        /// <summary>
        /// Adds exactly one control per definition row so control indexes stay aligned with row
        /// numbers. DOUBLE rows show GetMultiValue and PROVINCE rows show GetTslipTotal summed over
        /// every copy; all other rows, PERCENT included, get an empty placeholder.
        /// </summary>
        private void InitializeAmountLayout()
        {
            int numItems = _tslipDef.GetLength(0);	// how many items
            int loc = 29;

            for (int i = 1; i < numItems; i++, loc += 30)
            {
				if ( (_tslipDef[i,4].Equals(TaxEngine.Constants.DOUBLE)) ||
					(_tslipDef[i,4].Equals(TaxEngine.Constants.PROVINCE)) )
				{
					double amount = 0;

					if (_tslipDef[i,4].Equals(TaxEngine.Constants.DOUBLE))
					{
						amount = 
							_taxEngine.GetMultiValue(
							_tslipDef[0,3], 
							_tslipDef[i,3]);
					}
					else
					{
						for (int iTab = 0; iTab < _maxNumTslips; iTab++)
						{
							amount += GetTslipTotal(iTab, i);
						}
					}

                    // Built for page 0 with no change handler attached, so edits here never reach
                    // the engine.
                    TslipGridAmount amountCtrl = new TslipGridAmount(0, i, amount, true, "");
					amountCtrl.Location = new Point(0,loc);
					_amountGridPanel.Controls.Add(amountCtrl);
				}
				else
				{
					_amountGridPanel.Controls.Add(new TslipGridEmpty(new Point(0,loc)));
				}
			}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container here and resumed without a layout pass;
        /// InitializeSlipLayout performs that pass after runtime cells are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TSlipCtrl));
            this._panelSlipLayout = new TaxFormPanel();
            this._btnNext = new System.Windows.Forms.Button();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._btnPrevious = new System.Windows.Forms.Button();
            this._amountGridFrenchPanel = new System.Windows.Forms.Panel();
            this._amountGridFrenchDescriptionPanel = new System.Windows.Forms.Panel();
            this._labelAmount = new System.Windows.Forms.Label();
            this._slipGridFrenchPanel = new System.Windows.Forms.Panel();
            this._slipGridFrenchDescriptionPanel = new System.Windows.Forms.Panel();
            this._labelFrenchDescription = new System.Windows.Forms.Label();
            this._amountGridPanel = new System.Windows.Forms.Panel();
            this._panelAmountDescription = new System.Windows.Forms.Panel();
            this._labelAmountDescription = new System.Windows.Forms.Label();
            this._panelSlipHeader = new System.Windows.Forms.Panel();
            this._labelFrench = new System.Windows.Forms.Label();
            this._tslipTabControl = new System.Windows.Forms.TabControl();
            this._pageOne = new System.Windows.Forms.TabPage();
            this._pageTwo = new System.Windows.Forms.TabPage();
            this._panelSlipLayout.SuspendLayout();
            this._amountGridFrenchPanel.SuspendLayout();
            this._amountGridFrenchDescriptionPanel.SuspendLayout();
            this._slipGridFrenchPanel.SuspendLayout();
            this._slipGridFrenchDescriptionPanel.SuspendLayout();
            this._amountGridPanel.SuspendLayout();
            this._panelAmountDescription.SuspendLayout();
            this._panelSlipHeader.SuspendLayout();
            this._tslipTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelSlipLayout
            // 
            this._panelSlipLayout.AutoScroll = true;
            this._panelSlipLayout.BackColor = System.Drawing.SystemColors.ControlLight;
            this._panelSlipLayout.Border = true;
            this._panelSlipLayout.BorderColor = System.Drawing.Color.Black;
            this._panelSlipLayout.BorderWidth = 0;
            this._panelSlipLayout.Caption = false;
            this._panelSlipLayout.CaptionBeginColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
            this._panelSlipLayout.CaptionEndColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
            this._panelSlipLayout.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._panelSlipLayout.CaptionHeight = 24;
            this._panelSlipLayout.CaptionText = "TaxForm8";
            this._panelSlipLayout.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this._panelSlipLayout.CaptionTextColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this._panelSlipLayout.Controls.Add(this._btnNext);
            this._panelSlipLayout.Controls.Add(this._btnPrevious);
            this._panelSlipLayout.Controls.Add(this._amountGridFrenchPanel);
            this._panelSlipLayout.Controls.Add(this._slipGridFrenchPanel);
            this._panelSlipLayout.Controls.Add(this._amountGridPanel);
            this._panelSlipLayout.Controls.Add(this._panelSlipHeader);
            this._panelSlipLayout.Controls.Add(this._tslipTabControl);
            this._panelSlipLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSlipLayout.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._panelSlipLayout.GradientEnd = System.Drawing.Color.White;
            this._panelSlipLayout.GradientStart = System.Drawing.Color.White;
            this._panelSlipLayout.IconVisible = false;
            this._panelSlipLayout.Location = new System.Drawing.Point(0, 0);
            this._panelSlipLayout.Name = "_panelSlipLayout";
            this._panelSlipLayout.PanelIcon = null;
            this._panelSlipLayout.Size = new System.Drawing.Size(630, 376);
            this._panelSlipLayout.Style = global::ZenleRex.PanelBorderStyle.Shadow;
            this._panelSlipLayout.TabIndex = 0;
            this._panelSlipLayout.TextAntialias = true;
            // 
            // _btnNext
            // 
            this._btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNext.ForeColor = System.Drawing.Color.Transparent;
            this._btnNext.ImageIndex = 1;
            this._btnNext.ImageList = this._imageList;
            this._btnNext.Location = new System.Drawing.Point(463, 32);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new System.Drawing.Size(20, 25);
            this._btnNext.TabIndex = 7;
            this._btnNext.Click += new System.EventHandler(this._BtnNextClick);
            // 
            // _imageList
            // 
            this._imageList.ImageSize = new System.Drawing.Size(16, 16);
            this._imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream"));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _btnPrevious
            // 
            this._btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPrevious.ForeColor = System.Drawing.Color.Transparent;
            this._btnPrevious.ImageIndex = 0;
            this._btnPrevious.ImageList = this._imageList;
            this._btnPrevious.Location = new System.Drawing.Point(443, 32);
            this._btnPrevious.Name = "_btnPrevious";
            this._btnPrevious.Size = new System.Drawing.Size(20, 25);
            this._btnPrevious.TabIndex = 6;
            this._btnPrevious.Click += new System.EventHandler(this._BtnPreviousClick);
            // 
            // _amountGridFrenchPanel
            // 
            this._amountGridFrenchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._amountGridFrenchPanel.Controls.Add(this._amountGridFrenchDescriptionPanel);
            this._amountGridFrenchPanel.Location = new System.Drawing.Point(300, 30);
            this._amountGridFrenchPanel.Name = "_amountGridFrenchPanel";
            this._amountGridFrenchPanel.Size = new System.Drawing.Size(45, 326);
            this._amountGridFrenchPanel.TabIndex = 4;
            // 
            // _amountGridFrenchDescriptionPanel
            // 
            this._amountGridFrenchDescriptionPanel.BackColor = System.Drawing.SystemColors.Control;
            this._amountGridFrenchDescriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._amountGridFrenchDescriptionPanel.Controls.Add(this._labelAmount);
            this._amountGridFrenchDescriptionPanel.Location = new System.Drawing.Point(-1, -1);
            this._amountGridFrenchDescriptionPanel.Name = "_amountGridFrenchDescriptionPanel";
            this._amountGridFrenchDescriptionPanel.Size = new System.Drawing.Size(46, 30);
            this._amountGridFrenchDescriptionPanel.TabIndex = 4;
            // 
            // _labelAmount
            // 
            this._labelAmount.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._labelAmount.Location = new System.Drawing.Point(7, 4);
            this._labelAmount.Name = "_labelAmount";
            this._labelAmount.TabIndex = 0;
            this._labelAmount.Text = "$";
            // 
            // _slipGridFrenchPanel
            // 
            this._slipGridFrenchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._slipGridFrenchPanel.Controls.Add(this._slipGridFrenchDescriptionPanel);
            this._slipGridFrenchPanel.Location = new System.Drawing.Point(0, 30);
            this._slipGridFrenchPanel.Name = "_slipGridFrenchPanel";
            this._slipGridFrenchPanel.Size = new System.Drawing.Size(301, 325);
            this._slipGridFrenchPanel.TabIndex = 3;
            // 
            // _slipGridFrenchDescriptionPanel
            // 
            this._slipGridFrenchDescriptionPanel.BackColor = System.Drawing.SystemColors.Control;
            this._slipGridFrenchDescriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._slipGridFrenchDescriptionPanel.Controls.Add(this._labelFrenchDescription);
            this._slipGridFrenchDescriptionPanel.Location = new System.Drawing.Point(0, -1);
            this._slipGridFrenchDescriptionPanel.Name = "_slipGridFrenchDescriptionPanel";
            this._slipGridFrenchDescriptionPanel.Size = new System.Drawing.Size(300, 30);
            this._slipGridFrenchDescriptionPanel.TabIndex = 3;
            // 
            // _labelFrenchDescription
            // 
            this._labelFrenchDescription.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._labelFrenchDescription.Location = new System.Drawing.Point(7, 4);
            this._labelFrenchDescription.Name = "_labelFrenchDescription";
            this._labelFrenchDescription.TabIndex = 0;
            this._labelFrenchDescription.Text = "Slip Layout";
            // 
            // _amountGridPanel
            // 
            this._amountGridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._amountGridPanel.Controls.Add(this._panelAmountDescription);
            this._amountGridPanel.Location = new System.Drawing.Point(483, 30);
            this._amountGridPanel.Name = "_amountGridPanel";
            this._amountGridPanel.Size = new System.Drawing.Size(140, 323);
            this._amountGridPanel.TabIndex = 2;
            // 
            // _panelAmountDescription
            // 
            this._panelAmountDescription.BackColor = System.Drawing.SystemColors.Control;
            this._panelAmountDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelAmountDescription.Controls.Add(this._labelAmountDescription);
            this._panelAmountDescription.Location = new System.Drawing.Point(-1, -1);
            this._panelAmountDescription.Name = "_panelAmountDescription";
            this._panelAmountDescription.Size = new System.Drawing.Size(141, 30);
            this._panelAmountDescription.TabIndex = 5;
            // 
            // _labelAmountDescription
            // 
            this._labelAmountDescription.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._labelAmountDescription.Location = new System.Drawing.Point(7, 4);
            this._labelAmountDescription.Name = "_labelAmountDescription";
            this._labelAmountDescription.TabIndex = 0;
            this._labelAmountDescription.Text = "";
            // 
            // _panelSlipHeader
            // 
            this._panelSlipHeader.BackColor = System.Drawing.Color.Lavender;
            this._panelSlipHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelSlipHeader.Controls.Add(this._labelFrench);
            this._panelSlipHeader.Location = new System.Drawing.Point(0, 0);
            this._panelSlipHeader.Name = "_panelSlipHeader";
            this._panelSlipHeader.Size = new System.Drawing.Size(624, 31);
            this._panelSlipHeader.TabIndex = 1;
            // 
            // _labelFrench
            // 
            this._labelFrench.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._labelFrench.ForeColor = System.Drawing.Color.Purple;
            this._labelFrench.Location = new System.Drawing.Point(6, 4);
            this._labelFrench.Name = "_labelFrench";
            this._labelFrench.Size = new System.Drawing.Size(620, 17);
            this._labelFrench.TabIndex = 0;
            this._labelFrench.Text = "French Layout";
            // 
            // _tslipTabControl
            // 
            this._tslipTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this._tslipTabControl.Controls.Add(this._pageOne);
            this._tslipTabControl.Controls.Add(this._pageTwo);
            this._tslipTabControl.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._tslipTabControl.ImageList = this._imageList;
            this._tslipTabControl.Location = new System.Drawing.Point(340, 32);
            this._tslipTabControl.Name = "_tslipTabControl";
            this._tslipTabControl.Padding = new System.Drawing.Point(0, 0);
            this._tslipTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._tslipTabControl.SelectedIndex = 0;
            this._tslipTabControl.Size = new System.Drawing.Size(148, 326);
            this._tslipTabControl.TabIndex = 0;
            // 
            // _pageOne
            // 
            this._pageOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pageOne.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._pageOne.ForeColor = System.Drawing.Color.Blue;
            this._pageOne.ImageIndex = 2;
            this._pageOne.Location = new System.Drawing.Point(4, 27);
            this._pageOne.Name = "_pageOne";
            this._pageOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._pageOne.Size = new System.Drawing.Size(140, 295);
            this._pageOne.TabIndex = 0;
            this._pageOne.Text = "T4";
            // 
            // _pageTwo
            // 
            this._pageTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pageTwo.Location = new System.Drawing.Point(4, 27);
            this._pageTwo.Name = "_pageTwo";
            this._pageTwo.Size = new System.Drawing.Size(140, 295);
            this._pageTwo.TabIndex = 1;
            this._pageTwo.Text = "T4 French Sec. 2";
            // 
            // TSlipCtrl
            // 
            this.Controls.Add(this._panelSlipLayout);
            this.Name = "TSlipCtrl";
            this.Size = new System.Drawing.Size(630, 376);
            this._panelSlipLayout.ResumeLayout(false);
            this._amountGridFrenchPanel.ResumeLayout(false);
            this._amountGridFrenchDescriptionPanel.ResumeLayout(false);
            this._slipGridFrenchPanel.ResumeLayout(false);
            this._slipGridFrenchDescriptionPanel.ResumeLayout(false);
            this._amountGridPanel.ResumeLayout(false);
            this._panelAmountDescription.ResumeLayout(false);
            this._panelSlipHeader.ResumeLayout(false);
            this._tslipTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs the layout pass on each container once every runtime control exists.
        /// </summary>
        private void InitializeSlipLayout()
        {
            _panelSlipLayout.ResumeLayout(true);
            _amountGridFrenchPanel.ResumeLayout(true);
            _amountGridFrenchDescriptionPanel.ResumeLayout(true);
            _slipGridFrenchPanel.ResumeLayout(true);
            _slipGridFrenchDescriptionPanel.ResumeLayout(true);
            _amountGridPanel.ResumeLayout(true);
            _panelAmountDescription.ResumeLayout(true);
            _panelSlipHeader.ResumeLayout(true);
            _tslipTabControl.ResumeLayout(true);
            this.ResumeLayout(true);
        }

        private void _BtnNextClick(object sender, System.EventArgs e)
        {
            if (_isT5018) return;

            // Target page index; reaching the page count means there is no page to move to yet.
            int currentSelect = _tslipTabControl.SelectedIndex + 1;

            if (currentSelect >= _tslipTabControl.TabPages.Count)
            {
                // need to add some

                AddMoreTslips more = new AddMoreTslips(_maxNumTslips, _tslipDef[0, 2]);
                DialogResult ret = more.ShowDialog();

               
                if (ret == DialogResult.Cancel) return;

                // Asking for the current count or fewer adds nothing and leaves the selection
                // unchanged.
                if (more.Value <= _maxNumTslips) return;		// ignore cancel requests

                // With 2 copies on page 1 and a request for 4, pages 2 and 3 are built, the new
                // count is stored, and page 2 is selected.
                for (int i = _maxNumTslips; i < more.Value; i++)
                {
                    CreateTabPage(i);
                }

                _maxNumTslips = more.Value;
                _taxEngine.SetData(
                    TaxEngine.Constants.TAXSLIPFORM,
                    _tslipDef[0, 3], _maxNumTslips);
            }

            if (_btnPrevious.Enabled == false)
            {
                _btnPrevious.Enabled = true;	// re-enable prev
            }

            // Image index 2 marks the selected page and -1 clears the mark from the page being
            // left.
            _tslipTabControl.TabPages[currentSelect - 1].ImageIndex = -1;		// old invalidate
            _tslipTabControl.TabPages[currentSelect].ImageIndex = 2;				// new invalidate
            _tslipTabControl.SelectedIndex = currentSelect;
        }

        private void _BtnPreviousClick(object sender, System.EventArgs e)
        {
            if (_isT5018) return;

            int currentSelect = _tslipTabControl.SelectedIndex - 1;

            // Already on the first page, nothing changes.
            if (currentSelect < 0) return;
            // Landing on page 0 disables Previous; from page 1 the target is 0, and 0 minus 1 is
            // below 0.
            if ((currentSelect - 1) < 0)
            {
                _btnPrevious.Enabled = false;
            }
            if (_btnNext.Enabled == false)
            {
                _btnNext.Enabled = true;	// re-enable next
            }

            _tslipTabControl.TabPages[currentSelect + 1].ImageIndex = -1;		// old invalidate
            _tslipTabControl.TabPages[currentSelect].ImageIndex = 2;			// new invalidate
            _tslipTabControl.SelectedIndex = currentSelect;
        }

        /// <summary>
        /// Opens the province dialog for one copy modally, then shows the chosen province on the
        /// button that raised it.
        /// </summary>
        private void OnProvinceButtonPressed(object sender, int pageNumber)
        {
            // new T4 Emply/Emplr
            T4EmplProv provDlg = new T4EmplProv(_taxEngine, pageNumber, ISFRENCH);
            provDlg.ShowDialog(this);

            TslipGridButton btn = sender as TslipGridButton;

            if (btn != null)
                btn.SetString(provDlg.Province);
        }

        /// <summary>
        /// Column 5 of the row picks the sub-definition: T4A and RL calculations open a detail
        /// dialog, province calculations open the province dialog, and any other value does
        /// nothing.
        /// </summary>
        private void OnTslipButtonPressed(object sender, int pageNumber, int itemNumber)
        {
            // T4A28, T4AQC28 (etc) for T4
            // RL1O, RL1OQC for RL1s

            string[,] tslipdef = null;

            switch (_tslipDef[itemNumber, 5])
            {
                case TaxEngine.Constants.T4ACALCULATION:
                    tslipdef = TSlipManager.T4A28DEF;
                    break;

                case TaxEngine.Constants.RLCALCULATION:
                    tslipdef = TSlipManager.RL1ODEF;
                    break;

                case TaxEngine.Constants.PROVINCECALCULATION:
                    OnProvinceButtonPressed(sender, pageNumber);
                    break;
            }

            if (tslipdef != null)
            {
                // Modal, so the totals below are read only after the dialog closes.
                TSlipMoreInfo dlg = new TSlipMoreInfo(_taxEngine, pageNumber, ISFRENCH, tslipdef);

                dlg.ShowDialog(this);

                TslipGridButton sourceButton = sender as TslipGridButton;

                if (sourceButton != null)
                {
                    sourceButton.SetAmount(dlg.Total);

                    //Update totals
                    double total = 0;
                    // The right column shows the sum over every copy, so each copy's total is
                    // recomputed rather than only the edited one.
                    for (int iTab = 0; iTab < _maxNumTslips; iTab++)
                    {
                        total += GetTslipTotal(iTab, itemNumber);
                    }

                    TslipGridAmount summaryItem = _amountGridPanel.Controls[itemNumber] as TslipGridAmount;
                    if (summaryItem != null)
                        summaryItem.Amount = total;
                }
            }
        }

        /// <summary>
        /// Builds a detail dialog without showing it, only to read its Total for one copy; any
        /// other calculation kind gives 0.
        /// </summary>
        private double GetTslipTotal(int pageNumber, int itemNumber)
        {
            string[,] tslipdef = null;

            switch (_tslipDef[itemNumber, 5])
            {
                case TaxEngine.Constants.T4ACALCULATION:
                    tslipdef = TSlipManager.T4A28DEF;
                    break;

                case TaxEngine.Constants.RLCALCULATION:
                    tslipdef = TSlipManager.RL1ODEF;
                    break;
            }

            if (tslipdef != null)
            {
                TSlipMoreInfo moreInfoDlg = new TSlipMoreInfo(_taxEngine, pageNumber, ISFRENCH, tslipdef);
                return moreInfoDlg.Total;
            }

            return 0;
        }
	}
}
