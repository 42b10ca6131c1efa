/*
 * Runs a chain of calculations on one row and writes every result back into that row's fields. It
 * then formats selected row fields for two outputs: a single string from SN and CR-terminated
 * lines from RN. The constructor fixes the row by index. FN must run before SN or RN, because GN,
 * which gates both outputs, reads the T field that FN sets last. Within FN, later groups read
 * fields set by earlier ones, so the group order matters. The static fieldMap is shared by all
 * instances. SN and RN both walk it to pair an output label (column 0) with a row column name
 * (column 1).
 */
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class ICD : RR
	{
		/// <summary>
		/// Taken from IFD.B(J.JD) at the constructor's index. The `as` cast leaves it null when
		/// that row is not an OUC, and FN then returns early. An index past the row count throws
		/// inside the constructor.
		/// </summary>
		private OUC row;
		/// <summary>
		/// Fifteen entries of three strings. Column 1 is used as a key into the row's indexer, so
		/// each entry must name an existing column. Column 0 is the text written before that
		/// column's amount.
		/// </summary>
		private static string[,] fieldMap;

		public ICD(ZJC context, int rowIndex) : base(context)
		{
			this.row = IFD.B(J.JD).Rows[rowIndex] as OUC;
		}

		/// <summary>
		/// A static constructor runs once, before the first use of ICD, so every instance reads the
		/// same map.
		/// </summary>
		static ICD()
		{
			string[,] map = new string[15, 3];
			map[0, 0] = HDD.B(1470110);
			map[0, 1] = HDD.B(47865);
			map[0, 2] = HDD.B(483);
			map[1, 0] = HDD.B(1470119);
			map[1, 1] = HDD.B(47876);
			map[1, 2] = HDD.B(483);
			map[2, 0] = HDD.B(17963);
			map[2, 1] = HDD.B(17972);
			map[2, 2] = HDD.B(483);
			map[3, 0] = HDD.B(8889);
			map[3, 1] = HDD.B(17952);
			map[3, 2] = HDD.B(483);
			map[4, 0] = HDD.B(8907);
			map[4, 1] = HDD.B(18103);
			map[4, 2] = HDD.B(483);
			map[5, 0] = HDD.B(18063);
			map[5, 1] = HDD.B(18072);
			map[5, 2] = HDD.B(483);
			map[6, 0] = HDD.B(17983);
			map[6, 1] = HDD.B(17992);
			map[6, 2] = HDD.B(483);
			map[7, 0] = HDD.B(18134);
			map[7, 1] = HDD.B(18143);
			map[7, 2] = HDD.B(483);
			map[8, 0] = HDD.B(1470128);
			map[8, 1] = HDD.B(47902);
			map[8, 2] = HDD.B(483);
			map[9, 0] = HDD.B(1470137);
			map[9, 1] = HDD.B(47913);
			map[9, 2] = HDD.B(483);
			map[10, 0] = HDD.B(1470146);
			map[10, 1] = HDD.B(47924);
			map[10, 2] = HDD.B(483);
			map[11, 0] = HDD.B(1470155);
			map[11, 1] = HDD.B(1158968);
			map[11, 2] = HDD.B(483);
			map[12, 0] = HDD.B(1470164);
			map[12, 1] = HDD.B(47935);
			map[12, 2] = HDD.B(483);
			map[13, 0] = HDD.B(18265);
			map[13, 1] = HDD.B(18274);
			map[13, 2] = HDD.B(483);
			map[14, 0] = HDD.B(18194);
			map[14, 1] = HDD.B(12304);
			map[14, 2] = HDD.B(483);
			ICD.fieldMap = map;
		}

		public override string FN()
		{
			if (this.row == null)
			{
				return HDD.B(1655);
			}
			// GC is AC plus CC minus EC, floored at zero. For example, AC 100, CC 0 and EC 300
			// give -200, which becomes 0.
			this.row.GC = this.row.AC + this.row.CC - this.row.EC;
			if (this.row.GC < 0.0)
			{
				this.row.GC = 0.0;
			}
			bool hasEntry = false;
			DataTable table = IFD.B(J.JD);
			// hasEntry records base.IR on the same table. When it is false, NC and OC are
			// overwritten with their computed limits rather than kept as they stand.
			if (base.IR(table, HDD.B(48034)))
			{
				hasEntry = true;
			}
			// IC is half of FR(CC, EC), and KC is GC less IC. The limit is 20% of KC: with KC at
			// 1000 the limit is 200.
			this.row.IC = (FR(this.row.CC, this.row.EC) * 0.5);
			this.row.KC = (this.row.GC - this.row.IC);
			double limit = this.row.KC * 0.2;
			if (!hasEntry)
			{
				this.row.NC = limit;
			}
			// An existing NC above the limit is cut down to it unless J.ID is set. With limit 200
			// and NC 250, NC becomes 200.
			if (this.row.NC > limit && !J.ID)
			{
				this.row.NC = limit;
			}
			this.row.PC = (this.row.GC - this.row.NC);
			// This second group repeats the first on BC, DC and FC, with a 30% limit applied to
			// OC.
			this.row.HC = (this.row.BC + this.row.DC - this.row.FC);
			if (this.row.HC < 0.0)
			{
				this.row.HC = 0.0;
			}
			this.row.JC = (FR(this.row.DC, this.row.FC) * 0.5);
			this.row.LC = (this.row.HC - this.row.JC);
			limit = this.row.LC * 0.3;
			if (!hasEntry)
			{
				this.row.OC = limit;
			}
			if (this.row.OC > limit && !J.ID)
			{
				this.row.OC = limit;
			}
			this.row.QC = (this.row.HC - this.row.OC);
			// Three parallel blocks follow, each with its own set of fields: (RC, XC, AD, DD, JD,
			// ND), (SC, YC, BD, ED, KD, OD) and (TC, ZC, CD, FD, LD, PD). Text of eight characters
			// is cut to its first four, so "20231115" is compared as "2023". Text of any other
			// length is compared whole.
			string dateText = "";
			bool halved = false;
			this.row.GD = 0.0;
			if (!this.row.WI())
			{
				dateText = this.row.RC;
			}
			if (dateText.Length == 8)
			{
				dateText = dateText.Substring(0, 4);
			}
			// When the text matches ZJC.C and NQ(DD) holds, GD becomes half of AD and the block is
			// marked halved. A match without NQ(DD) leaves GD at 0, because the else branches are
			// not tried.
			if (dateText.Equals(ZJC.C))
			{
				if (this.NQ(this.row.DD))
				{
					halved = true;
					this.row.GD = this.row.AD * 0.5;
				}
			}
			else if (this.NQ(this.row.DD))
			{
				this.row.GD = this.row.XC;
			}
			else if (this.LQ(this.row.XC) && this.LQ(this.row.DD))
			{
				this.row.GD = this.row.XC * 0.5;
			}
			// JD is capped at 30% of GD: GD 400 caps JD at 120.
			limit = this.row.GD * 0.3;
			if (this.row.JD > limit)
			{
				this.row.JD = limit;
			}
			// ND is AD less JD when halved, XC less JD otherwise, and 0 whenever LQ(DD) holds.
			if (this.LQ(this.row.DD))
			{
				this.row.ND = 0.0;
			}
			else
			{
				if (halved)
				{
					this.row.ND = this.row.AD - this.row.JD;
				}
				else
				{
					this.row.ND = this.row.XC - this.row.JD;
				}
			}
			// halved, the base amount and dateText are reset before each block so that no value
			// carries over from the block above.
			halved = false;
			this.row.HD = 0.0;
			dateText = "";
			if (!this.row.YI())
			{
				dateText = this.row.SC;
			}
			if (dateText.Length == 8)
			{
				dateText = dateText.Substring(0, 4);
			}
			if (dateText.Equals(ZJC.C))
			{
				if (this.NQ(this.row.ED))
				{
					halved = true;
					this.row.HD = this.row.BD * 0.5;
				}
			}
			else if (this.NQ(this.row.ED))
			{
				this.row.HD = this.row.YC;
			}
			else if (this.LQ(this.row.YC) && this.LQ(this.row.ED))
			{
				this.row.HD = this.row.YC * 0.5;
			}
			limit = this.row.HD * 0.3;
			if (this.row.KD > limit)
			{
				this.row.KD = limit;
			}
			if (this.LQ(this.row.ED))
			{
				this.row.OD = 0.0;
			}
			else
			{
				if (halved)
				{
					this.row.OD = this.row.BD - this.row.KD;
				}
				else
				{
					this.row.OD = this.row.YC - this.row.KD;
				}
			}
			halved = false;
			this.row.ID = 0.0;
			dateText = "";
			if (!this.row.AJ())
			{
				dateText = this.row.TC;
			}
			if (dateText.Length == 8)
			{
				dateText = dateText.Substring(0, 4);
			}
			if (dateText.Equals(ZJC.C))
			{
				if (this.NQ(this.row.FD))
				{
					halved = true;
					this.row.ID = this.row.CD * 0.5;
				}
			}
			else if (this.NQ(this.row.FD))
			{
				this.row.ID = this.row.ZC;
			}
			else if (this.LQ(this.row.ZC) && this.LQ(this.row.FD))
			{
				this.row.ID = this.row.ZC * 0.5;
			}
			limit = this.row.ID * 0.3;
			if (this.row.LD > limit)
			{
				this.row.LD = limit;
			}
			if (this.LQ(this.row.FD))
			{
				this.row.PD = 0.0;
			}
			else
			{
				if (halved)
				{
					this.row.PD = this.row.CD - this.row.LD;
				}
				else
				{
					this.row.PD = this.row.ZC - this.row.LD;
				}
			}
			this.row.MD = this.row.JD + this.row.KD + this.row.LD;
			this.row.BB = this.row.OC + this.row.MD;
			this.row.GB = this.row.X + this.row.Y + this.row.Z + this.row.AB + this.row.BB + this.row.CB + this.row.DB + this.row.EB;
			// GB is prorated by V/W only when LQ(W) holds. Otherwise the division is skipped and
			// HB is 0. With V 3, W 12 and GB 1200, HB is 300.
			if (this.LQ(this.row.W))
			{
				this.row.HB = this.row.V / this.row.W * this.row.GB;
			}
			else
			{
				this.row.HB = 0.0;
			}
			this.row.JB = (this.row.HB - this.row.IB);
			this.row.QB = this.row.KB + this.row.LB + this.row.MB + this.row.NB + this.row.OB;
			this.row.SB = (this.row.QB - this.row.RB);
			this.row.UB = this.row.TB + this.row.SB;
			// F, G and Q are copied from results computed above into fields that U adds up, so
			// these lines must stay after JB and NC are set.
			this.row.F = this.row.JB;
			this.row.G = this.row.H * 0.5;
			this.row.Q = this.row.NC;
			this.row.U = this.row.D + this.row.E + this.row.F + this.row.G + this.row.I + this.row.J + this.row.K + this.row.L + this.row.N + this.row.O + this.row.P + this.row.Q + this.row.R;
			this.row.YB = this.row.U + this.row.XB;
			this.row.VB = FR(this.row.WB, this.row.YB);
			this.row.ZB = FR(this.row.UB, this.row.VB);
			// S is UB capped at VB, and T = U + S is the value GN tests.
			this.row.S = this.row.UB;
			if (this.row.S > this.row.VB)
			{
				this.row.S = this.row.VB;
			}
			this.row.T = this.row.U + this.row.S;
			return HDD.B(11067);
		}

		public override bool GN
		{
			get
			{
				return this.LQ(this.row.T);
			}
		}

		protected override System.Collections.Specialized.StringCollection IN
		{
			get
			{
				System.Collections.Specialized.StringCollection stringCollection = new System.Collections.Specialized.StringCollection();
				if (!this.GN)
				{
					return stringCollection;
				}
				return stringCollection;
			}
		}

		/// <summary>
		/// Joins fixed header pieces, space fields padded by AS, three repeated blank groups, and
		/// then a label and amount for each fieldMap entry that passes the checks.
		/// </summary>
		public override string SN()
		{
			string result = HDD.B(18868);
			result += HDD.B(8849);
			result += HDD.B(483);
			result += HDD.B(8854);
			result += Q.B.ToString();
			result += this.AS(HDD.B(371), 30);
			result += this.AS(HDD.B(371), 30);
			result += HDD.B(8867);
			result += HDD.B(7067);
			result += HDD.B(7067);
			result += HDD.B(7119);
			result += HDD.B(8880);
			result += HDD.B(7067);
			result += HDD.B(434);
			result += this.AS(HDD.B(371), 15);
			int i = 0;
			while (i < 3)
			{
				result += this.AS(HDD.B(371), 30);
				result += this.AS(HDD.B(371), 30);
				result += HDD.B(7067);
				result += HDD.B(8854);
				i++;
			}
			bool first = true;
			int j = 0;
			while (j < ICD.fieldMap.GetLength(0))
			{
				// An amount must satisfy LQ and still have a nonzero integer part after rounding
				// to two places, so 0.75 emits nothing. The HDD.B(368) separator goes before every
				// emitted pair except the first.
				double amount = ICD.JR(this.row[ICD.fieldMap[j, 1]]);
				if (this.LQ(amount))
				{
					amount = Math.Round(amount, 2);
					if ((int)amount != 0)
					{
						if (!first)
						{
							result += HDD.B(368);
						}
						else
						{
							first = false;
						}
						string amountText = Convert.ToString((int)Math.Abs(amount));
						// A negative amount is written as its absolute integer with HDD.B(8834)
						// between the label and the digits, so -42.6 is written as 42.
						if (amount < 0.0)
						{
							string head = result;
							result = string.Concat(new object[]
							{
								head,
								ICD.fieldMap[j, 0],
								HDD.B(8834),
								amountText
							});
						}
						else
						{
							string head = result;
							result = string.Concat(new string[]
							{
								head,
								ICD.fieldMap[j, 0],
								amountText
							});
						}
					}
				}
				j++;
			}
			return result + HDD.B(8916);
		}

		public override int RN(System.IO.StreamWriter writer, int lineCount, int index)
		{
			// Every line ends with char 13 alone. When GN is false nothing is written and the
			// count comes back unchanged. Otherwise four header lines plus one line per written
			// entry are counted, so two written entries return lineCount + 6.
			char lineEnd = Convert.ToChar(13);
			if (!this.GN)
			{
				return lineCount;
			}
			string indexText = Convert.ToString(index);
			writer.Write(HDD.B(8649) + indexText + lineEnd);
			lineCount++;
			writer.Write(HDD.B(8678) + lineEnd);
			lineCount++;
			writer.Write(HDD.B(1470089) + lineEnd);
			lineCount++;
			writer.Write(HDD.B(8712) + lineEnd);
			lineCount++;
			int i = 0;
			while (i < ICD.fieldMap.GetLength(0))
			{
				double amount = ICD.JR(this.row[ICD.fieldMap[i, 1]]);
				// Unlike SN, RN truncates before rounding and does not test LQ, and
				// Convert.ToString keeps the sign. For example, 0.999 is skipped and -15.4 is
				// written as "-15".
				if ((int)amount != 0)
				{
					amount = Math.Round(amount, 2);
					string amountText = Convert.ToString((int)amount);
					writer.Write(HDD.B(9336) + ICD.fieldMap[i, 0] + HDD.B(1544) + amountText + lineEnd);
					lineCount++;
				}
				i++;
			}
			return lineCount;
		}
	}
}
