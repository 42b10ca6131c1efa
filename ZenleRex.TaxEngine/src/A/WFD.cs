/*
 * Computes and exports one entry of a per-entry form held in the typed data set. The constructor
 * finds the entry's rows in six tables by entry number. QJB then copies mapped fields once from a
 * table embedded in the assembly and works through identification, capital cost, income, home
 * expense and credit figures in a fixed order, writing each result back into those rows. The OO
 * overrides run the base recalculation and then QJB. BP writes carriage-return-terminated text
 * records and RJB fills an XML form object; both end with the rows of a shared field table, chosen
 * by each row's kind. Static helpers clear, test and copy summary rows in the data set that RGD.TB
 * exposes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace A;

public sealed class WFD : VFD
{
	/// <summary>
	/// Taken from the QB of the object passed to the constructor; the row tables and the summary
	/// tables are all read from it.
	/// </summary>
	private ZenleRex.TaxEngine.TaxQCDataRep dataRep;

	/// <summary>
	/// QJB and its helpers read and write identRow, incomeRow, expenseRow and creditRow with no
	/// null test, while paymentRow and extraPaymentRow are tested for null before some uses.
	/// </summary>
	private ZenleRex.TaxEngine.TaxQCDataRep.AXC identRow;

	private ZenleRex.TaxEngine.TaxQCDataRep.BXC incomeRow;

	private ZenleRex.TaxEngine.TaxQCDataRep.CXC expenseRow;

	private ZenleRex.TaxEngine.TaxQCDataRep.DXC creditRow;

	private ZenleRex.TaxEngine.TaxQCDataRep.GWC paymentRow;

	private ZenleRex.TaxEngine.TaxQCDataRep.IWC extraPaymentRow;

	/// <summary>
	/// When false, the next QJB runs the full mapping pass first. The constructor clears it, and so
	/// does OO when the changed form's name starts with a given prefix.
	/// </summary>
	private bool mappingsApplied = false;

	/// <summary>
	/// Character 13, a carriage return, is appended after each record BP writes; no line feed
	/// follows it.
	/// </summary>
	private static char lineEnd = Convert.ToChar(13);

	/// <summary>
	/// Static, so every instance shares one mapping table, loaded on first use by MappingTable.
	/// </summary>
	private static System.Data.DataTable mappingCache = null;

	/// <summary>
	/// Both kind maps are built lazily on first use and send a kind string to a switch case. The
	/// XML map has one extra kind, at case 3. Two keys swap places between the maps, but in both
	/// maps they fall in the same text-writing case group.
	/// </summary>
	private static Dictionary<string, int> netfileKinds;

	private static Dictionary<string, int> xmlKinds;

	/// <summary>
	/// A supplies the data set through its QB property, and B is the entry number matched against
	/// each row's C column.
	/// </summary>
	public WFD(ZGD A, int B)
		: base(A, B)
	{
		// Each lookup loop leaves the field null when no row matches the entry number.
		dataRep = A.QB as ZenleRex.TaxEngine.TaxQCDataRep;
		foreach (System.Data.DataRow dataRow in FUGB.B(dataRep).Rows)
		{
			// The row is kept on the first match and the loop stops, so when two rows share an
			// entry number the earlier one is used. Every row must be of the typed row class, or
			// the cast gives null.
			identRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.AXC;
			if (identRow.C == B)
			{
				break;
			}
			identRow = null;
		}
		foreach (System.Data.DataRow dataRow in EUGB.B(dataRep).Rows)
		{
			incomeRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.BXC;
			if (incomeRow.C == B)
			{
				break;
			}
			incomeRow = null;
		}
		foreach (System.Data.DataRow dataRow in DUGB.B(dataRep).Rows)
		{
			expenseRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.CXC;
			if (expenseRow.C == B)
			{
				break;
			}
			expenseRow = null;
		}
		foreach (System.Data.DataRow dataRow in CUGB.B(dataRep).Rows)
		{
			creditRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.DXC;
			if (creditRow.C == B)
			{
				break;
			}
			creditRow = null;
		}
		foreach (System.Data.DataRow dataRow in BUGB.B(dataRep).Rows)
		{
			paymentRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.GWC;
			if (paymentRow.C == B)
			{
				break;
			}
			paymentRow = null;
		}
		foreach (System.Data.DataRow dataRow in AUGB.B(dataRep).Rows)
		{
			extraPaymentRow = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.IWC;
			if (extraPaymentRow.C == B)
			{
				break;
			}
			extraPaymentRow = null;
		}
		// Only one of the identifier fields F, G and H receives the resource string and the other
		// two are cleared. The flags are tested in the order XJB, ZJB, YJB, so the first flag that
		// is set wins. When no flag is set, all three keep their stored values.
		if (XJB)
		{
			identRow.F = BID.B(1043522);
			identRow.G = "";
			identRow.H = "";
		}
		else if (ZJB)
		{
			identRow.F = "";
			identRow.G = BID.B(1043522);
			identRow.H = "";
		}
		else if (YJB)
		{
			identRow.F = "";
			identRow.G = "";
			identRow.H = BID.B(1043522);
		}
		// Makes sure the first QJB on a new instance runs ApplyMappings.
		mappingsApplied = false;
	}

	private static System.Data.DataTable MappingTable
	{
		get
		{
			// Later calls return the table already loaded. The resource is read only once per
			// process.
			if (mappingCache != null)
			{
				return mappingCache;
			}
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(SPC.M + BID.B(1126231));
			System.Data.DataSet dataSet = new System.Data.DataSet();
			dataSet.ReadXml(manifestResourceStream);
			// Copy detaches the table from the temporary DataSet, so only the cache refers to it.
			mappingCache = dataSet.Tables[BID.B(1126290)].Copy();
			return mappingCache;
		}
	}

	/// <summary>
	/// Each mapping row names a source form and field and a target form and field, and the value
	/// read through N.UE for row RN is stored into the target through N.AE. Rows are applied in
	/// table order, so a later row that writes the same target overwrites an earlier one.
	/// </summary>
	private void ApplyMappings()
	{
		System.Data.DataTable table = MappingTable;
		string sourceForm = "";
		string sourceField = "";
		string targetForm = "";
		string targetField = "";
		foreach (System.Data.DataRow dataRow in table.Rows)
		{
			sourceForm = (string)dataRow[BID.B(1064630)];
			sourceField = (string)dataRow[BID.B(1064639)];
			targetForm = (string)dataRow[BID.B(1064648)];
			targetField = (string)dataRow[BID.B(1064657)];
			// For the one source field name checked here, an empty value from N.SE skips the row
			// and leaves its target field as it was.
			if (sourceField.Equals(BID.B(32755)) && N.SE(sourceForm, sourceField, RN).Length == 0)
			{
				continue;
			}
			N.AE(targetForm, targetField, RN, N.UE(sourceForm, sourceField, RN));
		}
		// Totals run after the copies so that they add up the freshly mapped values.
		ApplyTotals();
	}

	private void ApplyTotals()
	{
		// Each line stores into one field of the target form a sum of values read through N.QE
		// from the source form. The second line adds four source fields and the other four lines
		// add two.
		N.AE(BID.B(57219), BID.B(69328), RN, (object)(N.QE(BID.B(1474), BID.B(34860), RN) + N.QE(BID.B(1474), BID.B(35031), RN)));
		N.AE(BID.B(57219), BID.B(72778), RN, (object)(N.QE(BID.B(1474), BID.B(34842), RN) + N.QE(BID.B(1474), BID.B(35013), RN) + N.QE(BID.B(1474), BID.B(34833), RN) + N.QE(BID.B(1474), BID.B(35004), RN)));
		N.AE(BID.B(57219), BID.B(1057854), RN, (object)(N.QE(BID.B(1474), BID.B(34815), RN) + N.QE(BID.B(1474), BID.B(34986), RN)));
		N.AE(BID.B(57219), BID.B(1057867), RN, (object)(N.QE(BID.B(1474), BID.B(34851), RN) + N.QE(BID.B(1474), BID.B(35022), RN)));
		N.AE(BID.B(57219), BID.B(72818), RN, (object)(N.QE(BID.B(1474), BID.B(34935), RN) + N.QE(BID.B(1474), BID.B(35082), RN)));
	}

	/// <summary>
	/// A and B name the form and field that changed. The base recalculation runs first and its
	/// result is returned unchanged after QJB has run.
	/// </summary>
	public override string OO(string A, string B)
	{
		string result = base.OO();
		if (A.StartsWith(BID.B(1056682)))
		{
			// Clearing the flag makes the QJB call below rerun every mapping, not just the one
			// matched for this field.
			mappingsApplied = false;
		}
		// Fields with either prefix only need the totals refreshed. Any other field copies only
		// the first mapping row whose source form and source field equal A and B, and later
		// duplicates of that pair are ignored.
		if (B.StartsWith(BID.B(22663)) || B.StartsWith(BID.B(38156)))
		{
			ApplyTotals();
		}
		else
		{
			System.Data.DataTable table = MappingTable;
			string sourceForm = "";
			string sourceField = "";
			string targetForm = "";
			string targetField = "";
			foreach (System.Data.DataRow dataRow in table.Rows)
			{
				sourceForm = (string)dataRow[BID.B(1064630)];
				sourceField = (string)dataRow[BID.B(1064639)];
				if (sourceField.Equals(B) && sourceForm.Equals(A))
				{
					targetForm = (string)dataRow[BID.B(1064648)];
					targetField = (string)dataRow[BID.B(1064657)];
					N.AE(targetForm, targetField, RN, N.UE(sourceForm, sourceField, RN));
					break;
				}
			}
		}
		QJB();
		return result;
	}

	/// <summary>
	/// A full recalculation: the base figures first, then this form through QJB. With the mappings
	/// already applied, only the calculations rerun.
	/// </summary>
	public override string OO()
	{
		string result = base.OO();
		QJB();
		return result;
	}

	private void ComputeCapitalCost()
	{
		// Runs nine times, with i equal to 1, 11, 21 and so on up to 81. Each pass builds a
		// column-name prefix from i, and the first pass uses a different leading string.
		for (int i = 1; i < 90; i += 10)
		{
			string linePrefix = BID.B(3654) + i + BID.B(1051540);
			if (i == 1)
			{
				linePrefix = BID.B(6667) + i + BID.B(1051540);
			}
			double classValue = (double)expenseRow[linePrefix + BID.B(1043441)];
			// The rate comes from GJB applied to the class value. It is later divided by 100
			// before IT uses it, so a stored 30 is passed as 0.30.
			expenseRow[linePrefix + BID.B(1047824)] = (object)GJB(classValue);
			expenseRow[linePrefix + BID.B(1044208)] = (object)((double)expenseRow[linePrefix + BID.B(1043450)] + (double)expenseRow[linePrefix + BID.B(1043444)] - (double)expenseRow[linePrefix + BID.B(1044205)]);
			double netAdditions = HT((double)expenseRow[linePrefix + BID.B(1043444)], (double)expenseRow[linePrefix + BID.B(1044205)]);
			// Half of the net additions is used as the adjustment only when FJB accepts the class
			// and the additions; otherwise the adjustment is zero.
			if (FJB(classValue, netAdditions))
			{
				expenseRow[linePrefix + BID.B(1126305)] = (object)(netAdditions / 2.0);
			}
			else
			{
				expenseRow[linePrefix + BID.B(1126305)] = (object)0.0;
			}
			expenseRow[linePrefix + BID.B(1052742)] = (object)HT((double)expenseRow[linePrefix + BID.B(1044208)], (double)expenseRow[linePrefix + BID.B(1126305)]);
			double maxAllowance = IT((double)expenseRow[linePrefix + BID.B(1052742)], (double)expenseRow[linePrefix + BID.B(1047824)] / 100.0);
			// When the row flag is not set, the claim is replaced by the maximum unless PS reports
			// that it already matches. N.UD is forced true around that check and then restored to
			// its earlier value.
			if (!KT(expenseRow, BID.B(72827)))
			{
				bool savedFlag = N.UD;
				N.UD = true;
				if (!PS(expenseRow[linePrefix + BID.B(1054494)], maxAllowance))
				{
					expenseRow[linePrefix + BID.B(1054494)] = (object)maxAllowance;
				}
				N.UD = savedFlag;
			}
			// Whatever the flag, a claim above the maximum is lowered to it. For example, a
			// maximum of 300 and a claim of 450 leave 300, and the closing value below is then the
			// base minus 300.
			if (maxAllowance < (double)expenseRow[linePrefix + BID.B(1054494)])
			{
				expenseRow[linePrefix + BID.B(1054494)] = (object)maxAllowance;
			}
			expenseRow[linePrefix + BID.B(1126308)] = (object)((double)expenseRow[linePrefix + BID.B(1044208)] - (double)expenseRow[linePrefix + BID.B(1054494)]);
		}
		// KE adds up nine expense fields. Its HT result with LE is the amount the following steps
		// draw down.
		expenseRow.KE = expenseRow.GB + expenseRow.QB + expenseRow.AC + expenseRow.KC + expenseRow.UC + expenseRow.ED + expenseRow.OD + expenseRow.YD + expenseRow.IE;
		expenseRow.ME = HT(expenseRow.KE, expenseRow.LE);
		double remaining = expenseRow.ME;
		// EF, GF and IF, and then the credit row's S, are each capped at what remains, and the
		// remainder is reduced through HT after each one. When N.JD is set, entered amounts are
		// kept even if they exceed the remainder, but the remainder is still reduced.
		bool manualOverride = N.JD;
		if (expenseRow.EF > remaining && !manualOverride)
		{
			expenseRow.EF = remaining;
		}
		remaining = HT(remaining, expenseRow.EF);
		if (expenseRow.GF > remaining && !manualOverride)
		{
			expenseRow.GF = remaining;
		}
		remaining = HT(remaining, expenseRow.GF);
		if (expenseRow.IF > remaining && !manualOverride)
		{
			expenseRow.IF = remaining;
		}
		remaining = HT(remaining, expenseRow.IF);
		if (creditRow.S > remaining && !manualOverride)
		{
			creditRow.S = remaining;
		}
		remaining = HT(remaining, creditRow.S);
		expenseRow.JF = expenseRow.EF + expenseRow.GF + expenseRow.IF;
		// QJB later subtracts XB from its net figure and adds NB into its deduction total, so
		// these two copies must be set before QJB uses them.
		incomeRow.XB = expenseRow.JF;
		incomeRow.NB = remaining;
		if (paymentRow != null)
		{
			paymentRow.UD = paymentRow.IB + paymentRow.RB + paymentRow.AC + paymentRow.JC + paymentRow.SC + paymentRow.BD + paymentRow.KD + paymentRow.TD;
		}
		if (extraPaymentRow != null)
		{
			// The extra-payment row's five amounts are added on top of the eight-field total that
			// paymentRow.UD received just above.
			paymentRow.UD = paymentRow.UD + (extraPaymentRow.L + extraPaymentRow.U + extraPaymentRow.DB + extraPaymentRow.MB + extraPaymentRow.VB);
		}
		// Y is used by QJB as a percentage right after this method returns, so it is limited to
		// 100 here.
		if (identRow.Y > 100.0)
		{
			identRow.Y = 100.0;
		}
	}

	private void ComputeHomeExpenses()
	{
		// F is computed only when LS accepts E; for example, an E of 200 passes 0.5 to IT together
		// with D. Otherwise F is 0.
		if (LS(expenseRow.E))
		{
			expenseRow.F = IT(expenseRow.D, 1.0 / expenseRow.E * 100.0);
		}
		else
		{
			expenseRow.F = 0.0;
		}
		if (expenseRow.H <= SPC.WS && (PS(expenseRow.I, 8.33) || PS(expenseRow.I, 10.0)))
		{
			expenseRow.J = IT(expenseRow.H, expenseRow.I);
		}
		else
		{
			expenseRow.J = 0.0;
		}
		expenseRow.K = expenseRow.G;
		if (expenseRow.K > expenseRow.J)
		{
			expenseRow.K = expenseRow.J;
		}
		expenseRow.M = expenseRow.K + expenseRow.L;
		expenseRow.P = expenseRow.M;
		expenseRow.S = expenseRow.Q + expenseRow.R;
		expenseRow.T = expenseRow.N + expenseRow.O + expenseRow.P + expenseRow.S;
		// The 100.001 limit lets a share of exactly 100 through, while any larger F gives U a
		// value of zero.
		if (expenseRow.F < 100.001)
		{
			expenseRow.U = IT(expenseRow.T, expenseRow.F / 100.0);
		}
		else
		{
			expenseRow.U = 0.0;
		}
		expenseRow.W = expenseRow.U + expenseRow.V;
		// QJB adds DB into its deduction total, so this method has to run before that sum.
		incomeRow.DB = expenseRow.W;
	}

	/// <summary>
	/// The main recalculation. Each step reads values that the step before it wrote, so the order
	/// of the calls matters.
	/// </summary>
	public void QJB()
	{
		if (!mappingsApplied)
		{
			ApplyMappings();
			mappingsApplied = true;
		}
		// The flag decides which SN values feed the identification row. Under ZJB the third value
		// goes to VB instead of TB and incomeRow.D is filled as well. When no flag is set, the
		// stored values are used.
		if (XJB || YJB)
		{
			identRow.SB = SN.Y;
			identRow.UB = SN.Z;
			identRow.TB = SN.AB;
		}
		else if (ZJB)
		{
			identRow.SB = SN.IB;
			identRow.UB = SN.JB;
			identRow.VB = SN.KB;
			incomeRow.D = SN.QB;
		}
		identRow.WB = identRow.TB + identRow.UB + identRow.VB;
		identRow.XB = HT(identRow.SB, identRow.WB);
		// Called here because it caps Y and sets incomeRow.XB and NB, all of which are read
		// further down.
		ComputeCapitalCost();
		incomeRow.I = identRow.XB + incomeRow.D + incomeRow.E + incomeRow.F + incomeRow.G;
		incomeRow.P = incomeRow.J + incomeRow.K + incomeRow.L + incomeRow.M + incomeRow.N;
		incomeRow.R = HT(incomeRow.P, incomeRow.Q);
		incomeRow.S = incomeRow.I - incomeRow.R;
		incomeRow.CB = SN.AD;
		if (LS(SN.AD))
		{
			double limit = 0.0;
			limit = ((incomeRow.I < 32500.0) ? IT(incomeRow.I, 0.02) : ((incomeRow.I < 52000.0) ? 650.0 : IT(incomeRow.I, 0.0125)));
			if (incomeRow.CB > limit)
			{
				incomeRow.CB = limit;
			}
		}
		ComputeHomeExpenses();
		incomeRow.SB = incomeRow.T + incomeRow.U + incomeRow.V + incomeRow.W + incomeRow.X + incomeRow.Y + incomeRow.Z + incomeRow.AB + incomeRow.BB + incomeRow.CB + incomeRow.DB + incomeRow.EB + incomeRow.FB + incomeRow.GB + incomeRow.HB + incomeRow.IB + incomeRow.JB + incomeRow.KB + incomeRow.LB + incomeRow.MB + incomeRow.NB + incomeRow.OB + incomeRow.PB + incomeRow.QB;
		incomeRow.TB = incomeRow.S - incomeRow.SB;
		// For example, a Y of 50 passes TB and 0.5 to IT. When LS rejects Y, UB takes all of TB.
		if (LS(identRow.Y))
		{
			incomeRow.UB = IT(incomeRow.TB, identRow.Y / 100.0);
		}
		else
		{
			incomeRow.UB = incomeRow.TB;
		}
		incomeRow.WB = incomeRow.UB + incomeRow.VB;
		incomeRow.YB = incomeRow.WB - incomeRow.XB;
		// ComputeCredits reads incomeRow.YB, which is set just above, and writes ZB, which AC
		// subtracts next.
		ComputeCredits();
		incomeRow.AC = incomeRow.YB - incomeRow.ZB;
		// Reads the first row of the summary table directly, so that table must hold at least one
		// row.
		ZenleRex.TaxEngine.TaxQCDataRep.TVC summaryRow = DHZ.B(dataRep).Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.TVC;
		// The flag chooses which pair of summary columns receives the UV results and the offset
		// passed to UV: 0, 6 or 12.
		if (XJB)
		{
			summaryRow.C = UV(0, EUGB.B(dataRep).Rows, BID.B(28045));
			summaryRow.D = UV(0, EUGB.B(dataRep).Rows, BID.B(1057845));
		}
		else if (YJB)
		{
			summaryRow.P = UV(6, EUGB.B(dataRep).Rows, BID.B(28045));
			summaryRow.Q = UV(6, EUGB.B(dataRep).Rows, BID.B(1057845));
		}
		else if (ZJB)
		{
			summaryRow.K = UV(12, EUGB.B(dataRep).Rows, BID.B(28045));
			summaryRow.N = UV(12, EUGB.B(dataRep).Rows, BID.B(1057845));
		}
		// Each pair of a percentage and a share of TB feeds the partner records in BP and RJB. A
		// pair is written only when LS accepts both of its values.
		expenseRow.OE = IT(incomeRow.TB, expenseRow.PE / 100.0);
		expenseRow.SE = IT(incomeRow.TB, expenseRow.TE / 100.0);
		expenseRow.WE = IT(incomeRow.TB, expenseRow.XE / 100.0);
		expenseRow.AF = IT(incomeRow.TB, expenseRow.BF / 100.0);
	}

	private void ComputeCredits()
	{
		creditRow.D = CKB;
		creditRow.F = HT(creditRow.D, creditRow.E);
		creditRow.M = creditRow.G + creditRow.H + creditRow.I + creditRow.J + creditRow.K;
		creditRow.P = HT(creditRow.M, creditRow.N);
		// The limit is IT of P and 0.5, unless the first flag is set, in which case it is all of
		// P.
		double limit = IT(creditRow.P, 0.5);
		if (KT(creditRow, BID.B(57567)))
		{
			limit = creditRow.P;
		}
		// When the second flag is not set, R is forced to the limit. When it is set, the entered R
		// is kept but is still lowered to the limit unless N.JD is set.
		if (!KT(creditRow, BID.B(73745)))
		{
			creditRow.R = limit;
		}
		if (creditRow.R > limit && !N.JD)
		{
			creditRow.R = limit;
		}
		creditRow.W = creditRow.F + creditRow.R + creditRow.S + creditRow.T + creditRow.V;
		// X is YB with negative values turned into zero, and Z is the smaller of W and X. For
		// example, a W of 500 and a YB of 300 give a Z of 300, and a YB of -50 gives a Z of 0.
		if (incomeRow.YB > 0.0)
		{
			creditRow.X = incomeRow.YB;
		}
		else
		{
			creditRow.X = 0.0;
		}
		creditRow.Y = HT(creditRow.W, creditRow.X);
		creditRow.Z = creditRow.W;
		if (creditRow.Z > creditRow.X)
		{
			creditRow.Z = creditRow.X;
		}
		incomeRow.ZB = creditRow.Z;
	}

	/// <summary>
	/// The flags are tested in the order XJB, YJB, ZJB and give 2, 6 or 3. A result of 0, when no
	/// flag is set, makes BP write nothing.
	/// </summary>
	private int FormKind
	{
		get
		{
			if (XJB)
			{
				return 2;
			}
			if (YJB)
			{
				return 6;
			}
			if (ZJB)
			{
				return 3;
			}
			return 0;
		}
	}

	/// <summary>
	/// C is the running record count and is returned after one is added for each record written.
	/// When B is false or AKB is set, the base writer handles the call. When FormKind is 0, C comes
	/// back unchanged.
	/// </summary>
	public override int BP(StreamWriter A, bool B, int C, int D)
	{
		if (!B || AKB)
		{
			return base.BP(A, C, D);
		}
		int formKind = FormKind;
		if (formKind == 0)
		{
			return C;
		}
		// A full recalculation runs with N.RD forced true, and the flag is then put back so
		// callers see their own value.
		bool savedFlag = N.RD;
		N.RD = true;
		OO();
		N.RD = savedFlag;
		string number = Convert.ToString(D);
		A.Write(BID.B(1126313) + number + lineEnd);
		C++;
		A.Write(BID.B(1046778) + lineEnd);
		C++;
		// The period record needs both flags clear and both Q and R non-empty. It joins two JS
		// values with a separator.
		if (!identRow.CD() && !identRow.ED() && identRow.Q.Length > 0 && identRow.R.Length > 0)
		{
			string period = JS(identRow, BID.B(72324)) + BID.B(1052337) + JS(identRow, BID.B(72335));
			A.Write(BID.B(1051176) + period + lineEnd);
			C++;
		}
		A.Write(BID.B(1051191) + identRow.X + lineEnd);
		C++;
		if (!identRow.GD() && !identRow.ID() && identRow.S.Length > 0 && identRow.T.Length > 0)
		{
			string period = JS(identRow, BID.B(72346)) + BID.B(60463) + JS(identRow, BID.B(72357));
			A.Write(BID.B(1051206) + period + lineEnd);
			C++;
		}
		string value = JS(WJB, BID.B(32843));
		// Written only when the value is exactly eight characters long; any other length leaves
		// the record out.
		if (value.Length == 8)
		{
			A.Write(BID.B(1051221) + value + lineEnd);
			C++;
		}
		value = JS(identRow, BID.B(3734));
		if (value.Length > 0)
		{
			A.Write(BID.B(1126342) + value + lineEnd);
			C++;
		}
		A.Write(BID.B(1051236) + identRow.U + lineEnd);
		C++;
		A.Write(BID.B(1051253) + identRow.V + lineEnd);
		C++;
		// The name goes through FU, falls back to U.D when empty, and is cut to its first 50
		// characters.
		value = FU(JS(identRow, BID.B(3748)));
		if (value.Length == 0)
		{
			value = U.D;
		}
		else if (value.Length > 50)
		{
			value = value.Substring(0, 50);
		}
		A.Write(BID.B(1051270) + value + lineEnd);
		C++;
		value = JS(identRow, BID.B(67685));
		string street = JS(identRow, BID.B(67762));
		// One address record is written only when both parts are present. The street is cut to 30
		// characters and an optional third part is added before the single line end.
		if (value.Length > 0 && street.Length > 0)
		{
			if (street.Length > 30)
			{
				street = street.Substring(0, 30);
			}
			A.Write(BID.B(1046109) + value + BID.B(1043568) + street);
			value = JS(identRow, BID.B(67630));
			if (value.Length > 0)
			{
				A.Write(BID.B(1043825) + value);
			}
			A.Write(lineEnd);
			C++;
		}
		// These three parts are always written as one record, even when some of them are empty.
		value = JS(identRow, BID.B(5154));
		A.Write(BID.B(1126359) + value);
		value = JS(identRow, BID.B(64633));
		A.Write(BID.B(1043825) + value);
		value = JS(identRow, BID.B(5168));
		A.Write(BID.B(1043825) + value);
		A.Write(lineEnd);
		C++;
		// Y times 100 is rounded and padded on the left. For example, 45.5 gives 4550, which is
		// written. The cap of 100 gives 10000, five characters, which fails the length check and
		// is not written.
		if (LS(identRow.Y))
		{
			int percentValue = (int)Math.Round(identRow.Y * 100.0);
			string percent = Convert.ToString(percentValue);
			while (percent.Length < 4)
			{
				percent = BID.B(1043447) + percent;
			}
			if (percent.Length == 4)
			{
				A.Write(BID.B(1051342) + percent + lineEnd);
				C++;
			}
		}
		A.Write(BID.B(1051302) + Convert.ToString(formKind) + lineEnd);
		C++;
		if (KT(identRow, BID.B(4897)))
		{
			A.Write(BID.B(1051321) + lineEnd);
			C++;
		}
		// The count is one plus each pair that LS accepts on both values. The entries below are
		// numbered again from 1, so with only the second and fourth pairs set the count is 3 and
		// the entries are numbered 1 and 2.
		int partnerCount = 1;
		if (LS(expenseRow.OE) && LS(expenseRow.PE))
		{
			partnerCount++;
		}
		if (LS(expenseRow.SE) && LS(expenseRow.TE))
		{
			partnerCount++;
		}
		if (LS(expenseRow.WE) && LS(expenseRow.XE))
		{
			partnerCount++;
		}
		if (LS(expenseRow.AF) && LS(expenseRow.BF))
		{
			partnerCount++;
		}
		A.Write(BID.B(1126366) + partnerCount + lineEnd);
		C++;
		partnerCount = 1;
		if (LS(expenseRow.OE) && LS(expenseRow.PE))
		{
			C = WritePartner(A, C, partnerCount++, expenseRow.OE, expenseRow.PE);
		}
		if (LS(expenseRow.SE) && LS(expenseRow.TE))
		{
			C = WritePartner(A, C, partnerCount++, expenseRow.SE, expenseRow.TE);
		}
		if (LS(expenseRow.WE) && LS(expenseRow.XE))
		{
			C = WritePartner(A, C, partnerCount++, expenseRow.WE, expenseRow.XE);
		}
		if (LS(expenseRow.AF) && LS(expenseRow.BF))
		{
			C = WritePartner(A, C, partnerCount++, expenseRow.AF, expenseRow.BF);
		}
		A.Write(BID.B(1126383) + lineEnd);
		C++;
		// Rows of the shared field table follow the closing record, and C is passed by reference
		// so those records are counted too.
		ZenleRex.TaxEngine.QCNetfileDS netfileData = ZPC.WDB;
		WriteNetfileRows(GUGB.B(netfileData), A, ref C);
		return C;
	}

	/// <summary>
	/// Writes two records, or three when the share is nonzero, and returns lineCount increased by
	/// that number.
	/// </summary>
	private int WritePartner(StreamWriter writer, int lineCount, int index, double amount, double share)
	{
		string flag = BID.B(1043808);
		writer.Write(BID.B(1126398) + index + BID.B(1048248) + flag + lineEnd);
		lineCount++;
		// The cast truncates toward zero, so an amount of 1234.567 is written as 123456.
		int cents = (int)(amount * 100.0);
		writer.Write(BID.B(1126411) + index + BID.B(1043825) + cents + lineEnd);
		lineCount++;
		// A share of 33.33 gives 3333, which is padded on the left and then cut to its first six
		// characters. A share under 0.01 truncates to 0 and leaves out the share record.
		int sharePart = (int)(share * 100.0);
		if (sharePart != 0)
		{
			string shareText = Convert.ToString(sharePart);
			while (shareText.Length < 6)
			{
				shareText = BID.B(1043447) + shareText;
			}
			shareText = shareText.Substring(0, 6);
			writer.Write(BID.B(1126424) + index + BID.B(1043825) + shareText + lineEnd);
			lineCount++;
		}
		return lineCount;
	}

	private void WriteNetfileRows(System.Data.DataTable table, StreamWriter writer, ref int lineCount)
	{
		double amount = 0.0;
		int number = 0;
		string text = "";
		foreach (System.Data.DataRow dataRow in table.Rows)
		{
			// A row needs a non-empty form name and a field column. The kind comes from the first
			// kind column, with one separator, or else from the second, with another; a row with
			// neither is skipped.
			if (dataRow.IsNull(BID.B(1044171)) || dataRow.IsNull(BID.B(1044115)) || dataRow[BID.B(1044171)].ToString().Length == 0)
			{
				continue;
			}
			string fieldName = dataRow[BID.B(1044115)].ToString();
			if (fieldName.Length == 0)
			{
				continue;
			}
			string prefix;
			string kind;
			if (!dataRow.IsNull(BID.B(1053587)) && dataRow[BID.B(1053587)].ToString().Length > 0)
			{
				prefix = BID.B(1043825);
				kind = dataRow[BID.B(1053587)].ToString();
			}
			else
			{
				if (dataRow.IsNull(BID.B(1053598)) || dataRow[BID.B(1053598)].ToString().Length == 0)
				{
					continue;
				}
				prefix = BID.B(1048248);
				kind = dataRow[BID.B(1053598)].ToString();
			}
			if (netfileKinds == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(12);
				dictionary.Add(BID.B(6848), 0);
				dictionary.Add(BID.B(1044132), 1);
				dictionary.Add(BID.B(34216), 2);
				dictionary.Add(BID.B(1044122), 3);
				dictionary.Add(BID.B(6843), 4);
				dictionary.Add(BID.B(1043441), 5);
				dictionary.Add(BID.B(1044549), 6);
				dictionary.Add(BID.B(27058), 7);
				dictionary.Add(BID.B(23101), 8);
				dictionary.Add(BID.B(37962), 9);
				dictionary.Add(BID.B(37967), 10);
				dictionary.Add(BID.B(6858), 11);
				netfileKinds = dictionary;
			}
			int value;
			// A kind missing from the map is skipped, as is any value that fails its case's test.
			// Every record written starts with the row's tag column, then the separator, then the
			// value.
			if (!netfileKinds.TryGetValue(kind, out value))
			{
				continue;
			}
			switch (value)
			{
			case 0:
			case 1:
			case 2:
				// Integer kinds use the row index stored in the row itself, and a result of zero
				// writes nothing.
				number = KS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], (int)dataRow[BID.B(1053609)]);
				if (number == 0)
				{
					continue;
				}
				writer.Write(BID.B(1048239) + dataRow[BID.B(1053576)] + prefix + Convert.ToString(number) + lineEnd);
				lineCount++;
				continue;
			case 3:
			case 4:
				// When the compared column holds the given string, BT reads the value without a
				// row index. The amount is rounded to cents, and anything within 0.02 of zero, or
				// rejected by LS, is skipped; so 0.02 is dropped while 0.03 is written.
				if (dataRow[BID.B(1044141)].Equals(BID.B(1044162)))
				{
					amount = BT((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)]);
				}
				else
				{
					amount = IS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], (int)dataRow[BID.B(1053609)]);
				}
				amount = Math.Round(amount, 2);
				if (!LS(amount) || (!(amount > 0.02) && !(amount < -0.02)))
				{
					continue;
				}
				text = SPC.QU(amount);
				writer.Write(BID.B(1048239) + dataRow[BID.B(1053576)] + prefix + text + lineEnd);
				lineCount++;
				continue;
			case 5:
				if (!KT((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)]))
				{
					continue;
				}
				writer.Write(BID.B(1048239) + dataRow[BID.B(1053576)] + prefix + BID.B(1043441) + lineEnd);
				lineCount++;
				continue;
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
				// Text kinds are written only when the text is non-empty.
				text = JS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], (int)dataRow[BID.B(1053609)]);
				if (text.Length > 0)
				{
					writer.Write(BID.B(1048239) + dataRow[BID.B(1053576)] + prefix + text + lineEnd);
					lineCount++;
				}
				continue;
			default:
				continue;
			}
		}
	}

	/// <summary>
	/// Fills form A with the same identification rules BP uses, such as the 50-character name and
	/// the U.D fallback. It then rebuilds the financial block from the shared field table and
	/// returns the form, which may be a new instance because ZU returns one.
	/// </summary>
	public ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 RJB(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 A, byte B)
	{
		ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 form = A;
		NVGB.B(form, B);
		MVGB.B(form, true);
		if (!identRow.EC() && identRow.E.Length > 0)
		{
			LVGB.B(form, identRow.E);
		}
		KVGB.B(form, Convert.ToString(FormKind));
		string text = JS(identRow, BID.B(3734));
		if (text.Length > 0)
		{
			JVGB.B(form, text);
		}
		text = FU(JS(identRow, BID.B(3748)));
		if (text.Length == 0)
		{
			text = U.D;
		}
		else if (text.Length > 50)
		{
			text = text.Substring(0, 50);
		}
		IVGB.B(form, text);
		text = JS(identRow, BID.B(67685));
		string street = JS(identRow, BID.B(67762));
		if (text.Length > 0 && street.Length > 0)
		{
			// Unlike BP, a street given alone is still written, and both parts joined with a
			// separator are written when present.
			HVGB.B(form, text + BID.B(1051781) + street);
		}
		else if (street.Length > 0)
		{
			HVGB.B(form, street);
		}
		GVGB.B(form, JS(identRow, BID.B(5154)));
		text = JS(identRow, BID.B(67630));
		if (text.Length > 0)
		{
			FVGB.B(form, text);
		}
		EVGB.B(form, VU(JS(identRow, BID.B(64633))));
		DVGB.B(form, identRow.P);
		if (!identRow.CD() && !identRow.ED() && identRow.Q.Length > 0 && identRow.R.Length > 0)
		{
			CVGB.B(form, JS(identRow, BID.B(72324)) + BID.B(1052337) + JS(identRow, BID.B(72335)));
		}
		if (!identRow.GD() && !identRow.ID() && identRow.S.Length > 0 && identRow.T.Length > 0)
		{
			CVGB.B(form, JS(identRow, BID.B(72346)) + BID.B(60463) + JS(identRow, BID.B(72357)));
		}
		BVGB.B(form, WU(identRow.U));
		AVGB.B(form, WU(identRow.V));
		if (KT(identRow, BID.B(4897)))
		{
			ZUGB.B(form, BID.B(1043441));
		}
		uint result = 0u;
		// Set only when the JS text parses as an unsigned integer; otherwise the field is left as
		// it was.
		if (uint.TryParse(JS(identRow, BID.B(6614)), out result))
		{
			YUGB.B(form, result);
		}
		if (LS(identRow.Y))
		{
			form = ZU(form, BID.B(1126437), identRow.Y) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			XUGB.B(form, true);
		}
		int partnerCount = 1;
		if (LS(expenseRow.OE) && LS(expenseRow.PE))
		{
			// An identifier is stored only when it is nonzero and exactly nine digits long; for
			// example, 123456789 passes and 12345678 does not.
			if (expenseRow.QE != 0 && Convert.ToString(expenseRow.QE).Length == 9)
			{
				WUGB.B(form, Convert.ToString(expenseRow.QE));
			}
			form = ZU(form, BID.B(1126444), expenseRow.OE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			form = ZU(form, BID.B(1126453), expenseRow.PE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			partnerCount++;
			VUGB.B(form, true);
			UUGB.B(form, true);
		}
		if (LS(expenseRow.SE) && LS(expenseRow.TE))
		{
			if (expenseRow.UE != 0 && Convert.ToString(expenseRow.UE).Length == 9)
			{
				TUGB.B(form, Convert.ToString(expenseRow.UE));
			}
			form = ZU(form, BID.B(1126462), expenseRow.SE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			form = ZU(form, BID.B(1126471), expenseRow.TE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			SUGB.B(form, true);
			RUGB.B(form, true);
			partnerCount++;
		}
		if (LS(expenseRow.WE) && LS(expenseRow.XE))
		{
			if (expenseRow.YE != 0 && Convert.ToString(expenseRow.YE).Length == 9)
			{
				QUGB.B(form, Convert.ToString(expenseRow.YE));
			}
			form = ZU(form, BID.B(1126480), expenseRow.WE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			form = ZU(form, BID.B(1126489), expenseRow.XE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			PUGB.B(form, true);
			OUGB.B(form, true);
			partnerCount++;
		}
		if (LS(expenseRow.AF) && LS(expenseRow.BF))
		{
			if (expenseRow.CF != 0 && Convert.ToString(expenseRow.CF).Length == 9)
			{
				NUGB.B(form, Convert.ToString(expenseRow.CF));
			}
			form = ZU(form, BID.B(1126498), expenseRow.AF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			form = ZU(form, BID.B(1126507), expenseRow.BF) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
			MUGB.B(form, true);
			LUGB.B(form, true);
			partnerCount++;
		}
		if (paymentRow != null && LS(paymentRow.UD))
		{
			// The first flag found set, tested in order, gives DE a value from 1 to 6. When none
			// is set, DE keeps its previous value.
			if (KT(paymentRow, BID.B(67949)))
			{
				paymentRow.DE = 1;
			}
			else if (KT(paymentRow, BID.B(67969)))
			{
				paymentRow.DE = 2;
			}
			else if (KT(paymentRow, BID.B(67993)))
			{
				paymentRow.DE = 3;
			}
			else if (KT(paymentRow, BID.B(68002)))
			{
				paymentRow.DE = 4;
			}
			else if (KT(paymentRow, BID.B(68011)))
			{
				paymentRow.DE = 5;
			}
			else if (KT(paymentRow, BID.B(20946)))
			{
				paymentRow.DE = 6;
			}
			// Each pair of parts is joined with a separator and kept only when the result is
			// exactly 16 characters long; otherwise the field is cleared.
			if (!paymentRow.OG() && !paymentRow.QG())
			{
				paymentRow.VD = paymentRow.GB + BID.B(1052337) + paymentRow.HB;
				if (paymentRow.VD.Length != 16)
				{
					paymentRow.VD = "";
				}
			}
			if (!paymentRow.GH() && !paymentRow.IH())
			{
				paymentRow.WD = paymentRow.PB + BID.B(1052337) + paymentRow.QB;
				if (paymentRow.WD.Length != 16)
				{
					paymentRow.WD = "";
				}
			}
			if (!paymentRow.YH() && !paymentRow.AI())
			{
				paymentRow.XD = paymentRow.YB + BID.B(1052337) + paymentRow.ZB;
				if (paymentRow.XD.Length != 16)
				{
					paymentRow.XD = "";
				}
			}
			if (!paymentRow.QI() && !paymentRow.SI())
			{
				paymentRow.YD = paymentRow.HC + BID.B(1052337) + paymentRow.IC;
				if (paymentRow.YD.Length != 16)
				{
					paymentRow.YD = "";
				}
			}
			if (!paymentRow.IJ() && !paymentRow.KJ())
			{
				paymentRow.ZD = paymentRow.QC + BID.B(1052337) + paymentRow.RC;
				if (paymentRow.ZD.Length != 16)
				{
					paymentRow.ZD = "";
				}
			}
			if (!paymentRow.AK() && !paymentRow.CK())
			{
				paymentRow.AE = paymentRow.ZC + BID.B(1052337) + paymentRow.AD;
				if (paymentRow.AE.Length != 16)
				{
					paymentRow.AE = "";
				}
			}
			if (!paymentRow.SK() && !paymentRow.UK())
			{
				paymentRow.BE = paymentRow.ID + BID.B(1052337) + paymentRow.JD;
				if (paymentRow.BE.Length != 16)
				{
					paymentRow.BE = "";
				}
			}
			if (!paymentRow.KL() && !paymentRow.ML())
			{
				paymentRow.CE = paymentRow.RD + BID.B(1052337) + paymentRow.SD;
				if (paymentRow.CE.Length != 16)
				{
					paymentRow.CE = "";
				}
			}
		}
		if (extraPaymentRow != null && LS(paymentRow.UD))
		{
			if (!extraPaymentRow.RC() && !extraPaymentRow.TC())
			{
				extraPaymentRow.WB = extraPaymentRow.J + BID.B(1052337) + extraPaymentRow.K;
				if (extraPaymentRow.WB.Length != 16)
				{
					extraPaymentRow.WB = "";
				}
			}
			if (!extraPaymentRow.JD() && !extraPaymentRow.LD())
			{
				extraPaymentRow.XB = extraPaymentRow.S + BID.B(1052337) + extraPaymentRow.T;
				if (extraPaymentRow.XB.Length != 16)
				{
					extraPaymentRow.XB = "";
				}
			}
			if (!extraPaymentRow.BE() && !extraPaymentRow.DE())
			{
				extraPaymentRow.YB = extraPaymentRow.BB + BID.B(1052337) + extraPaymentRow.CB;
				if (extraPaymentRow.YB.Length != 16)
				{
					extraPaymentRow.YB = "";
				}
			}
			if (!extraPaymentRow.TE() && !extraPaymentRow.VE())
			{
				extraPaymentRow.ZB = extraPaymentRow.KB + BID.B(1052337) + extraPaymentRow.LB;
				if (extraPaymentRow.ZB.Length != 16)
				{
					extraPaymentRow.ZB = "";
				}
			}
			if (!extraPaymentRow.LF() && !extraPaymentRow.NF())
			{
				extraPaymentRow.AC = extraPaymentRow.TB + BID.B(1052337) + extraPaymentRow.UB;
				if (extraPaymentRow.AC.Length != 16)
				{
					extraPaymentRow.AC = "";
				}
			}
		}
		// Kind 2 applies only when Y is strictly between 0 and 100. For example, 60 gives 2, while
		// 0 or 100 gives 1.
		int ownershipKind = 1;
		if (identRow.Y > 0.0 && identRow.Y < 100.0)
		{
			ownershipKind = 2;
		}
		KUGB.B(form, Convert.ToString(ownershipKind));
		ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres financialInfo = JUGB.B();
		HUGB.B(form, financialInfo);
		ZenleRex.TaxEngine.QCNetfileDS netfileData = ZPC.WDB;
		System.Xml.XmlDocument xmlDocument = SPC.BV(CV(IUGB.B(form)));
		System.Xml.XmlElement documentElement = xmlDocument.DocumentElement;
		double amount = 0.0;
		int number = 0;
		foreach (System.Data.DataRow dataRow in GUGB.B(netfileData).Rows)
		{
			if (dataRow.IsNull(BID.B(1044171)) || dataRow.IsNull(BID.B(1044115)) || dataRow[BID.B(1044171)].ToString().Length == 0 || dataRow[BID.B(1044115)].ToString().Length == 0)
			{
				continue;
			}
			string kind = "";
			if (!dataRow.IsNull(BID.B(1053587)) && dataRow[BID.B(1053587)].ToString().Length > 0)
			{
				kind = dataRow[BID.B(1053587)].ToString();
			}
			else
			{
				if (dataRow.IsNull(BID.B(1053598)) || dataRow[BID.B(1053598)].ToString().Length == 0)
				{
					continue;
				}
				kind = dataRow[BID.B(1053598)].ToString();
			}
			if (xmlKinds == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(13);
				dictionary.Add(BID.B(6848), 0);
				dictionary.Add(BID.B(1044132), 1);
				dictionary.Add(BID.B(34216), 2);
				dictionary.Add(BID.B(1126516), 3);
				dictionary.Add(BID.B(1044122), 4);
				dictionary.Add(BID.B(6843), 5);
				dictionary.Add(BID.B(1043441), 6);
				dictionary.Add(BID.B(1044549), 7);
				dictionary.Add(BID.B(27058), 8);
				dictionary.Add(BID.B(23101), 9);
				dictionary.Add(BID.B(37967), 10);
				dictionary.Add(BID.B(37962), 11);
				dictionary.Add(BID.B(6858), 12);
				xmlKinds = dictionary;
			}
			int value;
			if (!xmlKinds.TryGetValue(kind, out value))
			{
				continue;
			}
			switch (value)
			{
			case 0:
			case 1:
			case 2:
			{
				// Unlike the text writer, every kind here reads the value at row RN.
				number = KS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], RN);
				if (number == 0)
				{
					continue;
				}
				System.Xml.XmlElement xmlElement = xmlDocument.CreateElement((string)dataRow[BID.B(1053576)]);
				xmlElement.InnerText = Convert.ToString(number);
				documentElement.AppendChild(xmlElement);
				continue;
			}
			case 3:
			{
				amount = IS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], RN);
				// PS matches to 10.1 and 8.1 become 101 and 81. Any other value is truncated to an
				// integer, so 5.9 becomes 5, and a result of zero is skipped.
				if (PS(amount, 10.1))
				{
					number = 101;
				}
				else if (PS(amount, 8.1))
				{
					number = 81;
				}
				else
				{
					number = (int)amount;
				}
				if (number == 0)
				{
					continue;
				}
				System.Xml.XmlElement xmlElement = xmlDocument.CreateElement((string)dataRow[BID.B(1053576)]);
				xmlElement.InnerText = Convert.ToString(number);
				documentElement.AppendChild(xmlElement);
				continue;
			}
			case 4:
			case 5:
			{
				amount = IS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], RN);
				amount = Math.Round(amount, 2);
				if (!LS(amount) || (!(amount > 0.02) && !(amount < -0.02)))
				{
					continue;
				}
				System.Xml.XmlElement xmlElement = xmlDocument.CreateElement((string)dataRow[BID.B(1053576)]);
				// Amounts are skipped by the same rounding and 0.02 rule the text writer uses,
				// then formatted with the resource format string.
				xmlElement.InnerText = string.Format(BID.B(1048376), amount);
				documentElement.AppendChild(xmlElement);
				continue;
			}
			case 6:
			{
				if (!KT((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], RN))
				{
					continue;
				}
				System.Xml.XmlElement xmlElement = xmlDocument.CreateElement((string)dataRow[BID.B(1053576)]);
				xmlElement.InnerText = BID.B(1043441);
				documentElement.AppendChild(xmlElement);
				continue;
			}
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			{
				text = JS((string)dataRow[BID.B(1044171)], (string)dataRow[BID.B(1044115)], RN);
				if (text.Length > 0)
				{
					System.Xml.XmlElement xmlElement = xmlDocument.CreateElement((string)dataRow[BID.B(1053576)]);
					// The text is trimmed before it is stored, which the text writer does not do.
					xmlElement.InnerText = text.Trim();
					documentElement.AppendChild(xmlElement);
				}
				continue;
			}
			default:
				continue;
			}
		}
		HUGB.B(form, AV(xmlDocument, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres);
		return form;
	}

	protected override System.Collections.Specialized.StringCollection RO
	{
		get
		{
			// Adds to the base messages. Each check adds a message that QPC builds from an OPC
			// key. The address fields must have exact lengths of two and six characters, and U and
			// V must equal ZGD.C followed by fixed suffixes.
			System.Collections.Specialized.StringCollection messages = base.RO;
			if (LS(creditRow.D) && NS(creditRow.E) && !PS(DKB, 1.0))
			{
				messages.Add(QPC.H(OPC.YP));
			}
			if (LS(creditRow.M) && NS(creditRow.N) && !PS(DKB, 1.0))
			{
				messages.Add(QPC.H(OPC.ZP));
			}
			if (JS(identRow, BID.B(3734)).Length == 0)
			{
				messages.Add(QPC.H(OPC.XP));
			}
			if (!identRow.U.Equals(ZGD.C + BID.B(1052319)) || !identRow.V.Equals(ZGD.C + BID.B(1052328)))
			{
				messages.Add(QPC.H(OPC.WP));
			}
			if (JS(identRow, BID.B(67762)).Length == 0)
			{
				messages.Add(QPC.I(OPC.SP, BID.B(1126521)));
			}
			if (JS(identRow, BID.B(5154)).Length == 0)
			{
				messages.Add(QPC.I(OPC.TP, BID.B(1126521)));
			}
			if (JS(identRow, BID.B(64633)).Length != 2)
			{
				messages.Add(QPC.I(OPC.UP, BID.B(1126521)));
			}
			if (JS(identRow, BID.B(5168)).Length != 6)
			{
				messages.Add(QPC.I(OPC.VP, BID.B(1126521)));
			}
			return messages;
		}
	}

	/// <summary>
	/// Static, working on the data set of RGD.TB. Every row of the OVGB table has C and D set to
	/// zero and then every column set to an empty value of its type.
	/// </summary>
	public static void UJB()
	{
		ZGD engine = RGD.TB;
		ZenleRex.TaxEngine.TaxQCDataRep rep = RGD.TB.QB as ZenleRex.TaxEngine.TaxQCDataRep;
		for (int i = 0; i < OVGB.B(rep).Rows.Count; i++)
		{
			ZenleRex.TaxEngine.TaxQCDataRep.YTC summaryRow = OVGB.B(rep).Rows[i] as ZenleRex.TaxEngine.TaxQCDataRep.YTC;
			summaryRow.C = 0;
			summaryRow.D = 0;
			foreach (System.Data.DataColumn dataColumn in OVGB.B(rep).Columns)
			{
				// Double columns receive 0.0.
				if (dataColumn.DataType == typeof(double))
				{
					engine.AE(OVGB.B(rep), dataColumn.ColumnName, i, (object)0.0);
				}
				// An int column is set to 0 and any other column to an empty string.
				else if (dataColumn.DataType == typeof(int))
				{
					engine.AE(OVGB.B(rep), dataColumn.ColumnName, i, (object)0);
				}
				else
				{
					engine.AE(OVGB.B(rep), dataColumn.ColumnName, i, (object)"");
				}
			}
		}
	}

	/// <summary>
	/// A static lookup, so no instance is needed. The first row whose C equals A is the one tested.
	/// </summary>
	public static bool SJB(int A)
	{
		ZenleRex.TaxEngine.TaxQCDataRep rep = RGD.TB.QB as ZenleRex.TaxEngine.TaxQCDataRep;
		ZenleRex.TaxEngine.TaxQCDataRep.GWC row = null;
		foreach (System.Data.DataRow dataRow in BUGB.B(rep).Rows)
		{
			row = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.GWC;
			if (row.C == A)
			{
				break;
			}
			row = null;
		}
		// The entry counts as having payments when the total lies outside plus or minus 0.0001.
		// When no row matches, the entry has no payments.
		return row != null && !(row.UD > -0.0001 && row.UD < 0.0001);
	}

	public static bool TJB(int A)
	{
		ZenleRex.TaxEngine.TaxQCDataRep rep = RGD.TB.QB as ZenleRex.TaxEngine.TaxQCDataRep;
		ZenleRex.TaxEngine.TaxQCDataRep.IWC row = null;
		foreach (System.Data.DataRow dataRow in AUGB.B(rep).Rows)
		{
			row = dataRow as ZenleRex.TaxEngine.TaxQCDataRep.IWC;
			if (row.C == A)
			{
				break;
			}
			row = null;
		}
		// With no matching row, the total stays zero and the result is false. A total of 0.00005
		// is also treated as zero.
		double total = 0.0;
		if (row != null)
		{
			total = row.L + row.U + row.DB + row.MB + row.VB;
		}
		return !(total > -0.0001 && total < 0.0001);
	}

	public static bool WKB(int A)
	{
		return false;
	}

	/// <summary>
	/// Fills row A of the OVGB table from this instance. The two key columns are set first, and
	/// those and one more column are skipped in the loop.
	/// </summary>
	public void VJB(int A)
	{
		N.AE(OVGB.B(dataRep), BID.B(3114), A, (object)A);
		N.AE(OVGB.B(dataRep), BID.B(4876), A, (object)identRow.B);
		foreach (System.Data.DataColumn dataColumn in OVGB.B(dataRep).Columns)
		{
			if (dataColumn.ColumnName.Equals(BID.B(3114)) || dataColumn.ColumnName.Equals(BID.B(2620)) || dataColumn.ColumnName.Equals(BID.B(4876)))
			{
				continue;
			}
			System.Data.DataRow dataRow = null;
			// The first of identRow, incomeRow, expenseRow and creditRow whose table has the
			// column supplies the value, so identRow wins when a name occurs in several. A column
			// found in none of them is left untouched.
			if (identRow.Table.Columns.Contains(dataColumn.ColumnName))
			{
				dataRow = identRow;
			}
			else if (incomeRow.Table.Columns.Contains(dataColumn.ColumnName))
			{
				dataRow = incomeRow;
			}
			else if (expenseRow.Table.Columns.Contains(dataColumn.ColumnName))
			{
				dataRow = expenseRow;
			}
			else if (creditRow.Table.Columns.Contains(dataColumn.ColumnName))
			{
				dataRow = creditRow;
			}
			if (dataRow != null)
			{
				if (!dataRow.IsNull(dataColumn.ColumnName))
				{
					N.AE(OVGB.B(dataRep), dataColumn.ColumnName, A, dataRow[dataColumn.ColumnName]);
					continue;
				}
				// A null double is set to 0.0.
				if (dataColumn.DataType == typeof(double))
				{
					N.AE(OVGB.B(dataRep), dataColumn.ColumnName, A, (object)0.0);
					continue;
				}
				// A null int becomes 0 and any other null type becomes an empty string.
				if (dataColumn.DataType == typeof(int))
				{
					N.AE(OVGB.B(dataRep), dataColumn.ColumnName, A, (object)0);
					continue;
				}
				N.AE(OVGB.B(dataRep), dataColumn.ColumnName, A, (object)"");
			}
		}
	}
}
