#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;

using ZenleRex.DataInterface;
using ZenleRex.Utility;

using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

using Resources;

#endregion

namespace ZenleRex.TaxEngine.State
{
	/// <summary>
	/// This class is the implementation of the state tax form for Colorado.
	/// This state uses a federal calculator. 
	/// </summary>
	public sealed class YFD : YPC
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="YFD"/>
		/// class.
		/// </summary>
		/// <param name="rules">The singleton rules class.</param>
		/// <param name="stateID">State ID.</param>
		public YFD(ZGD rules, Int32 stateID )
			: base(rules, stateID)
		{
			FE.A = 1150.0;
			FE.B = 500.0;
			FE.C = 0.0;
			FE.D = 0.75;
			FE.E = 0.0;
			FE.F = 100.0;
			FE.G = 0.5;
			FE.H = 75.0;

			FE.I = 550.0;
			FE.J = 0.3333;
			FE.K = 300.0;

			X.DC = CreditLimit;
			X.EC = 100000000.0;
			X.MB = UPC.VC;
			X.NB = UPC.WC;

			GE.A = 33884.0;
			GE.B = 6720.0;
			GE.C = 2000.0;

			HE.A = 120;
			HE.B = 400;
			HE.C = 5000;

			Z.KC = 0.0;   
		}
		#endregion // Constructor

		#region Fields

		private static double ExemptionAmount = 10822.0;
		private static double CreditLimit = 2109.0;

		#endregion // Fields

		#region First Pass

		/// <summary>
		/// Resets any data that is calculated for the current pass being calculated.
		/// The client object's state area that need to be resetted must be marked 
		/// with a custom attribute StateFirstPassResettable.
		/// </summary>
		public override void JP()
		{
			// Make sure you reset your local variables as well

			Z.CC = 0.0;
			Z.DC = "";

			Y.BB = 0.0;
			Y.CB = 0.0;

			Y.MB = 0.0;
			Y.NB = 0.0;
			Y.PB = 0.0;
			Y.QB = 0.0;
			Y.TB = 0.0;

			Y.DC = 0.0;
			Y.EC = 0.0;
			Y.GC = 0.0;
			Y.IC = 0.0;
			Y.AD = 0.0;

			Y.P = "";
			Y.Q = "";
			Y.R = "";

			KP = 0;

			// Rows are indexed by O within the table for N.KD. If no row of type ZAB is found, the
			// reset stops here and GW is skipped.
			ZAB rRAB = PJY.B(N.KD).Rows[O] as ZAB;   
			
			if ( rRAB == null )
				return;
			rRAB.C = rRAB.D = rRAB.E = rRAB.F = rRAB.H = rRAB.I = 0.0;
			rRAB.G = rRAB.J = rRAB.K = 0.0;

			GW();

		}

		/// <summary>
		/// Gets or sets the additional amount that is subtracted from the tax
		/// </summary>
		public override double KP
		{
			get
			{
				return this.Z.AD;
			}

			set
			{
				this.Z.AD = value;
			}
		}

		/// <summary>
		/// F1-L2: Federal SuperFormLine
		/// </summary>
		protected override double YP
		{
			get
			{
				return 0.127600;
			}
		}

		/// <summary>
		/// F1-L2: Federal SuperFormLine
		/// </summary>
		protected override double ZP
		{
			set
			{
				this.Z.YD = value;
			}
		}

		/// <summary>
		/// F2-L8: State SuperFormLine  Subtraction Modifications
		/// </summary>
		protected override double AQ
		{
			get
			{
				return 0.150800;
			}
		}

		/// <summary>
		/// F2-L15: State SuperFormLine Total State Additions
		/// </summary>
		protected override double BQ
		{
			get
			{
				return 0.045100;
			}
		}

		/// <summary>
		/// F2-L16: State SuperFormLine  Taxable Income of Part year Residents
		/// </summary>
		protected override double CQ
		{
			get
			{
				return this.Z.AF;
			}
		}

		/// <summary>
		/// State SuperFormLine Adjusted total State additions
		/// </summary>
		protected override double DQ
		{
			get
			{
				return this.Z.SF;
			}
		}

