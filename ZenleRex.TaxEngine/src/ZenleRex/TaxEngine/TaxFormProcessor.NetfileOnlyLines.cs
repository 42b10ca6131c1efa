/*
 * Derives netfile-only flags and amounts from the return data before output, and counts SFD
 * records across several form processors. ProcessNetfileOnlyLines runs a fixed chain of steps
 * against the data cache and the shared Netfile, userIncome, userNetIncome and userFederalTax
 * objects. Many steps set an indicator to 1 only while it is still zero, so values already entered
 * are kept. Later steps read fields written by earlier ones, so the order of the steps matters.
 * SFDRecordCount polls other processors through engMgr, and the DateIsValid overloads test dates
 * by building a DateTime.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;

namespace ZenleRex.TaxEngine
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Each numbered step reads the current cache and writes back straight away, so a step sees
        /// every change made by the steps above it. For example, L313 and L1015 are synced at the
        /// top, L1030 is set in two places, and L5031 and L5034 are topped up at the very end.
        /// </summary>
        public void ProcessNetfileOnlyLines()
        {
            // Worked out once and reused by three later blocks; string.Equals is ordinal and
            // case-sensitive, so "sk" does not match.
            bool isSask = ProvSymbol.Equals("SK");
            // With L101 at exactly zero, L1075, L1076 and L1078 are always cleared, while L1077 is
            // cleared only if schedule 1 L1 and the USERDEP LINE30300 total are also zero.
            if (GetValue("USERNETINCOMETAX", "L101") == 0)            
            {
                SetValue("USERNETINCOMETAX", "L1075", 0);
                SetValue("USERNETINCOMETAX", "L1076", 0);
                if (GetValue("USERTAXSCHEDULE1", "L1") == 0)
                {
                    if (GetMultiValue("USERDEP", "LINE30300") == 0)
                    {
                        SetValue("USERNETINCOMETAX", "L1077", 0);
                    }
                }

                SetValue("USERNETINCOMETAX", "L1078", 0);
            }

            // KEYQCF1 is forced to 1 only while it is zero, so any nonzero value already there,
            // even one other than 1, stays.
            if (GetValue("USERINFO", "RETTYPE") != 0 || GetValue("USERINFO", "FYEARSTART") != 0)
            {
                if (GetValue("USERINFO", "KEYQCF1") == 0)
                {
                    SetValue("USERINFO", "KEYQCF1", 1);
                }
            }


            if (isSask)
            {
                // LineR is rebuilt from zero on each pass, so running this again does not pile up;
                // a null part counts as nothing, e.g. R1 = 100 with R2 null gives LineR = 100.
                foreach (TaxDataRep.RL1Row taxDataRepRl1Row in engMgr.DataCache.RL1.Rows)
                {
                    taxDataRepRl1Row.LineR = 0;
                    if (!taxDataRepRl1Row.IsLineR1Null())
                        taxDataRepRl1Row.LineR += taxDataRepRl1Row.LineR1;
                    if (!taxDataRepRl1Row.IsLineR2Null())
                        taxDataRepRl1Row.LineR += taxDataRepRl1Row.LineR2;
                }
                // KEYQSE is cleared only when it is exactly 1 and the return has no
                // self-employment; other values are left as they are.
                if (!HasSelfEmploymentN)
                    if (DblEqual(GetValue("USER", "KEYQSE"), 1))
                        SetValue("USER", "KEYQSE", 0);
            }

            // The same condition guards this block and the next one; here L313 is set from _388,
            // and the next block can then use that new L313 to set L1015.
            if (IsMariedNo5522 || (engMgr.IsChecked("USEREFILE", "_5522Q1") && !engMgr.IsChecked("USEREFILE", "_5522Q2")))
            {
                if (NzeroDol(GetValue("USERPROVINCIAL", "_388")) && ZeroDol(GetValue("USERPROVINCIAL", "L313")))
                    SetValue("USERPROVINCIAL", "L313", 1);
            }

            if (IsMariedNo5522 || (engMgr.IsChecked("USEREFILE", "_5522Q1") && !engMgr.IsChecked("USEREFILE", "_5522Q2")))
            {
                if ((NzeroDol(GetValue("USEP479", "L313")) || NzeroDol(GetValue("USERPROVINCIAL", "_388"))) &&
                    ZeroDol(GetValue("USEP479", "L1015")))
                    SetValue("USEP479", "L1015", 1);
            }

            // These two mirrored steps leave L1015 and L313 both nonzero or both zero: whichever
            // one is nonzero forces the other to 1.
            if (NzeroDol(GetValue("USEP479", "L1015")) && ZeroDol(GetValue("USERPROVINCIAL", "L313")))
                SetValue("USERPROVINCIAL", "L313", 1);

            if (NzeroDol(GetValue("USERPROVINCIAL", "L313")) && ZeroDol(GetValue("USEP479", "L1015")))
                SetValue("USEP479", "L1015", 1);

            // Used only inside the L5345 block below.
            double LineL6S, LineLLS;
            // When not married, the spouse amounts L5263, L5267 and L5368N are zeroed in one
            // chained assignment; otherwise L5368N copies L5368.
            if (!IsMaried)
            {
                userIncome.L5263 = userIncome.L5267 = Netfile.L5368N = 0;
            }
            else
            {
                Netfile.L5368N = Netfile.L5368;
            }

            // L5345 is filled only while it and L5347 are zero and every listed income line is
            // zero with Line437 nonzero, so a nonzero L5345 is never overwritten here.
            if (Nzero(userTaxResult.Line437) && Zero(userIncome.Line101) && Zero(userIncome.Line113) &&
                Zero(userIncome.Line114) && Zero(userIncome.Line115) && Zero(userIncome.Line116) &&
                Zero(userIncome.Line119) && Zero(userIncome.Line129) && Zero(Netfile.L5345) && Zero(Netfile.L5347))
            {
                LineL6S = 0;
                // The L130 parts are added only when the matching slip totals exist, e.g. L130 =
                // 500 with a T4RIF L131 amount and no T4A L118 gives 500 plus the result of
                // Sub(T4A L016 total, SIN_1).
                if (Nzero(GetMultiValue(engMgr.DataCache.UserT4RIF, "L131")))
                {
                    LineL6S += GetValue(engMgr.DataCache.UserT1Line130, "L130");
                }
                if (Nzero(GetMultiValue(engMgr.DataCache.UserT4A, "L118")))
                {
                    LineL6S += GetValue(engMgr.DataCache.UserT1Line130, "L130_1");
                }
                LineLLS = GetMultiValue(engMgr.DataCache.UserT4A, "L016");
                LineLLS = Sub(LineLLS, GetValue(engMgr.DataCache.UserT1Line104, "SIN_1"));
                LineL6S += LineLLS;
                Netfile.L5345 = LineL6S;
            }

            // L438_1 becomes 1 only for a married filer with _5522Q2 and _5522Q3 both checked and
            // L438_1 still zero.
            if (IsMaried && IsChecked("USERTAXRESULT", "_5522Q2") && ZeroDol(GetValue("USERTAXRESULT", "L438_1")))
            {
                if (IsChecked("USERTAXRESULT", "_5522Q3"))
                    SetValue("USERTAXRESULT", "L438_1", 1);
            }

            // For example, Line122 = -50 sets L1022; a negative Line141 counts only when L5507 is
            // positive.
            if (ZeroDol(GetValue("USERNETINCOMETAX", "L1022")) &&
                (userIncome.Line122 < 0 ||
                 (userIncome.Line141 < 0 && Netfile.L5507 > 0)))
            {
                SetValue("USERNETINCOMETAX", "L1022", 1);
            }

            // L1016 is set by a negative Line126, or by a nonzero Line160 while Line126 is zero.
            if (ZeroDol(GetValue("USERNETINCOMETAX", "L1016")) &&
                (userIncome.Line126 < 0 || (NzeroDol(userIncome.Line160) && ZeroDol(userIncome.Line126))))
                SetValue("USERNETINCOMETAX", "L1016", 1);

            // Both _4010 and L1030 are set here; the L1030 steps further down can set it again on
            // other grounds.
            if (NzeroDol(userNetIncome.Line221) || NzeroDol(Sub(userNetIncome.Line232, IZ)))
            {
                if (ZeroDol(GetValue("USERNETINCOMETAX", "_4010")))
                    SetValue("USERNETINCOMETAX", "_4010", 1);

                if (ZeroDol(GetValue("USERNETINCOMETAX", "L1030")))
                    SetValue("USERNETINCOMETAX", "L1030", 1);
            }

            // The row at rowId must be a T691Row, since the as-cast result is read with no null
            // check.
            TaxDataRep.T691Row row = engMgr.DataCache.T691.Rows[rowId] as TaxDataRep.T691Row;
            // L29 and L6792 must be above 1, while the other lines only need to be above 0; e.g.
            // L29 = 1 with all others 0 gives L6790 = 0.
            row.L6790 = (
                            (row.L29 > 1) ||
                            (row.L30 > 0) || (row.L40 > 0) || (row.L4 > 0)
                            || (row.L7 > 0) ||
                            (row.L11 > 0) || (row.L16 > 0) || (row.L22 > 0) ||
                            (row.L19 > 0) || (row.L21 > 0) || (row.L107 > 0) ||
                            (userTaxableIncome.L6792 > 1)
                        )
                            ? 1
                            : 0;

            // A line equal to exactly 1 does not count; only values above 1 set L6813.
            TaxDataRep.T936Row row936 = engMgr.DataCache.T936.Rows[rowId] as TaxDataRep.T936Row;
            row936.L6813 = ((row936.L5334 > 1) || (row936.L5365 > 1) || (row936.Line6 > 1) || (row936.Line11 > 1) || (row936.Line12 > 1))
                            ? 1
                            : 0;


            // The P copies turn the marker value 0.01 into 1. They are taken before the end of
            // this method may set L5033 or L5034 to 0.01, so they show the values as they stood
            // before this pass.
            Netfile.L5033P = DblEqual(Netfile.L5033, 0.01) ? 1 : Netfile.L5033;
            Netfile.L5034P = DblEqual(Netfile.L5034, 0.01) ? 1 : Netfile.L5034;

            if (NzeroDol(userNetIncome.Line224))
            {
                if (ZeroDol(GetValue("USERNETINCOMETAX", "L1030")))
                    SetValue("USERNETINCOMETAX", "L1030", 1);
            }

            // For example, Line224 = 0, Line232 = 300 and IZ = 100 gives 200 > 0, so L1030 is set.
            if (ZeroDol(GetValue("USERNETINCOMETAX", "L1030")))
            {
                if (userNetIncome.Line224 + userNetIncome.Line232 - IZ > 0)
                    SetValue("USERNETINCOMETAX", "L1030", 1);
            }

            // Uses plain subtraction against IZ, where the step above Line221 uses Sub.
            if (ZeroDol(GetValue("USERNETINCOMETAX", "L101")))
            {
                if (ZeroDol(GetValue("USERNETINCOMETAX", "_4010")))
                {
                    if (userNetIncome.Line232 - IZ > 0)
                        SetValue("USERNETINCOMETAX", "_4010", 1);
                }
            }

            //F151
            TaxDataRep.UserSchedule3Row row151 = engMgr.DataCache.UserSchedule3.Rows[rowId] as TaxDataRep.UserSchedule3Row;

            // Each pair is (106,107), (109,110), (123,124), (136,138), (151,153) and (154,155);
            // the P fields keep the values as entered, before the pair rules below change them.
            if (row151 != null)
            {
                //Save the original entered value
                row151.Line106P = row151.Line106;
                row151.Line107P = row151.Line107;
                row151.Line109P = row151.Line109;
                row151.Line110P = row151.Line110;
                row151.Line123P = row151.Line123;
                row151.Line124P = row151.Line124;
                row151.Line136P = row151.Line136;
                row151.Line138P = row151.Line138;
                row151.Line151P = row151.Line151;
                row151.Line153P = row151.Line153;
                row151.Line154P = row151.Line154;
                row151.Line155P = row151.Line155;

                // First pass: a pair whose first line is at least 1 gets 1 in an empty second
                // line, e.g. Line106 = 3 and Line107 = 0 gives Line107 = 1.
                if (row151.Line106 >= 1)
                    if (ZeroDol(row151.Line107))
                        row151.Line107 = 1;
                if (row151.Line109 >= 1)
                    if (ZeroDol(row151.Line110))
                        row151.Line110 = 1;
                if (row151.Line123 >= 1 && ZeroDol(row151.Line124))
                    row151.Line124 = 1;
                if (row151.Line136 >= 1)
                    if (ZeroDol(row151.Line138))
                        row151.Line138 = 1;
                if (row151.Line151 >= 1)
                    if (ZeroDol(row151.Line153))
                        row151.Line153 = 1;
                if (row151.Line154 >= 1)
                    if (ZeroDol(row151.Line155))
                        row151.Line155 = 1;
                // Reverse pass: an empty first line gets 1 when its partner holds a value, e.g.
                // Line107 = 250 with Line106 = 0 gives Line106 = 1.
                if (ZeroDol(row151.Line106))
                    if (NzeroDol(row151.Line107))
                        row151.Line106 = 1;
                if (ZeroDol(row151.Line109))
                    if (NzeroDol(row151.Line110))
                        row151.Line109 = 1;
                if (ZeroDol(row151.Line123))
                    if (NzeroDol(row151.Line124))
                        row151.Line123 = 1;
                if (ZeroDol(row151.Line136))
                    if (NzeroDol(row151.Line138))
                        row151.Line136 = 1;
                if (ZeroDol(row151.Line151))
                    if (NzeroDol(row151.Line153))
                        row151.Line151 = 1;
                if (ZeroDol(row151.Line154))
                    if (NzeroDol(row151.Line155))
                        row151.Line154 = 1;
            }

            // _485 and _528 are synced both ways, but the tests differ: a negative _528 counts as
            // present when _485 is zero, yet gets replaced by 1 when _485 is set.
            if (GetValue("USERELIGIBILITY", "_485") == 0)
            {
                if (GetValue("USERELIGIBILITY", "_528") != 0)
                {
                    SetValue("USERELIGIBILITY", "_485", 1);
                }
            }
            else
            {
                if (GetValue("USERELIGIBILITY", "_528") <= 0)
                {
                    SetValue("USERELIGIBILITY", "_528", 1);
                }
            }
            
            Netfile.L5522 = F5522;
            // L5344 is rebuilt from zero: 15% of L115 (e.g. 1000 adds 150), then L334, L356,
            // IZmin, the two T4RSP totals, and Sub(Line116, T1032 L115) when Line116 is nonzero.
            Netfile.L5344 = 0;
            if (Nzero(GetValue(engMgr.DataCache.UserT1Line115, "L115")))
                Netfile.L5344 += GetValue(engMgr.DataCache.UserT1Line115, "L115") * 0.15;
            Netfile.L5344 += GetValue(engMgr.DataCache.UserTaxableIncome, "L334");
            Netfile.L5344 += GetValue(engMgr.DataCache.UserFedWorkSheet, "L356");
            Netfile.L5344 += GetValue(engMgr.DataCache.UserFedWorkSheet, "IZmin");
            Netfile.L5344 += GetMultiValue(engMgr.DataCache.UserT4RSP, "L028");
            Netfile.L5344 += GetMultiValue(engMgr.DataCache.UserT4RSP, "L118");
            if (Nzero(userIncome.Line116))
                Netfile.L5344 += Sub(userIncome.Line116, GetValue(engMgr.DataCache.T1032, "L115"));

            // The row at rowId must be a T2209Row; it is used with no null check.
            TaxDataRep.T2209Row T2209 = engMgr.DataCache.T2209.Rows[rowId] as TaxDataRep.T2209Row;

            // For each of the three country slots whose ForIcn amount is zero, that slot's ForTcn
            // amount comes out of L431 and the slot's tax is cleared.
            if (T2209.ForIcn1N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn1N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn1N);
                T2209.ForTcn1N = 0;
            }
            if (T2209.ForIcn2N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn2N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn2N);
                T2209.ForTcn2N = 0;
            }
            if (T2209.ForIcn3N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn3N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn3N);
                T2209.ForTcn3N = 0;
            }
            // With L433 at zero, all three slots and L431 are cleared together.
            if (T2209.L433 == 0)
            {
                T2209.ForIcn3N = T2209.ForIcn2N = T2209.ForIcn1N = 0;
                T2209.ForTcn3N = T2209.ForTcn2N = T2209.ForTcn1N = 0;
                T2209.L431 = 0;
            }
            // Each business slot adds the T3 amounts for its index to the entered values; a slot
            // keeps its income only while its tax is nonzero, and its tax only while its income is
            // nonzero.
            T2209.ForBIcn1N = T2209.ForBIcn1 + GetT3ValueForCountry("", 0);
            T2209.ForBTcn1N = T2209.ForBTcn1 + GetT3ValueForCountry("L34900", 0);
            if (Zero(T2209.ForBTcn1N)) T2209.ForBIcn1N = 0;

            if (T2209.ForBIcn1N == 0)
            {
                T2209.ForBTcn1N = 0;
            }
            T2209.ForBIcn2N = T2209.ForBIcn2 + GetT3ValueForCountry("", 1);
            T2209.ForBTcn2N = T2209.ForBTcn2 + GetT3ValueForCountry("L34900", 1);
            if (Zero(T2209.ForBTcn2N)) T2209.ForBIcn2N = 0;

            if (T2209.ForBIcn2N == 0)
            {
                T2209.ForBTcn2N = 0;
            }
            T2209.ForBIcn3N = T2209.ForBIcn3 + GetT3ValueForCountry("", 2);
            T2209.ForBTcn3N = T2209.ForBTcn3 + GetT3ValueForCountry("L34900", 2);
            if (Zero(T2209.ForBTcn3N)) T2209.ForBIcn3N = 0;

            if (T2209.ForBIcn3N == 0)
            {
                T2209.ForBTcn3N = 0;
            }
            // Each income amount is cast to int before summing, which drops fractions, e.g. 100.7
            // + 50.6 gives 150; L434 sums the tax amounts with no truncation.
            T2209.L439 = (int)T2209.ForBIcn1N + (int)T2209.ForBIcn2N + (int)T2209.ForBIcn3N;
            T2209.L434 = T2209.ForBTcn1N + T2209.ForBTcn2N + T2209.ForBTcn3N;

            Netfile.L6089 = Line6089;

            // Reset first so that L9907 stays 0 unless the condition below holds.
            Netfile.L9907 = 0;

            // USERRETURNINFO must have at least one row, since Rows[0] is read directly.
            string deathInYear = engMgr.FindTable("USERRETURNINFO").Rows[0]["KEYQDY"].ToString();
            if (!ZeroDol(userIncome.Line115))
            {
                // Needs a nonzero Line115, plus one of: age 65 or over, bankruptcy, or KEYQDY
                // equal to "2". The total uses the field names exactly as they stand.
                if (UserAge() >= 65 || engMgr.IsBankrupt || deathInYear.Equals("2"))
                {
                    Netfile.L9907 = GetMultiValue("USERDEP", "L3false") + GetMultiValue("USERDEP", "LINE31217") +
                                    GetMultiValue("USERFTC", "L1") + GetMultiValue("USERRETURNINFO", "_1double035") +
                                    GetMultiValue("USERRETURNINFO", "L028");
                }
            }

            // L9917 is 1 only at age 65 or over with Line113 zero; in every other case it is 0.
            if (UserAge() >= 65)
            {
                if (ZeroDol(userIncome.Line113))
                    Netfile.L9917 = 1;
                else Netfile.L9917 = 0;
            }
            else Netfile.L9917 = 0;

            // _5522Q1 checked without Q2 takes priority; the _STH branch is tried only when that
            // test fails.
            Netfile.L5773 = 0;
            if (engMgr.IsChecked("USEREFILE", "_5522Q1") && !engMgr.IsChecked("USEREFILE", "_5522Q2"))
            {
                Netfile.L5773 = 1;
            }
            else if (engMgr.IsChecked("USEREFILE", "_STH"))
            {
                string DateRedesigned = engMgr.GetData("USERINFO", "KEYQZPCODE").ToString();
                // Expects an eight-character yyyymmdd value. All three pieces are converted, so a
                // non-digit in any of them throws FormatException. For example, "20230415" gives
                // L5773 = 1.
                if (DateRedesigned.Length == 8) //if empty string ,security question not answered...do nothing
                {
                    int month = Convert.ToInt32(DateRedesigned.Substring(4, 2));
                    int day = Convert.ToInt32(DateRedesigned.Substring(6, 2));
                    if (Convert.ToInt32(DateRedesigned.Substring(0, 4)) == 2023)
                    {
                        Netfile.L5773 = 1;
                    }
                }
            }

            // With Line214 zero, these answers are cleared; the USEREFILE fields get a double 0d
            // and the USERSP fields get an int 0.
            if (Zero(userNetIncome.Line214))
            {
                engMgr.SetData("USERSP", "KEYQCF28", 0);
                engMgr.SetData("USEREFILE", "KEYQ_583", 0d);
                engMgr.SetData("USERSP", "KEYQCFE1", 0);
                engMgr.SetData("USERSP", "KEYQCFD1", 0);
                engMgr.SetData("USEREFILE", "KEYQ_583_3", 0d);
                engMgr.SetData("USEREFILE", "KEYQ_583_4", 0d);
                engMgr.SetData("USERSP", "KEYQ_623", 0);
                engMgr.SetData("USERSP", "KEYQ_625", 0);
                engMgr.SetData("USERSP", "KEYQ_625_1", 0);
                engMgr.SetData("USERSP", "KEYQ_625_2", 0);
                engMgr.SetData("USERSP", "KEYQ_625_3", 0);
            }

            Netfile.L5031 = 0;

            // L5031 takes Line308 and L308 is cleared, so the amount is carried in only one of the
            // two fields.
            if (isSask || Nzero(GetMultiValue("USERDEP", "L430")))
            {
                Netfile.L5031 = userFederalTax.Line308;
                Netfile.L308 = 0;

                // In Saskatchewan, a zero L5031 with a nonzero L1469 becomes 0.1, a different
                // marker from the 0.01 used at the end of this method.
                if (isSask)
                {
                    double P479L10 = GetValue("USEP479", "L1469");
                    if (Zero(Netfile.L5031) && Nzero(P479L10))
                        Netfile.L5031 = 0.1;
                }
            }

            Netfile.L310 = userFederalTax.Line310;
            Netfile.L5032 = 0;

            // In Saskatchewan a nonzero Line310 moves to L5032 and L310 is cleared, so only one of
            // the two holds it.
            if (isSask)
            {
                if (Nzero(userFederalTax.Line310))
                {
                    Netfile.L5032 = userFederalTax.Line310;
                    Netfile.L310 = 0;
                }
            }

            // L9922 is 1 only when Line207 is nonzero and Line206 is zero.
            if (Nzero(userNetIncome.Line207))
            {
                if (Zero(userNetIncome.Line206))
                    Netfile.L9922 = 1;
                else Netfile.L9922 = 0;
            }
            else Netfile.L9922 = 0;

            // Anything below 0.0299, negative amounts included, becomes 0.
            if (DblLess(userNetIncome.Line222, 0.0299))
                userNetIncome.Line222 = 0;

            Netfile.L9914 = 0;
            if (ProvSymbol.Equals("NL"))
            {
                if (Nzero(P479.Line18))
                {
                    if (Zero(P479.Line19))
                    {
                        Netfile.L9914 = 1;
                    }
                }

                if (engMgr.IsLinkedReturns)
                {
                    TaxDataRep.PS2Row row_PS2 = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
                    if (IsChecked(SP479, "L1017"))
                    {
                        if (Zero(row_PS2.Line9))
                        {
                            if (Zero(userFederalTax.Line326))
                            {
                                row_PS2.Line1 = 
                                row_PS2.Line2 =
                                row_PS2.Line3 =
                                row_PS2.Line4 =
                                row_PS2.Line5 =
                                row_PS2.Line6 =
                                row_PS2.Line7 =
                                row_PS2.Line8 =
                                row_PS2.Line9 = 0;
                            }
                        }
                    }
                }
            }

            if (ProvSymbol.Equals("PE"))
            {
                // L907 "1" gives L6326 = 1 with _9008 zero-padded on the left to nine characters,
                // e.g. "12345" becomes "000012345"; longer values are kept as they are. "3" gives
                // 2, and any other value gives 0, both with an empty L6327.
                if (GetString(P479, "L907").Equals("1"))
                {
                    Netfile.L6326 = 1;
                    Netfile.L6327 = GetString(P479, "_9008");
                    while (Netfile.L6327.Length < 9)
                    {
                        Netfile.L6327 = "0" + Netfile.L6327;
                    }

                    Netfile.L6327 = Netfile.L6327;
                }
                else if (GetString(P479, "L907").Equals("3"))
                {
                    Netfile.L6326 = 2;
                    Netfile.L6327 = "";
                }
                else
                {
                    Netfile.L6326 = 0;
                    Netfile.L6327 = "";
                }

                // This PE-only step clears Line466 when Line465 is zero.
                if (Zero(userTaxResult.Line465)) userTaxResult.Line466 = 0;
            }

            Netfile.L8001 = 0;
            // L8001 is set only for a married NB filer with P479 Line8 nonzero and Line11 zero.
            if (ProvSymbol.Equals("NB") && IsMaried)
            {
                if (Nzero(P479.Line8))
                {
                    if (Zero(P479.Line11))
                    {
                        Netfile.L8001 = 1;
                    }
                }
            }

            // Line410 is capped at Line406 only when T691 L101 is zero; otherwise a larger Line410
            // stays.
            if (userNetFederalTax.Line410 > userNetFederalTax.Line406)
            {
                if (Zero(GetValue(engMgr.DataCache.T691, "L101")))
                    userNetFederalTax.Line410 = userNetFederalTax.Line406;
            }

            Netfile.L5351 = GetMultiValue("USERINTONT5", "L028") + userNetIncome.Line232_7;

            // L5330 ends as 0, 1 or 2. A row that qualifies for 2 wins over earlier or later rows,
            // because 1 is written only while L5330 is still 0.
            Netfile.L5330 = 0;
            DataTable dtT5013 = engMgr.FindTable("USER5013");
            if (NzeroDol(userIncome.Line122))
            {
                if (dtT5013 != null)
                {
                    // The loop runs over the USER5013 row count but reads DataCache.T5013 by the
                    // same index. An exception for a row, such as an index past the T5013 rows,
                    // skips only that row.
                    for (int i = 0; i < dtT5013.Rows.Count; i++)
                    {
                        try
                        {
                            TaxDataRep.T5013Row row5013 = engMgr.DataCache.T5013.Rows[i] as TaxDataRep.T5013Row;
                            if ((!row5013.IsLine3Null() && row5013.Line3.Length != 0) ||
                                (Zero(row5013.Line20) && Zero(row5013.Line20_1) && Zero(row5013.Line21) &&
                                 Zero(row5013.Line22) && Zero(row5013.Line35) && Zero(row5013.Line37) &&
                                 Zero(row5013.Line41) && Zero(row5013.Line43)))
                            {
                                if (Netfile.L5330 == 0)
                                    Netfile.L5330 = 1;
                            }
                            else if ((row5013.IsLine3Null() || row5013.Line3.Length == 0) &&
                                     (Nzero(row5013.Line20) || Nzero(row5013.Line20_1) || Nzero(row5013.Line21) ||
                                      Nzero(row5013.Line22) || Nzero(row5013.Line35) || Nzero(row5013.Line37) ||
                                      Nzero(row5013.Line41) || Nzero(row5013.Line43)))
                            {
                                Netfile.L5330 = 2;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            
            // Because && binds tighter than ||, the first test reads as (L5548 zero and Line101
            // nonzero), or T1212 L1 nonzero, or L5347 nonzero.
            if (Zero(Netfile.L5549))
            {
                if (Zero(Netfile.L5548) && Nzero(userIncome.Line101) ||  Nzero(GetValue(engMgr.DataCache.T1212, "L1")) || Nzero(Netfile.L5347))
                {
                  Netfile.L5549 = 1;
                  if (Zero(Netfile.L5034)) Netfile.L5034 = 0.01;   
                }
                DataRowCollection rows = GetRows("USERDEP");
                double taxableIncome = 0;

                foreach (DataRow dr in rows)
                {
                    double taxPayable = Convert.ToDouble(dr["L430"]);
                    bool outOfProvince = !ProvicialSymbol(dr["PRV"].ToString()).Equals("SK");// Not saskatchewan
                    if (NzeroDol(taxPayable))
                    {
                        if (outOfProvince)
                        {
                            Netfile.L5549 = 1;
                            if (Zero(Netfile.L5034))
                            {
                                Netfile.L5034 = 0.01;
                            }
                            break;
                        }
                        else if (Zero(Netfile.L5548) || Netfile.L5548 == 1)
                        {
                            taxableIncome += taxPayable;
                        }
                    }
                }

                if (Nzero(taxableIncome))
                    Netfile.L5548 = taxableIncome;
                
            }

            // A value of exactly 1 in L5548 is treated apart from real amounts. Only other nonzero
            // amounts give L5033 the 0.01 marker, and only then is a zero L5031 also set to 0.01.
            if (Nzero(Netfile.L5548))
            {
                if (Netfile.L5548 != 1)
                {
                    if (Zero(Netfile.L5033))
                    {
                        Netfile.L5033 = 0.01;
                        if (Zero(Netfile.L5031))
                            Netfile.L5031 = 0.01;
                    }
                }
            }

            if (Nzero(Netfile.L5549))
            {
                if (Zero(Netfile.L5034))
                {
                    Netfile.L5034 = 0.01;
                }
            }
        }

        /// <summary>
        /// Returns false here; a processor type that overrides it reports its own records, and
        /// ShouldPrint and SFDRecordCount both read it.
        /// </summary>
        public virtual bool HasSFDRecords
        {
            get { return false; }
        }

        public bool ShouldPrint
        {
            get { return HasSFDRecords; }
        }

        /// <summary>
        /// Returns 0 here; SFDRecordCount adds whatever an override returns for each USER5013 row
        /// index.
        /// </summary>
        protected virtual int T5013HasSFDRecords(int rowIdx) 
        {
            return 0; 
        }




        /// <summary>
        /// Adds one for each source that has records: the T777S row, each T5013 row's count, T2125
        /// slots 0 to 29, USERCOR 0 to 5, T2124 slot 0, USER9209 up to T776COUNT, USERQPP 0 to 2,
        /// and up to three TL2 rows. A null processor is skipped. Here the USER5013 table must
        /// exist, since dt.Rows is read directly.
        /// </summary>
        int SFDRecordCount
        {
            get
            {
                int count = 0;

                TaxDataRep.T777SRow row = engMgr.DataCache.T777S.Rows[rowId] as TaxDataRep.T777SRow;
                if (Nzero(row.L9939) || Nzero(row.L9368))
                {
                    count++;
                }

                DataTable dt = engMgr.FindTable("USER5013");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    count = count + T5013HasSFDRecords(i);
                }

                TaxFormProcessor proc;
                for (int i = 0; i < 30; i++)
                {
                    proc = engMgr.GetProcessor("T2125", i);
                    if (proc != null)
                    {
                        if (proc.HasSFDRecords)
                        {
                            count++;
                        }
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    proc = engMgr.GetProcessor("USERCOR", i);
                    if (proc != null && proc.HasSFDRecords)
                    {
                        count++;
                    }
                }

                proc = engMgr.GetProcessor("T2124", 0);
                if (proc != null)
                {
                    if (proc.HasSFDRecords)
                    {
                        count++;
                    }
                }

                for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
                {
                    proc = engMgr.GetProcessor("USER9209", i);
                    if (proc != null)
                    {
                        if (proc.HasSFDRecords)
                        {
                            count++;
                        }
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    proc = engMgr.GetProcessor("USERQPP", i);
                    if (proc != null && proc.HasSFDRecords)
                    {
                        count++;
                    }
                }

                for (int i = 0; i < 3 && i < engMgr.DataCache.TL2.Rows.Count; i++)
                {
                    TaxDataRep.TL2Row row_TL2 = engMgr.DataCache.TL2.Rows[i] as TaxDataRep.TL2Row;
                    if (Nzero(row_TL2.L8523) || Nzero(row_TL2.L9200) || Nzero(row_TL2.L8528))
                    {
                        count++;
                    }
                }

                // A T2091 row counts when L9954 is nonzero, when the L9956 test passes, or when
                // L9955 holds exactly four characters.
                for (int i = 0; i < engMgr.DataCache.T2091.Rows.Count; i++)
                {
                    TaxDataRep.T2091Row row_2091 = engMgr.DataCache.T2091.Rows[i] as TaxDataRep.T2091Row;
                    if (row_2091 != null)
                    {
                        if (Nzero(row_2091.L9954) ||
                            !row_2091.L9956.Equals(0) ||
                            (!row_2091.IsL9955Null() && row_2091.L9955.Length == 4))
                        {
                            count++;
                        }
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Works by letting the DateTime constructor throw for impossible parts, e.g. (2023, 2, 29)
        /// gives false and (2024, 2, 29) gives true.
        /// </summary>
        public bool DateIsValid(int year, int month, int day)
        {
            try
            {
                DateTime dt = new DateTime(year, month, day);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Reads yyyymmdd from the first eight characters and ignores anything after them. A string
        /// that is too short fails in Substring, and non-digits fail in Convert.ToInt32; both cases
        /// return false.
        /// </summary>
        public bool DateIsValid(string date)
        {
            try
            {
                int year = Convert.ToInt32(date.Substring(0, 4));
                int month = Convert.ToInt32(date.Substring(4, 2));
                int day = Convert.ToInt32(date.Substring(6, 2));
                DateTime dt = new DateTime(year, month, day);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
