/*
 * Calculates a form over one HAC record, chosen by index at construction, and writes it out in two
 * formats. CalculateReport runs a fixed chain: two amount columns, each floored, halved and
 * limited; three period-dependent blocks, each limited to 30%; then line totals ending in T.
 * Whether tax is owed depends on T, and WriteDataFile writes nothing unless it is owed. Both
 * writers walk the Items table and read whatever the record's fields hold, so they show calculated
 * results only after CalculateReport has run.
 */
using System;
using System.Collections.Specialized;
using System.IO;

using ZenleRex.TaxEngine;

namespace Valvodor.Seltalio.Forms
{
	public sealed class DIC : FilerCalculation
	{
		#region Private fields

		/// <summary>
		/// Null when the indexed record is not a HAC; CalculateReport then returns the failure
		/// string.
		/// </summary>
		TaxDataRep.HAC row;

		#endregion

		#region Constructors and Destructors

		public DIC( TaxPackage package, int taxRecord ) : base( package )
		{
			row = HacTable.Of(Context.Data).Rows[taxRecord] as TaxDataRep.HAC;
		}

		#endregion

		#region IFilerCalculation implementation

		/// <summary>
		/// Each of the 15 rows holds an output code (column 0) and the field name used to index the
		/// record (column 1); column 2 is not read by either writer.
		/// </summary>
		private static readonly string[,] Items = new string[15, 3]
		{
			{StringTable.Get(735381), StringTable.Get(165068), StringTable.Get(417)} 
			, {StringTable.Get(735390), StringTable.Get(165079), StringTable.Get(417)} 
			, {StringTable.Get(11296), StringTable.Get(11305), StringTable.Get(417)} 
			, {StringTable.Get(8417), StringTable.Get(11285), StringTable.Get(417)}
			, {StringTable.Get(8435), StringTable.Get(11436), StringTable.Get(417)}
			, {StringTable.Get(11396), StringTable.Get(11405), StringTable.Get(417)} 
			, {StringTable.Get(11316), StringTable.Get(11325), StringTable.Get(417)} 
			, {StringTable.Get(11467), StringTable.Get(11476), StringTable.Get(417)} 
			, {StringTable.Get(735399), StringTable.Get(165105), StringTable.Get(417)} 
			, {StringTable.Get(735408), StringTable.Get(165116), StringTable.Get(417)} 
			, {StringTable.Get(735417), StringTable.Get(165127), StringTable.Get(417)} 
			, {StringTable.Get(735426), StringTable.Get(728077), StringTable.Get(417)} 
			, {StringTable.Get(735435), StringTable.Get(165138), StringTable.Get(417)} 
			, {StringTable.Get(11609), StringTable.Get(11618), StringTable.Get(417)} 
			, {StringTable.Get(11527), StringTable.Get(11536), StringTable.Get(417)} 
		};

