/*
 * Computes a credit total from the TP1029_AE header rows and TP1029_AE1 detail rows of HL, splits
 * long detail-row text into two fields, and fills TP1D declaration arrays from the same tables.
 * WPZ finds the header rows keyed 0 and 10 and sums each one's detail rows: K below 10 for the
 * first and 10 and above for the second. It then runs one of three calculation branches per header
 * row, chosen by which of VZ, KZ or AZ is flagged. DPZ rewrites split text fields on detail rows.
 * TPZ reads header row 0 and detail rows below 10 to build co-owner, contractor and merchant
 * entries.
 */
using System;
using System.Collections;
using ZenleRex.TaxEngine;

namespace A
{
  public partial class ENZ : RGM
  {
    /// <summary>
    /// Returns the sum of the amounts produced for header rows 0 and 10, and writes every
    /// intermediate value back onto those rows. A header row that is still missing after the second
    /// scan is skipped in the calculation loop.
    /// </summary>
    private double WPZ()
    {
      TaxQCDataRep.PUZ firstRow = null;
      TaxQCDataRep.PUZ secondRow = null;
      TaxQCDataRep.PUZ currentRow = null;
      // If several rows share K 0 or K 10, the last one scanned wins.
      IEnumerator enumerator = this.HL.TP1029_AE.Rows.GetEnumerator();
      TaxQCDataRep.PUZ row;
      while (enumerator.MoveNext())
      {
        row = enumerator.Current as TaxQCDataRep.PUZ;
        if (row.K == 0)
          firstRow = row;
        if (row.K == 10)
          secondRow = row;
      }
      // Each missing header row is reported separately, with its K value of 0 or 10 as the third
      // argument.
      if (firstRow == null)
        this.P.BU(YNM.K(21899), YNM.K(22711), 0, 1.0);
      if (secondRow == null)
        this.P.BU(YNM.K(21899), YNM.K(22711), 10, 1.0);
      if (firstRow == null || secondRow == null)
      {
        // This repeats the first scan, so any header row present in the table after the P.BU calls
        // is picked up before the calculation starts.
        enumerator = this.HL.TP1029_AE.Rows.GetEnumerator();
        while (enumerator.MoveNext())
        {
          row = enumerator.Current as TaxQCDataRep.PUZ;
          if (row.K == 0)
            firstRow = row;
          if (row.K == 10)
            secondRow = row;
        }
      }
      // Runs only when CX and SX match specific keys; a nonzero HX sends the defaults to header
      // row 10 instead of row 0.
      if (this.CX.Equals(YNM.K(21899)) && this.SX.StartsWith(YNM.K(22720)))
      {
        TaxQCDataRep.PUZ target = this.HX != 0 ? secondRow : firstRow;
        // MU is forced true only for these assignments and then restored to whatever it was
        // before.
        bool previousMode = this.P.MU;
        this.P.MU = true;
        string sx = this.SX;
        // Each of the three SX values fills two of KZ, VZ and AZ with the same value and leaves
        // the third alone. A field is written only when its check returns false: EU for KZ, SU for
        // VZ, VF for AZ. Any other SX value changes nothing.
        if (sx == YNM.K(22727))
        {
          if (!target.EU())
            target.KZ = YNM.K(3688);
          if (!target.VF())
            target.AZ = YNM.K(3688);
        }
        else if (sx == YNM.K(22740))
        {
          if (!target.SU())
            target.VZ = YNM.K(3688);
          if (!target.VF())
            target.AZ = YNM.K(3688);
        }
        else if (sx == YNM.K(22753))
        {
          if (!target.EU())
            target.KZ = YNM.K(3688);
          if (!target.SU())
            target.VZ = YNM.K(3688);
        }
        this.P.MU = previousMode;
      }
      // Index 0 handles header row 0 and index 1 handles header row 10; a null row hits continue
      // and adds nothing to total.
      double total = 0.0;
      for (int index = 0; index < 2; ++index)
      {
        double expenses = 0.0;
        if (firstRow != null && index == 0)
          currentRow = firstRow;
        else if (secondRow != null && index == 1)
          currentRow = secondRow;
        else
          continue;
        // The fixed amounts are stored on the row before any branch runs. The VZ branch reads them
        // back as GZ and YZ, while the other branches use the same figures as literals.
        currentRow.GZ = 2500.0;
        currentRow.YZ = 5500.0;
        TaxQCDataRep.PUZ labelRow = currentRow;
        string str;
        // N gets a label only when BM is false and A equals the YNM.K(598) key; otherwise it is
        // cleared to empty.
        if (!currentRow.BM() && currentRow.A.Equals(YNM.K(598)))
          str = YNM.K(1412);
        else
          str = "";
        labelRow.N = str;
        // Detail rows are split by K between the two passes. For example, a detail row with K 12,
        // C 300 and LZ 200 adds 500 to expenses only on the second pass.
        enumerator = this.HL.TP1029_AE1.Rows.GetEnumerator();
        TaxQCDataRep.CUZ detail;
        while (enumerator.MoveNext())
        {
          detail = enumerator.Current as TaxQCDataRep.CUZ;
          if (detail.K < 10 && index == 0 || detail.K >= 10 && index == 1)
            expenses = expenses + detail.C + detail.LZ;
        }
        // VZ is checked before KZ, and KZ before AZ, so at most one branch adds to total for each
        // header row.
        if (!currentRow.SU() && this.WLZ(currentRow.VZ))
        {
          // When EGZ reports on a branch's leading field, that branch's result fields are zeroed,
          // so values from a branch not chosen now do not linger on the row.
          if (this.EGZ(currentRow.AK))
            currentRow.AK = currentRow.FK = currentRow.WK = currentRow.DK = currentRow.FA = currentRow.UK = currentRow.AA = currentRow.QK = currentRow.XK = currentRow.BK = currentRow.TK = currentRow.IK = currentRow.YK = currentRow.RK = currentRow.VA = currentRow.ZA = currentRow.JK = currentRow.CK = currentRow.EK = 0.0;
          if (this.EGZ(currentRow.XA))
            currentRow.XA = currentRow.NA = currentRow.YA = currentRow.OA = currentRow.GM = currentRow.QA = currentRow.XM = currentRow.WA = currentRow.JA = currentRow.IA = currentRow.HA = currentRow.KM = currentRow.AM = currentRow.UM = currentRow.TA = currentRow.PA = currentRow.CA = currentRow.RA = currentRow.ZM = 0.0;
          // Input values are copied into result columns so each computed figure has its source
          // beside it on the row.
          currentRow.FZ = currentRow.UZ;
          currentRow.LZ = currentRow.QZ;
          currentRow.PZ = currentRow.OZ;
          currentRow.SZ = currentRow.CZ;
          currentRow.ZK = currentRow.VK;
          // MZ is the summed detail expenses plus the row's own R.
          currentRow.MZ = expenses + currentRow.R;
          currentRow.XZ = this.ULZ(currentRow.MZ, currentRow.UZ);
          currentRow.JZ = this.ULZ(currentRow.GZ, currentRow.QZ);
          currentRow.DZ = this.ULZ(currentRow.XZ, currentRow.JZ);
          // The 0.2 factor is applied to DZ to give IZ, which then caps EZ. For example, EZ 3000
          // with IZ 1200 leaves RZ at 1200.
          currentRow.IZ = this.FLZ(currentRow.DZ, 0.2);
          currentRow.HZ = currentRow.OZ + currentRow.CZ;
          currentRow.EZ = this.ULZ(currentRow.YZ, currentRow.HZ);
          currentRow.RZ = currentRow.EZ;
          if (currentRow.RZ > currentRow.IZ)
            currentRow.RZ = currentRow.IZ;
          currentRow.KK = this.ULZ(currentRow.RZ, currentRow.VK);
          // Only this branch clamps its result to 5500 before adding it, so a KK of 6000
          // contributes 5500.
          if (currentRow.KK > 5500.0)
            currentRow.KK = 5500.0;
          total += currentRow.KK;
        }
        else
        {
          // The continue at the end of this branch skips the AZ check, which keeps KZ ahead of AZ.
          if (!currentRow.EU() && this.WLZ(currentRow.KZ))
          {
            if (this.EGZ(currentRow.MZ))
              currentRow.MZ = currentRow.XZ = currentRow.DZ = currentRow.IZ = currentRow.JZ = currentRow.KK = currentRow.FZ = currentRow.ZK = currentRow.LZ = currentRow.PZ = currentRow.SZ = currentRow.HZ = currentRow.EZ = currentRow.RZ = currentRow.SZ = 0.0;
            if (this.EGZ(currentRow.XA))
              currentRow.XA = currentRow.NA = currentRow.YA = currentRow.OA = currentRow.GM = currentRow.QA = currentRow.XM = currentRow.WA = currentRow.JA = currentRow.IA = currentRow.HA = currentRow.KM = currentRow.AM = currentRow.UM = currentRow.TA = currentRow.PA = currentRow.CA = currentRow.RA = currentRow.ZM = 0.0;
            currentRow.UK = currentRow.MK;
            currentRow.JK = currentRow.NK;
            currentRow.CK = currentRow.PK;
            currentRow.EK = currentRow.HK;
            currentRow.AA = currentRow.KA;
            currentRow.QK = currentRow.GK;
            currentRow.AK = expenses + currentRow.R;
            currentRow.FK = this.ULZ(currentRow.AK, currentRow.MK);
            // Here 2500 and 5500 are scaled by GK divided by 100, so a GK of 50 gives a factor of
            // 0.5. TK is kept equal to GK.
            currentRow.XK = this.FLZ(2500.0, currentRow.GK / 100.0);
            currentRow.BK = this.ULZ(currentRow.XK, currentRow.NK);
            currentRow.WK = this.ULZ(currentRow.FK, currentRow.BK);
            currentRow.TK = currentRow.GK;
            currentRow.DK = this.FLZ(currentRow.WK, 0.2);
            currentRow.TK = currentRow.GK;
            currentRow.YK = currentRow.IK = this.FLZ(5500.0, currentRow.TK / 100.0);
            currentRow.RK = currentRow.PK + currentRow.HK;
            // VA keeps the uncapped value, while ZA is lowered to DK when it exceeds it.
            currentRow.ZA = currentRow.VA = this.ULZ(currentRow.YK, currentRow.RK);
            if (currentRow.ZA > currentRow.DK)
              currentRow.ZA = currentRow.DK;
            currentRow.FA = this.ULZ(currentRow.ZA, currentRow.KA);
            total += currentRow.FA;
            continue;
          }
          if (!currentRow.VF() && this.WLZ(currentRow.AZ))
          {
            if (this.EGZ(currentRow.AK))
              currentRow.AK = currentRow.FK = currentRow.WK = currentRow.DK = currentRow.FA = currentRow.UK = currentRow.AA = currentRow.QK = currentRow.XK = currentRow.BK = currentRow.YK = currentRow.RK = currentRow.VA = currentRow.ZA = currentRow.JK = currentRow.CK = currentRow.TK = currentRow.IK = currentRow.EK = 0.0;
            if (this.EGZ(currentRow.MZ))
              currentRow.ZK = currentRow.FZ = currentRow.KK = currentRow.IZ = currentRow.DZ = currentRow.XZ = currentRow.MZ = 0.0;
            // Follows the same steps as the KZ branch, with BA as the percentage and A-suffixed
            // fields as inputs and results.
            currentRow.QA = currentRow.GA;
            currentRow.TA = currentRow.DA;
            currentRow.RA = currentRow.EA;
            currentRow.ZM = currentRow.VM;
            currentRow.XM = currentRow.FM;
            currentRow.WA = currentRow.BA;
            currentRow.XA = expenses + currentRow.R;
            currentRow.NA = this.ULZ(currentRow.XA, currentRow.GA);
            currentRow.JA = this.FLZ(2500.0, currentRow.BA / 100.0);
            currentRow.IA = this.ULZ(currentRow.JA, currentRow.DA);
            currentRow.YA = this.ULZ(currentRow.NA, currentRow.IA);
            currentRow.OA = this.FLZ(currentRow.YA, 0.2);
            currentRow.PA = currentRow.BA;
            currentRow.CA = this.FLZ(5500.0, currentRow.PA / 100.0);
            currentRow.HA = currentRow.CA;
            currentRow.KM = currentRow.EA + currentRow.VM;
            // AM keeps the uncapped value; UM is lowered to OA when above it and is then passed
            // with FM to ULZ to give GM.
            currentRow.UM = currentRow.AM = this.ULZ(currentRow.HA, currentRow.KM);
            if (currentRow.UM > currentRow.OA)
              currentRow.UM = currentRow.OA;
            currentRow.GM = this.ULZ(currentRow.UM, currentRow.FM);
            total += currentRow.GM;
          }
        }
      }
      // Total is 0 when neither header row exists or no branch applied to either row.
      return total;
    }

