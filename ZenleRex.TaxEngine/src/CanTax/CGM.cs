/*
 * Computes one territory's provincial-level tax and credits on top of the RGM base engine. The
 * constructor loads fixed amounts into shared structures. OAZ then fills the P428 row: it picks a
 * bracket for the taxable amount, sums the credit amounts, subtracts, applies limits and publishes
 * the result to VZ. It ends by calling SAZ, which fills the P479 row, runs LFK and caps three
 * claims against what remains. Validation lists come from GVZ and CR, which share the FMK, DAK and
 * XFK checks. MAZ and LFK both take their percentage from QFK.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Security.Permissions;
using static ZenleRex.TaxEngine.TaxDataRep;
using A;

namespace CanTax
{
	public class CGM : RGM
	{
		/// <summary>
		/// Only writes fixed amounts into CS, QZ, SS, HS, JZ and NH. QZ.HK comes from the static
		/// PY, which is already initialised when this runs; PY also caps the RM amount in OAZ.
		/// </summary>
		public CGM(GLM V, int Z) : base(V, Z)
		{
			CS.V = 1275;
			CS.Z = 650;
			CS.K = 0;
			CS.A = 0.75;
			CS.M = 0;
			CS.U = 400;
			CS.Q = 0.50;
			CS.L = 300;
			CS.N = 750;
			CS.B = .3333;
			CS.W = 475;
			QZ.HK = PY;
			QZ.EK = 100000000;
			QZ.OZ = QZ.RZ = FE.OU;
			QZ.VK = FE.SU;
			QZ.PZ = FE.PU;
			QZ.CZ = FE.CU;
			SS.V = FE.LU;
			SS.Z = 2000;
			HS.V = 0;
			HS.Z = 0;
			HS.K = 5000;
			JZ.FM = 0;
			NH.K = "";
		}
		private static double PY = 2479;
		/// <summary>
		/// Zeroes the JZ and LZ outputs first. If the current PS2 row is not a BJA it returns
		/// before ZDZ, so only the reset takes effect.
		/// </summary>
		public override void BKZ()
		{
			//yukon territorial tax
			JZ.BA = 0;
			JZ.WA = "";
			JZ.BX = JZ.WX = JZ.JX = JZ.QX = JZ.XX = JZ.QX = JZ.XX = 0;
			LZ.WZ = LZ.DZ = LZ.RZ = LZ.VK = LZ.KK = LZ.AK = LZ.FK = LZ.IK = LZ.YK = LZ.CK = LZ.EK = LZ.OA = 0;
			LZ.C = LZ.S = LZ.E = "";
			WKZ = 0;
			BJA LKQ = P.DM.PS2.Rows[C] as BJA;
			if (null == LKQ) return;
			LKQ.U = LKQ.L = LKQ.B = 0;
			LKQ.M = LKQ.A = LKQ.K = 0;
			LKQ.D = LKQ.W = LKQ.Q = 0;
			ZDZ();
		}
		public override double WKZ
		{
			get { return JZ.SM; }
			set { JZ.SM = value; }
		}
		protected override double PKZ()
		{
			return 0;
		}
		protected override double EMZ { get { return S.GK; } }
		/// <summary>
		/// Adds a rate to the base value, chosen by where JZ.K falls against the ascending limits
		/// T, VZ, XZ and DZ. For example, with JZ.K above VZ but not above XZ, XQ is 10.9. Anything
		/// above DZ gets 15.0.
		/// </summary>
		protected override double QZZ(double V)
		{
			double XN = base.QZZ(V);
			double XQ = 0;
			if (JZ.K <= JZ.T)
			{
				XQ = 6.40;
			}
			else if (JZ.K <= JZ.VZ && JZ.K > JZ.T)
			{
				XQ = 9.0;
			}
			else if (JZ.K <= JZ.XZ && JZ.K > JZ.VZ)
			{
				XQ = 10.9;
			}
			else if (JZ.K <= JZ.DZ && JZ.K > JZ.XZ)
			{
				XQ = 12.8;
			}
			else
			{
				XQ = 15.0;
			}
			return XQ + XN;
		}
		protected override double T1206LineCol2 { get { return 0.15; } }
		protected override double BZZ { get { return 0.064; } }
		protected override double WZZ { set { JZ.HU = value; } }
		protected override double DZZ { get { return 0.1202; } }
		protected override double TZZ { get { return 0.0067; } }
		protected override double IZZ { get { return JZ.KX; } }
		protected override double YZZ { get { return JZ.FX; } }
		protected override double OZZ { get { return OZ.L; } }
		protected override double PZZ { get { return PZ.P; } }
		protected override double CZZ { get { return JZ.IM; } }
		protected override double SZZ { get { return JZ.YM; } }
		protected override double DR { get { return JZ.YM; } }
		protected override double IR { get { return (P.AA ? BZ.YM : 0); } }
		protected override double QAZ { get { return JZ.AG; } }
		protected override double SKZ { get { return 48; } }
		protected override double ZZZ { get { return JZ.OU; } }
		public override string TVZ { get { return YNM.K(1010); } }
		protected override string DVZ { get { return YNM.K(467557); } }
		/// <summary>
		/// Adds the arts and fitness messages only when the matching amount passes EGZ, QLZ holds
		/// and P.AA is false.
		/// </summary>
		protected override YZM QVZ
		{
			get
			{
				MYA W = P.DM.MB428A.Rows[C] as MYA;
				YZM X = base.QVZ;
				{
					if (EGZ(JZ.HA))
					{
						if (QLZ)
						{
							if (!P.AA)
							{
								X.Add(BZM.L(NZM.ArtsClaimed));
							}
						}
					}
				}
				{
					if (EGZ(LZ.QZ) && QLZ)
					{
						if (!P.AA)
						{
							X.Add(BZM.N(NZM.FitnessClaimed, YNM.K(33810)));
						}
					}
				}
				return X;
			}
		}
		/// <summary>
		/// Runs only when P.AA is set. YFK is called before JH is read, so the limit it is compared
		/// against is current.
		/// </summary>
		private void DAK(System.Collections.Specialized.StringCollection V)
		{

			if (P.AA)
			{
				YFK();
				if ((HQM.Z(NWZ.DM.P479, CWZ.P479.Line2Column) + LZ.QZ) > JH)
				{
					V.Add(BZM.N(NZM.LNK_L365, YNM.K(33810)));
				}
			}
		}
		/// <summary>
		/// Works like DAK for the P428 side: OFK refreshes WH first, then the stored column plus
		/// JZ.HA is compared with it.
		/// </summary>
		private void FMK(System.Collections.Specialized.StringCollection V)
		{
			if (P.AA)
			{
				OFK();
				if ((HQM.Z(NWZ.DM.P428, CWZ.P428.L5841Column) + JZ.HA) > WH)
				{
					V.Add(BZM.N(NZM.LNK_L370, YNM.K(33799)));
				}
			}
		}
		/// <summary>
		/// Flags the YTS14 row when LZ() holds or K starts with neither accepted prefix. A second
		/// message is added when FZ fails ZQZ and none of the listed UZ amounts passes EGZ.
		/// </summary>
		private void XFK(StringCollection V)
		{
			MYA T = P.DM.YTS14.Rows[C] as MYA;
			if (T.LZ()
				|| !T.K.StartsWith(YNM.K(1102))
				&& !T.K.StartsWith(YNM.K(3688)))
			{
				V.Add(BZM.L(NZM.YT_S14_F63790));
			}
			bool X =
				EGZ(UZ.TK)
				|| EGZ(UZ.PK)
				|| EGZ(UZ.HK)
				|| EGZ(UZ.RK)
				|| EGZ(UZ.AA)
				|| EGZ(UZ.IZ)
				|| EGZ(UZ.HZ)
				|| EGZ(UZ.RZ)
				|| EGZ(UZ.ZK)
				|| EGZ(UZ.UK)
				|| EGZ(UZ.XZ)
				|| EGZ(UZ.TK)
				|| EGZ(UZ.UZ)
				;
			if (!ZQZ(T.FZ)
				&& !X)
			{
				V.Add(BZM.L(NZM.YT_S14_63855_NOSELFEMP));
			}
		}
		/// <summary>
		/// Dispatches on the key to one check. An unrecognised key returns an empty YZM.
		/// </summary>
		protected override YZM CR(string V)
		{
			YZM X = new YZM();
			if (V == YNM.K(465319))
				FMK(X);
			else if (V == YNM.K(464875))
				DAK(X);
			else if (V == YNM.K(33821))
				XFK(X);
			return X;
		}
		protected override YZM GVZ
		{
			get
			{
				YZM Z = base.GVZ;
				{
					// Because && binds tighter than ||, this fires when the first value has length
					// 5 and the second equals the given text, or when the second is empty.
					if (SGZ(AZ, YNM.K(1050)).Length == 5
						&& SGZ(YNM.K(1020), YNM.K(1037)).Equals(YNM.K(696))
						||
						SGZ(YNM.K(1020), YNM.K(1037)).Length == 0)
					{
						Z.Add(BZM.L(NZM.YukonFirstNationError));
					}
				}
				{
					if (SGZ(YNM.K(1020), YNM.K(1037)).Equals(YNM.K(619)))
					{
						if (SGZ(YNM.K(1020), YNM.K(1087)).Length == 0
							|| SGZ(AZ, YNM.K(1050)).Length != 5)
						{
							Z.Add(BZM.L(NZM.YukonFirstNationQuestion));
						}
					}
				}
				// The same checks that CR can run one at a time are appended to the base list
				// here, in this order.
				FMK(Z);
				DAK(Z);
				WFK(Z);
				XFK(Z);
				return Z;
			}
		}
		public override void QKZ(bool V)
		{
		}
		protected override double PAZ { get { return ANM.Q; } }
		protected override double LAZ()
		{
			return BZ.HK;
		}
		protected override double NAZ()
		{
			return BZ.IM;
		}
		/// <summary>
		/// When RZ.JZ exceeds JZ.T, the result comes from FLZ on BZ.CU and 15.625 instead of RZ.JZ
		/// itself.
		/// </summary>
		protected override double JAZ()
		{
				double ZDA = RZ.JZ;
				if (ZDA > JZ.T)
					return FLZ(BZ.CU, 15.625);
				else
					return ZDA;
		}
		protected override double BAZ()
		{
			return BZ.CK;
		}
		protected override double WAZ()
		{
			return BZ.CU;
		}
		protected override double DAZ()
		{
			return BZ.GG + VDZ;
		}
		protected override double TAZ()
		{
			return BZ.CM;
		}
		protected override double IAZ()
		{
			return JZ.QG + RWZ;
		}
		protected override void RMZ(QJA V)
		{
			MIA LM = P.DM.UserSchedule11.Rows[C] as MIA;
			V.T = LM.A + LM.M;
		}
		/// <summary>
		/// Same split as JAZ, but uses JZ.CU and KZ.JZ, and always adds KZ.WZ.
		/// </summary>
		protected override double YAZ
		{
			get
			{
				if (KZ.JZ > JZ.T)
				{
					return FLZ(JZ.CU, 15.625) + KZ.WZ;
				}
				return KZ.JZ + KZ.WZ;
			}
		}
		public override void JKZ(bool V)
		{
		}
		protected override double VUZ
		{
			get
			{
				return 1000;
			}
		}
		/// <summary>
		/// When WG() holds or R fails WLZ, QZ is set from JH (after YFK) or to 0, and is written
		/// only if it differs by AQZ. P.MU is forced true around the write and then restored.
		/// </summary>
		protected override void SAZ()
		{
			ENA LL = P.DM.P479.Rows[C] as ENA;
			if (null == LL) return;
			if (WGZ() < 19)
			{
				if (EGZ(LL.WZ)) LL.WZ = 0;
			}
			if ( LL.WG() || !WLZ( LL.R ) )
			{
				bool LA;
				if (QLZ)
				{
					if (P.AA)
					{
						if (P.AA)
							LA = S.GK > AZ.EZ;
						else
							LA = false;
					}
					else
						LA = true;
				}
				else
					LA = true;

				YFK();
				double ZOO = JH;
				bool LAO = P.MU;
				P.MU = true;

				if ( LA)
				{
					if ( !AQZ( LL.QZ , ZOO ) )
					{
						LL.QZ = ZOO ;
					}
				}
				else if ( !AQZ( LL.QZ , 0 ) )
				{
					LL.QZ = 0 ;
				}
				P.MU = LAO;
			}
			else if (LL.QZ > 500 && SX.Equals(YNM.K(6128)))
			{
				if (CX.Equals(YNM.K(6543)))
				{
					P.BX(LZM.V, NZM.FitnessArtMaxClaimed, YNM.K(465189), YNM.K(465196));
					SX = "";
				}
			}
			LL.GZ = FLZ(LL.QZ, 0.064);
			LFK();
			LL.AA = LL.GZ + LL.EK + LL.VA;
			VZ.OZ = LL.AA;
			// When P.WM is off, RZ, VK and KK are capped in turn against the remaining TZ − SZ.
			// For example, OT 1000, RZ 600 and VK 500 give VK 400 and KK 0. Capping one claim
			// zeroes the claims after it.
			double OT = LL.TZ - LL.SZ;
			LL.WK = OT ;
			if (!P.WM)
			{
				if ( LL.RZ > OT)
				{
					LL.RZ = OT;
					LL.VK = LL.KK = 0;
				}
				else
				{
					OT -= LL.RZ;
					if (LL.VK > OT)
					{
						LL.VK = OT;
						LL.KK = 0;
					}
					else
					{
						OT -= LL.VK;
						if (LL.KK > OT)
						{
							LL.KK = OT;
						}
					}
				}
			}
			NDZ();
		}
		protected override double ZUZ
		{
			get { return (P.DM.PS2.Rows[C] as BJA).S; }
			set { (P.DM.PS2.Rows[C] as BJA).S = value; }
		}
		protected override bool KUZ { get { return !AQZ(BZ.CK, FE.NA); } }
		/// <summary>
		/// With Z set, S takes EZ.KK directly when KUZ holds, otherwise FLZ(EZ.KK, XDZ). Without Z
		/// only O is cleared. The base runs in both cases.
		/// </summary>
		protected override void IMZ( BJA V , bool Z)
		{
			if (Z)
			{
				DataRow XK = NWZ.DM.PWS.Rows[C];
				float X = XDZ;
				if (KUZ)
					V.S = EZ.KK;
				else V.S = FLZ(EZ.KK,X);
				
				base.IMZ(V, Z);
			}
			else
			{
				V.O = 0;
				base.IMZ(V, Z);
			}
		}
		protected override void OMZ(QJA V)
		{
			V.L = V.D = 0;
		}
		protected override void OAZ()
		{
			SNA LL = P.DM.P428.Rows[C] as SNA;
			if (null == LL) return;
			LMZ();
			IFK();
			// Bracket table: each limit is paired with the fixed amount added for the next band.
			LL.T = 50197; LL.C = 3212.61;
			LL.VZ = 100392; LL.MZ = 7730.16;
			LL.XZ = 155625; LL.LZ = 13750.56;
			LL.DZ = 500000; LL.YZ = 57830.56;
			LL.K = KZ.JZ;
			// Each branch takes the excess over the band's lower limit, applies FLZ with the band
			// rate and adds the band amount. For example, K = 120000 gives KZ = 19608 at 0.109
			// plus 7730.16. The first band subtracts U instead of a limit.
			if (LL.K <= LL.T)
			{
				LL.M = LL.K;
				LL.Q = LL.M - LL.U;
				LL.L = FLZ(LL.Q , 0.064);
				LL.B = LL.L + LL.N;
				LL.CU = LL.B;
			}
			else if (LL.K <= LL.VZ && LL.K > LL.T)
			{
				LL.D = LL.K;
				LL.O = LL.D - LL.T;
				LL.P = FLZ(LL.O , 0.090);
				LL.S = LL.P + LL.C;
				LL.CU = LL.S;
			}
			else if (LL.K <= LL.XZ && LL.K > LL.VZ)
			{
				LL.R = LL.K;
				LL.KZ = LL.R - LL.VZ;
				LL.AZ = FLZ(LL.KZ , 0.109);
				LL.UZ = LL.AZ + LL.MZ;
				LL.CU = LL.UZ;
			}
			else if (LL.K <= LL.DZ && LL.K > LL.XZ)
			{
				LL.FZ = LL.K;
				LL.GZ = LL.FZ - LL.XZ;
				LL.QZ = FLZ(LL.GZ , 0.128);
				LL.JZ = LL.QZ + LL.LZ;
				LL.CU = LL.JZ;
			}
			else
			{
				LL.WZ = LL.K;
				LL.TZ = LL.WZ - LL.DZ;
				LL.IZ = FLZ(LL.TZ , 0.150);
				LL.OZ = LL.IZ + LL.YZ;
				LL.CU = LL.OZ;
			}
			float XDQ = XDZ;
			LL.CK = E.IZ;
			LL.HK = E.YZ;
			LL.KA = E.PZ;
			LL.AA = E.HZ;
			LL.FA = E.MK;
			LL.FM = E.UK;
			LL.XM = E.XK;
			LL.GM = E.QK;
			LL.QM = E.TK;
			LL.IA = E.CK;
			LL.JM = LL.IA;
			LL.WM = E.RK;
			LL.TM = E.FK;
			LL.IM = E.VA;
			LL.YM = GFK();
			LL.PM = E.FA;
			LL.CM = PZ.AZ;
			LL.HM = FLZ(OZ.P , P.EK ? XDQ : 1.0);
			// Keeps only the larger of AA and KA. On a tie KA is kept and AA is zeroed.
			if (LL.AA > LL.KA)
				LL.KA = 0;
			else
				LL.AA = 0;
			LL.EM = E.IA;
			// A negative UZ.QZ is added back before taking 3%, and the result is capped at PY. For
			// example, GK 40000 with UZ.QZ −2000 gives 1260.
			double ZBW = S.GK;
			if (UZ.QZ < 0)
				ZBW -= UZ.QZ;
			ZBW *= 0.03;
			LL.RM = ZBW < PY ? ZBW : PY;
			LL.ZU = ULZ(LL.EM , LL.RM);
			LL.AU = E.DM;
			LL.MU = LL.ZU + LL.AU;
			PFK();
			ZBW = LL.CK;
			ZBW += LL.HK;
			ZBW += LL.KA;
			ZBW += LL.AA;
			ZBW += E.MK;
			ZBW += E.FK;
			ZBW += E.KK;
			LL.XG = ZBW;
			ZBW = LL.FM;
			ZBW += LL.XM;
			ZBW += LL.GM;
			ZBW += E.NK;
			ZBW += LL.QM;
			ZBW += LL.HA;
			ZBW += LL.IA;
			LL.GG = ZBW;
			LL.QG = LL.XG + LL.GG + LL.WM + LL.IM + LL.YM;
			LL.NG = LL.QG + LL.PM + LL.CM + LL.AM + LL.HM;
			LL.FU = LL.NG + LL.MU + RWZ;
			LL.BU = FLZ(LL.FU , 0.0640);
			LL.DU = FLZ(CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line16Column) , 0.0640);
			LL.IU = FLZ(CGZ(CWZ.UserSchedule9, CWZ.UserSchedule9.Line17Column) , 0.128);
			LL.YU = LL.DU + LL.IU;
			LL.ZF = LL.OU = LL.BU + LL.YU;
			LL.RU = LL.CU + LL.HU;
			LL.AF = TFK(0.1202 , 0.0067, true);
			LL.UF = FLZ(R.L , 0.4267);
			LL.GF = LL.ZF + LL.AF + LL.UF;
			LL.QF = ULZ(LL.RU , LL.GF);
			if ( EGZ(CGZ(CWZ.T691 , CWZ.T691.L95Column)) )
				LL.FF = CGZ(CWZ.T691 , CWZ.T691.L117Column);
			else
				LL.FF = 0;
			LL.JF = FLZ(LL.FF , 0.4267);
			LL.WF = LL.QF + LL.JF;
			YIZ(LL.WF);
			LL.KX = 0;
			LL.KX = CGZ(CWZ.T2209 , CWZ.T2209.LP5Column);

			// A negative AX is floored at 0. NX is then limited to GX and to 25000 before the LX
			// and DX remainders are taken.
			LL.AX = KFK(LL);
			if (LL.AX < 0) LL.AX = 0;
			LL.GX = LL.XX + LL.QX;
			LL.NX = LL.AX;
			if (LL.NX > LL.GX) LL.NX = LL.GX;
			if (LL.NX > 25000) LL.NX = 25000;
			LL.LX = ULZ(LL.GX , LL.NX );
			LL.DX = ULZ(LL.AX , LL.NX );
			LL.TX = LZ.KM;
			LL.IX = ULZ(LL.DX , LL.TX );
			LL.UX = QZ.VA;
			LL.FX = ULZ(LL.IX , LL.UX );
			VZ.U = LL.FX;
			EBZ();
			// SAZ must run after EBZ because it reads values this method has just set.
			SAZ();
		}
		private  double KFK(SNA V)
		{
			return ULZ(V.WF, V.KX);
		}
		private double GFK()
		{


			STA LM = P.DM.UserFedWorkSheet.Rows[C] as STA;
			return MTZ(LM, false);
		}
		/// <summary>
		/// If ZQZ holds for the T691 value, the full OAZ pass runs and VZ.E (set in LFK) is
		/// returned. Otherwise R.W is scaled by the QFK percentage, or 0 is returned when QD is
		/// false.
		/// </summary>
		protected override double MAZ
		{
			get
			{
				P.NX(YNM.K(6398), 0).KVZ();
				if (ZQZ(CGZ(CWZ.T691, CWZ.T691.L95Column)))
				{
					OAZ();
					return VZ.E;
				}
				bool QD = false;
				double V = QFK(out QD);
				if (QD)
					return FLZ(R.W, (V / 100));
				return 0;
			}
		}
		/// <summary>
		/// QD is true whenever AZ.AG() is false and IK is non-empty. The percentage is 95 only for
		/// the listed codes and 0 otherwise. Exceptions are swallowed and return 0.
		/// </summary>
		private double QFK(out bool QD)
		{
			double X = 0;
			QD = false;
			try
			{
				if (!AZ.AG())
				{
					if (AZ.IK.ToString().Length != 0)
					{
						QD = true;
						string W = AZ.IK;
						if (W == YNM.K(8493)
							|| W == YNM.K(8504)
							|| W == YNM.K(8515)
							|| W == YNM.K(8526)
							|| W == YNM.K(8537)
							|| W == YNM.K(8548)
							|| W == YNM.K(8559)
							|| W == YNM.K(8570)
							|| W == YNM.K(8581)
							|| W == YNM.K(8592)
							|| W == YNM.K(8603))
						{
							X = 95;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return X;
		}

		/// <summary>
		/// The QFK percentage is stored truncated to int in PZ. When QD is false, every output and
		/// VZ.E and VZ.L are zeroed.
		/// </summary>
		private void LFK()
		{
			ENA LLa = P.DM.P479.Rows[C] as ENA;
			if (null == LLa) return;
			bool LLw = false;
			double pp = QFK(out LLw);
			LLa.PZ = (int)pp;
			
			if (LLw)
			{

				if (EGZ(HQM.Z(P.DM.T691, P.DM.T691.L95Column)))
				{
					LLa.HA = HQM.Z(P.DM.T691, P.DM.T691.L102Column);
				}
				else
				{
					LLa.HA = R.W;
				}
				LLa.EA = FLZ(LLa.HA, (pp / 100));
				VZ.E = LLa.EA;
				LLa.RA = JZ.AX;
				LLa.KM = FLZ(LLa.RA, 0.95);
				LLa.AM = LLa.EA + LLa.KM;
				VZ.L = LLa.AM;

			}
			else
			{
				LLa.AM = VZ.L = LLa.KM = LLa.ZM = LLa.VM = LLa.RA = LLa.EA = LLa.HA = 0;
				VZ.E = 0;
			}
		}
		private void JFK()
		{
			MYA LLoo = P.DM.YTS14.Rows[C] as MYA;
			LLoo.U = LLoo.A + LLoo.M;
			LLoo.Q = FLZ(LLoo.U , 0.5);
			LLoo.B = LLoo.L + LLoo.N;
			LLoo.T = LLoo.W + LLoo.D;
			// C is forced to 0 when P ≤ 0, which avoids dividing by zero.
			LLoo.C = LLoo.P <= 0 ? 0 : LLoo.O / LLoo.P;
			LLoo.S = FLZ(LLoo.T , LLoo.C);
			LLoo.E = LLoo.B + LLoo.S;
			LLoo.R = FLZ(LLoo.E , 2.5);
			LLoo.AZ = LLoo.VZ + LLoo.KZ;
			LLoo.MZ = FLZ(LLoo.AZ , 5);
			LLoo.UZ = LLoo.Q + LLoo.R + LLoo.MZ;
			double XZQ = FLZ(LLoo.UZ , 0.03962);
			// FZ is replaced by the computed amount when NA() holds or XZ fails WLZ. It is always
			// capped at that amount before being copied to LZ.VA.
			if (LLoo.NA() || !WLZ(LLoo.XZ))
			{
				LLoo.FZ = XZQ;
			}
			if (LLoo.FZ > XZQ)
			{
				LLoo.FZ = XZQ;
			}
			LZ.VA = LLoo.FZ;
		}
		/// <summary>
		/// For this key JFK refreshes the YTS14 values first, then the base is called with a
		/// different key.
		/// </summary>
		public override bool LKZ(string V)
		{
			if (V == YNM.K(33821))
			{
				JFK();
				return base.LKZ(YNM.K(6543));
			}
			return base.LKZ(V);
		}
	}
}
