/*
 * Computes one business or professional income statement and its linked capital cost, home-office,
 * supplement and TP-1086 rows. The constructor binds one row per table to the instance key. LUK
 * then runs the whole calculation. It copies mapped values once, fills part 1 from the YE totals,
 * and calls CalculateCapitalCost, CalculateOtherExpenses and CalculatePart4 in a fixed order,
 * because each writes part 2 or part 4 fields that the later sums read. The readOnly flag and P.WM
 * decide which user-entered values are recomputed and which are left as they are.
 */
using System.Data;
using System.Resources;

namespace A
{
	public partial class OGM : SLM
	{
		private static char carriageReturn = System.Convert.ToChar(13);

		/// <summary>
		/// Typed data set that owns every row below; all row fields point into its tables and are
		/// written in place.
		/// </summary>
		private ZenleRex.TaxEngine.TaxQCDataRep dataRep;

		private ZenleRex.TaxEngine.TaxQCDataRep.VXZ part1Row;

		private ZenleRex.TaxEngine.TaxQCDataRep.ZXZ part2Row;

		private ZenleRex.TaxEngine.TaxQCDataRep.KXZ part3Row;

		private ZenleRex.TaxEngine.TaxQCDataRep.UXZ part4Row;

		private ZenleRex.TaxEngine.TaxQCDataRep.RFZ supplementRow;

		private ZenleRex.TaxEngine.TaxQCDataRep.AXZ part3SubRow;

		private ZenleRex.TaxEngine.TaxQCDataRep.AFZ tp1086Row;

		private ZenleRex.TaxEngine.TaxQCDataRep.UFZ tp1086aRow;

		/// <summary>
		/// Cleared by the constructor and by KVZ when a source table changes, so that the next LUK
		/// re-runs CopyMappedValues once.
		/// </summary>
		private bool mappedValuesCopied;

		/// <summary>
		/// Shared by every instance; it is loaded from the embedded resource on first use and never
		/// reloaded.
		/// </summary>
		private static System.Data.DataTable cachedMappingTable = null;

		/// <summary>
		/// When true, mapped and combined values are not copied in, and the YGK/OGK part 1 amounts
		/// are not refreshed from YE.
		/// </summary>
		private bool readOnly;

		protected override bool HMZ
		{
			set
			{
				readOnly = value;
			}
		}

		private static System.Data.DataTable MappingTable
		{
			get
			{
				if (cachedMappingTable != null)
				{
					return cachedMappingTable;
				}
				// Reads the embedded XML resource into a DataSet and keeps a copy of the one named
				// table, so the DataSet itself can be discarded.
				System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ME.FGZ + YNM.K(466742));
				System.Data.DataSet dataSet = new System.Data.DataSet();
				dataSet.ReadXml(manifestResourceStream);
				cachedMappingTable = dataSet.Tables[YNM.K(466801)].Copy();
				return cachedMappingTable;
			}
		}

