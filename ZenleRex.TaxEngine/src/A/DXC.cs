/*
 * DXC fills in PR's hooks with one fixed set of amounts, rates and rules, working on typed rows
 * that the J.KD lookups return at index K. The constructor loads the YD, T, ZD and AE tables. LO
 * resets fields before a pass. RP builds the SMC row: a three-bracket amount, a credit sum, a
 * two-step surtax and reduction, and capped adjustments, ending in O.F or KY. SP builds the TMC
 * row from UpdateChildActivityAmount, ComputeTieredAmount and ComputeCappedCredits. TN and UN turn
 * the resulting fields into message lists. FQ returns a total cached by RP, so it reads zero until
 * RP has run.
 */
namespace A
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using static ZenleRex.TaxEngine.TaxDataRep;

	public sealed class DXC : PR
	{
		/// <summary>
		/// Partial credit sum saved by RP before the later additions (M.GC, VC, IC, YC, DD and one
		/// XQ lookup) and returned by FQ.
		/// </summary>
		private double limitedCreditTotal;

		public DXC(OBB A, int B) : base(A, B)
		{
			// Piecewise table for ComputeTieredAmount, with bounds F=372, I=1240 and A=2821 and a
			// ceiling of B=1240. The bases meet at each bound: 372×0.75=279 (H);
			// (1240−372)×0.5+279=713 (K); (2821−1240)×0.3333+713≈1240 (B).
			YD.A = 2821d;
			YD.B = 1240d;
			YD.C = 0d;
			YD.D = 0.75d;
			YD.E = 0d;
			YD.F = 372d;
			YD.G = 0.5d;
			YD.H = 279d;
			YD.I = 1240d;
			YD.J = 0.3333d;
			YD.K = 713d;
			T.C = 4445d;
			T.E = 33091d;
			T.G = 0.15d;
			T.K = 8503d;
			// DE caps ZB in RP, and ZD.C caps NC there.
			DE = 7730d;
			T.O = 10391d;
			BE = 4292d;
			T.BB = 18972d;
			CE = 4291d;
			T.HB = 4290d;
			T.JB = 2513d;
			// RP adds T.MB to an amount and caps the sum at T.NB, so 5000 becomes 12355, which is
			// capped to 11645.
			T.MB = 7355d;
			T.NB = 11645d;
			T.QB = 7355d;
			T.DC = 2061d;
			T.EC = 11107d;
			ZD.A = 33091d;
			ZD.B = 4445d;
			ZD.C = 1259d;
			AE.A = 147d;
			AE.B = 490d;
			AE.C = 6295d;
		}
		/// <summary>
		/// BasicPersonalAmount and SpouseBaseAmount are scaled by LV through VR in RP.
		/// SpouseMaxAmount caps the spouse amount, and the last five values feed
		/// ComputeSurtaxAndReduction.
		/// </summary>
		private static double BasicPersonalAmount = 9104d;
		private static double SpouseBaseAmount = 8503d;
		private static double SpouseMaxAmount = 7730d;
		private static double MedicalThresholdCap = 2061d;
		private static double FirstSurtaxThreshold = 4078d;
		private static double SecondSurtaxThreshold = 5219d;
		private static double BasicReduction = 210d;
		private static double ChildReduction = 389d;
		private static double DependantReduction = 389d;

		public override void LO()
		{
			V.EC = 0d;
			V.FC = "";
			V.SE = 0;
			V.UE = 0;
			V.GF = 0d;
			V.IF = 0d;
			V.LF = 0d;
			U.AB = 0d;
			U.BB = 0d;
			U.CB = 0d;
			U.OB = 0d;
			U.IB = JDD.B(50566);
			U.LB = JDD.B(50566);
			U.DC = 0d;
			U.EC = 0d;
			U.JC = 0d;
			U.XE = "";
			U.YE = "";
			U.ZE = "";
			U.AF = "";
			U.BF = JDD.B(991477);
			U.CF = "";
			U.AD = 0d;
			U.P = "";
			U.Q = "";
			U.R = "";
			MO = 0d;
			var anc = SDD.B(J.KD).Rows[K] as ANC;
			if (anc == null)
			{
				return;
			}
			anc.C = anc.D = anc.E = anc.F = anc.H = anc.I = 0d;
			anc.G = anc.J = anc.K = 0d;
		}

		public override double MO
		{
			get
			{
				return V.WC;
			}
			set
			{
				V.WC = value;
			}
		}

		protected override void RO()
		{
			if (!J.JD)
			{
				// Only when J.JD is false, O.JB is cleared in either of two cases, and each case
				// posts its own message. O.KB is then derived from whatever remains.
				if (AR(O.JB) && CR(O.HB) && O.GB > 0d)
				{
					O.JB = 0d;
					J.EF(UEC.C, VEC.U);
				}
				else if (O.JB > O.HB)
				{
					O.JB = 0d;
					J.HF(UEC.C, VEC.M, JDD.B(483), Convert.ToString((int)O.HB));
				}
			}
			O.KB = UR(O.HB, O.JB);
		}

		public override string ZN
		{
			get
			{
				return JDD.B(115);
			}
		}

		protected override string YN
		{
			get
			{
				return JDD.B(991480);
			}
		}

		protected override double CQ
		{
			get
			{
				return NEC.D;
			}
		}

		protected override void UP(bool A)
		{
			// Under J.GC, TR writes either a QE lookup for J.HC or 0, depending on A.
			if (J.GC)
			{
				if (A)
				{
					TR(JDD.B(842), JDD.B(5874), J.QE(J.HC, JDD.B(17957), JDD.B(565)));
					return;
				}
				TR(JDD.B(842), JDD.B(5874), 0d);
			}
		}

		protected override double ZO
		{
			get
			{
				return 0.1116d;
			}
		}

		protected override double AP
		{
			set
			{
				V.TD = value;
			}
		}

		protected override double BP
		{
			get
			{
				// Same pair of rates that RP passes to VZ when filling YD.
				return 0.064d;
			}
		}

		protected override double CP
		{
			get
			{
				return 0.045d;
			}
		}

		protected override double DP
		{
			get
			{
				return V.EF;
			}
		}

		protected override double EP
		{
			get
			{
				return V.RF;
			}
		}

		protected override double TP
		{
			get
			{
				return V.AG;
			}
		}

		protected override double VP(int A)
		{
			return J.QE(A, JDD.B(17957), JDD.B(862));
		}

		protected override double WP(int A)
		{
			return J.QE(A, JDD.B(17957), JDD.B(1415));
		}

		protected override double YP(int A)
		{
			return J.QE(A, JDD.B(1160), JDD.B(13801));
		}

		protected override double ZP(int A)
		{
			// Sums eight QE lookups for person index A.
			return J.QE(A, JDD.B(17957), JDD.B(820)) +
			J.QE(A, JDD.B(4241), JDD.B(15947)) +
			J.QE(A, JDD.B(4241), JDD.B(15962)) +
			J.QE(A, JDD.B(4241), JDD.B(15977)) +
			J.QE(A, JDD.B(17957), JDD.B(50611)) +
			J.QE(A, JDD.B(17957), JDD.B(962)) +
			J.QE(A, JDD.B(4241), JDD.B(15992)) +
			J.QE(A, JDD.B(3001), JDD.B(14122));
		}

		protected override double FQ()
		{
			return this.limitedCreditTotal;
		}

		protected override bool VN
		{
			get
			{
				return AR(U.YB);
			}
		}

		public override void KO(bool A)
		{
		}

		protected override StringCollection TN
		{
			get
			{
				// Starts from the base list and appends entries. Several checks come in pairs with
				// opposite conditions, so at most one entry of each pair is added.
				var pmc = FJEB.B(J.KD).Rows[K] as PMC;
				var stringComparison = base.TN;
				if (this.AR(V.JF))
				{
					if (this.CR(V.HF))
					{
						var num = stringComparison.Add(XEC.H(VEC.ME));
					}
				}
				if (J.GC)
				{
					if ((int)U.AB != 0 || (int)U.BB != 0)
					{
						if ((int)J.IC.QE(JDD.B(5922), JDD.B(44069)) != 0 || (int)J.IC.QE(JDD.B(5922), JDD.B(5896)) != 0)
						{
							var num = stringComparison.Add(XEC.H(VEC.YK));
						}
					}
				}
				// NE and OE are considered only when none of the five R fields passes AR. U.VC and
				// U.UC come from ComputeCappedCredits.
				var flag = this.AR(R.YB) || this.AR(R.AC) || this.AR(R.CC) || this.AR(R.EC) || this.AR(R.GC);
				if (!flag)
				{
					if (this.AR(U.VC))
					{
						var num = stringComparison.Add(XEC.H(VEC.NE));
					}
					if (this.AR(U.UC))
					{
						var num = stringComparison.Add(XEC.H(VEC.OE));
					}
				}
				if (this.XR(pmc, JDD.B(59475)) && this.CR(pmc.J))
				{
					stringComparison.Add(XEC.H(VEC.XI));
				}
				if (this.XR(pmc, JDD.B(59486)))
				{
					if (!this.XR(pmc, JDD.B(59508)))
					{
						if (this.CR(pmc.H))
						{
							if (this.CR(pmc.J))
							{
								if (this.CR(pmc.L))
								{
									if (this.CR(pmc.N))
									{
										var num = stringComparison.Add(XEC.H(VEC.ZI));
									}
								}
							}
						}
					}
				}
				// The flag read with key JDD.B(59519) and HasDependantEntries must agree. The flag
				// without entries adds AJ, and entries without the flag add BJ.
				if (this.XR(pmc, JDD.B(59519)))
				{
					if (!this.HasDependantEntries)
					{
						var num = stringComparison.Add(XEC.H(VEC.AJ));
					}
				}
				if (!this.XR(pmc, JDD.B(59519)) && this.HasDependantEntries)
				{
					stringComparison.Add(XEC.H(VEC.BJ));
				}
				// YI is added when none of the three PMC flags is set but some PMC amount or the
				// JDD.B(59508) flag is.
				if (!this.XR(pmc, JDD.B(59475)))
				{
					if (!this.XR(pmc, JDD.B(59486)))
					{
						if (!this.XR(pmc, JDD.B(59497)))
						{
							if (this.AR(pmc.H) || this.AR(pmc.J) || this.AR(pmc.L) || this.XR(pmc, JDD.B(59508)) || this.AR(pmc.N))
							{
								stringComparison.Add(XEC.H(VEC.YI));
							}
						}
					}
				}
				if (this.XR(pmc, JDD.B(59497)) && this.CR(pmc.H) && this.CR(pmc.J) && this.CR(pmc.L) && this.CR(pmc.N))
				{
					var num = stringComparison.Add(XEC.H(VEC.CJ));
				}
				// The remaining checks compare U's text fields, read through YQ, against fixed
				// keys and against U.UC and U.VC.
				if (this.YQ(U, JDD.B(1629)).Equals(JDD.B(1640)) && this.YQ(U, JDD.B(1651)).Length == 0)
				{
					stringComparison.Add(XEC.H(VEC.PE));
				}
				if (this.YQ(U, JDD.B(1629)).Equals(JDD.B(1640)) || this.YQ(U, JDD.B(1629)).Equals(JDD.B(1665)) || this.YQ(U, JDD.B(1651)).Length != 0)
				{
					if (this.CR(U.UC) && this.CR(U.VC))
					{
						var num = stringComparison.Add(XEC.H(VEC.UE));
					}
				}
				if (this.YQ(U, JDD.B(59424)).Length != 0)
				{
					if (!this.YQ(U, JDD.B(59424)).Equals(JDD.B(483)) && this.CR(U.UC))
					{
						var num = stringComparison.Add(XEC.H(VEC.QE));
					}
				}
				if (this.YQ(U, JDD.B(59424)).Length == 0 || this.YQ(U, JDD.B(59424)).Equals(JDD.B(483)))
				{
					if (this.AR(U.UC))
					{
						var num = stringComparison.Add(XEC.H(VEC.RE));
					}
				}
				if (this.YQ(U, JDD.B(59435)).Length != 0)
				{
					if (!this.YQ(U, JDD.B(59435)).Equals(JDD.B(483)) && this.CR(U.VC))
					{
						var num = stringComparison.Add(XEC.H(VEC.SE));
					}
				}
				if (this.YQ(U, JDD.B(59435)).Length == 0 || this.YQ(U, JDD.B(59435)).Equals(JDD.B(483)))
				{
					if (this.AR(U.VC))
					{
						var num = stringComparison.Add(XEC.H(VEC.TE));
					}
				}
				return stringComparison;
			}
		}

		protected override StringCollection UN
		{
			get
			{
				var dataRow = FJEB.B(J.KD).Rows[K];
				// Unlike TN, this list starts empty, not from the base list.
				var stringCollection = new StringCollection();
				if (this.AR(M.YB))
				{
					if (CR(U.OC))
					{
						var num = stringCollection.Add(XEC.H(VEC.AM));
					}
				}
				// BM is added when M.JB is nonzero while V.SE, reset by LO, is still zero.
				if (0 != M.JB)
				{
					if (0 == V.SE)
					{
						var num = stringCollection.Add(XEC.H(VEC.BM));
					}
				}
				return stringCollection;
			}
		}

		protected override void VO(int A)
		{
			// A is one-based and the row index is zero-based. The first three values are capped at
			// NEC.L, NEC.M and NEC.N, the same caps RP applies to ZC, and the fourth is added
			// uncapped.
			int index = A - 1;
			double d = this.XQ(JDD.B(16350), JDD.B(19640), index);
			double d2 = this.XQ(JDD.B(16350), JDD.B(19649), index);
			double d3 = this.XQ(JDD.B(16350), JDD.B(19658), index);
			double d4 = this.XQ(JDD.B(16350), JDD.B(19667), index);
			
			d = (d > NEC.L) ?   NEC.L : d;
			d2 = (d2 > NEC.M) ? NEC.M : d2;
			d3 = (d3 > NEC.N) ? NEC.N : d3;

			this.TR(JDD.B(16350), JDD.B(19676), index, d + d2 + d3 + d4);
		}

		/// <summary>
		/// Piecewise amount from the YD table. For example, A=800 falls in the middle tier:
		/// (800−372)×0.5+279=493. Anything above 2821 returns the flat 1240.
		/// </summary>
		private double ComputeTieredAmount(double A)
		{
			if (A <= YD.F)
			{
				return (A - YD.C) * YD.D + YD.E;
			}
			if (A > YD.F && A <= YD.I)
			{
				return (A - YD.F) * YD.G + YD.H;
			}
			if (A > YD.I && A <= YD.A)
			{
				return (A - YD.I) * YD.J + YD.K;
			}
			return YD.B;
		}

		protected override void RP()
		{
			// EQ runs first so that V.PF is current, and the method returns early when there is no
			// SMC row at K.
			this.EQ();
			var scheduleIRow = TDD.B(this.J.KD).Rows[this.K] as SMC;
			if (scheduleIRow == null)
			{
				return;
			}
			// Clears the cells whose names join JDD.B(1794), D, JDD.B(13798) and i, for D 2–4 and
			// i 2–8 except 5, so values from a previous pass do not carry over.
			for (int D = 2; D < 5; D++)
			{
				for (int i = 2; i < 9; i++)
				{
					if (i != 5)
					{
						scheduleIRow[JDD.B(1794) + D + JDD.B(13798) + i] = 0.0;
					}
				}
			}
			double num = 0d;
			scheduleIRow.C = this.XQ(JDD.B(1160), JDD.B(13801));
			// Bracket bounds M and T with bases P and W. The bases are the running totals at each
			// bound: 37774×0.0505≈1908, and (75550−37774)×0.0915≈3456 more gives about 5364.
			scheduleIRow.M = 37774d;
			scheduleIRow.P = 1908d;
			scheduleIRow.T = 75550d;
			scheduleIRow.W = 5364d;
			var num2 = this.LV;
			scheduleIRow.SB = this.VR(DXC.BasicPersonalAmount, num2);
			scheduleIRow.TB = this.VR(this.T.I, num2);
			scheduleIRow.ZB = this.T.M;
			// ZB starts from T.M, is capped at DE (7730), and is then scaled by LV.
			if (scheduleIRow.ZB > this.DE)
			{
				scheduleIRow.ZB = this.DE;
			}
			scheduleIRow.ZB = this.VR(scheduleIRow.ZB, num2);
			scheduleIRow.AC = this.VR(this.PR(JDD.B(19700), JDD.B(50664)), num2);
			num = this.M.CC;
			scheduleIRow.NC = ((num > this.ZD.C) ? this.ZD.C : num);
			scheduleIRow.OC = this.VR(this.PR(JDD.B(19700), JDD.B(50685)), num2);
			// When SQ() is under 18, a nonzero lookup plus T.MB is capped at T.NB and a zero
			// lookup gives 0. Otherwise T.MB applies only if M.EC is positive.
			if (this.SQ() < 18)
			{
				num = this.XQ(JDD.B(19700), JDD.B(50706));
				if (num > 0d)
				{
					num += this.T.MB;
					scheduleIRow.QC = ((num > this.T.NB) ? this.T.NB : num);
				}
				else
				{
					scheduleIRow.QC = 0d;
				}
			}
			else if (this.M.EC > 0d)
			{
				scheduleIRow.QC = this.T.MB;
			}
			else
			{
				scheduleIRow.QC = 0d;
			}
			scheduleIRow.QC = this.VR(scheduleIRow.QC, num2);
			scheduleIRow.SC = this.VR(this.XQ(JDD.B(19700), JDD.B(50727)), num2);
			scheduleIRow.VC = this.XQ(JDD.B(2256), JDD.B(5763));
			scheduleIRow.YC = this.VR(this.XQ(JDD.B(842), JDD.B(820)), num2);
			scheduleIRow.CD = this.XQ(JDD.B(19700), JDD.B(50748));
			
			// Only one bracket's cells are filled, and its result goes to SD. For C=50000 the
			// middle bracket applies: N=12226 at 0.0915 ≈1119, plus P=1908, gives about 3027.
			if (scheduleIRow.C <= scheduleIRow.M)
			{
				scheduleIRow.E = scheduleIRow.C;
				scheduleIRow.G = scheduleIRow.E - scheduleIRow.F;
				scheduleIRow.H = this.VR(scheduleIRow.G, 0.0505d);
				scheduleIRow.J = scheduleIRow.H + scheduleIRow.I;
				scheduleIRow.SD = scheduleIRow.J;
			}
			else if (scheduleIRow.C <= scheduleIRow.T && scheduleIRow.C > scheduleIRow.M)
			{
				scheduleIRow.L = scheduleIRow.C;
				scheduleIRow.N = scheduleIRow.L - scheduleIRow.M;
				scheduleIRow.O = this.VR(scheduleIRow.N, 0.0915d);
				scheduleIRow.Q = scheduleIRow.O + scheduleIRow.P;
				scheduleIRow.SD = scheduleIRow.Q;
			}
			else
			{
				scheduleIRow.S = scheduleIRow.C;
				scheduleIRow.U = scheduleIRow.S - scheduleIRow.T;
				scheduleIRow.V = this.VR(scheduleIRow.U, 0.1116d);
				scheduleIRow.X = scheduleIRow.V + scheduleIRow.W;
				scheduleIRow.SD = scheduleIRow.X;
			}
			scheduleIRow.UB = this.VR(DXC.SpouseBaseAmount, num2);
			// When WR holds, the spouse amount is UR of the scaled base and Q.PB, capped at 7730.
			// It is scaled again under J.BC and zeroed when KD is false. Otherwise all three cells
			// are zeroed.
			if (this.WR)
			{
				scheduleIRow.VB = this.Q.PB;
				scheduleIRow.WB = this.UR(scheduleIRow.UB, scheduleIRow.VB);
				scheduleIRow.YB = ((scheduleIRow.WB > DXC.SpouseMaxAmount) ? DXC.SpouseMaxAmount : scheduleIRow.WB);
				if (this.J.BC)
				{
					scheduleIRow.YB = this.VR(scheduleIRow.YB, num2);
				}
				if (!this.KD)
				{
					scheduleIRow.YB = 0d;
				}
			}
			else
			{
				scheduleIRow.VB = (scheduleIRow.YB = (scheduleIRow.WB = 0d));
			}
			// Only one of ZB and YB survives. YB is zeroed when both HR checks hold, and ZB is
			// zeroed otherwise.
			if (this.HR(scheduleIRow.ZB, scheduleIRow.YB) && this.HR(this.M.HB, this.M.FB))
			{
				scheduleIRow.YB = 0d;
			}
			else
			{
				scheduleIRow.ZB = 0d;
			}
			// AD is 3% of L.OB capped at 2061. L.OB=40000 gives 1200, and 100000 gives 3000, which
			// becomes 2061.
			num = this.L.OB * 0.03d;
			scheduleIRow.AD = ((num < DXC.MedicalThresholdCap) ? num : DXC.MedicalThresholdCap);
			var flag = this.XR(this.M, JDD.B(13975));
			var flag2 = this.XR(this.M, JDD.B(13990));
			var value = NEC.L;
			var value2 = NEC.M;
			var value3 = NEC.N;
			// QC and TC are capped at NEC.L unless their XR flag is set. The other pairs are
			// always capped.
			scheduleIRow.ZC = ((this.M.QC > value && !flag) ? value : this.M.QC) + ((this.M.TC > value && !flag2) ? value : this.M.TC);
			scheduleIRow.ZC += ((this.M.RC > value2)?  value2 : this.M.RC) + ((this.M.UC > value2) ?  value2 : this.M.UC);
			scheduleIRow.ZC += ((this.M.SC > value3) ?  value3 : this.M.SC) + ((this.M.VC > value3) ?  value3 : this.M.VC);
			scheduleIRow.ZC += this.M.ED;
			scheduleIRow.ZC += this.PR(JDD.B(560), JDD.B(14028));
			scheduleIRow.ZC += this.M.DD;
			// M.BD is clamped in place so that it never exceeds ZC, and the difference is floored
			// at zero.
			if (this.M.BD > scheduleIRow.ZC)
			{
				this.M.BD = scheduleIRow.ZC;
			}
			scheduleIRow.ZC -= this.M.BD;
			if (scheduleIRow.ZC < 0d)
			{
				scheduleIRow.ZC = 0d;
			}
			scheduleIRow.BD = this.UR(scheduleIRow.ZC, scheduleIRow.AD);
			scheduleIRow.DD = scheduleIRow.BD + scheduleIRow.CD;
			var uD = this.J.UD;
			// J.UD is forced true around the SZ calls, and the finally block restores the previous
			// value even if SZ throws.
			this.J.UD = true;
			try
			{
				// SZ is skipped only when both the JDD.B(50814) flag and WR hold. Under J.GC
				// without VX, the value is then overwritten with 0.
				if (!this.XR(scheduleIRow, JDD.B(50814)) || !this.WR)
				{
					this.SZ(scheduleIRow, this.TZ());
					if (this.J.GC)
					{
						if (!this.VX)
						{
							this.SZ(scheduleIRow, 0d);
						}
					}
				}
			}
			finally
			{
				this.J.UD = uD;
			}
			num = scheduleIRow.SB;
			num += scheduleIRow.TB;
			num += scheduleIRow.YB;
			num += scheduleIRow.ZB;
			num += scheduleIRow.AC;
			num += this.M.NB;
			num += this.M.OB;
			num += this.M.PB;
			num += this.M.QB;
			num += scheduleIRow.NC;
			num += scheduleIRow.EC;
			num += scheduleIRow.OC;
			num += scheduleIRow.QC;
			num += scheduleIRow.SC;
			// Captured here, before the remaining additions, so that FQ returns only the amounts
			// summed so far.
			this.limitedCreditTotal = num;
			num += this.M.GC;
			num += scheduleIRow.VC;
			num += scheduleIRow.IC;
			num += scheduleIRow.YC;
			num += scheduleIRow.DD;
			num += this.XQ(JDD.B(3001), JDD.B(14122));
			scheduleIRow.WC = scheduleIRow.IC;
			scheduleIRow.FD = num;
			scheduleIRow.ID = this.VR(num, 0.0505);
			scheduleIRow.JD = this.XQ(JDD.B(5840), JDD.B(50769));
			scheduleIRow.KD = this.VR(scheduleIRow.JD, 0.0505d);
			scheduleIRow.LD = this.XQ(JDD.B(5840), JDD.B(50784));
			scheduleIRow.MD = this.VR(scheduleIRow.LD, 0.1116d);
			scheduleIRow.OD = scheduleIRow.KD + scheduleIRow.MD;
			scheduleIRow.WD = scheduleIRow.QD = scheduleIRow.ID + scheduleIRow.OD;
			// TD is not set in this method, so it keeps whatever the row already holds.
			scheduleIRow.UD = scheduleIRow.SD + scheduleIRow.TD;
			scheduleIRow.YD = this.VZ(0.064, 0.045);
			scheduleIRow.AE = this.VR(this.N.H, 0.385);
			scheduleIRow.CE = this.VR(this.N.I, 0.3367);
			scheduleIRow.EE = scheduleIRow.WD + scheduleIRow.YD + scheduleIRow.AE + scheduleIRow.CE;
			var od = this.UR(scheduleIRow.UD, scheduleIRow.EE);
			scheduleIRow.FE = od;
			scheduleIRow.HE = this.XQ(JDD.B(707), JDD.B(716));
			scheduleIRow.GE = this.VR(scheduleIRow.HE, 0.3367);
			scheduleIRow.JE = scheduleIRow.FE + scheduleIRow.GE;
			var md2 = scheduleIRow.JE;
			// JE is temporarily raised by YD and AE so that FY receives the DF of that first pass.
			// JE is then restored and the second call recomputes every derived cell from the plain
			// JE. Reversing this order would give FY the wrong DF.
			scheduleIRow.JE = md2 + scheduleIRow.YD + scheduleIRow.AE;
			this.ComputeSurtaxAndReduction(scheduleIRow);
			this.FY(scheduleIRow.DF);
			scheduleIRow.EF = this.XQ(JDD.B(2355), JDD.B(50833));
			scheduleIRow.JE = md2;
			this.ComputeSurtaxAndReduction(scheduleIRow);
			// Inputs above 7500 are rejected with a message. At 5% the per-item cap of 375 is
			// reached exactly at 7500, so a value of 6000 gives 300.
			if (scheduleIRow.GF > 7500d)
			{
				scheduleIRow.GF = 0d;
				this.J.HF(UEC.C, VEC.M, JDD.B(483), JDD.B(991507));
			}
			if (scheduleIRow.IF > 7500d)
			{
				scheduleIRow.IF = 0d;
				this.J.HF(UEC.C, VEC.M, JDD.B(483), JDD.B(991507));
			}
			scheduleIRow.FF = this.UR(scheduleIRow.DF, scheduleIRow.EF);
			if (this.J.BC)
			{
				scheduleIRow.GF = 0d;
				scheduleIRow.IF = 0d;
			}
			num = this.VR(scheduleIRow.GF, 0.05d);
			scheduleIRow.HF = ((num > 375d) ? 375d : num);
			num = this.VR(scheduleIRow.IF, 0.05d);
			scheduleIRow.JF = ((num > 375d) ? 375d : num);
			scheduleIRow.NF = scheduleIRow.HF + scheduleIRow.JF;
			var od2 = this.UR(scheduleIRow.FF, scheduleIRow.NF);
			scheduleIRow.OF = od2;
			scheduleIRow.RF = od2 + scheduleIRow.PF;
			// Up to 17, KY handles the result. Otherwise RF goes straight to O.F, and OV runs in
			// both cases.
			if (this.SQ() <= 17)
			{
				this.KY();
			}
			else
			{
				this.O.F = scheduleIRow.RF;
			}
			this.OV();
		}

		private void ComputeSurtaxAndReduction(SMC A)
		{
			// Two surtax steps above fixed thresholds. With JE=6000, KE is (6000−4078)×0.2≈384 and
			// LE is (6000−5219)×0.36≈281, so OE≈6666. Below a threshold a step floors at zero.
			var num = this.VR(A.JE - DXC.FirstSurtaxThreshold, 0.2d);
			
			A.KE  = ((num < 0d) ? 0d : num); 
			num = this.VR(A.JE - DXC.SecondSurtaxThreshold, 0.36d);
			A.LE = ((num < 0d) ? 0d : num);
			A.NE = A.KE + A.LE;
			A.OE = A.JE + A.NE;
			// Reductions apply only when CR(GE) holds and either Q.KG() is true or Q.AC is not
			// four characters long.
			if (this.CR(A.GE) && (this.Q.KG() || this.Q.AC.Length != 4))
			{
				A.QE = (double)DXC.BasicReduction;
				int num2 = this.CountDependentChildren(true);
				// A negative count means the children were not counted. SE is then set to 0 only
				// under J.GC and otherwise keeps its earlier value. UE follows the same rule,
				// using YZ.
				if (num2 >= 0)
				{
					A.SE = num2;
				}
				else if (this.J.GC)
				{
					A.SE = 0;
				}
				num2 = this.YZ;
				if (num2 >= 0)
				{
					A.UE = num2;
					if (this.J.GC)
					{
						if (this.AR(this.J.QE(JDD.B(842), JDD.B(1922))) && this.AR(this.J.QE(JDD.B(842), JDD.B(820))))
						{
							A.UE++;
						}
					}
				}
				else if (this.J.GC)
				{
					A.UE = 0;
				}
				if (this.J.BC)
				{
					A.SE = 0;
					A.UE = 0;
				}
				// For example, two children and no dependants give XE = 210 + 2×389 = 988.
				A.TE = (double)A.SE * DXC.ChildReduction;
				A.VE = (double)A.UE * DXC.DependantReduction;
			}
			else
			{
				A.QE = (A.TE = (A.VE = 0d));
			}
			A.XE = A.QE + A.TE + A.VE;
			A.ZE = this.VR(A.XE, 2d);
			A.AF = A.OE;
			// BF is UR of the scaled reduction and OE, and DF is UR of OE and BF.
			A.BF = this.UR(A.ZE, A.AF);
			A.DF = this.UR(A.OE, A.BF);
		}

		private int CountDependentChildren(bool A)
		{
			// Returns −1 when counting does not apply: WR holds and either J.GC is false or A does
			// not match VX as required.
			if (!this.WR || (this.J.GC && ((this.VX && A) || !A)))
			{
				int num = 0;
				foreach (DataRow dataRow in LED.B(this.J.KD).Rows)
				{
					var flc = dataRow as FLC;
					if (!flc.VB())
					{
						// Only values exactly eight characters long are used. Their first four
						// characters go through Convert.ToInt32, which throws FormatException when
						// they are not digits. A row counts when OBB.B minus that number is at
						// most 18, so 18 is counted and 19 is not.
						if (flc.E.Length == 8)
						{
							int num2 = Convert.ToInt32(flc.E.Substring(0, 4));
							if (OBB.B - num2 <= 18 && (flc.FC() || 0 == flc.J.Length))
							{
								num++;
							}
						}
					}
				}
				return num;
			}
			return -1;
		}

		private bool IsDefaultPeriod
		{
			get
			{
				// Returns true unless J.YB is false, the Y flag is clear and all three U text
				// fields are empty. In that case the result is whether Y.FB equals 1.
				if (!this.J.YB && !this.XR(this.Y,JDD.B(15724)) &&  0 == this.YQ( this.U, JDD.B(621)).Length 
                    && 0 == this.YQ(this.U, JDD.B(632)).Length &&0 == this.YQ(this.U, JDD.B(643)).Length)
				{
					return 1 == this.Y.FB;
				}
				return true;
			}
		}

		private bool HasDependantEntries
		{
			get
			{
				// True when any of the three U text fields is non-empty.
				if (0 == this.YQ( this.U, JDD.B(621)).Length && 0 == this.YQ(this.U, JDD.B(632)).Length )
				{
					return 0 != this.YQ(this.U, JDD.B(643)).Length;
				}
				return true;
			}
		}

		protected override double GQ
		{
			get
			{
				// Above V.M, SD is scaled by 19.8019…, which equals 1/0.0505. At or below V.M,
				// P.BB is returned as is.
				if (this.P.BB > this.V.M)
				{
					return this.VR(this.V.SD, 19.801980198019802d);
				}
				return this.P.BB;
			}
		}

		public override void HO(bool A)
		{
			// The mapping from A to the two U.IB values is inverted when J.GC holds.
			if (this.J.GC)
			{
				if (!A)
				{
					this.U.IB = JDD.B(538);
					return;
				}
				this.U.IB = JDD.B(297);
				return;
			}
			else
			{
				if (A)
				{
					this.U.IB = JDD.B(538);
					return;
				}
				this.U.IB = JDD.B(297);
				return;
			}
		}

		protected override void SP()
		{
			this.EQ();
			var tmc = UDD.B(this.J.KD).Rows[this.K] as TMC;
			var pmc = FJEB.B(this.J.KD).Rows[this.K] as PMC;
			var num = this.UR(this.L.OB, this.RW + this.U.JF);
			var yb = this.J.YB;
			var bc = this.J.BC;
			// Under J.YB or J.BC, the PMC amounts and the TMC Z value are cleared when present,
			// with a separate message posted for each active flag.
			if (yb || bc)
			{
				if (this.AR( pmc.H))
				{
					pmc.H= 0d;
					if (yb)
					{
						this.J.HF(UEC.C, VEC.QI, JDD.B(991516), JDD.B(127));
					}
					if (bc)
					{
						this.J.HF(UEC.C, VEC.RI, JDD.B(991516), JDD.B(127));
					}
				}
				if (this.AR( pmc.J))
				{
					pmc.J = 0d;
					if (yb)
					{
						this.J.HF(UEC.C, VEC.QI, JDD.B(991516), JDD.B(136));
					}
					if (bc)
					{
						this.J.HF(UEC.C, VEC.RI, JDD.B(991516), JDD.B(136));
					}
				}
				if (this.XR( pmc, JDD.B(59508)))
				{
					tmc.Z = 0d;
					if (yb)
					{
						this.J.HF(UEC.C, VEC.QI, JDD.B(991516), JDD.B(145));
					}
					if (bc)
					{
						this.J.HF(UEC.C, VEC.RI, JDD.B(991516), JDD.B(145));
					}
				}
			}
			this.UpdateChildActivityAmount(tmc);
			tmc.PC = this.VR(tmc.OC, 0.1d);
			// J.BC zeroes V.AG before it is read through TP, so the tiered amount is then computed
			// from zero.
			if (bc)
			{
				this.V.AG = 0d;
				tmc.JC = 0d;
			}

			tmc.RC = this.ComputeTieredAmount(this.TP);
			tmc.SC = this.VR(tmc.JC, 0.05d);
			tmc.TC = tmc.PC + tmc.RC + tmc.SC;
			// Must run before WC is summed, because it refreshes the QMC row and U.UC and U.VC.
			this.ComputeCappedCredits();
			tmc.WC = tmc.TC + tmc.UC + tmc.VC;
			this.O.DB = tmc.WC;
		}

		private void UpdateChildActivityAmount(TMC A)
		{
			// Leaves OC untouched when the JDD.B(19511) flag is set. When WR and J.GC both hold,
			// the sum is used only if L.OB exceeds Q.PB, and otherwise OC is set to 0.
			if (this.XR(A, JDD.B(19511)))
			{
				return;
			}
			bool flag;
			if (this.WR && this.J.GC )
			{
				flag = (this.J.GC && this.L.OB > this.Q.PB);
			}
			else
			{
				flag = true;
			}
			double num = 0d;
			foreach (DataRow dataRow in LED.B(this.J.KD).Rows)
			{
				var flc = dataRow as FLC;
				if (!flc.VB())
				{
					if (flc.E.Length == 8)
					{
						int num2 = Convert.ToInt32(flc.E.Substring(0, 4));
						// Rows under 18 that pass the JC() and L tests add V plus W, skipping V
						// when DD() holds and W when FD() holds, capped at 1018. Other rows aged
						// up to 16 are capped at 509, so 600+600 adds 1018 or 509.
						if ((!flc.JC() && flc.L.Equals(JDD.B(535))) && (OBB.B - num2 < 18))
						{
							double num4 = 0d;
							if (!flc.DD())
							{
								num4 += flc.V;
							}
							if (!flc.FD())
							{
								num4 += flc.W;
							}
							if (num4 <= 1018d)
							{
								num += num4;
								continue;
							}
							num += 1018d;
							continue;
						}
						if (OBB.B - num2 <= 16)
						{
							double num3 = 0d;
							if (!flc.DD())
							{
								num3 += flc.V;
							}
							if (!flc.FD())
							{
								num3 += flc.W;
							}
							if (num3 <= 509d)
							{
								num += num3;
							}
							else
							{
								num += 509d;
							}
						}
					}
				}
			}
			var UD = this.J.UD;
			this.J.UD = true;
			// OC is written only when k(OC, value) is false. J.UD is forced true during the write
			// and reset afterwards.
			if (flag)
			{
				if (!this.k(A.OC, num))
				{
					A.OC = num;
				}
			}
			else if (!this.k(A.OC, 0d))
			{
				A.OC = 0d;
			}
			this.J.UD = UD;
		}

		protected override void EQ()
		{
			base.EQ();
			var DataRow = PDD.B(this.J.KD).Rows[this.K];
			var bnc = VDD.B(this.J.KD).Rows[this.K] as BNC;
			if (bnc == null)
			{
				return;
			}
			// Clears the grid of BNC cells, D 1–5 by i 1–6, before the band is filled.
			for (int D = 1; D < 6; D++)
			{
				for (int i = 1; i < 7; i++)
				{
					bnc[JDD.B(19685) + D + JDD.B(13798) + i] = 0.0;
				}
			}
			var num = 0d;
			var num2 = 0d;
			num2 = this.P.BB;
			bnc.GC = num2;
			// Maps P.BB to a stepped amount whose ramps join the flat bands. 22000 gives
			// 2000×0.06=120. 37000 gives 60+300=360. 48300 gives 75+450=525. At each joint the
			// ramp reaches the next flat value, for example 25000 gives 300.
			if (num2 < 20000d)
			{
				num = 0d;
			}
			if (num2 >= 25000d && num2 <= 36000d)
			{
				num = 300d;
			}
			else if (num2 >= 38500d && num2 <= 48000d)
			{
				num = 450d;
			}
			else if (num2 >= 48600d && num2 <= 72000d)
			{
				num = 600d;
			}
			else if (num2 >= 72600d && num2 <= 200000d)
			{
				num = 750d;
			}
			else if (num2 >= 200600d)
			{
				num = 900d;
			}
			else if (num2 > 20000d && num2 < 25000d)
			{
				bnc.HC = num2;
				bnc.IC = bnc.HC - 20000d;
				bnc.JC = bnc.IC * 0.06d;
				num = bnc.JC;
			}
			else if (num2 > 36000d && num2 < 38500d)
			{
				bnc.NC = num2;
				bnc.OC = bnc.NC - 36000d;
				bnc.PC = bnc.OC * 0.06d;
				bnc.QC = bnc.PC + 300d;
				num = bnc.QC;
			}
			else if (num2 > 48000d && num2 < 48600d)
			{
				bnc.TC = num2;
				bnc.UC = bnc.TC - 48000d;
				bnc.VC = bnc.UC * 0.25d;
				bnc.WC = bnc.VC + 450d;
				num = bnc.WC;
			}
			else if (num2 > 72000d && num2 < 72600d)
			{
				bnc.ZC = num2;
				bnc.AD = bnc.ZC - 72000d;
				bnc.BD = bnc.AD * 0.25d;
				bnc.CD = bnc.BD + 600d;
				num = bnc.CD;
			}
			else if (num2 > 200000d && num2 < 200600d)
			{
				bnc.FD = num2;
				bnc.GD = bnc.FD - 200000d;
				bnc.HD = bnc.GD * 0.25d;
				bnc.ID = bnc.HD + 750d;
				num = bnc.ID;
			}
			this.V.PF = num;
		}

		private string FormatThreeDecimals(double A)
		{
			string text = Convert.ToString(A);
			if (text.IndexOf(JDD.B(6088)) == -1)
			{
				return text + JDD.B(991529);
			}
			while (text.Length - text.IndexOf(JDD.B(6088)) < 4)
			{
				text += JDD.B(483);
			}
			return text.Substring(0, text.IndexOf(JDD.B(6088)) + 4);
		}

		private void ComputeCappedCredits()
		{
			QMC qMC = GJEB.B(J.KD).Rows[K] as QMC;
			if (qMC == null)
			{
				return;
			}

			qMC.E = 0d;
			qMC.G = 0d;
			qMC.I = 0d;
			qMC.K = 0d;
			qMC.M = 0d;
			qMC.N = 0d;
			qMC.O = 0d;
			// Phase-out between 400000 and 600000. The base part is C at 0.35, and the extra 0.1
			// part shrinks linearly. At H=500000, K=0.5, so half of G remains. The flat rates
			// outside the range (0.45 below, 0.35 above) match the ends of the ramp.
			if (qMC.H > 400000d && qMC.H < 600000d)
			{
				qMC.E = VR(qMC.C, 0.35D);
				qMC.G = VR(qMC.C, 0.1D);
				qMC.I = qMC.H - 400000d;
				qMC.J = qMC.I;
				if (qMC.J < 0d)
				{
					qMC.J = 0d;
				}
				qMC.K = qMC.J / 200000d;
				qMC.L = 1d - qMC.K;
				qMC.M = qMC.L;
				if (qMC.M < 0d)
				{
					qMC.M = 0d;
				}
				qMC.N = VR(qMC.G, qMC.M);
				qMC.O = qMC.E + qMC.N;
			}
			else if (qMC.H >= 600000d)
			{
				qMC.O = VR(qMC.C, 0.35D);
			}
			else if (qMC.H <= 400000d)
			{
				qMC.O = VR(qMC.C, 0.45D);
			}
			int num = 0;
			try
			{
				// The cap is 10000 per unit of the count parsed from U.XE. The count is zero when
				// U.CP() holds or the text does not parse, and a zero count caps the result at
				// zero.
				if (U.CP() || !int.TryParse(U.XE, out num))
				{
					num = 0;
				}
			}
			catch (Exception)
			{
			}
			double num2 = num * 10000d;
			if (qMC.O > num2)
			{
				qMC.O = num2;
			}
			U.UC = qMC.O;
			qMC.Q = 0d;
			qMC.R = 0d;
			qMC.T = 0d;
			qMC.V = 0d;
			qMC.X = 0d;
			qMC.Y = 0d;
			qMC.Z = 0d;
			// Same phase-out as above for P and S, at rates 0.25 plus a fading 0.05. The cap is
			// 3000 per unit of the count parsed from U.YE.
			if (qMC.S > 400000d && qMC.S < 600000d)
			{
				qMC.Q = VR(qMC.P, 0.25D);
				qMC.R = VR(qMC.P, 0.05D);
				qMC.T = qMC.S - 400000d;
				qMC.U = qMC.T;
				if (qMC.U < 0d)
				{
					qMC.U = 0d;
				}
				qMC.V = qMC.U / 200000d;
				qMC.W = 1d - qMC.V;
				qMC.X = qMC.W;
				if (qMC.X < 0d)
				{
					qMC.X = 0d;
				}
				qMC.Y = VR(qMC.R, qMC.X);
				qMC.Z = qMC.Q + qMC.Y;
			}
			else if (qMC.S >= 600000d)
			{
				qMC.Z = VR(qMC.P, 0.25D);
			}
			else if (qMC.S <= 400000d)
			{
				qMC.Z = VR(qMC.P, 0.3D);
			}
			num = 0;
			try
			{
				if (U.EP() || !int.TryParse(U.YE, out num))
				{
					num = 0;
				}
			}
			catch (Exception)
			{
			}
			num2 = num * 3000d;
			if (qMC.Z > num2)
			{
				qMC.Z = num2;
			}
			U.VC = qMC.Z;
		}

		public override bool IO(string A)
		{
			string text;
			if ((text = A) != null)
			{
				// The two JDD.B(54231) and JDD.B(54220) keys recompute the capped credits first
				// and then delegate under JDD.B(5922). Every other key, and null, is passed to the
				// base unchanged.
				if (text == JDD.B(991540))
				{
					return base.IO(A);
				}
				if (text == JDD.B(54231) || text == JDD.B(54220))
				{
					this.ComputeCappedCredits();
					return base.IO(JDD.B(5922));
				}
			}
			return base.IO(A);
		}
	}
}
