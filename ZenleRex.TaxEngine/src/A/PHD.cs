/*
 * Computes one employment-expense row of figures and emits the nonzero results in three output
 * forms. The constructor picks a JDB row from table data, and OO must run first so the derived
 * fields are filled in. DP, BP and CP then each walk lineMap and read the amount column named in
 * each pair. DP builds a single record string, BP writes carriage-return-terminated lines to a
 * stream, and CP builds GenericReturnLineType entries in a SelectedFinancialDataType. PO, which
 * reads the total T computed by OO, decides whether BP writes anything.
 */
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;
using System.IO;

namespace A
{
	public sealed class PHD : SPC
	{
		/// <summary>
		/// The row that OO reads and overwrites in place. It is null when the selected table row is
		/// not a JDB.
		/// </summary>
		private JDB row;

		/// <summary>
		/// Each entry is read by DP, BP and CP. Column 0 is the output code written to the output,
		/// and column 1 names the row column whose value is emitted. Column 2 is not read by these
		/// methods.
		/// </summary>
		private static string[,] lineMap = new string[,]
		{
			{
				XIA.FAE,
				XIA.SAE,
				XIA.TAE
			},
			{
				XIA.PAE,
				XIA.QAE,
				XIA.TAE
			},
			{
				XIA.BAL,
				XIA.CAL,
				XIA.TAE
			},
			{
				XIA.GAC,
				XIA.HAC,
				XIA.TAE
			},
			{
				XIA.GVB,
				XIA.HVB,
				XIA.TAE
			},
			{
				XIA.PAG,
				XIA.MAG,
				XIA.TAE
			},
			{
				XIA.CAL,
				XIA.DAL,
				XIA.TAE
			},
			{
				XIA.CAL,
				XIA.EAL,
				XIA.TAE
			},
			{
				XIA.CAH,
				XIA.CAT,
				XIA.TAE
			},
			{
				XIA.QAF,
				XIA.VAF,
				XIA.TAE
			},
			{
				XIA.WAF,
				XIA.YAF,
				XIA.TAE
			},
			{
				XIA.AAG,
				XIA.BAG,
				XIA.TAE
			},
			{
				XIA.PAF,
				XIA.RAF,
				XIA.TAE
			},
			{
				XIA.PIG,
				XIA.RIG,
				XIA.TAE
			},
			{
				XIA.CAC,
				XIA.KAC,
				XIA.TAE
			}
		};

		/// <summary>
		/// The `as` cast leaves row null rather than throwing when row B is not a JDB, and OO
		/// checks for that.
		/// </summary>
		public PHD(ZGD A, int B) : base(A)
		{
			this.row = (UTY.B(N.KD).Rows[B] as JDB);
		}