		/// <summary>
		/// F2-Line 20 Taxable income amount
		/// </summary>
		protected override double SQ
		{
			get
			{
				return this.Z.AG;
			}
		}

		/// <summary>
		/// State SuperFormLine R4 State Flat Tax Rate
		/// </summary>
		protected override double RP
		{
			get
			{
				return 42.4;
			}
		}

		/// <summary>
		/// The ID in the resource file for this state name.
		/// </summary>
		public override string XO
		{
			get
			{
				return BID.B(1043589);
			}
		}

		/// <summary>
		/// The ID in the resource file for this state tax form label.
		/// </summary>
		protected override string WO
		{
			get
			{
				return BID.B(1126793);
			}
		}

		/// <summary>
		/// Return list of warning or error condition that could affect this state form.
		/// </summary>
		protected override StringCollection RO
		{
			get
			{
				StringCollection rCollection = base.RO;
				
				// Form Edit: CO003 Zero or missing County Code  FEDIT.dbf
				if ( this.LS(AB.N) )
				{
					if ( this.LS(Q.PB))
					{
						rCollection.Add( QPC.I( OPC.OI, XO ) );
					}
				}

				// Form Edit: CO004: Zip Code Not in Colorado
				if ( (JS((DataRow)U, BID.B(47887)).Length == 5
					&& JS(BID.B(1881), BID.B(47914)).Equals(BID.B(1043574)) )
					|| JS(BID.B(1881), BID.B(47914)).Length == 0 )
				{
					// Raised when the ZIP has five characters and the code matches the checked
					// value, or when no code is entered at all.
					Int32 rIndex = rCollection.Add( QPC.H(OPC.CI ) );
				}

				// Form Edit: CO005 Enter DOR ID  FEDIT.dbf
				// Check to ensure that a DOR ID is populated
				if ( JS(BID.B(1881), BID.B(47914)).Equals(BID.B(1043522)) )
				{
					if ( JS(BID.B(1881), BID.B(47927)).Length == 0 )
					{
						rCollection.Add( QPC.H(OPC.DI ) );
					}
				}

				return rCollection;
			}
		}

		#endregion // First Pass

		#region Second Pass
		/// <summary>
		/// Notifies this state form that it's ready to be calculated.
		/// </summary>
		/// <param name="success">true if federal return was calculated</param>
		public override void FP(Boolean success)
		{
		}

		/// <summary>
		/// Stock acquired by Exercise of Incentive Stock Option
		/// </summary>
		protected override Double BR
		{
			get
			{
				return QHD.G;
			}
		}

		/// <summary>
		/// ES input data Federal tax withheld. 
		/// Q1: 1st Estimated Tax Payment
		/// </summary>
		/// <param name="pass">Current part year resident residency period.</param>
		/// <returns>Double</returns>
		protected override double UQ(Int32 pass)
		{
			return N.QE( pass, BID.B(743), BID.B(2726) );
		}
		
		/// <summary>
		/// ES input data Federal tax withheld. 
		/// Q2: 2nd Estimated Tax Payment
		/// </summary>
		/// <param name="pass">Current part year resident residency period.</param>
		/// <returns>Double</returns>
		protected override double VQ(Int32 pass)
		{
			return N.QE( pass, BID.B(743), BID.B(2856) );
		}

		/// <summary>
		/// ES input data Federal tax withheld. 
		/// Q3: 3rd Estimated Tax Payment
		/// </summary>
		/// <param name="pass">Current part year resident residency period.</param>
		/// <returns>Double</returns>
		protected override double XQ(Int32 pass)
		{
			return N.QE( pass, BID.B(2489), BID.B(16180) );
		}
		
		/// <summary>
		/// ES input data Federal tax withheld. 
		/// Q4: 4th Estimated Tax Payment
		/// </summary>
		/// <param name="pass">Current part year resident residency period.</param>
		/// <returns>Double</returns>
		protected override double YQ(Int32 pass)
		{
			return N.QE( pass, BID.B(743), BID.B(2715) ) + 
				N.QE( pass, BID.B(743), BID.B(2778) ) +
				N.QE( pass, BID.B(743), BID.B(3439) ) +
				N.QE( pass, BID.B(743), BID.B(2791) ) +
				N.QE( pass, BID.B(743), BID.B(2804) ) +
				N.QE( pass, BID.B(743), BID.B(2817) ) +
				N.QE( pass, BID.B(743), BID.B(12847) ) +
				N.QE( pass, BID.B(743), BID.B(12877) ) +
				N.QE( pass, BID.B(743), BID.B(11934) ) +
				N.QE( pass, BID.B(1773), BID.B(43222) ) +
				N.QE( pass, BID.B(943), BID.B(18785) );
							   
		}

