/*
 * Computes one province's tax return rows for the engine's current record K, on top of the PR base
 * class. The constructor loads fixed amounts and caps into YD, T, ZD and AE. SP validates the
 * category rows, totals them into O.DB and then always runs RP. RP fills the SMC form in order:
 * basic credits, bracket tax, split-income tax, then net tax (run twice) and the household credit.
 * DQ checks transfer amounts. IO sends each incoming key to RP, SP or the base handler.
 */
using A;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
namespace A
{
public sealed class TBB : PR
{
 /// <summary>
 /// Only sets constants. Later checks read several of them as caps: ZD.B 4428 and ZD.C 1000 for
 /// transfers, AE.C 5000, T.MB 8563 and T.NB 17126 for the under-18 amount, and T.DC 2052 for the
 /// 3% limit in RP.
 /// </summary>
 public TBB(OBB A, int B) : base(A, B)
 {
  YD.A = 1275.0;
  YD.B = 650.0;
  YD.C = 0.0;
  YD.D = 0.75;
  YD.E = 0.0;
  YD.F = 400.0;
  YD.G = 0.5;
  YD.H = 300.0;
  YD.I = 750.0;
  YD.J = 0.33330000000000001;
  YD.K = 475.0;
  T.C = 4428.0;
  T.E = 32961.0;
  T.G = 0.14999999999999999;
  T.K = 15989.0;
  T.O = 14639.0;
  BE = 8563.0;
  T.BB = 23188.0;
  CE = 8563.0;
  T.HB = 8563.0;
  T.JB = 2508.0;
  T.MB = 8563.0;
  T.NB = 17126.0;
  T.QB = 8563.0;
  T.DC = 2052.0;
  ZD.A = 32961.0;
  ZD.B = 4428.0;
  ZD.C = 1000.0;
  AE.A = 120.0;
  AE.B = 400.0;
  AE.C = 5000.0;
  O.DB = 0.0;
 }

 /// <summary>
 /// These statics are shared by every TBB instance. RP scales BasicAmount and SpouseBaseAmount by
 /// LV. SpouseMaxAmount and DependantMaxAmount act as upper caps, and PerChildAmount is multiplied
 /// by the child count.
 /// </summary>
 private static double BasicAmount = 14535.0;
 private static double SpouseBaseAmount = 15989.0;
 private static double SpouseMaxAmount = 14535.0;
 private static double DependantMaxAmount = 14535.0;
 private static double PerChildAmount = 5514.0;
 private static double SeniorAmount = 1169.0;
 /// <summary>
 /// Resets the V result fields and the amounts on this record's ANC row. BV runs only when that row
 /// exists, so a record with no ANC row is left without it.
 /// </summary>
 public override void LO()
 {
  V.BC = 0;
  V.KD = 0.0;
  V.VE = 0.0;
  V.DF = 0.0;
  V.EF = 0.0;
  V.KF = 0.0;
  V.PF = 0.0;
  V.SF = 0.0;
  V.TF = 0.0;
  V.XF = 0.0;
  V.YF = 0.0;
  V.ZF = 0.0;
  V.RE = JDD.B(50566);
  U.AD = 0.0;
  U.P = "";
  U.Q = "";
  U.R = "";
  U.S = JDD.B(50566);
  MO = 0.0;
  ANC aNC = ((SDD.B(J.KD).Rows[K]) as ANC);
  if (aNC != null)
  {
   aNC.C = (aNC.D = (aNC.E = (aNC.F = (aNC.G = (aNC.H = (aNC.J = (aNC.K = 0.0)))))));
   aNC.I = (aNC.L = (aNC.M = 0.0));
   BV();
  }
 }

 public override double MO
 {
  get
  {
   return V.ZC;
  }
  set
  {
   V.ZC = value;
  }
 }

 public override string ZN
 {
  get
  {
   return JDD.B(453);
  }
 }

 protected override string YN
 {
  get
  {
   return JDD.B(52820);
  }
 }

 protected override double TP
 {
  get
  {
   return V.AG;
  }
 }

 /// <summary>
 /// Adds up the XQ values for the fourteen keys built with suffixes 9 through 22, then one more XQ
 /// value, then M.QB.
 /// </summary>
 protected override double FQ()
 {
  double num = 0.0;
  for (int i = 9; i <= 22; i++)
  {
   num += XQ(JDD.B(17957), JDD.B(1794) + System.Convert.ToString(i));
  }
  num += XQ(JDD.B(3001), JDD.B(14122));
  return num + M.QB;
 }

 protected override double ZO
 {
  get
  {
   return 0.14999999999999999;
  }
 }

 protected override double AP
 {
  set
  {
   V.AE = value;
  }
 }

 protected override double BP
 {
  get
  {
   return 0.11;
  }
 }

 protected override double CP
 {
  get
  {
   return 0.050000000000000003;
  }
 }

