/*
 * Drives one indexed instance of a form backed by TaxQCDataRep. The constructor picks that
 * instance's FX, CX and GX rows. The first recalculation applies cell labels loaded once from an
 * embedded XML resource. Both QN overloads call the base method, refresh the cells that depend on
 * the edited column and then run NIB, which derives per-line shares, running totals and capped
 * balances on the shared rows. IHB copies the same rows into a TP1D declaration object and appends
 * financial-information elements chosen by a netfile mapping table. The static helpers SIB and RIB
 * work on whichever block BYC.TB holds.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using ZenleRex;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;
using System.Xml.Serialization;
using System.Xml;

namespace A
{
	/// <summary>
	/// Every calculation and export in this class reads and writes the rows selected in the
	/// constructor, inside the tables of the data rep.
	/// </summary>
	public sealed class HYC : YEC
	{
		#region Attributes
		/// <summary>
		/// Read with an as cast, so it is null when the block's QB is not a TaxQCDataRep.
		/// </summary>
		private TaxQCDataRep m_taxQCDataRep;
		private TaxQCDataRep.FX m_dataRow_FX;
		private TaxQCDataRep.GX m_dataRow_GX;
		private TaxQCDataRep.CX m_dataRow_CX;
		/// <summary>
		/// Stays false until NIB has run InitializeRowDescriptions once for this instance; later
		/// NIB calls skip that step.
		/// </summary>
		private bool m_blnTablesInitialized = false;
		/// <summary>
		/// Shared by all instances; it is filled on the first access of RowDescriptions and reused
		/// after that.
		/// </summary>
		private static System.Data.DataTable mds_dtbRowDescriptions = null;
		#endregion
		#region Constants
		/// <summary>
		/// Carriage-return character, code 13.
		/// </summary>
		private static char c_chrSeparator = System.Convert.ToChar(13);
		#endregion
		/// <summary>
		/// p_index selects the instance: the FX and CX rows are the first rows whose C column
		/// equals it, and each scan stops at that match.
		/// </summary>
		public HYC(OBB oBB, int p_index) : base(oBB, p_index)
		{
			m_taxQCDataRep = oBB.QB as TaxQCDataRep;

			foreach (System.Data.DataRow dr in TKEB.B(m_taxQCDataRep).Rows) 
			{
				m_dataRow_FX = dr as TaxQCDataRep.FX;
				if(m_dataRow_FX.C == p_index)
				{
					break;
				}
			}

			foreach (System.Data.DataRow dr in SKEB.B(m_taxQCDataRep).Rows) 
			{
				m_dataRow_CX = dr as TaxQCDataRep.CX;
				if(m_dataRow_CX.C == p_index)
				{
					break;
				}
			}
			
			// Rows[0] throws unless the RKEB table holds at least one row; all instances share
			// this one GX row.
			m_dataRow_GX = RKEB.B(m_taxQCDataRep).Rows[0] as TaxQCDataRep.GX;
			// Leaving the flag false makes the first NIB call run InitializeRowDescriptions.
			m_blnTablesInitialized = false;
		}

		#region Constants for Multiple Instances Support
		/// <summary>
		/// If QN is called for one of these columns, it rebuilds the sum of these same three cells
		/// into the aggregate cell that InitializeRowDescriptions also writes.
		/// </summary>
		private static string[] c_arStrContributionFraisGardeSection = {JDD.B(69649), JDD.B(69660), JDD.B(69726)};
		/// <summary>
		/// Same role as the previous array, for the second three-cell sum.
		/// </summary>
		private static string[] c_arStrContributionFraisGardeTrimestriels = {JDD.B(73094), JDD.B(73109), JDD.B(73169)};
		/// <summary>
		/// If QN is called for one of these columns, it rewrites one aggregate cell from the single
		/// value at JDD.B(2051).
		/// </summary>
		private static string[] c_arStrArgentcotiseRegimeProtectionSante = {JDD.B(72980), JDD.B(72980), JDD.B(69428)};
		#endregion
		
		#region Tax Descriptions
		// Load the list of labels from xml file
		private static System.Data.DataTable RowDescriptions
		{
			// On the first access, ReadXml loads the embedded resource and the named table is
			// cached; every later access returns the cached table.
			get
			{
				if(mds_dtbRowDescriptions != null)
					return mds_dtbRowDescriptions;

				// Get the current assembly.
				Assembly assem = Assembly.GetExecutingAssembly();

				System.IO.Stream streamReportLayout = assem.GetManifestResourceStream(global::A.ER.I + JDD.B(996623));

				System.Data.DataSet ds = new DataSet();
				XmlReadMode readmode = ds.ReadXml(streamReportLayout);
				// Copy yields a standalone table that is not owned by the temporary DataSet.
				mds_dtbRowDescriptions = ds.Tables[JDD.B(996684)].Copy();
				return mds_dtbRowDescriptions;
			}
		}
		#endregion

		/// <summary>
		/// Returns true unconditionally for this form.
		/// </summary>
		protected override bool JQ
		{
			get{return true;}
		}

		/// <summary>
		/// Runs once per instance, from NIB. It writes every labelled cell from the description
		/// table, rebuilds the two three-cell sums and the NR-converted cell, tidies the E name
		/// field, and then scales the block cells by the percentage.
		/// </summary>
		private void InitializeRowDescriptions()
		{
			System.Data.DataTable dtbRowDescription = RowDescriptions;
			string strColumnDataTableName = "";
			string strColumnName = "";
			string strCellName = "";
			string strCellValue = "";

			foreach (System.Data.DataRow dtrRowDescription in dtbRowDescription.Rows)
			{
				strColumnDataTableName = (string) dtrRowDescription[JDD.B(991231)];
				strColumnName = (string) dtrRowDescription[JDD.B(991240)];
				strCellName = (string) dtrRowDescription[JDD.B(991249)];
                strCellValue = (string)dtrRowDescription[JDD.B(991258)];

				J.AE(strCellName, strCellValue, ML, J.UE(strColumnDataTableName, strColumnName, ML));
			}

			// This is the same three-cell sum that QN recomputes when a
			// c_arStrContributionFraisGardeSection column changes, so the two places must stay in
			// step.
			J.AE(JDD.B(21233), JDD.B(27310), ML,
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69649), ML) +
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69660), ML) +
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69726), ML));

			// Same pairing with QN, for the c_arStrContributionFraisGardeTrimestriels columns.
			J.AE(JDD.B(21233), JDD.B(43091), ML,
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73094), ML) +
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73109), ML) +
				XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73169), ML));

			// The NR result is stored in the FX column that TN requires to be exactly two
			// characters long.
			string strF635 = YQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(72919), ML);

			J.AE(TKEB.B(m_taxQCDataRep), JDD.B(26017), ML, NR(strF635));

			// When D and E are both set and E contains D, every occurrence of D is removed from E
			// and E is trimmed. If E then starts with the separator, every occurrence of the
			// separator is removed. For example, D "AB" and E "AB CD" leave E as "CD". This keeps
			// the D plus separator plus E name built by TN and IHB from repeating D.
			if (!m_dataRow_FX.LF())
			{
				if (m_dataRow_FX.D.Length > 0)
				{
					if (!m_dataRow_FX.NF() && m_dataRow_FX.E.Length > 0)
					{
						if (m_dataRow_FX.E.Contains(m_dataRow_FX.D))
						{
							m_dataRow_FX.E = m_dataRow_FX.E.Replace(m_dataRow_FX.D, "");
							m_dataRow_FX.E = m_dataRow_FX.E.Trim();
							if (m_dataRow_FX.E.StartsWith(JDD.B(9053)))
							{
								m_dataRow_FX.E = m_dataRow_FX.E.Replace(JDD.B(9053), "");
							}
						}
					}
				}
			}

			// Runs last, so the scaling sees the values written just above.
			UpdateRowDescriptionRowValue();
		}

		/// <summary>
		/// Multiplies each description cell whose value begins with the JDD.B(52723) prefix and
		/// whose second character is a digit from 2 to 4 by N/100. It reads and writes row WK of
		/// the TKEB table. With N = 40, a cell holding 500 becomes 200. Nothing changes when AR
		/// rejects N or the rate is not above zero.
		/// </summary>
		private void UpdateRowDescriptionRowValue()
		{
			System.Data.DataTable dtbRowDescription = RowDescriptions;
			string strCellValue = "";
			double dblTauxImpot = 0.0;
			
			if (AR(m_dataRow_FX.N))
			{
				dblTauxImpot = m_dataRow_FX.N / 100d;
			}

			if(dblTauxImpot > 0 && dblTauxImpot <= 100d)
			{
				foreach (System.Data.DataRow dtrRowDescription in dtbRowDescription.Rows)
				{
					strCellValue = (string) dtrRowDescription[JDD.B(991258)];
					if(strCellValue.StartsWith(JDD.B(52723)))
					{
						int intBloc = 0;
						// Substring(1, 1) throws ArgumentOutOfRangeException for a one-character
						// value; a non-digit second character leaves intBloc at 0 and the cell
						// unchanged.
						if(int.TryParse(strCellValue.Substring(1, 1), out intBloc))
						{
							if(intBloc > 1 && intBloc < 5)
							{
								TR(TKEB.B(m_taxQCDataRep), strCellValue, WK,
									XQ(TKEB.B(m_taxQCDataRep), strCellValue, WK) * dblTauxImpot);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles an edit of one column. The base.QN() message is captured first. The first
		/// description row matching both the column and the table is re-applied and possibly
		/// scaled. Dependent aggregates are rebuilt when the column is in one of the three arrays
		/// or equals JDD.B(72919). NIB then recalculates, and the message captured at the start is
		/// returned.
		/// </summary>
		public override string QN(string p_strDataTableName, string p_strColumnName)
		{
			string strBlOCMessage = base.QN();
			System.Data.DataTable dtbRowDescription = RowDescriptions;
			string strColumnDataTableName = "";
			string strColumnName = "";
			string strCellName = "";
			string strCellValue = "";

			foreach (System.Data.DataRow dtrRowDescription in dtbRowDescription.Rows)
			{
				strColumnDataTableName = (string) dtrRowDescription[JDD.B(991231)];
				strColumnName = (string) dtrRowDescription[JDD.B(991240)];
				if (strColumnName.Equals(p_strColumnName))
				{
					if (strColumnDataTableName.Equals(p_strDataTableName))
					{
						strCellName = (string)dtrRowDescription[JDD.B(991249)];
						strCellValue = (string)dtrRowDescription[JDD.B(991258)];
						J.AE(strCellName, strCellValue, ML, J.UE(strColumnDataTableName, strColumnName, ML));
						// A prefixed cell is scaled on its own by the same rule as
						// UpdateRowDescriptionRowValue, and the loop then ends without the
						// JDD.B(17489) test.
						if (strCellValue.StartsWith(JDD.B(52723)))
						{
							double dblTauxImpot = 0.0;
							if (AR(m_dataRow_FX.N))
							{
								dblTauxImpot = m_dataRow_FX.N / 100d;
							}
							if (dblTauxImpot > 0 && dblTauxImpot <= 100d)
							{
								int intBloc = 0;
								if (int.TryParse(strCellValue.Substring(1, 1), out intBloc) && intBloc > 1 && intBloc < 5)
								{
									TR(TKEB.B(m_taxQCDataRep), strCellValue, WK,
										XQ(TKEB.B(m_taxQCDataRep), strCellValue, WK) * dblTauxImpot);
								}
							}
							break;
						}
						// This value makes the whole description table be rescaled, instead of
						// only the edited cell.
						if (strCellValue.Equals(JDD.B(17489)))
						{
							UpdateRowDescriptionRowValue();
						}
						break;
					}
				}
			}

			// IB is refreshed from SK.CC before NIB, which subtracts LC from IB to get MC.
			m_dataRow_FX.IB = SK.CC;

			foreach (string strCell in c_arStrContributionFraisGardeSection)
			{
				if (strCell.Equals(p_strColumnName))
				{
					J.AE(JDD.B(21233), JDD.B(27310), ML,
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69649), ML) +
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69660), ML) +
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(69726), ML));
					break;
				}
			}

			foreach (string strCell in c_arStrContributionFraisGardeTrimestriels)
			{
				if (strCell.Equals(p_strColumnName))
				{
					J.AE(JDD.B(21233), JDD.B(43091), ML,
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73094), ML) +
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73109), ML) +
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(73169), ML));
					break;
				}
			}

			foreach (string strCell in c_arStrArgentcotiseRegimeProtectionSante)
			{
				if (strCell.Equals(p_strColumnName))
				{
					J.AE(JDD.B(21233), JDD.B(26089), ML,
						XQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(2051), ML));
					break;
				}
			}

			// Repeats the NR conversion from InitializeRowDescriptions when its source column is
			// the one being edited.
			if (p_strColumnName.Equals(JDD.B(72919)))
			{
				string strF635 = YQ((System.Data.DataTable)CMU.B(J.KD), JDD.B(72919), ML);
				J.AE(TKEB.B(m_taxQCDataRep), JDD.B(26017), ML, NR(strF635));
			}

			// NIB runs after all the targeted updates, so its totals include them.
			NIB();
			return strBlOCMessage;
		}

		/// <summary>
		/// Adds four possible messages to the base list, all with the JDD.B(996701) argument. One
		/// is added when the combined D/E name is empty, one when JDD.B(26006) is empty, one unless
		/// JDD.B(26017) is exactly two characters long, and one unless JDD.B(26028) is exactly six
		/// characters long.
		/// </summary>
		protected override StringCollection TN
		{
			get
			{
				StringCollection colMessages = base.TN;
				string strNomEntreprise = "";
				if (!m_dataRow_FX.LF())
				{
					if (m_dataRow_FX.D.Length > 0)
					{
						// D alone still gives D plus the separator, so the empty-name test fails
						// only when both parts are missing or empty.
						strNomEntreprise = strNomEntreprise + m_dataRow_FX.D + JDD.B(9053);
					}
				}
				if (!m_dataRow_FX.NF())
				{
					if (m_dataRow_FX.E.Length > 0)
					{
						strNomEntreprise += m_dataRow_FX.E;
					}
				}
				if (strNomEntreprise.Length == 0)
				{
					colMessages.Add(XEC.I(VEC.AO, JDD.B(996701)));
				}
				if (YQ(m_dataRow_FX, JDD.B(26006)).Length == 0)
				{
					colMessages.Add(XEC.I(VEC.BO, JDD.B(996701)));
				}
				if (YQ(m_dataRow_FX, JDD.B(26017)).Length != 2)
				{
					colMessages.Add(XEC.I(VEC.CO, JDD.B(996701)));
				}
				if (YQ(m_dataRow_FX, JDD.B(26028)).Length != 6)
				{
					colMessages.Add(XEC.I(VEC.DO, JDD.B(996701)));
				}
				return colMessages;
			}
		}

		/// <summary>
		/// Parameterless variant: the base result is taken first, then the full NIB recalculation
		/// runs.
		/// </summary>
		public override string QN()
		{
			string strMessage = base.QN();
			NIB();
			return strMessage;
		}

		/// <summary>
		/// Scales the incoming value by the FX percentage N before storing it; for example, 200
		/// with N = 25 stores 50 under the given cell name.
		/// </summary>
		protected override void KQ(string p_strCellName, double p_dblValue)
		{
			YGB(JDD.B(21233), p_strCellName, p_dblValue * (m_dataRow_FX.N / 100d));
		}

		/// <summary>
		/// Update the custom TaxDataRow (qc data rep)
		/// </summary>
        public void NIB()
		{	
			if(!m_blnTablesInitialized)
			{
				InitializeRowDescriptions();
				m_blnTablesInitialized = true;
			}
			#region Row AutoDisplay values Calculations
		
			// One flag per YEC.RK value, marking whether an earlier line has already used that
			// value.
			bool[] arBlnAuto = new bool[YEC.RK.Length];
			for(int i = 0; i < YEC.RK.Length; i++)
			{
				arBlnAuto[i] = false;
			}

			for (int i = 1; i <= YEC.IL; i++)
			{
                double dblValueRevenu = ZGB(JDD.B(21233), JDD.B(22566) + i);

				if (AR(dblValueRevenu))
				{
					for (int j = 0; j < YEC.RK.Length; j++)
					{
						if (!arBlnAuto[j] && dblValueRevenu == YEC.RK[j])
						{
							arBlnAuto[j] = true;
							YGB(JDD.B(21233), JDD.B(72306) + i, 
									CHB(dblValueRevenu)); 
						}
						else if (arBlnAuto[j] && dblValueRevenu == YEC.RK[j])
						{
							J.GF(UEC.C, VEC.BL, Convert.ToString(dblValueRevenu));
							YGB(JDD.B(21233), JDD.B(22566) + i, 
								0d); 
							break;
						}
					}
				}
				else
				{
					// A line rejected by AR gets 0 in its JDD.B(72306) cell, so no earlier rate
					// remains for that line.
					YGB(JDD.B(21233), JDD.B(72306) + i, 
						0d); 
				}
			}

			System.Data.DataTable dtbTaxe = TKEB.B(m_taxQCDataRep);

			for (int i = 1; i <= YEC.IL; i++)
			{
				double dblRevActiviteColA = ZGB(JDD.B(21233), JDD.B(22571) + i);
				double dblRevactiviteColB = ZGB(JDD.B(21233), JDD.B(43515) + i);
				double dblRevActiviteColC = ZGB(JDD.B(21233), JDD.B(43532) + i);

				// The line net is column A plus B minus C; for example, 1000 + 300 − 100 gives
				// 900.
				YGB(JDD.B(21233), JDD.B(67889) + i, dblRevActiviteColA + dblRevactiviteColB - dblRevActiviteColC);

				// Half of UR(B, C) is stored only when BHB accepts it for this line; otherwise the
				// cell is cleared.
				double dblRevactiviteColBPerteColC = UR(dblRevactiviteColB, dblRevActiviteColC);
				if (BHB(i, dblRevactiviteColBPerteColC))
				{
					YGB(JDD.B(21233), JDD.B(67894) + i, dblRevactiviteColBPerteColC / 2d);
				}
				else
				{
					YGB(JDD.B(21233), JDD.B(67894) + i, 0d);
				}

				YGB(JDD.B(21233), JDD.B(67968) + i,
					UR(ZGB(JDD.B(21233), JDD.B(67889) + i), ZGB(JDD.B(21233), JDD.B(67894) + i)));

				// The share is the JDD.B(67968) amount times the line's rate, divided by 100; for
				// example, 900 at a rate of 40 gives 360.
				double dblPartie = ZGB(JDD.B(21233), JDD.B(67968) + i) * ZGB(JDD.B(21233), JDD.B(72306) + i) / 100d;

				// When XR reports JDD.B(43314) as not set, the share goes straight into row WK of
				// the tax table. J.UD is true during the write and restored in finally, so an
				// exception cannot leave it changed. The write is skipped when k returns true for
				// the old value and the share.
				if (!XR(JDD.B(21233), JDD.B(43314)))
				{
					bool blnPrevious = J.UD;
					try
					{
						J.UD = true;
						if (!k(dtbTaxe.Rows[WK][JDD.B(72311) + i], dblPartie))
						{
							dtbTaxe.Rows[WK][JDD.B(72311) + i] = dblPartie;
						}
					}
					finally
					{
						J.UD = blnPrevious;
					}
				}

				// In every case, a stored value above the computed share is lowered to it under
				// the same J.UD guard: a stored 500 against a share of 360 becomes 360, while a
				// stored 200 is kept.
				if (dtbTaxe != null)
				{
					if (dblPartie < ZGB(JDD.B(21233), JDD.B(72311) + i))
					{
						bool blnPrevious = J.UD;
						try
						{
							J.UD = true;
							if (!k(dtbTaxe.Rows[WK][JDD.B(72311) + i], dblPartie))
							{
								dtbTaxe.Rows[WK][JDD.B(72311) + i] = dblPartie;
							}
						}
						finally
						{
							J.UD = blnPrevious;
						}
					}
				}

				// The remainder is the line net minus the share actually stored, which may be
				// lower than the computed share.
				YGB(JDD.B(21233), JDD.B(20638) + i,
					ZGB(JDD.B(21233), JDD.B(67889) + i) - ZGB(JDD.B(21233), JDD.B(72311) + i));
			}

			//Update total
			double dblTotalA = 0.0;
			// FF totals the stored shares of all lines, after any lowering above.
			for (int i = 1; i <= YEC.IL; i++)
			{
				dblTotalA += ZGB(JDD.B(21233), JDD.B(72311) + i);
			}
			m_dataRow_FX.FF = dblTotalA;

			#endregion

            // XB and KC each add eleven FX fields; LC is UR of the two, and MC subtracts LC from
            // the IB that QN sets.
            m_dataRow_FX.XB = m_dataRow_FX.JB + m_dataRow_FX.KB + m_dataRow_FX.LB + m_dataRow_FX.MB + m_dataRow_FX.NB + m_dataRow_FX.OB + m_dataRow_FX.PB + m_dataRow_FX.QB + m_dataRow_FX.RB + m_dataRow_FX.TB + m_dataRow_FX.UB;
            m_dataRow_FX.KC = m_dataRow_FX.YB + m_dataRow_FX.ZB + m_dataRow_FX.AC + m_dataRow_FX.BC + m_dataRow_FX.CC + m_dataRow_FX.DC + m_dataRow_FX.EC + m_dataRow_FX.FC + m_dataRow_FX.GC + m_dataRow_FX.HC + m_dataRow_FX.IC;
            m_dataRow_FX.LC = UR(m_dataRow_FX.XB, m_dataRow_FX.KC);
            m_dataRow_FX.MC = m_dataRow_FX.IB - m_dataRow_FX.LC;
            // The percentage is applied through VR only for N in (0, 100]; any other N passes MC
            // through unchanged as NC.
            if (m_dataRow_FX.N > 0 && m_dataRow_FX.N <= 100)
            {
                m_dataRow_FX.NC = VR(m_dataRow_FX.MC, m_dataRow_FX.N / 100d);
            }
            else
            {
                m_dataRow_FX.NC = m_dataRow_FX.MC;
            }
            // Chain of steps: QC subtracts OC, SC adds RC, and UC subtracts TC.
            m_dataRow_FX.QC = m_dataRow_FX.NC - m_dataRow_FX.OC;
            m_dataRow_FX.SC = m_dataRow_FX.QC + m_dataRow_FX.RC;
            m_dataRow_FX.UC = m_dataRow_FX.SC - m_dataRow_FX.TC;

			// GX.F is clamped to the range from 0 to E: it becomes zero when E is negative and
			// becomes E when it exceeds E. For example, E 300 and F 500 give F 300 and G 0.
			m_dataRow_GX.C = this.PR(TKEB.B(m_taxQCDataRep), JDD.B(43144));
			m_dataRow_GX.E = m_dataRow_GX.C + m_dataRow_GX.D;
			m_dataRow_GX.F = this.PR(TKEB.B(m_taxQCDataRep), JDD.B(28156));

            if (m_dataRow_GX.E < 0)
				m_dataRow_GX.F = 0;
			else if (m_dataRow_GX.F > m_dataRow_GX.E)
				m_dataRow_GX.F = m_dataRow_GX.E;
			
			m_dataRow_GX.G = m_dataRow_GX.E - m_dataRow_GX.F;

			//Show on Screen
			TR(MPD.B(m_taxQCDataRep), JDD.B(25378), m_dataRow_GX.G);
				
			// The second screen cell receives PR of the JDD.B(26089) cell, which QN rewrites for
			// the c_arStrArgentcotiseRegimeProtectionSante columns.
			TR(MPD.B(m_taxQCDataRep), JDD.B(13496), this.PR(TKEB.B(m_taxQCDataRep), JDD.B(26089)));

            // An N above 100 is stored as 100 here; earlier in this run such an N took the else
            // branch and left NC equal to MC.
            if (m_dataRow_FX.N > 100)
            {
                m_dataRow_FX.N = 100;
            }

            // CX.UD sums eight CX fields; SIB and IHB test this total.
            if(m_dataRow_CX != null)
                m_dataRow_CX.UD = m_dataRow_CX.IB + m_dataRow_CX.RB + m_dataRow_CX.AC + m_dataRow_CX.JC + m_dataRow_CX.SC + m_dataRow_CX.BD + m_dataRow_CX.KD + m_dataRow_CX.TD;

		}

		#region Xml Output

		/// <summary>
		/// Fills a TP1D form-128 declaration from the FX and CX rows. The LT results replace
		/// p_objTP1DTP128, so callers should use the returned object. The financial-information
		/// part is set to a fresh XKEB.B() object, converted to an XmlDocument, extended with
		/// mapped elements, and converted back.
		/// </summary>
		public ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 IHB( 
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 p_objTP1DTP128,byte p_bytTypRapQuotHoldExem)
		{
			WLEB.B(p_objTP1DTP128, p_bytTypRapQuotHoldExem);
			VLEB.B(p_objTP1DTP128, true);
			ULEB.B(p_objTP1DTP128, 531111u);
			TLEB.B(p_objTP1DTP128, JDD.B(532));
			SLEB.B(p_objTP1DTP128, IT(SK.E));
			RLEB.B(p_objTP1DTP128, IT(SK.F));
			
			string strNomEntreprise = "";
			// Builds the same D plus separator plus E name that TN validates.
			if (!m_dataRow_FX.LF())
			{
				if (m_dataRow_FX.D.Length > 0)
				{
					strNomEntreprise = strNomEntreprise + m_dataRow_FX.D + JDD.B(9053);
				}
			}
			if (!m_dataRow_FX.NF())
			{
				if (m_dataRow_FX.E.Length > 0)
				{
					strNomEntreprise += m_dataRow_FX.E;
				}
			}
			QLEB.B(p_objTP1DTP128, strNomEntreprise);

			// Optional string fields are set only when their guard call returns false and the
			// value is non-empty; H passes through HT first.
			if (!m_dataRow_FX.RF())
			{
				if (m_dataRow_FX.G.Length > 0)
				{
					PLEB.B(p_objTP1DTP128, m_dataRow_FX.G);
				}
			}
			if (!m_dataRow_FX.TF())
			{
				if (m_dataRow_FX.H.Length > 0)
				{
					OLEB.B(p_objTP1DTP128, HT(m_dataRow_FX.H));
				}
			}
			if (!m_dataRow_FX.VF())
			{
				if (m_dataRow_FX.I.Length > 0)
				{
					NLEB.B(p_objTP1DTP128, m_dataRow_FX.I);
				}
			}

			if (XR(m_dataRow_FX, JDD.B(26035)))
			{
				MLEB.B(p_objTP1DTP128, JDD.B(532));
			}

			if (XR(m_dataRow_FX, JDD.B(26042)))
			{
				LLEB.B(p_objTP1DTP128, JDD.B(532));
			}

			// A positive L is written as an unsigned 16-bit value together with its presence flag.
			if (m_dataRow_FX.L > 0)
			{
				KLEB.B(p_objTP1DTP128, (ushort)m_dataRow_FX.L);
				JLEB.B(p_objTP1DTP128, true);
			}

			// Each percentage accepted by AR is written through LT under its own element name, and
			// its flag is set to true.
			if (AR(m_dataRow_FX.M))
			{
				p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996714), m_dataRow_FX.M) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
				ILEB.B(p_objTP1DTP128, true);
			}

			if (AR(m_dataRow_FX.N))
			{
				p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996721), m_dataRow_FX.N) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
				HLEB.B(p_objTP1DTP128, true);
			}

			// The hold rate is 2 when the SK column JDD.B(62330) equals JDD.B(6309). Otherwise it
			// is 3 when S lies strictly between 0 and 100, and 1 in all other cases. For example,
			// S = 50 without that flag gives 3, and S = 100 gives 1.
			int intHoldRate = 1;
			bool blnHandedGoods = YQ((System.Data.DataRow)SK, JDD.B(62330)).Equals(JDD.B(6309));
			if (blnHandedGoods)
			{
				intHoldRate = 2;
			}
			else if (m_dataRow_FX.S > 0 && m_dataRow_FX.S < 100)
			{
				intHoldRate = 3;
			}
			GLEB.B(p_objTP1DTP128, Convert.ToString(intHoldRate));

			// Each of S, X, CB and HB that lies in (0, 100) writes its percentage, plus its
			// identifier when that identifier has exactly 9 characters; a value of 100 or more
			// writes neither.
			if (m_dataRow_FX.S > 0)
			{
				if (m_dataRow_FX.S < 100)
				{
					if (!m_dataRow_FX.LG())
					{
						if (m_dataRow_FX.Q.Length == 9)
						{
							FLEB.B(p_objTP1DTP128, m_dataRow_FX.Q);
						}
					}
					p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996728), m_dataRow_FX.S) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
					ELEB.B(p_objTP1DTP128, true);
				}
			}
			
			if (m_dataRow_FX.X > 0)
			{
				if (m_dataRow_FX.X < 100)
				{
					if (!m_dataRow_FX.VG())
					{
						if (m_dataRow_FX.V.Length == 9)
						{
							DLEB.B(p_objTP1DTP128, m_dataRow_FX.V);
						}
					}
					p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996735), m_dataRow_FX.X) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
					CLEB.B(p_objTP1DTP128, true);
				}
			}
			
			if (m_dataRow_FX.CB > 0)
			{
				if (m_dataRow_FX.CB < 100)
				{
					if (!m_dataRow_FX.FH())
					{
						if (m_dataRow_FX.AB.Length == 9)
						{
							BLEB.B(p_objTP1DTP128, m_dataRow_FX.AB);
						}
					}
					p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996742), m_dataRow_FX.CB) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
					ALEB.B(p_objTP1DTP128, true);
				}
			}

			if (m_dataRow_FX.HB > 0)
			{
				if (m_dataRow_FX.HB < 100)
				{
					if (!m_dataRow_FX.PH())
					{
						if (m_dataRow_FX.FB.Length == 9)
						{
							ZKEB.B(p_objTP1DTP128, m_dataRow_FX.FB);
						}
					}
					p_objTP1DTP128 = LT(p_objTP1DTP128, JDD.B(996749), m_dataRow_FX.HB) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
					YKEB.B(p_objTP1DTP128, true);
				}
			}

			// VB is TB plus UB; WB takes SB's value when PI returns false.
			m_dataRow_FX.VB = m_dataRow_FX.TB + m_dataRow_FX.UB;
			if (AR(m_dataRow_FX.UB))
			{
				if (!m_dataRow_FX.PI())
				{
					m_dataRow_FX.WB = m_dataRow_FX.SB;
				}
			}
			else
			{
				if (!m_dataRow_FX.PI())
				{
					m_dataRow_FX.WB = m_dataRow_FX.SB;
				}
			}

			m_dataRow_FX.JC = m_dataRow_FX.HC + m_dataRow_FX.IC;
			
			if (m_dataRow_CX != null)
			{
				// When AR accepts CX.UD, the total computed by NIB, DE is set to 1. Each of eight
				// field pairs is then joined with the JDD.B(23707) separator into its combined
				// field, but only when both guard calls for that pair return false.
				if (AR(m_dataRow_CX.UD))
				{
					m_dataRow_CX.DE = 1;
					if (!m_dataRow_CX.OG() && !m_dataRow_CX.QG())
					{
						m_dataRow_CX.VD = m_dataRow_CX.GB + JDD.B(23707) + m_dataRow_CX.HB;
					}
					if (!m_dataRow_CX.GH()) 
					{
                        if (!m_dataRow_CX.IH()) 
						{
							m_dataRow_CX.WD = m_dataRow_CX.PB + JDD.B(23707) + m_dataRow_CX.QB;
						}
					}
					if (!m_dataRow_CX.YH() && !m_dataRow_CX.AI())
					{
						m_dataRow_CX.XD = m_dataRow_CX.YB + JDD.B(23707) + m_dataRow_CX.ZB;
					}
					if (!m_dataRow_CX.QI())
					{
						if (!m_dataRow_CX.SI())
						{
							m_dataRow_CX.YD = m_dataRow_CX.HC + JDD.B(23707) + m_dataRow_CX.IC;
						}
					}
					if (!m_dataRow_CX.IJ() && !m_dataRow_CX.KJ())
					{
						m_dataRow_CX.ZD = m_dataRow_CX.QC + JDD.B(23707) + m_dataRow_CX.RC;
					}
					if (!m_dataRow_CX.AK())
					{
						if (!m_dataRow_CX.CK())
						{
							m_dataRow_CX.AE = m_dataRow_CX.ZC + JDD.B(23707) + m_dataRow_CX.AD;
						}
					}
					if (!m_dataRow_CX.SK() && !m_dataRow_CX.UK())
					{
						m_dataRow_CX.BE = m_dataRow_CX.ID + JDD.B(23707) + m_dataRow_CX.JD;
					}
					if (!m_dataRow_CX.KL())
					{
						if (!m_dataRow_CX.ML())
						{
							m_dataRow_CX.CE = m_dataRow_CX.RD + JDD.B(23707) + m_dataRow_CX.SD;
						}
					}
				}
			}    
			
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres infos = XKEB.B();
			// WKEB.B below reads the object set here.
			UKEB.B(p_objTP1DTP128, infos);
						
			System.Xml.XmlDocument doc = global::A.ER.NT(OT(WKEB.B(p_objTP1DTP128)));
			// This root element collects one child for each mapping row that yields a value.
			System.Xml.XmlElement objTP1DInfosFinEccs = doc.DocumentElement;
			double dblValue = 0;
			int intValue = 0;
			System.Xml.XmlNode objNode;
			int intParentBlock = 0;
			ZenleRex.TaxEngine.QCNetfileDS dsNetfile = global::A.QR.YDB;

			// A row is used only if its JDD.B(279) and JDD.B(230) values are non-empty. The type
			// to test comes from JDD.B(21147), else from JDD.B(21158); otherwise the row is
			// skipped.
			foreach (System.Data.DataRow dtrRow in VKEB.B(dsNetfile).Rows)
			{
				if(!dtrRow.IsNull(JDD.B(279)) 
					&& !dtrRow.IsNull(JDD.B(230)) 
					&& dtrRow[JDD.B(279)].ToString().Length > 0
					&& dtrRow[JDD.B(230)].ToString().Length > 0)
				{
					string strColumnNameToTest = "";
					if (!dtrRow.IsNull(JDD.B(21147)) 
						&& dtrRow[JDD.B(21147)].ToString().Length > 0 )
					{
						strColumnNameToTest = dtrRow[JDD.B(21147)].ToString();
					}
					else if(!dtrRow.IsNull(JDD.B(21158)) 
						&& dtrRow[JDD.B(21158)].ToString().Length > 0 )
					{
						strColumnNameToTest = dtrRow[JDD.B(21158)].ToString();
					}
					else
					{
						continue;
					}

					// Lookups use block ML, or -1 when the row's JDD.B(279) value equals
					// JDD.B(25816).
					intParentBlock = ML;
					if(((string) dtrRow[JDD.B(279)]).Equals(JDD.B(25816)))
					{
						intParentBlock = -1;
					}

					if (strColumnNameToTest == JDD.B(21169)
						|| strColumnNameToTest == JDD.B(297)
						|| strColumnNameToTest == JDD.B(26340))
					{
						// Integer types emit only non-zero values.
						intValue = ZQ((string) dtrRow[JDD.B(279)], (string) dtrRow[JDD.B(230)], intParentBlock);
						
						if(intValue != 0)
						{
							objNode = doc.CreateElement((string)dtrRow[JDD.B(21136)]);
							objNode.InnerText = System.Convert.ToString(intValue);
							System.Xml.XmlNode newChild = objTP1DInfosFinEccs.AppendChild(objNode);
						}
					}
					else if (strColumnNameToTest == JDD.B(246)
						|| strColumnNameToTest == JDD.B(21179))
					{
						// Decimal types are rounded to two places and emitted only beyond ±0.02:
						// 0.03 and −0.05 appear, while 0.02 and −0.01 do not.
						dblValue = XQ((string) dtrRow[JDD.B(279)], (string) dtrRow[JDD.B(230)], intParentBlock);
						dblValue = System.Math.Round(dblValue,2);
						if(AR(dblValue) && (dblValue > .02 || dblValue < -.02))
						{
							objNode = doc.CreateElement((string)dtrRow[JDD.B(21136)]);
							objNode.InnerText = string.Format(JDD.B(9692), dblValue);
							System.Xml.XmlNode newChild = objTP1DInfosFinEccs.AppendChild(objNode);
						}
					}
					else if (strColumnNameToTest == JDD.B(532))
					{
						// The flag type emits the fixed JDD.B(532) text only when XR is true.
						if(XR((string) dtrRow[JDD.B(279)], (string) dtrRow[JDD.B(230)], intParentBlock))
						{
							objNode = doc.CreateElement((string)dtrRow[JDD.B(21136)]);
							objNode.InnerText = JDD.B(532);
							objTP1DInfosFinEccs.AppendChild(objNode);
						}
					}
					else if (strColumnNameToTest == JDD.B(21184)
						|| strColumnNameToTest == JDD.B(17264)
						|| strColumnNameToTest == JDD.B(21187)
						|| strColumnNameToTest == JDD.B(21208)
						|| strColumnNameToTest == JDD.B(72351)
						|| strColumnNameToTest == JDD.B(21218))
					{
						// String types emit trimmed text whenever the raw value is non-empty, so a
						// value of only spaces still yields an empty element.
						string strvalue = YQ((string) dtrRow[JDD.B(279)], (string) dtrRow[JDD.B(230)], intParentBlock);
						if(strvalue.Length > 0)
						{
							objNode = doc.CreateElement((string)dtrRow[JDD.B(21136)]);
                            objNode.InnerText = strvalue.Trim();
								
							System.Xml.XmlNode newChild = objTP1DInfosFinEccs.AppendChild(objNode);
						}
					}
				}
			}

			// MT receives the edited document and an XmlSerializer for the financial-information
			// type; its result, cast with as, replaces the object set earlier.
			UKEB.B(p_objTP1DTP128, 
				MT(doc, new XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres)))
				as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres);
			
			return p_objTP1DTP128;
		}
		#endregion

		#region Functions to clear the Document Object Model according to document state
		/// <summary>
		/// Returns false when the SKEB table has no rows. Otherwise it returns true when the
		/// selected row's UD lies outside (−0.0001, 0.0001): UD 0.00005 gives false, while 5 or −3
		/// give true. The block is read from BYC.TB, not from an instance.
		/// </summary>
		public static bool SIB(int p_index)
		{
			ZenleRex.TaxEngine.TaxQCDataRep taxQCDataRep = BYC.TB.QB as ZenleRex.TaxEngine.TaxQCDataRep;
			ZenleRex.TaxEngine.TaxQCDataRep.CX dataRow_CX = null;
			foreach (System.Data.DataRow dr in SKEB.B(taxQCDataRep).Rows) 
			{
				dataRow_CX = dr as ZenleRex.TaxEngine.TaxQCDataRep.CX;
				if(dataRow_CX.C == p_index)
				{
					break;
				}
			}
			
			if (dataRow_CX != null)
			{
				if (dataRow_CX.UD > -0.0001)
					return !(dataRow_CX.UD < 0.0001);
				else
					return true;
			}
			else	
				return false;
		}

		/// <summary>
		/// Resets every row of the XLEB table: C and D become 0, and then each column is set
		/// through AE to 0.0, 0 or an empty string according to its data type.
		/// </summary>
		public static void RIB()
		{
			OBB xTaxXblock = BYC.TB;
			ZenleRex.TaxEngine.TaxQCDataRep taxQCDataRep = xTaxXblock.QB as ZenleRex.TaxEngine.TaxQCDataRep;
			int intIndexLigne = 0;
			while (intIndexLigne < XLEB.B(taxQCDataRep).Rows.Count)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.WU impqrow = XLEB.B(taxQCDataRep).Rows[intIndexLigne] as ZenleRex.TaxEngine.TaxQCDataRep.WU;
				impqrow.C = 0;
				impqrow.D = 0;
				foreach (System.Data.DataColumn dataColumn in XLEB.B(taxQCDataRep).Columns) 
				{
					if (dataColumn.DataType == typeof(double))
					{
						xTaxXblock.AE(XLEB.B(taxQCDataRep), dataColumn.ColumnName, intIndexLigne, 0.0);
					}
					// This check is chained to the double check, so its else does not run for
					// double columns and their 0.0 is kept.
					else if(dataColumn.DataType == typeof(int))
					{
						xTaxXblock.AE(XLEB.B(taxQCDataRep), dataColumn.ColumnName, intIndexLigne, 0);
					}			
					else
					{
						xTaxXblock.AE(XLEB.B(taxQCDataRep), dataColumn.ColumnName, intIndexLigne, "");
					}	
				}
				intIndexLigne++;
			}	
		}

		/// <summary>
		/// Copies the FX row into row p_i of the XLEB table. JDD.B(25966) gets p_i and JDD.B(1013)
		/// gets FX.B. Every other column except JDD.B(503) takes the FX value of the same name, or
		/// 0.0, 0 or an empty string by type when FX holds null. FX must have a column of each such
		/// name, or IsNull throws.
		/// </summary>
		public void UIB(int p_i)
		{
			J.AE(XLEB.B(m_taxQCDataRep), JDD.B(25966), p_i, p_i);
			J.AE(XLEB.B(m_taxQCDataRep), JDD.B(1013), p_i, m_dataRow_FX.B);
			System.Data.DataRow row = XLEB.B(m_taxQCDataRep).Rows[p_i];
			foreach (System.Data.DataColumn dtcCurrentDataColumn in XLEB.B(m_taxQCDataRep).Columns) 
			{
				if (!dtcCurrentDataColumn.ColumnName.Equals(JDD.B(25966))
				&& !dtcCurrentDataColumn.ColumnName.Equals(JDD.B(503))
				&& !dtcCurrentDataColumn.ColumnName.Equals(JDD.B(1013)))
				{
					if (!m_dataRow_FX.IsNull(dtcCurrentDataColumn.ColumnName))
					{
						J.AE(XLEB.B(m_taxQCDataRep), dtcCurrentDataColumn.ColumnName, p_i, m_dataRow_FX[dtcCurrentDataColumn.ColumnName]);
					}
					else
					{
						if (dtcCurrentDataColumn.DataType == typeof(double))
						{
							J.AE(XLEB.B(m_taxQCDataRep), dtcCurrentDataColumn.ColumnName, p_i, 0.0);
						}
						else if (dtcCurrentDataColumn.DataType == typeof(int))
						{
							J.AE(XLEB.B(m_taxQCDataRep), dtcCurrentDataColumn.ColumnName, p_i, 0);
						}			
						else
						{
							J.AE(XLEB.B(m_taxQCDataRep), dtcCurrentDataColumn.ColumnName, p_i, "");
						}
					}//else
				}//if
			}//foreach
		}

		#endregion
	}//class
}//namespace
