/*
 * Drives the calculation for one record of the TaxQCDataRep data set. The constructor binds the
 * KWC, FWC and HWC rows whose C matches the given number, plus the first LWC row. A formula table
 * loaded once from an embedded XML resource maps source cells into those rows. On its first call
 * QJB runs InitializeValues, which copies every mapped value and scales class variables by the KWC
 * N percentage; each call then recomputes the SchA lines and the KWC, LWC and FWC totals. OO(A, B)
 * handles one changed box by copying only its mapped value and refreshing the A19, A20, A29 and C6
 * values before calling QJB. RJB fills a TP1DDeclarationFormulaire_TP1DTP_128 object from the
 * bound rows and a mapping table.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Collections.Specialized;
using ZenleRex.TaxEngine.MRQXML;

namespace ZenleRex.TaxEngine {
public sealed class UAD: TAD {


	TaxQCDataRep taxData;
	/// <summary>
	/// Instance methods below read kwcRow without a null check, so the record number passed to the
	/// constructor needs a matching KWC row.
	/// </summary>
	TaxQCDataRep.KWC kwcRow;
	TaxQCDataRep.LWC lwcRow;
	TaxQCDataRep.FWC fwcRow;
	TaxQCDataRep.HWC hwcRow;
	/// <summary>
	/// QJB runs InitializeValues only while this is false, so the full copy-and-scale pass happens
	/// once per instance; later changes go through OO(A, B).
	/// </summary>
	bool initialized;

	/// <summary>
	/// A.QB must be a TaxQCDataRep; the as-cast yields null otherwise and the first table access
	/// fails.
	/// </summary>
	public UAD(ZGD A, int B) : base(A, B) {
		taxData = A.QB as TaxQCDataRep;
		// If no row matches B, the row reference is cleared after its foreach, so a missing match
		// does not bind to another property.
		foreach(DataRow row in taxData.KWC.Rows) {
			kwcRow = row as TaxQCDataRep.KWC;
			if (kwcRow.C==B) {
				break;
			}
		}
		if (kwcRow != null && kwcRow.C != B) kwcRow = null;
		foreach(DataRow row in taxData.FWC.Rows) {
			fwcRow = row as TaxQCDataRep.FWC;
			if (fwcRow.C==B) {
				break;
			}
		}
		if (fwcRow != null && fwcRow.C != B) fwcRow = null;
		foreach (System.Data.DataRow row in taxData.HWC.Rows) {
			hwcRow = row as TaxQCDataRep.HWC;
			if (hwcRow.C==B) {
				break;
			}
		}
		if (hwcRow != null && hwcRow.C != B) hwcRow = null;
		// Rows[0] throws when the LWC table is empty; every instance binds this same first row.
		lwcRow = taxData.LWC.Rows[0] as TaxQCDataRep.LWC;
		initialized = false;
	}
	/// <summary>
	/// Cached on first read and shared by every instance, so all records use the same mapping rows.
	/// </summary>
	static DataTable formulae = null;
	/// <summary>
	/// Boxes whose change makes OO(A, B) recompute A19, A29 and A20 respectively, using the same
	/// sums InitializeValues writes.
	/// </summary>
	static string[] a19Boxes = new string[] { "700", "712", "722" };
	static string[] a29Boxes = new string[] { "454", "454", "464" };
	static string[] a20Boxes = new string[] { "429", "429", "430" };
	private static DataTable Formulae {
		get {
			if (formulae != null) {
				return formulae;
			}
			System.Reflection.Assembly assembly;
			assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// The resource name is built from SPC.M, and the XML must hold a table named Formula
			// whose rows supply FormulaName, Box, SourceVariable and Variable.
			System.IO.Stream stream = assembly.GetManifestResourceStream(SPC.M + ".UADFormulae.xml");
			DataSet set = new DataSet();
			set.ReadXml(stream);
			 // Copy() detaches the table from the temporary DataSet before it is cached.
			 formulae = set.Tables["Formula"].Copy();
			 return formulae;
		}
	}
	protected override bool IR {
		get {
			return (true);
		}
	}
	/// <summary>
	/// Each formula row copies the value at (FormulaName, Box) into (SourceVariable, Variable) for
	/// row RN. The derived A19, A29 and C6 values are then written, the description text is tidied
	/// and class variables are scaled.
	/// </summary>
	private void InitializeValues()  {
		DataTable vtab = UAD.Formulae;
		string formulaName = "";
		string box = "";
		string sourceVariable = "";
		string variable = "";
		foreach (DataRow row in vtab.Rows) {
			formulaName = (string) row["FormulaName"];
			box = (string) row["Box"];
			sourceVariable = (string) row["SourceVariable"];
			variable = (string) row["Variable"];
			N.AE( sourceVariable, variable, RN, N.UE(formulaName, box, RN));
		}
		// A19 totals boxes 700, 712 and 722 of N.KD.NBD; A29 totals 454 and 464.
		N.AE("TP1" + "SchA", "A19", RN, IS(N.KD.NBD, "700", RN) + IS(N.KD.NBD, "712", RN) + IS(N.KD.NBD, "722", RN));
		N.AE("TP1" + "SchA", "A29", RN, IS(N.KD.NBD, "454", RN) + IS(N.KD.NBD, "464", RN));
		// Box 444 is read as a string and converted by ZS into the numeric C6 cell.
		string value = JS(N.KD.NBD, "444", RN);
		N.AE(taxData.KWC, "C6", RN, ZS(value));
		// When D and E are both set and E already contains D, D is removed from E, so the D + ": "
		// + E text built in RO and RJB does not repeat it; D "Lot 4" and E "Lot 4: north wing"
		// leave E as "north wing".
		if (!kwcRow.LF()) {
			if (kwcRow.D.Length>0) {
				if (!kwcRow.NF()) {
					if (kwcRow.E.Length>0) {
						if (kwcRow.E.Contains(kwcRow.D)) {
							kwcRow.E = kwcRow.E.Replace(kwcRow.D, "");
							kwcRow.E = kwcRow.E.Trim();
							if (kwcRow.E.StartsWith(": ")) {
								// Replace drops every ": " in E, not only the leading one.
								kwcRow.E = kwcRow.E.Replace(": ", "");
							}
						}
					}
				}
			}
		}
		// ApplyPercentage multiplies in place, so it must follow a fresh copy; running it again
		// without re-copying would apply the factor twice.
		ApplyPercentage();
		return ;
	}
	/// <summary>
	/// Multiplies the KWC row WM value of each class variable in the formula table by N/100; class
	/// variables are those whose Variable is C followed by 2, 3 or 4. With N = 75, 2000 in a
	/// class-3 variable becomes 1500.
	/// </summary>
	private void ApplyPercentage()  {
		DataTable tab = UAD.Formulae;
		string s = "";
		double d = 0;
		if (LS(kwcRow.N)) {
			d = kwcRow.N/100.0;
		}
		if (d > 0 && d <= 100) {
			foreach (DataRow row in tab.Rows) {
				s = (string) row["Variable"];
				if (s.StartsWith("C")) {
					int classNumber = 0;
					// Only the character after C is parsed, so C2 and C21 both count as class 2;
					// C1, C5 and names with no digit there stay unscaled.
					if (int.TryParse(s.Substring(1,1),out classNumber)) {
						if (classNumber > 1 && classNumber < 5) {
							GT(taxData.KWC, s, WM, IS(taxData.KWC, s, WM) * d);
						}
					}
				}
			}
		}
		return ;
	}
	/// <summary>
	/// Handles a change to box B of formula A. Only the first formula row matching both is copied,
	/// and class scaling applies to that one freshly copied value, so other class variables keep
	/// their earlier scaled values.
	/// </summary>
	public override string OO(string A, string B)  {
		// The parameterless base OO() is called and its result is returned unchanged; the rest of
		// the method only updates data.
		string FORMULA_Result = base.OO();
		DataTable tab = UAD.Formulae;
		string fname = "";
		string box = "";
		string sourceV = "";
		string destV = "";
		foreach (DataRow row in tab.Rows) {
			fname = (string) row["FormulaName"];
			box = (string) row["Box"];
			if (box.Equals(B)) {
				if (fname.Equals(A)) {
					sourceV = (string) row["SourceVariable"];
					destV = (string) row["Variable"];
					N.AE(sourceV, destV, RN, N.UE(fname, box, RN));
					if (destV.StartsWith("C")) {
						double dpct = 0;
						if (LS(kwcRow.N)) {
							dpct = kwcRow.N/100.0;
						}
						// A percentage outside the range, or a destination with no digit after C,
						// ends the search and leaves the copied value unscaled.
						if (!(dpct > 0 && dpct <= 100)) {
							break;
						}
						int classNumber = 0;
						if (!int.TryParse(destV.Substring(1,1),out classNumber)) {
							break;
						}
						if (classNumber > 1 && classNumber < 5) {
							GT(taxData.KWC, destV, WM, IS(taxData.KWC, destV, WM) * dpct);
						}
					} else {
						if (destV.Equals("PTI")) {
							// A change to PTI re-pulls every mapped value and rescales every class
							// variable through ApplyPercentage, not only the one box.
							foreach (DataRow frow in tab.Rows) {
								N.AE((string) frow["SourceVariable"], (string) frow["Variable"], RN, N.UE((string) frow["FormulaName"], (string) frow["Box"], RN));
							}
							ApplyPercentage();
						}
					}
					// Only the first matching formula row is processed.
					break;
				}
			}
		}
		// IB is refreshed from UM.CC on every change, before QJB uses it to derive MC.
		kwcRow.IB = UM.CC;
		// Each box array routes a change to the one summary line that the box feeds.
		string[] s1 = a19Boxes;
		foreach (string s2 in s1) {
			if (s2.Equals(B)) {
				N.AE("TP1" + "SchA", "A19", RN, IS(N.KD.NBD, "700", RN) + IS(N.KD.NBD, "712", RN) + IS(N.KD.NBD, "722", RN));
				break;
			}
		}
		string[] s3 = a29Boxes;
		foreach (string s4 in s3) {
			if (s4.Equals(B)) {
				N.AE("TP1" + "SchA", "A29", RN, IS(N.KD.NBD, "454", RN) + IS(N.KD.NBD, "464", RN));
				break;
			}
		}
		string[] s5 = a20Boxes;
		foreach (string s6 in s5) {
			if (s6.Equals(B)) {
				N.AE("TP1" + "SchA", "A20", RN, IS(N.KD.NBD, "429", RN));
				break;
			}
		}
		// C6 is re-derived only when box 444 itself changes.
		if (B.Equals("444")) {
			string value = JS(N.KD.NBD, "444", RN);
			N.AE(taxData.KWC, "C6", RN, ZS(value));
		}
		// QJB runs last so the schedule and totals reflect every value written above.
		QJB();
		return FORMULA_Result;
	}
	/// <summary>
	/// Adds one message per missing piece of identifying data: an empty description (neither D nor
	/// E), an empty box 444, a 4579a value not exactly 2 characters, or a 5168 value not exactly 6
	/// characters.
	/// </summary>
	protected override StringCollection RO {
		get {
			StringCollection sc = base.RO;
			string ps = "";
			if (!kwcRow.LF()) {
				if (kwcRow.D.Length!=0) {
					ps += kwcRow.D + ": ";
				}
			}
			if (!kwcRow.NF()) {
				if (kwcRow.E.Length>0) {
					ps += kwcRow.E;
				}
			}
			if (ps.Length==0) {
				sc.Add(QPC.I(OPC.SP, BID.B(1064672)));
			}
			if (JS(kwcRow, "444").Length==0) {
				sc.Add(QPC.I(OPC.TP, BID.B(1064672)));
			}
			if (JS(kwcRow, "4579a").Length!=2) {
				sc.Add(QPC.I(OPC.UP, BID.B(1064672)));
			}
			if (JS(kwcRow, "5168").Length!=6) {
				sc.Add(QPC.I(OPC.VP, BID.B(1064672)));
			}
			return sc;
		}
	}
	public override string OO()  {
		string FORMULA_Result = base.OO();
		QJB();
		return FORMULA_Result;
	}
	/// <summary>
	/// Writes B into SchA column A, scaled by the KWC N percentage: N = 40 with B = 1000 writes
	/// 400. Without LS(N) the full amount is kept, and an N above 100 or below 0 gives a share
	/// outside 0..1, so 0 is written.
	/// </summary>
	protected override void JR(string A, double B) {
		double share = 1;
		if (LS(kwcRow.N)) {
			share = kwcRow.N/100.0;
		}
		if (share < 0 || share > 1) {
			share = 0;
		}
		HJB("TP1" + "SchA", A, B * share);
		return ;
	}
	public void QJB() {
		if (!initialized) {
			InitializeValues();
			initialized = true;
		}
		bool[] used = new bool[TAD.TM.Length];
		for (int i = 0; i < TAD.TM.Length; i++) {
			used[i] = false;
		}
		for (int i = 1; i <= TAD.SM; i++) {
			double chosen = IJB("TP1" + "SchA", "A" + i.ToString());
			if (LS(chosen)) {
				for (int j = 0; j < TAD.TM.Length; j++) {
					if (!used[j] && chosen == TAD.TM[j]) {
						used[j] = true;
						HJB("TP1" + "SchA", "B" + i.ToString(), GJB(chosen));
					} else {
						if (used[j] && chosen == TAD.TM[j]) {
							N.HF(NPC.C, OPC.KM, Convert.ToString(chosen));
							HJB("TP1" + "SchA", "A" + i.ToString(), 0);
							break;
						}
					}
				}
			}  else {
				// A line with no choice gets a B of 0, so its allowance below is 0.
				HJB("TP1" + "SchA", "B" + i.ToString(), 0);
			}
		}
		DataTable table = taxData.KWC;
		for (int line = 1; line <= TAD.SM; line++) {
			double opening = IJB("TP1" + "SchA", "C" + line.ToString());
			double additions = IJB("TP1" + "SchA", "D" + line.ToString());
			double disposals = IJB("TP1" + "SchA", "E" + line.ToString());
			// F = C + D - E; 10000 opening, 3000 additions and 1000 disposals give 12000.
			HJB("TP1" + "SchA", "F" + line.ToString(), opening + additions - disposals);
			double netAdditions = HT(additions, disposals);
			// FJB decides per line whether half of the HT(D, E) result goes to G; otherwise G is 0
			// and H is HT(F, 0).
			if (FJB(line, netAdditions)) {
				HJB("TP1" + "SchA", "G" + line.ToString(), netAdditions / 2.0);
			} else {
				HJB("TP1" + "SchA", "G" + line.ToString(), 0);
			}
			HJB("TP1" + "SchA", "H" + line.ToString(), HT(IJB("TP1" + "SchA", "F" + line.ToString()), IJB("TP1" + "SchA", "G" + line.ToString())));
			// B is a rate in percent: an H of 12000 at B = 30 gives an allowance of 3600.
			double allowance = IJB("TP1" + "SchA", "H" + line.ToString()) * IJB("TP1" + "SchA", "B" + line.ToString())/100.0;
			if (!KT("TP1" + "SchA", "TSVD")) {
				// N.UD is forced true only around the write and restored in finally, so an
				// exception in the write still restores the caller's setting.
				bool temp_invalidating = N.UD;
				try {
				N.UD = true;
				if (!PS(table.Rows[WM]["I" + line.ToString()], allowance)) table.Rows[WM]["I" + line.ToString()] = allowance;
				}
				finally {
				N.UD = temp_invalidating;
				}
			}
			if (table != null) {
				if (allowance < IJB("TP1" + "SchA", "I" + line.ToString())) {
					bool temp_invalidating = N.UD;
					try {
					N.UD = true;
					if (!PS(table.Rows[WM]["I" + line.ToString()], allowance)) table.Rows[WM]["I" + line.ToString()] = allowance;
					}
					finally {
					N.UD = temp_invalidating;
					}
				}
			}
			HJB("TP1" + "SchA", "J" + line.ToString(), IJB("TP1" + "SchA", "F" + line.ToString()) - IJB("TP1" + "SchA", "I" + line.ToString()));
		}
		double total = 0;
		for (int line = 1; line <= TAD.SM; line++) {
			total += IJB("TP1" + "SchA", "I" + line.ToString());
		}
		kwcRow.FF = total;
		kwcRow.XB = kwcRow.JB + kwcRow.KB + kwcRow.LB + kwcRow.MB + kwcRow.NB + kwcRow.OB + kwcRow.PB + kwcRow.QB + kwcRow.RB + kwcRow.TB + kwcRow.UB;
		kwcRow.KC = kwcRow.YB + kwcRow.ZB + kwcRow.AC + kwcRow.BC + kwcRow.CC + kwcRow.DC + kwcRow.EC + kwcRow.FC + kwcRow.GC + kwcRow.HC + kwcRow.IC;
		// MC = IB - LC. NC applies IT with the N percentage only when N is above 0 and at most
		// 100; any other N leaves NC equal to MC.
		kwcRow.LC = HT(kwcRow.XB, kwcRow.KC);
		kwcRow.MC = kwcRow.IB - kwcRow.LC;
		if (kwcRow.N>0 && kwcRow.N <= 100) {
			kwcRow.NC = IT(kwcRow.MC, kwcRow.N / 100.0);
		} else {
			kwcRow.NC = kwcRow.MC;
		}
		kwcRow.QC = kwcRow.NC - kwcRow.OC;
		kwcRow.SC = kwcRow.QC + kwcRow.RC;
		kwcRow.UC = kwcRow.SC - kwcRow.TC;
		// LWC E adds the KWC C10270 amount to D, F is BT(KWC, WG9983202) clamped to 0..E (0 when E
		// is negative), and G = E - F; C 500, D 200 and F 900 give E 700, F 700 and G 0.
		lwcRow.C = BT(taxData.KWC, "C10270");
		lwcRow.E = lwcRow.C + lwcRow.D;
		lwcRow.F = BT(taxData.KWC, "WG9983202");
		if (lwcRow.E<0) {
			lwcRow.F = 0;
		} else {
			if (lwcRow.F > lwcRow.E) {
				lwcRow.F=lwcRow.E;
			}
		}
		lwcRow.G = lwcRow.E - lwcRow.F;
		// The LWC remainder and the C10120 amount are written into the C9957 table.
		GT(taxData.C9957, "DCREC9991", lwcRow.G);
		GT(taxData.C9957, "617", BT(taxData.KWC, "C10120"));
		// N is capped at 100 only after this pass has used it, so the cap takes effect in the next
		// calculation.
		if (kwcRow.N > 100) {
			kwcRow.N = 100;
		}
		// FWC UD sums eight amounts, and the HWC amounts are added to that same fwcRow.UD; TJB
		// tests the same five HWC fields.
		if (fwcRow != null) {
			fwcRow.UD = fwcRow.IB + fwcRow.RB + fwcRow.AC + fwcRow.JC + fwcRow.SC + fwcRow.BD + fwcRow.KD + fwcRow.TD;
		}
		if (hwcRow != null) {
			fwcRow.UD += hwcRow.L + hwcRow.U + hwcRow.DB +hwcRow.MB + hwcRow.VB;
		}
		return  ;
	}
	/// <summary>
	/// Fills form object A from the bound rows and returns it. A is reassigned from each ZU result,
	/// so callers must use the returned object.
	/// </summary>
	public TP1DDeclarationFormulaire_TP1DTP_128 RJB(TP1DDeclarationFormulaire_TP1DTP_128 A, byte B)  {
		EUFB.B(A, B);
		DUFB.B(A, true);
		CUFB.B(A, BID.B(1043441));
		BUFB.B(A, WU(UM.E));
		AUFB.B(A, WU(UM.F));
		// The description text joins D and E with ": ", as in RO.
		string s = "";
		if (!kwcRow.LF()) {
			if (kwcRow.D.Length > 0) {
				s += kwcRow.D + ": ";
			}
		}
		if (!kwcRow.NF()) {
			if (kwcRow.E.Length > 0) {
				s += kwcRow.E;
			}
		}
		ZTFB.B(A, s);
		if (!kwcRow.RF()) {
			if (kwcRow.G.Length > 0) {
				YTFB.B(A, kwcRow.G);
			}
		}
		if (!kwcRow.PF()) {
			if (kwcRow.F.Length > 0) {
				XTFB.B(A, kwcRow.F);
			}
		}
		if (!kwcRow.TF()) {
			if (kwcRow.H.Length > 0) {
				WTFB.B(A, VU(kwcRow.H));
			}
		}
		if (!kwcRow.VF()) {
			if (kwcRow.I.Length > 0) {
				VTFB.B(A, kwcRow.I);
			}
		}
		if (KT(kwcRow, "444")) {
			UTFB.B(A, BID.B(1043441));
		}
		if (KT(kwcRow, "710")) {
			TTFB.B(A, BID.B(1043441));
		}
		// L is written only when positive, and is cast to ushort.
		if (kwcRow.L > 0) {
			STFB.B(A, (ushort) kwcRow.L);
			RTFB.B(A, true);
		}
		// The percentages M, N, S, X, CB and HB each go through ZU with their own code and are
		// followed by their presence flag.
		if (LS(kwcRow.M)) {
			A = ZU(A, "9916", kwcRow.M) as TP1DDeclarationFormulaire_TP1DTP_128;
			QTFB.B(A, true);
		}
		if (LS(kwcRow.N)) {
			A = ZU(A, "9923", kwcRow.N) as TP1DDeclarationFormulaire_TP1DTP_128;
			PTFB.B(A, true);
		}
		// Owner status is 2 when UM RW8428 is nine zeros, otherwise 3 for a share S strictly
		// between 0 and 100, otherwise 1.
		int ownerStatus = 1;
		if (JS(UM, "RW8428").Equals("000000000")) {
			ownerStatus = 2;
		} else {
			if (kwcRow.S > 0 && kwcRow.S < 100) {
				ownerStatus = 3;
			}
		}
		OTFB.B(A, Convert.ToString(ownerStatus));
		// For each share strictly between 0 and 100, the matching identifier (Q, V, AB or FB) is
		// written only when it is exactly nine characters.
		if (kwcRow.S > 0 && kwcRow.S < 100) {
			if (!kwcRow.LG()) {
				if (kwcRow.Q.Length == 9) {
					NTFB.B(A, kwcRow.Q);
				}
			}
			A = ZU(A, "9932", kwcRow.S) as TP1DDeclarationFormulaire_TP1DTP_128;
			MTFB.B(A, true);
		}
		if (kwcRow.X > 0) {
			if (kwcRow.X < 100) {
				if (!kwcRow.VG()) {
					if (kwcRow.V.Length == 9) {
						LTFB.B(A, kwcRow.V);
					}
				}
				A = ZU(A, "9937", kwcRow.X) as TP1DDeclarationFormulaire_TP1DTP_128;
				KTFB.B(A, true);
			}
		}
		if (kwcRow.CB > 0) {
			if (kwcRow.CB < 100) {
				if (!kwcRow.FH()) {
					if (kwcRow.AB.Length == 9) {
						JTFB.B(A, kwcRow.AB);
					}
				}
				A = ZU(A, "9943", kwcRow.CB) as TP1DDeclarationFormulaire_TP1DTP_128;
				ITFB.B(A, true);
			}
		}
		if (kwcRow.HB > 0) {
			if (kwcRow.HB < 100) {
				if (!kwcRow.PH()) {
					if (kwcRow.FB.Length == 9) {
						HTFB.B(A, kwcRow.FB);
					}
				}
				A = ZU(A, "9946", kwcRow.HB) as TP1DDeclarationFormulaire_TP1DTP_128;
				GTFB.B(A, true);
			}
		}
		// WB takes SB whenever PI() is false, on either branch of the LS(UB) test.
		kwcRow.VB = kwcRow.TB + kwcRow.UB;
		if (LS(kwcRow.UB)) {
			if (!kwcRow.PI()) {
				kwcRow.WB = kwcRow.SB;
			}
		} else {
			if (!kwcRow.PI()) {
				kwcRow.WB = kwcRow.SB;
			}
		}
		kwcRow.JC = kwcRow.HC + kwcRow.IC;
		// With a non-zero FWC UD, DE is set to 1 and each field pair is joined as first-second. A
		// joined value of any length but 16 (7 + 1 + 8 characters passes) is blanked.
		if (fwcRow != null) {
			if (LS(fwcRow.UD)) {
				fwcRow.DE = 1;
				if (!fwcRow.OG()) {
					if (!fwcRow.QG()) {
						fwcRow.VD = fwcRow.GB + "-" + fwcRow.HB;
						if (fwcRow.VD.Length != 16) {
							fwcRow.VD = "";
						}
					}
				}
				if (!fwcRow.GH()) {
					if (!fwcRow.IH()) {
						fwcRow.WD = fwcRow.PB + "-" + fwcRow.QB;
						if (fwcRow.WD.Length != 16) {
							fwcRow.WD = "";
						}
					}
				}
				if (!fwcRow.YH()) {
					if (!fwcRow.AI()) {
						fwcRow.XD = fwcRow.YB + "-" + fwcRow.ZB;
						if (fwcRow.XD.Length != 16) {
							fwcRow.XD = "";
						}
					}
				}
				if (!fwcRow.QI()) {
					if (!fwcRow.SI()) {
						fwcRow.YD = fwcRow.HC + "-" + fwcRow.IC;
						if (fwcRow.YD.Length != 16) {
							fwcRow.YD = "";
						}
					}
				}
				if (!fwcRow.IJ() && !fwcRow.KJ()) {
					fwcRow.ZD = fwcRow.QC + "-" + fwcRow.RC;
					if (fwcRow.ZD.Length != 16) {
						fwcRow.ZD = "";
					}
				}
				if (!fwcRow.AK()) {
					if (!fwcRow.CK()) {
						fwcRow.AE = fwcRow.ZC + "-" + fwcRow.AD;
						if (fwcRow.AE.Length != 16) {
							fwcRow.AE = "";
						}
					}
				}
				if (!fwcRow.SK()) {
					if (!fwcRow.UK()) {
						fwcRow.BE = fwcRow.ID + "-" + fwcRow.JD;
						if (fwcRow.BE.Length != 16) {
							fwcRow.BE = "";
						}
					}
				}
				if (!fwcRow.KL()) {
					if (!fwcRow.ML()) {
						fwcRow.CE = fwcRow.RD + "-" + fwcRow.SD;
						if (fwcRow.CE.Length != 16) {
							fwcRow.CE = "";
						}
					}
				}
			}
		}
		// The HWC pairs are joined the same way, but are gated on the FWC UD total, which already
		// includes the HWC amounts.
		if (hwcRow != null) {
			if (LS(fwcRow.UD)) {
				fwcRow.DE = 1;
				if (!hwcRow.RC()) {
					if (!hwcRow.TC()) {
						hwcRow.WB = hwcRow.J + "-" + hwcRow.K;
						if (hwcRow.WB.Length != 16) {
							hwcRow.WB = "";
						}
					}
				}
				if (!hwcRow.JD()) {
					if (!hwcRow.LD()) {
						hwcRow.XB = hwcRow.S + "-" + hwcRow.T;
						if (hwcRow.XB.Length != 16) {
							hwcRow.XB = "";
						}
					}
				}
				if (!hwcRow.BE()) {
					if (!hwcRow.DE()) {
						hwcRow.YB = hwcRow.BB + "-" + hwcRow.CB;
						if (hwcRow.YB.Length != 16) {
							hwcRow.YB = "";
						}
					}
				}
				if (!hwcRow.TE()) {
					if (!hwcRow.VE()) {
						hwcRow.ZB = hwcRow.KB + "-" + hwcRow.LB;
						if (hwcRow.ZB.Length != 16) {
							hwcRow.ZB = "";
						}
					}
				}
				if (!hwcRow.LF()) {
					if (!hwcRow.NF()) {
						hwcRow.AC = hwcRow.TB + "-" + hwcRow.UB;
						if (hwcRow.AC.Length != 16) {
							hwcRow.AC = "";
						}
					}
				}
			}
		}
		// A fresh financial-information object is set on A and read back. It is then serialized to
		// XML, extended with one element per mapping row, deserialized and set again.
		TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres financial = FTFB.B();
		CTFB.B(A, financial);
		TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres current = ETFB.B(A);
		XmlDocument doc = SPC.BV(CV(current));
		XmlElement root = doc.DocumentElement;
		double amount = 0;
		int count = 0;
		string source;
		foreach (DataRow row in ZPC.WDB.BUD.Rows) {
			// A mapping row needs FormulaName and TaxCell. Its source is SourceField, or Variable
			// when SourceField is empty, and rows with neither are skipped.
			if (!row.IsNull("FormulaName") && !row.IsNull("TaxCell")) {
				if (row["FormulaName"].ToString().Length!=0 && row["TaxCell"].ToString().Length != 0) {
					source = "";
					if (!row.IsNull("SourceField") && row["SourceField"].ToString().Length>0) {
						source = row["SourceField"].ToString();
					}
					else {
						if (row.IsNull("Variable")) {
							continue;
						}
						if (row["Variable"].ToString().Length == 0) {
							continue;
						}
						source = row["Variable"].ToString();
					}
					// Cells of the TP1SchA formula are read with mode -1; all others use the
					// record's RN.
					int mode = RN;
					if (((string)row["FormulaName"]).Equals("TP1" + "SchA")) {
						mode = -1;
					}
					// The source decides the kind of element: a count, a two-decimal amount, a
					// flag or trimmed text. Unknown sources add nothing, and each element is named
					// after the row's TaxForm.
					switch (source) {
						case "TP1" + "D":
						
						case "T3" + "D":
						
						case "TP1" + "SchE":
							count = KS((string) row["FormulaName"], (string) row["TaxCell"], mode);
							// A zero count adds no element.
							if (count == 0) {
								continue;
							}
							XmlElement countNode = doc.CreateElement((string) row["TaxForm"]);
							countNode.InnerText = Convert.ToString(count);
							root.AppendChild(countNode);
							continue;
							
						case "TP1" + "SchA":
						
						case "T3" + "SchA":
							amount = IS((string) row["FormulaName"], (string) row["TaxCell"], mode);
							amount = Math.Round(amount, 2);
							// Amounts are rounded to cents and left out when within 0.02 of zero:
							// 0.02 is dropped, while 0.03 is written as 0.03.
							if (LS(amount) && (amount > 0.02 || amount < -0.02)) {
								XmlElement amountNode = doc.CreateElement((string) row["TaxForm"]);
								amountNode.InnerText = string.Format("{0:f2}", amount);
								root.AppendChild(amountNode);
							}
							continue;
							
						case "TP1" + "PdTP":
						
						case "T3" + "PdTP":
						
						case "TP1" + "SchR":
						
						case "TP1" + "SchV":
						
						case "TP1" + "SchW":
						
						case "TP1" + "Sched6":
						
						case "TP1" + "H":
						
						case "TP1" + "K":
							if (KT((string) row["FormulaName"], (string) row["TaxCell"], mode)) {
								XmlElement flagNode = doc.CreateElement((string) row["TaxForm"]);
								flagNode.InnerText = BID.B(1043441);
								root.AppendChild(flagNode);
							}
							continue;
							
						case "TP1Constantes":
						
						case "T3Constantes":
							string text = JS((string) row["FormulaName"], (string) row["TaxCell"], mode);
							if (text.Length != 0) {
								XmlElement textNode = doc.CreateElement((string) row["TaxForm"]);
								textNode.InnerText = text.Trim();
								root.AppendChild(textNode);
							}
							break;
							
						default:
							continue;

					}
				}
			}
		}
		// XmlSerializer ignores elements whose TaxForm name matches no member of the type, so only
		// mapped names reach the result.
		TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres result = AV(
			doc, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres))) as TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres;
		CTFB.B(A, result);
		return A;
	}
	/// <summary>
	/// Finds the FWC row for record A in the engine RGD.TB and returns true when its UD lies
	/// outside -0.0001..0.0001; no matching row gives false.
	/// </summary>
	static public bool SJB(int A) {
		TaxQCDataRep data = RGD.TB.QB as TaxQCDataRep;
		TaxQCDataRep.FWC row = null;
		foreach (DataRow dataRow in data.FWC.Rows) {
			row = dataRow as TaxQCDataRep.FWC;
			if (row.C==A) {
				break;
			}
		}
		if (row != null && row.C != A) row = null;
		if (row != null) {
			if (row.UD > -0.0001) {
				return !(row.UD < 0.0001);
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Applies the same test to the five HWC amounts that QJB adds to FWC UD; with no matching row
	/// the total is 0 and the result is false.
	/// </summary>
	static public bool TJB(int A) {
		TaxQCDataRep data = RGD.TB.QB as TaxQCDataRep;
		TaxQCDataRep.HWC row = null;
		foreach (DataRow dataRow in data.HWC.Rows) {
			row = dataRow as TaxQCDataRep.HWC;
			if (row.C==A) {
				break;
			}
		}
		if (row != null && row.C != A) row = null;
		double total = 0;
		if (row != null) {
			total = row.L + row.U + row.DB + row.MB + row.VB;
		}
		return !(total > -0.0001) || !(total < 0.0001);
	}
	/// <summary>
	/// Clears every XWC row of the engine RGD.TB. C and D are zeroed directly, then AE sets each
	/// column to 0 for double and int columns and to an empty string otherwise.
	/// </summary>
	static public void UJB() {
		ZGD engine = RGD.TB;
		TaxQCDataRep data = engine.QB as TaxQCDataRep;
		for (int i = 0; i < data.XWC.Rows.Count; i++) {
			TaxQCDataRep.XTC row = data.XWC.Rows[i] as TaxQCDataRep.XTC;
			row.C = 0;
			row.D = 0;
			foreach (DataColumn col in data.XWC.Columns) {
				if (col.DataType == typeof(double)) {
					engine.AE(data.XWC, col.ColumnName, i, 0d);
				} else if (col.DataType == typeof(int)) {
				engine.AE(data.XWC, col.ColumnName, i, 0);
				} else {
				engine.AE(data.XWC, col.ColumnName, i, "");
				}
			}
		}
	}
	/// <summary>
	/// Copies this record's KWC row into XWC row A. The Row and ID columns get A and kwcRow.B, Line
	/// is not written, and every other column takes the KWC value of the same name, or a type
	/// default when that value is null.
	/// </summary>
	public void VJB(int A)  {
		N.AE(taxData.XWC, "F3114" + "Row", A, A);
		N.AE(taxData.XWC, "F3114" + "ID", A, kwcRow.B);
		foreach (DataColumn col in taxData.XWC.Columns) {
			if (!col.ColumnName.Equals("F3114" + "Row")) {
				if (!col.ColumnName.Equals("F3114" + "Line")) {
					if (!col.ColumnName.Equals("F3114" + "ID")) {
						// DataRow.IsNull(string) throws for a name missing from the KWC table, so
						// every other XWC column must also exist in KWC.
						if (!kwcRow.IsNull(col.ColumnName)) {
							N.AE(taxData.XWC, col.ColumnName, A, kwcRow[col.ColumnName]);
						}  else {
							if (col.DataType == typeof(double)) {
								N.AE(taxData.XWC, col.ColumnName, A, 0.0);
							} else if (col.DataType == typeof(int)) {
								N.AE(taxData.XWC, col.ColumnName, A, 0);
							} else {
								N.AE(taxData.XWC, col.ColumnName, A, "");
							}
						}
					}
				}
			}
		}
		return ;
	}
}

}