 protected override double DP
 {
  get
  {
   return V.QE;
  }
 }

 protected override double EP
 {
  get
  {
   return V.VF;
  }
 }

 public override void HO(bool A)
 {
 }

 protected override double VP(int A)
 {
  return 0.0;
 }

 protected override double WP(int A)
 {
  return 0.0;
 }

 protected override double YP(int A)
 {
  return 0.0;
 }

 protected override double ZP(int A)
 {
  return 0.0;
 }

 public override void KO(bool A)
 {
 }

 /// <summary>
 /// While P.BB stays at or below V.M, returns P.BB unchanged. Above V.M it derives the value from
 /// V.UD with the fixed factor.
 /// </summary>
 protected override double GQ
 {
  get
  {
   if (P.BB > V.M)
   {
    return VR(V.UD, 9.0909090909090917);
   }
   return P.BB;
  }
 }

 /// <summary>
 /// Adds a message for each of the three category groups: (D,E,F), (G,H,I) and (J,K,L). A group
 /// triggers when its count is nonzero or AR holds for either amount, and, in addition, the count
 /// is zero or CR holds for either amount.
 /// </summary>
 protected override StringCollection TN
 {
  get
  {
   MNC mNC = ((PBK.B(J.KD).Rows[K]) as MNC);
   StringCollection tN = base.TN;
   if (mNC.D != 0 || AR(mNC.E) || AR(mNC.F))
   {
    if (mNC.D == 0 || CR(mNC.E) || CR(mNC.F))
    {
     tN.Add(XEC.I(VEC.IJ, JDD.B(52847)));
    }
   }
   if (mNC.G != 0 || AR(mNC.H) || AR(mNC.I))
   {
    if (mNC.G == 0 || CR(mNC.H) || CR(mNC.I))
    {
     tN.Add(XEC.I(VEC.IJ, JDD.B(52876)));
    }
   }
   if (mNC.J != 0 || AR(mNC.K) || AR(mNC.L))
   {
    if (mNC.J == 0 || CR(mNC.K) || CR(mNC.L))
    {
     tN.Add(XEC.I(VEC.IJ, JDD.B(52905)));
    }
   }
   return tN;
  }
 }

 /// <summary>
 /// If k(amount, 0.0) holds, returns true. For categories 1 to 4, returns false and reports
 /// fieldName when k against the cap (3000, 6400, 15000 or 20000) fails. Any other category passes,
 /// including 0.
 /// </summary>
 private bool ValidateCategoryLimit(int category, double amount, string fieldName)
 {
  string text = "";
  bool flag = false;
  if (k(amount, 0.0))
  {
   return true;
  }
  if (category == 1 && !k(amount, 3000.0))
  {
   text = JDD.B(52934);
  }
  else if (category == 2 && !k(amount, 6400.0))
  {
   text = JDD.B(52945);
  }
  else if (category == 3 && !k(amount, 15000.0))
  {
   text = JDD.B(52956);
  }
  else if (category == 4 && !k(amount, 20000.0))
  {
   text = JDD.B(52969);
  }
  else
  {
   flag = true;
  }
  if (!flag)
  {
   J.HF(UEC.C, VEC.HJ, fieldName, text);
  }
  return flag;
 }

 protected override void SP()
 {
  MNC mNC = (PBK.B(J.KD).Rows[K] as MNC);
  if (mNC == null)
  {
   return;
  }
  // Each category count must lie in 0..4. A value outside that range is reset to 0 and reported;
  // it is not rejected.
  if (mNC.D < 0 || mNC.D > 4)
  {
   mNC.D = 0;
   J.HF(UEC.C, VEC.GJ, JDD.B(52982), JDD.B(52993));
  }
  if (mNC.G < 0 || mNC.G > 4)
  {
   mNC.G = 0;
   J.HF(UEC.C, VEC.GJ, JDD.B(52982), JDD.B(53002));
  }
  if (mNC.J < 0 || mNC.J > 4)
  {
   mNC.J = 0;
   J.HF(UEC.C, VEC.GJ, JDD.B(52982), JDD.B(53011));
  }
  if (!ValidateCategoryLimit(mNC.D, mNC.E, JDD.B(53020)))
  {
   mNC.E = 0.0;
  }
  if (!ValidateCategoryLimit(mNC.G, mNC.H, JDD.B(53029)))
  {
   mNC.H = 0.0;
  }
  if (!ValidateCategoryLimit(mNC.J, mNC.K, JDD.B(53038)))
  {
   mNC.K = 0.0;
  }
  // Each used amount is the smaller of the entered and allowed amounts. For example, E 2500 with F
  // 2000 gives M 2000.
  mNC.M = mNC.E;
  if (mNC.M > mNC.F)
  {
   mNC.M = mNC.F;
  }
  mNC.N = mNC.H;
  if (mNC.N > mNC.I)
  {
   mNC.N = mNC.I;
  }
  mNC.O = mNC.K;
  if (mNC.O > mNC.L)
  {
   mNC.O = mNC.L;
  }
  // Each of the four extra amounts is capped at 150, so LB 200 becomes PB 150. Their total T is at
  // most 600.
  mNC.PB = mNC.LB;
  if (mNC.PB > 150.0)
  {
   mNC.PB = 150.0;
  }
  mNC.QB = mNC.MB;
  if (mNC.QB > 150.0)
  {
   mNC.QB = 150.0;
  }
  mNC.RB = mNC.NB;
  if (mNC.RB > 150.0)
  {
   mNC.RB = 150.0;
  }
  mNC.SB = mNC.OB;
  if (mNC.SB > 150.0)
  {
   mNC.SB = 150.0;
  }
  mNC.T = mNC.PB + mNC.QB + mNC.RB + mNC.SB;
  mNC.P = mNC.M + mNC.N + mNC.O;
  mNC.R = VR(mNC.P, 0.10000000000000001);
  mNC.S = mNC.C + mNC.R;
  mNC.U = mNC.T + mNC.S;
  // The grand total is copied to O.DB before RP runs, so RP sees the updated value.
  O.DB = mNC.U;
  RP();
 }