		/// <summary>
		/// Fills the derived fields in dependency order, so later sums see earlier results, and
		/// returns XIA.PCI, or XIA.LCI when there is no row.
		/// </summary>
		public override string OO()
		{
			if (this.row == null)
			{
				return XIA.LCI;
			}
			// For example, AC=1000, CC=200 and EC=50 give GC=1150. A negative result is clamped to
			// 0.
			this.row.GC = this.row.AC + this.row.CC - this.row.EC;
			if (this.row.GC < 0.0)
			{
				this.row.GC = 0.0;
			}
			// When KT reports overridden, the entered NC and OC values are kept instead of being
			// replaced by the computed limits.
			bool overridden = this.KT(this.row, XIA.NCI);
			this.row.IC = this.HT(this.row.CC, this.row.EC) * 0.5;
			this.row.KC = this.row.GC - this.row.IC;
			// Continuing the example, if HT(200,50) is 200, then IC=100, KC=1050 and the limit is
			// 210.
			double limit = this.row.KC * 0.2;
			if (!overridden)
			{
				this.row.NC = limit;
			}
			// A kept NC above the limit is cut back to the limit unless N.JD is set.
			if (this.row.NC > limit)
			{
				if (!N.JD)
				{
					this.row.NC = limit;
				}
			}
			this.row.PC = this.row.GC - this.row.NC;
			// Mirrors the GC block using the B/D/F fields, with a 30% limit instead of 20%.
			this.row.HC = this.row.BC + this.row.DC - this.row.FC;
			if (this.row.HC < 0.0)
			{
				this.row.HC = 0.0;
			}
			this.row.JC = this.HT(this.row.DC, this.row.FC) * 0.5;
			this.row.LC = this.row.HC - this.row.JC;
			limit = this.row.LC * 0.3;
			if (!overridden)
			{
				this.row.OC = limit;
			}
			if (this.row.OC > limit)
			{
				if (!N.JD)
				{
					this.row.OC = limit;
				}
			}
			this.row.QC = this.row.HC - this.row.OC;
			string code = "";
			bool useHalf = false;
			this.row.GD = 0.0;
			// When WI() is true the code is empty and cannot match ZGD.C. An 8-character code is
			// compared on its first 4 characters only.
			code = ((!this.row.WI()) ? this.row.RC : "");
			if (code.Length == 8)
			{
				code = code.Substring(0, 4);
			}
			// On a ZGD.C match, GD is half of AD, and ND is later based on AD. Otherwise GD is XC
			// in full, or half of XC when both LS checks pass.
			if (code.Equals(ZGD.C))
			{
				if (this.NS(this.row.DD))
				{
					useHalf = true;
					this.row.GD = this.row.AD * 0.5;
				}
			}
			else if (this.NS(this.row.DD))
			{
				this.row.GD = this.row.XC;
			}
			else if (this.LS(this.row.XC))
			{
				if (this.LS(this.row.DD))
				{
					this.row.GD = this.row.XC * 0.5;
				}
			}
			// JD is capped at 30% of GD. For example, XC=1000 on the half branch gives GD=500 and
			// a cap of 150.
			limit = this.row.GD * 0.3;
			if (this.row.JD > limit)
			{
				this.row.JD = limit;
			}
			// When LS(DD) holds, ND is forced to 0 whatever GD was.
			if (this.LS(this.row.DD))
			{
				this.row.ND = 0.0;
			}
			else if (useHalf)
			{
				this.row.ND = this.row.AD - this.row.JD;
			}
			else
			{
				this.row.ND = this.row.XC - this.row.JD;
			}
			// useHalf is reset so the second block does not inherit the first block's branch
			// choice.
			useHalf = false;
			this.row.HD = 0.0;
			code = ((!this.row.YI()) ? this.row.SC : "");
			if (code.Length == 8)
			{
				code = code.Substring(0, 4);
			}
			if (code.Equals(ZGD.C))
			{
				if (this.NS(this.row.ED))
				{
					useHalf = true;
					this.row.HD = this.row.BD * 0.5;
				}
			}
			else if (this.NS(this.row.ED))
			{
				this.row.HD = this.row.YC;
			}
			else if (this.LS(this.row.YC))
			{
				if (this.LS(this.row.ED))
				{
					this.row.HD = this.row.YC * 0.5;
				}
			}
			limit = this.row.HD * 0.3;
			if (this.row.KD > limit)
			{
				this.row.KD = limit;
			}
			if (this.LS(this.row.ED))
			{
				this.row.OD = 0.0;
			}
			else if (useHalf)
			{
				this.row.OD = this.row.BD - this.row.KD;
			}
			else
			{
				this.row.OD = this.row.YC - this.row.KD;
			}
			// Third repetition of the same pattern, using TC, CD, FD, ZC and LD.
			useHalf = false;
			this.row.ID = 0.0;
			code = ((!this.row.AJ()) ? this.row.TC : "");
			if (code.Length == 8)
			{
				code = code.Substring(0, 4);
			}
			if (code.Equals(ZGD.C))
			{
				if (this.NS(this.row.FD))
				{
					useHalf = true;
					this.row.ID = this.row.CD * 0.5;
				}
			}
			else if (this.NS(this.row.FD))
			{
				this.row.ID = this.row.ZC;
			}
			else if (this.LS(this.row.ZC))
			{
				if (this.LS(this.row.FD))
				{
					this.row.ID = this.row.ZC * 0.5;
				}
			}
			limit = this.row.ID * 0.3;
			if (this.row.LD > limit)
			{
				this.row.LD = limit;
			}
			if (this.LS(this.row.FD))
			{
				this.row.PD = 0.0;
			}
			else if (useHalf)
			{
				this.row.PD = this.row.CD - this.row.LD;
			}
			else
			{
				this.row.PD = this.row.ZC - this.row.LD;
			}
			// MD must be summed after all three JD/KD/LD caps, and BB feeds GB on the next line.
			this.row.MD = this.row.JD + this.row.KD + this.row.LD;
			this.row.BB = this.row.OC + this.row.MD;
			this.row.GB = this.row.X + this.row.Y + this.row.Z + this.row.AB + this.row.BB + this.row.CB + this.row.DB + this.row.EB;
			// Prorates GB by V/W. For example, V=6, W=12 and GB=1000 give HB=500. The guard skips
			// the division when the LS check on W fails.
			if (this.LS(this.row.W))
			{
				this.row.HB = this.row.V / this.row.W * this.row.GB;
			}
			else
			{
				this.row.HB = 0.0;
			}
			this.row.JB = this.row.HB - this.row.IB;
			this.row.QB = this.row.KB + this.row.LB + this.row.MB + this.row.NB + this.row.OB;
			this.row.SB = this.row.QB - this.row.RB;
			this.row.UB = this.row.TB + this.row.SB;
			this.row.F = this.row.JB;
			this.row.G = this.row.H * 0.5;
			this.row.Q = this.row.NC;
			this.row.U = this.row.D + this.row.E + this.row.F + this.row.G + this.row.I + this.row.J + this.row.K + this.row.L + this.row.N + this.row.O + this.row.P + this.row.Q + this.row.R;
			this.row.YB = this.row.U + this.row.XB;
			this.row.VB = this.HT(this.row.WB, this.row.YB);
			this.row.ZB = this.HT(this.row.UB, this.row.VB);
			// S is UB capped at VB, and T adds that capped amount to U.
			this.row.S = this.row.UB;
			if (this.row.S > this.row.VB)
			{
				this.row.S = this.row.VB;
			}
			this.row.T = this.row.U + this.row.S;
			return XIA.PCI;
		}

