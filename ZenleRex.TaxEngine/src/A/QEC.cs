/*
 * Provides a tax calculator built on the PR base. The constructor loads thresholds and amounts
 * into the shared T, ZD and AE structures, and property overrides hand rates and values back to
 * the base. RP calls EQ first, so the tiered amount in T.GC and U.CB and the V.OE amount are set
 * before the SMC worksheet row is filled. SP likewise calls EQ before building the TMC row, whose
 * total is capped at 942. LO clears result fields and the ANC row before calling BV.
 */
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections.Specialized;

namespace A
{
    public sealed class QEC : PR
    {
		/// <summary>
		/// Both amounts are scaled by the LV factor in RP before they enter the worksheet as SB and
		/// UB.
		/// </summary>
		private static double PersonalAmount = 12919.0;
		private static double SpouseAmount = 12919.0;
		
		/// <summary>
		/// The base constructor runs first, so these assignments replace any value it set in the
		/// same fields; ZD.C later caps NC, and T.MB, T.NB and T.DC bound QC and AD in RP.
		/// </summary>
		public QEC(OBB A, int B) : base(A, B) {
            T.C = 6319.0;
            T.E = 32961.0;
            T.G = 0.15;
            T.K = 12919.0;
            T.O = 10358.0;
            BE = 4282.0;
            T.BB = 18906.0;
            CE = 4282.0;
            T.HB = 4282.0;
            T.JB = 2508.0;
            T.MB = 10476.0;
            T.NB = 14758.0;
            T.QB = 10476.0;
            T.DC = 2052.0;
            T.EC = 5000.0;
            ZD.A = 32961.0;
            ZD.B = 6319.0;
            ZD.C = 1000.0;
            AE.A = 120.0;
            AE.B = 400.0;
            AE.C = 5000.0;
            V.TD = 0.0;
        }
		
		/// <summary>
		/// The totals in V, U and MO are cleared before the table is read, so they are reset even
		/// when the ANC row is missing and BV is skipped.
		/// </summary>
		public override void LO() {
            V.WC = 0.0;
            U.JB = 0.0;
            U.AD = 0.0;
            U.P = "";
            U.Q = "";
            U.R = "";
            this.MO = 0.0;
            ANC row = SDD.B(J.KD).Rows[K] as ANC;
            if (row == null) {
                return;
            }
            row.C = 0.0;
            row.D = 0.0;
            row.E = 0.0;
            row.F = 0.0;
            row.H = 0.0;
            row.I = 0.0;
            row.G = 0.0;
            row.J = 0.0;
            row.K = 0.0;
            this.BV();
        }
		
		/// <summary>
		/// Reads and writes V.WC, so the V.WC reset and the MO assignment in LO hit the same
		/// storage.
		/// </summary>
		public override double MO {
            get {
                return V.WC;
            }
            set {
                V.WC = value;
            }
        }
		
		public override string ZN {
            get {
                return "أ.د.";
            }
		}
		
		protected override string YN {
            get {
                return "لعام 2012";
            }
        }

        protected override double TP {
            get {
                return V.AG;
            }
        }

        protected override double ZO {
            get {
                return 0.1405;
            }
        }

        protected override double AP {
            set {
                V.TD = value;
            }
        }
		
		protected override double BP {
            get {
                return 0.115;
            }
        }
		
		protected override double CP {
            get {
                return 0.06;
            }
        }
		
		protected override double DP {
            get {
                return V.KE;
            }
        }
		
		protected override double EP {
            get {
                return V.VE;
            }
        }

		
		/// <summary>
		/// A fresh collection is built on each read; it holds one message, from XEC.H with VEC.AD,
		/// only when WR is true and both AR(U.EB) and CR(U.JB) hold, and is empty otherwise.
		/// </summary>
		protected override StringCollection UN {
            get {
                StringCollection ExMessages = new StringCollection();
                if (WR == true && AR(U.EB)==true && CR(U.JB) == true)
                {
                    ExMessages.Add(XEC.H(VEC.AD));
                }                    
                return ExMessages;
            }
        }
		
		protected override double VP(int A) {
            return J.QE(A, "CC", "E8");
        }
		
		protected override double WP(int A) {
            return J.QE(A, "CC", "E14");
        }
		
		protected override double YP(int A) {
            return J.QE(A, "CO", "E15");
		}
		
