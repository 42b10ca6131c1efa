/*
 * Fills the computed lines of the GST370 row at rowId from its own entries and from the HST370_13
 * and HST370_14 rows, then passes the final total to userTaxResult.Line457. Four loops first write
 * per-column net amounts (C minus E) and their totals into summary fields. The Line3 to Line15
 * formulas read those totals, so they must run after the loops.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine
{
	public class TaxFormGST370Processor : TaxFormProcessor
	{
		public TaxFormGST370Processor(TaxEngineManager currentEngineMgr) : base (currentEngineMgr)
		{
		}

		public override String ProcessForm()
		{
			TaxDataRep.GST370Row tsrow = engMgr.DataCache.GST370.Rows[rowId] as TaxDataRep.GST370Row;
			DataRow row = engMgr.DataCache.HST370_12.Rows[rowId];
			TaxDataRep.HST370_13Row tsrow13 = engMgr.DataCache.HST370_13.Rows[rowId] as TaxDataRep.HST370_13Row;
			TaxDataRep.HST370_14Row tsrow14 = engMgr.DataCache.HST370_14.Rows[rowId] as TaxDataRep.HST370_14Row;

			tsrow.Fname   = userInfo.FirstName + " " + GetString (userInfo, Browse.UserInfo.COL_LAST_NAME);
			tsrow.year = "2018";
			String colNameNbr;
			double gstval, hstval;

			double colValue;
			double colValue2;
			double dolVal = 0;
			// GSTF n = GSTC n - GSTE n for the 19 GST columns; GSTC3 = 500 and GSTE3 = 120 give
			// GSTF3 = 380, and the sum of all nineteen goes into Line1 and GSTA.
			for (int cnt = 1; cnt <= 19 ; cnt++)
			{
				colNameNbr = Convert.ToString (cnt);
				colValue = Convert.ToDouble (tsrow["GSTC" + colNameNbr]);
				colValue2 = Convert.ToDouble (tsrow["GSTE" + colNameNbr]);
				gstval = colValue - colValue2;
				tsrow["GSTF" + colNameNbr] = gstval;
				dolVal += gstval;
			}
			tsrow.Line1 = tsrow.GSTA = dolVal;
			tsrow.Line2 = tsrow.GSTB = tsrow.GSTB1 - tsrow.GSTB2;

			dolVal = 0;
			// The same net-and-total step runs over 20 HST columns of the GST370 row; its total
			// becomes HSTE, which Line7 pairs with CCA_E.
			for (int cnt = 1; cnt <= 20 ; cnt++)
			{
				colNameNbr = Convert.ToString (cnt);
				colValue = Convert.ToDouble(tsrow["HSTC" + colNameNbr]);
				colValue2 = Convert.ToDouble(tsrow["HSTE" + colNameNbr]); 
				hstval = colValue - colValue2;
				tsrow["HSTF" + colNameNbr] = hstval;
				dolVal += hstval;
			}
			tsrow.HSTE = dolVal;
			tsrow.CCA_E = tsrow.HSTD1 - tsrow.HSTD2;
			// With HSTB and CCA_B set to zero, Line7_2 and therefore Line9 come to zero.
			tsrow.HSTB = 0;
			tsrow.CCA_B = 0;

			dolVal = 0;
			// The HST370_13 and HST370_14 rows get the same step, and their totals feed HSTC
			// (Line7_1) and HSTD (Line7_3).
			for (int cnt = 1; cnt <= 20 ; cnt++)
			{
				colNameNbr = Convert.ToString (cnt);
				colValue = Convert.ToDouble(tsrow13["HSTC" + colNameNbr]);
				colValue2 = Convert.ToDouble(tsrow13["HSTE" + colNameNbr]); 
				hstval = colValue - colValue2;
				tsrow13["HSTF" + colNameNbr] = hstval;
				dolVal += hstval;
			}
			tsrow.HSTC = dolVal;
			tsrow.CCA_C = Sub (tsrow13.CCA_1, tsrow13.CCA_2);

			dolVal = 0;
			for (int cnt = 1; cnt <= 20 ; cnt++)
			{
				colNameNbr = Convert.ToString (cnt);
				colValue = Convert.ToDouble(tsrow14["HSTC" + colNameNbr]);
				colValue2 = Convert.ToDouble(tsrow14["HSTE" + colNameNbr]); 
				hstval = colValue - colValue2;
				tsrow14["HSTF" + colNameNbr] = hstval;
				dolVal += hstval;
			}
			tsrow.HSTD = dolVal;
			tsrow.CCA_D = Sub (tsrow14.CCA_1, tsrow14.CCA_2);


			tsrow.Line3 = tsrow.Line1 + tsrow.Line2;
			// Line4 is 5/105 of Line3, so Line3 = 105 gives Line4 = 5.
			tsrow.Line4 = tsrow.Line3 * 5.0/105.0;
			tsrow.Line7_2 = tsrow.HSTB + tsrow.CCA_B;
			tsrow.Line7_1 = tsrow.HSTC + tsrow.CCA_C;
			tsrow.Line7_3 = tsrow.HSTD + tsrow.CCA_D;
			tsrow.Line7 = tsrow.HSTE + tsrow.CCA_E;
			tsrow.Line8 = tsrow.Line7 + tsrow.Line7_1 + tsrow.Line7_2 + tsrow.Line7_3;
			// Each HST line takes its share the same way: Line7 = 115 gives Line12 = 15, and
			// Line7_1 = 113 gives Line10 = 13.
			tsrow.Line9 = tsrow.Line7_2 * 12.0/112.0;
			tsrow.Line10 = tsrow.Line7_1 * 13.0/113.0;
			tsrow.Line11 = tsrow.Line7_3 * 14.0/114.0;
			tsrow.Line12 = tsrow.Line7 * 15.0/115.0;
			tsrow.Line13 = tsrow.Line9 + tsrow.Line10 + tsrow.Line11 + tsrow.Line12;

			tsrow.A3 = tsrow.A1 + tsrow.A2;
			tsrow.B3 = tsrow.B1 + tsrow.B2;
			tsrow.C3 = tsrow.C1 + tsrow.C2;
			tsrow.D3 = tsrow.D1 + tsrow.D2;
			tsrow.E3 = tsrow.E1 + tsrow.E2;
			tsrow.F3 = tsrow.F1 + tsrow.F2;
			tsrow.G3 = tsrow.G1 + tsrow.G2;

			tsrow.L6486 = tsrow.A3 + tsrow.B3 + tsrow.C3 + tsrow.D3 + tsrow.E3 + tsrow.F3 + tsrow.G3;

			// Each column sum is multiplied by its own factor; A3 = 101 gives a product of 1.
			tsrow.F5 = DolMultiply (tsrow.A3, 0.009900990099009901);
			tsrow.F6 = DolMultiply (tsrow.B3, 0.0196078431372549);
			tsrow.F7 = DolMultiply (tsrow.C3, 0.02912621359223301);
			tsrow.F8 = DolMultiply (tsrow.D3, 0.06542056074766354);
			tsrow.F9 = DolMultiply (tsrow.E3, 0.07407407407407407);
			tsrow.F10 = DolMultiply (tsrow.F3, 0.08256880733944955);
			tsrow.F11 = DolMultiply (tsrow.G3, 0.09090909090909091);

			tsrow.F12 = tsrow.F5 + tsrow.F6 + tsrow.F7 + tsrow.F8 + tsrow.F9 + tsrow.F10 + tsrow.F11;
			// Line15 adds Line4, Line13 and F12, and it is the value copied to
			// userTaxResult.Line457.
			tsrow.Line14 = tsrow.F12;
			tsrow.Line15 = tsrow.Line4 + tsrow.Line13 + tsrow.Line14;
			userTaxResult.Line457 = tsrow.Line15;

			return "OK";
		}
	}
}