		public OGM(GLM provider, int key)
			: base(provider, key)
		{
			dataRep = provider.QK as ZenleRex.TaxEngine.TaxQCDataRep;
			// Each scan leaves the field on the row whose K equals key. If no row matches, the
			// field ends on the last row of the table, and it stays null when the table is empty.
			foreach (System.Data.DataRow row in dataRep.TP80P1.Rows)
			{
				part1Row = row as ZenleRex.TaxEngine.TaxQCDataRep.VXZ;
				if (part1Row.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP80P2.Rows)
			{
				part2Row = row as ZenleRex.TaxEngine.TaxQCDataRep.ZXZ;
				if (part2Row.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP80P3.Rows)
			{
				part3Row = row as ZenleRex.TaxEngine.TaxQCDataRep.KXZ;
				if (part3Row.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP80P3_1.Rows)
			{
				part3SubRow = row as ZenleRex.TaxEngine.TaxQCDataRep.AXZ;
				if (part3SubRow.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP80P4.Rows)
			{
				part4Row = row as ZenleRex.TaxEngine.TaxQCDataRep.UXZ;
				if (part4Row.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP80_1.Rows)
			{
				supplementRow = row as ZenleRex.TaxEngine.TaxQCDataRep.RFZ;
				if (supplementRow.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP1086_23_12_p.Rows)
			{
				tp1086Row = row as ZenleRex.TaxEngine.TaxQCDataRep.AFZ;
				if (tp1086Row.K == key)
				{
					break;
				}
			}
			foreach (System.Data.DataRow row in dataRep.TP1086_23_12A_p.Rows)
			{
				tp1086aRow = row as ZenleRex.TaxEngine.TaxQCDataRep.UFZ;
				if (tp1086aRow.K == key)
				{
					break;
				}
			}
			// Exactly one of U, Q and L receives the YNM.K(619) marker, chosen by the first flag
			// that holds among YGK, PGK and OGK; the other two are cleared. If none holds, the
			// three are left untouched.
			if (YGK)
			{
				part1Row.U = YNM.K(619);
				part1Row.Q = "";
				part1Row.L = "";
			}
			else if (PGK)
			{
				part1Row.U = "";
				part1Row.Q = YNM.K(619);
				part1Row.L = "";
			}
			else if (OGK)
			{
				part1Row.U = "";
				part1Row.Q = "";
				part1Row.L = YNM.K(619);
			}
			mappedValuesCopied = false;
		}

		/// <summary>
		/// Maps an asset class to a factor that scales the per-line adjustment in
		/// CalculateCapitalCost. Class 54 or 43.1 gives 2.333…, 53 or 43.2 gives 1.0, 50 gives
		/// 0.818…, 55 gives 1.5, and any other class, including 0, gives 0.5.
		/// </summary>
		protected double NUK(double A)
		{
			if (AQZ(A, 54.0) || AQZ(A, 43.1))
			{
				return 2.3333333333333335;
			}
			if (AQZ(A, 53.0) || AQZ(A, 43.2))
			{
				return 1.0;
			}
			if (AQZ(A, 50.0))
			{
				return 0.8181818181818182;
			}
			if (AQZ(A, 55.0))
			{
				return 1.5;
			}
			return 0.5;
		}

		private void CalculateCapitalCost()
		{
			// Each flag holds when the part3Row field is present and WLZ accepts it. When set, the
			// loop below keeps the stored per-line value instead of recomputing it.
			bool halfYearOverridden = !part3Row.MQ() && WLZ(part3Row.UZ);
			bool allowanceOverridden = !part3Row.FQ() && WLZ(part3Row.FZ);
			part3SubRow.U = ULZ(part3SubRow.A, part3SubRow.M);
			part3SubRow.W = ULZ(part3SubRow.N, part3SubRow.B);
			part3SubRow.C = ULZ(part3SubRow.O, part3SubRow.P);
			part3SubRow.KZ = ULZ(part3SubRow.R, part3SubRow.VZ);
			part3SubRow.XZ = ULZ(part3SubRow.UZ, part3SubRow.FZ);
			part3SubRow.BZ = ULZ(part3SubRow.LZ, part3SubRow.JZ);
			part3SubRow.TZ = part3SubRow.A + part3SubRow.N + part3SubRow.O + part3SubRow.R + part3SubRow.UZ + part3SubRow.LZ;
			part3SubRow.IZ = part3SubRow.M + part3SubRow.B + part3SubRow.P + part3SubRow.VZ + part3SubRow.FZ + part3SubRow.JZ;
			part3SubRow.YZ = part3SubRow.U + part3SubRow.W + part3SubRow.C + part3SubRow.KZ + part3SubRow.XZ + part3SubRow.BZ;
			// Each of the six amounts is capped at 1,500,000 on its own, and their sum OZ is
			// capped again. For example, three amounts of 600,000 sum to 1,800,000 and OZ becomes
			// 1,500,000.
			if (part3SubRow.Q > 1500000.0)
			{
				part3SubRow.Q = 1500000.0;
			}
			if (part3SubRow.D > 1500000.0)
			{
				part3SubRow.D = 1500000.0;
			}
			if (part3SubRow.S > 1500000.0)
			{
				part3SubRow.S = 1500000.0;
			}
			if (part3SubRow.AZ > 1500000.0)
			{
				part3SubRow.AZ = 1500000.0;
			}
			if (part3SubRow.GZ > 1500000.0)
			{
				part3SubRow.GZ = 1500000.0;
			}
			if (part3SubRow.WZ > 1500000.0)
			{
				part3SubRow.WZ = 1500000.0;
			}
			part3SubRow.OZ = part3SubRow.Q + part3SubRow.D + part3SubRow.S + part3SubRow.AZ + part3SubRow.GZ + part3SubRow.WZ;
			if (part3SubRow.OZ > 1500000.0)
			{
				part3SubRow.OZ = 1500000.0;
			}
			// Unless P.WM is set, each claimed amount is clamped twice: first to its ULZ result
			// from the pairs above, then to its capped limit. The lower bound wins.
			if (!P.WM)
			{
				if (part3SubRow.L > part3SubRow.U)
				{
					part3SubRow.L = part3SubRow.U;
				}
				if (part3SubRow.T > part3SubRow.W)
				{
					part3SubRow.T = part3SubRow.W;
				}
				if (part3SubRow.E > part3SubRow.C)
				{
					part3SubRow.E = part3SubRow.C;
				}
				if (part3SubRow.MZ > part3SubRow.KZ)
				{
					part3SubRow.MZ = part3SubRow.KZ;
				}
				if (part3SubRow.QZ > part3SubRow.XZ)
				{
					part3SubRow.QZ = part3SubRow.XZ;
				}
				if (part3SubRow.DZ > part3SubRow.BZ)
				{
					part3SubRow.DZ = part3SubRow.BZ;
				}
				if (part3SubRow.L > part3SubRow.Q)
				{
					part3SubRow.L = part3SubRow.Q;
				}
				if (part3SubRow.T > part3SubRow.D)
				{
					part3SubRow.T = part3SubRow.D;
				}
				if (part3SubRow.E > part3SubRow.S)
				{
					part3SubRow.E = part3SubRow.S;
				}
				if (part3SubRow.MZ > part3SubRow.AZ)
				{
					part3SubRow.MZ = part3SubRow.AZ;
				}
				if (part3SubRow.QZ > part3SubRow.GZ)
				{
					part3SubRow.QZ = part3SubRow.GZ;
				}
				if (part3SubRow.DZ > part3SubRow.WZ)
				{
					part3SubRow.DZ = part3SubRow.WZ;
				}
			}
			part3SubRow.PZ = part3SubRow.L + part3SubRow.T + part3SubRow.E + part3SubRow.MZ + part3SubRow.QZ + part3SubRow.DZ;
			part3SubRow[YNM.K(29917)] = ULZ((double)part3SubRow[YNM.K(29899)], (double)part3SubRow[YNM.K(29908)]);
			int lineNumber = 1;
			int classIndex = 1;
			while (lineNumber < 90)
			{
				string additionColumn = YNM.K(462386) + classIndex.ToString() + YNM.K(466114);
				double addition = ((classIndex <= 6) ? ((double)part3SubRow[additionColumn]) : 0.0);
				string prefix = YNM.K(2127) + lineNumber + YNM.K(19284);
				if (lineNumber == 1)
				{
					prefix = YNM.K(9420) + lineNumber + YNM.K(19284);
				}
				double assetClass = (double)part3Row[prefix + YNM.K(595)];
				double factor = NUK(assetClass);
				part3Row[prefix + YNM.K(27209)] = AGK(assetClass);
				part3Row[prefix + YNM.K(2140)] = (double)part3Row[prefix + YNM.K(598)] + (double)part3Row[prefix + YNM.K(601)] - (double)part3Row[prefix + YNM.K(2132)];
				part3Row[prefix + YNM.K(2140)] = ULZ((double)part3Row[prefix + YNM.K(2140)], addition);
				part3Row[prefix + YNM.K(467033)] = ULZ((double)part3Row[prefix + YNM.K(2132)] + (double)part3Row[prefix + YNM.K(467040)], (double)part3Row[prefix + YNM.K(601)]) + addition;
				part3Row[prefix + YNM.K(467047)] = ULZ((double)part3Row[prefix + YNM.K(467040)], (double)part3Row[prefix + YNM.K(467033)]) * factor;
				double netAdditions = ULZ((double)part3Row[prefix + YNM.K(601)], (double)part3Row[prefix + YNM.K(2132)] + (double)part3Row[prefix + YNM.K(467040)] + addition);
				// P.MU is forced true while computed values are written and then restored, so the
				// caller's setting survives each line.
				if (!halfYearOverridden)
				{
					bool previousFlag = P.MU;
					P.MU = true;
					if (GGK(assetClass, netAdditions))
					{
						part3Row[prefix + YNM.K(2148)] = netAdditions / 2.0;
					}
					else
					{
						part3Row[prefix + YNM.K(2148)] = 0.0;
					}
					part3Row[prefix + YNM.K(2156)] = ULZ((double)part3Row[prefix + YNM.K(2140)] + (double)part3Row[prefix + YNM.K(467047)], (double)part3Row[prefix + YNM.K(2148)]);
					P.MU = previousFlag;
				}
				double rate = (double)part3Row[prefix + YNM.K(27209)];
				// A rate at or below 0.0001 gives a maximum of 0, so a line with no rate ends with
				// a zero allowance.
				double maximumAllowance = ((rate > 0.0001) ? (FLZ((double)part3Row[prefix + YNM.K(2156)], rate / 100.0) + addition) : 0.0);
				if (!allowanceOverridden)
				{
					bool previousFlag2 = P.MU;
					P.MU = true;
					if (!AQZ(part3Row[prefix + YNM.K(25857)], maximumAllowance))
					{
						part3Row[prefix + YNM.K(25857)] = maximumAllowance;
					}
					P.MU = previousFlag2;
				}
				// The clamp applies even when the allowance was overridden, so a user value can
				// never exceed maximumAllowance.
				if (maximumAllowance < (double)part3Row[prefix + YNM.K(25857)])
				{
					part3Row[prefix + YNM.K(25857)] = maximumAllowance;
				}
				part3Row[prefix + YNM.K(4348)] = ULZ((double)part3Row[prefix + YNM.K(2140)], (double)part3Row[prefix + YNM.K(25857)]) + addition;
				lineNumber += 10;
				classIndex++;
			}
			// The capped part4Row.R, the remaining amount in part2Row.SZ and part2Row.FK are set
			// here. LUK reads all three after this method returns, so this method must run before
			// the part 2 expense sums and before CalculatePart4.
			part3Row.FF = part3Row.OZ + part3Row.FK + part3Row.CK + part3Row.JA + part3Row.VM + part3Row.WM + part3Row.ZU + part3Row.IU + part3Row.MF;
			part3Row.GF = ULZ(part3Row.FF, part3Row.XF);
			double remaining = part3Row.GF;
			bool overrideMode = P.WM;
			if (part4Row.R > remaining && !overrideMode)
			{
				part4Row.R = remaining;
			}
			remaining = ULZ(remaining, part4Row.R);
			part3Row.GX = part3Row.AX + part3Row.UX + part3Row.XX;
			part2Row.FK = part3Row.GX;
			part2Row.SZ = remaining;
			if (tp1086Row != null)
			{
				tp1086Row.NM = tp1086Row.IZ + tp1086Row.VK + tp1086Row.QK + tp1086Row.PK + tp1086Row.FA + tp1086Row.TA + tp1086Row.VM + tp1086Row.LM;
			}
			if (tp1086aRow != null && tp1086Row != null)
			{
				// This adds to the NM total computed just above, so tp1086Row is checked too.
				tp1086Row.NM += tp1086aRow.D + tp1086aRow.KZ + tp1086aRow.JZ + tp1086aRow.CZ + tp1086aRow.MK;
			}
			// FZ is used as a percentage share in LUK and JUK, so it is capped at 100 here.
			if (part1Row.FZ > 100.0)
			{
				part1Row.FZ = 100.0;
			}
		}

		/// <summary>
		/// Fills part3Row's expense lines and hands the resulting MZ to part2Row.JZ. LUK must call
		/// it before summing ZK.
		/// </summary>
		private void CalculateOtherExpenses()
		{
			// The ratio uses 1/M, so it is computed only when EGZ accepts M; otherwise U is 0.
			if (EGZ(part3Row.M))
			{
				part3Row.U = FLZ(part3Row.A, 1.0 / part3Row.M * 100.0);
			}
			else
			{
				part3Row.U = 0.0;
			}
			if (part3Row.L <= ME.WQZ)
			{
				part3Row.B = FLZ(part3Row.L, 10.0);
			}
			else
			{
				part3Row.B = 0.0;
			}
			part3Row.W = part3Row.Q;
			if (part3Row.W > part3Row.B)
			{
				part3Row.W = part3Row.B;
			}
			part3Row.T = part3Row.W + part3Row.D;
			part3Row.C = part3Row.T;
			part3Row.R = part3Row.S + part3Row.E;
			part3Row.VZ = part3Row.O + part3Row.P + part3Row.C + part3Row.R;
			// A percentage of 100.001 or more gives a KZ of 0 instead of more than the whole of
			// VZ.
			if (part3Row.U < 100.001)
			{
				part3Row.KZ = FLZ(part3Row.VZ, part3Row.U / 100.0);
			}
			else
			{
				part3Row.KZ = 0.0;
			}
			part3Row.MZ = part3Row.KZ + part3Row.AZ;
			part2Row.JZ = part3Row.MZ;
		}

		/// <summary>
		/// Runs the full recalculation in a fixed order. Part 1 totals come first, then capital
		/// cost (which sets SZ, FK and part4Row.R), then income and expense sums, then the FZ
		/// share, then CalculatePart4 (which needs XK and sets GK), and last the supplement,
		/// summary and split columns.
		/// </summary>
		public void LUK()
		{
			if (!mappedValuesCopied)
			{
				CopyMappedValues();
				mappedValuesCopied = true;
			}
			// The YGK/OGK branch needs !readOnly. A read-only YGK or OGK form skips it, and under
			// readOnly only PGK reaches its branch.
			if (!readOnly && (YGK || OGK))
			{
				part1Row.MK = YE.TZ + YE.SZ;
				if (!WLZ(part1Row, YNM.K(467054)) && !P.WM)
				{
					part1Row.FK = YE.HZ;
				}
			}
			else if (PGK)
			{
				part1Row.MK = YE.EZ + YE.ZK;
				if (!WLZ(part1Row, YNM.K(467054)) && !P.WM)
				{
					part1Row.FK = YE.KK;
				}
				part2Row.A = YE.MK;
			}
			part1Row.QK = part1Row.UK + part1Row.FK + part1Row.GK;
			part1Row.NK = ULZ(part1Row.MK, part1Row.QK);
			CalculateCapitalCost();
			part2Row.N = part1Row.NK + part2Row.A + part2Row.M + part2Row.U + part2Row.Q;
			part2Row.C = part2Row.B + part2Row.W + part2Row.D + part2Row.T + part2Row.O;
			part2Row.E = ULZ(part2Row.C, part2Row.S);
			part2Row.R = part2Row.N - part2Row.E;
			part2Row.LZ = YE.PA;
			// The cap on LZ depends on income N. At N = 40,000 the limit is a flat 650. Below
			// 32,500 it is FLZ of N with 0.02, and from 52,000 up it is FLZ of N with 0.0125.
			if (EGZ(YE.PA))
			{
				double limit = 0.0;
				if (part2Row.N < 32500.0)
				{
					limit = FLZ(part2Row.N, 0.02);
				}
				else if (part2Row.N < 52000.0)
				{
					limit = 650.0;
				}
				else
				{
					limit = FLZ(part2Row.N, 0.0125);
				}
				if (part2Row.LZ > limit)
				{
					part2Row.LZ = limit;
				}
			}
			CalculateOtherExpenses();
			part2Row.ZK = part2Row.VZ + part2Row.KZ + part2Row.AZ + part2Row.MZ + part2Row.UZ + part2Row.FZ + part2Row.XZ + part2Row.GZ + part2Row.QZ + part2Row.LZ + part2Row.JZ + part2Row.BZ + part2Row.WZ + part2Row.DZ + part2Row.TZ + part2Row.IZ + part2Row.YZ + part2Row.OZ + part2Row.PZ + part2Row.CZ + part2Row.SZ + part2Row.HZ + part2Row.RZ;
			part2Row.KK = part2Row.R - part2Row.ZK;
			// When EGZ accepts FZ, AK is FLZ of KK with FZ/100; otherwise the whole of KK is kept.
			if (EGZ(part1Row.FZ))
			{
				part2Row.AK = FLZ(part2Row.KK, part1Row.FZ / 100.0);
			}
			else
			{
				part2Row.AK = part2Row.KK;
			}
			part2Row.UK = part2Row.AK + part2Row.MK;
			part2Row.XK = part2Row.UK - part2Row.FK;
			CalculatePart4();
			// Both NK and QK take XK - GK. The supplement branch can then replace NK, while QK
			// keeps the pre-supplement value.
			part2Row.QK = (part2Row.NK = part2Row.XK - part2Row.GK);
			if (RE.OA > 0 && RE.PA > 0)
			{
				supplementRow.E = part2Row.QK;
				supplementRow.KZ = supplementRow.R;
				if (supplementRow.KZ > supplementRow.VZ)
				{
					supplementRow.KZ = supplementRow.VZ;
				}
				supplementRow.AZ = supplementRow.E - supplementRow.KZ;
				supplementRow.UZ = RE.OA;
				supplementRow.FZ = RE.PA;
				supplementRow.MZ = ((supplementRow.AZ > 0.0) ? supplementRow.AZ : 0.0);
				// Both counts are cast to double so that, for example, OA = 3 and PA = 4 give 0.75
				// and not integer 0.
				supplementRow.LZ = (double)RE.OA / (double)RE.PA;
				supplementRow.XZ = FLZ(supplementRow.MZ, supplementRow.LZ);
				if (supplementRow.CA() || !WLZ(supplementRow.QZ))
				{
					supplementRow.GZ = supplementRow.XZ;
				}
				else if (supplementRow.GZ > supplementRow.XZ && !P.WM)
				{
					supplementRow.GZ = supplementRow.XZ;
				}
				part2Row.NK = supplementRow.GZ;
			}
			else
			{
				supplementRow.UZ = (supplementRow.FZ = 0.0);
				supplementRow.MZ = (supplementRow.KZ = (supplementRow.XZ = (supplementRow.E = 0.0)));
				supplementRow.GZ = 0.0;
			}
			// The offsets 0, 6 and 12 match the IE offsets used by GVZ for the three form types.
			ZenleRex.TaxEngine.TaxQCDataRep.FUZ summaryRow = dataRep.TP_L.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.FUZ;
			if (YGK)
			{
				summaryRow.M = PXK(0, dataRep.TP80P2.Rows, dataRep.TP80P2.L130Column);
				summaryRow.U = PXK(0, dataRep.TP80P2.Rows, dataRep.TP80P2.L264_1Column);
			}
			else if (OGK)
			{
				summaryRow.VZ = PXK(6, dataRep.TP80P2.Rows, dataRep.TP80P2.L130Column);
				summaryRow.KZ = PXK(6, dataRep.TP80P2.Rows, dataRep.TP80P2.L264_1Column);
			}
			else if (PGK)
			{
				summaryRow.P = PXK(12, dataRep.TP80P2.Rows, dataRep.TP80P2.L130Column);
				summaryRow.E = PXK(12, dataRep.TP80P2.Rows, dataRep.TP80P2.L264_1Column);
			}
			part3Row.JF = FLZ(part2Row.KK, part3Row.BF / 100.0);
			part3Row.TF = FLZ(part2Row.KK, part3Row.IF / 100.0);
			part3Row.PF = FLZ(part2Row.KK, part3Row.CF / 100.0);
			part3Row.RF = FLZ(part2Row.KK, part3Row.VX / 100.0);
		}

		/// <summary>
		/// Needs part2Row.XK from LUK. Sets part2Row.GK as min(XZ, max(XK, 0)), which LUK subtracts
		/// next.
		/// </summary>
		private void CalculatePart4()
		{
			part4Row.A = SGK;
			part4Row.U = ULZ(part4Row.A, part4Row.M);
			part4Row.T = part4Row.Q + part4Row.L + part4Row.N + part4Row.B + part4Row.W;
			part4Row.C = ULZ(part4Row.T, part4Row.O);
			// The limit is FLZ of C with 0.5, unless the YNM.K(467067) flag is set; then the full
			// C is used. E is reset to the limit unless it was entered, and it is clamped to the
			// limit unless P.WM is set.
			double limit = FLZ(part4Row.C, 0.5);
			if (WLZ(part4Row, YNM.K(467067)))
			{
				limit = part4Row.C;
			}
			if (!WLZ(part4Row, YNM.K(467076)))
			{
				part4Row.E = limit;
			}
			if (part4Row.E > limit && !P.WM)
			{
				part4Row.E = limit;
			}
			part4Row.KZ = part4Row.U + part4Row.E + part4Row.R + part4Row.VZ;
			if (!WLZ(part4Row, YNM.K(467089)) || part4Row.MZ > part4Row.KZ)
			{
				part4Row.MZ = part4Row.KZ;
			}
			part4Row.XZ = part4Row.MZ + part4Row.FZ;
			part4Row.GZ = part2Row.XK;
			if (part4Row.GZ < 0.0)
			{
				part4Row.GZ = 0.0;
			}
			part4Row.QZ = ULZ(part4Row.XZ, part4Row.GZ);
			part4Row.LZ = part4Row.XZ;
			if (part4Row.LZ > part4Row.GZ)
			{
				part4Row.LZ = part4Row.GZ;
			}
			part2Row.GK = part4Row.LZ;
			// When both the leftover QZ and the deducted GK are zero, GZ is also shown as 0.
			if (ZQZ(part4Row.QZ) && ZQZ(part2Row.GK))
			{
				part4Row.GZ = 0.0;
			}
		}

		/// <summary>
		/// Numeric type code written to U5 by JUK: 2 for YGK, 6 for OGK, 3 for PGK, and 0 when no
		/// flag holds.
		/// </summary>
		private int IncomeTypeCode
		{
			get
			{
				if (YGK)
				{
					return 2;
				}
				if (OGK)
				{
					return 6;
				}
				if (PGK)
				{
					return 3;
				}
				return 0;
			}
		}
	}
}
