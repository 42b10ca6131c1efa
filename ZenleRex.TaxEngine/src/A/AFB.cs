/*
 * Computes several worksheet rows for one return. The rows are fetched by index K from tables
 * chosen by J.GD, and the results are written into those rows and into the shared V, U and O
 * holders. The constructor loads fixed constants into inherited holders, and the calculation
 * methods read them. MH builds the main worksheet: it first runs ZH, which maps P.BB into V.MF,
 * then totals the exemptions into exemptionTotal, which AI returns, applies rate tiers, calls
 * CalculateCreditPart and runs CalculateReduction twice. NH builds a credit worksheet with
 * CalculateBracketAmount and CalculateLimitedCredits, and TG reruns CalculateLimitedCredits when
 * one field changes.
 */
namespace A {
	using System;
	using ZenleRex.TaxEngine;
	using System.Collections.Specialized;
	using System.Data;
	using static ZenleRex.TaxEngine.TaxDataRep;

	public sealed class AFB: MN {
		/// <summary>
		/// Set midway through MH, before M.AC, SC, TC, VC and AD are added, so AI reflects the last
		/// MH run and stays 0 until MH has run.
		/// </summary>
		private double exemptionTotal;

		/// <summary>
		/// YC.A through YC.K are the tiers of CalculateBracketAmount, and they join without gaps:
		/// 336*0.75 gives 252 (YC.H), 252+(1120-336)*0.5 gives 644 (YC.K), and
		/// 644+(2548-1120)*0.3333 is about 1120 (YC.B). Changing one breakpoint needs the matching
		/// base changed too.
		/// </summary>
		public AFB(ZUB interfaza, int num) : base(interfaza, num) {
			YC.A = 2548d;
			YC.B = 1120d;
			YC.C = 0d;
			YC.D = 0.75d;
			YC.E = 0d;
			YC.F = 336d;
			YC.G = 0.5d;
			YC.H = 252d;
			YC.I = 1120d;
			YC.J = 0.3333d;
			YC.K = 644d;
			T.C = 4239d;     //MAX_COUNTY_ALLOW_SINGLE_1_DEP
			T.E = 31554d;    //MAX_COUNTY_ALLOW_SINGLE
			T.G = 0.15d;     //COUNTY_TAX_RATE
			T.K = 8108d;     //F502B_EXEMPTION_AMOUNT
			DD = 7371d;      //F502B_EXEMPTION_MAX_AMOUNT
			T.O = 9908d;     //MAX_COUNTY_ALLOW_MORE_1_DEP
			BD = 4091d;      //ADJ_COUNTY_ALLOW_MIN
			T.BB = 18091d;   //MAX_COUNTY_ALLOW
			CD = 4092d;      //ADJ_COUNTY_ALLOW_MAX
			T.HB = 4091d;    //ADJ_COUNTY_ALLOW_BASE
			T.JB = 2396d;    //ADJ_COUNTY_ALLOW_DEP_AMT
			T.MB = 7014d;    //DEP_STATE_EXEMPTION_AMT
			T.NB = 11105d;   //DEP_STATE_EXEMPTION_MAX
			T.QB = 7014d;    //DEP_STATE_EXEMPTION_MIN
			T.DC = 1965d;    //LOCAL_RATE_SURPLUS_MAX
			T.EC = 10591d;   //STUDENT_LOAN_MAX_AMOUNT
			ZC.A = 31554d;   //YEAR35_MAX_COUNTY
			ZC.B = 4239d;    //YEAR35_MAX_COUNTY_DEP
			ZC.C = 1201d;    //YEAR35_MAX_COUNTY_DEP_MORE
			AD.A = 140d;     // MAX_STUD_CREDIT_PER_SCHOLAR
			AD.B = 468d;     // TOTAL_STUD_CREDIT_PER_SCHOLAR
			AD.C = 6003d;    // MAX_INC_EITC_STUD_CREDIT
		}
		
		#region Private Declarations
		
		/// <summary>
		/// CalculateReduction adds 20% of GE above the first threshold and another 36% above the
		/// second, so above 5249 both add-ons apply at once.
		/// </summary>
		private static double FirstReductionThreshold = 4162d;   //HEALTH_CARE_INCOME_CRITERIA
		private static double SecondReductionThreshold = 5249d;  //HEALTH_CARE_INCOME_CRITERIA_MORE
		/// <summary>
		/// Used only by CalculateReduction: NE takes the base amount, and each person counted in PE
		/// or RE adds 370 to QE or SE. The fields are static and writable, so a change affects
		/// every instance.
		/// </summary>
		private static double BaseExemptionAmount = 201d;	// CHG_ESTIMATED_PAYMENT
		private static double PrimaryExemptionAmount = 370d;    // BIND_MORE_EXEMPTIONS
		private static double SecondaryExemptionAmount = 370d;  // BIND_MORE_EXEMPTIONS
		
		#endregion
		#region Implementation of abstract members
		/// <summary>
		/// Resets this class's outputs before a new run: the V and U fields go to zero or empty,
		/// three U fields get looked-up strings, V.TC is cleared through XG, and the QLB row for K
		/// is zeroed. If that row is missing, only the row reset is skipped.
		/// </summary>
		public override void WG() {
			#region Clear Data
			V.EC = 0;
			V.FC = "";
			V.PE = 0;
			V.RE = 0;
			V.DF = 0;
			V.FF = 0;
			V.HF = 0;
			V.IF = 0;
			V.ZD = 0;
			
			U.Z = 0;
			U.AB = 0;
			U.BB = 0;
			U.NB = 0;
			U.HB = PWB.B(584646);
			U.KB = PWB.B(584646);
			U.CC = 0;
			U.DC = 0;
			U.IC = 0;
			U.QE = "";
			U.RE = "";
			U.SE = "";
			U.TE = "";
			U.UE = PWB.B(584651);
			U.VE = "";
			U.ZC = 0;
			U.O = "";
			U.P = "";
			U.Q = "";

			XG = 0;

			QLB dr = CXB.B(J.GD).Rows[K] as QLB;
			if (dr == null)
				return;
			dr.C = dr.D = dr.E = dr.F = dr.H = dr.I = 0;
			dr.G = dr.J = dr.K = 0;
			#endregion
		}
		
