/*
 * Runs a long, fixed sequence of consistency checks over data reached through N, U, V, CB, S, T,
 * Q, P, Y, Z and table rows at index O, and appends one message per failed check to a
 * StringCollection. Each message is built by QPC.H, I, J or K from an OPC value, sometimes with
 * extra text arguments. KO never clears the chosen collection, so earlier contents stay in front
 * and the checks' order sets the messages' order. Unless N.BC is true, it ends by copying the RO
 * messages of related SPC instances obtained through N.GF.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;
using static ZenleRex.TaxEngine.TaxDataRep;
using TaxEngine;
using ZenleRex;

namespace A
{
	public abstract partial class SPC : RPC
	{
		/// <summary>
		/// Returns the same collection it filled, not a copy. Messages copied from other SPC
		/// instances at the end always come from their RO, even when alternate selects UO here.
		/// </summary>
		public StringCollection KO(bool alternate)
		{
			StringCollection stringCollection =this.RO;
			// alternate false sends every message to RO; true sends them to UO.
			if (!alternate)
			{
				stringCollection = RO;
			}
			else
			{
				stringCollection = UO;
			}
			// Read once at the start and used for the block guarded by isMTYR further down; N.BC
			// is read again later to decide the early return.
			bool isMTYR = N.BC;
			string s;
			if (JT)
			{
				s = JS(U, BID.B(47691)); 
				if(!s.Equals(BID.B(1043522)))
				{
					if(NS(U.PB))
					{
						stringCollection.Add(QPC.H(OPC.VD));
					}
				}
			}
			// The sum of Q.DC and the QE result must exceed 5000.0 exactly: 3000 + 2500 = 5500
			// adds IM, while 2500 + 2500 = 5000 does not.
			if (N.GC && Q.DC + N.IC.QE(BID.B(1773), BID.B(43373)) > 5000.0)
			{
				stringCollection.Add(QPC.H(OPC.IM));
			}
			if (N.GC)
			{
				int i = N.HC;
				// A value of -1 from N.HC skips the check; otherwise it is the index passed to QE.
				if (i != -1)
				{
					double d = N.QE(i, BID.B(2524), BID.B(15831));
					if (LS(S.X) && LS(d))
					{
						stringCollection.Add(QPC.H(OPC.AQ));
					}
				}
			}
			s = JS(U, BID.B(47154));
			long l = 0;
			// Only a value exactly 10 characters long is tested, so an empty or shorter value adds
			// nothing; long.TryParse accepts a leading sign, so "-123456789" passes.
			if (s.Length == 10 && !long.TryParse(s, out l))
			{
				stringCollection.Add(QPC.H(OPC.J));
			}
			s = JS(U, BID.B(47173));
			if (s.Length == 10 && !long.TryParse(s, out l))
			{
				stringCollection.Add(QPC.H(OPC.K));
			}
			// s2 collects text from several sources only to test whether any of them is non-empty;
			// its content is not used past the IsNullOrEmpty test.
			string s2 = "";
			if (JS(U, BID.B(47023)).Length != 0)
			{
				s2 = JS(U, BID.B(47023));
			}
			// In this branch U.J is appended only together with a non-empty U.L; with an empty U.L
			// neither is appended.
			if (!U.FD() && U.J.Length > 0)
			{
				if (!U.JD())
				{
					if (U.L.Length > 0)
					{
						s2 += U.J;
						s2 += U.L;
					}
				}
			}
			else
			{
				if (!U.JD() && U.L.Length > 0)
				{
					s2 += U.L;
				}
			}
			if (!U.PD())
			{
				if (U.O.Length != 0)
				{
					s2 += GU(U.O);
				}
			}
			if (!U.VD())
			{
				if (U.R.Length != 0)
				{
					s2 += GU(U.R);
				}
			}
			// OPC.L is added only when every source left s2 empty, including the GU results.
			if (string.IsNullOrEmpty(s2))
			{
				stringCollection.Add(QPC.H(OPC.L));
			}
			if (string.IsNullOrEmpty(U.S))
			{
				stringCollection.Add(QPC.H(OPC.M));
			}
			// U.U must be exactly 6 characters; a null or empty value is caught by the first test.
			if (string.IsNullOrEmpty(U.U) || U.U.Length != 6)
			{
				stringCollection.Add(QPC.H(OPC.N));
			}
			// All four checks run only when LS holds for V.O. The int casts truncate, so V.O of
			// 10.9 against a limit of 10.2 compares 10 with 10 and adds nothing.
			if (LS(V.O))
			{
				if ((int)V.O > (int)IS(BID.B(239), BID.B(5576)))
				{
					stringCollection.Add(QPC.H(OPC.OP));
				}
				if ((int)V.L != 0)
				{
					stringCollection.Add(QPC.H(OPC.PP));
				}
				if ((int)V.O > (int)V.K)
				{
					stringCollection.Add(QPC.H(OPC.QP));
				}
				if (U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450)))
				{
					stringCollection.Add(QPC.H(OPC.RP));
				}
			}
			if (this.MS(Q.HB) || this.MS(X.M))
			{
				JZ jz = GQY.B(N.KD).Rows[O] as JZ;
				if (!jz.WB() && !jz.UB() && jz.J.Length != 0 && jz.I.Length != 0)
				{
					// BS yields a 1-based position, so num - 1 is the zero-based index passed to
					// IS and JS.
					int num = BS(jz.J, jz.I);
					double d2 = IS(BID.B(123), BID.B(4099), num - 1);
					// The window is open at both ends: d2 of 0.005 falls inside, while 0.01 or
					// -0.001 do not.
					if (d2 < 0.01 && d2 > -0.001)
					{
						s = JS(BID.B(123), BID.B(4106), num - 1);
						if (!s.Equals(BID.B(1043522)))
						{
							stringCollection.Add(QPC.H(OPC.GC));
						}
					}
				}
			}
			if (N.BC && UT())
			{
				stringCollection.Add(QPC.H(OPC.RJ));
			}
			if (N.YB)
			{
				if (U.ZB.Equals(BID.B(1043790)))
				{
					stringCollection.Add(QPC.H(OPC.OJ));
				}
				if (UT())
				{
					stringCollection.Add(QPC.H(OPC.QJ));
				}
				if (!NS(S.X) && U.CB.Length >= 8)
				{
					string cB =U.CB;
					// CB is read as a date string with the month at positions 4–5 and the day at
					// 6–7, for example 20240630. A value shorter than 8 characters is not checked.
					// A value with non-digit characters there throws here.
					int num2 = Convert.ToInt32(cB.Substring(4, 2));
					int num3 = Convert.ToInt32(cB.Substring(6, 2));
					// Any month below 6 is flagged, and month 6 only passes on day 30: 0615 and
					// 0631 add PJ, 0630 and any month from 7 up do not.
					if (num2 < 6 || (num2 == 6 && num3 != 30)) 
					{
						stringCollection.Add(QPC.H(OPC.PJ));
					}
				}
			}
			DBB dbb = FQY.B(N.KD).Rows[O] as DBB;
			// XL is added when OS holds for exactly one of D and K, or when K exceeds D.
			if ((OS(dbb.D) && !OS(dbb.K)) || (!OS(dbb.D) && OS(dbb.K)) || (dbb.K > dbb.D)) 
			{
				stringCollection.Add(QPC.H(OPC.XL));
			}
			if (OS(dbb.P))
			{
				if ((dbb.K > dbb.L) || !OS(dbb.M))
				{
					stringCollection.Add(QPC.H(OPC.YL));
				}
			}
			if (!OS(dbb.P) && OS(dbb.K) && OS(dbb.M))
			{
				// ZL is added with two different argument strings, so one row can produce ZL twice
				// from these two checks.
				stringCollection.Add(QPC.I(OPC.ZL, BID.B(1044774)));
			}
			if (!OS(dbb.W) && OS(dbb.K))
			{
				if (OS(dbb.M))
				{
					stringCollection.Add(QPC.I(OPC.ZL, BID.B(1044783)));
				}
			}
			CBB cbb = EQY.B(N.KD).Rows[O] as CBB;
			if (!OS(cbb.S) && OS(cbb.E))
			{
				stringCollection.Add(QPC.H(OPC.CM));
			}
			BBB bbb = DQY.B(N.KD).Rows[O] as BBB;
			if ((!OS(bbb.E) && OS(bbb.F)) || (OS(bbb.E) && !OS(bbb.F)))
			{
				stringCollection.Add(QPC.H(OPC.AM));
			}
			if (!OS(bbb.I) && OS(bbb.E))
			{
				stringCollection.Add(QPC.H(OPC.BM));
			}
			EBB ebb = CQY.B(N.KD).Rows[O] as EBB;
			if (ebb.D > IS(BQY.B(N.KD), BID.B(2660)))
			{
				stringCollection.Add(QPC.H(OPC.WM));
			}
			if (LS(ebb.F) && NS(ebb.D))
			{
				stringCollection.Add(QPC.H(OPC.XM));
			}
			CDB cdb = AQY.B(N.KD).Rows[O] as CDB;
			if (this.MS(cdb.X))
			{
				if (cdb.K > V.D + V.F)
				{
					stringCollection.Add(QPC.H(OPC.KQ));
				}
				// Tracing both halves: with C equal to 0 the message fires when LS holds for K or
				// X; with C not 0 it fires when NS holds for K or X.
				if ((cdb.C!=0 || (LS(cdb.K) || LS(cdb.X))) && ((cdb.C==0) || (NS(cdb.K) || NS(cdb.X))))
				{
					stringCollection.Add(QPC.H(OPC.LQ));
				}
				if (cdb.S > 0.0 && ((cdb.C==0) || (NS(cdb.K) || NS(cdb.X))))
				{
					stringCollection.Add(QPC.H(OPC.MQ));
				}
			}
			IZ iz = ZPY.B(N.KD).Rows[O] as IZ;
			if (iz.G > V.D)
			{
				stringCollection.Add(QPC.H(OPC.YM));
			}
			if (iz.H > CB.ZB)
			{
				stringCollection.Add(QPC.H(OPC.ZM));
			}
			// d3 is the sum of six V fields; AN needs NS of that total, so a positive and an equal
			// negative field (for example 100 and -100) count like all zeros.
			double d3 = 0.0;
			d3 += V.R;
			d3 += V.DB;
			d3 += V.HB;
			d3 += V.JB;
			d3 += V.LB;
			d3 += V.OB;
			if (LS(iz.E) && NS(d3) && !(iz.L > 1.0))
			{
				stringCollection.Add(QPC.H(OPC.AN));
			}
			TCB tcb = this.SPY.B(this.N.KD).Rows[this.O] as TCB;
			// flag stays true only when no one-sided pair is found below; it gates the sum
			// comparison further down.
			bool flag = true;
			string s3 = BID.B(1044792);
			// The label passed to every message in this group depends on whether RGD.F equals
			// FGD.B.
			if (this.RGD.F == this.FGD.B)
			{
				s3 = BID.B(1044817);
			}
			// Each of the three field pairs is tested for LS on one side and NS on the other; HI
			// and II cover the two directions, and a row can add both.
			if (LS(tcb.HB) && NS(tcb.GB) ||
				LS(tcb.KB) && NS(tcb.JB) ||
				LS(tcb.NB) && NS(tcb.MB))
			{
				stringCollection.Add(this.QPC.J(this.OPC.HI, BID.B(1489), s3));
				flag = false;
			}
			if (NS(tcb.HB) && LS(tcb.GB) ||
				NS(tcb.KB) && LS(tcb.JB) ||
				NS(tcb.NB) && LS(tcb.MB))
			{
				stringCollection.Add(this.QPC.J(this.OPC.II, BID.B(1489), s3));
				flag = false;
			}
			// Added whenever IB is non-empty, independent of flag; the second group adds it again
			// with its own label, so a non-empty IB yields two HI messages.
			if (this.IB.Length != 0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HI, this.IB, s3));
			}
			// num4 and num5 are three-field sums compared through PS with E and D. The comparison
			// runs only when no one-sided pair was found and the truncated E is not 0; E of 0.4
			// truncates to 0 and skips it.
			double num4 = tcb.OB + tcb.QB + tcb.SB;
			double num5 = tcb.PB + tcb.RB + tcb.TB;
			if (flag && (!this.PS(num4, tcb.E) || !this.PS(num5, tcb.D)) && (int)tcb.E != 0)
			{
				stringCollection.Add(this.QPC.I(this.OPC.JI, s3));
			}
			// Resets flag and repeats the same pattern for the second field group, with sums
			// compared against K and J.
			flag = true;
			string s4 = BID.B(1044868);
			if (this.RGD.F == this.FGD.B)
			{
				s4 = BID.B(1044885);
			}
			if (LS(tcb.DC) && NS(tcb.CC) ||
				LS(tcb.FC) && NS(tcb.EC) ||
				LS(tcb.HC) && NS(tcb.GC))
			{
				stringCollection.Add(this.QPC.J(this.OPC.HI, BID.B(1489), s4));
				flag = false;
			}
			if (NS(tcb.DC) && LS(tcb.CC) ||
				NS(tcb.FC) && LS(tcb.EC) ||
				NS(tcb.HC) && LS(tcb.GC))
			{
				stringCollection.Add(this.QPC.J(this.OPC.II, BID.B(1489), s4));
				flag = false;
			}
			if (this.IB.Length != 0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HI, this.IB, s4));
			}
			num4 = tcb.IC + tcb.KC + tcb.MC;
			num5 = tcb.JC + tcb.LC + tcb.NC;
			if (flag && (!this.PS(num4, tcb.K) || !this.PS(num5, tcb.J)) && (int)tcb.K != 0)
			{
				stringCollection.Add(this.QPC.I(this.OPC.JI, s4));
			}
			if (this.CB.V == 1 && this.CB.CB == 1)
			{
				stringCollection.Add(this.QPC.H(this.OPC.BJ));
			}
			if ((int)this.RGD.CB != 0)
			{
				bool flag2 = LS(IS(BID.B(985), BID.B(19138)));
				string s5 = JS(BID.B(161), BID.B(4697));
				// s5 must be exactly two characters and differ from the BID string for RK or SK to
				// be considered.
				bool flag3 = s5.Length == 2 && !s5.Equals(BID.B(1043497));
				if (flag3)
				{
					if (this.N.BC)
					{
						stringCollection.Add(this.QPC.H(this.OPC.RK));
					}
					if (this.N.YB)
					{
						stringCollection.Add(this.QPC.H(this.OPC.SK));
					}
				}
				if (flag2)
				{
					// A null RGD.E is tested before its Q is read; either case adds TK.
					if (this.RGD.E == null || this.RGD.E.Q.Length != 8)
					{
						stringCollection.Add(this.QPC.H(this.OPC.TK));
					}
					// Each of the three JS results must have its exact length, 4, 2 and 2; any
					// mismatch adds one UK message.
					if (JS(BID.B(985), BID.B(19165)).Length != 4 || JS(BID.B(985), BID.B(19178)).Length != 2 || JS(BID.B(985), BID.B(19191)).Length != 2)
					{
						stringCollection.Add(this.QPC.H(this.OPC.UK));
					}
				}
			}
			double d4;
			double d5;
			if (this.N.GC)
			{
				// num6 is the allowance that the two sums below are tested against; each
				// qualifying row adds either 1000 or 500.
				double num6 = 0.0;
				foreach (DataRow cursor in this.NPY.B(this.N.KD).Rows)
				{
					BZ childCare = cursor as BZ;
					if (!childCare.XB() && childCare.E.Length == 8)
					{
						// The first four characters of E are converted to an int; rows whose E is
						// not 8 characters are skipped, and non-digit text there throws.
						int num9 = Convert.ToInt32(childCare.E.Substring(0, 4));
						// With ZGD.B at 2024 and a year of 2010, the difference is 14: a row
						// meeting the LC and L tests adds 1000, any other row adds 500. A
						// difference of 17 adds 1000 only through the first branch and nothing
						// otherwise.
						if (!childCare.LC() && childCare.L.Equals(BID.B(1043450)) && this.ZGD.B - num9 < 18)
						{
							num6 += 1000.0;
						}
						else if (this.ZGD.B - num9 <= 16)
						{
							num6 += 500.0;
						}
					}
				}
				d4 = this.N.QE(this.N.HC, BID.B(1773), BID.B(43358));
				// Each sum must stay at or below num6. With two 500 rows (num6 1000), d4 of 800
				// plus Q.CC of 300 gives 1100 and adds XI.
				if (d4 + this.Q.CC > num6)
				{
					stringCollection.Add(this.QPC.H(this.OPC.XI));
				}
				d5 = this.N.QE(this.N.HC, BID.B(1773), BID.B(44044));
				if (d5 + this.Q.QD > num6)
				{
					stringCollection.Add(this.QPC.H(this.OPC.YI));
				}
			}
			if (this.RGD.BB)
			{
				if (this.UT())
				{
					stringCollection.Add(this.QPC.H(this.OPC.RG));
				}
			}
			if (this.U.XE())
			{
				stringCollection.Add(this.QPC.H(this.OPC.VC));
			}
			if (this.U.LG() || (!this.U.ZB.Equals(BID.B(1043790)) && !this.U.ZB.Equals(BID.B(1044928))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.TC));
			}
			if (this.V.WC())
			{
				stringCollection.Add(this.QPC.H(this.OPC.WC));
			}
			int num10 = this.CS();
			// A CS result of 0, or above 120, adds FI.
			if (num10 == 0 || num10 > 120)
			{
				stringCollection.Add(this.QPC.H(this.OPC.FI));
			}
			if (this.KT(this.CB, BID.B(10883)) && NS(S.HB))
			{
				stringCollection.Add(this.QPC.H(this.OPC.XD));
			}
			if (RS(V.E,V.D))
			{
				stringCollection.Add(this.QPC.H(this.OPC.YD));
			}
			if (JS(BID.B(1881), BID.B(47330)).Equals(BID.B(1043522)) && !JS(CB, BID.B(10460)).Equals(BID.B(1043522)) && !JS(CB, BID.B(10359)).Equals(BID.B(1043522)))
			{
				stringCollection.Add(this.QPC.H(this.OPC.ZD));
			}
			if (this.MS(IS(BID.B(239), BID.B(5468))))
			{
				if (this.MS(IS(BID.B(239), BID.B(5686))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.BE));
				}
			}
			if (this.KS(BID.B(268), BID.B(6713)) != 0 && (OS(V.H) || this.CB.GD==0))
			{
				stringCollection.Add(QPC.H(OPC.LG));
			}
			int num11 = CS();
			// The lower bound is inclusive and the upper exclusive: 65 through 69 qualify, 70 does
			// not.
			if (num11 >= 65 && num11 < 70 && LS(V.H) && !YS && !XO.Equals(BID.B(1043921)) && KS(BID.B(268), BID.B(6713)) != 0)
			{
				stringCollection.Add(this.QPC.H(this.OPC.MG));
			}
			if (!JS(BID.B(239), BID.B(5440)).Equals("") && !JS(CB, BID.B(10460)).Equals(BID.B(1043522))  
			    && !JS(CB, BID.B(10359)).Equals(BID.B(1043522)))
			{
				stringCollection.Add(this.QPC.H(this.OPC.AE));
			}
			if (LS(IS(BID.B(2296), BID.B(2843))))
			{
				if (NS(IS(BID.B(1429), BID.B(33131), 6)))
				{
					stringCollection.Add(this.QPC.H(this.OPC.CE));
				}
			}
			if (MS(Q.PB))
			{
				if (MS(IS(BID.B(2033), BID.B(49237))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.MI));
				}
			}
			// The int sum must exceed 22, so 12 + 11 = 23 adds NI and 11 + 11 does not.
			if (this.Q.JB + this.Q.MB > 22)
			{
				stringCollection.Add(this.QPC.H(this.OPC.NI));
			}
			if (LS(this.BT(BID.B(1573), BID.B(11429))) && NS(V.R) && NS(V.T))
			{
				stringCollection.Add(this.QPC.H(this.OPC.XK));
			}
			// Each of these checks adds HQ or RB when its value is below zero; zero itself passes.
			if (this.BT(BID.B(1573), BID.B(11429)) < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HQ, BID.B(1044939), BID.B(1573)));
			}
			if (this.BT(BID.B(2453), BID.B(2739)) < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HQ, BID.B(1044944), BID.B(1044949)));
			}
			if (this.BT(BID.B(2330), BID.B(11416)) < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HQ, BID.B(1044960), BID.B(1044965)));
			}
			if (this.BT(BID.B(2283), BID.B(11416)) < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.HQ, BID.B(1044960), BID.B(40940)));
			}
			if (V.F < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.RB, BID.B(1044982), BID.B(1044989)));
			}
			if (V.EB < 0.0)
			{
				stringCollection.Add(this.QPC.J(this.OPC.RB, BID.B(1045008), BID.B(1044989)));
			}
			// Rows with an empty value in the first named column are skipped. The type column
			// picks one of two branches, and a row matching neither is skipped.
			foreach (DataRow current in this.VT().Rows)
			{
				if (current[BID.B(1044115)].ToString().Length != 0)
				{
					double d6;
					string text;
					if ((text = current[BID.B(69759)].ToString()) != null)
					{
						if (!(text == BID.B(1044125)))
						{
							if (!(text == BID.B(1044122)))
							{
								continue;
							}
							// The source column decides whether the amount is read through BT or
							// through IS.
							if (current[BID.B(1044141)].Equals(BID.B(1044162)))
							{
								d6 = this.BT(current[BID.B(1044171)].ToString(), current[BID.B(1044115)].ToString());
							}
							else
							{
								d6 = this.IS(current[BID.B(1044171)].ToString(), current[BID.B(1044115)].ToString());
							}
							d6 = Math.Round(d6, 2);
							// The int cast truncates, so -0.75 counts as 0 and is skipped, while
							// -1.5 truncates to -1, is negative, and adds SB unless SU holds for
							// the row's name.
							if ((int)d6 == 0 || !(d6 < 0.0) || this.SU(current[BID.B(1044182)].ToString()))
							{
								continue;
							}
							stringCollection.Add(this.QPC.I(this.OPC.SB, current[BID.B(1044182)].ToString()));
						}
						else
						{
							if (current[BID.B(1044141)].Equals(BID.B(1044162)))
							{
								d6 = this.BT(current[BID.B(1044171)].ToString(), current[BID.B(1044115)].ToString());
							}
							else
							{
								d6 = this.IS(current[BID.B(1044171)].ToString(), current[BID.B(1044115)].ToString());
							}
							d6 = Math.Round(d6, 2);
							// In this branch the filter is LS and a negative amount rather than
							// truncation; SU again suppresses the message for the row's name.
							if (!this.LS(d6) || !(d6 < 0.0))
							{
								continue;
							}
							if (!this.SU(current[BID.B(1044182)].ToString()))
							{
								stringCollection.Add(this.QPC.I(this.OPC.SB, current[BID.B(1044182)].ToString()));
							}
						}
					}
				}
			}
			// Uses the N.BC value captured at the start of KO.
			if (isMTYR)
			{
				if (this.LS(this.V.Z))
				{
					stringCollection.Add(this.QPC.H(this.OPC.NK));
				}
				if (this.LS(this.V.AB))
				{
					stringCollection.Add(this.QPC.H(this.OPC.OK));
				}
				if (this.KT(CB, BID.B(10883)))
				{
					stringCollection.Add(QPC.H(OPC.PK));
				}
			}
			if (this.LS(this.CB.U) && !this.YS)
			{
				stringCollection.Add(this.QPC.H(this.OPC.FL));
			}
			if (this.RS(this.T.P, this.V.V))
			{
				// With N.YB false any RS result adds MJ; with N.YB true it needs V.V below zero
				// and T.P above zero.
				if (!this.N.YB || (this.V.V < 0.0 && this.T.P > 0.0))
				{
					stringCollection.Add(this.QPC.K(this.OPC.MJ, BID.B(1045015), BID.B(1045032), BID.B(1045039)));
				}
			}
			if (this.LS(this.V.I) || this.LS(this.P.G))
			{
				if (this.U.HF() || this.U.KB == 0)
				{
					stringCollection.Add(this.QPC.H(this.OPC.UJ));
				}
			}
			if (this.KT(BID.B(1124), BID.B(21577)))
			{
				if (this.NS(this.IS(BID.B(1124), BID.B(21597))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.WJ));
				}
				else if ((int)this.IS(BID.B(1124), BID.B(21816)) == (int)this.IS(BID.B(1124), BID.B(21597)))
				{
					stringCollection.Add(QPC.H(OPC.VJ));
				}
			}
			if (this.LS(this.CB.YB))
			{
				if (this.NS(this.IS(BID.B(2183), BID.B(53532))) && this.NS(this.V.EB))
				{
					if (this.V.CB <= 0.0 && this.V.GB <= 0.0 && this.V.IB <= 0.0 && this.V.KB <= 0.0 && this.V.KB <= 0.0 && this.NS(this.S.J))
					{
						stringCollection.Add(this.QPC.H(this.OPC.DE));
					}
				}
			}
			if (this.JS(this.U, BID.B(47116)).Length != 0 && !this.JS(this.U, BID.B(47116)).Equals(this.U.V))
			{
				stringCollection.Add(this.QPC.H(this.OPC.EE));
			}
			if (this.NS(this.BT(BID.B(2351), BID.B(2778))) && this.LS(this.BT(BID.B(2351), BID.B(2869))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.GE));
			}
			if (this.NS(this.BT(BID.B(2351), BID.B(2791))) && this.LS(this.BT(BID.B(2351), BID.B(11416))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.FE));
			}
			// Adds the two named columns over all rows and adds JG when the total exceeds 12; rows
			// with 5 and 8 give 13.
			DataTable dataTable = this.N.ND(BID.B(2351));
			if (dataTable != null)
			{
				int num12 = 0;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// Null cells contribute nothing; if a conversion throws, the rest of that row
					// is skipped but anything it already added stays in num12.
					try
					{
						if (!dataTable.Rows[i].IsNull(dataTable.Columns[BID.B(11416)]))
						{
							num12 += Convert.ToInt32(dataTable.Rows[i][BID.B(11416)]);
						}
						if (!dataTable.Rows[i].IsNull(dataTable.Columns[BID.B(2869)]))
						{
							num12 += Convert.ToInt32(dataTable.Rows[i][BID.B(2869)]);
						}
					}
					catch (Exception)
					{
					}
				}
				if (num12 > 12)
				{
					stringCollection.Add(this.QPC.H(this.OPC.JG));
				}
			}
			foreach (DataRow current2 in this.NPY.B(this.N.KD).Rows)
			{
				BZ childCare2 = current2 as BZ;
				// The loop stops at the first qualifying row, so EQ is added at most once, naming
				// that row's F.
				if (!childCare2.ZB() && childCare2.F.Length != 0 && (childCare2.XB() || childCare2.E.Length != 8))
				{
					stringCollection.Add(this.QPC.I(this.OPC.EQ, childCare2.F));
					break;
				}
			}
			// n is kept for the comparison through PS with a five-field sum further down.
			double n = this.BT(BID.B(2351), BID.B(2843));
			if (this.RS(this.V.UB, this.V.H))
			{
				stringCollection.Add(this.QPC.H(this.OPC.HE));
			}
			if (this.RS(this.BT(BID.B(2351), BID.B(2778)), this.V.H))
			{
				stringCollection.Add(this.QPC.H(this.OPC.IE));
			}
			if (this.NS(this.BT(BID.B(2351), BID.B(11416))) && this.NS(this.BT(BID.B(2351), BID.B(2869))) && (this.LS(this.V.UB) || this.LS(this.BT(BID.B(2351), BID.B(2778)))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.JE));
			}
			double num13 = this.BT(BID.B(2368), BID.B(3439)) + this.BT(BID.B(2368), BID.B(2804)) + this.BT(BID.B(2368), BID.B(12173));
			if (this.QS(this.BT(BID.B(2368), BID.B(2778)), num13))
			{
				stringCollection.Add(this.QPC.H(this.OPC.NG));
			}
			if (!this.PS(n, this.BT(BID.B(2351), BID.B(2778)) + this.BT(BID.B(2351), BID.B(3439)) + this.BT(BID.B(2351), BID.B(2791)) + this.BT(BID.B(2351), BID.B(2804)) + this.BT(BID.B(2351), BID.B(2817))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.KE));
			}
			// Each side is truncated to int before comparing: V.Q of 9.9 against a sum of 10.1
			// compares 9 with 10 and adds LE.
			if ((int)this.V.Q < (int)(this.CB.I + this.CB.J + this.CB.L + this.CB.K))
			{
				stringCollection.Add(this.QPC.H(this.OPC.LE));
			}
			if (this.MS(IS(BID.B(1702), BID.B(2682))))
			{
				if (OS(P.AB))
				{
					if (OS(V.KB))
					{
						if (OS(V.NB))
						{
							stringCollection.Add(this.QPC.H(this.OPC.ME));
						}
					}
				}
			}
			if (MS(IS(BID.B(1702), BID.B(2739))))
			{
				if (OS(V.H))
				{
					if (OS(V.J))
					{
						if (OS(V.EB))
						{
							if (OS(V.KB))
							{
								if (OS(V.NB))
								{
									if (OS(T.I))
									{
										stringCollection.Add(QPC.H(OPC.NE));
									}
								}
							}
						}
					}
				}
			}
			if (MS(IS(BID.B(1702), BID.B(2752))))
			{
				if (OS(V.EB)){
					stringCollection.Add(QPC.H(OPC.OE));
				}
			}
			if (this.MS(IS(BID.B(1702), BID.B(40831))))
			{
				if (OS(IS(BID.B(2060), BID.B(52182))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.PE));
				}
			}
			if (RS(this.P.M, this.IS(BID.B(2472), BID.B(54828))) && RS(this.P.M, this.IS(BID.B(2472), BID.B(55222))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.QE));
			}
			if (this.MS(IS(BID.B(1632), BID.B(3654))))
			{
				if (this.OS(this.P.S) && this.OS(this.P.AB))
				{
					stringCollection.Add(this.QPC.H(this.OPC.RE));
				}
			}
			// A non-zero T.N adds W either when V.KB is at or below 0.0001 or when RS holds
			// between the two.
			if ((this.T.N != 0 && this.V.KB <=0.0001) || (this.T.N != 0 && this.RS(this.T.N, this.V.KB)))
			{
				stringCollection.Add(this.QPC.H(this.OPC.W));
			}
			if (this.RS(this.T.C, this.V.D))
			{
				stringCollection.Add(this.QPC.H(this.OPC.SE));
			}
			if (this.MS(IS(BID.B(1500), BID.B(2704)))&& this.OS(IS(BID.B(1500), BID.B(2693))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.TE));
			}
			if (this.MS(IS(BID.B(1500), BID.B(2765)))&& this.OS(IS(BID.B(1500), BID.B(2752))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.UE));
			}
			// GL is added only when LS holds for S.J and NS holds for all nine nested values.
			if (this.LS(this.S.J))
			{
				if (this.NS(this.V.D))
				{
					if (this.NS(this.V.G))
					{
						if (this.NS(this.V.H))
						{
							if (this.NS(this.V.J))
							{
								if (NS(this.V.I))
								{
									if (this.NS(this.V.M))
									{
										if (this.NS(this.V.X))
										{
											if (this.NS(this.CB.YB))
											{
												if (this.NS(this.CB.CC))
												{
													stringCollection.Add(this.QPC.H(this.OPC.GL));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// The CS bounds are inclusive, so 18 and 70 both qualify.
			if ((this.LS(this.BT(BID.B(1528), BID.B(2791))) || this.LS(this.BT(BID.B(1528), BID.B(2804)))) && this.NS(this.CB.OB) && this.CS() >= 18 && this.CS() <= 70)
			{
				stringCollection.Add(this.QPC.H(this.OPC.VE));
			}
			if (this.LS(this.BT(BID.B(1528), BID.B(2817))) && this.NS(this.CB.WB) && this.NS(this.S.U) && this.CS() >= 18 && this.CS() <= 70)
			{
				stringCollection.Add(this.QPC.H(this.OPC.WE));
			}
			if (this.LS(this.BT(BID.B(1528), BID.B(36778))) && this.NS(this.BT(BID.B(1528), BID.B(12160))) && this.NS(this.V.D) && this.LS(this.Q.RB))
			{
				stringCollection.Add(this.QPC.H(this.OPC.IQ));
			}
			YBB ybb = this.YPY.B(this.N.KD).Rows[this.O] as YBB;
			if (this.RS(ybb.C, this.V.N))
			{
				stringCollection.Add(this.QPC.H(this.OPC.X));
			}
			if (this.RS(ybb.F, this.V.P))
			{
				stringCollection.Add(this.QPC.H(this.OPC.Y));
			}
			if (this.RS(ybb.F, ybb.C))
			{
				stringCollection.Add(this.QPC.H(this.OPC.Z));
			}
			UBB ubb = this.YKY.B(this.N.KD).Rows[this.O] as UBB;
			// Each pair is tested for LS on one side and NS on the other, in both directions.
			if ((this.LS(ubb.E) && this.NS(ubb.F)) || (this.LS(ubb.F) && this.NS(ubb.E)))
			{
				stringCollection.Add(this.QPC.H(this.OPC.GH));
			}
			if ((this.LS(ubb.G) && this.NS(ubb.H)) || (this.LS(ubb.H) && this.NS(ubb.G)))
			{
				stringCollection.Add(this.QPC.H(this.OPC.HH));
			}
			if (this.RS(this.IS(BID.B(1191), BID.B(2627)) + this.IS(BID.B(1191), BID.B(2739)), this.BT(BID.B(2296), BID.B(13198))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.AB));
			}
			if (MS(IS(BID.B(1243), BID.B(2660))) && OS(IS(BID.B(1742), BID.B(3235))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.XE));
			}
			if (this.RS(this.IS(BID.B(2114), BID.B(2739)), 0.0) && this.RS(this.IS(BID.B(2114), BID.B(2739)), this.V.J + this.V.X + this.HT(this.V.EB, this.IS(BID.B(1702), BID.B(2739)))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.YE));
			}
			CEB ceb = this.TPY.B(this.N.KD).Rows[this.O] as CEB;
			// d7 sums nine CEB fields and one IS value; both sides are truncated to int before RS,
			// so 100.6 and 100.2 compare equal.
			double d7 = ceb.K + ceb.FB + ceb.YB + IS(BID.B(1742), BID.B(3220)) + ceb.VC + ceb.WD + ceb.NE + ceb.HF + ceb.AF + ceb.EE;
			int num14 = (int)IS(BID.B(2141), BID.B(2660));
			if (this.LS(num14) && this.RS(num14, (int)d7))
			{
				stringCollection.Add(this.QPC.I(this.OPC.ZE, BID.B(1045046)));
			}
			// The field read into n2 depends on XO; n2 is then compared with the matching field,
			// and the MS and OS pair is tested in both directions.
			double n2 = 0.0;
			if (this.XO.Equals(BID.B(1044466)))
			{
				n2 = this.IS(BID.B(907), BID.B(2660));
			}
			else
			{
				n2 = this.IS(BID.B(907), BID.B(2638));
			}
			if (!this.XO.Equals(BID.B(1043921)) && (this.MS(n2) && this.OS(this.IS(BID.B(2033), BID.B(2638))) || this.OS(n2) && this.MS(this.IS(BID.B(2033), BID.B(2638)))))
			{
				stringCollection.Add(QPC.H(OPC.AF));
			}
			if (!this.XO.Equals(BID.B(1043921)))
			{
				if (this.MS(this.BT(BID.B(994), BID.B(19299))) && this.OS(this.BT(BID.B(994), BID.B(19242))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.BF));
				}
				if (this.LS(this.BT(BID.B(994), BID.B(19299))) && this.LS(this.BT(BID.B(994), BID.B(19242))) && this.RS(this.BT(BID.B(994), BID.B(19299)), this.BT(BID.B(994), BID.B(19242)) + this.BT(BID.B(994), BID.B(19422))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.DF));
				}
			}
			// n2 is reassigned with the second pair of fields, and the same two-direction test
			// follows.
			if (this.XO.Equals(BID.B(1044466)))
			{
				n2 = this.IS(BID.B(907), BID.B(2671));
			}
			else
			{
				n2 = this.IS(BID.B(907), BID.B(2649));
			}
			if (!this.XO.Equals(BID.B(1043921)) && (this.MS(n2) && this.OS(this.IS(BID.B(2033), BID.B(2649))) || this.OS(n2) && this.MS(this.IS(BID.B(2033), BID.B(2649)))))
			{
				stringCollection.Add(this.QPC.H(this.OPC.EF));
			}
			if (this.XO.Equals(BID.B(1044466)))
			{
				if (this.MS(this.Z.KC) && this.MS(this.IS(BID.B(907), BID.B(2627))))
				{
					stringCollection.Add(this.QPC.H(this.OPC.FF));
				}
				if ((this.LS(this.IS(BID.B(1083), BID.B(2627))) || this.LS(this.IS(BID.B(1083), BID.B(2638)))) && this.NS(this.V.D) && this.NS(this.V.F))
				{
					stringCollection.Add(QPC.H(OPC.UH));
				}
			}
			if (XO.Equals(BID.B(1044456)) || XO.Equals(BID.B(1044461)))
			{
				if (this.LS(this.Z.TE) && this.LS(this.Z.OE))
				{
					stringCollection.Add(QPC.H(OPC.GF));
				}
			}
			if ((XO.Equals(BID.B(1044325)) || XO.Equals(BID.B(1043803)) || XO.Equals(BID.B(1044476)))&& this.CB.FB == 1 && (JS(this.Y, BID.B(13952)).Length != 0 || JS(this.Y, BID.B(13963)).Length != 0 || JS(this.Y, BID.B(13974)).Length != 0))
			{
				stringCollection.Add(this.QPC.H(this.OPC.QF));
			}
			// flag4 is true when LS holds for any of these six V fields; it is used only in the
			// block that follows.
			bool flag4 = this.LS(this.V.R) || this.LS(this.V.CB) || this.LS(this.V.GB) || this.LS(this.V.IB) || this.LS(this.V.KB) || this.LS(this.V.NB);
			if (this.XO.Equals(BID.B(1043803)))
			{
				if (!this.JT && this.NS(this.V.QB) && this.IS(BID.B(752), BID.B(14216)) != 1.0)
				{
					stringCollection.Add(this.QPC.H(this.OPC.RF));
				}
				if (this.LS(this.Y.NC) && this.NS(this.Y.OC))
				{
					stringCollection.Add(this.QPC.H(this.OPC.PF));
				}
				EAB eab = this.XPY.B(this.N.KD).Rows[this.O] as EAB;
				if (this.NS(this.V.KB) && (this.LS(eab.D) || this.LS(eab.I)))
				{
					stringCollection.Add(this.QPC.H(this.OPC.SH));
				}
				if (!flag4 && this.LS(this.Y.FD))
				{
					stringCollection.Add(this.QPC.H(this.OPC.BI));
				}
				if (this.LS(this.IS(BID.B(492), BID.B(9723))) && this.JS(BID.B(492), BID.B(9710)).Length == 0)
				{
					stringCollection.Add(this.QPC.H(this.OPC.HK));
				}
				if (this.LS(this.Y.ND) && this.NS(this.V.R) && this.NS(this.V.DB) && this.NS(this.V.HB))
				{
					stringCollection.Add(this.QPC.H(this.OPC.IK));
				}
			}
			if (this.XO.Equals(BID.B(1044476)) && this.RS(this.Y.WB, this.Y.VB))
			{
				stringCollection.Add(this.QPC.H(this.OPC.SF));
			}
			// This check reads row 0 of the table rather than the row at index O.
			LZ lz = this.UPY.B(this.N.KD).Rows[0] as LZ;
			if (this.LS(lz.H) && this.NS(lz.Q))
			{
				stringCollection.Add(this.QPC.H(this.OPC.PI));
			}
			if (this.RS(lz.H, lz.Q))
			{
				stringCollection.Add(this.QPC.H(this.OPC.QI));
			}
			if (this.KT(lz, BID.B(6524)))
			{
				if (this.LS(this.CB.ZB) && this.NS(lz.H))
				{
					stringCollection.Add(this.QPC.H(this.OPC.RI));
				}
				if (this.LS(this.CB.VC) && !this.RS(lz.Q, lz.H))
				{
					stringCollection.Add(this.QPC.H(this.OPC.SI));
				}
				string answer = this.JS(BID.B(261), BID.B(6303));
				if (!answer.Equals(BID.B(1043522)) && !answer.Equals(BID.B(1043574)))
				{
					stringCollection.Add(this.QPC.H(this.OPC.TI));
				}
			}
			DataTable dataTable2 = this.N.ND(BID.B(1528));
			// These flags gather facts over all rows of the table and are acted on after the loop;
			// flag6 is also used at the very end.
			bool flag5 = false;
			bool flag6 = false;
			bool flag7 = false;
			bool flag8 = true;
			if (dataTable2 != null)
			{
				for (int j = 0; j < dataTable2.Rows.Count; j++)
				{
					try
					{
						WCB wcb = dataTable2.Rows[j] as WCB;
						// flag8 becomes false once any row meets this condition, and stays false
						// for the remaining rows.
						if (wcb != null && (this.LS(this.CB.HB) || this.LS(this.CB.IB)) && ((!wcb.FC() && this.LS(wcb.F)) || (!wcb.HC() && this.LS(wcb.G)) || (!wcb.JC() && this.LS(wcb.H))) && (wcb.DC() || wcb.E.Length == 0))
						{
							flag8 = false;
						}
						// Only rows whose named column converts to 11 set flag5, or else flag6 and
						// possibly flag7. A cell that fails to convert or unbox throws, and the
						// catch skips the rest of that row.
						int num15 = Convert.ToInt32(dataTable2.Rows[j][BID.B(12160)]);
						if (num15 == 11)
						{
							if (this.NS((double)dataTable2.Rows[j][BID.B(36778)]))
							{
								flag5 = true;
							}
							else
							{
								flag6 = true;
								if (this.LS((double)dataTable2.Rows[j][BID.B(2778)]))
								{
									flag7 = true;
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			if (flag5)
			{
				stringCollection.Add(this.QPC.H(this.OPC.CJ));
			}
			if (flag7)
			{
				stringCollection.Add(this.QPC.H(this.OPC.EJ));
			}
			if (!flag8)
			{
				stringCollection.Add(this.QPC.H(this.OPC.JM));
			}
			QBB qbb = this.WPY.B(this.N.KD).Rows[this.O] as QBB;
			if (this.LS(this.V.I) && this.LS(this.P.G))
			{
				stringCollection.Add(this.QPC.K(this.OPC.AJ, BID.B(1124), BID.B(1045053), BID.B(1045060)));
			}
			if (this.N.GC)
			{
				int counter = this.N.HC;
				int num16 = 0;
				// A value that does not parse as an int is compared as 0.
				if (!int.TryParse(this.N.UE(counter, BID.B(1124), BID.B(21712)).ToString(), out num16))
				{
					num16 = 0;
				}
				if (qbb.V != num16)
				{
					stringCollection.Add(QPC.H(OPC.ZI));
				}
			}
			// When N.BC is true, KO returns here, skipping the PT check, the merging of other
			// instances' messages and the two checks that depend on it.
			if (this.N.BC)
			{
				return stringCollection;
			}
			int pt = this.PT;
			bool flag9 = false;
			bool flag10 = false;
			// PT above 6 adds TF, with the PT value inserted as text.
			if (pt > 6)
			{
				stringCollection.Add(this.QPC.I(this.OPC.TF, Convert.ToString(pt)));
			}
			// Each of the 24 slots holding an instance whose PO is true contributes its whole RO
			// and sets both flag9 and flag10.
			for (int i = 0; i < 24; i++)
			{
				SPC sPC = this.N.GF(BID.B(1429), i);
				if (sPC != null && sPC.PO)
				{
					flag9 = true;
					flag10 = true;
					foreach (string current3 in sPC.RO)
					{
						stringCollection.Add(current3);
					}
				}
			}
			// These 6 slots, and the single slot after them, set flag9 but not flag10.
			for (int i = 0; i < 6; i++)
			{
				SPC sPC = this.N.GF(BID.B(1369), i);
				if (sPC != null && sPC.PO)
				{
					flag9 = true;
					foreach (string current4 in sPC.RO)
					{
						stringCollection.Add(current4);
					}
				}
			}
			SPC sPC2 = this.N.GF(BID.B(1135), 0);
			if (sPC2 != null && sPC2.PO)
			{
				flag9 = true;
				foreach (string current5 in sPC2.RO)
				{
					stringCollection.Add(current5);
				}
			}
			// Slots up to TAD.RM contribute messages but set neither flag.
			for (int i = 0; i < TAD.RM; i++)
			{
				sPC2 = this.N.GF(BID.B(1641), i);
				if (sPC2 != null && sPC2.PO)
				{
					foreach (string current6 in sPC2.RO)
					{
						stringCollection.Add(current6);
					}
				}
			}
			// In these 3 slots every non-null instance contributes its RO, whatever its PO value.
			for (int i = 0; i < 3; i++)
			{
				sPC2 = this.N.GF(BID.B(1667), i);
				if (sPC2 != null)
				{
					foreach (string current7 in sPC2.RO)
					{
						stringCollection.Add(current7);
					}
				}
			}
			if (flag9)
			{
				// Uses the same JS value as the EE check above; an empty value adds FJ when any
				// instance in the first three groups took part.
				if (this.JS(this.U, BID.B(47116)).Length == 0)
				{
					stringCollection.Add(this.QPC.H(this.OPC.FJ));
				}
			}
			// DJ needs a row that set flag6 in the table loop and no contribution from the 24-slot
			// group.
			if (!flag10 && flag6)
			{
				stringCollection.Add(this.QPC.H(this.OPC.DJ));
			}
			return stringCollection;
		}
	}
}