		/// <summary>
		///Total State tax payments during year
		/// </summary>
		/// <returns>Double</returns>
		protected override Double ER()
		{
			Double rResult = 0;
			// Sums the payment lines 9 through 23. The upper bound is exclusive.
			for ( Int32 rLine = 9; rLine < 24; rLine++ )
			{
				rResult += IS( BID.B(743), BID.B(1044585) + Convert.ToString(rLine) );
			}

			rResult += IS( BID.B(743), BID.B(12847) );
			rResult += Q.PB;
			rResult += Q.UB;
			rResult += IS( BID.B(943), BID.B(18785) );

			return rResult;
		}

		/// <summary>
		/// Nothing to do for this state.
		/// </summary>
		/// <param name="isPartial">is partial.</param>
		public override void IP( Boolean isPartial )
		{
		}

		/// <summary>
		/// Total interest amount given by taxpayer. - CO Line 23 
		/// </summary>
		protected override Double FR
		{
			get
			{
				// Above the Z.M limit, the amount is derived from Z.WD using the fixed factor
				// instead of T.BB itself.
				if ( T.BB > Z.M )
				{
					return IT( Z.WD, 14.204545454545453 );
				}
				else
				{
					return T.BB;
				}
			}
		}

		/// <summary>
		/// This is the calculation method for the state main form.
		/// </summary>
		protected override void RQ()
		{
			SAB rCR103A = RJY.B(N.KD).Rows[O] as SAB;   
			
			if ( rCR103A == null )
				return;

			if ( CS() < 19 )
			{
				// RQ recomputes every cap in this method on each call, because QQ runs it after
				// every refund recompute. It reads S.F, so S.F must be set before this point.
				if ( LS(rCR103A.BB) )
				{
					rCR103A.BB = 0.0;
					N.EF(NPC.C, OPC.OB);
				}
			}
						
			rCR103A.X = X.GC;
			rCR103A.Y = rCR103A.EB = S.F;
			rCR103A.Z = rCR103A.X;
			// The credit is capped at the tax in S.F, so Z is never larger than Y.
			if ( rCR103A.Z > rCR103A.Y )
			{
				rCR103A.Z = rCR103A.Y;
			}

			//Line 26 Total Rebates

			rCR103A.DB = rCR103A.BB + rCR103A.CB;
			rCR103A.FB = rCR103A.Z;
			rCR103A.GB = rCR103A.EB - rCR103A.FB;
			rCR103A.JB = rCR103A.DB;
			// Total rebates are limited first by the tax left after Z, and then by a fixed ceiling
			// of 25000.
			if ( rCR103A.JB > rCR103A.GB )
			{
				rCR103A.JB = rCR103A.GB;
			}
			if ( rCR103A.JB > 25000.0 )
			{
				rCR103A.JB = 25000.0;
			}

			// Line 49 Total Property Tax/Rent/Heat Credit
			if ( rCR103A.QB > 1250.0 )
			{
				rCR103A.QB = 0.0;
				N.IF( NPC.C, OPC.BB, BID.B(1043447), BID.B(1126820));
			}

			// Line 52 Senior Property Tax/Rent/Heat Credit
			rCR103A.VB = rCR103A.QB + rCR103A.TB;
			rCR103A.WB = S.F;
			rCR103A.XB = rCR103A.Z + rCR103A.JB;
			// The tax left after Z and JB limits ZB. The order matters, because YB can go negative
			// if JB was not capped against GB.
			rCR103A.YB = rCR103A.WB - rCR103A.XB;
			rCR103A.ZB = rCR103A.VB;
			if ( rCR103A.ZB > rCR103A.YB )
			{
				rCR103A.ZB = rCR103A.YB;
			}

			// Line 55 Total Credits

			rCR103A.KC = rCR103A.JB + rCR103A.ZB + rCR103A.IC;

			// Line 56 -  Amount for two-year public high school tutoring credit

			ApplyScheduleEdits();
			rCR103A.MC = rCR103A.ID;

			//Lines 57 Total Tax Credits

			rCR103A.NC = rCR103A.Z + rCR103A.KC + rCR103A.MC;
			S.DB = rCR103A.NC;


			// Rebate left over after the capped total rebate line. BB, CB and then MB, NB and PB
			// draw down this remainder in that order.
			Double rRemainingCredit = rCR103A.DB - rCR103A.JB;

			rCR103A.AC = rRemainingCredit;

			// The rebates are nonrefundable during year of death.

			if (!N.JD)
			{
				// Subtract the remaining credit amounts.
				if ( rCR103A.MB > rRemainingCredit )
				{
					rCR103A.MB = rRemainingCredit;
					rCR103A.NB = rCR103A.PB = 0.0;
				}
				else
				{
					rRemainingCredit = rRemainingCredit - rCR103A.MB;
					if ( rCR103A.NB > rRemainingCredit )
					{
						rCR103A.NB = rRemainingCredit;
						rCR103A.PB = 0.0;
					}
					else
					{
						rRemainingCredit = rRemainingCredit - rCR103A.NB;
						if ( rCR103A.PB > rRemainingCredit )
						{
							rCR103A.PB = rRemainingCredit;
						}
					}
				}
			}

			// Make up all the SR 25A remaining credit amounts.

			rRemainingCredit = rCR103A.VB - rCR103A.ZB;

			rCR103A.BC = rRemainingCredit;

			if ( rCR103A.DC > rRemainingCredit )
			{
				rCR103A.DC = rRemainingCredit;
				rCR103A.EC = rCR103A.GC = 0.0;
			}
			else
			{
				rRemainingCredit = rRemainingCredit - rCR103A.DC;
				if (rCR103A.EC > rRemainingCredit)
				{
					rCR103A.EC = rRemainingCredit;
					rCR103A.GC = 0.0;
				}
				else
				{
					rRemainingCredit = rRemainingCredit - rCR103A.EC;
					if (rCR103A.GC > rRemainingCredit)
					{
						rCR103A.GC = rRemainingCredit;
					}
				}
			}

			this.SW(); // Validate the RetainInstoreData Flag
		}