    /// <summary>
    /// Splits detail-row text Q into L and N, and MZ into UZ and FZ, with an 18-character first
    /// part and a second part of at most 17 characters. Because the catch is empty, any exception
    /// silently stops processing of the remaining rows.
    /// </summary>
    private void DPZ()
    {
      try
      {
        IEnumerator enumerator = this.HL.TP1029_AE1.Rows.GetEnumerator();
        TaxQCDataRep.CUZ detail;
        while (enumerator.MoveNext())
        {
          detail = enumerator.Current as TaxQCDataRep.CUZ;
          if (!detail.KK())
          {
            string s = detail.Q;
            // Empty text leaves both target fields unchanged.
            if (s.Length > 0)
            {
              // Text shorter than 18 characters goes whole into the first field, and the second
              // field is not touched; text of exactly 18 takes the split path.
              if (s.Length < 18)
              {
                detail.L = detail.Q;
              }
              else
              {
                // The cut is at the last YNM.K(280) within the first 18 characters, and that
                // separator is dropped from both parts. For a 25-character string with its last
                // match at index 12, L gets characters 0–11 and N gets characters 13 onward,
                // truncated to 17. With no match, the cut is at 18.
                detail.L = detail.Q.Substring(0, 18);
                int num = detail.L.LastIndexOf(YNM.K(280));
                int startIndex;
                if (num != -1)
                {
                  detail.L = detail.Q.Substring(0, num);
                  startIndex = num + 1;
                }
                else
                  startIndex = 18;
                detail.N = detail.Q.Substring(startIndex);
                if (detail.N.Length > 17)
                  detail.N = detail.N.Substring(0, 17);
              }
            }
          }
          // The same split is applied to MZ, with UZ as the first part and FZ as the second.
          if (!detail.WA())
          {
            string s = detail.MZ;
            if (s.Length > 0)
            {
              if (s.Length < 18)
              {
                detail.UZ = detail.MZ;
              }
              else
              {
                detail.UZ = detail.MZ.Substring(0, 18);
                int num = detail.UZ.LastIndexOf(YNM.K(280));
                int startIndex;
                if (num != -1)
                {
                  detail.UZ = detail.MZ.Substring(0, num);
                  startIndex = num + 1;
                }
                else
                  startIndex = 18;
                detail.FZ = detail.MZ.Substring(startIndex);
                if (detail.FZ.Length > 17)
                  detail.FZ = detail.FZ.Substring(0, 17);
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Fills the declaration's co-owner, contractor and merchant arrays. Co-owner entries come from
    /// header row 0 and detail rows below 10. Contractor and merchant entries come from detail rows
    /// below 10 with positive C or LZ respectively.
    /// </summary>
    private void TPZ(MRQXML.TP1DDeclarationFormulaire_TP1D declaration)
    {
      TaxQCDataRep.PUZ mainRow = null;
      // mainRow is the last row with K 0, and its fields are read directly below.
      IEnumerator enumerator = this.HL.TP1029_AE.Rows.GetEnumerator();
      while (enumerator.MoveNext())
      {
        TaxQCDataRep.PUZ row = enumerator.Current as TaxQCDataRep.PUZ;
        if (row.K == 0)
          mainRow = row;
      }
      // Co-owner entries are counted first so the array is allocated at the counted size. The
      // count is one for each mainRow name pair (D/T and P/C) with both parts non-empty, plus one
      // per qualifying detail row with both A and M set.
      int num1 = 0;
      if (!mainRow.AU() && mainRow.D.Length > 0 && !mainRow.UU() && mainRow.T.Length > 0)
        ++num1;
      if (!mainRow.LU() && mainRow.P.Length > 0 && (!mainRow.WU() && mainRow.C.Length > 0))
        ++num1;
      IEnumerator enumerator1 = this.HL.TP1029_AE1.Rows.GetEnumerator();
      while (enumerator1.MoveNext())
      {
        TaxQCDataRep.CUZ detail = enumerator1.Current as TaxQCDataRep.CUZ;
        if (detail.K < 10 && !detail.SZ() && (detail.A.Length > 0 && !detail.EZ()) && detail.M.Length > 0)
          ++num1;
      }
      if (num1 != 0)
      {
        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1 coOwnerForm = null;
        declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1[num1];
        int num2 = 0;
        if (!mainRow.AU() && mainRow.D.Length > 0 && !mainRow.UU() && mainRow.T.Length > 0)
        {
          coOwnerForm = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();
          coOwnerForm.AE220 = this.LNZ(mainRow.D, 30);
          coOwnerForm.AE230 = this.LNZ(mainRow.T, 30);
          // AE240 is set only when the number converts to exactly nine digits: 123456789 is
          // written, while 12345678 is skipped.
          if (!mainRow.XU() && mainRow.O > 0)
          {
            string str = Convert.ToString(mainRow.O);
            if (str.Length == 9)
              coOwnerForm.AE240 = str;
          }
          declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_1[num2++] = coOwnerForm;
        }
        if (!mainRow.LU() && mainRow.P.Length > 0 && (!mainRow.WU() && mainRow.C.Length > 0))
        {
          coOwnerForm = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();
          // This pair calls the LNZ overload without a length, unlike the D/T pair, which passes
          // 30.
          coOwnerForm.AE220 = this.LNZ(mainRow.P);
          coOwnerForm.AE230 = this.LNZ(mainRow.C);
          if (!mainRow.TU() && mainRow.S > 0)
          {
            string str = Convert.ToString(mainRow.S);
            if (str.Length == 9)
              coOwnerForm.AE240 = str;
          }
          declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_1[num2++] = coOwnerForm;
        }
        IEnumerator enumerator2 = this.HL.TP1029_AE1.Rows.GetEnumerator();
        while (enumerator2.MoveNext())
        {
          TaxQCDataRep.CUZ detail = enumerator2.Current as TaxQCDataRep.CUZ;
          if (detail.K < 10 && !detail.SZ() && (!detail.EZ() && !detail.EZ()) && (detail.A.Trim().Length != 0 && detail.M.Trim().Length != 0))
          {
            coOwnerForm = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();
            coOwnerForm.AE220 = this.LNZ(detail.A);
            coOwnerForm.AE230 = this.LNZ(detail.M);
            if (!detail.VK() && detail.U > 0)
            {
              string str = Convert.ToString(detail.U);
              if (str.Length == 9)
                coOwnerForm.AE240 = str;
            }
            declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_1[num2++] = coOwnerForm;
          }
        }
      }
      // Contractor and merchant entries are collected into working arrays of 10 each, then copied
      // into arrays sized to the counts num3 and num4.
      MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[] contractorForms = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[10];
      MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[] merchantForms = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[10];
      int num3 = 0;
      int num4 = 0;
      IEnumerator enumerator3 = this.HL.TP1029_AE1.Rows.GetEnumerator();
      while (enumerator3.MoveNext())
      {
        TaxQCDataRep.CUZ detail = enumerator3.Current as TaxQCDataRep.CUZ;
        if (detail.K < 10)
        {
          // A contractor entry is created only for a positive C. Its optional fields are added
          // only when their checks pass; for example, B must be exactly 10 characters and O
          // exactly 8.
          if (detail.C > 0.0)
          {
            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1 contractorForm = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1();
            contractorForm.AE360 = string.Format(YNM.K(6381), detail.C);
            contractorForm.AE360Specified = true;
            if (detail.P > 0.0)
            {
              contractorForm.AE350 = string.Format(YNM.K(6381), detail.P);
              contractorForm.AE350Specified = true;
            }
            if (!detail.KK() && detail.Q.Length > 2)
              contractorForm.AE300 = detail.Q;
            if (!detail.GK() && detail.B.Length == 10)
            {
              contractorForm.AE310 = detail.B;
              contractorForm.AE310Specified = true;
            }
            // AE320 joins W and D with the YNM.K(22766) separator only when they are exactly 10
            // and 4 characters long.
            if (!detail.NK() && detail.W.Length == 10 && !detail.BK() && detail.D.Length == 4)
              contractorForm.AE320 = detail.W + YNM.K(22766) + detail.D;
            if (!detail.DK() && detail.T.Length > 5)
              contractorForm.AE330 = detail.T;
            if (!detail.IK() && detail.O.Length == 8)
              contractorForm.AE340 = this.UJZ(detail.O);
            contractorForms[num3++] = contractorForm;
          }
          // A merchant entry requires a positive LZ, so one detail row can yield both a contractor
          // and a merchant entry.
          if (detail.LZ > 0.0)
          {
            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1 merchantForm = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1();
            merchantForm.AE440 = string.Format(YNM.K(6381), detail.LZ);
            merchantForm.AE440Specified = true;
            if (detail.QZ > 0.0)
            {
              merchantForm.AE430 = string.Format(YNM.K(6381), detail.QZ);
              merchantForm.AE430Specified = true;
            }
            if (!detail.WA() && detail.MZ.Length > 2)
              merchantForm.AE410 = detail.MZ;
            if (!detail.PA() && detail.XZ.Length == 10 && (!detail.HA() && detail.GZ.Length == 4))
              merchantForm.AE420 = detail.XZ + YNM.K(22766) + detail.GZ;
            merchantForms[num4++] = merchantForm;
          }
        }
      }
      // When a count is zero, the matching declaration array is left as it was instead of being
      // replaced.
      if (num3 > 0)
      {
        declaration.TP1D_Entrepreneurs_EauxUsées_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[num3];
        for (int index = 0; index < num3; ++index)
          declaration.TP1D_Entrepreneurs_EauxUsées_Formulaire_1[index] = contractorForms[index];
      }
      if (num4 <= 0)
        return;
      declaration.TP1D_Commercants_EauxUsées_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[num4];
      for (int index = 0; index < num4; ++index)
        declaration.TP1D_Commercants_EauxUsées_Formulaire_1[index] = merchantForms[index];
    }
  }
}
