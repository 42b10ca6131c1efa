/*
 * Computes one indexed instance of a business-income schedule held in several TaxQCDataRep tables
 * and turns it into a TP1DDeclarationFormulaire_TP1DTP_80 declaration. The constructor binds one
 * row per table by matching Z to the instance index. QE reacts to an edit by copying mapped fields
 * from an embedded field map, or by updating summary totals, and then runs SPP. SPP recomputes the
 * derived amounts in a fixed order through the capital-cost, vehicle, home-office and share
 * helpers. FPP reads the same rows to fill the declaration and its financial XML block, YE adds
 * validation messages, and the static members reset, test or copy KEY80 and credit rows.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;
using System.Xml.Serialization;
namespace A{public class HEZ:UKM{
/// <summary>
/// Rows bound by the constructor and shared by every calculation. fieldMapApplied records whether
/// SPP has run the full field map since the last reset, and calculationsSuspended holds the value
/// last passed to RZX.
/// </summary>
TaxQCDataRep dataRep;TaxQCDataRep.AQZ identificationRow;TaxQCDataRep.YQZ incomeRow;TaxQCDataRep.VQZ capitalRow;TaxQCDataRep.JQZ homeOfficeRow;TaxQCDataRep.LQZ shareRow;TaxQCDataRep.CFZ creditRow;TaxQCDataRep.EFZ creditSupplementRow;bool fieldMapApplied;bool calculationsSuspended;
/// <summary>
/// dataRep is the engine's OP cast to TaxQCDataRep, and every row lookup below scans one of its
/// tables.
/// </summary>
public HEZ(NTZ engine,int index):base(engine,index){dataRep=engine.OP as TaxQCDataRep;
// Each loop keeps the row whose Z equals index and breaks there, so later code reads and writes
// this instance's own row in that table.
foreach(DataRow row in dataRep.TP80P1.Rows){identificationRow=row as TaxQCDataRep.AQZ;if(identificationRow.Z==index)break;}
foreach(DataRow row in dataRep.TP80P2.Rows){incomeRow=row as TaxQCDataRep.YQZ;if(incomeRow.Z==index)break;}
foreach(DataRow row in dataRep.TP80P3.Rows){capitalRow=row as TaxQCDataRep.VQZ;if(capitalRow.Z==index)break;}
foreach(DataRow row in dataRep.TP80P4.Rows){homeOfficeRow=row as TaxQCDataRep.JQZ;if(homeOfficeRow.Z==index)break;}
foreach(DataRow row in dataRep.TP80_1.Rows){shareRow=row as TaxQCDataRep.LQZ;if(shareRow.Z==index)break;}
// The credit rows are later tested for null, which can only happen here when the table has no
// rows, since a loop over any rows assigns at least once.
foreach(DataRow row in dataRep.TP1086_23_12_p.Rows){creditRow=row as TaxQCDataRep.CFZ;if(creditRow.Z==index)break;}
foreach(DataRow row in dataRep.TP1086_23_12A_p.Rows){creditSupplementRow=row as TaxQCDataRep.EFZ;if(creditSupplementRow.Z==index)break;}
// One of B, U and S receives MXM.Z(522), picked by the first of FOP, WOP and QOP that holds, and
// the other two are blanked; with none set the row is left unchanged. Clearing fieldMapApplied
// makes the first SPP run walk the whole field map.
if(FOP){identificationRow.B=MXM.Z(522);identificationRow.U="";identificationRow.S="";}else if(WOP){identificationRow.B="";identificationRow.U=MXM.Z(522);identificationRow.S="";
}else if(QOP){identificationRow.B="";identificationRow.U="";identificationRow.S=MXM.Z(522);}fieldMapApplied=false;}
/// <summary>
/// Static cache shared by all instances: the first read loads an embedded XML resource into a
/// DataSet and keeps a copy of one table, and later reads return that copy without opening the
/// resource again.
/// </summary>
private static DataTable fieldMapCache=null;private static DataTable FieldMap{get{if(fieldMapCache!=null)return fieldMapCache;System.IO.Stream stream=System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(KV.FBX+MXM.Z(406448));
DataSet mapSet=new DataSet();XmlReadMode readMode=mapSet.ReadXml(stream);fieldMapCache=mapSet.Tables[MXM.Z(406507)].Copy();return fieldMapCache;}}
/// <summary>
/// GE is false only when OHX holds for incomeRow.R and also for incomeRow.HP; every other case
/// returns true.
/// </summary>
public override bool GE{get{
if(OHX(incomeRow.R))return!OHX(incomeRow.HP);return true;}}
/// <summary>
/// Setting this stops ApplyFieldMap, UpdateSummaryTotals, the single-field copy in QE and the
/// FOP/QOP identification step in SPP. The WOP step and the remaining sums in SPP still run.
/// </summary>
protected override bool RZX{set{calculationsSuspended=value;}}
/// <summary>
/// Walks every map row and then the summary totals; it returns at once while calculations are
/// suspended.
/// </summary>
private void ApplyFieldMap(){if(calculationsSuspended)return;DataTable map=FieldMap;string sourceTable="",sourceField="",targetTable="",targetField="";
// Each map row names a source table and field and a target table and field, read from four fixed
// columns.
foreach(DataRow mapRow in map.Rows){sourceTable=(string)mapRow[MXM.Z(405474)];sourceField=(string)mapRow[MXM.Z(405483)];targetTable=(string)mapRow[MXM.Z(405492)];targetField=(string)mapRow[MXM.Z(405501)];
// A map row whose source field equals MXM.Z(406522) is skipped when A.NO returns an empty string
// for it, so no A.TM call is made for that row.
if(sourceField.Equals(MXM.Z(406522)))if(A.NO(sourceTable,sourceField,HD).Length==0)continue;
// UpdateSummaryTotals is called only after the whole map has been walked, and the three fixed
// calls that follow read their values with A.NO instead of A.TO.
A.TM(targetTable,targetField,HD,A.TO(sourceTable,sourceField,HD));}UpdateSummaryTotals();A.TM(MXM.Z(30449),MXM.Z(8714),HD,A.NO(MXM.Z(146),MXM.Z(406531),HD));A.TM(MXM.Z(30449),MXM.Z(406542),HD,A.NO(MXM.Z(146),MXM.Z(406549),HD));
A.TM(MXM.Z(30449),MXM.Z(406560),HD,A.NO(MXM.Z(146),MXM.Z(406567),HD));}
/// <summary>
/// Five A.TM calls on the MXM.Z(30475) table each receive the sum of two to four A.AO values from
/// the MXM.Z(1287) table; nothing runs while suspended.
/// </summary>
private void UpdateSummaryTotals(){if(calculationsSuspended)return;A.TM(MXM.Z(30475),MXM.Z(406578),HD,A.AO(MXM.Z(1287),MXM.Z(406587),HD)+A.AO(MXM.Z(1287),MXM.Z(406596),HD));
A.TM(MXM.Z(30475),MXM.Z(406605),HD,A.AO(MXM.Z(1287),MXM.Z(406614),HD)+A.AO(MXM.Z(1287),MXM.Z(406623),HD)+A.AO(MXM.Z(1287),MXM.Z(406632),HD)+A.AO(MXM.Z(1287),MXM.Z(406641),HD));
A.TM(MXM.Z(30475),MXM.Z(406650),HD,A.AO(MXM.Z(1287),MXM.Z(406663),HD)+A.AO(MXM.Z(1287),MXM.Z(406672),HD));A.TM(MXM.Z(30475),MXM.Z(406681),HD,A.AO(MXM.Z(1287),MXM.Z(406694),HD)+
A.AO(MXM.Z(1287),MXM.Z(406703),HD));A.TM(MXM.Z(30475),MXM.Z(406712),HD,A.AO(MXM.Z(1287),MXM.Z(406721),HD)+A.AO(MXM.Z(1287),MXM.Z(406732),HD));}
/// <summary>
/// Handles one edit. A table name starting with MXM.Z(403934) clears fieldMapApplied, so SPP walks
/// the full map again. A field starting with either of two prefixes only refreshes summary totals.
/// Otherwise, unless suspended, only the first map row matching both table and field is copied. SPP
/// then recalculates, and the base result is returned.
/// </summary>
public override string QE(string table,string field){string result=base.QE();if(table.StartsWith(MXM.Z(403934)))fieldMapApplied=false;if(field.StartsWith(MXM.Z(406743))||field.StartsWith(MXM.Z(406748)))UpdateSummaryTotals();else if(!calculationsSuspended){DataTable map=FieldMap;string sourceTable="",sourceField="",targetTable="",targetField=""
;foreach(DataRow mapRow in map.Rows){sourceTable=(string)mapRow[MXM.Z(405474)];sourceField=(string)mapRow[MXM.Z(405483)];if(sourceField.Equals(field))if(sourceTable.Equals(table)){targetTable=(string)mapRow[MXM.Z(405492)];targetField=(string)mapRow[MXM.Z(405501)];A.TM(targetTable,targetField,HD,A.TO(sourceTable,sourceField,HD));
break;}}}SPP();return result;}
/// <summary>
/// This overload skips all field-map handling and only runs SPP after the base call.
/// </summary>
public override string QE(){string result=base.QE();SPP();return result;}
/// <summary>
/// Multiplier used by CalculateCapitalCost on a class's MXM.Z(406767) amount. Classes 54 and 43.1
/// share the largest factor, 53 and 43.2 give 1, and 50 and 55 have their own values. Any other
/// class, including 0, falls back to 0.5.
/// </summary>
protected double RPP(double assetClass){if(HHX(assetClass,54d)||HHX(assetClass,43.1))return 2.3333333333333335;
if(HHX(assetClass,53d)||HHX(assetClass,43.2))return 1d;if(HHX(assetClass,50d))return 0.8181818181818182;if(HHX(assetClass,55d))return 1.5;return 0.5;}
/// <summary>
/// Both override flags are read once, before the loop. With allowanceOverridden set, every class
/// keeps its stored MXM.Z(1912) and MXM.Z(1920) values. With claimOverridden set, a stored claim is
/// kept unless it exceeds the computed maximum.
/// </summary>
private void CalculateCapitalCost(){bool allowanceOverridden=!capitalRow.DU()&&WUX(capitalRow.MX);bool claimOverridden=!capitalRow.TU()&&WUX(capitalRow.OX);
// classIndex runs 1, 11, 21 … 81, nine classes. Each builds a column prefix from MXM.Z(1891), the
// index and MXM.Z(14642); index 1 uses MXM.Z(8714) as its first part instead. Every column of one
// class is then addressed as prefix plus suffix.
double remaining;bool manualMode;for(int classIndex=1;classIndex<90;classIndex+=10){string prefix=MXM.Z(1891)+classIndex.ToString()+MXM.Z(14642);if(classIndex==1)prefix=MXM.Z(8714)+classIndex.ToString()+MXM.Z(14642);double assetClass=(double)capitalRow[prefix+MXM.Z(498)];
// The rate column comes from DMP of the class. The MXM.Z(406767) amount is MUX of two columns
// times the RPP factor, so class 50 scales it by 0.8181818181818182.
double factor=RPP(assetClass);capitalRow[prefix+MXM.Z(22884)]=DMP(assetClass);capitalRow[prefix+MXM.Z(1904)]=(double)capitalRow[prefix+MXM.Z(501)]+(double)capitalRow[prefix+MXM.Z(504)]-(double)capitalRow[prefix+MXM.Z(1896)];capitalRow[prefix+MXM.Z(406753)]=MUX((double)capitalRow[prefix+MXM.Z(1896)]+
(double)capitalRow[prefix+MXM.Z(406760)],(double)capitalRow[prefix+MXM.Z(504)]);capitalRow[prefix+MXM.Z(406767)]=MUX((double)capitalRow[prefix+MXM.Z(406760)],(double)capitalRow[prefix+MXM.Z(406753)])*factor;double netAdditions=MUX((double)capitalRow[prefix+MXM.Z(504)],(double)capitalRow[prefix+MXM.Z(1896)]+(double)capitalRow[prefix+MXM.Z(406760)]);
// The MXM.Z(1912) column becomes half of netAdditions when POP accepts the class and amount, else
// 0. A.VM is saved, forced true for these writes and restored. maximumClaim is OUX of the
// MXM.Z(1920) base and the rate over 100, and the claim never stays above it. After the loop,
// homeOfficeRow.T is lowered to KB unless A.OM is set. incomeRow.JX gets what remains after T,
// creditRow.OM is totalled, and identificationRow.OX is capped at 100.
double maximumClaim;if(!allowanceOverridden){bool previousMode=A.VM;A.VM=true;if(POP(assetClass,netAdditions))capitalRow[prefix+MXM.Z(1912)]=netAdditions/2d;else capitalRow[prefix+MXM.Z(1912)]=0d;capitalRow[prefix+MXM.Z(1920)]=MUX((double)capitalRow[prefix+MXM.Z(1904)]+(double)capitalRow[prefix+MXM.Z(406767)],
(double)capitalRow[prefix+MXM.Z(1912)]);A.VM=previousMode;}maximumClaim=OUX((double)capitalRow[prefix+MXM.Z(1920)],(double)capitalRow[prefix+MXM.Z(22884)]/100d);if(!claimOverridden){bool previousMode=A.VM;A.VM=true;if(!HHX(capitalRow[prefix+MXM.Z(21275)],maximumClaim))
capitalRow[prefix+MXM.Z(21275)]=maximumClaim;A.VM=previousMode;}if(maximumClaim<(double)capitalRow[prefix+MXM.Z(21275)])capitalRow[prefix+MXM.Z(21275)]=maximumClaim;capitalRow[prefix+MXM.Z(4060)]=MUX((double)capitalRow[prefix+MXM.Z(1904)],(double)capitalRow[prefix+MXM.Z(21275)]);}capitalRow.EO=capitalRow.AX+capitalRow.MP+capitalRow.YP+capitalRow.HZ+
capitalRow.JZ+capitalRow.UM+capitalRow.NM+capitalRow.UO+capitalRow.CO;capitalRow.KB=MUX(capitalRow.EO,capitalRow.TO);remaining=capitalRow.KB;manualMode=A.OM;if(homeOfficeRow.T>remaining)if(!manualMode)homeOfficeRow.T=remaining;remaining=MUX(remaining,homeOfficeRow.T);capitalRow.XH=capitalRow.CB+capitalRow.EB+capitalRow.KH;incomeRow.MP=capitalRow.XH;incomeRow.JX=remaining;if(creditRow!=null)
creditRow.OM=creditRow.GX+creditRow.EX+creditRow.HP+creditRow.AP+creditRow.XZ+creditRow.FZ+creditRow.JZ+creditRow.ZM;if(creditSupplementRow!=null)creditRow.OM+=creditSupplementRow.L+creditSupplementRow.XX+creditSupplementRow.RX+creditSupplementRow.VX+creditSupplementRow.PP;if(identificationRow.OX>100d)identificationRow.OX=100d;}
/// <summary>
/// B is OUX of M and 100 over O only when ZHX(O) holds; otherwise O is not used as a divisor and B
/// is 0. Q uses S only while S is at most KV.YHX, and W is U capped at Q. XX applies B/100 to KX
/// while B is below 100.001, so B of exactly 100 still applies. The result reaches incomeRow.RX.
/// </summary>
private void CalculateVehicleExpenses(){if(ZHX(capitalRow.O))
capitalRow.B=OUX(capitalRow.M,1d/capitalRow.O*100d);else capitalRow.B=0d;if(capitalRow.S<=KV.YHX)capitalRow.Q=OUX(capitalRow.S,10d);else capitalRow.Q=0d;capitalRow.W=capitalRow.U;if(capitalRow.W>capitalRow.Q)capitalRow.W=capitalRow.Q;capitalRow.A=capitalRow.W+capitalRow.L;capitalRow.C=capitalRow.A;capitalRow.T=capitalRow.D+capitalRow.E;capitalRow.KX=capitalRow.V+
capitalRow.N+capitalRow.C+capitalRow.T;if(capitalRow.B<100.001)capitalRow.XX=OUX(capitalRow.KX,capitalRow.B/100d);else capitalRow.XX=0d;capitalRow.ZX=capitalRow.XX+capitalRow.PX;incomeRow.RX=capitalRow.ZX;}
/// <summary>
/// The field map is copied once per change of a source table (QE resets the flag). The flag is
/// set only when calculations are not suspended, so a suspended run leaves the map to be applied later.
/// </summary>
public void SPP(){if(!fieldMapApplied&&!calculationsSuspended){ApplyFieldMap();fieldMapApplied=true;}
// The map is applied once per reset. Then, for FOP or QOP, PP is summed from UD, and MP is taken
// from UD.NX only when the MXM.Z(406774) flag and A.OM are both unset.
if(!calculationsSuspended&&(FOP||QOP)){identificationRow.PP=UD.IX+UD.JX;if(!WUX(identificationRow,MXM.Z(406774))&&!A.OM)identificationRow.MP=UD.NX;}
else if(WOP){identificationRow.PP=UD.CX+UD.TX;
// Under WOP the same rule fills MP from UD.KP and incomeRow.M is taken from UD.PP; this branch
// also runs while calculations are suspended.
if(!WUX(identificationRow,MXM.Z(406774)))if(!A.OM)identificationRow.MP=UD.KP;incomeRow.M=UD.PP;}
// Order matters: CalculateCapitalCost runs before the income sums because it sets incomeRow.MP and
// incomeRow.JX, and identificationRow.UP (MUX of PP and the HP sum) enters R.
identificationRow.HP=identificationRow.ZP+identificationRow.MP+identificationRow.BP;identificationRow.UP=MUX(identificationRow.PP,identificationRow.HP);CalculateCapitalCost();incomeRow.R=identificationRow.UP+incomeRow.M+incomeRow.O+incomeRow.B+incomeRow.U;incomeRow.C=incomeRow.Q+incomeRow.W+incomeRow.L+incomeRow.A+incomeRow.V;
// SX starts as UD.GZ and, when ZHX holds for it, is capped by a limit chosen from R. Below 32500
// the limit is OUX of R and 0.02; from 32500 to under 52000 it is a flat 650; from 52000 up it is
// OUX of R and 0.0125. For R of 40000 the flat 650 applies. CalculateVehicleExpenses must precede
// TX because it sets RX, and CalculateHomeOffice needs OP and supplies BP.
incomeRow.E=MUX(incomeRow.C,incomeRow.D);incomeRow.T=incomeRow.R-incomeRow.E;incomeRow.SX=UD.GZ;if(ZHX(UD.GZ)){double limit=0d;if(incomeRow.R<32500d)limit=OUX(incomeRow.R,0.02);else if(incomeRow.R<52000d)limit=650d;
else limit=OUX(incomeRow.R,0.0125);if(incomeRow.SX>limit)incomeRow.SX=limit;}CalculateVehicleExpenses();incomeRow.TX=incomeRow.KX+incomeRow.XX+incomeRow.PX+incomeRow.ZX+incomeRow.MX+incomeRow.OX+incomeRow.BX+incomeRow.HX+incomeRow.UX+incomeRow.SX+incomeRow.RX+incomeRow.FX+incomeRow.QX+incomeRow.WX+incomeRow.IX+incomeRow.GX+incomeRow.LX+incomeRow.AX+
incomeRow.YX+incomeRow.VX+incomeRow.JX+incomeRow.NX+incomeRow.DX;incomeRow.KP=incomeRow.T-incomeRow.TX;if(ZHX(identificationRow.OX))incomeRow.XP=OUX(incomeRow.KP,identificationRow.OX/100d);else incomeRow.XP=incomeRow.KP;incomeRow.ZP=incomeRow.XP+incomeRow.PP;incomeRow.OP=incomeRow.ZP-incomeRow.MP;CalculateHomeOffice();incomeRow.UP=incomeRow.HP=incomeRow.OP-incomeRow.BP;
// The split runs only when FD.IZ and FD.GZ are both positive, so the ratio SX never divides by
// zero; IZ 1 and GZ 3 give 0.333…. PX is E less XX, with XX capped at KX, and it is floored at 0
// before the ratio is applied.
if(FD.IZ>0&&FD.GZ>0){shareRow.E=incomeRow.HP;shareRow.XX=shareRow.T;if(shareRow.XX>shareRow.KX)shareRow.XX=shareRow.KX;shareRow.PX=shareRow.E-shareRow.XX;shareRow.MX=FD.IZ;shareRow.OX=FD.GZ;shareRow.ZX=shareRow.PX>0d?shareRow.PX:0d;shareRow.SX=(double)FD.IZ/(double)FD.GZ;
// HX follows BX when shareRow.LZ() holds or UX is unset; otherwise a larger HX is only lowered to
// BX, and not at all when A.OM is set. incomeRow.UP then takes HX. Without a split every share
// amount is zeroed and UP keeps the HP value.
shareRow.BX=OUX(shareRow.ZX,shareRow.SX);if(shareRow.LZ()||!WUX(shareRow.UX))shareRow.HX=shareRow.BX;else if(shareRow.HX>shareRow.BX)if(!A.OM)shareRow.HX=shareRow.BX;incomeRow.UP=shareRow.HX;}else{shareRow.MX=shareRow.OX=0d;shareRow.ZX=shareRow.XX=0d;shareRow.HX=shareRow.BX=shareRow.E=0d;}
// The summary row is TP_L's first row. Each mode writes its own pair of columns from IMP with
// start 0, 6 or 12 over all TP80P2 rows, the same offsets YE subtracts from HD. PB, HB, FB and GB
// then apply the ZB, UB, QB and YB percentages to incomeRow.KP.
TaxQCDataRep.DRZ summaryRow=dataRep.TP_L.Rows[0] as TaxQCDataRep.DRZ;if(FOP){summaryRow.O=IMP(0,dataRep.TP80P2.Rows,MXM.Z(406787));summaryRow.B=IMP(0,dataRep.TP80P2.Rows,MXM.Z(406796));}
else if(QOP){summaryRow.KX=IMP(6,dataRep.TP80P2.Rows,MXM.Z(406787));summaryRow.XX=IMP(6,dataRep.TP80P2.Rows,MXM.Z(406796));}else if(WOP){summaryRow.N=IMP(12,dataRep.TP80P2.Rows,MXM.Z(406787));summaryRow.E=IMP(12,dataRep.TP80P2.Rows,MXM.Z(406796));
}capitalRow.PB=OUX(incomeRow.KP,capitalRow.ZB/100d);capitalRow.HB=OUX(incomeRow.KP,capitalRow.UB/100d);capitalRow.FB=OUX(incomeRow.KP,capitalRow.QB/100d);capitalRow.GB=OUX(incomeRow.KP,capitalRow.YB/100d);}
/// <summary>
/// Relies on incomeRow.OP from SPP and returns its result through incomeRow.BP.
/// </summary>
private void CalculateHomeOffice(){homeOfficeRow.M=GOP;double businessUseRatio=LOP;homeOfficeRow.B=MUX(homeOfficeRow.M,homeOfficeRow.O);
// The limit on E is OUX of C and 0.5, or all of C when the MXM.Z(406809) flag is set. E is set to
// the limit unless the MXM.Z(406818) flag is set, and a larger E is lowered unless A.OM is set.
homeOfficeRow.A=homeOfficeRow.U+homeOfficeRow.S+homeOfficeRow.R+homeOfficeRow.Q+homeOfficeRow.W;homeOfficeRow.C=MUX(homeOfficeRow.A,homeOfficeRow.V);double limit=OUX(homeOfficeRow.C,0.5);if(WUX(homeOfficeRow,MXM.Z(406809)))limit=homeOfficeRow.C;if(!WUX(homeOfficeRow,MXM.Z(406818)))homeOfficeRow.E=limit;if(homeOfficeRow.E>limit)if(!A.OM)homeOfficeRow.E=limit;
// ZX takes XX unless the MXM.Z(406831) flag is set and ZX is within XX. HX is incomeRow.OP floored
// at 0, so a negative OP leaves SX at most 0.
homeOfficeRow.XX=homeOfficeRow.B+homeOfficeRow.E+homeOfficeRow.T+homeOfficeRow.KX;if(!WUX(homeOfficeRow,MXM.Z(406831))||homeOfficeRow.ZX>homeOfficeRow.XX)homeOfficeRow.ZX=homeOfficeRow.XX;homeOfficeRow.BX=homeOfficeRow.ZX+homeOfficeRow.OX;homeOfficeRow.HX=incomeRow.OP;if(homeOfficeRow.HX<0d)homeOfficeRow.HX=0d;homeOfficeRow.UX=MUX(homeOfficeRow.BX,homeOfficeRow.HX);
// SX is the smaller of BX and HX; for BX 3000 and OP 2000 it is 2000.
homeOfficeRow.SX=homeOfficeRow.BX;if(homeOfficeRow.SX>homeOfficeRow.HX)homeOfficeRow.SX=homeOfficeRow.HX;incomeRow.BP=homeOfficeRow.SX;}
/// <summary>
/// Value written to U5, checked in order: 2 for FOP, 6 for QOP, 3 for WOP, otherwise 0.
/// </summary>
private int ActivityCode{get{if(FOP)return 2;if(QOP)return 6;if(WOP)return 3;return 0;}}
/// <summary>
/// Fills the supplied declaration and returns it, tagging it with number in UG. U12 gets shareRow.P
/// only when both parts of the share ratio were positive in SPP.
/// </summary>
public TP1DDeclarationFormulaire_TP1DTP_80 FPP(TP1DDeclarationFormulaire_TP1DTP_80 declaration,byte number){TP1DDeclarationFormulaire_TP1DTP_80 form=declaration;form.UG=number;form.UGSpecified
=true;if(shareRow.MX>0d)if(shareRow.OX>0d)form.U12=Convert.ToString(shareRow.P);if(!identificationRow.AP())if(identificationRow.O.Length!=0)form.U4=identificationRow.O;form.U5=Convert.ToString(ActivityCode);
// Only the first of the three indicator tests that passes marks its field, so at most one of U6,
// U7 and U8 is written.
if(!identificationRow.VP()&&WUX(identificationRow.B)){form.U6=indicateur.Item1;form.U6Specified=true;}
else if(!identificationRow.NP()&&WUX(identificationRow.U)){form.U7=indicateur.Item1;form.U7Specified=true;}
else if(!identificationRow.EP()&&WUX(identificationRow.S)){form.U8=indicateur.Item1;form.U8Specified=true;}
// Text is clipped to the form's widths: 30 characters for U11 and U10, and 50 for U14, which falls
// back to KX.M when empty. U16 joins both address parts with MXM.Z(224) only when both exist,
// otherwise it takes the second part alone.
string text=RSX(KX.Z);if(text.Length>30)text=text.Substring(0,30);form.U11=text;text=RSX(KX.M);if(text.Length>30)text=text.Substring(0,30);form.U10=text;form.U21=Convert.ToString(identificationRow.P);text=XHX(identificationRow,MXM.Z(15649))
;if(text.Length!=0)form.U121=text;text=USX(XHX(identificationRow,MXM.Z(25274)));if(text.Length==0)text=KX.M;else if(text.Length>50)text=text.Substring(0,50);form.U14=text;text=XHX(identificationRow,MXM.Z(406883));string street=XHX(identificationRow,MXM.Z(406894))
;if(text.Length!=0&&street.Length!=0)form.U16=text+MXM.Z(224)+street;else if(street.Length!=0)form.U16=street;
form.U18=XHX(identificationRow,MXM.Z(406905));text=XHX(identificationRow,MXM.Z(406912));if(text.Length!=0)form.U181=text;
// U22 and U24 are each two parts joined by a separator and are set only when every nested guard
// passes; a failing guard leaves the form field untouched.
form.U19=ZRX(XHX(identificationRow,MXM.Z(405706)));form.U20=identificationRow.C;if(!identificationRow.AZ())if(!identificationRow.VZ())if(identificationRow.D.Length!=0)if(identificationRow.E.Length!=0)if(!identificationRow.E.Equals(MXM.Z(276)))if(!identificationRow.D.StartsWith(MXM.Z(10265)))form.U22=XHX(identificationRow,MXM.Z(406923))+
MXM.Z(17770)+XHX(identificationRow,MXM.Z(406934));if(!identificationRow.NZ())if(!identificationRow.DZ())if(identificationRow.T.Length!=0&&identificationRow.KX.Length!=0)form.U24=XHX(identificationRow,MXM.Z(406945))+MXM.Z(406956)+XHX(identificationRow,MXM.Z(406961));
// U34 is set only when the text parses as an unsigned integer, so blank or negative text leaves it
// unset.
form.U28=ORX(identificationRow.XX);form.U30=ORX(identificationRow.PX);if(WUX(identificationRow,MXM.Z(405810)))form.U32=indicateur.Item1;uint yearCount=0;if(uint.TryParse(XHX(identificationRow,MXM.Z(406972)),out yearCount))form.U34=yearCount;
// OX is written through URX under a named property before U38Specified is set. U40, U41 and U42
// are copied only when longer than 5 characters.
if(ZHX(identificationRow.OX)){form=URX(form,MXM.Z(406979),identificationRow.OX)as TP1DDeclarationFormulaire_TP1DTP_80;form.U38Specified=true;}if(!identificationRow.RM())if(identificationRow.BX.Length>5)form.U40=identificationRow.BX;if(!identificationRow.QM())if(identificationRow.HX.Length>5)form.U41=identificationRow.HX
;if(!identificationRow.IM())if(identificationRow.UX.Length>5)form.U42=identificationRow.UX;
// Each of the four blocks writes its amount and percentage through URX only when ZHX holds for
// both. The U46 identifier is added only when it is nonzero and exactly 9 digits long.
if(ZHX(capitalRow.PB))if(ZHX(capitalRow.ZB)){if(capitalRow.OB!=0)if(Convert.ToString(capitalRow.OB).Length==9)form.U46A=Convert.ToString(capitalRow.OB);form=URX(form,MXM.Z(406986),capitalRow.PB)as TP1DDeclarationFormulaire_TP1DTP_80
;form=URX(form,MXM.Z(406995),capitalRow.ZB)as TP1DDeclarationFormulaire_TP1DTP_80;form.U470Specified=true;form.U471Specified=true;}
// Same rule for the second block, with SB, HB and UB.
if(ZHX(capitalRow.HB))if(ZHX(capitalRow.UB)){if(capitalRow.SB!=0)if(Convert.ToString(capitalRow.SB).Length==9)form.U46B=Convert.ToString(capitalRow.SB);
form=URX(form,MXM.Z(407004),capitalRow.HB)as TP1DDeclarationFormulaire_TP1DTP_80;form=URX(form,MXM.Z(407013),capitalRow.UB)as TP1DDeclarationFormulaire_TP1DTP_80;form.U472Specified=true
;form.U473Specified=true;}
// Same rule for the third block, with WB, FB and QB.
if(ZHX(capitalRow.FB))if(ZHX(capitalRow.QB)){if(capitalRow.WB!=0)if(Convert.ToString(capitalRow.WB).Length==9)form.U46C=Convert.ToString(capitalRow.WB);form=URX(form,MXM.Z(407022),capitalRow.FB)
as TP1DDeclarationFormulaire_TP1DTP_80;form=URX(form,MXM.Z(407031),capitalRow.QB)as TP1DDeclarationFormulaire_TP1DTP_80;form.U474Specified=true;form.U475Specified=true;}
// Same rule for the fourth block, with VB, GB and YB.
if(ZHX(capitalRow.GB))if(ZHX(capitalRow.YB)){if(capitalRow.VB!=0)if(Convert.ToString(capitalRow.VB).Length==9)form.U46D=Convert.ToString(capitalRow.VB);form=URX(form,MXM.Z(407040),capitalRow.GB)as TP1DDeclarationFormulaire_TP1DTP_80;
form=URX(form,MXM.Z(407049),capitalRow.YB)as TP1DDeclarationFormulaire_TP1DTP_80;form.U476Specified=true;form.U477Specified=true;}
// With a nonzero credit total, IM takes 1 to 6 from the first of six flags that is set and keeps
// its value if none is. Each pair of parts is then joined with a separator and kept only when the
// result is exactly 16 characters; otherwise it is cleared.
if(creditRow!=null)if(ZHX(creditRow.OM)){if(WUX(creditRow,MXM.Z(407058)))creditRow.IM=1
;else if(WUX(creditRow,MXM.Z(407067)))creditRow.IM=2;else if(WUX(creditRow,MXM.Z(407080)))creditRow.IM=3;else if(WUX(creditRow,MXM.Z(407089)))creditRow.IM=4;else if(WUX(creditRow,MXM.Z(407098)))creditRow.IM=5;
else if(WUX(creditRow,MXM.Z(407107)))creditRow.IM=6;if(!creditRow.MH())if(!creditRow.BH()){creditRow.BM=creditRow.WX+MXM.Z(17770)+creditRow.IX;if(creditRow.BM.Length!=16)creditRow.BM="";}if(!creditRow.DH())if(!creditRow.TH()){creditRow.HM=creditRow.CX+MXM.Z(17770)+creditRow.DX;
if(creditRow.HM.Length!=16)creditRow.HM="";}if(!creditRow.LU()&&!creditRow.YU()){creditRow.UM=creditRow.OP+MXM.Z(17770)+creditRow.BP;if(creditRow.UM.Length!=16)creditRow.UM="";}if(!creditRow.RS())if(!creditRow.QS()){creditRow.SM=creditRow.GP+MXM.Z(17770)+creditRow.LP;
if(creditRow.SM.Length!=16)creditRow.SM="";}if(!creditRow.OR())if(!creditRow.HR()){creditRow.RM=creditRow.TP+MXM.Z(17770)+creditRow.KZ;if(creditRow.RM.Length!=16)creditRow.RM="";}if(!creditRow.XF())if(!creditRow.ZF()){creditRow.FM=creditRow.SZ+MXM.Z(17770)+creditRow.RZ
;if(creditRow.FM.Length!=16)creditRow.FM="";}if(!creditRow.JF()&&!creditRow.DF()){creditRow.QM=creditRow.YZ+MXM.Z(17770)+creditRow.VZ;if(creditRow.QM.Length!=16)creditRow.QM="";}if(!creditRow.GQ())if(!creditRow.AQ()){creditRow.WM=creditRow.XM+MXM.Z(17770)+creditRow.PM;
// The supplement's five pairs follow the same 16-character rule and run only when creditRow's
// total is nonzero. U50 is 2 when OX lies strictly between 0 and 100, else 1. A fresh
// Informations_financieres is turned into an XmlDocument so elements can be appended to its root.
if(creditRow.WM.Length!=16)creditRow.WM="";}}if(creditSupplementRow!=null)if(ZHX(creditRow.OM)){if(!creditSupplementRow.KZ()&&!creditSupplementRow.PZ()){creditSupplementRow.ZP=creditSupplementRow.Q+MXM.Z(17770)+creditSupplementRow.W;if(creditSupplementRow.ZP.Length!=16)creditSupplementRow.ZP="";}if(!creditSupplementRow.VZ())
if(!creditSupplementRow.NZ()){creditSupplementRow.MP=creditSupplementRow.T+MXM.Z(17770)+creditSupplementRow.KX;if(creditSupplementRow.MP.Length!=16)creditSupplementRow.MP="";}if(!creditSupplementRow.QM()&&!creditSupplementRow.IM()){creditSupplementRow.OP=creditSupplementRow.UX+MXM.Z(17770)+creditSupplementRow.SX;if(creditSupplementRow.OP.Length!=16)creditSupplementRow.OP="";
}if(!creditSupplementRow.MO())if(!creditSupplementRow.BO()){creditSupplementRow.BP=creditSupplementRow.AX+MXM.Z(17770)+creditSupplementRow.YX;if(creditSupplementRow.BP.Length!=16)creditSupplementRow.BP="";}if(!creditSupplementRow.DO()&&!creditSupplementRow.TO()){creditSupplementRow.HP=creditSupplementRow.KP+MXM.Z(17770)+creditSupplementRow.XP;if(creditSupplementRow.HP.Length!=16)creditSupplementRow.HP="";
}}int ownershipCode=1;if(identificationRow.OX>0d)if(identificationRow.OX<100d)ownershipCode=2;form.U50=Convert.ToString(ownershipCode);TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres financialData=new TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres
();form.Informations_financieres=financialData;QCNetfileDS netfile=PV.LNX;System.Xml.XmlDocument document=KV.RRX(FRX(form.Informations_financieres));System.Xml.XmlElement root=document.DocumentElement;double amount=0d;
// Each TP80 definition row needs non-empty table and field columns. Its kind comes from the
// MXM.Z(22414) column or, when that is empty, from MXM.Z(22425); rows with neither are skipped.
int code=0;foreach(DataRow fieldRow in netfile.TP80.Rows){if(fieldRow.IsNull(MXM.Z(3691)))continue;if(fieldRow.IsNull(MXM.Z(3635)))continue;if(fieldRow[MXM.Z(3691)].ToString().Length==0||fieldRow[MXM.Z(3635)].ToString().Length==0)
continue;string kind="";if(!fieldRow.IsNull(MXM.Z(22414))&&fieldRow[MXM.Z(22414)].ToString().Length!=0)kind=fieldRow[MXM.Z(22414)].ToString();
else{if(fieldRow.IsNull(MXM.Z(22425))||fieldRow[MXM.Z(22425)].ToString().Length==0)continue;kind=fieldRow[MXM.Z(22425)].ToString();}
// Integer kinds are written as the PHX code, and a code of 0 adds no element.
if(kind==MXM.Z(22436)||kind==MXM.Z(5195)||kind==MXM.Z(405866)){code=PHX((string)fieldRow[MXM.Z(3691)],(string)fieldRow[MXM.Z(3635)],HD);if(code==0)continue;System.Xml.XmlNode node=document.CreateElement((string)fieldRow[MXM.Z(22403)]);
node.InnerText=Convert.ToString(code);root.AppendChild(node);}
else if(kind==MXM.Z(407118)){amount=KHX((string)fieldRow[MXM.Z(3691)],(string)fieldRow[MXM.Z(3635)],HD);
if(HHX(amount,10.1))code=101;else if(HHX(amount,8.1))code=81;else code=(int)amount;if(code==0)continue;System.Xml.XmlNode node=document.CreateElement((string)fieldRow[MXM.Z(22403)]);
node.InnerText=Convert.ToString(code);root.AppendChild(node);}
else if(kind==MXM.Z(3651)||kind==MXM.Z(22446)){amount=KHX((string)fieldRow[MXM.Z(3691)],(string)fieldRow[MXM.Z(3635)],HD);amount=System.Math.Round(amount,2,
System.MidpointRounding.AwayFromZero);if(!ZHX(amount)||!(amount>0.009)&&!(amount<-0.009))continue;System.Xml.XmlNode node=document.CreateElement((string)fieldRow[MXM.Z(22403)]);node.InnerText=string.Format(MXM.Z(6090),amount)
;root.AppendChild(node);}
else if(kind==MXM.Z(498)){if(!WUX((string)fieldRow[MXM.Z(3691)],(string)fieldRow[MXM.Z(3635)],HD))continue;System.Xml.XmlNode node=document.CreateElement((string)fieldRow[MXM.Z(22403)])
;node.InnerText=MXM.Z(498);root.AppendChild(node);}
else if(kind==MXM.Z(8890)||kind==MXM.Z(15695)||kind==MXM.Z(22451)||kind==MXM.Z(22472)||kind==MXM.Z(22479)||kind==MXM.Z(22499)){text=XHX((string)fieldRow[MXM.Z(3691)],(string)fieldRow[MXM.Z(3635)],HD);if(text.Length!=0)
{System.Xml.XmlNode node=document.CreateElement((string)fieldRow[MXM.Z(22403)]);node.InnerText=text.Trim();root.AppendChild(node);}}}form.Informations_financieres=SRX(document,new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres)))
as TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres;return form;}
/// <summary>
/// Appends this instance's messages to the base list. The section label numbers the instance from 1
/// within its mode, so HD 7 under QOP gives 2.
/// </summary>
protected override StringCollection YE{get{StringCollection messages=base.YE;
string section="";if(FOP)section=MXM.Z(407123)+(HD+1).ToString()+MXM.Z(407132);else if(QOP)section=MXM.Z(407135)+(HD-6+1).ToString()+MXM.Z(407132);else if(WOP)section=MXM.Z(407146)+(HD-12+1).ToString()+
MXM.Z(407132);if(ZHX(homeOfficeRow.M))if(OHX(homeOfficeRow.O))if(!HHX(LOP,1d)){messages.Add(YZZ.S(LZZ.PROF_HM1));}if(ZHX(homeOfficeRow.A))if(OHX(homeOfficeRow.V))if(!HHX(LOP,1d))messages.Add(YZZ.S(LZZ.PROF_HM2));
// Address checks require both street lines to be non-empty, one code of exactly 2 characters and
// another of exactly 6.
if(XHX(identificationRow,MXM.Z(15649)).Length==0)messages.Add(YZZ.S(LZZ.PROF_PROD));if(XHX(identificationRow,MXM.Z(406894)).Length==0){messages.Add(YZZ.R(LZZ.PROF_ADDR1,MXM.Z(407157)+section+MXM.Z(2289)));
}if(XHX(identificationRow,MXM.Z(406905)).Length==0){messages.Add(YZZ.R(LZZ.PROF_ADDR2,MXM.Z(407157)+section+MXM.Z(2289)));}if(XHX(identificationRow,MXM.Z(405706)).Length!=2){messages.Add(YZZ.R(LZZ.PROF_ADDR3,MXM.Z(407157)+section+MXM.Z(2289)));
}if(XHX(identificationRow,MXM.Z(405717)).Length!=6)messages.Add(YZZ.R(LZZ.PROF_ADDR4,MXM.Z(407157)+section+MXM.Z(2289)));if(!capitalRow.QV())if(capitalRow.OB!=0)if(!VHX(capitalRow.OB))messages.Add(YZZ.Q(LZZ.SIN_NOT_VALID2,Convert.ToString(capitalRow.OB),MXM.Z(407157)+section+MXM.Z(2289)));
// Each of OB, SB, WB and VB is checked with VHX only when its guard passes and it is nonzero.
if(!capitalRow.NV()&&capitalRow.SB!=0)if(!VHX(capitalRow.SB)){messages.Add(YZZ.Q(LZZ.SIN_NOT_VALID2,Convert.ToString(capitalRow.SB),MXM.Z(407157)+section+MXM.Z(2289)));}if(!capitalRow.ZJ())if(capitalRow.WB!=0)
if(!VHX(capitalRow.WB)){messages.Add(YZZ.Q(LZZ.SIN_NOT_VALID2,Convert.ToString(capitalRow.WB),MXM.Z(407157)+section+MXM.Z(2289)));}if(!capitalRow.FJ()&&capitalRow.VB!=0)if(!VHX(capitalRow.VB))messages.Add(YZZ.Q(LZZ.SIN_NOT_VALID2,Convert.ToString(capitalRow.VB),
MXM.Z(407157)+section+MXM.Z(2289)));return messages;}}
/// <summary>
/// Clears every KEY80 row: Z and M are set directly, then every column receives 0d, 0 or an empty
/// string through the engine's TM, chosen by its data type.
/// </summary>
public static void IPP(){NTZ engine=UTZ.FP;TaxQCDataRep rep=UTZ.FP.OP as TaxQCDataRep;
for(int rowIndex=0;rowIndex<rep.KEY80.Rows.Count;rowIndex++){TaxQCDataRep.VUZ keyRow=rep.KEY80.Rows[rowIndex]as TaxQCDataRep.VUZ;keyRow.Z=0;keyRow.M=0;
foreach(DataColumn column in rep.KEY80.Columns){if(column.DataType==typeof(double))engine.TM(rep.KEY80,column.ColumnName,rowIndex,0d);else if(column.DataType==typeof(int)){
engine.TM(rep.KEY80,column.ColumnName,rowIndex,0);}else engine.TM(rep.KEY80,column.ColumnName,rowIndex,"");}}}
/// <summary>
/// True when the credit row for index has OM outside ±0.0001. row stays null only when the table is
/// empty, and then the result is false.
/// </summary>
public static bool QPP(int index){TaxQCDataRep rep=UTZ.FP.OP as TaxQCDataRep;TaxQCDataRep.CFZ row=null;
foreach(DataRow candidate in rep.TP1086_23_12_p.Rows){row=candidate as TaxQCDataRep.CFZ;if(row.Z==index)break;}return row!=null&&(!(row.OM>-0.0001)||!(row.OM<0.0001));}
/// <summary>
/// Same test on the sum of the supplement row's five amounts; an empty table gives a total of 0 and
/// so false.
/// </summary>
public static bool WPP(int index){TaxQCDataRep rep=UTZ.FP.OP as TaxQCDataRep;
TaxQCDataRep.EFZ row=null;foreach(DataRow candidate in rep.TP1086_23_12A_p.Rows){row=candidate as TaxQCDataRep.EFZ;if(row.Z==index)break;}double total=0d;if(row!=null)total=row.L+row.XX+row.RX+row.VX+row.PP;return!(total>-0.0001)||!(total<
0.0001);}
/// <summary>
/// Returns false for every index.
/// </summary>
public static bool EPP(int index){return false;}
/// <summary>
/// Writes this instance into KEY80 row index. The MXM.Z(3387) column gets index and MXM.Z(407170)
/// gets identificationRow.P; those two and MXM.Z(3394) are then skipped in the copy.
/// </summary>
public void GPP(int index){A.TM(dataRep.KEY80,MXM.Z(3387),index,index);A.TM(dataRep.KEY80,MXM.Z(407170),index,identificationRow.P);DataRow keyRow=dataRep.KEY80.Rows[index]
;foreach(DataColumn column in dataRep.KEY80.Columns){if(column.ColumnName.Equals(MXM.Z(3387)))continue;if(column.ColumnName.Equals(MXM.Z(3394)))continue;if(column.ColumnName.Equals(MXM.Z(407170)))continue;
// A column is copied from the first of the identification, income, capital and home-office rows
// whose table contains it, in that order. Columns found in none are left alone, and null sources
// are written as 0d, 0 or an empty string by type.
DataRow source=null;if(identificationRow.Table.Columns.Contains(column.ColumnName))source=identificationRow;else if(incomeRow.Table.Columns.Contains(column.ColumnName))source=incomeRow;else if(capitalRow.Table.Columns.Contains(column.ColumnName))source=capitalRow;
else if(homeOfficeRow.Table.Columns.Contains(column.ColumnName))source=homeOfficeRow;if(source==null)continue;if(!source.IsNull(column.ColumnName))A.TM(dataRep.KEY80,column.ColumnName,index,source[column.ColumnName]);
else{if(column.DataType==typeof(double))A.TM(dataRep.KEY80,column.ColumnName,index,0d);else if(column.DataType==typeof(int))A.TM(dataRep.KEY80,column.ColumnName,index,0);else A.TM(dataRep.KEY80,column.ColumnName,index,"")
;}}}}}
