/*
 * Computes, checks and exports one rental property of a return, bound to a single row index that
 * selects the same-numbered row of the HD and ID tables. MJB runs the calculation: it derives
 * per-class amounts, capital cost claims and the income chain on the HD row, and stores the
 * claimed total that LJB reads later. Its remainingDeduction argument lets a caller spread one
 * budget over several properties. RO validates identifying fields. BP, CP and DP export the stored
 * results as carriage-return lines, an XML data object and a single fixed-layout record, and all
 * three walk the shared lineItems table. DJB is a separate static helper that copies one row into
 * the ZGD that RGD.ZB returns.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using SeriousBit.Licensing;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Each instance works on one property row. The static DJB needs no instance and works on any
    /// ZGD and row number.
    /// </summary>
    public class TAD : TPC
    {
        public static int RM = 12;
        /// <summary>
        /// Number of class rows per property. Per-row columns are named by appending 1 through SM,
        /// such as ID3C1 to ID3C6, so every loop over them is 1-based.
        /// </summary>
        protected static int SM = 6;
        /// <summary>
        /// Class codes MJB accepts in the ID3C columns. Positions line up with usedCodes, so each
        /// code is claimed only by the first row that names it. GJB has a rate case for every
        /// entry, and it tests the fractional codes 10.1, 43.1 and 43.2 before truncating.
        /// </summary>
        protected static double[] TM = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52 };
        /// <summary>
        /// HD row at the constructor's index. It holds the property totals MJB computes and the
        /// exporters read.
        /// </summary>
        protected HDB UM;
        /// <summary>
        /// ID row with the same index. It holds the per-class inputs, the derived HT amounts and
        /// the numbered per-row columns.
        /// </summary>
        private IDB detailRow;
        /// <summary>
        /// Also picks the row of the ID table that MJB fetches for the direct LV3Y writes.
        /// </summary>
        protected int WM; //Row Number

        /// <summary>
        /// Read-only view of WM for derived classes.
        /// </summary>
        protected int RN 
            { 
                 get 
                {
                    return WM;
                }
            }

        /// <summary>
        /// Sum of the LV3Y claims from the last MJB run, read by LJB. It stays 0 until MJB gets
        /// past its date checks.
        /// </summary>
        private double claimedCapitalCost = 0;

        /// <summary>
        /// Output lines shared by BP, CP and DP. Each entry holds the line code, the column to read
        /// and a selector. LineItemRow reads the HD row when the selector is LPC.eGL and the ID row
        /// otherwise, so the last six entries come from the detail row. Entries are written in this
        /// order.
        /// </summary>
        private static string[, ] lineItems = {
                                               {"alY", LPC.VM, LPC.eGL},
                                               {"amY", LPC.GL, LPC.eGL},
                                               {"anY", LPC.OL, LPC.eGL},
                                               {"aoY", LPC.KM, LPC.eGL},
                                               {"apY", LPC.HM, LPC.eGL},
                                               {"aqY", LPC.IM, LPC.eGL},
                                               {"arY", LPC.JM, LPC.eGL},
                                               {"asY", LPC.KM, LPC.eGL},
                                               {"atY", LPC.LM, LPC.eGL},
                                               {"auY", LPC.MM, LPC.eGL},
                                               {"avY", LPC.RM, LPC.eGL},
                                               {"awY", LPC.SM, LPC.eGL},
                                               {"axY", LPC.TM, LPC.eGL},
                                               {"ayY", LPC.UM, LPC.eGL},
                                               {"azY", LPC.VM, LPC.eGL},
                                               {"baY", LPC.PM, LPC.eGL},
                                               {"bbY", LPC.WM, LPC.eGL},
                                               {LPC.XM, LPC.GL, LPC.eGL},
                                               {"bdY", LPC.OL, LPC.eGL},
                                               {"beY", LPC.KM, LPC.eGL},
                                               {"bfY", LPC.HM, LPC.eGL},
                                               {"bgY", LPC.IM, LPC.eGL},
                                               {"bhY", LPC.JM, LPC.eGL},
                                               {"biY", LPC.KM, LPC.eGL},
                                               {"bjY", LPC.LM, LPC.eGL},
                                               {"bkY", LPC.MM, LPC.BD},
                                               {"blY", LPC.RM, LPC.BD},
                                               {"bmY", LPC.SM, LPC.BD},
                                               {"bnY", LPC.TM, LPC.BD},
                                               {"boY", LPC.UM, LPC.BD},
                                               {"bpY", LPC.VM, LPC.BD}
                                   };

        /// <summary>
        /// Both rows are taken at rowIndex, so the HD and ID tables must share row order. An ID row
        /// of another type leaves detailRow null through the as cast, and MJB checks for that.
        /// </summary>
        public TAD(ZGD taxReturn, int rowIndex)
            : base(taxReturn)
        {
            UM = N.KD.HD.Rows[rowIndex] as HDB;
            detailRow = N.KD.ID.Rows[rowIndex] as IDB;

            UM.R = LPC.GM;
            WM = rowIndex;
        }

        protected virtual bool IR
        {
            get { return false; }
        }


        /// <summary>
        /// Copies row RN of OBJ into the ZGD that RGD.ZB returns for OBJ.HC, then fills that
        /// object's derived HD columns. Nothing happens unless OBJ.GC is true. The copy runs
        /// between SD(true) and TD(). TD and the LD, or and DW writes sit in finally, so they still
        /// run when a copy step throws and the rest of the copy is skipped.
        /// </summary>
        public static void DJB(ZGD OBJ, int RN)
        {
            // HD columns left out of the copy. Every ID column is copied.
            string[] ColNames = { "RW", "DISPLAYDESC", "LK", "LL", "LM", "LN" };
            ZGD Obj1;
            HDB Obj2;
            IDB Obj3;

            if (OBJ.GC == false)
                return;

            Obj1 = RGD.ZB(OBJ.HC);
            Obj2 = OBJ.KD.HD.Rows[RN] as HDB;
            Obj3 = OBJ.KD.ID.Rows[RN] as IDB;       

            try
            {
                Obj1.SD(true); 

                foreach (DataColumn dc in Obj2.Table.Columns)
                {
                    bool excluded = false;
                    foreach (string s in ColNames)
                    {
                        // string.Equals is an exact, case-sensitive match against the column name.
                        if (s.Equals(dc.ColumnName))
                        {
                            excluded = true;
                        }
                    }

                    if (excluded == false)
                    {
                        Obj1.AE("HD", dc.ColumnName, RN, OBJ.UE("HD", dc.ColumnName, RN));
                    }

                }

                foreach (DataColumn dc in Obj3.Table.Columns)
                {
                    Obj1.AE("ID", dc.ColumnName, RN, OBJ.UE("ID", dc.ColumnName, RN));
                }

                // The copied EX.LM value is matched against four HD fields in turn. Each field is
                // tried only when its paired check (EF, QF, CG, OG) returns false. The first match
                // picks the column prefix; with no match MP stays empty and the block below is
                // skipped.
                string SC = Obj1.SE("EX","LM");
                string MP = "";

                if (!Obj2.EF() && Obj2.S.Equals(SC))
                {
                    MP = "LY";
                }
                else if (!Obj2.QF() && Obj2.Y.Equals(SC))
                {
                    MP = "LZ";
                }
                else if (!Obj2.CG() && Obj2.EB.Equals(SC))
                {
                    MP = "LV";
                }
                else if (!Obj2.OG() && Obj2.KB.Equals(SC))
                {
                    MP = "ME";
                }

                if (MP.Length != 0)
                {
                    // For example, a match on Y gives MP = LZ and fills LYLZUC, LYLZAQ, LYLZEF and
                    // LYLZLM. The first two come from OBJ's EX columns and the last two from
                    // Obj2's B and Q. HD.LM is then read back from LYLZLM.
                    Obj1.AE("HD", "LY" + MP + "UC", RN, OBJ.SE("EX", "LM"));
                    Obj1.AE("HD", "LY" + MP + "AQ", RN, OBJ.SE("EX", "LN"));
                    Obj1.AE("HD", "LY" + MP + "EF", RN, Obj2.B);
                    Obj1.AE("HD", "LY" + MP + "LM", RN, Obj2.Q);
                    Obj1.AE("HD", "LM", RN, Obj1.QE("HD", "LY" + MP + "LM", RN));
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes the SD(true) call made before the copy.
                Obj1.TD();

                // LD becomes LM, a separator, then LN. The separator is a alone when LG is empty
                // and LG wrapped in a on both sides otherwise, so LG x gives axa. MJB builds UM.D
                // by the same rule.
                string STp = Obj1.SE("EX", "LG");
                if (STp.Length == 0)
                {
                    STp = "a";
                }
                else
                {
                    STp = "a" + STp + "a";
                }

                Obj1.AE("HD", "LD", RN, Obj1.SE("EX","LM") + STp + Obj1.SE("EX","LN"));
                Obj1.AE("HD", "or", RN, Obj1.PE("EX","or"));
                Obj1.XD("HD", "DW", RN, LPC.GM);
            }
        }

        private double SafeToDouble(Object Object1)
        {
            try
            {
                return Convert.ToDouble(Object1);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Decides whether half of a row's HT amount goes into ID7F. The row's ID3C code is
        /// truncated to an int, so 10.1 and 43.x count as 10 and 43 and return true. Code 12
        /// returns false only when QS holds for the total against 500.001. Codes 13, 14, 27, 34 and
        /// 52 always return false, and every other code returns true.
        /// </summary>
        protected bool FJB(int i_Rental_info_row, double bl_g_dbl_Total)
        {
            int l_byt_NOIT_code = (int)SafeToDouble(detailRow["ID3C" + i_Rental_info_row]);

            switch (l_byt_NOIT_code)
            {
                case 12:
                    if (QS(bl_g_dbl_Total, 500.001))
                    {
                        return false;
                    }
                    break;
                case 13:
                case 14:
                case 27:
                case 34:
                case 52:
                    return false;
                default:
                    return true;
            }
            // Reached only from code 12 when QS does not hold.
            return true;
        }

        /// <summary>
        /// Gives the percentage rate MJB stores in ID74. The fractional codes are tested with PS
        /// before truncation, because the cast would turn 43.2 into 43 and give 30 instead of 50.
        /// After truncation, 26 gives 5 and 9 gives 25, for example. A code with no case gives 0.
        /// </summary>
        protected double GJB(double l_Row)
        {
            if (PS(l_Row, 10.1) || PS(l_Row, 43.1))
            {
                return 30;
            }

            if (PS(l_Row, 43.2))
            {
                return 50;
            }
            // Truncation, not rounding, so any value from 43 up to 44 falls into case 43.
            int l_Row1 = (int)l_Row;

            switch (l_Row1)
            {
                case 1:
                    return 4;
                case 2:
                case 4:
                    return 6;
                case 26:
                case 3:
                    return 5;
                case 5:
                case 6:
                    return 10;
                case 7:
                    return 15;
                case 8:
                    return 20;
                case 39:
                case 44:
                case 41:
                case 9:
                    return 25;
                case 38:
                case 10:
                case 28:
                case 40:
                case 43:
                case 46:
                    return 30;
                case 11:
                    return 35;
                case 23:
                case 25:
                case 27:
                case 12:
                case 13:
                case 14:
                case 34:
                case 52:
                    // The 100 group covers the codes FJB excludes from the half amount, plus 23
                    // and 25.
                    return 100;
                case 16:
                    return 40;
                case 17:
                    return 8;
                case 18:
                    return 60;
                case 20:
                    return 20;
                case 21:
                case 22:
                case 29:
                    return 50;
                case 30:
                    return 40;
                case 31:
                    return 5;
                case 32:
                    return 10;
                case 42:
                    return 12;
                case 33:
                case 37:
                    return 15;
                case 35:
                    return 7;
                case 45:
                    return 45;
                case 50:
                    return 55;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Writes a column on this instance's row WM through GT. The first argument names the
        /// table.
        /// </summary>
        protected void HJB(string bm_fn_NOIT_Tablename, string bm_fn_NOIT_ColName, double bm_fn_NOIT_iColValue)
        {
            GT(bm_fn_NOIT_Tablename, bm_fn_NOIT_ColName, WM, bm_fn_NOIT_iColValue);
        }

        /// <summary>
        /// Reads a column on row WM through IS.
        /// </summary>
        protected double IJB(string bm_fn_NOIT_Tablename, string bm_fn_NOIT_ColName)
        {
            return IS(bm_fn_NOIT_Tablename, bm_fn_NOIT_ColName, WM);
        }


        /// <summary>
        /// Receives each ID42 or ID71 column name and amount right after it is written. The body
        /// here does nothing.
        /// </summary>
        protected virtual void JR(string l_Str, double l_Dbl) { }
        
        /// <summary>
        /// Adds every amount among ZC, AD, BD, PD, QD and RD whose paired code column equals the
        /// class code. Two pairs naming the same class add together: if NC and DD both hold 8, the
        /// row gets ZC + PD. MJB must compute these amounts before calling this. A code that no
        /// pair names stores 0.
        /// </summary>
        private void SetDepreciationAmount(double l_dbl_Code, int l_Row)
        {
            double l_dbl_dpreciationAmt = 0;

            if (detailRow.NC == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.ZC; }
            if (detailRow.OC == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.AD; }
            if (detailRow.PC == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.BD; }

            if (detailRow.DD == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.PD; }
            if (detailRow.ED == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.QD; }
            if (detailRow.FD == l_dbl_Code) { l_dbl_dpreciationAmt += detailRow.RD; }

            HJB("ID", "ID42" + l_Row, l_dbl_dpreciationAmt);
            JR("ID42" + l_Row, l_dbl_dpreciationAmt);
        }

        /// <summary>
        /// Same pattern for interest. The TD, UD, VD, JE, KE and LE codes pair with FE, GE, HE, VE,
        /// WE and XE, and the sum goes to ID71.
        /// </summary>
        private void SetInterestAmount(double l_dbl_Code, int l_Row)
        {
            double l_dbl_InterestDebtAmt = 0;

            if (detailRow.TD == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.FE; }
            if (detailRow.UD == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.GE; }
            if (detailRow.VD == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.HE; }
            if (detailRow.JE == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.VE; }
            if (detailRow.KE == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.WE; }
            if (detailRow.LE == l_dbl_Code) { l_dbl_InterestDebtAmt += detailRow.XE; }
            HJB("ID", "ID71" + l_Row, l_dbl_InterestDebtAmt);
            JR("ID71" + l_Row, l_dbl_InterestDebtAmt);
        }


        /// <summary>
        /// True when the last MJB claim is positive and UM.UD is negative or passes NS. The claim
        /// is prorated by UM.Q percent only when the C3F flag is set and Q is non-zero, so 1000
        /// with Q 40 becomes 400. Before MJB runs the claim is 0, so the result is false.
        /// </summary>
        public bool LJB
        {
            get
            {
                bool carryForward = JS(UM, "C3F").Equals(LPC.UM);
                double amount = claimedCapitalCost;

                if (UM.Q != 0)
                {
                    if (carryForward == true)
                    {
                        amount = amount * (UM.Q / 100);
                    }
                }


                if (UM.UD < 0 || NS(UM.UD))
                {
                    return (amount > 0);
                }

                return false;
            }
        }


        /// <summary>
        /// Runs MJB with a zero remaining-deduction budget and discards whatever is left of it.
        /// </summary>
        public override string OO()
        {
            double y = 0;
            return MJB(ref y);
            
        }

        /// <summary>
        /// Runs the full property calculation. It returns LPC.eFY on success, an empty string when
        /// a fiscal date fails its check, or LPC.abую when a row is missing. Order matters: the HT
        /// amounts feed the per-class amounts, those feed ID75, ID7F, ID7V and LV3Y, their total
        /// feeds UM.PD, and PD feeds the remaining income and partner shares. remainingDeduction is
        /// a budget shared by reference; this call may raise PD from it and hands back what is
        /// left.
        /// </summary>
        public string MJB(ref double remainingDeduction)
        {
            if ((UM == null) || (detailRow == null))
            {
                return LPC.abую;
            }

            // Falls back to U.B when B is zero, when AE() holds, or when D is empty. D is rebuilt
            // just below in every case.
            if ((UM.B == 0) || ((UM.AE()) || (UM.D.Length == 0)))
            {
                UM.B = 0;
                UM.B = U.B;
            }

            string str = JS(U, "LG");
            if (str.Length == 0)
            {
                str = "a";
            }
            else
            {
                str = "a" + str + "a";
            }

            // Same separator rule as in DJB: U.C and U.D are joined by a, or by a + LG + a when LG
            // is set.
            UM.D = U.C + str + U.D;

            // An 8-character LU value must begin with the four characters in ZGD.C, and any other
            // non-empty length is rejected outright. A failure reports through N, clears UM.E and
            // stops before anything is computed.
            string bm_g_str_bfd = JS(UM, "LU");

            if (bm_g_str_bfd.Length == 8)
            {
                if (!bm_g_str_bfd.Substring(0, 4).Equals(ZGD.C))
                {
                    N.HF(NPC.C, OPC.AC, LPC.fGY + WM + LPC.gGY);
                    UM.E = "";
                    return "";
                }
            }
            else if (bm_g_str_bfd.Length != 0)
            {
                N.EF(NPC.C, OPC.YB);
                UM.E = "";
                return "";
            }

            // The same check for LV, clearing UM.F on failure.
            string bm_g_str_bfa = JS(UM, "LV");

            if (bm_g_str_bfa.Length == 8)
            {
                if (!bm_g_str_bfa.Substring(0, 4).Equals(ZGD.C))
                {
                    N.HF(NPC.C, OPC.DC, LPC.fGY + WM + LPC.gGY);
                    UM.F = "";
                    return "";
                }
            }
            else if (bm_g_str_bfa.Length != 0)
            {
                N.EF(NPC.C, OPC.YB);
                UM.F = "";
                return "";
            }

            // These HT values must be set before the row loop, because SetDepreciationAmount and
            // SetInterestAmount read ZC, AD, BD, PD, QD, RD and FE, GE, HE, VE, WE, XE. CD, SD, IE
            // and YE hold the three-way sums of each group.
            detailRow.ZC = HT(detailRow.TC, detailRow.WC);
            detailRow.AD = HT(detailRow.UC, detailRow.XC);
            detailRow.BD = HT(detailRow.VC, detailRow.YC);
            detailRow.CD = detailRow.ZC + detailRow.AD + detailRow.BD;
            detailRow.PD = HT(detailRow.JD, detailRow.MD);
            detailRow.QD = HT(detailRow.KD, detailRow.ND);
            detailRow.RD = HT(detailRow.LD, detailRow.OD);
            detailRow.SD = detailRow.PD + detailRow.QD + detailRow.RD;
            detailRow.FE = HT(detailRow.ZD, detailRow.CE);
            detailRow.GE = HT(detailRow.AE, detailRow.DE);
            detailRow.HE = HT(detailRow.BE, detailRow.EE);
            detailRow.IE = detailRow.FE + detailRow.GE + detailRow.HE;
            detailRow.VE = HT(detailRow.PE, detailRow.SE);
            detailRow.WE = HT(detailRow.QE, detailRow.TE);
            detailRow.XE = HT(detailRow.RE, detailRow.UE);
            detailRow.YE = detailRow.VE + detailRow.WE + detailRow.XE;

            // Parallel to TM: usedCodes[j] turns true once a row claims TM[j].
            bool[] usedCodes = new bool[TM.Length];

            int i;
            for (i = 0; i < TM.Length; i++)
            {
                usedCodes[i] = false;
            }

            // First of three passes over the class rows; this one assigns amounts and rates.
            // Example: rows 1 and 3 both hold 8. Row 1 gets its sums and rate 20. Row 3 raises an
            // HF message carrying 8, has its ID3C zeroed and keeps the cleared zero amounts.
            for (int rowNum = 1; rowNum <= SM; rowNum++)
            {
                double l_row_code = IJB("ID", "ID3C" + rowNum);

                // The first row that names a class fills in its depreciation, interest and rate.
                // Both amounts are cleared first, so a blank, unlisted or repeated code keeps none.
                // Rows without a valid code get a rate of 0.
                HJB("ID", "ID42" + rowNum, 0);
                HJB("ID", "ID71" + rowNum, 0);
                if (LS(l_row_code))
                {
                    // The scan continues after a first match. Every TM value is distinct, so only
                    // one position can match.
                    for (int j = 0; j < TM.Length; j++)
                    {
                        if (usedCodes[j] == false && l_row_code == TM[j])
                        {
                            usedCodes[j] = true;
                            SetDepreciationAmount(l_row_code, rowNum);
                            SetInterestAmount(l_row_code, rowNum);
                            HJB("ID", "ID74" + rowNum, GJB(l_row_code));
                        }
                        else if (usedCodes[j] == true && l_row_code == TM[j])
                        {
                            N.HF(NPC.C, OPC.KM, Convert.ToString(l_row_code));
                            HJB("ID", "ID3C" + rowNum, 0);
                            // Stops scanning once the duplicate is reported.
                            break;
                        }
                    }
                }
                else
                {
                    HJB("ID", "ID74" + rowNum, 0);
                }
            }

            // Fetched once for both later passes. The LV3Y writes go straight into row WM of this
            // table.
            DataTable bm_g_ncol_adt_d_HD_table = N.ND("ID");

            // Second pass. ID75 = ID3L + ID42 - ID71. ID7F first holds half of HT(ID42, ID71) when
            // FJB allows it. ID7V = HT(ID75, ID7F). The claim is ID7V times the ID74 rate over
            // 100, so 10000 at rate 20 gives 2000.
            for (int rowNum = 1; rowNum <= SM; rowNum++)
            {
                double l_CCA_rate = IJB("ID", "ID3L" + rowNum);
                double l_dbl_GrossIncAmt = IJB("ID", "ID42" + rowNum);
                double l_dbl_expenditues = IJB("ID", "ID71" + rowNum);

                HJB("ID", "ID75" + rowNum, l_CCA_rate + l_dbl_GrossIncAmt - l_dbl_expenditues);

                double l_dbl_RentalAmt = HT(l_dbl_GrossIncAmt, l_dbl_expenditues);

                if (FJB(rowNum, l_dbl_RentalAmt))
                {
                    HJB("ID", "ID7F" + rowNum, l_dbl_RentalAmt / 2);
                }
                else
                {
                    HJB("ID", "ID7F" + rowNum, 0);
                }

                HJB("ID", "ID7V" + rowNum, HT(IJB("ID", "ID75" + rowNum), IJB("ID", "ID7F" + rowNum)));

                double l_dbl_ClaimCCA = IJB("ID", "ID7V" + rowNum) * IJB("ID", "ID74" + rowNum) / 100;

                // Without the 83D flag, the computed claim replaces LV3Y. With it, the entered
                // LV3Y is kept and only lowered to the claim below. PS guards the write, so an
                // equal value is not rewritten.
                if (!KT(detailRow, "83D"))
                {
                    // N.UD is saved, set true for the write and restored in finally, so it returns
                    // to its prior value even if the write throws.
                    bool bm_fn_nontrig = N.UD;
                    try
                    {
                        N.UD = true;

                        if (!PS(bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum], l_dbl_ClaimCCA))
                        {
                            bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum] = l_dbl_ClaimCCA;
                        }
                    }
                    finally
                    {
                        N.UD = bm_fn_nontrig;
                    }
                }

                if (bm_g_ncol_adt_d_HD_table != null)
                {
                    // Caps LV3Y at the computed claim whether or not 83D is set, so a row with
                    // LV3Y 3000 and claim 2000 ends at 2000.
                    if (l_dbl_ClaimCCA < IJB("ID", "LV3Y" + rowNum))
                    {
                        bool bm_fn_nontrig = N.UD;
                        try
                        {
                            N.UD = true;

                            if (!PS(bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum], l_dbl_ClaimCCA))
                            {
                                bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum] = l_dbl_ClaimCCA;
                            }
                        }
                        finally
                        {
                            N.UD = bm_fn_nontrig;
                        }
                    }
                }

                // ID7F is reused here. It now holds ID75 minus the final LV3Y claim, replacing the
                // half amount written above.
                HJB("ID", "ID7F" + rowNum, IJB("ID", "ID75" + rowNum) - IJB("ID", "LV3Y" + rowNum));
            }

            double bm_total_capital_cost = 0;

            // Third pass totals the final claims. The total goes to both claimedCapitalCost and
            // detailRow.FC.
            for (int rowNum = 1; rowNum <= SM; rowNum++)
            {
                bm_total_capital_cost += IJB("ID", "LV3Y" + rowNum);
            }

            claimedCapitalCost = detailRow.FC = bm_total_capital_cost;

            // Read once and reused for every proration choice below.
            bool bm_carry_fwd_loss = JS(UM, "C3F").Equals(LPC.UM);

            // The claim total is prorated by the Q percentage unless Q is zero or the C3F flag is
            // set, so 2000 at Q 50 gives 1000.
            if (UM.Q == 0 || bm_carry_fwd_loss == true)
            {
                UM.PD = bm_total_capital_cost;
            }
            else
            {
                UM.PD = bm_total_capital_cost * UM.Q / 100;
            }

            // CC adds BC to the sum of XB, YB and ZB; GD is later taken from it to give HD.
            UM.AC = UM.XB + UM.YB + UM.ZB;
            UM.CC = UM.AC + UM.BC;

            // Each of the 13 entries RC through DD is capped at its paired entry EC through QC. So
            // ED never exceeds FD, and GD below is not negative.
            if (UM.RC > UM.EC)
            {
                UM.RC = UM.EC;
            }
            if (UM.SC > UM.FC)
            {
                UM.SC = UM.FC;
            }
            if (UM.TC > UM.GC)
            {
                UM.TC = UM.GC;
            }
            if (UM.UC > UM.HC)
            {
                UM.UC = UM.HC;
            }
            if (UM.VC > UM.IC)
            {
                UM.VC = UM.IC;
            }
            if (UM.WC > UM.JC)
            {
                UM.WC = UM.JC;
            }
            if (UM.XC > UM.KC)
            {
                UM.XC = UM.KC;
            }
            if (UM.YC > UM.LC)
            {
                UM.YC = UM.LC;
            }
            if (UM.ZC > UM.MC)
            {
                UM.ZC = UM.MC;
            }
            if (UM.AD > UM.NC)
            {
                UM.AD = UM.NC;
            }
            if (UM.BD > UM.OC)
            {
                UM.BD = UM.OC;
            }
            if (UM.CD > UM.PC)
            {
                UM.CD = UM.PC;
            }
            if (UM.DD > UM.QC)
            {
                UM.DD = UM.QC;
            }



            // FD sums the 13 caps and ED the 13 capped entries. HD is CC less their difference: CC
            // 20000, FD 8000 and ED 5000 give GD 3000 and HD 17000.
            UM.FD = UM.EC + UM.FC + UM.GC + UM.HC + UM.IC + UM.JC + UM.KC + UM.LC + UM.MC + UM.NC + UM.OC + UM.PC + UM.QC;
            UM.ED = UM.RC + UM.SC + UM.TC + UM.UC + UM.VC + UM.WC + UM.XC + UM.YC + UM.ZC + UM.AD + UM.BD + UM.CD + UM.DD;


            UM.GD = UM.FD - UM.ED;
            UM.HD = UM.CC - UM.GD;


            // ID is HD prorated under the same rule as PD above. KD, MD and OD then apply JD, LD
            // and ND in turn.
            if (UM.Q == 0 || bm_carry_fwd_loss == true)
            {
                UM.ID = UM.HD;
            }
            else
            {
                UM.ID = UM.HD * UM.Q / 100;
            }


            UM.KD = UM.ID - UM.JD;
            UM.MD = UM.KD + UM.LD;
            UM.OD = UM.MD - UM.ND;


            // PD can't exceed OD and is zeroed when OD is negative, so OD 1500 with PD 2000 leaves
            // PD 1500.
            if (UM.OD < 0)
            {
                UM.PD = 0;
            }
            else
            {
                if (UM.PD > UM.OD)
                {
                    UM.PD = UM.OD;
                }
            }

            // The factor is Q/100 when proration applies and 1 otherwise. Dividing PD by it gives
            // the unprorated amount to compare with the row claims, so PD 600 at Q 50 gives 1200.
            double bm_temp_PD_split = 0;
            double bm_prorated_amt_t_cc_c1 = 1.0;

            if (UM.Q == 0 || bm_carry_fwd_loss == true)
            {
                bm_prorated_amt_t_cc_c1 = 1.0;
            }
            else
            {
                bm_prorated_amt_t_cc_c1 = (UM.Q / 100);
            }

            bm_temp_PD_split = UM.PD * 1.0 / bm_prorated_amt_t_cc_c1;

            // The gap is HT of the claim total and that unprorated PD, prorated back. When NS
            // fails for it and remainingDeduction exceeds it, PD takes the full prorated total and
            // the gap comes out of the budget. Otherwise the whole budget is added to PD and the
            // budget drops to 0.
            double bmlocal_deducted_part_t_cc_c2 = HT(bm_total_capital_cost, bm_temp_PD_split) * bm_prorated_amt_t_cc_c1;

            if (NS(bmlocal_deducted_part_t_cc_c2) == false)
            {
                if (remainingDeduction > bmlocal_deducted_part_t_cc_c2)
                {
                    // The full amount is deducted, and no need to spool up the amount ->Top
                    UM.PD = bm_total_capital_cost * bm_prorated_amt_t_cc_c1;
                    remainingDeduction = remainingDeduction - bmlocal_deducted_part_t_cc_c2;
                }
                else
                {
                    UM.PD = UM.PD + remainingDeduction;
                    remainingDeduction = 0;
                }

                // FC is replaced with the unprorated PD, which can differ from the LV3Y total set
                // in the third pass.
                detailRow.FC = UM.PD * 1.0 / bm_prorated_amt_t_cc_c1;

                // Spreads the unprorated PD over the rows in order. A row whose claim fits is left
                // alone and reduces what remains. The first row that doesn't fit is cut to the
                // remainder, and each later row with a non-negative claim is cut to 0. Example:
                // 1500 over claims 1000, 800 and 300 leaves 1000, 500 and 0. With 83D set, no row
                // changes.
                double bm_t_cc_c20 = UM.PD * 1.0 / bm_prorated_amt_t_cc_c1;

                for (int rowNum = 1; rowNum <= SM; rowNum++)
                {
                    double bml_row_CCA = IJB("ID", "LV3Y" + rowNum);

                    if (bml_row_CCA < bm_t_cc_c20)
                    {
                        bm_t_cc_c20 = bm_t_cc_c20 - bml_row_CCA;
                    }
                    else
                    {
                        // cost has more CCA we are only claiming what is remained when we are using spool up row 
                        if (!KT(detailRow, "83D"))
                        {
                            bool bm_fn_nontrig = N.UD;

                            try
                            {
                                N.UD = true;
                                if (!PS(bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum], bm_t_cc_c20))
                                {
                                    bm_g_ncol_adt_d_HD_table.Rows[WM]["LV3Y" + rowNum] = bm_t_cc_c20;
                                }
                                // ID7F is recomputed from the reduced claim, matching the rule in
                                // the second pass.
                                HJB("ID", "ID7F" + rowNum, IJB("ID", "ID75" + rowNum) - IJB("ID", "LV3Y" + rowNum));
                                bm_t_cc_c20 = 0;
                            }
                            finally
                            {
                                N.UD = bm_fn_nontrig;
                            }
                        }
                    }
                }
            }

            // QD is what remains of OD after PD.
            UM.QD = UM.OD - UM.PD;

            // This proration applies only when Q is non-zero and the C3F flag is set, the reverse
            // of the flag test used for PD and ID.
            if (UM.Q == 0 || bm_carry_fwd_loss == false)
            {
                UM.RD = UM.QD;
            }
            else
            {
                UM.RD = UM.QD * UM.Q / 100;
            }

            // UD = SD + RD - TD is the figure that LJB, PO and the DC and VD choices test.
            UM.UD = UM.SD + UM.RD - UM.TD;

            // DC and VD become 1 instead of their own value when MS holds for one of UD and CC and
            // OS holds for the other.
            if ((MS(UM.UD)) && (OS(UM.CC)))
            {
                UM.DC = 1;
            }
            else
            {
                UM.DC = UM.CC;
            }

            if ((OS(UM.UD)) && (MS(UM.CC)))
            {
                UM.VD = 1;
            }
            else
            {
                UM.VD = UM.UD;
            }

            // SV runs after the HD totals are set and before the partner shares are filled.
            SV();

            // The partner base is HD less the claim in unprorated terms: PD as is when C3F is set,
            // or PD*100/Q otherwise. HD 17000, PD 1000 and Q 50 without the flag give 15000. With
            // Q zero the base stays 0, which also avoids dividing by Q.
            double l_partnerCalc = 0;
            if (UM.Q != 0)
            {
                l_partnerCalc = (UM.HD - (bm_carry_fwd_loss == true ? UM.PD : UM.PD * 100 / UM.Q));
            }

            // Four share slots. A percentage above 0 and up to 100, plus a tiny tolerance for
            // rounding, gets that part of the base, so 15000 at 25 gives 3750. Any other value
            // gives 0.
            for (int l_displayIndex = 0; l_displayIndex < 4; l_displayIndex++)
            {
                string l_suff = Convert.ToString(l_displayIndex + 1);
                double l_allocPrcnt = LT(UM["LY" + l_suff + "LM"]);
                if (l_allocPrcnt > 0 && l_allocPrcnt <= 100.00000001)
                {
                    UM["LY" + l_suff + "fa"] = l_partnerCalc * l_allocPrcnt / 100;
                }
                else
                {
                    UM["LY" + l_suff + "fa"] = 0;
                }
            }
            
            return LPC.eFY;
        }

        /// <summary>
        /// True when NS fails for UD or for CC. RO and BP produce nothing when it is false.
        /// </summary>
        public override bool PO
        {
            get
            {
                return (!NS(UM.UD) || !NS(UM.CC));
            }
        }
        
        /// <summary>
        /// Returns an empty list when PO is false. Otherwise it collects date problems through RT,
        /// an ND that is not 9 characters int.TryParse can read, an NO that is not 8 characters
        /// accepted by SPC.YR, and a missing city or a province that is not exactly 6 characters
        /// after Trim. Blank ND and NO pass, but a blank city always fails.
        /// </summary>
        protected override StringCollection RO
        {
            get
            {
                StringCollection errors = new StringCollection();

                if (PO == false)
                    return errors;

                RT(errors, JS(UM, "LU"), JS(UM, "LV"), KT(UM, "C5Y"), LPC.B);

                string value = JS(UM, "ND");

                if (value.Length != 0)
                {
                    int parsed = 0;

                    // Any nine-digit string fits in an int, so TryParse only rejects content it
                    // can't read as a number.
                    if ((value.Length != 9) || (!int.TryParse(value, out parsed)))
                    {
                        errors.Add(QPC.I(OPC.YK, LPC.B));
                    }
                }

                value = JS(UM, "NO");

                if (value.Length != 0)
                {
                    if ((value.Length != 8) || (!SPC.YR(value)))
                    {
                        errors.Add(QPC.I(OPC.ZK, LPC.B));
                    }
                }

                value = GU(JS(UM, "NW"));
                // Trimmed here but not in BP, CP or DP, which use OK as stored.
                string province = JS(UM, "OK").Trim();
                if (
                    value.Length == 0 ||
                    province.Length != 6
                )
                {
                    errors.Add(QPC.I(OPC.BL, LPC.B));
                }

                return errors;
            }
        }
        
        /// <summary>
        /// Writes the property as lines, each ending in a single carriage return (char 13, no line
        /// feed). It returns lineCount raised by one per line written. When PO is false nothing is
        /// written and lineCount comes back unchanged. partIndex goes into the header line.
        /// </summary>
        public override int BP(StreamWriter writer, int lineCount, int partIndex)
        {
            char cr = Convert.ToChar(13);
            string value = "";

            if (PO == false)
                return lineCount;

            string partNumber = Convert.ToString(partIndex);


            writer.Write(LPC.rabи + partNumber + cr);
            lineCount++;
            writer.Write(LPC.sabи + cr);
            lineCount++;

            // The three description columns are joined and written only when the result is
            // non-empty.
            value = JS(UM, "AT") + JS(UM, "AU") + JS(UM, "AV");

            if (value.Length != 0)
            {
                writer.Write(LPC.тaб + value + cr);
                lineCount++;
            }

            writer.Write(LPC.uaб + JS(UM, "DW") + cr);
            lineCount++;

            // ND and NO are written only at their exact lengths of 9 and 8. Other values are
            // skipped silently here; RO is where they are reported.
            value = JS(UM, "ND");
            if (value.Length == 9)
            {
                writer.Write(LPC.wab + value + cr);
                lineCount++;
            }

            value = JS(UM, "NO");
            if (value.Length == 8)
            {
                writer.Write(LPC.xab + value + cr);
                lineCount++;
            }

            writer.Write(LPC.yab + JS(UM, "LU") + cr);
            lineCount++;
            writer.Write(LPC.zab + JS(UM, "LV") + cr);
            lineCount++;

            // An empty name becomes a, and a long one is cut to its first 30 characters.
            value = FU(JS(UM, "LT"));
            if (value.Length == 0)
            {
                value = "a";
            }
            else if (value.Length > 30)
            {
                value = value.Substring(0, 30);
            }
            writer.Write(LPC.aaб + value + cr);
            lineCount++;

            // City and province go out together on one line only when both are non-empty. Only the
            // city is cut to 30.
            value = GU(JS(UM, "NW"));
            string province = JS(UM, "OK");

            if (value.Length != 0)
            {
                if (province.Length != 0)
                {
                    if (value.Length > 30)
                    {
                        value = value.Substring(0, 30);
                    }

                    writer.Write(LPC.bабgab + value + LPC.habh + province + cr);
                    lineCount++;
                }
            }

            writer.Write(LPC.cab + cr);
            lineCount++;

            if (KT(UM, "C5Y") == true)
            {
                writer.Write(LPC.dab + cr);
                lineCount++;
            }

            // Q is scaled by 100, rounded and left-padded to four digits, so 50 gives 5000 and 7.5
            // gives 0750. A longer result, such as 10000 from Q 100, is not written.
            if (LS(UM.Q) == true)
            {
                int l_prcnt = (int)Math.Round(UM.Q * 100);
                string bm_ava_bg = Convert.ToString(l_prcnt);

                while (bm_ava_bg.Length < 4)
                {
                    bm_ava_bg = "0" + bm_ava_bg;
                }

                if (bm_ava_bg.Length == 4)
                {
                    writer.Write(LPC.eabh + bm_ava_bg + cr);
                    lineCount++;
                }
            }

            // An owner slot counts as present when either of its two name columns is set. Only
            // indexes 0 to 3 are used.
            bool[] bm_isValPresent = new bool[5];
            bool bm_is_val_present = false;

            for (int i = 0; i < 4; i++)
            {
                if (JS("HD", LPC.fGY + Convert.ToString(i + 1) + LPC.gGY).Length != 0 || JS("HD", LPC.fGY + Convert.ToString(i + 1) + LPC.hGY).Length != 0)
                {
                    bm_isValPresent[i] = true;
                    bm_is_val_present = true;
                }
                else
                {
                    bm_isValPresent[i] = false;
                }
            }

            if (bm_is_val_present == true)
            {
                // Written owners are renumbered from 1, so with slots 1 and 3 filled they go out
                // as 1 and 2.
                int l_index = 1;
                for (int i = 0; i < 4; i++)
                {
                    if (bm_isValPresent[i] == true)
                    {
                        string l_suff = Convert.ToString(i + 1);
                        string l_str1 = JS("HD", LPC.fGY + l_suff + LPC.iGY);

                        // A code other than exactly 8 characters is replaced with LPC.xGY.
                        if (l_str1.Length != 8)
                        {
                            l_str1 = LPC.xGY;
                        }

                        writer.Write(LPC.fab + Convert.ToString(l_index) + cr);
                        lineCount++;
                        writer.Write(LPC.zGY + l_str1 + cr);
                        lineCount++;
                        // The name lines depend on which name is set. With only gGY, the yGY line
                        // and gab are written. With only hGY, hab and the zY line are written.
                        // With both, both name lines are written. Each name passes through EU with
                        // 30.
                        if (JS("HD", LPC.fGY + l_suff + LPC.hGY).Length == 0)
                        {
                            writer.Write(LPC.yGY + EU(JS("HD", LPC.fGY + l_suff + LPC.gGY), 30) + cr);
                            lineCount++;
                            writer.Write(LPC.gab + cr);
                            lineCount++;
                        }
                        else
                        {
                            if (JS("HD", LPC.fGY + l_suff + LPC.gGY).Length == 0)
                            {
                                writer.Write(LPC.hab + cr);
                                lineCount++;
                                writer.Write(LPC.zY + EU(JS("HD", LPC.fGY + l_suff + LPC.hGY), 30) + cr);
                                lineCount++;
                            }
                            else
                            {
                                writer.Write(LPC.yGY + EU(JS("HD", LPC.fGY + l_suff + LPC.gGY), 30) + cr);
                                lineCount++;
                                writer.Write(LPC.zY + EU(JS("HD", LPC.fGY + l_suff + LPC.hGY), 30) + cr);
                                lineCount++;
                            }
                        }

                        // The share is scaled by 10000 and padded to 6 digits. For example, 25
                        // gives 250000 and 2.5 gives 025000. A share of 100, which needs seven, is left out.
                        int l_num = (int)Math.Round(LT(UM[LPC.fGY + l_suff + LPC.eHY]) * 10000);
                        if (l_num != 0 && l_num < 1000000)
                        {
                            string l_num_str = Convert.ToString(l_num);

                            while (l_num_str.Length < 6)
                            {
                                l_num_str = "0" + l_num_str;
                            }

                            l_num_str = l_num_str.Substring(0, 6);

                            writer.Write(LPC.iab + l_num_str + cr);
                            lineCount++;
                        }

                        l_index++;
                    }
                }
            }

            // The rN line separates the header and owner lines from the amount lines.
            writer.Write(LPC.rN + cr);
            lineCount++;

            // A line item is written when its integer part is non-zero. The value is then rounded
            // to 2 decimals and truncated, so 1234.567 goes out as 1234 and 1234.996 as 1235.
            // Values strictly between -1 and 1 are skipped.
            for (int itemIndex = 0; itemIndex < lineItems.GetLength(0); itemIndex++)
            {
                double bml_value = LT(LineItemRow(itemIndex)[lineItems[itemIndex, 1]]);

                if ((int)bml_value != 0)
                {
                    bml_value = Math.Round(bml_value, 2);
                    value = Convert.ToString((int)bml_value);
                    writer.Write(LPC.jab + lineItems[itemIndex, 0] + LPC.habh + value + cr);
                    lineCount++;
                }
            }


            // kab is added when the integer part of HD is zero, as with HD 0.4.
            if ((int)UM.HD == 0)
            {
                writer.Write(LPC.kab + cr);
                lineCount++;
            }
            return lineCount;
        }

        /// <summary>
        /// Chooses the row a lineItems entry reads: the HD row when its selector equals LPC.eGL,
        /// and the detail row otherwise.
        /// </summary>
        private DataRow LineItemRow(int itemIndex)
        {
            if (!lineItems[itemIndex, 2].Equals(LPC.eGL))
            {
                return detailRow;
            }
            return UM;
        }
   
        /// <summary>
        /// Fills SFD with the BP data as an XML data object. Unlike BP it does not check PO. It
        /// also truncates line amounts without rounding first, so 1234.996 becomes 1234 here.
        /// </summary>
        public override void CP(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType SFD, int PN)
        {
            ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType RERD = new ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType();

            string bm_str = JS(UM, "AT")+ JS(UM, "AU")+ JS(UM, "AV");

            // The description is set only when it has 1 to 15 characters. Longer text is dropped,
            // not cut.
            if (bm_str.Length != 0)
            {
                if (bm_str.Length <= 15)
                {
                    RERD.ItemText = bm_str;
                }
            }

            RERD.BusinessOwnedTradeName = JS(UM, "DW");

            string bm_str1 = JS(UM, "ND"); 

            if (bm_str1.Length == 9)
            {
                RERD.BusinessNumber = bm_str1;
            }

            bm_str1 = JS(UM, "NO");

            if (bm_str1.Length == 8)
            {
                RERD.YearEndDate = bm_str1;
            }

            // Both fiscal dates pass through XU and are assigned whatever their content.
            RERD.FiscalPeriodStartDate = XU(JS(UM, "LU"));
            RERD.FiscalPeriodEndDate = XU(JS(UM, "LV"));
            
            bm_str1 = GU(JS(UM, "NW"));

            string bm_str2 = JS(UM, "OK"); 

            // An address is built only when the city is set and the province is exactly 6
            // characters. The city is cut to 30.
            if (bm_str1.Length != 0)
            {
                if (bm_str2.Length == 6)
                {
                    RERD.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStructureType();

                    if (bm_str1.Length > 30)
                    {
                        bm_str1 = bm_str1.Substring(0, 30);
                    }

                    RERD.BusinessAddress.Item = new ZenleRex.TaxEngine.CRAXML.NorthAmericaAddressStructureType();
                    RERD.BusinessAddress.Item.City = bm_str1;
                    RERD.BusinessAddress.Province = bm_str2;
                }
            }

            // C5Y picks Item1, and anything else picks Item2.
            if (KT(UM, "C5Y") == true)
            {
                RERD.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
            }
            else
            {
                RERD.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item2;
            }

            RERD.IncludesOwnershipInformationIndicator = true;

            int l_prcnt = 0;

            // Same four-digit rule as BP. The interest-percentage indicator is set only when the
            // value fits, so Q 100 leaves both unset.
            if (LS(UM.Q) == true)
            {
                l_prcnt = (int)Math.Round(UM.Q * 100);
                string l_prcnt_str = Convert.ToString(l_prcnt);

                while (l_prcnt_str.Length < 4)
                {
                    l_prcnt_str = "0" + l_prcnt_str;
                }

                if (l_prcnt_str.Length == 4)
                {
                    RERD.ProportionOfYearPct = l_prcnt_str;
                    RERD.IncludesOwnershipInterestPercentageIndicator = true;
                }
            }

            // Owners are counted first so PartnerCoOwnerData is sized exactly. l_index1 then fills
            // it in slot order.
            bool[] bm_isValPresent1 = new bool[5];
            int bm_num_owners = 0;

            for (int i = 0; i < 4; i++)
            {
                if (JS("HD", LPC.fGY + Convert.ToString(i + 1) + LPC.gGY).Length != 0 || JS("HD", LPC.fGY + Convert.ToString(i + 1) + LPC.hGY).Length != 0)
                {
                    bm_isValPresent1[i] = true;
                    bm_num_owners++;
                }
                else
                {
                    bm_isValPresent1[i] = false;
                }
            }


            if (bm_num_owners != 0)
            {
                int l_index1 = 0;
                RERD.PartnerCoOwnerData = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType[bm_num_owners];

                for (int i1 = 0; i1 < 4; i1++)
                {
                    if (bm_isValPresent1[i1] == true)
                    {
                        ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType bm_PCDType = new ZenleRex.TaxEngine.CRAXML.PartnerCoOwnerDataType();
                        RERD.PartnerCoOwnerData[l_index1++] = bm_PCDType;

                        string l_suff1 = Convert.ToString(i1 + 1);
                        string l_str2 = JS("HD", LPC.fGY + l_suff1 + LPC.iGY);

                        if (l_str2.Length == 8)
                        {
                            bm_PCDType.PartnershipAccountingStandardsCode = l_str2;
                        }
                        else
                        {
                            bm_PCDType.PartnershipAccountingStandardsCode = LPC.xGY;
                        }


                        // One owner can carry both name forms: gGY fills Item and hGY fills Item1.
                        if (JS("HD", LPC.fGY + l_suff1 + LPC.gGY).Length != 0)
                        {
                            bm_PCDType.PartnerCoOwnerName = new ZenleRex.TaxEngine.CRAXML.NameStructureIndividualBusinessType();
                            bm_PCDType.PartnerCoOwnerName.Item = new ZenleRex.TaxEngine.CRAXML.OtherNameStructureType();
                            bm_PCDType.PartnerCoOwnerName.Item.OtherBackup = EU(JS("HD", LPC.fGY + l_suff1 + LPC.gGY), 30);
                        }

                        if (JS("HD", LPC.fGY + l_suff1 + LPC.hGY).Length != 0)
                        {
                            if (bm_PCDType.PartnerCoOwnerName == null)
                            {
                                bm_PCDType.PartnerCoOwnerName = new ZenleRex.TaxEngine.CRAXML.NameStructureIndividualBusinessType();
                            }

                            bm_PCDType.PartnerCoOwnerName.Item1 = new ZenleRex.TaxEngine.CRAXML.FirstNameStructureType();
                            bm_PCDType.PartnerCoOwnerName.Item1.LastName = EU(JS("HD", LPC.fGY + l_suff1 + LPC.hGY), 30);
                        }

                        // The share is scaled by 10000 as in BP, but without the six-digit limit,
                        // so 100 gives 1000000.
                        int l_num = (int)Math.Round(LT(UM[LPC.fGY + l_suff1 + LPC.eHY]) * 10000);
                        if (l_num != 0)
                        {
                            bm_PCDType.OwnershipPrc = l_num;
                        }
                    }
                }
            }

            // Two passes use the same test: the first counts lines to size the array exactly and
            // the second fills it. One extra slot is reserved for the LPC.XM line when the integer
            // part of HD is zero. The two tests must stay identical, or the index runs past the
            // end or leaves null slots.
            int l_count = 0;

            for (int I2 = 0; I2 < lineItems.GetLength(0); I2++)
            {
                double output = LT(LineItemRow(I2)[lineItems[I2, 1]]);
                if ((int)output != 0)
                {
                    l_count++;
                }
            }

            if ((int)UM.HD == 0)
            {
                l_count++;
            }

            RERD.GenericReturnLineData = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[l_count];

            int bml_i = 0;

            for (int I2 = 0; I2 < lineItems.GetLength(0); I2++)
            {
                double bml_output = LT(LineItemRow(I2)[lineItems[I2, 1]]);

                if ((int)bml_output != 0)
                {
                    RERD.GenericReturnLineData[bml_i++] = TU(lineItems[I2, 0], (int)bml_output);
                }
            }

            if ((int)UM.HD == 0)
            {
                // bml_i now points at the reserved last slot.
                RERD.GenericReturnLineData[bml_i] = TU(LPC.XM, 1);
            }

            SFD.CalculationData = RERD;

            // Names the choice element for CalculationData, and it has to match the type assigned
            // just above.
            SFD.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.RealEstateRentalData;
        }
        
        /// <summary>
        /// Builds one fixed-layout record. Fields are sized through DU and absent values take fixed
        /// fillers, so positions stay constant. Only three owner slots are included, and the
        /// amounts follow as code-value pairs with a separator between them.
        /// </summary>
        public override string DP()
        {
            string record = LPC.в;
            record += LPC.хw;
            record += LPC.в;
            record += LPC.GM;
            record = record + U.B.ToString();
            record += DU(FU(JS(UM, "LT")), 30);
            record += DU(GU(JS(UM, "NW")), 30);
            // Province is padded with spaces (char 32); ND and the later numeric fields are padded
            // with zeros (char 48).
            record += DU(JS(UM, "OK"), 6, (char)32);
            record += JS(UM, "LU");
            record += JS(UM, "LV");
            record += DU(JS(UM, "ND"), 9, (char)48);

            // LPC.xaб stays when AF() holds, when LS fails for Q, or when PS matches Q to 100.
            // Otherwise Q is scaled by 100 and padded to four digits, so 62.5 gives 6250.
            string percentText = LPC.xaб;
            if (UM.AF() == false)
            {
                if (LS(UM.Q) == true)
                {
                    if (PS(UM.Q, 100) != true)
                    {
                        int percent = (int)Math.Round(UM.Q * 100);
                        percentText = Convert.ToString(percent);
                        while (percentText.Length < 4)
                        {
                            percentText = "0" + percentText;
                        }
                    }
                }
            }
            record += percentText;

            record += DU(JS(UM, "NO"), 8, (char)48);

            // The final-year flag is LPC.в when C5Y is set and LPC.вab otherwise.
            if (KT(UM, "C5Y") == true)
            {
                record += LPC.в;
            }
            else
            {
                record += LPC.вab;
            }

            string bm_lstr = JS(UM, "AT") + JS(UM, "AU") + JS(UM, "AV");

            record += DU(bm_lstr, 15);
            int owner;
            string suffix, shareText;
            int bm_ln;

            // Each owner slot adds two names sized by DU to 30, a code sized to 8 with zeros, and
            // a six-digit share. LPC.yaб stands in when the share is 0 or 1000000 and up.
            for (owner = 0; owner < 3; owner++)
            {
                suffix = Convert.ToString(owner + 1);

                record += DU(FU(JS("HD", LPC.fGY + suffix + LPC.gGY)), 30);
                record += DU(FU(JS("HD", LPC.fGY + suffix + LPC.hGY)), 30);
                record += DU(JS("HD", LPC.fGY + suffix + LPC.iGY), 8, (char)48);

                shareText = LPC.yaб;
                bm_ln = (int)Math.Round(LT(UM[LPC.fGY + suffix + LPC.eHY]) * 10000);

                if (bm_ln != 0 && bm_ln < 1000000)
                {
                    shareText = Convert.ToString(bm_ln);
                    while (shareText.Length < 6)
                    {
                        shareText = "0" + shareText;
                    }
                    shareText = shareText.Substring(0, 6);
                }
                record += shareText;
            }

            // Only the first amount written has no separator in front of it.
            bool bml_is_first_value = true;
            string bm_data_val;
            double bm_data;

            for (int I2 = 0; I2 < lineItems.GetLength(0); I2++)
            {
                bm_data = LT(LineItemRow(I2)[lineItems[I2, 1]]);

                if (LS(bm_data))
                {
                    bm_data = Math.Round(bm_data, 2);

                    if ((int)bm_data != 0)
                    {
                        if (bml_is_first_value == false)
                        {
                            record += LPC.бab;
                        }
                        else
                        {
                            bml_is_first_value = false;
                        }

                        // A negative amount is written as its absolute integer part with LPC.tGY
                        // in front, so -250.4 gives the marker followed by 250.
                        bm_data_val = Convert.ToString((int)Math.Abs(bm_data));

                        record = record + lineItems[I2, 0] + ((bm_data < 0) ? LPC.tGY : "") + bm_data_val;
                    }
                }
            }

            // Exact comparison here, while BP and CP test the integer part. So HD 0.4 adds the
            // closing line in those two but not here.
            if (UM.HD == 0)
            {
                record += LPC.kaб;
            }

            // LPC.wM ends the record.
            record += LPC.wM;
            return record;
        }
    }
}
