/*
 * Finds this instance's rows in several tables of the engine's data set, then fills and
 * recalculates them. The first LUK call on each instance copies lines from other tables into
 * TP128, following a transfer table read from an embedded XML resource, and scales some of them by
 * the percentage in O. After that, LUK computes per-class amounts, capped sums and totals, and
 * pushes results into TP128T and TP_D. KVZ(string,string) reacts to one changed line by copying
 * only the lines that depend on it, then runs LUK. GVZ reports validation messages, JUK copies the
 * rows into a serializable declaration form, and the static helpers test, reset or index rows of
 * shared tables.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using A;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;
using System.IO;
using System.Reflection;
namespace A
{
    /// <summary>
    /// Each instance works on the rows whose K equals the index given to the constructor. The one
    /// exception is TP128P3_1, which is matched on IE.
    /// </summary>
    public class QKM : A.ZNM
    {
        /// <summary>
        /// Set once by the constructor. Every row field below is a live row of this data set, so
        /// writes to those fields change the shared tables directly.
        /// </summary>
        private TaxQCDataRep taxData = null;  //Tables+
		private TaxQCDataRep.FFZ tp128Row = null; //TP128
		/// <summary>
		/// Always the first row of TP128T, so every instance reads and writes the same row.
		/// </summary>
		private TaxQCDataRep.QFZ tp128TRow = null; //TP128T
		/// <summary>
		/// Null when no TP128_23_12 row matches the index. LUK and JUK both check this before using
		/// it.
		/// </summary>
		private TaxQCDataRep.KFZ tp1086Row = null; //TP1086_23_12
		private TaxQCDataRep.MFZ tp1086ARow = null; //TP1086_23_12A
		private TaxQCDataRep.XFZ tp128P3Row = null; //TP128P3_1
        private static char carriageReturn = System.Convert.ToChar(13);  //carriage return
        /// <summary>
        /// Static cache shared by every instance. TransferLines fills it from the embedded resource
        /// on first access and returns the same table afterwards.
        /// </summary>
        private static System.Data.DataTable transferTable = null; //comprend la liste des lignes qui doivent etre transferees
        /// <summary>
        /// Reset in the constructor, so each new instance runs the full transfer once, on its first
        /// LUK call.
        /// </summary>
        private bool linesTransferred = false;  //va servir a effectuer le transfert des lignes au debut seulement

        //lignes additionnées dans la somme de la partie 1
        private static string[] part1Lines = new string[]{ //<=Used Internally
		YNM.K(465913),
		YNM.K(465924),
		YNM.K(465935)
	};

        //lignes additionnées dans la somme de la partie 2
        private static string[] part2Lines = new string[]{ //<- used internally
		YNM.K(465959),
		YNM.K(465974),
		YNM.K(465989)
	};

        /// <summary>
        /// Lines whose change makes KVZ(string,string) refresh the share line. Lookup stops at the
        /// first match, so the order of entries does not matter.
        /// </summary>
        private static string[] sharesLines = new string[]{ //<-Used Internally 
		YNM.K(466243),
		YNM.K(466243),
		YNM.K(466256)
	};

        /// <summary>La table des lignes a transferer</summary>
		private static DataTable TransferLines { get { if (transferTable != null) return transferTable; Stream transferStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ME.FGZ + YNM.K(465786)); DataSet dataSet = new DataSet(); dataSet.ReadXml(transferStream); transferTable = dataSet.Tables[YNM.K(465847)].Copy(); return transferTable; } }


        /// <summary>Le constructeur QKM(GLM,int)</summary>
        public  QKM(GLM engine, int index) : base(engine, index)
        {
            // Must be assigned before the loops below, because each of them reads its tables.
            taxData = engine.QK as TaxQCDataRep; //Accede aux tables

            // If no row has K equal to the index, the field keeps the last row visited. It is null
            // only when the table has no rows. The three loops below work the same way, except that
            // an unmatched TP1086_23_12 row is left null.
            foreach(System.Data.DataRow row in taxData.TP128.Rows) {
                tp128Row = row as TaxQCDataRep.FFZ;
			    if(tp128Row.K == index) break;
            }
            foreach(System.Data.DataRow row in taxData.TP128P3_1.Rows) {
                tp128P3Row = row as TaxQCDataRep.XFZ;
			    // This loop compares K with IE, not with the index argument.
			    if(tp128P3Row.K == IE) break;
            }
            foreach(System.Data.DataRow row in taxData.TP1086_23_12.Rows) {
                tp1086Row = row as TaxQCDataRep.KFZ;
			    if(tp1086Row.K == index) break;
            }
            // Clearing the unmatched row lets LUK and JUK skip all TP1086_23_12 work with a plain
            // null check.
            if(tp1086Row != null && tp1086Row.K != index) tp1086Row = null;
            foreach(System.Data.DataRow row in taxData.TP1086_23_12A.Rows) {
                tp1086ARow = row as TaxQCDataRep.MFZ;
			    if(tp1086ARow.K == index) break;
            }
            
            // Rows[0] needs TP128T to hold at least one row, or this indexer throws.
            tp128TRow = taxData.TP128T.Rows[0] as TaxQCDataRep.QFZ;
            // Makes the first LUK call run FillTransferredLines before anything else.
            linesTransferred = false;
        }

        /// <summary>Retourne vrai si un des montants GA, IZ ou VX est différent de zero</summary>
		/// <returns></returns>
		public override bool FVZ { get { return !(ZQZ(tp128Row.GA) && ZQZ(tp128Row.IZ) && ZQZ(tp128Row.VX)); } }
        /// <summary>Retourne vrai si le montant PZ de la ligne correspondante du TP128P3_1 est différent de zéro</summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static bool XUK(int index) { TaxQCDataRep data = PQM.PK.QK as TaxQCDataRep; TaxQCDataRep.XFZ partRow = null; foreach(System.Data.DataRow row in data.TP128P3_1.Rows){ partRow = row as TaxQCDataRep.XFZ; if(partRow.K == index){ break; } } if(partRow != null){ return !(partRow.PZ > -0.0001 && partRow.PZ < 0.0001); } return false; }
        /// <summary>Retourne vrai</summary>
		/// <returns></returns>
		protected override bool CMZ { get { return true; } }
        /// <summary>Transfere les lignes provenant des autres formulaires</summary>
		private void FillTransferredLines() { 
			// Reading TransferLines here loads the embedded XML the first time. Later calls reuse
			// the cached copy.
			DataTable lines = TransferLines; string sourceTable = string.Empty; string sourceLine = string.Empty; string targetTable = string.Empty; string targetLine = string.Empty;
			// Each transfer row names a source table and line and a target table and line. Every
			// mapping is applied, in table order.
			foreach(DataRow lineRow in lines.Rows) {
				sourceTable = (string)lineRow[YNM.K(465864)];
				sourceLine = (string)lineRow[YNM.K(465873)];
				targetTable = (string)lineRow[YNM.K(465882)];
				targetLine = (string)lineRow[YNM.K(465891)];
				// The value is read and written at the same row index, IE, on both sides.
				P.BU(targetTable, targetLine, IE, P.QF(sourceTable, sourceLine, IE));
			}

			// Stores the sum of the three T776P1 lines listed in part1Lines. KVZ(string,string)
			// repeats this sum when one of those lines changes.
			P.BU(YNM.K(18579), YNM.K(465900), IE, CGZ(P.DM.T776P1, YNM.K(465913), IE) + CGZ(P.DM.T776P1, YNM.K(465924), IE) + CGZ(P.DM.T776P1, YNM.K(465935), IE));
			// Same as above, for the three lines listed in part2Lines.
			P.BU(YNM.K(18579), YNM.K(465946), IE, CGZ(P.DM.T776P1, YNM.K(465959), IE) + CGZ(P.DM.T776P1, YNM.K(465974), IE) + CGZ(P.DM.T776P1, YNM.K(465989), IE));

			// Only when this T776P1 field differs from the given value is the amount copied. The
			// else branch with another source line exists only in KVZ(string,string).
			if(!SGZ(P.DM.T776P1, YNM.K(16297), IE).Equals(YNM.K(462389))) {
				P.BU(taxData.TP128, YNM.K(466004), IE, CGZ(P.DM.T776P1, YNM.K(466013), IE));
			}
			string provinceCode = SGZ(P.DM.T776P1, YNM.K(16617), IE);
			// YQZ converts the code read from T776P1 before it is stored in TP128.
			P.BU(taxData.TP128, YNM.K(466024), IE, YQZ(provinceCode));

			if(!tp128Row.FX()) { //not null, not invalid
				// Example: if A is "12 Main" and M is "12 Main Apt 3", M becomes "Apt 3". Replace
				// removes every occurrence of A, not only the leading one.
				if(tp128Row.A.Length > 0 && !tp128Row.GX()) { //retire de la deuxieme ligne d’adresse ce que contient deja la premiere
					if(tp128Row.M.Length > 0) {
						if(tp128Row.M.Contains(tp128Row.A)) {
                            tp128Row.M = tp128Row.M.Replace(tp128Row.A, ""); 
                            tp128Row.M = tp128Row.M.Trim();
						    // This Replace also removes every occurrence of the separator string,
						    // not only the one at the start.
						    if(tp128Row.M.StartsWith(YNM.K(25029))) tp128Row.M = tp128Row.M.Replace(YNM.K(25029), "");
                        }
					}
				}
			}
            // Runs after the transfer because it multiplies the stored values in place. A second
            // call on the same values would scale them again.
            ApplyBusinessShare();
		}
        /// <summary>Applique le pourcentage d’affaires aux lignes 2 a 4 transferees</summary>
		private void ApplyBusinessShare() {
			DataTable lines = TransferLines; string targetLine = string.Empty; double share = 0.0;
			// share stays 0 unless EGZ accepts O. Example: O = 40 gives 0.4.
			if(EGZ(tp128Row.O)) share = (tp128Row.O / 100.0);
			// A share outside (0, 1] leaves the transferred values unscaled. Example: O = 150
			// gives 1.5, so nothing is multiplied.
			if(share > 0.0 && share <= 1.0) {
				foreach(DataRow lineRow in lines.Rows) {
					targetLine = (string)lineRow[YNM.K(465891)];
					if(targetLine.StartsWith(YNM.K(2106))) {
						// Substring(1, 1) takes the second character, so a one-character target
						// line would throw. Example: "x3" parses to 3 and is scaled; "x5" and "xA"
						// are not.
						int lineNumber = 0; bool parsed = Int32.TryParse(targetLine.Substring(1, 1), out lineNumber); //delimite la ligne 2 a 4
						if(parsed && lineNumber > 1 && lineNumber < 5) {
							// Reads and writes at row AE, while the transfer itself wrote at row
							// IE.
							MLZ(taxData.TP128, targetLine, AE, CGZ(taxData.TP128, targetLine, AE) * share);
						}
					}
				}
			}
		}

        /// <summary>Recalcule le formulaire apres la modification d’une ligne</summary>
		/// <param name="tableName"></param>
		/// <param name="lineName"></param>
		public override string KVZ(string tableName, string lineName) {
			// The base recalculation runs first. Its result is returned unchanged after this
			// class's own updates.
			string result = base.KVZ();

			DataTable lines = TransferLines;
			string sourceTable = string.Empty, sourceLine = string.Empty, targetTable = string.Empty, targetLine = string.Empty;
			// Finds the first mapping whose source table and line both match the changed line. The
			// break below means later matching mappings are not applied.
			foreach(DataRow lineRow in lines.Rows) {
				sourceTable = (string)lineRow[YNM.K(465864)];
				sourceLine = (string)lineRow[YNM.K(465873)];
				if(sourceLine.Equals(lineName)) {
					if(sourceTable.Equals(tableName)) {
						targetTable = (string)lineRow[YNM.K(465882)];
						targetLine = (string)lineRow[YNM.K(465891)];
						P.BU(targetTable, targetLine, IE, P.QF(sourceTable, sourceLine, IE));
						// Applies the same 2-to-4 scaling as ApplyBusinessShare, but only to this
						// one copied line.
						if(targetLine.StartsWith(YNM.K(2106))) {
							double share = 0.0;
							if(EGZ(tp128Row.O)) share = (tp128Row.O / 100.0);

							if(share > 0.0 && share <= 1.0) {
								int lineNumber = 0;
								bool parsed = Int32.TryParse(targetLine.Substring(1, 1), out lineNumber);
								if(parsed && lineNumber > 1 && lineNumber < 5) { //delimite la ligne 2 a 4
									MLZ(taxData.TP128, targetLine, AE, CGZ(taxData.TP128, targetLine, AE) * share);
								}
							}
						}
						else if(targetLine.Equals(YNM.K(19678))) {
							// For this target, the whole transfer is rerun, including share
							// scaling of every 2-to-4 line.
							FillTransferredLines();
						}
						break;
					}
				}
			}

			// Runs on every call, whatever line changed.
			tp128Row.IZ = GS.IK; //to be sure

			// Only the line name is compared, not the table name. Any table's line with a listed
			// name triggers the refresh.
			foreach(string partLine in part1Lines) { //Refresh the sum of the first part
				if(partLine.Equals(lineName)) {
					P.BU(YNM.K(18579), YNM.K(465900), IE, CGZ(P.DM.T776P1, YNM.K(465913), IE) + CGZ(P.DM.T776P1, YNM.K(465924), IE) + CGZ(P.DM.T776P1, YNM.K(465935), IE));
					break;
				}
			}
			foreach(string partLine in part2Lines) { //Refresh the sum of the second part
				if(partLine.Equals(lineName)) {
					P.BU(YNM.K(18579), YNM.K(465946), IE, CGZ(P.DM.T776P1, YNM.K(465959), IE) + CGZ(P.DM.T776P1, YNM.K(465974), IE) + CGZ(P.DM.T776P1, YNM.K(465989), IE));
					break;
				}
			}
			foreach(string shareLine in sharesLines) {
				if(shareLine.Equals(lineName)) {
					// Copies a single T776P1 amount into the share line of the table named by key
					// 18579.
					P.BU(YNM.K(18579), YNM.K(466035), IE, CGZ(P.DM.T776P1, YNM.K(3780), IE));
					break;
				}
			}

			// Unlike FillTransferredLines, the else branch takes the amount from a different
			// T776P1 line.
			if(!SGZ(P.DM.T776P1, YNM.K(16297), IE).Equals(YNM.K(462389))) {
				P.BU(taxData.TP128, YNM.K(466004), IE, CGZ(P.DM.T776P1, YNM.K(466013), IE));
			}
			else {
				P.BU(taxData.TP128, YNM.K(466004), IE, CGZ(P.DM.T776P1, YNM.K(466044), IE));
			}
			// The province code is converted again only when that line itself changed.
			if(lineName.Equals(YNM.K(16617))) {
				string provinceCode = SGZ(P.DM.T776P1, YNM.K(16617), IE);
				P.BU(taxData.TP128, YNM.K(466024), IE, YQZ(provinceCode));
			}
            // On an instance whose lines have not been transferred yet, this also runs the full
            // transfer first.
            LUK();
			return result;
		}
        /// <summary>Effectue la Verification du formulaire TP_128</summary>
		protected override YZM GVZ {
			get {
				// Messages from the base class are kept, and this form's checks are appended to
				// them.
				YZM messages = base.GVZ;
				string address = string.Empty;
				if(!tp128Row.FX()) { if(tp128Row.A.Length > 0) address += tp128Row.A + YNM.K(25029); }
				if(!tp128Row.GX()) { if(tp128Row.M.Length > 0) address += tp128Row.M; }
				// The address message is added when both address lines are null, invalid or empty.
				if(address.Length == 0) { messages.Add(BZM.N(NZM.PROF_ADDR1, YNM.K(466055))); }
				if(SGZ(tp128Row, YNM.K(18002)).Length == 0) { messages.Add(BZM.N(NZM.PROF_ADDR2, YNM.K(466055))); }
				// This field must be exactly 2 characters long, and the next one exactly 6. Any
				// other length, including empty, adds a message.
				if(SGZ(tp128Row, YNM.K(466024)).Length != 2) { messages.Add(BZM.N(NZM.PROF_ADDR3, YNM.K(466055))); }
				if(SGZ(tp128Row, YNM.K(466068)).Length != 6) { messages.Add(BZM.N(NZM.PROF_ADDR4, YNM.K(466055))); }
				// Runs unless ZQZ accepts T. Each pair compares a stored amount with FLZ of its
				// base and T/100; for example, T = 25 passes 0.25.
				if(!ZQZ(tp128Row.T)) {
					double expected = FLZ(tp128Row.OZ, (tp128Row.T / 100.0));
					if(!MQZ(tp128Row.GK, expected)) { messages.Add(BZM.B(NZM.TP128NoPerExpPart, YNM.K(466055), YNM.K(466075))); }
					expected = FLZ(tp128Row.PZ, (tp128Row.T / 100.0));
					if(!MQZ(tp128Row.QK, expected)) { messages.Add(BZM.B(NZM.TP128NoPerExpPart, YNM.K(466055), YNM.K(466082))); }
					expected = FLZ(tp128Row.EZ, (tp128Row.T / 100.0));
					if(!MQZ(tp128Row.WK, expected)) { messages.Add(BZM.B(NZM.TP128NoPerExpPart, YNM.K(466055), YNM.K(466089))); }
				}
				// Values shorter than 8 characters skip the DQZ check, so they never produce this
				// message.
				if(!tp128Row.GG()) { if(tp128Row.S.Length >= 8) { if(!DQZ(tp128Row.S)) { messages.Add(BZM.B(NZM.SIN_NOT_VALID2, tp128Row.S, YNM.K(466055))); } } }
				return messages;
			}
		}
        /// <summary>Recalcule le formulaire</summary>
		/// <returns></returns>
		public override string KVZ() {
			// The parameterless recalculation just runs the base and then LUK, with no per-line
			// copying.
			string result = base.KVZ();
            LUK();
			return result;
		}
        /// <summary>Inscrit un montant en appliquant le pourcentage d’affaires</summary>
		/// <param name="lineName"></param>
		/// <param name="amount"></param>
		protected override void SMZ(string lineName, double amount) {
			// Defaults to the full amount when EGZ rejects O. Example: O = 60 and amount 500 write
			// 300.
			double share = 1.0;
			if(EGZ(tp128Row.O)) share = (tp128Row.O / 100.0);
			// Unlike ApplyBusinessShare, an out-of-range percentage writes 0. Example: O = 120
			// writes 0.
			if(share < 0.0 || share > 1.0) share = 0.0; //pourcentage hors limites
			JGK(YNM.K(18579), lineName, amount * share);
		}
        /// <summary>Calcule le formulaire TP_128</summary>
		public void LUK() {
            // The one-time transfer must come before the calculations below, because they read the
            // transferred lines.
            if(!linesTransferred) {
                FillTransferredLines();
                linesTransferred = true;
            };
			// Each of U, W, C, KZ, XZ and BZ is ULZ of a pair. The three sums below then total the
			// first members, the second members and the results.
			tp128P3Row.U = ULZ(tp128P3Row.A, tp128P3Row.M);
			tp128P3Row.W = ULZ(tp128P3Row.N, tp128P3Row.B);
			tp128P3Row.C = ULZ(tp128P3Row.O, tp128P3Row.P);
			tp128P3Row.KZ = ULZ(tp128P3Row.R, tp128P3Row.VZ);
			tp128P3Row.XZ = ULZ(tp128P3Row.UZ, tp128P3Row.FZ);
			tp128P3Row.BZ = ULZ(tp128P3Row.LZ, tp128P3Row.JZ);
			//sommes
			tp128P3Row.TZ = tp128P3Row.A + tp128P3Row.N + tp128P3Row.O + tp128P3Row.R + tp128P3Row.UZ + tp128P3Row.LZ;
			tp128P3Row.IZ = tp128P3Row.M + tp128P3Row.B + tp128P3Row.P + tp128P3Row.VZ + tp128P3Row.FZ + tp128P3Row.JZ;
			tp128P3Row.YZ = tp128P3Row.U + tp128P3Row.W + tp128P3Row.C + tp128P3Row.KZ + tp128P3Row.XZ + tp128P3Row.BZ;
			//plafonds
			if(tp128P3Row.Q > 1500000.0) tp128P3Row.Q = 1500000.0;
			if(tp128P3Row.D > 1500000.0) tp128P3Row.D = 1500000.0;
			if(tp128P3Row.S > 1500000.0) tp128P3Row.S = 1500000.0;
			if(tp128P3Row.AZ > 1500000.0) tp128P3Row.AZ = 1500000.0;
			if(tp128P3Row.GZ > 1500000.0) tp128P3Row.GZ = 1500000.0;
			if(tp128P3Row.WZ > 1500000.0) tp128P3Row.WZ = 1500000.0;
			//somme des plafonds
			tp128P3Row.OZ = tp128P3Row.Q + tp128P3Row.D + tp128P3Row.S + tp128P3Row.AZ + tp128P3Row.GZ + tp128P3Row.WZ;
            if(tp128P3Row.OZ > 1500000.0) tp128P3Row.OZ = 1500000.0;
			// When P.WM is false, each of L, T, E, MZ, QZ and DZ is held to both its ULZ result
			// and its capped amount. Example: L 900, U 700, Q 500 gives L = 500.
			if(!P.WM) {
				if(tp128P3Row.L > tp128P3Row.U) tp128P3Row.L = tp128P3Row.U;
				if(tp128P3Row.T > tp128P3Row.W) tp128P3Row.T = tp128P3Row.W;
				if(tp128P3Row.E > tp128P3Row.C) tp128P3Row.E = tp128P3Row.C;
				if(tp128P3Row.MZ > tp128P3Row.KZ) tp128P3Row.MZ = tp128P3Row.KZ;
				if(tp128P3Row.QZ > tp128P3Row.XZ) tp128P3Row.QZ = tp128P3Row.XZ;
				if(tp128P3Row.DZ > tp128P3Row.BZ) tp128P3Row.DZ = tp128P3Row.BZ;
				if(tp128P3Row.L > tp128P3Row.Q) tp128P3Row.L = tp128P3Row.Q;
				if(tp128P3Row.T > tp128P3Row.D) tp128P3Row.T = tp128P3Row.D;
				if(tp128P3Row.E > tp128P3Row.S) tp128P3Row.E = tp128P3Row.S;
				if(tp128P3Row.MZ > tp128P3Row.AZ) tp128P3Row.MZ = tp128P3Row.AZ;
				if(tp128P3Row.QZ > tp128P3Row.GZ) tp128P3Row.QZ = tp128P3Row.GZ;
				if(tp128P3Row.DZ > tp128P3Row.WZ) tp128P3Row.DZ = tp128P3Row.WZ;
			}

			// Summed after the limits so PZ reflects the clamped values.
			tp128P3Row.PZ = tp128P3Row.L + tp128P3Row.T + tp128P3Row.E + tp128P3Row.MZ + tp128P3Row.QZ + tp128P3Row.DZ;
			// Same ULZ step, but the row is accessed through its indexer by column name.
			tp128P3Row[YNM.K(29917)] = ULZ((double)tp128P3Row[YNM.K(29899)], (double)tp128P3Row[YNM.K(29908)]);

			//vérifie les catégories en double
			bool[] classSeen = new bool[ZNM.EH.Length];
			for(int i = 0; i < ZNM.EH.Length; classSeen[i++] = false){}
			// For each class line from 1 to RH, the first line with a given rate that is in EH
			// gets AGK(rate) as its claim rate. A later line with the same rate is reported,
			// unless P.WM is set, and its rate is zeroed.
			for(int i = 1; i <= ZNM.RH; ++i) {
				double classRate = BGK(YNM.K(18579), YNM.K(28178) + i.ToString());
				if(EGZ(classRate)) {
					for(int j = 0; j < ZNM.EH.Length; ++j) {
						if(!classSeen[j] && classRate == ZNM.EH[j]) {
							classSeen[j] = true;
							JGK(YNM.K(18579), YNM.K(466096) + i.ToString(), AGK(classRate));
						}
						else if(classSeen[j] && classRate == ZNM.EH[j]) {
							if(!P.WM) P.JX(LZM.K, NZM.CCA_CLASS_DUP, Convert.ToString(classRate));
							// P.MU is true only for this write. The finally block restores the
							// saved value even if JGK throws.
							bool savedMute = P.MU;
							P.MU = true;
							try { JGK(YNM.K(18579), YNM.K(28178) + i.ToString(), 0.0); }
							finally { P.MU = savedMute; }
							break;
						}
					}
				}
				else {
					// A line whose rate EGZ rejects gets a claim rate of 0, which makes its
					// maximum claim 0 below.
					JGK(YNM.K(18579), YNM.K(466096) + i.ToString(), 0.0);
				}
			}
			DataTable tp128Table = taxData.TP128;
			// Both flags are read once, at row AE, before the loop, so they apply to every class
			// line.
			bool skipClaimUpdate = WLZ(YNM.K(18579), YNM.K(24887), AE);
			bool skipSplit = WLZ(YNM.K(18579), YNM.K(466101), AE);
			int lineIndex = 1;
			int columnIndex = 1;
			// lineIndex and columnIndex advance together. Only columns 1 to 6 of tp128P3Row supply
			// a carried amount; later lines use 0.
			while(lineIndex <= ZNM.RH) {
				string summaryColumn = YNM.K(462386) + columnIndex.ToString() + YNM.K(466114);
				double carriedAmount = columnIndex <= 6 ? (double)tp128P3Row[summaryColumn] : 0.0;
				double classRate = BGK(YNM.K(18579), YNM.K(28178) + lineIndex.ToString());
				double opening = BGK(YNM.K(18579), YNM.K(28183) + lineIndex.ToString());
				double additions = BGK(YNM.K(18579), YNM.K(28517) + lineIndex.ToString());
				double dispositions = BGK(YNM.K(18579), YNM.K(28517) + lineIndex.ToString() + YNM.K(466119));
				double adjustments = BGK(YNM.K(18579), YNM.K(466124) + lineIndex.ToString());
				// The first argument here is opening + additions - adjustments. Example: 1,000 +
				// 200 - 50 = 1,150.
				JGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString(), ULZ(opening + additions - adjustments, carriedAmount));
				double factorBase = ULZ(adjustments + dispositions, additions) + carriedAmount; //facteur
				double factor = NUK(classRate);
				JGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString() + YNM.K(466119), factorBase);
				// The NUK factor for this line's rate multiplies ULZ of dispositions and
				// factorBase.
				JGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString() + YNM.K(466134), factor * ULZ(dispositions, factorBase));
				double netAdditions = ULZ(additions, adjustments + dispositions + carriedAmount);
				double claimRate;
				if(!skipSplit) {
					bool savedMute = P.MU;
					try {
						P.MU = true;
						// When GGK agrees, half of netAdditions is stored (800 gives 400);
						// otherwise 0 is stored. The next line combines the base line, the factor
						// line and this half.
						if(GGK(lineIndex, netAdditions)) {
							JGK(YNM.K(18579), YNM.K(466139) + lineIndex.ToString(), netAdditions / 2.0);
						}
						else JGK(YNM.K(18579), YNM.K(466139) + lineIndex.ToString(), 0.0);
						JGK(YNM.K(18579), YNM.K(466144) + lineIndex.ToString(), ULZ(BGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString()) + BGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString() + YNM.K(466134)), BGK(YNM.K(18579), YNM.K(466139) + lineIndex.ToString())));
					}
					finally { P.MU = savedMute; }
				}
				// Read back from the line written during the duplicate check, not from the local
				// rate.
				claimRate = BGK(YNM.K(18579), YNM.K(466096) + lineIndex.ToString());
				// Example: a base line of 10,000 at a claim rate of 30 with nothing carried gives
				// 10,000 × 30 / 100 = 3,000. A claim rate of 0.0001 or less gives 0.
				double maximumClaim = (claimRate > 0.0001) ? (BGK(YNM.K(18579), YNM.K(466144) + lineIndex.ToString()) * claimRate / 100.0) + carriedAmount : 0.0;
				// Unless skipped, the stored claim is set to the maximum whenever AQZ finds the
				// two values differ.
				if(!skipClaimUpdate) {
					bool savedMute = P.MU;
					try {
						P.MU = true;
						if(!AQZ(tp128Table.Rows[AE][YNM.K(466149) + lineIndex.ToString()], maximumClaim)) tp128Table.Rows[AE][YNM.K(466149) + lineIndex.ToString()] = maximumClaim;
					}
					finally { P.MU = savedMute; }
				}
				// Even when the update is skipped, a stored claim above the maximum is lowered to
				// it. Example: with a maximum of 3,000, 3,500 becomes 3,000 and 2,000 is kept.
				if(tp128Table != null && maximumClaim < BGK(YNM.K(18579), YNM.K(466149) + lineIndex.ToString())) {
					bool savedMute = P.MU;
					try {
						P.MU = true;
						if(!AQZ(tp128Table.Rows[AE][YNM.K(466149) + lineIndex.ToString()], maximumClaim)) tp128Table.Rows[AE][YNM.K(466149) + lineIndex.ToString()] = maximumClaim;
					}
					finally { P.MU = savedMute; }
				}
				// Closing line = base line - claim + carried amount.
				JGK(YNM.K(18579), YNM.K(16827) + lineIndex.ToString(), BGK(YNM.K(18579), YNM.K(466129) + lineIndex.ToString()) - BGK(YNM.K(18579), YNM.K(466149) + lineIndex.ToString()) + carriedAmount);
				++lineIndex; ++columnIndex;
			}
			double totalClaim = 0.0;
			for(int i = 1; i <= ZNM.RH; i++) {
				totalClaim += BGK(YNM.K(18579), YNM.K(466149) + i.ToString());
			}
			// VX holds the total claim over all class lines and later caps WA.
			tp128Row.VX = totalClaim;
			tp128Row.MK = tp128Row.KK + tp128Row.AK;
			tp128Row.PK = tp128Row.IK + tp128Row.YK;

			// FK totals eleven amounts and CK eleven others. HK is ULZ of the two, and EK
			// subtracts HK from IZ.
			tp128Row.FK = (tp128Row.YZ + tp128Row.OZ + tp128Row.PZ + tp128Row.CZ + tp128Row.SZ + tp128Row.HZ + tp128Row.EZ + tp128Row.RZ + tp128Row.VK + tp128Row.KK + tp128Row.AK);
			tp128Row.CK = (tp128Row.XK + tp128Row.GK + tp128Row.QK + tp128Row.NK + tp128Row.JK + tp128Row.BK + tp128Row.WK + tp128Row.DK + tp128Row.TK + tp128Row.IK + tp128Row.YK);
			tp128Row.HK = ULZ(tp128Row.FK, tp128Row.CK);
			tp128Row.EK = (tp128Row.IZ - tp128Row.HK);
			// The percentage is applied only when 0 < O <= 100. Otherwise the whole EK is used.
			if(tp128Row.O > 0.0) {
				if(tp128Row.O <= 100.0) {
					tp128Row.RK = (FLZ(tp128Row.EK, tp128Row.O / 100.0));
				}
				else tp128Row.RK = (tp128Row.EK);
			}
			else tp128Row.RK = (tp128Row.EK);

			tp128Row.KA = tp128Row.RK - tp128Row.VA;
			tp128Row.FA = tp128Row.KA + tp128Row.AA;
			tp128Row.GA = tp128Row.FA - tp128Row.XA;

			tp128Row.NA = tp128Row.GA;

			tp128Row.BA = tp128Row.GA;
			tp128Row.WA = tp128Row.VX;
			// WA is VX clamped to the range [0, BA]. Example: BA 5,000 and VX 7,000 give WA 5,000
			// and DA 0; BA -100 gives WA 0 and DA -100.
			if(tp128Row.BA < 0.0) { tp128Row.WA = 0.0; } else if(tp128Row.WA > tp128Row.BA) { tp128Row.WA = tp128Row.BA; }
			tp128Row.DA = tp128Row.BA - tp128Row.WA;

			// RQZ over TP128 feeds the TP128T row that every instance shares. The clamp on U
			// repeats the WA pattern.
			tp128TRow.K = RQZ(taxData.TP128, YNM.K(466154));
			tp128TRow.M = tp128TRow.K + tp128TRow.A;

			tp128TRow.U = (RQZ(taxData.TP128, YNM.K(466163)));
			if(tp128TRow.M < 0.0) { tp128TRow.U = 0.0; } else if(tp128TRow.U > tp128TRow.M) { tp128TRow.U = tp128TRow.M; }
			tp128TRow.Q = tp128TRow.M - tp128TRow.U;
			
			// The final TP128T amount and the share line are pushed into TP_D.
			MLZ(taxData.TP_D, YNM.K(26995), tp128TRow.Q);
			MLZ(taxData.TP_D, YNM.K(466172), RQZ(taxData.TP128, YNM.K(466035)));

			// The cap comes after RK has already been computed, so in this pass a value over 100
			// still made RK equal the whole EK.
			if(tp128Row.O > 100.0) tp128Row.O = 100.0; //plafonne le pourcentage à 100

			//TP-1086.R.23.12
			if(tp1086Row != null) {
				tp1086Row.NM = tp1086Row.IZ + tp1086Row.VK + tp1086Row.QK + tp1086Row.PK + tp1086Row.FA + tp1086Row.TA + tp1086Row.VM + tp1086Row.LM;
			}
			//TP-1086.R.23.12A
			if(tp1086ARow != null && tp1086Row != null) {
				// The TP1086_23_12A amounts are added only when both rows exist.
				tp1086Row.NM += (
					tp1086ARow.D + tp1086ARow.KZ + tp1086ARow.JZ + tp1086ARow.CZ + tp1086ARow.MK
				);
			}
		}

        /// <summary>Calcule le facteur</summary>
		/// <param name="classRate"></param>
		/// <returns></returns>
		protected double NUK(double classRate) {
			// Factor table: 54 or 43.1 gives 7/3; 53 or 43.2 gives 1; 50 gives 9/11; 55 gives 1.5.
			// Any other rate, such as 30, gives 0.5.
			if(AQZ(classRate, 54.0) || AQZ(classRate, 43.1)) return (7.0 / 3.0);
			if(AQZ(classRate, 53.0) || AQZ(classRate, 43.2)) return 1;
			if(AQZ(classRate, 50.0)) return (9.0 / 11.0);
			if(AQZ(classRate, 55.0)) return 1.5;
			return 0.5;
		}
        /// <summary>Remplit le formulaire TP1DDeclarationFormulaire_TP1DTP_128</summary>
		/// <param name="form"></param>
		/// <param name="formType"></param>
		/// <returns></returns>
		public TP1DDeclarationFormulaire_TP1DTP_128 JUK(TP1DDeclarationFormulaire_TP1DTP_128 form, Byte formType) {
            #region segment A
			// XmlSerializer writes a value type backed by a Specified flag only when that flag is
			// true, so each flag is set together with its value.
			form.ZG = formType;
			form.ZGSpecified = true;


			form.Z6 = YNM.K(595);


			form.Z8 = UJZ(GS.U);
			form.Z9 = UJZ(GS.Q);
			form.Z11 = Convert.ToString(GS.Z);

			// Both names are cut to 30 characters.
			string name = LNZ(AZ.K);
			if(name.Length > 30) { name = name.Substring(0, 30); }
			form.Z15 = name;
			name = LNZ(AZ.A);
			if(name.Length > 30) { name = name.Substring(0, 30); }			
			form.Z14 = name;

			//Concaténation des lignes d’adresse

			string address = string.Empty;
			// Joins the two address lines with a separator. A line that is null, invalid or empty
			// is left out.
			if(!tp128Row.FX()) { //not null, not invalid
				if(tp128Row.A.Length > 0)
					address = address + tp128Row.A + YNM.K(280);
			}
			if(!tp128Row.GX()) { //not null, not invalid
				if(tp128Row.M.Length > 0) address = address + tp128Row.M;
			}
			form.Z16 = address;


			// Each text field is set only when its row value is present and non-empty. Otherwise
			// the field keeps whatever the passed-in form held.
			if(!tp128Row.JX()) { if(tp128Row.Q.Length > 0) form.Z18 = tp128Row.Q; }
			if(!tp128Row.LX()) { if(tp128Row.U.Length > 0) form.Z181 = tp128Row.U; }
			if(!tp128Row.WX()) { if(tp128Row.L.Length > 0) form.Z19 = AJZ(tp128Row.L); }
			if(!tp128Row.TX()) { if(tp128Row.N.Length > 0) form.Z20 = tp128Row.N; }

			if(WLZ(tp128Row, YNM.K(466187))) form.Z32 = indicateur.Item1;
			if(WLZ(tp128Row, YNM.K(466194))) form.Z33 = indicateur.Item1;

			// Written only when D is positive. The cast drops any fraction.
			if(tp128Row.D > 0) {
				form.Z34 = (ushort)tp128Row.D; form.Z34Specified = true;
			}
			// GJZ returns the form as a base type, so it is cast back before its Specified flag is
			// set.
			if(EGZ(tp128Row.T)) { form = GJZ(form, YNM.K(466201), tp128Row.T) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z36Specified = true; }
			if(EGZ(tp128Row.O)) { form = GJZ(form, YNM.K(466208), tp128Row.O) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z38Specified = true; }
			// The type is 2 when the GS field equals the given value, otherwise 3 when R is
			// strictly between 0 and 100, otherwise 1. Example: R = 50 gives 3 and R = 100 gives
			// 1.
			int ownerType = 1;
			if(SGZ(GS, YNM.K(16297)).Equals(YNM.K(462389))) ownerType = 2;
			else if(tp128Row.R > 0.0 && tp128Row.R < 100.0) ownerType = 3;
            form.Z40 = Convert.ToString(ownerType);
			// The number is copied only when it is exactly 9 characters. The percentage is written
			// either way.
			if(tp128Row.R > 0.0 && tp128Row.R < 100.0) {
				if(!tp128Row.GG()) {
					if(tp128Row.S.Length == 9) form.Z50 = tp128Row.S;
				}
				form = GJZ(form, YNM.K(466215), tp128Row.R) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z51Specified = true;
			}
			if(tp128Row.UZ > 0.0) {
				if(tp128Row.UZ < 100.0) {
					if(!tp128Row.OG()) {
						if(tp128Row.AZ.Length == 9) form.Z55 = tp128Row.AZ;
					}
					form = GJZ(form, YNM.K(466222), tp128Row.UZ) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z56Specified = true;
				}
			}
			if(tp128Row.LZ > 0.0) {
				if(tp128Row.LZ < 100.0) {
					if(!tp128Row.AQ()) {
						if(tp128Row.GZ.Length == 9) form.Z60 = tp128Row.GZ;
					}
					form = GJZ(form, YNM.K(466229), tp128Row.LZ) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z61Specified = true;
				}
			}
			if(tp128Row.TZ > 0.0) {
				if(tp128Row.TZ < 100.0) {
					if(!tp128Row.BQ()) {
						if(tp128Row.WZ.Length == 9) form.Z65 = tp128Row.WZ;
					}
					form = GJZ(form, YNM.K(466236), tp128Row.TZ) as TP1DDeclarationFormulaire_TP1DTP_128; form.Z66Specified = true;
				}
			}
			// MK and PK are recomputed here as in LUK, so the form reflects current values even
			// without a prior LUK call.
			tp128Row.MK = tp128Row.KK + tp128Row.AK;
			if(EGZ(tp128Row.AK)) {
				if(!tp128Row.IL()) tp128Row.UK = tp128Row.ZK;
			}
			else {
				if(!tp128Row.IL()) tp128Row.UK = tp128Row.ZK;
			}
			tp128Row.PK = tp128Row.IK + tp128Row.YK;
            #endregion
            #region segment B
			// With a positive NM, PM becomes 1 when WLZ accepts Q, or else 3 when WLZ accepts N.
			if(tp1086Row != null && tp1086Row.NM > 0) {
				if(!tp1086Row.UU() && WLZ(tp1086Row.Q)) {
					tp1086Row.PM = 1;
				}
				else if(!tp1086Row.LU() && WLZ(tp1086Row.N)) {
					tp1086Row.PM = 3;
				}
			}
            #endregion
			if(tp1086Row != null) {
				if(EGZ(tp1086Row.NM)) {
					// Each pair is joined with the separator from key 22766 and kept only when the
					// result is exactly 16 characters. A 15-character join, for example, is
					// cleared.
					if(!tp1086Row.NX()) { if(!tp1086Row.BX()) { tp1086Row.JM = tp1086Row.DZ + YNM.K(22766) + tp1086Row.TZ;
							if(tp1086Row.JM.Length != 16) tp1086Row.JM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.MG()) { if(!tp1086Row.XG()) { tp1086Row.BM = tp1086Row.EZ + YNM.K(22766) + tp1086Row.RZ;
							if(tp1086Row.BM.Length != 16) tp1086Row.BM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.EG()) { if(!tp1086Row.VQ()) { tp1086Row.WM = tp1086Row.XK + YNM.K(22766) + tp1086Row.GK;
							if(tp1086Row.WM.Length != 16) tp1086Row.WM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.TQ()) { if(!tp1086Row.YQ()) { tp1086Row.DM = tp1086Row.IK + YNM.K(22766) + tp1086Row.YK;
							if(tp1086Row.DM.Length != 16) tp1086Row.DM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.JL()) { if(!tp1086Row.WL()) { tp1086Row.TM = tp1086Row.KA + YNM.K(22766) + tp1086Row.AA;
							if(tp1086Row.TM.Length != 16) tp1086Row.TM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.UN()) { if(!tp1086Row.XN()) { tp1086Row.IM = tp1086Row.WA + YNM.K(22766) + tp1086Row.DA;
							if(tp1086Row.IM.Length != 16) tp1086Row.IM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.KJ()) { if(!tp1086Row.MJ()) { tp1086Row.YM = tp1086Row.EA + YNM.K(22766) + tp1086Row.RA;
							if(tp1086Row.YM.Length != 16) tp1086Row.YM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086Row.CJ()) { if(!tp1086Row.HJ()) { tp1086Row.OM = tp1086Row.GM + YNM.K(22766) + tp1086Row.QM;
							if(tp1086Row.OM.Length != 16) tp1086Row.OM = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
				}
			}
			// Same join-and-length rule for the TP1086_23_12A row. It runs only when both rows
			// exist and EGZ accepts NM.
			if(tp1086ARow != null && tp1086Row != null) {
				if(EGZ(tp1086Row.NM)) {
					if(!tp1086ARow.AA()) { if(!tp1086ARow.XA()) { tp1086ARow.UK = tp1086ARow.B + YNM.K(22766) + tp1086ARow.W;
							if(tp1086ARow.UK.Length != 16) tp1086ARow.UK = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086ARow.RA()) { if(!tp1086ARow.ZM()) { tp1086ARow.FK = tp1086ARow.R + YNM.K(22766) + tp1086ARow.VZ;
							if(tp1086ARow.FK.Length != 16) tp1086ARow.FK = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086ARow.YM()) { if(!tp1086ARow.PM()) { tp1086ARow.XK = tp1086ARow.QZ + YNM.K(22766) + tp1086ARow.LZ;
							if(tp1086ARow.XK.Length != 16) tp1086ARow.XK = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086ARow.BU()) { if(!tp1086ARow.DU()) { tp1086ARow.GK = tp1086ARow.OZ + YNM.K(22766) + tp1086ARow.PZ;
							if(tp1086ARow.GK.Length != 16) tp1086ARow.GK = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
					if(!tp1086ARow.UF()) { if(!tp1086ARow.XF()) { tp1086ARow.QK = tp1086ARow.KK + YNM.K(22766) + tp1086ARow.AK;
							if(tp1086ARow.QK.Length != 16) tp1086ARow.QK = string.Empty; //s’assure que le format de la string est conforme, sinon efface
						} }
				}
			}
            #region segment C
			//Inscription des montants
			TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres financialInfo = new TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres();
			form.Informations_financieres = financialInfo;
			// The empty financial object is serialized to an XmlDocument so elements can be
			// appended by name. It is deserialized back at the end of this method.
			XmlDocument financialDoc = ME.LJZ(NJZ(form.Informations_financieres));

			XmlElement financialRoot = financialDoc.DocumentElement; //le noeud Informations_financieres
			double amount = 0.0; int wholeAmount = 0;

			// Iterates TP128 rows from ENZ.EHZ, not from taxData. Each row maps a table and line
			// to an element name, and rows missing either name are skipped.
			foreach(DataRow lineRow in global::A.ENZ.EHZ.TP128.Rows) { //Pour chacune des lignes
				if(!lineRow.IsNull(YNM.K(3964))) //not null
				if(!lineRow.IsNull(YNM.K(3908))) //not null
				if(lineRow[YNM.K(3964)].ToString().Length != 0)
				if(lineRow[YNM.K(3908)].ToString().Length != 0)
				{
					// The type code comes from the first code column, falling back to the second.
					// Rows with neither code are skipped.
					string lineCode = string.Empty;
					if(!lineRow.IsNull(YNM.K(26815)) && lineRow[YNM.K(26815)].ToString().Length > 0)
					{ lineCode = lineRow[YNM.K(26815)].ToString(); }
					else if(lineRow.IsNull(YNM.K(26826)) || lineRow[YNM.K(26826)].ToString().Length == 0)
					{ continue; }
					else {
						lineCode = lineRow[YNM.K(26826)].ToString();
					}

					// Rows whose table name equals the given value are read at row -1 instead of
					// IE.
					int rowIndex = IE; if(((string)lineRow[YNM.K(3964)]).Equals(YNM.K(22209))) rowIndex = -1;
					if(lineCode == YNM.K(26837) || lineCode == YNM.K(3688) || lineCode == YNM.K(16693)) { //montants entiers
						wholeAmount = HGZ((string)lineRow[YNM.K(3964)], (string)lineRow[YNM.K(3908)], rowIndex);
						// Whole amounts produce an element only when nonzero.
						if(wholeAmount != 0) {
							XmlNode amountNode = financialDoc.CreateElement((string)lineRow[YNM.K(26804)]);
							amountNode.InnerText = Convert.ToString(wholeAmount);
							financialRoot.AppendChild(amountNode);
						}
					}
					else if(lineCode == YNM.K(3924) || lineCode == YNM.K(26847)) { //montants à 2 décimales
						amount = CGZ((string)lineRow[YNM.K(3964)], (string)lineRow[YNM.K(3908)], rowIndex);
						// Rounds away from zero, so 12.345 becomes 12.35. Anything that rounds to
						// 0.00, such as 0.004, produces no element.
						amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
						if(EGZ(amount) && ((amount > 0.009) || (amount < -0.009))) {
							XmlNode amountNode = financialDoc.CreateElement((string)lineRow[YNM.K(26804)]);
							amountNode.InnerText = string.Format(YNM.K(6381), amount);
							financialRoot.AppendChild(amountNode);
						}
					}
					else if(lineCode == YNM.K(595)) { //cases à cocher
						// A checked box produces an element with a fixed text. An unchecked box
						// produces nothing.
						if(WLZ((string)lineRow[YNM.K(3964)], (string)lineRow[YNM.K(3908)], rowIndex)) {
							XmlNode checkNode = financialDoc.CreateElement((string)lineRow[YNM.K(26804)]);
							checkNode.InnerText = YNM.K(595);
							financialRoot.AppendChild(checkNode);
						}
					}
					else if(lineCode == YNM.K(9563) || lineCode == YNM.K(16665) || lineCode == YNM.K(26852) || lineCode == YNM.K(26880) || lineCode == YNM.K(26873) || lineCode == YNM.K(15729)) { //textes
						string text = SGZ((string)lineRow[YNM.K(3964)], (string)lineRow[YNM.K(3908)], rowIndex);
						// Only empty text is skipped. Whitespace-only text passes this test and
						// becomes an empty element after Trim.
						if(text.Length != 0) {
							XmlNode textNode = financialDoc.CreateElement((string)lineRow[YNM.K(26804)]);
							textNode.InnerText = text.Trim();
							financialRoot.AppendChild(textNode);
						}
					}
				}
			}
			// XmlSerializer ignores elements it does not map by default, so an element name that
			// does not match a member is dropped on this round trip.
			form.Informations_financieres = QJZ(financialDoc, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres))) as TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres;
            #endregion

			return form;
		}
        /// <summary>Indique s’il y a des montants pour le segment 1086-23.12</summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static bool BUK(int index) {
			// Uses the engine from PQM.PK, so no instance is needed.
			TaxQCDataRep data = PQM.PK.QK as TaxQCDataRep; TaxQCDataRep.KFZ slipRow = null;
			foreach(System.Data.DataRow row in data.TP1086_23_12.Rows) { slipRow = row as TaxQCDataRep.KFZ; if(slipRow.K == index) { break; } }
			// K is checked again so that an unmatched last row gives false. A match returns true
			// when NM lies outside ±0.0001.
			if(slipRow != null && slipRow.K == index) {
				return !(slipRow.NM > -0.0001 && slipRow.NM < 0.0001);
			}
			return false;
		}
        /// <summary>Indique s’il y a des montants pour le segment 1086-23.12A</summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static bool WUK(int index) {
			TaxQCDataRep data = PQM.PK.QK as TaxQCDataRep; TaxQCDataRep.MFZ summaryRow = null;
			foreach(System.Data.DataRow row in data.TP1086_23_12A.Rows) { summaryRow = row as TaxQCDataRep.MFZ; if(summaryRow.K == index) { break; } }
			// Unlike BUK, K is not checked again here, so with no match the last row's amounts are
			// summed. An empty table gives 0 and false.
			double total = 0.0; if(summaryRow != null) total = (summaryRow.D + summaryRow.KZ + summaryRow.JZ + summaryRow.CZ + summaryRow.MK);
			return !(total > -0.0001 && total < 0.0001);
		}
        /// <summary>Met les valeurs de KEY128 à zéro</summary>
		public static void DUK() {
			GLM engine = PQM.PK;	TaxQCDataRep data = engine.QK as TaxQCDataRep;
			// Every KEY128 row is cleared. Each column is reset by type: double to 0.0, int to 0,
			// anything else to an empty string.
			for(int rowIndex = 0; rowIndex < data.KEY128.Rows.Count; rowIndex++) {
				TaxQCDataRep.ZAZ keyRow = data.KEY128.Rows[rowIndex] as TaxQCDataRep.ZAZ;
				keyRow.K = 0; keyRow.A = 0;
				foreach(DataColumn column in data.KEY128.Columns) {
					if(column.DataType == typeof(System.Double)) { engine.BU(data.KEY128, column.ColumnName, rowIndex, 0.0); }
					else if(column.DataType == typeof(System.Int32)) { engine.BU(data.KEY128, column.ColumnName, rowIndex, 0); }
					else { engine.BU(data.KEY128, column.ColumnName, rowIndex, ""); }
				}
			}
		}
        /// <summary>Indexe les valeurs du TP128 dans la table KEY128</summary>
		/// <param name="rowIndex"></param>
		public void TUK(int rowIndex) {
			// Writes the row index and Z first. The loop then skips those key columns and one
			// more.
			P.BU(taxData.KEY128, YNM.K(3623), rowIndex, rowIndex);
			P.BU(taxData.KEY128, YNM.K(9518), rowIndex, tp128Row.Z);
			foreach(DataColumn column in taxData.KEY128.Columns) {
				if(!column.ColumnName.Equals(YNM.K(3623)))
				if(!column.ColumnName.Equals(YNM.K(3630)))
				if(!column.ColumnName.Equals(YNM.K(9518)))
				{
					// IsNull by name needs each remaining KEY128 column to exist in TP128 too.
					// Null values are replaced by the same typed defaults DUK uses.
					if(!tp128Row.IsNull(column.ColumnName)) //not null
					{
						P.BU(taxData.KEY128, column.ColumnName, rowIndex, tp128Row[column.ColumnName]);
					}
					else
					{
						if(column.DataType == typeof(System.Double)) { P.BU(taxData.KEY128, column.ColumnName, rowIndex, 0.0); }
						else if(column.DataType == typeof(System.Int32)) { P.BU(taxData.KEY128, column.ColumnName, rowIndex, 0); }
						else { P.BU(taxData.KEY128, column.ColumnName, rowIndex, ""); }
					}
				}
			}
        }
	}
}