		/// <summary>
		/// Reads row without a null check, so it relies on the constructor having found a JDB.
		/// </summary>
		public override bool PO
		{
			get
			{
				return this.LS(this.row.T);
			}
		}

		/// <summary>
		/// Both paths return the same new empty collection.
		/// </summary>
		protected override StringCollection RO
		{
			get
			{
				StringCollection stringCollection = new StringCollection();
				if (!this.PO)
				{
					return stringCollection;
				}
				return stringCollection;
			}
		}

		/// <summary>
		/// Builds the record by appending fixed XIA pieces, DU-produced fields and three identical
		/// repeated groups. After these come the nonzero amounts.
		/// </summary>
		public override string DP()
		{
			string record = XIA.QCI;
			record += XIA.RCI;
			record += XIA.SCI;
			record += XIA.TCI;
			record += base.U.B.ToString();
			record += this.DU(XIA.UCI, 30);
			record += this.DU(XIA.UCI, 30);
			record += XIA.VCI;
			record += XIA.WCI;
			record += XIA.WCI;
			record += XIA.XCI;
			record += XIA.YCI;
			record += XIA.WCI;
			record += XIA.YZ;
			record += this.DU(XIA.UCI, 15);
			for (int i = 0; i < 3; i++)
			{
				record += this.DU(XIA.UCI, 30);
				record += this.DU(XIA.UCI, 30);
				record += XIA.WCI;
				record += XIA.TCI;
			}
			bool first = true;
			for (int j = 0; j < PHD.lineMap.GetLength(0); j++)
			{
				double amount = base.LT(this.row[PHD.lineMap[j, 1]]);
				if (this.LS(amount))
				{
					amount = Math.Round(amount, 2);
					// Amounts strictly between -1 and 1 truncate to 0 and are skipped. For
					// example, 12.7 is written as "12".
					if ((int)amount != 0)
					{
						// XIA.ZCI separates entries, so it comes before every emitted amount
						// except the first.
						if (!first)
						{
							record += XIA.ZCI;
						}
						else
						{
							first = false;
						}
						// The sign is written as the XIA.ADI marker, followed by the digits of the
						// absolute value.
						string digits = Convert.ToString((int)Math.Abs(amount));
						record = string.Concat(new string[]
						{
							record,
							PHD.lineMap[j, 0],
							(amount < 0.0) ? XIA.ADI : "",
							digits
						});
					}
				}
			}
			record += XIA.BDI;
			return record;
		}

