/*
 * Builds the warning lists that ENZ reports and supplies values that the base class RGM reads. BVZ
 * runs many independent checks over VN, XN, UZ, S and rows of HL into one YZM list, and QVZ starts
 * from that list and adds T5/RL3 pairing checks. GVZ extends base.GVZ, and JVZ runs FEZ on GVZ's
 * list, turning a thrown exception into one more message. XAZ runs base.XAZ, then OEZ to copy
 * address and code values into VN, and runs KSZ and HOZ only for non-empty text. VKZ and ZKZ copy
 * amounts from user slip rows into HL.RL6 and HL.RL25 and blank rows whose slips no longer
 * qualify.
 */
namespace A{using System;using System.Collections.Generic;using System.IO;using System.Collections;using System.Data;using System.Linq;using System.Text.RegularExpressions;using System.Xml;public partial class ENZ:RGM{public override YZM BVZ{
// Every check appends at most one message and none stops the others, so several can fire together.
// HL.TP_D107 and HL.TP_SD must each have a row 0. VN.XQ of 29 passes both bounds (27 to 31
// inclusive) and adds Line449Exception with "29". Rows whose K(4335) value maps through YQZ to
// K(1412) are left out of the total and of the T4L55NoQC test, and a row that throws is skipped.
// firstValue and secondValue stay 0 unless their text parses, so empty or non-numeric text never
// raises ANND_ANNB_CONFLICT. LEZ rejects text whose uppercased third or fifth character is one of
// six listed letters.
get{ZenleRex.TaxEngine.TaxQCDataRep.WMZ line107Row=HL.TP_D107.Rows[0]as ZenleRex.TaxEngine.TaxQCDataRep.WMZ;YZM messages=new YZM();if(VN.XQ>=27){if(VN.XQ<=31){int index=messages.Add(BZM.N(NZM.Line449Exception,Convert.ToString(VN.XQ)));}}if(GN.C<GN.S){int index=messages.Add(BZM.L(NZM.QC_MINIMUM_TAX));}if(XN.MK>0){int index=messages.Add(BZM.L(NZM.TP_B_PartD));}if(UZ.D>1||S.B>1&&WGZ()>=65){if(ZQZ(VN.YM)){if(ZQZ(VN.NK)){messages.Add(BZM.L(NZM.T1032NoSQ));}}}if(VN.YM>1||VN.NK>1){if(ZQZ(UZ.D)){if(ZQZ(S.B)){int index=messages.Add(BZM.L(NZM.SQNoT1032));}}}if(WGZ()>=65){if(VN.KU+VN.GZ<=50){int index=messages.Add(BZM.L(NZM.TP_1029_TM));}}if(RQZ(P.DM.T4,YNM.K(27849))>1||RQZ(P.DM.UserT4A,YNM.K(27862))>1||EGZ(RQZ(P.DM.RL1,YNM.K(27877)))){if(VN.XQ==0){int index=messages.Add(BZM.L(NZM.TP_K_Line14Required));}}if(RQZ(P.DM.T4,YNM.K(27888))>1){if(VN.UVZ()||VN.IX.Length==0){int index=messages.Add(BZM.L(NZM.Line397_1UnionName));}}if(EGZ(CGZ(P.DM.UserT1Line104,YNM.K(5577)))){if(ZQZ(line107Row.L)){messages.Add(BZM.L(NZM.Line104_TPD_Line107));}}if(EGZ(VN.RA)){if(ZQZ(VN.EZ)){int index=messages.Add(BZM.L(NZM.TP_D_207_101_CK));}}int firstValue=0;int secondValue=0;ZenleRex.TaxEngine.TaxQCDataRep.WUZ summaryRow=HL.TP_SD.Rows[0]as ZenleRex.TaxEngine.TaxQCDataRep.WUZ;if(!summaryRow.VA()){if(summaryRow.VZ.Length>0){int.TryParse(summaryRow.VZ,out firstValue);}}if(!summaryRow.FA()){if(summaryRow.AZ.Length>0){bool parsed=int.TryParse(summaryRow.AZ,out secondValue);}}if(XN.N>0||XN.D>0){if(firstValue>1){int index=messages.Add(BZM.N(NZM.ANND_ANNB_CONFLICT,YNM.K(27901)));}}if(XN.N>0||XN.D>0){if(secondValue>1){int index=messages.Add(BZM.N(NZM.ANND_ANNB_CONFLICT,YNM.K(27906)));}}double rl5Amount,t5007Amount,rl16Amount,rl16Total;if(ZQZ(VN.TQ)){double total=0;System.Data.DataTable table=P.YM(YNM.K(1379));if(table!=null){try{for(int i=0;i<table.Rows.Count;i++){try{ZenleRex.TaxEngine.TaxDataRep.YDA row=table.Rows[i]as ZenleRex.TaxEngine.TaxDataRep.YDA;bool excluded=YQZ(table.Rows[i][YNM.K(4335)].ToString()).Equals(YNM.K(1412));if(!table.Rows[i].IsNull(table.Columns[YNM.K(9453)])&&!excluded){total+=Convert.ToDouble(table.Rows[i][YNM.K(9453)]);}if(!excluded){if(EGZ(row.PZ)){messages.Add(BZM.L(NZM.T4L55NoQC));}}}catch(Exception){}}}catch(Exception){}}if(EGZ(total)){int index=messages.Add(BZM.L(NZM.TP_D_Line454));}}rl5Amount=RQZ(HL.RL5,YNM.K(19565));t5007Amount=RQZ(P.DM.UserT5007,YNM.K(4335));if(EGZ(rl5Amount)||EGZ(t5007Amount)){if(!AQZ(rl5Amount,t5007Amount)){int index=messages.Add(BZM.L(NZM.T5007_RL5));}}if(EGZ(VN.QK)){if(EGZ(CGZ(YNM.K(21786),YNM.K(4412)))){int index=messages.Add(BZM.L(NZM.ANN_Q_RL2));}}if(EGZ(RQZ(HL.RL10,YNM.K(26416))+RQZ(HL.RL10,YNM.K(27358)))){if(ZQZ(S.N)){messages.Add(BZM.L(NZM.QC_RRSP_WRN));}}if(EGZ(RQZ(HL.RL10,YNM.K(26416))+RQZ(HL.RL10,YNM.K(27358)))&&ZQZ(RQZ(HL.RL10,YNM.K(19554)))||EGZ(RQZ(HL.RL10,YNM.K(19554)))&&ZQZ(RQZ(HL.RL10,YNM.K(26416))+RQZ(HL.RL10,YNM.K(27358)))){int index=messages.Add(BZM.L(NZM.RL10_WRN));}if(EGZ(RQZ(HL.RL10,YNM.K(26416))+RQZ(HL.RL10,YNM.K(27358)))){if(ZQZ(R.XZ)){messages.Add(BZM.L(NZM.RL10_L413));}}if(!PCZ){if(GEZ){if(!P.CK){int index=messages.Add(BZM.L(NZM.ANN_D_WRN));}}}if(PCZ){if(!QEZ){int index=messages.Add(BZM.L(NZM.ANN_D_WRN2));}}if(ZQZ(VN.KF)){if(EGZ(RQZ(P.DM.RL1,YNM.K(27911)))){int index=messages.Add(BZM.L(NZM.L293_RL1_WARNING));}}if(AZ.RA()||AZ.B.Length==0){int index=messages.Add(BZM.L(NZM.ADDRESS_STNUMB_WARNING));}if(ZQZ(VN.IM)&&EGZ(VN.DM)){messages.Add(BZM.L(NZM.TP_D_L241_WARNING));}if(WGZ()>=70){if(ZQZ(XN.UK)){if(ZQZ(XN.QK)){messages.Add(BZM.L(NZM.TP_B_LINE60));}}}rl16Amount=P.SF(YNM.K(18984),YNM.K(7643));rl16Total=P.SF(YNM.K(21333),YNM.K(27924))+P.SF(YNM.K(21333),YNM.K(27937))+P.SF(YNM.K(21333),YNM.K(27950));if(EGZ(rl16Amount)&&ZQZ(rl16Total)||ZQZ(rl16Amount)&&EGZ(rl16Total)){int index=messages.Add(BZM.L(NZM.RL16DataMismatch2));}if(GQZ(XN.D,0)){if(XN.JM()||XN.P==0){int index=messages.Add(BZM.L(NZM.TP_B_Line21_1NoFound));}}return messages;}}private static bool LEZ(string text){if(!ME.JQZ(text)){return false;}string[]letters={YNM.K(27963),YNM.K(572),YNM.K(8976),YNM.K(25619),YNM.K(27966),YNM.K(27969)};string first=text.Substring(0,1).ToUpper();string third=text.Substring(2,1).ToUpper();string fifth=text.Substring(4,1).ToUpper();if(!first.Equals(YNM.K(522))){if(!first.Equals(YNM.K(27972))&&!first.Equals(YNM.K(27975))){return false;}}foreach(string letter in letters){if(!third.Equals(letter)){if(!fifth.Equals(letter)){continue;}}return false;}return true;}private static bool NEZ(string text){foreach(char c in text.ToCharArray()){if(char.IsDigit(c)){return true;}}return false;}public override ArrayList HR(){return base.HR();}public ArrayList JEZ(){return new ArrayList(5);}public bool BEZ{
// Because && binds tighter than ||, the WLZ test guards only the K(601) case; K(595) or K(598)
// pass without it. When AZ.DZ passes and AZ.HU() is false, VN.WB() true gives true, and otherwise
// the result is whether VN.JZ is empty.
get{if(!AZ.HU()){if(AZ.DZ.Equals(YNM.K(595))||(AZ.DZ.Equals(YNM.K(598))||AZ.DZ.Equals(YNM.K(601))&&WLZ(YNM.K(9253),YNM.K(604)))){if(!VN.WB()){return VN.JZ.Length==0;}return true;}}return false;}
}public bool WEZ{
// Uses the same DZ test as BEZ without the VN part: K(595) or K(598) gives true, K(601) defers to
// WLZ, and any other value or AZ.HU() true gives false. OEZ uses this to choose VN.M.
get{if(!AZ.HU()){if(!AZ.DZ.Equals(YNM.K(595))){if(!AZ.DZ.Equals(YNM.K(598))){if(AZ.DZ.Equals(YNM.K(601))){return WLZ(YNM.K(9253),YNM.K(604));}return false;}}return true;}return false;}
}public bool DEZ{
// True when AZ.TX() holds; otherwise true only when AZ.NK is empty.
get{if(!AZ.TX()){return AZ.NK.Length==0;}return true;}
}private void TEZ(){ZenleRex.TaxEngine.TaxQCDataRep.JMZ row=VN;row.B=(!SZ.RW()&&SZ.AU.Length==8)?SZ.AU:"";if(EL!=null||!P.AA){if(!P.AA){RL=false;}return;}EL=P.XA.QK as ZenleRex.TaxEngine.TaxQCDataRep;if(EL==null){return;}ZN=EL.TP_D.Rows[C]as ZenleRex.TaxEngine.TaxQCDataRep.JMZ;RL=true;if(!WLZ(XN,YNM.K(24510))){if(!WLZ(EL.TP_B,YNM.K(24510))){bool previous=P.MU;P.MU=true;try{XN.UZ=YNM.K(1102);}finally{P.MU=previous;}}}}protected override void TKZ(){S.GZ=RQZ(P.DM.Alimony,YNM.K(5113));S.KZ=RQZ(P.DM.Alimony,YNM.K(6128));VN.AM=HGZ(P.DM.Alimony,YNM.K(25848),0);}protected override void XAZ(string text){base.XAZ(text);OEZ();if(text!=null&&text.Length!=0){KSZ();HOZ();}}public override string TVZ{
// Returns K(1412), the same key BVZ compares against to mark a table row as excluded.
get{return YNM.K(1412);}
}private string IEZ{
// OEZ copies this value into VN.A.
get{return PQM.RZ;}
}protected override double PKZ(){return 0;}protected override double FZZ{
// Write-only: the value goes to VN.WQ and nothing else changes.
set{VN.WQ=value;}
}protected override double XZZ{
// Reads row 0 of HL.TP_L, so the table needs at least one row of type FUZ or the read throws.
get{return(HL.TP_L.Rows[0]as ZenleRex.TaxEngine.TaxQCDataRep.FUZ).AZ;}
}protected override double GZZ{
// Same pattern on row 0 of HL.LE35, returning its R field.
get{return(HL.LE35.Rows[0]as ZenleRex.TaxEngine.TaxQCDataRep.MAZ).R;}
}protected override double QZZ(double amount){double baseValue=base.QZZ(amount);double rate=0;if(KN.BM>MJ){rate=GJ*100;}else if(KN.BM>AJ){rate=XJ*100;}else if(KN.BM>KJ){rate=FJ*100;}else{rate=UJ*100;}return rate+baseValue;}private double YEZ{
// Recomputed on every read as VN.KU plus VN.C.
get{return VN.KU+VN.C;}
}private void OEZ(){if(!AZ.CU()){if(AZ.WZ.Equals(YNM.K(760))){VN.U=YNM.K(598);}else if(AZ.WZ.Equals(YNM.K(6829))){VN.U=YNM.K(595);}}if(!AZ.XF()){if(!AZ.QF()){VN.XZ=AZ.CZ+YNM.K(418)+AZ.PZ;}}if(WEZ){VN.M=YNM.K(598);}else{VN.M=YNM.K(595);}VN.A=IEZ;TQ=YNM.K(27978);VN.K=YNM.K(27991);switch(PQM.EZ){case SQM.V:(HL.MR69.Rows[0]as ZenleRex.TaxEngine.TaxQCDataRep.XAZ).K=YNM.K(28010);VN.K=YNM.K(28055);TQ=YNM.K(28074);break;case SQM.M:VN.K=YNM.K(28087);TQ=YNM.K(28106);break;case SQM.A:VN.K=YNM.K(28119);TQ=YNM.K(28138);break;}if(!AZ.WX()||!VN.ZJ()){string code=SGZ(AZ,YNM.K(6610));if(code.Length==4){VN.T=YNM.K(119)+code;}else{VN.T="";}}if(!AZ.TX()||!VN.AJ()){string otherCode=SGZ(AZ,YNM.K(9898));if(otherCode.Length==4){VN.O=YNM.K(119)+otherCode;}else{VN.O="";}}}private void PEZ(){VZ.U=0;VZ.OZ=0;ZDZ();CEZ();WRZ();}private void CEZ(){VKZ();ZKZ();RZZ();AKZ();KKZ();MKZ();UKZ();FKZ();}public override void BKZ(){for(int index=0;index<30;index++){SLM form=P.NX(YNM.K(202),index)as SLM;if(form!=null){string result=form.KVZ();}}for(int index=0;index<ZNM.MR;index++){ZNM form=P.NX(YNM.K(232),index)as ZNM;if(form!=null){string result=form.KVZ();}}}public override double WKZ{
// Reads give -1 and assignments are discarded, so base code cannot store a value here.
get{return-1;}set{}
}protected override double QAZ{
// From here to YAZ the overrides return fixed constants, mostly 0, so base calculations that use
// them get those values.
get{return 0;}
}protected override double T1206LineCol2{
get{return 0;}
}protected override double BZZ{
// Returns 1, unlike the neighbouring overrides that return 0.
get{return 1;}
}protected override double WZZ{
// The setter discards whatever is assigned.
set{}
}protected override double DZZ{
get{return 0;}
}protected override double TZZ{
get{return 0;}
}protected override double IZZ{
get{return 0;}
}protected override double YZZ{
get{return 0;}
}protected override double OZZ{
get{return 0;}
}protected override double PZZ{
get{return 0;}
}protected override double CZZ{
get{return 0;}
}protected override double SZZ{
get{return 0;}
}protected override double DR{
get{return 0;}
}protected override double IR{
get{return 0;}
}protected override double ZZZ{
get{return 0;}
}protected override double SKZ{
// Fixed at 33 whatever the input.
get{return 33;}
}protected override string DVZ{
get{return YNM.K(28151);}
}protected override double LAZ(){return 0;}protected override double NAZ(){return 0;}protected override double JAZ(){return 0;}protected override double BAZ(){return 0;}protected override double WAZ(){return 0;}protected override double DAZ(){return 0;}protected override double TAZ(){return 0;}protected override double IAZ(){return 0;}protected override double YAZ{
get{return 0;}
}protected override YZM QVZ{
// Each test fires when exactly one side is set. With hasT5First true and hasRl3First false, the
// first test adds QC_T5_RL3_MISSMATCH with K(4366) and K(28178). In the last two tests | binds
// tighter than &&, so each reads: either T5 flag set and the RL3 flag not, or neither T5 flag set
// and the RL3 flag set.
get{YZM messages=BVZ;bool hasT5First=EGZ(RQZ(P.DM.T5,YNM.K(4353)));bool hasT5Second=EGZ(RQZ(P.DM.T5,YNM.K(3828)));bool hasRl3Total=EGZ(RQZ(HL.RL3,YNM.K(19554)));bool hasRl3First=EGZ(RQZ(HL.RL3,YNM.K(26416)));bool hasRl3Second=EGZ(RQZ(HL.RL3,YNM.K(27358)));bool hasRl3Other=EGZ(RQZ(HL.RL3,YNM.K(19565)));if(hasT5First&&!hasRl3First||!hasT5First&hasRl3First){int index=messages.Add(BZM.B(NZM.QC_T5_RL3_MISSMATCH,YNM.K(4366),YNM.K(28178)));}if(hasT5Second&&!hasRl3Second||!hasT5Second&hasRl3Second){int index=messages.Add(BZM.B(NZM.QC_T5_RL3_MISSMATCH,YNM.K(413),YNM.K(28183)));}if(hasT5First|hasT5Second&&!hasRl3Total||(!hasT5First&!hasT5Second)&hasRl3Total){int index=messages.Add(BZM.B(NZM.QC_T5_RL3_MISSMATCH,YNM.K(28188),YNM.K(2109)));}if(hasT5First|hasT5Second&&!hasRl3Other||(!hasT5First&!hasT5Second)&hasRl3Other){int index=messages.Add(BZM.B(NZM.QC_T5_RL3_MISSMATCH,YNM.K(28188),YNM.K(28199)));}return messages;}}protected override YZM GVZ{
// hasIncome becomes true when EGZ holds for any of UZ.YZ, EZ, VK, KK or FK, which selects between
// the S10_LINE379 and S10_LINE379_2 checks. SCHEDULEJ_NOT_FILLED needs CCZ true, HZK false, P.WA()
// at least 70 and EZK false. SCHEDULEJ_NOT_APPLICABLE needs both HZK and EZK true, so the two
// never fire together. S10_LINE380_375 fires for a CGZ value above 2000, such as 2500, only when
// E.SM passes ZQZ.
get{YZM messages=base.GVZ;if(EGZ(E.SM)){if(ZQZ(CGZ(YNM.K(8696),YNM.K(2122)))){int index=messages.Add(BZM.L(NZM.QC_PPIP_375_380));}}if(CGZ(YNM.K(8696),YNM.K(2112))>UZ.M+UZ.N){int index=messages.Add(BZM.L(NZM.S10_LINE377));}if(EGZ(CGZ(YNM.K(8696),YNM.K(28202)))){if(ZQZ(UZ.M)){if(ZQZ(RQZ(P.DM.T4,YNM.K(28211)))){int index=messages.Add(BZM.L(NZM.S10_LINE380_101));}}}if(CGZ(YNM.K(8696),YNM.K(28202))>2000){if(ZQZ(E.SM)){int index=messages.Add(BZM.L(NZM.S10_LINE380_375));}}bool hasIncome;if(!EGZ(UZ.YZ)&&!EGZ(UZ.EZ)&&!EGZ(UZ.VK)&&!EGZ(UZ.KK)){hasIncome=EGZ(UZ.FK);}else{hasIncome=true;}if(hasIncome){if(ZQZ(CGZ(YNM.K(8696),YNM.K(8705)))){if(CGZ(YNM.K(17895),YNM.K(17904))>=2000){int index=messages.Add(BZM.L(NZM.S10_LINE379));}}}if(!hasIncome){if(RGZ(CGZ(YNM.K(8696),YNM.K(8705)))){messages.Add(BZM.L(NZM.S10_LINE379_2));}}if(CCZ&&!HZK){if(P.WA()>=70){if(!EZK){messages.Add(BZM.L(NZM.SCHEDULEJ_NOT_FILLED));}}}if(HZK){if(EZK){int index=messages.Add(BZM.L(NZM.SCHEDULEJ_NOT_APPLICABLE));}}return messages;}}protected override YZM JVZ{
// FEZ adds to the same list GVZ built. If FEZ throws, entries added before the throw remain, and
// one more entry, K(28224) plus the exception message, is appended.
get{YZM messages=GVZ;try{FEZ(messages);}catch(Exception ex){messages.Add(YNM.K(28224)+ex.Message);}return messages;}
}public override void JKZ(bool flag){}private double SEZ{
// Each read writes KN.K, KN.A and KN.M before returning KN.M. Example: an RL22 amount of 1200 and
// an RL1 amount of 300 leave KN.M at 900.
get{KN.K=RQZ(HL.RL22,HL.RL22.LineAColumn);KN.A=RQZ(P.DM.RL1,P.DM.RL1.LinePColumn);KN.M=KN.K-KN.A;return KN.M;}
}protected override double MAZ{
// Form K(6398) is recalculated first so the CGZ read sees current values; zero there returns VZ.S.
// VKZ and ZKZ return early when either table is null or the P.XF value starts with K(1102). A slip
// that passes MRZ and is not unlinked writes to row A-1, or to the row FE.XWZ finds when A is 0. A
// qualifying slip with A above 0 has its row zeroed and its text blanked. ZKZ skips rows whose
// unlink column passes WLZ. An exception ends the whole pass.
get{P.NX(YNM.K(6398),0).KVZ();if(ZQZ(CGZ(CWZ.T691,CWZ.T691.L95Column))){return VZ.S;}return GLZ(R.W,0.165);}
}protected override void VKZ(){System.Data.DataTable source=P.DM.UserT4E;System.Data.DataTable target=HL.RL6;System.Data.DataSet data=P.QK;if(source==null||target==null){return;}if(P.XF(YNM.K(18997),YNM.K(19018)).StartsWith(YNM.K(1102))){return;}List<ZenleRex.TaxEngine.TaxDataRep.PIA>linked=new List<ZenleRex.TaxEngine.TaxDataRep.PIA>();List<ZenleRex.TaxEngine.TaxDataRep.PIA>cleared=new List<ZenleRex.TaxEngine.TaxDataRep.PIA>();try{foreach(ZenleRex.TaxEngine.TaxDataRep.PIA slip in P.DM.UserT4E.Rows){bool unlinked=slip.A>0&&P.XF(YNM.K(21417),YNM.K(4160),slip.A-1).StartsWith(YNM.K(1102));if(!unlinked&&MRZ(slip.AZ)){linked.Add(slip);}else if(!slip.QZ()){if(slip.A>0&&!unlinked){cleared.Add(slip);}}}foreach(ZenleRex.TaxEngine.TaxDataRep.PIA slip in linked){int rowIndex=slip.A-1;if(rowIndex<0){rowIndex=FE.XWZ(source,YNM.K(21417),slip.K,P);}P.BU(HL.RL6,HL.RL6.LineAColumn,rowIndex,slip.AZ);P.BU(HL.RL6,HL.RL6.DescColumn,rowIndex,!slip.JZ()?slip.M:"");}foreach(int rowIndex in cleared.Select(slip=>slip.A-1)){P.BU(HL.RL6,HL.RL6.LineAColumn,rowIndex,0d);P.BU(HL.RL6,HL.RL6.DescColumn,rowIndex,"");}}catch(Exception){}}protected override void ZKZ(){System.Data.DataTable source=P.DM.UserT4PS;System.Data.DataTable target=HL.RL25;System.Data.DataSet data=P.QK;if(source==null||target==null){return;}if(P.XF(YNM.K(18997),YNM.K(19018)).StartsWith(YNM.K(1102))){return;}List<ZenleRex.TaxEngine.TaxDataRep.CIA>linked=new List<ZenleRex.TaxEngine.TaxDataRep.CIA>();List<ZenleRex.TaxEngine.TaxDataRep.CIA>cleared=new List<ZenleRex.TaxEngine.TaxDataRep.CIA>();try{foreach(ZenleRex.TaxEngine.TaxDataRep.CIA slip in P.DM.UserT4PS.Rows){bool unlinked=slip.A>0&&P.XF(YNM.K(21378),YNM.K(4160),slip.A-1).StartsWith(YNM.K(1102));if(MRZ(slip.W)||MRZ(slip.D)||MRZ(slip.O)||MRZ(slip.T)||MRZ(slip.C)){if(!unlinked){linked.Add(slip);continue;}}if(!slip.AZ()){if(slip.A>0&&!unlinked){cleared.Add(slip);}}}foreach(ZenleRex.TaxEngine.TaxDataRep.CIA slip in linked){int rowIndex=slip.A-1;if(rowIndex<0){rowIndex=FE.XWZ(source,YNM.K(21378),slip.K,P);}if(!WLZ(P.XF(HL.RL25,HL.RL25.UnlnkColumn,rowIndex))){P.BU(HL.RL25,HL.RL25.LineBColumn,rowIndex,slip.W);P.BU(HL.RL25,HL.RL25.LineDColumn,rowIndex,slip.D);P.BU(HL.RL25,HL.RL25.LineD3Column,rowIndex,slip.O);P.BU(HL.RL25,HL.RL25.LineEColumn,rowIndex,slip.T);P.BU(HL.RL25,HL.RL25.LineHColumn,rowIndex,slip.C);P.BU(HL.RL25,HL.RL25.DescColumn,rowIndex,!slip.UZ()?slip.M:"");}}foreach(int rowIndex in cleared.Select(slip=>slip.A-1)){P.BU(HL.RL25,HL.RL25.LineBColumn,rowIndex,0d);P.BU(HL.RL25,HL.RL25.LineDColumn,rowIndex,0d);P.BU(HL.RL25,HL.RL25.LineD3Column,rowIndex,0d);P.BU(HL.RL25,HL.RL25.LineEColumn,rowIndex,0d);P.BU(HL.RL25,HL.RL25.LineHColumn,rowIndex,0d);P.BU(HL.RL25,HL.RL25.DescColumn,rowIndex,"");}}catch(Exception){}}}}
