/*
 * Fills in a YPC subclass with fixed constants and overrides that the base class calls. The
 * constructor loads figures into FE, X, GE and HE. QQ is the main computation: it runs DR, fills
 * the TaxDataRep.RAB row at index O, and writes results into Y, S and N before ending with SW. JP
 * zeroes that row and the matching ZAB row. GP reruns RQ, can write a value through N.IC, and then
 * passes control to the base class.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
	public sealed class LQC : YPC
	{
		/// <summary>
		/// Puts constants into the objects inherited from the base class. It also clears Z.UD and
		/// S.DB so that no earlier value carries into RQ or ZP.
		/// </summary>
		public LQC(ZGD A, int B) : base(A, B)
		{
			this.FE.A = 1150.0;
			this.FE.B = 500.0;
			this.FE.C = 0.0;
			this.FE.D = 0.75;
			this.FE.E = 0.0;
			this.FE.F = 100.0;
			this.FE.G = 0.5;
			this.FE.H = 75.0;
			this.FE.I = 550.0;
			this.FE.J = 0.3333;
			this.FE.K = 300.0;
			this.X.C = 3764.0;
			this.X.E = 28019.0;
			this.X.G = 0.15;
			this.X.K = 6923.0;
			this.X.O = 7412.0;
			this.IE = 2446.0;
			this.X.BB = 14399.0;
			this.JE = 2446.0;
			this.X.HB = 4019.0;
			this.X.JB = 2354.0;
			this.X.MB = 6890.0;
			this.X.NB = 10909.0;
			this.X.QB = 6890.0;
			this.X.DC = 1678.0;
			this.X.EC = 100000000.0;
			this.GE.A = 28019.0;
			this.GE.B = 3764.0;
			this.GE.C = 1000.0;
			this.HE.A = 120.0;
			this.HE.B = 400.0;
			this.HE.C = 5000.0;
			this.Z.UD = 0.0;
			this.S.DB = 0.0;
		}

		/// <summary>
		/// QQ multiplies this by the PW factor to get row.SB.
		/// </summary>
		double basicAmount = 7708.0;

		/// <summary>
		/// QQ uses this as the start of the spouse item: scaled by the factor when N.BC is false,
		/// and unscaled when it is true.
		/// </summary>
		double spouseBase = 7201.0;

		/// <summary>
		/// QQ caps row.YB at this value.
		/// </summary>
		double spouseLimit = 6546.0;

		/// <summary>
		/// QQ caps the BT amount for row.ZB at this value before applying the factor.
		/// </summary>
		double dependantLimit = 6294.0;

		/// <summary>
		/// QQ caps row.BD at this value.
		/// </summary>
		double medicalLimit = 1678.0;

		/// <summary>
		/// QQ takes 0.1 of only the part of row.KE above this value to get row.LE.
		/// </summary>
		double surtaxThreshold = 12500.0;

		public override void JP()
		{
			TaxDataRep.RAB row = (this.QJY.B(this.N.KD).Rows[this.O] as TaxDataRep.RAB);
			row.UC = 0.0;
			row.OE = 0.0;
			row.RE = BID.B(1057316);
			TaxDataRep.ZAB creditRow = this.PJY.B(this.N.KD).Rows[this.O] as TaxDataRep.ZAB;
			bool flag = creditRow == null;
			if (!flag)
			{
				// Chained assignment zeroes nine fields at once. When no ZAB row exists, the Y
				// strings and KP keep their values.
				creditRow.C = (creditRow.D = (creditRow.E = (creditRow.F = (creditRow.H = (creditRow.I = 0.0)))));
				creditRow.G = (creditRow.J = (creditRow.K = 0.0));
				this.Y.P = "";
				this.Y.Q = "";
				this.Y.R = "";
				this.Y.S = "";
				this.KP = 0.0;
			}
		}

		public override double KP
		{
			get
			{
				return this.Z.YC;
			}
			set
			{
				this.Z.YC = value;
			}
		}

		public override string XO
		{
			get
			{
				return BID.B(1044456);
			}
		}

		protected override double ER()
		{
			double amount = 0.0;
			checked
			{
				// Adds 13 values, keyed by the prefix plus 9 through 21 inclusive.
				for (int i = 9; i <= 21; i++)
				{
					amount += this.IS(BID.B(743), BID.B(1044585) + Convert.ToString(i));
				}
				amount += this.Z.PC;
				amount += this.IS(BID.B(943), BID.B(18785));
				amount += this.Q.UB;
				return amount;
			}
		}

		protected override string WO
		{
			get
			{
				return BID.B(1057614);
			}
		}

		protected override double SQ
		{
			get
			{
				return this.Z.AG;
			}
		}

		protected override double YP
		{
			get
			{
				return 0.167;
			}
		}

		protected override double ZP
		{
			set
			{
				this.Z.UD = value;
			}
		}

		protected override double AQ
		{
			get
			{
				return 0.105;
			}
		}

		protected override double BQ
		{
			get
			{
				return 0.01;
			}
		}

		protected override double CQ
		{
			get
			{
				return this.Z.KF;
			}
		}

		protected override double DQ
		{
			get
			{
				return this.Z.NF;
			}
		}

		protected override double RP
		{
			get
			{
				return 47.37;
			}
		}

		/// <summary>
		/// Builds warnings fresh on each read. The first warning needs JT true, KT on CB false and
		/// Z.VE above zero. The second needs FBB true with Z.BC equal to zero.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection SO
		{
			get
			{
				System.Collections.Specialized.StringCollection messages = new System.Collections.Specialized.StringCollection();
				bool jt = this.JT;
				if (jt)
				{
					bool flag = !this.KT(this.CB, BID.B(10844));
					if (flag)
					{
						bool flag2 = this.Z.VE > 0.0;
						if (flag2)
						{
							int index = messages.Add(QPC.I(OPC.PG, BID.B(56226)));
						}
					}
				}
				bool flag3 = this.FBB && this.Z.BC == 0;
				if (flag3)
				{
					messages.Add(QPC.J(OPC.QG, BID.B(56226), BID.B(1057484)));
				}
				return messages;
			}
		}

		protected override bool TO
		{
			get
			{
				return this.KT(this.Z, BID.B(13451));
			}
		}

		public override void FP(bool A)
		{
			bool flag = A;
			if (flag)
			{
				this.Z.RE = BID.B(1044486);
			}
			else
			{
				this.Z.RE = BID.B(1044132);
			}
		}

		protected override double UQ(int A)
		{
			return this.N.QE(A, BID.B(743), BID.B(2726));
		}

		protected override double VQ(int A)
		{
			return this.N.QE(A, BID.B(743), BID.B(2830));
		}

		protected override double XQ(int A)
		{
			return this.N.QE(A, BID.B(2489), BID.B(16180));
		}

		protected override double YQ(int A)
		{
			return this.N.QE(A, BID.B(743), BID.B(2715)) + this.N.QE(A, BID.B(743), BID.B(2778)) + this.N.QE(A, BID.B(743), BID.B(3439)) + this.N.QE(A, BID.B(743), BID.B(2791)) + this.N.QE(A, BID.B(743), BID.B(2869)) + this.N.QE(A, BID.B(1773), BID.B(43222)) + this.N.QE(A, BID.B(943), BID.B(18785));
		}

		public override void IP(bool A)
		{
		}

		protected override double FR
		{
			get
			{
				// When T.BB exceeds Z.M, the result comes from IT applied to Z.TD. Otherwise T.BB
				// is returned as it is.
				bool flag = this.T.BB > this.Z.M;
				double result;
				if (flag)
				{
					result = this.IT(this.Z.TD, 10.204081632653061);
				}
				else
				{
					result = this.T.BB;
				}
				return result;
			}
		}

		/// <summary>
		/// Y.W becomes 500 only when Q.VB is positive, and 0 otherwise. S.DB then copies it, so the
		/// two always match after this call.
		/// </summary>
		protected override void RQ()
		{
			bool flag = this.Q.VB > 0.0;
			if (flag)
			{
				this.Y.W = 500.0;
			}
			else
			{
				this.Y.W = 0.0;
			}
			this.S.DB = this.Y.W;
		}

		protected override void QQ()
		{
			// DR runs before the row is read. When the row is null, the only work done is DR.
			this.DR();
			TaxDataRep.RAB row = this.QJY.B(this.N.KD).Rows[this.O] as TaxDataRep.RAB;
			bool flag = row == null;
			if (!flag)
			{
				checked
				{
					// Clears 18 columns: i runs from 2 to 4 and j from 2 to 8, with j = 5 skipped.
					// Each name is the prefix, i, a second string and j joined together.
					for (int i = 2; i < 5; i++)
					{
						for (int j = 2; j < 9; j++)
						{
							bool flag2 = j == 5;
							if (!flag2)
							{
								TaxDataRep.RAB target = row;
								object[] keyParts = new object[4];
								keyParts[0] = BID.B(1044585);
								keyParts[1] = i;
								keyParts[2] = BID.B(1051540);
								keyParts[3] = j;
								target[string.Concat(keyParts)] = 0.0;
							}
						}
					}
					double amount = 0.0;
					row.C = this.IS(BID.B(2489), BID.B(16180));
					row.M = 31984.0;
					row.P = 3134.0;
					row.T = 63969.0;
					row.W = 7548.0;
					// The float factor is widened to double. Most amounts pass through IT with it,
					// but SB is multiplied directly: a factor of 1 gives 7708.
					float factor = this.PW;
					row.SB = this.basicAmount * factor;
					row.TB = this.IT(this.IS(BID.B(914), BID.B(16456)), factor);
					amount = this.BT(BID.B(914), BID.B(16536));
					// The BT result is capped at 6294 first. For example, 8000 becomes 6294.
					row.ZB = this.IT((amount > this.dependantLimit) ? this.dependantLimit : amount, factor);
					row.AC = this.IT(this.BT(BID.B(914), BID.B(16658)), factor);
					row.OC = this.IT(this.BT(BID.B(914), BID.B(16927)), factor);
					// When CS() is below 18, a positive input gets X.MB (6890) added and is then
					// capped at X.NB (10909). For example, 5000 becomes 11890, which is capped to
					// 10909. Otherwise X.MB is used only when Q.IC is positive.
					bool flag3 = this.CS() < 18;
					if (flag3)
					{
						amount = this.IS(BID.B(914), BID.B(17049));
						bool flag4 = amount > 0.0;
						if (flag4)
						{
							amount += this.X.MB;
							row.QC = (amount > this.X.NB) ? this.X.NB : amount;
						}
						else
						{
							row.QC = 0.0;
						}
					}
					else
					{
						bool flag5 = this.Q.IC > 0.0;
						if (flag5)
						{
							row.QC = this.X.MB;
						}
						else
						{
							row.QC = 0.0;
						}
					}
					row.QC = this.IT(row.QC, factor);
					row.SC = this.IT(this.BT(BID.B(914), BID.B(17330)), factor);
					row.DD = this.BT(BID.B(914), BID.B(17418));
					row.KC = this.Q.RB;
					row.LC = this.Q.SB;
					row.MC = this.Q.TB;
					row.NC = this.Q.GC;
					bool flag6 = row.NC > this.GE.C;
					if (flag6)
					{
						row.NC = this.GE.C;
					}
					row.VC = this.Q.KC;
					row.WC = this.BT(BID.B(898), BID.B(2765));
					row.ZC = this.IT(this.IS(BID.B(907), BID.B(2715)), factor);
					row.LD = this.IS(BID.B(2141), BID.B(53286));
					row.ND = this.IS(BID.B(2141), BID.B(53301));
					// UC is not set in this method, so only a value already in the row is capped,
					// at 500.
					bool flag7 = row.UC > 500.0;
					if (flag7)
					{
						row.UC = 500.0;
					}
					// Three bands split at M (31984) and T (63969), with rates 0.098, 0.138 and
					// 0.167 and base amounts P and W. For example, C = 40000 falls in the middle
					// band: N = 8016, and Q = IT(8016, 0.138) + 3134.
					bool flag8 = row.C <= row.M;
					if (flag8)
					{
						row.E = row.C;
						row.G = row.E - row.F;
						row.H = this.IT(row.G, 0.098);
						row.J = row.H + row.I;
						row.TD = row.J;
					}
					else
					{
						bool flag9 = row.C <= row.T;
						if (flag9)
						{
							row.L = row.C;
							row.N = row.L - row.M;
							row.O = this.IT(row.N, 0.138);
							row.Q = row.O + row.P;
							row.TD = row.Q;
						}
						else
						{
							row.S = row.C;
							row.U = row.S - row.T;
							row.V = this.IT(row.U, 0.167);
							row.X = row.V + row.W;
							row.TD = row.X;
						}
					}
					// Spouse scaling happens once on either path. When N.BC is false, UB is scaled
					// here. When it is true, YB is scaled at the step below.
					bool bC = this.N.BC;
					if (!bC)
					{
						row.UB = this.IT(this.spouseBase, factor);
					}
					else
					{
						row.UB = this.spouseBase;
					}
					bool jt = this.JT;
					if (jt)
					{
						row.VB = this.U.PB;
						row.WB = this.HT(row.UB, row.VB);
						row.YB = ((row.WB > this.spouseLimit) ? this.spouseLimit : row.WB);
						bool flag11 = bC;
						if (flag11)
						{
							row.YB = this.IT(row.YB, factor);
						}
						bool flag12 = !this.OD;
						if (flag12)
						{
							row.YB = 0.0;
						}
					}
					else
					{
						// Outside JT, both the spouse input and the spouse amount are cleared.
						row.YB = (row.VB = 0.0);
					}
					// Only one of YB and ZB survives. ZB is kept only when it is larger than YB
					// and Q.HB exceeds Q.FB.
					bool flag13 = row.ZB > row.YB && this.Q.HB > this.Q.FB;
					if (flag13)
					{
						row.YB = 0.0;
					}
					else
					{
						row.ZB = 0.0;
					}
					// BD is 3% of P.OB, capped at 1678. An OB of 40000 gives 1200, and 60000 gives
					// 1800, which is capped to 1678.
					amount = this.P.OB * 0.03;
					row.BD = ((amount < this.medicalLimit) ? amount : this.medicalLimit);
					row.AD = this.IS(BID.B(1773), BID.B(43599));
					row.CD = this.HT(row.AD, row.BD);
					row.FD = row.CD + row.DD;
					// When KT on Y is false, BC is reset and then set to the count unless N.GC
					// holds with P.OB above U.PB. On every path BC is then capped at the count. PC
					// is 100 for each unit, so 3 gives 300.
					int count = this.CBB(true);
					bool flag15 = !this.KT(this.Y, BID.B(13985));
					if (flag15)
					{
						row.BC = 0;
						bool flag16 = !this.N.GC || (this.N.GC && this.P.OB <= this.U.PB);
						if (flag16)
						{
							row.BC = count;
						}
					}
					bool flag17 = row.BC > count;
					if (flag17)
					{
						row.BC = count;
					}
					row.PC = row.BC * 100.0;
					// Q.UB and the last IS value go into the total HD without being stored in a
					// row column.
					amount = row.SB;
					amount += row.TB;
					amount += row.YB;
					amount += row.ZB;
					amount += row.AC;
					amount += row.PC;
					amount += row.KC;
					amount += row.LC;
					amount += row.MC;
					amount += this.Q.UB;
					amount += row.NC;
					amount += row.OC;
					amount += row.QC;
					amount += row.SC;
					amount += row.UC;
					amount += row.VC;
					amount += row.WC;
					amount += row.IC;
					amount += row.ZC;
					amount += row.FD;
					amount += this.IS(BID.B(943), BID.B(18785));
					row.HD = amount;
					row.KD = this.IT(amount, 0.098);
					row.MD = this.IT(row.LD, 0.098);
					row.OD = this.IT(row.ND, 0.167);
					row.QD = row.MD + row.OD;
					row.SD = row.KD + row.QD;
					row.WD = row.UD + row.TD;
					row.YD = row.SD;
					row.BE = this.R.H;
					row.DE = this.R.I;
					// SD, AE, CE and EE combine into FE. GE is derived from the band result WD
					// together with FE.
					row.AE = this.BBB(0.105, 0.01);
					row.CE = this.IT(row.BE, 0.575);
					row.EE = this.IT(row.DE, 0.575);
					row.FE = row.YD + row.AE + row.CE + row.EE;
					row.GE = this.HT(row.WD, row.FE);
					// IE is read only when LS accepts the other input.
					bool flag18 = this.LS(this.IS(BID.B(1632), BID.B(38608)));
					if (flag18)
					{
						row.IE = this.IS(BID.B(1632), BID.B(38809));
					}
					else
					{
						row.IE = 0.0;
					}
					row.JE = this.IT(row.IE, 0.575);
					row.KE = row.GE + row.JE;
					row.LE = this.IT(this.HT(row.KE, this.surtaxThreshold), 0.1);
					row.NE = row.KE + row.LE;
					// The order sets which value of OE wins. OE is cleared with a message when LS
					// passes outside JT. N.GC then replaces it with a value read at N.HC, and N.BC
					// forces it to zero last.
					bool flag19 = this.LS(row.OE) && !this.JT;
					if (flag19)
					{
						row.OE = 0.0;
						this.N.IF(NPC.C, OPC.FB, BID.B(1052120), BID.B(56226));
					}
					bool gc = this.N.GC;
					if (gc)
					{
						row.OE = this.N.QE(this.N.HC, BID.B(743), BID.B(13795));
					}
					bool bC2 = this.N.BC;
					if (bC2)
					{
						row.OE = 0.0;
					}
					row.QE = this.HT(row.NE, row.OE);
					// The two HT chains each build a subtotal, and these add up to Y.M, which
					// later becomes row.BF.
					this.Y.H = this.HT(this.U.PB, this.CB.FC);
					this.Y.I = this.U.RB;
					this.Y.J = this.Y.H + this.Y.I;
					this.Y.K = this.U.QB;
					this.Y.L = this.HT(this.Y.J, this.Y.K);
					this.Y.C = this.HT(this.P.OB, this.WX);
					this.Y.D = this.P.L;
					this.Y.E = this.Y.C + this.Y.D;
					this.Y.F = this.V.L;
					this.Y.G = this.HT(this.Y.E, this.Y.F);
					this.Y.M = this.Y.L + this.Y.G;
					// The entry through N.AE needs CS() below 19 and LS to fail for both Q.HB and
					// Z.ZB.
					bool flag20 = this.CS() < 19;
					if (flag20)
					{
						bool flag21 = !this.LS(this.Q.HB);
						if (flag21)
						{
							bool flag22 = !this.LS(this.Z.ZB);
							if (flag22)
							{
								this.N.AE(BID.B(743), BID.B(13451), BID.B(1051727));
							}
						}
					}
					bool flag23 = this.KT(row, BID.B(13451));
					if (flag23)
					{
						// N.YB or N.BC zeroes TE and XE. VE is also zeroed when KT on CB passes,
						// or later when LS on ZB passes under JT.
						bool flag24 = this.N.YB || this.N.BC;
						if (flag24)
						{
							row.TE = 0.0;
						}
						else
						{
							row.TE = 250.0;
						}
						bool jt2 = this.JT;
						if (jt2)
						{
							bool flag25 = this.KT(this.CB, BID.B(10844)) || flag24;
							if (flag25)
							{
								row.VE = 0.0;
							}
							else
							{
								row.VE = 250.0;
							}
						}
						else
						{
							row.VE = 0.0;
						}
						bool flag26 = this.LS(row.ZB);
						if (flag26)
						{
							bool flag27 = !flag24;
							if (flag27)
							{
								row.XE = 250.0;
							}
							else
							{
								row.XE = 0.0;
							}
							bool jt3 = this.JT;
							if (jt3)
							{
								row.VE = 0.0;
							}
						}
						else
						{
							row.XE = 0.0;
						}
						row.YE = 0.0;
						// A negative NP leaves YE at the zero set above. NP = 2 gives ZE = 400.
						count = this.NP;
						bool flag28 = count >= 0;
						if (flag28)
						{
							row.YE = count;
						}
						else
						{
							bool gc2 = this.N.GC;
							if (gc2)
							{
								row.YE = 0.0;
							}
						}
						bool bC3 = this.N.BC;
						if (bC3)
						{
							row.YE = 0.0;
						}
						row.ZE = row.YE * 200.0;
						row.AF = row.TE + row.VE + row.XE + row.ZE;
					}
					else
					{
						row.TE = (row.VE = (row.XE = (row.ZE = (row.AF = 0.0))));
					}
					row.BF = this.Y.M;
					// FF comes from IT at 0.05 applied to the part of BF measured against 15000.
					row.DF = 15000.0;
					row.EF = this.HT(row.BF, row.DF);
					row.FF = this.IT(row.EF, 0.05);
					row.HF = this.HT(row.AF, row.FF);
					row.JF = this.HT(row.QE, row.HF);
					row.MF = this.X.GC;
					row.LF = row.JF;
					// HZ receives NF before KF is read. LF and NF are then worked out again with
					// KF included, so HZ sees the earlier value.
					row.NF = this.HT(row.LF, row.MF);
					this.HZ(row.NF);
					row.KF = this.IS(BID.B(1489), BID.B(35513));
					row.LF = this.HT(row.JF, row.KF);
					row.NF = this.HT(row.LF, row.MF);
					row.UF = row.OF + row.TF;
					// UF is capped at 7000 before PF is derived.
					bool flag29 = row.UF > 7000.0;
					if (flag29)
					{
						row.UF = 7000.0;
					}
					row.PF = this.HT(row.NF, row.UF);
					// When CS() is 17 or less, MZ runs and S.F is not written.
					bool flag30 = this.CS() <= 17;
					if (flag30)
					{
						this.MZ();
					}
					else
					{
						this.S.F = row.PF;
					}
					row.RF = this.HT(row.HF, row.NE);
					this.SW();
				}
			}
		}

		/// <summary>
		/// Counts rows with XB() true and a date of 8 characters. A row counts only when the year
		/// in its first four characters is within 18 of ZGD.B, HC() holds or J is empty, and F and
		/// G do not both equal the two values read. Convert.ToInt32 throws if those four characters
		/// are not an integer.
		/// </summary>
		protected override int NP
		{
			get
			{
				checked
				{
					int count = 0;
					string firstValue = this.JS(BID.B(239), BID.B(5531));
					string secondValue = this.JS(BID.B(239), BID.B(5518));
					foreach (object obj in this.NPY.B(this.N.KD).Rows)
					{
						DataRow dataRow = (DataRow)obj;
						TaxDataRep.BZ dependant = dataRow as TaxDataRep.BZ;
						bool flag = !dependant.XB();
						if (!flag)
						{
							bool flag2 = dependant.E.Length == 8;
							if (flag2)
							{
								int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
								bool flag3 = ZGD.B - birthYear > 18;
								if (!flag3)
								{
									bool flag4 = dependant.HC() || dependant.J.Length == 0;
									if (flag4)
									{
										bool flag5 = !dependant.F.Equals(firstValue) || !dependant.G.Equals(secondValue);
										if (flag5)
										{
											count++;
										}
									}
								}
							}
						}
					}
					return count;
				}
			}
		}

		/// <summary>
		/// For the two matching sections, RQ runs first and the base is then called with a fixed
		/// section instead of A. A null or any other section goes straight to base.GP(A).
		/// </summary>
		public override bool GP(string A, string B, int C)
		{
			bool result;
			string section;
			if ((section = A) != null)
			{
				if (section == BID.B(752) || section == BID.B(481))
				{
					this.RQ();
					bool flag = this.N.GC && B.Equals(BID.B(13985));
					if (flag)
					{
						// N.UD is set to true only around the writes through N.IC and is then
						// restored. When KT passes, Z.BC is cleared and zero is written to the
						// second key.
						bool ud = this.N.UD;
						this.N.UD = true;
						bool flag2 = this.KT(this.Y, BID.B(13985));
						if (flag2)
						{
							this.N.IC.AE(BID.B(752), BID.B(13985), BID.B(1044486));
							bool flag3 = this.Z.BC != 0;
							if (flag3)
							{
								this.Z.BC = 0;
							}
							this.N.IC.AE(BID.B(743), BID.B(12830), 0);
						}
						else
						{
							this.N.IC.AE(BID.B(752), BID.B(13985), BID.B(1044132));
						}
						this.N.UD = ud;
					}
					result = base.GP(BID.B(743));
					return result;
				}
			}
			result = base.GP(A);
			return result;
		}
	}
}
