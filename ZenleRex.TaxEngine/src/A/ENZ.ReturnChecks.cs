/*
 * Runs a long series of return-level checks and adds a localized message to the caller's
 * collection for each one that fails. Nothing is returned, so the caller reads the collection
 * afterwards. The checks read the T4, RL1 and RL2 tables, address and identity fields, and
 * schedule rows. Partway through and at the end, FEZ hands the same collection to further check
 * methods, so messages pile up in the order the checks run, with no duplicate removal. A few
 * blocks sit inside try/catch: an exception there ends only that block, and the later checks still
 * run. XEZ feeds one of the checks, while GEZ and QEZ are separate derived properties.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
namespace A {
  public partial class ENZ:RGM {
    /// <summary>
    /// Appends to messages and never clears it, so messages from earlier calls stay in place; the
    /// caller must pass a non-null collection.
    /// </summary>
    private void FEZ(StringCollection messages) {
      DataTable t4Table=P.DM.T4;
      if(t4Table!=null) {
        // The whole T4 and RL2 block is skipped when there is no T4 table or when this XF value
        // starts with the K(1102) text.
        if(!P.XF(YNM.K(18997),YNM.K(19018)).StartsWith(YNM.K(1102))) {
          try {
            for(int rowIndex=0;rowIndex<t4Table.Rows.Count;rowIndex++) {
              DataRow row=null;
              // If fetching a row throws, only that row is skipped and the loop goes on with the
              // next index.
              try {
                row=t4Table.Rows[rowIndex];
              }catch(Exception) {
                continue;
              }
              TaxDataRep.YDA t4Row=row as TaxDataRep.YDA;
              // When column K(4335) is null or empty and the K(4003) value passes EGZ, T4PROV is
              // added and continue skips the RL1 check for this row.
              if(t4Table.Rows[rowIndex].IsNull(t4Table.Columns[YNM.K(4335)])||t4Table.Rows[rowIndex][YNM.K(4335)].ToString().Length==0) {
                if(!t4Table.Rows[rowIndex].IsNull(t4Table.Columns[YNM.K(4003)])) {
                  if(EGZ((Double)t4Table.Rows[rowIndex][YNM.K(4003)])) {
                    messages.Add(BZM.L(NZM.T4PROV));
                    continue;
                  }
                }
              }
              // RL1 rows are linked to T4 rows by A minus 1 equalling K, so a T4 row with K=0
              // matches an RL1 row with A=1; only the first RL1 row that also passes the M, FA and
              // N tests is kept.
              if(!t4Table.Rows[rowIndex].IsNull(t4Table.Columns[YNM.K(4335)])) {
                if(YQZ(t4Table.Rows[rowIndex][YNM.K(4335)].ToString()).Equals(YNM.K(1412))) {
                  TaxDataRep.VBA rl1Match=null;
                  for(int rl1Index=0;rl1Index<P.DM.RL1.Rows.Count;rl1Index++) {
                    TaxDataRep.VBA rl1Row=P.DM.RL1.Rows[rl1Index] as TaxDataRep.VBA;
                    if(rl1Row.A-1==t4Row.K) {
                      if(rl1Row.M.Equals(YNM.K(1379))) {
                        if(!rl1Row.FA()) {
                          if(rl1Row.N.StartsWith(YNM.K(1102))) {
                            rl1Match=rl1Row;
                            break;
                          }
                        }
                      }
                    }
                  }
                  // The message needs a match, ZQZ on its B, EGZ on N, and EGZ on either W or PZ;
                  // it shows K+1, so K=0 is shown as 1.
                  if(rl1Match!=null&&ZQZ(rl1Match.B)) {
                    if(EGZ(t4Row.N)) {
                      if(EGZ(t4Row.W)||EGZ(t4Row.PZ)) {
                        messages.Add(BZM.B(NZM.T4RL1PROV,System.Convert.ToString(t4Row.K+1),System.Convert.ToString(t4Row.A)));
                      }
                    }
                  }
                }
              }
            }
            // RL2 rows are checked once, after the whole T4 loop, inside the same try; rows that
            // do not cast to ZBA are skipped by the null test.
            foreach(object rl2Item in CWZ.RL2.Rows){
              TaxDataRep.ZBA rl2Row=rl2Item as TaxDataRep.ZBA;
              if(rl2Row!=null) {
                if(RKK(rl2Row)) {
                  if(VAK(rl2Row)&&!rl2Row.HK()) {
                    if(EGZ(rl2Row.VZ)&&EKK) {
                      messages.Add(BZM.N(NZM.RL2_SPLIT,System.Convert.ToString(rl2Row.K+1)));
                    }
                  }
                }
              }
            }
          }catch(Exception) {

          }
        }
      }
      Double rl16Total=P.SF(YNM.K(21333),YNM.K(27277))+P.SF(YNM.K(21333),YNM.K(27290))+P.SF(YNM.K(21333),YNM.K(27305))+P.SF(YNM.K(21333),YNM.K(27318));
      Double rl16Amount=P.SF(YNM.K(21333),YNM.K(1471));
      // The message is added only when the two sides disagree, with one side passing EGZ and the
      // other passing ZQZ; if both pass the same test, nothing is added.
      if(EGZ(rl16Total)&&ZQZ(rl16Amount)||ZQZ(rl16Total)&&EGZ(rl16Amount)) {
        messages.Add(BZM.L(NZM.RL16DataMismatch));
      }
      if(AZ.RA()||AZ.B.Length==0) {
        messages.Add(BZM.L(NZM.ADDR_STRNUM));
      }
      // The address is built from D, S and E, each used only when its flag method returns false
      // and the text is non-empty; the K(280) separator goes after D only when D added something.
      String address="";
      if(!AZ.AM()) {
        if(AZ.D.Length!=0) {
          address=QNZ(AZ.D);
        }
      }
      if(address.Length!=0) {
        address+=YNM.K(280);
      }
      if(!AZ.WM()) {
        if(AZ.S.Length!=0) {
          address+=QNZ(AZ.S);
        }
      }
      if(!AZ.TM()) {
        if(AZ.E.Length!=0) {
          address+=QNZ(AZ.E);
        }
      }
      if(address.Length==0) {
        address=YNM.K(280);
      }
      // Truncation to 50 characters happens before trimming, so a 60-character address is judged
      // by its first 50 characters.
      if(address.Length>50) {
        address=address.Substring(0,50);
      }
      address=address.Trim();
      if(string.IsNullOrEmpty(address)) {
        messages.Add(BZM.L(NZM.ADDR_MISS));
      }else if(address.StartsWith(YNM.K(27333))||(address.StartsWith(YNM.K(669))||address.StartsWith(YNM.K(27342)))) {
        messages.Add(BZM.L(NZM.ADDR_CP_ONLY));
      }
      if(string.IsNullOrEmpty(AZ.R)) {
        messages.Add(BZM.L(NZM.ADDR_CITY));
      }
      // The postal code must be exactly 6 characters; a null or empty value fails as well.
      if(string.IsNullOrEmpty(AZ.KZ)||AZ.KZ.Length!=6) {
        messages.Add(BZM.L(NZM.ADDR_CP));
      }
      // An 8-character value with either prefix gets K(264) put in front, making 9 characters; the
      // test below then checks the length and the K(264) prefix.
      String sin=AZ.Z.ToString();
      if(sin.Length==8) {
        if(sin.StartsWith(YNM.K(595))||sin.StartsWith(YNM.K(601))) {
          sin=YNM.K(264)+sin;
        }
      }
      if(sin.Length!=9||sin.StartsWith(YNM.K(264))) {
        messages.Add(BZM.L(NZM.SIN_ZERO));
      }
      if(!AZ.VZ.Equals(YNM.K(1412))) {
        messages.Add(BZM.L(NZM.NOT_QC_RES));
      }
      // PHONE_REQ is added only when both XZ and GZ are missing or not 10 characters; one valid
      // number is enough.
      if(AZ.FU()||AZ.XZ.Length!=10) {
        if(AZ.GU()||AZ.GZ.Length!=10) {
          messages.Add(BZM.L(NZM.PHONE_REQ));
        }
      }
      // Both email branches run only when (int)PQM.HZ is 0. The first fires for an IL of 7 to 69
      // characters when OL is unset or not K(619); the second fires when OL equals K(619) and IL
      // is unset or shorter than 6. An IL of exactly 6 characters triggers neither.
      if((int)PQM.HZ==0) {
        if(!VN.YUZ()) {
          if(VN.IL.Length>6) {
            if(VN.IL.Length<70) {
              if(VN.SUZ()||!VN.OL.Equals(YNM.K(619))) {
                messages.Add(BZM.L(NZM.Email_No551or550));
              }
            }
          }
        }
        if(!VN.SUZ()) {
          if(VN.OL.Equals(YNM.K(619))) {
            if(VN.YUZ()||VN.IL.Length<6) {
              messages.Add(BZM.L(NZM.Email_No551or550));
            }
          }
        }
      }
      if(!VN.PN()) {
        if(VN.B.Length==8) {
          int year=0;
          // The first four characters of an 8-character B are parsed; a non-numeric prefix, or any
          // number other than the one compared here, adds MART_ST_CHG_ERR.
          if(!int.TryParse(VN.B.Substring(0,4),out year)||year!=2022) {
            messages.Add(BZM.L(NZM.MART_ST_CHG_ERR));
          }
        }
      }
      if(P.EK) {
        messages.Add(BZM.L(NZM.NETFILE_BANKRUP2));
      }
      // These checks run only when WEZ is true: SZ must be 8 characters, PZ and CZ at least 2
      // each, and a nonzero OZ must differ from VN.AM.
      if(WEZ) {
        if(AZ.BF()||AZ.SZ.Length!=8) {
          messages.Add(BZM.L(NZM.DOB_SP_REQ));
        }
        if(AZ.XF()||AZ.QF()||AZ.PZ.Length<2||AZ.CZ.Length<2) {
          messages.Add(BZM.L(NZM.NAME_SP_REQ));
        }
        if(ZQZ(VN.GZ)) {
          if(!WLZ(VN,YNM.K(27349))) {
            messages.Add(BZM.L(NZM.INC_SP_NIL));
          }
        }
        if(AZ.OZ!=0) {
          if(AZ.OZ==VN.AM) {
            messages.Add(BZM.L(NZM.SP_SIN_SUP_SIN));
          }
        }
      }
      // Uses the same 7-to-69-character window for IL as the first email check, but also needs PUZ
      // to be false and YL to equal K(619).
      if((int)PQM.HZ==0) {
        if(!VN.YUZ()&&VN.IL.Length>6&&VN.IL.Length<70) {
          if(!VN.PUZ()) {
            if(VN.YL.Equals(YNM.K(619))) {
              if(VN.SUZ()||!VN.OL.Equals(YNM.K(619))) {
                messages.Add(BZM.L(NZM.L550QC_emailError));
              }
            }
          }
        }
      }
      if(AZ.Z==VN.AM) {
        messages.Add(BZM.L(NZM.SIN_SUP_SIN));
      }
      // Q must be present and equal exactly K(595) or K(598).
      if(VN.JN()||VN.Q.Length==0||(!VN.Q.Equals(YNM.K(595))&&!VN.Q.Equals(YNM.K(598)))) {
        messages.Add(BZM.L(NZM.QC_SEX));
      }
      // RL3_ERR1 needs the first value to pass EGZ and all four of the others to pass ZQZ.
      if(EGZ(RQZ(YNM.K(21396),YNM.K(19554)))) {
        if(ZQZ(RQZ(YNM.K(21396),YNM.K(26416)))) {
          if(ZQZ(RQZ(YNM.K(21396),YNM.K(27358)))) {
            if(ZQZ(RQZ(YNM.K(21396),YNM.K(27371)))) {
              if(ZQZ(RQZ(YNM.K(21396),YNM.K(27386)))) {
                messages.Add(BZM.L(NZM.RL3_ERR1));
              }
            }
          }
        }
      }
      if(WLZ(VN,YNM.K(27401))) {
        if(ZQZ(FN.E)) {
          if(!AQZ(VN.TZ,YQ)) {
            if(!WLZ(FN,YNM.K(27414))) {
              messages.Add(BZM.L(NZM.L94_L31));
            }
          }
        }
      }
      if(EGZ(VN.TZ)) {
        if(ZQZ(VN.EZ)) {
          messages.Add(BZM.L(NZM.L97_L101));
        }
      }
      // Each check from here pairs a code value with a companion text from SGZ; when the code
      // matches one of the listed numbers and the text is empty, that line's message is added.
      if(VN.AK==5||VN.AK==9) {
        if(SGZ(YNM.K(21551),YNM.K(27425)).Length==0) {
          messages.Add(BZM.L(NZM.Line1071));
        }
      }
      if(VN.BA==19) {
        if(SGZ(YNM.K(21566),YNM.K(27442)).Length==0) {
          messages.Add(BZM.L(NZM.Line1481));
        }
      }
      if(VN.WA==15||VN.WA==16||VN.WA==66) {
        if(SGZ(YNM.K(17833),YNM.K(27459)).Length==0) {
          messages.Add(BZM.L(NZM.L1541));
        }
      }
      if(VN.EA==13||VN.EA==22) {
        if(SGZ(YNM.K(21581),YNM.K(27470)).Length==0) {
          messages.Add(BZM.L(NZM.Line2071));
        }
      }
      if(VN.SM==17||VN.SM==77) {
        if(SGZ(YNM.K(21611),YNM.K(27487)).Length==0) {
          messages.Add(BZM.L(NZM.L2501));
        }
      }
      if(VN.MU==28) {
        if(SGZ(YNM.K(21626),YNM.K(27498)).Length==0) {
          messages.Add(BZM.L(NZM.L2761));
        }
      }
      if(VN.XU==80) {
        if(SGZ(YNM.K(7053),YNM.K(27509)).Length==0) {
          messages.Add(BZM.L(NZM.L2871));
        }
      }
      if(VN.CU>VN.GA) {
        if(ZQZ(CGZ(HL.TP_G,YNM.K(27520)))) {
          messages.Add(BZM.W(NZM.Line127_253,YNM.K(27533),YNM.K(27546),YNM.K(27553)));
        }
      }
      // The message is added when the CGZ value and an 8-character SGZ text do not agree: the
      // value passes EGZ while the text is not 8 characters, or the value passes ZQZ while the
      // text is 8 characters.
      if((EGZ(CGZ(HL.TP_G,YNM.K(27560)))&&SGZ(YNM.K(21719),YNM.K(17765)).Length!=8)||(ZQZ(CGZ(HL.TP_G,YNM.K(27560)))&&SGZ(YNM.K(21719),YNM.K(17765)).Length==8)) {
        messages.Add(BZM.W(NZM.EntriesMismatch,YNM.K(27573),YNM.K(27590),YNM.K(27595)));
      }
      if(VN.BF==88) {
        if(SGZ(YNM.K(21671),YNM.K(27600)).Length==0) {
          messages.Add(BZM.L(NZM.L2971));
        }
      }
      // Reads the same field and text as the check above, but for code 12 it adds a different
      // message.
      if(VN.BF==12) {
        if(SGZ(YNM.K(21671),YNM.K(27600)).Length==0) {
          messages.Add(BZM.L(NZM.L2971_12));
        }
      }
      // These BF codes always add C0296T, with no further condition.
      if(VN.BF==7||VN.BF==11||VN.BF==15||VN.BF==18||VN.BF==20) {
        messages.Add(BZM.L(NZM.C0296T));
      }
      if(WLZ(VN,YNM.K(27611))||EGZ(VN.IG)) {
        if(VN.CZZ()||VN.DG.Length==0) {
          messages.Add(BZM.L(NZM.QCLine436));
        }
      }
      // A non-empty DG must be 8 characters and pass both DQZ and XEZ; the || short-circuits, so
      // XEZ reads the first character only of 8-character values.
      if(!VN.CZZ()) {
        if(VN.DG.Length>0) {
          if(VN.DG.Length!=8||(!DQZ(VN.DG)||!XEZ)) {
            messages.Add(BZM.L(NZM.QCLine437));
          }
        }
      }
      if(VN.XQ==20&&!WEZ) {
        messages.Add(BZM.L(NZM.QLine449));
      }
      if(VN.RQ==99) {
        if(SGZ(YNM.K(21686),YNM.K(27626)).Length==0) {
          messages.Add(BZM.L(NZM.L4611));
        }
      }
      foreach(object annexItem in HL.TP_A_A.Rows){
        TaxQCDataRep.FMZ annexRow=annexItem as TaxQCDataRep.FMZ;
        // A row is flagged when its N passes GQZ against 0.0 and AQZ matches neither QB nor JB.
        if(GQZ(annexRow.N,0.0)) {
          if(!AQZ(annexRow.N,QB)) {
            if(!AQZ(annexRow.N,JB)) {
              messages.Add(BZM.B(NZM.AnnexeALine7Error,System.Convert.ToString(JB),System.Convert.ToString(QB)));
            }
          }
        }
      }
      // The count comes from P.DU once, in the loop header. Each entry passing RGZ can add both
      // alimony messages: one for a missing number or text, one for a nonzero number that fails
      // DQZ.
      for(int alimonyCount=P.DU(YNM.K(20391)),index=0;index<alimonyCount;index++) {
        Double amount=CGZ(YNM.K(20391),YNM.K(6128),index);
        if(RGZ(amount)) {
          int number=HGZ(YNM.K(20391),YNM.K(25848),index);
          String firstText=P.XF(YNM.K(20391),YNM.K(17220),index);
          String secondText=P.XF(YNM.K(20391),YNM.K(25837),index);
          if(number==0||firstText.Length==0||secondText.Length==0) {
            messages.Add(BZM.L(NZM.QCAlimony));
          }
          if(number!=0) {
            if(!DQZ(number)) {
              messages.Add(BZM.L(NZM.QCAlimony2));
            }
          }
        }
      }
      int listCount=P.DU(YNM.K(27637));
      int filledCount=0;
      for(int index=0;index<listCount;index++) {
        if(P.XF(YNM.K(27637),YNM.K(27654),index).Length!=0) {
          // The first filled row whose UEZ result is empty adds QCT778List and stops the loop.
          // Rows after it are not counted toward the more-than-six limit.
          if(UEZ(SGZ(YNM.K(27637),YNM.K(27669),index)).Length==0) {
            messages.Add(BZM.L(NZM.QCT778List));
            break;
          }
          filledCount++;
        }
      }
      if(filledCount>6) {
        messages.Add(BZM.L(NZM.QCDepsCNT));
      }
      foreach(object dependantItem in P.DM.Dependant.Rows){
        TaxDataRep.LQA dependant=dependantItem as TaxDataRep.LQA;
        if(!dependant.YK()) {
          if(dependant.L.Length==9) {
            if(!DQZ(dependant.L)) {
              // The message shows the value L along with U and Q joined by K(280).
              messages.Add(BZM.B(NZM.SIN_NOT_VALID2,dependant.L,dependant.U+YNM.K(280)+dependant.Q));
            }
          }
        }
      }
      // Row 0 must exist. When WLZ holds, L must be 5 characters, N 3 characters and B non-empty;
      // otherwise, any of these three filled adds QCLM_L515.
      TaxQCDataRep.UAZ lm3Row=HL.LM_3_M.Rows[0] as TaxQCDataRep.UAZ;
      if(WLZ(lm3Row,YNM.K(4294))) {
        if(lm3Row.MZ()||lm3Row.L.Length!=5||lm3Row.FZ()||lm3Row.N.Length!=3||lm3Row.GZ()||lm3Row.B.Length==0) {
          messages.Add(BZM.L(NZM.QCLM_3_M));
        }
      }else if((!lm3Row.MZ()&&lm3Row.L.Length!=0)||(!lm3Row.FZ()&&lm3Row.N.Length!=0)||(!lm3Row.GZ()&&lm3Row.B.Length!=0)){
        messages.Add(BZM.L(NZM.QCLM_L515));
      }
      RCZ(messages);
      // TP_D_EntryErr1 can be added twice, once here for a missing P or P equal to K(264), and
      // again in the next block.
      if(!VN.ZJ()) {
        if(VN.T.Length==8) {
          if(VN.UJ()||VN.P.Length==0||VN.P.Equals(YNM.K(264))) {
            messages.Add(BZM.L(NZM.TP_D_EntryErr1));
          }
        }
      }
      if(!VN.ZJ()) {
        if(VN.T.Length==8) {
          if(!VN.UJ()) {
            if(VN.P.Length==1) {
              if(!VN.P.Equals(YNM.K(264))) {
                int code=0;
                // Among single digits from 1 to 8, only 1 and 3 pass: P="2" is flagged, while "9"
                // is out of range and adds nothing here.
                if(int.TryParse(VN.P, out code)&&code>=1&&code<=8){
                  if(code!=1&&code!=3) {
                    messages.Add(BZM.L(NZM.TP_D_EntryErr1));
                  }
                }
                if(ZQZ(VN.C)) {
                  if(UZ.RN()||!UZ.KM.StartsWith(YNM.K(1102))) {
                    messages.Add(BZM.L(NZM.TP_D_Line19IsNil));
                  }
                }
              }
            }
          }
        }
      }
      if(GQZ(VN.XL,VN.FL)) {
        messages.Add(BZM.L(NZM.TP_D476_GT_TPD474));
      }
      if(GQZ(VN.WL,VN.BL)) {
        messages.Add(BZM.L(NZM.TP_D477_GT_TPD475));
      }
      // These checks run only when RL is true and compare values from HL and ZN with values from
      // EL and VN. The second annex C test runs only when the first one passes, because of
      // else-if.
      if(RL) {
        if(GQZ(VN.XL,ZN.BL)) {
          messages.Add(BZM.L(NZM.TP_D476_GT_SPD475));
        }
        if(!AQZ(CGZ(HL.TP_C,YNM.K(27676)),ZN.IQ)) {
          messages.Add(BZM.L(NZM.QC_AN_C_L96_1));
        }else if(!AQZ(CGZ(EL.TP_C,YNM.K(27676)),VN.IQ)) {
          messages.Add(BZM.L(NZM.QC_AN_C_L96_2));
        }
        if(!AQZ(CGZ(HL.TP_B,YNM.K(4108)),ZN.PF)||!AQZ(CGZ(EL.TP_B,YNM.K(4108)),VN.PF)) {
          messages.Add(BZM.L(NZM.QC_AN_B_L33_1));
        }
        if(!AQZ(CGZ(EL.TP_P,YNM.K(27683)),CGZ(HL.TP_P1,YNM.K(27696)))) {
          messages.Add(BZM.L(NZM.QC_AN_P_L86_89));
        }
        if(WLZ(HL.TP_Q,YNM.K(27717))) {
          if(WLZ(EL.TP_Q,YNM.K(27717))) {
            messages.Add(BZM.L(NZM.QC_AQ_DUPLICATE));
          }
        }
      }
      // The message fires when exactly one side is filled in: TZ is positive while IZ is missing
      // or zero, or the other way round.
      if((!AN.PU()&&AN.TZ>0&&(AN.SU()||AN.IZ==0))||(!AN.SU()&&AN.IZ>0&&(AN.PU()||AN.TZ==0))) {
        messages.Add(BZM.L(NZM.TP_P_L57_58));
      }
      // AN.QZ is checked with DQZ only when it is present and nonzero; the message shows FZ and GZ
      // joined by K(280).
      if(!AN.UU()&&AN.QZ!=0) {
        if(!DQZ(AN.QZ)) {
          messages.Add(BZM.B(NZM.SIN_NOT_VALID2,System.Convert.ToString(AN.QZ),AN.FZ+YNM.K(280)+AN.GZ));
        }
      }
      if(!VN.TB()) {
        if(VN.BZ.Length==8) {
          if(!VN.BZ.Substring(0,4).Equals(YNM.K(119))) {
            messages.Add(BZM.L(NZM.QC_SpouseDD));
          }
        }
      }
      // The QSZ checks below use index 0 with the K(595) tag and index 1 with the K(598) tag; NSZ
      // is checked against index 0 only.
      if(NSZ) {
        if(!JSZ(0,false)) {
          messages.Add(BZM.L(NZM.TP59S_TP64_3));
        }
      }
      if(QSZ(0)&&!JSZ(0,false)) {
        messages.Add(BZM.N(NZM.TP59_TP64_3,YNM.K(595)));
      }
      if(QSZ(1)) {
        if(!JSZ(1,false)) {
          messages.Add(BZM.N(NZM.TP59_TP64_3,YNM.K(598)));
        }
      }
      // The row index matches the JSZ argument. Dates longer than 2 characters must start with
      // K(119), the K(5113) text must start with K(1102), and a present Q or L must be 10 or 4
      // characters.
      if(JSZ(0,false)) {
        TaxQCDataRep.DFZ firstForm=HL.TP64_3.Rows[0] as TaxQCDataRep.DFZ;
        String firstDate1=SGZ(YNM.K(22274),YNM.K(27728),0);
        String firstDate2=SGZ(YNM.K(22274),YNM.K(27741),0);
        if(firstDate1.Length>2) {
          if(!firstDate1.StartsWith(YNM.K(119))) {
            messages.Add(BZM.B(NZM.TP64_3Date,firstDate1,YNM.K(595)));
          }
        }
        if(firstDate2.Length>2) {
          if(!firstDate2.StartsWith(YNM.K(119))) {
            messages.Add(BZM.B(NZM.TP64_3Date,firstDate2,YNM.K(595)));
          }
        }
        if(!SGZ(YNM.K(22274),YNM.K(5113),0).StartsWith(YNM.K(1102))) {
          messages.Add(BZM.N(NZM.TP64_NotNeeded,YNM.K(595)));
        }
        if((!firstForm.NA()&&firstForm.Q.Length!=10)||(!firstForm.BA()&&firstForm.L.Length!=4)) {
          messages.Add(BZM.N(NZM.TP64_GSTError,YNM.K(595)));
        }
      }
      // Applies the same checks as the block above to row 1, tagged K(598).
      if(JSZ(1,false)) {
        TaxQCDataRep.DFZ secondForm=HL.TP64_3.Rows[1] as TaxQCDataRep.DFZ;
        String secondDate1=SGZ(YNM.K(22274),YNM.K(27728),1);
        String secondDate2=SGZ(YNM.K(22274),YNM.K(27741),1);
        if(secondDate1.Length>2) {
          if(!secondDate1.StartsWith(YNM.K(119))) {
            messages.Add(BZM.B(NZM.TP64_3Date,secondDate1,YNM.K(598)));
          }
        }
        if(secondDate2.Length>2) {
          if(!secondDate2.StartsWith(YNM.K(119))) {
            messages.Add(BZM.B(NZM.TP64_3Date,secondDate2,YNM.K(598)));
          }
        }
        if(!SGZ(YNM.K(22274),YNM.K(5113),1).StartsWith(YNM.K(1102))) {
          messages.Add(BZM.N(NZM.TP64_NotNeeded,YNM.K(598)));
        }
        if((!secondForm.NA()&&secondForm.Q.Length!=10)||(!secondForm.BA()&&secondForm.L.Length!=4)) {
          messages.Add(BZM.N(NZM.TP64_GSTError,YNM.K(598)));
        }
      }
      if(XSZ) {
        int parsedNumber=0;
        TaxQCDataRep.NXZ vd358Row=HL.VD358.Rows[0] as TaxQCDataRep.NXZ;
        // Row 0 of VD358 must have an N of exactly 16 characters and a Q that parses as an int.
        if(vd358Row.AM()||vd358Row.N.Length!=16||!int.TryParse(vd358Row.Q, out parsedNumber)) {
          messages.Add(BZM.L(NZM.VD358Error));
        }
      }
      GPZ(messages);
      if(RL) {
        // The comparisons cross over between the two schedules: own O against spouse C, and own MZ
        // against spouse FZ.
        TaxQCDataRep.VFZ ownSchedule=HL.TP1029_SA.Rows[0] as TaxQCDataRep.VFZ;
        TaxQCDataRep.VFZ spouseSchedule=EL.TP1029_SA.Rows[0] as TaxQCDataRep.VFZ;
        if(!AQZ(ownSchedule.O,spouseSchedule.C)) {
          messages.Add(BZM.B(NZM.T1029SA_er,YNM.K(27754),YNM.K(4394)));
        }
        if(!AQZ(ownSchedule.MZ,spouseSchedule.FZ)) {
          messages.Add(BZM.B(NZM.T1029SA_er,YNM.K(27759),YNM.K(27764)));
        }
      }
      if(EGZ(VN.HQ)) {
        if(!WLZ(HL.TP1029_BF,YNM.K(27769))) {
          messages.Add(BZM.L(NZM.T1029BFError));
        }
      }
      // The age is worked out once and reused. An age of 61 to 65 can raise both of the first two
      // messages, and 65 can raise all three.
      int age=WGZ();
      if(age>=60&&age<=65) {
        if(EGZ(VN.GX)) {
          if(!WLZ(HL.TP_GR,YNM.K(27778))) {
            messages.Add(BZM.L(NZM.TP391Error));
          }
        }
      }
      if(age>60) {
        if(EGZ(VN.GX)) {
          if(ZQZ(KN.NK)) {
            if(!WLZ(HL.TP_GR,YNM.K(27795))) {
              messages.Add(BZM.L(NZM.TP391_4_Error));
            }
          }
        }
      }
      if(age==65) {
        if(EGZ(VN.GX)) {
          if(ZQZ(KN.PK)) {
            if(!WLZ(HL.TP_GR,YNM.K(27812))) {
              messages.Add(BZM.L(NZM.TP391_11_Error));
            }
          }
        }
      }
      KPZ(messages);
      // An exception in this block, such as one from the row 0 lookup, skips only these PIN
      // checks. Both branches add the same message, so it can appear twice.
      try {
        TaxQCDataRep.FUZ scheduleL=HL.TP_L.Rows[0] as TaxQCDataRep.FUZ;
        if(EGZ(scheduleL.L)||EGZ(scheduleL.Q)) {
          if(scheduleL.ZM()||scheduleL.LZ.Length<15) {
            messages.Add(BZM.B(NZM.TPL_PIN,YNM.K(27204),YNM.K(27831)));
          }
        }
        if(EGZ(scheduleL.R)||EGZ(scheduleL.C)) {
          if(scheduleL.FM()||scheduleL.BZ.Length<15) {
            messages.Add(BZM.B(NZM.TPL_PIN,YNM.K(27204),YNM.K(27831)));
          }
        }
      }catch(Exception) {

      }
      if(EGZ(VN.FX)) {
        if(HGZ(HL.QC_NETFILE,YNM.K(27836))<200) {
          messages.Add(BZM.L(NZM.TP_D_Line390));
        }
      }
      // This message can be added together with TP_D_Line390 above, since both need EGZ on VN.FX.
      if(EGZ(VN.FX)&&ZQZ(E.JK)) {
        if(ZQZ(E.WK)) {
          if(ZQZ(UZ.U)) {
            messages.Add(BZM.L(NZM.TP_D_Line390_362_395));
          }
        }
      }
      try {
        // For ages under 65 or 70 and over, an 8-character KZ or AZ on the FS8 row at index C is
        // flagged; any exception skips the check.
        if(age<65||age>=70) {
          TaxDataRep.KLA fs8Row=P.DM.FS8.Rows[C] as TaxDataRep.KLA;
          if((!fs8Row.FU()&&fs8Row.KZ.Length==8)||(!fs8Row.GU()&&fs8Row.AZ.Length==8)) {
            messages.Add(BZM.L(NZM.CPT30DatesAgeError));
          }
        }
      }catch(Exception) {

      }
      if(VN.XL>VN.FL) {
        messages.Add(BZM.L(NZM.QCLine476_Line474));
      }
      TaxQCDataRep.JFZ tp350Row=HL.TP350_1.Rows[0] as TaxQCDataRep.JFZ;
      // Either day count above 366 adds the message.
      if(tp350Row.EA>366d||tp350Row.RA>366d) {
        messages.Add(BZM.L(NZM.TP350_1_MaxDays));
      }
      TaxQCDataRep.FUZ scheduleLRow=HL.TP_L.Rows[0] as TaxQCDataRep.FUZ;
      if(!VN.GMZ()) {
        if(EGZ(VN.SQ)) {
          if(ZQZ(VN.RA)) {
            if(ZQZ(VN.TX)) {
              if(ZQZ(scheduleLRow.GZ)) {
                messages.Add(BZM.L(NZM.QC_TVQ_INELLIGIBLE));
              }
            }
          }
        }
      }
      // The message is added when KW() is true, or when EZ passes ZQZ while WZ or IZ is present
      // and passes EGZ.
      if(VN.KW()||(ZQZ(VN.EZ)&&((!VN.YB()&&EGZ(VN.WZ))||(!VN.EB()&&EGZ(VN.IZ))))) {
        messages.Add(BZM.L(NZM.QC_CPP_QPP_NOINCOME));
      }
      // The remaining checks share this collection, and their messages follow in call order.
      XAK(messages);
      VCZ(messages);
      NAK(messages);
      CZK(messages);
      AKK(messages);
      QKK(messages);
      ZZK(messages);
      OPZ(messages);
      NCZ(messages);
      SOZ(messages);
      ROZ(messages);
    }
    /// <summary>
    /// The first character of DG is parsed; if parsing fails, firstDigit stays 0 and the result is
    /// false, so only a leading 4 to 9 gives true.
    /// </summary>
    bool XEZ {
      get {
        String text=Convert.ToString(VN.DG);
        int firstDigit=0;
        int.TryParse(text.Substring(0, 1), out firstDigit);
        if(firstDigit<4) {
          return false;
        }

        return true;
      }
    }
    /// <summary>
    /// Returns false for an age under 18 unless QLZ holds, and also when WGZ or QLZ throws.
    /// Otherwise the limit is (JW+DB)*2283 plus one of two constants picked by WEZ. For example,
    /// JW+DB=2 with WEZ false gives 4566+58179=62745, and the result is true when KU+GZ is at most
    /// that limit.
    /// </summary>
    bool GEZ {
      get {
        String userValue=Convert.ToString(P.DM.UserInfo.Rows[C][YNM.K(14984)]);
        try {
          if(WGZ()<18) {
            if(!QLZ){
              return false;
            }
          }
        }catch(Exception) {
          return false;
        }
        double limit=(JW+DB)*2283;
        if(WEZ) {
          limit+=63351;
        }else {
          limit+=58179;
        }
        return VN.KU+VN.GZ<=limit;
      }
    }
    /// <summary>
    /// Runs the same WLZ test on row 0 of LM_3_M that FEZ uses to choose between its two LM_3_M
    /// checks.
    /// </summary>
    public bool QEZ {
      get {
        TaxQCDataRep.UAZ lm3Row=HL.LM_3_M.Rows[0] as TaxQCDataRep.UAZ;
        return WLZ(lm3Row,YNM.K(4294));
      }
    }
  }
}