		public override double XG {
			get {
				return V.TC;
			}
			set {
				V.TC = value;
			}
		}
		
		/// <summary>
		/// Only on the first pass (J.FD false) may O.EB be cleared. One case is when SI(O.EB),
		/// UI(O.CB) and a positive O.BB hold, reported through J.VE. The other is when O.EB exceeds
		/// O.CB, which reports O.CB. O.FB is then recomputed from the possibly cleared O.EB.
		/// </summary>
		protected override void CH() {
			//if is not my second time in this function
			if (!J.FD) {
				if (SI(O.EB) && UI(O.CB) && O.BB > 0) {
					O.EB = 0;
					J.VE(UM.C, VM.U);
				} else if (O.EB > O.CB) {
					O.EB = 0;
					// The (int) cast drops any fraction of O.CB before it is shown in the message.
					J.YE(UM.C, VM.M, PWB.B(103501), Convert.ToString((int) O.CB));
				}
			}
			
			O.FB = JJ(O.CB, O.EB);
		}
		
		public override string MG {
			get {
				return PWB.B(104469);
			}
		}
		
		protected override string LG {
			get {
				return PWB.B(584654);
			}
		}
		
		protected override double XH {
			get {
				return RN.D;
			}
		}
		
		/// <summary>
		/// Does nothing unless J.VB holds; flag chooses between copying the looked-up value for row
		/// J.WB and writing 0.
		/// </summary>
		protected override void PH(bool flag) {
			if (J.VB) {
				if (flag) {
					IJ(PWB.B(104775), PWB.B(108305), J.LE(J.WB, PWB.B(116820), PWB.B(104607)));
				} else {
					IJ(PWB.B(104775), PWB.B(108305), 0);
				}
			}
		}
		
		/// <summary>
		/// MH passes GH for its top tier but writes the literal 0.1116 when computing JD, so the
		/// two must be changed together.
		/// </summary>
		protected override double GH {
			get {
				return 0.1116d;
			}
		}
		
		protected override double HH {
			set {
				V.QD = value;
			}
		}
		
		/// <summary>
		/// IH and JH equal the literals MH passes to FP when computing VD.
		/// </summary>
		protected override double IH {
			get {
				return 0.07d;
			}
		}
		protected override double JH {
			get {
				return 0.0513d;
			}
		}
		protected override double KH {
			get {
				return V.BF;
			}
		}
		protected override double LH {
			get {
				return V.OF;
			}
		}
		protected override double OH {
			get {
				return V.XF;
			}
		}
		
		protected override double QH(int nm) {
			return J.LE(nm, PWB.B(116820), PWB.B(104795));
		}
		
		protected override double RH(int nm) {
			return J.LE(nm, PWB.B(116820), PWB.B(105159));
		}
		protected override double TH(int nm) {
			return J.LE(nm, PWB.B(105578), PWB.B(113602));
		}
		protected override double UH(int nm) {
			return J.LE(nm, PWB.B(116820), PWB.B(104753))
				+ J.LE(nm, PWB.B(113809), PWB.B(115094))
				+ J.LE(nm, PWB.B(113809), PWB.B(115109))
				+ J.LE(nm, PWB.B(113809), PWB.B(115124))
				+ J.LE(nm, PWB.B(116820), PWB.B(121351))
				+ J.LE(nm, PWB.B(116820), PWB.B(105051));
		}
		
		protected override double AI() {
			return exemptionTotal;
		}
		#endregion
		#region Validation Functions
		protected override bool KG {
			get {
				return MJ(U, PWB.B(127204)) || MJ(U, PWB.B(127221));
			}
		}
		public override void VG(bool val) {
		}
		/// <summary>
		/// Extends the base message list; each check is independent, so one call can add several
		/// messages.
		/// </summary>
		protected override StringCollection IG {
			get {
				StringCollection sc = base.IG;
				if (SI(V.GF) && UI(V.EF))
					sc.Add(XM.G(VM.HE));
				
				// The U.OC and U.MC checks run only when SI fails for all five R fields.
				if (!(SI(R.VB) || SI(R.XB)
					|| SI(R.ZB) || SI(R.BC)
					|| SI(R.DC)))
				{
					if (SI(U.OC))
						sc.Add(XM.G(VM.IE));
					if (SI(U.MC))
						sc.Add(XM.G(VM.JE));
				}
				if (MJ(U, PWB.B(127277))) {
					if (UI(U.BF) && UI(U.AB))
						sc.Add(XM.G(VM.KI));
				}
				if (QI(U, PWB.B(105373)).Equals(PWB.B(105384))) {
					if (QI(U, PWB.B(105395)).Length == 0)
						sc.Add(XM.G(VM.KE));
				}	
				if (QI(U, PWB.B(105373)).Equals(PWB.B(105384))
					|| QI(U, PWB.B(105373)).Equals(PWB.B(105409))
					|| QI(U, PWB.B(105395)).Length != 0) {
					if (UI(U.MC) && UI(U.OC) && UI(U.TC)) {
						sc.Add(XM.G(VM.PE));
					}
				}

				// This pair of checks and the next pair test complementary conditions on one
				// field: exactly one branch of each pair runs. An empty value and a value equal to
				// PWB.B(103501) count as the same case.
				if (QI(U, PWB.B(127255)).Length != 0
					&& !QI(U, PWB.B(127255)).Equals(PWB.B(103501))) {
					if (UI(U.MC))
						sc.Add(XM.G(VM.LE));
				}
				if (QI(U, PWB.B(127255)).Length == 0
					|| QI(U, PWB.B(127255)).Equals(PWB.B(103501))) {
					if (SI(U.MC))
						sc.Add(XM.G(VM.ME));
				}
				if (QI(U, PWB.B(127266)).Length != 0
					&& !QI(U, PWB.B(127266)).Equals(PWB.B(103501))) {
					if (UI(U.OC))
						sc.Add(XM.G(VM.NE));
				}
				if (QI(U, PWB.B(127266)).Length == 0
					|| QI(U, PWB.B(127266)).Equals(PWB.B(103501))) {
					if (SI(U.OC))
						sc.Add(XM.G(VM.OE));
				}

				return sc;
			}
		}
		
