/*
 * Fills one row of figures. The constructor loads fixed amounts and limits into the shared objects
 * YD, T, ZD and AE, and clears V.UD and O.DB. RP is the main pass: it reads values through XQ, PR
 * and QE and fills the SMC row at index K of TDD.B(J.KD). It runs them through a three-band rate
 * schedule, several caps and chains of UR and VR steps, then writes summaries into U and O. Later
 * fields read earlier ones, so statement order in RP matters. LO clears that row and the ANC row
 * before a new pass.
 */
namespace A {
	using System;
	using System.Collections.Specialized;
	using System.Data;

	using ZenleRex;

	public sealed class CDD: PR {
		/// <summary>
		/// Amounts used only in RP: GK scales into SB, IK into UB, JK caps YB, HK caps ZB, BM caps
		/// BD, and HN is passed to UR against KE.
		/// </summary>
		private double GK = 7708.0;

		private double IK = 7201.0;

		private double JK = 6546.0;

		private double HK = 6294.0;

		private double BM = 1678.0;

		private double HN = 12500.0;

		/// <summary>
		/// BE and CE both start at 2446. V.UD and O.DB are set to zero so a new instance does not
		/// carry earlier values.
		/// </summary>
		public CDD(OBB A, int B): base(A, B) {
			//
			// Set up constants
			//
			YD.A = 1150.0;
			YD.B = 500.0;
			YD.C = 0;
			YD.D = 0.75;
			YD.E = 0;
			YD.F = 100.0;
			YD.G = 0.5;
			YD.H = 75.0;
			YD.I = 550.0;
			YD.J = 0.3333;
			YD.K = 300.0;

			T.C = 3764.0;
			T.E = 28019.0;
			T.G = 0.15;
			T.K = 6923.0;
			T.O = 7412.0;

			BE = 2446.0;
			T.BB = 14399.0;
			CE = 2446.0;

			T.HB = 4019.0;
			T.JB = 2354.0;
			T.MB = 6890.0;
			T.NB = 10909.0;
			T.QB = 6890.0;

			T.DC = 1678.0;
			T.EC = 1e+008;
			ZD.A = 28019.0;
			ZD.B = 3764.0;
			ZD.C = 1000.0;
			AE.A = 120.0;
			AE.B = 400.0;
			AE.C = 5000.0;

			//
			// Clear Constants
			//
			V.UD = 0.0;
			O.DB = 0.0;
		}

