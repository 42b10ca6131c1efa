/*
 * A WEZ subclass that sets fixed amounts, rates and thresholds in its constructor, static fields
 * and overridden properties, and fills typed rows of the A.BM data set at index V. OPX runs CPX
 * first, then writes bracket tax, credits and totals to the P428 row; UPX fills the P479 row and
 * copies its capped result to E.LX; OKX zeroes the ILP row and the shared HX and BX values before
 * calling CFX. The bracket rates 0.059, 0.086, 0.122 and 0.1405 in OPX match the percentages 5.9,
 * 8.6, 12.2 and 14.05 that ET adds.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using TaxDataRep = ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public class BMZ : WEZ
	{
		// Northwest Territories
		public BMZ(NTZ owner, int iRow)
			: base(owner, iRow)
		{
			this.OX.S = 0.15;
			VN = 5003.0;
			JN = 5002.0;
			this.OX.AX = 12239.00;
			this.OX.YX = 5003.00;
			this.OX.VX = 2930.00;
			this.OX.EX = 17242.00;

			// XC and ZC repeat OX.AX and OX.YX, so OC = 12239 + 5003 = 17242, the same value given
			// to OX.EX.
			this.XC = 12239.00;
			this.ZC = 5003.00;
			this.MC = 2930.00;
			this.OC = this.XC + this.ZC;
			this.OX.VP = 2397.00;
			this.OX.JP = 5000.00;

			this.AN.K = 7382.00;
			this.AN.P = 1000.00;
			this.YN.K = 120.0;
			this.YN.P = 400.0;
			this.YN.Z = 5000.0;
			this.HX.KO = 0d;
		}

		/// <summary>
		/// ZY, MY and KY share one amount, and EA equals AN.K set in the constructor.
		/// </summary>
		static double ZY = 15093.0;
		static double MY = 15093.0;
		static double EA = 7382.0;
		static double TA = 38508;
		static double KY = 15093;
		static double XY = 12101.0;
		static double PY = 22087.0;

		public override void OKX()
		{
			this.HX.OZ = "";
			this.HX.DP = "";
			this.HX.EP = "";
			this.HX.TP = "";
			this.HX.PM = 0.0;
			this.BX.AX = 0.0;
			this.BX.FZ = 0.0;
			this.BX.C = "";
			this.BX.D = "";
			this.BX.E = "";
			this.BKX = 0.0;

			// The fields above are cleared before the row lookup, so they are reset even when the
			// row at V is not an ILP and the method returns without calling CFX.
			TaxDataRep.ILP pN = this.A.BM.PS2.Rows[this.V] as TaxDataRep.ILP;
			if (pN == null)
				return;

			pN.S = pN.Q = 0.0;
			pN.B = 0.0;
			pN.O = 0.0;
			pN.M = 0.0;
			pN.Z = 0.0;
			pN.L = 0.0;
			pN.U = pN.W = 0.0;

			CFX();
		}

		protected override double SPX
		{
			get
			{
				return EA;
			}
		}


		protected override double RPX
		{
			get
			{
				return TA;
			}
		}

		protected override double FPX
		{
			get
			{
				return KY;
			}
		}

		protected override double QPX
		{
			get
			{
				return HX.VP;
			}
		}

		protected override double WPX
		{
			get
			{
				return XY;
			}
		}


		protected override double IPX
		{
			get
			{
				return PY;
			}
		}

		public override double BKX
		{
			get
			{
				return this.HX.PM;
			}
			set
			{
				this.HX.PM = value;
			}
		}
		protected override double QKX()
		{
			return 0.0;
		}

		protected override double ET(double tax)
		{
			double T = base.ET(tax);

			double N = 0d;
			// Picks the percentage for the bracket holding HX.Z, using the same thresholds A, KX
			// and BX that OPX writes, and adds it to the base result.
			if (this.HX.Z <= this.HX.A)
				N = 5.9;
			else if ((this.HX.Z <= this.HX.KX) && (this.HX.Z > this.HX.A))
				N = 8.6;
			else if ((this.HX.Z <= this.HX.BX) && (this.HX.Z > this.HX.KX))
				N = 12.2;
			else
				N = 14.05;

			return N + T;
		}

		public override string KT
		{
			get
			{
				return MXM.Z(985);
			}
		}

		protected override string TE
		{
			get
			{
				return MXM.Z(405022);
			}
		}

		protected override double NXX
		{
			get
			{
				return this.HX.QH;
			}
		}

		protected override double EKX
		{
			get
			{
				return 0.1405;
			}
		}

		protected override double TKX
		{
			get
			{
				return 0.059;
			}
		}

		protected override double KXX
		{
			set
			{
				this.HX.KO = value;
			}
		}

		protected override double XXX
		{
			get
			{
				return 0.115;
			}
		}

		protected override double PXX
		{
			get
			{
				return 0.06;
			}
		}

		protected override double ZXX
		{
			get
			{
				return this.HX.YO;
			}
		}

		protected override double MXX
		{
			get
			{
				return this.HX.EO;
			}
		}

		protected override double OXX
		{
			get
			{
				return this.IX.S;
			}
		}

		protected override double BXX
		{
			get
			{
				return this.GX.N;
			}
		}

		protected override double HXX
		{
			get
			{
				return this.HX.CZ;
			}
		}

		protected override double UXX
		{
			get
			{
				return this.HX.EZ;
			}
		}

		protected override double XE
		{
			get
			{
				return this.HX.EZ;
			}
		}

		protected override double ZE
		{
			get
			{
				if (this.A.EP)
					return this.UX.EZ;
				return 0.0;
			}
		}

		protected override double IKX
		{
			get
			{
				return 47.05;
			}
		}

		protected override System.Collections.Specialized.StringCollection VE
		{
			get
			{
				var M = new StringCollection();
				// The warning needs all three tests to pass: UUX, ZHX on BX.QX, then OHX on BX.AX.
				if (this.UUX)
				{
					if (this.ZHX(this.BX.QX))
					{
						if (this.OHX(this.BX.AX))
							M.Add(YZZ.S(LZZ.WARNING_20));
					}
				}
				return M;
			}
		}

		protected override System.Collections.Specialized.StringCollection YE
		{
			get
			{
				var M = base.YE;
				string star = this.XHX(MXM.Z(923), MXM.Z(940));
				string okx = this.XHX(MXM.Z(923), MXM.Z(990));

				// Each check compares the two values read by XHX against fixed strings; a message
				// is added for each rule that fails, on top of those from base.YE.
				if (!star.Equals(MXM.Z(522)))
				{
					if (!star.Equals(MXM.Z(599)))
						M.Add(YZZ.S(LZZ.BC_NT_Tlicho_Empty));
				}

				if (star.Equals(MXM.Z(522)))
				{
					if (okx.Equals(MXM.Z(522)))
						M.Add(YZZ.S(LZZ.NT_Tlicho1and2_error));
				}

				if (!okx.Equals(MXM.Z(522)) && !this.KX.CH())
				{
					if (this.KX.GP.Equals(MXM.Z(522)))
						M.Add(YZZ.S(LZZ.NT_Tlicho2_error1));
				}

				if (okx.Equals(MXM.Z(522)))
				{
					if ((this.KX.CH() || !this.KX.GP.Equals(MXM.Z(522)) && !this.KX.GP.Equals(MXM.Z(599))))
						M.Add(YZZ.S(LZZ.NT_Tlicho2_error2));
				}
				return M;
			}
		}

		protected override double CXX()
		{
			return this.UX.WP;
		}

		protected override double DXX()
		{
			return this.UX.CZ;
		}

		protected override double EXX()
		{
			double Q = this.JX.FX;
			// Above the first threshold, the amount is rebuilt from UX.TM scaled by 1/0.059 (about
			// 16.95), the inverse of the lowest bracket rate; otherwise JX.FX is used as is.
			if (Q > this.HX.A)
				return this.OUX(this.UX.TM, (1.0 / 0.059)) + this.JX.WX;
			return Q + this.JX.WX;
		}

		protected override double TXX()
		{
			return this.UX.QP;
		}

		protected override double KPX()
		{
			return this.UX.TM;
		}

		protected override double XPX()
		{
			return this.UX.AH + this.NFX;
		}

		protected override double PPX()
		{
			return this.UX.XM;
		}

		protected override double ZPX()
		{
			return this.HX.JH + this.JFX;
		}

		protected override double MPX
		{
			get
			{
				if (this.T.FX > this.HX.A)
					return this.OUX(this.HX.TM, (1.0 / 0.059)) + this.T.WX;
				return this.T.FX + this.T.WX;
			}
		}

		public override void MKX(bool K)
		{
		}

		protected override void OPX()
		{
			// CPX must run first because it fills OX and HX.CO values that later steps read.
			CPX();
			TaxDataRep.XLP pN = this.A.BM.P428.Rows[this.V] as TaxDataRep.XLP;
			if (pN == null)
				return;

			// year-specific threshold information
			IZP();
			// C, ZX and SX are the tax owed at each threshold: 43957 × 0.059 ≈ 2593, 2593 + 43959
			// × 0.086 ≈ 6374, 6374 + 55016 × 0.122 ≈ 13086.
			pN.A = 43957.00;
			pN.C = 2593.00;
			pN.KX = 87916.00;
			pN.ZX = 6374.00;
			pN.BX = 142932.00;
			pN.SX = 13086.00;

			bool Q = this.A.YP;
			float P = 0f;
			float Z = 0f;
			if (Q)
			{
				P = this.XQX;
			}
			Z = this.PQX;

			pN.QP = this.OUX(ZY, Z);

			double O = 0.0;
			pN.Z = this.T.FX;

			pN.WP = this.OX.Q;
			pN.VP = this.OX.V;
			// When WUX is false, JP is reset to OX.XX unless HHX accepts the pair; when WUX is
			// true, JP is only lowered to OX.XX if it is above it and A.OM is false.
			if (!this.WUX(pN, MXM.Z(404370)))
			{
				if (!this.HHX(pN.JP, this.OX.XX))
					pN.JP = this.OX.XX;
			}
			else if (pN.JP > this.OX.XX)
			{
				if (!this.A.OM)
					pN.JP = this.OX.XX;
			}

			if (!this.WUX(pN, MXM.Z(404389)))
			{
				if (!this.HHX(pN.JZ, this.OX.GX))
					pN.JZ = this.OX.GX;
			}
			else if (pN.JZ > this.OX.GX)
			{
				if (!this.A.OM)
					pN.JZ = this.OX.GX;
			}


			// Under 18 takes OX.CX, else OX.AX only when C.NP is positive; the chosen amount then
			// goes through OUX with XQX.
			if (this.VBX() < 18)
				pN.CZ = this.OX.CX;
			else if (this.C.NP > 0.0)
				pN.CZ = this.OX.AX;
			else
				pN.CZ = 0.0;
			pN.CZ = OUX(pN.CZ, XQX);

			if (pN.AW() || !WUX(pN.TP))
				pN.EZ = HC;
			pN.SM = this.OX.YP;

			pN.LZ = this.C.ZP;

			pN.AZ = this.C.OP;

			pN.YZ = this.C.HP;

			pN.VZ = this.C.JP;
			// VZ is capped at AN.P, 1000.
			if (pN.VZ > this.AN.P)
				pN.VZ = this.AN.P;
			
			pN.KM = this.C.KZ;

			pN.UO = this.D.S;
			pN.XM = this.GX.PX;
			pN.OM = OUX(this.IX.N, Q ? Z : 1.0);
			pN.LM = KHX((DataTable)this.YFX.UserSchedule9, this.YFX.UserSchedule9.Line16Column);
			pN.YM = KHX((DataTable)this.YFX.UserSchedule9, this.YFX.UserSchedule9.Line17Column);

			// threshold check
			if (pN.Z <= pN.A)
			{
				pN.O = pN.Z;
				pN.U = pN.O - pN.B;
				pN.S = OUX(pN.U, 0.059);
				pN.Q = pN.S + pN.R;
				pN.TM = pN.Q;
			}
			else if ((pN.Z <= pN.KX) && (pN.Z > pN.A))
			{
				pN.L = pN.Z;
				pN.V = pN.L - pN.A;
				pN.N = OUX(pN.V, 0.086);
				pN.D = pN.N + pN.C;
				pN.TM = pN.D;
			}
			else if ((pN.Z <= pN.BX) && (pN.Z > pN.KX))
			{
				pN.T = pN.Z;
				pN.XX = pN.T - pN.KX;
				pN.PX = OUX(pN.XX, 0.122);
				pN.MX = pN.PX + pN.ZX;
				pN.TM = pN.MX;
			}
			else
			{
				pN.OX = pN.Z;
				pN.HX = pN.OX - pN.BX;
				pN.UX = OUX(pN.HX, 0.1405);
				pN.RX = pN.UX + pN.SX;
				pN.TM = pN.RX;
			}

			// Z scales IP only when Q is false, while QP and OM use Z the other way round.
			if (!Q)
			{
				pN.IP = this.OUX(MY, Z);
			}
			else
			{
				pN.IP = MY;
			}


			if (this.UUX)
			{
				pN.GP = this.C.VX;
				pN.YP = this.MUX(pN.IP, pN.GP);
				if (Q)
				{
					pN.YP = this.OUX(pN.YP, Z);
				}
				if (!this.ZB)
				{
					pN.YP = 0.0;
				}
			}
			else
			{
				double val = 0.0;
				// blankpN is the same row object as pN, so this zeroes pN.GP, pN.LP and pN.YP.
				var blankpN = pN;
				pN.GP = val;
				pN.LP = val;
				blankpN.YP = val;
			}


			// After this block at least one of VP and YP is zero: VP survives only if it exceeds
			// YP and C.NX is greater than C.YX; otherwise VP is dropped and YP kept.
			if (pN.VP > pN.YP)
			{
				if (this.C.NX > this.C.YX)
					pN.YP = 0.0;
				else
					// Set claim amount to zero - no calculation needed
					pN.VP = 0.0;
			}
			else
			{
			    // Set claim amount to zero - no calculation needed
				pN.VP = 0.0;
			}


			O = this.N.ZP;
			// add back losses
			if (this.XX.UX < 0.0)
				O -= this.XX.UX;
			// Example: ZP 50000 with no loss gives 1500, below OX.VP (2397), so HM is 1500; ZP
			// 100000 gives 3000, capped at 2397.
			O *= 0.03;
			pN.HM = O < OX.VP ? O : OX.VP;

			pN.BM = this.C.UZ;
			pN.UM = this.MUX(pN.BM, pN.HM);
			pN.RM = pN.UM + pN.SM;

			// Total non-refundable tax credits
			O = pN.QP;
			O = O + pN.WP;
			O = O + pN.YP;
			O = O + pN.VP;
			O = O + pN.JP;
			pN.GH = O;

			O = pN.LZ;
			O = O + pN.AZ;
			O = O + pN.YZ;
			O = O + this.C.UP;
			pN.AH = O;

			pN.YH = pN.GH + pN.AH;
			pN.VH = pN.YH + pN.VZ + pN.JZ;
			pN.JH = pN.VH + pN.CZ + pN.EZ;
			pN.NH = pN.JH + pN.KM + pN.XM + pN.IZ + pN.OM;

			pN.QM = pN.NH + pN.RM + this.KHX((DataTable)this.A.BM.RC269, MXM.Z(14671));

			// The credit base QM is taken at the lowest rate, while YM goes at the top rate
			// 0.1405.
			pN.GM = this.OUX(pN.QM, 0.059);
			pN.AM = this.OUX(pN.LM, 0.059);
			pN.VM = this.OUX(pN.YM, 0.1405);
			pN.NM = pN.AM + pN.VM;
			pN.DM = pN.ZO = pN.GM + pN.NM;
			pN.XO = pN.TM + pN.KO;
			// These arguments equal the values returned by XXX and PXX.
			pN.OO = WZP(0.115, 0.06, true);
			pN.SO = this.OUX(pN.UO, 0.45);
			pN.FO = pN.ZO + pN.OO + pN.SO;
			pN.QO = this.MUX(pN.XO, pN.FO);

			if (ZHX(this.KHX((DataTable)this.A.BM.T691, MXM.Z(6852))))
				pN.IO = this.KHX((DataTable)this.A.BM.T691, MXM.Z(404894));
			else
				pN.IO = 0.0;
			pN.WO = this.OUX(pN.IO, 0.45);

			pN.AO = pN.QO + pN.WO;
			// CXP runs twice: first with YO zero so DIX receives that EO, then again once YO is
			// read from T2209, overwriting VO and EO.
			pN.YO = 0.0;
			CXP(pN);

			this.DIX(pN.EO);
			pN.YO = this.KHX((DataTable)this.A.BM.T2209, MXM.Z(404564));

			CXP(pN);
			this.MGX();
			this.BQX();
		}

		private void CXP(TaxDataRep.XLP K)
		{
			K.VO = this.MUX(K.AO, K.YO);
			K.EO = this.MUX(K.VO, K.CO);
		}

		public override void XKX(bool K)
		{
			if (K)
				this.BX.T = MXM.Z(1005);
			else
				this.BX.T = MXM.Z(5195);
		}

		protected override void UPX()
		{
			TaxDataRep.ZLP pN = this.A.BM.P479.Rows[this.V] as TaxDataRep.ZLP;
			if (pN == null)
				return;

			// A negative XX.UX is subtracted, adding the loss back to N.ZP, as in OPX.
			pN.MX = this.N.ZP;
			if (this.XX.UX < 0.0)
				pN.MX -= this.XX.UX;
			pN.OX = this.T.S + this.T.Z;
			pN.HX = this.T.BX;
			pN.BX = this.MUX(pN.MX, pN.OX);
			pN.SX = this.MUX(pN.BX, pN.HX);

			this.CPX();
			if (this.A.YP)
			{
				pN.RX = 0.0;
			}

			// Three cases: without UUX only the 18-or-older amount of 350 is kept; with the WUX
			// flag set and YP false both 350 amounts apply; otherwise all are zero.
			if (!UUX)
			{
				if (this.VBX() >= 18)
					pN.FX = 350.0;
				pN.QX = 0.0;
				pN.AX = 0.0;
			}
			else if (this.WUX(pN, MXM.Z(8603)) && !this.A.YP)
			{
				pN.FX = 350.0;
				pN.QX = 350.0;
				if (this.A.EP)
				{
					this.UFX.TM((DataTable)this.UFX.BM.P479, MXM.Z(8603), MXM.Z(5195));
				}
			}
			else
			{
				if (this.A.EP)
				{
					if (!this.A.JP)
						this.UFX.TM((DataTable)this.UFX.BM.P479, MXM.Z(8603), MXM.Z(1005));
				}
				pN.FX = 0.0;
				pN.QX = 0.0;
				pN.AX = 0.0;
			}

			pN.WX = pN.FX + pN.QX;
			pN.IX = pN.RX;

			// When A.EP is set, AX is replaced by the value read from the P479 table, overriding
			// the zeros set above.
			if (this.A.EP)
			{
				pN.AX = this.UFX.AO((DataTable)this.UFX.BM.P479, MXM.Z(4950));
			}
			pN.JX = pN.IX + pN.AX;

			pN.NX = this.MUX(pN.WX, pN.JX);
			pN.DX = pN.RX + pN.NX;
			// The same 942 ceiling that CPX applies to OX.DP.
			if (pN.DX > 942.0)
				pN.DX = 942.0;

			this.E.LX = pN.DX;
		}

		protected override void CPX()
		{
			base.CPX();

			WEZ.REZ T = default(WEZ.REZ);
			T.Z = 0.0;
			T.M = 0.026;
			T.O = 0.0;
			T.B = 12000.0;
			T.U = 0.0125;
			T.S = 312;
			T.R = 48000.0;
			T.Q = 0.01;
			T.W = 762.0;
			double room = this.BX.SX;
			// The tiers meet without a jump: 12000 × 0.026 = 312 = T.S and 312 + 36000 × 0.0125 =
			// 762 = T.W. Example: room 30000 gives 18000 × 0.0125 + 312 = 537.
			if (room <= T.B)
			{
				this.OX.EP = room;
				this.OX.TP = T.Z;
				this.OX.KZ = this.OX.EP - this.OX.TP;
				this.OX.XZ = this.OX.KZ * T.M;
				this.OX.PZ = T.O;
				this.OX.DP = this.OX.MZ = this.OX.XZ + this.OX.PZ;
			}
			else if (room > T.B & room <= T.R)
			{
				this.OX.OZ = room;
				this.OX.BZ = T.B;
				this.OX.HZ = this.OX.OZ - this.OX.BZ;
				this.OX.UZ = this.OX.HZ * T.U;
				this.OX.SZ = T.S;
				this.OX.DP = this.OX.RZ = this.OX.UZ + this.OX.SZ;
			}
			else if (room > T.R)
			{
				this.OX.FZ = room;
				this.OX.QZ = T.R;
				this.OX.WZ = this.OX.FZ - this.OX.QZ;
				this.OX.IZ = this.OX.WZ * T.Q;
				this.OX.GZ = T.W;
				this.OX.DP = this.OX.LZ = this.OX.IZ + this.OX.GZ;
			}
			// trim to maximum claimable
			if (this.OX.DP > 942.0)
				this.OX.DP = 942.0;

			this.BX.RX = this.OX.DP;


			OX.PX = this.HX.QH;
			OX.ZX = 100.0;
			OX.HX = 100.0;
			// Below 100 the whole HX.QH becomes HX.CO; from 100 up, CO is half of MUX(PX, 100)
			// plus 100, capped at 500.
			if (OX.PX < 100.0)
			{
				HX.CO = HX.QH;
				OX.MX = OX.BX = OX.UX = 0.0;
			}
			else
			{
				OX.MX = this.MUX(OX.PX, OX.ZX);
				OX.BX = OX.MX * 0.5;
				OX.UX = OX.BX + OX.HX;
				if (OX.UX > 500.0)
					OX.UX = 500.0;
				HX.CO = OX.UX;
			}
		}
	}
}