		/// <summary>
		/// Adds at most one message. That needs LJ, LI() of at least 65, no alternate return, Y.AB
		/// of 0, a failed MJ test on Y and a positive U.SB.
		/// </summary>
		protected override StringCollection JG {
			get {
				StringCollection sc = new StringCollection();
				bool chkOptionOver65 = (HasAlternateReturn || Y.AB != 0) ? true : false;
				if (LJ) {
					if (LI() >= 65 && !chkOptionOver65) {
						if (!MJ(Y, PWB.B(117048))) {
							if (U.SB > 0)
								sc.Add(XM.H(VM.KF, PWB.B(121913)));
						}
					}
				}
				return sc;
			}
		}
		/// <summary>
		/// Converts the 1-based row to 0-based, caps the first three columns at RN.K, RN.L and
		/// RN.M, and stores their sum plus the uncapped fourth column in another column of the same
		/// row.
		/// </summary>
		protected override void FH(int iRow) {
			double res, res2, res3, res4;
			int row = iRow - 1;
			
			res = PI(PWB.B(115424), PWB.B(117192), row);
			res2 = PI(PWB.B(115424), PWB.B(117201), row);
			res3 = PI(PWB.B(115424), PWB.B(117210), row);
			res4 = PI(PWB.B(115424), PWB.B(117219), row);
			
			if (res > RN.K)
				res = RN.K;
			
			if (res2 > RN.L)
				res2 = RN.L;
			
			if (res3 > RN.M)
				res3 = RN.M;
			
			IJ(PWB.B(115424), PWB.B(115608), row, res+res2+res3+res4);
		}
		#endregion
		#region Private Functions
		