		/// <summary>
		/// This method calculates the tax report
		/// </summary>
		public override string CalculateReport()
		{
			if (row == null)
				return StringTable.Get(1414);

			// GC = AC + CC - EC, floored at zero. For example, AC 1000, CC 200 and EC 50 give
			// 1150. IC is half of Max0 of CC and EC, and KC is their difference.
			row.GC = row.AC + row.CC - row.EC;
			if (row.GC < 0)
   				row.GC = 0;

			row.IC = Max0( row.CC, row.EC ) *.5;

			row.KC = row.GC - row.IC;

			// A blank MC, or one above the limit, becomes the limit; a smaller entered value is
			// kept. Example: KC 1000 with MC 300 gives 200.
			double limit = row.KC *.2;		//20% limit
			if (IsBlank(row.MC) || row.MC > limit)
				row.MC = limit;

			row.OC = row.GC - row.MC;

			// The second column repeats the same steps, with a 30% limit on NC.
			row.HC = row.BC + row.DC - row.FC;
			if (row.HC < 0)
   				row.HC = 0;

			row.JC = Max0( row.DC, row.FC ) *.5;
			
			row.LC = row.HC - row.JC;

			limit = row.LC *.3;		//30% limit
			if (IsBlank(row.NC) || row.NC > limit)
				row.NC = limit;

			row.PC = row.HC - row.NC;

            // QC text (empty when TI() is true) is cut to its first four characters when 8 long.
            // If it matches the package year and CD is blank, FD is half of ZC on the substitute
            // path. Otherwise FD is WC when CD is blank, half of WC when both WC and CD have
            // amounts, and 0 in any other case.
            bool taxpayerOnSubstituteBasis = false;
			row.FD = 0;
			string tmpStr = row.TI() ? "" : row.QC;
			if (tmpStr.Length == 8)
				tmpStr = tmpStr.Substring(0, 4);
			if (tmpStr.Equals(TaxPackage.YearText))
			{
				if (IsBlank(row.CD))
				{
					taxpayerOnSubstituteBasis = true;
					row.FD = row.ZC * .5;
				}
			}
			else
			{
				if (IsBlank(row.CD))
					row.FD = row.WC;
				else
					if (HasAmount(row.WC))
						if (HasAmount(row.CD))
							row.FD = row.WC *.5;
			}

			// ID is only lowered to the limit; unlike MC and NC, a blank ID is not replaced.
			limit = row.FD *.3;		//30% limit
			if (row.ID > limit)
				row.ID = limit;

			// MD is zero when CD has an amount; otherwise it is the base minus ID, where the base
			// is ZC on the substitute path and WC otherwise.
			if (HasAmount(row.CD))
                row.MD = 0;
            else if (taxpayerOnSubstituteBasis)
                row.MD = row.ZC - row.ID;
            else
                row.MD = row.WC - row.ID;

			// The same block runs on RC, DD, XC and AD to produce GD, JD and ND.
			taxpayerOnSubstituteBasis = false;
			row.GD = 0;
			tmpStr = row.VI() ? "" : row.RC;
			if (tmpStr.Length == 8)
				tmpStr = tmpStr.Substring(0, 4);
			if (tmpStr.Equals(TaxPackage.YearText))
			{
				if (IsBlank(row.DD))
				{
					taxpayerOnSubstituteBasis = true;
					row.GD = row.AD * .5;
				}
			}
			else
			{
				if (IsBlank(row.DD))
					row.GD = row.XC;
				else
					if (HasAmount(row.XC))
						if (HasAmount(row.DD))
							row.GD = row.XC *.5;
			}

			limit = row.GD *.3;		//30% limit
			if (row.JD > limit)
				row.JD = limit;

			if (HasAmount(row.DD))
                row.ND = 0;
            else if (taxpayerOnSubstituteBasis)
                row.ND = row.AD - row.JD;
            else
                row.ND = row.XC - row.JD;

			// The third block runs on SC, ED, YC and BD to produce HD, KD and OD.
			taxpayerOnSubstituteBasis = false;
			row.HD = 0;
			tmpStr = row.XI() ? "" : row.SC;
			if (tmpStr.Length == 8)
				tmpStr = tmpStr.Substring(0, 4);
			if (tmpStr.Equals(TaxPackage.YearText))
			{
				if (IsBlank(row.ED))
				{
					taxpayerOnSubstituteBasis = true;
					row.HD = row.BD * .5;
				}
			}
			else
			{
				if (IsBlank(row.ED))
					row.HD = row.YC;
				else
					if (HasAmount(row.YC))
						if (HasAmount(row.ED))
							row.HD = row.YC *.5;
			}

			limit = row.HD *.3;		//30% limit
			if (row.KD > limit)
				row.KD = limit;

			if (HasAmount(row.ED))
                row.OD = 0;
            else if (taxpayerOnSubstituteBasis)
                row.OD = row.BD - row.KD;
            else
                row.OD = row.YC - row.KD;

			row.LD = row.ID + row.JD + row.KD;
			
			row.BB = row.NC + row.LD;
			
			row.GB = row.X + row.Y + row.Z + row.AB + row.BB + row.CB + row.DB + row.EB;
			
			// GB is prorated by V/W, for example V 40, W 100 and GB 500 give 200; when W has no
			// amount, HB is 0 instead of dividing.
			if (HasAmount(row.W))
      			row.HB = row.V / row.W * row.GB;
			else
				row.HB = 0;

			row.JB = row.HB - row.IB;

			row.QB = row.KB + row.LB + row.MB + row.NB + row.OB;

			row.SB = row.QB - row.RB;
			
			row.UB = row.TB + row.SB;
			
			row.F = row.JB;
			
			row.G = row.H *.5;
			
			row.Q = row.MC;
			
			// U totals lines D through R except H and M, after F, G and Q have been filled just
			// above.
			row.U = row.D + row.E + row.F + row.G + row.I + row.J + row.K + row.L + row.N + row.O + row.P + row.Q + row.R;
			
			row.YB = row.U + row.XB;
			
			row.VB = Max0( row.WB, row.YB );
			
			row.ZB = Max0( row.UB, row.VB );
			
			// S is UB capped at VB, and T adds S to U.
			row.S = row.UB;
			if (row.S > row.VB)
				row.S = row.VB;

			row.T = row.U + row.S;

			return StringTable.Get(133073);
		}

