/*
 * Computes, checks and exports one incidence of a three-part return held in the rows mT1163P1,
 * mT1163P2 and mT1163P3, plus the T1175 row pair that ComputeT1175 works on. BK does the
 * calculation: it sums grouped entries, runs ComputeT1175 (whose results land in mT1163P3.JO and
 * RO), then ComputeShortPeriod, and carries the totals back into mT1163P1. GK collects validation
 * messages, while MW writes carriage-return-delimited text records and PW fills an
 * AgriStabilityAgriInvestProgramFarmingDataType. Both writers call BK first with B.UI forced true
 * and then restored, so they export freshly computed values. GK, MW and HK all treat the return as
 * having nothing to report when LRA holds for both mT1163P2.GI and mT1163P3.FR, and the static
 * NMLIST table drives the amount and commodity lines in GK, MW and PW.
 */
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;
using System.Data;
using System.Collections.Specialized;
using System;
using System.IO;

namespace A
{
	/// <summary>
	/// Summary description for ACI.
	/// </summary>
	public class ACI : VKL
	{
		#region member variables
		/// <summary>
		/// The three rows are fetched once in the constructor and shared by BK, GK, MW and PW. Each
		/// uses an as-cast, so a row of another type leaves its field null, and BK returns early in
		/// that case.
		/// </summary>
		private VVJ mT1163P1;
		private QVJ mT1163P2;
		private HVJ mT1163P3;
		#endregion

		#region Constructor
		/// <summary>
		/// Binds this instance to row V of each of the three B.TI tables. ComputeT1175 reads the
		/// T1175 tables at the same index V.
		/// </summary>
		public ACI(QWL argParent): base (argParent)
		{
			mT1163P1 = B.TI.T1163P1.Rows[V] as VVJ;
			mT1163P2 = B.TI.T1163P2.Rows[V] as QVJ;
			mT1163P3 = B.TI.T1163P3.Rows[V] as HVJ;
			// The third row's S is set to 575 on every construction, which overwrites whatever
			// value the row held before.
			mT1163P3.S = 575;
		}
		#endregion

		#region Lines of  1163

		// static member variables
		static private string[,] NMLIST=
		{
			//display Name (1163 or SCH),	 "column name", flag			
			{AAI.L(417725), AAI.L(417743), AAI.L(501)},
			{AAI.L(417754), AAI.L(417761), AAI.L(501)},
			{AAI.L(417768), AAI.L(417775), AAI.L(501)},
			{AAI.L(417782), AAI.L(417789), AAI.L(501)},
			{AAI.L(417796), AAI.L(417803), AAI.L(501)},
			{AAI.L(417810), AAI.L(417817), AAI.L(501)},
			{AAI.L(417824), AAI.L(417831), AAI.L(501)},
			{AAI.L(417838), AAI.L(417845), AAI.L(501)},
			{AAI.L(417852), AAI.L(417859), AAI.L(501)},
			{AAI.L(417866), AAI.L(417873), AAI.L(501)},
			{AAI.L(417880), AAI.L(417889), AAI.L(501)},
			{AAI.L(417898), AAI.L(417907), AAI.L(501)},
			{AAI.L(417916), AAI.L(417925), AAI.L(501)},
			{AAI.L(417934), AAI.L(417943), AAI.L(501)},
			{AAI.L(417952), AAI.L(417961), AAI.L(501)},
			{AAI.L(417970), AAI.L(417979), AAI.L(501)},
			{AAI.L(417988), AAI.L(417997), AAI.L(501)},
			{AAI.L(418006), AAI.L(418015), AAI.L(501)},
			{AAI.L(418024), AAI.L(418033), AAI.L(501)},
			{AAI.L(418042), AAI.L(418051), AAI.L(501)},
			{AAI.L(418060), AAI.L(418069), AAI.L(501)},
			{AAI.L(418078), AAI.L(418087), AAI.L(501)},
			{AAI.L(418096), AAI.L(418105), AAI.L(501)},
			{AAI.L(418114), AAI.L(418123), AAI.L(501)},
			{AAI.L(418132), AAI.L(418141), AAI.L(501)},
			{AAI.L(418150), AAI.L(418159), AAI.L(501)},
			{AAI.L(418168), AAI.L(418177), AAI.L(501)},
			{AAI.L(418186), AAI.L(418195), AAI.L(501)},
			{AAI.L(418204), AAI.L(418213), AAI.L(501)},
			{AAI.L(418222), AAI.L(418231), AAI.L(501)},
			{AAI.L(418242), AAI.L(418251), AAI.L(501)},
			{AAI.L(418262), AAI.L(418271), AAI.L(501)},
			{AAI.L(418282), AAI.L(418291), AAI.L(501)},
			{AAI.L(418302), AAI.L(418311), AAI.L(501)},
			{AAI.L(418322), AAI.L(418331), AAI.L(501)},
			{AAI.L(418342), AAI.L(418351), AAI.L(501)},
			{AAI.L(418362), AAI.L(418371), AAI.L(501)},
			{AAI.L(418382), AAI.L(418391), AAI.L(501)},
			{AAI.L(418402), AAI.L(418411), AAI.L(501)},
			{AAI.L(418422), AAI.L(418431), AAI.L(501)},
			{AAI.L(418442), AAI.L(418451), AAI.L(501)},
			{AAI.L(418462), AAI.L(418471), AAI.L(501)},
			{AAI.L(418482), AAI.L(418491), AAI.L(501)},
			{AAI.L(418500), AAI.L(418509), AAI.L(501)},

			{AAI.L(417734), AAI.L(418518), AAI.L(504)},
			{AAI.L(417754), AAI.L(417761), AAI.L(504)},
			{AAI.L(417768), AAI.L(417775), AAI.L(504)},
			{AAI.L(417782), AAI.L(417789), AAI.L(504)},
			{AAI.L(417796), AAI.L(417803), AAI.L(504)},
			{AAI.L(417810), AAI.L(417817), AAI.L(504)},
			{AAI.L(417824), AAI.L(417831), AAI.L(504)},
			{AAI.L(417838), AAI.L(417845), AAI.L(504)},
			{AAI.L(417852), AAI.L(417859), AAI.L(504)},
			{AAI.L(417866), AAI.L(417873), AAI.L(504)},
			{AAI.L(417880), AAI.L(417889), AAI.L(504)},
			{AAI.L(417898), AAI.L(417907), AAI.L(504)},
			{AAI.L(417916), AAI.L(417925), AAI.L(504)},
			{AAI.L(417934), AAI.L(417943), AAI.L(504)},
			{AAI.L(417952), AAI.L(417961), AAI.L(504)},
			{AAI.L(418529), AAI.L(418538), AAI.L(504)},
			{AAI.L(418549), AAI.L(418558), AAI.L(504)},
			{AAI.L(418569), AAI.L(418578), AAI.L(504)},
			{AAI.L(418589), AAI.L(418598), AAI.L(504)},
			{AAI.L(418609), AAI.L(418618), AAI.L(504)},
			{AAI.L(418629), AAI.L(418638), AAI.L(504)},
			{AAI.L(418649), AAI.L(418658), AAI.L(504)},
			{AAI.L(418669), AAI.L(418678), AAI.L(504)},
			{AAI.L(418689), AAI.L(418698), AAI.L(504)},
			{AAI.L(418709), AAI.L(418718), AAI.L(504)},
			{AAI.L(418729), AAI.L(418738), AAI.L(504)},
			{AAI.L(418749), AAI.L(418758), AAI.L(504)},
			{AAI.L(418769), AAI.L(418778), AAI.L(504)},
			{AAI.L(418789), AAI.L(418798), AAI.L(504)},
			{AAI.L(418809), AAI.L(418818), AAI.L(504)},
			{AAI.L(418827), AAI.L(418818), AAI.L(504)},
			{AAI.L(418836), AAI.L(418845), AAI.L(504)},
			{AAI.L(418854), AAI.L(418863), AAI.L(504)},
			{AAI.L(418872), AAI.L(418881), AAI.L(504)},
			{AAI.L(418890), AAI.L(418899), AAI.L(504)},
			{AAI.L(418908), AAI.L(418917), AAI.L(504)},
			{AAI.L(418926), AAI.L(418935), AAI.L(504)},
			{AAI.L(418944), AAI.L(418955), AAI.L(504)},
			{AAI.L(418966), AAI.L(418977), AAI.L(504)},
			{AAI.L(418988), AAI.L(418999), AAI.L(504)},
			{AAI.L(419010), AAI.L(419021), AAI.L(504)},
			{AAI.L(419032), AAI.L(419043), AAI.L(504)},
			{AAI.L(419054), AAI.L(419065), AAI.L(504)},
			{AAI.L(419076), AAI.L(419087), AAI.L(504)},
			{AAI.L(419098), AAI.L(419109), AAI.L(504)},
			{AAI.L(419120), AAI.L(419131), AAI.L(504)},
			{AAI.L(419142), AAI.L(419151), AAI.L(504)},
			{AAI.L(419162), AAI.L(419171), AAI.L(504)},
			{AAI.L(419182), AAI.L(419191), AAI.L(504)},
			{AAI.L(419202), AAI.L(419211), AAI.L(504)},
			{AAI.L(419222), AAI.L(419231), AAI.L(504)},
			{AAI.L(419242), AAI.L(419251), AAI.L(504)},
			{AAI.L(419262), AAI.L(419271), AAI.L(504)},
			{AAI.L(419282), AAI.L(419291), AAI.L(504)},
			{AAI.L(419302), AAI.L(419311), AAI.L(504)},
			{AAI.L(419322), AAI.L(419331), AAI.L(504)},
			{AAI.L(419342), AAI.L(419351), AAI.L(504)},
			{AAI.L(419362), AAI.L(419371), AAI.L(504)},
			{AAI.L(419382), AAI.L(419391), AAI.L(504)},
			{AAI.L(419402), AAI.L(419411), AAI.L(504)},
			{AAI.L(419422), AAI.L(419431), AAI.L(504)},
			{AAI.L(419442), AAI.L(419451), AAI.L(504)},
			{AAI.L(419462), AAI.L(419471), AAI.L(504)},
			{AAI.L(419482), AAI.L(419491), AAI.L(504)},
			{AAI.L(419502), AAI.L(419511), AAI.L(504)},
			{AAI.L(419522), AAI.L(419531), AAI.L(504)},
			{AAI.L(419542), AAI.L(419551), AAI.L(504)},
			{AAI.L(419562), AAI.L(419571), AAI.L(504)},
			{AAI.L(419582), AAI.L(419591), AAI.L(504)},
			{AAI.L(419602), AAI.L(419611), AAI.L(504)},
			{AAI.L(419622), AAI.L(419631), AAI.L(504)},
			{AAI.L(419642), AAI.L(419651), AAI.L(504)},
			{AAI.L(419662), AAI.L(419671), AAI.L(504)},
			{AAI.L(419682), AAI.L(419693), AAI.L(504)},
			{AAI.L(419704), AAI.L(419715), AAI.L(504)},
			{AAI.L(419726), AAI.L(419715), AAI.L(504)},
			{AAI.L(419737), AAI.L(419748), AAI.L(504)},
			{AAI.L(419759), AAI.L(419770), AAI.L(504)},
			{AAI.L(419781), AAI.L(419792), AAI.L(504)},
			{AAI.L(419803), AAI.L(419814), AAI.L(504)},
			{AAI.L(419825), AAI.L(419836), AAI.L(504)},

			{AAI.L(419847), AAI.L(419856), AAI.L(498)},
			{AAI.L(419869), AAI.L(419878), AAI.L(498)},
			{AAI.L(13709), AAI.L(419889), AAI.L(498)},
			{AAI.L(419902), AAI.L(419911), AAI.L(498)},
			{AAI.L(419922), AAI.L(419931), AAI.L(498)},
			{AAI.L(419942), AAI.L(419951), AAI.L(498)},
			{AAI.L(13691), AAI.L(419962), AAI.L(498)},
			{AAI.L(419973), AAI.L(419982), AAI.L(498)},
			{AAI.L(419993), AAI.L(420002), AAI.L(498)},
			{AAI.L(13700), AAI.L(420013), AAI.L(498)},
			{AAI.L(7966), AAI.L(1302), AAI.L(504)},
			{AAI.L(7975), AAI.L(1328), AAI.L(504)},
			{AAI.L(420026), AAI.L(420035), AAI.L(403910)},
			{AAI.L(420046), AAI.L(420055), AAI.L(403910)},
			{AAI.L(420066), AAI.L(420075), AAI.L(403910)},
			{AAI.L(420086), AAI.L(420095), AAI.L(403910)},
			{AAI.L(420106), AAI.L(420115), AAI.L(403910)},
			{AAI.L(420126), AAI.L(420135), AAI.L(403910)},
			{AAI.L(420146), AAI.L(420155), AAI.L(403910)}
		};