		protected override double ZP(int A) {
            return J.QE(A, "CC", "E3") + J.QE(A, "CC", "E10") + J.QE(A, "CC", "E5") + J.QE(A, "CC", "E2") + J.QE(A, "CC", "E4") + J.QE(A, "CY", "E13") + J.QE(A, "CP", "E8");
        }
		
		protected override double FQ() {
            double num = 0.0;
            // The loop covers CC cells E9 through E20, twelve in all, before CP E8 and M.QB are
            // added.
            for (int index = 9; index < 21; ++index)
                num += XQ("CC", "E" + Convert.ToString(index));
            return num + XQ("CP", "E8") + M.QB;
        }
		
		protected override double GQ {
            get {
                // When P.BB exceeds V.M the result comes from V.SD through VR instead of P.BB
                // itself.
                if (this.P.BB > this.V.M)
                    return this.VR(this.V.SD, 16.949152542372882);
                return this.P.BB;
            }
        }
		
		public override void KO(bool A) {
		}
		
		protected override void RP() {
            this.EQ();
            SMC row = TDD.B(J.KD).Rows[K] as SMC;
            if (row == null) {
                return;
            }
            // Clears cells E22 to E48, built from index1 2 to 4 and index2 2 to 8 with column 5
            // skipped, 18 cells in all.
            for (int index1 = 2; index1 < 5; ++index1) {
                for (int index2 = 2; index2 < 9; ++index2) {
					if (index2 != 5) {
						row["E" + index1 + index2] = 0.0;
					}
                }
            }
            // These fix the bracket thresholds M, T and Z and the base amounts P, W and CB that
            // the bracket branches below add to the marginal part.
            row.M = 37626d;
            row.P = 2220d;
            row.T = 75253d;
            row.W = 5456d;
            row.Z = 122345d;
            row.CB = 11201d;
            var ff = LV;
            row.SB = VR(PersonalAmount, ff);
            double num = 0.0;
            row.C = XQ("CO", "E15");
            row.TB = VR(XQ("CO", "E15"), ff);
            row.ZB = VR(PR("CO", "W16"), ff);
            row.AC = VR(PR("CO", "Y17"), ff);
            row.OC = VR(PR("CO", "X18"), ff);
            // For SQ() under 18, a positive CO E19 gets T.MB added and is capped at T.NB: 3000
            // gives 13476, while 5000 gives 15476, cut to 14758. Otherwise QC is T.MB when M.EC is
            // positive, else 0.
            if (this.SQ() < 18) {
                num = XQ("CO", "E19");
                if (num > 0.0) {
                    num += T.MB;
                    row.QC = num > T.NB ? T.NB : num;
                } else 
                    row.QC = 0.0;
            } else if (M.EC > 0.0)
                row.QC = T.MB;
            else
                row.QC = 0.0;
            row.QC = VR(row.QC, ff);
            row.SC = VR(T.YB, ff);
            row.CD = T.CC;
            row.KC = M.NB;
            row.LC = M.OB;
            row.MC = M.PB;
            row.NC = M.CC;
            // NC is capped at ZD.C, which the constructor sets to 1000.
            if (row.NC > ZD.C)
                row.NC = ZD.C;
            row.UC = M.GC;
            row.ZD = N.H;
            row.BE = N.I;
            row.VC = PR("CP", "E14");
            row.YC = VR(PR("CD", "E3"), ff);
            row.JD = XQ("CZ", "K10");
            row.LD = XQ("CZ", "K11");
            // Only the branch for the bracket holding C writes its columns and sets SD; C of 50000
            // is above M (37626) and at most T (75253), so the second branch runs with N = 12374,
            // passed to VR with 0.086, and P (2220) is added.
            if (row.C <= row.M) {
                row.E = row.C;
                row.G = row.E - row.F;
                row.H = VR(row.G, 0.059);
                row.J = row.H + row.I;
                row.SD = row.J;
            } else {
                if (row.C <= row.T && row.C > row.M) {
                    row.L = row.C;
                    row.N = row.L - row.M;
                    row.O = VR(row.N, 0.086);
                    row.Q = row.O + row.P;
                    row.SD = row.Q;
                } else if (row.C <= row.Z && row.C > row.T) {
                    row.S = row.C;
                    row.U = row.S - row.T;
                    row.V = VR(row.U, 0.122);
                    row.X = row.V + row.W;
                    row.SD = row.X;
                } else {
                    row.Y = row.C;
                    row.AB = row.Y - row.Z;
                    row.BB = VR(row.AB, 0.1405);
                    row.DB = row.BB + row.CB;
                    row.SD = row.DB;
                }
            }
            row.UB = VR(SpouseAmount, ff);
            // Without WR, the spouse columns VB, YB and WB are all zeroed; with it, YB is scaled
            // by ff only when J.BC holds and forced to 0 when KD is false.
            if (WR) {
                row.VB = Q.PB;
                row.YB = UR(row.UB, row.VB);
                if(J.BC) {
                    row.YB = VR(row.YB, ff);
                }
                if(!KD) {
                    row.YB = 0;
                }
            } else
                row.YB = row.VB = row.WB = 0.0;
            // Only one of YB and ZB is kept: YB is dropped when ZB is larger and M.HB exceeds
            // M.FB, otherwise ZB is dropped, so the sum below never counts both.
            if (row.ZB > row.YB && M.HB > M.FB)
                row.YB = 0.0;
            else
                row.ZB = 0.0;
            // AD is 3% of L.OB capped at T.DC (2052): L.OB of 50000 gives 1500, while 100000 gives
            // 3000, cut to 2052.
            num = (L.OB) * 0.03;
            row.AD = num < T.DC ? num : T.DC;
            row.ZC = XQ("CY", "E9");
            row.BD = UR(row.ZC, row.AD);
            row.DD = row.BD + row.CD;
            // FD totals the amounts above plus M.QB and CP E8; ID then passes it to VR with the
            // first-bracket rate 0.059.
            num = row.SB;
            num += row.TB;
            num += row.YB;
            num += row.ZB;
            num += row.AC;
            num += row.KC;
            num += row.LC;
            num += M.QB;
            num += row.MC;
            num += row.NC;
            num += row.OC;
            num += row.QC;
            num += row.SC;
            num += row.UC;
            num += row.VC;
            num += row.IC;
            num += row.YC;
            num += row.DD;
            num += XQ("CP", "E8");
            row.FD = num;
            row.ID = VR(num, 0.059);
            // JD and LD, read from CZ K10 and K11, go through VR with the first and top bracket
            // rates, and their sum joins ID in both QD and WD.
            row.KD = VR(row.JD, 0.059);
            row.MD = VR(row.LD, 0.1405);
            row.OD = row.KD + row.MD;
            row.QD = row.WD = row.ID + row.OD;
            var kk1 = row.SD + row.TD;
            row.UD = kk1;
            row.YD = VZ(0.115, 0.06);
            row.AE = VR(row.ZD, 0.45);
            row.CE = VR(row.BE, 0.45);
            kk1 = row.WD + row.YD;
            kk1 += row.AE;
            row.EE = kk1 + row.CE;
            row.FE = UR(row.UD, row.EE);
            // HE takes BD E12 only when AR accepts BD E5; otherwise it is 0, and GE follows from
            // it.
            if (AR(XQ("BD", "E5"))) {
                row.HE = XQ("BD", "E12");
            } else {
                row.HE = 0.0;
            }
            row.GE = VR(row.HE, 0.45);
            row.JE = row.FE + row.GE;
            // Reductions run twice: first with KE at 0, so FY receives a VE computed without KE,
            // then again after KE is loaded from BJ AF31, which leaves the final VE in the row.
            row.KE = 0.0;
            this.ApplyReductions(row);
            this.FY(row.VE);
            row.KE = XQ("BJ", "AF31");
            this.ApplyReductions(row);
			
			// At SQ() up to 17 KY runs; otherwise VE is copied to O.F. OV runs in both cases.
			if (SQ() <= 17) {
				KY();
			} else {
				O.F = row.VE;
			}
            this.OV();
        }
		
