/*
 * Computes one income statement chosen by an index and exports it in three forms: text records
 * ended by carriage returns, typed XML objects, and a single concatenated string. The constructor
 * finds the statement, income, capital-cost and expenses rows whose C column equals the index. For
 * indexes 18 to 23 it also finds a fishing row. The index band chooses the line map and label that
 * every exporter uses. QN recalculates in a fixed order (capital-cost rows, allowance total, band
 * income, vehicle expenses, net income, then income share and home expenses). DO runs QN before
 * writing, while EO, FO and IHB read whatever the rows already hold; ActivityType decides whether
 * DO writes and EO attaches anything.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using ZenleRex.TaxEngine.MRQXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public class TEC : FR
	{
		/// <summary>
		/// EL, FL, GL and HL equal the lower bounds of the four six-wide bands that QHB, RHB, SHB
		/// and THB test; an index of 8, for example, lies in the band starting at FL.
		/// </summary>
		public const int EL = 0;

		public const int FL = 6;

		public const int GL = 12;

		public const int HL = 18;

		/// <summary>
		/// Number of numbered rows (1 to 8) in the capital-cost row; every per-row key below is a
		/// column prefix with the row number appended.
		/// </summary>
		private static int ccaRowCount;

		/// <summary>
		/// Rows picked by the constructor; NL, OL, PL and QL later hold the same references, so
		/// writes through either set of fields land in the same rows.
		/// </summary>
		private OOC statement;

		private POC income;

		private QOC capitalCost;

		private ROC expenses;

		/// <summary>
		/// Stays null outside the fishing band, and QN checks it together with THB before running
		/// the fishing calculation.
		/// </summary>
		private ILC fishing;

		/// <summary>
		/// Band name plus a one-based slot number within the band; it is passed into messages, and
		/// TN skips the name and address checks when it starts with JDD.B(809017).
		/// </summary>
		private string formLabel;

		/// <summary>
		/// Classes accepted by the capital-cost loop, matched by exact equality, so 43.1 and 43.2
		/// are separate from 43; a row whose class is not listed keeps zero rate, additions and
		/// dispositions.
		/// </summary>
		private static double[] ccaClasses;

		/// <summary>
		/// Each row is {output line code, column name, row selector}; the selector picks the
		/// statement, income or capital-cost row, and any other selector value falls through to the
		/// expenses row.
		/// </summary>
		private string[,] lineMap;

		/// <summary>
		/// The constructor's index; QHB to THB derive the band from it.
		/// </summary>
		protected int ML;

		protected OOC NL;

		protected POC OL;

		protected QOC PL;

		protected ROC QL;

		/// <summary>
		/// Shared by both business bands; the professional and fishing maps reuse many of the same
		/// entries with rows dropped or replaced.
		/// </summary>
		private static string[,] businessLineMap;

		private static string[,] professionalLineMap;

		private static string[,] fishingLineMap;

		/// <summary>
		/// Builds the shared tables once; every instance points at these same arrays, so a write
		/// through lineMap would affect all instances.
		/// </summary>
		static TEC()
		{
			TEC.ccaRowCount = 8;
			// 47 class values; ccaClasses.Length sizes the used array in QN.
			TEC.ccaClasses = new double[]
			{
				1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 16.0,
				17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0, 33.0, 34.0,
				35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0, 50.0, 52.0
			};
			TEC.businessLineMap = new string[,]
			{
				{ JDD.B(809197), JDD.B(809206), JDD.B(532) },
				{ JDD.B(809217), JDD.B(69417), JDD.B(532) },
				{ JDD.B(809226), JDD.B(69428), JDD.B(532) },
				{ JDD.B(13259), JDD.B(809235), JDD.B(532) },
				{ JDD.B(809248), JDD.B(69456), JDD.B(532) },
				{ JDD.B(809257), JDD.B(69467), JDD.B(532) },
				{ JDD.B(809266), JDD.B(69478), JDD.B(532) },
				{ JDD.B(809275), JDD.B(69489), JDD.B(532) },
				{ JDD.B(809284), JDD.B(69500), JDD.B(532) },
				{ JDD.B(809293), JDD.B(69528), JDD.B(532) },
				{ JDD.B(809302), JDD.B(809311), JDD.B(532) },
				{ JDD.B(12117), JDD.B(809322), JDD.B(532) },
				{ JDD.B(809333), JDD.B(69539), JDD.B(532) },
				{ JDD.B(809342), JDD.B(69550), JDD.B(532) },
				{ JDD.B(809351), JDD.B(69561), JDD.B(532) },
				{ JDD.B(809360), JDD.B(69572), JDD.B(532) },
				{ JDD.B(809369), JDD.B(69583), JDD.B(532) },
				{ JDD.B(809378), JDD.B(69594), JDD.B(532) },
				{ JDD.B(809387), JDD.B(69605), JDD.B(532) },
				{ JDD.B(809396), JDD.B(69616), JDD.B(532) },
				{ JDD.B(809405), JDD.B(69627), JDD.B(532) },
				{ JDD.B(9111), JDD.B(69638), JDD.B(532) },
				{ JDD.B(809414), JDD.B(69649), JDD.B(532) },
				{ JDD.B(809423), JDD.B(69660), JDD.B(532) },
				{ JDD.B(809432), JDD.B(69671), JDD.B(532) },
				{ JDD.B(809441), JDD.B(69682), JDD.B(532) },
				{ JDD.B(809450), JDD.B(69693), JDD.B(532) },
				{ JDD.B(809459), JDD.B(69704), JDD.B(532) },
				{ JDD.B(809468), JDD.B(69715), JDD.B(532) },
				{ JDD.B(9129), JDD.B(69726), JDD.B(532) },
				{ JDD.B(809477), JDD.B(69737), JDD.B(532) },
				{ JDD.B(809486), JDD.B(69748), JDD.B(532) },
				{ JDD.B(808550), JDD.B(64552), JDD.B(532) },
				{ JDD.B(808559), JDD.B(808568), JDD.B(532) },
				{ JDD.B(809495), JDD.B(14849), JDD.B(532) },
				{ JDD.B(12126), JDD.B(809504), JDD.B(532) },
				{ JDD.B(808630), JDD.B(68927), JDD.B(535) },
				{ JDD.B(808639), JDD.B(73262), JDD.B(535) },
				{ JDD.B(808648), JDD.B(73229), JDD.B(535) },
				{ JDD.B(12153), JDD.B(808657), JDD.B(535) },
				{ JDD.B(808775), JDD.B(66071), JDD.B(535) },
				{ JDD.B(808784), JDD.B(66082), JDD.B(535) },
				{ JDD.B(808793), JDD.B(66093), JDD.B(535) },
				{ JDD.B(808670), JDD.B(808679), JDD.B(7323) },
				{ JDD.B(808690), JDD.B(65946), JDD.B(7323) },
				{ JDD.B(808699), JDD.B(808708), JDD.B(7323) },
				{ JDD.B(808719), JDD.B(808728), JDD.B(7323) },
				{ JDD.B(808739), JDD.B(66027), JDD.B(7323) },
				{ JDD.B(808748), JDD.B(66038), JDD.B(7323) }
			};
			TEC.professionalLineMap = new string[,]
			{
				{ JDD.B(809197), JDD.B(809206), JDD.B(532) },
				{ JDD.B(809217), JDD.B(69417), JDD.B(532) },
				{ JDD.B(809226), JDD.B(69428), JDD.B(532) },
				{ JDD.B(13259), JDD.B(809235), JDD.B(532) },
				{ JDD.B(809333), JDD.B(69539), JDD.B(532) },
				{ JDD.B(809342), JDD.B(69550), JDD.B(532) },
				{ JDD.B(809351), JDD.B(69561), JDD.B(532) },
				{ JDD.B(809360), JDD.B(69572), JDD.B(532) },
				{ JDD.B(809369), JDD.B(69583), JDD.B(532) },
				{ JDD.B(809378), JDD.B(69594), JDD.B(532) },
				{ JDD.B(809387), JDD.B(69605), JDD.B(532) },
				{ JDD.B(809396), JDD.B(69616), JDD.B(532) },
				{ JDD.B(809405), JDD.B(69627), JDD.B(532) },
				{ JDD.B(9111), JDD.B(69638), JDD.B(532) },
				{ JDD.B(809414), JDD.B(69649), JDD.B(532) },
				{ JDD.B(809423), JDD.B(69660), JDD.B(532) },
				{ JDD.B(809432), JDD.B(69671), JDD.B(532) },
				{ JDD.B(809441), JDD.B(69682), JDD.B(532) },
				{ JDD.B(809450), JDD.B(69693), JDD.B(532) },
				{ JDD.B(809459), JDD.B(69704), JDD.B(532) },
				{ JDD.B(809468), JDD.B(69715), JDD.B(532) },
				{ JDD.B(9129), JDD.B(69726), JDD.B(532) },
				{ JDD.B(809477), JDD.B(69737), JDD.B(532) },
				{ JDD.B(809486), JDD.B(69748), JDD.B(532) },
				{ JDD.B(808550), JDD.B(64552), JDD.B(532) },
				{ JDD.B(808559), JDD.B(808568), JDD.B(532) },
				{ JDD.B(809495), JDD.B(14849), JDD.B(532) },
				{ JDD.B(12126), JDD.B(809504), JDD.B(532) },
				{ JDD.B(808630), JDD.B(68927), JDD.B(535) },
				{ JDD.B(808639), JDD.B(73262), JDD.B(535) },
				{ JDD.B(808648), JDD.B(73229), JDD.B(535) },
				{ JDD.B(12153), JDD.B(808657), JDD.B(535) },
				{ JDD.B(808775), JDD.B(66071), JDD.B(535) },
				{ JDD.B(808784), JDD.B(66082), JDD.B(535) },
				{ JDD.B(808793), JDD.B(66093), JDD.B(535) },
				{ JDD.B(808670), JDD.B(808679), JDD.B(7323) },
				{ JDD.B(808690), JDD.B(65946), JDD.B(7323) },
				{ JDD.B(808699), JDD.B(808708), JDD.B(7323) },
				{ JDD.B(808719), JDD.B(808728), JDD.B(7323) },
				{ JDD.B(808739), JDD.B(66027), JDD.B(7323) },
				{ JDD.B(808748), JDD.B(66038), JDD.B(7323) }
			};
			TEC.fishingLineMap = new string[,]
			{
				{ JDD.B(808265), JDD.B(69831), JDD.B(532) },
				{ JDD.B(13259), JDD.B(809235), JDD.B(532) },
				{ JDD.B(809517), JDD.B(69921), JDD.B(532) },
				{ JDD.B(809526), JDD.B(69932), JDD.B(532) },
				{ JDD.B(809369), JDD.B(69583), JDD.B(532) },
				{ JDD.B(809535), JDD.B(69943), JDD.B(532) },
				{ JDD.B(809378), JDD.B(69594), JDD.B(532) },
				{ JDD.B(809387), JDD.B(69605), JDD.B(532) },
				{ JDD.B(9111), JDD.B(69638), JDD.B(532) },
				{ JDD.B(809351), JDD.B(69561), JDD.B(532) },
				{ JDD.B(809414), JDD.B(69649), JDD.B(532) },
				{ JDD.B(809423), JDD.B(69660), JDD.B(532) },
				{ JDD.B(809544), JDD.B(69954), JDD.B(532) },
				{ JDD.B(809441), JDD.B(69682), JDD.B(532) },
				{ JDD.B(809468), JDD.B(69715), JDD.B(532) },
				{ JDD.B(809553), JDD.B(809562), JDD.B(532) },
				{ JDD.B(809486), JDD.B(69748), JDD.B(532) },
				{ JDD.B(808559), JDD.B(808568), JDD.B(532) },
				{ JDD.B(808550), JDD.B(64552), JDD.B(532) },
				{ JDD.B(809495), JDD.B(14849), JDD.B(532) },
				{ JDD.B(12126), JDD.B(809504), JDD.B(532) },
				{ JDD.B(808639), JDD.B(73262), JDD.B(535) },
				{ JDD.B(808648), JDD.B(73229), JDD.B(535) },
				{ JDD.B(12153), JDD.B(808657), JDD.B(535) },
				{ JDD.B(808775), JDD.B(66071), JDD.B(535) },
				{ JDD.B(808784), JDD.B(66082), JDD.B(535) },
				{ JDD.B(808793), JDD.B(66093), JDD.B(535) },
				{ JDD.B(808670), JDD.B(808679), JDD.B(7323) },
				{ JDD.B(808690), JDD.B(65946), JDD.B(7323) },
				{ JDD.B(808699), JDD.B(808708), JDD.B(7323) },
				{ JDD.B(808719), JDD.B(808728), JDD.B(7323) },
				{ JDD.B(808739), JDD.B(66027), JDD.B(7323) },
				{ JDD.B(808748), JDD.B(66038), JDD.B(7323) }
			};
		}

		protected OOC PHB
		{
			get
			{
				return statement;
			}
		}

		/// <summary>
		/// Any index below 6, including a negative one, counts as the first business band.
		/// </summary>
		protected bool QHB
		{
			get
			{
				return ML < 6;
			}
		}

		protected bool RHB
		{
			get
			{
				return ML >= 6 && ML < 12;
			}
		}

		protected bool SHB
		{
			get
			{
				return ML >= 12 && ML < 18;
			}
		}

		/// <summary>
		/// Indexes of 24 and above match no band, so the constructor leaves lineMap and formLabel
		/// unset and ActivityType returns 0.
		/// </summary>
		protected bool THB
		{
			get
			{
				return ML >= 18 && ML < 24;
			}
		}

		/// <summary>
		/// Each of the four scans stops at the first row whose C equals index; if none matches, the
		/// field keeps the last row visited, or null when the table is empty. The band then sets
		/// lineMap, formLabel and the TB/UB pair: business bands set TB to JDD.B(525) and UB to
		/// JDD.B(16663), the professional band swaps them, and the fishing band sets both to
		/// JDD.B(16663). For index 14 the label ends in slot 3 (14 − 12 + 1).
		/// </summary>
		public TEC(OBB owner, int index) : base(owner)
		{
			System.Collections.IEnumerator enumerator = AND.B(J.KD).Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    System.Data.DataRow row = (System.Data.DataRow)enumerator.Current;
                    this.statement = (row as ZenleRex.TaxEngine.TaxDataRep.OOC);
                    if (this.statement.C == index)
                    {
                        break;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
			System.Collections.IEnumerator enumerator2 = GLU.B(J.KD).Rows.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    System.Data.DataRow row2 = (System.Data.DataRow)enumerator2.Current;
                    this.income = (row2 as ZenleRex.TaxEngine.TaxDataRep.POC);
                    if (this.income.C == index)
                    {
                        break;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable2 = enumerator2 as System.IDisposable;
                if (disposable2 != null)
                {
                    disposable2.Dispose();
                }
            }
			System.Collections.IEnumerator enumerator3 = FLU.B(J.KD).Rows.GetEnumerator();
            try
            {
                while (enumerator3.MoveNext())
                {
                    System.Data.DataRow row3 = (System.Data.DataRow)enumerator3.Current;
                    this.capitalCost = (row3 as ZenleRex.TaxEngine.TaxDataRep.QOC);
                    if (this.capitalCost.C == index)
                    {
                        break;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable3 = enumerator3 as System.IDisposable;
                if (disposable3 != null)
                {
                    disposable3.Dispose();
                }
            }
			System.Collections.IEnumerator enumerator4 = ZMD.B(J.KD).Rows.GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    System.Data.DataRow row4 = (System.Data.DataRow)enumerator4.Current;
                    this.expenses = (row4 as ZenleRex.TaxEngine.TaxDataRep.ROC);
                    if (this.expenses.C == index)
                    {
                        break;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable4 = enumerator4 as System.IDisposable;
                if (disposable4 != null)
                {
                    disposable4.Dispose();
                }
            }
			// Subclasses reach the same row objects through these fields.
			this.NL = this.statement;
			this.OL = this.income;
			this.PL = this.capitalCost;
			this.QL = this.expenses;
			this.fishing = null;
			this.ML = index;
			if (this.QHB)
			{
				this.lineMap = TEC.businessLineMap;
				// The slot number is one-based within the band: index 0 gives 1 and index 5 gives
				// 6.
				this.formLabel = JDD.B(809101) + (index + 1) + JDD.B(414);
				this.statement.TB = JDD.B(525);
				this.statement.UB = JDD.B(16663);
				return;
			}
			if (this.RHB)
			{
				this.lineMap = TEC.businessLineMap;
				this.formLabel = JDD.B(809124) + (index - 6 + 1) + JDD.B(414);
				this.statement.TB = JDD.B(525);
				this.statement.UB = JDD.B(16663);
				return;
			}
			if (this.SHB)
			{
				this.lineMap = TEC.professionalLineMap;
				this.formLabel = JDD.B(809161) + (index - 12 + 1) + JDD.B(414);
				this.statement.UB = JDD.B(525);
				this.statement.TB = JDD.B(16663);
				return;
			}
			if (!this.THB)
			{
				return;
			}
			// Only the fishing band loads a fishing row; the other bands return above with fishing
			// still null.
			this.lineMap = TEC.fishingLineMap;
			this.formLabel = JDD.B(809184) + (index - 18 + 1) + JDD.B(414);
			this.statement.UB = JDD.B(16663);
			this.statement.TB = JDD.B(16663);
			// Returns as soon as the matching fishing row is found; with no match, fishing keeps
			// the last row visited rather than null.
			System.Collections.IEnumerator enumerator5 = ELU.B(J.KD).Rows.GetEnumerator();
            try
            {
                while (enumerator5.MoveNext())
                {
                    System.Data.DataRow row5 = (System.Data.DataRow)enumerator5.Current;
                    this.fishing = (row5 as ZenleRex.TaxEngine.TaxDataRep.ILC);
                    if (this.fishing.C == index)
                    {
                        return;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable5 = enumerator5 as System.IDisposable;
                if (disposable5 != null)
                {
                    disposable5.Dispose();
                }
            }
		}

		/// <summary>
		/// Reads the class stored for the given row number (1 to 8) and lets BHB decide; an
		/// unreadable cell becomes class 0, which falls to BHB's default case.
		/// </summary>
		private bool HalfYearRuleApplies(int row, double netAdditions)
		{
			double assetClass = this.ToDouble(this.capitalCost[JDD.B(22566) + row]);
			return this.BHB(assetClass, netAdditions);
		}

		/// <summary>
		/// The class is truncated, so 10.1 and 43.1 fall under 10 and 43 and take the default true.
		/// Class 12 applies only when FR(netAdditions, 500.001) is false; classes 13, 14, 27, 34
		/// and 52 never apply, and every other value does.
		/// </summary>
		protected bool BHB(double assetClass, double netAdditions)
		{
			int classNumber = (int)assetClass;
			switch (classNumber)
			{
			case 12:
				return !this.FR(netAdditions, 500.001);
			case 13:
			case 14:
			case 27:
			case 34:
			case 52:
				return false;
			default:
				return true;
			}
		}

		/// <summary>
		/// Returns the percentage rate for a class, and 0 for any class not listed, for example 15
		/// or 19. The fractional classes are tested with k before the integer switch because
		/// truncation would send 10.1 to 10 and 43.1 or 43.2 to 43; this is how 43.2 gets 50 rather
		/// than 30.
		/// </summary>
		protected double CHB(double assetClass)
		{
			if (this.k(assetClass, 10.1) || this.k(assetClass, 43.1))
			{
				return 30.0;
			}
			if (this.k(assetClass, 43.2))
			{
				return 50.0;
			}
			int classNumber = (int)assetClass;
			switch (classNumber)
			{
			case 1:
				return 4.0;
			case 2:
			case 4:
				return 6.0;
			case 3:
			case 26:
				return 5.0;
			case 5:
			case 6:
				return 10.0;
			case 7:
				return 15.0;
			case 8:
				return 20.0;
			case 9:
			case 39:
			case 41:
			case 44:
				return 25.0;
			case 10:
			case 28:
			case 38:
			case 40:
			case 43:
			case 46:
				return 30.0;
			case 11:
				return 35.0;
			case 12:
			case 13:
			case 14:
			case 23:
			case 25:
			case 27:
			case 34:
			case 52:
				return 100.0;
			case 16:
				return 40.0;
			case 17:
				return 8.0;
			case 18:
				return 60.0;
			case 20:
				return 20.0;
			case 21:
			case 22:
			case 29:
				return 50.0;
			case 50:
				return 55.0;
			case 30:
				return 40.0;
			case 31:
				return 5.0;
			case 32:
				return 10.0;
			case 33:
			case 37:
				return 15.0;
			case 35:
				return 7.0;
			case 42:
				return 12.0;
			case 45:
				return 45.0;
			}
			return 0.0;
		}

		/// <summary>
		/// The fishing band validates with GU; every other index, including one outside all bands,
		/// uses FU.
		/// </summary>
		private bool IsValidIndustryCode(string code)
		{
			if (this.THB)
			{
				return this.GU(code);
			}
			return this.FU(code);
		}

		/// <summary>
		/// Sums the amounts of the six addition entries whose class selector equals assetClass and
		/// stores the total in this row's additions column; none matching leaves 0, and two entries
		/// naming the same class both add in. QN computes UD, VD, WD, KE, LE and ME just before
		/// calling this, so calling it earlier would sum stale amounts.
		/// </summary>
		private void AssignAdditions(double assetClass, int row)
		{
			double total = 0.0;
			if ((double)this.capitalCost.ID == assetClass)
			{
				total += this.capitalCost.UD;
			}
			if (this.capitalCost.JD == assetClass)
			{
				total += this.capitalCost.VD;
			}
			if (this.capitalCost.KD == assetClass)
			{
				total += this.capitalCost.WD;
			}
			if (this.capitalCost.YD == assetClass)
			{
				total += this.capitalCost.KE;
			}
			if (this.capitalCost.ZD == assetClass)
			{
				total += this.capitalCost.LE;
			}
			if (this.capitalCost.AE == assetClass)
			{
				total += this.capitalCost.ME;
			}
			this.capitalCost[JDD.B(43515) + row] = total;
		}

		/// <summary>
		/// Same scheme as AssignAdditions for the six disposition entries, whose amounts AF, BF,
		/// CF, QF, RF and SF QN computes just before.
		/// </summary>
		private void AssignDispositions(double assetClass, int row)
		{
			double total = 0.0;
			if ((double)this.capitalCost.OE == assetClass)
			{
				total += this.capitalCost.AF;
			}
			if (this.capitalCost.PE == assetClass)
			{
				total += this.capitalCost.BF;
			}
			if (this.capitalCost.QE == assetClass)
			{
				total += this.capitalCost.CF;
			}
			if (this.capitalCost.EF == assetClass)
			{
				total += this.capitalCost.QF;
			}
			if (this.capitalCost.FF == assetClass)
			{
				total += this.capitalCost.RF;
			}
			if (this.capitalCost.GF == assetClass)
			{
				total += this.capitalCost.SF;
			}
			this.capitalCost[JDD.B(43532) + row] = total;
		}

		/// <summary>
		/// Each capped amount is the lesser of an entered value and a limit: OB is KB capped at MB
		/// × NB, TB is PB capped at RB × SB, DC is BC − VB capped at CC, and NC is LC − FC capped
		/// at MC. For example MB = 3 and NB = 1000 give LB = 3000, so a KB of 3500 yields OB =
		/// 3000.
		/// </summary>
		private void ComputeVehicleExpenses()
		{
			double total = 0.0;
			this.expenses.LB = this.expenses.MB * this.expenses.NB;
			this.expenses.OB = this.expenses.KB;
			if (this.expenses.OB > this.expenses.LB)
			{
				this.expenses.OB = this.expenses.LB;
			}
			this.expenses.G = this.expenses.OB;
			this.expenses.QB = this.expenses.RB * this.expenses.SB;
			this.expenses.TB = this.expenses.PB;
			if (this.expenses.TB > this.expenses.QB)
			{
				this.expenses.TB = this.expenses.QB;
			}
			this.expenses.X = this.expenses.TB;
			// YB and IC are 85 percent of ZB and JC: ZB = 1000 gives YB = 850.
			this.expenses.YB = this.expenses.ZB * 0.85;
			this.expenses.AC = this.expenses.BC - this.expenses.VB;
			this.expenses.DC = this.expenses.AC;
			if (this.expenses.DC > this.expenses.CC)
			{
				this.expenses.DC = this.expenses.CC;
			}
			this.expenses.K = this.expenses.DC;
			this.expenses.IC = this.expenses.JC * 0.85;
			this.expenses.KC = this.expenses.LC - this.expenses.FC;
			this.expenses.NC = this.expenses.KC;
			if (this.expenses.NC > this.expenses.MC)
			{
				this.expenses.NC = this.expenses.MC;
			}
			this.expenses.BB = this.expenses.NC;
			total = 0.0;
			for (int i = 3; i <= 10; i++)
			{
				total += this.ToDouble(this.expenses[JDD.B(69351) + i + JDD.B(532)]);
			}
			this.expenses.P = total;
			total = 0.0;
			// The D/E ratio scales the total; when AR rejects E the ratio stays 0, so Q is 0 and E
			// is never used as a divisor. With P = 1000, D = 8000 and E = 10000, Q = 800.
			if (this.AR(this.expenses.E))
			{
				total = this.expenses.D / this.expenses.E;
			}
			this.expenses.Q = this.expenses.P * total;
			this.expenses.T = this.expenses.Q + this.expenses.R + this.expenses.S;
			total = 0.0;
			// Same as the first group for the columns ending with JDD.B(535), scaled by U/V
			// instead of D/E.
			for (int j = 3; j <= 10; j++)
			{
				total += this.ToDouble(this.expenses[JDD.B(69351) + j + JDD.B(535)]);
			}
			this.expenses.EB = total;
			total = 0.0;
			if (this.AR(this.expenses.V))
			{
				total = this.expenses.U / this.expenses.V;
			}
			this.expenses.FB = this.expenses.EB * total;
			this.expenses.IB = this.expenses.FB + this.expenses.GB + this.expenses.HB;
			this.expenses.JB = this.expenses.T + this.expenses.IB;
			// statement.ZC is one of the terms the net-income step adds into KD, so this method
			// must run before that step.
			this.statement.ZC = this.expenses.JB;
		}

		protected double UHB
		{
			get
			{
				return this.income.X + this.income.Y;
			}
		}

		/// <summary>
		/// Returns GB/FB only when AR accepts both, otherwise 1.0, so an FB of zero is never
		/// divided by.
		/// </summary>
		protected double VHB
		{
			get
			{
				if (this.AR(this.income.GB) && this.AR(this.income.FB))
				{
					return this.income.GB / this.income.FB;
				}
				return 1.0;
			}
		}

		/// <summary>
		/// The claim J is the lesser of JB and KB, where KB is income.I floored at 0. With JB =
		/// 3000 and I = 2000, J = 2000; with I = −500, KB = 0 and J = 0. QN sets income.I just
		/// before calling this.
		/// </summary>
		private void ComputeHomeExpenses()
		{
			this.income.EB = this.income.X + this.income.Y + this.income.Z + this.income.AB + this.income.BB + this.income.CB + this.income.DB;
			this.income.GB = this.UR(this.income.EB, this.income.FB);
			this.income.JB = this.income.GB + this.income.HB + this.income.IB;
			if (this.income.I < 0.0)
			{
				this.income.KB = 0.0;
			}
			else
			{
				this.income.KB = this.income.I;
			}
			this.income.LB = this.UR(this.income.JB, this.income.KB);
			if (this.income.JB < this.income.KB)
			{
				this.income.MB = this.income.JB;
			}
			else
			{
				this.income.MB = this.income.KB;
			}
			this.income.J = this.income.MB;
		}

		/// <summary>
		/// Any conversion failure, such as DBNull or non-numeric text, becomes 0, so blank cells
		/// act as zero in every calculation that reads through this.
		/// </summary>
		private double ToDouble(object value)
		{
			double result;
			try
			{
				result = System.Convert.ToDouble(value);
			}
			catch (System.Exception)
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// The dates are 8-character strings read as year, month and day. When the period ends
		/// before 31 December of year OBB.B, VC is VR(netIncome, remainingDays / periodDays)
		/// floored at 0; period days count both ends, remaining days do not. For 1 January to 30
		/// September of a non-leap year, periodDays = 273 and remainingDays = 92, giving a ratio of
		/// about 0.337.
		/// </summary>
		private void ComputeAdditionalIncome(double netIncome)
		{
			string startDate = this.YQ(this.statement, JDD.B(69209));
			string endDate = this.YQ(this.statement, JDD.B(69220));
			this.expenses.VC = 0.0;
			this.expenses.UC = netIncome;
			// Skipped when any of XF, ZF or BG is true, leaving expenses.OC as it was.
			if (!this.statement.XF() && !this.statement.ZF() && !this.statement.BG())
			{
				this.expenses.OC = this.statement.T + this.statement.U + this.statement.V;
			}
			bool computed = false;
			// Needs both dates at 8 characters and XR(expenses, JDD.B(64879)) true; otherwise XC,
			// UC, WC and YC are all zeroed.
			if (startDate.Length == 8 && endDate.Length == 8 && this.XR(this.expenses, JDD.B(64879)))
			{
				try
				{
					int startYear = System.Convert.ToInt32(startDate.Substring(0, 4));
					int startMonth = System.Convert.ToInt32(startDate.Substring(4, 2));
					int startDay = System.Convert.ToInt32(startDate.Substring(6, 2));
					int endYear = System.Convert.ToInt32(endDate.Substring(0, 4));
					int endMonth = System.Convert.ToInt32(endDate.Substring(4, 2));
					int endDay = System.Convert.ToInt32(endDate.Substring(6, 2));
					System.DateTime periodStart = new System.DateTime(startYear, startMonth, startDay);
					System.DateTime periodEnd = new System.DateTime(endYear, endMonth, endDay);
					// A period ending on or after this date gets no VC, and XC is cleared instead.
					System.DateTime yearEnd = new System.DateTime(OBB.B, 12, 31);
					if (periodEnd < yearEnd)
					{
						System.TimeSpan periodSpan = periodEnd - periodStart;
						int periodDays = (int)periodSpan.TotalDays + 1;
						System.TimeSpan remainingSpan = yearEnd - periodEnd;
						int remainingDays = (int)remainingSpan.TotalDays;
						double ratio = (double)remainingDays / (double)periodDays;
						this.expenses.VC = this.VR(netIncome, ratio);
						if (this.expenses.VC < 0.0)
						{
							this.expenses.VC = 0.0;
						}
					}
					else
					{
						this.expenses.XC = 0.0;
					}
				}
				catch (System.Exception)
				{
				}
				// A bad date such as month 13 throws inside the try; the exception is discarded,
				// VC stays 0, and these totals are still computed.
				this.expenses.UC = netIncome;
				this.expenses.WC = this.expenses.VC + this.expenses.UC;
				this.expenses.YC = this.expenses.WC - this.expenses.XC;
				computed = true;
			}
			else
			{
				this.expenses.XC = 0.0;
				this.expenses.UC = 0.0;
				this.expenses.WC = 0.0;
				this.expenses.YC = 0.0;
			}
			// Needs the same date lengths and XR(expenses, JDD.B(64890)) true; RC and TC are zero
			// otherwise.
			if (startDate.Length == 8 && endDate.Length == 8 && this.XR(this.expenses, JDD.B(64890)))
			{
				this.expenses.RC = this.expenses.PC + this.expenses.QC;
				this.expenses.TC = this.expenses.RC - this.expenses.SC;
				computed = true;
			}
			else
			{
				this.expenses.RC = 0.0;
				this.expenses.TC = 0.0;
			}
			// BD combines both blocks; if neither ran, it falls back to the unadjusted netIncome.
			this.expenses.BD = this.expenses.TC + this.expenses.YC;
			if (!computed)
			{
				this.expenses.BD = netIncome;
			}
		}

		/// <summary>
		/// Only the first fishing slot (index 18) takes WD from the two PR lookups; the other
		/// fishing slots start from 0. BC then adds VD to seven other statement fields.
		/// </summary>
		private void ComputeFishingIncome()
		{
			if (this.ML == 18)
			{
				this.statement.WD = this.PR(JDD.B(2062), JDD.B(2077)) + this.PR(JDD.B(560), JDD.B(17240));
			}
			else
			{
				this.statement.WD = 0.0;
			}
			this.statement.VD = this.statement.WD + this.statement.XD;
			this.statement.BC = this.statement.QD + this.statement.RD + this.statement.SD + this.statement.TD + this.statement.UD + this.statement.VD + this.statement.ZD + this.statement.AE;
		}

		/// <summary>
		/// Zeroes the fields the professional calculation uses, then builds OC = BC − NC. Only the
		/// first slot of each business band (index 0 or 6) takes WD from PR. XB is floored at 0 but
		/// VB keeps the signed value: DB = 1000 and GB = −1500 give VB = −500, XB = 0 and WB = 0.
		/// </summary>
		private void ComputeBusinessIncome()
		{
			this.statement.WD = 0.0;
			this.statement.IB = 0.0;
			this.statement.JB = 0.0;
			this.statement.KB = 0.0;
			this.statement.LB = 0.0;
			this.statement.MB = 0.0;
			this.statement.OB = 0.0;
			this.statement.PB = 0.0;
			this.statement.QB = 0.0;
			this.statement.WB = (this.statement.RB = 0.0);
			if (this.RHB)
			{
				if (this.ML == 6)
				{
					this.statement.WD = this.PR(JDD.B(947), JDD.B(608));
				}
			}
			else if (this.QHB && this.ML == 0)
			{
				this.statement.WD = this.PR(JDD.B(947), JDD.B(17913));
			}
			this.statement.Y = this.statement.WD + this.statement.XD;
			this.statement.HB = this.statement.Z + this.statement.AB;
			this.statement.DB = this.statement.Y - this.statement.HB;
			this.statement.GB = this.statement.EB - this.statement.FB;
			this.statement.VB = (this.statement.XB = this.statement.DB + this.statement.GB);
			if (this.statement.XB < 0.0)
			{
				this.statement.XB = (this.statement.WB = 0.0);
			}
			this.statement.SB = this.statement.YB + this.statement.ZB;
			this.statement.BC = this.statement.SB + this.statement.XB;
			this.statement.KC = this.statement.FC + this.statement.GC + this.statement.HC + this.statement.IC + this.statement.JC;
			this.statement.NC = this.statement.KC - this.statement.MC;
			this.statement.OC = this.statement.BC - this.statement.NC;
		}

		/// <summary>
		/// Zeroes the business-only inputs; XB and WB both become PB + QB + NB, are floored
		/// together at 0, and BC = YB + ZB + XB.
		/// </summary>
		private void ComputeProfessionalIncome()
		{
			this.statement.VB = (this.statement.Y = (this.statement.WD = (this.statement.XD = 0.0)));
			this.statement.EB = 0.0;
			this.statement.FB = 0.0;
			this.statement.OB = this.statement.JB + this.statement.KB;
			this.statement.PB = this.UR(this.statement.IB, this.statement.OB);
			this.statement.NB = this.UR(this.statement.LB, this.statement.MB);
			this.statement.WB = (this.statement.XB = this.statement.PB + this.statement.QB + this.statement.NB);
			if (this.statement.XB < 0.0)
			{
				this.statement.XB = (this.statement.WB = 0.0);
			}
			this.statement.SB = this.statement.YB + this.statement.ZB;
			this.statement.BC = this.statement.SB + this.statement.XB;
		}

		/// <summary>
		/// OD is OC minus ND, where ND adds the twenty expense fields in KD to LD and MD; MD
		/// already holds the capital-cost and fishing amounts from QN. PD copies OD except that any
		/// value whose integer part is 0 becomes 1.0, so OD = 0.4 and OD = −0.9 both give PD = 1.0.
		/// </summary>
		private void ComputeBusinessNetIncome()
		{
			this.statement.KD = this.statement.PC + this.statement.QC + this.statement.RC + this.statement.SC + this.statement.TC + this.statement.UC + this.statement.VC + this.statement.WC + this.statement.XC + this.statement.YC + this.statement.ZC + this.statement.AD + this.statement.BD + this.statement.CD + this.statement.DD + this.statement.ED + this.statement.FD + this.statement.GD + this.statement.HD + this.statement.ID;
			this.statement.ND = this.statement.KD + this.statement.LD + this.statement.MD;
			this.statement.OD = this.statement.OC - this.statement.ND;
			if ((int)this.statement.OD == 0)
			{
				this.statement.PD = 1.0;
			}
			else
			{
				this.statement.PD = this.statement.OD;
			}
			this.statement.DC = this.statement.BC;
			this.statement.EC = this.statement.OC;
		}

		/// <summary>
		/// Same as the business version except that OD is BC − ND, DC ends at 0, and EC takes BC.
		/// </summary>
		private void ComputeProfessionalNetIncome()
		{
			this.statement.DC = 0.0;
			this.statement.KD = this.statement.PC + this.statement.QC + this.statement.RC + this.statement.SC + this.statement.TC + this.statement.UC + this.statement.VC + this.statement.WC + this.statement.XC + this.statement.YC + this.statement.ZC + this.statement.AD + this.statement.BD + this.statement.CD + this.statement.DD + this.statement.ED + this.statement.FD + this.statement.GD + this.statement.HD + this.statement.ID;
			this.statement.ND = this.statement.KD + this.statement.LD + this.statement.MD;
			this.statement.OD = this.statement.BC - this.statement.ND;
			if ((int)this.statement.OD == 0)
			{
				this.statement.PD = 1.0;
			}
			else
			{
				this.statement.PD = this.statement.OD;
			}
			this.statement.DC = 0.0;
			this.statement.EC = this.statement.BC;
		}

		/// <summary>
		/// Sums a different set of expense fields, including ME = HE + IE + JE − LE; OD is BC − ND
		/// and PD follows the same integer-part rule.
		/// </summary>
		private void ComputeFishingNetIncome()
		{
			this.statement.KE = this.statement.HE + this.statement.IE + this.statement.JE;
			this.statement.ME = this.statement.KE - this.statement.LE;
			this.statement.KD = this.statement.DE + this.statement.EE + this.statement.TC + this.statement.FE + this.statement.UC + this.statement.VC + this.statement.YC + this.statement.RC + this.statement.ZC + this.statement.AD + this.statement.GE + this.statement.CD + this.statement.FD + this.statement.ME + this.statement.ID;
			this.statement.ND = this.statement.KD + this.statement.LD + this.statement.MD;
			this.statement.OD = this.statement.BC - this.statement.ND;
			if ((int)this.statement.OD == 0)
			{
				this.statement.PD = 1.0;
				return;
			}
			this.statement.PD = this.statement.OD;
		}

		/// <summary>
		/// Recalculates every derived field and returns JDD.B(1773). A start or end date whose
		/// length is neither 0 nor 8 is reported, E (or F for the end date) is cleared, and an
		/// empty string is returned before anything is recomputed. Order matters: the pair amounts
		/// feed AssignAdditions and AssignDispositions, MD and ZC must be set before the net-income
		/// step, and income.I must exist before ComputeHomeExpenses.
		/// </summary>
		public override string QN()
		{
			string startDate = this.YQ(this.statement, JDD.B(69209));
			if (startDate.Length != 8 && startDate.Length != 0)
			{
				J.EF(UEC.C, VEC.JB);
				this.statement.E = "";
				return "";
			}
			string endDate = this.YQ(this.statement, JDD.B(69220));
			if (endDate.Length != 8 && endDate.Length != 0)
			{
				J.EF(UEC.C, VEC.JB);
				this.statement.F = "";
				return "";
			}
			// When XR reports this condition for the current kind of statement, it is reported and
			// the TB/UB pair is put back to the values the constructor chose for this band.
			if (this.QHB || this.RHB)
			{
				if (this.XR(this.statement, JDD.B(808995)))
				{
					J.EF(UEC.C, VEC.EK);
					this.statement.TB = JDD.B(525);
					this.statement.UB = JDD.B(16663);
				}
			}
			else if (this.SHB && this.XR(this.statement, JDD.B(809006)))
			{
				J.EF(UEC.C, VEC.FK);
				this.statement.UB = JDD.B(525);
				this.statement.TB = JDD.B(16663);
			}
			// X is later divided by 100 as a percentage, so anything above 100 is reported with
			// the form label and reset to 0, which the income step treats as the whole amount.
			if (this.statement.X > 100.0)
			{
				J.GF(UEC.C, VEC.YJ, this.formLabel);
				this.statement.X = 0.0;
			}
			// B takes Q.B when RE() is true or D is empty.
			if (this.statement.RE() || this.statement.D.Length == 0)
			{
				this.statement.B = 0;
				this.statement.B = this.Q.B;
			}
			// D is rebuilt from two Q values joined by JDD.B(420) on every call.
			this.statement.D = this.YQ(this.Q, JDD.B(49143)) + JDD.B(420) + this.YQ(this.Q, JDD.B(49162));
			// These pair results must exist before the class loop, because AssignAdditions and
			// AssignDispositions sum them.
			this.capitalCost.UD = this.UR(this.capitalCost.OD, this.capitalCost.RD);
			this.capitalCost.VD = this.UR(this.capitalCost.PD, this.capitalCost.SD);
			this.capitalCost.WD = this.UR(this.capitalCost.QD, this.capitalCost.TD);
			this.capitalCost.XD = this.capitalCost.UD + this.capitalCost.VD + this.capitalCost.WD;
			this.capitalCost.KE = this.UR(this.capitalCost.EE, this.capitalCost.HE);
			this.capitalCost.LE = this.UR(this.capitalCost.FE, this.capitalCost.IE);
			this.capitalCost.ME = this.UR(this.capitalCost.GE, this.capitalCost.JE);
			this.capitalCost.NE = this.capitalCost.KE + this.capitalCost.LE + this.capitalCost.ME;
			this.capitalCost.AF = this.UR(this.capitalCost.UE, this.capitalCost.XE);
			this.capitalCost.BF = this.UR(this.capitalCost.VE, this.capitalCost.YE);
			this.capitalCost.CF = this.UR(this.capitalCost.WE, this.capitalCost.ZE);
			this.capitalCost.DF = this.capitalCost.AF + this.capitalCost.BF + this.capitalCost.CF;
			this.capitalCost.QF = this.UR(this.capitalCost.KF, this.capitalCost.NF);
			this.capitalCost.RF = this.UR(this.capitalCost.LF, this.capitalCost.OF);
			this.capitalCost.SF = this.UR(this.capitalCost.MF, this.capitalCost.PF);
			this.capitalCost.TF = this.capitalCost.QF + this.capitalCost.RF + this.capitalCost.SF;
			// used marks classes already taken by an earlier row, so each class can be claimed by
			// only one row.
			bool[] used = new bool[TEC.ccaClasses.Length];
			for (int i = 0; i < TEC.ccaClasses.Length; i++)
			{
				used[i] = false;
			}
			for (int row = 1; row <= TEC.ccaRowCount; row++)
			{
				double assetClass = this.ToDouble(this.capitalCost[JDD.B(22566) + row]);
				// The rate, additions and dispositions are reset to 0 before matching, so a row
				// whose class is not in the list gets no allowance.
				this.capitalCost[JDD.B(72306) + row] = 0.0;
				this.capitalCost[JDD.B(43515) + row] = 0.0;
				this.capitalCost[JDD.B(43532) + row] = 0.0;
				// Rows whose class AR rejects keep the zeroed rate, additions and dispositions.
				if (this.AR(assetClass))
				{
					for (int index = 0; index < TEC.ccaClasses.Length; index++)
					{
						// The first row with a given class receives its additions, dispositions
						// and rate. A later row with the same class is reported through J.GF and
						// its class is cleared to 0; its amounts and rate stay 0, so its allowance
						// is 0.
						if (!used[index] && assetClass == TEC.ccaClasses[index])
						{
							used[index] = true;
							this.AssignAdditions(assetClass, row);
							this.AssignDispositions(assetClass, row);
							this.capitalCost[JDD.B(72306) + row] = this.CHB(assetClass);
						}
						else if (used[index] && assetClass == TEC.ccaClasses[index])
						{
							J.GF(UEC.C, VEC.BL, System.Convert.ToString(assetClass));
							this.capitalCost[JDD.B(22566) + row] = 0.0;
							break;
						}
					}
				}
			}
			// Per row: one column gets opening + additions − dispositions, a second gets
			// netAdditions / 2 only when the half-year test passes, a third gets UR of those two,
			// and maximumAllowance is that third value × rate / 100. A third value of 12000 at
			// rate 20 gives a maximum of 2400.
			for (int row = 1; row <= TEC.ccaRowCount; row++)
			{
				double opening = this.ToDouble(this.capitalCost[JDD.B(22571) + row]);
				double additions = this.ToDouble(this.capitalCost[JDD.B(43515) + row]);
				double dispositions = this.ToDouble(this.capitalCost[JDD.B(43532) + row]);
				this.capitalCost[JDD.B(67889) + row] = opening + additions - dispositions;
				double netAdditions = this.UR(additions, dispositions);
				if (this.HalfYearRuleApplies(row, netAdditions))
				{
					this.capitalCost[JDD.B(67894) + row] = netAdditions / 2.0;
				}
				else
				{
					this.capitalCost[JDD.B(67894) + row] = 0.0;
				}
				this.capitalCost[JDD.B(67968) + row] = this.UR(this.ToDouble(this.capitalCost[JDD.B(67889) + row]), this.ToDouble(this.capitalCost[JDD.B(67894) + row]));
				double maximumAllowance = this.ToDouble(this.capitalCost[JDD.B(67968) + row]) * this.ToDouble(this.capitalCost[JDD.B(72306) + row]) / 100.0;
				// Unless XR(capitalCost, JDD.B(43314)) is true, the claim is set to the maximum
				// when k(claim, maximum) is false; J.UD is held true around the write and then
				// restored to its previous value.
				if (!this.XR(this.capitalCost, JDD.B(43314)))
				{
					bool previousState = J.UD;
					J.UD = true;
					if (!this.k(this.capitalCost[JDD.B(72311) + row], maximumAllowance))
					{
						this.capitalCost[JDD.B(72311) + row] = maximumAllowance;
					}
					J.UD = previousState;
				}
				// Applies in both cases, so a claim above the maximum is cut down: 3000 against
				// 2400 becomes 2400.
				if (maximumAllowance < this.ToDouble(this.capitalCost[JDD.B(72311) + row]))
				{
					this.capitalCost[JDD.B(72311) + row] = maximumAllowance;
				}
				// The closing column is the opening + additions − dispositions value less the
				// claim actually kept.
				this.capitalCost[JDD.B(20638) + row] = this.ToDouble(this.capitalCost[JDD.B(67889) + row]) - this.ToDouble(this.capitalCost[JDD.B(72311) + row]);
			}
			double totalAllowance = 0.0;
			for (int row = 1; row <= TEC.ccaRowCount; row++)
			{
				totalAllowance += this.ToDouble(this.capitalCost[JDD.B(72311) + row]);
			}
			// Unless XR(capitalCost, JDD.B(70330)) is true, XC follows the summed row claims
			// whenever k(XC, totalAllowance) is false. When it is true, XC is replaced by the
			// total only if FR(totalAllowance, TC) holds.
			if (!this.XR(this.capitalCost, JDD.B(70330)) && !this.k(this.capitalCost.XC, totalAllowance))
			{
				bool previousState2 = J.UD;
				J.UD = true;
				if (!this.k(this.capitalCost.XC, totalAllowance))
				{
					this.capitalCost.XC = totalAllowance;
				}
				J.UD = previousState2;
			}
			else if (this.FR(totalAllowance, this.capitalCost.TC))
			{
				this.capitalCost.XC = totalAllowance;
			}
			double fishingAmount = 0.0;
			// Runs only in the fishing band with a fishing row: N = J × L / 100 and O = K × M /
			// 100, so J = 20000 at L = 10 gives N = 2000. Their sum P joins XC in MD.
			if (this.fishing != null && this.THB)
			{
				double firstRate = this.fishing.L / 100.0;
				double secondRate = this.fishing.M / 100.0;
				this.fishing.N = this.fishing.J * firstRate;
				this.fishing.O = this.fishing.K * secondRate;
				this.fishing.P = this.fishing.N + this.fishing.O;
				this.fishing.Q = this.UR(this.fishing.J, this.fishing.N);
				this.fishing.R = this.UR(this.fishing.K, this.fishing.O);
				fishingAmount = this.fishing.P;
			}
			// MD must be set here, before the net-income step adds it into ND.
			this.statement.MD = this.capitalCost.XC + fishingAmount;
			// Band income comes before the net-income step, which reads OC or BC from it.
			if (this.QHB || this.RHB)
			{
				this.ComputeBusinessIncome();
			}
			else if (this.SHB)
			{
				this.ComputeProfessionalIncome();
			}
			else if (this.THB)
			{
				this.ComputeFishingIncome();
			}
			// Runs after band income and before net income because it writes statement.ZC, which
			// the net-income sums include.
			this.ComputeVehicleExpenses();
			if (this.QHB || this.RHB)
			{
				this.ComputeBusinessNetIncome();
			}
			else if (this.SHB)
			{
				this.ComputeProfessionalNetIncome();
			}
			else if (this.THB)
			{
				this.ComputeFishingNetIncome();
			}
			// income.E is OD scaled by X percent, or all of OD when X is 0: OD = 20000 with X = 50
			// gives E = 10000.
			this.income.D = this.statement.OD;
			if (this.statement.X == 0.0)
			{
				this.income.E = this.income.D;
			}
			else
			{
				this.income.E = this.income.D * this.statement.X / 100.0;
			}
			this.income.F = this.income.E + this.income.G;
			this.income.W = this.income.R + this.income.S + this.income.T + this.income.U + this.income.V;
			this.income.H = this.income.W;
			this.income.I = this.income.F - this.income.H;
			this.ComputeHomeExpenses();
			this.income.K = this.income.I - this.income.J;
			// CC and L take 1.0 instead of BC or K in the cases chosen by BR and DR, and again
			// below when either value fails CR.
			if (this.BR(this.income.K) && this.DR(this.statement.BC))
			{
				this.statement.CC = 1.0;
			}
			else
			{
				this.statement.CC = this.statement.BC;
			}
			// Called with K before L is set; it writes only expense fields.
			this.ComputeAdditionalIncome(this.income.K);
			if (this.DR(this.income.K) && this.BR(this.statement.BC))
			{
				this.income.L = 1.0;
			}
			else
			{
				this.income.L = this.income.K;
			}
			if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
			{
				if (this.DR(this.statement.BC))
				{
					this.statement.CC = 1.0;
				}
				if (this.DR(this.income.K))
				{
					this.income.L = 1.0;
				}
			}
			// One band-specific hook per band, called after all totals are in place.
			if (this.QHB)
			{
				this.QU();
			}
			else if (this.RHB)
			{
				this.RU();
			}
			else if (this.SHB)
			{
				this.SU();
			}
			else if (this.THB)
			{
				this.TU();
			}
			// Each of these is OD times a percentage held in RB, WB or BC: OD = 20000 with RB = 25
			// gives QB = 5000.
			this.income.QB = this.statement.OD * this.income.RB / 100.0;
			this.income.VB = this.statement.OD * this.income.WB / 100.0;
			this.income.AC = this.statement.OD * this.income.BC / 100.0;
			return JDD.B(1773);
		}

		/// <summary>
		/// 2, 3 or 4 for the business, professional or fishing bands when BC or K fails CR, and 0
		/// otherwise, including for indexes outside all bands. With 0, RN is false, TN returns no
		/// messages and DO writes nothing.
		/// </summary>
		private int ActivityType
		{
			get
			{
				int result;
				if (this.QHB || this.RHB)
				{
					if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
					{
						result = 2;
					}
					else
					{
						result = 0;
					}
				}
				else if (this.SHB)
				{
					if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
					{
						result = 3;
					}
					else
					{
						result = 0;
					}
				}
				else if (this.THB)
				{
					if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
					{
						result = 4;
					}
					else
					{
						result = 0;
					}
				}
				else
				{
					result = 0;
				}
				return result;
			}
		}

		public override bool RN
		{
			get
			{
				return this.ActivityType != 0;
			}
		}

		/// <summary>
		/// Collects validation messages only for a statement that will be exported; each message
		/// includes formLabel, which names the band and slot.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection TN
		{
			get
			{
				StringCollection messages = new StringCollection();
				if (this.ActivityType == 0)
				{
					return messages;
				}
				this.ES(messages, this.YQ(this.statement, JDD.B(69209)), this.YQ(this.statement, JDD.B(69220)), this.XR(this.statement, JDD.B(62223)), this.formLabel);
				// A missing JDD.B(62207) value or an industry code O rejected by
				// IsValidIndustryCode adds one message, whose code list is chosen by XEC.E and by
				// whether this is the fishing band.
				if (this.YQ(this.statement, JDD.B(62207)).Length == 0 || !this.IsValidIndustryCode(this.statement.O))
				{
					string codeList;
					if (XEC.E)
					{
						codeList = (this.THB ? JDD.B(12352) : JDD.B(12690));
					}
					else
					{
						codeList = (this.THB ? JDD.B(12275) : JDD.B(12577));
					}
					messages.Add(XEC.J(VEC.T, this.formLabel, codeList));
				}
				// Labels starting with JDD.B(809017) skip the name, address and postal-code
				// checks. The postal code must be exactly 6 characters before JR and KR are
				// consulted, and only the first failing postal check is reported.
				if (!this.formLabel.StartsWith(JDD.B(809017)))
				{
					if (this.YQ(this.statement, JDD.B(43468)).Length == 0)
					{
						messages.Add(XEC.I(VEC.ZB, this.formLabel));
					}
					if (this.YQ(this.statement, JDD.B(69247)).Length == 0 || this.YQ(this.statement, JDD.B(36954)).Length != 6)
					{
						messages.Add(XEC.I(VEC.YB, this.formLabel));
					}
					else if (!this.JR(this.YQ(this.statement, JDD.B(36954))))
					{
						messages.Add(XEC.I(VEC.MF, this.formLabel));
					}
					else if (!this.KR(this.YQ(this.statement, JDD.B(36954))))
					{
						messages.Add(XEC.I(VEC.ZF, this.formLabel));
					}
				}
				// Optional; when present it must be 9 characters that int.TryParse accepts. Nine
				// digits always fit an int, since the largest is 999999999.
				string value = this.YQ(this.statement, JDD.B(69275));
				if (value.Length != 0)
				{
					int parsed = 0;
					if (value.Length != 9 || !int.TryParse(value, out parsed))
					{
						messages.Add(XEC.I(VEC.UJ, this.formLabel));
					}
				}
				// Optional; when present it must be 8 characters that ER.PQ accepts.
				value = this.YQ(this.statement, JDD.B(69312));
				if (value.Length != 0 && (value.Length != 8 || !global::A.ER.PQ(value)))
				{
					messages.Add(XEC.I(VEC.VJ, this.formLabel));
				}
				return messages;
			}
		}

		/// <summary>
		/// The flag is ignored; both overloads write the same records.
		/// </summary>
		public override int DO(System.IO.StreamWriter writer, bool flag, int lineCount, int sequence)
		{
			return this.DO(writer, lineCount, sequence);
		}

		/// <summary>
		/// Writes one record per line, each ended by a bare carriage return (char 13), and returns
		/// lineCount plus the number of records written; with ActivityType 0 it writes nothing and
		/// returns lineCount unchanged. QN runs first with J.RD held true and then restored, so the
		/// amounts written are freshly computed.
		/// </summary>
		public override int DO(System.IO.StreamWriter writer, int lineCount, int sequence)
		{
			char lineEnd = System.Convert.ToChar(13);
			int activityType = this.ActivityType;
			if (activityType == 0)
			{
				return lineCount;
			}
			bool previousState = J.RD;
			J.RD = true;
			this.QN();
			J.RD = previousState;
			string sequenceText = System.Convert.ToString(sequence);
			writer.Write(JDD.B(12943) + sequenceText + lineEnd);
			lineCount++;
			writer.Write(JDD.B(12972) + lineEnd);
			lineCount++;
			// The business number is three statement fields joined; its record is left out when
			// all three are empty.
			string businessNumber = this.YQ(this.statement, JDD.B(69321)) + this.YQ(this.statement, JDD.B(69328)) + this.YQ(this.statement, JDD.B(69335));
			if (businessNumber.Length != 0)
			{
				writer.Write(JDD.B(12985) + businessNumber + lineEnd);
				lineCount++;
			}
			writer.Write(JDD.B(13000) + this.statement.O + lineEnd);
			lineCount++;
			// This value is written only at exactly 9 characters, and the next one only at exactly
			// 8, the same lengths TN checks.
			string value = this.YQ(this.statement, JDD.B(69275));
			if (value.Length == 9)
			{
				writer.Write(JDD.B(13015) + value + lineEnd);
				lineCount++;
			}
			value = this.YQ(this.statement, JDD.B(69312));
			if (value.Length == 8)
			{
				writer.Write(JDD.B(13030) + value + lineEnd);
				lineCount++;
			}
			writer.Write(JDD.B(13045) + this.statement.E + lineEnd);
			lineCount++;
			writer.Write(JDD.B(13062) + this.statement.F + lineEnd);
			lineCount++;
			// An empty name is written as JDD.B(420), and any name is cut to 30 characters.
			value = this.RS(this.YQ(this.statement, JDD.B(43468)));
			if (value.Length == 0)
			{
				value = JDD.B(420);
			}
			else if (value.Length > 30)
			{
				value = value.Substring(0, 30);
			}
			writer.Write(JDD.B(13079) + value + lineEnd);
			lineCount++;
			value = this.SS(this.YQ(this.statement, JDD.B(69247)));
			string postalCode = this.YQ(this.statement, JDD.B(36954));
			// The address record needs both address and postal code; unlike the XML builders, any
			// non-empty postal code length is accepted here.
			if (value.Length != 0 && postalCode.Length != 0)
			{
				if (value.Length > 30)
				{
					value = value.Substring(0, 30);
				}
				writer.Write(JDD.B(7144) + value + JDD.B(1662) + postalCode + lineEnd);
				lineCount++;
			}
			writer.Write(JDD.B(13124) + System.Convert.ToString(activityType) + lineEnd);
			lineCount++;
			if (this.XR(this.statement, JDD.B(62223)))
			{
				writer.Write(JDD.B(13143) + lineEnd);
				lineCount++;
			}
			// X is written in hundredths, padded on the left with JDD.B(483) until it has at least
			// four characters: X = 7.5 gives 750 and gets one pad. X = 100 gives 10000, five
			// characters, so no percentage record is written.
			if (this.AR(this.statement.X))
			{
				int percent = (int)Math.Round(this.statement.X * 100.0);
				string percentText = System.Convert.ToString(percent);
				while (percentText.Length < 4)
				{
					percentText = JDD.B(483) + percentText;
				}
				if (percentText.Length == 4)
				{
					writer.Write(JDD.B(13164) + percentText + lineEnd);
					lineCount++;
				}
			}
			string reference = JDD.B(7289);
			// partnerNumber counts only partners actually written, so if slot 1 is empty, slot 2
			// is numbered 1.
			int partnerNumber = 1;
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);
				string nameKey = JDD.B(6309) + index + JDD.B(809028);
				string numberKey = JDD.B(6309) + index + JDD.B(20393);
				string partnerName = JDD.B(420);
				string partnerNumberText = JDD.B(420);
				if (!this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0)
				{
					partnerName = this.income[nameKey].ToString();
				}
				if (!this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0)
				{
					partnerNumberText = this.income[numberKey].ToString();
				}
				// A slot is skipped only when both its name and number are still the default
				// JDD.B(420).
				if (partnerName.Equals(JDD.B(420)) && partnerNumberText.Equals(JDD.B(420)))
				{
					continue;
				}
				writer.Write(JDD.B(809037) + System.Convert.ToString(partnerNumber) + lineEnd);
				lineCount++;
				writer.Write(JDD.B(809048) + reference + lineEnd);
				lineCount++;
				writer.Write(JDD.B(7041) + this.QS(partnerName, 30) + lineEnd);
				lineCount++;
				writer.Write(JDD.B(7056) + this.QS(partnerNumberText, 30) + lineEnd);
				lineCount++;
				// The share is written in ten-thousandths: a value of 0.5 gives 5000, padded to
				// six characters; anything longer is cut to its first six.
				int share = (int)Math.Round(this.YR(this.income[JDD.B(6309) + index + JDD.B(809069)]) * 10000.0);
				if (share != 0)
				{
					string shareText = System.Convert.ToString(share);
					while (shareText.Length < 6)
					{
						shareText = JDD.B(483) + shareText;
					}
					shareText = shareText.Substring(0, 6);
					writer.Write(JDD.B(809076) + shareText + lineEnd);
					lineCount++;
				}
				partnerNumber++;
			}
			writer.Write(JDD.B(13189) + lineEnd);
			lineCount++;
			string amountText = "";
			// Each line map row picks its data row by the selector in column 2 and reads the
			// column named in column 1. Only amounts with a non-zero integer part are written, as
			// whole numbers: 1234.996 rounds to 1235.00 and is written as 1235, while 0.99 is
			// skipped.
			for (int j = 0; j < this.lineMap.GetLength(0); j++)
			{
				DataRow dataRow;
				if (this.lineMap[j, 2] == JDD.B(532))
				{
					dataRow = this.statement;
				}
				else if (this.lineMap[j, 2] == JDD.B(535))
				{
					dataRow = this.income;
				}
				else if (this.lineMap[j, 2] == JDD.B(7323))
				{
					dataRow = this.capitalCost;
				}
				else
				{
					dataRow = this.expenses;
				}
				double amount = this.YR(dataRow[this.lineMap[j, 1]]);
				if ((int)amount != 0)
				{
					amount = System.Math.Round(amount, 2);
					amountText = System.Convert.ToString((int)amount);
					writer.Write(JDD.B(9561) + this.lineMap[j, 0] + JDD.B(1662) + amountText + lineEnd);
					lineCount++;
				}
			}
			return lineCount;
		}

		/// <summary>
		/// Fills the typed business record with the same field rules as DO, except that the
		/// business number must be 1 to 15 characters and the address needs a postal code of
		/// exactly 6 characters. Partner slots are counted first so the array is sized exactly,
		/// then filled in slot order.
		/// </summary>
		private BusinessActivityDataType BuildBusinessActivityData()
		{
			BusinessActivityDataType data = DLD.B();
			string text = this.YQ(this.statement, JDD.B(69321)) + this.YQ(this.statement, JDD.B(69328)) + this.YQ(this.statement, JDD.B(69335));
			if (text.Length != 0 && text.Length <= 15)
			{
				CLD.B(data, text);
			}
			BLD.B(data, this.statement.O);
			text = this.YQ(this.statement, JDD.B(69275));
			if (text.Length == 9)
			{
				ALD.B(data, text);
			}
			text = this.YQ(this.statement, JDD.B(69312));
			if (text.Length == 8)
			{
				ZKD.B(data, text);
			}
			// Both dates always pass through JT, even when empty.
			YKD.B(data, this.JT(this.statement.E));
			XKD.B(data, this.JT(this.statement.F));
			text = this.RS(this.YQ(this.statement, JDD.B(43468)));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			if (text.Length != 0)
			{
				VKD.B(data, WKD.B());
				VGD.B(UKD.B(data), text);
			}
			text = this.SS(this.YQ(this.statement, JDD.B(69247)));
			string postalCode = this.YQ(this.statement, JDD.B(36954));
			if (text.Length != 0 && postalCode.Length == 6)
			{
				if (text.Length > 30)
				{
					text = text.Substring(0, 30);
				}
				ULU.B(data, EKU.B());
				CKU.B(TLU.B(data), postalCode);
				AKU.B(TLU.B(data), BKU.B());
				BID.B(YJU.B(TLU.B(data)), text);
			}
			// A true XR(statement, JDD.B(62223)) sets both the indicator value and its companion
			// boolean.
			if (this.XR(this.statement, JDD.B(62223)))
			{
				TKD.B(data, ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1);
				SKD.B(data, true);
			}
			if (this.AR(this.statement.X))
			{
				int percent = (int)Math.Round(this.statement.X * 100.0);
				string percentText = System.Convert.ToString(percent);
				while (percentText.Length < 4)
				{
					percentText = JDD.B(483) + percentText;
				}
				// Set only when the hundredths text is exactly four characters, as in DO.
				if (percentText.Length == 4)
				{
					RKD.B(data, percentText);
					QKD.B(data, true);
				}
			}
			// This count must use the same hasName/hasNumber test as the fill loop below, or
			// position would run past the array or leave empty entries.
			int partnerCount = 0;
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);
				string nameKey = JDD.B(6309) + index + JDD.B(809028);
				string numberKey = JDD.B(6309) + index + JDD.B(20393);
				bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
				bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
				if (hasName || hasNumber)
				{
					partnerCount++;
				}
			}
			if (partnerCount != 0)
			{
				SLU.B(data, new PartnerCoOwnerDataType[partnerCount]);
				int position = 0;
				for (int i = 1; i <= 3; i++)
				{
					string index = System.Convert.ToString(i);
					string nameKey = JDD.B(6309) + index + JDD.B(809028);
					string numberKey = JDD.B(6309) + index + JDD.B(20393);
					bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
					bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
					if (!hasName && !hasNumber)
					{
						continue;
					}
					PartnerCoOwnerDataType partner = RLU.B();
					QLU.B(data)[position++] = partner;
					if (hasName)
					{
						MLU.B(partner, NLU.B());
						PLU.B(KLU.B(partner), VHD.B());
						VGD.B(OLU.B(KLU.B(partner)), this.QS(this.income[nameKey].ToString(), 30));
					}
					// A partner with only a number still needs the container the name branch would
					// have created, hence the null check.
					if (hasNumber)
					{
						if (KLU.B(partner) == null)
						{
							MLU.B(partner, NLU.B());
						}
						LLU.B(KLU.B(partner), YHD.B());
						VGD.B(JLU.B(KLU.B(partner)), this.QS(this.income[numberKey].ToString(), 30));
					}
					// The share goes in as a decimal count of ten-thousandths, and only when
					// non-zero.
					int share = (int)Math.Round(this.YR(this.income[JDD.B(6309) + index + JDD.B(809069)]) * 10000.0);
					if (share != 0)
					{
						ILU.B(partner, (decimal)share);
					}
					// Every partner written gets JDD.B(7289), the same value DO writes.
					HLU.B(partner, JDD.B(7289));
				}
			}
			return data;
		}

		/// <summary>
		/// Same construction as BuildBusinessActivityData, writing to the professional record type
		/// and its own setters.
		/// </summary>
		private ProfessionalActivityDataType BuildProfessionalActivityData()
		{
			ProfessionalActivityDataType data = SLD.B();
			string text = this.YQ(this.statement, JDD.B(69321)) + this.YQ(this.statement, JDD.B(69328)) + this.YQ(this.statement, JDD.B(69335));
			if (text.Length != 0 && text.Length <= 15)
			{
				RLD.B(data, text);
			}
			QLD.B(data, this.statement.O);
			text = this.YQ(this.statement, JDD.B(69275));
			if (text.Length == 9)
			{
				PLD.B(data, text);
			}
			text = this.YQ(this.statement, JDD.B(69312));
			if (text.Length == 8)
			{
				OLD.B(data, text);
			}
			NLD.B(data, this.JT(this.statement.E));
			MLD.B(data, this.JT(this.statement.F));
			text = this.RS(this.YQ(this.statement, JDD.B(43468)));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			if (text.Length != 0)
			{
				LLD.B(data, WKD.B());
				VGD.B(KLD.B(data), text);
			}
			text = this.SS(this.YQ(this.statement, JDD.B(69247)));
			string postalCode = this.YQ(this.statement, JDD.B(36954));
			if (text.Length != 0 && postalCode.Length == 6)
			{
				if (text.Length > 30)
				{
					text = text.Substring(0, 30);
				}
				YLU.B(data, EKU.B());
				CKU.B(XLU.B(data), postalCode);
				AKU.B(XLU.B(data), BKU.B());
				BID.B(YJU.B(XLU.B(data)), text);
			}
			if (this.XR(this.statement, JDD.B(62223)))
			{
				JLD.B(data, ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1);
				ILD.B(data, true);
			}
			if (this.AR(this.statement.X))
			{
				int percent = (int)Math.Round(this.statement.X * 100.0);
				string percentText = System.Convert.ToString(percent);
				while (percentText.Length < 4)
				{
					percentText = JDD.B(483) + percentText;
				}
				if (percentText.Length == 4)
				{
					HLD.B(data, percentText);
					GLD.B(data, true);
				}
			}
			int partnerCount = 0;
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);
				string nameKey = JDD.B(6309) + index + JDD.B(809028);
				string numberKey = JDD.B(6309) + index + JDD.B(20393);
				bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
				bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
				if (hasName || hasNumber)
				{
					partnerCount++;
				}
			}
			if (partnerCount != 0)
			{
				WLU.B(data, new PartnerCoOwnerDataType[partnerCount]);
				int position = 0;
				for (int i = 1; i <= 3; i++)
				{
					string index = System.Convert.ToString(i);
					string nameKey = JDD.B(6309) + index + JDD.B(809028);
					string numberKey = JDD.B(6309) + index + JDD.B(20393);
					bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
					bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
					if (!hasName && !hasNumber)
					{
						continue;
					}
					PartnerCoOwnerDataType partner = RLU.B();
					VLU.B(data)[position++] = partner;
					if (hasName)
					{
						MLU.B(partner, NLU.B());
						PLU.B(KLU.B(partner), VHD.B());
						VGD.B(OLU.B(KLU.B(partner)), this.QS(this.income[nameKey].ToString(), 30));
					}
					if (hasNumber)
					{
						if (KLU.B(partner) == null)
						{
							MLU.B(partner, NLU.B());
						}
						LLU.B(KLU.B(partner), YHD.B());
						VGD.B(JLU.B(KLU.B(partner)), this.QS(this.income[numberKey].ToString(), 30));
					}
					int share = (int)Math.Round(this.YR(this.income[JDD.B(6309) + index + JDD.B(809069)]) * 10000.0);
					if (share != 0)
					{
						ILU.B(partner, (decimal)share);
					}
					HLU.B(partner, JDD.B(7289));
				}
			}
			return data;
		}

		/// <summary>
		/// Same construction again for the fishing record, which takes no address.
		/// </summary>
		private FishingActivityDataType BuildFishingActivityData()
		{
			FishingActivityDataType data = IMD.B();
			string text = this.YQ(this.statement, JDD.B(69321)) + this.YQ(this.statement, JDD.B(69328)) + this.YQ(this.statement, JDD.B(69335));
			if (text.Length != 0 && text.Length <= 15)
			{
				HMD.B(data, text);
			}
			GMD.B(data, this.statement.O);
			text = this.YQ(this.statement, JDD.B(69275));
			if (text.Length == 9)
			{
				FMD.B(data, text);
			}
			text = this.YQ(this.statement, JDD.B(69312));
			if (text.Length == 8)
			{
				EMD.B(data, text);
			}
			DMD.B(data, this.JT(this.statement.E));
			CMD.B(data, this.JT(this.statement.F));
			text = this.RS(this.YQ(this.statement, JDD.B(43468)));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			if (text.Length != 0)
			{
				AMD.B(data, BMD.B());
				VGD.B(ZLD.B(data), text);
			}
			if (this.XR(this.statement, JDD.B(62223)))
			{
				YLD.B(data, ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1);
				XLD.B(data, true);
			}
			if (this.AR(this.statement.X))
			{
				int percent = (int)Math.Round(this.statement.X * 100.0);
				string percentText = System.Convert.ToString(percent);
				while (percentText.Length < 4)
				{
					percentText = JDD.B(483) + percentText;
				}
				if (percentText.Length == 4)
				{
					WLD.B(data, percentText);
					VLD.B(data, true);
				}
			}
			int partnerCount = 0;
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);
				string nameKey = JDD.B(6309) + index + JDD.B(809028);
				string numberKey = JDD.B(6309) + index + JDD.B(20393);
				bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
				bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
				if (hasName || hasNumber)
				{
					partnerCount++;
				}
			}
			if (partnerCount != 0)
			{
				AMU.B(data, new PartnerCoOwnerDataType[partnerCount]);
				int position = 0;
				for (int i = 1; i <= 3; i++)
				{
					string index = System.Convert.ToString(i);
					string nameKey = JDD.B(6309) + index + JDD.B(809028);
					string numberKey = JDD.B(6309) + index + JDD.B(20393);
					bool hasName = !this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0;
					bool hasNumber = !this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0;
					if (!hasName && !hasNumber)
					{
						continue;
					}
					PartnerCoOwnerDataType partner = RLU.B();
					ZLU.B(data)[position++] = partner;
					if (hasName)
					{
						MLU.B(partner, NLU.B());
						PLU.B(KLU.B(partner), VHD.B());
						VGD.B(OLU.B(KLU.B(partner)), this.QS(this.income[nameKey].ToString(), 30));
					}
					if (hasNumber)
					{
						if (KLU.B(partner) == null)
						{
							MLU.B(partner, NLU.B());
						}
						LLU.B(KLU.B(partner), YHD.B());
						VGD.B(JLU.B(KLU.B(partner)), this.QS(this.income[numberKey].ToString(), 30));
					}
					int share = (int)Math.Round(this.YR(this.income[JDD.B(6309) + index + JDD.B(809069)]) * 10000.0);
					if (share != 0)
					{
						ILU.B(partner, (decimal)share);
					}
					HLU.B(partner, JDD.B(7289));
				}
			}
			return data;
		}

		/// <summary>
		/// Builds the line array in two passes over lineMap: the first counts amounts with a
		/// non-zero integer part, the second fills exactly that many, so both passes must use the
		/// same test. Amounts are rounded to 2 decimals and then truncated, as in DO. The lines go
		/// into the band's activity record only when BC or K fails CR, the same test ActivityType
		/// uses; otherwise financialData is left untouched.
		/// </summary>
		public override void EO(SelectedFinancialDataType financialData, int sequence)
		{
			int lineCount = 0;
			for (int i = 0; i < this.lineMap.GetLength(0); i++)
			{
				DataRow dataRow;
				if (this.lineMap[i, 2] == JDD.B(532))
				{
					dataRow = this.statement;
				}
				else if (this.lineMap[i, 2] == JDD.B(535))
				{
					dataRow = this.income;
				}
				else if (this.lineMap[i, 2] == JDD.B(7323))
				{
					dataRow = this.capitalCost;
				}
				else
				{
					dataRow = this.expenses;
				}
				double amount = this.YR(dataRow[this.lineMap[i, 1]]);
				if ((int)amount != 0)
				{
					lineCount++;
				}
			}
			GenericReturnLineType[] lines = new GenericReturnLineType[lineCount];
			int position = 0;
			for (int i = 0; i < this.lineMap.GetLength(0); i++)
			{
				DataRow dataRow;
				if (this.lineMap[i, 2] == JDD.B(532))
				{
					dataRow = this.statement;
				}
				else if (this.lineMap[i, 2] == JDD.B(535))
				{
					dataRow = this.income;
				}
				else if (this.lineMap[i, 2] == JDD.B(7323))
				{
					dataRow = this.capitalCost;
				}
				else
				{
					dataRow = this.expenses;
				}
				double amount = this.YR(dataRow[this.lineMap[i, 1]]);
				if ((int)amount != 0)
				{
					amount = System.Math.Round(amount, 2);
					lines[position++] = this.FT(this.lineMap[i, 0], (double)((int)amount));
				}
			}
			if (this.QHB || this.RHB)
			{
				if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
				{
					BusinessActivityDataType businessData = this.BuildBusinessActivityData();
					PKD.B(businessData, lines);
					SFD.B(financialData, businessData);
					QFD.B(financialData, ZenleRex.TaxEngine.CRAXML.ItemChoiceType.BusinessActivityData);
					return;
				}
			}
			else if (this.SHB)
			{
				if (!this.CR(this.statement.BC) || !this.CR(this.income.K))
				{
					ProfessionalActivityDataType professionalData = this.BuildProfessionalActivityData();
					FLD.B(professionalData, lines);
					SFD.B(financialData, professionalData);
					QFD.B(financialData, ZenleRex.TaxEngine.CRAXML.ItemChoiceType.ProfessionalActivityData);
					return;
				}
			}
			else if (this.THB && (!this.CR(this.statement.BC) || !this.CR(this.income.K)))
			{
				FishingActivityDataType fishingData = this.BuildFishingActivityData();
				ULD.B(fishingData, lines);
				SFD.B(financialData, fishingData);
				QFD.B(financialData, ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FishingActivityData);
			}
		}

		/// <summary>
		/// Concatenates the statement into one string: activity type, JDD.B(9071), JDD.B(532), the
		/// industry code through PS with width 6 and '0', and the return id Q.B. Then come the
		/// name, address, postal code, both dates and the optional values, each through PS with the
		/// widths shown. All three partner slots are always appended, with empty ones given as PS
		/// of JDD.B(420), followed by the line amounts and the closing JDD.B(9138).
		/// </summary>
		public override string FO()
		{
			string text = System.Convert.ToString(this.ActivityType);
			text += JDD.B(9071);
			text += JDD.B(532);
			text += this.PS(this.statement.O, 6, '0');
			string prefix = text;
			int returnId = this.Q.B;
			text = prefix + returnId.ToString();
			text = text + this.PS(this.RS(this.YQ(this.statement, JDD.B(43468))), 30) + this.PS(this.SS(this.YQ(this.statement, JDD.B(69247))), 30);
			text = text + this.PS(this.YQ(this.statement, JDD.B(36954)), 6, ' ') + this.statement.E + this.statement.F;
			text += this.PS(this.YQ(this.statement, JDD.B(69275)), 9, '0');
			// Without an X that AR accepts, the percentage field falls back to JDD.B(9102).
			string percentText = JDD.B(9102);
			if (this.AR(this.statement.X))
			{
				int percent = (int)Math.Round(this.statement.X * 100.0);
				percentText = System.Convert.ToString(percent);
			}
			text += this.PS(percentText, 4, '0');
			text += this.PS(this.YQ(this.statement, JDD.B(69312)), 8, '0');
			// One of two markers, chosen by XR(statement, JDD.B(62223)), always occupies this
			// position.
			if (this.XR(this.statement, JDD.B(62223)))
			{
				text += JDD.B(532);
			}
			else
			{
				text += JDD.B(535);
			}
			text += this.PS(this.YQ(this.statement, JDD.B(69321)) + this.YQ(this.statement, JDD.B(69328)) + this.YQ(this.statement, JDD.B(69335)), 15);
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);
				string nameKey = JDD.B(6309) + index + JDD.B(809028);
				string numberKey = JDD.B(6309) + index + JDD.B(20393);
				if (!this.income.IsNull(nameKey) && this.income[nameKey].ToString().Length != 0)
				{
					text += this.PS(this.income[nameKey].ToString(), 30);
				}
				else
				{
					text += this.PS(JDD.B(420), 30);
				}
				if (!this.income.IsNull(numberKey) && this.income[numberKey].ToString().Length != 0)
				{
					text += this.PS(this.income[numberKey].ToString(), 30);
				}
				else
				{
					text += this.PS(JDD.B(420), 30);
				}
				text += JDD.B(7289);
				string shareText = JDD.B(9076);
				// A zero share leaves the default JDD.B(9076) in place; otherwise it is built in
				// ten-thousandths, as in DO.
				int share = (int)Math.Round(this.YR(this.income[JDD.B(6309) + index + JDD.B(809069)]) * 10000.0);
				if (share != 0)
				{
					shareText = System.Convert.ToString(share);
					while (shareText.Length < 6)
					{
						shareText = JDD.B(483) + shareText;
					}
					shareText = shareText.Substring(0, 6);
				}
				text += shareText;
			}
			// Entries after the first are preceded by JDD.B(417). A negative amount writes
			// JDD.B(9056) before its absolute whole value, so −1234.4 becomes JDD.B(9056) followed
			// by 1234.
			bool first = true;
			for (int j = 0; j < this.lineMap.GetLength(0); j++)
			{
				DataRow dataRow;
				if (this.lineMap[j, 2] == JDD.B(532))
				{
					dataRow = this.statement;
				}
				else if (this.lineMap[j, 2] == JDD.B(535))
				{
					dataRow = this.income;
				}
				else if (this.lineMap[j, 2] == JDD.B(7323))
				{
					dataRow = this.capitalCost;
				}
				else
				{
					dataRow = this.expenses;
				}
				double amount = this.YR(dataRow[this.lineMap[j, 1]]);
				if (this.AR(amount))
				{
					amount = System.Math.Round(amount, 2);
					if ((int)amount != 0)
					{
						if (!first)
						{
							text += JDD.B(417);
						}
						else
						{
							first = false;
						}
						string amountText = System.Convert.ToString((int)System.Math.Abs(amount));
						text = text + this.lineMap[j, 0] + ((amount < 0.0) ? JDD.B(9056) : "") + amountText;
					}
				}
			}
			text += JDD.B(9138);
			return text;
		}

		/// <summary>
		/// Fills a declaration object from the statement row. Optional fields are set only when the
		/// text has the expected shape: the enterprise number when it parses as uint, and the
		/// postal code, the 8-character value and the 16-character value at exactly those lengths.
		/// The percentage is set only when FG() is false and AR accepts X. The address and the
		/// JDD.B(69258) value are cut to 30 characters, and the latter is set even when empty.
		/// </summary>
		public void IHB(TP1DDeclarationFormulaire_TP1DFederales declaration, byte maximumApplication)
		{
			ALU.B(declaration, maximumApplication);
			ZKU.B(declaration, true);
			YKU.B(declaration, JDD.B(11856));
			uint enterpriseNumber = 0u;
			if (uint.TryParse(this.YQ(this.statement, JDD.B(62207)), out enterpriseNumber))
			{
				XKU.B(declaration, enterpriseNumber);
			}
			string text = this.YQ(this.statement, JDD.B(43468));
			if (text.Length != 0)
			{
				WKU.B(declaration, text);
			}
			text = this.SS(this.YQ(this.statement, JDD.B(69247)));
			if (text.Length != 0)
			{
				if (text.Length > 30)
				{
					text = text.Substring(0, 30);
				}
				VKU.B(declaration, text);
			}
			string country = this.YQ(this.statement, JDD.B(41732));
			text = this.YQ(this.statement, JDD.B(69258));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			UKU.B(declaration, text);
			TKU.B(declaration, this.HT(country));
			text = this.YQ(this.statement, JDD.B(36954));
			if (text.Length == 6)
			{
				SKU.B(declaration, text);
			}
			RKU.B(declaration, this.IT(this.YQ(this.statement, JDD.B(69209))));
			QKU.B(declaration, this.IT(this.YQ(this.statement, JDD.B(69220))));
			PKU.B(declaration, JDD.B(532));
			text = this.YQ(this.statement, JDD.B(69312));
			if (text.Length == 8)
			{
				NKU.B(declaration, text);
			}
			// The percentage keeps its fraction here, formatted with JDD.B(9692), unlike the
			// hundredths used by DO and the builders.
			if (!this.statement.FG() && this.AR(this.statement.X))
			{
				LKU.B(declaration, true);
				MKU.B(declaration, string.Format(JDD.B(9692), this.statement.X));
			}
			if (this.XR(this.statement, JDD.B(62223)))
			{
				KKU.B(declaration, JDD.B(532));
			}
			text = this.YQ(this.statement, JDD.B(68398));
			if (text.Length == 16)
			{
				JKU.B(declaration, text);
			}
			// An empty financial section is attached first. The value HKU.B returns for the
			// declaration is then turned into an XmlDocument through OT and ER.NT, and the loop
			// appends elements to its root.
			TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialData = IKU.B();
			GKU.B(declaration, financialData);
			XmlDocument xmlDocument = global::A.ER.NT(this.OT(HKU.B(declaration)));
			XmlElement documentElement = xmlDocument.DocumentElement;
			for (int i = 0; i < this.lineMap.GetLength(0); i++)
			{
				DataRow dataRow;
				if (this.lineMap[i, 2] == JDD.B(532))
				{
					dataRow = this.statement;
				}
				else if (this.lineMap[i, 2] == JDD.B(535))
				{
					dataRow = this.income;
				}
				else if (this.lineMap[i, 2] == JDD.B(7323))
				{
					dataRow = this.capitalCost;
				}
				else
				{
					dataRow = this.expenses;
				}
				double amount = this.YR(dataRow[this.lineMap[i, 1]]);
				// Amounts within 0.02 of zero, such as 0.015, are left out; larger ones keep their
				// fractions, formatted with JDD.B(9692), rather than being truncated as in DO.
				if (amount > 0.02 || amount < -0.02)
				{
					// Each element name is JDD.B(807981) followed by the line code from column 0.
					XmlNode xmlNode = xmlDocument.CreateElement(JDD.B(807981) + this.lineMap[i, 0]);
					xmlNode.InnerText = string.Format(JDD.B(9692), amount);
					documentElement.AppendChild(xmlNode);
				}
			}
			// The extended document is read back with XmlSerializer and attached in place of the
			// empty section; if MT's result is not of this type, the as cast yields null and null
			// is attached.
			GKU.B(declaration, this.MT(xmlDocument, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
		}
	}
}
