/*
 * Adds this statement's checks to the base message list. Each message names the form through a
 * label numbered within its own type.
 */
namespace A
{
	public partial class OGM
	{
		protected override YZM GVZ
		{
			get
			{
				YZM messages = base.GVZ;
				string formLabel = "";
				if (YGK)
				{
					// IE is numbered across the three types with offsets 0, 6 and 12, so under OGK
					// an IE of 7 gives form number 2.
					formLabel = YNM.K(467258) + (IE + 1) + YNM.K(467267);
				}
				else if (OGK)
				{
					formLabel = YNM.K(467270) + (IE - 6 + 1) + YNM.K(467267);
				}
				else if (PGK)
				{
					formLabel = YNM.K(467281) + (IE - 12 + 1) + YNM.K(467267);
				}
				if (EGZ(part4Row.A) && ZQZ(part4Row.M) && !AQZ(HGK, 1.0))
				{
					messages.Add(BZM.N(NZM.PROF_HM1, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (EGZ(part4Row.T) && ZQZ(part4Row.O) && !AQZ(HGK, 1.0))
				{
					messages.Add(BZM.N(NZM.PROF_HM2, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (SGZ(part1Row, YNM.K(15891)).Length == 0)
				{
					messages.Add(BZM.L(NZM.PROF_PROD));
				}
				if (SGZ(part1Row, YNM.K(17969)).Length == 0)
				{
					messages.Add(BZM.N(NZM.PROF_ADDR1, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (SGZ(part1Row, YNM.K(28765)).Length == 0)
				{
					messages.Add(BZM.N(NZM.PROF_ADDR2, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				// These two address fields must be exactly 2 and 6 characters long; any other
				// length, including empty, adds a message.
				if (SGZ(part1Row, YNM.K(18002)).Length != 2)
				{
					messages.Add(BZM.N(NZM.PROF_ADDR3, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (SGZ(part1Row, YNM.K(466068)).Length != 6)
				{
					messages.Add(BZM.N(NZM.PROF_ADDR4, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				// Each number is checked with DQZ only when it is present and non-zero; 0 means
				// none was given.
				if (!part3Row.SO() && part3Row.WF != 0 && !DQZ(part3Row.WF))
				{
					messages.Add(BZM.B(NZM.SIN_NOT_VALID2, System.Convert.ToString(part3Row.WF), YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (!part3Row.MP() && part3Row.YF != 0 && !DQZ(part3Row.YF))
				{
					messages.Add(BZM.B(NZM.SIN_NOT_VALID2, System.Convert.ToString(part3Row.YF), YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (!part3Row.JP() && part3Row.SF != 0 && !DQZ(part3Row.SF))
				{
					messages.Add(BZM.B(NZM.SIN_NOT_VALID2, System.Convert.ToString(part3Row.SF), YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (!part3Row.PP() && part3Row.ZX != 0 && !DQZ(part3Row.ZX))
				{
					messages.Add(BZM.B(NZM.SIN_NOT_VALID2, System.Convert.ToString(part3Row.ZX), YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				if (GQZ(part1Row.FK, 0.0) && (part1Row.HA() || part1Row.S.Length < 5))
				{
					messages.Add(BZM.N(NZM.GTS_QST_ClmNoQSTNumb, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				// Flags an FK that GQZ finds larger than 15% of MK; with MK = 1000 the threshold
				// is 150.
				if (GQZ(part1Row.FK, part1Row.MK * 0.15))
				{
					messages.Add(BZM.N(NZM.GTS_QST_ClmTooLarge, YNM.K(467292) + formLabel + YNM.K(2525)));
				}
				return messages;
			}
		}
	}
}