 protected override void RP()
 {
  // EQ runs before the SMC row is read. If the row is missing, nothing after it is computed.
  EQ();
  SMC sMC = (TDD.B(J.KD).Rows[K] as SMC);
  if (sMC == null)
  {
   return;
  }
  // Zeroes the 18 cells whose keys come from i 2 to 4 and j 2 to 8, skipping j 5.
  for (int i = 2; i < 5; i++)
  {
   for (int j = 2; j < 9; j++)
   {
    if (j != 5)
    {
     sMC[JDD.B(1794) + i + JDD.B(13798) + j] = 0.0;
    }
   }
  }
  // These are the bracket thresholds and base amounts that the tax selection below reads.
  sMC.M = 40919.0;
  sMC.P = 4501.0;
  sMC.T = 116911.0;
  sMC.W = 14380.0;
  float lV = LV;
  sMC.SB = VR(BasicAmount, lV);
  sMC.UB = VR(SpouseBaseAmount, lV);
  double num = 0.0;
  sMC.C = XQ(JDD.B(1160), JDD.B(13801));
  num = T.M;
  sMC.ZB = ((num <= DependantMaxAmount) ? num : DependantMaxAmount);
  sMC.AC = T.S;
  // The count is always worked out, because it also fills or clears the child slots on the BMC
  // row.
  int num2 = CountEligibleChildren();
  // BC takes the count only when XR fails and either J.GC is false or L.OB exceeds Q.PB. It is
  // then clamped to the count and zeroed, with a message, when J.YB is set. Three children give KC
  // = 3 × 5514 = 16542.
  if (!XR(U, JDD.B(19511)))
  {
   sMC.BC = 0;
   if (!J.GC || (J.GC && L.OB > Q.PB))
   {
    sMC.BC = num2;
   }
  }
  if (sMC.BC > num2)
  {
   sMC.BC = num2;
  }
  if (J.YB && sMC.BC != 0)
  {
   sMC.BC = 0;
   if (J.YB)
   {
    J.HF(UEC.C, VEC.QI, JDD.B(53047), JDD.B(53058));
   }
  }
  sMC.KC = sMC.BC * PerChildAmount;
  if (SQ() >= 65)
  {
   sMC.LC = SeniorAmount;
  }
  else
  {
   sMC.LC = 0.0;
  }
  sMC.TB = XQ(JDD.B(19700), JDD.B(50622));
  sMC.MC = M.NB;
  sMC.NC = M.OB;
  sMC.OC = M.PB;
  sMC.QC = M.CC;
  if (sMC.QC > ZD.C)
  {
   sMC.QC = ZD.C;
  }
  sMC.SC = T.FB;
  // For a person under 18 with a positive entry, the entry plus T.MB is capped at T.NB. For
  // example, 10000 + 8563 = 18563 becomes 17126. From 18 up, the amount is T.MB only when M.EC is
  // positive.
  if (SQ() < 18)
  {
   num = XQ(JDD.B(19700), JDD.B(50706));
   if (num > 0.0)
   {
    num += T.MB;
    sMC.UC = ((num <= T.NB) ? num : T.NB);
   }
   else
   {
    sMC.UC = 0.0;
   }
  }
  else if (M.EC > 0.0)
  {
   sMC.UC = T.MB;
  }
  else
  {
   sMC.UC = 0.0;
  }
  sMC.VC = T.YB;
  sMC.WC = M.GC;
  sMC.YC = PR(JDD.B(2256), JDD.B(5763));
  sMC.AD = PR(JDD.B(842), JDD.B(849));
  sMC.ND = XQ(JDD.B(5840), JDD.B(50769));
  sMC.PD = XQ(JDD.B(5840), JDD.B(50784));
  // Picks one of three brackets by C. For C = 50000: N = 50000 − 40919 = 9081, O = 1180.53, and Q
  // = 1180.53 + 4501 = 5681.53. For C = 120000: U = 3089, V = 463.35, and X = 14843.35.
  if (sMC.C <= sMC.M)
  {
   sMC.E = sMC.C;
   sMC.G = sMC.E - sMC.F;
   sMC.H = sMC.G * 0.11;
   sMC.J = sMC.H + sMC.I;
   sMC.UD = sMC.J;
  }
  else if (sMC.C <= sMC.T && sMC.C > sMC.M)
  {
   sMC.L = sMC.C;
   sMC.N = sMC.L - sMC.M;
   sMC.O = sMC.N * 0.13;
   sMC.Q = sMC.O + sMC.P;
   sMC.UD = sMC.Q;
  }
  else
  {
   sMC.S = sMC.C;
   sMC.U = sMC.S - sMC.T;
   sMC.V = sMC.U * 0.14999999999999999;
   sMC.X = sMC.V + sMC.W;
   sMC.UD = sMC.X;
  }
  // The spouse amount is max(0, UB − VB), capped at 14535. It is then scaled by LV when J.BC is
  // set and zeroed when KD is false.
  if (WR)
  {
   sMC.VB = Q.PB;
   num = sMC.UB - sMC.VB;
   num = ((num < 0.0) ? 0.0 : num);
   sMC.WB = num;
   sMC.YB = ((num <= SpouseMaxAmount) ? num : SpouseMaxAmount);
   if (J.BC)
   {
    sMC.YB = VR(sMC.YB, lV);
   }
   if (!KD)
   {
    sMC.YB = 0.0;
   }
  }
  else
  {
   sMC.YB = (sMC.VB = (sMC.WB = 0.0));
  }
  // Only one of YB and ZB is kept. ZB survives only when it is larger than YB and M.HB exceeds
  // M.FB; otherwise ZB is dropped.
  if (sMC.ZB > sMC.YB && M.HB > M.FB)
  {
   sMC.YB = 0.0;
  }
  else
  {
   sMC.ZB = 0.0;
  }
  sMC.FD = M.FD;
  // CD is the smaller of 3% of L.OB and T.DC. L.OB 50000 gives 1500, while 100000 gives 3000,
  // which is capped to 2052.
  num = L.OB * 0.029999999999999999;
  sMC.CD = ((num < T.DC) ? num : T.DC);
  sMC.BD = XQ(JDD.B(4241), JDD.B(50799));
  sMC.DD = UR(sMC.BD, sMC.CD);
  sMC.HD = sMC.DD + sMC.FD;
  // Sums every credit base, including M.QB and one more XQ value, into ID. MD then applies 11% to
  // that sum.
  num = sMC.SB;
  num += sMC.TB;
  num += sMC.YB;
  num += sMC.ZB;
  num += sMC.AC;
  num += sMC.KC;
  num += sMC.LC;
  num += sMC.MC;
  num += M.QB;
  num += sMC.NC;
  num += sMC.OC;
  num += sMC.QC;
  num += sMC.SC;
  num += sMC.UC;
  num += sMC.VC;
  num += sMC.WC;
  num += sMC.YC;
  num += sMC.IC;
  num += sMC.AD;
  num += sMC.HD;
  num += sMC.KD;
  num += XQ(JDD.B(3001), JDD.B(14122));
  sMC.ID = num;
  sMC.MD = num * 0.11;
  sMC.OD = sMC.ND * 0.11;
  sMC.QD = sMC.PD * 0.14999999999999999;
  sMC.SD = sMC.OD + sMC.QD;
  sMC.TD = sMC.MD + sMC.SD;
  // ComputeSplitIncomeTax writes V.WD, and this happens before YD is derived from UD and WD.
  ComputeSplitIncomeTax();
  sMC.YD = sMC.UD - sMC.WD;
  sMC.CE = sMC.YD + sMC.AE;
  sMC.EE = sMC.TD;
  sMC.FE = VZ(0.11, 0.050000000000000003);
  sMC.HE = N.H;
  sMC.GE = VR(sMC.HE, 0.5);
  sMC.IE = N.I;
  sMC.JE = VR(sMC.IE, 0.5);
  sMC.KE = sMC.EE + sMC.FE + sMC.GE + sMC.JE;
  sMC.LE = UR(sMC.CE, sMC.KE);
  if (AR(XQ(JDD.B(707), JDD.B(716))))
  {
   sMC.ME = UR(XQ(JDD.B(707), JDD.B(46111)), XQ(JDD.B(707), JDD.B(50980)));
  }
  else
  {
   sMC.ME = 0.0;
  }
  sMC.NE = VR(sMC.ME, 0.5);
  sMC.OE = sMC.LE + sMC.NE;
  // The first net-tax pass runs with QE at zero, and FY receives that pass's VF. XF, YF and ZF are
  // restored afterwards, so the trimming from the first pass does not carry into the second pass,
  // which uses the real QE.
  double xF = sMC.XF;
  double yF = sMC.YF;
  double zF = sMC.ZF;
  sMC.QE = 0.0;
  ComputeNetTax(sMC);
  FY(sMC.VF);
  sMC.XF = xF;
  sMC.YF = yF;
  sMC.ZF = zF;
  sMC.QE = XQ(JDD.B(2355), JDD.B(50833));
  ComputeNetTax(sMC);
  // Those aged 17 or under go through KY. Everyone else gets O.F set from the final VF.
  if (SQ() <= 17)
  {
   KY();
  }
  else
  {
   O.F = sMC.VF;
  }
  OV();
 }

