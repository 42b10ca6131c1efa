/*
 * Computes one row of tax credit and tax results from entered amounts. The constructor loads fixed
 * rates and limits into the shared objects QE, T, RE, SE and O. YN clears the result fields on the
 * current QDD row and then calls RT. DP reads input values through IQ and fills the current XRC
 * row at index K step by step, each field feeding the later totals. It then hands the final amount
 * to O.F or to VW, depending on EQ(). VN starts DP when it receives one particular command.
 */
using System;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;

namespace A
{
	public sealed class CKC : ES
	{
		private double _BasicAmount = 16825;
		
		private double _SpouseAmount = 16825;
		
		private double _DependantAmount = 16825;
		
		private double _PensionAmountLimit = 1296;
		
		private double _MedicalThreshold = 2174;
		
		public CKC(ZJC engine, int index) : base(engine, index)
		{
			QE.A = 2300.00;
			QE.B = 1000.00;
			QE.C = 0.00;
			QE.D = 0.75;
			QE.E = 0.00;
			QE.F = 200.00;
			QE.G = .5;
			QE.H = 150.00;
			QE.I = 1100.00;
			QE.J = .3333;
			QE.K = 600.00;
			
			T.C = 4689;
			T.E = 34903;
			T.G = .15;

			T.K = 16825;
			T.O = 16174;
			TE= 9740;
			T.BB = 25225;
			UE = 9739;

			T.HB = 9740;
			T.JB = 2656;
			T.MB = 12979;
			T.NB = 22719;
			T.QB = 12979;
			
			T.DC = 2174;
			T.EC = 11507;
			
			RE.A = 34903;
			RE.B = 4689;
			RE.C = 1296;
			
			SE.A = 196;
			SE.B = 654;
			SE.C = 5000;
			
			O.DB = 0;
		}

		public override void YN()
		{
			// The V fields are cleared before the row lookup, so they stay at zero even when the
			// method returns early because no row exists.
			V.FE = V.GD = V.LE = 0.0;

			TaxDataRep.JSC row = QDD.B(J.JD).Rows[K] as TaxDataRep.JSC;
			
			if (null == row)
				return;
			
			row.C = row.D = row.E = row.F = row.H = row.I = row.G = row.J = row.K = U.AD = 0.0;
			U.P = U.Q = U.R = "";

			// Setting ZN writes through to V.RC, so RT starts with that value at zero.
			ZN = 0.0;
			RT(); 
		}

		public override void UN(bool enabled)
		{
		}

		protected override double SP
		{
			get { 
				return GR(V.K, 10.0);
			}
		}

		protected override StringCollection IN
		{
			get {
				StringCollection messages = base.IN;
				
				// A message is added only when V.GD is more than the sum of these two entered
				// amounts.
				if (V.GD > (IQ(HDD.B(5618), HDD.B(1150075)) + IQ(HDD.B(5618), HDD.B(67512))))
					messages.Add(VZB.H(TZB.NH));
					
				return messages;
			}
		}

		public override double ZN
		{
			get {
				return V.RC;
			}
			set {
				V.RC = value;
			}
		}
		
		protected override double RP()
		{
			double total = 0;
						
			// Sums the 12 numbered entries from 6 to 17, then adds two single entries and M.QB.
			for(int i = 6; i <= 17; i++)
				total += IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
			
			total += IQ(HDD.B(15518), HDD.B(25207));
			
			total += IQ(HDD.B(2883), HDD.B(11464));
			
			total += M.QB;
			
			return total;
		}
		
		protected override void GP(bool enabled)
		{
			// Nothing is written unless J.FC is set; a disabled call writes 0 instead of the J.PE
			// amount.
			if ( J.FC )
				if (enabled)
					ER(HDD.B(793), HDD.B(5652), J.PE(J.GC, HDD.B(15518), HDD.B(1948)));
				else
					ER(HDD.B(793), HDD.B(5652), 0);
		}
		
		protected override double HP(int index)
		{
			return J.PE(index, HDD.B(15518), HDD.B(5530));
		}
		
		protected override double IP(int index)
		{
			
			return J.PE(index, HDD.B(15518), HDD.B(529));
		}
		
		protected override double KP(int index)
		{
			return J.PE(index, HDD.B(1111), HDD.B(11162));
		}
		
		protected override double LP(int index)
		{
			return J.PE(index, HDD.B(15518), HDD.B(5429)) + J.PE(index, HDD.B(15518), HDD.B(800)) + J.PE(index, HDD.B(15518), HDD.B(2156)) + J.PE(index, HDD.B(15518), HDD.B(5541)) + J.PE(index, HDD.B(15518), HDD.B(25207)) + J.PE(index, HDD.B(15518), HDD.B(1297)) + J.PE(index, HDD.B(4123), HDD.B(13466)) + J.PE(index, HDD.B(2883), HDD.B(11464));
		}
		