		public override void LO() {
			// Sets UC and OE on the SMC row to zero and resets RE. If the ANC row is missing the
			// method returns early, leaving the ANC fields, U's four strings and MO unchanged.
			ZenleRex.TaxEngine.TaxDataRep.SMC tFOM =
				TDD.B(J.KD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.SMC;

			tFOM.UC = 0.0;
			tFOM.OE = 0.0;
			tFOM.RE = JDD.B(50566);

			ZenleRex.TaxEngine.TaxDataRep.ANC rGOH =
				SDD.B(J.KD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.ANC;

			if(rGOH == null)
				return;

			rGOH.C = rGOH.D = rGOH.E = rGOH.F = rGOH.H = rGOH.I = 0.0;
			rGOH.G = rGOH.J = rGOH.K = 0.0;
			U.P = U.Q = U.R = U.S = "";
			MO = 0.0;
		}

		/// <summary>
		/// MO reads and writes V.YC, so setting MO to zero in LO zeroes V.YC.
		/// </summary>
		public override double MO {
			get {
				return V.YC;
			}
			set {
				V.YC = value;
			}
		}

		public override string ZN {
			get {
				return JDD.B(433);
			}
		}

		/// <summary>
		/// Sums XQ over 13 keyed fields with suffixes 9 through 21, then adds V.PC, one more XQ
		/// value and M.QB.
		/// </summary>
		protected override double FQ() {
			double num = 0.0;
			for(int i = 9; i <= 21; i++) {
				num += XQ(JDD.B(17957), JDD.B(1794) + Convert.ToString(i));
			}
			return ((num += V.PC) + XQ(JDD.B(3001), JDD.B(14122))) + M.QB;
		}

		protected override string YN {
			get {
				return JDD.B(1055948);
			}
		}

		protected override double TP {
			get {
				return V.AG;
			}
		}

		protected override double ZO {
			get {
				return 0.167;
			}
		}

		protected override double AP {
			set {
				V.UD = value;
			}
		}

		protected override double BP {
			get {
				return 0.105;
			}
		}

		protected override double CP {
			get {
				return 0.01;
			}
		}

		protected override double DP {
			get {
				return V.KF;
			}
		}

		protected override double EP {
			get {
				return V.NF;
			}
		}

		/// <summary>
		/// Adds at most two messages: one when WR holds, Y lacks its flag and V.VE is positive; one
		/// when ZZ holds and V.BC is zero.
		/// </summary>
		protected override StringCollection UN {
			get {
				StringCollection collection = new StringCollection();
				if(WR) {
					if(!XR(Y, JDD.B(19496))) {
						if(V.VE > 0.0)
							collection.Add(XEC.I(VEC.SF, JDD.B(53339)));
					}
				}
				if(ZZ) {
					if(V.BC == 0)
						collection.Add(XEC.J(VEC.TF, JDD.B(53339), JDD.B(53187)));
				}
				return collection;
			}
		}

		protected override bool VN {
			get {
				return XR(V, JDD.B(50598));
			}
		}

		public override void HO(bool A) {
			if(A) {
				V.RE = JDD.B(538);
				return;
			}
			V.RE = JDD.B(297);
		}

		protected override double VP(int A) {
			return J.QE(A, JDD.B(17957), JDD.B(862));
		}

		protected override double WP(int A) {
			return J.QE(A, JDD.B(17957), JDD.B(1415));
		}

		protected override double YP(int A) {
			return J.QE(A, JDD.B(1160), JDD.B(13801));
		}

		/// <summary>
		/// Adds seven QE lookups for index A: five under one table key and one each under two
		/// others.
		/// </summary>
		protected override double ZP(int A) {
			return (((J.QE(A, JDD.B(17957), JDD.B(820)) + J.QE(A, JDD.B(17957), JDD.B(2077))) +
				J.QE(A, JDD.B(17957), JDD.B(1346))) + J.QE(A, JDD.B(17957), JDD.B(578)) +
				J.QE(A, JDD.B(17957), JDD.B(12184))) + J.QE(A, JDD.B(4241), JDD.B(15992)) +
				J.QE(A, JDD.B(3001), JDD.B(14122));
		}

		public override void KO(bool A) {
		}

		/// <summary>
		/// When P.BB exceeds V.M the value comes from VR on V.TD with a fixed factor; otherwise
		/// P.BB is returned unchanged.
		/// </summary>
		protected override double GQ {
			get {
				if(P.BB > V.M)
					return VR(V.TD, 10.204081632653061);
				return P.BB;
			}
		}

		protected override void SP() {
		}

		/// <summary>
		/// EQ runs first. If the SMC row is absent the pass returns before touching any field, and
		/// OV at the end is skipped too.
		/// </summary>
		protected override void RP() {
			EQ();
			ZenleRex.TaxEngine.TaxDataRep.SMC rFOM =
				TDD.B(J.KD).Rows[K] as ZenleRex.TaxEngine.TaxDataRep.SMC;

			if(rFOM == null) {
				return;
			}
			// Clears 18 keyed fields, three values of i times six of j, leaving j = 5 alone.
			for(int i = 2; i < 5; i++) {
				for(int j = 2; j < 9; j++) {
					if(j != 5) {
						rFOM[JDD.B(1794) + i + JDD.B(13798) + j] = 0.0;
					}
				}
			}
			Double num = 0.0;

			rFOM.C = XQ(JDD.B(1160), JDD.B(13801));

			// M and T end the first and second bands; P and W are added to the second- and
			// third-band results. 31984 times 0.098 is about 3134, which matches P.
			rFOM.M = 31984.0;
			rFOM.P = 3134.0;
			rFOM.T = 63969.0;
			rFOM.W = 7548.0;

			Double dbLV = LV;
			rFOM.SB = GK * dbLV;
			rFOM.TB = VR(XQ(JDD.B(19700), JDD.B(50622)), dbLV);

			num = PR(JDD.B(19700), JDD.B(50643));
			// ZB is capped at HK before scaling: a PR value of 7000 becomes 6294.
			rFOM.ZB = VR((num > HK ? HK : num), dbLV);
			rFOM.AC = VR(PR(JDD.B(19700), JDD.B(50664)), dbLV);
			rFOM.OC = VR(PR(JDD.B(19700), JDD.B(50685)), dbLV);

			// From SQ 18 upward, QC is T.MB or 0 depending on M.EC. Below that, a positive XQ
			// amount is raised by T.MB and capped at T.NB: 5000 + 6890 = 11890, which is cut to
			// 10909.
			if(SQ() >= 18) {
				if(M.EC > 0.0)
					rFOM.QC = T.MB;
				else
					rFOM.QC = 0.0;

			}
			else {
				num = XQ(JDD.B(19700), JDD.B(50706));
				if(num > 0.0) {
					num += T.MB;
					rFOM.QC = (num > T.NB ? T.NB : num);
				}
				else
					rFOM.QC = 0.0;
			}

			rFOM.QC = VR(rFOM.QC, dbLV);
			rFOM.SC = VR(PR(JDD.B(19700), JDD.B(50727)), dbLV);

			rFOM.DD = PR(JDD.B(19700), JDD.B(50748));

			rFOM.KC = M.NB;
			rFOM.LC = M.OB;
			rFOM.MC = M.PB;
			rFOM.NC = M.CC;
			// NC is capped at ZD.C, which is 1000.
			if(rFOM.NC > ZD.C) {
				rFOM.NC = ZD.C;
			}
			rFOM.VC = M.GC;
			rFOM.WC = PR(JDD.B(2256), JDD.B(5763));
			rFOM.ZC = PR(JDD.B(842), JDD.B(820));
			rFOM.LD = XQ(JDD.B(5840), JDD.B(50769));
			rFOM.ND = XQ(JDD.B(5840), JDD.B(50784));

			if(rFOM.UC > 500.0) {
				rFOM.UC = 500.0;
			}

			// Exactly one band branch runs and sets TD. For example, C = 40000 falls in the second
			// band: N = 40000 − 31984 = 8016, O = VR(8016, 0.138), and TD = O + 3134.
			if(rFOM.C <= rFOM.M) {
				rFOM.E = rFOM.C;
				rFOM.G = rFOM.E - rFOM.F;
				rFOM.H = VR(rFOM.G, 0.098);
				rFOM.J = rFOM.H + rFOM.I;
				rFOM.TD = rFOM.J;
			}
			else if(rFOM.C <= rFOM.T) {
				rFOM.L = rFOM.C;
				rFOM.N = rFOM.L - rFOM.M;
				rFOM.O = VR(rFOM.N, 0.138);
				rFOM.Q = rFOM.O + rFOM.P;
				rFOM.TD = rFOM.Q;
			}
			else {
				rFOM.S = rFOM.C;
				rFOM.U = rFOM.S - rFOM.T;
				rFOM.V = VR(rFOM.U, 0.167);
				rFOM.X = rFOM.V + rFOM.W;
				rFOM.TD = rFOM.X;
			}

			rFOM.UB = VR(IK, dbLV);

			// With WR, YB is capped at JK, scaled when J.BC holds, and set to zero when KD is
			// false. Without WR, both YB and VB are zero.
			if(WR) {
				rFOM.VB = Q.PB;
				rFOM.WB = UR(rFOM.UB, rFOM.VB);
				rFOM.YB = rFOM.WB > JK ? JK : rFOM.WB;
				if(J.BC)
					rFOM.YB = VR(rFOM.YB, dbLV);
				if(!KD) {
					rFOM.YB = 0.0;
				}
			}
			else
				rFOM.YB = rFOM.VB = 0.0;
			// Each branch zeroes ZB or YB, so at most one stays nonzero. When ZB is the larger,
			// comparing M.HB with M.FB decides which one survives.
			if(rFOM.ZB > rFOM.YB) {
				if(M.HB <= M.FB)
					rFOM.ZB = 0.0;
				else
					rFOM.YB = 0.0;
			}
			else
				rFOM.ZB = 0.0;
			// BD is 3 percent of L.OB capped at BM: 40000 gives 1200, while 80000 gives 2400,
			// which is cut to 1678.
			num = L.OB * 0.03;
			rFOM.BD = num < BM ? num : BM;
			rFOM.AD = XQ(JDD.B(4241), JDD.B(50799));
			rFOM.CD = UR(rFOM.AD, rFOM.BD);
			rFOM.FD = rFOM.CD + rFOM.DD;
			// When U lacks its flag, BC is reset to 0 and set to num4 only if J.GC is false or
			// L.OB exceeds Q.PB. Either way BC is then limited to num4, and PC is 100 per unit, so
			// 3 gives 300.
			int num4 = WZ(true);
			if(!XR(U, JDD.B(19511))) {
				rFOM.BC = 0;
				if(!J.GC || (J.GC && (L.OB > Q.PB))) {
					rFOM.BC = num4;
				}
			}
			if(rFOM.BC > num4) {
				rFOM.BC = num4;
			}
			rFOM.PC = rFOM.BC * 100.0;

			// HD adds up the fields set above plus M.QB and one XQ value. KD then applies the same
			// 0.098 rate as the first band.
			num = (((rFOM.SB + rFOM.TB) + rFOM.YB) +
				rFOM.ZB + rFOM.AC + rFOM.PC +
				rFOM.KC + rFOM.LC + rFOM.MC + M.QB + rFOM.NC
				+ rFOM.OC + rFOM.QC + rFOM.SC + rFOM.UC + rFOM.VC + rFOM.WC +
				rFOM.IC + rFOM.ZC + rFOM.FD + XQ(JDD.B(3001), JDD.B(14122)));
			rFOM.HD = num;
			rFOM.KD = VR(num, 0.098);

			rFOM.MD = VR(rFOM.LD, 0.098);
			rFOM.OD = VR(rFOM.ND, 0.167);
			rFOM.QD = rFOM.MD + rFOM.OD;

			rFOM.SD = rFOM.KD + rFOM.QD;
			rFOM.WD = rFOM.UD + rFOM.TD;

			rFOM.YD = rFOM.SD;

			// CE and EE apply the 0.575 factor to N.H and N.I. FE adds them to YD and AE before UR
			// against WD.
			rFOM.BE = N.H;
			rFOM.DE = N.I;
			rFOM.AE = VZ(0.105, 0.01);
			rFOM.CE = VR(rFOM.BE, 0.575);
			rFOM.EE = VR(rFOM.DE, 0.575);

			rFOM.FE = rFOM.YD + rFOM.AE + rFOM.CE + rFOM.EE;

			rFOM.GE = UR(rFOM.WD, rFOM.FE);

			// IE is read only when AR holds on the related XQ value; otherwise it is 0.
			if(AR(XQ(JDD.B(707), JDD.B(716)))) {
				rFOM.IE = XQ(JDD.B(707), JDD.B(46138));
			}
			else {
				rFOM.IE = 0.0;
			}
			rFOM.JE = VR(rFOM.IE, 0.575);

			rFOM.KE = rFOM.GE + rFOM.JE;
			// LE applies 0.1 to UR of KE and HN, which is 12500.
			rFOM.LE = VR(UR(rFOM.KE, HN), 0.1);
			rFOM.NE = rFOM.KE + rFOM.LE;

			// OE is zeroed with a J.HF notice when AR holds without WR. It is then replaced by a
			// QE value at J.HC when J.GC holds, and forced to 0 when J.BC holds; the last check
			// wins.
			if(AR(rFOM.OE)) {
				if(!WR) {
					rFOM.OE = 0.0;
					J.HF(UEC.C, VEC.Q, JDD.B(17820), JDD.B(53339));
				}
			}
			if(J.GC) {
				rFOM.OE = J.QE(J.HC, JDD.B(17957), JDD.B(23826));
			}
			if(J.BC) {
				rFOM.OE = 0.0;
			}
			rFOM.QE = UR(rFOM.NE, rFOM.OE);
			// U.H through U.L come from Q and Y, and U.C through U.G from L, RW and R. U.M joins
			// both chains and becomes BF below.
			U.H = UR(Q.PB, Y.FC);
			U.I = Q.RB;
			U.J = U.H + U.I;
			U.K = Q.QB;
			U.L = UR(U.J, U.K);
			U.C = UR(L.OB, RW);
			U.D = L.L;
			U.E = U.C + U.D;
			U.F = R.L;
			U.G = UR(U.E, U.F);
			U.M = U.L + U.G;

			// Below SQ 19, J.AE is called with fixed keys when neither M.HB nor V.ZB passes AR.
			if(SQ() < 19) {
				if(!AR(M.HB) && !AR(V.ZB)) {
					J.AE(JDD.B(17957), JDD.B(50598), JDD.B(16663));
				}
			}

			// When the row passes XR, TE, VE and XE are 250 each unless flag or their own
			// conditions zero them. ZE is 200 per count from PO, so a count of 2 gives 400.
			// Otherwise all five fields are 0.
			if(XR(rFOM, JDD.B(50598))) {
				bool flag = J.YB || J.BC;
				if(flag) {
					rFOM.TE = 0.0;
				}
				else {
					rFOM.TE = 250.0;
				}
				if(WR) {
					if(XR(Y, JDD.B(19496)) || flag) {
						rFOM.VE = 0.0;
					}
					else {
						rFOM.VE = 250.0;
					}
				}
				else {
					rFOM.VE = 0.0;
				}
				if(AR(rFOM.ZB)) {
					if(flag) {
						rFOM.XE = 0.0;
					}
					else {
						rFOM.XE = 250.0;
					}
					if(WR) {
						rFOM.VE = 0.0;
					}
				}
				else {
					rFOM.XE = 0.0;
				}
				rFOM.YE = 0.0;
				int num5 = PO;
				if(num5 >= 0) {
					rFOM.YE = (double)num5;
				}
				else if(J.GC)
					rFOM.YE = 0.0;
				if(J.BC)
					rFOM.YE = 0.0;
				rFOM.ZE = rFOM.YE * 200;
				rFOM.AF = ((rFOM.TE + rFOM.VE) + rFOM.XE) + rFOM.ZE;
			}
			else {
				rFOM.TE = rFOM.VE = rFOM.XE = rFOM.ZE = rFOM.AF = 0.0;
			}
			// FF is 5 percent of UR(BF, 15000).
			rFOM.BF = U.M;
			rFOM.DF = 15000;
			rFOM.EF = UR(rFOM.BF, rFOM.DF);
			rFOM.FF = VR(rFOM.EF, 0.05);
			rFOM.HF = UR(rFOM.AF, rFOM.FF);
			rFOM.JF = UR(rFOM.QE, rFOM.HF);
			rFOM.MF = T.GC;
			rFOM.LF = rFOM.JF;
			rFOM.NF = UR(rFOM.LF, rFOM.MF);

			// FY receives NF as computed before KF is applied. LF and NF are then recomputed with
			// KF, so moving this call changes what FY sees.
			FY(rFOM.NF);

			rFOM.KF = XQ(JDD.B(2355), JDD.B(50833));
			rFOM.LF = UR(rFOM.JF, rFOM.KF);
			rFOM.NF = UR(rFOM.LF, rFOM.MF);

			// OF is capped at 7000 before it feeds PF.
			if(rFOM.OF > 7000) {
				rFOM.OF = 7000;
			}

			rFOM.PF = UR(rFOM.NF, rFOM.OF);

			// Up to SQ 17, KY handles the result; from 18 on, PF is copied into O.F.
			if(SQ() <= 17) {
				KY();
			}
			else
				O.F = rFOM.PF;

			rFOM.RF = UR(rFOM.HF, rFOM.NE);
			OV();
		}

		/// <summary>
		/// Counts FLC rows that pass every filter. A row must not satisfy VB() and must have an
		/// eight-character E whose first four characters, read as a number, are at most 18 below
		/// OBB.B (a difference of 19 skips the row, 18 keeps it). It also needs FC() true or an
		/// empty J, and must not match both a3 and a4. Convert.ToInt32 throws if those four
		/// characters are not a number.
		/// </summary>
		protected override int PO {
			get {
				int num = 0;
				string a3 = YQ(JDD.B(1989), JDD.B(1996));
				string a4 = YQ(JDD.B(1989), JDD.B(2009));
				foreach(DataRow data in LED.B(J.KD).Rows) {
					ZenleRex.TaxEngine.TaxDataRep.FLC rPHJ = data as ZenleRex.TaxEngine.TaxDataRep.FLC;
					if(rPHJ.VB()) continue;
					if(rPHJ.E.Length != 8) continue;

					int year1 = Convert.ToInt32(rPHJ.E.Substring(0, 4));
					if(OBB.B - year1 > 18) continue;
					if(!rPHJ.FC() && (rPHJ.J.Length != 0)) continue;
					if(rPHJ.F.Equals(a3) && rPHJ.G.Equals(a4)) continue;

					num++;
				}
				return num;
			}
		}

		/// <summary>
		/// For the two matching keys, when J.GC holds and B equals a fixed key, writes one of two
		/// values depending on XR(U). When U is flagged it also clears V.BC and a related field.
		/// J.UD is forced true for these writes and restored afterwards. The two keys then go to
		/// base.IO under one fixed key, and other keys pass through unchanged.
		/// </summary>
		public override bool IO(string A, string B, int C) {
			if(A != null && (A == JDD.B(5922) || A == JDD.B(53251))) {
				if(J.GC) {
					if(B.Equals(JDD.B(19511))) {
						bool uD = J.UD;
						J.UD = true;
						if(XR(U, JDD.B(19511))) {
							J.IC.AE(JDD.B(5922), JDD.B(19511), (object)JDD.B(538));
							if(V.BC != 0) {
								V.BC = 0;
							}

							J.IC.AE(JDD.B(17957), JDD.B(39268), (object)0);
						}
						else {
							J.IC.AE(JDD.B(5922), JDD.B(19511), (object)JDD.B(297));
						}
						J.UD = uD;
					}
				}
				return base.IO(JDD.B(17957));
			}
			return base.IO(A);
		}
	}
}
