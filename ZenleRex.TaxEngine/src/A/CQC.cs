/*
 * Fills in one return's figures for one YPC variant by overriding the base's fixed rates, amounts
 * and field mappings. The constructor only loads fixed numbers into FE, X, GE, HE and S for the
 * base to read. JP clears Z, Y and the ZAB row before calling GW. QQ reads the RAB row at index O,
 * computes its fields in a fixed order where each step reads results of earlier ones, and ends by
 * either calling MZ or storing the final amount in S.F. GP sends one key to QQ and passes every
 * other key to the base.
 */
using System;
using System.Collections.Specialized;

using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class CQC: YPC
	{
		/// <summary>
		/// Per-instance amounts read only by QQ and CappedPensionAmount. The three 17282 values are
		/// multiplied or passed through IT with PW before use.
		/// </summary>
		private double basicPersonalAmount = 17282;
		private double spouseAmount = 17282;
		private double dependantAmount = 17282;
		private double pensionAmountLimit = 1331;
		private double medicalExpenseLimit = 2233;

		#region " Constructor "

		/// <summary>
		/// Several values repeat across fields: X.E and GE.A are both 35851, X.C and GE.B are both
		/// 4816, and IE, JE and X.HB are all 10004. Changing one of a pair without the other makes
		/// them disagree.
		/// </summary>
		public CQC(ZGD nEnv, int nPortableTaxReturnGroupNumber): base(nEnv, nPortableTaxReturnGroupNumber)
		{
			FE.A = 2300;
			FE.B = 1000;
			FE.C = 0.0;
			FE.D = .75;
			FE.E = 0.0;
			FE.F = 200.0;
			FE.G = .5;
			FE.H = 150.0;
			FE.I = 1100;
			FE.J = .3333;
			FE.K = 600.0;

			X.C = 4816;
			X.E = 35851;
			X.G = .15;

			X.K = 17282;
			X.O = 16613.0;

			IE = 10004;
			X.BB = 25910;

			JE = 10004;
			X.HB = 10004;

			X.JB = 2728;

			X.MB = 13331.0;
			X.NB = 23335.0;
			X.QB = 13331.0;
			X.DC = 2233.0;
			X.EC = 100000000.0;

			GE.A = 35851;
			GE.B = 4816;
			GE.C = 1331;

			HE.A = 202;
			HE.B = 672;
			HE.C = 5000;

			S.DB = 0.0;
		}

		#endregion

		public override void JP()
		{
			// These Z fields are cleared even when the ZAB row is missing and the method returns
			// early.
			Z.GE = 0.0;
			Z.HD = 0.0;
			Z.ME = 0.0;

			// The `as` cast yields null when the row is not a ZAB, and that ends the reset before
			// Y, KP and GW are reached.
			var ZAB_1 = PJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ZAB;


			if (ZAB_1 == null)
				return;

			ZAB_1.C = 0.0;
			ZAB_1.D = 0.0;
			ZAB_1.E = 0.0;
			ZAB_1.F = 0.0;
			ZAB_1.H = 0.0;
			ZAB_1.I = 0.0;
			ZAB_1.G = 0.0;
			ZAB_1.J = 0.0;
			ZAB_1.K = 0.0;

			Y.AD = 0.0;
			Y.P = "";
			Y.Q = "";
			Y.R = "";
			// KP's setter writes Z.SC, so this zeroes Z.SC.
			KP = 0;

			this.GW();

		}

		public override void FP(bool A)
		{
		}


		/// <summary>
		/// When T.BB is above Q.L, returns IT(Z.K, 10), because 1 / 0.10 is 10. Otherwise T.BB is
		/// returned as is.
		/// </summary>
		protected override double FR
		{
			get
			{
				if (T.BB > Q.L)
				{
					return IT(Z.K, 1.0 / 0.10);
				}
				else
				{
					return T.BB;
				}
			}
		}

		protected override StringCollection RO
		{
			get
			{
				var XEnumerable = base.RO;

				// The message is added only when Z.HD exceeds the sum of the two IS values;
				// otherwise the base list is returned unchanged.
				if (Z.HD > (IS(BID.B(2141), BID.B(53241)) + IS(BID.B(2141), BID.B(53256))))
				{
					XEnumerable.Add((QPC.H(OPC.VI)));
				}

				return XEnumerable;
			}
		}
		public override double KP
		{
			get
			{
				return Z.SC;
			}
			set
			{
				Z.SC = value;
			}
		}

		/// <summary>
		/// Sums IS over 12 keys made by appending 6 through 17 to one prefix, then adds two more
		/// inputs and Q.UB.
		/// </summary>
		protected override double ER()
		{
			double e = 0.0;
			for (int v = 6; v <= 17; v++)
			{
				e += IS(BID.B(743), BID.B(1044585) + System.Convert.ToString(v));
			}
			e += IS(BID.B(743), BID.B(12877));
			e += IS(BID.B(943), BID.B(18785));
			e += Q.UB;
			return e;
		}

		protected override void TQ(bool A)
		{
			// Does nothing unless N.GC is set. A then chooses between copying the QE value and
			// writing zero.
			if (N.GC)
			{
				if (A)
				{
					GT(BID.B(907), BID.B(2638), N.QE(N.HC, BID.B(743), BID.B(2778)));
				}
				else
				{
					GT(BID.B(907), BID.B(2638), 0.0);
				}
			}
		}

		protected override System.Double UQ(System.Int32 A)
		{
			return N.QE(A, BID.B(743), BID.B(2693));
		}

		protected override System.Double VQ(System.Int32 A)
		{
			return N.QE(A, BID.B(743), BID.B(2791));
		}

		protected override System.Double XQ(System.Int32 A)
		{
			return N.QE(A, BID.B(2489), BID.B(16180));
		}

		protected override System.Double YQ(System.Int32 A)
		{
			return N.QE(A, BID.B(743), BID.B(2682)) + N.QE(A, BID.B(743), BID.B(2739)) +
				N.QE(A, BID.B(743), BID.B(2752)) + N.QE(A, BID.B(743), BID.B(2765)) +
				N.QE(A, BID.B(743), BID.B(12877)) + N.QE(A, BID.B(743), BID.B(2830)) +
				N.QE(A, BID.B(1773), BID.B(43222)) + N.QE(A, BID.B(943), BID.B(18785));
		}
		public override void IP(bool A)
		{
		}


		public override string XO
		{
			get
			{
				return BID.B(1044471);
			}
		}


		protected override string WO
		{
			get
			{
				return BID.B(1057217);
			}
		}


		protected override System.Double BR
		{
			get
			{
				return QHD.B;
			}
		}


		protected override System.Double YP
		{
			get
			{
				return .1;
			}
		}

		protected override System.Double ZP
		{
			set
			{
				Z.R = value;
			}
		}

		protected override System.Double AQ
		{
			get
			{
				return .1;
			}
		}

		protected override System.Double BQ
		{
			get
			{
				return .035;
			}
		}
		protected override System.Double CQ
		{
			get
			{
				return Z.AE;
			}
		}

		protected override System.Double DQ
		{
			get
			{
				return Z.OE;
			}
		}

		protected override System.Double RP
		{
			get
			{
				return 39;
			}
		}

		/// <summary>
		/// Returns the smaller of Q.GC and 1331: for example, 2000 gives 1331 and 800 gives 800.
		/// </summary>
		private double CappedPensionAmount()
		{
			double e = Q.GC;
			if (e <= pensionAmountLimit)
				return e;
			else
				return pensionAmountLimit;
		}

		protected override System.Double SQ
		{
			get
			{

				// JP zeroes Z.GE, so after a reset this returns zero unless Z.AG is positive.
				if (Z.AG > 0)
				{
					return Z.AG;
				}
				else
				{
					return Z.GE;
				}
			}
		}

		protected override void RQ()
		{
		}

		protected override void QQ()
		{
			var RAB_1 = QJY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.RAB;


			if (RAB_1 == null)
				return;

			double w = 0.0;

			RAB_1.C = T.BB;
			// K is a tenth of C: for example, a C of 50000 gives 5000.
			RAB_1.K = RAB_1.C * 0.1;

			float x = PW;
			Z.LB = basicPersonalAmount * x;

			RAB_1.EB = RAB_1.K + RAB_1.R;

			RAB_1.MB = IT(IS(BID.B(914), BID.B(16456)), x);

			// N.BC decides where PW is applied. When it is false, the spouse amount goes through
			// IT with x up front. When it is true, the full amount is stored and PB goes through
			// IT after the subtraction.
			bool S_1 = N.BC;
			if (S_1 == false)
				Z.NB = IT(spouseAmount, x);
			else
				Z.NB = spouseAmount;

			if (JT == true)
			{
				RAB_1.OB = IS(BID.B(1881), BID.B(47508));
				RAB_1.PB = HT(RAB_1.NB, RAB_1.OB);
				if (S_1)
					RAB_1.PB = IT(RAB_1.PB, x);

				// PB is zeroed when OD is false, even after it has been computed.
				if (OD == false)
					RAB_1.PB = 0.0;
			}
			else
			{
				RAB_1.PB = RAB_1.OB = 0;
			}

			RAB_1.QB = dependantAmount * x;

			if (JS(BID.B(239), BID.B(5531)).Length == 0)
			{
				RAB_1.SB = RAB_1.RB = 0.0;
			}
			else
			{
				if (UP)
				{
					RAB_1.RB = IS(BID.B(239), BID.B(5576));
					RAB_1.SB = IT(HT(RAB_1.QB, RAB_1.RB), x);
				}
				else
				{
					RAB_1.SB = RAB_1.RB = 0.0;
				}
			}

			// Only one of SB and PB survives. On a tie, SB is zeroed.
			if (RAB_1.SB > RAB_1.PB)
			{
				RAB_1.PB = 0.0;
			}
			else
			{
				RAB_1.SB = 0.0;
			}

			RAB_1.TB = BT(BID.B(914), BID.B(16658));

			RAB_1.YB = IS(BID.B(1773), BID.B(43192));
			RAB_1.ZB = IS(BID.B(1773), BID.B(43207));
			RAB_1.AC = IS(BID.B(1773), BID.B(10892));

			RAB_1.KC = CappedPensionAmount();
			RAB_1.LC = X.FB;

			// Under 18, a positive input gets X.MB (13331) added and is capped at X.NB (23335).
			// For example, 5000 gives 18331 and 15000 gives 23335. Otherwise X.MB applies only
			// when Q.IC is positive.
			if (CS() < 18)
			{
				w = IS(BID.B(914), BID.B(17049));
				if (w > 0)
				{
					w += X.MB;
					RAB_1.MC = w > X.NB ? X.NB : w;
				}
				else
				{
					RAB_1.MC = 0.0;
				}
			}
			else
			{
				if (Q.IC > 0.0)
				{
					RAB_1.MC = X.MB;
				}
				else
				{
					RAB_1.MC = 0;
				}
			}

			RAB_1.MC = IT(RAB_1.MC, x);

			RAB_1.NC = X.YB;
			RAB_1.OC = IS(BID.B(1773), BID.B(43482));

			RAB_1.VC = IS(BID.B(1773), BID.B(43599));

			RAB_1.QC = IS(BID.B(898), BID.B(2765));
			RAB_1.UC = IT(IS(BID.B(907), BID.B(2715)), x);


			// The IT result is capped at 2233.
			w = IT(IS(BID.B(1933), BID.B(15542)), .03);
			RAB_1.WC = w > medicalExpenseLimit ? medicalExpenseLimit : w;

			RAB_1.YC = HT(RAB_1.VC, RAB_1.WC);

			RAB_1.ZC = IS(BID.B(914), BID.B(17418));

			RAB_1.AD = RAB_1.YC + RAB_1.ZC;

			w = 0.0;

			// Reads 14 row columns named by the prefix plus 6 through 19. The column names must
			// exist on the row.
			for (int v = 6; v <= 19; v++)
			{
				w += System.Convert.ToDouble(RAB_1[BID.B(1044585) + v]);
			}
			w += RAB_1.IC;
			w += RAB_1.UC;
			w += Q.UB;

			bool tmp_vetting = N.UD;
			// N.UD is forced true only while YAB writes. The finally block restores it even if YAB
			// throws.
			N.UD = true;
			try
			{
				// When N.GC is set and WY is false, the second YAB call overwrites the first with
				// 0.
				if ((KT(RAB_1, BID.B(12888)) == false) || JT == false)
				{
					YAB(RAB_1, ZAB());
					if (N.GC)
					{
						if (WY == false)
							YAB(RAB_1, 0.0);
					}
				}
			}
			finally
			{
				N.UD = tmp_vetting;
			}

			w += RAB_1.EC;
			w += RAB_1.AD;
			w += IS(BID.B(943), BID.B(18785));

			RAB_1.BD = w;

			RAB_1.DD = IT(RAB_1.BD, .1);
			RAB_1.CD = IT(IS(BID.B(2141), BID.B(53286)), .1);
			RAB_1.FD = IT(IS(BID.B(2141), BID.B(53301)), .21);

			RAB_1.ID = RAB_1.CD + RAB_1.FD;
			RAB_1.KD = RAB_1.DD + RAB_1.ID;

			// MD floors EB minus KD at zero: EB 6000 and KD 7000 give 0.
			w = RAB_1.EB - RAB_1.KD;
			if (w > 0)
				RAB_1.MD = w;
			else
				RAB_1.MD = 0;

			RAB_1.OD = BBB(.1, .035);
			RAB_1.PD = R.H;
			RAB_1.QD = IT(RAB_1.PD, .35);
			RAB_1.RD = R.I;
			RAB_1.SD = IT(RAB_1.RD, .35);

			RAB_1.TD = RAB_1.KD + RAB_1.OD + RAB_1.QD + RAB_1.SD;

			w = RAB_1.MD - RAB_1.TD;

			RAB_1.UD = HT(RAB_1.EB, RAB_1.TD);

			if (LS(IS(BID.B(1632), BID.B(38608))))
				RAB_1.VD = HT(IS(BID.B(1632), BID.B(38715)), IS(BID.B(1632), BID.B(38742)));
			else
				RAB_1.VD = 0.0;

			RAB_1.WD = IT(RAB_1.VD, .35);

			RAB_1.YD = RAB_1.UD + RAB_1.WD;


			// HZ receives the total before the AE deduction and the FE/JE step below.
			HZ(RAB_1.OD + RAB_1.QD + RAB_1.YD);

			RAB_1.AE = IS(BID.B(1489), BID.B(35513));
			RAB_1.CE = HT(RAB_1.YD, RAB_1.AE);

			// When Z.AG is positive, X.GC goes to FE and JE is zeroed. Otherwise FE
			// is zeroed and X.GC goes to JE.
			if (Z.AG > 0.0)
			{
				RAB_1.FE = X.GC;
				RAB_1.JE = 0.0;
			}
			else
			{
				RAB_1.FE = 0.0;
				RAB_1.JE = X.GC;
			}

			RAB_1.KE = RAB_1.FE + RAB_1.JE;
			RAB_1.LE = HT(RAB_1.CE, RAB_1.KE);

			RAB_1.NE = IT(RAB_1.ME, .10);
			RAB_1.OE = HT(RAB_1.LE, RAB_1.NE);

			// CS() at 17 or below calls MZ instead of storing OE in S.F.
			if (CS() <= 17)
				MZ();
			else
				S.F = RAB_1.OE;

			SW();
		}


		public override bool GP(string A)
		{
			// A matching key runs the whole QQ pass. Null and other keys go to the base.
			if (A != null && A == BID.B(1))
			{
				QQ();
				return true;
			}

			/* if it wasn't handled, let the parent handle it. */
			return base.GP(A);
		}


	}
}