		/// <summary>
		/// This is the calculation method for the state main form.
		/// </summary>
		protected override void GR(YAB rRAB)
		{
			rRAB.F = rRAB.E * HE.A;
			rRAB.G = rRAB.E * 20.0;
			rRAB.H = rRAB.F + rRAB.G;
				  
			rRAB.J = rRAB.I * HE.B;
			rRAB.K = rRAB.I * 65.0;
			rRAB.L = rRAB.J + rRAB.K;

		}

		/// <summary>
		/// This is the calculation method for CO intermediate form
		/// </summary>
		protected override void QQ()
		{
			// CO Intermediate form CR100 Line 28-46

			RAB rCD100 = QJY.B(N.KD).Rows[O] as RAB;

			if ( rCD100 == null )
				return;

			DR();

			// Clears range fields 2 to 5 for lines 2 to 8 but skips line 5, so those line-5 values
			// carry over between passes.
			for( Int32 rRange = 2; rRange <= 5; rRange++ )
			{
				for( Int32 rLine = 2; rLine < 9; rLine++ )
				{
					if ( rLine != 5 )
						rCD100[ BID.B(1044585) + rRange + BID.B(1051540) + rLine ] = 0.0;
				}
			}

			rCD100.C = T.BB;
			
			// balance of tax from FEDERAL1040
			rCD100.M = 42707.0;		
			rCD100.P = 3007.0; 
			rCD100.T = 85414.0;	
			rCD100.W = 7141.0;
			rCD100.Z = 132406.0;
			rCD100.CB = 12516.0;
			// This is a bracket schedule in which each band adds its rate on the excess over the
			// band floor to the base tax. For example, with C = 50000, N = 50000 - 42707 = 7293 at
			// 0.0968 plus P = 3007. The bases M, P, T, W, Z and CB must stay consistent with one
			// another.
			if( rCD100.C <= rCD100.M )
			{
				rCD100.E = rCD100.C;
				// F is never set in this method, so G relies on whatever F already holds.
				rCD100.G = rCD100.E - rCD100.F;
				rCD100.H = IT(rCD100.G, 0.0704);
				rCD100.J = rCD100.H + rCD100.I;
				rCD100.WD = rCD100.J;
			}
			else if( rCD100.C > rCD100.M && rCD100.C <= rCD100.T )
			{
				rCD100.L = rCD100.C;
				rCD100.N = rCD100.L - rCD100.M;
				rCD100.O = IT(rCD100.N, 0.0968);
				rCD100.Q = rCD100.O + rCD100.P;
				rCD100.WD = rCD100.Q;
			}
			else if( rCD100.C > rCD100.T && rCD100.C <= rCD100.Z )
			{
				rCD100.S = rCD100.C;
				rCD100.U = rCD100.S - rCD100.T;
				rCD100.V = IT(rCD100.U, 0.1144);
				rCD100.X = rCD100.V + rCD100.W;
				rCD100.WD = rCD100.X;
			}
			else
			{
				rCD100.Y = rCD100.C;
				rCD100.AB = rCD100.Y - rCD100.Z;
				rCD100.BB = IT(rCD100.AB, 0.1276);
				rCD100.DB = rCD100.BB + rCD100.CB;
				rCD100.WD = rCD100.DB;
			}

			Double rRate = PW;

			// (AA) E-1 Senior Property Tax Exemption
			rCD100.SB = IT( ExemptionAmount, rRate );	
			rCD100.TB = Q.DB;
			rCD100.YB = Q.FB;
			rCD100.ZB = Q.HB;
			rCD100.AC = Q.QB;
			rCD100.KC = Q.RB;
			rCD100.LC = Q.SB;
			rCD100.MC = Q.TB;
			rCD100.NC = Q.XB;
			rCD100.OC = Q.ZB;
			rCD100.EC = Q.FC; //Line 50
			rCD100.QC = rCD100.EC;
			rCD100.SC = Q.GC;
			rCD100.UC = Q.HC;
			rCD100.VC = Q.IC;
			rCD100.WC = Q.JC;
			rCD100.YC = Q.KC;
			rCD100.ZC = IS( BID.B(898), BID.B(2765));
			rCD100.BD = IT( IS( BID.B(907), BID.B(2715)), rRate );
			// Only the larger of YB and ZB is kept, and the other is zeroed. When they are equal,
			// ZB is zeroed.
			if( rCD100.ZB > rCD100.YB )
				rCD100.YB = 0;
			else
				rCD100.ZB = 0;

			rCD100.CD = Q.RC;		

			Double rValue = P.OB * 0.03;
			// Three percent of P.OB, capped at CreditLimit. For example, P.OB = 50000 gives 1500,
			// while 100000 gives 3000 capped to 2109.
			rCD100.DD = (rValue < CreditLimit) ? rValue : CreditLimit;

			rCD100.FD = HT(rCD100.CD, rCD100.DD);
			rCD100.HD = Q.JD;
			rCD100.ID = rCD100.FD + rCD100.HD;
			//48.	Total Credits.

			Double rSum = 0.0;
			for ( Int32 rLine = 9; rLine <= 25; rLine++ )
			{
				rSum += Convert.ToDouble(rCD100[BID.B(1044585) + rLine]);
			}

			rSum += rCD100.IC;


			rSum += rCD100.BD;
			rSum += Q.UB;
			// Q.QD is read here, before rCD100.QD is computed below. The sum uses the Q value, not
			// the recapture line.
			rSum += Q.QD;

			rCD100.CC = Q.CC;
			rSum += rCD100.CC;

			rSum += Q.PB;
			rSum += rCD100.ID;
			rSum += IS( BID.B(943), BID.B(18785) );

			rCD100.KD = rSum;

			// 50.	Adjusted rate tax on line 49 income        
			rCD100.OD = IT(rSum, 0.0704);
			
			// 51.	Recapture Tax on Qualified Investment Act Credit 
			rCD100.QD = IT( IS( BID.B(2141), BID.B(53286)), 0.0704);
			
			// 52.	Recapture Tax for Community Investment Act & Future Jobs Act Credits
			rCD100.SD = IT( IS( BID.B(2141), BID.B(53301)), 0.1276);

			// 53.	Total Recapture Tax
			rCD100.TD = rCD100.QD + rCD100.SD;

			// 54.	Adjusted Rate Tax
			rCD100.CE = rCD100.UD = rCD100.OD + rCD100.TD;

			// 55.	Total Tax Due 
			rCD100.AE = rCD100.WD + rCD100.YD;

			// 56.	Tax for multiple tax rates
			rCD100.EE = BBB(0.1508, 0.0451);

			// 57.1	Recapture Property Tax Credit 
			rCD100.FE = IT(R.H, 0.44);
			
			// 57.2	Recapture Property rent or Heat Credit
			rCD100.GE = IT(R.I, 0.44);

			// 58.	Add lines 55, 56, 57.1 and 57.2
			rCD100.JE = rCD100.CE + rCD100.EE + rCD100.FE + rCD100.GE;
			
			// 59.	Less Additional Tax
			rCD100.KE = HT(rCD100.AE, rCD100.JE);
			
			// 60.	Additional Tax for credits listed in the instructions for line 60
			if( LS( IS(BID.B(1632), BID.B(38608))) )
			{
				rCD100.HE = IS(BID.B(1632), BID.B(38809));
			}
			else
			{
				rCD100.HE = 0;
			}
			// 61.	Recapture of Credits
			rCD100.LE = IT( rCD100.HE, 0.44 );

			// 62.	Add lines 58 and 61
			rCD100.NE = rCD100.KE + rCD100.LE;
			
			// 63.	Total Tax Due
			rCD100.OE = rCD100.NE;

			// 64. Less Additional Amount due for certain nonreoccurring additions
			rCD100.QE = 6000.0;
			rCD100.TE = HT(rCD100.OE, rCD100.QE);

			// 65.	Additional Amount Due
			ApplyScheduleEdits();
			rCD100.XE = IT(rCD100.TE, 0.05);

			// 66.	Total Tax Due
			rCD100.ZE = rCD100.NE + rCD100.XE;

			rCD100.DF = P.OB;
			rCD100.EF = V.L;
			rCD100.FF = HT(rCD100.DF, rCD100.EF);
			rCD100.KF = 15000.0;

			// 68.	Colorado Senior Circuit Breaker Credit
			if( rCD100.FF < 25000.0 && ( !JT || WY ) )
			{
				rCD100.HF = 300.0;
				rCD100.JF = rCD100.FF;
			}
			else
			{
				rCD100.HF = 0;
				rCD100.JF = 0;
			}

			// AF is zeroed before the first ComputeRefund so that HZ receives the amount before
			// the AF subtraction. The second call then uses the entered AF. Both calls overwrite
			// the BF through RF fields, so the order of these steps matters.
			rCD100.AF = 0.0;
			HZ(ComputeRefund(rCD100));

			rCD100.AF = IS( BID.B(1489), BID.B(35513));
			rCD100.SF = ComputeRefund(rCD100);

			// Below the threshold returned by CS, MZ is used instead of taking the refund into
			// S.F.
			if ( CS() <= 17 )
			{
				MZ();
			}
			else
			{
				S.F = rCD100.SF;
			}

			RQ(); //Get the rebates now

		}

