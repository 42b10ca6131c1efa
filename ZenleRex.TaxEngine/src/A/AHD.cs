/*
 * Computes derived amounts on data rows picked by index O and passes the totals on through helpers
 * inherited from SPC. AHD fills one NZ row from per-item differences read from three rows, applies
 * fixed fractional rates, and stores the final sum in this.S.BB. In HHD, GLB and FLB total
 * differences from lookup tables and record them with GT, and HLB combines fields of a CEB row.
 * HHD's OO chains those results, stores BG, and may run other SPC instances returned by N.GF. FHD
 * holds constructor-assigned values, and GHD writes decimal and double values to XML as formatted
 * strings.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A
{
	public sealed class AHD : SPC
	{
		public AHD( ZGD A)
			: base( A)
		{
		}
		// Methods
		public override string OO()
		{
			NZ nzPersonalIncomeRow;
			RZ nzPersonalIncomeRow_F;
			SZ nzPersonalIncomeRow_F2;
			string str;
			double Acount;
			// Rows at index O are fetched from three tables and cast to NZ, RZ and SZ; the NZ row
			// receives every result, and the other two rows supply inputs and get their own
			// per-item differences.
			nzPersonalIncomeRow = this.LWGB.B(
												N.KD).Rows[O] as NZ;
			nzPersonalIncomeRow_F = this.KWGB.B(
											 N.KD).Rows[O] as RZ;
			nzPersonalIncomeRow_F2 = this.JWGB.B(
											  N.KD).Rows[O] as SZ;
			nzPersonalIncomeRow.C = this.U.C +
									BID.B(1043568) +
									this.JS( this.U,
											 "附加扣除子女教育");

			nzPersonalIncomeRow.D = this.ZGD.C;
			System.Double num4 = 0;
			// The column names are built by appending the counter to a prefix, so num2 = 1 reads
			// "Item201" and "Item211" and writes "Item221", and num2 = 12 reads "Item2012". This
			// loop runs to 19, while the three loops below run to 20.
			for (System.Int32 num2 = 1; num2 <= 19; num2++)
			{
				str = System.Convert.ToString( num2);
				Acount = System.Convert.ToDouble( nzPersonalIncomeRow
				["Item20" + str])
						 - System.Convert.ToDouble( nzPersonalIncomeRow["Item21"+ str]);
				nzPersonalIncomeRow["Item22" + str] = Acount;
				num4 = num4 + Acount;
			}
			// The same sum of differences is written to both G and BE.
			nzPersonalIncomeRow.G = nzPersonalIncomeRow.BE = num4;
			nzPersonalIncomeRow.H = nzPersonalIncomeRow.CE = nzPersonalIncomeRow.DE - nzPersonalIncomeRow.EE;

			num4 = 0;
			for (System.Int32 num2 = 1; num2 <= 20; num2++)
			{
				str = System.Convert.ToString( num2);
				Acount = System.Convert.ToDouble( nzPersonalIncomeRow["Item25" + str])
						 - System.Convert.ToDouble( 
						 nzPersonalIncomeRow ["Item26" + str]);
				nzPersonalIncomeRow["Item27" + str] = Acount;
				num4 = num4 + Acount;
			}
			nzPersonalIncomeRow.PG = num4;
			nzPersonalIncomeRow.VG = nzPersonalIncomeRow.QG - nzPersonalIncomeRow.RG;
			
			num4 = 0;
			// This repeats the Item25/Item26/Item27 pass on the RZ row and writes the differences
			// back into that row, but the total goes to OG on the NZ row.
			for (System.Int32 num2 = 1; num2 <= 20; num2++)
			{
				str = System.Convert.ToString(num2);
				Acount = System.Convert.ToDouble(nzPersonalIncomeRow_F["Item25" + str])
						 - System.Convert.ToDouble( 
						 nzPersonalIncomeRow_F["Item26" + str]);
				nzPersonalIncomeRow_F["Item27" + str] = Acount;
				num4 = num4 + Acount;
			}
			nzPersonalIncomeRow.OG = num4;
			// TG and UG come from HT applied to the KC and LC fields of the RZ and SZ rows, and
			// are then added to OG and NG to give O and N.
			nzPersonalIncomeRow.TG =this.HT(nzPersonalIncomeRow_F.KC, nzPersonalIncomeRow_F.LC);

			num4 = 0;
			for (System.Int32 num2 = 1; num2 <= 20; num2++)
			{
				str = System.Convert.ToString(num2);
				Acount = System.Convert.ToDouble(nzPersonalIncomeRow_F2["Item25" + str]) 
						 - System.Convert.ToDouble(
						 nzPersonalIncomeRow_F2["Item26" + str]);
				nzPersonalIncomeRow_F2["Item27" + str] = Acount;
				num4 = num4 + Acount;
			}
			nzPersonalIncomeRow.NG = num4;
			nzPersonalIncomeRow.UG = this.HT(nzPersonalIncomeRow_F2.KC, nzPersonalIncomeRow_F2.LC);

			nzPersonalIncomeRow.I = nzPersonalIncomeRow.G + nzPersonalIncomeRow.H;
			// J is the 5/105 share of I, so I = 210 gives J = 10.
			nzPersonalIncomeRow.J = nzPersonalIncomeRow.I * 5D / 105D;
			
			nzPersonalIncomeRow.O = nzPersonalIncomeRow.OG+nzPersonalIncomeRow.TG;
			nzPersonalIncomeRow.N = nzPersonalIncomeRow.NG + nzPersonalIncomeRow.UG;
			nzPersonalIncomeRow.M = nzPersonalIncomeRow.PG + nzPersonalIncomeRow.VG;
			nzPersonalIncomeRow.P = nzPersonalIncomeRow.M + nzPersonalIncomeRow.N + nzPersonalIncomeRow.O;

			// Each group total is scaled by its own rate: O by 12/112, N by 13/113, and M by
			// 15/115. For example, M = 115 gives S = 15.
			nzPersonalIncomeRow.Q = nzPersonalIncomeRow.O * 12D / 112D;
			nzPersonalIncomeRow.R = nzPersonalIncomeRow.N * 13D / 113D;
			nzPersonalIncomeRow.S = nzPersonalIncomeRow.M * 15D / 115D;
			nzPersonalIncomeRow.T = nzPersonalIncomeRow.Q + nzPersonalIncomeRow.R + nzPersonalIncomeRow.S;
			nzPersonalIncomeRow.Y = nzPersonalIncomeRow.W + nzPersonalIncomeRow.X;
			nzPersonalIncomeRow.BB = nzPersonalIncomeRow.Z + nzPersonalIncomeRow.AB;
			nzPersonalIncomeRow.EB = nzPersonalIncomeRow.CB + nzPersonalIncomeRow.DB;
			nzPersonalIncomeRow.HB = nzPersonalIncomeRow.FB + nzPersonalIncomeRow.GB;
			nzPersonalIncomeRow.KB = nzPersonalIncomeRow.IB + nzPersonalIncomeRow.JB;
			nzPersonalIncomeRow.NB = nzPersonalIncomeRow.LB + nzPersonalIncomeRow.MB;
			nzPersonalIncomeRow.OB = nzPersonalIncomeRow.Y + nzPersonalIncomeRow.BB
									 + nzPersonalIncomeRow.EB + nzPersonalIncomeRow.HB + nzPersonalIncomeRow.KB + nzPersonalIncomeRow.NB;
			// Each paired sum (Y, BB, EB, HB, KB, NB) goes through IT with its own fixed factor,
			// and the six results are added into VB.
			nzPersonalIncomeRow.PB = this.IT(nzPersonalIncomeRow.Y, 0.009900990099009901);
			nzPersonalIncomeRow.QB = this.IT(nzPersonalIncomeRow.BB, 0.0196078431372549);
			nzPersonalIncomeRow.RB = this.IT(nzPersonalIncomeRow.EB, 0.02912621359223301);
			nzPersonalIncomeRow.SB = this.IT(nzPersonalIncomeRow.HB, 0.06542056074766354);
			nzPersonalIncomeRow.TB = this.IT(nzPersonalIncomeRow.KB, 0.07407407407407407);
			nzPersonalIncomeRow.UB = this.IT(nzPersonalIncomeRow.NB, 0.09090909090909091);
			nzPersonalIncomeRow.VB = nzPersonalIncomeRow.PB + nzPersonalIncomeRow.QB + nzPersonalIncomeRow.RB
									 + nzPersonalIncomeRow.SB + nzPersonalIncomeRow.TB + nzPersonalIncomeRow.UB;
			nzPersonalIncomeRow.U = nzPersonalIncomeRow.VB;
			nzPersonalIncomeRow.V = nzPersonalIncomeRow.J + nzPersonalIncomeRow.T + nzPersonalIncomeRow.U;
			// V (J + T + U) is the value this method hands on; the method itself always returns an
			// empty string.
			this.S.BB = nzPersonalIncomeRow.V;
			return "";
		}
	}
    public sealed class FHD
    {
        /// <summary>
        /// A is static, so it is shared by every FHD instance and is not set by any constructor.
        /// </summary>
        public static byte A = 1;
        public string B;
        public string C;
        public string D;
        public int E;
        public string F;
        public byte G;
        public string H;
        /// <summary>
        /// Parameters are shifted one letter against the fields: A goes to B, B to C, C to D, the
        /// int D to E, and E to H. F is left null.
        /// </summary>
        public FHD(string A, string B, string C, int D, string E)
        {
            this.B = A;
            this.C = B;
            this.D = C;
            this.E = D;
            this.F = null;
            this.G = 0;
            this.H = E;
        }
        /// <summary>
        /// Here E is set to -1 and the fourth argument goes to F, so E = -1 tells these instances
        /// apart from ones built with the int constructor.
        /// </summary>
        public FHD(string A, string B, string C, string D, string E)
        {
            this.B = A;
            this.C = B;
            this.D = C;
            this.E = -1;
            this.F = D;
            this.G = 0;
            this.H = E;
        }
        /// <summary>
        /// Only B and G are assigned, so C, D, F and H stay null and E stays 0.
        /// </summary>
        public FHD(string A, byte B)
        {
            this.B = A;
            this.G = B;
        }
    }
    public sealed class GHD : XmlTextWriter
    {
        // Methods
        public GHD(MemoryStream A, Encoding B) : base(A, B)
        {
        }

        /// <summary>
        /// Decimal and double values are formatted with string.Format("{0: }") and written through
        /// the base string overload. The int, string and object overloads pass their values to the
        /// base writer unchanged.
        /// </summary>
        public override void WriteValue(decimal value)
        {
            base.WriteValue(string.Format("{0: }", value));
        }

        public override void WriteValue(double value)
        {
            base.WriteValue(string.Format("{0: }", value));
        }

        public override void WriteValue(string value)
        {
            base.WriteValue(value);
        }

        public override void WriteValue(int value)
        {
            base.WriteValue(value);
        }

        public override void WriteValue(object value)
        {
            base.WriteValue(value);
        }
    }
	public sealed class HHD:SPC
	{
		public HHD( ZGD A):base( A){}
		public void FLB()
		{
			double dTotal = 0;
			double dFirst = 0;
			double dSecond = 0;
			double dNet = 0;
			DataTable yinhShuiDt = N.ND(BID.B(1562));
			// When the table is missing, only the total and net keys are written, both as 0. The
			// first and second keys are not touched.
			if (yinhShuiDt == null)
			{
				GT("୼", BID.B(42574), dTotal);
				GT("୼", BID.B(42611), dNet);
				return;
			}
			foreach (DataRow row in yinhShuiDt.Rows)
			{
				try
				{
					// A row counts when that column is null or contains the given text. A cell
					// that fails to convert ends that row's additions at that point.
					if (row.IsNull(BID.B(37342)) || row[BID.B(37342)].ToString().Contains(BID.B(1132779)))
					{
						dTotal = dTotal + System.Convert.ToDouble(row["69"]);
						dFirst = dFirst + System.Convert.ToDouble(row[BID.B(2843)]);
						dSecond = dSecond + System.Convert.ToDouble(row[BID.B(37351)]);
						// Each counted row adds "69" minus the two other amounts to the net, so
						// 100, 30 and 20 add 50.
						dNet = dNet + System.Convert.ToDouble(row["69"]) - System.Convert.ToDouble(row[BID.B(2843)]) - System.Convert.ToDouble(row[BID.B(37351)]);
					}
				}
				catch (System.Exception)
				{
				}
			}
			GT("୼", BID.B(42593), dFirst);
			GT("୼", BID.B(42602), dSecond);
			GT("୼", BID.B(42574), dTotal);
			GT("୼", BID.B(42611), dNet);
		}
		private double GLB()
		{
			QDB yinhShuiRow;
			DataTable yinhShuiDt;
			double leglDataTotal = 0;
			double yhShuiTotal = 0;
			double dTemp;
			int i;
			// When row O is not a QDB the method returns 0 before anything is written, and neither
			// GT nor FLB runs.
			if ((yinhShuiRow = WTY.B(N.KD).Rows[O]
				as QDB) == null)
			{
				return 0;
			}
			if ((yinhShuiDt = IID.D(N.KD)["그글"]) != null)
			{
				// The try wraps each row, so a row with a bad cell is left out and the
				// remaining rows are still processed.
				for (i = 0; i < yinhShuiDt.Rows.Count; i++)
				{
					try
					{
						if (!yinhShuiDt.Rows[i].IsNull(yinhShuiDt.Columns[BID.B(3220)]))
						{
							if (!yinhShuiDt.Rows[i].IsNull(yinhShuiDt.Columns[BID.B(3210)]))
							{
								if (!yinhShuiDt.Rows[i].IsNull(yinhShuiDt.Columns[BID.B(3215)]))
								{
									// A row is used only when all three cells are non-null. Its
									// difference (first minus the two others) is written back into
									// the row's "11" column, and the first cell alone goes into
									// leglDataTotal.
									dTemp = System.Convert.ToDouble(yinhShuiDt.Rows[i][BID.B(3220)]) - System.Convert.ToDouble(yinhShuiDt.Rows[i][BID.B(3210)]) - System.Convert.ToDouble(yinhShuiDt.Rows[i][BID.B(3215)]);
									leglDataTotal = leglDataTotal + System.Convert.ToDouble(yinhShuiDt.Rows[i][BID.B(3220)]);
									yhShuiTotal = yhShuiTotal + dTemp;
									yinhShuiDt.Rows[i]["11"] = dTemp;
								}
							}
						}
					}
					catch (System.Exception)
					{
					}
				}
			}
			GT("୼", "레", leglDataTotal);
			GT("୼", "랬", yhShuiTotal);
			FLB();
			// Item106n is set for n = 1 to 8, but both sums below read items 1 to 10. Item1069 and
			// Item10610 are added with whatever value they already hold.
			for (i = 1; i <= 8; i++)
			{
				yinhShuiRow["Item106" + i] = System.Convert.ToDouble(yinhShuiRow["Item105" + i]) - System.Convert.ToDouble(yinhShuiRow["Item108" + i]) - System.Convert.ToDouble(yinhShuiRow["Item100" + i]);
			}
			double dSum = 0;
			for (int j = 1; j <= 10; j++)
			{
				dSum = dSum + System.Convert.ToDouble(yinhShuiRow["Item105" + j]);
			}
			yinhShuiRow[BID.B(3220)] = dSum;
			dSum = 0;
			for (int j = 1; j <= 10; j++)
			{
				dSum = dSum + System.Convert.ToDouble(yinhShuiRow["Item106" + j]);
			}
			yinhShuiRow["11"] = dSum;
			// When UC is positive and NS accepts VC, VC is replaced with 0.000005. The return
			// value is the sum of the Item106 columns.
			if (yinhShuiRow.UC > 0)
			{
				if (NS(yinhShuiRow.VC))
				{
					yinhShuiRow.VC = 0.000005;
				}
			}
			return dSum;
		}
		private void HLB()
		{
			CEB yinhShuiRow;
			if ((yinhShuiRow = TPY.B(N.KD).Rows[O]
				as CEB) == null)
			{
				return;
			}
			// Fields are assigned in dependency order: each subtotal (T, OB, GC, JD, FE, WE) is
			// computed before the lines that add it, so moving a line can read a stale value.
			yinhShuiRow.K = yinhShuiRow.I + yinhShuiRow.J;
			yinhShuiRow.Q = yinhShuiRow.I - yinhShuiRow.M - yinhShuiRow.O;
			yinhShuiRow.R = yinhShuiRow.J - yinhShuiRow.N - yinhShuiRow.P;
			yinhShuiRow.S = ES("25");
			yinhShuiRow.T = yinhShuiRow.Q + yinhShuiRow.R + yinhShuiRow.S;
			yinhShuiRow.FB = yinhShuiRow.DB + yinhShuiRow.EB;
			yinhShuiRow.LB = yinhShuiRow.DB - yinhShuiRow.HB - yinhShuiRow.JB;
			yinhShuiRow.MB = yinhShuiRow.EB - yinhShuiRow.IB - yinhShuiRow.KB;
			yinhShuiRow.NB = ES(BID.B(13023));
			yinhShuiRow.OB = yinhShuiRow.LB + yinhShuiRow.MB + yinhShuiRow.NB;
			yinhShuiRow.YB = yinhShuiRow.WB + yinhShuiRow.XB;
			yinhShuiRow.EC = yinhShuiRow.WB - yinhShuiRow.AC - yinhShuiRow.CC;
			yinhShuiRow.FC = yinhShuiRow.XB - yinhShuiRow.BC - yinhShuiRow.DC;
			yinhShuiRow.GC = yinhShuiRow.EC + yinhShuiRow.FC;
			yinhShuiRow.IC = yinhShuiRow.T + yinhShuiRow.OB + yinhShuiRow.GC;
			yinhShuiRow.VC = yinhShuiRow.RC + yinhShuiRow.SC + yinhShuiRow.TC + yinhShuiRow.UC;
			yinhShuiRow.FD = yinhShuiRow.RC - yinhShuiRow.XC - yinhShuiRow.BD;
			yinhShuiRow.GD = yinhShuiRow.SC - yinhShuiRow.YC - yinhShuiRow.CD;
			yinhShuiRow.HD = yinhShuiRow.TC - yinhShuiRow.ZC - yinhShuiRow.DD;
			yinhShuiRow.ID = yinhShuiRow.UC - yinhShuiRow.AD - yinhShuiRow.ED;
			yinhShuiRow.JD = yinhShuiRow.FD + yinhShuiRow.GD + yinhShuiRow.HD + yinhShuiRow.ID;
			yinhShuiRow.WD = yinhShuiRow.TD + yinhShuiRow.UD + yinhShuiRow.VD;
			yinhShuiRow.CE = yinhShuiRow.TD - yinhShuiRow.YD - yinhShuiRow.AE;
			yinhShuiRow.DE = yinhShuiRow.UD - yinhShuiRow.ZD - yinhShuiRow.BE;
			yinhShuiRow.FE = yinhShuiRow.CE + yinhShuiRow.DE + yinhShuiRow.EE;
			yinhShuiRow.NE = yinhShuiRow.LE + yinhShuiRow.ME;
			yinhShuiRow.TE = yinhShuiRow.LE - yinhShuiRow.PE - yinhShuiRow.RE;
			yinhShuiRow.UE = yinhShuiRow.ME - yinhShuiRow.QE - yinhShuiRow.SE;
			yinhShuiRow.WE = yinhShuiRow.TE + yinhShuiRow.UE;
			// DF keeps the raw difference and EF is floored at zero, so AF = 100, BF = 70 and CF =
			// 50 give DF = -20 and EF = 0. MF is floored the same way.
			yinhShuiRow.EF = yinhShuiRow.DF = yinhShuiRow.AF - yinhShuiRow.BF - yinhShuiRow.CF;
			if (yinhShuiRow.EF < 0)
			{
				yinhShuiRow.EF = 0;
			}
			yinhShuiRow.KF = yinhShuiRow.HF - yinhShuiRow.IF - yinhShuiRow.JF;
			yinhShuiRow.MF = yinhShuiRow.KF - yinhShuiRow.LF;
			if (yinhShuiRow.MF < 0)
			{
				yinhShuiRow.MF = 0;
			}
			yinhShuiRow.NF = IS("୼", "11") + yinhShuiRow.JD + yinhShuiRow.FE + yinhShuiRow.WE + yinhShuiRow.EF + yinhShuiRow.MF;
		}
		public override string OO()
		{
			return OO(false);
		}
		public string OO(bool A)
		{
			CEB yinhShuiRow;
			if ((yinhShuiRow = TPY.B(N.KD).Rows[O]
				as CEB) == null)
			{
				// This marker string, not an empty one, is returned when row O is not a CEB.
				return "㼜";
			}
			if (!A)
			{
				GLB();
				HLB();
			}
			else
			{
				IS("୼", "11");
			}
			yinhShuiRow.OF = yinhShuiRow.IC + yinhShuiRow.NF;
			yinhShuiRow.QF = yinhShuiRow.OF - yinhShuiRow.PF;
			yinhShuiRow.TF = BT("୽", "048") + HS("48") + BT("୾", "049");
			double num8 = ES("69");
			// UF is "69" minus "25" and "26". VF starts equal to UF but becomes 1 when OS accepts
			// UF and MS accepts the "69" amount.
			yinhShuiRow.VF = yinhShuiRow.UF = num8 - ES("25") - ES("26");
			if (OS(yinhShuiRow.UF))
			{
				if (this.MS(num8))
				{
					yinhShuiRow.VF = 1;
				}
			}
			yinhShuiRow.WF = yinhShuiRow.QF + yinhShuiRow.TF + yinhShuiRow.UF;
			yinhShuiRow.YF = yinhShuiRow.WF - yinhShuiRow.XF;
			yinhShuiRow.AG = yinhShuiRow.YF + yinhShuiRow.ZF;
			yinhShuiRow.BG = this.IT(yinhShuiRow.AG, 0.5);
			SPC spcTemp;
			// A positive BG, or N.YB set, stores BG. Otherwise 0 is stored and the SPC that N.GF
			// returns for "㿺" is recalculated, if there is one.
			if ((yinhShuiRow.BG > 0) || N.YB)
			{
				GT("㼜", "㿄", yinhShuiRow.BG);
			}
			else
			{
				GT("㼜", "㿄", 0);
				spcTemp = N.GF("㿺", false);
				if (spcTemp != null)
				{
					spcTemp.OO();
				}
			}
			// Only when N.GC is set are V.V, GC and WE passed to N.AE under N.HC.
			if (N.GC)
			{
				N.AE(N.HC, "​", "⤔", (object)V.V);
				N.AE(N.HC, "​", "⤣", (object)yinhShuiRow.GC);
				N.AE(N.HC, "​", "⥒", (object)yinhShuiRow.WE);
			}
			// The SPC that N.GF returns for this key is recalculated last, if there is one, after
			// every value above has been stored.
			spcTemp = N.GF(BID.B(1593), false);
			if (spcTemp != null)
			{
				spcTemp.OO();
			}
			return "";
		}
	}
}