 /// <summary>
 /// Runs the subtraction chain from OE down to VF and WF. ComputeHouseholdCredit writes V.JF and
 /// V.LF before MF and NF are read. NF uses JF when JF is nonzero, and MF otherwise.
 /// </summary>
 private void ComputeNetTax(SMC form)
 {
  form.TE = UR(form.OE, form.QE);
  form.XE = UR(form.TE, form.VE);
  form.AF = T.GC;
  form.BF = UR(form.XE, form.AF);
  // DF and EF are each capped at 1000, and so is their sum. For example, 800 + 700 becomes 1000.
  if (form.DF > 1000.0)
  {
   form.DF = 1000.0;
  }
  if (form.EF > 1000.0)
  {
   form.EF = 1000.0;
  }
  form.FF = form.DF + form.EF;
  if (form.FF > 1000.0)
  {
   form.FF = 1000.0;
  }
  form.HF = UR(form.BF, form.FF);
  ComputeHouseholdCredit();
  form.MF = form.KF + form.LF;
  form.NF = ((form.JF == 0.0) ? form.MF : form.JF);
  form.OF = UR(form.HF, form.NF);
  form.RF = UR(form.OF, form.PF);
  form.UF = form.SF + form.TF;
  form.VF = UR(form.RF, form.UF);
  form.WF = UR(form.UF, form.RF);
  // When J.JD is false and XF + YF + ZF exceeds WF, the excess is taken from ZF first, then YF,
  // then XF. WF 500 with 300, 150 and 200 gives ZF 50. WF 350 gives ZF 0 and YF 50.
  if (!J.JD && form.XF + form.YF + form.ZF > form.WF)
  {
   double num = form.WF - (form.XF + form.YF);
   if (num >= 0.0)
   {
    form.ZF = num;
   }
   else
   {
    form.ZF = 0.0;
    num = form.WF - form.XF;
    if (num >= 0.0)
    {
     form.YF = num;
    }
    else
    {
     form.YF = 0.0;
     form.XF = form.WF;
    }
   }
  }
 }