		/// <summary>
		/// Calculates the after year end pass based on the amount in
		/// 66K and YPC Refund.
		/// </summary>
		/// <param name="F100C">100C calculation</param>
		/// <returns>refund amount</returns>
		private Double ComputeRefund(RAB F100C)
		{
			// The refund credit is the lesser of (300 minus 3% of the income above 15000) and 80%
			// of BF. For example, JF = 20000 gives 300 - 150 = 150, and with BF = 100 it is capped
			// to 80, so the method returns 20. HT is used throughout, so it presumably floors at
			// zero.
			F100C.BF = HT(F100C.ZE, F100C.AF);

			F100C.LF = HT(F100C.JF, F100C.KF);
			F100C.NF = IT(F100C.LF, 0.03);
			F100C.OF = HT(F100C.HF, F100C.NF);

			F100C.PF =  IT(F100C.BF, 0.8);

			F100C.RF = F100C.OF;
			// RF is capped at PF, so the credit never exceeds 80% of BF.
			if( F100C.RF > F100C.PF )
				F100C.RF = F100C.PF;

			return HT(F100C.BF, F100C.RF);
		}

		/// <summary>
		/// Gets the amount on lines 24G and H, schedule C
		/// </summary>
		protected override Double WP
		{
			get
			{
				// When the flag in LS/NS is set, the cached S.Q from ApplyScheduleEdits is
				// returned, so ApplyScheduleEdits must run before this value is read.
				if ( NS( IS(BID.B(1632), BID.B(38608))) )
				{
                    return S.Q;
                }

				Boolean rScheduleC = false;
				Double rPercentageValue = this.GetBusinessPercentage( out rScheduleC );

				if ( rScheduleC )
				{
					// rPercentageValue is on the 0 to 100 scale, for example 75.0.
					// It is divided by 100 before calling IT, as in ApplyScheduleEdits.
					return IT( R.L, rPercentageValue/100.0 );		// Compute distribution in L
				}
				else
				{
					return 0.0;
				}
			}
		}