		/// <summary>
		/// The tiers are 0.75 up to 336, 0.5 up to 1120, 0.3333 up to 2548, and a flat 1120 above
		/// that. For example, 500 gives (500-336)*0.5+252 = 334, and 2000 gives 880*0.3333+644,
		/// about 937.3. Zero or negative input goes through the first tier.
		/// </summary>
		private double CalculateBracketAmount(double iA) {
			double result;
			if (iA <= YC.F) {
				result = (iA - YC.C) * YC.D + YC.E;
			} else if ((iA > YC.F) && (iA <= YC.I)) {
				result = (iA - YC.F) * YC.G + YC.H;
			} else if ((iA > YC.I) && (iA <= YC.A)) {
				result = ((iA - YC.I) * YC.J) + YC.K;
			} else {
				result = YC.B;
			}
			return result;
			
		}
		protected override void MH() {
			double amount;
			double maxIncome;
			double baseIncome;
			int line;
			int col;
			float exchangeRate;
			
			ZH();
			var fdr = DXB.B(J.GD).Rows[K] as MLB;
			if (fdr == null)
				return;
			// Zeros a 3-by-7 grid of columns whose names are built from line and col, and leaves
			// column 5 of each line untouched.
			for (line = 2; line <= 4; line++) {
				for (col = 2; col <= 8; col++) {
					if ((col != 5))
						fdr[PWB.B(105538) + line + PWB.B(113599) + col] = 0.0;
				}
			}
			amount = 0;
			fdr.C = PI(PWB.B(105578), PWB.B(113602));
			// These are the tier breakpoints (M, T) and base amounts (P, W) for the three-way rate
			// selection on fdr.C below.
			fdr.M = 36020d;
			fdr.P = 2179d;
			fdr.T = 72041d;
			fdr.W = 5475d;
			exchangeRate = this.KL;
			fdr.SB = (KJ(8681, exchangeRate));
			double adj_CountyAllowMax = 7371d;
			double adj_StateAllowMin = 1965d;
			
			fdr.TB = KJ(PI(PWB.B(117321), PWB.B(117388)), exchangeRate);
			
			fdr.ZB = GJ(PWB.B(117321), PWB.B(117409));
			// ZB is capped at DD before it is passed to KJ.
			if (fdr.ZB > DD) {
				fdr.ZB = DD;
			}
			fdr.ZB = KJ(fdr.ZB, exchangeRate);
			
			fdr.AC = KJ(GJ(PWB.B(117321), PWB.B(117430)), exchangeRate);
			
			amount = M.WB;
			if (amount > ZC.C) {	//YEAR35_MAX_COUNTY_DEP_MORE
				amount = ZC.C;
			}
			fdr.KC = amount;
			
			fdr.LC = KJ(GJ(PWB.B(117321), PWB.B(117451)), exchangeRate);
			
			// For an LI() under 18, a positive looked-up amount gets T.MB added and is capped at
			// T.NB: 5000 becomes 12014, then 11105. Zero or negative gives 0. From 18 on, T.MB
			// applies only when M.YB is positive.
			if (LI() < 18) {
				amount = PI(PWB.B(117321), PWB.B(117472));
				if (amount > 0) {
					amount += T.MB;		//DEP_STATE_EXEMPTION_AMT;
					if (amount > T.NB) {	        //DEP_STATE_EXEMPTION_MAX;
						amount = T.NB;	//DEP_STATE_EXEMPTION_MAX;
					}
				} else {
					amount = 0;
				}
			} else {
				if (M.YB > 0) {
					amount = T.MB;	//DEP_STATE_EXEMPTION_AMT;
				} else {
					amount = 0;
				}
			}
			fdr.NC = KJ(amount, exchangeRate);
			
			fdr.PC = KJ(PI(PWB.B(117321), PWB.B(117493)), exchangeRate);
			
			fdr.SC = PI(PWB.B(105871), PWB.B(108196));
			
			fdr.VC = KJ(PI(PWB.B(104775), PWB.B(104753)), exchangeRate);
			
			fdr.ZC = PI(PWB.B(117321), PWB.B(117544));
			// The lowest tier subtracts fdr.F and adds fdr.I as they are already stored in the
			// row. The middle tier starts from M with base P, and the top tier starts from T with
			// base W and rate GH.
			if (fdr.C <= fdr.M) {
				fdr.E = fdr.C;
				fdr.G = fdr.E - fdr.F;
				fdr.H = KJ(fdr.G, 0.0605d);
				fdr.J = fdr.H + fdr.I;
				fdr.PD = fdr.J;
			} else if ((fdr.C <= fdr.T) && (fdr.C > fdr.M)) {
				fdr.L = fdr.C;
				fdr.N = fdr.L - fdr.M;
				fdr.O = KJ(fdr.N, 0.0915d);
				fdr.Q = fdr.O + fdr.P;
				fdr.PD = fdr.Q;
			} else {
				fdr.S = fdr.C;
				fdr.U = fdr.S - fdr.T;
				fdr.V = KJ(fdr.U, GH);
				fdr.X = fdr.V + fdr.W;
				fdr.PD = fdr.X;
			}
			
			fdr.UB = KJ(8108d, exchangeRate);
			
			// Without LJ the three county fields are zero. After that only the larger of ZB and YB
			// is kept; on a tie ZB is cleared.
			if (LJ) {
				fdr.VB = Q.MB;
				fdr.WB = JJ(fdr.UB, fdr.VB);
				fdr.YB = KJ(fdr.WB > adj_CountyAllowMax ? adj_CountyAllowMax : fdr.WB, 1);
			} else {
				fdr.YB = fdr.VB = fdr.WB = 0;
			}
			if (fdr.ZB > fdr.YB) {
				fdr.YB = 0;
			} else {
				fdr.ZB = 0;
			}
			
			// XC is 3% of L.MB, but at most 1965: 50000 gives 1500, while 80000 gives 2400, which
			// is cut to 1965. WC adds M.HC, M.IC and M.JC, each capped by RN.K, RN.L or RN.M, plus
			// M.KC and one looked-up value.
			amount = L.MB * 0.03d;
			fdr.XC = amount < adj_StateAllowMin ? amount : adj_StateAllowMin;
			fdr.WC = M.HC > RN.K ? RN.K : M.HC;
			fdr.WC += M.IC > RN.L ? RN.L : M.IC;
			fdr.WC += M.JC > RN.M ? RN.M : M.JC;
			fdr.WC += M.KC;
			fdr.WC += GJ(PWB.B(104602), PWB.B(113747));
			fdr.YC = JJ(fdr.WC, fdr.XC);
			fdr.AD = fdr.YC + fdr.ZC;
			
			// When the MJ flag on the row is off or LJ is false, EC is replaced by DP() and zeroed
			// when J.VB holds without PN. Otherwise the stored EC is kept but capped at DP().
			if (!MJ(fdr, PWB.B(121404)) || !LJ) {
				fdr.EC = DP();
				if (J.VB && !PN)
					fdr.EC = 0;
			} else {
				maxIncome = DP();
				if (fdr.EC > maxIncome)
					fdr.EC = maxIncome;
			}
			
			// The terms up to PC make exemptionTotal, and the later ones go only into CD. Moving a
			// term across that assignment changes what AI returns.
			amount = fdr.SB;
			amount += fdr.TB;
			amount += fdr.YB;
			amount += fdr.ZB;
			amount += fdr.AC;
			amount += M.MB;
			amount += M.NB;
			amount += M.OB;
			amount += fdr.KC;
			amount += fdr.EC;
			amount += fdr.LC;
			amount += fdr.NC;
			amount += fdr.PC;
			exemptionTotal = amount;
			amount += M.AC;
			amount += fdr.SC;
			amount += fdr.TC;
			amount += fdr.VC;
			amount += fdr.AD;
			fdr.CD = amount;
			fdr.FD = KJ(amount, 0.0605d);
			fdr.GD = PI(PWB.B(108271), PWB.B(117514));
			fdr.HD = KJ(fdr.GD, 0.0605d);
			fdr.ID = PI(PWB.B(108271), PWB.B(117529));
			fdr.JD = KJ(fdr.ID, 0.1116d);
			fdr.LD = fdr.HD + fdr.JD;
			fdr.TD = fdr.ND = fdr.FD + fdr.LD;
			fdr.RD = fdr.PD + fdr.QD;
			fdr.VD = FP(0.07d, 0.0513d);
			fdr.XD = KJ(N.H, 0.385d);
			// Called after PD, TD, VD and XD are set and before BE adds ZD. It reads the matching
			// V fields and writes V.ZD.
			CalculateCreditPart();
			fdr.BE = fdr.TD + fdr.VD + fdr.XD + fdr.ZD;
			fdr.CE = JJ(fdr.RD, fdr.BE);
			fdr.EE = PI(PWB.B(104696), PWB.B(104705));
			fdr.DE = KJ(fdr.EE, 0.4033d);
			fdr.GE = fdr.CE + fdr.DE;
			// The first CalculateReduction run uses GE raised by VD and XD, and only its AF goes
			// to VN. The second run restores baseIncome, so the row fields HE through AF keep the
			// unraised results that CF uses.
			baseIncome = fdr.GE;
			fdr.GE = baseIncome + fdr.VD + fdr.XD;
			CalculateReduction(fdr);
			VN(fdr.AF);
			fdr.BF = PI(PWB.B(106133), PWB.B(117589));
			fdr.GE = baseIncome;
			CalculateReduction(fdr);
			// DF or FF above 7500 and HF above 4150 are reset to 0 with a message, not capped.
			if (fdr.DF > 7500d) {
				fdr.DF = 0;
				J.YE(UM.C, VM.M, PWB.B(103501), PWB.B(584681));
			}
			if (fdr.FF > 7500d) {
				fdr.FF = 0;
				J.YE(UM.C, VM.M, PWB.B(103501), PWB.B(584681));
			}
			if (fdr.HF > 4150d) {
				fdr.HF = 0;
				J.YE(UM.C, VM.M, PWB.B(103501), PWB.B(584690));
			}
			fdr.CF = JJ(fdr.AF, fdr.BF);
			if (J.RB) {
				fdr.DF = 0;
				fdr.FF = 0;
				fdr.HF = 0;
			}
			// EF is 15% of DF, capped at 1125, and GF is 5% of FF, capped at 375. Both caps are
			// reached at 7500; for example, DF 4000 gives 600.
			amount = fdr.DF * 0.15d;
			fdr.EF = amount > 1125d ? 1125d : amount;
			amount = fdr.FF * 0.05d;
			fdr.GF = amount > 375d ? 375d : amount;
			if (fdr.HF > 4150d) {
				fdr.HF = 4150d;
			}
			fdr.JF = fdr.HF + fdr.IF;
			fdr.KF = fdr.EF + fdr.GF + fdr.JF;
			fdr.LF = JJ(fdr.CF, fdr.KF);
			fdr.OF = fdr.LF + fdr.MF;
			// For an LI() of 17 or less, YN() runs in place of copying OF into O.F; NL() runs in
			// both cases.
			if (LI() <= 17) {
				YN();
			} else {
				O.F = fdr.OF;
			}
			NL();
		}
		