	    public override void XN(bool enabled)
	    {
	    }

	    public override string ON
		{
	        get 
	        {
	            return HDD.B(409);
	        }
	    }

	    protected override string NN
		{ 
			get {
				return HDD.B(1150090);
			}
		}
		
		protected override double OP
		{
			get { return EVB.B; }
		}
		
		protected override double MO
		{
			get
			{
				return .1;
			}
		}
		
		protected override double NO
		{
			set
			{
				V.R = value;
			}
		}
		
		protected override double OO
		{
			get
			{
				return .1;;
			}
		}
		
		protected override double PO
		{
			get
			{
				return .035;
			}
		}
		
		protected override double QO
		{
			get
			{
				return V.ZD;
			}
		}
		
		protected override double RO
		{ 
			get
			{
				return V.NE;
			}
		}
		
		private double LimitedPensionAmount()
		{
			// Caps M.AC at _PensionAmountLimit, so 2000 gives 1296 and 900 gives 900.
			double amount = M.AC;
			
			if ( amount <= _PensionAmountLimit )
				return amount;
			else
				return _PensionAmountLimit;
			
		}
		
		protected override double FP
		{ 
			get
			{
				// V.ZF is used only when it is positive; zero or a negative value falls back to
				// V.FE.
				if ( V.ZF > 0 )
					return V.ZF;
				else
					return V.FE;
			}
		}
		
		protected override void EP()
		{
		}