		#region logic
		/// <summary>
		/// Codes carrying a fraction are tested with NRA before the switch, because the int cast
		/// would truncate them into another case. For example, 43.2 would become 43 and return 30
		/// instead of 50, and 14.1 would become 14 and return 100 instead of 5. Codes 10.1 and 43.1
		/// return 30, which matches their truncated cases 10 and 43. Any code not listed, fractions
		/// included, returns 0.
		/// </summary>
		private double GetPercentage(double argCode)
		{
			// Percentage is determined by the NAICS code
			if (NRA(argCode,10.1)||NRA(argCode,43.1))
				return 30;

			if (NRA(argCode,43.2))
				return 50;

			if (NRA(argCode,14.1))
				return 5;

			if (NRA(argCode,14.11))
				return 7;


			// Past the fraction checks, only the integer part of argCode matters, so a code such
			// as 7.5 is handled as 7 and gets 15.
			switch((int)argCode)
			{
				case 1:
					return 4;
				case 2:
				case 4:
					return 6;
				case 3:
				case 26:
					return 5;
				case 5:
				case 6:
					return 10;
				case 7:
					return 15;
				case 8:
					return 20;
				case 9:
				case 39:
				case 41:
				case 44:
					return 25;
				case 10:
				case 28:
				case 38:
				case 40:
				case 43:
				case 46:
					return 30;
				case 11:
					return 35;
				case 12:
				case 13:
				case 14:
				case 23:
				case 25:
				case 27:
				case 34:
				case 52:
					// Codes 12, 13, 14, 27 and 34 here are the same set for which HalfLimitApplies
					// returns false.
					return 100;
				case 16:
					return 40;
				case 17:
					return 8;
				case 18:
					return 60;
				case 20:
					return 20;
				case 21:
				case 22:
				case 29:
				case 53:
					return 50;
				case 30:
					return 40;
				case 31:
					return 5;
				case 32:
					return 10;
				case 42:
					return 12;
				case 33:
				case 37:
					return 15;
				case 35:
					return 7;
				case 45:
					return 45;
				case 50:
					return 55;
				default:
					return 0;
			}
		}
		#endregion
		
		#region lines 1-44 and 46-73
		// compute lines 1 - 44 and 46 - 73
		private void LinesA(UVJ    afederal, SVJ afarm, double argIndex, int sectionIndex)
		{
			// The first pass adds up each inventory amount whose matching code field on afarm
			// equals argIndex, for example W when L equals the code. The sum goes to afederal
			// under AAI.L(416323) followed by the slot number.
			double dInventory = 0;
			if (afarm.L == argIndex) 
				dInventory +=  afarm.W;
			
			if (afarm.N == argIndex) 
				dInventory +=  afarm.CA;
			
			if (afarm.O == argIndex) 
				dInventory +=  afarm.AA;
			
			if (afarm.R == argIndex) 
				dInventory +=  afarm.JA;
		
			if (afarm.XA == argIndex) 
				dInventory +=  afarm.QA;
			
			if (afarm.DA == argIndex) 
				dInventory +=  afarm.HA;
		
			// The key is the AAI.L(416323) prefix plus sectionIndex, so slot 3 writes a different
			// column from slot 1. ComputeT1175 reads the same key back in its deferral loop.
			afederal[System.Convert.ToString(AAI.L(416323)) + Convert.ToString(sectionIndex)] = dInventory;

			// The second pass repeats the same six code matches, but an amount counts only when
			// its flag method (WI, AN, IN, MN, PO or DO) returns false and DMA holds for the
			// paired field. The result is therefore a subset of the first pass's sum.
			dInventory = 0;
			if (afarm.L == argIndex) 
				if (!afarm.WI() && DMA(afarm.IA))
					dInventory +=  afarm.W;
			
			if (afarm.N == argIndex) 
				if (!afarm.AN())
					if (DMA(afarm.NA))
						dInventory +=  afarm.CA;
			
			if (afarm.O == argIndex) 
				if (!afarm.IN())
					if (DMA(afarm.OA))
						dInventory +=  afarm.AA;

			if (afarm.R == argIndex) 
				if (!afarm.MN())
					if (DMA(afarm.RA))
						dInventory +=  afarm.JA;
		
			if (afarm.XA == argIndex && !afarm.PO())
				if (DMA(afarm.YA))
					dInventory +=  afarm.QA;
		
			if (afarm.DA == argIndex) 
				if (!afarm.DO())
					if (DMA(afarm.GA))
						dInventory +=  afarm.HA;
		
			
			// This key takes the AAI.L(405740) suffix, which keeps it apart from the AAI.L(416328)
			// column that LinesB feeds. ComputeT1175 reads it back as elg.
			afederal[System.Convert.ToString(AAI.L(416328)) + Convert.ToString(sectionIndex)+Convert.ToString(AAI.L(405740))] = dInventory;

		}
		