		/// <summary>
		/// Applies KE, OE and TE to JE in turn through UR, each step working on the previous
		/// result; TE is capped at 30000 and the capped value is written back into the row.
		/// </summary>
		private void ApplyReductions(ZenleRex.TaxEngine.TaxDataRep.SMC A) {
            A.LE = UR(A.JE, A.KE);
            A.QE = UR(A.LE, A.OE);
			if (A.TE > 30000)
				A.TE = 30000;
            A.VE = UR(A.QE, A.TE);
        }
		
		public override void HO(bool A) {
            if (A)
                U.S = "H";
            else
                U.S = "L";
        }
		
		protected override void SP() {
            TMC row = UDD.B(J.KD).Rows[K] as TMC;
            if (row == null) {
                return;
            }
            // W, X and Z come from L.OB, P.H plus P.C, and P.X, and two UR steps reduce them into
            // BB.
            row.W = L.OB;
            row.X = P.H + P.C;
            row.Z = P.X;
            row.Y = UR(row.W, row.X);
            row.BB = UR(row.Y, row.Z);
            // EQ is rerun here so T.GC, U.CB and V.OE are refreshed before the row is built; the
            // row's CB is forced to 0 when J.BC holds.
            this.EQ();
			if (J.BC) row.CB = 0;
            // Without WR, only DB is 350. With WR, DB and EB are 350 each only when XR finds IF on
            // the row and J.BC is false, and J.AE then records L for BM IF; otherwise H is
            // recorded when J.GC holds and J.DC does not.
            if (!WR) {
                row.DB = 350.0;
                row.EB = 0.0;
                row.JB = 0.0;
            } else {
                if (XR(row, "IF") && !J.BC) {
                    row.DB = 350.0;
                    row.EB = 350.0;
                    if (J.GC)
                        J.AE(J.HC, "BM", "IF", "L");
                } else {
                    if (J.GC && !J.DC) {
                        J.AE(J.HC, "BM", "IF", "H");
                    }
                    row.DB = 0.0;
                    row.EB = 0.0;
                    row.JB = 0.0;
                }
            }
            row.FB = row.DB + row.EB;
            row.GB = row.CB;
            // When J.GC holds, JB is replaced by BM HV read through J.QE, overriding any zero set
            // above.
            if (J.GC)
                row.JB = J.QE(J.HC, "BM", "HV");
            row.MB = row.GB + row.JB;
            row.NB = UR(row.FB, row.MB);
            row.PB = row.CB + row.NB;
            // PB is capped at 942, the same ceiling EQ applies to T.GC, before it is published in
            // O.DB.
            if (row.PB > 942.0) {
                row.PB = 942.0;
            }
            O.DB = row.PB;
        }
		