		public override bool AqtTaxCalcSaysFilerOwesTax
		{
			get
			{
				// Tax is owed exactly when there is a row and its T has an amount.
				return row != null && HasAmount(row.T);
			}
		}


		protected override StringCollection Warnings
		{
			get
			{
				StringCollection warnngs = new StringCollection();
				if (!AqtTaxCalcSaysFilerOwesTax)
					return warnngs;

				return warnngs;
			}
		}

		#endregion

		#region Write methods

		/// <summary>
		/// Builds one string: fixed header pieces, the filer number, a repeated block, then one
		/// entry per item with a nonzero amount, and a closing piece.
		/// </summary>
		public override string WriteFile()
		{
			string lines = StringTable.Get(644460);

			lines += StringTable.Get(8377);
			lines += StringTable.Get(417);
			lines += StringTable.Get(8382);
			lines += Filer.Number.ToString();

			lines += MaxString(StringTable.Get(300), 30);
			lines += MaxString(StringTable.Get(300), 30);
			lines += StringTable.Get(8395);
			lines += StringTable.Get(6655);
			lines += StringTable.Get(6655);
			lines += StringTable.Get(6689);
			lines += StringTable.Get(6689);
			lines += StringTable.Get(6689);
			lines += StringTable.Get(8408);
			lines += StringTable.Get(6655);
			lines += StringTable.Get(368);
			lines += MaxString(StringTable.Get(300), 15);
			// The same four-piece block is added three times.
			for (int k = 0; k < 3; ++k)
			{
				lines += MaxString(StringTable.Get(300), 30);
				lines += MaxString(StringTable.Get(300), 30);
				lines += StringTable.Get(6655);
				lines += StringTable.Get(8382);
			}


			bool firstLine = true;
			// Amounts are rounded to two places and then truncated to int, so -12.7 is written as
			// the sign text followed by 12. Values whose integer part is zero are left out, and
			// the separator goes before every entry except the first. Without a row none is written.
			for (int k = 0; row != null && k < Items.GetLength(0); ++k)
			{
				double dAmount = GetNumberProperty(row[Items[k, 1]]);
   				if (HasAmount( dAmount ))
				{
					dAmount = System.Math.Round (dAmount, 2);
					if ((int)dAmount != 0)
					{
						if (!firstLine)
							lines += StringTable.Get(297);
						else
							firstLine = false;
						string str = System.Convert.ToString ((int)System.Math.Abs (dAmount));
						lines = lines + Items[k, 0] + (dAmount < 0 ? StringTable.Get(8371) : "") + str;
					}
				}
			}

			lines += StringTable.Get(8444);
			return lines;
		}

		/// <summary>
		/// Writes header lines, then one line per item whose amount truncates to a nonzero integer;
		/// each line ends with a carriage return alone, and lineNo counts the lines so the caller
		/// can continue numbering. The test truncates before rounding, so 0.996 is skipped, and the
		/// sign stays inside the number.
		/// </summary>
		public override int WriteDataFile(StreamWriter aw, int lineNo, int formClassCode)
		{
			char e13 = Convert.ToChar(13);
			// A null row makes this property false, so the loop below never indexes a missing
			// record.
			if (!AqtTaxCalcSaysFilerOwesTax)
				return lineNo;
			string sRec = Convert.ToString(formClassCode);

			aw.Write (StringTable.Get(8186) + sRec + e13);	lineNo++;
			aw.Write (StringTable.Get(8215) + e13);	lineNo++;
			aw.Write (StringTable.Get(735360) + e13);	lineNo++;
			aw.Write (StringTable.Get(8249) + e13);	lineNo++;


			for (int k = 0; k < Items.GetLength(0); ++k)
			{
				double dAmount = GetNumberProperty(row[Items[k, 1]]);
   				if (((int)dAmount) != 0)
				{
					dAmount = System.Math.Round (dAmount, 2);
					string str = Convert.ToString ((int)dAmount);
					aw.Write (StringTable.Get(8859) + Items[k, 0] + StringTable.Get(1303) + str + e13);	 lineNo++;
				}
			}

			return lineNo;		
		}
			


		#endregion

	}
}
