/*
 * Abstract base for a family of calculators that fill computed fields on data rows reached through
 * N.KD, leaving the jurisdiction-specific pieces to the abstract members that subclasses supply.
 * The constructor holds the RD flag of the passed object while it subscribes three handlers,
 * caches the lookup source through BW and copies static constants into DB; DW detaches those
 * handlers again. HW chains many steps into one WDB row and ends by handing control to the
 * subclass through HP. The counting properties and LW, MW and NW walk the same dependant rows,
 * skipping rows where XB() is true and reading a birth year from the first four characters of an
 * eight-character E. QW turns stored start and end strings into a fraction of the year and caches
 * it in PD, QD, RD and SD.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace ZenleRex.TaxEngine
{
	namespace A
	{
		/// <summary>
		/// Class for UPC brief data API.
		/// </summary>
		public abstract partial class UPC : TPC
		{
			private int DD;
			/// <summary>
			/// Set true by the constructor and false by DW, so it tracks whether the event handlers
			/// are attached.
			/// </summary>
			private bool ED;
			private string FD;
			/// <summary>
			/// Fixed at construction from a comparison of XO; HW uses it to decide whether Q and P
			/// keep their values.
			/// </summary>
			private bool GD;
			/// <summary>
			/// Backs EW and starts false; ID backs FW and starts true.
			/// </summary>
			private bool HD;
			private bool ID;

			/// <summary>
			/// Lookup source for both CW overloads, set by BW from N.IC only while N.GC is true and
			/// null otherwise; CW does not check it, so call CW only while KD is true.
			/// </summary>
			protected ZenleRex.TaxEngine.A.ZGD JD;
			protected bool KD;
			/// <summary>
			/// The three delegate instances are kept in fields so that DW can remove exactly the
			/// instances the constructor added.
			/// </summary>
			private RGD.QGD LD;
			private ZenleRex.TaxEngine.A.ZGD.VGD MD;
			private ZenleRex.TaxEngine.A.ZGD.XGD ND;
			private bool TD;
			private double UD;
			private bool VD;
			private double WD;
			private bool YD;
			private bool ZD;
			private bool AE;
			private bool BE;

			/// <summary>
			/// Method api
			/// <p>Use this method to set the UsingSCHCEIC flag for PA.
			/// </summary>
			/// <param name="A">Whether to use SCHCEIC</param>
			public abstract void FP(bool A);

			/// <summary>
			/// Method api
			/// <p>this method is used to determine whether the state supported
			/// or not
			/// @param		String, aState
			/// @return 	boolean
			/// </summary>
			public abstract bool GP(string A);

			/// <summary>
			/// Abstract method
			/// <p> Code that is executed to finish off calculations before
			/// returning the output.
			/// </summary>
			public abstract void HP();

			/// <summary>
			/// Method api
			/// <p>
			/// Use this method to set the flag on whether a state uses the base
			/// state EIC amount or not.
			/// </summary>
			/// <param name="A">use base state EIC</param>
			public abstract void IP(bool A);

			/// <summary>
			/// Use this Property to retrieve the state Subtractions from Income.
			/// </summary>
			/// <returns>State Subtractions From Income.</returns>
			public abstract double KP
			{
				get;
				set;
			}
			
			/// <summary>
			/// Use this Property to retrieve the Additions to Income values.
			/// </summary>
			/// <returns>State Additions to Income.</returns>
			public abstract double LP
			{
				get;
			}

			protected abstract void VP(int A);

			protected abstract double YP
			{
				get;
			}

			protected abstract double ZP
			{
				set;
			}

			protected abstract double AQ
			{
				get;
			}

			protected abstract double BQ
			{
				get;
			}

			protected abstract double CQ
			{
				get;
			}

			protected abstract double DQ
			{
				get;
			}

			/// <summary>
			/// Returns a flag indicating whether or not state supports
			/// state forms data input
			/// </summary>
			/// @return 	true or false
			public bool EW
			{
				get
				{
					return HD;
				}
				set
				{
					HD = value;
				}
			}
			
			/// <summary>
			/// Returns a flag indicating whether or not state supports
			/// state forms data input
			/// </summary>
			/// @return 	true or false
			public bool FW
			{
				get
				{
					return ID;
				}
				set
				{
					ID = value;
				}
			}

			/// <summary>
			/// JW sets this true on entry and clears it on every path that zeroes Q.FB.
			/// </summary>
			protected bool OD = true;
			/// <summary>
			/// Cached QW result; -1 means empty because QW reuses it only when positive, and QD, RD
			/// and SD hold the start, end and state strings it was computed for.
			/// </summary>
			private double PD = -1.0;
			private string QD = "";
			private string RD = "";
			private string SD = "";
			protected bool XD = true;
			protected string CE = "";
			protected string DE = "";
			protected int EE = -1;

			public UPC(ZGD A, int B) : base(A)
			{
				ED = true;
				HD = false;
				ID = true;
				// RD is raised for the whole setup and restored in finally, so the previous value
				// comes back even if a step throws.
				bool wasUpdating = A.RD;
				A.RD = true;
				try
				{
					N = A;
					BW();
					// Each R event makes AW rerun BW, so JD and KD follow later changes on N.
					N.R += new ZGD.YGD(AW);
					MD = new ZGD.VGD(TAB);
					LD = new RGD.QGD(WAB);
					ND = new ZGD.XGD(XAB);
					N.N += MD;
					RGD.T += LD;
					N.Q += ND;
					DD = B;
					if (!XO.Equals(BID.B(1043589)))
					{
						N.AE(BID.B(2524), BID.B(15666), 0.0);
					}
					// FD keeps the text form of ZGD.B taken at construction.
					FD = Convert.ToString(ZGD.B);
					GD = XO.Equals(BID.B(1043921));
					// These copies into DB run before VR, which comes last in the constructor.
					DB.W = KC;
					DB.GB = LC;
					DB.IB = MC;
					DB.VB = TC;
					DB.XB = UC;
					DB.EC = XC;
					DB.QD = YC;
					VR();
				}
				finally
				{
					A.RD = wasUpdating;
				}
			}

			/// <summary>
			/// Static values shared by every instance; the shown code reads PB in IW, ZB in NW and
			/// BD and CD in HW, and copies KC, LC, MC, TC, UC, XC and YC into DB.
			/// </summary>
			private static double OB = 10822;
			private static double PB = 10822;
			private static double QB = 2000;
			private static double RB = 2109;
			private static double SB = 10000;
			private static double TB = 1095;
			private static double UB = 2191;
			private static double VB = 4191;
			private static double WB = 5000;
			private static double XB = 368.94;
			private static double YB = 57375;
			private static double ZB = 5000;
			private static double AC = 50100;
			private static double BC = 3500;
			private static double CC = 46600;
			private static double DC = 45900;
			private static double EC = 2000;
			private static double FC = 0.0183;
			private static double GC = 839.97;
			private static double HC = 0.0147;
			private static double IC = 674.73;
			private static double JC = 69562;
			private static double KC = 69562;
			private static double LC = 6720;
			private static double MC = 33884;
			private static double NC = 10822;
			private static double OC = 12822;
			private static double PC = 6402;
			private static double QC = 19435;
			private static double RC = 4402;
			private static double SC = 6402;
			private static double TC = 4402;
			private static double UC = 2578;
			protected static double VC = 7546;
			protected static double WC = 11948;
			private static double XC = 7546;
			private static double YC = 24783;
			private static double ZC = 1119;
			private static double AD = 3268;
			private static double BD = 0.133333;
			private static double CD = 0.150198;

			private void AW()
			{
				BW();
			}

			/// <summary>
			/// Method api
			/// <p>Refreshes the tax data reference used by CW.</p>
			/// </summary>
			public void BW()
			{
				// KD mirrors N.GC, so subclasses can test it before calling CW.
				if (N.GC)
				{
					KD = true;
					JD = N.IC;
				}
				else
				{
					KD = false;
					JD = null;
				}
			}

			/// <summary>
			/// Method api
			/// </summary>
			/// <param name="A">Strign representation of the source schema</param>
			/// <param name="B">Id Number for the field</param>
			/// <returns></returns>
			protected double CW(string A, string B)
			{
				return JD.QE(A, B);
			}

			/// <summary>
			/// Method api
			/// </summary>
			/// <param name="A">Tax form type code</param>
			/// <param name="B">Source Schema</param>
			/// <param name="C">ID number for field</param>
			/// <returns></returns>
			protected double CW(string A, string B, int C)
			{
				return JD.QE(A, B, C);
			}

			/// <summary>
			/// Method api
			/// <p> Virtual method so to invoke child classes EIC calculation
			/// customization.
			/// </summary>
			/// <param name="A">Base state EIC flag</param>

			public virtual void EP(bool A)
			{

			}

			/// <summary>
			/// Method api
			/// <p> This method override stateCode method in TPC class
			/// to return code as generic since this will be a class family design
			/// </summary>
			/// <returns></returns>
			public override string OO()
			{
				return "";
			}

			/// <summary>
			/// Method api
			/// <p>Use this method when UPC classes are not being used. e.g. removing events.
			/// </summary>
			public void DW()
			{
				N.N -= MD;
				RGD.T -= LD;
				N.Q -= ND;
				ED = false;
			}

			/// <summary>
			/// Virtual method api
			/// <p>This method will determine whether it is OK to
			/// continue and produce an output for the caller.
			/// Each UPC class should override this method
			/// as needed.
			/// </summary>
			/// <returns>boolean indicating if it is OK</returns>
			public virtual bool GP(string A, string B, int C)
			{
				// The default ignores B and C and defers to the abstract single-argument overload.
				return GP(A);
			}

			public virtual void JP()
			{
			}

			/// <summary>
			/// Method api
			/// <p>Internal setup method.
			/// </summary>
			protected void GW()
			{
				// Takes row O from each of three tables for N.KD; a column whose type name matches
				// the first string is set to 0.0, one matching the second is set to integer 0, and
				// every other column keeps its value.
				RBB firstRow = LTY.B(N.KD).Rows[O] as RBB;
				SBB secondRow = KTY.B(N.KD).Rows[O] as SBB;
				TBB thirdRow = JTY.B(N.KD).Rows[O] as TBB;
			    foreach (DataColumn column in firstRow.Table.Columns)
				{
					if (column.DataType.ToString().Equals(BID.B(1051488)))
					{
						firstRow[column.ColumnName] = 0.0;
					}
					else if (column.DataType.ToString().Equals(BID.B(1051515)))
					{
						firstRow[column.ColumnName] = 0;
					}
				}
			    foreach (DataColumn column in secondRow.Table.Columns)
				{
					if (column.DataType.ToString().Equals(BID.B(1051488)))
					{
						secondRow[column.ColumnName] = 0.0;
					}
					else if (column.DataType.ToString().Equals(BID.B(1051515)))
					{
						secondRow[column.ColumnName] = 0;
					}
				}
			    foreach (DataColumn column in thirdRow.Table.Columns)
				{
					if (column.DataType.ToString().Equals(BID.B(1051488)))
					{
						thirdRow[column.ColumnName] = 0.0;
					}
					else if (column.DataType.ToString().Equals(BID.B(1051515)))
					{
						thirdRow[column.ColumnName] = 0;
					}
				}
				// After the reset, calls OO on form index 0 of the given kind when N.GF finds one.
				SPC form = N.GF(BID.B(1135), 0);
				if (form != null)
				{
					form.OO();
				}
			}

			protected virtual void MP()
			{
			}

			/// <summary>
			/// This method handles some state specific fields and includes
			/// some data from other tax form types.
			/// </summary>
			private void HW()
			{
				WDB creditRow = ZJY.B(N.KD).Rows[O] as WDB;
				// Returns early when row O is not a WDB, so every field below keeps its previous
				// value.
				if (creditRow == null)
				{
					return;
				}
				MZ();
				creditRow.C = Q.D;
				creditRow.E = creditRow.C + creditRow.D;
				creditRow.F = Q.PD;
				double amount = 0.0;
				creditRow.G = IT(V.P, BD) + IT(HT(V.N, V.P), CD);
				amount = IS(BID.B(1632), BID.B(38872));
				bool wasUpdating = N.UD;
				N.UD = true;
				try
				{
					if (KT(creditRow, BID.B(48142)))
					{
						if (creditRow.I > amount)
						{
							if (!N.JD)
							{
								creditRow.I = amount;
							}
						}
					}
					else if (!PS(creditRow.I, amount))
					{
						creditRow.I = amount;
					}
				}
				finally
				{
					N.UD = wasUpdating;
				}
				TZ();
				amount = 0.0;
				amount += creditRow.F;
				amount += creditRow.G;
				amount += creditRow.H;
				amount += creditRow.I;
				// K totals F, G, H and I, and L is E minus K floored at zero; for example, E 5000
				// and K 6200 give L 0.
				creditRow.K = amount;
				amount = creditRow.E - creditRow.K;
				creditRow.L = amount < 0.0 ? 0.0 : amount;
				GZ();
				// M takes the smaller of DB and GB.
				creditRow.M = creditRow.DB < creditRow.GB ? creditRow.DB : creditRow.GB;
				creditRow.N = HT(creditRow.L, creditRow.M);
				creditRow.N += IS(BID.B(1358), BID.B(31091));
				amount = IT(creditRow.U, 0.15);
				// V is capped at 750, so an IT result of 900 stores 750.
				creditRow.V = amount > 750.0 ? 750.0 : amount;
				if (LS(R.R) || LS(R.S))
				{
					AY();
				}
				SZ();
				creditRow.X = creditRow.S + creditRow.T + creditRow.V;
				if (!GD)
				{
					if (!XO.Equals(BID.B(1044476)))
					{
						creditRow.Q = 0.0;
						creditRow.P = 0.0;
					}
				}
				// Both branches clear Q, the second also clears P, and each records a different
				// message through N.EF: the first when LS holds for Q and NS for P, the second
				// when Q exceeds P.
				if (LS(creditRow.Q) && NS(creditRow.P))
				{
					creditRow.Q = 0.0;
					N.EF(NPC.C, OPC.LB);
				}
				else if (creditRow.Q > creditRow.P)
				{
					creditRow.P = creditRow.Q = 0.0;
					N.EF(NPC.C, OPC.MB);
				}
				amount = IT(creditRow.Q, 0.666667);
				double limit = IT(creditRow.P, 0.066667);
				// O takes the smaller of the two IT results.
				creditRow.O = amount < limit ? amount : limit;
				amount = creditRow.N - creditRow.X - creditRow.O;
				MZ();
				// When LS holds for D, amount is replaced by an IS value and the N minus X minus O
				// result is dropped.
				if (LS(creditRow.D))
				{
					amount = IS(BID.B(1232), BID.B(2817));
				}
				string formCode = N.GF(BID.B(1632), 0)
					?.OO();
				// Y is written, floored at zero, only when NS holds for this IS value; otherwise
				// it keeps its previous value.
				if (NS(IS(BID.B(1632), BID.B(38608))))
				{
					creditRow.Y = amount < 0.0 ? 0.0 : amount;
				}
				creditRow.BB = creditRow.Z + creditRow.AB;
				creditRow.CB = creditRow.W + creditRow.Y + creditRow.BB + IS(CQY.B(N.KD), BID.B(18893));
				// The CB total is also stored in S.C before HP lets the subclass finish and SW
				// runs.
				S.C = creditRow.CB;
				HP();
				SW();
			}

			private double IW
			{
				get
				{
					// Returns PB unchanged when N.BC is set; otherwise passes PB to IT together
					// with the PW fraction, which is QW with A false.
					if (N.BC)
					{
						return PB;
					}
					return IT(PB, PW);
				}
			}

			private void JW()
			{
            	JZ taxpayerRow = GQY.B(N.KD).Rows[O] as JZ;
                OD = true;
                taxpayerRow.D = IW;
                // When JT is false or UP is true, control falls to the end, where OD is cleared
                // and Q.FB is zeroed; only the return after the failed KT(Q, ...) test can leave
                // Q.FB nonzero.
                if (JT)
				{
					if (!UP)
					{
						// When KT does not report E, E is chosen as 2000 or 0 by the checks below;
						// when it does, any value other than 2000 or 0 is reset, so 1500 becomes
						// 0.
						if (!KT(taxpayerRow, BID.B(5479)))
						{
							if (N.GC && KT(N.HC, BID.B(1827), BID.B(43452)))
							{
								taxpayerRow.E = 2000;
							}
							else if (!NS(N.QE(BID.B(2033), BID.B(2649))))
							{
								taxpayerRow.E = 2000;
							}
							else
							{
								taxpayerRow.E = 0.0;
							}
						}
						else if (!PS(taxpayerRow.E, 2000) && !PS(taxpayerRow.E, 0.0))
						{
							taxpayerRow.E = 0.0;
						}
						// H adds E and D; Q.FB then comes from HT of H and U.PB and, when N.BC is
						// set, is passed to IT again with the OW fraction.
						taxpayerRow.H = taxpayerRow.E + taxpayerRow.D;
						Q.FB = HT(taxpayerRow.H, U.PB);
						if (N.BC)
						{
							Q.FB = IT(Q.FB, OW);
						}
						if (N.GC)
						{
							if (!WY)
							{
								if (!KT(N.HC, BID.B(1773), BID.B(42999)))
								{
									OD = false;
									Q.FB = 0.0;
								}
							}
						}
						if (!KT(Q, BID.B(42999)))
						{
							return;
						}
						OD = false;
						Q.FB = 0.0;
						return;
					}
				}
				OD = false;
				Q.FB = 0.0;
			}

			protected bool KW
			{
				get
				{
					// True at the first kept dependant whose year difference from ZGD.B is under 6
					// and for which HC() is true or J is empty: a difference of 4 qualifies and 6
					// does not. Convert.ToInt32 throws FormatException when the four characters
					// are not digits.
					foreach (DataRow row in NPY.B(N.KD).Rows)
					{
						BZ dependant = row as BZ;
						if (!dependant.XB())
						{
							if (dependant.E.Length == 8)
							{
								int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
								if (ZGD.B - birthYear < 6 && (dependant.HC() || dependant.J.Length == 0))
								{
									return true;
								}
							}
						}
					}
					return false;
				}
			}

			protected virtual int NP
			{
				get
				{
					double first = IS(BID.B(1933), BID.B(15542));
					double second = IS(BID.B(1881), BID.B(47508));
					// Because && binds tighter than ||, the count runs when JT is false, or when
					// N.GC is set and the first value exceeds the second; otherwise the property
					// returns -1.
					if (!JT || N.GC && first > second)
					{
						int count = 0;
						string firstName = JS(BID.B(239), BID.B(5531));
						string lastName = JS(BID.B(239), BID.B(5518));
						foreach (DataRow row in NPY.B(N.KD).Rows)
						{
							BZ dependant = row as BZ;
							if (!dependant.XB())
							{
								if (dependant.E.Length == 8)
								{
									int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
									// Counts a dependant whose year difference is 18 or less
									// unless both F and G equal the names read through JS.
									if (ZGD.B - birthYear <= 18 && (!dependant.F.Equals(firstName) || !dependant.G.Equals(lastName)))
									{
										count++;
									}
								}
							}
						}
						return count;
					}
					return - 1;
				}
			}

			protected virtual int OP
			{
				get
				{
					JZ taxpayerRow = GQY.B(N.KD).Rows[O] as JZ;
					double income = P.OB;
					double threshold = U.PB;
					// The result is -1 only when N.GC is set and P.OB is at or below U.PB.
					if (!N.GC || (N.GC && income > threshold))
					{
						int count = 0;
						foreach (DataRow row in NPY.B(N.KD).Rows)
						{
							BZ dependant = row as BZ;
							if (!dependant.XB())
							{
								if (dependant.E.Length == 8)
								{
									int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
									bool matchesTaxpayer = false;
									// matchesTaxpayer is true only when LS holds for U, WB() and
									// ZB() are both false, and the dependant's F equals the
									// taxpayer's J.
									if (LS(taxpayerRow.U))
									{
										if (!taxpayerRow.WB())
										{
											if (!dependant.ZB())
											{
												if (dependant.F.Equals(taxpayerRow.J))
												{
													matchesTaxpayer = true;
												}
											}
										}
									}
									// This test is strictly under 18, while NP allows 18. A
									// non-matching dependant with LC() false and L equal to either
									// value is skipped; the others count only if PC() or GAB(N)
									// holds and, in that case, HC() is true or J is empty.
									if (ZGD.B - birthYear < 18)
									{
										if (!matchesTaxpayer && !dependant
											.LC() && (dependant.L.Equals(BID.B(1043450)) || dependant.L.Equals(BID.B(1043441))))
										{
											continue;
										}
										if (dependant.PC() || GAB(dependant.N))
										{
											if (!dependant.HC() && dependant.J.Length != 0)
											{
												continue;
											}
											count++;
										}
									}
								}
							}
						}
						return count;
					}
					return - 1;
				}
			}

			protected virtual int PP
			{
				get
				{
					JZ taxpayerRow = GQY.B(N.KD).Rows[O] as JZ;
					double income = P.OB;
					double threshold = U.PB;
					if (!N.GC || (N.GC && income > threshold))
					{
						int count = 0;
						foreach (DataRow row in NPY.B(N.KD).Rows)
						{
							BZ dependant = row as BZ;
							if (!dependant.XB())
							{
								int birthYear;
								// birthYear is assigned only after the length check passes, so
								// Substring never runs on a shorter E. The rest selects the
								// dependants that OP skips through its L test and that would also
								// pass OP's PC/GAB and HC/J tests.
								if (dependant.E.Length == 8 && (ZGD.B - (birthYear = Convert.ToInt32(dependant.E.Substring(0, 4)))
									 < 18 && !dependant.LC() && (dependant.L.Equals(BID.B(1043450)) || dependant.L.Equals(BID.B(1043441))) && (dependant
									.PC() || GAB(dependant.N)) && (dependant.HC() || dependant.J.Length == 0)))
								{
									bool matchesTaxpayer = false;
									if (LS(taxpayerRow.U))
									{
										if (!taxpayerRow.WB() && !dependant.ZB())
										{
											if (dependant.F.Equals(taxpayerRow.J))
											{
												matchesTaxpayer = true;
											}
										}
									}
									if (!matchesTaxpayer)
									{
										count++;
									}
								}
							}
						}
						return count;
					}
					return - 1;
				}
			}

			private void LW()
			{
				// When KT reports the field, an entered CC is only capped at 22000, a message may
				// be recorded, and nothing is recomputed.
				if (KT(Q, BID.B(43339)))
				{
					if (Q.CC > 22000)
					{
						Q.CC = 22000;
					}
					if (DE.Equals(BID.B(43358)))
					{
						N.EF(NPC.A, OPC.VM);
					}
					return;
				}
				bool apply;
				// apply is false only when JT and N.GC are set and P.OB does not exceed U.PB; in
				// that case CC is zeroed instead of totalled.
				if (JT && N.GC)
				{
					apply = P.OB > U.PB;
				}
				else
				{
					apply = true;
				}
				double total = 0.0;
				foreach (DataRow row in NPY.B(N.KD).Rows)
				{
					BZ dependant = row as BZ;
					if (!dependant.XB())
					{
						if (dependant.E.Length == 8)
						{
							int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
							// Dependants under 18 with LC() false and L equal to the value add V
							// up to 1000 and skip the next test; any other dependant aged 16 or
							// younger adds V up to 500. Both apply only when FD() is false, so V
							// values of 1200 and 300, one of each kind, add 1300.
							if (!dependant.LC() && dependant.L.Equals(BID.B(1043450)) && ZGD.B - birthYear < 18)
							{
								if (!dependant.FD())
								{
									total += dependant.V <= 1000 ? dependant.V : 1000;
								}
								continue;
							}
							if (ZGD.B - birthYear <= 16 && !dependant.FD())
							{
								total += dependant.V <= 500 ? dependant.V : 500;
							}
						}
					}
				}
				bool wasUpdating = N.UD;
				N.UD = true;
				// CC is written only when PS reports a difference from the new value, and UD is
				// held raised during the write.
				if (apply)
				{
					if (!PS(Q.CC, total))
					{
						Q.CC = total;
					}
				}
				else if (!PS(Q.CC, 0.0))
				{
					Q.CC = 0.0;
				}
				N.UD = wasUpdating;
			}

			private void MW()
			{
				// Mirrors LW for QD, using W and HD(), but it also skips recomputing whenever N.JD
				// is set.
				if (KT(Q, BID.B(44059)) || N.JD)
				{
					if (Q.QD > 22000)
					{
						Q.QD = 22000;
					}
					if (DE.Equals(BID.B(44044)))
					{
						N.EF(NPC.A, OPC.VM);
					}
					return;
				}
				bool apply;
				if (JT && N.GC)
				{
					apply = P.OB > U.PB;
				}
				else
				{
					apply = true;
				}
				double total = 0.0;
				foreach (DataRow row in NPY.B(N.KD).Rows)
				{
					BZ dependant = row as BZ;
					if (!dependant.XB())
					{
						if (dependant.E.Length == 8)
						{
							int birthYear = Convert.ToInt32(dependant.E.Substring(0, 4));
							if (!dependant.LC() && dependant.L.Equals(BID.B(1043450)) && ZGD.B - birthYear < 18)
							{
								if (!dependant.HD())
								{
									total += dependant.W <= 1000 ? dependant.W : 1000;
								}
								continue;
							}
							if (ZGD.B - birthYear <= 16 && !dependant.HD())
							{
								total += dependant.W <= 500 ? dependant.W : 500;
							}
						}
					}
				}
				bool wasUpdating = N.UD;
				N.UD = true;
				if (apply)
				{
					if (!PS(Q.QD, total))
					{
						Q.QD = total;
					}
				}
				else if (!PS(Q.QD, 0.0))
				{
					Q.QD = 0.0;
				}
				N.UD = wasUpdating;
			}

			private void NW(double A)
			{
				double firstTotal = 0.0;
				double secondTotal = 0.0;
				foreach (DataRow row in NPY.B(N.KD).Rows)
				{
					BZ dependant = row as BZ;
					// countSecond is true when ZC() holds, and otherwise only when S differs from
					// the value.
					bool countSecond = !dependant.ZC() ? (!dependant.S.Equals(BID.B(1043574))) : true;
					bool countFirst = dependant.DD() || (!dependant.U.Equals(BID.B(1043574)));
					if (countFirst && !dependant.BD())
					{
						// Each counted dependant with BD() false adds T up to ZB, so a T of 7000
						// adds 5000; the second total adds R up to LP, and the abstract LP is read
						// on each pass.
						if (dependant.T <= ZB)
						{
							firstTotal += dependant.T;
						}
						else
						{
							firstTotal += ZB;
						}
					}
					if (countSecond)
					{
						if (!dependant.XC())
						{
							if (dependant.R <= LP)
							{
								secondTotal += dependant.R;
							}
							else
							{
								secondTotal += LP;
							}
						}
					}
				}
				bool wasUpdating = N.UD;
				N.UD = true;
				// A is passed to IT with each total, and the results go to Q.MC and Z.IC while the
				// raw totals go to Q.PC and the KP setter, all with UD raised.
				Q.PC = firstTotal;
				Q.MC = IT(firstTotal, A);
				KP = secondTotal;
				Z.IC = IT(secondTotal, A);
				N.UD = wasUpdating;
			}

			/// <summary>
			/// With A true, QW ignores the stored start and end strings, so only N.BC can make OW
			/// differ from 1.
			/// </summary>
			protected float OW => QW(true);

			protected float PW => QW(false);
			
			private float QW(bool A)
			{
				try
				{
					string startDate = "";
					string endDate = "";
					bool flagged = KT(CB, BID.B(11170));
					if (!A)
					{
						if (!U.NG())
						{
							startDate = JS(U, BID.B(47779));
						}
						if (!U.PG())
						{
							endDate = JS(U, BID.B(47798));
						}
					}
					// Returns 1 without caching when there is no end string, N.BC is clear, and
					// either there is no start string or KT reports the flag on CB.
					if ((startDate.Length == 0 || flagged) && (endDate.Length == 0 && !N.BC))
					{
						return 1f;
					}
					string state = JS(U, BID.B(47226));
					// PD is reused only when it is positive and the start, end and state strings
					// all match the previous computation.
					if (PD > 0 && QD.Equals(startDate) && RD.Equals(endDate) && SD.Equals(state))
					{
						return (float)PD;
					}
					DateTime start = new DateTime(ZGD.B, 1, 1);
					if (startDate.Length > 0)
					{
						// The first two characters are the month and the next two the day, all in
						// year ZGD.B.
						int month = Convert.ToInt32(startDate.Substring(0, 2));
						int day = Convert.ToInt32(startDate.Substring(2, 2));
						start = new DateTime(ZGD.B, month, day);
					}
					DateTime end = new DateTime(ZGD.B, 12, 31);
					if (endDate.Length > 0)
					{
						int month = Convert.ToInt32(endDate.Substring(0, 2));
						int day = Convert.ToInt32(endDate.Substring(2, 2));
						end = new DateTime(ZGD.B, month, day);
					}
					DateTime cutoff = new DateTime(ZGD.B, 12, 31);
					if (N.BC)
					{
						cutoff = N.CC;
					}
					TimeSpan span = end.Subtract(start);
					// The cutoff is the year's last day, or N.CC when N.BC is set; it shortens the
					// span only when it lies strictly between start and end.
					if (cutoff < end)
					{
						if (cutoff > start)
						{
							span = cutoff.Subtract(start);
						}
					}
					float daysInYear = SPC.WS;
					// The day count includes both ends, so a span of 89 days gives 90 divided by
					// SPC.WS.
					float ratio = (span.Days + 1) / daysInYear;
					// A ratio outside 0 to 1, such as an end two or more days before the start,
					// becomes 1.
					if (ratio < 0f || ratio > 1f)
					{
						ratio = 1f;
					}
					PD = ratio;
					QD = startDate;
					RD = endDate;
					SD = state;
					return ratio;
				}
				catch (Exception)
				{
					return 1f;
				}
			}
		}
	}
}
