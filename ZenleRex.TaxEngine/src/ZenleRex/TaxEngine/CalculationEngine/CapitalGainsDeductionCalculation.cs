/*
 * Computes a capped deduction by filling four rows that share the same LnDrIndex: an income row, a
 * gains row, a limit row and an investment row. Investment figures are derived first, because the
 * gains and limit chains read them (investment.TD, gains.GB). The gains chain narrows to gains.T
 * and gains.LB, and the limit chain builds limit.E and limit.Y. The smallest of these four becomes
 * the result, published through SummaryValues.Q. The method returns the same string whether or not
 * all four rows were present.
 */
using System;

using static ZenleRex.TaxEngine.TaxDataRep;

namespace ZenleRex.TaxEngine.CalculationEngine
{
	public sealed class CapitalGainsDeductionCalculation : DeductionCalculationBase
	{
		public CapitalGainsDeductionCalculation(CalculationContext context) : base(context){
			
		}

		public override string CalculateDeduction() 
		{
			// Each row is taken at the same LnDrIndex, and `as` leaves a variable null when the
			// row there is of another type.
			IncomeRow income = IncomeTable.Get(this.ids.Data).Rows[LnDrIndex] as IncomeRow;
			GainsRow gains = GainsTable.Get(this.ids.Data).Rows[LnDrIndex] as GainsRow;
			LimitRow limit = LimitTable.Get(this.ids.Data).Rows[LnDrIndex] as LimitRow;
			InvestmentRow investment = InvestmentTable.Get(this.ids.Data).Rows[LnDrIndex] as InvestmentRow;
			// If any row is missing, nothing is written, and the return value is the same string
			// the success path returns.
			if( ((income == null) || (gains == null) || (limit == null) || (investment == null)))
			{
				return StringTable.Get(1773);
			}
			
			investment.GC = PositiveDifference( investment.BB, investment.MB);
			investment.HC = PositiveDifference( investment.CB, investment.NB);
			string temp_String;
			double ldbl_temp = 0;
			double xidou;
			int i;
			// This covers ten columns (5 to 14), each named by a prefix plus its number. Each
			// difference is written back to its own column and added to ldbl_temp, and the total
			// becomes gains.GB, which gains.KB reads later.
			for( i = 5; i <= 14; i++)
			{
				temp_String = Convert.ToString( i);
				xidou = PositiveDifference( Convert.ToDouble(investment[ StringTable.Get(52723) + temp_String]), Convert.ToDouble(investment[ StringTable.Get(9162) + temp_String]));
				investment[ StringTable.Get(52726) + temp_String] = xidou;
				ldbl_temp += xidou;
			}
			
			gains.GB = ldbl_temp;
			// PD and ND are thirds of OD and MD, and LD is a quarter of KD; TD counts each of
			// those inputs net of its portion. Example: OD = 300 gives PD = 100, so OD adds 200 to
			// TD.
			investment.PD = investment.OD / 3;
			investment.ND = investment.MD / 3;
			investment.LD = investment.KD * .25;
			investment.TD = investment.JD + investment.KD - investment.LD + investment.MD - investment.ND + investment.OD - investment.PD + investment.QD - investment.RD + investment.SD;

			// These are the same five inputs that limit.G to limit.K read below, so a change to
			// one list belongs in the other.
			gains.C = income.S + income.LB + income.BC + GetAmount(StringTable.Get(17325), StringTable.Get(17336)) + GetAmount(StringTable.Get(17325), StringTable.Get(17347));
			gains.E = gains.C;
			// Example: C = 10000 gives D = 5000; G is D + F, raised to 0 if negative.
			gains.D = gains.E * .5;
			gains.F = income.UE;
			gains.G = gains.D + gains.F;
			if( gains.G < 0)
			{
				gains.G = 0;
			}
			// A negative loss amount is raised to 0 before it is added into H.
			double losses = GetAmount(LossTable.Get(this.ids.Data), StringTable.Get(52729));
			if( losses < 0)
			{
				losses = 0;
			}
			gains.H = income.DF + losses;
			gains.J = income.WE;
			if( gains.J < 0)
			{
				gains.J = 0;
			}
			gains.I = gains.J * .5;
			gains.K = gains.H - gains.I;
			gains.L = gains.F;
			gains.M = gains.K + gains.L;
			if( gains.M < 0)
			{
				gains.M = 0;
			}
			gains.N = gains.G < gains.M ? gains.G : gains.M;
			// P is first capped at K and then raised to 0, so a negative K leaves P at 0.
			gains.P = this.SummaryValues.P;
			if( gains.P > gains.K)
			{
				gains.P = gains.K;
			}
			if( gains.P < 0)
			{
				gains.P = 0;
			}
			gains.Q = GetAmount(StringTable.Get(2265), StringTable.Get(5752));
			gains.O = PositiveDifference( gains.P, gains.Q);
			gains.R = this.IncomeValues.P;
			gains.S = gains.O + gains.R;
			gains.T = PositiveDifference( gains.N, gains.S);
			// BB needs N from above, and DB and LB depend on BB, so this order matters.
			gains.BB = gains.N + gains.CB;
			gains.DB = gains.U + gains.V + gains.W + gains.X + gains.Y + gains.Z + gains.AB + gains.BB;
			gains.HB = gains.S;
			gains.IB = GetAmount(StringTable.Get(2265), StringTable.Get(18005));
			gains.KB = gains.EB + gains.FB + gains.GB + gains.HB + gains.IB + gains.JB;
			gains.LB = PositiveDifference( gains.DB, gains.KB);

			// The first limit is the difference between the fixed 375000 and the investment total
			// TD.
			limit.C = 375000;
			limit.D = investment.TD;
			limit.E = PositiveDifference( limit.C, limit.D);
			limit.G = income.S;
			limit.H = income.LB;
			limit.I = income.BC;
			limit.J = GetAmount(StringTable.Get(17325), StringTable.Get(17336));
			limit.K = GetAmount(StringTable.Get(17325), StringTable.Get(17347));
			limit.L = limit.G + limit.H + limit.I + limit.J + limit.K;
			limit.F = limit.L * .5;
			limit.M = income.UE;
			limit.N = limit.F + limit.M;
			if( limit.N < 0)
			{
				limit.N = 0;
			}
			// The second route uses the fixed 250000 less TD, capped at half of U, plus N floored
			// at 0.
			limit.P = 250000;
			limit.Q = investment.TD;
			limit.R = PositiveDifference( limit.P, limit.Q);
			limit.S = GetAmount(StringTable.Get(17325), StringTable.Get(52740));
			limit.T = GetAmount(StringTable.Get(17325), StringTable.Get(52747));
			limit.U = limit.S + limit.T;
			limit.V = limit.U * .5;
			limit.W = limit.R;
			if( limit.W > limit.V)
			{
				limit.W = limit.V;
			}
			limit.X = limit.N;
			if( limit.X < 0)
			{
				limit.X = 0;
			}
			limit.Y = limit.W + limit.X;

			// ldbl_temp is reused to hold the smallest of T, LB, E and Y. Example: T = 8000, LB =
			// 6000, E = 9000, Y = 7000 gives 6000.
			ldbl_temp = gains.T;
			if( ldbl_temp > gains.LB)
			{
				ldbl_temp = gains.LB;
			}
			if( ldbl_temp > limit.E)
			{
				ldbl_temp = limit.E;
			}
			if( ldbl_temp > limit.Y)
			{
				ldbl_temp = limit.Y;
			}
			// When the box is unchecked, Z takes the computed value. When it is checked, the
			// entered Z is kept, but it is still capped at the computed value when ids.JD is
			// false.
			if( IsChecked(limit, StringTable.Get(25596)) == false)
			{
				limit.Z = ldbl_temp;
			}
			if( this.ids.JD == false)
			{
				if( limit.Z > ldbl_temp)
				{
					limit.Z = ldbl_temp;
				}
			}
			this.SummaryValues.Q = limit.Z;

			return StringTable.Get(1773);
		}
	}
}
