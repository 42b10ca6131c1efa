/*
 * Supplies one year's fixed amounts and calculation steps to the DS base class. The constructor
 * loads amounts into inherited members. CM resets the current row of two tables. BN fills the
 * current XXB row field by field: it first zeroes a block of columns, then picks one of three
 * bracket branches from C to set QD, sums a long list of row fields into ED, and chains results
 * through DE, HE, KE, NE, EF and GF until KF is passed to OU and then to UU or O.F. FM counts
 * dependents by a birth-year and name test, and ZL mirrors one checkbox into another form before
 * deferring to the base.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.UtilityLib;
using SeriousBit.Licensing;
using A;

namespace A
{
	/// <summary>
	/// The 2007 Income engine data calculations.
	/// </summary>
	public sealed class XMB : DS
	{
		/// <summary>
		/// BN is the only reader of these six amounts: GK is scaled by XR into SB, HK seeds UB, IK
		/// caps YB, JK caps the ZB input, HE caps YC, and KK is passed with HE to AP before the 10%
		/// step.
		/// </summary>
		private double GK = 7708;
		private double HK = 7201;
		private double IK = 6546;
		private double JK = 6294;
		private double HE = 1678;
		private double KK = 12500;

		/// <summary>
		/// Constructs the income tax engine data object.
		/// </summary>
		public XMB(ZS xtrxObj, int intCurrentIndex)
			: base(xtrxObj, intCurrentIndex)
		{
                        // These run after the base constructor, so the amounts set here are in
                        // place before any calculation reads them.
                        XD.A  = 1150;
                        XD.B = 500;
                        XD.C = 0;
                        XD.D = .75;
                        XD.E = 0;
                        XD.F = 100;
                        XD.G = .50;
                        XD.H = 75;
                        XD.I = 550;
                        XD.J = .3333;
                        XD.K = 300;

                        // BN uses T.MB and T.NB for NC: T.MB is added to a positive entry and T.NB
                        // is the ceiling.
                        T.C = 3764;
                        T.E = 28019;
                        T.G = .15;
                        T.K = 6923;
                        T.O = 7412;
                        AE = 2446;
                        T.BB = 14399;
                        BE = 2446;
                        T.HB = 4019;
                        T.JB = 2354;
                        T.MB = 6890;
                        T.NB = 10909;
                        T.QB = 6890;
                        T.DC = 1678;
                        T.EC = 10000;

                        // YD.C is the 1000 ceiling BN applies to KC.
                        YD.A = 28019;
                        YD.B = 3764;
                        YD.C = 1000;

                        ZD.A  = 120;
                        ZD.B = 400;
                        ZD.C = 5000;

			V.RD = 0;
			O.Z = 0;
		}

		/// <summary>
		/// Clears out the income tax year data.
		/// </summary>
		public override void CM()
		{
			XXB dr = XIC.B(J.DD).Rows[K] as XXB;

			// RC and LE are cleared here because BN reads them from the row, capping RC at 500 and
			// testing LE, instead of computing them.
			dr.RC = 0;
			dr.LE = 0;
			dr.OE = NIC.B(137262);

			FYB ar = WIC.B(J.DD).Rows[K] as FYB;
			// A missing FYB row also skips the string and DM resets below.
			if (ar == null) return;

			ar.C = ar.D = ar.E = ar.F = ar.H = ar.I = 0;
			ar.G = ar.J = ar.K = 0;
			U.P = String.Empty;
			U.Q = String.Empty;
			U.R = String.Empty;
			U.S = String.Empty;

			this.DM = 0;
		}

		public override double DM
		{
			get { return V.VC; }
			set { V.VC = value; }
		}

		public override string SL
		{
			get { return NIC.B(318); }
		}

		#region Property gets and sets.
		/// <summary>
		/// The loop covers i = 9 through 21 (13 keys), each built from a prefix plus the number,
		/// before V.MC and one more entry are added.
		/// </summary>
		protected override double PN()
		{
			double dbl = 0;
			for (int i = 9; i <= 21; i++)
				{ dbl += EO(NIC.B(136832), NIC.B(1435)+Convert.ToString(i)); }
			dbl += V.MC;
			dbl += EO(NIC.B(2944), NIC.B(133479));
			return dbl;
		}
		protected override string RL
		{
			get { return NIC.B(644563); }
		}
		protected override double DN
		{
			get { return V.XF; }
		}
		/// <summary>
		/// This is the same .167 rate BN applies in the top bracket and to KD.
		/// </summary>
		protected override double OM
		{
			get { return .167; }
		}
		protected override double PM
		{
			set { V.RD = value; }
		}
		protected override double QM
		{
			// QM and RM return the same .105 and .032 that BN passes to DW for XD.
			get { return .105; }
		}
		protected override double RM
		{
			get { return .032; }
		}
		protected override double SM
		{
			get { return V.HF; }
		}
		protected override double TM
		{
			get { return V.KF; }
		}
		protected override StringCollection PL
		{
			get
			{
				// The list is empty unless one of two cases holds: CP true, the DP check on Y
				// false and V.SE positive, or HW true with V.BC zero.
				StringCollection al = new StringCollection();

				if (CP)
				{
					if (!DP(Y, NIC.B(137051)))
					{
						if (V.SE > 0)
							{ al.Add(TR.I(RR.LF,NIC.B(146428))); }
					}
				}
				if (HW && V.BC == 0)
					{ al.Add(TR.J(RR.MF,NIC.B(146428),NIC.B(644590))); }

				return al;
			}
		}

		protected override bool QL
		{
			get { return DP(V,NIC.B(137294)); }
		}

		#region Methods
                public override void YL( bool bl )
		{
			if (bl)
				{ V.OE = NIC.B(423); }
			else
				{ V.OE = NIC.B(208); }
		}
		protected override double FN(int Row)
		{
			return J.IE(Row,NIC.B(136832),NIC.B(638));
		}
                protected override double GN(int Row)
                {
                    return J.IE(Row,NIC.B(136832),NIC.B(1056) );
                }
		protected override double IN(int Row)
		{
                       return J.IE(Row,NIC.B(823),NIC.B(133149));
		}
		protected override double JN(int Row)
		{
			return J.IE(Row,NIC.B(136832),NIC.B(596))
				+J.IE(Row,NIC.B(136832),NIC.B(1707))
				+J.IE(Row,NIC.B(136832),NIC.B(5035))
				+J.IE(Row,NIC.B(136832),NIC.B(463))
				+J.IE(Row,NIC.B(136832),NIC.B(8978))
				+J.IE(Row,NIC.B(2944),NIC.B(133479));
		}
		public override void BM(bool bl)
		{}

		protected override double QN
		{
                    get { return BP(V.QD, 10.204081632653061); }
		}
		protected override void CN()
		{
        }
        #endregion
		/// <summary>
		/// Adds the specific data to the DataTables and calculates all lines.
		/// </summary>
		protected override void BN()
		{
			ON();

			XXB xdr;
			xdr = XIC.B(J.DD).Rows[K] as XXB;
			// If row K is not an XXB, the whole calculation is skipped.
			if(!(xdr == null))
			{
				int i,k;
				// Zeroes the 18 columns named prefix+i+middle+k for i 2 to 4 and k 2 to 8, leaving
				// k = 5 untouched.
				for(i=2;i<5;i++)
				{
					for(k=2;k<9;k++)
					{
						if(k != 5)
						{ xdr[NIC.B(1435)+i+NIC.B(133146)+k] = 0.00; }
					}
				}

				double e;
				float factor = XR;
				// Line 1
				e = 0;
				xdr.C = EO(NIC.B(823), NIC.B(133149));

				// line 2
				xdr.M = 31984;
				// M (31984) and T (63969) bound the three bracket branches below, and P and W are
				// the fixed amounts each upper branch adds.
				xdr.P = 3134;
				xdr.T = 63969;
				xdr.W = 7548;

				xdr.SB = GK*factor;
                                xdr.TB = BP(EO(NIC.B(137255), NIC.B(137307)), factor);

                                e = WO(NIC.B(137255), NIC.B(137328));				

				
				// The entry is capped at JK (6294) before BP applies the factor.
				if (e > JK) e = JK;
				xdr.ZB = BP(e, factor);
				

                                xdr.AC = BP(WO(NIC.B(137255), NIC.B(137349)), factor);
                                xdr.LC = BP(WO(NIC.B(137255), NIC.B(137370)), factor);


				// Example: an entry of 3000 gives 9890, while 5000 gives 11890 and is cut to T.NB
				// (10909); the factor is applied to whichever case set NC.
				if (AO() < 18)
				{
                                    e = EO(NIC.B(137255), NIC.B(137391));
					if (e > 0) 
					{ 
						e += T.MB;
						xdr.NC = (e > T.NB) ? T.NB : e; 
					}
					else { xdr.NC = 0; }
				}
				else if (M.BC > 0) { xdr.NC = T.MB; }
				else { xdr.NC = 0; }
				xdr.NC = BP(xdr.NC, factor);

                                xdr.PC = BP(WO(NIC.B(137255), NIC.B(137412)), factor);
                                xdr.AD = WO(NIC.B(137255), NIC.B(137433));

				xdr.HC = M.NB;
				xdr.IC = M.OB;
				xdr.JC = M.PB;
				xdr.KC = M.ZB;
				if (xdr.KC > YD.C) xdr.KC = YD.C;
				xdr.SC = M.DC;

                                xdr.TC = WO(NIC.B(1855), NIC.B(5173));
                                xdr.WC = WO(NIC.B(618), NIC.B(596));

                                xdr.ID = EO(NIC.B(5248), NIC.B(137454));
                                xdr.KD = EO(NIC.B(5248), NIC.B(137469));

				// RC keeps its stored value, capped at 500 before it joins the ED sum.
				if (xdr.RC > 500) xdr.RC = 500; 

				// line 5,6,7
				if (xdr.C <= xdr.M)
				{
					xdr.E = xdr.C;
					xdr.G = xdr.E - xdr.F;
					xdr.H = BP(xdr.G, .098);
					xdr.J = xdr.H + xdr.I;
					xdr.QD = xdr.J;
				}
				else if(xdr.C <= xdr.T)
				{
					// Example: C = 40000 passes the M test but not T, so N = 8016 and Q = BP(8016,
					// .138) + 3134.
					xdr.L = xdr.C;
					xdr.N = xdr.L - xdr.M;
					xdr.O = BP(xdr.N, .138);
					xdr.Q = xdr.O + xdr.P;
					xdr.QD = xdr.Q;
				}
				else
				{
					xdr.S = xdr.C;
					xdr.U = xdr.S - xdr.T;
					xdr.V = BP(xdr.U, .167);
					xdr.X = xdr.V + xdr.W;
					xdr.QD = xdr.X;
				}

                                xdr.UB = HK;
				// YB is only nonzero when CP and OD both hold; otherwise VB is zeroed too.
				if (CP)
				{
					xdr.VB = Q.MB;
					xdr.WB = AP(xdr.UB, xdr.VB);
					xdr.YB = (xdr.WB > IK) ? IK : xdr.WB;
					xdr.YB = BP(xdr.YB, factor);
					if (!OD) xdr.YB = 0;
				}
				else { xdr.YB = xdr.VB = 0; }
				
				// After this block at most one of YB and ZB is nonzero: a larger ZB zeroes YB only
				// when M.HB exceeds M.FB.
				if (xdr.ZB > xdr.YB)
				{
					if (M.HB > M.FB) xdr.YB = 0;
					else xdr.ZB = 0;
				}
				else { xdr.ZB = 0; }

				// Line 9
				e = L.MB * .03;
				// Example: L.MB = 40000 gives 1200, while 60000 gives 1800, which is cut to HE
				// (1678).
				xdr.YC = (e < HE) ? e : HE;
			
                                xdr.XC = EO(NIC.B(4184), NIC.B(137484));
				xdr.ZC = AP(xdr.XC, xdr.YC);

				// Line 10
				xdr.CD = xdr.ZC + xdr.AD;
				int filingStatus = EW(true);

				// When the DP check is false, BC is rebuilt from the filing status; in every case
				// it is then capped at that status, and MC is 100 per unit.
				if (!DP(U,NIC.B(137066)))
				{
					xdr.BC = 0;
					if (!J.AC || J.AC && L.MB > Q.MB)
						{ xdr.BC = filingStatus; }
				}
				if (xdr.BC > filingStatus) xdr.BC = filingStatus;
				xdr.MC = xdr.BC * 100;

				// Line 11
				e = xdr.SB;
				e += xdr.TB;
				e += xdr.YB;
				e += xdr.ZB;
				e += xdr.AC;
				e += xdr.MC;
				e += xdr.HC;
				e += xdr.IC;
				e += xdr.JC;
				e += xdr.KC;
				e += xdr.LC;
				e += xdr.NC;
				e += xdr.PC;
				e += xdr.RC;
				e += xdr.SC;
				e += xdr.TC;
				e += xdr.VC;
				e += xdr.WC;
				e += xdr.CD;
				e += EO(NIC.B(2944), NIC.B(133479));

				xdr.ED = e;

				xdr.HD = BP(e, .098);
				xdr.JD = BP(xdr.ID, .098);

				xdr.LD = BP(xdr.KD, .167);
				xdr.ND = xdr.JD + xdr.LD;
				xdr.PD = xdr.HD + xdr.ND;

				// RD is not assigned in BN, so TD uses the value already in the row.
				xdr.TD = xdr.RD + xdr.QD; 
				xdr.VD = xdr.PD;

				xdr.YD = N.H;
				xdr.AE = N.I;
				xdr.XD = DW(.105,.032);

				xdr.ZD = BP(xdr.YD, .575);
				xdr.BE = BP(xdr.AE, .575);
			
				// Line 14
				xdr.CE = xdr.VD + xdr.XD + xdr.ZD + xdr.BE;
				xdr.DE = AP(xdr.TD, xdr.CE);

				// Line 15a
				if (HO(EO(NIC.B(539), NIC.B(548))))
				{
					xdr.FE = EO(NIC.B(539), NIC.B(146079));
				}
				else
				{
					xdr.FE = 0;
				}
				
				// Line 15b
				xdr.GE = BP(xdr.FE, .575);

				// Line 15c
				xdr.HE = xdr.DE + xdr.GE;
			
				// Line 15d
				xdr.IE = BP(AP(xdr.HE, KK), .10);

				// Line 15e
				xdr.KE = xdr.HE + xdr.IE; 

				// The later steps win: a J.AC row value replaces LE, and J.WB forces it to zero
				// last.
				if(HO(xdr.LE))
				{
					if(!CP)
					{
						xdr.LE = 0;
						J.WE(QR.C,RR.Q,NIC.B(136472),NIC.B(146428));
					}
				}

				if(J.AC)
				{
					xdr.LE = J.IE(J.BC,NIC.B(136832),NIC.B(147045));
				}

				if (J.WB)
				{ 
					xdr.LE = 0; 
				}

				
				xdr.NE = AP(xdr.KE, xdr.LE);

				// calculations, Dependents care credit stuff
				U.H = AP(Q.MB, Y.YB);
				U.I = Q.OB;
				U.J = U.H + U.I;
				U.K = Q.NB;
				U.L = AP(U.J, U.K);	
				U.C = AP(L.MB, ET);
				U.D = L.K;
				U.E = U.C + U.D;
				U.F = R.K;
				U.G = AP(U.E, U.F);
				U.M = U.L + U.G;
			
				if (AO() < 19)
				{
					if (!HO(M.HB))
					{
						if (!HO(V.ZB))
						{
							J.TD(NIC.B(136832), NIC.B(137294), NIC.B(10443));
						}
					}
				}


				// Line 49
				if (DP(xdr,NIC.B(137294)))
				{
					// Example: not joint, CP true, ZB nonzero and VE = 2 give QE 250, SE 0, UE 250
					// and WE 400, so XE = 900.
					bool blFiledJointly = (J.UB || J.WB);

					if(!blFiledJointly)
					{
						xdr.QE = 250;
					}
					else
					{
						xdr.QE = 0;
					}



					
					if(CP)
					{
						if(DP(Y,NIC.B(137051)) || blFiledJointly)
						{
							xdr.SE = 0;
						}
						else
						{
							xdr.SE = 250;
						}

					}
					else
					{	xdr.SE = 0; }
	
					if(HO(xdr.ZB))
					{
						if(!blFiledJointly)
						{
							xdr.UE = 250;
						}
						else
						{
							xdr.UE = 0; 
						}

						if (CP)
							{ xdr.SE = 0; }
					}
					else
					{ xdr.UE = 0; }

					// line 49f
					xdr.VE = 0;
                			int ild;

					// FM counts up from zero, so its result is stored directly.
					ild = FM;
					if (ild >= 0) { xdr.VE = ild; }
					else if (J.AC) { xdr.VE = 0; }

					if (J.WB) { xdr.VE = 0; } 
					
					xdr.WE = xdr.VE * 200;
					xdr.XE = xdr.QE + xdr.SE + xdr.UE + xdr.WE;
				}
				else
				{
					xdr.QE = xdr.SE = xdr.UE = xdr.WE = xdr.XE = 0; 
				}

				// Line 51
				xdr.YE = U.M;
				xdr.AF = 15000;
				xdr.BF = AP(xdr.YE, xdr.AF);
				// CF is BP at .05 on YE after AP with the 15000 in AF.
				xdr.CF = BP(xdr.BF, .05);

				// Line 53
				xdr.EF = AP(xdr.XE, xdr.CF);

				// Line 54
				xdr.GF = AP(xdr.NE, xdr.EF);

				// Line 55 + 56
				xdr.JF = T.GC;
				// OU receives the KF computed before HF is read, and KF is then recomputed with HF
				// for UU or O.F.
				xdr.IF = xdr.GF;
				xdr.KF = AP(xdr.IF, xdr.JF);
				OU(xdr.KF);
				
				xdr.HF = EO(NIC.B(2097),NIC.B(137533));
						
				xdr.IF = AP(xdr.GF, xdr.HF);
                		xdr.KF = AP(xdr.IF, xdr.JF);

				// At an AO() of 17 or below UU runs and O.F is left unchanged.
				if(AO() <= 17)
				{
					UU();
				}
				else { O.F = xdr.KF; }

				xdr.LF = AP(xdr.EF, xdr.KE);

				AS();

			} // XXB xdr
		}

		/// <summary>
		/// Returns the number of ineligible tax children.
		/// </summary>
		protected override int FM
		{
			get
			{
				int i = 0;
				string wchSpouseFirst		= FO(NIC.B(1619),NIC.B(1626));
				string wchSpouseLast		= FO(NIC.B(1619),NIC.B(1639));

				foreach (DataRow dr in LJC.B(J.DD).Rows)
				{
					MWB dependent = dr as MWB;
					if (!dependent.MB())
					{
						const int key = 18;

						if (dependent.E.Length == 8)
						{
							// A non-numeric prefix makes Convert.ToInt32 throw a FormatException.
							int year = Convert.ToInt32( dependent.E.Substring(0,4) );
							if ((ZS.B - year) <= key)
							{ 
								if ( dependent.UB() || dependent.I.Length == 0)
								{ if (!dependent.F.Equals(wchSpouseFirst)
									|| !dependent.G.Equals(wchSpouseLast))
									{ i++; } }
							}
						}
					}
				} 
				return i;
			}
		}
		#endregion

		public override bool ZL(string field, string key, int xtrxIdx)
		{
		#region schedule C fix
                    // For the two matching fields with J.AC set and the matching key, J.ND is
                    // forced true while J.CC is written, then restored. The base is called with a
                    // fixed key rather than field.
                    if (field != null && (field == NIC.B(5348) || field == NIC.B(146243)))
                    {
                            if(J.AC)
							{
                        		if(key.Equals(NIC.B(137066)))
								{
									bool blTemp = J.ND;
									J.ND = true;
									// When the DP check is true, V.BC and one J.CC entry are also
									// zeroed.
									if(DP(U,NIC.B(137066)))
									{
										J.CC.TD(NIC.B(5348), NIC.B(137066), NIC.B(423));
										V.BC = 0;
										J.CC.TD(NIC.B(136832), NIC.B(151250), 0);
									}
									else
									{
										J.CC.TD(NIC.B(5348), NIC.B(137066), NIC.B(208));
									}
									J.ND = blTemp;
								}
							}
		                	return base.ZL(NIC.B(136832));
		        }
			#endregion
			return base.ZL(field);
		}
	}
}
