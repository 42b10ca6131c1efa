/*
 * Computes, validates and exports one farming form of a return, working on four data rows that the
 * constructor fetches and that every method shares. OO is the calculation: it normalizes the month
 * and day text fields, totals revenue and expense lines, calls AllocateCommodityCosts to spread
 * cost-of-production amounts over six commodity slots, then ComputeAdjustments to prorate an
 * amount, and finally derives the net figures and limits. RO returns validation messages, and PO
 * is false when NS holds for both the revenue total EE and the expense total LG, the same test BP
 * and RO use to skip an empty form. BP writes a line-oriented filing section and CP fills an XML
 * data object; both rerun OO first and walk the static lineMap table to emit the amount lines.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;
namespace A {
	//  
	// Form type: IHD - Agristability and Agri-Investment Program - Farming  
	//  
	public sealed class IHD : TPC {
		/// <summary>
		/// Row fetched at index O from the table LTY.B(N.KD) returns; it holds the period date
		/// pieces, percentages, partner fields and the net amounts that OO derives and that BP and
		/// CP write out.
		/// </summary>
		private RBB identification;
		/// <summary>
		/// Revenue row; OO writes the sums ID, DE and EE here, and lineMap rows whose third column
		/// is BID.B(1043450) read their amounts from it.
		/// </summary>
		private SBB income;
		/// <summary>
		/// Expense row; OO fills the group sums TB, GE, KG and LG, ComputeAdjustments fills the SG
		/// to ZG chain, and lineMap rows that match none of the three compared keys read from it.
		/// </summary>
		private TBB expenses;
		/// <summary>
		/// Built once by the static constructor and shared by every instance; each row holds either
		/// a line key or the name of a column holding the code, then the column holding the amount,
		/// then a key choosing which row to read.
		/// </summary>
		private static string[,] lineMap;
		/// <summary>
		/// A row of another type leaves its field null because each cast uses as, and OO then
		/// returns at once without calculating.
		/// </summary>
		public IHD(ZGD taxReturn) : base(taxReturn) {
			identification = LTY.B(N.KD).Rows[O] as RBB;
			income = KTY.B(N.KD).Rows[O] as SBB;
			expenses = JTY.B(N.KD).Rows[O] as TBB;
			// Q is set to 575 whenever the form object is created, overriding what the expense row
			// held.
			expenses.Q = 575;
		}
		static IHD() {
			// Rows 0 to 43 carry the third-column key BID.B(1043450), rows 44 to 124 and 134 to
			// 135 carry BID.B(1043444), rows 125 to 133 carry BID.B(1043441) and rows 136 to 142
			// carry BID.B(1056660); BP and CP emit rows in this order, so reordering them reorders
			// the output.
			string[,] map = new string[143,3];
			map[0,0] = BID.B(1133442);
			map[0,1] = BID.B(23789);
			map[0,2] = BID.B(1043450);
			map[1,0] = BID.B(23321);
			map[1,1] = BID.B(23555);
			map[1,2] = BID.B(1043450);
			map[2,0] = BID.B(23328);
			map[2,1] = BID.B(23562);
			map[2,2] = BID.B(1043450);
			map[3,0] = BID.B(23335);
			map[3,1] = BID.B(23569);
			map[3,2] = BID.B(1043450);
			map[4,0] = BID.B(23342);
			map[4,1] = BID.B(23576);
			map[4,2] = BID.B(1043450);
			map[5,0] = BID.B(23349);
			map[5,1] = BID.B(23583);
			map[5,2] = BID.B(1043450);
			map[6,0] = BID.B(23356);
			map[6,1] = BID.B(23590);
			// Rows 45 to 58 repeat the first two columns of rows 1 to 14 but change the third, so
			// the same column names are read again from a different row.
			map[6,2] = BID.B(1043450);
			map[7,0] = BID.B(23363);
			map[7,1] = BID.B(23597);
			map[7,2] = BID.B(1043450);
			map[8,0] = BID.B(23370);
			map[8,1] = BID.B(23604);
			map[8,2] = BID.B(1043450);
			map[9,0] = BID.B(23377);
			map[9,1] = BID.B(23611);
			map[9,2] = BID.B(1043450);
			map[10,0] = BID.B(23384);
			map[10,1] = BID.B(23618);
			map[10,2] = BID.B(1043450);
			map[11,0] = BID.B(23393);
			map[11,1] = BID.B(23627);
			map[11,2] = BID.B(1043450);
			map[12,0] = BID.B(23402);
			map[12,1] = BID.B(23636);
			map[12,2] = BID.B(1043450);
			map[13,0] = BID.B(23411);
			map[13,1] = BID.B(23645);
			map[13,2] = BID.B(1043450);
			map[14,0] = BID.B(23420);
			map[14,1] = BID.B(23654);
			map[14,2] = BID.B(1043450);
			map[15,0] = BID.B(23429);
			map[15,1] = BID.B(23663);
			map[15,2] = BID.B(1043450);
			map[16,0] = BID.B(23438);
			map[16,1] = BID.B(23672);
			map[16,2] = BID.B(1043450);
			map[17,0] = BID.B(23447);
			map[17,1] = BID.B(23681);
			map[17,2] = BID.B(1043450);
			map[18,0] = BID.B(23456);
			map[18,1] = BID.B(23690);
			map[18,2] = BID.B(1043450);
			map[19,0] = BID.B(23465);
			map[19,1] = BID.B(23699);
			map[19,2] = BID.B(1043450);
			map[20,0] = BID.B(23474);
			map[20,1] = BID.B(23708);
			map[20,2] = BID.B(1043450);
			map[21,0] = BID.B(23483);
			map[21,1] = BID.B(23717);
			map[21,2] = BID.B(1043450);
			map[22,0] = BID.B(23492);
			map[22,1] = BID.B(23726);
			map[22,2] = BID.B(1043450);
			map[23,0] = BID.B(23501);
			map[23,1] = BID.B(23735);
			map[23,2] = BID.B(1043450);
			map[24,0] = BID.B(23510);
			map[24,1] = BID.B(23744);
			map[24,2] = BID.B(1043450);
			map[25,0] = BID.B(23519);
			map[25,1] = BID.B(23753);
			map[25,2] = BID.B(1043450);
			map[26,0] = BID.B(23528);
			map[26,1] = BID.B(23762);
			map[26,2] = BID.B(1043450);
			map[27,0] = BID.B(23537);
			map[27,1] = BID.B(23771);
			map[27,2] = BID.B(1043450);
			map[28,0] = BID.B(23546);
			map[28,1] = BID.B(23780);
			map[28,2] = BID.B(1043450);
			map[29,0] = BID.B(1133460);
			map[29,1] = BID.B(23800);
			map[29,2] = BID.B(1043450);
			map[30,0] = BID.B(1133469);
			map[30,1] = BID.B(23811);
			map[30,2] = BID.B(1043450);
			map[31,0] = BID.B(1133478);
			map[31,1] = BID.B(23822);
			map[31,2] = BID.B(1043450);
			map[32,0] = BID.B(1133487);
			map[32,1] = BID.B(23833);
			map[32,2] = BID.B(1043450);
			map[33,0] = BID.B(1133496);
			map[33,1] = BID.B(23844);
			map[33,2] = BID.B(1043450);
			map[34,0] = BID.B(1133505);
			map[34,1] = BID.B(23855);
			map[34,2] = BID.B(1043450);
			map[35,0] = BID.B(1133514);
			map[35,1] = BID.B(23866);
			map[35,2] = BID.B(1043450);
			map[36,0] = BID.B(1133523);
			map[36,1] = BID.B(23877);
			map[36,2] = BID.B(1043450);
			map[37,0] = BID.B(1133532);
			map[37,1] = BID.B(23888);
			map[37,2] = BID.B(1043450);
			map[38,0] = BID.B(1133541);
			map[38,1] = BID.B(23899);
			map[38,2] = BID.B(1043450);
			map[39,0] = BID.B(1133550);
			map[39,1] = BID.B(23910);
			map[39,2] = BID.B(1043450);
			map[40,0] = BID.B(1133559);
			map[40,1] = BID.B(23921);
			map[40,2] = BID.B(1043450);
			map[41,0] = BID.B(1126177);
			map[41,1] = BID.B(23932);
			map[41,2] = BID.B(1043450);
			map[42,0] = BID.B(23976);
			map[42,1] = BID.B(23994);
			map[42,2] = BID.B(1043450);
			map[43,0] = BID.B(23985);
			map[43,1] = BID.B(24003);
			map[43,2] = BID.B(1043450);
			map[44,0] = BID.B(1133451);
			map[44,1] = BID.B(24069);
			map[44,2] = BID.B(1043444);
			map[45,0] = BID.B(23321);
			map[45,1] = BID.B(23555);
			map[45,2] = BID.B(1043444);
			map[46,0] = BID.B(23328);
			map[46,1] = BID.B(23562);
			map[46,2] = BID.B(1043444);
			map[47,0] = BID.B(23335);
			map[47,1] = BID.B(23569);
			map[47,2] = BID.B(1043444);
			map[48,0] = BID.B(23342);
			map[48,1] = BID.B(23576);
			map[48,2] = BID.B(1043444);
			map[49,0] = BID.B(23349);
			map[49,1] = BID.B(23583);
			map[49,2] = BID.B(1043444);
			map[50,0] = BID.B(23356);
			map[50,1] = BID.B(23590);
			map[50,2] = BID.B(1043444);
			map[51,0] = BID.B(23363);
			map[51,1] = BID.B(23597);
			map[51,2] = BID.B(1043444);
			map[52,0] = BID.B(23370);
			map[52,1] = BID.B(23604);
			map[52,2] = BID.B(1043444);
			map[53,0] = BID.B(23377);
			map[53,1] = BID.B(23611);
			map[53,2] = BID.B(1043444);
			map[54,0] = BID.B(23384);
			map[54,1] = BID.B(23618);
			map[54,2] = BID.B(1043444);
			map[55,0] = BID.B(23393);
			map[55,1] = BID.B(23627);
			map[55,2] = BID.B(1043444);
			map[56,0] = BID.B(23402);
			map[56,1] = BID.B(23636);
			map[56,2] = BID.B(1043444);
			map[57,0] = BID.B(23411);
			map[57,1] = BID.B(23645);
			map[57,2] = BID.B(1043444);
			map[58,0] = BID.B(23420);
			map[58,1] = BID.B(23654);
			map[58,2] = BID.B(1043444);
			map[59,0] = BID.B(1133568);
			map[59,1] = BID.B(24080);
			map[59,2] = BID.B(1043444);
			map[60,0] = BID.B(1133577);
			map[60,1] = BID.B(24091);
			map[60,2] = BID.B(1043444);
			map[61,0] = BID.B(1133586);
			map[61,1] = BID.B(24102);
			map[61,2] = BID.B(1043444);
			map[62,0] = BID.B(1133595);
			map[62,1] = BID.B(24113);
			map[62,2] = BID.B(1043444);
			map[63,0] = BID.B(1133604);
			map[63,1] = BID.B(24124);
			map[63,2] = BID.B(1043444);
			map[64,0] = BID.B(1133613);
			map[64,1] = BID.B(24146);
			map[64,2] = BID.B(1043444);
			map[65,0] = BID.B(1133622);
			map[65,1] = BID.B(24135);
			map[65,2] = BID.B(1043444);
			map[66,0] = BID.B(1133631);
			map[66,1] = BID.B(24157);
			map[66,2] = BID.B(1043444);
			map[67,0] = BID.B(1133640);
			map[67,1] = BID.B(24168);
			map[67,2] = BID.B(1043444);
			map[68,0] = BID.B(1133649);
			map[68,1] = BID.B(24179);
			map[68,2] = BID.B(1043444);
			map[69,0] = BID.B(1133658);
			map[69,1] = BID.B(24190);
			map[69,2] = BID.B(1043444);
			map[70,0] = BID.B(1133667);
			map[70,1] = BID.B(24201);
			map[70,2] = BID.B(1043444);
			map[71,0] = BID.B(1133676);
			map[71,1] = BID.B(24212);
			map[71,2] = BID.B(1043444);
			// Rows 72 and 73 read their amount from the same column under two different line keys,
			// so a nonzero value there is emitted twice; rows 118 and 119 do the same.
			map[72,0] = BID.B(24394);
			map[72,1] = BID.B(24565);
			map[72,2] = BID.B(1043444);
			map[73,0] = BID.B(24403);
			map[73,1] = BID.B(24565);
			map[73,2] = BID.B(1043444);
			map[74,0] = BID.B(24412);
			map[74,1] = BID.B(24583);
			map[74,2] = BID.B(1043444);
			map[75,0] = BID.B(24421);
			map[75,1] = BID.B(24592);
			map[75,2] = BID.B(1043444);
			map[76,0] = BID.B(24430);
			map[76,1] = BID.B(24601);
			map[76,2] = BID.B(1043444);
			map[77,0] = BID.B(24439);
			map[77,1] = BID.B(24610);
			map[77,2] = BID.B(1043444);
			map[78,0] = BID.B(24448);
			map[78,1] = BID.B(24619);
			map[78,2] = BID.B(1043444);
			map[79,0] = BID.B(24457);
			map[79,1] = BID.B(24628);
			map[79,2] = BID.B(1043444);
			map[80,0] = BID.B(24466);
			map[80,1] = BID.B(24637);
			map[80,2] = BID.B(1043444);
			map[81,0] = BID.B(24477);
			map[81,1] = BID.B(24648);
			map[81,2] = BID.B(1043444);
			map[82,0] = BID.B(24488);
			map[82,1] = BID.B(24659);
			map[82,2] = BID.B(1043444);
			map[83,0] = BID.B(24499);
			map[83,1] = BID.B(24670);
			map[83,2] = BID.B(1043444);
			map[84,0] = BID.B(24510);
			map[84,1] = BID.B(24681);
			map[84,2] = BID.B(1043444);
			map[85,0] = BID.B(24521);
			map[85,1] = BID.B(24692);
			map[85,2] = BID.B(1043444);
			map[86,0] = BID.B(24532);
			map[86,1] = BID.B(24703);
			map[86,2] = BID.B(1043444);
			map[87,0] = BID.B(24543);
			map[87,1] = BID.B(24714);
			map[87,2] = BID.B(1043444);
			map[88,0] = BID.B(24554);
			map[88,1] = BID.B(24725);
			map[88,2] = BID.B(1043444);
			map[89,0] = BID.B(1133685);
			map[89,1] = BID.B(24749);
			map[89,2] = BID.B(1043444);
			map[90,0] = BID.B(1133694);
			map[90,1] = BID.B(24760);
			map[90,2] = BID.B(1043444);
			map[91,0] = BID.B(1133703);
			map[91,1] = BID.B(24771);
			map[91,2] = BID.B(1043444);
			map[92,0] = BID.B(1133712);
			map[92,1] = BID.B(24782);
			map[92,2] = BID.B(1043444);
			map[93,0] = BID.B(1133721);
			map[93,1] = BID.B(24793);
			map[93,2] = BID.B(1043444);
			map[94,0] = BID.B(1133730);
			map[94,1] = BID.B(24804);
			map[94,2] = BID.B(1043444);
			map[95,0] = BID.B(1133739);
			map[95,1] = BID.B(24815);
			map[95,2] = BID.B(1043444);
			map[96,0] = BID.B(1133748);
			map[96,1] = BID.B(24826);
			map[96,2] = BID.B(1043444);
			map[97,0] = BID.B(1133757);
			map[97,1] = BID.B(24837);
			map[97,2] = BID.B(1043444);
			map[98,0] = BID.B(1133766);
			map[98,1] = BID.B(24848);
			map[98,2] = BID.B(1043444);
			map[99,0] = BID.B(1133775);
			map[99,1] = BID.B(24859);
			map[99,2] = BID.B(1043444);
			map[100,0] = BID.B(1133784);
			map[100,1] = BID.B(24870);
			map[100,2] = BID.B(1043444);
			map[101,0] = BID.B(1133793);
			map[101,1] = BID.B(24881);
			map[101,2] = BID.B(1043444);
			map[102,0] = BID.B(1133802);
			map[102,1] = BID.B(24892);
			map[102,2] = BID.B(1043444);
			map[103,0] = BID.B(1133811);
			map[103,1] = BID.B(24903);
			map[103,2] = BID.B(1043444);
			map[104,0] = BID.B(1133820);
			map[104,1] = BID.B(24914);
			map[104,2] = BID.B(1043444);
			map[105,0] = BID.B(1133829);
			map[105,1] = BID.B(24925);
			map[105,2] = BID.B(1043444);
			map[106,0] = BID.B(1133838);
			map[106,1] = BID.B(24936);
			map[106,2] = BID.B(1043444);
			map[107,0] = BID.B(1133847);
			map[107,1] = BID.B(24947);
			map[107,2] = BID.B(1043444);
			map[108,0] = BID.B(1133856);
			map[108,1] = BID.B(24958);
			map[108,2] = BID.B(1043444);
			map[109,0] = BID.B(1133865);
			map[109,1] = BID.B(24969);
			map[109,2] = BID.B(1043444);
			map[110,0] = BID.B(1133874);
			map[110,1] = BID.B(24980);
			map[110,2] = BID.B(1043444);
			map[111,0] = BID.B(1133883);
			map[111,1] = BID.B(24991);
			map[111,2] = BID.B(1043444);
			map[112,0] = BID.B(1126132);
			map[112,1] = BID.B(25002);
			map[112,2] = BID.B(1043444);
			map[113,0] = BID.B(1064471);
			map[113,1] = BID.B(25013);
			map[113,2] = BID.B(1043444);
			map[114,0] = BID.B(1133892);
			map[114,1] = BID.B(25024);
			map[114,2] = BID.B(1043444);
			map[115,0] = BID.B(1133901);
			map[115,1] = BID.B(25035);
			map[115,2] = BID.B(1043444);
			map[116,0] = BID.B(1133910);
			map[116,1] = BID.B(25046);
			map[116,2] = BID.B(1043444);
			map[117,0] = BID.B(25190);
			map[117,1] = BID.B(25278);
			map[117,2] = BID.B(1043444);
			map[118,0] = BID.B(25201);
			map[118,1] = BID.B(25289);
			map[118,2] = BID.B(1043444);
			map[119,0] = BID.B(25212);
			map[119,1] = BID.B(25289);
			map[119,2] = BID.B(1043444);
			map[120,0] = BID.B(25223);
			map[120,1] = BID.B(25311);
			map[120,2] = BID.B(1043444);
			map[121,0] = BID.B(25234);
			map[121,1] = BID.B(25322);
			map[121,2] = BID.B(1043444);
			map[122,0] = BID.B(25245);
			map[122,1] = BID.B(25333);
			map[122,2] = BID.B(1043444);
			map[123,0] = BID.B(25256);
			map[123,1] = BID.B(25344);
			map[123,2] = BID.B(1043444);
			map[124,0] = BID.B(25267);
			map[124,1] = BID.B(25355);
			map[124,2] = BID.B(1043444);
			map[125,0] = BID.B(1133919);
			map[125,1] = BID.B(22525);
			map[125,2] = BID.B(1043441);
			map[126,0] = BID.B(1133928);
			map[126,1] = BID.B(22538);
			map[126,2] = BID.B(1043441);
			map[127,0] = BID.B(1050454);
			map[127,1] = BID.B(22560);
			map[127,2] = BID.B(1043441);
			map[128,0] = BID.B(1133937);
			map[128,1] = BID.B(22592);
			map[128,2] = BID.B(1043441);
			map[129,0] = BID.B(1133946);
			map[129,1] = BID.B(22622);
			map[129,2] = BID.B(1043441);
			map[130,0] = BID.B(1133955);
			map[130,1] = BID.B(22633);
			map[130,2] = BID.B(1043441);
			map[131,0] = BID.B(1050436);
			map[131,1] = BID.B(22673);
			map[131,2] = BID.B(1043441);
			map[132,0] = BID.B(1133964);
			map[132,1] = BID.B(22684);
			map[132,2] = BID.B(1043441);
			map[133,0] = BID.B(1050445);
			map[133,1] = BID.B(22736);
			map[133,2] = BID.B(1043441);
			map[134,0] = BID.B(1043954);
			map[134,1] = BID.B(19321);
			map[134,2] = BID.B(1043444);
			map[135,0] = BID.B(1043963);
			map[135,1] = BID.B(19356);
			map[135,2] = BID.B(1043444);
			// The final seven rows are read from the cost-of-production row that
			// AllocateCommodityCosts fills, rather than from one of the three rows the constructor
			// fetched.
			map[136,0] = BID.B(1064534);
			map[136,1] = BID.B(27410);
			map[136,2] = BID.B(1056660);
			map[137,0] = BID.B(1064543);
			map[137,1] = BID.B(27421);
			map[137,2] = BID.B(1056660);
			map[138,0] = BID.B(1133973);
			map[138,1] = BID.B(27432);
			map[138,2] = BID.B(1056660);
			map[139,0] = BID.B(1133982);
			map[139,1] = BID.B(27443);
			map[139,2] = BID.B(1056660);
			map[140,0] = BID.B(1126150);
			map[140,1] = BID.B(27454);
			map[140,2] = BID.B(1056660);
			map[141,0] = BID.B(1126159);
			map[141,1] = BID.B(27465);
			map[141,2] = BID.B(1056660);
			map[142,0] = BID.B(1126168);
			map[142,1] = BID.B(27476);
			map[142,2] = BID.B(1056660);
			lineMap = map;
		}
		//  
		// Return the eligible percentage for a commodity code.  
		//  
		private double CommodityPercent(double commodity) {
			// These three codes with a decimal part are tested before truncation because the int
			// cast drops the fraction: 43.2 would otherwise become 43 and take case 43's 30
			// instead of 50, while 10.1 and 43.1 land on 30 either way.
			if (PS(commodity, 10.1) || PS(commodity, 43.1)) {
				return 30d;
			}
			if (PS(commodity, 43.2)) {
				return 50d;
			}
			// Any other fractional code is truncated, so 10.5 returns case 10's 30.
			int code = (int)commodity;
			switch (code) {
			case 1:
				return 4d;
			case 2:
			case 4:
				return 6d;
			case 3:
			case 26:
				return 5d;
			case 5:
			case 6:
				return 10d;
			case 7:
				return 15d;
			case 8:
				return 20d;
			case 9:
			case 39:
			case 41:
			case 44:
				return 25d;
			case 10:
			case 28:
			case 38:
			case 40:
			case 43:
			case 46:
				return 30d;
			case 11:
				return 35d;
			case 12:
			case 13:
			case 14:
			case 23:
			case 25:
			case 27:
			case 34:
				return 100d;
			case 16:
				return 40d;
			case 17:
				return 8d;
			case 18:
				return 60d;
			case 20:
				return 20d;
			case 21:
			case 22:
			case 29:
				return 50d;
			case 30:
				return 40d;
			case 31:
				return 5d;
			case 32:
				return 10d;
			case 42:
				return 12d;
			case 33:
			case 37:
				return 15d;
			case 35:
				return 7d;
			case 45:
				return 45d;
			case 50:
				return 55d;
			// Codes with no case, such as 15, 19 or 24, give 0, which makes the eligible amount
			// computed from this percent zero.
			default:
				return 0d;
			}
		}
		//  
		// Split cost of production items by agri-stability  
		// commodity.  
		//  
		private void SplitStabilityCosts(XBB costs, double commodity, int slot) {
			// Six code and amount column pairs are checked; every pair whose code equals the
			// slot's commodity adds its amount, so two pairs with the same code are summed, and a
			// commodity found in no pair gives 0.
			double total=0;
			if (costs.C == commodity) {
				total = total + costs.S;
			}
			if (costs.D == commodity) {
				total = total + costs.T;
			}
			if (costs.E == commodity) {
				total = total + costs.U;
			}
			if (costs.F == commodity) {
				total = total + costs.V;
			}
			if (costs.X == commodity) {
				total = total + costs.FB;
			}
			if (costs.Y == commodity) {
				total = total + costs.GB;
			}
			// Adding the int slot to the string key appends its digit, giving one column per slot
			// from 1 to 6, for example the key followed by 3 for slot 3.
			GT(BID.B(1202), BID.B(6893) + slot, total);
		}
		//  
		// Split cost of production items by agri-investment  
		// commodity.  
		//  
		private void SplitInvestmentCosts(XBB costs, double commodity, int slot) {
			// Same scheme as SplitStabilityCosts but over four code and amount pairs, writing to
			// the slot columns under BID.B(37974); the later per-slot step subtracts this value.
			double total=0;
			if (costs.IB == commodity) {
				total = total + costs.QB;
			}
			if (costs.JB == commodity) {
				total = total + costs.RB;
			}
			if (costs.TB == commodity) {
				total = total + costs.BC;
			}
			if (costs.UB == commodity) {
				total = total + costs.CC;
			}
			GT(BID.B(1202), BID.B(37974) + slot, total);
		}
		// 
		// Allocate the cost of production values by commodity. 
		// 
		private void AllocateCommodityCosts() {
			// Runs only from OO, after the expense lines are summed; it fills the cost row's
			// derived amounts, writes per-slot columns of the table keyed BID.B(1202), and ends by
			// setting expenses.FF and expenses.JF, which OO then adds into KG and IF.
			int slot, index;
			double code;
			WBB summary;
			summary = NWGB.B(N.KD).Rows[O] as WBB;
			XBB costs;
			// The derived amounts assigned right after this fetch feed SplitStabilityCosts and
			// SplitInvestmentCosts, which read S to V, FB, GB, QB, RB, BC and CC, so they must be
			// computed before the slot loop.
			costs = MWGB.B(N.KD).Rows[O] as XBB;
			//
			costs.S = HT(costs.K, costs.O);
			costs.T = HT(costs.L, costs.P);
			costs.U = HT(costs.M, costs.Q);
			costs.V = HT(costs.N, costs.R);
			costs.W = costs.S + costs.T + costs.U + costs.V;
			//
			costs.FB = HT(costs.BB, costs.DB);
			costs.GB = HT(costs.CB, costs.EB);
			costs.HB = costs.FB + costs.GB;
			//
			costs.QB = HT(costs.MB, costs.OB);
			costs.RB = HT(costs.NB, costs.PB);
			costs.SB = costs.QB + costs.RB;
			//
			costs.BC = HT(costs.XB, costs.ZB);
			costs.CC = HT(costs.YB, costs.AC);
			costs.DC = costs.BC + costs.CC;
			//
			// Commodity codes, each of which is allocated only once  
			// over the six slots.  
			double[] commodityCodes=new double[] {1,2,3,4,5,6,7,8,9,10,10.1,11,
			12,13,14,16,17,18,20,21,22,23,25,26,27,28,29,30,31,
			32,33,34,35,37,38,39,40,41,42,43,43.1,43.2,44,45,46,50};
			// Parallel to commodityCodes; a flag is set the first time a code is matched, so if
			// slots 1 and 3 both hold code 5, only slot 1 gets split amounts and a percent, and
			// slot 3's columns are left untouched by this loop.
			bool[] used=new bool[commodityCodes.Length];
			for (index=0;index<commodityCodes.Length;index++) {
				used[index] = false; 
			}
			// Slots run from 1 to 6; each slot's commodity code is read from its column under
			// BID.B(6883), and a slot for which LS does not hold is skipped entirely.
			for (slot=1;slot<7;slot++) {
				code = IS(BID.B(1202), BID.B(6883) + slot);
				if (LS(code)) {
					for (index=0;index<commodityCodes.Length;index++) {
						// A code not in the list, such as 15, matches nothing, so its slot is not
						// written either.
						if (!used[index] && (code == commodityCodes[index]))  
						{
							used[index] = true;
							SplitStabilityCosts(costs, code, slot); // stability  
							SplitInvestmentCosts(costs, code, slot); // investment  
							// The percent stored here is what the eligible-cost step below
							// multiplies by.
							GT(BID.B(1202), BID.B(37994) + slot, CommodityPercent(code));
						}
					} 
				}
			}
			DataTable table;
			// The table is used only to lower an already entered cap; when ND returns null the cap
			// column keeps its value.
			table = N.ND(BID.B(1202));
			double item1, item3, item6, shared, eligible;
			for (slot=1;slot<7;slot++) {
				item1 = IS(BID.B(1202), BID.B(6888) + slot);
				item3 = IS(BID.B(1202), BID.B(6893) + slot);
				item6 = IS(BID.B(1202), BID.B(37974) + slot);
				// Column 37979 of each slot is item1 plus item3 minus item6; for 8000, 3000 and
				// 1000 it holds 10000.
				GT(BID.B(1202), BID.B(37979) + slot, item1 + item3 - item6);  
				shared = HT(item3, item6);  
				// Half of the HT result of item3 and item6 is stored per slot, and column 37989
				// then takes HT of the 37979 amount and that half.
				GT(BID.B(1202), BID.B(37984) + slot, shared / 2d);  
				GT(BID.B(1202), BID.B(37989) + slot, HT(IS(BID.B(1202), BID.B(37979) + slot), shared / 2d));  
				// Eligible input costs.  
				eligible = IS(BID.B(1202), BID.B(37989) + slot) * IS(BID.B(1202), BID.B(37994) + slot) / 100d;  
				// eligible is the 37989 amount times the slot's percent over 100, so 12000 at 25
				// percent is 3000; it replaces the entered 37999 value only when smaller, written
				// straight into row 0 of the table, so a larger computed amount never raises it.
				if (table != null) {
					if (eligible < IS(BID.B(1202), BID.B(37999) + slot)) {
						table.Rows[0][BID.B(37999) + slot] = eligible;
					} 
				}
				// The remainder column is the 37979 amount less the 37999 amount, read after the
				// cap so it reflects any lowering.
				GT(BID.B(1202), BID.B(26587) + slot, IS(BID.B(1202),  
				BID.B(37979) + slot) - IS(BID.B(1202), BID.B(37999) + slot));  
			} 
			double total=0;
			// Sums the 37999 amounts of all six slots into summary.DB; slots this method did not
			// write contribute whatever their columns already hold.
			for (slot=1;slot<7;slot++) {
				total = total + IS(BID.B(1202), BID.B(37999) + slot);
			}
			summary.DB = total;
			// WC and XC are each an amount times a percent over 100, for example 20000 at 15 gives
			// 3000.
			summary.WC = summary.SC * summary.UC / 100d;  
			summary.XC = summary.TC * summary.VC / 100d;  
			summary.AD = summary.WC + summary.XC;
			summary.JD = summary.BD + summary.CD + summary.DD + summary.ED + summary.FD + summary.GD + summary.HD + summary.ID;  
			summary.LD = summary.JD + summary.KD;
			// FF takes HT of AD plus DB against HD and JF takes LD, both truncated to int; OO uses
			// both right after this method returns.
			expenses.FF = (int)HT(summary.AD + summary.DB, summary.HD);
			expenses.JF = (int)summary.LD;
		}
		// 
		// Calculate the form. 
		// 
		public override string OO() {
			// All three rows must have been found; otherwise nothing is calculated and the usual
			// result text is still returned.
			if (identification == null || income == null || expenses == null) {
				return BID.B(1860);
			}
			//  
			// Month and day fields.  
			//  
			string datePart;
			// Each of the four month and day fields gets the same treatment: two characters are
			// parsed and range-checked, one character is prefixed with BID.B(1043447), and any
			// other length is left as it is.
			datePart = JS((DataRow)identification, BID.B(22399));
			if (datePart.Length == 2) {
				try {
					int month;
					month = int.Parse(datePart);
					// A month above 12 raises a notice through N.IF and replaces the field with
					// BID.B(27460); a non-numeric two-character value is replaced the same way but
					// without the notice.
					if (month > 12) {
						N.IF(NPC.C, OPC.BB, BID.B(1043441),
						BID.B(1052152));
						identification.NB = BID.B(27460);
					} 
				} catch (Exception) {
					identification.NB = BID.B(27460);
				}
			} else if (datePart.Length == 1) {
				// Prefixing a single character makes the month two characters wide, so the start
				// date that ComputeAdjustments, RO and BP build from year, month and day can reach
				// the eight characters they expect.
				identification.NB = BID.B(1043447) + identification.NB;
			}
			datePart = JS((DataRow)identification, BID.B(22412));
			if (datePart.Length == 2) {
				try {
					int day;
					day = int.Parse(datePart);
					// Days are checked against 31 whatever the month, with a notice text of their
					// own.
					if (day > 31) {
						N.IF(NPC.C, OPC.BB, BID.B(1043441),
						BID.B(1132838));
						identification.OB = BID.B(27460);
					}
				} catch (Exception) {
					identification.OB = BID.B(27460);
				}
			} else if (datePart.Length == 1) {
				identification.OB = BID.B(1043447) + identification.OB;
			}
			// The end-of-period month and day repeat the same checks on fields QB and RB, so both
			// dates are normalized before ComputeAdjustments reads them.
			datePart = JS((DataRow)identification, BID.B(22438));
			if (datePart.Length == 2) {
				try {
					int month;
					month = int.Parse(datePart);
					if (month > 12) {
						N.IF(NPC.C, OPC.BB, BID.B(1043441),
						BID.B(1052152));
						identification.QB = BID.B(27460);
					} 
				} catch (Exception) {
					identification.QB = BID.B(27460);
				}
			} else if (datePart.Length == 1) {
				identification.QB = BID.B(1043447) + identification.QB;
			}
			datePart = JS((DataRow)identification, BID.B(22449));
			if (datePart.Length == 2) {
				try {
					int day;
					day = int.Parse(datePart);
					if (day > 31) {
						N.IF(NPC.C, OPC.BB, BID.B(1043441),
						BID.B(1132838));
						identification.RB = BID.B(27460);
					} 
				} catch (Exception) {
					identification.RB = BID.B(27460);
				}
			} else if (datePart.Length == 1) {
				identification.RB = BID.B(1043447) + identification.RB;
			}
			int total;
			total = 0;
			// SC is built from two text fields of U joined by BID.B(1043568).
			identification.SC = JS((DataRow)U,BID.B(46786)) + BID.B(1043568)
			+ JS((DataRow)U, BID.B(46805));
			//
			// Revenue  
			//
			int line;
			for (line=1;line<29;line++) {
				total = total + KS(BID.B(1150), BID.B(6863) + line);
			}
			income.ID = total;
			// DE is BE plus CE plus the thirteen fields JD to VD; total serves only as a scratch
			// variable here.
			total = income.BE;
			total = total + income.CE;
			income.DE = total + income.JD + income.KD 
			+ income.LD + income.MD + income.ND + income.OD + income.PD + income.QD + income.RD + income.SD + income.TD + income.UD + income.VD;
			// 
			// Revenue total  
			// 
			income.EE = income.ID + income.DE;
			// EE, the revenue total, is copied both into V.EC and into identification.WB, which
			// the net-income steps below start from.
			V.EC = identification.WB = income.EE;
			//
			// Direct farming expenses  
			// 
			total = 0;
			for (line=1;line < 15;line++) {
				total = total + KS(BID.B(1165), BID.B(6863) + line);
			}
			expenses.TB = total;
			// 
			// General operating expenses  
			// 
			total = 0;
			// General operating lines start at 2, not 1, and run to 17 under the key
			// BID.B(1132843) of the same table; GE adds thirteen expense fields to that sum.
			for (line=2;line < 18;line++) {
				total = total + KS(BID.B(1165), BID.B(1132843) + line);
			}
			expenses.GE = total + expenses.UB + expenses.VB + expenses.WB + expenses.XB + expenses.YB + expenses.AC + expenses.ZB + expenses.BC + expenses.CC + expenses.DC + expenses.EC + expenses.GC + expenses.FC;
			// 
			// Split the cost of production values by commodity.  
			//  
			AllocateCommodityCosts();
			// Must follow AllocateCommodityCosts, which has just set JF; IF is then included in
			// the KG sum below.
			expenses.IF = expenses.JF + expenses.KF;
			// 
			// Sum farming expenses  
			// 
			total = 0;
			for (line=1;line < 9;line++) {
				total = total + KS(BID.B(1165), BID.B(1132850) + line);
			}
			expenses.KG = total + expenses.HE + expenses.IE + expenses.JE + expenses.KE + expenses.LE + expenses.ME + expenses.NE + expenses.OE + expenses.PE + expenses.QE + expenses.RE + expenses.SE + expenses.TE + expenses.UE + expenses.VE + expenses.WE + expenses.XE + expenses.YE + expenses.ZE + expenses.AF + expenses.BF + expenses.CF + expenses.DF + expenses.EF + expenses.FF + expenses.GF + expenses.HF + expenses.IF;  
			//
			// Sum total expenses 
			//
			expenses.LG = expenses.TB + expenses.GE + expenses.KG;
			// Total expenses LG is the three group sums and is copied into YB, so the net below is
			// revenue WB minus YB; for 50000 revenue and 42000 expenses, ZB and BC are both 8000.
			identification.YB = expenses.LG;
			identification.BC = identification.ZB = identification.WB - identification.YB;  
			// DC subtracts CC from that net, GC adds EC and FC, and HC combines both.
			identification.DC = identification.BC - identification.CC;
			identification.GC = identification.EC + identification.FC;
			identification.HC = identification.DC + identification.GC;
			// With DD at zero the whole of HC is carried to JC; otherwise JC is the percentage
			// share truncated to int, for example HC 10000 and DD 60 give 6000.
			if (identification.DD == 0d) {
				identification.IC = 0;
				identification.JC = identification.HC;
			} else {
				identification.IC = (int)(identification.HC * identification.DD / 100d);
				identification.JC = identification.IC;
			}
			// LC adds KC to the share and is the amount ComputeAdjustments prorates; MC is then
			// taken from the ZG total that method leaves in the expense row.
			identification.LC = identification.JC + identification.KC;
			ComputeAdjustments(identification.LC);
			identification.MC = (int)expenses.ZG;
			// XB normally copies WB but becomes 1 when LS holds for LC and NS for WB; OC and AC
			// follow the same pattern with their own pairs.
			if (LS(identification.LC) && NS(identification.WB)) {
				identification.XB = 1;
			} else {
				identification.XB = identification.WB;
			}
			if (NS(identification.LC) && LS(identification.WB)) {
				identification.OC = 1;
			} else {
				identification.OC = identification.LC;
			}
			if (NS(identification.ZB) && LS(identification.WB)) {
				identification.AC = 1;
			} else {
				identification.AC = identification.ZB;
			}
			// NC stays zero unless the loss branch below runs.
			identification.NC = 0;
			double limit, loss;
			// Applies only when MC is negative and the flag field BID.B(22749) is set: the loss is
			// capped at 15000, the limit is 2500 plus half of HT(loss, 2500), and MC is raised to
			// minus the limit when the loss exceeds it; NC then holds minus LC.
			if (identification.MC < 0) {
				if (KT((DataRow)identification, BID.B(22749)))
				{
					loss = -identification.MC;
					if (loss > 15000) {
						loss = 15000;
					}
					limit = 2500 + HT(loss, 2500) * 0.5;
					if (loss > limit) {
						identification.MC = (int)-limit;
					}
					identification.NC = -identification.LC;
				}
			}
			// TV is called only after every field is set, and the same text is returned as on the
			// early exit.
			TV();
			return BID.B(1860);
		}
		//  
		// Interest and other adjustments  
		//  
		private void ComputeAdjustments(double amount) {
			// Prorates amount over the part of the calendar year after the tax period ends,
			// storing the share in TG, then builds the SG to ZG totals; it relies on OO having
			// normalized the month and day fields just before.
			string startDate, endDate;
			int startYear = -1, startMonth = -1, startDay = -1, endYear = -1, endMonth = -1, endDay = -1;
			startDate = JS((DataRow)identification, BID.B(22384)) + JS((DataRow)identification, BID.B(22399)) + JS((DataRow)identification, BID.B(22412));
			endDate = JS((DataRow)identification, BID.B(22425)) + JS((DataRow)identification, BID.B(22438)) + JS((DataRow)identification, BID.B(22449));
			// TG starts at zero so that any path that skips proration, including a caught parse or
			// date exception, adds nothing.
			expenses.TG = 0;
			expenses.SG = amount;
			// When none of these tests on identification hold, MG becomes CB plus DB plus EB;
			// otherwise MG keeps its stored value.
			if (!identification.QF() && !identification.SF() && !identification.SF()) {
				expenses.MG = identification.CB + identification.DB + identification.EB;
			}
			// Proportionize interest and other adjustments.  
			if (startDate.Length == 8 && endDate.Length == 8) {  
				// Proration needs both dates exactly eight characters, year then two-digit month
				// and day, and the flag BID.B(25395) set on the expense row; each failing check
				// sets VG to zero instead.
				if (KT((DataRow)expenses, BID.B(25395))) {  
					try {  
						// Convert the dates into date variables.  
						startYear = System.Convert.ToInt32(startDate.Substring(0,4));  
						// A non-numeric piece or an impossible date throws in these lines and is
						// caught below, leaving TG at zero.
						startMonth = System.Convert.ToInt32(startDate.Substring(4, 2)); 
						startDay = System.Convert.ToInt32(startDate.Substring(6, 2));  
						endYear = System.Convert.ToInt32(endDate.Substring(0,4)); 
						endMonth = System.Convert.ToInt32(endDate.Substring(4, 2)); 
						endDay = System.Convert.ToInt32(endDate.Substring(6, 2));  
						DateTime taxStartTime = new DateTime(startYear, startMonth, startDay);  
						DateTime taxEndTime = new DateTime(endYear, endMonth, endDay);  
						// The calendar year comes from ZGD.B, so the period is compared with that
						// year's first and last day.
						DateTime calYrStart = new DateTime(ZGD.B, 1, 1);  
						DateTime calYrEnd = new DateTime(ZGD.B, 12, 31);  
						// no proportion if the end of the tax  
						// period coincides with the end of the  
						// calendar year.  
						if (taxEndTime < calYrEnd) {  
							// The divisor defaults to SPC.WS and is replaced by the days from
							// period start to period end only when the period starts after the
							// first day of the year.
							int intTotalDaysInYear=SPC.WS;
							if (taxStartTime > calYrStart) {  
								TimeSpan difStartTime = taxEndTime - taxStartTime;  
								intTotalDaysInYear = (int)difStartTime.TotalDays;
							} 
							if (taxEndTime < calYrEnd) { 
								// The numerator counts the days from period end to the last day of
								// the year; a period ending 92 days early and spanning 273 days
								// gives 92/273, and IT combines amount with that ratio into TG.
								TimeSpan result2 = calYrEnd - taxEndTime;  
								int intProportionalDays = (int)result2.TotalDays;
								double dblProportion = (double)intProportionalDays / (double)intTotalDaysInYear;
								expenses.TG = IT(amount, dblProportion);  
							} 
						} else {  
							// A period ending on or after the year's last day gets no proration,
							// and VG is cleared.
							expenses.VG = 0;  
						} 
					} catch (Exception) {
					}  
				} else {
					expenses.VG = 0;  
				} 
			} else { 
				expenses.VG = 0;
			} 
			//  
			// Compute totals.  
			//  
			expenses.SG = amount;
			// UG adds the prorated share to amount, WG subtracts VG, RG is NG plus OG less QG, and
			// ZG sums RG and WG; OO truncates ZG into MC.
			expenses.UG = expenses.TG + expenses.SG;
			expenses.WG = expenses.UG - expenses.VG;
			expenses.PG = expenses.NG + expenses.OG; 
			expenses.RG = expenses.PG - expenses.QG;
			expenses.ZG = expenses.RG + expenses.WG;
		}
		public override bool PO {
			get {
				// BP and RO make the same test, so a form without amounts produces no filing lines
				// and no messages.
				if ( NS(income.EE) && NS(expenses.LG) ) {
					return false;
				}
				return true;
			}
		}
		protected override StringCollection RO {
			get {
				string text;
				// Each failed check appends one message; the cycle checks near the end can append
				// several.
				StringCollection errors=new StringCollection();
				// An empty form skips every check and returns the empty collection.
				if ( NS(income.EE) && NS(expenses.LG) ) {
					return errors;
				}
				// The accounting method field must hold one of two values; when it is not
				// BID.B(1043450), a further error applies if LS holds for any of GF, HF, EC or FC.
				if (!JS((DataRow)identification, BID.B(22460)).Equals(BID.B(1043441)) &&  
				!JS((DataRow)identification, BID.B(22460)).Equals(BID.B(1043450)) ) {
					errors.Add( QPC.H( OPC.VF) );
				} else if (!JS((DataRow)identification, BID.B(22460)).Equals(BID.B(1043450)) &&  
				(LS(expenses.GF) || (LS(expenses.HF) || (LS(identification.EC) || LS(identification.FC))))) {
					errors.Add(QPC.I( OPC.XJ, BID.B(1056634)));
				}
				// The business type must be BID.B(1132859) or BID.B(1045326); the cycle checks
				// further down run only for the second.
				if ( !JS((DataRow)identification, BID.B(22369)).Equals( BID.B(1132859) ) ) {
					if (!JS((DataRow)identification, BID.B(22369)).Equals( BID.B(1045326) ) ) {
						errors.Add(QPC.H( OPC.WF) );
					}
				}
				// Start and end dates of fiscal year.  
				text = JS((DataRow)identification, BID.B(22384)) + JS((DataRow)identification, BID.B(22399)) + JS((DataRow)identification, BID.B(22412));  
				string endDate;  
				endDate = JS((DataRow)identification, BID.B(22425)) + JS((DataRow)identification, BID.B(22438)) + JS((DataRow)identification, BID.B(22449));  
				// RT receives both eight-character period dates and the flag field BID.B(22241),
				// the same flag BP writes an extra line for.
				RT(errors, text, endDate, KT((DataRow)identification, BID.B(22241)), BID.B(1056634));  
				// The year piece of the end date must equal ZGD.C.
				if ( !JS((DataRow)identification, BID.B(22425)).Equals(ZGD.C) ) {
					errors.Add( QPC.I( OPC.UF, BID.B(1056634)));
				}
				string method;
				// The method text is normalized with ZS; one specific value is always rejected,
				// and any other must match the value read from the table keyed BID.B(1881).
				method = ZS(JS((DataRow)identification, BID.B(22271)));
				if ( method.Equals( BID.B(1047827))) {
					errors.Add( QPC.H( OPC.YF) );
				} else if (! (ZS(method).Equals( ZS(JS(BID.B(1881), BID.B(47116)) ) ))) {
					errors.Add(QPC.H( OPC.AG) );
				}
				text = JS((DataRow)identification, BID.B(22777));
				if (text.Length != 0) {
					long number=0;
					// A nonblank BID.B(22777) that is not nine parseable digits triggers the error
					// only when UI() is false and RC is nonblank and not a nine-character value
					// accepted by SPC.YR.
					if (! ( text.Length == 9  
					&& long.TryParse(text, out number)) &&  
					!identification.UI() && identification.RC.Length != 0 &&  
					!( identification.RC.Length == 9 
					&& SPC.YR(identification.RC)) ) {
						errors.Add(QPC.I( OPC.YK, BID.B(1056634)));
					}
				}
				// The activity text must be nonblank with a six-character code; the code then goes
				// through US and VS in turn, so only the first of the three failures is reported.
				if ( JS((DataRow)identification, BID.B(22305)).Length == 0  
				|| JS((DataRow)identification, BID.B(22339)).Length != 6) {
					errors.Add( QPC.I( OPC.RC, BID.B(1056634)));
				} else if (!US( JS((DataRow)identification, BID.B(22339)) ) ) {
					errors.Add( QPC.I( OPC.GG, BID.B(1056634) ) );
				} else if (!VS( JS((DataRow)identification, BID.B(22339))) ) { 
					errors.Add( QPC.I( OPC.WG, BID.B(1056634) ) );  
				}
				// A blank BID.B(22225), or one that passes neither JV nor KV, gives the IB error,
				// whose text depends on QPC.E.
				if (JS((DataRow)identification, BID.B(22225)).Length == 0 ||  
				( !JV( JS((DataRow)identification, BID.B(22225)) ) &&  
				!KV( JS((DataRow)identification, BID.B(22225))) ) ) {
					string message;
					if (QPC.E) {
						message=BID.B(1132864);
					} else {
						message=BID.B(1132957);
					}
					errors.Add(QPC.J(OPC.IB, BID.B(1056634), message));
				}
				text = JS((DataRow) identification, BID.B(22216));
				// A blank BID.B(22216) is allowed here; BP and CP then substitute BID.B(1043808).
				if (text.Length != 0 && !XS(text) ) {
					errors.Add(QPC.H( OPC.ZF));
				}
				// AB that is blank or, after trimming, equals BID.B(1043447) is rejected, as is
				// any case where MF() holds.
				if (identification.MF() || (identification.AB.Trim().Equals( BID.B(1043447) ) || identification.AB.Trim().Length == 0) ) {
					errors.Add(QPC.H( OPC.FG));
				}
				// Fields BID.B(22207) and BID.B(22185) must each hold BID.B(1043574) or
				// BID.B(1043522).
				text = JS((DataRow)identification, BID.B(22207));
				if (! text.Equals( BID.B(1043574) )  
				&& !text.Equals( BID.B(1043522) ) ) {
					errors.Add(QPC.H( OPC.DG) );
				}
				text = JS((DataRow)identification, BID.B(22185));
				if (!text.Equals( BID.B(1043574) )  
				&& !text.Equals( BID.B(1043522) ) ) {
					errors.Add(QPC.H( OPC.CG) );
				}
				// Only when BID.B(22185) is BID.B(1043574) does BID.B(22196) have to hold one of
				// the two values, reporting the same CG error.
				if (text.Equals( BID.B(1043574) )) {
					text = JS((DataRow)identification, BID.B(22196));
					if (!text.Equals( BID.B(1043574) )  
					&& !text.Equals( BID.B(1043522) ) ) {
						errors.Add(QPC.H( OPC.CG) );
					}
				}
				// Production cycle titles  
				for (int cycleIndex=0;cycleIndex<5;cycleIndex++) {  
					// Cycles 1 to 5 are read from the table keyed BID.B(1135) with keys built from
					// BID.B(1045326), the cycle number and a suffix; a cycle with the first title
					// but no second title is an error.
					if (JS(BID.B(1135), BID.B(1045326) 
					+ Convert.ToString(cycleIndex+1)+BID.B(1064125)).Length 
					!= 0) 
					{ 
						if (JS(BID.B(1135),BID.B(1045326) 
						+ Convert.ToString(cycleIndex+1)+BID.B(1064136)).Length == 0) 
						{  
							errors.Add(QPC.H( OPC.BG) );
							// The loop stops at the first such cycle, so at most one BG message is
							// added.
							break;
						}  
					}
				} 
				// For this business type at least one of the five cycles must have the title field
				// under BID.B(1064136).
				if (JS((DataRow)identification, BID.B(22369)).Equals(BID.B(1045326)) ) {
					bool anyCycle=false;
					bool[] hasCycle=new bool[5];
					for (int cycleIndex=0;cycleIndex<5;cycleIndex++) {  
						if (JS(BID.B(1135), BID.B(1045326) + Convert.ToString(cycleIndex+1)
						+ BID.B(1064136)).Length != 0) { 
							hasCycle[cycleIndex]=true; anyCycle=true;
						} else { hasCycle[cycleIndex]=false; }
					} 
					if (!anyCycle) {
						errors.Add(QPC.J( OPC.YG, BID.B(1056634), BID.B(1043450) ) );
					} else {
						// ownNumber is U.B as text and percentTotal starts from DD, so DD counts
						// toward the hundred.
						string ownNumber;
						ownNumber = Convert.ToString(U.B);
						double percentTotal;
						percentTotal = identification.DD;
						for (int cycleIndex=0;cycleIndex<5;cycleIndex++) { 
							string cycle; 
							cycle = Convert.ToString(cycleIndex+1);
							double percent;
							percent = IS(BID.B(1135), BID.B(1045326) + cycle + BID.B(1133042));
							// Checks run only for cycles with that title, but every cycle's
							// percent is added to the total below, present or not.
							if (hasCycle[cycleIndex]) { 
								string number; 
								number = JS(BID.B(1135), BID.B(1045326) + cycle+ BID.B(1052297));  
								// An eight-character number is rejected when it equals ownNumber,
								// fails XS, or matches an earlier cycle's number, unless it equals
								// BID.B(1133049); numbers of other lengths skip these tests.
								if (number.Length == 8) { 
									if (number.Equals(ownNumber)) {
										errors.Add(QPC.J( OPC.BH, BID.B(1056634), number ) );
									}
									if (!XS(number)) { 
										errors.Add(QPC.J( OPC.AH, BID.B(1056634), JS(BID.B(1135), BID.B(1045326) 
										+ Convert.ToString(cycleIndex+1)+BID.B(1064136))));
									}
									// Cycle 3's number is compared with those of cycles 1 and 2,
									// so a value repeated in three cycles adds one message at the
									// second and two at the third.
									for (int previous=0;previous<cycleIndex;previous++) {
										string previousCycle;
										previousCycle = Convert.ToString(previous+1);
										string previousNumber;
										previousNumber = JS(BID.B(1135), BID.B(1045326) + previousCycle + BID.B(1052297));  
										if (number.Equals(previousNumber) || 
											number.Equals(ownNumber)) { 
											if (!number.Equals(BID.B(1133049))) { 
												errors.Add(QPC.J( OPC.BH, BID.B(1056634), number ) ); 
											} 
										} 
									} 
								} 
								// A titled cycle for which NS holds on its percent is reported by
								// its title.
								if ( NS(percent) ) { 
									errors.Add(QPC.J( OPC.CH, BID.B(1056634), JS(BID.B(1135), BID.B(1045326) + Convert.ToString(cycleIndex+1)+BID.B(1064136))));
								} 
							} 
							percentTotal = percentTotal + percent; 
						} 
						// The percentages of all cycles must total 100.  
						if ((percentTotal > 99.99) && (percentTotal < 100.01)) {  
						} else { 
							// The bounds are exclusive: DD 40 plus cycles of 35 and 25 gives 100
							// and passes, while a total of 99.99 fails.
							errors.Add(QPC.I( OPC.DH, BID.B(1056634)));
						} 
					} 
				} 
				return errors;
			}
		}
		// 
		// Write this section of the electronic filing file. 
		//
		public override int BP(StreamWriter writer, int lineCount, int taxYear) {
			// Each output line ends with character 13, a carriage return, and every Write is
			// paired with a lineCount increment so the returned count matches the lines written.
			char endOfLine;
			endOfLine = Convert.ToChar( 13 );
			int programCode;
			// programCode 6 is written on its own line further down.
			programCode = 6;
			string tradeName;
			string year = Convert.ToString( taxYear );
			// An empty form writes nothing and returns the count unchanged.
			if ( NS( income.EE ) && NS( expenses.LG ) ) {
				return lineCount;
			}
			bool savedFlag;
			// N.RD is set to true only for the OO run that refreshes every total, then restored to
			// the caller's value.
			savedFlag = N.RD;
			N.RD = true;
			OO();
			N.RD = savedFlag;
			writer.Write( BID.B(1051134) + year + endOfLine);
			lineCount++;
			writer.Write(BID.B(1051163) + endOfLine);
			lineCount++; 
			string name;  
			name = JS((DataRow)identification, BID.B(22250)) + JS((DataRow)identification, BID.B(22257)) 
			+ JS((DataRow)identification, BID.B(22264)); 
			// The three name fields are joined without a separator, and the line is written only
			// when the result is not empty.
			if (name.Length != 0) { 
				writer.Write(BID.B(1051176) + name + endOfLine); 
				lineCount++; 
			} 
			writer.Write(BID.B(1051191) + JS((DataRow)identification, BID.B(22225)) + endOfLine);
			lineCount++;
			// Written only under the same UI and nine-character conditions that RO accepts.
			if (!identification.UI() && identification.RC.Length == 9) {
				writer.Write(BID.B(1051206) + identification.RC + endOfLine);
				lineCount++;
			}
			string date;
			date = JS((DataRow)identification, BID.B(22384)) + JS((DataRow)identification, BID.B(22399)) 
			+ JS((DataRow)identification, BID.B(22412));
			writer.Write(BID.B(1051236) + date + endOfLine); // YYYYMMDD  
			lineCount++;  
			date = JS((DataRow)identification, BID.B(22425)) + JS((DataRow)identification, BID.B(22438)) 
			+ JS((DataRow)identification, BID.B(22449));
			writer.Write(BID.B(1051253) + date + endOfLine); // YYYYMMDD  
			lineCount++;  
			// Trade name  
			tradeName = JS((DataRow)identification, BID.B(22288));
			// An empty trade name is replaced by BID.B(1043568); longer names are cut to 30
			// characters.
			if (tradeName.Length == 0) { tradeName = BID.B(1043568); } else if (tradeName.Length > 30) {
				tradeName = (tradeName.Substring(0, 30));
			}
			writer.Write(BID.B(1051270) + tradeName + endOfLine); 
			lineCount++;
			// The activity line needs nonblank text and a six-character code, the same condition
			// RO checks; the text is upper-cased and cut to 30 characters.
			try {
				if (JS((DataRow)identification, BID.B(22305)).Length != 0 
				&& JS((DataRow)identification, BID.B(22339)).Length == 6) { 
					string activity; 
					activity = JS((DataRow)identification, BID.B(22305)).ToUpper();  
					if (activity.Length > 30) {
						activity = activity.Substring(0, 30);
					}
					writer.Write( BID.B(1046109) + activity + BID.B(1043825)+JS((DataRow)identification, BID.B(22339)) + endOfLine);
					lineCount++;
				}
			} catch (Exception) {
			}
			// accounting method  
			writer.Write( BID.B(1051283) + JS((DataRow)identification, BID.B(22460)) + endOfLine);
			lineCount++;
			writer.Write( BID.B(1051302) + Convert.ToString( programCode ) + endOfLine );
			lineCount++;
			// Extra line only when the flag field BID.B(22241) is set.
			if (KT((DataRow)identification, BID.B(22241))) {
				writer.Write( BID.B(1051321) + endOfLine);
				lineCount++;
			}
			// Percent eligible  
			if (!identification.SJ()) {
				// Skipped when SJ() holds, when LS fails for DD, or when PS matches it against
				// 100; DD 37.5 gives 3750 and 5.25 gives 525, padded on the left to four
				// characters, and a result of five or more characters is dropped by the length
				// check.
				if (LS(identification.DD) && !PS(identification.DD, 100d)) {
					int percent;
					percent = (int)Math.Round(identification.DD * 100d);   
					string percentText=Convert.ToString(percent);
					while (percentText.Length < 4) {
						percentText = BID.B(1043447) + percentText;
					}
					if (percentText.Length == 4) {
						writer.Write(BID.B(1051342)+percentText+endOfLine);
						lineCount++;
					} 
				} 
			}
			// 
			// Loop through the production cycles.  
			// 
			bool[] hasCycle=new bool[5];
			bool anyCycle=false;
			// Here a cycle counts as present when its percent field is nonblank, a different test
			// from RO, which looks at the title field.
			for (int cycleIndex=0;cycleIndex<5;cycleIndex++) {
				if (JS(BID.B(1135), BID.B(1045326) + Convert.ToString(cycleIndex+1) + BID.B(1133042)).Length != 0) {
					hasCycle[cycleIndex] = true; 
					anyCycle=true;
				} else {
					hasCycle[cycleIndex]=false;
				}
			} 
			if (anyCycle) {
				int sequence;
				// sequence numbers only the cycles written, so cycles 2 and 4 are output as 1 and
				// 2.
				sequence=1;
				for (int cycleIndex=0;cycleIndex<5;cycleIndex++) {
					if (hasCycle[cycleIndex]) {
						string cycle;
						cycle=Convert.ToString(cycleIndex+1);
						string number;
						number=JS(BID.B(1135), BID.B(1045326) + cycle + BID.B(1052297));
						// A number of any length other than eight is replaced by BID.B(1043808).
						if (number.Length != 8) {
							number=BID.B(1043808);
						}  
						writer.Write (BID.B(1064186) + Convert.ToString( sequence ) + endOfLine);
						lineCount++;
						writer.Write (BID.B(1064197) + number + endOfLine);
						lineCount++;
						string workTitle;
						// Both titles pass through FU with width 30, and an empty result is
						// replaced by BID.B(1043568).
						workTitle=FU(JS(BID.B(1135), BID.B(1045326) + cycle+ BID.B(1064125)),30);
						if (workTitle.Length == 0) { workTitle = BID.B(1043568); }  
						string cycleTitle;
						cycleTitle=FU(JS(BID.B(1135), BID.B(1045326) + cycle+ BID.B(1064136)),30);
						if (cycleTitle.Length == 0) { cycleTitle = BID.B(1043568); }  
						writer.Write(BID.B(1046045) + workTitle + endOfLine);
						lineCount++;  
						writer.Write(BID.B(1046060) + cycleTitle + endOfLine);
						lineCount++;  
						int percent;  
						// Four implied decimals are used. For example, 12.5 becomes 125000. The
						// text is padded to six characters; 100, which needs seven, is left out.
						percent = (int)Math.Round(LT(identification[BID.B(1045326) + cycle+ BID.B(1133042)]) * 10000d);
						// A zero percent writes no percent line for the cycle, though its number
						// and title lines are still written.
						if (!percent.Equals(0) && percent < 1000000) {
							string percentText;  
							percentText=Convert.ToString(percent);  
							while (percentText.Length < 6) {  
								string padded;  
								padded=BID.B(1043447) + percentText;  
								percentText=padded;  
							}  
							percentText=percentText.Substring(0, 6);  
							writer.Write(BID.B(1064252) + percentText + endOfLine);
							lineCount++;  
						}
						sequence=sequence+1;
					} 
				} 
			} 
			// This line follows the cycle block whether or not any cycle was written.
			writer.Write(BID.B(1133066) + endOfLine);
			lineCount++;
			string text;
			// Partner information  
			try {
				// Partner lines are written when the first two name fields are both nonblank or
				// the third is; each part is cut to 30 characters and written only if nonblank.
				if ((JS((DataRow)identification, BID.B(22039)).Length != 0 &&  
				JS((DataRow)identification, BID.B(22054)).Length != 0) || JS((DataRow)identification, BID.B(22069)).Length != 0) {  
					writer.Write(BID.B(1133079) + endOfLine);  
					lineCount++;
					text = JS((DataRow)identification, BID.B(22039));
					if (text.Length > 30) {
						text = text.Substring(0, 30);
					}  
					if (text.Length != 0) { 
						writer.Write(BID.B(1046045) + FU(text,  
						30) + endOfLine);
						lineCount++; 
					}  
					text = JS((DataRow)identification, BID.B(22054));
					if (text.Length > 30) { 
						text = text.Substring(0, 30);  
					}
					if (text.Length != 0) { 
						writer.Write(BID.B(1046060) + FU(text,
						30) + endOfLine);
						lineCount++; 
					}
					text = JS((DataRow)identification, BID.B(22069));
					if (text.Length > 30) {
						text = text.Substring(0, 30);
					} 
					if (text.Length != 0) { 
						writer.Write(BID.B(1133096) + FU(text,  
						30) + endOfLine);
						lineCount++; 
					} 
					// The address lines need all four fields nonblank; the street is cut to 30 and
					// passed to GU with 50, and the city, cut to 28, is joined with the ZS text of
					// O and with P.
					if (JS((DataRow)identification, BID.B(22084)).Length != 0 &&  
					JS((DataRow)identification, BID.B(22095)).Length != 0 &&  
					JS((DataRow)identification, BID.B(22108)).Length != 0 &&  
					JS((DataRow)identification, BID.B(22117)).Length != 0) { 
						text = identification.M; // Address  
						if (text.Length > 30) {  
							text = text.Substring(0, 30);  
						} 
						writer.Write(BID.B(1046109) + GU(text, 50) + endOfLine);
						lineCount++; 
						text = identification.N; // City  
						if (text.Length > 28) { text = text.Substring(0, 28); }
						writer.Write(BID.B(1126359) + text + BID.B(1043825) + ZS(identification.O) + BID.B(1043825) +identification.P + endOfLine); 
						lineCount++; 
					} 
				} 
			} catch (Exception) {
			}  
			text = JS((DataRow)identification, BID.B(22369));
			// Exactly one business type line is written: one form for BID.B(1132859), the other
			// for any other value.
			if (text.Equals(BID.B(1132859))) {
				writer.Write(BID.B(1133111) + endOfLine);
			} else {
				writer.Write(BID.B(1133132) + endOfLine);
			}
			lineCount++;
			try {
				// S and T are joined as text and written only when both are nonzero and together
				// exactly ten characters, such as 12345 and 67890; Q and R follow the same rule,
				// and an exception only skips the rest of this block.
				if (identification.S != 0 && identification.T != 0) {
					text = Convert.ToString(identification.S) + Convert.ToString(identification.T);
					if (text.Length == 10) {
						writer.Write(BID.B(1133153) + text + endOfLine);
						lineCount++;
					}
				}
				if (identification.Q != 0 && identification.R != 0) {
					text = Convert.ToString(identification.Q) + Convert.ToString(identification.R);
					if (text.Length == 10) {
						writer.Write(BID.B(1133172) + text + endOfLine);
						lineCount++;
					}
				}
			} catch (Exception ) {}
			// The three flags are written as BID.B(1043441) when set and BID.B(1043447) otherwise.
			text=KT((DataRow)identification, BID.B(22479)) ? BID.B(1043441) : BID.B(1043447);
			writer.Write( BID.B(1133191) + text + endOfLine);  
			lineCount++;
			text=KT((DataRow)identification, BID.B(22492)) ? BID.B(1043441) : BID.B(1043447);  
			writer.Write( BID.B(1133210) + text + endOfLine);
			lineCount++;  
			text=KT((DataRow)identification, BID.B(22501)) ? BID.B(1043441) : BID.B(1043447);
			writer.Write( BID.B(1133229) + text + endOfLine);  
			lineCount++;  
			text = JS((DataRow)identification, BID.B(22216));
			text = text.Length == 0 ? BID.B(1043808) : text;  
			// The value is left-padded to exactly eight characters. A value already longer than
			// eight is left as it is.
			if (text.Length != 8) {
				while (text.Length < 8) {
					text = BID.B(1043447) + text;
				}
			}
			writer.Write(BID.B(1133248) + text + endOfLine);
			lineCount++;  
			if (JS((DataRow)identification, BID.B(22174)).Equals( BID.B(1043522))) {
				writer.Write(BID.B(1133267) + endOfLine);
				lineCount++;
			}  
			// A one-character AB, such as 7, gets BID.B(1043447) prepended to make two characters.
			text = Convert.ToString( identification.AB );  
			if (text.Length < 2) {  
				text = BID.B(1043447) + text;  
			}
			writer.Write(BID.B(1133288)+text+endOfLine);
			lineCount++;  
			text = ZS(JS((DataRow)identification, BID.B(22271)));  
			writer.Write( BID.B(1133307) + text + endOfLine);
			lineCount++;  
			// These two lines invert the stored field: BID.B(1043574) is written as
			// BID.B(1043450), anything else as BID.B(1043441).
			text=JS((DataRow)identification, BID.B(22185)).Equals( BID.B(1043574) )?BID.B(1043450):BID.B(1043441);  
			writer.Write( BID.B(1133326) + text + endOfLine);
			lineCount++;
			text = JS((DataRow)identification, BID.B(22207)).Equals( BID.B(1043574) )?BID.B(1043450):BID.B(1043441);  
			writer.Write(BID.B(1133191) + text + endOfLine);
			lineCount++;  
			// Extra line only when BID.B(22196) holds BID.B(1043522).
			if (JS((DataRow)identification, BID.B(22196)).Equals( BID.B(1043522))) {  
				writer.Write(BID.B(1133345) + endOfLine);
				lineCount++;  
			}
			writer.Write(BID.B(1133366) + endOfLine);
			lineCount++;  
			// Exactly one of two lines is written, chosen by whether BID.B(22207) holds
			// BID.B(1043522).
			if (JS((DataRow)identification, BID.B(22207)).Equals( BID.B(1043522))) {  
				writer.Write(BID.B(1133379) + endOfLine);
			} else { 
				writer.Write(BID.B(1133400) + endOfLine);
			} 
			lineCount++;
			writer.Write(BID.B(1051367) + endOfLine);
			lineCount++;
			//
			// Write all values of the mapped lines.  
			//
			XBB costs;
			// Cost row for the lineMap rows keyed BID.B(1056660); it holds the amounts
			// AllocateCommodityCosts derived during the OO run above.
			costs = MWGB.B(N.KD).Rows[O] as XBB;
			DataRow source;
			int row=0;
			while (row<lineMap.GetLength(0)) {
				// The third column picks the row: BID.B(1043441) the identification row,
				// BID.B(1043450) income, BID.B(1056660) costs, and anything else the expense row.
				if (lineMap[row, 2] == BID.B(1043441)) {
					source = identification;
				} else if (lineMap[row, 2] == BID.B(1043450)) {
					source = income;
				} else if (lineMap[row, 2] == BID.B(1056660)) {
					source = costs;
				} else {
					source = expenses;
				}
				double value=LT(source[lineMap[row, 1]]);  
				// Rows whose amount truncates to zero are skipped, so 0.9 writes nothing;
				// otherwise the value is rounded to two places and written as its integer part, so
				// 12.75 becomes 12.
				if ((int)value != 0) 
				{ 
					value=Math.Round(value, 2);  
					text=Convert.ToString((int)value);  
					// A first column starting with a digit is itself the line key; otherwise it
					// names a column of the same row whose value is the code, left-padded to three
					// characters, so code 5 gets two padding characters.
					if (Char.IsDigit(lineMap[row, 0].ToCharArray()[0])) {
						writer.Write(BID.B(1048239) + lineMap[row, 0] + BID.B(1043825) +
						text + endOfLine);  
						lineCount++;
					} else {
						string code;
						code=source[lineMap[row, 0]].ToString();
						while (code.Length < 3) { 
							code=BID.B(1043447) + code; 
						}
						writer.Write(BID.B(1048239) + code + BID.B(1043825) + text + endOfLine);  
						lineCount++; 
					}
				}
				row++;
			}
			// An extra line is written when JC, the share set in OO, is zero.
			if (identification.JC == 0) {
				writer.Write(BID.B(1133421) + endOfLine);
				lineCount++; 
			}
			// The count returned is lineCount as passed in plus every line written here.
			return lineCount;
		}
		// 
		// Fill in this section of the XML return. 
		// 
		public override void CP(SelectedFinancialDataType financialData, int taxYear) {
			AgriStabilityAgriInvestProgramFarmingDataType farming;
			// Fills the farming object from the same rows BP reads and attaches it to
			// financialData at the end; the structure mirrors BP but sets typed fields instead of
			// writing text lines.
			farming = XYGB.B();
			bool savedFlag;  
			savedFlag = N.RD;  
			// As in BP, OO is rerun with N.RD set so every value below reflects a fresh
			// calculation, and the flag is restored afterwards.
			N.RD = true;  
			OO();  
			N.RD = savedFlag;
			WYGB.B(farming, JS((DataRow)identification, BID.B(22225)));
			// The RC value is added only when UI() is false and it has nine characters, matching
			// BP.
			if (!identification.UI()) { 
				if (identification.RC.Length == 9) { 
					VYGB.B(farming, identification.RC);
				} 
			}
			// dates  
			string text;
			text = JS((DataRow)identification, BID.B(22384)) + JS((DataRow)identification, BID.B(22399)) 
			+ JS((DataRow)identification, BID.B(22412));
			// Both eight-character dates go through XU before they are set.
			UYGB.B(farming, XU(text));
			text = JS((DataRow)identification, BID.B(22425)) + JS((DataRow)identification, BID.B(22438)) 
			+ JS((DataRow)identification, BID.B(22449));
			TYGB.B(farming, XU(text));
			// trade name  
			text = JS((DataRow)identification, BID.B(22288));
			// The trade name is cut to 30 characters and omitted when empty, whereas BP writes a
			// substitute.
			if (text.Length > 30) {
				text = text.Substring(0, 30);
			}
			if (text.Length != 0) {
				SYGB.B(farming, ATY.B());
				WLY.B(RYGB.B(farming), text);
			}
			// Same activity condition as BP; an exception here only leaves the activity part
			// unset.
			try {
				if (JS((DataRow)identification, BID.B(22305)).Length != 0 
				&& JS((DataRow)identification, BID.B(22339)).Length == 6) {
					string activity;
					activity = JS((DataRow)identification, BID.B(22305)).ToUpper();  
					if (activity.Length > 30) {
						activity = activity.Substring(0, 30);
					} 
					QYGB.B(farming, WSFB.B());
					QSFB.B(PYGB.B(farming), JS((DataRow)identification, BID.B(22339)));
					TSFB.B(PYGB.B(farming), USFB.B());  
					INY.B(SSFB.B(PYGB.B(farming)), activity);
				}
			} catch (Exception) { 
			}
			// accounting method  
			if (JS((DataRow)identification, BID.B(22460)).Equals(BID.B(1043450))) {
				// Any accounting method other than BID.B(1043450) maps to Item1.
				OYGB.B(farming, AccountingMethodCode.Item2);
			} else {
				OYGB.B(farming, AccountingMethodCode.Item1);
			}
			if (KT((DataRow)identification, BID.B(22241)))
			{
				NYGB.B(farming, FinalBusinessYearIndicator.Item1 );
				MYGB.B(farming, true );
			}
			// percentage  
			int percent;  
			string percentText;  
			// Same percent rule as BP: DD 37.5 is set as the four-character text 3750, and the
			// indicator is set alongside it.
			if (!identification.SJ() && LS(identification.DD) && !PS(identification.DD, 100d)) {
				percent = (int)Math.Round(identification.DD * 100d);
				percentText = Convert.ToString(percent);
				while (percentText.Length < 4) { percentText = BID.B(1043447) + percentText; }
				if (percentText.Length == 4) {
					LYGB.B(farming, percentText);
					KYGB.B(farming, true);
				} 
			} 
			// production cycles  
			bool[] hasCycle=new bool[5];
			int cycleCount;
			cycleCount = 0;
			// A cycle counts here when its percent times 10000, truncated, is nonzero, whereas BP
			// tests whether the percent text is nonblank and rounds instead of truncating.
			for (int cycleIndex=0;cycleIndex<5;cycleIndex++) {
				string cycle=Convert.ToString(cycleIndex+1);
				int cyclePercent;
				cyclePercent = (int)(LT(identification[BID.B(1045326) 
				+ cycle + BID.B(1133042)]) * 10000d);
				if (!cyclePercent.Equals(0))  {
					hasCycle[cycleIndex] = true;
					cycleCount++;
				} else { 
					hasCycle[cycleIndex]=false; 
				}
			} 
			if (cycleCount != 0) { 
				int position=0;
				// The array is sized by cycleCount and filled in cycle order through position, so
				// the counting loop and this loop must use the same test.
				JYGB.B(farming, new PartnerCoOwnerDataType[cycleCount]);  
				for (int cycleIndex=0;cycleIndex<5;cycleIndex++) { 
					if (hasCycle[cycleIndex]) { 
						PartnerCoOwnerDataType owner=OSFB.B();
						IYGB.B(farming)[ position++ ] = owner; 
						string number; 
						string cycle=Convert.ToString(cycleIndex+1);  
						number=JS(BID.B(1135), BID.B(1045326) + cycle 
						+ BID.B(1052297));  
						// As in BP, a number of any other length is replaced by BID.B(1043808).
						if (number.Length == 8) { 
							MSFB.B(owner, number);
						} else { 
							MSFB.B(owner, BID.B(1043808)); 
						} 
						string workTitle; 
						workTitle=FU(JS(BID.B(1135), BID.B(1045326) + cycle 
						+ BID.B(1064125)), 30);
						if (workTitle.Length != 0) { 
							ISFB.B(owner, JSFB.B());
							LSFB.B(GSFB.B(owner), DNY.B()); 
							WLY.B(KSFB.B(GSFB.B(owner)), workTitle);
						}
						string cycleTitle; 
						cycleTitle=FU(JS(BID.B(1135), BID.B(1045326) + cycle 
						+ BID.B(1064136)), 30);
						if (cycleTitle.Length != 0) {
							// The name container is created for the first title and reused for the
							// second when it already exists.
							if (GSFB.B(owner) == null) { 
								ISFB.B(owner, JSFB.B()); 
							} 
							HSFB.B(GSFB.B(owner), FNY.B());
							WLY.B(FSFB.B(GSFB.B(owner)), cycleTitle);
						}
						int cyclePercent; 
						cyclePercent = (int)(LT(identification[BID.B(1045326)  
						+ cycle + BID.B(1133042)]) * 10000d);
						// The percent is the truncated value times 10000, so 12.5 becomes 125000;
						// unlike BP, no upper bound leaves it out.
						if (!cyclePercent.Equals(0)) {
							ESFB.B(owner, (decimal)cyclePercent);
						} 
					} 
				} 
			} 
			// Partner information  
			try {
				// Partner data uses the same conditions and 30-character cuts as BP; the second
				// name reuses the container the first created.
				if ((JS((DataRow)identification, BID.B(22039)).Length != 0 &&  
				JS((DataRow)identification, BID.B(22054)).Length != 0) || JS((DataRow)identification, BID.B(22069)).Length != 0) {  
					OXGB.B(farming, PXGB.B());  
					string partner;
					partner = JS((DataRow)identification, BID.B(22039));
					if (partner.Length > 30) {
						partner = partner.Substring(0, 30);
					}  
					if (partner.Length != 0) { 
						HYGB.B(MXGB.B(farming), JSFB.B());
						HSFB.B(GYGB.B(MXGB.B(farming)), FNY.B());
						WLY.B(FSFB.B(GYGB.B(MXGB.B(farming))),  
						FU(partner, 30));  
					}  
					partner = JS((DataRow)identification, BID.B(22054));
					if (partner.Length > 30) { 
						partner = partner.Substring(0, 30);  
					}
					if (partner.Length != 0) {
						if (GYGB.B(MXGB.B(farming)) == null) { 
							HYGB.B(MXGB.B(farming), JSFB.B()); 
						}  
						LSFB.B(GYGB.B(MXGB.B(farming)), DNY.B()); 
						WLY.B(KSFB.B(GYGB.B(MXGB.B(farming))),  
						FU(partner, 30)); 
					}  
					partner = JS((DataRow)identification, BID.B(22069));
					if (partner.Length > 30) { 
						partner = partner.Substring(0, 30);  
					}
					if (partner.Length != 0) {
						EYGB.B(MXGB.B(farming), FYGB.B());
						WLY.B(DYGB.B(MXGB.B(farming)),  
						FU(partner, 30));
					}  
					// The address part needs all four address fields; the street is cut to 30 and
					// passed through GU with 50, and the province and postal code are set from O
					// and P.
					if (JS((DataRow)identification, BID.B(22084)).Length != 0 && JS((DataRow)identification, BID.B(22095)).Length != 0 &&  
					JS((DataRow)identification, BID.B(22108)).Length != 0 && JS((DataRow)identification, BID.B(22117)).Length != 0) { 
						partner = identification.M; // Address  
						if (partner.Length > 30) { 
							partner = partner.Substring(0, 30);
						}
						BYGB.B(MXGB.B(farming), CYGB.B()); 
						AYGB.B(WXGB.B(MXGB.B(farming)), USFB.B());  
						INY.B(ZXGB.B(WXGB.B(MXGB.B(farming))), GU(partner, 50)); 
						YXGB.B(WXGB.B(MXGB.B(farming)), RNY.B()); 
						WLY.B(XXGB.B(WXGB.B(MXGB.B(farming))), ZS(identification.O)); // Province  
						VXGB.B(WXGB.B(MXGB.B(farming)), identification.P); // Postal Code  
					}
				} 
			} catch (Exception ) {
			}
			// business type  
			text = JS((DataRow)identification, BID.B(22369));
			// BID.B(1132859) maps to Item1 and any other business type to Item2.
			if (text.Equals(BID.B(1132859))) {
				UXGB.B(farming, AgriStabilityAgriInvestProgramBusinessTypeCode.Item1);
			} else { 
				UXGB.B(farming, AgriStabilityAgriInvestProgramBusinessTypeCode.Item2);  
			} 
			// Partnership identification numbers  
			try {
				// S and T, then Q and R, are set as two separate texts once their joined text is
				// ten characters; the partner container is created on demand when the name block
				// did not create it.
				if (identification.S != 0 && identification.T != 0) {
					text = Convert.ToString(identification.S) + Convert.ToString(identification.T);
					if (text.Length == 10) {
						if (MXGB.B(farming) == null) {
							OXGB.B(farming, PXGB.B());
						}
						TXGB.B(MXGB.B(farming), NMY.B());
						LMY.B(SXGB.B(MXGB.B(farming)), Convert.ToString(identification.S));  
						IMY.B(SXGB.B(MXGB.B(farming)), Convert.ToString(identification.T)); 
					}
				}
				if (identification.Q != 0 && identification.R != 0) { 
					text = Convert.ToString(identification.Q) + Convert.ToString(identification.R);
					if (text.Length == 10) {
						if (MXGB.B(farming) == null) {
							OXGB.B(farming, PXGB.B());
						}
						RXGB.B(MXGB.B(farming), NMY.B());
						LMY.B(QXGB.B(MXGB.B(farming)), Convert.ToString(identification.Q)); 
						IMY.B(QXGB.B(MXGB.B(farming)), Convert.ToString(identification.R));
					} 
				} 
				// contact person  
				if (JS((DataRow)identification, BID.B(22174)).Equals(BID.B(1043522))) {
					// The contact indicator needs the container too, so it is created here when
					// missing.
					if (MXGB.B(farming) == null) {
						OXGB.B(farming, PXGB.B());
					}
					NXGB.B(MXGB.B(farming), ContactPersonIndicator.Item1); 
					LXGB.B(MXGB.B(farming), true);
				} 
			} catch (Exception ) {
			}
			// The three flags become 1 or 0.
			KXGB.B(farming, KT((DataRow)identification, BID.B(22479)) ? 1m : 0m);
			JXGB.B(farming, KT((DataRow)identification, BID.B(22492)) ? 1m : 0m);
			IXGB.B(farming, KT((DataRow)identification, BID.B(22501)) ? 1m : 0m);
			GXGB.B(farming, HXGB.B());
			// The combined-operation indicator is always set to Item2.
			EXGB.B(FXGB.B(farming), CombinedFarmOperationIndicator.Item2);
			// Same default and left-padding to eight characters as BP.
			text = JS((DataRow)identification, BID.B(22216));
			text = text.Length == 0 ? BID.B(1043808) : text;  
			if (text.Length != 8) {
				while (text.Length < 8) {
					text = BID.B(1043447) + text;
				}
			}
			DXGB.B(farming, text);
			text = Convert.ToString(identification.AB);  
			if (text.Length < 2) { 
				text = BID.B(1043447) + text; 
			}
			CXGB.B(farming, text);
			text = ZS(JS((DataRow)identification, BID.B(22271)));
			BXGB.B(farming, UU(text));
			// BID.B(1043574) maps to Item2 and anything else to Item1, both for this indicator and
			// for the one from BID.B(22207).
			AXGB.B(farming, JS((DataRow)identification, BID.B(22185)).Equals(BID.B(1043574)) ? ProductionCycleCompletionIndicator.Item2 : ProductionCycleCompletionIndicator.Item1);  
			if (JS((DataRow)identification, BID.B(22196)).Equals(BID.B(1043522))) {  
				ZWGB.B(farming, ProductionCycleDisasterIndicator.Item1);
				YWGB.B(farming, true);
			} 
			XWGB.B(farming, JS((DataRow)identification, BID.B(22207)).Equals(BID.B(1043574)) ? PublicOfficeAAFCEmployeeIndicator.Item2 : PublicOfficeAAFCEmployeeIndicator.Item1);  
			// Commodities  
			DataRow source; 
			XBB costs;
			costs = MWGB.B(N.KD).Rows[O] as XBB;
			double value;
			int genericCount;
			genericCount = 0; // number of generic lines  
			int stabilityCount=0; // number of stability commodities  
			int investmentCount=0; // number of investment commodities  
			// This first pass over lineMap only counts, so the arrays below can be sized; its
			// conditions must match the filling pass exactly, or an index runs past an array or
			// hits a null one.
			for (int row=0;row<lineMap.GetLength(0);row++) {
				if (lineMap[row, 2] == BID.B(1043441)) {
					source = identification;
				} else if (lineMap[row, 2] == BID.B(1043450)) {
					source = income;
				} else if (lineMap[row, 2] == BID.B(1056660)) {
					source = costs;
				} else {
					source = expenses;
				}
				value=LT(source[lineMap[row, 1]]);
				if ((int)value != 0) {
					// Rows with a digit-led key count as generic lines, except the keys
					// BID.B(1133442) and BID.B(1133451) of map rows 0 and 44; code-column rows
					// count as stability commodities when read from income and as investment
					// commodities otherwise.
					if (Char.IsDigit(lineMap[row, 0].ToCharArray()[0])) {
						if (!lineMap[row, 0].Equals(BID.B(1133442))) {
							if (!lineMap[row, 0].Equals(BID.B(1133451))) {
								genericCount++;
							}
						}
					} else {
						if (lineMap[row, 2].Equals(BID.B(1043450))) {
							stabilityCount++;
						} else {
							investmentCount++;
						}
					}
				}
			}
			// The extra generic line for a zero JC is counted here and filled after the filling
			// loop.
			if (identification.JC == 0) {
				genericCount++;
			}
			int totalCount=0;
			CommodityType[] stabilityCommodities=null;
			CommodityType[] investmentCommodities=null;
			CommodityTotalReturnLineType[] totals=null;
			GenericReturnLineType[] genericLines=null;
			// totals gets one entry per nonempty group, so it has zero, one or two elements,
			// stability first.
			if (stabilityCount!=0) {
				totalCount++;
			}
			if (investmentCount!=0) {
				totalCount++;
			}
			if (totalCount!=0) {
				totals=new CommodityTotalReturnLineType[totalCount];
				if (stabilityCount!=0) {
					stabilityCommodities=new CommodityType[stabilityCount];
				}
				if (investmentCount!=0) {
					investmentCommodities=new CommodityType[investmentCount]; 
				} 
			} 
			if (genericCount!=0) { 
				genericLines=new GenericReturnLineType[genericCount]; 
			} 
			int genericIndex=0; 
			int stabilityIndex=0; 
			int investmentIndex=0; 
			for (int row=0;row<lineMap.GetLength(0);row++) { 
				if (lineMap[row, 2] == BID.B(1043441)) {
					source = identification;
				} else if (lineMap[row, 2] == BID.B(1043450)) {
					source = income;
				} else if (lineMap[row, 2] == BID.B(1056660)) {
					source = costs;
				} else {
					source = expenses;
				}
				value=LT(source[lineMap[row, 1]]);  
				if ((int)value != 0) { 
					value=Math.Round(value, 2);  
					if (Char.IsDigit(lineMap[row, 0].ToCharArray()[0])) {
						if (!lineMap[row, 0].Equals(BID.B(1133442))) { 
							if (!lineMap[row, 0].Equals(BID.B(1133451))) { 
								value=Math.Round(value, 2); 
								// Generic lines take the rounded value through TU, while commodity
								// entries below take only its integer part as text.
								genericLines[genericIndex++] = TU(lineMap[row, 0], value); 
							}
						}
					} else { 
						CommodityType commodity = WWGB.B();
						VWGB.B( commodity, Convert.ToString( (int)value) ); 
						string code;
						// The code comes from the row's own column and is left-padded to three
						// characters, as in BP.
						code = source[lineMap[row,0]].ToString();
						while (code.Length<3) {
							code = BID.B(1043447) + code;
						}
						UWGB.B( commodity, code ); 
						if (lineMap[row, 2].Equals(BID.B(1043450))) { 
							stabilityCommodities[stabilityIndex++] = commodity; 
						} else { 
							investmentCommodities[investmentIndex++] = commodity; 
						}
					} 
				}
			}
			// Fills the slot counted for a zero JC, using key BID.B(1050436) with value 1.
			if (identification.JC == 0) {
				genericLines[genericIndex++] = TU(BID.B(1050436), 1d);
			}
			if (totalCount != 0) {
				int totalIndex = 0;
				if (stabilityCount!=0) {
					totals[totalIndex] = TWGB.B();
					SWGB.B(totals[totalIndex], stabilityCommodities);  
					RWGB.B(totals[totalIndex], CommodityTotalFieldCode.Item9950);
					// The stability group total is income.ID and the investment total is
					// expenses.TB, tagged Item9950 and Item9960.
					QWGB.B(totals[totalIndex], Convert.ToString(income.ID));
					totalIndex++;  
				} 
				if (investmentCount!=0) { 
					totals[totalIndex] = TWGB.B(); 
					SWGB.B(totals[totalIndex], investmentCommodities); 
					RWGB.B(totals[totalIndex], CommodityTotalFieldCode.Item9960);
					QWGB.B(totals[totalIndex], Convert.ToString(expenses.TB)); 
				} 
				// totals and genericLines are attached only when their groups are nonempty, so no
				// null array is set from here.
				PWGB.B(farming, totals); 
			} 
			if (genericCount!=0) { 
				OWGB.B(farming, genericLines);
			} 
			// Finally the farming object is set on financialData together with the choice type
			// naming it.
			RKY.B(financialData, farming);
			PKY.B(financialData, ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData);
		}
	}
}
