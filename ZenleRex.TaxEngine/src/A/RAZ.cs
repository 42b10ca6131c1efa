/*
 * Computes one rental property's figures and its form output, for the property whose rows carry a
 * given index. The constructor finds that property's rental, schedule and schedule-A rows and the
 * shared totals row. On its first call, SPP runs InitializeFields, which copies values through a
 * question map read once from an embedded XML table and held in a static cache. After that first
 * call, each call to SPP recomputes the class allowance lines, the rental totals, the totals row
 * and the schedule total. Both QE overloads run the base step and then SPP, and FPP builds the
 * form object, including an XML block driven by a second map. The static helpers look up rows
 * through UTZ.FP, not through an instance.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex;
using ZenleRex.TaxEngine;
using MRQXML = ZenleRex.TaxEngine.MRQXML;

namespace A
{
	/// <summary>
	/// Each instance method reads rentalRow without a null test, so the rental table must hold a
	/// row before any of them runs.
	/// </summary>
	public class RAZ : QKM
	{
		/// <summary>
		/// Each loop leaves its field set to the matching row. If nothing matches, it holds the
		/// last row of the table (the schedule row holds null), and if the table is empty it holds null.
		/// </summary>
		public RAZ(NTZ engine, int index) : base(engine, index)
		{
			// The cast uses as, so an engine whose OP is not a TaxQCDataRep leaves dataRep null
			// and the next line throws.
			dataRep = engine.OP as TaxQCDataRep;
			foreach (DataRow dataRow in dataRep.TP128.Rows)
			{
				rentalRow = (dataRow as TaxQCDataRep.TFZ);
				if (rentalRow.Z == index)
				{
					break;
				}
			}
			foreach (DataRow scheduleDataRow in dataRep.TP1086_23_12.Rows)
			{
				scheduleRow = (scheduleDataRow as TaxQCDataRep.NFZ);
				if (scheduleRow.Z == index)
				{
					break;
				}
			}
			if (scheduleRow != null && scheduleRow.Z != index)
			{
				scheduleRow = null;
			}
			foreach (DataRow scheduleADataRow in dataRep.TP1086_23_12A.Rows)
			{
				scheduleARow = (scheduleADataRow as TaxQCDataRep.DFZ);
				if (scheduleARow.Z == index)
				{
					break;
				}
			}
			// Row 0 of TP128T is taken whatever the index is, so every instance writes to the same
			// totals row. An empty TP128T makes this line throw.
			totalsRow = (dataRep.TP128T.Rows[0] as TaxQCDataRep.KQZ);
			// Starting at false makes the first SPP call run InitializeFields once for this
			// instance.
			fieldsInitialized = false;
		}

		/// <summary>
		/// Loads the map table the first time it is read and keeps a copy in the static cache, so
		/// every instance shares one load. Each map row links a Field-Champ and Q-No pair to a
		/// Data-Som table and column.
		/// </summary>
		private static DataTable QuestionMap
		{
			get
			{
				if (RAZ.questionMapCache != null)
					return RAZ.questionMapCache;
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(KV.FBX + "TP128_Q_15_D.xml");
				DataSet dataSet = new DataSet();
				dataSet.ReadXml(manifestResourceStream);
				RAZ.questionMapCache = dataSet.Tables["TP_128_Q_15_D"].Copy();
				return RAZ.questionMapCache;
			}
		}
		/// <summary>
		/// Returns true as soon as OHX is false for any one of MZ, GX or YB.
		/// </summary>
		public override bool GE
		{
			get
			{
				return !this.OHX(this.rentalRow.MZ) || !this.OHX(this.rentalRow.GX) || !this.OHX(this.rentalRow.YB);
			}
		}
		protected override bool UZX
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Copies every mapped question into its data column and then fills the derived lines. SPP
		/// runs it once per instance, and QE runs it again when Q31 changes. It ends with
		/// ApplyOwnershipShare, so the share scales the values that were just copied in.
		/// </summary>
		private void InitializeFields()
		{
			DataTable questionMap = RAZ.QuestionMap;
			string fieldName = "";
			string questionNo = "";
			string tableName = "";
			string columnName = "";

			foreach (DataRow dataRow in questionMap.Rows)
			{
				fieldName = (string)dataRow["Field-Champ"];
				questionNo = (string)dataRow["Q-No"];
				tableName = (string)dataRow["Data-Som table"];
				columnName = (string)dataRow["Data-Som name"];
				// TO reads the answer by field name and question number at row HD, and TM writes
				// that answer to the mapped table and column at the same row.
				base.A.TM(tableName, columnName, HD, base.A.TO(fieldName, questionNo, HD));
			}
			// Sums the three inputs listed in Line67Fields. QE recomputes this same sum whenever
			// one of them is edited.
			base.A.TM("t776p1", "t776p1_67", HD, KHX(base.A.BM.T776P1, "t776p1_L9365A", HD) + KHX(base.A.BM.T776P1, "t776p1_L9936A", HD) + KHX(base.A.BM.T776P1, "t776p1_L9945A", HD));
			// Sums the three inputs listed in Line213Fields. QE recomputes it whenever one of them
			// changes.
			base.A.TM("t776p1", "t776p1_213", HD, KHX(base.A.BM.T776P1, "t776p1_L9696A", HD) + KHX(base.A.BM.T776P1, "t776p1_L9766A", HD) + KHX(base.A.BM.T776P1, "t776p1_L9900A", HD));
			// There is no else branch here, so Q29 keeps its previous value when t776p1_121 is
			// "non". QE instead writes t776p1_PC in that case.
			if (!this.XHX(base.A.BM.T776P1, "t776p1_121", HD).Equals("non"))
			{
				base.A.TM(this.dataRep.TP128, "Q29", HD, this.KHX(base.A.BM.T776P1, "t776p1_A", HD));
			}
			string image = XHX(base.A.BM.T776P1, "t776p1_CA_IM", HD);
			base.A.TM(this.dataRep.TP128, "Q30_IM", HD, CHX(image));

			// Removes the M text from O when O contains it. TB and XH are tested before Length is
			// read. Example: M "12 Main" and O "12 Main, Apt 3" give ", Apt 3", which stays ", Apt
			// 3" after Trim. The comma branch then gives " Apt 3", and it removes every comma in
			// O, not only the first.
			if (!rentalRow.TB() && rentalRow.M.Length > 0 && !rentalRow.XH() && rentalRow.O.Length > 0 && rentalRow.O.Contains(rentalRow.M))
			{
				rentalRow.O = rentalRow.O.Replace(rentalRow.M, "");
				rentalRow.O = rentalRow.O.Trim();
				if (rentalRow.O.StartsWith(","))
				{
					rentalRow.O = rentalRow.O.Replace(",", "");
				}
			}
			ApplyOwnershipShare();
		}
		/// <summary>
		/// Multiplies the stored value at row NC of every mapped F2, F3 or F4 column by V / 100.
		/// Example: V 50 and a stored 200 give 100. When V is 0 or 150, nothing is scaled. Each
		/// call multiplies what is already stored, so it depends on fresh values having just been
		/// copied in.
		/// </summary>
		private void ApplyOwnershipShare()
		{
			DataTable questionMap = RAZ.QuestionMap;
			string columnName = "";
			double share = 0.0;
			if (this.ZHX(this.rentalRow.V))
			{
				share = this.rentalRow.V / 100.0;
			}
			// share is already a fraction here (V / 100), so this test accepts values up to 1.
			// Only the groups F2 to F4 are scaled.
			if (share > 0.0 && share <= 1.0)
			{
				foreach (DataRow dataRow in questionMap.Rows)
				{
					columnName = (string)dataRow["Data-Som name"];
					if (columnName.StartsWith("F"))
					{
						int lineGroup = 0;
						if (int.TryParse(columnName.Substring(1, 1), out lineGroup) && lineGroup > 1 && lineGroup < 5)
						{
							this.ZUX(this.dataRep.TP128, columnName, NC, this.KHX(this.dataRep.TP128, columnName, NC) * share);
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs the base step, then copies only the map row whose Q-No equals field and whose
		/// Field-Champ equals section. It then refreshes GX, the three derived t776p1 lines, Q29
		/// and Q30_IM, and finally calls SPP.
		/// </summary>
		public override string QE(string section, string field)
		{
			string result = base.QE();
			DataTable questionMap = RAZ.QuestionMap;
			string fieldName = "";
			string questionNo = "";
			string tableName = "";
			string columnName = "";
			foreach (DataRow dataRow in questionMap.Rows)
			{
				fieldName = (string)dataRow["Field-Champ"];
				questionNo = (string)dataRow["Q-No"];
				if (questionNo.Equals(field) && fieldName.Equals(section))
				{
					tableName = (string)dataRow["Data-Som table"];
					columnName = (string)dataRow["Data-Som name"];
					this.A.TM(tableName, columnName, HD, this.A.TO(fieldName, questionNo, HD));
					// An F column is scaled on its own here and ends the search, so a change to it
					// never reaches the Q31 test below. An F column whose digit is not 2 to 4 is
					// copied without scaling.
					if (columnName.StartsWith("F"))
					{
						double share = 0.0;
						if (this.ZHX(this.rentalRow.V))
						{
							share = this.rentalRow.V / 100.0;
						}
						if (share > 0.0 && share <= 1.0)
						{
							int lineGroup = 0;
							if (int.TryParse(columnName.Substring(1, 1), out lineGroup) && lineGroup > 1 && lineGroup < 5)
							{
								this.ZUX(this.dataRep.TP128, columnName, NC, this.KHX(this.dataRep.TP128, columnName, NC) * share);
							}
						}
						break;
					}
					// A change to Q31 copies the mapped fields in again and applies the share once to every F2 to F4 column.
					if (columnName.Equals("Q31"))
					{
						this.InitializeFields();
					}
					break;
				}
			}
			// GX is taken from PN.GP on every call, whether or not a map row matched.
			this.rentalRow.GX = PN.GP;
			// Each sum below is recomputed only when the edited field is one of its inputs.
			string[] line67Fields = RAZ.Line67Fields;
			for (int i = 0; i < line67Fields.Length; i++)
			{
				string line67Field = line67Fields[i];
				if (line67Field.Equals(field))
				{
					this.A.TM("t776p1", "t776p1_67", HD, this.KHX(this.A.BM.T776P1, "t776p1_L9365A", HD) + this.KHX(this.A.BM.T776P1, "t776p1_L9936A", HD) + this.KHX(this.A.BM.T776P1, "t776p1_L9945A", HD));
					break;
				}
			}
			string[] line213Fields = RAZ.Line213Fields;
			for (int j = 0; j < line213Fields.Length; j++)
			{
				string line213Field = line213Fields[j];
				if (line213Field.Equals(field))
				{
					this.A.TM("t776p1", "t776p1_213", HD, this.KHX(this.A.BM.T776P1, "t776p1_L9696A", HD) + this.KHX(this.A.BM.T776P1, "t776p1_L9766A", HD) + this.KHX(this.A.BM.T776P1, "t776p1_L9900A", HD));
					break;
				}
			}
			string[] line570Fields = RAZ.Line570Fields;
			for (int k = 0; k < line570Fields.Length; k++)
			{
				string line570Field = line570Fields[k];
				if (line570Field.Equals(field))
				{
					this.A.TM("t776p1", "t776p1_570_1", HD, this.KHX(this.A.BM.T776P1, "t776p1_AA", HD));
					break;
				}
			}
			// Unlike InitializeFields, the "non" case writes t776p1_PC into Q29, so Q29 is always
			// refreshed here.
			if (!this.XHX(this.A.BM.T776P1, "t776p1_121", HD).Equals("non"))
			{
				this.A.TM(this.dataRep.TP128, "Q29", HD, this.KHX(this.A.BM.T776P1, "t776p1_A", HD));
			}
			else
			{
				this.A.TM(this.dataRep.TP128, "Q29", HD, this.KHX(this.A.BM.T776P1, "t776p1_PC", HD));
			}
			if (field.Equals("t776p1_CA_IM"))
			{
				string image = XHX(this.A.BM.T776P1, "t776p1_CA_IM", HD);
				this.A.TM(this.dataRep.TP128, "Q30_IM", HD, CHX(image));
			}
			// SPP runs last so the totals reflect the field just written. On the first call it
			// also runs InitializeFields.
			SPP();
			return result;
		}
		/// <summary>
		/// Adds to the base list one message for each address or identity check that fails, all
		/// tagged "[Q29]". Q31 must not be empty, Q30_IM must be exactly 2 characters and Q30_PC
		/// exactly 6. D is passed to VHX only when it has 8 or more characters, so a 7-character D
		/// raises no message.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection YE
		{
			get
			{
				StringCollection stringCollection = base.YE;
				string address = "";
				// The address is built as in FPP but with a comma separator. The trailing comma
				// makes it non-empty when only M is set.
				if (!rentalRow.TB() && rentalRow.M.Length > 0)
				{
					address = address + rentalRow.M + ",";
				}
				if (!rentalRow.XH() && rentalRow.O.Length > 0)
				{
					address += rentalRow.O;
				}
				if (address.Length == 0)
				{
					stringCollection.Add(YZZ.R(LZZ.PROF_ADDR1, "[Q29]"));
				}
				if (XHX(rentalRow, "Q31").Length == 0)
				{
					stringCollection.Add(YZZ.R(LZZ.PROF_ADDR2, "[Q29]"));
				}
				if (XHX(rentalRow, "Q30_IM").Length != 2)
				{
					stringCollection.Add(YZZ.R(LZZ.PROF_ADDR3, "[Q29]"));
				}
				if (XHX(rentalRow, "Q30_PC").Length != 6)
				{
					stringCollection.Add(YZZ.R(LZZ.PROF_ADDR4, "[Q29]"));
				}
				if (!rentalRow.KU() && rentalRow.D.Length >= 8 && !VHX(rentalRow.D))
				{
					stringCollection.Add(YZZ.Q(LZZ.SIN_NOT_VALID2, rentalRow.D, "[Q29]"));
				}

				return stringCollection;
			}
		}
		/// <summary>
		/// Runs the base step and then SPP, so the derived values are refreshed after it.
		/// </summary>
		public override string QE()
		{
			string result = base.QE();
			SPP();
			return result;
		}
		/// <summary>
		/// Writes the amount scaled by V / 100 to the t776p1 field. When ZHX rejects V, the full
		/// amount is written. Example: V 40 and amount 1000 write 400, while V 120 gives a share of
		/// 1.2, which falls outside 0 to 1 and writes 0. ApplyOwnershipShare instead leaves values
		/// unscaled when the share is out of range.
		/// </summary>
		protected override void SZX(string field, double amount)
		{
			double share = 1.0;
			if (this.ZHX(this.rentalRow.V))
			{
				share = this.rentalRow.V / 100.0;
			}
			if (share < 0.0 || share > 1.0)
			{
				share = 0.0;
			}
			this.OOP("t776p1", field, amount * share);
		}
		/// <summary>
		/// Works through four stages in order: the one-time field setup, the class check, each
		/// class row's lines, and then the rental, totals and schedule sums. Each stage reads what
		/// the one before it wrote.
		/// </summary>
		public void SPP()
		{
			if (!this.fieldsInitialized)
			{
				this.InitializeFields();
				this.fieldsInitialized = true;
			}
			// Tracks which VC entries have already appeared. If rows 1 and 3 both hold the same
			// class, row 1 gets E from DMP, and row 3 raises CCA_CLASS_DUP and has its G zeroed. A
			// class that matches no VC entry leaves E unchanged.
			bool[] classUsed = new bool[QKM.VC.Length];
			for (int i = 0; i < QKM.VC.Length; i++)
			{
				classUsed[i] = false;
			}
			for (int j = 1; j <= QKM.DC; j++)
			{
				double ccaClass = this.BOP("t776p1", "t776p1_L9936G" + j.ToString());
				if (this.ZHX(ccaClass))
				{
					for (int k = 0; k < QKM.VC.Length; k++)
					{
						if (!classUsed[k] && ccaClass == QKM.VC[k])
						{
							classUsed[k] = true;
							this.OOP("t776p1", "t776p1_L9936E" + j.ToString(), this.DMP(ccaClass));
						}
						else if (classUsed[k] && ccaClass == QKM.VC[k])
						{
							this.A.CB(GZZ.Z, LZZ.CCA_CLASS_DUP, Convert.ToString(ccaClass));
							this.OOP("t776p1", "t776p1_L9936G" + j.ToString(), 0.0);
							break;
						}
					}
				}
				else
				{
					// A row without a class gets E 0, so its allowance below works out to 0.
					this.OOP("t776p1", "t776p1_L9936E" + j.ToString(), 0.0);
				}
			}
			DataTable rentalTable = dataRep.TP128;
			// Both tests are read once before the loop. When WUX reports t776p1_9s5 or
			// t776p1_L9936B as set, the matching computed lines are not written for any row, and
			// the stored values stand.
			bool allowanceEntered = this.WUX("t776p1", "t776p1_9s5", NC);
			bool adjustmentEntered = this.WUX("t776p1", "t776p1_L9936B", NC);
			for (int l = 1; l <= QKM.DC; l++)
			{
				double classNumber = BOP("t776p1", "t776p1_L9936G" + l.ToString());
				double openingBalance = BOP("t776p1", "t776p1_L9936J" + l.ToString());
				double additions = BOP("t776p1", "t776p1_L9936L" + l.ToString());
				double acceleratedAdditions = BOP("t776p1", "t776p1_L9936L" + l.ToString() + "_1");
				double dispositions = BOP("t776p1", "t776p1_L9936K" + l.ToString());
				// M is the opening balance plus additions minus dispositions. Example: J 10000, L
				// 2000 and K 500 give M 11500.
				OOP("t776p1", "t776p1_L9936M" + l.ToString(), openingBalance + additions - dispositions);
				double reducedAdditions = MUX(dispositions + acceleratedAdditions, additions);
				// RPP gives the factor for this class number. It multiplies the M_2 line on the
				// next lines.
				double incentiveFactor = this.RPP(classNumber);
				OOP("t776p1", "t776p1_L9936M" + l.ToString() + "_1", reducedAdditions);
				OOP("t776p1", "t776p1_L9936M" + l.ToString() + "_2", incentiveFactor * MUX(acceleratedAdditions, reducedAdditions));
				double netAdditions = MUX(additions, dispositions + acceleratedAdditions);
				if (!adjustmentEntered)
				{
					// VM is saved and then restored in finally, so the flag returns to its earlier
					// value even if POP or OOP throws.
					bool vm = A.VM;
					try
					{
						A.VM = true;
						// N gets half the net additions when POP accepts the row and 0 otherwise.
						// Example: net additions of 3000 give N 1500.
						if (this.POP(l, netAdditions))
						{
							OOP("t776p1", "t776p1_L9936N" + l.ToString(), netAdditions / 2.0);
						}
						else
						{
							OOP("t776p1", "t776p1_L9936N" + l.ToString(), 0.0);
						}
						OOP("t776p1", "t776p1_L9937A" + l.ToString(), MUX(BOP("t776p1", "t776p1_L9936M" + l.ToString()) + BOP("t776p1", "t776p1_L9936M" + l.ToString() + "_2"), BOP("t776p1", "t776p1_L9936N" + l.ToString())));
					}
					finally
					{
						this.A.VM = vm;
					}
				}
				// The allowance is 9937A times E read as a percentage. Example: 9937A 10000 and E
				// 4 give 400. It uses the 9937A just written, or the stored value when an
				// adjustment was entered.
				double allowance = BOP("t776p1", "t776p1_L9937A" + l.ToString()) * BOP("t776p1", "t776p1_L9936E" + l.ToString()) / 100.0;
				if (!allowanceEntered)
				{
					bool vm = A.VM;
					try
					{
						A.VM = true;
						// Writes straight into row NC of TP128, and only when HHX returns false
						// for the stored value and the allowance.
						if (!HHX(rentalTable.Rows[NC]["t776p1_L9936C" + l.ToString()], allowance))
						{
							rentalTable.Rows[NC]["t776p1_L9936C" + l.ToString()] = allowance;
						}
					}
					finally
					{
						this.A.VM = vm;
					}
				}
				// This applies even when an allowance was entered. A stored C above the computed
				// allowance is lowered to it, so an entered 600 becomes 400, while an entered 300
				// stays.
				if (rentalTable != null && allowance < BOP("t776p1", "t776p1_L9936C" + l.ToString()))
				{
					bool vm = A.VM;
					try
					{
						A.VM = true;
						if (!HHX(rentalTable.Rows[NC]["t776p1_L9936C" + l.ToString()], allowance))
						{
							rentalTable.Rows[NC]["t776p1_L9936C" + l.ToString()] = allowance;
						}
					}
					finally
					{
						this.A.VM = vm;
					}
				}
				// D is M minus the final C. Example: 11500 minus 400 gives 11100.
				OOP("t776p1", "t776p1_L9936D" + l.ToString(), BOP("t776p1", "t776p1_L9936M" + l.ToString()) - BOP("t776p1", "t776p1_L9936C" + l.ToString()));
			}
			// YB holds the sum of C over all DC rows. GE checks it, and SZ is capped from it
			// below.
			double totalAllowance = 0.0;
			for (int m = 1; m <= QKM.DC; m++)
			{
				totalAllowance += BOP("t776p1", "t776p1_L9936C" + m.ToString());
			}
			rentalRow.YB = totalAllowance;
			// Each value in this chain reads the ones computed before it, so the order of these
			// lines matters. NP scales JP by OUX only when V is above 0 and at most 100; otherwise
			// it takes JP whole.
			rentalRow.PP = rentalRow.KP + rentalRow.XP;
			rentalRow.AP = rentalRow.GP + rentalRow.LP;
			rentalRow.MP = (rentalRow.LX + rentalRow.AX + rentalRow.YX + rentalRow.VX + rentalRow.JX + rentalRow.NX + rentalRow.CX + rentalRow.DX + rentalRow.EX + rentalRow.KP + rentalRow.XP);
			rentalRow.YP = (rentalRow.OP + rentalRow.BP + rentalRow.HP + rentalRow.UP + rentalRow.RP + rentalRow.FP + rentalRow.QP + rentalRow.WP + rentalRow.IP + rentalRow.GP + rentalRow.LP);
			rentalRow.VP = MUX(rentalRow.MP, rentalRow.YP);
			rentalRow.JP = rentalRow.GX - rentalRow.VP;
			if (rentalRow.V > 0.0 && rentalRow.V <= 100.0)
			{
				rentalRow.NP = OUX(rentalRow.JP, rentalRow.V / 100.0);
			}
			else
			{
				rentalRow.NP = rentalRow.JP;
			}
			rentalRow.TP = rentalRow.NP - rentalRow.DP;
			rentalRow.XZ = rentalRow.TP + rentalRow.KZ;
			rentalRow.MZ = rentalRow.XZ - rentalRow.PZ;
			rentalRow.BZ = rentalRow.MZ;
			rentalRow.UZ = rentalRow.MZ;
			// When UZ is negative, SZ is 0. Otherwise SZ is YB capped at UZ. Example: UZ 5000 and
			// YB 7000 give SZ 5000 and RZ 0, while UZ -200 gives SZ 0 and RZ -200.
			rentalRow.SZ = rentalRow.YB;
			if (rentalRow.UZ < 0.0)
			{
				rentalRow.SZ = 0.0;
			}
			else if (rentalRow.SZ > rentalRow.UZ)
			{
				rentalRow.SZ = rentalRow.UZ;
			}
			rentalRow.RZ = rentalRow.UZ - rentalRow.SZ;
			// The totals row applies the same cap to the Q23 and Q72 values from EHX over TP128. U
			// is then copied to TP_D TD1BC_126.
			totalsRow.Z = EHX(dataRep.TP128, "Q23");
			totalsRow.O = totalsRow.Z + totalsRow.M;
			totalsRow.B = EHX(dataRep.TP128, "Q72");
			if (totalsRow.O < 0.0)
			{
				totalsRow.B = 0.0;
			}
			else if (totalsRow.B > totalsRow.O)
			{
				totalsRow.B = totalsRow.O;
			}
			totalsRow.U = totalsRow.O - totalsRow.B;
			ZUX(dataRep.TP_D, "TD1BC_126", totalsRow.U);
			// Q74 takes t776p1_570_1, which QE fills from t776p1_AA when a Line570Fields input
			// changes.
			ZUX(dataRep.TP_D, "Q74", EHX(dataRep.TP128, "t776p1_570_1"));
			// The cap comes after V has been used. In this run a V over 100 took the else branch,
			// so NP equals JP, and later runs scale by 1.0.
			if (rentalRow.V > 100.0)
			{
				rentalRow.V = 100.0;
			}
			// OM sums eight schedule columns. The block below adds the same five schedule-A
			// columns that WPP sums, and QPP later reads the result.
			if (scheduleRow != null)
			{
				scheduleRow.OM = (scheduleRow.GX + scheduleRow.EX + scheduleRow.HP + scheduleRow.AP + scheduleRow.XZ + scheduleRow.FZ + scheduleRow.JZ + scheduleRow.ZM);
			}
			// The += dereferences scheduleRow as well, so both rows must be present.
			if (scheduleARow != null && scheduleRow != null)
			{
				scheduleRow.OM += (scheduleARow.L + scheduleARow.XX + scheduleARow.RX + scheduleARow.VX + scheduleARow.PP);
			}
		}
		/// <summary>
		/// Returns 2.3333333333333335 for 54 or 43.1, 1.0 for 53 or 43.2, 0.8181818181818182 for
		/// 50, 1.5 for 55 and 0.5 for any other class. HHX does each comparison.
		/// </summary>
		protected double RPP(double ccaClass)
		{
			if (HHX(ccaClass, 54.0) || HHX(ccaClass, 43.1))
			{
				return 2.3333333333333335;
			}
			if (HHX(ccaClass, 53.0) || HHX(ccaClass, 43.2))
			{
				return 1.0;
			}
			if (HHX(ccaClass, 50.0))
			{
				return 0.8181818181818182;
			}
			if (HHX(ccaClass, 55.0))
			{
				return 1.5;
			}
			return 0.5;
		}
		/// <summary>
		/// Fills the form object in place and returns it. This covers identity and address fields,
		/// optional values written only when present, co-owner blocks, the ownership code, the
		/// combined schedule strings and the Informations_financieres block built through XML.
		/// </summary>
		public MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 FPP(MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 form, byte sequenceNumber)
		{
			form.ZG = sequenceNumber;
			form.ZGSpecified = true;
			form.Z6 = "1";
			form.Z8 = ORX(PN.B);
			form.Z9 = ORX(PN.U);
			form.Z11 = Convert.ToString(PN.P);
			string name = RSX(KX.Z);
			// Both names are cut to their first 30 characters, so a 35-character name loses its
			// last 5.
			if (name.Length > 30)
			{
				name = name.Substring(0, 30);
			}
			form.Z15 = name;
			name = RSX(KX.M);
			if (name.Length > 30)
			{
				name = name.Substring(0, 30);
			}
			form.Z14 = name;
			string address = "";
			if (!rentalRow.TB() && rentalRow.M.Length > 0)
			{
				address = address + rentalRow.M + " ";
			}
			if (!rentalRow.XH() && rentalRow.O.Length > 0)
			{
				address += rentalRow.O;
			}
			// The address uses a space as separator here, where YE uses a comma.
			form.Z16 = address;
			if (!rentalRow.OH() && rentalRow.U.Length > 0)
			{
				form.Z18 = rentalRow.U;
			}
			if (!rentalRow.ZH() && rentalRow.B.Length > 0)
			{
				form.Z181 = rentalRow.B;
			}
			if (!rentalRow.HH() && rentalRow.S.Length > 0)
			{
				form.Z19 = ZRX(rentalRow.S);
			}
			if (!rentalRow.SH() && rentalRow.R.Length > 0)
			{
				form.Z20 = rentalRow.R;
			}
			if (WUX(rentalRow, "Q27"))
			{
				form.Z32 = MRQXML.indicateur.Item1;
			}
			if (WUX(rentalRow, "Q28"))
			{
				form.Z33 = MRQXML.indicateur.Item1;
			}
			if (rentalRow.L > 0)
			{
				form.Z34 = (ushort)rentalRow.L;
				form.Z34Specified = true;
			}
			if (this.ZHX(rentalRow.A))
			{
				// URX writes the value into the form and returns the form. The matching Specified
				// flag is set because XmlSerializer writes a value-type member only when that flag
				// is true.
				form = (URX(form, "Q34", rentalRow.A) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z36Specified = true;
			}
			if (this.ZHX(rentalRow.V))
			{
				form = (URX(form, "Q36", rentalRow.V) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z38Specified = true;
			}
			// The code is 2 when t776p1_121 is "non". Otherwise it is 3 when T is strictly between
			// 0 and 100, and 1 in every other case. Example: T 50 gives 3, and T 100 gives 1.
			int ownershipCode = 1;
			if (XHX(PN, "t776p1_121").Equals("non"))
			{
				ownershipCode = 2;
			}
			else if (rentalRow.T > 0.0 && rentalRow.T < 100.0)
			{
				ownershipCode = 3;
			}
			form.Z40 = Convert.ToString(ownershipCode);
			// A co-owner block needs a percentage strictly between 0 and 100. Its ID is copied
			// only when it has exactly 9 characters, but the percentage is written even without
			// the ID.
			if (rentalRow.T > 0.0 && rentalRow.T < 100.0)
			{
				if (!rentalRow.KU() && rentalRow.D.Length == 9)
				{
					form.Z50 = rentalRow.D;
				}
				form = (URX(form, "Q50", rentalRow.T) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z51Specified = true;
			}
			if (rentalRow.MX > 0.0 && rentalRow.MX < 100.0)
			{
				if (!rentalRow.RU() && rentalRow.PX.Length == 9)
				{
					form.Z55 = rentalRow.PX;
				}
				form = (URX(form, "Q54", rentalRow.MX) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z56Specified = true;
			}
			if (rentalRow.SX > 0.0 && rentalRow.SX < 100.0)
			{
				if (!rentalRow.CU() && rentalRow.HX.Length == 9)
				{
					form.Z60 = rentalRow.HX;
				}
				form = (URX(form, "Q58", rentalRow.SX) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z61Specified = true;
			}
			if (rentalRow.IX > 0.0 && rentalRow.IX < 100.0)
			{
				if (!rentalRow.BS() && rentalRow.QX.Length == 9)
				{
					form.Z65 = rentalRow.QX;
				}
				form = (URX(form, "Q62", rentalRow.IX) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128);
				form.Z66Specified = true;
			}
			// PP and AP are recomputed here as in SPP, so the form uses current sums. ZP takes TX
			// whenever QR returns false.
			rentalRow.PP = rentalRow.KP + rentalRow.XP;
			if (this.ZHX(rentalRow.XP))
			{
				if (!rentalRow.QR())
				{
					rentalRow.ZP = rentalRow.TX;
				}
			}
			else if (!rentalRow.QR())
			{
				rentalRow.ZP = rentalRow.TX;
			}
			rentalRow.AP = rentalRow.GP + rentalRow.LP;
			// scheduleRow.OM is read only when the row exists.
			if (scheduleRow != null && scheduleRow.OM > 0.0)
			{
				// IM becomes 1 when U passes WUX, or 3 when U does not but R does. Otherwise IM is
				// left as it was.
				if (!scheduleRow.TM() && this.WUX(scheduleRow.U))
				{
					scheduleRow.IM = 1;
				}
				else if (!scheduleRow.ZO() && this.WUX(scheduleRow.R))
				{
					scheduleRow.IM = 3;
				}
			}
			// Each pair is joined with three spaces and kept only when the result has exactly 16
			// characters. So a 10-character part and a 3-character part are kept, and any other
			// total length empties the field.
			if (scheduleRow != null && ZHX(scheduleRow.OM))
			{
				if (!scheduleRow.MH() && !scheduleRow.BH())
				{
					scheduleRow.BM = scheduleRow.WX + "   " + scheduleRow.IX;
					if (scheduleRow.BM.Length != 16)
					{
						scheduleRow.BM = "";
					}
				}
				if (!scheduleRow.DH() && !scheduleRow.TH())
				{
					scheduleRow.HM = scheduleRow.CX + "   " + scheduleRow.DX;
					if (scheduleRow.HM.Length != 16)
					{
						scheduleRow.HM = "";
					}
				}
				if (!scheduleRow.LU() && !scheduleRow.YU())
				{
					scheduleRow.UM = scheduleRow.OP + "   " + scheduleRow.BP;
					if (scheduleRow.UM.Length != 16)
					{
						scheduleRow.UM = "";
					}
				}
				if (!scheduleRow.RS() && !scheduleRow.QS())
				{
					scheduleRow.SM = scheduleRow.GP + "   " + scheduleRow.LP;
					if (scheduleRow.SM.Length != 16)
					{
						scheduleRow.SM = "";
					}
				}
				if (!scheduleRow.OR() && !scheduleRow.HR())
				{
					scheduleRow.RM = scheduleRow.TP + "   " + scheduleRow.KZ;
					if (scheduleRow.RM.Length != 16)
					{
						scheduleRow.RM = "";
					}
				}
				if (!scheduleRow.XF() && !scheduleRow.ZF())
				{
					scheduleRow.FM = scheduleRow.SZ + "   " + scheduleRow.RZ;
					if (scheduleRow.FM.Length != 16)
					{
						scheduleRow.FM = "";
					}
				}
				if (!scheduleRow.JF() && !scheduleRow.DF())
				{
					scheduleRow.QM = scheduleRow.YZ + "   " + scheduleRow.VZ;
					if (scheduleRow.QM.Length != 16)
					{
						scheduleRow.QM = "";
					}
				}
				if (!scheduleRow.GQ() && !scheduleRow.AQ())
				{
					scheduleRow.WM = scheduleRow.XM + "   " + scheduleRow.PM;
					if (scheduleRow.WM.Length != 16)
					{
						scheduleRow.WM = "";
					}
				}
			}
			// Schedule-A pairs follow the same 16-character rule, and only while the schedule
			// total passes ZHX.
			if (scheduleARow != null && scheduleRow != null && ZHX(scheduleRow.OM))
			{
				if (!scheduleARow.KZ() && !scheduleARow.PZ())
				{
					scheduleARow.ZP = scheduleARow.Q + "   " + scheduleARow.W;
					if (scheduleARow.ZP.Length != 16)
					{
						scheduleARow.ZP = "";
					}
				}
				if (!scheduleARow.VZ() && !scheduleARow.NZ())
				{
					scheduleARow.MP = scheduleARow.T + "   " + scheduleARow.KX;
					if (scheduleARow.MP.Length != 16)
					{
						scheduleARow.MP = "";
					}
				}
				if (!scheduleARow.QM() && !scheduleARow.IM())
				{
					scheduleARow.OP = scheduleARow.UX + "   " + scheduleARow.SX;
					if (scheduleARow.OP.Length != 16)
					{
						scheduleARow.OP = "";
					}
				}
				if (!scheduleARow.MO() && !scheduleARow.BO())
				{
					scheduleARow.BP = scheduleARow.AX + "   " + scheduleARow.YX;
					if (scheduleARow.BP.Length != 16)
					{
						scheduleARow.BP = "";
					}
				}
				if (!scheduleARow.DO() && !scheduleARow.TO())
				{
					scheduleARow.HP = scheduleARow.KP + "   " + scheduleARow.XP;
					if (scheduleARow.HP.Length != 16)
					{
						scheduleARow.HP = "";
					}
				}
			}
			MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres financialInformation = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres();
			form.Informations_financieres = financialInformation;
			// An empty Informations_financieres object is serialized to XML, child elements are
			// added, and SRX reads it back into the typed object that replaces it.
			XmlDocument xmlDocument = KV.RRX(FRX(form.Informations_financieres));
			XmlElement documentElement = xmlDocument.DocumentElement;
			double amount = 0.0;
			int count = 0;
			// Only map rows with both a Data-Som table and name take part. The value kind comes
			// from Req Name, else from Challenger Name, and rows with neither are skipped.
			foreach (DataRow dataRow in PV.LNX.TP128.Rows)
			{
				if (!dataRow.IsNull("Data-Som table") && !dataRow.IsNull("Data-Som name") && dataRow["Data-Som table"].ToString().Length > 0 && dataRow["Data-Som name"].ToString().Length > 0)
				{
					string valueType = "";
					if (!dataRow.IsNull("Req Name") && dataRow["Req Name"].ToString().Length > 0)
					{
						valueType = dataRow["Req Name"].ToString();
					}
					else if (!dataRow.IsNull("Challenger Name") && dataRow["Challenger Name"].ToString().Length > 0)
					{
						valueType = dataRow["Challenger Name"].ToString();
					}
					else
					{
						continue;
					}
					// Table t778qph1 is read at row -1 instead of HD.
					int rowIndex = HD;
					if (((string)dataRow["Data-Som table"]).Equals("t778qph1"))
					{
						rowIndex = -1;
					}
					// Kinds not listed add no element. Elements are appended in the order of the
					// map rows.
					switch (valueType)
					{
						case "restriction":
						case "HC_1450":
						case "restriction:":
							// A count is written only when PHX returns a nonzero value.
							count = this.PHX((string)dataRow["Data-Som table"], (string)dataRow["Data-Som name"], rowIndex);
							if (count != 0)
							{
								XmlElement countElement = xmlDocument.CreateElement((string)dataRow["Xml Name"]);
								countElement.InnerText = Convert.ToString(count);
								documentElement.AppendChild(countElement);
							}
							break;
						case "Vendeur":
						case "Designated person":
							amount = KHX((string)dataRow["Data-Som table"], (string)dataRow["Data-Som name"], rowIndex);
							// Rounding is to 2 decimals away from zero, so 12.345 becomes 12.35. A
							// value of 0.004 rounds to 0.00, which fails the 0.009 test and is
							// left out.
							amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
							if (ZHX(amount) && (amount > 0.009 || amount < -0.009))
							{
								XmlElement amountElement = xmlDocument.CreateElement((string)dataRow["Xml Name"]);
								amountElement.InnerText = string.Format("{0:0.00}", amount);
								documentElement.AppendChild(amountElement);
							}
							break;
						case "1":
							if (WUX((string)dataRow["Data-Som table"], (string)dataRow["Data-Som name"], rowIndex))
							{
								XmlElement indicatorElement = xmlDocument.CreateElement((string)dataRow["Xml Name"]);
								indicatorElement.InnerText = "1";
								documentElement.AppendChild(indicatorElement);
							}
							break;
						case "Entreprise":
						case "Enterprise":
						case "Trust":
						case "trust":
						case "HC_1460":
						case "Text":
							// The length test runs before Trim, so a value made only of spaces
							// still adds an empty element.
							name = XHX((string)dataRow["Data-Som table"], (string)dataRow["Data-Som name"], rowIndex);
							if (name.Length != 0)
							{
								XmlElement textElement = xmlDocument.CreateElement((string)dataRow["Xml Name"]);
								textElement.InnerText = name.Trim();
								documentElement.AppendChild(textElement);
							}
							break;
					}
				}
			}
			form.Informations_financieres = (this.SRX(xmlDocument, new XmlSerializer(typeof(MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres))) as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres);
			return form;
		}
		/// <summary>
		/// This is static, so it reaches the data through UTZ.FP. The OM it reads is the value SPP
		/// last stored for that schedule row.
		/// </summary>
		public static bool QPP(int index)
		{
			TaxQCDataRep taxQCDataRep = UTZ.FP.OP as TaxQCDataRep;
			TaxQCDataRep.NFZ scheduleRow = null;
			foreach (DataRow dataRow in taxQCDataRep.TP1086_23_12.Rows)
			{
				scheduleRow = (dataRow as TaxQCDataRep.NFZ);
				if (scheduleRow.Z == index)
				{
					break;
				}
			}
			// A property counts as having schedule data only when OM is at least 0.0001 away from
			// zero. If no schedule row matches the index, it returns false.
			return scheduleRow != null && scheduleRow.Z == index && (scheduleRow.OM <= -0.0001 || scheduleRow.OM >= 0.0001);
		}
		/// <summary>
		/// Sums the same five schedule-A columns that SPP adds into OM. Example: a total of 0.00005
		/// returns false, and an empty table returns false.
		/// </summary>
		public static bool WPP(int index)
		{
			TaxQCDataRep taxQCDataRep = UTZ.FP.OP as TaxQCDataRep;
			TaxQCDataRep.DFZ scheduleARow = null;
			foreach (DataRow dataRow in taxQCDataRep.TP1086_23_12A.Rows)
			{
				scheduleARow = (dataRow as TaxQCDataRep.DFZ);
				if (scheduleARow.Z == index)
				{
					break;
				}
			}
			double total = 0.0;
			if (scheduleARow != null)
			{
				total = scheduleARow.L + scheduleARow.XX + scheduleARow.RX + scheduleARow.VX + scheduleARow.PP;
			}
			return total <= -0.0001 || total >= 0.0001;
		}
		/// <summary>
		/// This resets every KEY128 row. A double column is set to 0.0, an int column to 0, and
		/// any other column to "".
		/// </summary>
		public static void IPP()
		{
			NTZ engine = UTZ.FP;
			TaxQCDataRep taxQCDataRep = engine.OP as TaxQCDataRep;
			// Works over the KEY128 rows already present by position and neither adds nor removes
			// any.
			for (int i = 0; i < taxQCDataRep.KEY128.Rows.Count; i++)
			{
				TaxQCDataRep.YUZ keyRow = taxQCDataRep.KEY128.Rows[i] as TaxQCDataRep.YUZ;
				keyRow.Z = 0;
				keyRow.M = 0;
				foreach (DataColumn dataColumn in taxQCDataRep.KEY128.Columns)
				{
					if (dataColumn.DataType == typeof(double))
					{
						engine.TM(taxQCDataRep.KEY128, dataColumn.ColumnName, i, 0.0);
					}
					else if (dataColumn.DataType == typeof(int))
					{
						engine.TM(taxQCDataRep.KEY128, dataColumn.ColumnName, i, 0);
					}
					else
					{
						engine.TM(taxQCDataRep.KEY128, dataColumn.ColumnName, i, "");
					}
				}
			}
		}
		/// <summary>
		/// Copies the rental row into KEY128 row rowIndex. SupportLevel gets rowIndex,
		/// SyncClientTag gets rentalRow.P, and SupportSubClientId is left untouched. Every other
		/// KEY128 column must also exist on the rental row, or DataRow.IsNull throws
		/// ArgumentException.
		/// </summary>
		public void GPP(int rowIndex)
		{
			this.A.TM(this.dataRep.KEY128, "SupportLevel", rowIndex, rowIndex);
			this.A.TM(this.dataRep.KEY128, "SyncClientTag", rowIndex, this.rentalRow.P);
			DataRow dataRow = this.dataRep.KEY128.Rows[rowIndex];
			foreach (object obj in this.dataRep.KEY128.Columns)
			{
				DataColumn dataColumn = (DataColumn)obj;
				if (!dataColumn.ColumnName.Equals("SupportLevel"))
				{
					if (!dataColumn.ColumnName.Equals("SupportSubClientId"))
					{
						if (!dataColumn.ColumnName.Equals("SyncClientTag"))
						{
							if (!this.rentalRow.IsNull(dataColumn.ColumnName))
							{
								this.A.TM(this.dataRep.KEY128, dataColumn.ColumnName, rowIndex, this.rentalRow[dataColumn.ColumnName]);
							}
							else
							{
								if (dataColumn.DataType == typeof(double))
								{
									this.A.TM(this.dataRep.KEY128, dataColumn.ColumnName, rowIndex, 0.0);
								}
								else if (dataColumn.DataType == typeof(int))
								{
									this.A.TM(this.dataRep.KEY128, dataColumn.ColumnName, rowIndex, 0);
								}
								else
								{
									this.A.TM(this.dataRep.KEY128, dataColumn.ColumnName, rowIndex, "");
								}
							}
						}
					}
				}
			}
		}

		private TaxQCDataRep dataRep;
		/// <summary>
		/// rentalRow, scheduleRow and scheduleARow are set once, by the constructor.
		/// </summary>
		private TaxQCDataRep.TFZ rentalRow;
		private TaxQCDataRep.KQZ totalsRow;
		private TaxQCDataRep.NFZ scheduleRow;
		private TaxQCDataRep.DFZ scheduleARow;
		/// <summary>
		/// Becomes true after SPP's first call, so later calls skip the full copy. QE can still
		/// call InitializeFields directly.
		/// </summary>
		private bool fieldsInitialized;
		private static char CarriageReturn = Convert.ToChar(13);
		/// <summary>
		/// This cache is shared by every instance. It is filled on first use and never cleared.
		/// </summary>
		private static DataTable questionMapCache = null;
		/// <summary>
		/// The t776p1_67 sum is recomputed by QE only when the edited field appears in this list.
		/// </summary>
		private static string[] Line67Fields = new string[]
		{
			"t776p1_L9365A",
			"t776p1_L9936A",
			"t776p1_L9945A"
		};
		private static string[] Line213Fields = new string[]
		{
			"t776p1_L9696A",
			"t776p1_L9766A",
			"t776p1_L9900A"
		};
		/// <summary>
		/// A match on any entry copies t776p1_AA into t776p1_570_1, which SPP passes on to TP_D
		/// Q74.
		/// </summary>
		private static string[] Line570Fields = new string[]
		{
			"t776p1_A",
			"t776p1_A",
			"t776p1_PC"
		};
	}
}