		protected override void DP()
		{
			
			TaxDataRep.XRC row = RDD.B(J.JD).Rows[K] as TaxDataRep.XRC;
			
			if (row == null)
				return;
			
			double value = 0.0;
			
			row.C = P.BB;
						
			// The first amount is ten percent of P.BB, so 50000 gives 5000.
			row.K = row.C * .10;
			
			float factor = AU;
			
			V.LB = _BasicAmount * factor;
			
			row.EB = row.K + row.R;
			
			row.MB = GR(IQ(HDD.B(19604), HDD.B(25244)), factor);
			
			V.NB = _SpouseAmount;
			
			if ( HR )
			{
				row.OB = IQ(HDD.B(437), HDD.B(11109));
				
				row.PB = FR(row.NB, row.OB);
				
				row.PB = GR(row.PB, factor);
				
				// The spouse amount is computed, but it is cleared when DD is false.
				if ( !DD )
					row.PB = 0.0;
			}
			else
				row.PB = row.OB = 0.0;
			
			row.QB = _DependantAmount * factor;
			
			if ( JQ(HDD.B(1860), HDD.B(1867)).Length > 0 )
			{
				if ( HO)
				{
					row.RB = IQ(HDD.B(1860), HDD.B(5095));
					
					row.SB = GR(FR(row.QB, row.RB), factor);
				}
				else
					row.SB = row.RB = 0.0;
			}
			else
				row.SB = row.RB = 0.0;
			
			// Only the larger of the spouse and dependant amounts is kept. With PB 500 and SB 700,
			// PB becomes 0. When the two are equal, SB is cleared.
			if ( row.SB > row.PB)
				row.PB = 0.0;
			else
				row.SB = 0.0;
			
			row.TB = AR(HDD.B(19604), HDD.B(25286));
			
			row.YB = IQ(HDD.B(4123), HDD.B(13421));
					
			row.ZB = IQ(HDD.B(4123), HDD.B(13436));
			
			row.AC = IQ(HDD.B(4123), HDD.B(13451));
			
			row.JC = LimitedPensionAmount();
			
			row.KC = T.FB;
			
			// Under 18, the entered amount plus T.MB is capped at T.NB. With the constructor
			// values, 5000 gives 17979 and 12000 gives 24979, which is capped to 22719. At 18 or
			// older, the full T.MB applies only when M.CC is positive.
			if ( EQ() < 18 )
			{
				value = IQ(HDD.B(19604), HDD.B(25328));
				
				if (value > 0.0)
				{
					value += T.MB;
					row.LC = value > T.NB ? T.NB : value;
				}
				else
					row.LC = 0.0;
			}
			else
				if ( M.CC > 0.0 )
					row.LC = T.MB;
				else
					row.LC = 0.0;
			
			row.LC = GR(row.LC, factor);
			
			row.MC = T.YB;
			
			row.NC = IQ(HDD.B(4123), HDD.B(62965));
			
			row.UC = IQ(HDD.B(4123), HDD.B(25421));
			
			row.PC = IQ(HDD.B(2138), HDD.B(5541));
			
			row.TC = IQ(HDD.B(793), HDD.B(771));
			
			value = GR(IQ(HDD.B(11067), HDD.B(11094)), .03);
			
			// The GR result is capped at _MedicalThreshold (2174).
			row.VC = value > _MedicalThreshold ? _MedicalThreshold : value;
			
			row.XC = FR(row.UC, row.VC);
			
			row.YC = IQ(HDD.B(19604), HDD.B(25370));
			
			row.ZC = row.XC + row.YC;
			
			value = 0.0;
			
			// Adds the 14 row columns numbered 6 to 19, then the other credit parts.
			for(int i = 6; i <= 19; i++)
				value += Convert.ToDouble(row[HDD.B(1676) + i]);
			
			value += row.HC;
			
			value += row.TC;
			
			value += M.QB;
			
			// J.TD is forced on while NZ runs, and the finally block restores it even if NZ
			// throws.
			bool oldTurnOn = J.TD;
			J.TD = true;
			try
			{
				// On this branch NZ is called only when row.EC exceeds OZ(). On the other branch
				// NZ is always called with OZ(), and again with 0 when J.FC is set and KW is not.
				if (IR(row, HDD.B(25436)) && HR)
				{
					var helpvar = OZ();
					if ( row.EC > helpvar)
					{
						NZ(row, helpvar);
					}
				}
				else
				{
					NZ(row, OZ());
					if (J.FC && !KW)
						NZ(row, 0.0);
				}
			}
			finally
			{
				J.TD = oldTurnOn;
			}

			
			value += row.EC;
			
			value += row.ZC;
			
			value += IQ(HDD.B(2883), HDD.B(11464));
			
			row.AD = value;
			
			row.CD = GR(row.AD, .10);
			
			T.QD = GR(IQ(HDD.B(5618), HDD.B(25391)), .1);
			T.RD = IQ(HDD.B(5618), HDD.B(25391));
			
			// T.RD is capped at row.GD, so the split below never takes more than row.GD.
			if ( T.RD > row.GD )
				T.RD = row.GD;
			
			T.SD = FR(row.GD, T.RD);
			
			T.TD = GR(T.SD, 0.1275);
			
			T.UD = FR(IQ(HDD.B(5618), HDD.B(25406)), T.SD);
			
			T.VD = GR(T.UD, 0.21);
			
			row.HD = T.QD + T.TD + T.VD;
			
			row.JD = row.CD + row.HD;
			
			value = row.EB - row.JD;
			
			// A negative difference is stored as zero.
			row.LD = value > 0 ? value : 0;
			
			row.ND = QZ(0.1, 0.035);
			row.OD = N.H;
			row.PD = GR(row.OD, .35);
			row.QD = N.I;
			row.RD = GR(row.QD, .35);
			
			row.SD = row.JD + row.ND + row.PD + row.RD;
			
			row.TD = FR(row.EB, row.SD);
			
			if ( LQ(IQ(HDD.B(658), HDD.B(667))) )
				row.UD = FR(IQ(HDD.B(658), HDD.B(25474)), IQ(HDD.B(658), HDD.B(25483)));
			else
				row.UD = 0.0;
			
			row.VD = GR(row.UD, 0.35);
			
			row.XD = row.TD + row.VD;
			
			RW(row.ND + row.PD + row.XD);
			
			row.ZD = IQ(HDD.B(2237), HDD.B(25492));
			
			row.BE = FR(row.XD, row.ZD);
			
			// T.GC goes either to EE or to IE, so JE equals T.GC in both cases.
			if ( V.ZF > 0 )
			{
				row.EE = T.GC;
				row.IE = 0;
			}
			else
			{
				row.EE = 0;
				row.IE = T.GC;
			}
				
			row.JE = row.EE + row.IE;
			
			row.KE = FR(row.BE, row.JE);
			
			row.ME = GR(row.LE, .1);
			
			row.NE = FR(row.KE, row.ME);
			
			// For 17 or younger, VW handles the result; otherwise row.NE is written to O.F.
			if ( EQ() <= 17 )
				VW();
			else
				O.F = row.NE;	
			
			DU();
		}
		
		public override bool VN(string command)
		{
			// For the matching command DP runs and the command counts as handled; any other
			// command goes to the base class.
			if (command != null && command == HDD.B(1150117))
			{
				DP();
				return true;
			}
			
			return base.VN(command);
		}
	}
}