		/// <summary>
		/// Runs the base EQ first, then picks one of three tiers by U.BB: up to 12000 it is 2.6% of
		/// BB; up to 48000 it is 312 plus 1.25% above 12000; beyond that it is 762 plus 1% above
		/// 48000. The base amounts match the tier edges, since 12000 times 0.026 is 312 and 312
		/// plus 36000 times 0.0125 is 762; BB of 20000 gives 312 + 100 = 412.
		/// </summary>
		protected override void EQ() {
            base.EQ();
            PR.a A = new PR.a();
            A.C = 0.0;
            A.D = 0.026;
            A.E = 0.0;
            A.F = 12000.0;
            A.G = 0.0125;
            A.H = 312.0;
            A.I = 48000.0;
            A.J = 0.01;
            A.K = 762.0;
            double BB = this.U.BB;
            if (BB <= A.F) {
                this.T.HC = BB;
                this.T.IC = A.C;
                this.T.JC = this.T.HC - this.T.IC;
                this.T.KC = this.T.JC * A.D;
                this.T.LC = A.E;
                this.T.GC = this.T.MC = this.T.KC + this.T.LC;
            } else if (BB > A.F && BB <= A.I) {
                this.T.NC = BB;
                this.T.OC = A.F;
                this.T.PC = this.T.NC - this.T.OC;
                this.T.QC = this.T.PC * A.G;
                this.T.RC = A.H;
                this.T.GC = this.T.SC = this.T.QC + this.T.RC;
            } else if (BB > A.I) {
                this.T.TC = BB;
                this.T.UC = A.I;
                this.T.VC = this.T.TC - this.T.UC;
                this.T.WC = this.T.VC * A.J;
                this.T.XC = A.K;
                this.T.GC = this.T.YC = this.T.WC + this.T.XC;
            }
			// The tier result is capped at 942 before it is copied into U.CB.
			if (this.T.GC > 942.0)
				this.T.GC = 942.0;
            this.U.CB = this.T.GC;
            this.T.T = this.V.AG;
            this.T.U = 100.0;
            this.T.Y = 100.0;
            // Below 100, V.AG passes to V.OE unchanged and V, X and Z are zeroed; otherwise half
            // of UR(T.T, 100) plus 100 is used, capped at 500.
            if (this.T.T < 100.0) {
                this.V.OE = this.V.AG;
                this.T.V = this.T.X = this.T.Z = 0.0;
            } else {
                this.T.V = this.UR(this.T.T, this.T.U);
                this.T.X = this.T.V * 0.5;
                this.T.Z = this.T.X + this.T.Y;
                if (this.T.Z > 500.0)
                    this.T.Z = 500.0;
                this.V.OE = this.T.Z;
            }
        }
    }
}