 /// <summary>
 /// Returns 0 when either the VQC or BMC row is missing. Otherwise it counts every FLC row that
 /// passes the filter, but writes details for only the first four into BMC slots 1 to 4.
 /// </summary>
 private int CountEligibleChildren()
 {
  BMC bMC = (XOD.B(J.KD).Rows[K] as BMC);
  VQC vQC = (VND.B(J.KD).Rows[K] as VQC);
  LLC lLC = (YND.B(J.KD).Rows[K] as LLC);
  if (vQC == null || bMC == null)
  {
   return 0;
  }
  int num = 0;
  int num2 = 1;
  IEnumerator enumerator = LED.B(J.KD).Rows.GetEnumerator();
  try
  {
   while (enumerator.MoveNext())
   {
    DataRow dataRow = (DataRow)(enumerator.Current);
    FLC fLC = ((dataRow) as FLC);
    // E must be exactly 8 characters, and its first four are parsed as an integer. A non-numeric
    // prefix makes Convert.ToInt32 throw. The row also needs OBB.B minus that number to be 18 or
    // less, plus non-empty F and G that do not both match the LLC values.
    if (!fLC.XB() && !fLC.ZB() && fLC.F.Length != 0 && fLC.G.Length != 0 && (!YQ(lLC, JDD.B(1996)).Equals(fLC.F) || !YQ(lLC, JDD.B(2009)).Equals(fLC.G)) && !fLC.VB() && fLC.E.Length == 8 && OBB.B - System.Convert.ToInt32(fLC.E.Substring(0, 4)) <= 18 && (fLC.FC() || fLC.J.Length == 0))
    {
     if (num2 <= 4)
     {
      // num2 advances only when a slot is filled, so after the loop it points to the first unused
      // slot.
      string str = System.Convert.ToString(num2++);
      bMC[JDD.B(19606) + str] = fLC.D;
      bMC[JDD.B(19611) + str] = fLC.E.Substring(0, 4);
      bMC[JDD.B(19616) + str] = fLC.E.Substring(4, 2);
      bMC[JDD.B(19621) + str] = fLC.E.Substring(6, 2);
      bMC[JDD.B(53067) + str] = (fLC.BC() ? "" : fLC.H);
      bMC[JDD.B(19626) + str] = (fLC.NC() ? "" : fLC.N);
     }
     num++;
    }
   }
  }
  finally
  {
   IDisposable disposable = (enumerator as IDisposable);
   if (disposable != null)
   {
    disposable.Dispose();
   }
  }
  // Clears the slots from num2 up to 4, so no values stay behind from an earlier, larger set. Six
  // eligible rows fill slots 1 to 4 and return 6.
  for (int i = num2; i <= 4; i++)
  {
   string str2 = System.Convert.ToString(i);
   bMC[JDD.B(19606) + str2] = "";
   bMC[JDD.B(19611) + str2] = "";
   bMC[JDD.B(19616) + str2] = "";
   bMC[JDD.B(19621) + str2] = "";
   bMC[JDD.B(19626) + str2] = "";
   bMC[JDD.B(53067) + str2] = "";
  }
  return num;
 }