		/// <summary>
		/// Checks the taxpayer's work information to determine
		/// their company's percentage value.  Used in Sched C
		/// </summary>
		/// <returns>Percentage value in double - 75% is 75.0</returns>
		private Double GetBusinessPercentage(out Boolean sched)
		{
			// Returns 0 with sched false when U.ZG() is true or GC is empty. A non-empty code that
			// is not in either list still sets sched true but leaves the percentage at 0. Any
			// exception is swallowed and also yields 0.
			Double result = 0.0;
			sched = false;

			try
			{
				if ( !U.ZG() )
				{
					if ( U.GC.ToString().Length != 0 )
					{
						sched = true;
						String rCode = U.GC;
						if ( rCode != null )
						{
							if ( rCode == BID.B(1043605)
								|| rCode == BID.B(1043638)
								|| rCode == BID.B(1043649)
								|| rCode == BID.B(1043660)
								|| rCode == BID.B(1043682)
								|| rCode == BID.B(1043693)
								|| rCode == BID.B(1043704) )
							{
								result = 95.0;
							}
							else if ( rCode == BID.B(1043594)
								|| rCode == BID.B(1043616)
								|| rCode == BID.B(1043627)
								|| rCode == BID.B(1043671) )
							{
								result = 75.0;
							}
						}
					}
				}
			}
			catch ( Exception )
			{
			}

			return result;
		}