		private void CalculateReduction(MLB dr) {
			double num;
			// Example: GE 6000 gives HE (6000-4162)*0.2 = 367.6 and IE (6000-5249)*0.36 = 270.36,
			// so LE is 6637.96.
			num = (dr.GE - FirstReductionThreshold) * 0.2d;
			dr.HE = (num < 0) ? 0 : num;
			num = (dr.GE - SecondReductionThreshold) * 0.36d;
			dr.IE = (num < 0) ? 0 : num;
			dr.KE = dr.HE + dr.IE;
			dr.LE = dr.GE + dr.KE;
			// A count of -1 from CountYoungDependents or IP keeps the row's previous PE or RE
			// unless J.VB forces 0. For example, PE 2 and RE 1 give UE = 201+740+370 = 1311 and WE
			// 2622.
			if (UI(dr.DE)) {
				dr.NE = BaseExemptionAmount;
				int res = CountYoungDependents(true);
				if (res >= 0)
					dr.PE = res;
				else if (J.VB)
					dr.PE = 0;
				res = IP;
				if (res >= 0) {
					dr.RE = res;
					if (J.VB) {
						// RE gets one extra person when J.VB holds and SI passes for both
						// looked-up values of row J.WB.
						if (SI(J.LE(J.WB, PWB.B(104775), PWB.B(108356)))) {
							if (SI(J.LE(J.WB, PWB.B(104775), PWB.B(104753)))) {
								dr.RE += 1;
							}
						}
					}
				} else if (J.VB) {
					dr.RE = 0;
				}
				// With J.RB both counts are zeroed, leaving only the base amount in UE.
				if (J.RB) {
					dr.PE = 0;
					dr.RE = 0;
				}
				dr.QE = dr.PE * PrimaryExemptionAmount;
				dr.SE = dr.RE * SecondaryExemptionAmount;
			} else {
				dr.NE = dr.QE = dr.SE = 0;
			}
			dr.UE = dr.NE + dr.QE + dr.SE;
			dr.WE = dr.UE * 2;
			dr.XE = dr.LE;
			dr.YE = JJ(dr.WE, dr.XE);
			dr.AF = JJ(dr.LE, dr.YE);
		}
		
		/// <summary>
		/// Returns the number of members aged 18 or younger, or -1 when the count does not apply.
		/// </summary>
		private int CountYoungDependents(bool flag) {
			// Counting applies when LJ is false, or when J.VB holds and either flag is false or PN
			// is true.
			if (!LJ || (J.VB && (PN && flag || flag == false))) {
				int res = 0;
				string strYear;
				foreach (DataRow dr in SXB.B(J.GD).Rows) {
					MKB item = dr as MKB;
					if (!item.IB()) {
						if (item.E.Length == 8) {
							strYear = item.E.Substring(0, 4);
							// Age is ZUB.B minus the first four characters of an 8-character E
							// value, and an age of exactly 18 still counts. Rows where IB() holds,
							// or where E has another length, are skipped. A non-numeric prefix
							// makes Convert.ToInt32 throw, and nothing here catches it.
							int age = ZUB.B - Convert.ToInt32(strYear);
							if (age <= 18)
								res++;
						}
					}
				}
				return res;
			}
			return -1;
		}
		