 /// <summary>
 /// Pulls amounts from record J.HC only when loadFromSpouse is set and XR fails. Otherwise it
 /// zeroes C through K but leaves I, L and M as they are.
 /// </summary>
 private void LoadTransferAmounts(ANC transfer, bool loadFromSpouse)
 {
  if (loadFromSpouse && !XR(RDD.B(J.KD), JDD.B(15844)))
  {
   int hC = J.HC;
   transfer.F = XQ(JDD.B(793), JDD.B(5874));
   transfer.C = J.QE(hC, JDD.B(17957), JDD.B(2077));
   transfer.D = J.QE(hC, JDD.B(17957), JDD.B(862));
   transfer.E = J.QE(hC, JDD.B(17957), JDD.B(1346));
   transfer.G = J.QE(hC, JDD.B(17957), JDD.B(2243));
   transfer.H = XP(hC);
   transfer.J = J.QE(hC, JDD.B(1160), JDD.B(13801));
   transfer.K = J.QE(hC, JDD.B(17957), JDD.B(820)) + J.QE(hC, JDD.B(17957), JDD.B(578)) + J.QE(hC, JDD.B(17957), JDD.B(565)) + J.QE(hC, JDD.B(17957), JDD.B(2176)) + J.QE(hC, JDD.B(17957), JDD.B(1389)) + J.QE(hC, JDD.B(3001), JDD.B(14122));
  }
  else
  {
   transfer.C = 0.0;
   transfer.E = 0.0;
   transfer.F = 0.0;
   transfer.D = 0.0;
   transfer.G = 0.0;
   transfer.H = 0.0;
   transfer.J = 0.0;
   transfer.K = 0.0;
  }
 }

 protected override double TO
 {
  get
  {
   return XQ(JDD.B(842), JDD.B(849));
  }
 }

 /// <summary>
 /// Needs this record's ANC row. Amounts are loaded from the other record only when J.GC is set,
 /// and validation always runs afterwards.
 /// </summary>
 protected override void DQ()
 {
  ANC aNC = (SDD.B(J.KD).Rows[K] as ANC);
  if (aNC == null)
  {
   return;
  }
  if (J.GC)
  {
   LoadTransferAmounts(aNC, true);
  }
  ValidateTransferAmounts(aNC);
 }

