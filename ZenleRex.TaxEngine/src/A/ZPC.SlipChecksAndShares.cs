/*
 * Builds the slip figures for ZPC, a partial class over YPC. HQ, IQ, JQ, KQ, LQ, MQ and NQ each
 * read rows from a source table fetched through N.ND and write them through N.AE, in some cases
 * scaled by a share. GQ runs NEB and then FQ, which runs OEB; these two gather amounts from
 * several tables. Every transfer returns at once when N.JD is set. Most of them first reset the
 * non-null target cells they own to 0d, so a rerun replaces earlier results instead of adding to
 * them. RO and UO gather check messages, and PEB and QEB add up component amounts into IF and a
 * slip row.
 */
using System;
using ZenleRex.TaxEngine;
using ZenleRex.Util;
using System.Collections.Specialized;
using ZenleRex.Scanning;
using System.Data;

namespace A {
	public partial class ZPC : YPC {
		/// <summary>
		/// Starts from base.RO and appends one QPC.H message per failed check. The checks are
		/// independent, so several messages can be added in one call.
		/// </summary>
		protected override StringCollection RO {
			get {
				StringCollection messages = base.RO;
				if(LS(Q.SD)) {
					if(NS(IS(BID.B(197), BID.B(3640)))) {
						messages.Add(QPC.H(OPC.FH));
					}
				}
				// Compares one amount against the sum V.D + V.F + CB.ZB and adds OPC.MH when it is
				// larger.
				if(IS(BID.B(197), BID.B(3612)) > V.D + V.F + CB.ZB) {
					messages.Add(QPC.H(OPC.MH));
				}
				if(LS(IS(BID.B(197), BID.B(5065)))) {
					if(NS(V.D)) {
						if(NS(CB.ZB)) {
							messages.Add(QPC.H(OPC.NH));
						}
					}
				}
				// The threshold 2000 is a fixed literal. The message is added only when the amount
				// exceeds it and NS(Q.SD) also holds.
				if(IS(BID.B(197), BID.B(5065)) > 2000) {
					if(NS(Q.SD)) {
						messages.Add(QPC.H(OPC.OH));
					}
				}
				// hasAmounts is true if LS holds for any of the five V fields. It picks which of
				// the two opposite checks below can add a message, so at most one of PH and QH is
				// added.
				bool hasAmounts = LS(V.DB) || LS(V.HB) || LS(V.JB) || LS(V.LB) || LS(V.OB);
				if(hasAmounts) {
					if(NS(IS(BID.B(197), BID.B(5101)))) {
						messages.Add(QPC.H(OPC.PH));
					}
				}
				if(!hasAmounts) {
					if(LS(IS(BID.B(197), BID.B(5101)))) {
						messages.Add(QPC.H(OPC.QH));
					}
				}
				return messages;
			}
		}
		/// <summary>
		/// Runs the RO checks and then DEB on the same collection. An exception from DEB becomes
		/// one more message, prefixed by BID.B(1053950), instead of propagating. An exception
		/// thrown inside RO itself is not caught here.
		/// </summary>
		protected override StringCollection UO {
			get {
				StringCollection messages = RO;
				try {
					DEB(messages);
				} catch(Exception ex) {
					messages.Add(BID.B(1053950) + ex.Message);
				}
				return messages;
			}
		}
		public override void IP(bool A) {
		}
		/// <summary>
		/// Stores both totals and their difference in KF and returns that difference. For example,
		/// KF.C = 500 and KF.D = 120 give KF.E = 380.
		/// </summary>
		private double MEB {
			get {
				KF.C = BT((DataTable)QGZ.B(FF), BID.B(19242));
				KF.D = BT((DataTable)KWY.B(N.KD), BID.B(19433));
				KF.E = KF.C - KF.D;
				return KF.E;
			}
		}
		/// <summary>
		/// When NS holds for the looked-up value, S.P is returned as is. Otherwise the result is IT
		/// applied to R.L and the fixed rate 0.165.
		/// </summary>
		protected override double WP {
			get {
				if(NS(IS(BID.B(1632), BID.B(38608)))) {
					return S.P;
				}
				return IT(R.L, 0.165);
			}
		}
		protected override void HQ() {
			if(N.JD) {
				return;
			}
			// The reset runs on the table from RGZ.B(FF), while the copy writes through N.AE under
			// key BID.B(56387).
			DataTable source = N.ND(BID.B(2368));
			DataTable target = RGZ.B(FF);
			for(int i = 0; i < target.Rows.Count; i++) {
				// Only non-null cells are set to 0d, so cells that were never filled stay null
				// rather than becoming zeros.
				if(!target.Rows[i].IsNull(target.Columns[BID.B(19242)])) {
					target.Rows[i][BID.B(19242)] = 0d;
				}
			}
			for(int i = 0; i < source.Rows.Count; i++) {
				object value = N.UE(BID.B(2368), BID.B(12212), i);
				// A null from N.UE skips the write, leaving the target cell as the reset left it.
				if(value != null) {
					N.AE(BID.B(56387), BID.B(19242), i, value);
				}
				value = N.UE(BID.B(2368), BID.B(4820), i);
				if(value != null) {
					N.AE(BID.B(56387), BID.B(4820), i, value);
				}
			}
		}
		protected override void IQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(2398));
			DataTable target = GGZ.B(FF);
			for(int i = 0; i < target.Rows.Count; i++) {
				// The four reset columns are exactly the four value columns the copy loop below
				// writes; column 4820 is copied but not reset.
				string[] columns = new string[4] { BID.B(19266), BID.B(59505), BID.B(19299), BID.B(19345) };
				foreach(string column in columns) {
					if(!target.Rows[i].IsNull(target.Columns[column])) {
						target.Rows[i][column] = 0d;
					}
				}
			}
			for(int i = 0; i < source.Rows.Count; i++) {
				object value = N.UE(BID.B(2398), BID.B(12186), i);
				if(value != null) {
					N.AE(BID.B(56348), BID.B(19266), i, value);
				}
				value = N.UE(BID.B(2398), BID.B(12199), i);
				if(value != null) {
					N.AE(BID.B(56348), BID.B(59505), i, value);
				}
				value = N.UE(BID.B(2398), BID.B(12212), i);
				if(value != null) {
					N.AE(BID.B(56348), BID.B(19299), i, value);
				}
				value = N.UE(BID.B(2398), BID.B(13168), i);
				if(value != null) {
					N.AE(BID.B(56348), BID.B(19345), i, value);
				}
				value = N.UE(BID.B(2398), BID.B(4820), i);
				if(value != null) {
					N.AE(BID.B(56348), BID.B(4820), i, value);
				}
			}
		}
		protected override void JQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(1546));
			DataTable target = HGZ.B(FF);
			for(int i = 0; i < target.Rows.Count; i++) {
				// Rows for which KT holds on column 58930 are skipped here and in the copy loop,
				// so their values survive the recalculation.
				if(!KT(target.Rows[i], BID.B(58930))) {
					string[] columns = new string[7] { BID.B(19288), BID.B(19356), BID.B(19299), BID.B(19310), BID.B(19321), BID.B(19345), BID.B(19367) };
					foreach(string column in columns) {
						if(!target.Rows[i].IsNull(target.Columns[column])) {
							target.Rows[i][column] = 0d;
						}
					}
				}
			}
			for(int i = 0; i < source.Rows.Count; i++) {
				// The i >= target.Rows.Count test comes first so that KT is never called on a row
				// index that does not exist. Source rows beyond the target's current rows are
				// always written.
				if(i >= target.Rows.Count || !KT(target.Rows[i], BID.B(58930))) {
					// The share is stored as a percentage and turned into a fraction here. For
					// example, 50 gives 0.5 and 150 gives 1.5, which is then limited to 1. A
					// negative share becomes 0, and when PS(share, 0) holds the share becomes 1.
					double share = N.QE(BID.B(1546), BID.B(36897), i) / 100;
					if(share < 0) {
						share = 0;
					} else if(PS(share, 0) || share > 1) {
						share = 1;
					}
					double amount = N.QE(BID.B(1546), BID.B(2765), i) * share;
					N.AE(BID.B(56366), BID.B(19288), i, amount);
					amount = N.QE(BID.B(1546), BID.B(2817), i) * share;
					N.AE(BID.B(56366), BID.B(19356), i, amount);
					amount = N.QE(BID.B(1546), BID.B(2778), i) * share;
					N.AE(BID.B(56366), BID.B(19299), i, amount);
					amount = N.QE(BID.B(1546), BID.B(3439), i) * share;
					N.AE(BID.B(56366), BID.B(19310), i, amount);
					amount = N.QE(BID.B(1546), BID.B(2791), i) * share;
					N.AE(BID.B(56366), BID.B(19321), i, amount);
					// Column 19345 receives the sum of two scaled source columns.
					amount = N.QE(BID.B(1546), BID.B(2804), i) * share + N.QE(BID.B(1546), BID.B(12136), i) * share;
					N.AE(BID.B(56366), BID.B(19345), i, amount);
					amount = N.QE(BID.B(1546), BID.B(2830), i) * share;
					N.AE(BID.B(56366), BID.B(19367), i, amount);
					// The value in column 4820 is copied through N.SE without the share applied.
					N.AE(BID.B(56366), BID.B(4820), i, N.SE(BID.B(1546), BID.B(4820), i));
				}
			}
		}
		protected override void KQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(2283));
			DataTable target = SWY.B(FF);
			for(int i = 0; i < target.Rows.Count; i++) {
				if(!KT(target.Rows[i], BID.B(58930))) {
					string[] columns = new string[12] { BID.B(19242), BID.B(19266), BID.B(54889), BID.B(58941), BID.B(19299), BID.B(19310), BID.B(19288), BID.B(19345), BID.B(19356), BID.B(19367), BID.B(19378), BID.B(19389) };
					foreach(string column in columns) {
						if(!target.Rows[i].IsNull(target.Columns[column])) {
							target.Rows[i][column] = 0d;
						}
					}
				}
			}
			for(int i = 0; i < source.Rows.Count; i++) {
				if(i >= target.Rows.Count || !KT(target.Rows[i], BID.B(58930))) {
					double share = N.QE(BID.B(2283), BID.B(36897), i) / 100;
					// This share rule replaces only the PS(share, 0) case and values above 1 with
					// 1; there is no separate clamp for negative shares.
					if(PS(share, 0) || share > 1) {
						share = 1;
					}
					double firstAmount = N.QE(BID.B(2283), BID.B(13421), i) * share;
					double secondAmount = N.QE(BID.B(2283), BID.B(12012), i) * share;
					N.AE(BID.B(56287), BID.B(19356), i, firstAmount + secondAmount);
					// Two of the written columns divide the scaled amounts by UE and VE. Column
					// 19367 combines them: with firstAmount 200, UE 2, CF 0.5, secondAmount 100
					// and VE 4, it gets 100 × 0.5 + 25 × 0.1 = 52.5.
					N.AE(BID.B(56287), BID.B(54889), i, firstAmount / UE);
					N.AE(BID.B(56287), BID.B(58941), i, secondAmount / VE);
					N.AE(BID.B(56287), BID.B(19367), i, firstAmount / UE * CF + secondAmount / VE * 0.1);
					// Column 19242 takes the difference of two source columns, scaled by the
					// share.
					double amount = (N.QE(BID.B(2283), BID.B(11416), i) - N.QE(BID.B(2283), BID.B(13142), i)) * share;
					N.AE(BID.B(56287), BID.B(19242), i, amount);
					amount = (N.QE(BID.B(2283), BID.B(11986), i) + N.QE(BID.B(2283), BID.B(13023), i)) * share;
					N.AE(BID.B(56287), BID.B(19345), i, amount);
					amount = N.QE(BID.B(2283), BID.B(2856), i) * share;
					N.AE(BID.B(56287), BID.B(19266), i, amount);
					amount = N.QE(BID.B(2283), BID.B(11429), i) * share;
					N.AE(BID.B(56287), BID.B(19299), i, amount);
					N.AE(BID.B(56287), BID.B(19310), i, N.QE(BID.B(2283), BID.B(11934), i) * share + N.QE(BID.B(2283), BID.B(40032), i) * share);
					amount = N.QE(BID.B(2283), BID.B(11999), i) * share;
					N.AE(BID.B(56287), BID.B(19288), i, amount);
					amount = N.QE(BID.B(2283), BID.B(12173), i) * share;
					N.AE(BID.B(56287), BID.B(19378), i, amount);
					amount = N.QE(BID.B(2283), BID.B(12186), i) * share;
					N.AE(BID.B(56287), BID.B(19389), i, amount);
					N.AE(BID.B(56287), BID.B(4820), i, N.SE(BID.B(2283), BID.B(4820), i));
				}
			}
		}
		protected override void LQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(2453));
			DataTable target = MGZ.B(FF);
			for(int i = 0; i < target.Rows.Count; i++) {
				if(!KT(target.Rows[i], BID.B(58930))) {
					// Both the reset and the copy cover only columns 4820 and 19242, and both skip
					// rows for which KT holds on 58930.
					string[] columns = new string[2] { BID.B(4820), BID.B(19242) };
					foreach(string column in columns) {
						if(!target.Rows[i].IsNull(target.Columns[column])) {
							target.Rows[i][column] = 0d;
						}
					}
				}
			}
			for(int i = 0; i < source.Rows.Count; i++) {
				if(i >= target.Rows.Count || !KT(target.Rows[i], BID.B(58930))) {
					object value = N.UE(BID.B(2453), BID.B(2739), i);
					if(value != null) {
						N.AE(BID.B(56380), BID.B(19242), i, value);
					}
					value = N.UE(BID.B(2453), BID.B(4820), i);
					if(value != null) {
						N.AE(BID.B(56380), BID.B(4820), i, value);
					}
				}
			}
		}
		protected override void MQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(1562));
			TaxQCDataRep.RL18DataTable target = SGZ.B(FF);
			// Each listed column is copied under the same name from source key 1562 to target key
			// 56296. Null values are skipped and there is no reset beforehand.
			string[] columns = new string[8] { BID.B(4820), BID.B(37342), BID.B(2778), BID.B(2791), BID.B(2804), BID.B(2843), BID.B(11416), BID.B(37351) };
			for(int i = 0; i < source.Rows.Count; i++) {
				foreach(string column in columns) {
					object value = N.UE(BID.B(1562), column, i);
					if(value != null) {
						N.AE(BID.B(56296), column, i, value);
					}
				}
			}
		}
		protected override void NQ() {
			if(N.JD) {
				return;
			}
			DataTable source = N.ND(BID.B(1573));
			TaxQCDataRep.RL15DataTable target = TGZ.B(FF);
			// The two arrays are matched by position: sourceColumns[c] is written to
			// targetColumns[c]. They must stay the same length and order.
			string[] sourceColumns = new string[2] { BID.B(4820), BID.B(13627) };
			string[] targetColumns = new string[2] { BID.B(4820), BID.B(3439) };
			for(int i = 0; i < source.Rows.Count; i++) {
				for(int c = 0; c < sourceColumns.Length; c++) {
					object value = N.UE(BID.B(1573), sourceColumns[c], i);
					if(value != null) {
						N.AE(BID.B(56278), targetColumns[c], i, value);
					}
				}
			}
		}
		/// <summary>
		/// NEB must run before FQ, which in turn runs OEB. Both steps are skipped when N.JD is set.
		/// </summary>
		protected override void GQ() {
			if(N.JD) {
				return;
			}
			NEB();
			FQ();
		}
		protected override void FQ() {
			if(N.JD) {
				return;
			}
			OEB();
		}
		private void NEB() {
			// Does nothing unless both CG and DG exist. Columns are checked for existence before
			// they are reset, since either table may lack some of them.
			if(CG == null || DG == null) {
				return;
			}
			for(int i = 0; i < CG.Rows.Count; i++) {
				string[] columns = new string[3] { BID.B(19288), BID.B(19411), BID.B(19422) };
				foreach(string column in columns) {
					if(CG.Columns[column] != null) {
						if(!CG.Rows[i].IsNull(CG.Columns[column])) {
							CG.Rows[i][column] = 0d;
						}
					}
				}
			}
			for(int i = 0; i < DG.Rows.Count; i++) {
				// These ten DG columns are the same set the row loop below writes under key 56314,
				// so values from an earlier run are cleared first.
				string[] columns = new string[10] { BID.B(59048), BID.B(59061), BID.B(59230), BID.B(59100), BID.B(59087), BID.B(59308), BID.B(59321), BID.B(59191), BID.B(1053983), BID.B(1053996) };
				foreach(string column in columns) {
					if(DG.Columns[column] != null) {
						if(!DG.Rows[i].IsNull(column)) {
							DG.Rows[i][column] = 0d;
						}
					}
				}
			}
			{
				// The loop length is the largest row count among WF, YF, VF and YTY.B(N.KD), so
				// every source row is visited. Reads for rows that a shorter table lacks go
				// through N.QE.
				int rowCount = WF.Rows.Count;
				if(rowCount < YF.Rows.Count) {
					rowCount = YF.Rows.Count;
				}
				if(rowCount < VF.Rows.Count) {
					rowCount = VF.Rows.Count;
				}
				if(rowCount < YTY.B(N.KD).Rows.Count) {
					rowCount = YTY.B(N.KD).Rows.Count;
				}
				double amount = 0;
				for(int row = 0; row < rowCount; row++) {
					amount = N.QE(BID.B(2296), BID.B(12012), row) + N.QE(BID.B(1528), BID.B(2843), row);
					// Each amount is written only when LS holds for it; otherwise the cell keeps
					// its reset 0d or stays null.
					if(LS(amount)) {
						N.AE(BID.B(994), BID.B(19288), row, amount);
					}
					amount = N.QE(BID.B(2296), BID.B(13318), row);
					if(LS(amount)) {
						N.AE(BID.B(994), BID.B(19411), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(3235), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59048), row, amount);
					}
					amount = N.QE(BID.B(2296), BID.B(3220), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59061), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(49655), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59230), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(14839), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59100), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(54196), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59087), row, amount);
					}
					amount = N.QE(BID.B(2296), BID.B(4917), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59308), row, amount);
					}
					amount = N.QE(BID.B(2296), BID.B(13198), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59321), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(49474), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(59191), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(15079), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(1053983), row, amount);
					}
					amount = N.QE((DataTable)YTY.B(N.KD), BID.B(2778), row) + N.QE((DataTable)YTY.B(N.KD), BID.B(2791), row) + N.QE((DataTable)YTY.B(N.KD), BID.B(2817), row) + N.QE((DataTable)YTY.B(N.KD), BID.B(2843), row);
					if(LS(amount)) {
						N.AE(BID.B(56314), BID.B(1053996), row, amount);
					}
				}
				// Adds up 22 columns per DG row, skipping null cells, and writes the total to
				// column 19422 under key 994. It has to come after the loop above, because eight
				// of those columns (59087, 59100, 59191, 59230, 59308, 59321, 1053983 and 1053996)
				// were just written under the same key 56314.
				for(int row = 0; row < DG.Rows.Count; row++) {
					string[] totalColumns = new string[22] { BID.B(59074), BID.B(59087), BID.B(59100), BID.B(59113), BID.B(59139), BID.B(59152), BID.B(59165), BID.B(59178), BID.B(59191), BID.B(59204), BID.B(59217), BID.B(59230), BID.B(59243), BID.B(59256), BID.B(1053996), BID.B(59269), BID.B(59282), BID.B(59295), BID.B(59308), BID.B(59321), BID.B(1053983), BID.B(59347) };
					double total = 0;
					foreach(string column in totalColumns) {
						if(!DG.Rows[row].IsNull(column)) {
							total += N.QE(BID.B(56314), column, row);
						}
					}
					if(LS(total)) {
						N.AE(BID.B(994), BID.B(19422), row, total);
					}
				}
			}
		}
		private void OEB() {
			if(BG == null) {
				return;
			}
			for(int i = 0; i < BG.Rows.Count; i++) {
				// The twelve reset columns are the same set the row loop writes under key 56323.
				// Rows for which KT holds on 58930 keep their values.
				if(!KT(BG.Rows[i], BID.B(58930))) {
					string[] columns = new string[12] { BID.B(19242), BID.B(54674), BID.B(59387), BID.B(54889), BID.B(58941), BID.B(19288), BID.B(19299), BID.B(19310), BID.B(19321), BID.B(19345), BID.B(19389), BID.B(19422) };
					foreach(string column in columns) {
						if(!BG.Rows[i].IsNull(BG.Columns[column])) {
							BG.Rows[i][column] = 0d;
						}
					}
				}
			}
			{
				// The loop length is the largest row count among WF, YF, XF, ZF and AG.
				int rowCount = WF.Rows.Count;
				if(rowCount < YF.Rows.Count) {
					rowCount = YF.Rows.Count;
				}
				if(rowCount < XF.Rows.Count) {
					rowCount = XF.Rows.Count;
				}
				if(rowCount < ZF.Rows.Count) {
					rowCount = ZF.Rows.Count;
				}
				if(rowCount < AG.Rows.Count) {
					rowCount = AG.Rows.Count;
				}
				double amount = 0;
				for(int row = 0; row < rowCount; row++) {
					// The KT skip applies only to rows that already exist in BG. Rows past its end
					// are always computed.
					if(row < BG.Rows.Count) {
						if(KT(BG.Rows[row], BID.B(58930))) {
							continue;
						}
					}
					amount = N.QE(BID.B(2296), BID.B(2791), row) + N.QE((DataTable)XTY.B(N.KD), BID.B(54147), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19242), row, amount);
					}
					amount = N.QE((DataTable)XTY.B(N.KD), BID.B(50290), row) + N.QE(BID.B(2434), BID.B(2791), row) + N.QE(BID.B(2415), BID.B(2791), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(54674), row, amount);
					}
					amount = N.QE(BID.B(2296), BID.B(11429), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(59387), row, amount);
					}
					amount = N.QE(BID.B(2351), BID.B(2778), row) + N.QE(BID.B(2351), BID.B(3439), row) + N.QE(BID.B(2351), BID.B(2791), row) + N.QE(BID.B(2351), BID.B(2804), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(54889), row, amount);
					}
					amount = N.QE(BID.B(2351), BID.B(2817), row) + N.QE(BID.B(2434), BID.B(2856), row) + N.QE(BID.B(2296), BID.B(2817), row) + N.QE(BID.B(2296), BID.B(49905), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(58941), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(2817), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19288), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(2843), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19310), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(11934), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19389), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(11947), row) + N.QE(BID.B(2415), BID.B(2843), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19321), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(11973), row) + N.QE(BID.B(2415), BID.B(2856), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19345), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(12186), row) + N.QE(BID.B(2415), BID.B(2817), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19299), row, amount);
					}
					amount = N.QE(BID.B(2434), BID.B(11960), row);
					if(LS(amount)) {
						N.AE(BID.B(56323), BID.B(19422), row, amount);
					}
				}
			}
		}
		private double PEB {
			get {
				// Works on the first row of UGZ.B(FF) as a CVC. Each component for which !NS holds
				// sets code: the first such component sets its own number from 1 to 7, and any
				// later one changes code to 19. For example, if only slip.E passes, code is 3; if
				// slip.C and slip.E both pass, code goes 1 and then 19.
				TaxQCDataRep.CVC slip = UGZ.B(FF).Rows[0] as TaxQCDataRep.CVC;
				int code = 0;
				slip.C = BT((DataTable)MGZ.B(FF), BID.B(19277)) + BT((DataTable)GVY.B(FF), BID.B(59295));
				if(!NS(slip.C)) {
					code = 1;
				}
				slip.D = BT((DataTable)MGZ.B(FF), BID.B(19299));
				if(!NS(slip.D)) {
					code = code == 0 ? 2 : 19;
				}
				slip.E = BT((DataTable)MGZ.B(FF), BID.B(19288));
				if(!NS(slip.E)) {
					code = code == 0 ? 3 : 19;
				}
				slip.F = BT((DataTable)MGZ.B(FF), BID.B(19378));
				if(!NS(slip.F)) {
					code = code == 0 ? 4 : 19;
				}
				// slip.G is not assigned in this getter; its current value is used for the code
				// and for the returned sum.
				if(!NS(slip.G)) {
					code = code == 0 ? 5 : 19;
				}
				// slip.H takes the CUY total only when NS holds for the MGZ 19277 total; otherwise
				// it is 0.
				if(NS(BT((DataTable)MGZ.B(FF), BID.B(19277)))) {
					slip.H = BT((DataTable)CUY.B(N.KD), BID.B(2726));
				} else {
					slip.H = 0;
				}
				if(!NS(slip.H)) {
					code = code == 0 ? 6 : 19;
				}
				slip.I = BT((DataTable)NTY.B(N.KD), BID.B(11416));
				if(!NS(slip.I)) {
					code = code == 0 ? 7 : 19;
				}
				IF.UC = code;
				// IF.ZE leaves out slip.G, while the returned value includes it, so the two differ
				// by slip.G.
				IF.ZE = slip.C + slip.H + slip.I + slip.E + slip.D + slip.F;
				return slip.C + slip.D + slip.E + slip.F + slip.G + slip.H + slip.I;
			}
		}
		private double QEB {
			get {
				// Uses the same code scheme as PEB, with numbers 1 to 5 for the first IF component
				// for which !NS holds and 9 once a second one does. Only TB and UB are recomputed
				// here; SB, VB and XB are read as they stand.
				int code = 0;
				if(!NS(IF.SB)) {
					code = 1;
				}
				IF.TB = BT((DataTable)GVY.B(FF), BID.B(59230));
				if(!NS(IF.TB)) {
					code = code == 0 ? 2 : 9;
				}
				IF.UB = BT((DataTable)GGZ.B(FF), BID.B(59518));
				if(!NS(IF.UB)) {
					code = code == 0 ? 3 : 9;
				}
				if(!NS(IF.VB)) {
					code = code == 0 ? 4 : 9;
				}
				if(!NS(IF.XB)) {
					code = code == 0 ? 5 : 9;
				}
				IF.QB = code;
				return IF.SB + IF.TB + IF.UB + IF.VB + IF.XB;
			}
		}
	}
}