		/// <summary>
		/// Performs edits on the entered data for this state.
		/// </summary>
		private void ApplyScheduleEdits()
		{
			SAB rCA100 = RJY.B(N.KD).Rows[O] as SAB;

			if ( rCA100 == null )
				return;

			Boolean sched = false;
			Double result = this.GetBusinessPercentage(out sched);

			// Stored truncated to an integer, either 95, 75 or 0.
			rCA100.HB = (Int32)result;

			//sched c form edit:
			if ( sched )
			{
				if ( LS(IS(BID.B(1632), BID.B(38608))) )
				{
                    rCA100.DD = IS(BID.B(1632), BID.B(38661));
                }
				else
				{
					rCA100.DD = R.L;
				}
				// For example, DD = 10000 with a 75 percent share gives ED = 7500. S.Q and S.H
				// hold these results for the WP getter and for callers.
				rCA100.ED = IT( rCA100.DD, result/100.0);
				S.Q = rCA100.ED;
				rCA100.FD = Z.SF;
				rCA100.GD = rCA100.KC;
				rCA100.HD = HT(rCA100.FD, rCA100.GD);
				rCA100.ID = IT(rCA100.HD, 0.95);
				rCA100.JD = rCA100.ED + rCA100.ID;
				S.H = rCA100.JD;
   
			}
			else
			{
				// With no schedule, the whole line chain and S.H and S.Q are cleared, so stale
				// values from an earlier pass do not remain.
				rCA100.DD = rCA100.ED = rCA100.FD = rCA100.GD = rCA100.HD =
					rCA100.ID = rCA100.JD = S.H = 0.0;
				S.Q = 0.0;
			}
		}
		#endregion
	}
}