		/// <summary>
		/// Fills the LLB row for K, and its total R = L + O becomes V.ZD, which MH adds into BE.
		/// </summary>
		private void CalculateCreditPart() {
			
			var fdr = LEI.B(J.GD).Rows[K] as LLB;
			if (fdr == null)
				return;
			fdr.C = V.PD;
			fdr.D = V.TD;
			fdr.E = V.VD;
			fdr.F = V.XD;
			
			fdr.G = fdr.D + fdr.E + fdr.F;
			fdr.H = JJ(fdr.C, fdr.G);
			
			// BB is JJ of S and the sum of T through Z; DB then takes BB but no more than CB.
			fdr.S = PI(PWB.B(104696), PWB.B(137521));
			
			fdr.AB = fdr.T + fdr.U + fdr.V + fdr.W + fdr.X
				+ fdr.Y + fdr.Z;
			fdr.BB = JJ(fdr.S, fdr.AB);
			
			fdr.CB = PI(PWB.B(104696), PWB.B(113478));
			
			fdr.DB = fdr.BB;
			if (fdr.DB > fdr.CB) {
				fdr.DB = fdr.CB;
			}
			fdr.EB = KJ(fdr.DB, 0.375d);
			fdr.J = KJ(fdr.EB, fdr.FB/100);
			fdr.K = fdr.I + fdr.J;
			
			// L is capped at K only on the first pass (J.FD false), so on a later pass an L above
			// K is kept.
			if (!J.FD) {
				if (fdr.L > fdr.K) {
					fdr.L = fdr.K;
				}
			}
			
			fdr.M = JJ(fdr.H, fdr.L);
			
			fdr.P = fdr.L;
			fdr.Q = fdr.O;
			fdr.R = fdr.P + fdr.Q;
			
			V.ZD = fdr.R;
		}
		/// <summary>
		/// Y.AB equal to 1 counts here, while JG and NH also test Y.AB != 0 separately, which
		/// covers other non-zero values.
		/// </summary>
		private bool HasAlternateReturn {
			get {
				return QI(U, PWB.B(104663)).Length != 0
					|| QI(U, PWB.B(104674)).Length != 0
					|| QI(U, PWB.B(104685)).Length != 0
					|| Y.AB == 1;
			}
		}
		/// <summary>
		/// Passes 1/0.0605, about 16.53, to KJ, the inverse of the rate MH uses for FD and HD.
		/// </summary>
		protected override double BI {
			get {
				return KJ(V.PD, 1/0.0605d);
			}
		}
		/// <summary>
		/// J.VB reverses the mapping: with J.VB a true flag gives the first string, without it a
		/// true flag gives the second.
		/// </summary>
		public override void SG(bool flag) {
			if (J.VB) {
				if (flag) {
					U.HB = PWB.B(104374);
				} else {
					U.HB = PWB.B(104580);
				}
			} else {
				if (flag) {
					U.HB = PWB.B(104580);
				} else {
					U.HB = PWB.B(104374);
				}
			}
		}
		protected override void NH() {
			bool chkNot2447 = false;
			double num;
			ZH();
			
			var fdr = EXB.B(J.GD).Rows[K] as NLB;
			if (fdr == null)
				return;
			num = JJ(L.MB, NM);
			
			// With no alternate return and Y.AB 0, H through L come from Q. Otherwise they are
			// zeroed and chkNot2447 is set, which later sends an LI() of 65 or more to the 22000
			// branch.
			if (!HasAlternateReturn && Y.AB == 0) {
				fdr.H = Q.MB;
				fdr.I = Q.OB + Q.QB;
				fdr.J = fdr.H + fdr.I;
				fdr.K = Q.NB + Q.PB;
				fdr.L = JJ(fdr.J, fdr.K);
			} else {
				chkNot2447 = true;
				fdr.H = 0;
				fdr.I = 0;
				fdr.J = 0;
				fdr.K = 0;
				fdr.L = 0;
			}
			
			fdr.C = num;
			fdr.D = L.K + L.IB;
			fdr.E = fdr.C + fdr.D;
			fdr.F = R.K + R.Q;
			fdr.G = JJ(fdr.E, fdr.F);
			fdr.M = fdr.L + fdr.G;
			int dateNow = LI();
			// Once SI holds, BB is accepted only as 25; any other value is reset with a message.
			if (SI(fdr.BB) && fdr.BB != 25) {
				fdr.BB = 0;
				J.YE(UM.C, VM.BC, PWB.B(103501), PWB.B(584699));
			}
			
			bool isRestricted = J.PB;
			bool isCleared = J.RB;
			// Each field is zeroed once, but it gets one message per active flag, so both flags
			// together give two messages per field.
			if (isRestricted || isCleared) {
				if (SI(fdr.Z)) {
					fdr.Z = 0;
					if (isRestricted) {
						J.YE(UM.C, VM.DI, PWB.B(121913), PWB.B(584704));
					}
					if (isCleared) {
						J.YE(UM.C, VM.EI, PWB.B(121913), PWB.B(584704));
					}
				}
				if (SI(fdr.AB)) {
					fdr.AB = 0;
					if (isRestricted) {
						J.YE(UM.C, VM.DI, PWB.B(121913), PWB.B(584713));
					}
					if (isCleared) {
						J.YE(UM.C, VM.EI, PWB.B(121913), PWB.B(584713));
					}
				}
				if (SI(fdr.BB)) {
					fdr.BB = 0;
					if (isRestricted) {
						J.YE(UM.C, VM.DI, PWB.B(121913), PWB.B(584722));
					}
					if (isCleared) {
						J.YE(UM.C, VM.EI, PWB.B(121913), PWB.B(584722));
					}
				}
			}
			// Example for LI() 40: Z 1000, AB 50 and BB 25 give Y 200, CB 275, DB 250 (the
			// under-65 cap), EB 27.5 (10% of the uncapped CB) and FB 277.5.
			fdr.Y = fdr.Z * 0.2d;
			if (dateNow >= 16) {
				fdr.CB = fdr.Y + fdr.AB + fdr.BB;
			} else {
				fdr.CB = 0;
				fdr.Y = 0;
				fdr.AB = 0;
				fdr.BB = 0;
			}
			if (dateNow < 65) {
				fdr.DB = fdr.CB < 250d ? fdr.CB : 250d;
			} else {
				fdr.DB = fdr.CB < 625d ? fdr.CB : 625d;
			}
			
			fdr.EB = fdr.CB * 0.1d;
			fdr.FB = fdr.DB + fdr.EB;
			if (dateNow < 16) {
				J.VD(PWB.B(108382), PWB.B(127204), PWB.B(115731));
			}
			
			if (isRestricted || isCleared) {
				if (MJ(fdr, PWB.B(127204))) {
					fdr.HB = PWB.B(104374);
					
					if (isRestricted) {
						J.YE(UM.C, VM.DI, PWB.B(121913), PWB.B(584731));
					}
					if (isCleared) {
						J.YE(UM.C, VM.EI, PWB.B(121913), PWB.B(584731));
					}
				}
			}
			
			// IB is 100. LB is 100 only with the second MJ flag, no alternate return and LJ. NB
			// counts young dependents, and MB adds 50 for each.
			if (MJ(fdr, PWB.B(127204))) {
				if (J.VB)
					J.VD(PWB.B(108382), PWB.B(127221), PWB.B(104580));
				fdr.IB = 100;
				if (MJ(fdr, PWB.B(127221)) && !HasAlternateReturn && LJ) {
					fdr.LB = 100;
				} else {
					fdr.LB = 0;
				}
				int num2 = CountYoungDependents(false);
				if (num2 >= 0)
					fdr.NB = num2;
				else if (J.VB)
					fdr.NB = 0;
				if (J.VB) {
					int idx = J.WB;
					J.VD(idx, PWB.B(108382), PWB.B(127204), PWB.B(104374));
					J.VD(idx, PWB.B(108382), PWB.B(127221), PWB.B(104374));
				}
			} else {
				// Clears every part of OB. IB can be set back to 100 only under J.VB without J.QB,
				// with an alternate return, LJ, and UI on the looked-up value.
				fdr.IB = fdr.LB = fdr.OB = fdr.PB = 0;
				fdr.NB = 0;
				if (J.VB) {
					if (!J.QB) {
						int idx = J.WB;
						J.VD(idx, PWB.B(108382), PWB.B(127204), PWB.B(104580));
						J.VD(idx, PWB.B(108382), PWB.B(127221), PWB.B(104580));
						
						if (HasAlternateReturn) {
							if (LJ) {
								if (UI(J.LE(idx, PWB.B(108382), PWB.B(105918)))) {
									fdr.IB = 100;
								}
							}
						}
						
					}
				}
			}
			fdr.MB = fdr.NB * 50d;
			
			fdr.OB = fdr.IB + fdr.LB + fdr.MB;
			
			fdr.PB = fdr.FB + fdr.OB;
			
			// Under 65 the ratio is 2% of JJ(M, 4000). From 65 it is 4% of JJ(M, 24300), or of
			// JJ(M, 22000) when chkNot2447 is set, LJ is false or the MJ test on Y holds. A
			// negative ratio becomes 0.
			double ratio = 0;
			if (dateNow < 65) {
				fdr.QB = fdr.M;
				fdr.TB = fdr.RB = 0d;
				ratio = JJ(fdr.M, 4000) * 0.02;
			} else if (!chkNot2447 && LJ) {
				if (!MJ(Y, PWB.B(117048))) {
					fdr.TB = fdr.M;
					fdr.QB = fdr.RB = 0d;
					ratio = JJ(fdr.M, 24300) * 0.04;
				} else {
					fdr.RB = fdr.M;
					fdr.QB = fdr.TB = 0d;
					ratio = JJ(fdr.M, 22000) * 0.04;
				}
			} else {
				fdr.RB = fdr.M;
				fdr.QB = fdr.TB = 0d;
				ratio = JJ(fdr.M, 22000) * 0.04;
			}
			fdr.SB = ratio < 0 ? 0 : ratio;
			
			fdr.UB = JJ(fdr.PB, fdr.SB);
			// The final credit is capped at 1000 under 65 and at 1125 from 65.
			if (dateNow < 65) {
				fdr.VB = fdr.UB < 1000d ? fdr.UB : 1000d;
			} else {
				fdr.VB = fdr.UB < 1125d ? fdr.UB : 1125d;
			}
			// Clearing V.XF makes OH return 0, so CalculateBracketAmount yields 0 for XB.
			if (isCleared) {
				V.XF = 0;
				fdr.IC = 0;
			}
			fdr.XB = CalculateBracketAmount(OH);
			fdr.JC = fdr.IC * 0.05;
			fdr.LC = fdr.VB + fdr.XB + fdr.JC;
			// Runs before UC sums LC, MC and OC; it also updates U.MC and U.OC.
			CalculateLimitedCredits();
			fdr.UC = fdr.LC + fdr.MC + fdr.OC;
			
			IJ(PWB.B(114078), PWB.B(142045), fdr.UC);
		}
		/// <summary>
		/// Calls the base first, then zeros a 5-by-6 grid on the RLB row before mapping P.BB into
		/// V.MF. With J.RB the grid stays zeroed and V.MF is 0.
		/// </summary>
		protected override void ZH() {
			base.ZH();
			
			var my = ZWB.B(J.GD).Rows[K];
			var ue = FXB.B(J.GD).Rows[K] as RLB;
			if (ue == null)
				return;
			int index;
			int iCol;
			double strRead;
			double income;
			for (index = 1; index <= 5; index++) {
				for (iCol = 1; iCol <= 6; iCol++) {
					ue[PWB.B(117306) + index + PWB.B(113599) + iCol] = 0.0d;
				}
			}
			strRead = 0;
			income = P.BB;
			if (J.RB) {
				V.MF = 0;
				return;
			}
			ue.GC = income;
			// Flat steps of 300, 450, 600, 750 and 900 are joined by 6% or 25% ramps that meet the
			// next step. For example, 22000 gives 120, 37000 gives 360 and 48300 gives 525. An
			// income of exactly 20000 matches no branch and gives 0, and exactly 200000 gives 750.
			if (income < 20000) {
				strRead = 0;
			}
			if ((income >= 25000 && income <= 36000)) {
				strRead = 300;
			} else if ((income >= 38500 && income <= 48000)) {
				strRead = 450;
			} else if ((income >= 48600 && income <= 72000)) {
				strRead = 600;
			} else if ((income >= 72600 && income <= 200000)) {
				strRead = 750;
			} else if (income >= 200600) {
				strRead = 900;
			} else if ((income > 20000 && income < 25000)) {
				ue.HC = income;
				ue.IC = ue.HC - 20000d;
				ue.JC = ue.IC * 0.06d;
				strRead = ue.JC;
			} else if ((income > 36000 && income < 38500)) {
				ue.NC = income;
				ue.OC = ue.NC - 36000d;
				ue.PC = ue.OC * 0.06d;
				ue.QC = ue.PC + 300d;
				strRead = ue.QC;
			} else if ((income > 48000 && income < 48600)) {
				ue.TC = income;
				ue.UC = ue.TC - 48000d;
				ue.VC = ue.UC * 0.25d;
				ue.WC = ue.VC + 450d;
				strRead = ue.WC;
			} else if ((income > 72000 && income < 72600)) {
				ue.ZC = income;
				ue.AD = ue.ZC - 72000d;
				ue.BD = ue.AD * 0.25d;
				ue.CD = ue.BD + 600d;
				strRead = ue.CD;
			} else if ((income > 200000 && income < 200600)) {
				ue.FD = income;
				ue.GD = ue.FD - 200000d;
				ue.HD = ue.GD * 0.25d;
				ue.ID = ue.HD + 750d;
				strRead = ue.ID;
			}
			V.MF = strRead;
		}
		
