/*
 * Computes provincial tax on top of ProvincialCalculationBase. The constructor loads fixed
 * parameter sets, and the overridden properties tell the base which VARIABLES or row fields hold
 * its inputs and results. CalculateTax is the main path: it clears a grid of cells, picks a
 * bracket, builds credits scaled by ResidencyFactor, and totals them into FD. It then runs net tax
 * twice, once with KE at zero to distribute the tax and once with the looked-up KE. It finishes
 * with CalculateCredits and CompleteCalculation. RecalculateForm routes form-specific
 * recalculation into these same methods.
 */
using System;
using System.Collections.Specialized;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace ZenleRex.TaxEngine.CalculationEngine
{
	public sealed class ProvincialTaxCalculation : ProvincialCalculationBase
	{
		/// <summary>
		/// Several of these values are read directly further down: TaxParameters.MB and NB for the
		/// minor amount, DC as the cap on AD, and PensionParameters.C as the cap on NC.
		/// </summary>
		public ProvincialTaxCalculation(CalculationContext context, int sequenceNumber) : base(context, sequenceNumber)
		{
			this.CreditParameters.A = 1150;
			this.CreditParameters.B = 500;
			this.CreditParameters.C = 0;
			this.CreditParameters.D = .75;
			this.CreditParameters.E = 0;
			this.CreditParameters.F = 100;
			this.CreditParameters.G = .5;
			this.CreditParameters.H = 75;
			this.CreditParameters.I = 550;
			this.CreditParameters.J = .3333;
			this.CreditParameters.K = 300;
			this.TaxParameters.C = 4254;
			this.TaxParameters.E = 31664;
			this.TaxParameters.G = .15;
			this.TaxParameters.K = 10703;
			this.TaxParameters.O = 10762;
			this.ReductionThreshold = 4151;
			this.TaxParameters.BB = 18198;
			this.ReductionBase = 4150;
			this.TaxParameters.HB = 4151;
			this.TaxParameters.JB = 2410;
			this.TaxParameters.MB = 7114;
			this.TaxParameters.NB = 11265;
			this.TaxParameters.QB = 7114;
			this.TaxParameters.DC = 1972;
			this.TaxParameters.EC = 10000;
			this.PensionParameters.A = 31664;
			this.PensionParameters.B = 4254;
			this.PensionParameters.C = 1000;
			this.DonationParameters.A = 60;
			this.DonationParameters.B = 200;
			this.DonationParameters.C = 5000;
		}//end constructor
		
		/// <summary>
		/// These are used in CalculateTax: d_11088 is scaled into SB, d_10703 into UB, d_9730 caps
		/// the spouse amount YB, and d_9730_1 caps ZB.
		/// </summary>
		private static double d_11088 =11088;
		private static double d_10703 = 10703;
		private static double d_9730 = 9730;
		private static double d_9730_1 = 9730;

		/// <summary>
		/// The summary fields are cleared, and ApplyAddressToChildren runs, only when a SummaryRow
		/// exists at LnDrIndex. Setting LINE_AMOUNT0 here zeroes VARIABLES.WC through its setter.
		/// </summary>
		public override void ResetAmounts( )
		{
			this.VARIABLES.NF = 0;
			this.VARIABLES.OF = 0;
			this.InputDataRows.NB = 0;
			this.InputDataRows.PB = 0;
			this.InputDataRows.QB = 0;
			this.InputDataRows.VB = 0;
			this.InputDataRows.WB = 0;
			this.InputDataRows.AD = 0;
			this.InputDataRows.P = "";
			this.InputDataRows.Q = "";
			this.InputDataRows.R = "";
			this.LINE_AMOUNT0 = 0;
			SummaryRow summary = SummaryTable.Get(this.ids.Data).Rows[this.LnDrIndex] as SummaryRow;
			if( summary != null)
			{
				summary.C = summary.D = summary.E = summary.F = summary.H = summary.I = 0;
				summary.G = summary.J = summary.K = 0;
				ApplyAddressToChildren();
			}
		}

		protected override bool UseBaseLineState
		{
			get
			{
				return IsChecked(this.InputDataRows, StringTable.Get(50912));
			}
		}
		
		public override void fn_Set_Line_Nonresidednt_Or_Partyear( bool blnIsNonResidentOrPartYear)
		{
			// O gets string 538 only when the flag is true and both ids.YB and ids.BC are false;
			// every other case gets 297.
			if( blnIsNonResidentOrPartYear == true)
			{
				if( this.ids.YB == false && this.ids.BC == false)
				{
					this.InputDataRows.O = StringTable.Get(538);
				}
				else
				{
					this.InputDataRows.O = StringTable.Get(297);
				}
			}
			else
			{
				this.InputDataRows.O = StringTable.Get(297);
			}
		}
		
		public override double LINE_AMOUNT0
		{
			get
			{
				return this.VARIABLES.WC; 
			}
			set
			{
				this.VARIABLES.WC = value; 
			}
		}
		
		public override string Jurisdiction_code
		{
			get
			{
				return StringTable.Get(463);
			}
		}
		
		protected override string FormIdText
		{
			get
			{
				return StringTable.Get(50919);
			}
		}
		
		protected override double BaseAmount
		{
			get
			{
				return this.VARIABLES.AG;
			}
		}
		
		/// <summary>
		/// The same .147 is the top-bracket rate in CalculateTax, and the two dividend rates below
		/// are repeated as literals in the CalculateDividendCredit call, so these values change
		/// together.
		/// </summary>
		protected override double TopRate
		{
			get
			{
				return .147;
			}
		}
		
		protected override double CalculatedAmount
		{
			set
			{
				this.VARIABLES.TD = value; 
			}
		}
		
		protected override double EligibleDividendRate
		{
			get
			{
				return 0.1031;
			}
		}
		
		protected override double OtherDividendRate
		{
			get
			{
				return 0.034;
			}
		}
		
		protected override double ReductionAmount
		{
			get
			{
				return this.VARIABLES.KE;
			}
		}
		
		protected override double NetTax
		{
			get
			{
				return this.VARIABLES.TF;
			}
		}
		
		protected override double EicAmount
		{
			get
			{
				return this.CreditSummary.E;
			}
		}
	
		protected override double GetPersonIncomeAmount( int pint_Prs_Index) 
		{
			return this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(862));
		}
		
		protected override double GetPersonCreditAmount( int pint_Prs_Index) 
		{
			return this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(1415));
		}
		
		protected override double GetPersonTaxableIncome( int pint_Prs_Index) 
		{
			return this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(1160), StringTable.Get(13801));
		}
		
		/// <summary>
		/// Adds eight per-person amounts: six from one source and one each from two others.
		/// </summary>
		protected override double GetPersonTotalAmount( int pint_Prs_Index) 
		{
			double ldbl_Total = this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(820));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(2077));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(1346));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(578));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(50611));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(17957), StringTable.Get(962));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(4241), StringTable.Get(15992));
			ldbl_Total += this.ids.GetPersonAmount(pint_Prs_Index, StringTable.Get(3001), StringTable.Get(14122));
			return ldbl_Total;
		}
		
		/// <summary>
		/// Sums twelve numbered cells (9 to 20 inclusive), two looked-up amounts and
		/// TotalValues.QB. The loop in CalculateTax runs to 22 instead.
		/// </summary>
		protected override double GetNonRefundableTotal()
		{
			double ldbl_Total = 0;
			for (int line = 9; line <= 20; line++)
			{
				ldbl_Total += GetAmount(StringTable.Get(17957), StringTable.Get(1794) + Convert.ToString(line));
			}
			ldbl_Total += GetAmount(StringTable.Get(17957), StringTable.Get(50611));
			ldbl_Total += GetAmount(StringTable.Get(3001), StringTable.Get(14122));
			ldbl_Total += this.TotalValues.QB;
			return ldbl_Total;
		}
		
		public override void fn_Set_Tax_Free_State(bool Getvalue) 
		{
			// This mirrors fn_Set_Line_Nonresidednt_Or_Partyear, but writes N: 538 only when
			// Getvalue is true and ids.YB and ids.BC are both false.
			if( Getvalue == true)
			{
				if( this.ids.YB == false)
				{
					if( this.ids.BC == false)
					{
						this.InputDataRows.N = StringTable.Get(538);
					}
					else
					{
						this.InputDataRows.N = StringTable.Get(297);
					}
				}
				else
				{
					this.InputDataRows.N = StringTable.Get(297);
				}
			}
			else
			{
				this.InputDataRows.N = StringTable.Get(297);
			}
		}
		
		protected override StringCollection FormsToPrint
		{
			get
			{
				StringCollection forms = base.FormsToPrint;
				// The cell tested here is the one CalculateCredits writes with creditRow.YB, so
				// the credits form is added only after that value has been stored, and never in
				// summary-only mode.
				if( IsYes(GetAmount(StringTable.Get(50946), StringTable.Get(755))) == true)
				{
					if( this.IsSummaryOnly == false)
					{
						forms.Add(FormNames.Get(FormId.ProvincialCredits));
					}
				}
				return forms;
			}
		}
		
		protected override double LimitedAmount
		{
			get
			{
				// Above VARIABLES.M, the result is VARIABLES.SD multiplied by the fixed factor
				// instead of BB itself.
				if( this.SummaryValues.BB > this.VARIABLES.M)
				{
					return MultiplyRound( this.VARIABLES.SD, 19.76284584980237);
				}
				return this.SummaryValues.BB;
			}
		}
	
		protected override void CalculateTax()
		{
			double amount = 0;
			TaxCalculationRow tax = TaxCalculationTable.Get(this.ids.Data).Rows[this.LnDrIndex] as TaxCalculationRow;
			if( tax == null)
			{
				return;
			}
			// Zeroes 5 × 6 = 30 cells, rows 2 to 6 and columns 2 to 8, skipping column 5. Each
			// name is built from two strings and the indices.
			for( int i = 2; i < 7; i++)
			{
				for( int j = 2; j < 9; j++)
				{
					if( j != 5)
					{
						tax[StringTable.Get(1794) + i + StringTable.Get(13798) + j] = 0d;
					}
				}
			}
			// These are the bracket thresholds (M < T < Z < GB) and the base amounts added in each
			// higher bracket.
			tax.M = 36146;
			tax.T = 72293;
			tax.Z = 83001;
			tax.GB = 100787;
			tax.P = 1829;
			tax.W = 4612;
			tax.CB = 5736;
			tax.JB = 7922;
			
			float factor = this.ResidencyFactor;
			
			tax.SB = MultiplyRound( d_11088, factor); 
			
			// The bracket is chosen from C. Example: C = 50000 falls in the second branch, so N =
			// 13854, O ≈ 1066.76 before rounding, and Q ≈ 2895.76. The first branch subtracts F
			// and adds I, taken as the row already holds them.
			tax.C = GetAmount(StringTable.Get(1160), StringTable.Get(13801));
			if( tax.C <= tax.M)
			{
				tax.E = tax.C;
				tax.G = tax.E - tax.F;
				tax.H = MultiplyRound( tax.G, .0506);
				tax.J = tax.H + tax.I;
				tax.SD = tax.J;
			}
			else if( (tax.C <= tax.T) && (tax.C > tax.M))
			{
				tax.L = tax.C;
				tax.N = tax.L - tax.M;
				tax.O = MultiplyRound( tax.N, .077);
				tax.Q = tax.O + tax.P;
				tax.SD = tax.Q;
			}
			else if( (tax.C <= tax.Z) && (tax.C > tax.T))
			{
				tax.S = tax.C;
				tax.U = tax.S - tax.T;
				tax.V = MultiplyRound( tax.U, .105);
				tax.X = tax.V + tax.W;
				tax.SD = tax.X;
			}
			else if( (tax.C <= tax.GB) && (tax.C > tax.Z) )
			{
				tax.Y = tax.C;
				tax.AB = tax.Y - tax.Z;
				tax.BB = MultiplyRound( tax.AB, .1229);
				tax.DB = tax.BB + tax.CB;
				tax.SD = tax.DB;
			}
			else
			{
				tax.FB = tax.C;
				tax.HB = tax.FB - tax.GB;
				tax.IB = MultiplyRound( tax.HB, .147);
				tax.KB = tax.IB + tax.JB;
				tax.SD = tax.KB;
			}
			
			tax.TB = MultiplyRound( this.TaxParameters.I, factor);
			tax.UB = MultiplyRound( d_10703, factor); 
			
			if( this.HasSpouse == true)
			{
				// The spouse amount is the difference from UB, capped at d_9730. It is scaled by
				// the factor only when ids.BC is true, and it is zeroed when SpouseAmountAllowed
				// is false.
				tax.VB = GetAmount(StringTable.Get(486), StringTable.Get(13729));
				amount = PositiveDifference( tax.UB, tax.VB);
				tax.YB = amount > d_9730 ? d_9730 : amount;
				if( this.ids.BC == true)
				{
					tax.YB = MultiplyRound( tax.YB, factor);
				}
				if( this.SpouseAmountAllowed == false)
				{
					tax.YB = 0;
				}
			}
			else
			{
				tax.YB = tax.VB = 0;
			}
			
			amount = this.TaxParameters.M;
			tax.ZB = amount > d_9730_1 ? d_9730_1 : amount;
			tax.ZB = MultiplyRound( tax.ZB, factor);
			// Only one of ZB and YB survives: YB is zeroed when ZB is larger and TotalValues.HB
			// exceeds FB; otherwise ZB is zeroed.
			if( (tax.ZB > tax.YB) && (this.TotalValues.HB > this.TotalValues.FB))
			{
				tax.YB = 0;
			}
			else
			{
				tax.ZB = 0;
			}
			
			tax.AC = MultiplyRound( this.TaxParameters.S, factor);
			tax.KC = GetAmount(StringTable.Get(4241), StringTable.Get(15947));
			tax.LC = GetAmount(StringTable.Get(4241), StringTable.Get(15962));
			tax.MC = GetAmount(StringTable.Get(4241), StringTable.Get(15977));
			tax.NC = GetAmount(StringTable.Get(4241), StringTable.Get(15870));
			tax.EC = this.TotalValues.BC;
			if( tax.NC > this.PensionParameters.C)
			{
				tax.NC = this.PensionParameters.C;
			}
			
			tax.OC = MultiplyRound( this.TaxParameters.FB, factor);

			// Under 18, a positive looked-up amount is increased by MB and capped at NB. Example:
			// 5000 + 7114 = 12114, capped to 11265. Adults get MB only when TotalValues.EC is
			// positive, and either result is then scaled by the factor.
			if( GetTaxpayerAge() < 18)
			{
				amount = GetAmount(StringTable.Get(19700), StringTable.Get(50706));
				if (amount > 0)
				{
					amount += this.TaxParameters.MB;
					tax.QC = amount > this.TaxParameters.NB ? this.TaxParameters.NB : amount;
				}
				else
				{
					tax.QC = 0;
				}
			}
			else if (this.TotalValues.EC > 0)
			{
				tax.QC = this.TaxParameters.MB;
			}
			else
			{
				tax.QC = 0;
			}
			tax.QC = MultiplyRound(tax.QC, factor);
			
			tax.SC = MultiplyRound( this.TaxParameters.YB, factor);
			tax.UC = GetAmount(StringTable.Get(4241), StringTable.Get(50965));
			tax.VC = GetAmount(StringTable.Get(2256), StringTable.Get(5763));
			tax.YC = MultiplyRound( GetAmount(StringTable.Get(842), StringTable.Get(820)), factor);
			tax.ZC = GetAmount(StringTable.Get(4241), StringTable.Get(50799));
			
			// AD is 3% of the looked-up amount, capped at DC. Example: 80000 gives 2400, capped to
			// 1972.
			amount = GetAmount(StringTable.Get(13687), StringTable.Get(13714)) * .03;
			tax.AD = amount > this.TaxParameters.DC ? this.TaxParameters.DC : amount;
			tax.BD = PositiveDifference( tax.ZC, tax.AD);
			tax.CD = this.TaxParameters.CC;
			tax.DD = tax.BD + tax.CD;
			
			amount = 0;
			// Adds fourteen numbered cells (9 to 22), then IC, YC, QB, DD, EC and one looked-up
			// amount; FD is multiplied by the lowest-bracket rate to give ID.
			for (int line = 9; line <= 22; line++)
			{
				amount += Convert.ToDouble(tax[StringTable.Get(1794) + line]);
			}
			amount += tax.IC;
			amount += tax.YC;
			amount += this.TotalValues.QB;
			amount += tax.DD;
			amount += tax.EC;
			amount += GetAmount(StringTable.Get(3001), StringTable.Get(14122));
			
			tax.FD = amount;
			tax.ID = MultiplyRound(tax.FD, .0506);
			tax.JD = GetAmount(StringTable.Get(5840), StringTable.Get(50769));
			tax.KD = MultiplyRound(tax.JD, .0506);
			tax.LD = GetAmount(StringTable.Get(5840), StringTable.Get(50784));
			tax.MD = MultiplyRound(tax.LD, .147);
			tax.OD = tax.KD + tax.MD;
			tax.QD = tax.ID + tax.OD;
			tax.UD = tax.SD + tax.TD;
			tax.WD = tax.QD;
			tax.YD = CalculateDividendCredit(.1031, .034);
			tax.ZD = this.CreditValues.I;
			tax.CE = MultiplyRound(tax.ZD, .337);
			tax.UF = tax.SD - tax.WD - tax.YD;
			tax.VF = this.TotalValues.D - this.TotalValues.LD - this.CreditValues.G;
			tax.QF = this.CreditValues.H;
			// UF is prorated by QF over VF only when VF is positive, which avoids dividing by
			// zero. Example: UF = 3000, VF = 60000, QF = 6000 gives AE = 300.
			if (tax.VF > 0)
			{
				tax.AE = tax.UF / tax.VF * tax.QF;
			}
			else
			{
				tax.AE = 0;
			}
			tax.EE = tax.WD + tax.YD + tax.AE + tax.CE;
			amount = tax.UD - tax.EE;
			tax.FE = amount > 0 ? amount : 0;
			if (IsYes(GetAmount(StringTable.Get(707), StringTable.Get(716))))
			{
				tax.HE = PositiveDifference(GetAmount(StringTable.Get(707), StringTable.Get(46111)), GetAmount(StringTable.Get(707), StringTable.Get(50980)));
			}
			else
			{
				tax.HE = 0;
			}
			tax.GE = MultiplyRound(tax.HE, .337);
			tax.JE = tax.FE + tax.GE;
			// The first pass, with KE at zero, produces the TF that DistributeTax receives. KE is
			// then looked up and TF recomputed, so later steps see the reduced figure while the
			// distribution does not.
			tax.KE = 0;
			CalculateNetTax(tax);
			DistributeTax(tax.TF);
			tax.KE = GetAmount(StringTable.Get(2355), StringTable.Get(50833));
			CalculateNetTax(tax);
			if (GetTaxpayerAge() <= 17)
			{
				CalculateMinorTax();
			}
			else
			{
				this.ResultValues.F = tax.TF;
			}
			// Credits are computed before CompleteCalculation, which runs last.
			CalculateCredits();
			CompleteCalculation();
		}
		
		private void CalculateNetTax( TaxCalculationRow R)
		{
			R.LE = PositiveDifference(R.JE, R.KE);
			// The low-income reduction applies only when IncomeValues.OB is below 29806. Example
			// with factor 1 and OB = 25000: VE = 17493, XE = 7507, AF ≈ 240.22, BF ≈ 153.78 before
			// rounding.
			R.VE = MultiplyRound(17493, this.ResidencyFactor);
			if (this.IncomeValues.OB < 29806)
			{
				R.QE = MultiplyRound(394, this.ResidencyFactor);
				R.TE = this.IncomeValues.OB;
				R.XE = PositiveDifference(R.TE, R.VE);
				R.AF = MultiplyRound(R.XE, .032);
				R.BF = PositiveDifference(R.QE, R.AF);
			}
			else
			{
				R.QE = R.TE = R.XE = R.AF = R.BF = 0;
			}
			R.EF = this.CreditValues.O * .5;
			R.DF = PositiveDifference(R.LE, R.BF);
			R.FF = PositiveDifference(R.DF, R.EF);
			R.LF = this.TaxParameters.GC;
			R.MF = PositiveDifference(R.FF, R.LF);
			R.PF = R.NF + R.OF;
			// The combined NF and OF amount is capped at 2000.
			if (R.PF > 2000)
			{
				R.PF = 2000;
			}
			R.RF = PositiveDifference(R.MF, R.PF);
			// This runs after RF is set and before SF is read; CalculateOtherCredits reads
			// VARIABLES.RF and writes VARIABLES.SF.
			CalculateOtherCredits();
			R.TF = PositiveDifference(R.RF, R.SF);
		}

		protected override void CalculateCredits()
		{
			CreditRow creditRow = CreditTable.Get(this.ids.Data).Rows[this.LnDrIndex] as CreditRow;
			if (creditRow == null)
			{
				return;
			}
			// TB is capped at 60000. CalculateChildCredits runs before ZB, which adds XB to YB, is
			// computed.
			creditRow.TB = creditRow.NB + creditRow.PB + creditRow.QB;
			if (creditRow.TB > 60000)
			{
				creditRow.TB = 60000;
			}
			CalculateChildCredits();
			creditRow.YB = GetAmount(StringTable.Get(50946), StringTable.Get(50989)) + GetAmount(StringTable.Get(50946), StringTable.Get(51000)) + GetAmount(StringTable.Get(50946), StringTable.Get(51011));
			SetAmount(StringTable.Get(50946), StringTable.Get(755), creditRow.YB);
			creditRow.ZB = creditRow.XB + creditRow.YB;
			creditRow.DC = creditRow.TB + creditRow.VB + creditRow.ZB;
			SetAmount(StringTable.Get(1882), StringTable.Get(33139), creditRow.DC);
		}

		private void CalculateChildCredits()
		{
			ChildCreditRow child = ChildCreditTable.Get(this.ids.Data).Rows[this.LnDrIndex] as ChildCreditRow;
			if (child == null)
			{
				return;
			}
			// Each checkbox grants a fixed amount. Example, with all boxes checked and U = 0: G =
			// 2000, R = 7000, W = 9000, V = 4500, so CB = 13500, which is copied to
			// InputDataRows.XB.
			if (IsChecked(child, StringTable.Get(51022)))
			{
				child.C = 1000;
			}
			else
			{
				child.C = 0;
			}
			if (IsChecked(child, StringTable.Get(51035)))
			{
				child.E = 1000;
			}
			else
			{
				child.E = 0;
			}
			child.G = child.C + child.E;
			if (IsChecked(child, StringTable.Get(51048)))
			{
				child.I = 2000;
			}
			else
			{
				child.I = 0;
			}
			if (IsChecked(child, StringTable.Get(51061)))
			{
				child.K = 2500;
			}
			else
			{
				child.K = 0;
			}
			if (IsChecked(child, StringTable.Get(51076)))
			{
				child.M = 2500;
			}
			else
			{
				child.M = 0;
			}
			child.N = child.K + child.M;
			child.R = child.I + child.N;
			bool claimed = IsChecked(child, StringTable.Get(51091));
			// S and T copy G and R only when the claimed box is checked; otherwise both are 0.
			if (claimed)
			{
				child.S = child.G;
			}
			else
			{
				child.S = 0;
			}
			if (claimed)
			{
				child.T = child.R;
			}
			else
			{
				child.T = 0;
			}
			child.W = child.S + child.T + child.U;
			child.V = child.W * .5;
			child.Z = child.G;
			child.AB = child.R;
			child.BB = child.V;
			child.CB = child.Z + child.AB + child.BB;
			this.InputDataRows.XB = child.CB;
		}

		private void CalculateOtherCredits()
		{
			OtherCreditRow other = OtherCreditTable.Get(this.ids.Data).Rows[this.LnDrIndex] as OtherCreditRow;
			if (other == null)
			{
				return;
			}
			other.D = other.C * .2;
			other.E = other.D;
			other.G = other.E + other.F;
			other.H = this.VARIABLES.RF;
			other.I = other.G;
			if (other.I > other.H)
			{
				other.I = other.H;
			}
			other.J = other.I;
			this.VARIABLES.SF = other.J;
			other.K = other.G;
			other.L = other.J;
			other.M = PositiveDifference(other.K, other.L);
			other.Q = other.O + other.P;
			// When ids.JD is false and Q exceeds M, N, O, P and Q are all zeroed before R is
			// taken.
			if (this.ids.JD == false)
			{
				if (other.Q > other.M)
				{
					other.N = other.O = other.P = other.Q = 0;
				}
			}
			other.R = PositiveDifference(other.M, other.Q);
		}

		public override bool RecalculateForm(string formName)
		{
			if (formName != null)
			{
				// This form runs other credits and then a full CalculateTax, which calls
				// CalculateOtherCredits again through CalculateNetTax. The two forms below
				// recalculate credits only, and any other name, including null, goes to the base.
				if (formName == StringTable.Get(51102))
				{
					CalculateOtherCredits();
					CalculateTax();
					return true;
				}
				if (formName == StringTable.Get(50946) || formName == StringTable.Get(51113))
				{
					CalculateCredits();
					return true;
				}
			}
			return base.RecalculateForm(formName);
		}
	}//end ProvincialTaxCalculation
}//end namespace