		/// <summary>
		/// Returns the line counter B, increased by one for each line written. When PO is false it
		/// writes nothing and returns B unchanged.
		/// </summary>
		public override int BP(StreamWriter A, int B, int C)
		{
			// Each line ends with a lone character 13, with no line feed.
			char carriageReturn = Convert.ToChar(13);
			if (!this.PO)
			{
				return B;
			}
			string index = Convert.ToString(C);
			A.Write(XIA.CDI + index + carriageReturn);
			B++;
			A.Write(XIA.DDI + carriageReturn);
			B++;
			A.Write(XIA.EDI + carriageReturn);
			B++;
			A.Write(XIA.FDI + carriageReturn);
			B++;
			for (int i = 0; i < PHD.lineMap.GetLength(0); i++)
			{
				double amount = base.LT(this.row[PHD.lineMap[i, 1]]);
				// Unlike DP, this loop has no LS check and keeps the minus sign inside the digits.
				if ((int)amount != 0)
				{
					amount = Math.Round(amount, 2);
					string digits = Convert.ToString((int)amount);
					A.Write(string.Concat(new string[]
					{
						XIA.GDI,
						PHD.lineMap[i, 0],
						XIA.HDI,
						digits,
						carriageReturn.ToString()
					}));
					B++;
				}
			}
			return B;
		}

		public override void CP(SelectedFinancialDataType A, int B)
		{
			EmploymentExpenseDataType Employment_Commiss_Allow_Amt_data = MZGB.B();
			int count = 0;
			// The first pass counts the qualifying amounts so the array is sized exactly. The
			// second pass uses the same test, so every slot gets filled.
			for (int i = 0; i < PHD.lineMap.GetLength(0); i++)
			{
				double amount = base.LT(this.row[PHD.lineMap[i, 1]]);
				if ((int)amount != 0)
				{
					count++;
				}
			}
			GenericReturnLineType[] lines = new GenericReturnLineType[count];
			int position = 0;
			for (int j = 0; j < PHD.lineMap.GetLength(0); j++)
			{
				double amount = base.LT(this.row[PHD.lineMap[j, 1]]);
				if ((int)amount != 0)
				{
					amount = Math.Round(amount, 2);
					lines[position++] = this.TU(PHD.lineMap[j, 0], (int)amount);
				}
			}
			// Attaches the lines to the expense data, puts that into A and sets A's item choice to
			// EmploymentExpenseData.
			LZGB.B(Employment_Commiss_Allow_Amt_data, lines);
			RKY.B(A, Employment_Commiss_Allow_Amt_data);
			PKY.B(A, ItemChoiceType.EmploymentExpenseData);
		}
	}
}