 private void ValidateTransferAmounts(ANC transfer)
 {
  // When WR is false or XR holds, every transfer amount is cleared. A message is reported first
  // only if XR fails and some amount was entered.
  if (!WR || XR(QDD.B(J.KD), JDD.B(16071)))
  {
   if (!XR(QDD.B(J.KD), JDD.B(16071)) && (AR(transfer.C + transfer.D + transfer.E + transfer.F + transfer.G + transfer.H) || AR(transfer.J + transfer.K)))
   {
    string text = JDD.B(19524);
    if (XEC.E)
    {
     text = JDD.B(19567);
    }
    J.GF(UEC.C, VEC.P, text);
   }
   transfer.C = (transfer.D = (transfer.E = (transfer.F = (transfer.G = (transfer.H = (transfer.J = (transfer.K = 0.0)))))));
   transfer.I = (transfer.L = (transfer.M = 0.0));
   return;
  }
  // D and E are allowed only at age 65 or older, or when the Q field is empty. An amount over its
  // cap (ZD.B or 1169) is reset to 0 and reported, not lowered to the cap.
  if (TQ() >= 65 || YQ(Q, JDD.B(334)).Length == 0)
  {
   if (transfer.D > ZD.B)
   {
    transfer.D = 0.0;
    J.HF(UEC.C, VEC.M, JDD.B(483), System.Convert.ToString(ZD.B));
   }
   if (transfer.E > SeniorAmount)
   {
    transfer.E = 0.0;
    J.HF(UEC.C, VEC.M, JDD.B(483), System.Convert.ToString((int)SeniorAmount));
   }
  }
  else
  {
   transfer.D = (transfer.E = 0.0);
  }
  if (!J.GC)
  {
   transfer.F = XQ(JDD.B(793), JDD.B(5874));
  }
  // F, unlike the other amounts, is lowered to ZD.C, which is 1000, without any message.
  if (transfer.F > ZD.C)
  {
   transfer.F = ZD.C;
  }
  // An age below 18 but not zero is checked against T.NB. Every other age, including 0, is checked
  // against T.MB.
  if (TQ() < 18 && TQ() != 0)
  {
   if (transfer.G > T.NB)
   {
    transfer.G = 0.0;
    J.HF(UEC.C, VEC.M, JDD.B(483), System.Convert.ToString((int)T.NB));
   }
  }
  else if (transfer.G > T.MB)
  {
   transfer.G = 0.0;
   J.HF(UEC.C, VEC.M, JDD.B(483), System.Convert.ToString((int)T.MB));
  }
  if (transfer.H > AE.C)
  {
   transfer.H = 0.0;
   J.HF(UEC.C, VEC.M, JDD.B(483), System.Convert.ToString((int)AE.C));
  }
  transfer.I = transfer.C + transfer.D + transfer.E + transfer.F + transfer.G + transfer.H;
  transfer.L = UR(transfer.J, transfer.K);
  transfer.M = UR(transfer.I, transfer.L);
  if (!RD)
  {
   transfer.C = (transfer.D = (transfer.E = (transfer.F = (transfer.G = (transfer.H = (transfer.J = (transfer.K = 0.0)))))));
   transfer.I = (transfer.L = (transfer.M = 0.0));
  }
 }

 /// <summary>
 /// Returns without a result when the COC row is missing. It does not check the BQC row for null.
 /// The final difference SB is written to V.WD for RP.
 /// </summary>
 private void ComputeSplitIncomeTax()
 {
  COC cOC = (QBK.B(J.KD).Rows[K] as COC);
  BQC bQC = (JED.B(J.KD).Rows[K] as BQC);
  if (cOC == null)
  {
   return;
  }
  // Zeroes the 18 cells whose keys come from i 1 to 3 and j 18 to 24, skipping j 21.
  for (int i = 1; i < 4; i++)
  {
   for (int j = 18; j < 25; j++)
   {
    if (j != 21)
    {
     cOC[JDD.B(1794) + i + JDD.B(13798) + j] = 0.0;
    }
   }
  }
  cOC.AB = 40919.0;
  cOC.DB = 4501.0;
  cOC.GB = 116911.0;
  cOC.JB = 14380.0;
  cOC.C = P.BB;
  cOC.D = bQC.S + bQC.LB + bQC.BC;
  cOC.I = bQC.UE;
  cOC.E = XQ(JDD.B(17325), JDD.B(17336)) + XQ(JDD.B(17325), JDD.B(17347));
  cOC.F = cOC.D + cOC.E;
  cOC.H = cOC.F * 0.5;
  cOC.J = cOC.H + cOC.I;
  cOC.K = R.V;
  cOC.L = cOC.I;
  cOC.M = cOC.K + cOC.L;
  cOC.N = XQ(JDD.B(1160), JDD.B(53074));
  cOC.O = cOC.M - cOC.N;
  // P is the smaller of J and O. When R derived from it is zero or negative, S and QB are zero.
  cOC.P = ((cOC.J < cOC.O) ? cOC.J : cOC.O);
  cOC.Q = XQ(JDD.B(1160), JDD.B(31363));
  cOC.R = UR(cOC.P, cOC.Q);
  if (cOC.R <= 0.0)
  {
   cOC.S = 0.0;
   cOC.QB = 0.0;
  }
  else
  {
   cOC.S = UR(cOC.C, cOC.R);
   cOC.QB = V.UD;
  }
  cOC.LB = 0.0;
  // Uses the same three brackets as RP, applied to S, with LB taking the chosen bracket's result.
  if (cOC.S <= cOC.AB)
  {
   cOC.T = cOC.S;
   cOC.V = cOC.T - cOC.U;
   cOC.W = cOC.V * 0.11;
   cOC.Y = cOC.W + cOC.X;
   cOC.LB = cOC.Y;
  }
  else if (cOC.S <= cOC.GB && cOC.S > cOC.AB)
  {
   cOC.Z = cOC.S;
   cOC.BB = cOC.Z - cOC.AB;
   cOC.CB = cOC.BB * 0.13;
   cOC.EB = cOC.CB + cOC.DB;
   cOC.LB = cOC.EB;
  }
  else
  {
   cOC.FB = cOC.S;
   cOC.HB = cOC.FB - cOC.GB;
   cOC.IB = cOC.HB * 0.14999999999999999;
   cOC.KB = cOC.IB + cOC.JB;
   cOC.LB = cOC.KB;
  }
  cOC.MB = cOC.R;
  cOC.OB = cOC.MB * 0.11;
  cOC.PB = cOC.LB + cOC.OB;
  cOC.RB = cOC.PB;
  cOC.SB = cOC.QB - cOC.RB;
  V.WD = cOC.SB;
 }

