/*
 * Computes, checks and exports a three-page farming form held in the page1, page2 and page3 rows
 * at index P. It also uses two rows at the same index from T1175P1 and T1175P2 for capital cost
 * allowance. GG is the central recalculation: it tidies the date parts, totals the pages, calls
 * ComputeCapitalCostAllowance and ComputeInventoryAdjustment in a fixed order, and derives the
 * page1 results. EX validates the form into a message list, WX writes it as
 * carriage-return-terminated text records and OX fills an XML data object; WX and OX both rerun GG
 * with O.GS set to true first. The commodityLines table drives the commodity checks in EX and the
 * commodity output in WX and OX, and the static EEE blanks every column of the three page tables
 * for one row.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Schema;
using ZenleRex.Common;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A {
	/// <summary>
	/// Each instance works on one row index P. The typed rows are cached once in the constructor,
	/// so every method reads and writes those same row objects.
	/// </summary>
	public class PCS : KYN {
		/// <summary>
		/// Hold the rows at index P of T1163P1, T1163P2 and T1163P3. An as cast leaves a field null
		/// when the row is of another type, and GG then skips all work.
		/// </summary>
		TJE page1;
		AJE page2;
		HJE page3;
		/// <summary>
		/// Each entry holds three strings. Column 0 is either a literal line code, recognised by a
		/// leading digit, or the name of a column that holds the code. Column 1 names the column
		/// holding the amount, and column 2 picks the row to read. EX maps OIS.N(492) to page2 and
		/// OIS.N(495) to page3 and skips the rest. WX and OX also map OIS.N(489) to page1 and
		/// OIS.N(391057) to the T1175P2 row, sending any other value to page3. Entries are
		/// processed in table order, which sets the output order.
		/// </summary>
		static string[,] commodityLines = { { OIS.N(405037), OIS.N(405055), OIS.N(492) }, { OIS.N(405066), OIS.N(405073), OIS.N(492) }, { OIS.N(405080), OIS.N(405087), OIS.N(492) }, { OIS.N(405094), OIS.N(405101), OIS.N(492) }, { OIS.N(405108), OIS.N(405115), OIS.N(492) }, { OIS.N(405122), OIS.N(405129), OIS.N(492) }, { OIS.N(405136), OIS.N(405143), OIS.N(492) }, { OIS.N(405150), OIS.N(405157), OIS.N(492) }, { OIS.N(405164), OIS.N(405171), OIS.N(492) }, { OIS.N(405178), OIS.N(405185), OIS.N(492) }, { OIS.N(405192), OIS.N(405201), OIS.N(492) }, { OIS.N(405210), OIS.N(405219), OIS.N(492) }, { OIS.N(405228), OIS.N(405237), OIS.N(492) }, { OIS.N(405246), OIS.N(405255), OIS.N(492) }, { OIS.N(405264), OIS.N(405273), OIS.N(492) }, { OIS.N(405282), OIS.N(405291), OIS.N(492) }, { OIS.N(405300), OIS.N(405309), OIS.N(492) }, { OIS.N(405318), OIS.N(405327), OIS.N(492) }, { OIS.N(405336), OIS.N(405345), OIS.N(492) }, { OIS.N(405354), OIS.N(405363), OIS.N(492) }, { OIS.N(405372), OIS.N(405381), OIS.N(492) }, { OIS.N(405390), OIS.N(405399), OIS.N(492) }, { OIS.N(405408), OIS.N(405417), OIS.N(492) }, { OIS.N(405426), OIS.N(405435), OIS.N(492) }, { OIS.N(405444), OIS.N(405453), OIS.N(492) }, { OIS.N(405462), OIS.N(405471), OIS.N(492) }, { OIS.N(405480), OIS.N(405489), OIS.N(492) }, { OIS.N(405498), OIS.N(405507), OIS.N(492) }, { OIS.N(405516), OIS.N(405525), OIS.N(492) }, { OIS.N(405534), OIS.N(405543), OIS.N(492) }, { OIS.N(405554), OIS.N(405563), OIS.N(492) }, { OIS.N(405574), OIS.N(405583), OIS.N(492) }, { OIS.N(405594), OIS.N(405603), OIS.N(492) }, { OIS.N(405614), OIS.N(405623), OIS.N(492) }, { OIS.N(405634), OIS.N(405643), OIS.N(492) }, { OIS.N(405654), OIS.N(405663), OIS.N(492) }, { OIS.N(405674), OIS.N(405683), OIS.N(492) }, { OIS.N(405694), OIS.N(405703), OIS.N(492) }, { OIS.N(405714), OIS.N(405723), OIS.N(492) }, { OIS.N(405734), OIS.N(405743), OIS.N(492) }, { OIS.N(405754), OIS.N(405763), OIS.N(492) }, { OIS.N(405774), OIS.N(405783), OIS.N(492) }, { OIS.N(405794), OIS.N(405803), OIS.N(492) }, { OIS.N(405812), OIS.N(405821), OIS.N(492) }, { OIS.N(405046), OIS.N(405830), OIS.N(495) }, { OIS.N(405066), OIS.N(405073), OIS.N(495) }, { OIS.N(405080), OIS.N(405087), OIS.N(495) }, { OIS.N(405094), OIS.N(405101), OIS.N(495) }, { OIS.N(405108), OIS.N(405115), OIS.N(495) }, { OIS.N(405122), OIS.N(405129), OIS.N(495) }, { OIS.N(405136), OIS.N(405143), OIS.N(495) }, { OIS.N(405150), OIS.N(405157), OIS.N(495) }, { OIS.N(405164), OIS.N(405171), OIS.N(495) }, { OIS.N(405178), OIS.N(405185), OIS.N(495) }, { OIS.N(405192), OIS.N(405201), OIS.N(495) }, { OIS.N(405210), OIS.N(405219), OIS.N(495) }, { OIS.N(405228), OIS.N(405237), OIS.N(495) }, { OIS.N(405246), OIS.N(405255), OIS.N(495) }, { OIS.N(405264), OIS.N(405273), OIS.N(495) }, { OIS.N(405841), OIS.N(405850), OIS.N(495) }, { OIS.N(405861), OIS.N(405870), OIS.N(495) }, { OIS.N(405881), OIS.N(405890), OIS.N(495) }, { OIS.N(405901), OIS.N(405910), OIS.N(495) }, { OIS.N(405921), OIS.N(405930), OIS.N(495) }, { OIS.N(405941), OIS.N(405950), OIS.N(495) }, { OIS.N(405961), OIS.N(405970), OIS.N(495) }, { OIS.N(405981), OIS.N(405990), OIS.N(495) }, { OIS.N(406001), OIS.N(406010), OIS.N(495) }, { OIS.N(406021), OIS.N(406030), OIS.N(495) }, { OIS.N(406041), OIS.N(406050), OIS.N(495) }, { OIS.N(406061), OIS.N(406070), OIS.N(495) }, { OIS.N(406081), OIS.N(406090), OIS.N(495) }, { OIS.N(406101), OIS.N(406110), OIS.N(495) }, { OIS.N(406121), OIS.N(406130), OIS.N(495) }, { OIS.N(406139), OIS.N(406130), OIS.N(495) }, { OIS.N(406148), OIS.N(406157), OIS.N(495) }, { OIS.N(406166), OIS.N(406175), OIS.N(495) }, { OIS.N(406184), OIS.N(406193), OIS.N(495) }, { OIS.N(406202), OIS.N(406211), OIS.N(495) }, { OIS.N(406220), OIS.N(406229), OIS.N(495) }, { OIS.N(406238), OIS.N(406247), OIS.N(495) }, { OIS.N(406256), OIS.N(406267), OIS.N(495) }, { OIS.N(406278), OIS.N(406289), OIS.N(495) }, { OIS.N(406300), OIS.N(406311), OIS.N(495) }, { OIS.N(406322), OIS.N(406333), OIS.N(495) }, { OIS.N(406344), OIS.N(406355), OIS.N(495) }, { OIS.N(406366), OIS.N(406377), OIS.N(495) }, { OIS.N(406388), OIS.N(406399), OIS.N(495) }, { OIS.N(406410), OIS.N(406421), OIS.N(495) }, { OIS.N(406432), OIS.N(406443), OIS.N(495) }, { OIS.N(406454), OIS.N(406463), OIS.N(495) }, { OIS.N(406474), OIS.N(406483), OIS.N(495) }, { OIS.N(406494), OIS.N(406503), OIS.N(495) }, { OIS.N(406514), OIS.N(406523), OIS.N(495) }, { OIS.N(406534), OIS.N(406543), OIS.N(495) }, { OIS.N(406554), OIS.N(406563), OIS.N(495) }, { OIS.N(406574), OIS.N(406583), OIS.N(495) }, { OIS.N(406594), OIS.N(406603), OIS.N(495) }, { OIS.N(406614), OIS.N(406623), OIS.N(495) }, { OIS.N(406634), OIS.N(406643), OIS.N(495) }, { OIS.N(406654), OIS.N(406663), OIS.N(495) }, { OIS.N(406674), OIS.N(406683), OIS.N(495) }, { OIS.N(406694), OIS.N(406703), OIS.N(495) }, { OIS.N(406714), OIS.N(406723), OIS.N(495) }, { OIS.N(406734), OIS.N(406743), OIS.N(495) }, { OIS.N(406754), OIS.N(406763), OIS.N(495) }, { OIS.N(406774), OIS.N(406783), OIS.N(495) }, { OIS.N(406794), OIS.N(406803), OIS.N(495) }, { OIS.N(406814), OIS.N(406823), OIS.N(495) }, { OIS.N(406834), OIS.N(406843), OIS.N(495) }, { OIS.N(406854), OIS.N(406863), OIS.N(495) }, { OIS.N(406874), OIS.N(406883), OIS.N(495) }, { OIS.N(406894), OIS.N(406903), OIS.N(495) }, { OIS.N(406914), OIS.N(406923), OIS.N(495) }, { OIS.N(406934), OIS.N(406943), OIS.N(495) }, { OIS.N(406954), OIS.N(406963), OIS.N(495) }, { OIS.N(406974), OIS.N(406983), OIS.N(495) }, { OIS.N(406994), OIS.N(407005), OIS.N(495) }, { OIS.N(407016), OIS.N(407027), OIS.N(495) }, { OIS.N(407038), OIS.N(407027), OIS.N(495) }, { OIS.N(407049), OIS.N(407060), OIS.N(495) }, { OIS.N(407071), OIS.N(407082), OIS.N(495) }, { OIS.N(407093), OIS.N(407104), OIS.N(495) }, { OIS.N(407115), OIS.N(407126), OIS.N(495) }, { OIS.N(407137), OIS.N(407148), OIS.N(495) }, { OIS.N(407159), OIS.N(407168), OIS.N(489) }, { OIS.N(407181), OIS.N(407190), OIS.N(489) }, { OIS.N(13041), OIS.N(407201), OIS.N(489) }, { OIS.N(407214), OIS.N(407223), OIS.N(489) }, { OIS.N(407234), OIS.N(407243), OIS.N(489) }, { OIS.N(407254), OIS.N(407263), OIS.N(489) }, { OIS.N(13023), OIS.N(407274), OIS.N(489) }, { OIS.N(407285), OIS.N(407294), OIS.N(489) }, { OIS.N(407305), OIS.N(407314), OIS.N(489) }, { OIS.N(13032), OIS.N(407325), OIS.N(489) }, { OIS.N(7309), OIS.N(1289), OIS.N(495) }, { OIS.N(7318), OIS.N(1315), OIS.N(495) }, { OIS.N(407338), OIS.N(407347), OIS.N(391057) }, { OIS.N(407358), OIS.N(407367), OIS.N(391057) }, { OIS.N(407378), OIS.N(407387), OIS.N(391057) }, { OIS.N(407398), OIS.N(407407), OIS.N(391057) }, { OIS.N(407418), OIS.N(407427), OIS.N(391057) }, { OIS.N(407438), OIS.N(407447), OIS.N(391057) }, { OIS.N(407458), OIS.N(407467), OIS.N(391057) } };
		public PCS(DCS C) : base(C) {
			// Row index P selects the matching record in all three page tables.
			page1 = O.AS.T1163P1.Rows[ P ] as TJE;
			page2 = O.AS.T1163P2.Rows[ P ] as AJE;
			page3 = O.AS.T1163P3.Rows[ P ] as HJE;
			// page3.U is reset every time an instance is built, before any calculation runs.
			page3. U=575;
		}
		/// <summary>
		/// Maps a class number to the percentage stored as the line rate, which is used as rate/100
		/// in the maximum claim; for example class 8 yields 20, so a base of 12000 allows 2400.
		/// Fractional classes are tested with JSI ahead of the switch because the switch casts to
		/// int: without that test 43.2 would fall to case 43 and get 30 instead of 50, and 14.1
		/// would get 100 instead of 5. Any class not listed returns 0, which makes the line's
		/// maximum claim zero.
		/// </summary>
		double CcaRate(double ccaClass) {
			if ( JSI( ccaClass, 10.1 ) || JSI( ccaClass, 43.1 ) ) {
				return 30;
			}
			if ( JSI( ccaClass, 43.2 ) ) {
				return 50;
			}
			if ( JSI( ccaClass, 14.1 ) ) {
				return 5;
			}
			if ( JSI( ccaClass, 14.11 ) ) {
				return 7;
			}
			switch ( (int)ccaClass ) {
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
		/// <summary>
		/// Totals the T1175P2 addition amounts whose class field equals ccaClass, for CCA line
		/// number index (1 to 6). The row has six class/amount pairs: N/V, S/CI, M/II, K/EI, RI/BI
		/// and FI/JI. Classes are compared with == on doubles, so a stored class must equal the
		/// list value exactly. For example, with class 8 in N and M, V=1000 and II=500, the line's
		/// additions column receives 1500.
		/// </summary>
		void SumClassAdditions(PJE ccaRow, BJE details, double ccaClass, int index) {
			double total=0;
			if ( details. N==ccaClass ) {
				total+= details. V;
			}
			if ( details. S==ccaClass ) {
				total+= details. CI;
			}
			if ( details. M==ccaClass ) {
				total+= details. II;
			}
			if ( details. K==ccaClass ) {
				total+= details. EI;
			}
			if ( details. RI==ccaClass ) {
				total+= details. BI;
			}
			if ( details. FI==ccaClass ) {
				total+= details. JI;
			}
			// The plain total goes to the OIS.N(403635)+index column, which
			// ComputeCapitalCostAllowance later reads as the line's additions.
			ccaRow[ OIS.N(403635)+ index. ToString() ]=total;
			// The second pass repeats the scan but adds an amount only when its pair's IM, NM, KM,
			// ZM, DK or RK check is false and YMI passes on the pair's own field (NI, MI, KI, DI,
			// UI or QI).
			total=0;
			if ( details. N==ccaClass ) {
				if ( !details. IM() ) {
					if ( YMI( details. NI ) ) {
						total+= details. V;
					}
				}
			}
			if ( details. S==ccaClass ) {
				if ( !details. NM() ) {
					if ( YMI( details. MI ) ) {
						total+= details. CI;
					}
				}
			}
			if ( details. M==ccaClass ) {
				if ( !details. KM() ) {
					if ( YMI( details. KI ) ) {
						total+= details. II;
					}
				}
			}
			if ( details. K==ccaClass ) {
				if ( !details. ZM() ) {
					if ( YMI( details. DI ) ) {
						total+= details. EI;
					}
				}
			}
			if ( details. RI==ccaClass ) {
				if ( !details. DK() ) {
					if ( YMI( details. UI ) ) {
						total+= details. BI;
					}
				}
			}
			if ( details. FI==ccaClass ) {
				if ( !details. RK() ) {
					if ( YMI( details. QI ) ) {
						total+= details. JI;
					}
				}
			}
			// Stored under the dispositions column name plus the OIS.N(392991) suffix, the same
			// name the CCA loop reads back as eligibleAdditions.
			ccaRow[ OIS.N(403640)+ index. ToString()+ OIS.N(392991) ]=total;
		}
		/// <summary>
		/// Totals the four disposition pairs GI/ME, XI/KE, ZE/JE and RE/UE for ccaClass. Unlike the
		/// additions, the result is written through OMI on the OIS.N(31116) table. The CCA loop
		/// later reads the same column name from ccaRow as the line's dispositions.
		/// </summary>
		void SumClassDispositions(BJE details, double ccaClass, int index) {
			double total=0;
			if ( details. GI==ccaClass ) {
				total+= details. ME;
			}
			if ( details. XI==ccaClass ) {
				total+= details. KE;
			}
			if ( details. ZE==ccaClass ) {
				total+= details. JE;
			}
			if ( details. RE==ccaClass ) {
				total+= details. UE;
			}
			OMI( OIS.N(31116), OIS.N(403640)+ index. ToString(), total );
		}
		/// <summary>
		/// Fills up to six CCA lines in the T1175P1 row, then writes the combined results into
		/// page3.CK and page3.MK. It runs in three phases: derive the detail amounts, then attach
		/// additions, dispositions and a rate to each line whose class is recognised. Finally it
		/// computes the balance, enhancement, half-year reduction, maximum claim and closing amount
		/// for each line. GG relies on CK and MK being set before it computes page3.NK and
		/// page3.RD.
		/// </summary>
		void ComputeCapitalCostAllowance() {
			PJE ccaRow=O.AS.T1175P1.Rows[ P ] as PJE;
			BJE details=O.AS.T1175P2.Rows[ P ] as BJE;
			// Only these class values receive additions, dispositions and a rate. A line naming
			// any other class gets none of them written in the matching loop.
			double[ ] classes={ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 53 };
			// These derived amounts must be set before the matching loop, because
			// SumClassAdditions and SumClassDispositions read V, CI, II, EI, BI, JI, ME, KE, JE
			// and UE. ZI, VI, DE and QE are subtotals of them.
			details. V=PMI( details. A, details. B );
			details. CI=PMI( details. W, details. L );
			details. II=PMI( details. O, details. U );
			details. EI=PMI( details. P, details. Q );
			details. ZI=details. V+ details. CI+ details. II+ details. EI;
			details. BI=PMI( details. HI, details. OI );
			details. JI=PMI( details. WI, details. PI );
			details. VI=details. BI+ details. JI;
			details. ME=PMI( details. IE, details. NE );
			details. KE=PMI( details. EE, details. SE );
			details. DE=details. ME+ details. KE;
			details. JE=PMI( details. AE, details. WE );
			details. UE=PMI( details. HE, details. BE );
			details. QE=details. JE+ details. UE;
			bool[ ] used=new bool[ classes. Length ];
			double total;
			for ( int i=0; i<classes. Length ; i++ ) {
				used[ i ]=false;
			}
			for ( int index=1; index<7 ; index++ ) {
				double ccaClass=ASI( OIS.N(31116), OIS.N(403645)+ index. ToString() );
				// Lines are numbered 1 to 6, and a line is handled only when its class, read
				// through ASI, passes OSI.
				if ( OSI( ccaClass ) ) {
					for ( int k=0; k<classes. Length ; k++ ) {
						if ( !used[ k ] && ccaClass==classes[ k ] ) {
							used[ k ]=true;
							SumClassAdditions( ccaRow, details, ccaClass, index );
							SumClassDispositions( details, ccaClass, index );
							OMI( OIS.N(31116), OIS.N(403650)+ index. ToString(), CcaRate( ccaClass ) );
						}
					}
				}
			}
			System.Data.DataTable ccaTable=O.OS( OIS.N(31116) );
			// A second pass over the same six lines reads back the columns just written, through
			// ToNumber, so an empty cell counts as 0.
			for ( int line=1; line<7 ; line++ ) {
				double openingBalance=ToNumber( ccaRow[ OIS.N(403655)+ line. ToString() ] );
				double additions=ToNumber( ccaRow[ OIS.N(403635)+ line. ToString() ] );
				double eligibleAdditions=ToNumber( ccaRow[ OIS.N(403640)+ line. ToString()+ OIS.N(392991) ] );
				double dispositions=ToNumber( ccaRow[ OIS.N(403640)+ line. ToString() ] );
				// Worked example: opening 10000, additions 4000, eligible additions 3000 and
				// dispositions 1000 give a balance of 13000. They give netEligible 1000 - 4000 +
				// 3000 = 0; a negative result is clamped to 0.
				double balance=openingBalance+ additions- dispositions;
				double netEligible=dispositions- additions+ eligibleAdditions;
				if ( netEligible<0 ) {
					netEligible=0;
				}
				ccaRow[ OIS.N(403660)+ line. ToString() ]=balance;
				ccaRow[ OIS.N(403665)+ line. ToString()+ OIS.N(392991) ]=netEligible;
				// The factor defaults to 0.5. Classes 43.1 and 54 replace it, and 55, 43.2 and 53
				// replace it through the chained test below.
				double factor=0.5;
				double classNumber=ToNumber( ccaRow[ OIS.N(403645)+ line. ToString() ] );
				if ( JSI( classNumber, 43.1 )|| JSI( classNumber, 54 ) ) {
					factor=2.3333333333333335;
				}
				if ( JSI( classNumber, 55 ) ) {
					factor=1.5;
				}
				else if ( JSI( classNumber, 43.2 )|| JSI( classNumber, 53 ) ) {
					factor=1;
				}
				// The enhancement is kept under the rate column name plus the OIS.N(392991)
				// suffix. The plain rate column holds the CcaRate percentage written by the
				// matching loop.
				double enhancement=BMI( PMI( eligibleAdditions, netEligible ), factor );
				ccaRow[ OIS.N(403650)+ line. ToString()+ OIS.N(392991) ]=enhancement;
				double netAdditions=PMI( additions, dispositions+ eligibleAdditions );
				double halfYearReduction=0;
				// When HalfYearRuleApplies allows it, half of netAdditions is deducted from the
				// base: netAdditions of 4000 give a reduction of 2000.
				if ( HalfYearRuleApplies( ccaRow, line, netAdditions ) ) {
					halfYearReduction=netAdditions/ 2.0;
				}
				ccaRow[ OIS.N(403670)+ line. ToString() ]=halfYearReduction;
				// The base stored here is what the rate is applied to; with a base of 12000 and a
				// rate of 20, the maximum claim is 12000 * 20 / 100 = 2400.
				ccaRow[ OIS.N(403665)+ line. ToString() ]=PMI( balance+ enhancement, halfYearReduction );
				double maximumClaim=ToNumber( ccaRow[ OIS.N(403665)+ line. ToString() ] )* ToNumber( ccaRow[ OIS.N(403650)+ line. ToString() ] )/ 100;
				// While the OIS.N(403675) flag fails YMI, the claim column is overwritten with the
				// maximum whenever JSI finds them different. O.CM is set to true for that write
				// and restored afterwards, so its earlier value survives.
				if ( !YMI( ccaRow, OIS.N(403675) ) ) {
					bool savedFlag=O.CM;
					O.CM=true;
					if ( !JSI( ccaRow[ OIS.N(403688)+ line. ToString() ], maximumClaim ) ) {
						ccaRow[ OIS.N(403688)+ line. ToString() ]=maximumClaim;
					}
					O.CM=savedFlag;
				}
				// A claim above the maximum, whether entered or carried over, is cut to the
				// maximum; a smaller claim is kept.
				if ( maximumClaim<ToNumber( ccaRow[ OIS.N(403688)+ line. ToString() ] ) ) {
					ccaRow[ OIS.N(403688)+ line. ToString() ]=maximumClaim;
				}
				// The closing amount is the balance before enhancement and half-year reduction,
				// minus the claim actually kept.
				ccaRow[ OIS.N(403693)+ line. ToString() ]=ToNumber( ccaRow[ OIS.N(403660)+ line. ToString() ] )-ToNumber( ccaRow[ OIS.N(403688)+ line. ToString() ] );
			}
			// Sums the six kept claims into TI, read through ASI on the OIS.N(31116) table.
			total=0;
			for ( int i=1; i<7 ; i++ ) {
				total+=ASI( OIS.N(31116), OIS.N(403688)+ i. ToString() );
			}
			ccaRow. TI=total;
			// ZS and RS are products divided by 100, and AS is their sum; VS and XS total other
			// T1175P1 fields. CK is the PMI result of AS plus TI against JS. Both page3 values are
			// truncated to int, so 2400.75 becomes 2400.
			ccaRow. ZS=ccaRow. ES* ccaRow. MS/ 100;
			ccaRow. RS=ccaRow. SS* ccaRow. KS/ 100;
			ccaRow. AS=ccaRow. ZS+ ccaRow. RS;
			ccaRow. VS=ccaRow. HS+ ccaRow. WS+ ccaRow. OS+ ccaRow. PS+ ccaRow. BS+ ccaRow. LS+ ccaRow. JS+ ccaRow. QS;
			ccaRow. XS=ccaRow. VS+ ccaRow. GS;
			page3. CK=(int)PMI( ccaRow. AS+ ccaRow. TI, ccaRow. JS );
			page3. MK=(int)ccaRow. XS;
		}
		double ToNumber(object value) {
			try {
				return System.Convert.ToDouble( value );
			}
			catch ( Exception ) {
				return 0;
			}
		}
		/// <summary>
		/// Decides from the line's class only. The class is cast to int, so 14.1 and 14.11 count as
		/// 14 and are excluded along with 12, 13, 27 and 34. An unreadable class becomes 0 and the
		/// rule applies.
		/// </summary>
		bool HalfYearRuleApplies(PJE ccaRow, int index, double netAdditions) {
			int classNumber=(int)ToNumber( ccaRow[ OIS.N(403645)+ index. ToString() ] );
			if ( ( classNumber==12||classNumber==13||classNumber==14 )|| ( classNumber==27||classNumber==34 ) ) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Recomputes every derived field in a fixed order: date parts, page2 totals, page3 expense
		/// totals, capital cost allowance, page1 net amounts, inventory adjustment and the loss
		/// limit. It returns OIS.N(6264) in every case, including when a page row is missing, in
		/// which case nothing is changed.
		/// </summary>
		public override string GG() {
			if ( page1==null || page2==null || page3==null ) {
				return OIS.N(6264);
			}
			// Month and day parts are checked the same way four times. A two-character value above
			// the limit is reported through O.CD and replaced with OIS.N(224), and a value
			// int.Parse rejects is replaced without a message. A one-character value such as 3
			// gets OIS.N(208) prepended, while empty or longer values are left alone. Each value
			// is read through HSI and written back through a typed property (UI, QI, GI, XI).
			string startValue=HSI( page1, OIS.N(403700) );
			if ( startValue.Length==2 ) {
				try {
					if ( int.Parse( startValue )>12 ) {
						O.CD( CMN.N, IMN.Min_To_Max, OIS.N(489), OIS.N(16126) );
						page1. UI=OIS.N(224);
					}
				}
				catch ( Exception ) {
					page1. UI=OIS.N(224);
				}
			}
			else if ( startValue.Length==1 ) {
				page1. UI=OIS.N(208)+ page1. UI;
			}
			// Start day, limit 31.
			startValue=HSI( page1, OIS.N(403713) );
			if ( startValue.Length==2 ) {
				try {
					if ( int.Parse( startValue )>31 ) {
						O.CD( CMN.N, IMN.Min_To_Max, OIS.N(489), OIS.N(403726) );
						page1. QI=OIS.N(224);
					}
				}
				catch ( Exception ) {
					page1. QI=OIS.N(224);
				}
			}
			else if ( startValue.Length==1 ) {
				page1. QI=OIS.N(208)+ page1. QI;
			}
			// End month, limit 12.
			string endValue=HSI( page1, OIS.N(403731) );
			if ( endValue.Length==2 ) {
				try {
					if ( int.Parse( endValue )>12 ) {
						O.CD( CMN.N, IMN.Min_To_Max, OIS.N(489), OIS.N(16126) );
						page1. GI=OIS.N(224);
					}
				}
				catch ( Exception ) {
					page1. GI=OIS.N(224);
				}
			}
			else if ( endValue.Length==1 ) {
				page1. GI=OIS.N(208)+ page1. GI;
			}
			// End day, limit 31.
			endValue=HSI( page1, OIS.N(403742) );
			if ( endValue.Length==2 ) {
				try {
					if ( int.Parse( endValue )>31 ) {
						O.CD( CMN.N, IMN.Min_To_Max, OIS.N(489), OIS.N(403726) );
						page1. XI=OIS.N(224);
					}
				}
				catch ( Exception ) {
					page1. XI=OIS.N(224);
				}
			}
			else if ( endValue.Length==1 ) {
				page1. XI=OIS.N(208)+ page1. XI;
			}
			if ( !page1.GM() ) {
				if ( page1. EI.StartsWith( OIS.N(1009) ) ) {
					page1. NI=OIS.N(26082);
				}
			}
			int sum=0;
			// KN joins two CI values with OIS.N(224) between them.
			page1. KN=HSI( CI, OIS.N(401730) )+ OIS.N(224)+ HSI( CI, OIS.N(401749) );
			// page2.YN totals the numbered values 1 to 28 under OIS.N(31101), the key EEE uses for
			// page2's columns. OX later sends YN as the page2 commodity total.
			for ( int i=1; i<29 ; i++ ) {
				sum+=WSI( OIS.N(31101), OIS.N(23867)+ i. ToString() );
			}
			page2. YN=sum;
			sum=page2. QS;
			sum+=page2. VS;
			page2. GS=sum+page2. CS+ page2. IS+ page2. ES+ page2. SS+ page2. MS+ page2. KS+ page2. ZS+ page2. RS+ page2. FS+ page2. TS+ page2. AS+ page2. HS+ page2. WS;
			page2. XS=page2. YN+ page2. GS;
			// The page2 grand total becomes both page1.NE and II.XE.
			II.XE=page1. NE=page2. XS;
			sum=0;
			// page3.EE totals the numbered values 1 to 14 under OIS.N(7294). IM starts from the
			// numbered values 2 to 17 of a second series.
			for ( int i=1; i<15 ; i++ ) {
				sum+=WSI( OIS.N(7294), OIS.N(23867)+ i. ToString() );
			}
			page3. EE = sum;
			sum=0;
			for ( int i=2; i<18 ; i++ ) {
				sum+=WSI( OIS.N(7294), OIS.N(403753)+ i. ToString() );
			}
			page3. IM=sum+ page3. NE+ page3. SE+ page3. ME+ page3. KE+ page3. DE+ page3. RE+ page3. ZE+ page3. FE+ page3. TE+ page3. AE+ page3. HE+ page3. BE+ page3. JE+ page3. WE;
			// Must run here, because it sets page3.CK and page3.MK, which the next line and the RD
			// total read.
			ComputeCapitalCostAllowance();
			page3. NK=page3. MK+ page3. KK;
			sum=0;
			for ( int i=1; i<9 ; i++ ) {
				sum+=WSI( OIS.N(7294), OIS.N(403760)+ i. ToString() );
			}
			page3. RD=sum+ page3. EM+ page3. NM+ page3. SM+ page3. KM+ page3. DM+ page3. ZM+ page3. RM+ page3. FM+ page3. TM+ page3. AM+ page3. HM+ page3. WM+ page3. OM+ page3. PM+ page3. BM+ page3. LM+ page3. JM+ page3. UM+ page3. QM+ page3. VM+ page3. GM+ page3. XM+ page3. YM+ page3. CK+ page3. IK+ page3. EK+ page3. NK;
			// FD is the page3 grand total. Copied to page1.ME, it is subtracted from NE to give ZE
			// and KE.
			page3. FD=page3. EE+ page3. IM+ page3. RD;
			page1. ME=page3. FD;
			page1. ZE=page1. KE=page1. NE-page1. ME;
			page1. FE=page1. ZE-page1. RE;
			page1. HE=page1. TE+ page1. AE;
			page1. WE=page1. FE+ page1. HE;
			// With UN zero, the whole of WE passes to JE. Otherwise JE is the UN percent share,
			// truncated to int: WE 10000 at UN 25 gives 2500, and WE 333 at UN 50 gives 166.
			if ( page1. UN==0 ) {
				page1. BE=0;
				page1. JE=page1. WE;
			}
			else {
				page1. BE=(int)( page1. WE* page1. UN/ 100.0 );
				page1. JE=page1. BE;
			}
			page1. QE=page1. JE+ page1. UE;
			page1. GE=page1. QE+ page1. VE;
			// Must precede the XE assignment, because XE reads page3.YD, which
			// ComputeInventoryAdjustment sets.
			ComputeInventoryAdjustment( page1. GE );
			page1. XE=(int)page3. YD;
			// SE, CN and DE normally copy NE, GE and KE. SE becomes 1 when GE passes OSI and NE
			// passes BSI. CN becomes 1 when GE passes BSI and NE passes OSI, and DE becomes 1 when
			// KE passes BSI and NE passes OSI.
			if ( OSI( page1. GE ) ) {
				if ( BSI( page1. NE ) ) {
					page1. SE=1;
				}
				else {
					page1. SE=page1. NE;
				}
			} 
			else {
				page1. SE=page1. NE;
			}
			if ( BSI( page1. GE ) ) {
				if ( OSI( page1. NE ) ) {
					page1. CN=1;
				}
				else {
					page1. CN=page1. GE;
				}
			}
			else {
				page1. CN=page1. GE;
			}
			if ( BSI( page1. KE ) ) {
				if ( OSI( page1. NE ) ) {
					page1. DE=1;
				}
				else {
					page1. DE=page1. KE;
				}
			}
			else {
				page1. DE=page1. KE;
			}
			// YE is cleared on every run and set to -GE only inside the branch below. For a
			// negative XE, the branch runs when page1 passes YMI on OIS.N(14228) and II does not.
			// The loss is capped at 32500, so a loss of 40000 becomes 32500. A limit of 2500 plus
			// half the PMI result of the loss against 2500 is then computed, and XE is raised to
			// -limit if the loss exceeds it.
			page1. YE=0;
			if ( page1. XE<0 ) {
				if ( YMI( page1, OIS.N(14228) ) ) {
					if ( !YMI( II, OIS.N(14228) ) ) {
						double limit;
						double loss=-page1.XE;
						if ( loss>32500 ) {
							loss=32500;
						}
						limit=2500+PMI( loss,2500 )* 0.5;
						if ( loss>limit ) {
							page1.XE=(int)(-limit);
						}
						page1.YE=-page1.GE;
					}
				}
			}
			TIE();
			return OIS.N(6264);
		}
		/// <summary>
		/// Computes JD, a proportional extra amount for a period that ends before the last day of
		/// year DCS.E, then chains the page3 totals that end in YD. Each date is assembled as eight
		/// characters, year then month then day, so a month or day left at one character fails the
		/// length check and no proration happens.
		/// </summary>
		void ComputeInventoryAdjustment(double amount) {
			string startDate=HSI( page1, OIS.N(403769) )+ HSI( page1, OIS.N(403700) )+ HSI( page1, OIS.N(403713) );
			string endDate=HSI( page1, OIS.N(403784) )+ HSI( page1, OIS.N(403731) )+ HSI( page1, OIS.N(403742) );
			// JD stays 0 unless every check passes; a date part that fails to parse, or forms no
			// valid date, throws inside the try and is ignored.
			page3. JD=0;
			page3. BD=amount;
			if ( startDate.Length==8 ) {
				if ( endDate.Length==8 ) {
					if ( YMI( page3, OIS.N(403797) ) ) {
						int startYear=-1;
						int startMonth=-1;
						int startDay=-1;
						int endYear=-1;
						int endMonth=-1;
						int endDay=-1;
						try {
							startYear=System.Convert.ToInt32( startDate.Substring( 0,4 ) );
							startMonth=System.Convert.ToInt32( startDate.Substring( 4,2 ) );
							startDay=System.Convert.ToInt32( startDate.Substring( 6,2 ) );
							endYear=System.Convert.ToInt32( endDate.Substring( 0,4 ) );
							endMonth=System.Convert.ToInt32( endDate.Substring( 4,2 ) );
							endDay=System.Convert.ToInt32( endDate.Substring( 6,2 ) );
							System.DateTime periodStart=new DateTime( startYear,startMonth,startDay );
							System.DateTime periodEnd=new DateTime( endYear,endMonth,endDay );
							System.DateTime yearStart=new DateTime( DCS.E,1,1 );
							System.DateTime yearEnd=new DateTime( DCS.E,12,31 );
							// periodDays starts as PV.SMI and is replaced by the real day count
							// only when the period starts after the first day of year DCS.E. The
							// ratio is the whole days remaining to year end over periodDays, so a
							// 200-day period with 100 days left gives 0.5. JD is the BMI result of
							// the amount and that ratio.
							if ( periodEnd<yearEnd ) {
								int periodDays=PV.SMI;
								if ( periodStart>yearStart ) {
									System.TimeSpan period=periodEnd-periodStart;
									periodDays=(int)period.TotalDays;
								}
								if ( periodEnd<yearEnd ) {
									System.TimeSpan remaining=yearEnd-periodEnd;
									// The int cast applies only to remaining.TotalDays; dividing
									// by a double keeps the fraction.
									double ratio=(int)remaining.TotalDays/(double)periodDays;
									page3. JD=BMI( amount, ratio );
								}
							}
							else {
								page3. QD=0;
							}
						}
						catch ( Exception ) {}
					}
					else {
						page3. QD=0;
					}
				}
				else {
					page3. QD=0;
				}
			}
			else {
				page3. QD=0;
			}
			// UD adds JD to the amount and VD subtracts QD from it. YD adds PD (WD minus OD) to
			// VD, and GG reads it back as page1.XE.
			page3. BD=amount;
			page3. UD=page3. JD+ page3. BD;
			page3. VD=page3. UD- page3. QD;
			page3. WD=page3. AD+ page3. HD;
			page3. PD=page3. WD- page3. OD;
			page3. YD=page3. PD+ page3. VD;
		}
		/// <summary>
		/// Reports false only when both page2.XS and page3.FD pass BSI; EX and WX use the same test
		/// to return early.
		/// </summary>
		public override bool CX {
			get {
				if ( BSI( page2. XS ) ) {
					if ( BSI( page3. FD ) ) {
						return false;
					}
				}
				return true;
			}
		}
		/// <summary>
		/// Collects validation messages in a fixed order. An empty form yields an empty list. An
		/// O.ZN outside the four accepted values yields only the T1163NotValid message and skips
		/// every other check.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection EX {
			get {
				System.Collections.Specialized.StringCollection messages=new System.Collections.Specialized.StringCollection();
				if ( BSI( page2.XS ) ) {
					if ( BSI( page3.FD ) ) {
						return messages;
					}
				}
				string province=O.ZN;
				if ( !province.Equals( OIS.N(5577) ) && !province.Equals( OIS.N(7852) ) && !province.Equals( OIS.N(5567) ) && !province.Equals( OIS.N(5455) ) ) {
					string provinceName=HSI( OIS.N(927), OIS.N(6987) );
					messages.Add( NMN.R(IMN.T1163NotValid, provinceName ));
					return messages;
				}
				// The accounting method must be OIS.N(489) or OIS.N(492). When it is OIS.N(489),
				// any of IK, EK, TE or AE passing OSI adds the SeAccountMethodCash message.
				if ( !HSI( page1, OIS.N(403808) ).Equals( OIS.N(489) ) && !HSI( page1, OIS.N(403808) ).Equals( OIS.N(492) ) ) {
					messages.Add( NMN.Z(IMN.ERROR_59) );
				}
				else if ( !HSI( page1, OIS.N(403808) ).Equals( OIS.N(492) ) ) {
					if ( OSI( page3.IK )||OSI( page3.EK )||OSI( page1.TE )||OSI( page1.AE ) ) {
						messages.Add( NMN.R(IMN.SeAccountMethodCash,OIS.N(391031)) );
					}
				}
				// The business type must be one of two values; the OIS.N(389171) value later
				// triggers the partner checks.
				if ( !HSI( page1, OIS.N(392863) ).Equals( OIS.N(403827) ) && !HSI( page1, OIS.N(392863) ).Equals( OIS.N(389171) ) ) {
					messages.Add( NMN.Z(IMN.ERROR_60) );
				}
				string startDate=HSI( page1, OIS.N(403769) )+ HSI( page1, OIS.N(403700) )+ HSI( page1, OIS.N(403713) );
				string endDate=HSI( page1, OIS.N(403784) )+ HSI( page1, OIS.N(403731) )+ HSI( page1, OIS.N(403742) );
				// KKI checks the assembled start and end dates and receives whether the
				// OIS.N(403832) flag is set.
				KKI( messages, startDate, endDate, YMI( page1, OIS.N(403832) ), OIS.N(391031) );
				// The end-year field must equal DCS.N.
				if ( !HSI( page1, OIS.N(403784) ).Equals( DCS.N ) ) {
					messages.Add( NMN.R(IMN.ERROR_58,OIS.N(391031)) );
				}
				// A province that ZMI turns into OIS.N(203) gives ERROR_62. Otherwise it must
				// match the OIS.N(927) province field, with both passed through ZMI.
				string farmProvince=ZMI( HSI( page1, OIS.N(403841) ) );
				if ( farmProvince.Equals( OIS.N(203) ) ) {
					messages.Add( NMN.Z(IMN.ERROR_62) );
				}
				else if ( !ZMI( farmProvince ).Equals(ZMI(HSI( OIS.N(927), OIS.N(4939) ))) ) {
					messages.Add( NMN.Z(IMN.ERROR_64) );
				}
				// MN is looked at only when the OIS.N(403858) text is not nine characters that
				// parse as a long. MN is then reported only if CF() is false, MN is non-empty, and
				// it is not nine characters accepted by PV.ISI.
				string value=HSI( page1, OIS.N(403858) );
				if ( value.Length!=0 ) {
					long partnershipNumber=0;
					if ( !( value.Length==9 && long.TryParse( value, out partnershipNumber ) ) ) {
						if ( !page1.CF() ) {
							if ( page1. MN.Length!=0 ) {
								if ( !( page1. MN.Length==9 && PV.ISI( page1. MN ) ) ) {
									messages.Add( NMN.R(IMN.PartNumberError,OIS.N(391031)) );
								}
							}
						}
					}
				}
				// A non-empty business number must be nine characters that long.TryParse accepts.
				value=HSI( page1, OIS.N(403871) );
				if ( value.Length!=0 ) {
					long businessNumber=0;
					if ( !( value.Length==9 && long.TryParse( value, out businessNumber ) ) ) {
						messages.Add( NMN.R(IMN.BussNumberError,OIS.N(391031)) );
					}
				}
				// Only the first address problem is reported. The order is a missing street or a
				// postal code not six characters long, then a code PV.EMI rejects, then one NMI
				// rejects.
				if ( HSI( page1, OIS.N(403876) ).Length==0 || HSI( page1, OIS.N(403893) ).Length!=6 ) {
					messages.Add( NMN.R(IMN.SFDAddressMissing,OIS.N(391031)) );
				}
				else if ( !PV.EMI( HSI( page1, OIS.N(403893) ) ) ) {
					messages.Add( NMN.R(IMN.SFDInvalidPostalCode,OIS.N(391031)) );
				}
				else if ( !NMI( HSI( page1, OIS.N(403893) ) ) ) {
					messages.Add( NMN.R(IMN.SFDInvalidPCForProv,OIS.N(391031)) );
				}
				// The NAICS code must be non-empty and accepted by EIE or NIE. The hint text
				// passed with the message depends on NMN.S.
				if ( HSI( page1, OIS.N(403906) ).Length==0 || ( !EIE( HSI( page1, OIS.N(403906) ) ) && !NIE( HSI( page1, OIS.N(403906) ) ) ) ) {
					string naicsHint;
					if ( NMN.S ) {
						naicsHint=OIS.N(403911);
					}
					else {
						naicsHint=OIS.N(404004);
					}
					messages.Add( NMN.T(IMN.NAICS_Not_Valid,OIS.N(391031),naicsHint) );
				}
				// A non-empty participant id is checked twice, so ERROR_63 can be added two times:
				// once when MMI rejects it, and once when it parses as an int above 30000000, as
				// 30000001 would.
				value=HSI(page1, OIS.N(404089));
				if (value.Length != 0) {
					if (!MMI(value)) {
						messages.Add(NMN.Z(IMN.ERROR_63));
					}
					int participantId = 0;
					if ((int.TryParse(value, out participantId)) && (participantId > 30000000)) {
						messages.Add(NMN.Z(IMN.ERROR_63));
					}
				}
				// Years farmed counts as missing when ZK() is true or ZI, trimmed, is empty or
				// equal to OIS.N(208).
				if ( page1.ZK()||(page1. ZI.Trim().Equals( OIS.N(208) )||page1. ZI.Trim().Length==0)) {
					messages.Add( NMN.Z(IMN.N_YEARS_FARM_MISSING) );
				}
				// Both questions accept only OIS.N(590) or OIS.N(513). The follow-up OIS.N(404118)
				// answer must be one of those two when the second question is OIS.N(590), and
				// neither of them when it is OIS.N(513). An invalid second answer skips the
				// follow-up check.
				value=HSI( page1, OIS.N(404098) );
				if ( !value.Equals( OIS.N(590) ) && !value.Equals( OIS.N(513) ) ) {
					messages.Add( NMN.Z(IMN.T1163QuestionAafc) );
				}
				value=HSI( page1, OIS.N(404107) );
				if ( !value.Equals( OIS.N(590) ) && !value.Equals( OIS.N(513) ) ) {
					messages.Add( NMN.Z(IMN.T1163QUESTION1) );
				}
				if ( value.Equals( OIS.N(590) ) ) {
					value=HSI( page1, OIS.N(404118) );
					if ( !value.Equals( OIS.N(590) ) && !value.Equals( OIS.N(513) ) ) {
						messages.Add( NMN.Z(IMN.T1163QUESTION1) );
					}
				}
				else if ( value.Equals( OIS.N(513) ) ) {
					value=HSI( page1, OIS.N(404118) );
					if ( value.Equals( OIS.N(590) ) || value.Equals( OIS.N(513) ) ) {
						messages.Add( NMN.Z(IMN.T1163QUESTION1) );
					}
				}
				// Partner slots 1 to 5 are read under OIS.N(120), the key EEE uses for page1's
				// columns. A slot with the OIS.N(404129) name but no OIS.N(404140) name adds one
				// message, and break stops the scan after the first such slot.
				for ( int i=0; i<5 ; i++ ) {
					if ( HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404129) ).Length!=0 ) {
						if ( HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404140) ).Length==0 ) {
							messages.Add( NMN.Z(IMN.PARTNER_NAME_ERROR) );
							break;
						}
					}
				}
				// For the OIS.N(389171) business type, a slot counts as a partner when its
				// OIS.N(404140) name is set, and at least one partner is required.
				if ( HSI( page1, OIS.N(392863) ).Equals( OIS.N(389171) ) ) {
					bool anyPartner=false;
					bool[ ] hasPartner=new bool[5];
					for ( int i=0; i<5 ; i++ ) {
						if ( HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404140) ).Length!=0 ) {
							hasPartner[ i ]=true;
							anyPartner=true;
						}
						else {
							hasPartner[ i ]=false;
						}
					}
					if ( !anyPartner ) {
						messages.Add( NMN.T(IMN.PARTNER_NOT_FOUND,OIS.N(391031),OIS.N(492)) );
					}
					else {
						// ownPin is page1.KI, or OIS.N(224) when NK() is true. After a match it
						// becomes OIS.N(697), so the same clash is not reported again against
						// earlier slots.
						string ownPin=page1.NK()?OIS.N(224):page1.KI;
						// The percentage total starts from page1.UN and adds every slot's percent,
						// named or not. It must end strictly between 99.99 and 100.01: UN 50 with
						// partners at 30 and 15 totals 95 and is flagged.
						double totalPercent=page1. UN;
						for ( int i=0; i<5 ; i++ ) {
							string index=System.Convert.ToString( i+ 1 );
							double percent=ASI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(404151) );
							if ( hasPartner[ i ] ) {
								string pin=HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(394752) );
								// Only eight-character PINs are compared. A PIN equal to ownPin or
								// to any earlier slot's PIN adds PARTNER_SIN_DUPLICATE once per
								// clash, and MMI must also accept the PIN.
								if ( pin.Length==8 ) {
									if ( pin.Equals(ownPin) ) {
										messages.Add( NMN.T(IMN.PARTNER_SIN_DUPLICATE,OIS.N(391031),pin) );
										ownPin=OIS.N(697);
									}
									if ( !MMI( pin ) ) {
										messages.Add( NMN.T(IMN.PARTNER_PIN_NOT_VALID,OIS.N(391031),HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404140) )) );
									}
									for ( int j=0; j<i ; j++ ) {
										string otherIndex=System.Convert.ToString( j+ 1 );
										string otherPin=HSI( OIS.N(120), OIS.N(389171)+ otherIndex+ OIS.N(394752) );
										if ( pin.Equals(otherPin )|| pin.Equals(ownPin) ) {
											messages.Add( NMN.T(IMN.PARTNER_SIN_DUPLICATE,OIS.N(391031),pin) );
										}
									}
								}
								// A named partner whose percent passes BSI gets PARTNER_NO_PERC.
								if ( BSI( percent ) ) {
									messages.Add( NMN.T(IMN.PARTNER_NO_PERC,OIS.N(391031),HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404140) )) );
								}
							}
							totalPercent+=percent;
						}
						if ( !( totalPercent>99.99 && totalPercent<100.01 ) ) {
							messages.Add( NMN.R(IMN.PARTNER_PER_GT_100,OIS.N(391031)) );
						}
					}
				}
				// Checks only the column-coded entries on page2 and page3. When the amount
				// truncates to a nonzero int, the code cell must be neither empty nor OIS.N(208).
				// An amount such as 0.75 is skipped because the cast drops the fraction. Entries
				// for other pages get a null row and are skipped.
				for ( int i=0; i<commodityLines.GetLength( 0 ) ; i++ ) {
					System.Data.DataRow row;
					string page=commodityLines[ i, 2 ];
					if ( page==OIS.N(492) ) {
						row=page2;
					}
					else if ( page==OIS.N(495) ) {
						row=page3;
					}
					else {
						row=null;
					}
					if ( row!=null ) {
						double amount=CKI( row[ commodityLines[ i, 1 ] ] );
						if ( (int)amount!=0 ) {
							amount=System.Math.Round( amount,2 );
							if ( !char.IsDigit( commodityLines[ i, 0 ].ToCharArray()[ 0 ] ) ) {
								string code=row[ commodityLines[ i, 0 ] ].ToString();
								if ( code.Length==0 || code.Equals(OIS.N(208)) ) {
									messages.Add( NMN.R(IMN.T1163_AMNT_NO_COMD,System.Convert.ToString((int)amount)) );
								}
							}
						}
					}
				}  
				return messages;
			}
		}
		/// <summary>
		/// Writes one text record per item to C and returns E plus the number of records written; N
		/// becomes the sequence number in the first record. Each record ends with a single carriage
		/// return, char 13, and no line feed. An empty form, by the same test as CX, writes nothing
		/// and returns E unchanged.
		/// </summary>
		public override int WX(StreamWriter C, int E, int N) {
			const char lineEnd=(char)13;
			int formVersion=6;
			string value;
			string sequence=System.Convert.ToString( N );
			if ( BSI( page2.XS ) ) {
				if ( BSI( page3.FD ) ) {
					return E;
				}
			}
			// GG is rerun so that the totals written match the current inputs. O.GS is forced to
			// true only for that call and then restored.
			bool savedFlag=O.GS;
			O.GS=true;
			GG();
			O.GS=savedFlag;
			C.Write( OIS.N(404158)+ sequence+ lineEnd );
			E++;
			C.Write( OIS.N(404187)+ lineEnd );
			E++;
			// The business number record joins three fields and is skipped when all of them are
			// empty.
			string businessNumber=HSI( page1, OIS.N(404200) )+ HSI( page1, OIS.N(404207) )+ HSI( page1, OIS.N(404214) );
			if ( businessNumber.Length!=0 ) {
				C.Write( OIS.N(404221)+ businessNumber+ lineEnd );
				E++;
			}
			C.Write( OIS.N(404236)+ HSI( page1, OIS.N(403906) )+ lineEnd );
			E++;
			if ( !page1.CF() ) {
				if ( page1.MN.Length==9 ) {
					C.Write( OIS.N(404251)+ page1. MN+ lineEnd );
					E++;
				}
			}
			string date=HSI( page1, OIS.N(403769) )+ HSI( page1, OIS.N(403700) )+ HSI( page1, OIS.N(403713) );
			C.Write( OIS.N(404266)+ date+ lineEnd );
			E++;
			date=HSI( page1, OIS.N(403784) )+ HSI( page1, OIS.N(403731) )+ HSI( page1, OIS.N(403742) );
			C.Write( OIS.N(404283)+ date+ lineEnd );
			E++;
			// The farm name becomes OIS.N(224) when empty and is cut to 30 characters.
			value=HSI( page1, OIS.N(404300) );
			if ( value.Length==0 ) {
				value=OIS.N(224);
			}
			else if( value.Length>30 ) {
				value=value.Substring( 0,30 );
			}
			C.Write( OIS.N(404317)+ value+ lineEnd );
			E++;
			bool[ ] hasShare;
			bool anyShare;
			System.Data.DataRow row;
			BJE details;
			double amount;
			string text;
			// The address record needs a street and a six-character postal code. The street is
			// upper-cased and cut to 30 characters, and any exception here drops the record
			// silently.
			try {
				if ( HSI( page1, OIS.N(403876) ).Length!=0 ) {
					if ( HSI( page1, OIS.N(403893) ).Length==6 ) {
						text=HSI( page1, OIS.N(403876) ).ToUpper();
						if ( text.Length>30 ) {
							text=text.Substring( 0,30 );
						}
						C.Write( OIS.N(404330)+ text+ OIS.N(7484)+ HSI( page1, OIS.N(403893) )+ lineEnd );
						E++;
					}
				}
			}
			catch ( Exception ) {}
			C.Write( OIS.N(404337)+ HSI( page1, OIS.N(403808) )+ lineEnd );
			E++;
			C.Write( OIS.N(404356)+ System.Convert.ToString( formVersion )+ lineEnd );
			E++;
			if ( YMI( page1, OIS.N(403832) ) ) {
				C.Write( OIS.N(404375)+ lineEnd );
				E++;
			}
			// The ownership percent is written as hundredths padded on the left to four
			// characters. UN 12.5 gives 1250, and UN 7.5 gives 750, which is prefixed until four
			// long. It is skipped when ET() is true, when UN fails OSI, or when JSI matches UN to
			// 100. It is also skipped when the text exceeds four characters, as 150 giving 15000
			// does.
			if ( !page1.ET() ) {
				if ( OSI( page1. UN ) ) {
					if ( !JSI( page1.UN, 100.0 ) ) {
						text=System.Convert.ToString( (int)Math.Round( page1.UN*100.0 ) );
						while ( text.Length<4 ) {
							text=OIS.N(208)+ text;
						}
						if ( text.Length==4 ) {
							C.Write( OIS.N(404396)+ text+ lineEnd );
							E++;
						}
					}
				}
			}
			// A slot is written when its OIS.N(404151) percent text is non-empty. Written partners
			// are numbered from 1 without gaps, so slots 1 and 3 become partners 1 and 2.
			hasShare=new bool[ 5 ];
			anyShare=false;
			for ( int i=0; i<5 ; i++ ) {
				if ( HSI( OIS.N(120), OIS.N(389171)+ System.Convert.ToString( i+ 1 )+ OIS.N(404151) ).Length!=0 ) {
					hasShare[ i ]=true;
					anyShare=true;
				}
				else {
					hasShare[ i ]=false;
				}
			}
			if ( anyShare ) {
				int partnerNumber=1;
				for ( int i=0; i<5 ; i++ ) {
					if ( hasShare[ i ] ) {									 
						string index=System.Convert.ToString( i+ 1 );
						string pin=HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(394752) );
						// A PIN that is not eight characters is sent as OIS.N(240), and an empty
						// name as OIS.N(224). So each written partner always has its number, PIN
						// and two name records, while the share record follows only when the share
						// fits.
						if ( pin.Length!=8 ) {
							pin=OIS.N(240);
						}
						C.Write( OIS.N(404421)+ System.Convert.ToString( partnerNumber )+ lineEnd );
						E++;
						C.Write( OIS.N(404432)+ pin+ lineEnd );
						E++;
						string givenName=JKI( HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(404129) ),30 );
						if ( givenName.Length==0 ) {
							givenName=OIS.N(224);
						}
						string familyName=JKI( HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(404140) ),30 );
						if ( familyName.Length==0 ) {
							familyName=OIS.N(224);
						}
						C.Write( OIS.N(404453)+ givenName+ lineEnd );
						E++;
						C.Write( OIS.N(404468)+ familyName+ lineEnd );
						E++;
						// The share is written as ten-thousandths padded to six digits, for
						// example 12.5 becomes 125000. 100 percent (1000000) does not fit in six
						// digits and is left out, as in the XML writer.
						int share=(int)( CKI( page1[ OIS.N(389171)+ index+ OIS.N(404151) ] )* 10000 );
						if ( share!=0 && share<1000000 ) {
							string shareText=System.Convert.ToString( share );
							while ( shareText.Length<6 ) {
								shareText=OIS.N(208) + shareText;
							}
							shareText=shareText.Substring( 0,6 );
							C.Write( OIS.N(404483)+ shareText+ lineEnd );
							E++;
						}
						partnerNumber++;
					}
				}
			}
			C.Write( OIS.N(404508)+ lineEnd );
			E++;
			string contactText;
			try {
				// && binds tighter than ||, so the contact block is written when both contact
				// names are present or when the business contact name is present.
				if ( HSI( page1, OIS.N(404521) ).Length!=0&&HSI( page1, OIS.N(404536) ).Length!=0||HSI( page1, OIS.N(404551) ).Length!=0 ) {
					C.Write( OIS.N(404566)+ lineEnd );
					E++;
					contactText=HSI( page1, OIS.N(404521) );
					if ( contactText.Length>30 ) {
						contactText=contactText.Substring( 0,30 );
					}
					if ( contactText.Length!=0 ) {
						C.Write( OIS.N(404453)+ JKI( contactText,30 )+ lineEnd );
						E++;
					}
					contactText=HSI( page1, OIS.N(404536) );
					if ( contactText.Length>30 ) {
						contactText=contactText.Substring( 0,30 );
					}
					if ( contactText.Length!=0 ) {
						C.Write( OIS.N(404468)+ JKI( contactText,30 )+ lineEnd );
						E++;
					}
					contactText=HSI( page1, OIS.N(404551) );
					if ( contactText.Length>30 ) {
						contactText=contactText.Substring( 0,30 );
					}
					if ( contactText.Length!=0 ) {
						C.Write( OIS.N(404583)+ JKI( contactText,30 )+ lineEnd );
						E++;
					}
					// The contact address records need all four of the OIS.N(404598),
					// OIS.N(404609), OIS.N(404622) and OIS.N(404631) fields. The street comes from
					// page1.O cut to 30 characters and the city from page1.P cut to 28. They are
					// followed by the ZMI form of page1.B and then page1.L.
					if ( HSI( page1, OIS.N(404598) ).Length!=0 ) {
						if ( HSI( page1, OIS.N(404609) ).Length!=0 ) {
							if ( HSI( page1, OIS.N(404622) ).Length!=0 ) {
								if ( HSI( page1, OIS.N(404631) ).Length!=0 ) {
									contactText=page1. O;
									if ( contactText.Length>30 ) {
										contactText=contactText.Substring( 0,30 );
									}
									C.Write( OIS.N(404330)+ UKI( contactText,50 )+ lineEnd );
									E++;
									contactText=page1. P;
									if ( contactText.Length>28 ) {
										contactText=contactText.Substring( 0,28 );
									}
									C.Write( OIS.N(404640)+ contactText+ OIS.N(7484)+ ZMI( page1. B )+ OIS.N(7484)+ page1. L+ lineEnd );
									E++;
								}
							}
						}
					}
				}
			}
			catch ( Exception ) {}
			value=HSI( page1, OIS.N(392863) );
			if ( value.Equals(OIS.N(403827)) ) {
				C.Write( OIS.N(404647)+ lineEnd );
				E++;
			}
			else {
				C.Write( OIS.N(404668)+ lineEnd );
				E++;
			}
			try {
				// A fax or phone record needs a nonzero area code and number whose decimal texts
				// together make exactly ten characters, such as 123 and 4567890.
				if ( page1.V!=0 && page1.CI!=0 ) {
					value=System.Convert.ToString( page1.V )+ System.Convert.ToString( page1.CI );
					if ( value.Length==10 ) {
						C.Write( OIS.N(404689)+ value+ lineEnd );
						E++;
					}
				}
				if ( page1.U!=0 ) {
					if ( page1.Q!=0 ) {
						value=System.Convert.ToString( page1.U )+ System.Convert.ToString( page1.Q );
						if ( value.Length==10 ) {
							C.Write( OIS.N(404708)+ value+ lineEnd );
							E++;
						}
					}
				}
			}
			catch ( Exception ) {}
			// Each of these three flags is written as OIS.N(489) when YMI passes and as OIS.N(208)
			// otherwise.
			value=YMI( page1, OIS.N(404727) )?OIS.N(489):OIS.N(208);
			C.Write( OIS.N(404740)+ value+ lineEnd );
			E++;
			value=YMI( page1, OIS.N(404759) )?OIS.N(489):OIS.N(208);
			C.Write( OIS.N(404768)+ value+ lineEnd );
			E++;
			value=YMI( page1, OIS.N(404787) )?OIS.N(489):OIS.N(208);
			C.Write( OIS.N(404800)+ value+ lineEnd );
			E++;
			value=HSI( page1, OIS.N(404089) );
			value=value.Length==0?OIS.N(240):value;
			// The participant id is left-padded to exactly eight characters. A value longer than
			// eight is left as it is.
			if ( value.Length!= 8 ) {
				while ( value.Length<8 ) {
					value=OIS.N(208)+value;
				}
			}
			C.Write( OIS.N(404819)+ value+ lineEnd );
			E++;
			if ( HSI( page1, OIS.N(404838) ).Equals(OIS.N(513)) ) {
				C.Write( OIS.N(404849)+ lineEnd );
				E++;
			}
			// ZI is padded once on the left, so 7 becomes two characters while 12 is unchanged.
			value=System.Convert.ToString( page1.ZI );
			if ( value.Length<2 ) {
				value=OIS.N(208)+ value;
			}
			C.Write( OIS.N(404870)+ value+ lineEnd );
			E++;
			value=ZMI( HSI( page1, OIS.N(403841) ) );
			C.Write( OIS.N(404889)+ value+ lineEnd );
			E++;
			// An answer of OIS.N(590) is written as OIS.N(492), and every other answer, including
			// a blank, as OIS.N(489).
			value=HSI( page1, OIS.N(404107) ).Equals(OIS.N(590))?OIS.N(492):OIS.N(489);
			C.Write( OIS.N(404908)+ value+ lineEnd );
			E++;
			value=HSI( page1, OIS.N(404098) ).Equals(OIS.N(590))?OIS.N(492):OIS.N(489);
			C.Write( OIS.N(404740)+ value+ lineEnd );
			E++;
			if ( HSI( page1, OIS.N(404118) ).Equals(OIS.N(513)) ) {
				C.Write( OIS.N(404927)+ lineEnd );
				E++;
			}
			C.Write( OIS.N(404948)+ lineEnd );
			E++;
			if ( HSI( page1, OIS.N(404098) ).Equals(OIS.N(513)) ) {
				C.Write( OIS.N(404961)+ lineEnd );
				E++;
			}
			else {
				C.Write( OIS.N(404982)+ lineEnd );
				E++;
			}
			C.Write( OIS.N(405003)+ lineEnd );
			E++;
			// The T1175P2 row is fetched again because entries whose page is OIS.N(391057) read
			// their amounts from it.
			details=O.AS.T1175P2.Rows[ P ] as BJE;
			for ( int i=0; i<commodityLines.GetLength( 0 ) ; i++ ) {
				string page=commodityLines[ i, 2 ];
				if ( page==OIS.N(489) ) {
					row=page1;
				}
				else if ( page==OIS.N(492) ) {
					row=page2;
				}
				else if ( page==OIS.N(391057) ) {
					row=details;
				}
				else {
					row=page3;
				}
				// A nonzero truncated amount is rounded to two places, then truncated to an int
				// for output. So 12.6 is written as 12, but 99.999 rounds to 100.00 and is written
				// as 100.
				amount=CKI( row[ commodityLines[ i, 1 ] ] );
				if ( (int)amount!=0 ) {
					amount=System.Math.Round( amount,2 );
					value=System.Convert.ToString( (int) amount );
					// Literal codes are written as they stand. Codes read from a column are
					// left-padded with OIS.N(208) until they are at least three characters long.
					if ( char.IsDigit( commodityLines[ i, 0 ].ToCharArray()[ 0 ] ) ) {
						C.Write( OIS.N(9569)+ commodityLines[ i, 0 ]+ OIS.N(7484)+ value +lineEnd );
						E++;
					}
					else {
						string code=row[ commodityLines[ i, 0 ] ].ToString();
						while ( code.Length<3 ) {
							code=OIS.N(208)+ code;
						}
						C.Write( OIS.N(9569)+ code+ OIS.N(7484)+ value+ lineEnd );
						E++;
					}
				}
			}
			// A JE of zero adds one fixed record at the end.
			if ( page1. JE==0 ) {
				C.Write( OIS.N(405016)+ lineEnd );
				E++;
			}
			return E;
		}
		/// <summary>
		/// Fills the same information as WX into a new
		/// AgriStabilityAgriInvestProgramFarmingDataType and attaches it to C, setting
		/// ItemElementName to match. Most optional elements are created only when their source
		/// fields are present. E is not used.
		/// </summary>
		public override void OX(SelectedFinancialDataType C, int E) {
			AgriStabilityAgriInvestProgramFarmingDataType farmingData=new AgriStabilityAgriInvestProgramFarmingDataType();
			// Same GG rerun as in WX, with O.GS forced to true and then restored.
			bool savedFlag=O.GS;
			O.GS=true;
			GG();
			O.GS=savedFlag;
			// Unlike WX, the business number comes from page1.FI alone. It is kept only when AK()
			// is false and FI is nine characters long.
			if ( !page1.AK() ) {
				if ( page1.FI.Length==9 ) {
					farmingData. AgriStabilityAgriInvestBusinessNumber=page1. FI;
				}
			}
			farmingData. NAICSCode=HSI( page1, OIS.N(403906) );
			if ( !page1.CF() ) {
				if ( page1.MN.Length==9 ) {
					farmingData. PartnershipNumber=page1. MN;
				}
			}
			string value=HSI( page1, OIS.N(403769) )+ HSI( page1, OIS.N(403700) )+ HSI( page1, OIS.N(403713) );			 
			farmingData. FiscalPeriodStartDate=BDI( value );
			value=HSI( page1, OIS.N(403784) )+ HSI( page1, OIS.N(403731) )+ HSI( page1, OIS.N(403742) );
			farmingData. FiscalPeriodEndDate=BDI( value );
			string farmName=HSI( page1, OIS.N(404300) );
			if ( farmName.Length>30 ) {
				farmName=farmName.Substring( 0,30 );
			}
			if ( farmName.Length!=0 ) {
				farmingData. FarmName=new FarmName();
				farmingData. FarmName.Value=farmName;
			}
			// The street here also gets WI after OIS.N(21691) and TI after OIS.N(224) when
			// present, before the 30-character cut. Any exception leaves FarmAddress unset.
			try {
				if ( HSI( page1, OIS.N(403876) ).Length!= 0 ) {
					if ( HSI( page1, OIS.N(403893) ).Length==6 ) {
						string street=HSI( page1, OIS.N(403876) ).ToUpper();
						if ( !page1.VK() ) {
							if ( page1. WI.Length>0 ) {
								street+=OIS.N(21691)+ page1. WI;
							}
						}
						if ( !page1.WK() ) {
							if ( page1. TI.Length>0 ) {
								street+=OIS.N(224)+ page1. TI;
							}
						}
						if ( street.Length>30 ) {
							street=street.Substring( 0,30 );
						}
						farmingData. FarmAddress=new BusinessAddressType();
						farmingData. FarmAddress. AddressPostalCode=HSI( page1, OIS.N(403893) );
						farmingData. FarmAddress. BusinessAddressStreetText=new BusinessAddressStreetText();
						farmingData. FarmAddress. BusinessAddressStreetText. Value=street;
					}
				}
			}
			catch ( Exception ) {}
			// OIS.N(492) selects Item2, and any other method value selects Item1.
			if ( HSI( page1, OIS.N(403808) ).Equals(OIS.N(492)) ) {
				farmingData. AccountingMethodCode=AccountingMethodCode.Item2;
			}
			else {
				farmingData. AccountingMethodCode=AccountingMethodCode.Item1;
			}
			if ( YMI( page1, OIS.N(403832) ) ) {
				farmingData. FinalBusinessYearIndicator=FinalBusinessYearIndicator.Item1;
				farmingData. FinalBusinessYearIndicatorSpecified=true;
			}
			// The ownership percent follows the same rules as in WX, with the four-character text
			// stored instead of written.
			if ( !page1.ET() ) {
				if ( OSI( page1. UN ) ) {
					if ( !JSI( page1.UN, 100.0 ) ) {
						string percentText=System.Convert.ToString( (int)Math.Round( page1.UN*100.0 ) );
						while ( percentText.Length<4 ) {
							percentText=OIS.N(208)+percentText;
						}
						if ( percentText.Length==4 ) {
							farmingData. BusinessOwnershipPercent=percentText;
							farmingData. BusinessOwnershipPercentSpecified=true;
						}
					}
				}
			}
			// A partner is included only when its percent times 10000, truncated to an int, lies
			// strictly between 0 and 1000000, so 0 and 100 percent are left out; 33.3333 gives
			// 333333. Counting first lets the array be sized to exactly partnerCount, and position
			// fills it in slot order.
			bool[ ] hasShare=new bool[ 5 ];
			int partnerCount=0;
			for ( int i=0; i<5 ; i++ ) {
				string index=System.Convert.ToString( i+ 1 );
				int share=(int)( CKI( page1[ OIS.N(389171)+ index+ OIS.N(404151) ] )* 10000 );
				if ( share>0 && share<1000000 ) {
					hasShare[ i ]=true;
					partnerCount++;
				}
				else {
					hasShare[ i ]=false;
				}
			}
			if ( partnerCount!=0 ) {
				int position=0;
				farmingData. PartnerCoOwnerData=new PartnerCoOwnerDataType[ partnerCount ];
				for ( int i=0; i<5 ; i++ ) {
					if ( hasShare[ i ] ) {
						PartnerCoOwnerDataType partner=new PartnerCoOwnerDataType();
						farmingData. PartnerCoOwnerData[ position++ ]=partner;
						string index=System.Convert.ToString( i+ 1 );
						string pin=HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(394752) );
						if ( pin.Length==8 ) {
							partner.PartnerPIN=pin;
						}
						else {
							partner.PartnerPIN=OIS.N(240);
						}
						// Unlike WX, blank names are left out rather than replaced; PartnerName is
						// created by whichever name is present first.
						string givenName=JKI( HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(404129) ),30 );
						if ( givenName.Length!=0 ) {
							partner. PartnerName=new IndividualNameType();
							partner. PartnerName.GivenName=new GivenName1();
							partner. PartnerName.GivenName.Value=givenName;
						}
						string familyName=JKI( HSI( OIS.N(120), OIS.N(389171)+ index+ OIS.N(404140) ),30 );
						if ( familyName.Length!=0 ) {
							if ( partner. PartnerName==null ) {
								partner. PartnerName=new IndividualNameType();
							}
							partner. PartnerName.FamilyName=new FamilyName1();
							partner. PartnerName.FamilyName.Value=familyName;
						}
						int share=(int)( CKI( page1[ OIS.N(389171)+ index+ OIS.N(404151) ] )* 10000 );
						if ( share>0 && share< 1000000 ) {
							string shareText=System.Convert.ToString( share );
							while ( shareText.Length<6 ) {
								shareText=OIS.N(208) + shareText;
							}
							partner. PartnerBusinessOwnershipPercent=shareText;
						}
					}
				}
			}
			string text;
			try {
				// Same precedence as in WX: both contact names, or the business contact name
				// alone, create ContactData.
				if ( HSI( page1, OIS.N(404521) ).Length!= 0 && HSI( page1, OIS.N(404536) ).Length!= 0 || HSI( page1, OIS.N(404551) ).Length!= 0 ) {
					farmingData. ContactData=new ContactDataType();
					// The OIS.N(404521) value goes into FamilyName and the OIS.N(404536) value
					// into GivenName.
					text=HSI( page1, OIS.N(404521) );
					if ( text.Length>30 ) {
						text=text.Substring( 0,30 );
					}
					if ( text.Length!= 0 ) {
						farmingData. ContactData. ContactName=new IndividualNameType();
						farmingData. ContactData. ContactName. FamilyName=new FamilyName1();
						farmingData. ContactData. ContactName. FamilyName.Value=JKI( text, 30 );
					}
					text=HSI( page1, OIS.N(404536) );
					if ( text.Length>30 ) {
						text=text.Substring( 0,30 );
					}
					if ( text.Length!= 0 ) {
						if ( farmingData. ContactData. ContactName==null ) {
							farmingData. ContactData. ContactName=new IndividualNameType();
						}
						farmingData. ContactData. ContactName. GivenName=new GivenName1();
						farmingData. ContactData. ContactName. GivenName.Value=JKI( text, 30 );
					}
					text=HSI( page1, OIS.N(404551) );
					if ( text.Length>30 ) {
						text=text.Substring( 0,30 );
					}
					if ( text.Length!= 0 ) {
						farmingData. ContactData. ContactBusinessName=new ContactBusinessName();
						farmingData. ContactData. ContactBusinessName.Value=JKI( text, 30 );
					}
					if ( HSI( page1, OIS.N(404598) ).Length!= 0 ) {
						if ( HSI( page1, OIS.N(404609) ).Length!= 0 ) {
							if ( HSI( page1, OIS.N(404622) ).Length!= 0 ) {
								if ( HSI( page1, OIS.N(404631) ).Length!= 0 ) {
									text=page1. O;
									if ( text.Length>30 ) {
										text=text.Substring( 0,30 );
									}
									farmingData. ContactData. ContactAddress=new ContactAddressType();
									farmingData. ContactData. ContactAddress. BusinessAddressStreetText=new BusinessAddressStreetText();
									farmingData. ContactData. ContactAddress. BusinessAddressStreetText.Value=UKI( text, 50 );
									text=page1. P;
									if ( text.Length>28 ) {
										text=text.Substring( 0,28 );
									}
									farmingData. ContactData. ContactAddress. AddressMunicipalityName=new AddressMunicipalityName();
									farmingData. ContactData. ContactAddress. AddressMunicipalityName.Value=UKI( text );
									farmingData. ContactData. ContactAddress. AddressProvinceCode=HDI( page1. B );
									farmingData. ContactData. ContactAddress. AddressPostalCode=page1. L;
								}
							}
						}
					}
				}
			}
			catch ( Exception ) {}
			value=HSI( page1, OIS.N(392863) );
			if ( value.Equals(OIS.N(403827)) ) {
				farmingData. AgriStabilityAgriInvestProgramBusinessTypeCode=AgriStabilityAgriInvestProgramBusinessTypeCode.Item1;
			}
			else {
				farmingData. AgriStabilityAgriInvestProgramBusinessTypeCode=AgriStabilityAgriInvestProgramBusinessTypeCode.Item2;
			}
			try {
				if ( page1.V!=0 ) {
					if ( page1.CI!=0 ) {
						value=System.Convert.ToString( page1.V )+ System.Convert.ToString( page1.CI );
						if ( value.Length==10 ) {
							// ContactData is created on demand, so fax, phone and the
							// contact-person flag can be set even when no contact names were
							// given.
							if ( farmingData. ContactData==null ) {
								farmingData. ContactData=new ContactDataType();
							}
							farmingData. ContactData. ContactFaxNumber=new NorthAmericanTelephoneNumberType();
							farmingData. ContactData. ContactFaxNumber. TelephoneAreaCode=System.Convert.ToString( page1. V );
							farmingData. ContactData. ContactFaxNumber. TelephoneLocalNumber=System.Convert.ToString( page1. CI );
						}
					}
				}
				if ( page1.U!=0 ) {
					if ( page1.Q!=0 ) {
						value=System.Convert.ToString( page1. U )+ System.Convert.ToString( page1. Q );
						if ( value.Length==10 ) {
							if ( farmingData. ContactData==null ) {
								farmingData. ContactData=new ContactDataType();
							}
							farmingData. ContactData. ContactTelephoneNumber=new NorthAmericanTelephoneNumberType();
							farmingData. ContactData. ContactTelephoneNumber. TelephoneAreaCode=System.Convert.ToString( page1. U );
							farmingData. ContactData. ContactTelephoneNumber. TelephoneLocalNumber=System.Convert.ToString( page1. Q );
						}
					}
				}
				if ( HSI( page1, OIS.N(404838) ).Equals(OIS.N(513)) ) {
					if ( farmingData. ContactData==null ) {
						farmingData. ContactData=new ContactDataType();
					}
					farmingData. ContactData. ContactPersonIndicator=ContactPersonIndicator.Item1;
					farmingData. ContactData. ContactPersonIndicatorSpecified=true;
				}
			}
			catch ( Exception ) {}
			// Each indicator is 1 when YMI passes on its field and 0 otherwise; the combined-farm
			// indicator below is always Item2.
			farmingData. FeederAssociationMemberIndicator=YMI( page1, OIS.N(404727) )?1:0;
			farmingData. LandlordCropShareIndicator=YMI( page1, OIS.N(404759) )?1:0;
			farmingData. TenantCropShareIndicator=YMI( page1, OIS.N(404787) )?1:0;
			farmingData. CombinedFarmOperationData=new CombinedFarmOperationDataType();
			farmingData. CombinedFarmOperationData. CombinedFarmOperationIndicator=CombinedFarmOperationIndicator.Item2;
			value=HSI( page1, OIS.N(404089) );
			value=value.Length==0?OIS.N(240):value;
			if ( value.Length!= 8 ) {
				while ( value.Length<8 ) {
					value=OIS.N(208)+value;
				}
			}
			farmingData. AgriStabilityAgriInvestProgramParticipantIDNumber=value;
			// The participant id gets the same eight-character padding as in WX, and ZI the same
			// single left pad.
			value=System.Convert.ToString( page1. ZI );
			if ( value.Length<2 ) {
				value=OIS.N(208)+ value;
			}
			farmingData. FarmedYearCount=value;
			value=ZMI( HSI( page1, OIS.N(403841) ) );
			farmingData. MainFarmsteadProvinceCode=HDI( value );
			// OIS.N(590) maps to Item1 and anything else to Item0; the AAFC indicator is always
			// marked as specified.
			farmingData. ProductionCycleCompletionIndicator=HSI( page1, OIS.N(404107) ).Equals(OIS.N(590))?ProductionCycleCompletionIndicator.Item1:ProductionCycleCompletionIndicator.Item0;
			if ( HSI( page1, OIS.N(404118) ).Equals(OIS.N(513)) ) {
				farmingData. ProductionCycleDisasterIndicator=ProductionCycleDisasterIndicator.Item1;
				farmingData. ProductionCycleDisasterIndicatorSpecified=true;
			}
			farmingData. PublicOfficeAAFCEmployeeIndicator=HSI( page1, OIS.N(404098) ).Equals(OIS.N(590))?PublicOfficeAAFCEmployeeIndicator.Item1:PublicOfficeAAFCEmployeeIndicator.Item0;
			farmingData. PublicOfficeAAFCEmployeeIndicatorSpecified=true;
			// Commodity output uses two passes over commodityLines. The first pass counts entries
			// to size each array exactly, and the second fills the arrays. Both passes must
			// classify each entry the same way, or an index would run past an array or leave a
			// null slot. Literal codes other than OIS.N(405037) and OIS.N(405046) become generic
			// return lines. Column-coded entries go to the page2 group when the page is OIS.N(492)
			// and to the page3 group otherwise.
			BJE details=O.AS.T1175P2.Rows[ P ] as BJE;
			int lineCount=0;
			int page2Count=0;
			int page3Count=0;
			for ( int i=0; i<commodityLines.GetLength( 0 ) ; i++ ) {
				System.Data.DataRow row;
				string page=commodityLines[ i, 2 ];
				if ( page==OIS.N(489) ) {
					row=page1;
				}
				else if ( page==OIS.N(492) ) {
					row=page2;
				}
				else if ( page==OIS.N(391057) ) {
					row=details;
				}
				else {
					row=page3;
				}
				double amount=CKI( row[ commodityLines[ i, 1 ] ] );
				if ( (int)amount!=0 ) {
					if ( char.IsDigit( commodityLines[ i, 0 ].ToCharArray()[ 0 ] ) ) {
						if ( !commodityLines[ i, 0 ].Equals(OIS.N(405037)) ) {
							if ( !commodityLines[ i, 0 ].Equals(OIS.N(405046) ) ) {
								lineCount++;
							}
						}
					}
					else if ( commodityLines[ i, 2 ].Equals(OIS.N(492) ) ) {
						page2Count++;
					}
					else {
						page3Count++;
					}
				}
			}
			// Reserves a slot for the extra line that is added after the fill loop when JE is
			// zero.
			if ( page1. JE==0 ) {
				lineCount++;
			}
			int totalCount=0;
			CommodityType[ ] page2Commodities=null;
			CommodityType[ ] page3Commodities=null;
			CommodityTotalReturnLineType[ ] totals=null;
			GenericReturnLineType[ ] lines=null;
			// There is one total entry per non-empty group, with page2 first.
			if ( page2Count!=0 ) {
				totalCount++;
			}
			if ( page3Count!=0 ) {
				totalCount++;
			}
			if ( totalCount!=0 ) {
				totals=new CommodityTotalReturnLineType[ totalCount ];
				if ( page2Count!=0 ) {
					page2Commodities=new CommodityType[ page2Count ];
				}
				if ( page3Count!=0 ) {
					page3Commodities=new CommodityType[ page3Count ];
				}
			}
			if ( lineCount!=0 ) {
				lines=new GenericReturnLineType[ lineCount ];
			}
			int lineIndex=0;
			int page2Index=0;
			int page3Index=0;
			for ( int i=0; i<commodityLines.GetLength(0) ; i++ ) {
				System.Data.DataRow row;
				string page=commodityLines[ i, 2 ];
				if ( page==OIS.N(489) ) {
					row=page1;
				}
				else if ( page==OIS.N(492) ) {
					row=page2;
				}
				else if ( page==OIS.N(391057) ) {
					row=details;
				}
				else {
					row=page3;
				}
				double amount=CKI( row[ commodityLines[ i, 1 ] ] );
				if ( (int)amount!=0 ) {
					amount=System.Math.Round( amount,2 );
					if ( char.IsDigit( commodityLines[ i, 0 ].ToCharArray()[ 0 ] ) ) {
						if ( !commodityLines[ i, 0 ].Equals(OIS.N(405037)) ) {
							if ( !commodityLines[ i, 0 ].Equals(OIS.N(405046)) ) {
								amount=System.Math.Round( amount,2 );
								// Literal-code lines keep the amount rounded to two places, while
								// commodity amounts are truncated to an int, so 12.6 becomes 12.
								lines[ lineIndex++ ]=FDI( commodityLines[ i, 0 ],amount,OIS.N(391031),-1 ); 
							}
						}
					}
					else {
						CommodityType commodity=new CommodityType();
						commodity.CommodityAmount=System.Convert.ToString( (int) amount );
						string code = row[ commodityLines[ i, 0 ] ].ToString();
						while ( code.Length<3 ) {
							code=OIS.N(208)+ code;
						}
						commodity. CommodityCode=code;
						if ( commodityLines[ i, 2 ].Equals(OIS.N(492)) ) {
							page2Commodities[ page2Index++ ]=commodity;
						}
						else {
							page3Commodities[ page3Index++ ]=commodity;
						}
					}
				}
			}
			if ( page1. JE==0 ) {
				lines[ lineIndex++ ]=ZDI( OIS.N(13023),1 );
			}
			if ( totalCount!=0 ) {
				int totalIndex=0;
				if ( page2Count!=0 ) {
					totals[ totalIndex ]=new CommodityTotalReturnLineType();
					totals[ totalIndex ].Commodity=page2Commodities;
					// The page2 group carries page2.YN as its amount under Item9950, and the page3
					// group carries page3.EE under Item9960.
					totals[ totalIndex ].CommodityTotalFieldCode=CommodityTotalFieldCode.Item9950;
					totals[ totalIndex ].FieldAmount=System.Convert.ToString( page2.YN );
					totalIndex++;
				}
				if ( page3Count!=0 ) {
					totals[ totalIndex ]=new CommodityTotalReturnLineType();
					totals[ totalIndex ].Commodity=page3Commodities;
					totals[ totalIndex ].CommodityTotalFieldCode=CommodityTotalFieldCode.Item9960;
					totals[ totalIndex ].FieldAmount=System.Convert.ToString( page3.EE );
				}
				farmingData. CommodityTotalReturnLine=totals;
			}
			if ( lineCount!=0 ) {
				farmingData. ReturnLine=lines;
			}
			C.Item=farmingData;
			C.ItemElementName=ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData;
		}
		/// <summary>
		/// Blanks every column of row E in the three page tables except OIS.N(7862), writing
		/// OIS.N(224) through C.DM under each table's key. C.XS(true) is called first. C.YS() and
		/// then C.NM on the page1 key always run afterwards, even when a write fails. It returns
		/// false when anything inside the try throws, including access through a null row left by
		/// an as cast, and true otherwise.
		/// </summary>
		public static bool EEE(DCS C, int E) {
			TJE page1Row=C.AS.T1163P1.Rows[ E ] as TJE;
			AJE page2Row=C.AS.T1163P2.Rows[ E ] as AJE;
			HJE page3Row=C.AS.T1163P3.Rows[ E ] as HJE;
			try {
				C.XS(true);
				foreach ( System.Data.DataColumn column in page1Row.Table.Columns ) {
					if ( !column.ColumnName.Equals(OIS.N(7862)) ) {
						C.DM(OIS.N(120),column.ColumnName,OIS.N(224));
					}
				}
				foreach ( System.Data.DataColumn column in page2Row.Table.Columns ) {
					if ( !column.ColumnName.Equals(OIS.N(7862)) ) {
						C.DM(OIS.N(31101),column.ColumnName,OIS.N(224));
					}
				}
				foreach ( System.Data.DataColumn column in page3Row.Table.Columns ) {
					if ( !column.ColumnName.Equals(OIS.N(7862)) ) {
						C.DM(OIS.N(7294),column.ColumnName,OIS.N(224));
					}
				}
			}
			catch ( Exception ) {
				return false;
			}
			finally {
				C.YS();
				C.NM(OIS.N(120));
			}
			return true;
		}
	}
}
