/*
 * Recomputes and exports one row of a tax annex. The constructor binds a main row (VD) and a
 * detail row (details) taken from two tables at the same index. RGB (also reached through FN)
 * fills the detail row's derived amounts and per-line taxes, then a chain of totals on VD; QGB
 * reads taxTotal, which stays 0 until RGB has run. IN validates, and RN and SN serialise the
 * values RGB wrote, as carriage-return-ended tagged lines and as one concatenated string. The
 * static NGB separately copies a row from a form into the target that XCD.ZB returns.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;

using ZenleRex;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A {
	/**
	 * Decizia 785/2005                (Profit)
	 * */
	public class RZB : SR {
		public static int PL = 12;
		/// <summary>
		/// Count of numbered detail lines, 1 through UD. Per-line column names are built by
		/// appending the line number to a base name.
		/// </summary>
		protected static int UD = 6;
		/// <summary>
		/// Codes accepted on a detail line, matched by exact double equality, so 10.1, 43.1 and
		/// 43.2 are distinct from 10 and 43. RGB keeps a parallel processed[] array over it to
		/// catch a code entered on two lines.
		/// </summary>
		protected static double[] BE = {1,2,3,4,5,6,7,8,9,10,10.1,11,12,13,14,16,17,18,20,21,22,23,25,26,27,28,29,30,31,32,33,34,35,37,38,39,40,41,42,43,43.1,43.2,44,45,46,50,52};
		/// <summary>
		/// Each row holds an output code, the column to read and a source flag. Rows whose flag
		/// equals HDD.B(483) read from VD and the others from details. RN and SN both walk every
		/// row.
		/// </summary>
		private static string[,] annexCodes = new string[31,3] {
				{HDD.B(827396), 		HDD.B(827405), 		HDD.B(483)},
				{HDD.B(17570), 		HDD.B(17579), 		HDD.B(483)},
				{HDD.B(17590), 		HDD.B(17599), 		HDD.B(483)},
				{HDD.B(17772), 		HDD.B(17781), 		HDD.B(483)},
				{HDD.B(17872), 		HDD.B(17881), 		HDD.B(483)},
				{HDD.B(17892), 		HDD.B(17901), 		HDD.B(483)},
				{HDD.B(17912), 		HDD.B(17921), 		HDD.B(483)},
				{HDD.B(17932), 		HDD.B(17941), 		HDD.B(483)},
				{HDD.B(17963), 		HDD.B(17972), 		HDD.B(483)},
				{HDD.B(17983), 		HDD.B(17992), 		HDD.B(483)},
				{HDD.B(18023), 		HDD.B(18032), 		HDD.B(483)},
				{HDD.B(18043), 		HDD.B(18052), 		HDD.B(483)},
				{HDD.B(18083), 		HDD.B(18092), 		HDD.B(483)},
				{HDD.B(8907), 		HDD.B(18103), 		HDD.B(483)},
				{HDD.B(18114), 		HDD.B(18123), 		HDD.B(483)},
				{HDD.B(18134), 		HDD.B(18143), 		HDD.B(483)},
				{HDD.B(827416), 		HDD.B(827425), 		HDD.B(483)},
				{HDD.B(18203), 		HDD.B(827436), 		HDD.B(483)},
				{HDD.B(18265), 		HDD.B(18274), 		HDD.B(483)},
				{HDD.B(827447), 		HDD.B(47781), 		HDD.B(483)},
				{HDD.B(827456), 		HDD.B(47792), 		HDD.B(483)},
				{HDD.B(18174), 		HDD.B(18183), 		HDD.B(483)},
				{HDD.B(18225), 		HDD.B(18234), 		HDD.B(483)},
				{HDD.B(18245), 		HDD.B(18254), 		HDD.B(483)},
				{HDD.B(10698), 		HDD.B(18285), 		HDD.B(483)},
				{HDD.B(18358), 		HDD.B(18367), 		HDD.B(486)},
				{HDD.B(18378), 		HDD.B(18387), 		HDD.B(486)},
				{HDD.B(18398), 		HDD.B(18407), 		HDD.B(486)},
				{HDD.B(18418), 		HDD.B(18427), 		HDD.B(486)},
				{HDD.B(18438), 		HDD.B(18447), 		HDD.B(486)},
				{HDD.B(18458), 		HDD.B(18467), 		HDD.B(486)}};

		protected MUC VD;
		private NUC details;
		protected int QL;
		/// <summary>
		/// Set by RGB to the sum of the per-line tax columns and read by QGB.
		/// </summary>
		private double taxTotal;

		/**
		 * constructor
		 * @param form parent edit form
		 * @param row
		 * */
		public RZB(ZJC form, int row) : base(form) {
			// The rows are cast with as, so a row of another type leaves the field null. RGB
			// checks both fields for null before using them.
			VD = QQO.B(J.JD).Rows[row] as MUC;
			details = PQO.B(J.JD).Rows[row] as NUC;
			this.VD.R = HDD.B(10226);
			QL = row;
		}

		protected int DE{
			get {
				return QL;
			}
		}

		protected virtual bool VP{
			get {
				return false;
			}
		}

		/**
		 * completeaza tag-ul informativ
		 * @param form
		 * */
		public static void NGB(ZJC form, int row){
			// Nothing is copied unless form.FC is true.
			if (!form.FC) {
				return ;
			}
			ZJC target = XCD.ZB(form.GC);
			MUC mainRow = QQO.B(form.JD).Rows[row] as MUC;
			NUC detailRow = PQO.B(form.JD).Rows[row] as NUC;
			try {
				// RD(true) opens the writes into target, and the finally block always closes them
				// with SD(), even when copying throws.
				target.RD(true);
				// These columns are not copied. The finally block writes HDD.B(17309) and
				// HDD.B(454) itself, and HDD.B(353) can be set from the suffixed column below.
				string[] skipped = {HDD.B(454),HDD.B(17309),HDD.B(17277),HDD.B(17284),HDD.B(17291),HDD.B(353)};
				foreach (DataColumn column in mainRow.Table.Columns) {
					bool found = false;
					foreach (string name in skipped) {
						if (name.Equals(column.ColumnName)) {
							found = true;
						}
					}
					if (! found) {
						target.ZD(HDD.B(1633), column.ColumnName, row, form.TE(HDD.B(1633), column.ColumnName, row));
					}
				}
				foreach (DataColumn column in detailRow.Table.Columns) {
					target.ZD(HDD.B(26393), column.ColumnName, row, form.TE(HDD.B(26393), column.ColumnName, row));
				}
				// The code read from target is compared with S, Y, EB and KB in that order, each
				// only when its guard (EF, QF, CG, OG) is false. The first match picks the suffix.
				// With no match the suffix stays empty and the block below is skipped.
				string code = target.RE(HDD.B(437), HDD.B(17108));
				string suffix = "";
				if (!mainRow.EF() && mainRow.S.Equals(code)) {
					suffix = HDD.B(483);
				} else if (!mainRow.QF() && mainRow.Y.Equals(code)) {
					suffix = HDD.B(486);
				} else if (!mainRow.CG() && mainRow.EB.Equals(code)) {
					suffix = HDD.B(7101);
				} else if (!mainRow.OG() && mainRow.KB.Equals(code)) {
					suffix = HDD.B(17393);
				}
				if (suffix.Length != 0) {
					// Column names are prefix plus suffix plus ending. The last write reads the
					// suffixed value back from form through PE and stores it in the unsuffixed
					// column.
					target.ZD(HDD.B(1633), HDD.B(6087) + suffix + HDD.B(827260), row, form.RE(HDD.B(437), HDD.B(17108)));
					target.ZD(HDD.B(1633), HDD.B(6087) + suffix + HDD.B(827271), row, form.RE(HDD.B(437), HDD.B(17127)));
					target.ZD(HDD.B(1633), HDD.B(6087) + suffix + HDD.B(19537), row, mainRow.B);
					target.ZD(HDD.B(1633), HDD.B(6087) + suffix + HDD.B(353), row, mainRow.Q);
					target.ZD(HDD.B(1633), HDD.B(353), row, form.PE(HDD.B(1633), HDD.B(6087) + suffix + HDD.B(353), row));
				}
			}
			catch (Exception) {
			}
			finally {
				target.SD();
				// If the middle value is empty, the two outer values are joined by HDD.B(371)
				// alone. Otherwise the middle is wrapped in that separator on both sides, giving
				// first, separator, middle, separator, last.
				string middle = target.RE(HDD.B(437), HDD.B(15527));
				if (middle.Length == 0) {
					middle = HDD.B(371);
				} else {
					middle = HDD.B(371) + middle + HDD.B(371);
				}
				target.ZD(HDD.B(1633), HDD.B(17309), row, target.RE(HDD.B(437), HDD.B(17108)) + middle + target.RE(HDD.B(437), HDD.B(17127)));
				target.ZD(HDD.B(1633), HDD.B(454), row, target.OE(HDD.B(437), HDD.B(454)));
				target.WD(HDD.B(1633), HDD.B(43361), row, HDD.B(10226));
			}
		}//NGB

		/// <summary>
		/// Any value that cannot be converted, including a missing cell, becomes 0.
		/// </summary>
		private double ToNumber(object value){
			double result = 0;
			try {
				result=Convert.ToDouble(value);
			}
			catch (Exception) {
				result = 0;
			}
			return result;
		}

		/**
		 * verifica daca suma se imparte la 2
		 * @param row numarul randului
		 * @param amount suma de impartit
		 * */
		protected bool GY(int row,double amount){
			// The line's code is truncated to int, so 43.2 is tested as 43. Codes 13, 14, 27, 34
			// and 52 are never halved. Code 12 is not halved when QQ(amount, 500.001) holds. Every
			// other code, and an unreadable one (0), returns true.
			switch ((int)ToNumber(details[HDD.B(17044)+row])) {
				case 12:
					if (QQ(amount,500.001)) {
						return false;
					}
					break;
				case 13:
				case 14:
				case 27:
				case 34:
				case 52:
					return false;
			}//switch
			return true;
		}

		/**
		 * procentul aplicabil conform tabelei 2
		 * @param code
		 * @return procentul pentru codul dat
		 * */
		protected double HY(double code){
			// The fractional codes are checked before truncation. Truncated, 43.2 would become 43
			// and get 30 instead of 50. Any code not listed, such as 19, yields 0, so that line
			// produces no tax.
			if (PQ(code,10.1) || PQ(code,43.1)) {
				return 30;
			}
			if (PQ(code,43.2)) {
				return 50;
			}
			int value = (int)code;
			switch (value) {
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
			}//switch
			return 0;
		}//HY

		/// <summary>
		/// These bind the row index QL, so callers pass only the table and column to the inherited
		/// ER and IQ.
		/// </summary>
		protected void OGB(string table,string column,double value){
			ER(table,column,QL,value);
		}

		protected double PGB(string table,string column){
			return IQ(table,column,QL);
		}

		/// <summary>
		/// Empty hook. SumIncome and SumExpenses call it with the per-line column name and the sum
		/// just stored.
		/// </summary>
		protected virtual void WP(string column,double value){
		}

		/**
		 * metoda ce calculeaza suma de sume ale venituri salariale
		 * @param code rand din anexa 6
		 * @param row indexul randului pentru care se aduna sumele
		 * */
		private void SumIncome(double code,int row){
			// Each of six code fields is paired with one amount. Every amount whose code equals
			// the line's code is added, so NC = OC = 5 with ZC = 100 and AD = 50 gives 150 for
			// code 5. The sum is written even when it is 0.
			double sum = 0;
			if (details.NC == code) {
				sum += details.ZC;
			}
			if (details.OC == code) {
				sum += details.AD;
			}
			if (details.PC == code) {
				sum += details.BD;
			}
			if (details.DD == code) {
				sum += details.PD;
			}
			if (details.ED == code) {
				sum += details.QD;
			}
			if (details.FD == code) {
				sum += details.RD;
			}
			OGB(HDD.B(26393), HDD.B(17049) + row, sum);
			WP(HDD.B(17049) + row, sum);
		}

		/**
		 * metoda ce calculeaza suma de sume ale cheltuieli salariale
		 * @param code rand din anexa 6
		 * @param row indexul randului pentru care se aduna sumele
		 * */
		private void SumExpenses(double code,int row){
			// Same matching as SumIncome, over the six expense code fields and the amounts paired
			// with them.
			double sum = 0;
			if (details.TD == code) {
				sum += details.FE;
			}
			if (details.UD == code) {
				sum += details.GE;
			}
			if (details.VD == code) {
				sum += details.HE;
			}
			if (details.JE == code) {
				sum += details.VE;
			}
			if (details.KE == code) {
				sum += details.WE;
			}
			if (details.LE == code) {
				sum += details.XE;
			}
			OGB(HDD.B(26393), HDD.B(17054) + row, sum);
			WP(HDD.B(17054) + row, sum);
		}

		/**
		 * @return true daca exista plata impozitului aferent rezidentilor
		 * */
		public bool QGB{
			get {
				// Resident when the field equals HDD.B(6087). The amount is scaled by Q/100 only
				// for a resident with nonzero Q. The result is true only when VD.UD is negative or
				// NQ(VD.UD) holds and the amount is positive.
				bool resident = JQ(VD, HDD.B(37125)).Equals(HDD.B(6087));
				double amount = taxTotal;
				if (VD.Q != 0) {
					if (resident) {
						amount *= VD.Q / 100;
					}
				}
				if (VD.UD<0 || NQ(VD.UD)) {
					return amount>0;
				}
				return false;
			}
		}//QGB


		/**
		 * construieste anexa 6
		 * @return mesaj de eroare
		 * */
		public override string FN() {
			// Passes a zero available amount, so RGB's top-up step has nothing to add.
			double available = 0;
			return RGB(ref available);
		}
		/// <summary>
		/// available is an extra amount RGB may use to raise VD.PD, and it is reduced by whatever
		/// is used. The method returns HDD.B(1655) when a row is missing, an empty string after a
		/// reported date error, and otherwise HDD.B(2147).
		/// </summary>
		public string RGB(ref double available){
			if (VD==null || details==null) {
				return HDD.B(1655);
			}
			// VD.B is taken from Q.B when it is 0, AE() holds or VD.D is empty.
			if (VD.B == 0 || VD.AE() || VD.D.Length == 0) {
				VD.B = 0;
				VD.B = Q.B;
			}
			string middle = JQ(Q, HDD.B(15527));
			if (middle.Length == 0) {
				middle = HDD.B(371);
			} else {
				middle = HDD.B(371) + middle + HDD.B(371);
			}
			VD.D = Q.C + middle + Q.D;
			string firstDate = JQ(VD, HDD.B(43196));
			// An 8-character date must start with the year ZJC.C. Any other non-empty length is
			// also rejected. On rejection the error goes through J, the date field is cleared and
			// the method stops. The second date is checked the same way.
			if (firstDate.Length==8) {
				if (! firstDate.Substring(0,4).Equals(ZJC.C)) {
					J.FF(SZB.C,TZB.JB,HDD.B(827282)+QL+HDD.B(365));
					VD.E = "";
					return "";
				}
			} else if (firstDate.Length!=0) {
				J.DF(SZB.C, TZB.HB);
				VD.E = "";
				return "";
			}
			string secondDate = JQ(VD, HDD.B(43205));
			if (secondDate.Length==8) {
				if (! secondDate.Substring(0,4).Equals(ZJC.C)) {
					J.FF(SZB.C, TZB.MB,HDD.B(827282)+QL+HDD.B(365));
					VD.F = "";
					return "";
				}
			} else if (secondDate.Length!=0) {
				J.DF(SZB.C, TZB.HB);
				VD.F = "";
				return "";
			}
			// These derived amounts are what SumIncome and SumExpenses read, so they must be
			// filled before the line loop. Each group of three also feeds a subtotal (CD, SD, IE,
			// YE).
			details.ZC = FR(details.TC, details.WC);
			details.AD = FR(details.UC, details.XC);
			details.BD = FR(details.VC, details.YC);
			details.CD = details.ZC + details.AD + details.BD;
			details.PD = FR(details.JD, details.MD);
			details.QD = FR(details.KD, details.ND);
			details.RD = FR(details.LD, details.OD);
			details.SD = details.PD + details.QD + details.RD;
			details.FE = FR(details.ZD, details.CE);
			details.GE = FR(details.AE, details.DE);
			details.HE = FR(details.BE, details.EE);
			details.IE = details.FE + details.GE + details.HE;
			details.VE = FR(details.PE, details.SE);
			details.WE = FR(details.QE, details.TE);
			details.XE = FR(details.RE, details.UE);
			details.YE = details.VE + details.WE + details.XE;

			bool[] processed = new bool[BE.Length];
			for (int i=0; i<BE.Length; i++) {
				processed[i] = false;
			}
			// For a code found in BE for the first time, the line gets its income and expense sums
			// and the HY percent. A later line with the same code is reported with that code and
			// has its code set to 0. A code not in BE leaves the line's columns as they were. When
			// LQ(code) fails, only the percent is zeroed.
			for (int row=1; row<=UD; row++) {
				double code = PGB(HDD.B(26393), HDD.B(17044)+row);
				if (LQ(code)) {
					for (int i=0; i<BE.Length; i++) {
						//daca rand nu a fost procesat inca
						if (!processed[i] && code == BE[i]) {
							processed[i] = true;
							SumIncome(code,row);
							SumExpenses(code,row);
							OGB(HDD.B(26393),HDD.B(17144)+row,HY(code));
							continue;
						} else if (processed[i] && code == BE[i]) {
							J.FF(SZB.C,TZB.OK,Convert.ToString(code));
							OGB(HDD.B(26393), HDD.B(17044)+row, 0);
							break;
						}
					}
				} else{
					OGB(HDD.B(26393),HDD.B(17144)+row,0);
				}
			}
			// dt is written directly with J.TD set to true and restored in finally. The write
			// happens only when PQ says the stored value differs.
			System.Data.DataTable dt=J.MD(HDD.B(26393));
			for (int row=1; row<=UD; row++) {
				double carried = PGB(HDD.B(26393), HDD.B(17149)+row);
				double income = PGB(HDD.B(26393), HDD.B(17049)+row);
				double expenses = PGB(HDD.B(26393), HDD.B(17054)+row);
				// Column 17154 holds carried + income − expenses. The FR of income and expenses is
				// halved into 17159 when GY allows it, and the FR of those two columns, times the
				// percent over 100, is the line's tax. For example, 2000 at 10 gives 200.
				OGB(HDD.B(26393), HDD.B(17154)+row, carried + income - expenses);
				double difference = FR(income,expenses);
				//impartim la 2
				if (this.GY(row, difference)) {
					OGB(HDD.B(26393), HDD.B(17159)+row, difference/2);
				}else{
					OGB(HDD.B(26393), HDD.B(17159)+row,0);
				}
				OGB(HDD.B(26393), HDD.B(17164)+row, FR(PGB(HDD.B(26393), HDD.B(17154)+row),PGB(HDD.B(26393), HDD.B(17159)+row)));
				//aplicam procentul
				double tax = (PGB(HDD.B(26393), HDD.B(17164)+row) * PGB(HDD.B(26393), HDD.B(17144)+row)) / 100;
				// Unless the IR flag on column 17169 is set, the tax column takes the computed
				// tax. Otherwise the stored value is only lowered: stored 300 against computed 200
				// becomes 200, while stored 150 stays 150.
				if (! IR(HDD.B(26393),HDD.B(17169))) {
					bool s=J.TD;
					try{
						J.TD=true;
						if(! PQ(dt.Rows[QL][HDD.B(17182)+row],tax))
							dt.Rows[QL][HDD.B(17182)+row]=tax;
					}finally{J.TD=s;}
				}
				if (dt!=null){
					if (tax < PGB(HDD.B(26393), HDD.B(17182) + row)) {
						bool s=J.TD;
						try{
							J.TD=true;
							if(! PQ(dt.Rows[QL][HDD.B(17182)+row],tax))
								dt.Rows[QL][HDD.B(17182)+row]=tax;
						}finally{J.TD=s;}
					}
				}
				OGB(HDD.B(26393), HDD.B(17187)+row, PGB(HDD.B(26393), HDD.B(17154)+row) - PGB(HDD.B(26393), HDD.B(17182)+row));
			}//for
			double total = 0;
			for (int row=1; row<=UD; row++) {
				total += PGB(HDD.B(26393), HDD.B(17182)+row);
			}
			taxTotal = details.FC = total;
			// A non-resident with nonzero Q pays that share: total 1000 at Q 40 gives VD.PD 400.
			bool resident = JQ(VD, HDD.B(37125)).Equals(HDD.B(6087));
			if (VD.Q == 0 || resident){
				VD.PD = total;
			} else {
				VD.PD = (total * VD.Q) / 100;
			}
			VD.AC = VD.XB + VD.YB + VD.ZB;
			VD.CC = VD.AC + VD.BC;
			// Each of the thirteen values RC to DD is capped at its counterpart EC to QC. Because
			// of this, ED never exceeds FD and GD is never negative.
			if(VD.RC > VD.EC){VD.RC = VD.EC;}
			if(VD.SC > VD.FC){VD.SC = VD.FC;}
			if(VD.TC > VD.GC){VD.TC = VD.GC;}
			if(VD.UC > VD.HC){VD.UC = VD.HC;}
			if(VD.VC > VD.IC){VD.VC = VD.IC;}
			if(VD.WC > VD.JC){VD.WC = VD.JC;}
			if(VD.XC > VD.KC){VD.XC = VD.KC;}
			if(VD.YC > VD.LC){VD.YC = VD.LC;}
			if(VD.ZC > VD.MC){VD.ZC = VD.MC;}
			if(VD.AD > VD.NC){VD.AD = VD.NC;}
			if(VD.BD > VD.OC){VD.BD = VD.OC;}
			if(VD.CD > VD.PC){VD.CD = VD.PC;}
			if(VD.DD > VD.QC){VD.DD = VD.QC;}
			VD.FD = VD.EC + VD.FC + VD.GC + VD.HC + VD.IC + VD.JC + VD.KC + VD.LC + VD.MC + VD.NC + VD.OC + VD.PC + VD.QC;
			VD.ED = VD.RC + VD.SC + VD.TC + VD.UC + VD.VC + VD.WC + VD.XC + VD.YC + VD.ZC + VD.AD + VD.BD + VD.CD + VD.DD;
			VD.GD = VD.FD - VD.ED;
			VD.HD = VD.CC - VD.GD;
			if (VD.Q == 0 || resident) {
				VD.ID = VD.HD;
			} else {
				VD.ID = (VD.HD * VD.Q) / 100;
			}
			VD.KD = VD.ID - VD.JD;
			VD.MD = VD.KD + VD.LD;
			VD.OD = VD.MD - VD.ND;
			// Limits VD.PD to at most OD, and to 0 when OD is negative.
			if (VD.OD < 0) {
				VD.PD = 0;
			} else if (VD.PD > VD.OD){
				VD.PD = VD.OD;
			}
			double paidBase = 0;
			double share = 1;
			// share turns scaled VD.PD back to an unscaled amount. Where NQ(remaining) is false,
			// available either lifts VD.PD to total × share and keeps what is left, or is added in
			// full and zeroed.
			if (VD.Q == 0 || resident) {
				share = 1;
			} else {
				share = VD.Q / 100;
			}
			paidBase = (VD.PD * 1d) / share;
			double remaining = FR(total, paidBase) * share;
			if (! NQ(remaining)) {
				if (available > remaining) {
					VD.PD = total*share;
					available = available - remaining;
				} else {
					VD.PD = VD.PD + available;
					available = 0;
				}
				//recalc anexa6
				details.FC = VD.PD*1d / share;
				double rest = (VD.PD*1d) / share;
				for (int row=1; row<=UD; row++) {
					double value = PGB(HDD.B(26393), HDD.B(17182)+row);
					if (value < rest) {
						rest = rest - value;
					} else {
						bool s=J.TD;
						try{
							J.TD=true;
							if(! PQ(dt.Rows[QL][HDD.B(17182)+row],rest))
								dt.Rows[QL][HDD.B(17182)+row]=rest;
							OGB(HDD.B(26393), HDD.B(17187)+row, PGB(HDD.B(26393), HDD.B(17154)+row) - PGB(HDD.B(26393), HDD.B(17182)+row));
							rest = 0;
						}finally{J.TD=s;}
					}
				}
			}
			VD.QD = VD.OD - VD.PD;
			if (VD.Q == 0 || !resident) {
				VD.RD = VD.QD;
			} else {
				VD.RD = (VD.QD * VD.Q) / 100;
			}
			// The sign tests below choose 1 or the computed value for DC and VD.VD.
			VD.UD = VD.SD + VD.RD - VD.TD;
			if (MQ(VD.UD) && OQ(VD.CC)) {
				VD.DC = 1;
			} else {
				VD.DC = VD.CC;
			}
			if (OQ(VD.UD) && MQ(VD.CC)) {
				VD.VD = 1;
			} else {
				VD.VD = VD.UD;
			}
			this.DT();
			// Stays 0 when Q is 0, which also avoids dividing by Q. For each of four numbered
			// slots, a percent in (0, 100] plus a small tolerance gives foreignBase × percent /
			// 100, so 5000 at 20 gives 1000. Any other percent gives 0.
			double foreignBase = 0;
			if (VD.Q != 0) {
				foreignBase = (VD.HD - (resident ? VD.PD : (VD.PD * 100) / VD.Q));
			}
			for (int i=0; i<4; i++) {
				string number=Convert.ToString(i+1);
				double percent=this.JR(VD[HDD.B(6087) + number + HDD.B(353)]);
				if (percent>0 && percent <= 100.00000001) {
					VD[HDD.B(6087) + number + HDD.B(827293)] = foreignBase * percent / 100;
				} else {
					VD[HDD.B(6087) + number + HDD.B(827293)] = 0d;
				}
			}
			return HDD.B(2147);
		}

		/// <summary>
		/// False only when both NQ(VD.UD) and NQ(VD.CC) hold. IN and RN then produce nothing.
		/// </summary>
		public override bool GN{
			get {
				if (NQ(VD.UD)) {
					return ! NQ(VD.CC);
				}
				return true;
			}
		}

		protected override StringCollection IN{
			get {
				StringCollection errors = new StringCollection();
				if (! GN) {
					return errors;
				}
				// The two codes are optional, but when present they must be exactly 9 and 8
				// characters long and pass RR.BQ. RN writes them only at those lengths.
				this.PR(errors, JQ(VD, HDD.B(43196)), JQ(VD, HDD.B(43205)), this.IR(VD, HDD.B(43210)), HDD.B(827300));
				string code = JQ(VD, HDD.B(47362));
				if (code.Length != 0) {
					if (code.Length != 9 || ! global::A.RR.BQ(code)) {
						errors.Add(VZB.I(TZB.IJ, HDD.B(827300)));
					}
				}
				code = JQ(VD, HDD.B(47373));
				if (code.Length != 0) {
					if (code.Length != 8 || ! global::A.RR.BQ(code)) {
						errors.Add(VZB.I(TZB.JJ, HDD.B(827300)));
					}
				}
				return errors;
			}
		}//IN

		/**
		 * scrie in fisier tag-ul informativ
		 * @param writer file handler
		 * @param lines numar curent de linii
		 * @param position pozitia anexei curente
		 * */
		public override int RN(StreamWriter writer,int lines,int position) {
			// Every record ends with a carriage return only. The line count grows by one per
			// record and is returned so the caller can keep counting.
			char end = Convert.ToChar(13);
			if (! GN) {
				return lines;
			}
			string positionText = Convert.ToString(position);
			writer.Write(HDD.B(10319)+positionText+end);
			lines++;
			writer.Write(HDD.B(10348)+end);
			lines++;
			string composite = JQ(VD, HDD.B(36380)) + JQ(VD, HDD.B(36387)) + JQ(VD, HDD.B(36394));
			if (composite.Length != 0) {
				writer.Write(HDD.B(10361)+composite+end);
				lines++;
			}
			writer.Write(HDD.B(10376)+JQ(VD, HDD.B(43361))+end);
			lines++;
			string code = JQ(VD, HDD.B(47362));
			if (code.Length == 9) {
				writer.Write(HDD.B(10391)+code+end);
				lines++;
			}
			code = JQ(VD, HDD.B(47373));
			if (code.Length == 8) {
				writer.Write(HDD.B(10406)+code+end);
				lines++;
			}
			writer.Write(HDD.B(10421)+JQ(VD, HDD.B(43196))+end);
			lines++;
			writer.Write(HDD.B(10438)+JQ(VD, HDD.B(43205))+end);
			lines++;
			//denumire
			string name = this.CS(JQ(VD, HDD.B(47347)));
			// An empty name becomes HDD.B(371). A longer one is cut to 30 characters.
			if (name.Length == 0) {
				name = HDD.B(371);
			} else if (name.Length >30) {
				name = name.Substring(0,30);
			}
			writer.Write(HDD.B(10455)+name+end);
			lines++;
			//prenume judet/sector/tara
			string firstName = this.DS(JQ(VD, HDD.B(47445)));
			string region = JQ(VD, HDD.B(47484));
			// Written only when both values are present.
			if (firstName.Length != 0 && region.Length != 0) {
				if (firstName.Length >30) {//prenume
					firstName = firstName.Substring(0,30);
				}
				writer.Write(HDD.B(6922)+firstName+HDD.B(1544)+region+end);
				lines++;
			}
			writer.Write(HDD.B(827309)+end);
			lines++;
			//optiune
			if (this.IR(VD, HDD.B(43210))) {
				writer.Write(HDD.B(10519)+end);
				lines++;
			}
			//cota tva
			if (this.LQ(VD.Q)) {
				// Q × 100 is left-padded with HDD.B(434) to four characters, so 5 gives 500 padded
				// and 12.5 gives 1250. A longer result is not written.
				int rate=(int)(VD.Q*100);
				string rateText=Convert.ToString(rate);
				while (rateText.Length<4) {
					rateText=HDD.B(434)+rateText;
				}
				if (rateText.Length==4) {
					writer.Write(HDD.B(10540)+rateText+end);
					lines++;
				}
			}
			//impozitul platit in strainatate
			bool[] hasData = new bool[5];
			bool anyData = false;
			for (int i=0; i<4; i++) {
				if (this.JQ(HDD.B(1633), HDD.B(6087) + Convert.ToString(i+1) + HDD.B(827260)).Length != 0
				    || this.JQ(HDD.B(1633), HDD.B(6087) + Convert.ToString(i+1) + HDD.B(827271)).Length != 0) {
					hasData[i] = true;
					anyData = true;
				} else {
					hasData[i] = false;
				}
			}
			if (anyData) {
				int order = 1;//numar ordine
				for (int i=0; i<4; i++) {
					if (hasData[i]) {
						string number = Convert.ToString(i+1);
						string data = this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(19537));
						if (data.Length != 8) {
							data = HDD.B(7067);
						}
						writer.Write(HDD.B(17329)+Convert.ToString(order)+end);
						lines++;
						writer.Write(HDD.B(17340)+data+end);
						lines++;
						// When one of the two names is empty, a fixed record stands in for it.
						if (this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827271)).Length == 0) {
							writer.Write(HDD.B(6819)+this.BS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827260)),30)+end);
							lines++;
							writer.Write(HDD.B(827330)+end);
							lines++;
						} else if (this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827260)).Length == 0){
							writer.Write(HDD.B(827347)+end);
							lines++;
							writer.Write(HDD.B(6834)+this.BS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827271)),30)+end);
							lines++;
						} else {
							writer.Write(HDD.B(6819)+this.BS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827260)),30)+end);
							lines++;
							writer.Write(HDD.B(6834)+this.BS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827271)),30)+end);
							lines++;
						}
						// The percent × 10000, rounded, is padded and cut to six characters, so
						// 12.5 gives 125000. A zero percent writes nothing.
						int percent=(int)Math.Round(this.JR(VD[HDD.B(6087) + number + HDD.B(353)])*10000);
						if (percent != 0) {
							string percentText=Convert.ToString(percent);
							while (percentText.Length<6) {
								percentText=HDD.B(434)+percentText;
							}
							percentText=percentText.Substring(0,6);
							writer.Write(HDD.B(17368)+percentText+end);
							lines++;
						}
						order++;
					}//daca are sume sau santiere
				}//for
			}
			//anexa 6
			writer.Write(HDD.B(10565)+end);
			lines++;
			for (int i=0; i<annexCodes.GetLength(0); i++) {
				DataRow source;
				if (!annexCodes[i,2].Equals(HDD.B(483))) {
					source = details;
				} else {
					source = VD;
				}
				double value = this.JR(source[annexCodes[i,1]]);
				// Values are rounded to 2 decimals and then truncated, so 12.999 is written as 13.
				// Anything whose integer part is 0, such as 0.7, is skipped.
				if ((int)value != 0) {
					value = Math.Round(value,2);
					string valueText=Convert.ToString((int)value);
					writer.Write(HDD.B(9336)+annexCodes[i,0]+HDD.B(1544)+valueText+end);
					lines++;
				}
			}
			if ((int)VD.HD == 0) {
				writer.Write(HDD.B(827364)+end);
				lines++;
			}
			return lines;
		}

		public override string SN() {
			string result = HDD.B(483);
			result += HDD.B(8849);
			result += HDD.B(483);
			result += HDD.B(10226);
			result +=  Q.B.ToString();
			result += this.AS(this.CS(JQ(VD, HDD.B(47347))) , 30);
			result += this.AS(this.DS(JQ(VD, HDD.B(47445))) , 30);
			result += this.AS(JQ(VD, HDD.B(47484)),6,' ');
			result += JQ(VD, HDD.B(43196));
			result += JQ(VD, HDD.B(43205));
			result += this.AS(JQ(VD, HDD.B(47362)),9,'0');
			// The default HDD.B(8880) is kept when AF() holds, when LQ(Q) fails or when Q equals
			// 100.
			string rateText = HDD.B(8880);
			if (! VD.AF()) {
				if (this.LQ(VD.Q)) {
					if (! PQ(VD.Q,100)) {
						int rate = (int) (VD.Q * 100);
						rateText = Convert.ToString(rate);
						while (rateText.Length < 4) {
							rateText = HDD.B(434) + rateText;
						}
					}
				}
			}
			result += rateText;
			result += this.AS(JQ(VD, HDD.B(47373)),8,'0');
			if (this.IR(VD, HDD.B(43210))) {
				result += HDD.B(483);
			} else {
				result += HDD.B(486);
			}
			string composite = JQ(VD, HDD.B(36380)) + JQ(VD, HDD.B(36387)) + JQ(VD, HDD.B(36394));
			result += this.AS(composite,15);
			for (int i=0; i<3; i++) {
				string number=Convert.ToString(i+1);
				result += this.AS(this.CS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827260))),30);
				result += this.AS(this.CS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(827271))),30);
				result += this.AS(this.JQ(HDD.B(1633), HDD.B(6087) + number + HDD.B(19537)),8,'0');
				string percentText = HDD.B(8854);
				int percent=(int)Math.Round(this.JR(VD[HDD.B(6087) + number + HDD.B(353)])*10000);
				if (percent != 0) {
					percentText=Convert.ToString(percent);
					while (percentText.Length<6) {
						percentText=HDD.B(434)+percentText;
					}
					percentText=percentText.Substring(0,6);
				}
				result += percentText;
			}
			//anexa 6
			bool first = true; //primul?
			// Entries pass LQ, are rounded and truncated, and are skipped at 0. HDD.B(368)
			// separates entries but does not come before the first. A negative value, such as
			// −45.3, is written as code, HDD.B(8834) and 45.
			for (int i=0; i<annexCodes.GetLength(0); i++) {
				DataRow source;
				if (!annexCodes[i,2].Equals(HDD.B(483))) {
					source = details;
				} else {
					source = VD;
				}
				double value = this.JR(source[annexCodes[i,1]]);
				if (LQ(value)) {
					value = Math.Round(value,2);
					if ((int)value != 0) {
						if (! first) {
							result += HDD.B(368);
						} else {
							first = false;
						}
						string valueText=Convert.ToString((int)Math.Abs(value));
						result += (annexCodes[i,0] + (value < 0 ? HDD.B(8834) : "") + valueText);
					}
				}
			}
			// Appended only when HD is exactly 0. RN instead tests the truncated integer part.
			if (VD.HD == 0) {
				result += HDD.B(827385);
			}
			result += HDD.B(8916);
			return result;
		}//SN

	}//RZB

}//namespace
