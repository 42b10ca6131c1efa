/*
 * Shows federal and state balances before and after rerunning calculations on two documents. On
 * load it reads the first row of a table from the open document and from the document TUB.XB
 * returns for it. It then adds a ZE panel and a BI panel to the left scroll panel and records each
 * side's signed total as a baseline. The calculate button runs each enabled panel's steps, then
 * reads the same rows again to fill the after and difference boxes. Both panels drive one shared
 * progress bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public sealed class AG : Form
    {
        /// <summary>
        /// Rows captured at load. Every later read of before and after values goes through these
        /// same objects, so the after columns show whatever the reruns wrote into them.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.CPB FEDERAL_before = null;
        private ZenleRex.TaxEngine.TaxDataRep.CPB STATE_before = null;
        /// <summary>
        /// Set once in form_Load from the signed totals; each difference box subtracts these.
        /// </summary>
        private double FEDERAL_oldTotal = 0;
        private double STATE_oldTotal = 0;
        private ZE FEDERAL_options;
        private BI STATE_options;
        private System.ComponentModel.IContainer components;
        private VG bottomPanel;
        private GroupBox FEDERAL_results;
        private GroupBox STATE_results;
        private ProgressBar progressBar;
        Crownwood.Magic.Controls.GlassButton closeButton;
        Crownwood.Magic.Controls.GlassButton calcButton;
        Panel federalTaxItemsPanel;
        Panel stateTaxTextBoxPanel;
        GroupBox taxCalcProgressGroupBox;
        Label statusLabel;
        TextBox totalDifferenceTextBox;
        Label label1;
        TextBox totalAfterTextBox;
        Label totalAfterIndicatorLabel;
        TextBox totalBeforeTextBox;
        Label totalBeforeIndicatorLabel;
        Label totalsHeaderLabel;
        GroupBox stateBalanceDueGroupBox;
        Label stateDifferenceLabel;
        TextBox stateDifferenceTextBox;
        TextBox stateBalDuePriorAfterTextBox;
        TextBox stateBalDuePriorTextBox;
        Label stateBalDuePriorLabel;
        TextBox stateBalDueCurYearAfterTextBox;
        TextBox stateBalDueCurYearTextBox;
        Label stateBalDueCurYearLabel;
        Label stateAfterLabel;
        Label stateBeforeLabel;
        GroupBox federaBalanceDueGroupBox;
        TextBox federalDifferenceTextBox;
        Label fedDifferenceLabel;
        TextBox federalBalDuePriorAfterTextBox;
        TextBox federalBalDuePriorTextBox;
        Label fedBalDuePriorLabel;
        TextBox federalBalDueCurYearAfterTextBox;
        TextBox federalBalDueCurYearTextBox;
        Label fedBalDueCurYearLabel;
        Label fedAfterLabel;
        Label fedBeforeLabel;

        public AG() {
            InitializeComponent();
        }

        /// <summary>
        /// False when the open document's VB is not set. Otherwise it sums three RE values, the LE
        /// value of every row counted by YD, and one more LE value, on both the open document and
        /// its companion. Any positive sum gives true; a zero or negative sum falls through to
        /// openDoc.UB.
        /// </summary>
        public static bool UB
        {
            get
            {
                ZUB openDoc = TUB.RB;
                if ( !openDoc.VB )
                {
                    return false;
                }

                ZUB finalDoc = TUB.XB( openDoc.WB );

                double total = openDoc.RE( IK.B(32814), IK.B(32819) ) + openDoc.RE( IK.B(32832), IK.B(32819) ) + openDoc.RE( IK.B(32847), IK.B(32858) );
                for ( int i = 0; i < openDoc.YD( IK.B(32795) ); i++ )
                {
                    total += openDoc.LE( IK.B(32795), IK.B(126998), i );
                }
                total += openDoc.LE( IK.B(32873), IK.B(32913) );

                total += finalDoc.RE( IK.B(32814), IK.B(32819) ) + finalDoc.RE( IK.B(32832), IK.B(32819) ) + finalDoc.RE( IK.B(32847), IK.B(32858) );
                for ( int i = 0; i < finalDoc.YD( IK.B(32795) ); i++ )
                {
                    total += finalDoc.LE( IK.B(32795), IK.B(126998), i );
                }
                total += finalDoc.LE( IK.B(32873), IK.B(32913) );

                if ( total > 0 )
                {
                    return true;
                }

                return openDoc.UB( IK.B(70266), IK.B(84702) );
            }
        }

        private void form_Load( object sender, System.EventArgs e )
		{
            ZUB openDoc = TUB.RB;
            ZUB finalDoc = TUB.XB( openDoc.WB );

            // Row 0 must exist in both tables; every total and box on the form reads these two
            // rows.
            FEDERAL_before = openDoc.HD[ IK.B(75796) ].Rows[0] as ZenleRex.TaxEngine.TaxDataRep.CPB;
            STATE_before = finalDoc.HD[ IK.B(75796) ].Rows[0] as ZenleRex.TaxEngine.TaxDataRep.CPB;

            // Each title joins two ME values of its document with a separator string.
            this.federaBalanceDueGroupBox.Text = openDoc.ME(IK.B(29015), IK.B(29032)) + IK.B(21967) + openDoc.ME(IK.B(29015), IK.B(29051));
            this.stateBalanceDueGroupBox.Text = finalDoc.ME(IK.B(29015), IK.B(29032)) + IK.B(21967) + finalDoc.ME(IK.B(29015), IK.B(29051));

            this.bottomPanel.K = true;

            this.FEDERAL_options = new ZE();
            this.FEDERAL_options.A += new ZF(FEDERAL_options_ProgressStep);
            this.progressBar.Maximum = this.FEDERAL_options.ID;
            this.federalTaxItemsPanel.Controls.Add( this.FEDERAL_options );

            this.STATE_options = new BI();

            // The BI panel is placed directly under the ZE panel in the same scroll panel; this
            // position is computed once, at load.
            this.STATE_options.Location = new Point( this.STATE_options.Location.X,
                this.FEDERAL_options.Location.Y + this.FEDERAL_options.Size.Height );
            this.STATE_options.A += new ZF(STATE_options_ProgressStep);
            this.federalTaxItemsPanel.Controls.Add( this.STATE_options );
            // The maximum is the sum of both panels' ID values, one unit per progress event from
            // either panel.
            this.progressBar.Maximum += this.STATE_options.ID;

            // The baseline is the same total as the new total, taken before any rerun. The
            // difference boxes are measured from it.
            this.FEDERAL_oldTotal = this.FEDERAL_newTotal;
            
            this.STATE_oldTotal = this.STATE_newTotal;

            setFormState();
		}

		/// <summary>
		/// Fills the before column and the total before, and blanks the rest. The combined total is
		/// shown as a magnitude with a label carrying its sign: federal 500 plus state -300 gives
		/// 200 with the non-negative label, while -800 gives 800 with the negative label.
		/// </summary>
		private void setFormState()
		{
            double tempTotal = FEDERAL_newTotal + this.STATE_newTotal;

            if ( tempTotal < 0 )	
            {
                this.totalBeforeIndicatorLabel.Text = IK.B(84720);
                tempTotal *= -1;
            }
            else
            {
                this.totalBeforeIndicatorLabel.Text = IK.B(84765);
            }

            totalBeforeTextBox.Text = formatedAmount( tempTotal );
            
            federalBalDueCurYearTextBox.Text = formatedAmount(this.FEDERAL_before.CB);	// CYB
            federalBalDuePriorTextBox.Text = formatedAmount(this.FEDERAL_before.BB);	// PB

            stateBalDueCurYearTextBox.Text = formatedAmount(this.STATE_before.CB);	// CYB
            stateBalDuePriorTextBox.Text = formatedAmount(STATE_before.BB);	// PB


            // now zero out the center table
            this.federalBalDueCurYearAfterTextBox.Text = "";
            federalBalDuePriorAfterTextBox.Text = "";
            stateBalDueCurYearAfterTextBox.Text = "";
            stateBalDuePriorAfterTextBox.Text = "";
            federalDifferenceTextBox.Text = "";
            stateDifferenceTextBox.Text = "";
		}

        /// <summary>
        /// Advances one unit per event whatever the step argument; at the maximum the next event
        /// wraps the bar to zero.
        /// </summary>
        private void FEDERAL_options_ProgressStep( object sender, int step )
		{
			if ( this.progressBar.Value == this.progressBar.Maximum )
			{
				this.progressBar.Value = 0;
			}
			else
			{
				this.progressBar.Value ++;
			}
		}

        /// <summary>
        /// Same wrap-around stepping as the federal handler, on the shared bar.
        /// </summary>
        private void STATE_options_ProgressStep(object sender, int step)
		{
			if ( this.progressBar.Value == this.progressBar.Maximum )
			{
				this.progressBar.Value = 0;
			}
			else
			{
				this.progressBar.Value ++;
			}
		}

		/// <summary>
		/// CB counts as positive when it exceeds BB, otherwise BB is negated. CB 500, BB 200 gives
		/// 500; CB 100, BB 300 gives -300; equal values such as 150 and 150 take the else branch
		/// and give -150.
		/// </summary>
		private double FEDERAL_newTotal
		{
			get
			{
				double nt = 0;
				if ( this.FEDERAL_before.CB > this.FEDERAL_before.BB )
				{
					nt += this.FEDERAL_before.CB;
				}
				else
				{
					nt -= this.FEDERAL_before.BB;
				}

				return nt;
			}
		}

		/// <summary>
		/// Same rule as FEDERAL_newTotal, applied to the state row.
		/// </summary>
		private double STATE_newTotal
		{
			get
			{
				double nt = 0;
				if ( this.STATE_before.CB > this.STATE_before.BB )
				{
					nt += this.STATE_before.CB;
				}
				else
				{
					nt -= this.STATE_before.BB;
				}

				return nt;
			}
		}

		/// <summary>
		/// FC.GD stays set for the whole run and is cleared in finally even if a step throws.
		/// Federal runs KD then LD; state runs PD, KD, LD; each only when its panel's JD is set.
		/// Differences are new minus baseline, so a side going from 500 to -300 shows -800. MD is
		/// called only after all boxes are filled and is skipped when an earlier step throws.
		/// </summary>
		private void calcButton_Click( object sender, System.EventArgs e )
		{
			try
			{
				FC.GD = true;
				this.progressBar.Value = 0;

				if ( this.FEDERAL_options != null )
				{
					if ( this.FEDERAL_options.JD )
					{
						this.taxCalcProgressGroupBox.Text = IK.B(127011);

						this.FEDERAL_options.KD();
						this.FEDERAL_options.LD();
					}
				}

				if ( this.STATE_options != null )
				{
					if ( this.STATE_options.JD )
					{
						this.taxCalcProgressGroupBox.Text = IK.B(127116);

						this.STATE_options.PD();
						this.STATE_options.KD();
						this.STATE_options.LD();
					}
				}

				federalBalDueCurYearAfterTextBox.Text = formatedAmount( this.FEDERAL_before.CB );	// CYA
				federalBalDuePriorAfterTextBox.Text = formatedAmount( this.FEDERAL_before.BB );	// PA
                stateBalDueCurYearAfterTextBox.Text = formatedAmount(this.STATE_before.CB);	// CYA
                stateBalDuePriorAfterTextBox.Text = formatedAmount(this.STATE_before.BB);	// PA

				federalDifferenceTextBox.Text = formatedAmount(FEDERAL_newTotal - this.FEDERAL_oldTotal);
				stateDifferenceTextBox.Text = formatedAmount(STATE_newTotal - this.STATE_oldTotal);

				double tempTotal = this.FEDERAL_newTotal + this.STATE_newTotal;
				if ( tempTotal < 0 )	
				{
					totalAfterIndicatorLabel.Text = IK.B(84796);
					tempTotal *= -1;
				}
				else
				{
					totalAfterIndicatorLabel.Text = IK.B(84837);
				}

				totalAfterTextBox.Text = formatedAmount( tempTotal );
				totalDifferenceTextBox.Text = formatedAmount( this.FEDERAL_newTotal + this.STATE_newTotal - ( this.FEDERAL_oldTotal + this.STATE_oldTotal ) );

				if ( this.FEDERAL_options != null )
				{
					if ( this.FEDERAL_options.JD )
					{
						this.FEDERAL_options.MD();
					}
				}

				if ( this.STATE_options != null )
				{
					if ( this.STATE_options.JD )
					{
						this.STATE_options.MD();
					}
				}
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
			finally
			{
				FC.GD = false;
				// Leaves the bar full after every run, failed ones included.
				this.progressBar.Value = this.progressBar.Maximum;
				this.taxCalcProgressGroupBox.Text = IK.B(127205);
			}
		}

		/// <summary>
		/// Zero gets its own fixed text; every other amount, negatives included, goes through one
		/// format string.
		/// </summary>
		private string formatedAmount( double amount )
		{
			if ( amount == 0 )
			{
				return IK.B(1997);
			}
			return String.Format(IK.B(11882), ( amount ));
		}

		/// <summary>
		/// Wired to the close button's Click. It calls ND on each panel whose JD is set and does
		/// not close the form itself.
		/// </summary>
		private void backButton_Click(object sender, System.EventArgs e)
		{
			if ( this.FEDERAL_options != null )
			{
				if ( this.FEDERAL_options.JD )
				{
					this.FEDERAL_options.ND();
				}
			}

			if ( this.STATE_options != null )
			{
				if ( this.STATE_options.JD )
				{
					this.STATE_options.ND();
				}
			}
		}

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// The right group box holds both balance-due tables and the totals; the left scroll panel
		/// is filled at load with both option panels.
		/// </summary>
		private void InitializeComponent()
		{
            this.bottomPanel = new VG();
            this.FEDERAL_results = new System.Windows.Forms.GroupBox();
            this.federalTaxItemsPanel = new System.Windows.Forms.Panel();
            this.STATE_results = new System.Windows.Forms.GroupBox();
            this.stateTaxTextBoxPanel = new System.Windows.Forms.Panel();
            this.totalDifferenceTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.totalAfterTextBox = new System.Windows.Forms.TextBox();
            this.totalAfterIndicatorLabel = new System.Windows.Forms.Label();
            this.totalBeforeTextBox = new System.Windows.Forms.TextBox();
            this.totalBeforeIndicatorLabel = new System.Windows.Forms.Label();
            this.totalsHeaderLabel = new System.Windows.Forms.Label();
            this.stateBalanceDueGroupBox = new System.Windows.Forms.GroupBox();
            this.stateDifferenceLabel = new System.Windows.Forms.Label();
            this.stateDifferenceTextBox = new System.Windows.Forms.TextBox();
            this.stateBalDuePriorAfterTextBox = new System.Windows.Forms.TextBox();
            this.stateBalDuePriorTextBox = new System.Windows.Forms.TextBox();
            this.stateBalDuePriorLabel = new System.Windows.Forms.Label();
            this.stateBalDueCurYearAfterTextBox = new System.Windows.Forms.TextBox();
            this.stateBalDueCurYearTextBox = new System.Windows.Forms.TextBox();
            this.stateBalDueCurYearLabel = new System.Windows.Forms.Label();
            this.stateAfterLabel = new System.Windows.Forms.Label();
            this.stateBeforeLabel = new System.Windows.Forms.Label();
            this.federaBalanceDueGroupBox = new System.Windows.Forms.GroupBox();
            this.federalDifferenceTextBox = new System.Windows.Forms.TextBox();
            this.fedDifferenceLabel = new System.Windows.Forms.Label();
            this.federalBalDuePriorAfterTextBox = new System.Windows.Forms.TextBox();
            this.federalBalDuePriorTextBox = new System.Windows.Forms.TextBox();
            this.fedBalDuePriorLabel = new System.Windows.Forms.Label();
            this.federalBalDueCurYearAfterTextBox = new System.Windows.Forms.TextBox();
            this.federalBalDueCurYearTextBox = new System.Windows.Forms.TextBox();
            this.fedBalDueCurYearLabel = new System.Windows.Forms.Label();
            this.fedAfterLabel = new System.Windows.Forms.Label();
            this.fedBeforeLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.closeButton = new Crownwood.Magic.Controls.GlassButton();
            this.calcButton = new Crownwood.Magic.Controls.GlassButton();
            this.taxCalcProgressGroupBox = new System.Windows.Forms.GroupBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.FEDERAL_results.SuspendLayout();
            this.STATE_results.SuspendLayout();
            this.stateTaxTextBoxPanel.SuspendLayout();
            this.stateBalanceDueGroupBox.SuspendLayout();
            this.federaBalanceDueGroupBox.SuspendLayout();
            this.taxCalcProgressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point( 0, 464 );
            this.bottomPanel.Name = IK.B(1834);
            this.bottomPanel.Size = new System.Drawing.Size( 864, 46 );
            this.bottomPanel.TabIndex = 0;
            // 
            // FEDERAL_results
            // 
            this.FEDERAL_results.Controls.Add( this.federalTaxItemsPanel );
            this.FEDERAL_results.ForeColor = System.Drawing.Color.Blue;
            this.FEDERAL_results.Location = new System.Drawing.Point( 12, 58 );
            this.FEDERAL_results.Name = IK.B(13946);
            this.FEDERAL_results.Size = new System.Drawing.Size(435, 363);
            this.FEDERAL_results.TabIndex = 1;
            this.FEDERAL_results.TabStop = false;
            this.FEDERAL_results.Text = IK.B(127214);
            // 
            // federalTaxItemsPanel
            // 
            this.federalTaxItemsPanel.AutoScroll = true;
            this.federalTaxItemsPanel.AutoScrollMargin = new System.Drawing.Size(10, 0 );
            this.federalTaxItemsPanel.Location = new System.Drawing.Point( 6, 19 );
            this.federalTaxItemsPanel.Name = IK.B(127261);
            this.federalTaxItemsPanel.Size = new System.Drawing.Size(420, 338);
            this.federalTaxItemsPanel.TabIndex = 0;
            // 
            // STATE_results
            // 
            this.STATE_results.Controls.Add( this.stateTaxTextBoxPanel );
            this.STATE_results.ForeColor = System.Drawing.Color.Blue;
            this.STATE_results.Location = new System.Drawing.Point( 453, 58 );
            this.STATE_results.Name = IK.B(13255);
            this.STATE_results.Size = new System.Drawing.Size(411, 363);
            this.STATE_results.TabIndex = 2;
            this.STATE_results.TabStop = false;
            this.STATE_results.Text = IK.B(127288);
            // 
            // stateTaxTextBoxPanel
            // 
            this.stateTaxTextBoxPanel.Controls.Add( this.totalDifferenceTextBox );
            this.stateTaxTextBoxPanel.Controls.Add( this.label1 );
            this.stateTaxTextBoxPanel.Controls.Add( this.totalAfterTextBox );
            this.stateTaxTextBoxPanel.Controls.Add( this.totalAfterIndicatorLabel );
            this.stateTaxTextBoxPanel.Controls.Add( this.totalBeforeTextBox );
            this.stateTaxTextBoxPanel.Controls.Add( this.totalBeforeIndicatorLabel );
            this.stateTaxTextBoxPanel.Controls.Add( this.totalsHeaderLabel );
            this.stateTaxTextBoxPanel.Controls.Add( this.stateBalanceDueGroupBox );
            this.stateTaxTextBoxPanel.Controls.Add( this.federaBalanceDueGroupBox );
            this.stateTaxTextBoxPanel.Location = new System.Drawing.Point( 6, 19 );
            this.stateTaxTextBoxPanel.Name = IK.B(127301);
            this.stateTaxTextBoxPanel.Size = new System.Drawing.Size(400, 338);
            this.stateTaxTextBoxPanel.TabIndex = 0;
            // 
            // totalDifferenceTextBox
            // 
            this.totalDifferenceTextBox.Location = new System.Drawing.Point(297, 240 );
            this.totalDifferenceTextBox.Name = IK.B(85145);
            this.totalDifferenceTextBox.ReadOnly = true;
            this.totalDifferenceTextBox.Size = new System.Drawing.Size(95, 20);
            this.totalDifferenceTextBox.TabIndex = 36;
            this.totalDifferenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(141,243);
            this.label1.Name = IK.B(7959);
            this.label1.Size = new System.Drawing.Size( 153, 13 );
            this.label1.TabIndex = 35;
            this.label1.Text = IK.B(85168);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalAfterTextBox
            // 
            this.totalAfterTextBox.Location = new System.Drawing.Point(297, 218 );
            this.totalAfterTextBox.Name = IK.B(85187);
            this.totalAfterTextBox.ReadOnly = true;
            this.totalAfterTextBox.Size = new System.Drawing.Size(95, 20);
            this.totalAfterTextBox.TabIndex = 34;
            this.totalAfterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // totalAfterIndicatorLabel
            // 
            this.totalAfterIndicatorLabel.Location = new System.Drawing.Point(141,221);
            this.totalAfterIndicatorLabel.Name = IK.B(85208);
            this.totalAfterIndicatorLabel.Size = new System.Drawing.Size( 153, 13 );
            this.totalAfterIndicatorLabel.TabIndex = 33;
            this.totalAfterIndicatorLabel.Text = IK.B(85227);
            this.totalAfterIndicatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalBeforeTextBox
            // 
            this.totalBeforeTextBox.Location = new System.Drawing.Point(297, 195 );
            this.totalBeforeTextBox.Name = IK.B(85270);
            this.totalBeforeTextBox.ReadOnly = true;
            this.totalBeforeTextBox.Size = new System.Drawing.Size(95, 20);
            this.totalBeforeTextBox.TabIndex = 32;
            this.totalBeforeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // totalBeforeIndicatorLabel
            // 
            this.totalBeforeIndicatorLabel.Location = new System.Drawing.Point(152,198 );
            this.totalBeforeIndicatorLabel.Name = IK.B(85291);
            this.totalBeforeIndicatorLabel.Size = new System.Drawing.Size(142, 13);
            this.totalBeforeIndicatorLabel.TabIndex = 31;
            this.totalBeforeIndicatorLabel.Text = IK.B(85310);
            this.totalBeforeIndicatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalsHeaderLabel
            // 
            this.totalsHeaderLabel.AutoSize = true;
            this.totalsHeaderLabel.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalsHeaderLabel.Location = new System.Drawing.Point(3, 197 );
            this.totalsHeaderLabel.Name = IK.B(6484);
            this.totalsHeaderLabel.Size = new System.Drawing.Size(143, 13);
            this.totalsHeaderLabel.TabIndex = 30;
            this.totalsHeaderLabel.Text = IK.B(85355);
            // 
            // stateBalanceDueGroupBox
            // 
            this.stateBalanceDueGroupBox.Controls.Add( this.stateDifferenceLabel );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateDifferenceTextBox );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDuePriorAfterTextBox );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDuePriorTextBox );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDuePriorLabel );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDueCurYearAfterTextBox );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDueCurYearTextBox );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBalDueCurYearLabel );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateAfterLabel );
            this.stateBalanceDueGroupBox.Controls.Add( this.stateBeforeLabel );
            this.stateBalanceDueGroupBox.Location = new System.Drawing.Point( 200, 59 );
            this.stateBalanceDueGroupBox.Name = IK.B(85402);
            this.stateBalanceDueGroupBox.Size = new System.Drawing.Size(195, 111);
            this.stateBalanceDueGroupBox.TabIndex = 29;
            this.stateBalanceDueGroupBox.TabStop = false;
            this.stateBalanceDueGroupBox.Text = IK.B(85423);
            // 
            // stateDifferenceLabel
            // 
            this.stateDifferenceLabel.Location = new System.Drawing.Point( 11, 80 );
            this.stateDifferenceLabel.Name = IK.B(85436);
            this.stateDifferenceLabel.Size = new System.Drawing.Size(108, 13);
            this.stateDifferenceLabel.TabIndex = 20;
            this.stateDifferenceLabel.Text = IK.B(85453);
            this.stateDifferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stateDifferenceTextBox
            // 
            this.stateDifferenceTextBox.Location = new System.Drawing.Point(125, 77 );
            this.stateDifferenceTextBox.Name = IK.B(85476);
            this.stateDifferenceTextBox.ReadOnly = true;
            this.stateDifferenceTextBox.Size = new System.Drawing.Size(68, 20);
            this.stateDifferenceTextBox.TabIndex = 19;
            this.stateDifferenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateBalDuePriorAfterTextBox
            // 
            this.stateBalDuePriorAfterTextBox.Location = new System.Drawing.Point(125, 55 );
            this.stateBalDuePriorAfterTextBox.Name = IK.B(85495);
            this.stateBalDuePriorAfterTextBox.ReadOnly = true;
            this.stateBalDuePriorAfterTextBox.Size = new System.Drawing.Size(68, 20);
            this.stateBalDuePriorAfterTextBox.TabIndex = 16;
            this.stateBalDuePriorAfterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateBalDuePriorTextBox
            // 
            this.stateBalDuePriorTextBox.Location = new System.Drawing.Point(57, 55 );
            this.stateBalDuePriorTextBox.Name = IK.B(85516);
            this.stateBalDuePriorTextBox.ReadOnly = true;
            this.stateBalDuePriorTextBox.Size = new System.Drawing.Size(68, 20);
            this.stateBalDuePriorTextBox.TabIndex = 15;
            this.stateBalDuePriorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateBalDuePriorLabel
            // 
            this.stateBalDuePriorLabel.AutoSize = true;
            this.stateBalDuePriorLabel.Location = new System.Drawing.Point( 11, 58 );
            this.stateBalDuePriorLabel.Name = IK.B(6563);
            this.stateBalDuePriorLabel.Size = new System.Drawing.Size(37, 13);
            this.stateBalDuePriorLabel.TabIndex = 14;
            this.stateBalDuePriorLabel.Text = IK.B(127324);
            // 
            // stateBalDueCurYearAfterTextBox
            // 
            this.stateBalDueCurYearAfterTextBox.Location = new System.Drawing.Point(125, 35 );
            this.stateBalDueCurYearAfterTextBox.Name = IK.B(85550);
            this.stateBalDueCurYearAfterTextBox.ReadOnly = true;
            this.stateBalDueCurYearAfterTextBox.Size = new System.Drawing.Size(68, 20);
            this.stateBalDueCurYearAfterTextBox.TabIndex = 13;
            this.stateBalDueCurYearAfterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateBalDueCurYearTextBox
            // 
            this.stateBalDueCurYearTextBox.Location = new System.Drawing.Point(57, 35 );
            this.stateBalDueCurYearTextBox.Name = IK.B(85571);
            this.stateBalDueCurYearTextBox.ReadOnly = true;
            this.stateBalDueCurYearTextBox.Size = new System.Drawing.Size(68, 20);
            this.stateBalDueCurYearTextBox.TabIndex = 12;
            this.stateBalDueCurYearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateBalDueCurYearLabel
            // 
            this.stateBalDueCurYearLabel.AutoSize = true;
            this.stateBalDueCurYearLabel.Location = new System.Drawing.Point( 11, 38 );
            this.stateBalDueCurYearLabel.Name = IK.B(6547);
            this.stateBalDueCurYearLabel.Size = new System.Drawing.Size(42, 13);
            this.stateBalDueCurYearLabel.TabIndex = 11;
            this.stateBalDueCurYearLabel.Text = IK.B(127335);
            // 
            // stateAfterLabel
            // 
            this.stateAfterLabel.AutoSize = true;
            this.stateAfterLabel.Location = new System.Drawing.Point( 135, 16 );
            this.stateAfterLabel.Name = IK.B(6532);
            this.stateAfterLabel.Size = new System.Drawing.Size(42, 13);
            this.stateAfterLabel.TabIndex = 10;
            this.stateAfterLabel.Text = IK.B(85607);
            // 
            // stateBeforeLabel
            // 
            this.stateBeforeLabel.AutoSize = true;
            this.stateBeforeLabel.Location = new System.Drawing.Point( 64, 16 );
            this.stateBeforeLabel.Name = IK.B(6517);
            this.stateBeforeLabel.Size = new System.Drawing.Size(50, 13);
            this.stateBeforeLabel.TabIndex = 9;
            this.stateBeforeLabel.Text = IK.B(85618);
            // 
            // federaBalanceDueGroupBox
            // 
            this.federaBalanceDueGroupBox.Controls.Add(this.federalDifferenceTextBox);
            this.federaBalanceDueGroupBox.Controls.Add(this.fedDifferenceLabel);
            this.federaBalanceDueGroupBox.Controls.Add(this.federalBalDuePriorAfterTextBox);
            this.federaBalanceDueGroupBox.Controls.Add(this.federalBalDuePriorTextBox);
            this.federaBalanceDueGroupBox.Controls.Add(this.fedBalDuePriorLabel);
            this.federaBalanceDueGroupBox.Controls.Add(this.federalBalDueCurYearAfterTextBox);
            this.federaBalanceDueGroupBox.Controls.Add(this.federalBalDueCurYearTextBox);
            this.federaBalanceDueGroupBox.Controls.Add(this.fedBalDueCurYearLabel);
            this.federaBalanceDueGroupBox.Controls.Add(this.fedAfterLabel);
            this.federaBalanceDueGroupBox.Controls.Add(this.fedBeforeLabel);
            this.federaBalanceDueGroupBox.Location = new System.Drawing.Point(3, 59);
            this.federaBalanceDueGroupBox.Name = IK.B(85781);
            this.federaBalanceDueGroupBox.Size = new System.Drawing.Size(195, 111);
            this.federaBalanceDueGroupBox.TabIndex = 28;
            this.federaBalanceDueGroupBox.TabStop = false;
            this.federaBalanceDueGroupBox.Text = IK.B(85802);
            // 
            // federalDifferenceTextBox
            // 
            this.federalDifferenceTextBox.Location = new System.Drawing.Point(123, 77 );
            this.federalDifferenceTextBox.Name = IK.B(85815);
            this.federalDifferenceTextBox.ReadOnly = true;
            this.federalDifferenceTextBox.Size = new System.Drawing.Size(68, 20);
            this.federalDifferenceTextBox.TabIndex = 19;
            this.federalDifferenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fedDifferenceLabel
            // 
            this.fedDifferenceLabel.Location = new System.Drawing.Point( 9, 80 );
            this.fedDifferenceLabel.Name = IK.B(85834);
            this.fedDifferenceLabel.Size = new System.Drawing.Size(108, 13);
            this.fedDifferenceLabel.TabIndex = 17;
            this.fedDifferenceLabel.Text = IK.B(85453);
            this.fedDifferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // federalBalDuePriorAfterTextBox
            // 
            this.federalBalDuePriorAfterTextBox.Location = new System.Drawing.Point( 123, 55 );
            this.federalBalDuePriorAfterTextBox.Name = IK.B(85851);
            this.federalBalDuePriorAfterTextBox.ReadOnly = true;
            this.federalBalDuePriorAfterTextBox.Size = new System.Drawing.Size(68, 20);
            this.federalBalDuePriorAfterTextBox.TabIndex = 16;
            this.federalBalDuePriorAfterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // federalBalDuePriorTextBox
            // 
            this.federalBalDuePriorTextBox.Location = new System.Drawing.Point(55, 55 );
            this.federalBalDuePriorTextBox.Name = IK.B(85872);
            this.federalBalDuePriorTextBox.ReadOnly = true;
            this.federalBalDuePriorTextBox.Size = new System.Drawing.Size(68, 20);
            this.federalBalDuePriorTextBox.TabIndex = 15;
            this.federalBalDuePriorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fedBalDuePriorLabel
            // 
            this.fedBalDuePriorLabel.AutoSize = true;
            this.fedBalDuePriorLabel.Location = new System.Drawing.Point( 9, 58 );
            this.fedBalDuePriorLabel.Name = IK.B(6817);
            this.fedBalDuePriorLabel.Size = new System.Drawing.Size(40, 13);
            this.fedBalDuePriorLabel.TabIndex = 14;
            this.fedBalDuePriorLabel.Text = IK.B(85537);
            // 
            // federalBalDueCurYearAfterTextBox
            // 
            this.federalBalDueCurYearAfterTextBox.Location = new System.Drawing.Point(123, 35 );
            this.federalBalDueCurYearAfterTextBox.Name = IK.B(85893);
            this.federalBalDueCurYearAfterTextBox.ReadOnly = true;
            this.federalBalDueCurYearAfterTextBox.Size = new System.Drawing.Size(68, 20);
            this.federalBalDueCurYearAfterTextBox.TabIndex = 13;
            this.federalBalDueCurYearAfterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // federalBalDueCurYearTextBox
            // 
            this.federalBalDueCurYearTextBox.Location = new System.Drawing.Point(55, 35 );
            this.federalBalDueCurYearTextBox.Name = IK.B(85914);
            this.federalBalDueCurYearTextBox.ReadOnly = true;
            this.federalBalDueCurYearTextBox.Size = new System.Drawing.Size(68, 20);
            this.federalBalDueCurYearTextBox.TabIndex = 12;
            this.federalBalDueCurYearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fedBalDueCurYearLabel
            // 
            this.fedBalDueCurYearLabel.AutoSize = true;
            this.fedBalDueCurYearLabel.Location = new System.Drawing.Point( 9, 38 );
            this.fedBalDueCurYearLabel.Name = IK.B(7515);
            this.fedBalDueCurYearLabel.Size = new System.Drawing.Size(45, 13);
            this.fedBalDueCurYearLabel.TabIndex = 11;
            this.fedBalDueCurYearLabel.Text = IK.B(85592);
            // 
            // fedAfterLabel
            // 
            this.fedAfterLabel.AutoSize = true;
            this.fedAfterLabel.Location = new System.Drawing.Point(138, 16 );
            this.fedAfterLabel.Name = IK.B(5224);
            this.fedAfterLabel.Size = new System.Drawing.Size(42, 13);
            this.fedAfterLabel.TabIndex = 10;
            this.fedAfterLabel.Text = IK.B(85607);
            // 
            // fedBeforeLabel
            // 
            this.fedBeforeLabel.AutoSize = true;
            this.fedBeforeLabel.Location = new System.Drawing.Point(64, 16 );
            this.fedBeforeLabel.Name = IK.B(7183);
            this.fedBeforeLabel.Size = new System.Drawing.Size(50, 13);
            this.fedBeforeLabel.TabIndex = 9;
            this.fedBeforeLabel.Text = IK.B(85618);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point( 6, 15 );
            this.progressBar.Name = IK.B(88032);
            this.progressBar.Size = new System.Drawing.Size(361, 22);
            this.progressBar.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.MidnightBlue;
            this.closeButton.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.GlowColor = System.Drawing.Color.Red;
            this.closeButton.Location = new System.Drawing.Point(566, 427);
            this.closeButton.Name = IK.B(127348);
            this.closeButton.Size = new System.Drawing.Size( 120, 31 );
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = IK.B(127373);
            this.closeButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // calcButton
            // 
            this.calcButton.BackColor = System.Drawing.Color.MidnightBlue;
            this.calcButton.Font = new System.Drawing.Font(IK.B(323), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcButton.ForeColor = System.Drawing.Color.Black;
            this.calcButton.GlowColor = System.Drawing.Color.Red;
            this.calcButton.Location = new System.Drawing.Point(131,427);
            this.calcButton.Name = IK.B(127386);
            this.calcButton.Size = new System.Drawing.Size( 204, 31);
            this.calcButton.TabIndex = 5;
            this.calcButton.Text = IK.B(127409);
            this.calcButton.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // taxCalcProgressGroupBox
            // 
            this.taxCalcProgressGroupBox.Controls.Add(this.progressBar);
            this.taxCalcProgressGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.taxCalcProgressGroupBox.Location = new System.Drawing.Point( 453, 5 );
            this.taxCalcProgressGroupBox.Name = IK.B(127444);
            this.taxCalcProgressGroupBox.Size = new System.Drawing.Size( 373, 47 );
            this.taxCalcProgressGroupBox.TabIndex = 6;
            this.taxCalcProgressGroupBox.TabStop = false;
            this.taxCalcProgressGroupBox.Text = IK.B(127473);
            // 
            // statusLabel
            // 
            this.statusLabel.ForeColor = System.Drawing.Color.Blue;
            this.statusLabel.Location = new System.Drawing.Point( 13, 13 );
            this.statusLabel.Name = IK.B(127490);
            this.statusLabel.Size = new System.Drawing.Size(434, 39);
            this.statusLabel.TabIndex = 7;
            this.statusLabel.Text = IK.B(127507);
            // 
            // AG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 510);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.taxCalcProgressGroupBox);
            this.Controls.Add(this.calcButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.STATE_results);
            this.Controls.Add(this.FEDERAL_results);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = IK.B(127887);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = IK.B(127910);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.form_Load);
            this.FEDERAL_results.ResumeLayout(false);
            this.STATE_results.ResumeLayout(false);
            this.stateTaxTextBoxPanel.ResumeLayout(false);
            this.stateTaxTextBoxPanel.PerformLayout();
            this.stateBalanceDueGroupBox.ResumeLayout(false);
            this.stateBalanceDueGroupBox.PerformLayout();
            this.federaBalanceDueGroupBox.ResumeLayout(false);
            this.federaBalanceDueGroupBox.PerformLayout();
            this.taxCalcProgressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