		/// <summary>
		/// Pads or cuts the text of value to three digits after the separator string. Digits beyond
		/// the third are cut, not rounded, and text with no separator gets a fixed suffix.
		/// Convert.ToString formats with the current culture, so whether the separator is found
		/// depends on that culture.
		/// </summary>
		private string FormatThreeDecimals(double value) {
			string text = Convert.ToString(value);
			if (text.IndexOf(PWB.B(30412)) == -1) {
				return text + PWB.B(584760);
			}
			while (text.Length - text.IndexOf(PWB.B(30412)) < 4) {
				text += PWB.B(103501);
			}
			return text.Substring(0, text.IndexOf(PWB.B(30412)) + 4);
		}
		
		/// <summary>
		/// Phases out the first credit for F between 400000 and 600000, both exclusive. Within that
		/// range it is 25% of C plus 5% of C times 1-(F-400000)/200000. At or below 400000 it is
		/// 30% of C, and at or above 600000 it is 25%. For example, F 500000 gives a factor of 0.5,
		/// so M is 0.275 times C.
		/// </summary>
		private void CalculateLimitedCredits() {
			double reduction;
			double remaining;
			double factor;
			var fdr = MEI.B(J.GD).Rows[K] as KLB;
			if (fdr == null)
				return;
			if (fdr.F > 400000 && fdr.F < 600000) {
				fdr.D = fdr.C * 0.25;
				fdr.E = fdr.C * 0.05;
				if (SI(fdr.F)) {
					fdr.G = fdr.F - 400000;
				} else {
					fdr.G = 0;
				}
			} else {
				fdr.D = 0;
				fdr.E = 0;
				fdr.G = 0;
			}
			if (fdr.G > 0)
				fdr.H = fdr.G;
			else
				fdr.H = 0;
			
			reduction = fdr.H / 200000d;
			factor = remaining = 1 - reduction;
			if (remaining < 0) {
				factor = 0d;
			}
			fdr.L = fdr.E * factor;
			
			fdr.I = FormatThreeDecimals(reduction);
			fdr.J = FormatThreeDecimals(remaining);
			fdr.K = FormatThreeDecimals(factor);
			if (fdr.F <= 400000) {
				fdr.M = fdr.C * 0.3d;
			} else if (fdr.F >= 600000) {
				fdr.M = fdr.C * 0.25d;
			} else {
				fdr.M = fdr.D + fdr.L;
			}
			// A U.QE that fails to parse leaves childCount 0, which makes the limit 0.
			int childCount = 0;
			try {
				if (!U.GO()) {
					childCount = Convert.ToInt32(U.QE);
				}
			} catch (Exception) {
			}
			int maxPerChild = IN.IL;
			int claimed = 0;
			try {
				if (!fdr.XB()) {
					claimed = Convert.ToInt32(fdr.N);
					if (claimed > (maxPerChild * childCount)) {
						claimed = (maxPerChild * childCount);
						fdr.N = claimed;
					}
				}
			} catch (Exception) {}
			
			// Score is the claimed share of maxPerChild*childCount, capped at 1, so the limit is
			// 5000*Score*childCount. For example, two children claimed at half the maximum give
			// 5000. When nothing is claimed, Score stays 0 and the division is skipped.
			double Score = 0;
			if (claimed > 0) {
				Score = (double) claimed / (maxPerChild * childCount);
			}
			if (Score > 1)
				Score = 1;
			
			double creditLimit = (5000d * Score * childCount);
			
			if (fdr.M > creditLimit) {
				fdr.M = creditLimit;
			}
			U.MC = fdr.M;
			// The second credit follows the same phase-out with rates of 10% and 5%. It is 15% of
			// O at or below 400000 and 10% at or above 600000, and it is capped at 1000 for each
			// child counted from U.RE.
			if (fdr.R > 400000 && fdr.R < 600000) {
				fdr.P = fdr.O * 0.1d;
				fdr.Q = fdr.O * 0.05d;
				if (SI(fdr.R)) {
					fdr.S = fdr.R - 400000;
				} else {
					fdr.S = 0;
				}
			} else {
				fdr.P = 0;
				fdr.Q = 0;
				fdr.S = 0;
			}
			if (fdr.S > 0) {
				fdr.T = fdr.S;
			} else {
				fdr.T = 0;
			}
			reduction = fdr.T / 200000d;
			factor = remaining = 1 - reduction;
			if (remaining < 0) {
				factor = 0d;
			}
			fdr.X = fdr.Q * factor;
			
			fdr.U = FormatThreeDecimals(reduction);
			fdr.V = FormatThreeDecimals(remaining);
			fdr.W = FormatThreeDecimals(factor);
			
			if (fdr.R <= 400000) {
				fdr.Y = fdr.O * 0.15d;
			} else if (fdr.R >= 600000) {
				fdr.Y = fdr.O * 0.1d;
			} else {
				fdr.Y = fdr.P + fdr.X;
			}
			childCount = 0;
			try {
				if (!U.IO()) {
					childCount = Convert.ToInt32(U.RE);
				}
			} catch (Exception) {
			} 
			creditLimit = 1000d * childCount;
			if (fdr.Y > creditLimit)
				fdr.Y = creditLimit;
			U.OC = fdr.Y;
		}
		/// <summary>
		/// A change to the field named by PWB.B(121924) reruns CalculateLimitedCredits so U.MC and
		/// U.OC are current, then hands a different field name to the base.
		/// </summary>
		public override bool TG(string fieldName) {
			if (fieldName == PWB.B(584771))
				return base.TG(fieldName);
			if (fieldName == PWB.B(121924)) {
				CalculateLimitedCredits();
				return base.TG(PWB.B(108382));
			}
			return base.TG(fieldName);
		}
		#endregion
	}
}
