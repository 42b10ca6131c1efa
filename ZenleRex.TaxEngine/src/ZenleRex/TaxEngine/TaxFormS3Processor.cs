/*
 * Computes Schedule 3 for the return at rowId. Capital gain totals from attached rows and T5008
 * slips go into the UserCapitalGain row, and the derived lines go into UserSchedule3. T3 amounts
 * are then added, and the taxable half becomes userIncome.Line127, followed by runs of the MB tax
 * and T2091 processors. Unless partial is set, ProcessForm runs CalcCapitalGains (which calls
 * GetT5008Amounts) and CalcSchedule3Lines first, and every line from LineD on reads what they
 * stored.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
	public class TaxFormS3Processor : TaxFormProcessor
	{
		/// <summary>
		/// Fetched once in the constructor; the _8 and _9 totals are written here and Line132 is
		/// read from here.
		/// </summary>
		private TaxDataRep.UserCapitalGainRow capitalGainRow;

		public TaxFormS3Processor(TaxEngineManager currentEngineMgr) : base (currentEngineMgr)
		{
			capitalGainRow = engMgr.DataCache.UserCapitalGain.Rows[rowId] as TaxDataRep.UserCapitalGainRow;
		}

		/// <summary>
		/// Adds the T5008 slips that count as capital (CapG null, empty, containing "G" or starting
		/// with "Y") into the _8 fields: Line21 into Line131_8, Line20 into AC_8, Line21_1 into
		/// OE_8, and their net into Line132_8.
		/// </summary>
		public void GetT5008Amounts()
		{
			double
				summary131=0,
				summary132=0,
				summaryAC=0,
				summaryOE=0;

			// With no rows, only Line131_8 and Line132_8 are reset to 0, while AC_8 and OE_8 keep
			// their stored values.
			if (engMgr.DataCache.T5008 == null || engMgr.DataCache.T5008.Rows == null || engMgr.DataCache.T5008.Rows.Count == 0)
			{
				capitalGainRow.Line131_8 = summary131;
				capitalGainRow.Line132_8 = summary132;
				return;
			}

			double perc, excost1;
			
			foreach (DataRow dr in engMgr.DataCache.T5008.Rows)
			{
				try
				{
					TaxDataRep.T5008Row tRow = dr as TaxDataRep.T5008Row;

					if (tRow.IsCapGNull () || tRow.CapG.Length == 0 || tRow.CapG.Contains ("G") || tRow.CapG.StartsWith ("Y"))
					{
						// Perc is a percentage share: null, a value Zero accepts, or above 100
						// counts as the whole slip, and a negative value counts as none; Perc 150
						// becomes 1.0.
						perc = tRow.IsPercNull () ? 1.0 : (tRow.Perc / 100.0);
						if (Zero (perc) || perc > 1.0)
							perc = 1.0;
						if (perc < 0.0)
							perc = 0.0;
						// The rate defaults to 1 when null, zero or negative and is combined with
						// the share into one factor; ExRate 1.3 with Perc 50 gives 0.65.
						excost1 = tRow.IsExRateNull () ? 1.0 : tRow.ExRate;
						if (Zero (excost1) || excost1 < 0.0)
							excost1 = 1.0;
						excost1 *= perc;

						// An empty amount counts as 0, as on the T3 slips below.
						double pd = tRow.IsNull ("Line21") ? 0 : DolMultiply (tRow.Line21, excost1);
						double exAmt = tRow.IsNull ("Line20") ? 0 : DolMultiply (tRow.Line20, excost1);
						double otEx = tRow.IsNull ("Line21_1") ? 0 : DolMultiply (tRow.Line21_1, excost1);
					// The sums change only after all three amounts are computed, so a row that
					// throws adds nothing.
					summary131 += pd;
					summaryAC += exAmt;
					summaryOE += otEx;
					summary132 += pd - exAmt - otEx;
					}
				}
				catch (Exception e)
				{}
			}

			capitalGainRow.AC_8 = summaryAC;
			capitalGainRow.OE_8 = summaryOE;
			capitalGainRow.Line131_8 = summary131;
			capitalGainRow.Line132_8 = summary132;
		}
		 
		/// <summary>
		/// Totals the AttachS3 rows into the _9 fields and syncs the F17906 checkboxes with L17906.
		/// It then fills the _8 fields through GetT5008Amounts, derives Line222n and sums Line223
		/// and Line224, and returns the Line224 total.
		/// </summary>
		private double CalcCapitalGains()
		{
			TaxDataRep.UserCapitalGainRow tRow = engMgr.DataCache.UserCapitalGain.Rows[rowId] as TaxDataRep.UserCapitalGainRow;
			if (tRow == null)
				return 0;
			DataTable dt = engMgr.DataCache.Tables ["AttachS3"];
			double dolval131, dolvalAC, dolval132, dolvalOE;
			dolval131 = 0;
			dolvalAC = 0;
			dolval132 = 0;
			dolvalOE = 0;
			if (dt != null)
			{
				// One try covers both the loop and the checkbox sync, so an exception ends both
				// early, but the totals gathered so far are still stored below.
				try
				{
					int cnt;
					for (cnt = 0; cnt < dt.Rows.Count; cnt++)
					{
						TaxDataRep.AttachS3Row tr = dt.Rows [cnt] as TaxDataRep.AttachS3Row;
                        // A row counts only when Line131, AC and OE are all set, and its Line132
                        // is rewritten; 1000 - 600 - 50 gives 350.
                        if (tr.IsLine131Null () == false)
						{
							if (tr.IsACNull () == false)
							{
								if (tr.IsOENull () == false)
								{
									dolval131 += tr.Line131;
									dolvalAC += tr.AC;
									dolvalOE += tr.OE;
									tr.Line132 = tr.Line131 - tr.AC - tr.OE;
									dolval132 += tr.Line132;
								}
							}
						}					 
					}

					TaxDataRep.UserSchedule3Row tRow1 = engMgr.DataCache.UserSchedule3.Rows [rowId] as TaxDataRep.UserSchedule3Row;
					// Unless L17905 is exactly "N", L17906 is emptied and all nine checkboxes are
					// cleared.
					if (tRow1.IsL17905Null () || tRow1.L17905.Equals ("N") == false)
					{
						tRow1.L17906 = "";
						for (int cnt1 = 0; cnt1 < 9; cnt1++)
						{
							engMgr.SetData (engMgr.DataCache.F17906, engMgr.DataCache.F17906.FieldColumn, cnt1, "");
						}
					}
					if (tRow1.IsL17906Null () == false)
					{
						String cbStr = tRow1.L17906;
						// A checkbox whose digit is no longer in the choice string is cleared.
						for (int cnt1 = 0; cnt1 < 9; cnt1++)
						{
							if (cbStr.IndexOf ((char)('1' + cnt1)) < 0)
								engMgr.SetData (engMgr.DataCache.F17906, engMgr.DataCache.F17906.FieldColumn, cnt1, "");
						}
						int idx;
						// Each digit sets its checkbox, so L17906 "13" sets boxes 0 and 2 to "Y".
						for (idx = 0; idx < cbStr.Length; idx++)
						{
							int cbNo = (int)(Char.GetNumericValue (cbStr [idx])) - 1;
							engMgr.SetData (engMgr.DataCache.F17906, engMgr.DataCache.F17906.FieldColumn, cbNo, "Y");
						}
					}
				}
				catch (Exception e)
				{
				}
			}

			capitalGainRow.Line131_9 = dolval131;
			capitalGainRow.Line132_9 = dolval132;
			capitalGainRow.AC_9 = dolvalAC;
			capitalGainRow.OE_9 = dolvalOE;
			GetT5008Amounts ();
			// Line222n is derived only for n from 1 to 8, while the sums below run to 10, so the
			// columns for 9 and 10 enter as stored.
			for (int cnt = 1; cnt <= 8; cnt++)
			{
				tRow ["Line222" + cnt.ToString ()] = System.Convert.ToDouble(tRow ["Line221" + cnt.ToString ()]) - System.Convert.ToDouble(tRow ["Line241" + cnt.ToString ()]) - System.Convert.ToDouble(tRow ["Line242" + cnt.ToString ()]);
			}
			double dolval;

			dolval = 0;
			for (int cnt = 1; cnt <= 10; cnt++)
			{
				dolval += System.Convert.ToDouble (tRow ["Line221" + cnt.ToString ()]);
			}
			tRow ["Line223"] = dolval;

			dolval = 0;
			for (int cnt = 1; cnt <= 10; cnt++)
			{
				dolval += System.Convert.ToDouble (tRow ["Line222" + cnt.ToString ()]);
			}
			tRow ["Line224"] = dolval;

			if (tRow.Line131 > 0)
			{
				if (Zero (tRow.Line132))
					tRow.Line132 = 0.000005;
			}
			return dolval;
		}
 
		/// <summary>
		/// For each group, sums the parts' proceeds, takes each part's gain as proceeds minus AC
		/// minus OE, and sums the gains; LineB adds the group totals and capitalGainRow.Line132.
		/// </summary>
		private void CalcSchedule3Lines()
		{
			TaxDataRep.UserSchedule3Row tRow3 = engMgr.DataCache.UserSchedule3.Rows [rowId] as TaxDataRep.UserSchedule3Row;
			if (tRow3 == null)
				return;
			tRow3.Line106 = tRow3.Line106_1 + tRow3.Line106_2;
			tRow3.Line107_1 = tRow3.Line106_1 - tRow3.Line107AC_1 - tRow3.Line107OE_1;
			tRow3.Line107_2 = tRow3.Line106_2 - tRow3.Line107AC_2 - tRow3.Line107OE_2;
			tRow3.Line107_t = GetT3Value ("L107") + GetMultiValue ("11", "LK07");
			tRow3.Line107 = tRow3.Line107_1 + tRow3.Line107_2 + tRow3.Line107_t;
			tRow3.Line109 = tRow3.Line109_1 + tRow3.Line109_2;
			tRow3.Line110_1 = tRow3.Line109_1 - tRow3.Line110AC_1 - tRow3.Line110OE_1;
			tRow3.Line110_2 = tRow3.Line109_2 - tRow3.Line110AC_2 - tRow3.Line110OE_2;
			tRow3.Line110_t = GetT3Value ("L108") + GetMultiValue ("11", "LK08");
			tRow3.Line110 = tRow3.Line110_1 + tRow3.Line110_2 + tRow3.Line110_t;
			tRow3.Line123 = tRow3.Line123_1 + tRow3.Line123_2;
			tRow3.Line124_1 = tRow3.Line123_1 - tRow3.Line124AC_1 - tRow3.Line124OE_1;
			tRow3.Line124_2 = tRow3.Line123_2 - tRow3.Line124AC_2 - tRow3.Line124OE_2;
			tRow3.Line124 = tRow3.Line124_1 + tRow3.Line124_2;
			tRow3.LineG = tRow3.Line107 + tRow3.Line110 + tRow3.Line124;

			// Line138_4 and Line153_3 are not derived here and enter Line138 and Line153 as
			// stored.
			tRow3.Line136 = tRow3.Line136_1 + tRow3.Line136_2 + tRow3.Line136_3 + tRow3.Line136_4;
			tRow3.Line138_1 = tRow3.Line136_1 - tRow3.Line138AC_1 - tRow3.Line138OE_1;
			tRow3.Line138_2 = tRow3.Line136_2 - tRow3.Line138AC_2 - tRow3.Line138OE_2;
			tRow3.Line138_3 = tRow3.Line136_3 - tRow3.Line138AC_3 - tRow3.Line138OE_3;
			tRow3.Line138 = tRow3.Line138_1 + tRow3.Line138_2 + tRow3.Line138_3 + tRow3.Line138_4;

			tRow3.Line151 = tRow3.Line151_1 + tRow3.Line151_2 + tRow3.Line151_3 + tRow3.Line151_4;
			tRow3.Line153_1 = tRow3.Line151_1 - tRow3.Line151AC_1 - tRow3.Line151OE_1;
			tRow3.Line153_2 = tRow3.Line151_2 - tRow3.Line151AC_2 - tRow3.Line151OE_2;
			tRow3.Line153_4 = tRow3.Line151_4 - tRow3.Line151AC_4 - tRow3.Line151OE_4;
			tRow3.Line153 = tRow3.Line153_1 + tRow3.Line153_2 + tRow3.Line153_3 + tRow3.Line153_4;

			tRow3.Line154 = tRow3.Line154_1 + tRow3.Line154_2;
			tRow3.Line155_1 = tRow3.Line154_1 - tRow3.Line155AC_1 - tRow3.Line155OE_1;
			tRow3.Line155_2 = tRow3.Line154_2 - tRow3.Line155AC_2 - tRow3.Line155OE_2;
			tRow3.Line155 = tRow3.Line155_1 + tRow3.Line155_2;

			tRow3.Line158_1 = tRow3.Line158Pd - tRow3.Line158Ac - tRow3.Line158Oe;
			tRow3.Line158 = tRow3.Line158_1 + tRow3.Line158_2;
			// Line158 and Line159 are floored at 0; Line158 adds Line158_2, while Line159
			// subtracts Line159_2.
			if (tRow3.Line158 < 0)
				tRow3.Line158 = 0;
			tRow3.Line159_1 = tRow3.Line159Pd - tRow3.Line159Ac - tRow3.Line159Oe;
			tRow3.Line159 = tRow3.Line159_1 - tRow3.Line159_2;
			if (tRow3.Line159 < 0)
				tRow3.Line159 = 0;
			// capitalGainRow.Line132 is read as stored, because this method does not set it.
			tRow3.LineB = tRow3.Line107 + tRow3.Line110 + tRow3.Line124 + capitalGainRow.Line132 + tRow3.Line138 + tRow3.Line153 + tRow3.Line155 + tRow3.Line158 + tRow3.Line159;
		}

		public override String ProcessForm ()
		{
			return ProcessForm (false);
		}

		/// <summary>
		/// Both returns give "OK", including when the UserSchedule3 row is missing.
		/// </summary>
		public String ProcessForm (bool partial)
		{
			TaxDataRep.UserSchedule3Row tRow3 = engMgr.DataCache.UserSchedule3.Rows [rowId] as TaxDataRep.UserSchedule3Row;
			if (tRow3 == null)
				return "OK";
            
			// A partial run skips CalcCapitalGains and CalcSchedule3Lines, so LineB comes from an
			// earlier full run.
			if (partial == false)
			{
				double summary = CalcCapitalGains ();

				CalcSchedule3Lines ();
			}
			else
			{
				double summary = capitalGainRow.Line132;
			}

			tRow3.LineD = tRow3.LineB - tRow3.Line161;

			tRow3.Line174 = GetMultiValue ("11", "4051") + GetT5Value ("L202") + GetMultiValue ("1114", "1115");

			double dolVal21 = 0;
			double dolVal30 = 0;
			double dolVal7 = 0;
			bool bDisposed = false;
			DataTable T3Table = engMgr.DataCache.UserT3;
			if (T3Table != null)
			{
				double perc = 1.0;
				double lineAmt = 0;
				foreach (DataRow dr in T3Table.Rows)
				{
					try
					{
						TaxDataRep.UserT3Row r = dr as TaxDataRep.UserT3Row;
						// The share is reset for each row: null means 1, negative means 0, and 0
						// or above 100 percent also means 1.
						perc = 1.0;
						if (r.IsPercNull () == false)
							perc = r.Perc / 100.0;
						if (perc < 0)
							perc = 0.0;
						else if (DblEqual (perc, 0.0) || perc > 1.0)
							perc = 1.0;

						if (!r.IsLine21Null ())
						{
                            lineAmt = r.Line21 * perc;
							// bDisposed records whether any scaled T3 amount was non-zero, so
							// Line176N can tell a netted zero apart from no amounts.
							if (!bDisposed)
								bDisposed = !ZeroDol (lineAmt);
							dolVal21 += lineAmt;
						}
						if (!r.IsLine30Null ())
						{
                            lineAmt = r.Line30 * perc;
							if (!bDisposed)
								bDisposed = !ZeroDol (lineAmt);
							dolVal30 += lineAmt;
						}
						if (!r.IsLine30_1Null ())
						{
                            lineAmt = r.Line30_1 * perc;
							if (!bDisposed)
								bDisposed = !ZeroDol (lineAmt);
							dolVal30 += lineAmt;
						}
						if (!r.IsLine37Null ())
						{
                            lineAmt = r.Line37 * perc;
							if (!bDisposed)
								bDisposed = !ZeroDol (lineAmt);
							dolVal7 += lineAmt;
						}
					}
					catch (Exception e)
					{ }
				}
			}

            // Line176 is Line21 minus Line30 and Line30_1 minus Line37 over all T3 rows; Line176N
            // copies it but becomes 1 when the amounts net to zero, as with Line21 100 and Line30
            // 100.
            tRow3.Line176N = tRow3.Line176 = dolVal21 - dolVal30 - dolVal7;
			if (ZeroDol (tRow3.Line176) && bDisposed)
				tRow3.Line176N = 1;
			tRow3.LineH = tRow3.LineD + tRow3.Line174 + tRow3.Line176;

			tRow3.Line191 = tRow3.LineH - tRow3.Line178;

			tRow3.Line197 = tRow3.Line191 + tRow3.Line192;

			// Line199 is half of Line197 plus Netfile.L50410, so Line127 can be negative at this
			// point only for a deceased taxpayer.
			tRow3.Line199 = DolMultiply (tRow3.Line197, 0.5) + Netfile.L50410;

			if (tRow3.Line199 > 0 || engMgr.IsDeceased)
				userIncome.Line127 = tRow3.Line199;
			else
				userIncome.Line127 = 0;
            
			TaxDataRep.T1ARow t1Row = engMgr.DataCache.T1A.Rows [rowId] as TaxDataRep.T1ARow;
			// The MB tax processor runs when Line127 differs from Inc10, when a negative Line199
			// differs from -LK, or when LO is non-zero; afterwards a negative Line127 with
			// non-zero LO becomes -LOR.
			if (!DblEqual (userIncome.Line127, t1Row.Inc10) || (tRow3.Line199 < 0 && !DblEqual (tRow3.Line199, -t1Row.LK)) || (NzeroDol (t1Row.LO)))
			{
				TaxFormProcessor frm = engMgr.GetProcessor (UserTaxForm.FORMN_MBTAX, 0);
				if (frm != null)
					frm.ProcessForm ();

				if (userIncome.Line127 < 0)
				{
					if (NzeroDol (t1Row.LO))
						userIncome.Line127 = -t1Row.LOR;
				}
			}
			// For linked returns, Line127, Line124 and Line155 are copied into the spouse's
			// NETFILE row.
			if (engMgr.IsLinkedReturns)
			{
				TaxDataRep.NETFILERow tRowS = engMgr.SpouseEngineMgr.DataCache.NETFILE.Rows [rowId] as TaxDataRep.NETFILERow;
				tRowS.L5230_1 = userIncome.Line127;
				tRowS.L5230_2 = tRow3.Line124;
				tRowS.L5230_3 = tRow3.Line155;
			}

			// T2091 runs last, after Line127 and the Schedule 3 lines have been set.
			TaxFormProcessor frm1 = engMgr.GetProcessor (UserTaxForm.FORMN_T2091, 0);
			if (frm1 != null)
				frm1.ProcessForm ();
			return "OK";
		}
	}
}