		// compute lines 47-73 of subtotal
		private void LinesB(SVJ    afarm, double argIndex, int sectionIndex)
		{
			// Adds whichever of the four subtotals MJ, PJ, HJ and YJ have a code field equal to
			// argIndex. ComputeT1175 must compute those subtotals before this call.
			double subtotal = 0;
			if (afarm.WA == argIndex)
				subtotal += afarm.MJ;
			if (afarm.CJ == argIndex)
				subtotal += afarm.PJ;
			if (afarm.DJ == argIndex)
				subtotal += afarm.HJ;
			if (afarm.TJ == argIndex)
				subtotal += afarm.YJ;
			// Unlike LinesA, the value goes through AMA under the AAI.L(30062) group rather than
			// straight into afederal. It uses the AAI.L(416328) prefix without the suffix.
			AMA(System.Convert.ToString(AAI.L(30062)), System.Convert.ToString(AAI.L(416328)) + Convert.ToString(sectionIndex), subtotal);
		}
		#region Pt3
		/// <summary>
		/// Works on the two T1175 rows at index V. It derives totals on afarm, runs LinesA, LinesB
		/// and GetPercentage for each of up to six code slots, then computes the per-slot deferral
		/// lines. It ends by writing mT1163P3.JO and RO, which BK reads right after this call
		/// returns.
		/// </summary>
		private void ComputeT1175()
		{
			UVJ    afederal= B.TI.T1175P1.Rows[V] as UVJ;
			SVJ	   afarm = B.TI.T1175P2.Rows[V] as SVJ;

			// This is the list of codes that get per-slot lines. A slot whose code is not in the
			// list is skipped, and no lines are computed for it.
			double[] validCode = new double[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 53};

			// these are totals
			afarm.W    = JMA(afarm.E,   afarm.Q);
			afarm.CA   = JMA(afarm.Z,   afarm.U);
			afarm.AA   = JMA(afarm.B,   afarm.S);
			afarm.JA    = JMA(afarm.V,   afarm.K);
			// PA is built from W, CA, AA and JA, so those four must be assigned first. The same
			// holds for KA with QA and HA, and for XJ and GJ with their pairs. LinesA and LinesB
			// later read these values.
			afarm.PA   = afarm.W + afarm.CA + afarm.AA + afarm.JA;

			afarm.QA = JMA(afarm.EA,  afarm.BA);
			afarm.HA = JMA(afarm.ZA,   afarm.VA);

			afarm.KA = afarm.QA + afarm.HA;			//11
			
			// subtotals
			afarm.MJ = JMA(afarm.IJ,  afarm.OJ);
			afarm.PJ = JMA(afarm.NJ,  afarm.RJ);
			afarm.XJ = afarm.MJ + afarm.PJ;

			afarm.HJ = JMA(afarm.ZJ,   afarm.VJ);
			afarm.YJ = JMA(afarm.BJ,   afarm.QJ);
			afarm.GJ = afarm.HJ + afarm.YJ;
	
			// check all codes from 1 to 6
			// if valid commodity compute
		
			// first reset all of the lines to not done
			bool[] valid = new bool[validCode.Length];
			// valid marks which codes have already been processed. Each entry starts false, so
			// every code is eligible for its first slot.
			for(int i=0; i<validCode.Length; i++)
				valid[i] = false;

			// Slots run from 1 to 6, and the slot number becomes the key suffix for every per-slot
			// line. If slots 2 and 5 both hold code 14, only slot 2 gets LinesA, LinesB and a
			// percentage, and slot 5 keeps whatever values it already had.
			for(int iCodes=1; iCodes<7; iCodes++)
			{
				double returnCode = KOA(Convert.ToString(AAI.L(30062)),Convert.ToString(AAI.L(416333)) + Convert.ToString(iCodes));
				
				// A slot is skipped outright unless ARA holds for its code value.
				if (!ARA(returnCode))
					continue;

				for(int iValids=0; iValids<validCode.Length; iValids++)
				{
					// The code is matched by exact double equality against the list, so a value
					// such as 14.1 matches only the entry 14.1 and never 14.
					if (!valid[iValids] && returnCode.Equals(validCode[iValids]))
					{
						valid[iValids] = true;
						LinesA(afederal, afarm, returnCode, iCodes);
						LinesB(afarm, returnCode, iCodes);
						// compute % line
						AMA(Convert.ToString(AAI.L(30062)),Convert.ToString(AAI.L(416338))  + Convert.ToString(iCodes), GetPercentage(returnCode));
					}
				}
			}
			
			// B.ZI is called on the same group string used by the AMA and KOA calls above. It runs
			// after all per-slot writes and before the deferral loop reads afederal.
			B.ZI(Convert.ToString(AAI.L(30062)));
			
			// deduct eligible deferrals
			for(int xa=1; xa<=6; xa++)
			{
				// For each slot: cont is the AAI.L(416343) line, prod is LinesA's first sum, elg
				// is LinesA's second sum, and allow is the AAI.L(416328) column.
				double cont = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416343))+Convert.ToString(xa)]);
				double prod = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416323))+Convert.ToString(xa)]);
				double elg = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416328))+Convert.ToString(xa)+Convert.ToString(AAI.L(405740))]);
				double allow = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416328))+Convert.ToString(xa)]);
				// Worked example: with cont 1000, prod 500, allow 300 and elg 200, net_cont = 1000
				// + 500 − 300 = 1200 and net_elg = 300 − 500 + 200 = 0. A negative net_elg is
				// floored to 0.
				double net_cont = cont + prod - allow;
				double net_elg = allow - prod + elg;
				if (net_elg < 0)
					net_elg = 0;
				// 47 - 49
				afederal[Convert.ToString(AAI.L(416348))+Convert.ToString(xa)] = net_cont;
				afederal[Convert.ToString(AAI.L(416353))+Convert.ToString(xa)+Convert.ToString(AAI.L(405740))] = net_elg;

				//54
				double z=.5;
				// z is the factor passed to LMA, and it defaults to .5. Code 43.1 or 54 gives 7/3,
				// and 55 gives 1.5. Code 43.2 or 53 gives 1, but only when the code is not 55.
				// Because the second test is an if/else-if pair, a code of 43.1 keeps 7/3.
				double code = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416333))+Convert.ToString(xa)]);
				if  (NRA(code,43.1)||NRA(code,54)) z= 7.0 / 3;
				if  (NRA(code,55)) z = 1.5;
				else if (NRA(code,43.2)||NRA(code,53)) z=1;
				double amount_77  = LMA(JMA(elg,net_elg),z);
				afederal[Convert.ToString(AAI.L(416338))+Convert.ToString(xa)+Convert.ToString(AAI.L(405740))] = amount_77;
				// 50 - 52   
				double max_cont = JMA(prod, allow+elg);
				double half_cont = 0;
				if (HalfLimitApplies(afederal,xa,max_cont))
					half_cont = max_cont/2;

				afederal[Convert.ToString(AAI.L(416358))+Convert.ToString(xa)] = half_cont;
				// This line depends on net_cont, amount_77 and half_cont, all computed earlier in
				// the same iteration. It is then read back for e.
				afederal[Convert.ToString(AAI.L(416353))+Convert.ToString(xa)] = JMA(net_cont + amount_77, half_cont);

				//55
				double e = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416353))+Convert.ToString(xa)]) * ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416338))+Convert.ToString(xa)]) / 100;
				// Only when DMA does not hold for the AAI.L(416363) field is the AAI.L(416376)
				// line overwritten with e. B.CN is saved, set true for that write and restored
				// afterwards, and NRA skips the write when the stored value already passes NRA
				// against e.
				if (!DMA(afederal, Convert.ToString(AAI.L(416363))))
				{
					bool savedFlag = B.CN;
					B.CN = true;
					if (!NRA(afederal[Convert.ToString(AAI.L(416376))+Convert.ToString(xa)], e))
						afederal[Convert.ToString(AAI.L(416376))+Convert.ToString(xa)] = e;
					B.CN = savedFlag;
				}

				// Whatever was stored, a value above e is lowered to e, so this line never ends
				// above e. For example, with e 600, an entered 700 becomes 600 and an entered 500
				// stays.
				double j = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416376))+Convert.ToString(xa)]);
				if (e < j)
					afederal[Convert.ToString(AAI.L(416376))+Convert.ToString(xa)] = e;

				// The last per-slot line is the AAI.L(416348) line minus the capped AAI.L(416376)
				// line, both read back from afederal.
				afederal[Convert.ToString(AAI.L(416381))+Convert.ToString(xa)] = ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416348))+Convert.ToString(xa)]) - ToDoubleOrZero(afederal[Convert.ToString(AAI.L(416376))+Convert.ToString(xa)]);  //56
			}
		
			// totals
			double total =0;
			// TA is the sum of the six capped AAI.L(416376) lines, fetched through KOA from the
			// AAI.L(30062) group.
			for (int iRows=1; iRows<7;iRows++)
				total += KOA(Convert.ToString(AAI.L(30062)),Convert.ToString(AAI.L(416376)) + Convert.ToString(iRows));
				
			afederal.TA = total;
			// OI and RI each apply a percentage as value × rate / 100. XI then adds the two.
			afederal.OI = afederal.AI * afederal.II / 100;
			afederal.RI = afederal.JI * afederal.NI / 100;
			afederal.XI = afederal.OI + afederal.RI;
					
			afederal.HI = afederal.DI + afederal.TI + afederal.FI + afederal.EI + afederal.ZI + afederal.BI + afederal.VI + afederal.QI;
			afederal.GI = afederal.HI + afederal.YI;

			// Both results are cast to int, which truncates toward zero, so 1234.9 becomes 1234.
			// BK uses JO inside the DR sum and RO for OO.
			mT1163P3.JO = (int)(JMA(afederal.XI + afederal.TA, afederal.VI)); 
			mT1163P3.RO = (int)(afederal.GI);
		}
		#endregion
		/// <summary>
		/// Error Catcher for fields not filled in with numbers
		/// </summary>
		/// <param name="varIn">value to convert</param>
		/// <returns>0 if value where to big to convert or value not filled in</returns>
		private double ToDoubleOrZero(object varIn)
		{
			try 
			{
				return System.Convert.ToDouble(varIn);
			} 
			catch (Exception) 
			{
				return 0;
			}
		
		}
		
		/// <summary>
		/// Reads the slot's code from vabc and truncates it to int before the test, so 14.1 and
		/// 14.11 also count as 14 and return false. An unreadable code becomes 0 and returns true.
		/// </summary>
		private bool HalfLimitApplies(UVJ vabc, int index, double lineval)
		{			
			int code = (int)ToDoubleOrZero(vabc[Convert.ToString(AAI.L(416333)) + index.ToString()]);
			if (code == 12 || code == 13 || code == 14 || code == 27 || code == 34) 
				return false;

			return true;
		}
		
		#endregion

		#endregion//Lines of 1163
		#region BK
		/// <summary>
		/// Runs the full calculation in a fixed order, because later steps read earlier results.
		/// The order is the P2 sums, then the P3 sums, then ComputeT1175, then the OO/DR/FR totals,
		/// then the P1 lines, then ComputeShortPeriod, and finally KJ. It returns AAI.L(6938) both
		/// on success and when a row is missing.
		/// </summary>
		public override string BK()
		{
			if(mT1163P1 == null || mT1163P2 == null || mT1163P3 == null)
				return Convert.ToString(AAI.L(6938));

			// The values under AAI.L(416388) and AAI.L(416401) are the second and third parts of
			// the start date that ComputeShortPeriod parses as yyyy, MM and dd. Here a
			// two-character month above 12 is reported through B.OR and YA is cleared. A
			// non-numeric value is cleared without a report, and a one-character value gets
			// AAI.L(208) put in front so that the assembled date can reach eight characters.
			string zzzstrtempPO = WOA(mT1163P1, Convert.ToString(AAI.L(416388)));
			if (zzzstrtempPO.Length == 2)
			{
				try{if(Int32.Parse(zzzstrtempPO) > 12) {B.OR(DLL.L, TLL.Min_To_Max, Convert.ToString(AAI.L(498)), Convert.ToString(AAI.L(16521)));mT1163P1.YA = "";} } catch(Exception) {mT1163P1.YA = "";}
			}
			else if (zzzstrtempPO.Length == 1)
				mT1163P1.YA = Convert.ToString(AAI.L(208)) + mT1163P1.YA;

			// The day part follows the same rule as the month, with 31 as the limit and a
			// different message key.
			zzzstrtempPO = WOA(mT1163P1, Convert.ToString(AAI.L(416401)));
			if (zzzstrtempPO.Length == 2)
			{
				try{if(Int32.Parse(zzzstrtempPO) > 31) {B.OR(DLL.L, TLL.Min_To_Max, Convert.ToString(AAI.L(498)), Convert.ToString(AAI.L(416414)));mT1163P1.GA = "";} } catch(Exception) {mT1163P1.GA = "";}
			}
			else if (zzzstrtempPO.Length == 1)
				mT1163P1.GA = Convert.ToString(AAI.L(208)) + mT1163P1.GA;

			// These two blocks repeat the month and day checks for the AAI.L(416419) and
			// AAI.L(416430) parts, which ComputeShortPeriod and GK join into the end date.
			zzzstrtempPO = WOA(mT1163P1, Convert.ToString(AAI.L(416419)));
			if (zzzstrtempPO.Length == 2)
			{
				try{if(Int32.Parse(zzzstrtempPO) > 12) {B.OR(DLL.L, TLL.Min_To_Max, Convert.ToString(AAI.L(498)), Convert.ToString(AAI.L(16521)));mT1163P1.WA = "";} } catch(Exception) {mT1163P1.WA = "";}
			}
			else if (zzzstrtempPO.Length == 1)
				mT1163P1.WA = Convert.ToString(AAI.L(208)) + mT1163P1.WA;

			zzzstrtempPO = WOA(mT1163P1, Convert.ToString(AAI.L(416430)));
			if (zzzstrtempPO.Length == 2)
			{
				try{if(Int32.Parse(zzzstrtempPO) > 31) {B.OR(DLL.L, TLL.Min_To_Max, Convert.ToString(AAI.L(498)), Convert.ToString(AAI.L(416414)));mT1163P1.CJ = "";} } catch(Exception) {mT1163P1.CJ = "";}
			}
			else if (zzzstrtempPO.Length == 1)
				mT1163P1.CJ = Convert.ToString(AAI.L(208)) + mT1163P1.CJ;

			// IA is set only when WN returns false and JA starts with AAI.L(1005).
			if (!mT1163P1.WN())
				if (mT1163P1.JA.StartsWith(Convert.ToString(AAI.L(1005))))
					mT1163P1.IA = Convert.ToString(AAI.L(14209)) ;

			// line 72
			int progSum = 0;
			// ML joins two values read from CA, with AAI.L(224) between them.
			mT1163P1.ML = WOA(CA, Convert.ToString(AAI.L(414409))) + Convert.ToString(AAI.L(224)) + WOA(CA, Convert.ToString(AAI.L(414428)));
			
			// line 76
			for (int x = 1; x < 29; x++)
				progSum += CRA(Convert.ToString(AAI.L(30047)), Convert.ToString(AAI.L(22201)) + x);

			mT1163P2.KL = progSum;
			

			// Line 81
			progSum = mT1163P2.QI;
			progSum += mT1163P2.HI;
			// YI is QI plus HI plus thirteen more mT1163P2 fields, and GI adds the line-76 sum KL.
			// GI is then copied into both mT1163P1.OJ and AA.KJ through a chained assignment.
			mT1163P2.YI = progSum + mT1163P2.WL + mT1163P2.CI+mT1163P2.AI+mT1163P2.JI+mT1163P2.II+mT1163P2.NI+mT1163P2.OI+mT1163P2.RI+mT1163P2.MI+mT1163P2.PI+mT1163P2.XI+mT1163P2.DI+mT1163P2.TI;

			mT1163P2.GI = mT1163P2.KL + mT1163P2.YI;

			// Line 82
			AA.KJ = mT1163P1.OJ = mT1163P2.GI;
			
			// Line 122
			progSum = 0;
			// NJ sums the entries AAI.L(22201)+1 through +14 of the AAI.L(7951) group, the group
			// JNJ pairs with mT1163P3.
			for (int y = 1; y < 15; y++)
				progSum += CRA(Convert.ToString(AAI.L(7951)), Convert.ToString(AAI.L(22201)) + y);

			mT1163P3.NJ = progSum;

			// Line 123
			progSum = 0;
			// The loop starts at 2, so it adds the entries AAI.L(416441)+2 through +17 and never
			// the one suffixed 1.
			for (int z = 2; z < 18; z++)
				progSum += CRA(Convert.ToString(AAI.L(7951)), Convert.ToString(AAI.L(416441)) + z);  // 57 - 73

			mT1163P3.WI = progSum + mT1163P3.OJ+ mT1163P3.RJ + mT1163P3.MJ + mT1163P3.PJ + mT1163P3.XJ + mT1163P3.TJ+ mT1163P3.DJ + mT1163P3.FJ + mT1163P3.EJ + mT1163P3.ZJ+ mT1163P3.BJ + mT1163P3.QJ + mT1163P3.HJ + mT1163P3.VJ;
		
			// ComputeT1175 has to run here, because it sets mT1163P3.RO and JO. The next line
			// reads RO, and the DR sum reads JO. Moving this call later would leave those lines
			// from a previous run.
			ComputeT1175();
				
			// lines 143-160
			mT1163P3.OO = mT1163P3.RO + mT1163P3.MO;
			
			progSum = 0;
			// Adds the eight entries AAI.L(416448)+1 through +8 of the AAI.L(7951) group ahead of
			// the long field sum. That sum includes OO, so OO must be assigned first.
			for (int z = 1; z < 9; z++)
				progSum += CRA(Convert.ToString(AAI.L(7951)), Convert.ToString(AAI.L(416448)) + z);		// 161 -168

			mT1163P3.DR = progSum + mT1163P3.CN + mT1163P3.AN + mT1163P3.JN + mT1163P3.IN + mT1163P3.RN + mT1163P3.MN + mT1163P3.PN + mT1163P3.XN + mT1163P3.DN + mT1163P3.TN + mT1163P3.FN + mT1163P3.EN + mT1163P3.ZN + mT1163P3.VN + mT1163P3.QN + mT1163P3.HN + mT1163P3.YN + mT1163P3.GN + mT1163P3.UN + mT1163P3.KN + mT1163P3.WN + mT1163P3.CO + mT1163P3.AO + mT1163P3.JO + mT1163P3.IO + mT1163P3.NO + mT1163P3.OO;

			// FR joins the three mT1163P3 totals, NJ, WI and DR. HK, GK and MW test it, together
			// with mT1163P2.GI, to decide whether there is anything to report.
			mT1163P3.FR = mT1163P3.NJ + mT1163P3.WI + mT1163P3.DR;

			// Line 124
			mT1163P1.MJ = mT1163P3.FR;

			// DJ and PJ both receive OJ − MJ, which is the P2 total less the P3 total.
			mT1163P1.DJ = mT1163P1.PJ = mT1163P1.OJ - mT1163P1.MJ;

			mT1163P1.FJ = mT1163P1.DJ - mT1163P1.TJ;
			mT1163P1.BJ = mT1163P1.EJ + mT1163P1.ZJ;
			mT1163P1.VJ = mT1163P1.FJ + mT1163P1.BJ;
					
			// When HL is 0, HJ takes the whole VJ and QJ is 0. Otherwise HJ is VJ scaled by HL
			// percent and truncated to int. For example, VJ 10,000 with HL 40 gives 4000 for both
			// QJ and HJ.
			if (mT1163P1.HL == 0)
			{
				mT1163P1.QJ = 0;
				mT1163P1.HJ = mT1163P1.VJ;
			}
			else
			{
				mT1163P1.QJ = (int)(mT1163P1.VJ * mT1163P1.HL / 100);
				mT1163P1.HJ = mT1163P1.QJ;
			}
								
			mT1163P1.GJ = mT1163P1.HJ + mT1163P1.YJ;
			mT1163P1.SJ = mT1163P1.GJ + mT1163P1.UJ;
					
			// ComputeShortPeriod sets mT1163P3.JM from SJ, so it has to run before KJ is read from
			// JM on the next line.
			ComputeShortPeriod(mT1163P1.SJ);
			
			mT1163P1.KJ = (int)(mT1163P3.JM);
			// RJ, JL and XJ each copy their source line unless the ARA/LRA test on the pair
			// succeeds. In that case they are set to 1 instead of the copied value.
			if (ARA(mT1163P1.SJ) && LRA(mT1163P1.OJ))
				mT1163P1.RJ = 1;
			else
				mT1163P1.RJ = mT1163P1.OJ;
			
			if (LRA(mT1163P1.SJ) && ARA(mT1163P1.OJ))
				mT1163P1.JL = 1;
			else
				mT1163P1.JL = mT1163P1.SJ;
			
			if (LRA(mT1163P1.PJ) && ARA(mT1163P1.OJ))
				mT1163P1.XJ = 1;
			else
				mT1163P1.XJ = mT1163P1.PJ;
		
			// Also Adjust for Negative Income
			// Can't be more than 32500
			mT1163P1.WJ = 0;
			// This adjustment applies only when KJ is negative, DMA holds for the AAI.L(14507)
			// field on mT1163P1 and does not hold for the same field on AA. WJ keeps its reset
			// value of 0 in every other case.
			if	(mT1163P1.KJ < 0)
				if (DMA(mT1163P1, Convert.ToString(AAI.L(14507))))
					if (!DMA(AA, Convert.ToString(AAI.L(14507))))
					{
						// The loss is capped at 32500 before max_tax is computed. For example, a
						// KJ of −40000 is treated as a loss of 32500.
						double aloss = -mT1163P1.KJ;
						if (aloss>32500) aloss = 32500;
						double max_tax = 2500 + JMA(aloss,2500)*.5;
						// KJ is replaced by −max_tax only when the capped loss exceeds max_tax.
						// Either way, WJ becomes −SJ once this block runs.
						if( aloss > max_tax)
							mT1163P1.KJ = (int)-max_tax;
						mT1163P1.WJ = -mT1163P1.SJ;
					}

			// XIJ runs after every field has been set, and it is the last step before BK returns.
			XIJ();
			return Convert.ToString(AAI.L(6938));

		}

		/// <summary>
		/// Computes an extra amount GR for a fiscal period that ends before 31 Dec 2020. It then
		/// rebuilds the UR/WR/VR/HR chain, which ends in JM. GR stays 0 whenever a date is missing,
		/// malformed or invalid, or when the DMA check on AAI.L(416485) fails.
		/// </summary>
		private void ComputeShortPeriod(double arg) 
		{ 
			// Each string joins a year, a month and a day part. The month and day are the parts BK
			// pads to two characters, so a full date is exactly 8 characters.
			string partnerPIN = WOA(mT1163P1 , Convert.ToString(AAI.L(416457))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416388))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416401)));
			string endPIN =	WOA(mT1163P1 , Convert.ToString(AAI.L(416472))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416419))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416430)));

			mT1163P3.GR = 0;
			mT1163P3.YR = arg;
			
			if (partnerPIN.Length == 8 && endPIN.Length == 8 && DMA(mT1163P3,Convert.ToString(AAI.L(416485))))
			{
				int partnerYear = -1;
				int partnerMonth = -1;
				int partnerDay = -1;
				int endYear = -1;
				int endMonth = -1;
				int endDay = -1;
				
				// Any parse or DateTime failure is caught and ignored, such as a non-digit or the
				// 31st of a 30-day month. GR then keeps its 0, and KR is left as it was.
				try 
				{
					partnerYear = System.Convert.ToInt32(partnerPIN.Substring(0,4));
					partnerMonth = System.Convert.ToInt32(partnerPIN.Substring(4,2));
					partnerDay = System.Convert.ToInt32(partnerPIN.Substring(6,2));
					
					endYear = System.Convert.ToInt32(endPIN.Substring(0,4));
					endMonth = System.Convert.ToInt32(endPIN.Substring(4,2));
					endDay = System.Convert.ToInt32(endPIN.Substring(6,2));

					DateTime partnerDate = new DateTime(partnerYear,partnerMonth,partnerDay);
					DateTime EndDate = new DateTime(endYear,endMonth,endDay);
					// Always assume a 2020 tax year

					DateTime OneJan2020 = new DateTime(2020,1,1);
					DateTime ThirtyOneDec2020 = new DateTime(2020,12,31);
					if (EndDate < ThirtyOneDec2020)
					{
						// Find number of days in the year
						int DaysInYear = TH.BRA;
						if (partnerDate > OneJan2020)
						{
							TimeSpan ts = EndDate-partnerDate;
							DaysInYear = (int) ts.TotalDays;
						}

						if (EndDate < ThirtyOneDec2020)
						{
							// Worked example: a start of 1 Jul 2020 and an end of 30 Sep 2020 give
							// DaysInYear = 91 and DaysLeft = 92. The fraction is 92/91 ≈ 1.011,
							// and it is passed with arg to LMA. With equal start and end dates,
							// the divisor is 0, and the double division gives infinity rather than
							// throwing.
							TimeSpan ts = ThirtyOneDec2020 - EndDate;
							double DaysLeft = (int) ts.TotalDays;
							double fraction = (double) DaysLeft / DaysInYear;
							mT1163P3.GR = LMA(arg,fraction);
						}
					
					}
					else
					{
						// KR is zeroed only on these two paths: when the end date is not before 31
						// Dec 2020, or when the length or DMA test fails.
						mT1163P3.KR = 0;
					}
				}
				catch (Exception)
				{
					
				}
			}
			else
				mT1163P3.KR = 0;
			
			// YR is set to arg again after the date work, and the chain then runs in dependency
			// order. UR = GR + YR, WR = UR − KR, VR = ZR + BR, HR = VR − QR, and JM = HR + WR.
			mT1163P3.YR = arg;
			mT1163P3.UR = mT1163P3.GR + mT1163P3.YR;
			mT1163P3.WR = mT1163P3.UR - mT1163P3.KR;
			mT1163P3.VR = mT1163P3.ZR + mT1163P3.BR;
			mT1163P3.HR = mT1163P3.VR - mT1163P3.QR;
			mT1163P3.JM = mT1163P3.HR + mT1163P3.WR;
						
		}
		#endregion

		#region HK,GK,MW
		/// <summary>
		/// Returns false only when LRA holds for both mT1163P2.GI and mT1163P3.FR. Any other
		/// combination returns true.
		/// </summary>
		public override bool HK
		{
			get
			{
				if (LRA(mT1163P2.GI))
					return !LRA(mT1163P3.FR);

				return true;
			}
		}

		// Main method for determining validity
		protected override StringCollection GK
		{
			get
			{
				string num;

				// Messages are appended in the order of the checks below, and the same message can
				// be added more than once. An empty list is returned early under the same
				// condition that makes HK false.
				StringCollection error_list = new StringCollection();
				if (LRA(mT1163P2.GI))
					if (LRA(mT1163P3.FR))
						return error_list;
		
				// Unless B.TL equals one of four AAI.L strings, a single T1163NotValid message is
				// returned. All the remaining checks are then skipped.
				if (!B.TL.Equals(Convert.ToString(AAI.L(3946)))) 
					if (!B.TL.Equals(Convert.ToString(AAI.L(7245))))
						if (!B.TL.Equals(Convert.ToString(AAI.L(3936)))) 
							if (!B.TL.Equals(Convert.ToString(AAI.L(3913)))) 
							{
								string q151arg = WOA(Convert.ToString(AAI.L(923)) , Convert.ToString(AAI.L(7653)));
								error_list.Add(ELL.D(TLL.T1163NotValid, q151arg));
								return error_list;
							}
				
				// Line 2
				if (!WOA(mT1163P1 , Convert.ToString(AAI.L(416496))).Equals(Convert.ToString(AAI.L(498))) && 
					!WOA(mT1163P1 , Convert.ToString(AAI.L(416496))).Equals(Convert.ToString(AAI.L(501))))
					error_list.Add(ELL.P(TLL.ERROR_59));
				else
					if (!WOA(mT1163P1 , Convert.ToString(AAI.L(416496))).Equals(Convert.ToString(AAI.L(501))))
						// Check for Inventory or Receivables in Accrual mode
						if (ARA(mT1163P3.IO) || ARA(mT1163P3.NO) || ARA(mT1163P1.EJ) || ARA(mT1163P1.ZJ))
							error_list.Add(ELL.D(TLL.SeAccountMethodCash, Convert.ToString(AAI.L(403884))));

				//Line 6
				if (!WOA(mT1163P1, Convert.ToString(AAI.L(405612))).Equals(Convert.ToString(AAI.L(416515))))
					if (!WOA(mT1163P1, Convert.ToString(AAI.L(405612))).Equals(Convert.ToString(AAI.L(402019)))) 
						error_list.Add(ELL.P(TLL.ERROR_60));
				
				// Line 3
				string startDate = WOA(mT1163P1, Convert.ToString(AAI.L(416457))) + WOA(mT1163P1, Convert.ToString(AAI.L(416388))) + WOA(mT1163P1, Convert.ToString(AAI.L(416401)));
				// The end date is built the same way as in ComputeShortPeriod. QMA gets both dates
				// plus the DMA result for AAI.L(416520), the same field that MW and PW turn into a
				// final-year record.
				string endDate = WOA(mT1163P1, Convert.ToString(AAI.L(416472))) + WOA(mT1163P1, Convert.ToString(AAI.L(416419))) + WOA(mT1163P1, Convert.ToString(AAI.L(416430)));
				QMA(error_list, startDate, endDate, DMA(mT1163P1, Convert.ToString(AAI.L(416520))), Convert.ToString(AAI.L(403884)));
				
				//Line 4
				if (!WOA(mT1163P1, Convert.ToString(AAI.L(416472))).Equals(Convert.ToString(AAI.L(419))))
					error_list.Add(ELL.D(TLL.ERROR_58, Convert.ToString(AAI.L(403884))));
					
				// Line 29b
				string code = YRA(WOA(mT1163P1, Convert.ToString(AAI.L(416529))));
				// After YRA, a code equal to AAI.L(203) gives ERROR_62. Otherwise, the code must
				// match the YRA of the AAI.L(4032) value in the AAI.L(923) group, or ERROR_64 is
				// added.
				if (code.Equals(Convert.ToString(AAI.L(203))))
					error_list.Add(ELL.P(TLL.ERROR_62));
				else
					if (!YRA(code).Equals(YRA(WOA(Convert.ToString(AAI.L(923)) , Convert.ToString(AAI.L(4032))))))
						error_list.Add(ELL.P(TLL.ERROR_64)); 
				
				//Line 13
				num = WOA( mT1163P1, Convert.ToString(AAI.L(416546)));
				if (num.Length != 0)
				{
					Int64 x = 0;

					// The AAI.L(416546) value passes when it is 9 characters and parses as Int64.
					// When it fails, an error is raised only if CX returns false and RL is
					// non-empty but either not 9 characters long or rejected by TH.FOA.
					if (! ((num.Length == 9) && (Int64.TryParse(num,out x))))
					{if(!mT1163P1.CX()) { if (mT1163P1.RL.Length != 0) { if (!(mT1163P1.RL.Length == 9) || (!TH.FOA(mT1163P1.RL))) { error_list.Add(ELL.D(TLL.PartNumberError, Convert.ToString(AAI.L(403884))));} }}}				
				}

				// Current Owner Only
				num = WOA( mT1163P1, Convert.ToString(AAI.L(416559)));
				if (num.Length != 0)
				{
					Int64 x = 0;
					// The AAI.L(416559) value, when present, must be exactly 9 characters that
					// parse as Int64.
					if (! ((num.Length == 9) && (Int64.TryParse(num, out x))))
					{ error_list.Add(ELL.D(TLL.BussNumberError, Convert.ToString(AAI.L(403884))));}								
				}

				
				//Line 17
				if (WOA(mT1163P1, Convert.ToString(AAI.L(416564))).Length == 0 || WOA(mT1163P1, Convert.ToString(AAI.L(416581))).Length != 6) 
					error_list.Add(ELL.D(TLL.SFDAddressMissing, Convert.ToString(AAI.L(403884))));
				else
				{
					// The postal-code checks run only when the address is present and the postal
					// code is 6 characters. ZRA is consulted only after TH.ERA accepts the code,
					// so at most one of the two messages appears.
					if (!TH.ERA(WOA(mT1163P1, Convert.ToString(AAI.L(416581))))) { error_list.Add(ELL.D(TLL.SFDInvalidPostalCode, Convert.ToString(AAI.L(403884))));}
					else
						if (!ZRA(WOA(mT1163P1, Convert.ToString(AAI.L(416581))))) { error_list.Add(ELL.D(TLL.SFDInvalidPCForProv, Convert.ToString(AAI.L(403884))));}
				}

				// Because && binds tighter than ||, this reads as "empty, or rejected by both CIJ
				// and AIJ". A code accepted by either helper passes.
				if ((WOA(mT1163P1, Convert.ToString(AAI.L(416594))).Length == 0) || (!CIJ(WOA(mT1163P1, Convert.ToString(AAI.L(416594))))) && (!AIJ(WOA(mT1163P1,Convert.ToString(AAI.L(416594))))))
				{
					// ELL.N picks which of two AAI.L strings is passed as the last message
					// argument.
					num = ELL.N ? Convert.ToString(AAI.L(416599)) : Convert.ToString(AAI.L(416692)); 
					error_list.Add(ELL.E(TLL.NAICS_Not_Valid, Convert.ToString(AAI.L(403884)), Convert.ToString(WOA(mT1163P1, Convert.ToString(AAI.L(416594)))), Convert.ToString(num)));
				} 
				
				// Line 28b
				num = WOA(mT1163P1 , Convert.ToString(AAI.L(416777)));
				// A non-empty value gets ERROR_63 if VRA rejects it. It gets ERROR_63 again if it
				// parses as an int above 30,000,000, so both failures add two entries. A value
				// that does not parse as an int skips the numeric limit.
				if (num.Length != 0)
				{
					if (!VRA(num))
						error_list.Add(ELL.P(TLL.ERROR_63));

					int arg = 0;
					if (Int32.TryParse(num, out arg))
						if (arg > 30000000)
							error_list.Add(ELL.P(TLL.ERROR_63));
				}

				// Line 25
				if (mT1163P1.XO() || mT1163P1.PA.Trim().Equals(Convert.ToString(AAI.L(208))) || mT1163P1.PA.Trim().Length == 0)
					error_list.Add(ELL.P(TLL.N_YEARS_FARM_MISSING));

				// Both answers must be AAI.L(599) or AAI.L(522). When the AAI.L(416795) answer is
				// AAI.L(599), the follow-up AAI.L(416806) must also be one of the two. When it is
				// AAI.L(522), the follow-up must be neither.
				num = WOA(mT1163P1, Convert.ToString(AAI.L(416786)));
				if (!num.Equals(Convert.ToString(AAI.L(599))) && !num.Equals(Convert.ToString(AAI.L(522))))
					error_list.Add(ELL.P(TLL.T1163QuestionAafc));

				num = WOA(mT1163P1, Convert.ToString(AAI.L(416795)));
				if(!num.Equals(Convert.ToString(AAI.L(599))) && !num.Equals(Convert.ToString(AAI.L(522))))
					error_list.Add(ELL.P(TLL.T1163QUESTION1));
				if (num.Equals(Convert.ToString(AAI.L(599))))
				{
					num = WOA(mT1163P1, Convert.ToString(AAI.L(416806)));
					if(!num.Equals(Convert.ToString(AAI.L(599))) && !num.Equals(Convert.ToString(AAI.L(522))))
						error_list.Add(ELL.P(TLL.T1163QUESTION1));
				}
				else if (num.Equals(Convert.ToString(AAI.L(522))))
				{
					num = WOA(mT1163P1, Convert.ToString(AAI.L(416806)));
					if(num.Equals(Convert.ToString(AAI.L(599))) || num.Equals(Convert.ToString(AAI.L(522))))
						error_list.Add(ELL.P(TLL.T1163QUESTION1));
				}

				// Lines 41 and 42 validation
				for (int x=0; x<5; x++)
				{
					// For partners 1 to 5, a filled AAI.L(416817) field with an empty
					// AAI.L(416828) field adds PARTNER_NAME_ERROR. The break keeps this to one
					// message, however many partners fail.
					if (WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) +  Convert.ToString(AAI.L(416817))).Length != 0)
						if(WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) +  Convert.ToString(AAI.L(416828))).Length == 0)
						{error_list.Add(ELL.P(TLL.PARTNER_NAME_ERROR)); break;}
					
				}
				
				
				// Lines 43, 44, 45, 46
				if (WOA(mT1163P1, Convert.ToString(AAI.L(405612))).Equals(Convert.ToString(AAI.L(402019))))
				{
					// Partner checks run only when the AAI.L(405612) answer is AAI.L(402019). A
					// partner counts as present when its AAI.L(416828) field in the AAI.L(120)
					// group is non-empty.
					bool anyFound = false;
					bool[] allThere = new bool[5];
					for (int x=0; x<5; x++)
					{
						if (WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) +  Convert.ToString(AAI.L(416828))).Length != 0)
						{
							allThere[x] = true;
							anyFound = true;
						}
						else
							allThere[x] = false;
					}

					string subscript = Convert.ToString(AAI.L(403884));
					if (!anyFound)
						error_list.Add(ELL.T(TLL.PARTNER_NOT_FOUND, subscript, Convert.ToString(AAI.L(501))));
					else
					{
						// The value compared against each partner's PIN is OA, or "" when OO
						// returns true. After its first match, it is replaced with AAI.L(706), so
						// later partners are not reported against it by that same first test.
						string sinToCompare = mT1163P1.OO() ? "" : mT1163P1.OA;
						// The total starts from HL, and every slot's percentage is added to it,
						// present or not. It must end strictly between 99.99 and 100.01. For
						// example, HL 50 with partners at 30 and 20 passes, while 50, 30 and 19.5
						// gives PARTNER_PER_GT_100.
						double totalPercentage = mT1163P1.HL;
						for (int x=0; x<5; x++)
						{       
							string num2 = Convert.ToString(x+1);
							double percentage = KOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + num2 + Convert.ToString(AAI.L(416839)));
							if (allThere[x])
							{
								string pin2Use = WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + num2 + Convert.ToString(AAI.L(407525)));
								// The duplicate and VRA checks apply only to 8-character PINs.
								// Each PIN is also compared with the PINs of all lower-numbered
								// partner slots.
								if (pin2Use.Length == 8)
								{
									if (pin2Use.Equals(sinToCompare)) 
									{error_list.Add(ELL.T(TLL.PARTNER_SIN_DUPLICATE, subscript, pin2Use));sinToCompare = Convert.ToString(AAI.L(706));}
							
									if (!VRA(pin2Use))
										error_list.Add(ELL.T(TLL.PARTNER_PIN_NOT_VALID, subscript, WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) + Convert.ToString(AAI.L(416828)))));

									// get all the pin's before this one
									for (int xx = 0; xx<x; xx++)
									{
										string pin = Convert.ToString(xx+1);
										string otherPin = WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + pin + Convert.ToString(AAI.L(407525)));
										// verify there are no duplicates
										if (pin2Use.Equals(otherPin) || pin2Use.Equals(sinToCompare))
											error_list.Add(ELL.T(TLL.PARTNER_SIN_DUPLICATE, subscript, pin2Use));
									}
								}
													
								// A present partner whose percentage fails LRA gets
								// PARTNER_NO_PERC, named by its AAI.L(416828) field.
								if (LRA(percentage))
									error_list.Add(ELL.T(TLL.PARTNER_NO_PERC, subscript, WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) + Convert.ToString(AAI.L(416828)))));
							}

							totalPercentage += percentage;
						}
					
						if (!(totalPercentage > 99.99) || !(totalPercentage < 100.01))
							error_list.Add(ELL.D(TLL.PARTNER_PER_GT_100, subscript));
					}
				}

	
				// Each NMLIST row holds three strings. The flag (third column) chooses the row to
				// read: AAI.L(501) means mT1163P2, AAI.L(504) means mT1163P3, and rows with any
				// other flag are not checked here. An amount whose integer part is nonzero needs a
				// commodity code in the column named by the first entry; an empty code or
				// AAI.L(208) adds T1163_AMNT_NO_COMD.
				for (int i=0; i<NMLIST.GetLength(0); i++)
				{
					DataRow whichClass = null;
					string flag = NMLIST[i,2];
					if (flag == Convert.ToString(AAI.L(501)))
						whichClass = mT1163P2;
					else if (flag == Convert.ToString(AAI.L(504)))
						whichClass = mT1163P3;
					else
						whichClass = null;

					if (whichClass != null)
					{
						double num1 = TMA(whichClass[NMLIST[i,1]]);
						// The test uses the truncated amount, so 0.75 counts as zero and raises
						// nothing. First entries that begin with a digit are line labels, not
						// column names, and are skipped.
						if((int)num1 != 0)
						{
							num1 = System.Math.Round(num1, 2);
							// The first NMLIST entry must be non-empty, because indexing its first
							// character would throw on an empty string.
							if (!Char.IsDigit(NMLIST[i,0].ToCharArray()[0]))
							{
								string data  = whichClass[NMLIST[i,0]].ToString();
								if (data.Length != 0)
									if (!data.Equals(Convert.ToString(AAI.L(208))))
										continue;
								error_list.Add(ELL.D(TLL.T1163_AMNT_NO_COMD, Convert.ToString((int)num1)));
							}
						}
					}
				}
				
				return error_list;

			}
		}

		// MW
		public override int MW(StreamWriter argWriter, int whichField, int argNum)
		{
			// Each record is written as a prefix, its value and a lone carriage return. whichField
			// is raised once per record actually written, and the method returns it, so the caller
			// gets the running record count. The early return leaves the count unchanged when
			// there is nothing to report.
			char LINE_DELIM = Convert.ToChar(13);
			int ProgramCount = 6;
			double num;
			string temp;
			string num3 = Convert.ToString(argNum);  // report number
			if (LRA(mT1163P2.GI))
				if (LRA(mT1163P3.FR))
					return whichField;
			
			// BK runs with B.UI forced true, and the previous value is restored afterwards, so the
			// records below use freshly computed totals. BK's return value is not used.
			bool zzztemp  = B.UI;
			B.UI = true;
			string throwaway = BK();
			B.UI = zzztemp;

			// Record 001
			argWriter.Write(Convert.ToString(AAI.L(416846)) + num3 + LINE_DELIM);
			++whichField;	
			
			// Record 002
			argWriter.Write(Convert.ToString(AAI.L(416875)) + LINE_DELIM);
			++whichField;

			// Record 005 - Taxation Year
			string fyed =  WOA(mT1163P1 , Convert.ToString(AAI.L(416888))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416895))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416902)));
			// The three AAI.L(416888)/(416895)/(416902) parts are written as one record only when
			// their combined text is non-empty.
			if (fyed.Length != 0)
			{
				argWriter.Write(Convert.ToString(AAI.L(416909)) + fyed + LINE_DELIM);
				++whichField;
			}
			
			// Record 007
			argWriter.Write(Convert.ToString(AAI.L(416924)) + WOA(mT1163P1, Convert.ToString(AAI.L(416594))) + LINE_DELIM);
			++whichField;
			// RL is written only when CX returns false and RL has exactly 9 characters, which is
			// the same rule GK applies.
			if (!mT1163P1.CX())
				if (mT1163P1.RL.Length == 9)
				{
					argWriter.Write(Convert.ToString(AAI.L(416939)) + mT1163P1.RL + LINE_DELIM);
					++whichField;
				}	
						
			// Record 041
			fyed = WOA(mT1163P1, Convert.ToString(AAI.L(416457))) + WOA(mT1163P1, Convert.ToString(AAI.L(416388))) + WOA(mT1163P1, Convert.ToString(AAI.L(416401)));
			argWriter.Write(Convert.ToString(AAI.L(416954)) + fyed + LINE_DELIM);
			++whichField;

			// Record 041
			fyed = WOA(mT1163P1, Convert.ToString(AAI.L(416472))) + WOA(mT1163P1, Convert.ToString(AAI.L(416419))) + WOA(mT1163P1, Convert.ToString(AAI.L(416430)));
			argWriter.Write(Convert.ToString(AAI.L(416971)) + fyed + LINE_DELIM);
			++whichField;

			// Record 100 - Farm Name
			temp = WOA(mT1163P1 , Convert.ToString(AAI.L(416988)));
		
			// An empty farm name is replaced by AAI.L(224), and a name longer than 30 characters
			// is cut to its first 30.
			if(temp.Length == 0) 
				temp = Convert.ToString(AAI.L(224));
			else if (temp.Length > 30) 
				temp = temp.Substring(0, 30); 
						
			argWriter.Write(Convert.ToString(AAI.L(417005)) + temp + LINE_DELIM);  
			++whichField;

			// The address record is written only with a non-empty street and a 6-character postal
			// code. The street is upper-cased and cut to 30 characters, and any exception inside
			// this block is swallowed, so the record is simply missing.
			try
			{
				// Record 101 - Address
				if (WOA(mT1163P1, Convert.ToString(AAI.L(416564))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(416581))).Length == 6)
				{ 
					fyed = WOA(mT1163P1, Convert.ToString(AAI.L(416564))).ToUpper();
					if (fyed.Length > 30) 
						fyed = fyed.Substring(0, 30); 

					argWriter.Write(Convert.ToString(AAI.L(417018)) + fyed + Convert.ToString(AAI.L(8208)) + WOA(mT1163P1, Convert.ToString(AAI.L(416581))) + LINE_DELIM);  
					++whichField;
				}
			}
			catch(Exception){}
			//=======OtherReportableInformation===========
			argWriter.Write(Convert.ToString(AAI.L(417025)) + WOA(mT1163P1, Convert.ToString(AAI.L(416496))) + LINE_DELIM);
			++whichField;
			
			// Record 119
			argWriter.Write(Convert.ToString(AAI.L(417044)) + Convert.ToString(ProgramCount) + LINE_DELIM);			
			++whichField;		// 6 is the program code
			if (DMA(mT1163P1, Convert.ToString(AAI.L(416520))))
			{
				argWriter.Write(Convert.ToString(AAI.L(417063)) + LINE_DELIM);
				++whichField;
			}
			// The ownership record needs KX to return false, ARA to hold for HL and NRA to fail
			// against 100. HL × 100 is rounded and left-padded with AAI.L(208) to four characters,
			// and it is written only when the result is exactly 4 characters. For example, 12.5
			// gives 1250, while 150 gives 15000 and writes nothing.
			if (!mT1163P1.KX() && ARA(mT1163P1.HL))
			{
				if (!NRA(mT1163P1.HL, 100))
				{
					fyed = Convert.ToString((int) Math.Round(mT1163P1.HL*100));
					while (fyed.Length < 4)
						fyed = Convert.ToString(AAI.L(208)) + fyed;
							
					if (fyed.Length == 4)
					{
						argWriter.Write(Convert.ToString(AAI.L(417084)) + fyed + LINE_DELIM);
						++whichField;
					}
				}
			}
			//=========PartnerInformation=====================
			// test for partner information - there may be up to 5 partners
			bool[] allThere = new bool[5];
			bool anyFound = false;
			// Here a partner counts as present when its AAI.L(416839) field is non-empty, which
			// differs from GK (AAI.L(416828)) and from PW (a percentage range). The three methods
			// can therefore disagree on which partners exist.
			for (int x=0; x<5; x++)
			{
				if (WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + Convert.ToString(x+1) +  Convert.ToString(AAI.L(416839))).Length != 0)
				{
					allThere[x] = true;
					anyFound = true;
				}
				else
					allThere[x] = false;
			}

			// write only selected entries
			if (anyFound)
			{
				// Present partners are renumbered from 1 in slot order. With slots 2 and 4 filled,
				// they are written as partners 1 and 2.
				int currentPartner = 1;
				for (int x=0; x<5; x++)
				{
					if (allThere[x])
					{
						string x2 = Convert.ToString(x+1);
						argWriter.Write(Convert.ToString(AAI.L(417109)) + Convert.ToString(currentPartner) + LINE_DELIM);
						++whichField;
						
						fyed = WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(407525)));
						// A PIN that is not exactly 8 characters is replaced with AAI.L(240).
						// Empty names become AAI.L(224) after NPA limits them to 30.
						if (fyed.Length != 8)
							fyed = Convert.ToString(AAI.L(240));

						argWriter.Write(Convert.ToString(AAI.L(417120)) + fyed + LINE_DELIM);
						++whichField;

						string fyed2 = NPA(WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416817))), 30);
						if (fyed2.Length == 0)
							fyed2 = Convert.ToString(AAI.L(224));

						string fyed3 = NPA(WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416828))), 30);
						if (fyed3.Length == 0)
							fyed3 = Convert.ToString(AAI.L(224));

						argWriter.Write(Convert.ToString(AAI.L(417141)) + fyed2 + LINE_DELIM);
						++whichField;
						argWriter.Write(Convert.ToString(AAI.L(417156)) + fyed3 + LINE_DELIM);
						++whichField;
	
						// now percentage
						int PIN = (int)Math.Round(TMA(mT1163P1[Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416839))]) * 10000);
						if ((PIN != 0) && (PIN < 1000000))
						{
							fyed = Convert.ToString(PIN);
							while (fyed.Length < 6)
								fyed = Convert.ToString(AAI.L(208)) + fyed;

							fyed = fyed.Substring(0,6);
							argWriter.Write(Convert.ToString(AAI.L(417171)) + fyed + LINE_DELIM);
							++whichField;
						}

						++currentPartner;
					}
				}
			}
			
						
			// record 148-149
			argWriter.Write(Convert.ToString(AAI.L(417196)) + LINE_DELIM);
			++whichField;

			try
			{
				// The contact block is written when both AAI.L(417209) and AAI.L(417224) are
				// filled, or when AAI.L(417239) is filled. Each part is cut to 30 characters and
				// written only if non-empty. Any exception drops the rest of the block silently.
				if ((WOA(mT1163P1, Convert.ToString(AAI.L(417209))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417224))).Length != 0) || (WOA(mT1163P1, Convert.ToString(AAI.L(417239))).Length != 0))
				{
					// rec 150
					argWriter.Write(Convert.ToString(AAI.L(417254)) + LINE_DELIM);
					++whichField;
		
					fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417209)));
					if (fyed.Length > 30) 
						fyed = fyed.Substring(0, 30); 

					if (fyed.Length != 0)
					{
						argWriter.Write(Convert.ToString(AAI.L(417141)) + NPA(fyed, 30) + LINE_DELIM);
						++whichField;
					}

					fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417224)));
					if (fyed.Length > 30) 
						fyed = fyed.Substring(0, 30); 

					if (fyed.Length != 0)
					{
						argWriter.Write(Convert.ToString(AAI.L(417156)) + NPA(fyed, 30) + LINE_DELIM);
						++whichField;
					}
					fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417239)));
					if (fyed.Length > 30) 
						fyed = fyed.Substring(0, 30);

					if (fyed.Length != 0)
					{
						argWriter.Write(Convert.ToString(AAI.L(417271)) + NPA(fyed, 30) + LINE_DELIM);
						++whichField;
					}
	
					// rec 151
					if (WOA(mT1163P1, Convert.ToString(AAI.L(417286))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417297))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417310))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417319))).Length != 0)
					{
						fyed = mT1163P1.B;
						if (fyed.Length > 30) 
							fyed = fyed.Substring(0, 30);
						argWriter.Write(Convert.ToString(AAI.L(417018)) + OPA(fyed, 50) + LINE_DELIM);
						++whichField;
		
						fyed = mT1163P1.V;
						if (fyed.Length > 28) 
							fyed = fyed.Substring(0, 28);
						argWriter.Write(Convert.ToString(AAI.L(417328)) + fyed + Convert.ToString(AAI.L(8208)) + YRA(mT1163P1.Q) + Convert.ToString(AAI.L(8208)) + mT1163P1.U + LINE_DELIM);
						++whichField;
					}
				}
			}
			catch(Exception){}
					
			// One of two records is always written, chosen by whether the AAI.L(405612) answer
			// equals AAI.L(416515).
			temp = WOA(mT1163P1, Convert.ToString(AAI.L(405612)));
			if (temp.Equals(Convert.ToString(AAI.L(416515))))
			{
				// record 152
				argWriter.Write(Convert.ToString(AAI.L(417335)) + LINE_DELIM);
				++whichField;
			}
			else
			{
				// record 153
				argWriter.Write(Convert.ToString(AAI.L(417356)) + LINE_DELIM);
				++whichField;
			}

			try
			{
				// Each number is written only when both parts are nonzero and their joined decimal
				// text is exactly 10 characters, for example a three-digit and a seven-digit part.
				// Any exception here is swallowed.
				if (mT1163P1.W != 0 && mT1163P1.CA != 0)
				{
						
					temp = Convert.ToString(mT1163P1.W) + Convert.ToString(mT1163P1.CA);
					if (temp.Length == 10)
					{
						argWriter.Write(Convert.ToString(AAI.L(417377)) + temp + LINE_DELIM);
						++whichField;
					}
				}
						
				if (mT1163P1.S != 0 && mT1163P1.K != 0)
				{
					temp = Convert.ToString(mT1163P1.S) + Convert.ToString(mT1163P1.K);
					if (temp.Length == 10)
					{
						argWriter.Write(Convert.ToString(AAI.L(417396)) + temp + LINE_DELIM);
						++whichField;
					}
				}
			}
			catch(Exception){}

			// record 155
			temp = (DMA(mT1163P1, Convert.ToString(AAI.L(417415)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));
			argWriter.Write(Convert.ToString(AAI.L(417428)) + temp + LINE_DELIM);
			++whichField;
			
			// record 156
			temp = (DMA(mT1163P1, Convert.ToString(AAI.L(417447)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));
			argWriter.Write(Convert.ToString(AAI.L(417456)) + temp + LINE_DELIM);
			++whichField;
			
			// record 157
			temp = (DMA(mT1163P1, Convert.ToString(AAI.L(417475)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));
			argWriter.Write(Convert.ToString(AAI.L(417488)) + temp + LINE_DELIM);
			++whichField;

			// rec 158
			temp = WOA(mT1163P1, Convert.ToString(AAI.L(416777)));
				
			temp = (temp.Length == 0 ? Convert.ToString(AAI.L(240)) : temp);

			// The value is padded on the left to 8 characters; a longer value is written as it
			// is, so the loop is guarded only by the length test.
			if (temp.Length != 8)
				while (temp.Length < 8)
					temp = Convert.ToString(AAI.L(208)) + temp; 

			argWriter.Write(Convert.ToString(AAI.L(417507)) + temp + LINE_DELIM);
			++whichField;

			// record 159
			if (WOA(mT1163P1 ,Convert.ToString(AAI.L(417526))).Equals(Convert.ToString(AAI.L(522))))
			{
				argWriter.Write(Convert.ToString(AAI.L(417537)) + LINE_DELIM);				
				++whichField;
			}

			// record 160
			temp = Convert.ToString(mT1163P1.PA);
			
			// Only one AAI.L(208) is prepended, so an empty PA becomes a one-character value and
			// anything of length 2 or more is written as it is.
			if (temp.Length < 2) 
				temp = Convert.ToString(AAI.L(208)) + temp; 
			argWriter.Write(Convert.ToString(AAI.L(417558)) + temp + LINE_DELIM);
			++whichField;

			// record 161
			temp = YRA(WOA(mT1163P1, Convert.ToString(AAI.L(416529))));
			
			argWriter.Write(Convert.ToString(AAI.L(417577)) + temp + LINE_DELIM);
			++whichField;
			
			
			// records 162 - 164
			temp = WOA(mT1163P1, Convert.ToString(AAI.L(416795))).Equals(Convert.ToString(AAI.L(599))) ? Convert.ToString(AAI.L(501)) : Convert.ToString(AAI.L(498)); 
			argWriter.Write(Convert.ToString(AAI.L(417596)) + temp + LINE_DELIM);
			++whichField;

			temp = WOA(mT1163P1, Convert.ToString(AAI.L(416786))).Equals(Convert.ToString(AAI.L(599))) ? Convert.ToString(AAI.L(501)) : Convert.ToString(AAI.L(498)); 
			argWriter.Write(Convert.ToString(AAI.L(417428)) + temp + LINE_DELIM);
			++whichField;

			if (WOA(mT1163P1, Convert.ToString(AAI.L(416806))).Equals(Convert.ToString(AAI.L(522))))
			{
				argWriter.Write(Convert.ToString(AAI.L(417615)) + LINE_DELIM);
				++whichField;
			}
					
					
			argWriter.Write(Convert.ToString(AAI.L(417636)) + LINE_DELIM);
			++whichField;

			if (WOA(mT1163P1, Convert.ToString(AAI.L(416786))).Equals(Convert.ToString(AAI.L(522))))
			{
				argWriter.Write(Convert.ToString(AAI.L(417649)) + LINE_DELIM);
				++whichField;
			}
			else
			{
				argWriter.Write(Convert.ToString(AAI.L(417670)) + LINE_DELIM);
				++whichField;
			}
					

			argWriter.Write(Convert.ToString(AAI.L(417691)) + LINE_DELIM);
			++whichField;

			// Pt5
			SVJ    afarm = B.TI.T1175P2.Rows[V] as SVJ;
			// Unlike GK, every NMLIST row is read here: AAI.L(498) reads mT1163P1, AAI.L(501)
			// reads mT1163P2, AAI.L(403910) reads the T1175 afarm row, and any other flag reads
			// mT1163P3. Rows whose amount truncates to 0 write nothing.
			for (int i=0; i<NMLIST.GetLength(0); i++)
			{
				DataRow whichClass = null;
				string flag = NMLIST[i,2];
				if (flag == Convert.ToString(AAI.L(498)))
					whichClass = mT1163P1;
				else if (flag == Convert.ToString(AAI.L(501)))
					whichClass = mT1163P2;
				else if (flag == Convert.ToString(AAI.L(403910)))
					whichClass = afarm;
				else
					whichClass = mT1163P3;
		
				num = TMA(whichClass[NMLIST[i,1]]);
				if((int)num != 0)
				{
					// The amount is rounded to 2 places and then cast to int, which truncates, so
					// 123.99 is written as 123.
					num = System.Math.Round(num, 2);
					temp = Convert.ToString((int)num);
					// A first entry that begins with a digit is written as the line label itself.
					// Otherwise, the first entry names a column whose code is left-padded with
					// AAI.L(208) to at least three characters and written in its place.
					if (Char.IsDigit(NMLIST[i,0].ToCharArray()[0]))
					{
						argWriter.Write(Convert.ToString(AAI.L(10237)) + NMLIST[i,0] + Convert.ToString(AAI.L(8208)) + temp + LINE_DELIM);
						++whichField;
					}
					else
					{
						string code  = whichClass[NMLIST[i,0]].ToString();
						while (code.Length < 3)
							code = Convert.ToString(AAI.L(208)) + code;	
						argWriter.Write(Convert.ToString(AAI.L(10237)) + code + Convert.ToString(AAI.L(8208)) + temp + LINE_DELIM);
						++whichField;
					}
				}
			}

			// write out 'nothing to report'
			if (mT1163P1.HJ == 0)
			{
				argWriter.Write(Convert.ToString(AAI.L(417704)) + LINE_DELIM);  
				++whichField;
			}
			return whichField;
		}
		#endregion

		#region PW
		// PDF Writer
		public override void PW(SelectedFinancialDataType varSFDT, int incidence)
		{


			// Builds the same content as MW into typed objects instead of text. Optional parts are
			// created only when there is data for them, and the finished object becomes
			// varSFDT.Item.
			AgriStabilityAgriInvestProgramFarmingDataType farmData = new AgriStabilityAgriInvestProgramFarmingDataType();
			
				// As in MW, BK is run with B.UI forced true and then restored, so the exported
				// values are current.
				bool zzztemp  = B.UI;
				B.UI = true;
				string throwaway = BK();
				B.UI = zzztemp;

				// DA is exported as the business number only when EO returns false and DA has
				// exactly 9 characters.
				if (!mT1163P1.EO())
				{
					// rec 002
					if (mT1163P1.DA.Length == 9)
						farmData.AgriStabilityAgriInvestBusinessNumber = mT1163P1.DA;
				}

				// Record 003
				farmData.NAICSCode = WOA(mT1163P1, Convert.ToString(AAI.L(416594)));
				
				
				// record 004
				if (!mT1163P1.CX())
					if (mT1163P1.RL.Length == 9)
						farmData.PartnershipNumber = mT1163P1.RL;
						
				// Record 005
				string fyed =  WOA(mT1163P1 , Convert.ToString(AAI.L(416457))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416388))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416401)));
				farmData.FiscalPeriodStartDate = LXA(fyed);

				fyed = WOA(mT1163P1 , Convert.ToString(AAI.L(416472))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416419))) + WOA(mT1163P1 , Convert.ToString(AAI.L(416430)));
				farmData.FiscalPeriodEndDate = LXA(fyed);
				
				// Record 100 - Farm Name
				string temp = WOA(mT1163P1 , Convert.ToString(AAI.L(416988)));
				if(temp.Length > 30) 
					temp = temp.Substring(0, 30); 
	
				// An empty farm name leaves FarmName null here, whereas MW writes AAI.L(224) in
				// that case.
				if (temp.Length != 0)
				{
					farmData.FarmName = new FarmName();
					farmData.FarmName.Value = temp;
				}
						
				// Record 101 - Address
				try
				{
					if (WOA(mT1163P1, Convert.ToString(AAI.L(416564))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(416581))).Length == 6)
					{ 
						fyed = WOA(mT1163P1, Convert.ToString(AAI.L(416564))).ToUpper();
						// ZA and TA are appended to the street before the 30-character cut, so a
						// long suffix can be cut off. The same street and postal-code condition as
						// MW applies, and exceptions are swallowed.
						if (!mT1163P1.UO() && mT1163P1.ZA.Length > 0)
							fyed+=  Convert.ToString(AAI.L(20141)) + (mT1163P1.ZA);
						if (!mT1163P1.BO() && mT1163P1.TA.Length > 0)
							fyed+=  Convert.ToString(AAI.L(224)) + mT1163P1.TA;

						if (fyed.Length > 30) 
							fyed = fyed.Substring(0, 30); 
						
						farmData.FarmAddress= new BusinessAddressType();
						farmData.FarmAddress.AddressPostalCode = WOA(mT1163P1, Convert.ToString(AAI.L(416581)));
						
						farmData.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
						farmData.FarmAddress.BusinessAddressStreetText.Value = fyed;
						
					}
				}
				catch(Exception){}
						
				//=======OtherReportableInformation===========
				//117
				if (WOA(mT1163P1, Convert.ToString(AAI.L(416496))).Equals(Convert.ToString(AAI.L(501))))
					farmData.AccountingMethodCode = AccountingMethodCode.Item2;
				else
					farmData.AccountingMethodCode = AccountingMethodCode.Item1;

				//118
				if (DMA(mT1163P1, Convert.ToString(AAI.L(416520))))
				{
					farmData.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
					farmData.FinalBusinessYearIndicatorSpecified = true;
				}
				
				// rec 119
				if (!mT1163P1.KX())
					if (ARA(mT1163P1.HL))
						if (!NRA(mT1163P1.HL, 100))
						{
							fyed = Convert.ToString((int) Math.Round(mT1163P1.HL*100));
							while (fyed.Length < 4)
								fyed = Convert.ToString(AAI.L(208)) + fyed;
								
							if (fyed.Length == 4)
							{
								farmData.BusinessOwnershipPercent = fyed;
								farmData.BusinessOwnershipPercentSpecified = true;
							}
						}
				//=========PartnerInformation=====================
				// test for partner information - there may be up to 5 partners
				bool[] allThere = new bool[5];
				int numThereAre = 0;
				// Here a partner counts as present when its percentage × 10000, rounded, lies in
				// the range 1 to 999,999. The count sizes PartnerCoOwnerData exactly, and the fill
				// loop below applies the same test, so every array slot is filled.
				for (int x=0; x<5; x++)
				{
					// verify that the percentage is valid
					string x2 = Convert.ToString(x+1);
					int PIN = (int)Math.Round(TMA(mT1163P1[Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416839))]) * 10000);
					if ((PIN > 0) && (PIN < 1000000))
					{
						allThere[x] = true;
						++numThereAre;
					}
					else
						allThere[x] = false;
				}

				// write only selected entries
				if (numThereAre != 0)
				{
					int currentPartner = 0;
					farmData.PartnerCoOwnerData = new PartnerCoOwnerDataType[numThereAre];
					for (int x=0; x<5; x++)
					{
						if (allThere[x])
						{
							PartnerCoOwnerDataType cod = new PartnerCoOwnerDataType();
							// currentPartner indexes the array densely, so partners in slots 1 and
							// 3 land at indexes 0 and 1.
							farmData.PartnerCoOwnerData[currentPartner++] =  cod;
							
							string x2 = Convert.ToString(x+1);
							fyed = WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(407525)));
							// A PIN that is not 8 characters is replaced with AAI.L(240), as in
							// MW.
							if (fyed.Length == 8)
								cod.PartnerPIN = fyed;
							else
								cod.PartnerPIN = Convert.ToString(AAI.L(240));
							
							temp = NPA(WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416817))), 30);
							if (temp.Length != 0)
							{
								cod.PartnerName = new IndividualNameType();
								cod.PartnerName.GivenName = new GivenName1();
								cod.PartnerName.GivenName.Value = temp;
							}
							   
						   
							string fyed3 = NPA(WOA(Convert.ToString(AAI.L(120)), Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416828))), 30);
							// PartnerName is created on first need, so a partner with only one
							// name part still gets a name object holding just that part.
							if (fyed3.Length != 0)
							{
								if (cod.PartnerName == null)
									cod.PartnerName = new IndividualNameType();
								cod.PartnerName.FamilyName = new FamilyName1();
								cod.PartnerName.FamilyName.Value = fyed3;
							}

							// now percentage
							int          PIN = (int)Math.Round(TMA(mT1163P1[Convert.ToString(AAI.L(402019)) + x2 + Convert.ToString(AAI.L(416839))]) * 10000);
							if ((PIN > 0) && (PIN < 1000000))
							{
								fyed = Convert.ToString(PIN);
								while (fyed.Length < 6)
									fyed = Convert.ToString(AAI.L(208)) + fyed;

								cod.PartnerBusinessOwnershipPercent = fyed;
							}
						}
					}
				}
		
	
				
				// record 148-149
				try
				{
					// ContactData is created under the same condition MW uses for its contact
					// block, and the name object is built only from non-empty parts. A failure
					// anywhere in this try leaves whatever had been filled in before it.
					if ((WOA(mT1163P1, Convert.ToString(AAI.L(417209))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417224))).Length != 0) || (WOA(mT1163P1, Convert.ToString(AAI.L(417239))).Length != 0))
					{
						farmData.ContactData = new ContactDataType();
						
						fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417209)));
						if (fyed.Length > 30) 
							fyed = fyed.Substring(0, 30); 

						if (fyed.Length != 0)
						{
							if (farmData.ContactData.ContactName == null)
								farmData.ContactData.ContactName = new IndividualNameType();
						
							farmData.ContactData.ContactName.FamilyName = new FamilyName1();
							farmData.ContactData.ContactName.FamilyName.Value = NPA(fyed, 30);
						}

						fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417224)));
						if (fyed.Length > 30) 
							fyed = fyed.Substring(0, 30); 

						if (fyed.Length != 0)
						{
							if (farmData.ContactData.ContactName == null)
								farmData.ContactData.ContactName = new IndividualNameType();
							farmData.ContactData.ContactName.GivenName = new GivenName1();
							farmData.ContactData.ContactName.GivenName.Value = NPA(fyed, 30);
						}
						fyed = WOA(mT1163P1, Convert.ToString(AAI.L(417239)));
						if (fyed.Length > 30) 
							fyed = fyed.Substring(0, 30);

						if (fyed.Length != 0)
						{
							farmData.ContactData.ContactBusinessName = new ContactBusinessName();
							farmData.ContactData.ContactBusinessName.Value = NPA(fyed, 30);
						}

						// rec 151
						if (WOA(mT1163P1, Convert.ToString(AAI.L(417286))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417297))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417310))).Length != 0 && WOA(mT1163P1, Convert.ToString(AAI.L(417319))).Length != 0)
						{
							fyed = mT1163P1.B;
							if (fyed.Length > 30) 
								fyed = fyed.Substring(0, 30);

							farmData.ContactData.ContactAddress = new ContactAddressType();

							farmData.ContactData.ContactAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
							farmData.ContactData.ContactAddress.BusinessAddressStreetText.Value = OPA(fyed, 50);
						   
		
							fyed = mT1163P1.V;
							if (fyed.Length > 28) 
								fyed = fyed.Substring(0, 28);

							farmData.ContactData.ContactAddress.AddressMunicipalityName = new AddressMunicipalityName();
							farmData.ContactData.ContactAddress.AddressMunicipalityName.Value = OPA(fyed);

			                // The province goes through WPA, and the postal code U is copied
			                // without the length checks applied to the farm address.
			                farmData.ContactData.ContactAddress.AddressProvinceCode = WPA(mT1163P1.Q);
							farmData.ContactData.ContactAddress.AddressPostalCode = mT1163P1.U;
						}
					}
				}
				catch(Exception){}
					
				temp = WOA(mT1163P1, Convert.ToString(AAI.L(405612)));
				if (temp.Equals(Convert.ToString(AAI.L(416515))))
				{
					// record 152
					farmData.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item1;
				}
				else
				{
					// record 153
					farmData.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item2;
				}

				try
				{
					if (mT1163P1.W != 0 && mT1163P1.CA != 0)
					{
						
						temp = Convert.ToString(mT1163P1.W) + Convert.ToString(mT1163P1.CA);
						if (temp.Length == 10)
						{
							// The fax number, telephone number and AAI.L(522) contact indicator
							// each create ContactData if the block above did not. They keep the
							// area code and local number as separate fields instead of the
							// 10-character join MW writes.
							if (farmData.ContactData == null)
								farmData.ContactData = new ContactDataType();
							farmData.ContactData.ContactFaxNumber = new NorthAmericanTelephoneNumberType();
							farmData.ContactData.ContactFaxNumber.TelephoneAreaCode = Convert.ToString(mT1163P1.W);
							farmData.ContactData.ContactFaxNumber.TelephoneLocalNumber = Convert.ToString(mT1163P1.CA);
						}
					}
						
					 if (mT1163P1.S != 0)
						{
							if ( mT1163P1.K != 0)
							{
								temp = Convert.ToString(mT1163P1.S) + Convert.ToString(mT1163P1.K);
								if (temp.Length == 10)
								{
									if (farmData.ContactData == null)
										farmData.ContactData = new ContactDataType();
										
									farmData.ContactData.ContactTelephoneNumber = new NorthAmericanTelephoneNumberType();
									farmData.ContactData.ContactTelephoneNumber.TelephoneAreaCode = Convert.ToString(mT1163P1.S);
									farmData.ContactData.ContactTelephoneNumber.TelephoneLocalNumber = Convert.ToString(mT1163P1.K);
									
								}
							}
						}

						// rec 159
						if (WOA(mT1163P1 ,Convert.ToString(AAI.L(417526))).Equals(Convert.ToString(AAI.L(522))))
						{
							if (farmData.ContactData == null)
										farmData.ContactData = new ContactDataType();
							farmData.ContactData.ContactPersonIndicator = ContactPersonIndicator.Item1;
							farmData.ContactData.ContactPersonIndicatorSpecified = true;
						}
					
					}
					catch(Exception){}

				// record 155
				farmData.FeederAssociationMemberIndicator = (DMA(mT1163P1, Convert.ToString(AAI.L(417415)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));
				
				// record 156
				farmData.LandlordCropShareIndicator = (DMA(mT1163P1, Convert.ToString(AAI.L(417447)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));
				
				// record 157
				farmData.TenantCropShareIndicator = (DMA(mT1163P1, Convert.ToString(AAI.L(417475)))) ? Convert.ToString(AAI.L(498)) : Convert.ToString(AAI.L(208));

			// CombinedFarmOperationIndicator is always set to Item2, whatever the input.
			farmData.CombinedFarmOperationData = new CombinedFarmOperationDataType();
			farmData.CombinedFarmOperationData.CombinedFarmOperationIndicator = CombinedFarmOperationIndicator.Item2;
			
				// record 158
				temp = WOA(mT1163P1, Convert.ToString(AAI.L(416777)));
				
				temp = (temp.Length == 0 ? Convert.ToString(AAI.L(240)) : temp);

				if (temp.Length != 8)
					while (temp.Length < 8)
						temp = Convert.ToString(AAI.L(208)) + temp; 

				farmData.AgriStabilityAgriInvestProgramParticipantIDNumber = temp;

				// record 160
				temp = Convert.ToString(mT1163P1.PA);
			
				if (temp.Length < 2) 
					temp = Convert.ToString(AAI.L(208)) + temp; 

				farmData.FarmedYearCount = temp;

				// record 161
				temp = YRA(WOA(mT1163P1, Convert.ToString(AAI.L(416529))));

				farmData.MainFarmsteadProvinceCode = WPA(temp);
				
				// records 162 - 164
				temp = WOA(mT1163P1, Convert.ToString(AAI.L(416795))).Equals(Convert.ToString(AAI.L(599))) ? "1" : "0";
				// The answer is mapped to "1" or "0" and cast to the enum, so AAI.L(599) becomes
				// value 1 and everything else value 0.
				farmData.ProductionCycleCompletionIndicator = (ProductionCycleCompletionIndicator)int.Parse(temp);


				if (WOA(mT1163P1, Convert.ToString(AAI.L(416806))).Equals(Convert.ToString(AAI.L(522))))
				{
					farmData.ProductionCycleDisasterIndicator = ProductionCycleDisasterIndicator.Item1;
					farmData.ProductionCycleDisasterIndicatorSpecified = true;
				}
					
				temp = WOA(mT1163P1, Convert.ToString(AAI.L(416786))).Equals(Convert.ToString(AAI.L(599))) ? "1" : "0";
				farmData.PublicOfficeAAFCEmployeeIndicator = (PublicOfficeAAFCEmployeeIndicator)int.Parse(temp);
				farmData.PublicOfficeAAFCEmployeeIndicatorSpecified = true;

			// 165 - Pt 5
			SVJ    afarm = B.TI.T1175P2.Rows[V] as SVJ;
			// Two passes over NMLIST: this one counts the entries so the arrays can be sized, and
			// the next one fills them. Both apply the same flag-to-row mapping and the same
			// truncated-nonzero test. If one loop changes without the other, the fill runs past an
			// array or leaves null entries.
			int nAllThere = 0; // number of lines from above, income, expenses
			int nIncome=0, nExpenses=0;
		
			for (int i=0; i<NMLIST.GetLength(0); i++)
			{
				DataRow whichClass = null;
				string flag = NMLIST[i,2];
				if (flag == Convert.ToString(AAI.L(498)))
					whichClass = mT1163P1;
				else if (flag == Convert.ToString(AAI.L(501)))
					whichClass = mT1163P2;
				else if (flag == Convert.ToString(AAI.L(403910)))
					whichClass = afarm;
				else
					whichClass = mT1163P3;
		
				double   num = TMA(whichClass[NMLIST[i,1]]);
				if((int)num != 0)
				{
					if (Char.IsDigit(NMLIST[i,0].ToCharArray()[0]))
					{
						// Digit-prefixed labels count as generic return lines except the
						// AAI.L(417725) and AAI.L(417734) ones. Other rows count as income when
						// their flag is AAI.L(501) and as expenses for every other flag.
						if (!NMLIST[i,0].Equals(Convert.ToString(AAI.L(417725))))
							if (!NMLIST[i,0].Equals(Convert.ToString(AAI.L(417734))))
								++nAllThere;
					}
					else
						if (NMLIST[i,2].Equals(Convert.ToString(AAI.L(501))))			// Income 
							++nIncome;
						else							//Expenses
							++nExpenses;
				}
			}

			// write out 'nothing to report'
			if (mT1163P1.HJ == 0)
				nAllThere++;

			// nAllThere has already been raised by one when HJ is 0, which reserves the slot for
			// the YPA "nothing to report" line added after the fill loop.
			int nGenericReturnData = 0;
			CommodityType[] income = null;
			CommodityType[] expense = null;
			CommodityTotalReturnLineType[] cTotals = null;
			GenericReturnLineType[] returnLine = null;

			if (nIncome != 0)
				++nGenericReturnData;
			
			if (nExpenses !=0)
				++nGenericReturnData;

			// cTotals gets one entry per non-empty group, so it holds 1 or 2 entries, and the
			// commodity arrays are sized to their counts.
			if (nGenericReturnData != 0)
			{
				cTotals = new CommodityTotalReturnLineType[nGenericReturnData];
				if (nIncome != 0)
					income = new CommodityType[nIncome];
				if (nExpenses != 0)
					expense = new CommodityType[nExpenses];
			}
			
			// only jump to this section if there is generic info to export
			if (nAllThere != 0)
				returnLine = new GenericReturnLineType[nAllThere];	//# of lines with income and expense

			int returnLineIndex = 0;
			int nIncomeIndex = 0;
			int nExpenseIndex = 0;
		
			for (int i=0; i<NMLIST.GetLength(0); i++)
			{
				DataRow whichClass = null;
				string flag = NMLIST[i,2];
				if (flag == Convert.ToString(AAI.L(498)))
					whichClass = mT1163P1;
				else if (flag == Convert.ToString(AAI.L(501)))
					whichClass = mT1163P2;
				else if (flag == Convert.ToString(AAI.L(403910)))
					whichClass = afarm;
				else
					whichClass = mT1163P3;
		
				double   num = TMA(whichClass[NMLIST[i,1]]);
				if((int)num != 0)
				{
					num = System.Math.Round(num, 2);
					if (Char.IsDigit(NMLIST[i,0].ToCharArray()[0]))
					{
						if (!NMLIST[i,0].Equals(Convert.ToString(AAI.L(417725))))
							if (!NMLIST[i,0].Equals(Convert.ToString(AAI.L(417734))))
							{
								num = System.Math.Round(num, 2);
								returnLine[returnLineIndex++] = UPA(NMLIST[i,0], num, Convert.ToString(AAI.L(403884)), -1);
							}
					}
					else
					{
						CommodityType ct = new CommodityType(); 
						// The amount is rounded, then truncated to int. The code from the named
						// column is left-padded with AAI.L(208) to three characters, as in MW.
						ct.CommodityAmount = Convert.ToString((int)num);

						temp  = whichClass[NMLIST[i,0]].ToString();
						while (temp.Length < 3)
							temp = Convert.ToString(AAI.L(208)) + temp;

						ct.CommodityCode = temp;
						if (NMLIST[i,2].Equals(Convert.ToString(AAI.L(501))))			// Income 
							income[nIncomeIndex++] = ct;
						else							//Expenses 
							expense[nExpenseIndex++] = ct;
					}
				}
			}

			// write out 'nothing to report'
			if (mT1163P1.HJ == 0)
				returnLine[returnLineIndex++] = YPA(Convert.ToString(AAI.L(13691)), 1);

			// commodity
			if (nGenericReturnData != 0)
			{
				int cTotalsIndex = 0;
				// Income always comes first in cTotals. It is paired with mT1163P2.KL and field
				// code Item9950, and expenses are paired with mT1163P3.NJ and Item9960.
				if (nIncome != 0)
				{
					cTotals[cTotalsIndex] = new CommodityTotalReturnLineType();
					cTotals[cTotalsIndex].Commodity = income; 
					cTotals[cTotalsIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9950;
					cTotals[cTotalsIndex].FieldAmount = Convert.ToString(mT1163P2.KL);
					++cTotalsIndex;
				}

				if (nExpenses != 0)
				{
					cTotals[cTotalsIndex] = new CommodityTotalReturnLineType();
					cTotals[cTotalsIndex].Commodity = expense; 
					cTotals[cTotalsIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9960;
					cTotals[cTotalsIndex].FieldAmount = Convert.ToString(mT1163P3.NJ);
				}

				farmData.CommodityTotalReturnLine = cTotals;
			}

			if (nAllThere != 0)
				farmData.ReturnLine = returnLine;
			
			// Assigning Item together with ItemElementName tells the serializer which element the
			// choice holds.
			varSFDT.Item = farmData;
			varSFDT.ItemElementName = ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData;
		}
		#endregion

		/// <summary>
		/// Blanks every column of the three rows at the given incidence, except the column named
		/// AAI.L(3394). It does this by calling argParent.PN with the group strings AAI.L(120),
		/// AAI.L(30047) and AAI.L(7951), the same groups the methods above read for P1, P2 and P3.
		/// It returns false if anything throws, including a missing row.
		/// </summary>
		public static bool JNJ(QWL argParent, int incidence)
		{
			VVJ    T1163P1 = argParent.TI.T1163P1.Rows[incidence] as VVJ;
			QVJ    T1163P2 = argParent.TI.T1163P2.Rows[incidence] as QVJ;
			HVJ    T1163P3 = argParent.TI.T1163P3.Rows[incidence] as HVJ;

			try
			{
				// KI(true) runs before the first PN call. The finally block always runs WI and IN
				// for the AAI.L(120) group afterwards, even when a failure returns false.
				argParent.KI(true);

				foreach (System.Data.DataColumn a in T1163P1.Table.Columns)
					if (!a.ColumnName.Equals(Convert.ToString(AAI.L(3394))))
						argParent.PN(Convert.ToString(AAI.L(120)), a.ColumnName, "");

				foreach (System.Data.DataColumn a in T1163P2.Table.Columns)
					if (!a.ColumnName.Equals(Convert.ToString(AAI.L(3394))))
						argParent.PN(Convert.ToString(AAI.L(30047)), a.ColumnName, "");
					

				foreach (System.Data.DataColumn a in T1163P3.Table.Columns)
					if (!a.ColumnName.Equals(Convert.ToString(AAI.L(3394))))
						argParent.PN(Convert.ToString(AAI.L(7951)), a.ColumnName, "");
			}
			catch(Exception)   
			{return false;}
			finally
			{
				argParent.WI();
				argParent.IN(Convert.ToString(AAI.L(120)));
			}
			return true;
		}
	}
}
