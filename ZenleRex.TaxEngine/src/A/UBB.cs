/*
 * Defines a tax-calculation variant of PR for one indexed owner, with rate and amount constants
 * filled in by the constructor. LO resets shared V and U fields and zeroes one ANC row. SP builds
 * a TMC row into O.DB. RP fills an SMC row through a bracket lookup, a long sum of reductions and
 * a chain of subtractions, ending in O.F or KY. IO recomputes the OMC row (which feeds U.IC, read
 * by TN) before RP, and mirrors one ANC flag into other tables.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace A
{
 public sealed class UBB : PR
 {
  /// <summary>
  /// Fills the constants on T, ZD and AE, plus BE and CE, that the base class and the overrides
  /// below read; they are set after the base constructor has run.
  /// </summary>
  public UBB(OBB owner, int index)
   : base(owner, index)
  {
   T.C = 8909d;
   T.E = 32961d;

   T.G = 0.15;


   T.K = 11878d;

   T.O = 10358d;
   BE = 4282d;

   T.BB = 18906d;

   CE = 4282d;
   T.HB = 4282d;

   // Evaluates to 2508.
   T.JB = 2524d - 16d;

   T.MB = 11878d;
   T.NB = 16160d;
   T.QB = 11878d;
   T.DC = 2052d;
   T.EC = 100000000d;

   #region ZD
   ZD.A = 32961d;
   ZD.B = 8909d;
   ZD.C = 2000d;
   #endregion ZD

   #region AE
   AE.A = 120d;
   AE.B = 400d;
   AE.C = 5000d;
   #endregion AE
  }


  /// <summary>
  /// These are static, so every instance shares them; RP scales each of them by LV.
  /// </summary>
  private static double BasicAmount = 11878d;
  private static double SpouseBasicAmount = 11878d;


  /// <summary>
  /// The V and U resets happen even when the row lookup fails; only the row zeroing, MO and BV are
  /// skipped.
  /// </summary>
  public override void LO()
  {
   V.NE = 0;
   V.RE = "";
   V.BC = 0;
   U.ZB = 0;
   U.AD = 0;
   U.P = "";
   U.Q = "";
   U.R = "";
   // The 'as' cast yields null when row K is not an ANC row, which ends the method early.
   TaxDataRep.ANC tax = SDD.B(J.KD).Rows[K] as TaxDataRep.ANC;
   if(tax == null) {
    return;
   }

   tax.C = tax.D = tax.E = tax.F = tax.H = tax.I = 0;
   tax.G = tax.J = tax.K = tax.M = 0;
   MO = 0;
   BV();
  }


  /// <summary>
  /// Backed by V.WC, so setting MO to 0 in LO clears V.WC.
  /// </summary>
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

  public override string ZN
  {
   get
   {
    return "BB";
   }
  }

  protected override string YN
  {
   get
   {
    return "Varamatr_b";
   }
  }

  protected override double ZO
  {
   get
   {
    return 0.115;
   }
  }

  /// <summary>
  /// Write-only; it stores into V.TD, not into any table row.
  /// </summary>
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
    return 0.058;
   }
  }

  protected override double CP
  {
   get
   {
    return 0.04;
   }
  }

  protected override double DP
  {
   get
   {
    return V.KE;
   }
  }

  protected override double EP
  {
   get
   {
    return V.OE;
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
  /// Overridden with an empty body, so the flag has no effect here.
  /// </summary>
  public override void HO(bool flag)
  {
  }


  /// <summary>
  /// The VK message depends on U.IC, which CalculateOmcTable writes.
  /// </summary>
  protected override StringCollection TN
  {
   get
   {
    StringCollection sc = base.TN;

    if(AR(XQ("ANC", "OM"))) {
     if(AR(V.PC)) {
      sc.Add(XEC.H(VEC.UG));
     }
    }

    #region QB9
    // Adds VK only when U.IC passes AR and none of the six R fields do.
    if(AR(U.IC)) {
     if(!AR(R.R)) {
      if(!AR(R.CB)) {
       if(!AR(R.GB)) {
        if(!AR(R.IB)) {
         if(!AR(R.KB)) {
          if(!AR(R.NB)) {
           sc.Add(XEC.H(VEC.VK));
          }
         }
        }
       }
      }
     }
    }
    #endregion QB9

    return sc;
   }
  }


  protected override StringCollection UN
  {
   get
   {
    StringCollection sc = new StringCollection();

    // The message is added only when ZZ is true and V.BC is still zero.
    if(ZZ) {
     if(V.BC == 0) {
      sc.Add(XEC.J(VEC.TF, "Om.upp", "ej angiven"));
     }
    }

    return sc;
   }
  }

  protected override double VP(int index)
  {
   return J.QE(index, "ROI", "aa");
  }

  protected override double WP(int index)
  {
   return J.QE(index, "ROI", "ec");
  }

  protected override double YP(int index)
  {
   return J.QE(index, "UA", "gd");
  }

  /// <summary>
  /// Sums seven fields for the given row: five from ROI, one from SOR and one from OA.
  /// </summary>
  protected override double ZP(int index)
  {
   return J.QE(index, "ROI", "E4") +
    J.QE(index, "ROI", "MA") +
    J.QE(index, "ROI", "ba") +
    J.QE(index, "ROI", "K4") +
    J.QE(index, "ROI", "X4") +
    J.QE(index, "SOR", "OD") +
    J.QE(index, "OA", "ND");
  }

  /// <summary>
  /// tax.M is set before base.BQ in both branches, so the base sees either the ROI "C+B" value from
  /// row J.HC or zero.
  /// </summary>
  protected override void BQ(TaxDataRep.ANC tax, bool include)
  {
   if(include) {
    int index = J.HC;
    tax.M = J.QE(index, "ROI", "C+B");
    base.BQ(tax, include);
   } else {
    tax.M = 0;
    base.BQ(tax, include);
   }
  }

  protected override double AQ
  {
   get
   {
    return XQ("ANC", "OM");
   }
  }

  protected override double FQ()
  {
   double amount = 0;

   // Runs for index 9 through 20, so it reads the twelve fields R9 to R20.
   for(int index = 9; index < 21 + 0; index++) {
    amount += XQ("ROI", "R" + Convert.ToString(index));
   }

   amount += V.PC;
   amount += XQ("OA", "ND");
   amount += M.QB;

   return amount;
  }

  public override void KO(bool flag)
  {
  }

  /// <summary>
  /// Returns P.BB unless it exceeds V.M, in which case V.SD is passed to VR with 25.
  /// </summary>
  protected override double GQ
  {
   get
   {
    if(P.BB > V.M) {
     return VR(V.SD, 25);
    }
    return P.BB;
   }
  }

  /// <summary>
  /// H is 140 per unit of E: with E = 2, F = 240, G = 40 and H = 280. In the same way L is 465 per
  /// unit of I.
  /// </summary>
  protected override void HQ(TaxDataRep.ZMC tax)
  {
   tax.F = tax.E * AE.A;
   tax.G = tax.E * 20;
   tax.H = tax.F + tax.G;

   tax.J = tax.I * AE.B;
   tax.K = tax.I * 65;
   tax.L = tax.J + tax.K;
  }


  /// <summary>
  /// Each cap here is a plain upper bound, and values below it pass through unchanged.
  /// </summary>
  protected override void SP()
  {
   TaxDataRep.TMC tax13 = UDD.B(J.KD).Rows[K] as TaxDataRep.TMC;
   if(tax13 == null) {
    return;
   }
   tax13.W = L.OB;
   tax13.X = P.H;
   tax13.Y = UR(tax13.W, tax13.X);

   // When J.BC is set, Z is zero and BB equals UR of Y and zero.
   if(!J.BC) {
    tax13.Z =
     XQ("UA", "6aa") +
     XQ("ROI", "Taxable from savings") * 0.15;
   } else {
    tax13.Z = 0;
   }

   tax13.BB = UR(tax13.Y, tax13.Z);
   tax13.CB = tax13.BB;

   // EB is capped at 1200; NB below is capped at 255.12 and stays zero unless the household flag
   // is set and J.BC is false.
   tax13.EB = VR(tax13.CB, 0.02);

   if(tax13.EB > 1200) {
    tax13.EB = 1200;
   }

   tax13.GB = 60000;

   if(XR(tax13,"Samboratt med gemensk. hushall") && !J.BC) {
    tax13.FB = tax13.BB;
    tax13.JB = UR(tax13.FB, tax13.GB);
    tax13.NB = VR(tax13.JB, 0.02);

    if(tax13.NB > 255.12) {
     tax13.NB = 255.12;
    }
   } else {
    tax13.FB = tax13.JB = tax13.NB = 0;
   }

   tax13.PB = tax13.EB + tax13.NB;
   // EQ runs after PB is set and before V.LE and TB are read.
   EQ();
   tax13.WB = tax13.PB;
   tax13.VB = V.LE;

   tax13.XB = UR(tax13.VB, tax13.WB);

   // YB is the smaller of TB and XB. For example, TB = 500 with XB = 300 gives YB = 300.
   tax13.YB = tax13.TB;
   if(tax13.YB > tax13.XB) {
    tax13.YB = tax13.XB;
   }

   tax13.DC = tax13.XB;
   tax13.EC = tax13.YB;
   tax13.GC = UR(tax13.DC, tax13.EC);

   // ZB is first capped at 30000, and HC then takes the smaller of ZB and GC.
   if(tax13.ZB > 30000) {
    tax13.ZB = 30000;
   }

   tax13.HC = tax13.ZB;

   if(tax13.HC > tax13.GC) {
    tax13.HC = tax13.GC;
   }

   // The total is written both to KC and to O.DB.
   tax13.KC = tax13.IC + tax13.PB + tax13.YB + tax13.HC;

   O.DB = tax13.KC;
  }


  /// <summary>
  /// EQ runs first so that U.TB is current before the SMC row is filled.
  /// </summary>
  protected override void RP()
  {
   EQ();



   TaxDataRep.SMC taxS = TDD.B(J.KD).Rows[K] as TaxDataRep.SMC;
   if(taxS == null) {
    return;
   }

   int row;
   int column;

   // Clears rows 2 to 5 and columns 2 to 8, skipping column 5, which makes 24 cells.
   for(row = 2; row <= 5; row++) {
    for(column = 2; column < 9; column++) {
     if(column != 5) {
	taxS["R" + Convert.ToString(row) + "C" + Convert.ToString(column)] = 0d;
     }
    }
   }

   double amount = 0;

   taxS.C = P.BB;

   taxS.M = 39612;
   taxS.P = 1584;

   taxS.T = 79224;

   taxS.W = 4357;
   taxS.Z = 128800;
   taxS.CB = 8819;

   float factor = LV;

   taxS.SB = VR(BasicAmount, factor);

   taxS.TB = VR(XQ("SKT", "Vk1"), factor);

   taxS.ZB = VR(T.M, factor);
   taxS.AC = VR(PR("SKT", "For"), factor);
   taxS.OC = VR(PR("SKT", "aA"), factor);

   // Under 18, QC is bK plus T.MB (11878), capped at T.NB (16160). For example, bK = 3000 gives
   // 14878, and bK = 5000 gives 16878, capped to 16160. At 18 and above, QC is T.MB only if M.EC
   // is positive.
   if(SQ() < 18) {
    amount = XQ("SKT", "bK");

    if(amount > 0) {
     amount += T.MB;
     taxS.QC = amount > T.NB ? T.NB : amount;
    } else {
     taxS.QC = 0;
    }
   } else {
    if(M.EC > 0) {
     taxS.QC = T.MB;
    } else {
     taxS.QC = 0;
    }
  }
  taxS.QC = VR(taxS.QC, factor);

   taxS.SC = VR(PR("SKT", "dM"), factor);

   taxS.KC = M.NB;
   taxS.LC = M.OB;
   taxS.MC = M.PB;
   taxS.NC = M.CC; //skar men max 2000
   if(taxS.NC > ZD.C) {
    taxS.NC = ZD.C;
   }
   taxS.UC = M.GC;
   taxS.VC = XQ("OA", "4e");
   taxS.YC = VR(XQ("ANC", "E4"), factor);

   taxS.JD = XQ("OCA", "OBB");
   taxS.LD = XQ("OCA", "OCB");

   // Picks a bracket by C against M (39612), T (79224) and Z (128800). For example, C = 50000
   // takes the second branch: N = 10388 goes to VR with 0.07, and P (1584) is added to give SD.
   if(taxS.C <= taxS.M) {
    taxS.E = taxS.C;
    taxS.G = taxS.E - taxS.F;
    taxS.H = VR(taxS.G, 0.04);
    taxS.J = taxS.H + taxS.I;
    taxS.SD = taxS.J;
   } else if(taxS.C <= taxS.T && taxS.C > taxS.M) {
    taxS.L = taxS.C;
    taxS.N = taxS.L - taxS.M;
    taxS.O = VR(taxS.N, 0.07);
    taxS.Q = taxS.O + taxS.P;
    taxS.SD = taxS.Q;
   } else if(taxS.C <= taxS.Z && taxS.C > taxS.T) {
    taxS.S = taxS.C;
    taxS.U = taxS.S - taxS.T;
    taxS.V = VR(taxS.U, 0.09);
    taxS.X = taxS.V + taxS.W;
    taxS.SD = taxS.X;
   } else {
    taxS.Y = taxS.C;
    taxS.AB = taxS.Y - taxS.Z;
    taxS.BB = VR(taxS.AB, 0.115);
    taxS.DB = taxS.BB + taxS.CB;
    taxS.SD = taxS.DB;
   }

   taxS.UB = VR(SpouseBasicAmount, factor);

   if(WR) {
    taxS.VB = Q.PB;
    taxS.WB = taxS.YB = UR(taxS.UB, taxS.VB);
    if(J.BC ) {
     taxS.YB = VR(taxS.WB, factor);
    }

    if(!KD) {
     taxS.YB = 0;
    }
   } else {
    taxS.YB = taxS.VB = 0;
   }

   // Only one of ZB and YB survives. ZB is kept only when it exceeds YB and M.HB exceeds M.FB;
   // otherwise ZB is zeroed.
   if(taxS.ZB > taxS.YB
    && M.HB > M.FB) {
    taxS.YB = 0;
   } else {
    taxS.ZB = 0;
   }

   // AD is the VR result or T.DC (2052), whichever is smaller.
   amount = VR(L.OB, 0.03);
   taxS.AD = amount < T.DC ? amount : T.DC;

   taxS.ZC = XQ("SOR", "Skattereduktion för underskottsavdrag");
   taxS.BD = UR(taxS.ZC, taxS.AD);

   taxS.CD = XQ("SKT", "Kostnadsavdrag för resor mellan hemmet och arbetsplatsen");
   taxS.DD = taxS.BD + taxS.CD;


   // When the flag is unset, BC is rebuilt as 0 or maxCount. When it is set, the row's BC is kept
   // but still capped at maxCount.
   int maxCount = WZ(false);
   if(!XR(U, "saneringsverksamhet under år före inkomståret")) {
    taxS.BC = 0;
    if(!J.GC || J.GC && L.OB > Q.PB) {
     taxS.BC = maxCount;
    }
   }

   if(taxS.BC > maxCount) {
    taxS.BC = maxCount;
   }

   // With BC = 2, PC = 2400.
   taxS.PC = taxS.BC * 1200;

   // Twenty terms are summed into FD.
   amount = taxS.SB;
   amount += taxS.TB;
   amount += taxS.YB;
   amount += taxS.ZB;
   amount += taxS.AC;
   amount += taxS.PC;
   amount += taxS.KC;
   amount += taxS.LC;
   amount += taxS.MC;
   amount += M.QB;
   amount += taxS.NC;
   amount += taxS.OC;
   amount += taxS.QC;
   amount += taxS.SC;
   amount += taxS.UC;
   amount += taxS.VC;
   amount += taxS.IC;
   amount += taxS.YC;
   amount += taxS.DD;
   amount += XQ("OA", "ND");

   taxS.FD = amount;
   taxS.ID = VR(amount, 0.04);
   taxS.KD = VR(taxS.JD, 0.04);
   taxS.MD = VR(taxS.LD, 0.115);
   taxS.OD = taxS.KD + taxS.MD;
   taxS.QD = taxS.ID + taxS.OD;

   taxS.UD = taxS.TD + taxS.SD;
   taxS.WD = taxS.QD;

   taxS.ZD = N.H;
   taxS.BE = N.I;

   taxS.YD = VZ(0.058, 0.04);


   taxS.AE = VR(taxS.ZD, 0.45);
   taxS.CE = VR(taxS.BE, 0.45);

   taxS.EE = taxS.WD + taxS.YD + taxS.AE + taxS.CE;
   taxS.FE = UR(taxS.UD, taxS.EE);

   if(AR(XQ("ANC", "OM"))) {
    taxS.HE = XQ("ANC", "4e");
   } else {
    taxS.HE = 0;
   }

   taxS.GE = VR(taxS.HE, 0.45);
   taxS.JE = taxS.FE + taxS.GE;

   FY(taxS.JE);

   taxS.KE = XQ("PA", "aa");
   taxS.LE = UR(taxS.JE, taxS.KE);

   if(XR(taxS,"Samboratt med gemensk. hushall")) {
    if(!J.BC) {
     taxS.NE = 523;
    } else {
     taxS.NE = 0;
    }
   } else {
    taxS.NE = 0;
   }

   // NE is 523 only when the household flag is set and J.BC is false.
   taxS.OE = UR(taxS.LE, taxS.NE);

   // At 17 or under, KY is called instead of writing OE to O.F; OV runs in both cases.
   if(SQ() <= 17) {
    KY();
   } else {
    O.F = taxS.OE;
   }

   OV();
  }

  /// <summary>
  /// Two parallel chains (G with 0.1 then 0.3, and N with 0.1 then 0.5) are added together, capped
  /// by W, and then capped at 20000 into U.IC.
  /// </summary>
  private void CalculateOmcTable()
  {
   TaxDataRep.OMC tax = SBK.B(J.KD).Rows[K] as TaxDataRep.OMC;
   if(tax == null) {
    return;
   }

   tax.H = VR(tax.G, 0.1);
   tax.I = tax.F + tax.H;

   tax.K = UR(tax.I, tax.J);
   tax.L = VR(tax.K, 0.3);

   tax.O = VR(tax.N, 0.1);
   tax.P = tax.M + tax.O;

   tax.R = UR(tax.P, tax.Q);
   tax.S = VR(tax.R, 0.5);

   tax.T = tax.L;
   tax.U = tax.S;

   tax.V = tax.T + tax.U;

   tax.X = tax.V;
   if(tax.X > tax.W) {
    tax.X = tax.W;
   }

   // When ABI is set, Y keeps its stored row value rather than taking X, but it still gets the
   // 20000 cap.
   if(!XR(tax,"ABI")) {
    tax.Y = tax.X;
   }

   if(tax.Y > 20000) {
    tax.Y = 20000;
   }

   U.IC = tax.Y;
  }

  protected override void EQ()
  {
   base.EQ();

   // U.TB follows V.AG up to 100, then 100 plus half the excess up to 900, and is 500 above 900.
   // For example, AG = 500 gives 400 × 0.5 + 100 = 300.
   if(V.AG <= 100) {
    U.TB = V.AG;
   } else if(V.AG > 900) {
    U.TB = 500;
   } else {
    T.TC = (double)(V.AG);
    T.UC = 100;
    T.VC = T.TC - T.UC;
    T.WC = T.VC * 0.5;
    T.XC = 100;
    U.TB = T.YC = T.WC + T.XC;
   }
  }

  public override bool IO(string table, string field, int index)
  {
   switch(table) {
   // The switch is case-sensitive, so "ANC" falls to the default branch. The OMC row is recomputed
   // before RP.
   case "OMC":
   CalculateOmcTable();
   RP();
   return true;
   case "anc":
   case "anc2":
    #region Defaults saneringsverksamhet och spegling
    // J.UD is forced true while the flag is copied out and restored afterwards. When the flag is
    // set, V.BC and the ROI field are also zeroed.
    if(J.GC && field.Equals("saneringsverksamhet under år före inkomståret")) {
     bool cataMode = J.UD;
     J.UD = true;
     if(XR(U, "saneringsverksamhet under år före inkomståret")) {
      J.IC.AE("anc", "saneringsverksamhet under år före inkomståret", "1");

      if(V.BC != 0) {
       V.BC = 0;
      }
      J.IC.AE("ROI", "vYear Of Residence Decl group Post Cd", 0);
     } else {
      J.IC.AE("anc", "saneringsverksamhet under år före inkomståret", "0");
     }
    J.UD = cataMode;
   }
   // Both anc tables always end by delegating with "ROI", whatever the field was.
   return base.IO("ROI");
  #endregion Defaults saneringsverksamhet och spegling
  default:
   return base.IO(table);
   }
  }
 }
}