 /// <summary>
 /// Builds the name and address text from Q, then sets exactly one of J or M from a four-way match
 /// on E. J takes 148.5, 550, 990 or 1375; M takes 33, 110, 165 or 275. Both start at 0, so no
 /// match leaves 0.
 /// </summary>
 private void ComputeHouseholdCredit()
 {
  NNC nNC = (RBK.B(J.KD).Rows[K] as NNC);
  string text = YQ(Q, JDD.B(17966));
  nNC.C = YQ(Q, JDD.B(49143)) + ((text.Length != 0) ? (JDD.B(420) + text + JDD.B(420)) : JDD.B(420)) + YQ(Q, JDD.B(49162));
  nNC.D = "";
  if (!Q.OD())
  {
   nNC.D = nNC.D + Q.P + JDD.B(17037);
  }
  if (!Q.UD())
  {
   nNC.D = nNC.D + Q.S + JDD.B(420);
  }
  if (!Q.WD())
  {
   nNC.D = nNC.D + Q.T + JDD.B(17037);
  }
  if (!Q.YD())
  {
   nNC.D += Q.U;
  }
  // When both O and N equal the same key, both are switched to another key and the change is
  // reported.
  if (!nNC.PB() && nNC.O.Equals(JDD.B(538)) && !nNC.NB() && nNC.N.Equals(JDD.B(538)))
  {
   nNC.O = JDD.B(297);
   nNC.N = JDD.B(297);
   J.EF(UEC.C, VEC.WG);
  }
  bool flag = !(!nNC.X() && nNC.F.Equals(JDD.B(2238)) && !nNC.Z() && nNC.G.Equals(JDD.B(2238)) && !nNC.BB() && nNC.H.Equals(JDD.B(2238)) && !nNC.DB() && nNC.I.Equals(JDD.B(2238)));
  nNC.J = 0.0;
  nNC.M = 0.0;
  if (flag && !nNC.NB() && nNC.N.Equals(JDD.B(538)))
  {
   if (!nNC.V())
   {
    if (nNC.E.Equals(JDD.B(53089)))
    {
     nNC.J = 148.5;
    }
    else if (nNC.E.Equals(JDD.B(53098)))
    {
     nNC.J = 550.0;
    }
    else if (nNC.E.Equals(JDD.B(53107)))
    {
     nNC.J = 990.0;
    }
    else if (nNC.E.Equals(JDD.B(53116)))
    {
     nNC.J = 1375.0;
    }
   }
  }
  else
  {
   bool flag2 = !(!nNC.HB() && nNC.K.Equals(JDD.B(2238)) && !nNC.JB() && nNC.L.Equals(JDD.B(2238)));
   if (flag2 && !nNC.PB() && nNC.O.Equals(JDD.B(538)) && !nNC.V())
   {
    if (nNC.E.Equals(JDD.B(53089)))
    {
     nNC.M = 33.0;
    }
    else if (nNC.E.Equals(JDD.B(53098)))
    {
     nNC.M = 110.0;
    }
    else if (nNC.E.Equals(JDD.B(53107)))
    {
     nNC.M = 165.0;
    }
    else if (nNC.E.Equals(JDD.B(53116)))
    {
     nNC.M = 275.0;
    }
   }
  }
  V.JF = nNC.J;
  V.LF = nNC.M;
 }

 /// <summary>
 /// Returns true after running RP or SP for its own keys. For the remaining key, it may first
 /// update a field through J.IC with J.UD temporarily set to true, then restores J.UD and passes a
 /// fixed key to the base handler.
 /// </summary>
 public override bool IO(string A, string B, int C)
 {
  if (A == JDD.B(53125))
  {
   RP();
   return true;
  }
  if (A == JDD.B(5907))
  {
   RP();
   return true;
  }
  if (A == JDD.B(53136))
  {
   SP();
   return true;
  }
  if (A == JDD.B(5922))
  {
   if (J.GC && B.Equals(JDD.B(19511)))
   {
    bool uD = J.UD;
    J.UD = true;
    if (XR(U, JDD.B(19511)))
    {
     J.IC.AE(JDD.B(5922), JDD.B(19511), JDD.B(538));
     if (V.BC != 0)
     {
      V.BC = 0;
     }
     // Runs only when XR holds for U, after V.BC has been reset to 0.
     J.IC.AE(JDD.B(17957), JDD.B(39268), 0);
    }
    else
    {
     J.IC.AE(JDD.B(5922), JDD.B(19511), JDD.B(297));
    }
    J.UD = uD;
   }
   return base.IO(JDD.B(17957));
  }
  return base.IO(A);
 }
}

}
