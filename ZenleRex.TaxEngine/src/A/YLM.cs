/*
 * Computes, checks and exports one row of a three-page form kept in the T1163P1, T1163P2 and
 * T1163P3 tables, chosen by index C, together with the matching T1175 rows that CalculateCca reads
 * and fills. KVZ recomputes the page totals, runs CalculateCca and CalculateStubPeriod, and
 * derives the net and allowed amounts on page1. GVZ collects validation errors, PVZ writes
 * carriage-return-terminated records to a stream, and CVZ fills an XML farming-data object. PVZ
 * and CVZ both rerun KVZ first with P.ZU set to true, so exported values come from a fresh
 * calculation. The static LineMap table drives the amount lines shared by GVZ, PVZ and CVZ, and
 * LGK blanks every column of a stored row except one.
 */
using System;
using System.Data;
using System.IO;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using ZenleRex.TaxEngine.CRAXML;

namespace A
{
    /// <summary>
    /// Caches the three page rows that calculation, checking and both export paths read and write;
    /// they are fetched once in the constructor and not fetched again by any method here.
    /// </summary>
    public class YLM : FQM
    {
        EBA page1 = null;
        RBA page2 = null;
        VWA page3 = null;

        /// <summary>
        /// P and C are read right after base(rm), so the rows picked are the ones at whatever index
        /// C holds once the base constructor has run.
        /// </summary>
        public YLM(GLM rm) : base(rm)
        {
            // The rows are cast with as, so a row of another type leaves the field null; KVZ tests
            // all three for null before using them.
            page1 = P.DM.T1163P1.Rows[C] as EBA;
            page2 = P.DM.T1163P2.Rows[C] as RBA;
            page3 = P.DM.T1163P3.Rows[C] as VWA;
            // Sets S on page3 to 575 each time an instance is built, before KVZ or any export
            // method runs.
            page3.S = 575;
        }

        /// <summary>
        /// Each of the 145 rows pairs a line code with an amount column and a kind. Column 0 is
        /// either a literal code starting with a digit, written as is, or a column name whose cell
        /// in the chosen row holds the code. Column 1 names the amount column, and column 2 is a
        /// kind key that GVZ, PVZ and CVZ map to page1, page2, page3 or the T1175 asset row.
        /// Several column-name pairs appear twice under different kinds, so the same names are read
        /// from another page.
        /// </summary>
        private static readonly string[,] LineMap = new string[145, 3]
           {
                { YNM.K(478313), YNM.K(478331), YNM.K(598) },
                { YNM.K(473100), YNM.K(18962), YNM.K(595) },
                { YNM.K(478342), YNM.K(478349), YNM.K(598) },
                { YNM.K(478356), YNM.K(478363), YNM.K(598) },
                { YNM.K(478370), YNM.K(478377), YNM.K(598) },
                { YNM.K(478384), YNM.K(478391), YNM.K(598) },
                { YNM.K(478398), YNM.K(478405), YNM.K(598) },
                { YNM.K(478412), YNM.K(478419), YNM.K(598) },
                { YNM.K(478426), YNM.K(478433), YNM.K(598) },
                { YNM.K(478440), YNM.K(478447), YNM.K(598) },
                { YNM.K(478454), YNM.K(478461), YNM.K(598) },
                { YNM.K(478468), YNM.K(478477), YNM.K(598) },
                { YNM.K(478486), YNM.K(478495), YNM.K(598) },
                { YNM.K(478504), YNM.K(478513), YNM.K(598) },
                { YNM.K(478522), YNM.K(478531), YNM.K(598) },
                { YNM.K(478540), YNM.K(478549), YNM.K(598) },
                { YNM.K(478558), YNM.K(478567), YNM.K(598) },
                { YNM.K(478576), YNM.K(478585), YNM.K(598) },
                { YNM.K(478594), YNM.K(478603), YNM.K(598) },
                { YNM.K(478612), YNM.K(478621), YNM.K(598) },
                { YNM.K(478630), YNM.K(478639), YNM.K(598) },
                { YNM.K(478648), YNM.K(478657), YNM.K(598) },
                { YNM.K(478666), YNM.K(478675), YNM.K(598) },
                { YNM.K(478684), YNM.K(478693), YNM.K(598) },
                { YNM.K(478702), YNM.K(478711), YNM.K(598) },
                { YNM.K(478720), YNM.K(478729), YNM.K(598) },
                { YNM.K(478738), YNM.K(478747), YNM.K(598) },
                { YNM.K(478756), YNM.K(478765), YNM.K(598) },
                { YNM.K(478774), YNM.K(478783), YNM.K(598) },
                { YNM.K(478792), YNM.K(478801), YNM.K(598) },
                { YNM.K(478810), YNM.K(478819), YNM.K(598) },
                { YNM.K(478830), YNM.K(478839), YNM.K(598) },
                { YNM.K(478850), YNM.K(478859), YNM.K(598) },
                { YNM.K(478870), YNM.K(478879), YNM.K(598) },
                { YNM.K(478890), YNM.K(478899), YNM.K(598) },
                { YNM.K(478910), YNM.K(478919), YNM.K(598) },
                { YNM.K(478930), YNM.K(478939), YNM.K(598) },
                { YNM.K(478950), YNM.K(478959), YNM.K(598) },
                { YNM.K(478970), YNM.K(478979), YNM.K(598) },
                { YNM.K(478990), YNM.K(478999), YNM.K(598) },
                { YNM.K(479010), YNM.K(479019), YNM.K(598) },
                { YNM.K(479030), YNM.K(479039), YNM.K(598) },
                { YNM.K(479050), YNM.K(479059), YNM.K(598) },
                { YNM.K(479070), YNM.K(479079), YNM.K(598) },
                { YNM.K(479088), YNM.K(479097), YNM.K(598) },
                { YNM.K(478322), YNM.K(479106), YNM.K(601) },
                { YNM.K(478342), YNM.K(478349), YNM.K(601) },
                { YNM.K(478356), YNM.K(478363), YNM.K(601) },
                { YNM.K(478370), YNM.K(478377), YNM.K(601) },
                { YNM.K(478384), YNM.K(478391), YNM.K(601) },
                { YNM.K(478398), YNM.K(478405), YNM.K(601) },
                { YNM.K(478412), YNM.K(478419), YNM.K(601) },
                { YNM.K(478426), YNM.K(478433), YNM.K(601) },
                { YNM.K(478440), YNM.K(478447), YNM.K(601) },
                { YNM.K(478454), YNM.K(478461), YNM.K(601) },
                { YNM.K(478468), YNM.K(478477), YNM.K(601) },
                { YNM.K(478486), YNM.K(478495), YNM.K(601) },
                { YNM.K(478504), YNM.K(478513), YNM.K(601) },
                { YNM.K(478522), YNM.K(478531), YNM.K(601) },
                { YNM.K(478540), YNM.K(478549), YNM.K(601) },
                { YNM.K(479117), YNM.K(479126), YNM.K(601) },
                { YNM.K(479137), YNM.K(479146), YNM.K(601) },
                { YNM.K(479157), YNM.K(479166), YNM.K(601) },
                { YNM.K(479177), YNM.K(479186), YNM.K(601) },
                { YNM.K(479197), YNM.K(479206), YNM.K(601) },
                { YNM.K(479217), YNM.K(479226), YNM.K(601) },
                { YNM.K(479237), YNM.K(479246), YNM.K(601) },
                { YNM.K(479257), YNM.K(479266), YNM.K(601) },
                { YNM.K(479277), YNM.K(479286), YNM.K(601) },
                { YNM.K(479297), YNM.K(479306), YNM.K(601) },
                { YNM.K(479317), YNM.K(479326), YNM.K(601) },
                { YNM.K(479337), YNM.K(479346), YNM.K(601) },
                { YNM.K(479357), YNM.K(479366), YNM.K(601) },
                { YNM.K(479377), YNM.K(479386), YNM.K(601) },
                { YNM.K(479397), YNM.K(479406), YNM.K(601) },
                { YNM.K(479415), YNM.K(479406), YNM.K(601) },
                { YNM.K(479424), YNM.K(479433), YNM.K(601) },
                { YNM.K(479442), YNM.K(479451), YNM.K(601) },
                { YNM.K(479460), YNM.K(479469), YNM.K(601) },
                { YNM.K(479478), YNM.K(479487), YNM.K(601) },
                { YNM.K(479496), YNM.K(479505), YNM.K(601) },
                { YNM.K(479514), YNM.K(479523), YNM.K(601) },
                { YNM.K(479532), YNM.K(479543), YNM.K(601) },
                { YNM.K(479554), YNM.K(479565), YNM.K(601) },
                { YNM.K(479576), YNM.K(479587), YNM.K(601) },
                { YNM.K(479598), YNM.K(479609), YNM.K(601) },
                { YNM.K(479620), YNM.K(479631), YNM.K(601) },
                { YNM.K(479642), YNM.K(479653), YNM.K(601) },
                { YNM.K(479664), YNM.K(479675), YNM.K(601) },
                { YNM.K(479686), YNM.K(479697), YNM.K(601) },
                { YNM.K(479708), YNM.K(479719), YNM.K(601) },
                { YNM.K(479730), YNM.K(479739), YNM.K(601) },
                { YNM.K(479750), YNM.K(479759), YNM.K(601) },
                { YNM.K(479770), YNM.K(479779), YNM.K(601) },
                { YNM.K(479790), YNM.K(479799), YNM.K(601) },
                { YNM.K(479810), YNM.K(479819), YNM.K(601) },
                { YNM.K(479830), YNM.K(479839), YNM.K(601) },
                { YNM.K(479850), YNM.K(479859), YNM.K(601) },
                { YNM.K(479870), YNM.K(479879), YNM.K(601) },
                { YNM.K(479890), YNM.K(479899), YNM.K(601) },
                { YNM.K(479910), YNM.K(479919), YNM.K(601) },
                { YNM.K(479930), YNM.K(479939), YNM.K(601) },
                { YNM.K(479950), YNM.K(479959), YNM.K(601) },
                { YNM.K(479970), YNM.K(479979), YNM.K(601) },
                { YNM.K(479990), YNM.K(479999), YNM.K(601) },
                { YNM.K(480010), YNM.K(480019), YNM.K(601) },
                { YNM.K(480030), YNM.K(480039), YNM.K(601) },
                { YNM.K(480050), YNM.K(480059), YNM.K(601) },
                { YNM.K(480070), YNM.K(480079), YNM.K(601) },
                { YNM.K(480090), YNM.K(480099), YNM.K(601) },
                { YNM.K(480110), YNM.K(480119), YNM.K(601) },
                { YNM.K(480130), YNM.K(480139), YNM.K(601) },
                { YNM.K(480150), YNM.K(480159), YNM.K(601) },
                { YNM.K(480170), YNM.K(480179), YNM.K(601) },
                { YNM.K(480190), YNM.K(480199), YNM.K(601) },
                { YNM.K(480210), YNM.K(480219), YNM.K(601) },
                { YNM.K(480230), YNM.K(480239), YNM.K(601) },
                { YNM.K(480250), YNM.K(480259), YNM.K(601) },
                { YNM.K(480270), YNM.K(480281), YNM.K(601) },
                { YNM.K(480292), YNM.K(480303), YNM.K(601) },
                { YNM.K(480314), YNM.K(480303), YNM.K(601) },
                { YNM.K(480325), YNM.K(480336), YNM.K(601) },
                { YNM.K(480347), YNM.K(480358), YNM.K(601) },
                { YNM.K(480369), YNM.K(480380), YNM.K(601) },
                { YNM.K(480391), YNM.K(480402), YNM.K(601) },
                { YNM.K(480413), YNM.K(480424), YNM.K(601) },
                { YNM.K(480435), YNM.K(480444), YNM.K(595) },
                { YNM.K(480457), YNM.K(480466), YNM.K(595) },
                { YNM.K(14913), YNM.K(480477), YNM.K(595) },
                { YNM.K(480490), YNM.K(480499), YNM.K(595) },
                { YNM.K(480510), YNM.K(480519), YNM.K(595) },
                { YNM.K(480530), YNM.K(480539), YNM.K(595) },
                { YNM.K(14895), YNM.K(480550), YNM.K(595) },
                { YNM.K(480561), YNM.K(480570), YNM.K(595) },
                { YNM.K(480581), YNM.K(480590), YNM.K(595) },
                { YNM.K(14904), YNM.K(480601), YNM.K(595) },
                { YNM.K(8773), YNM.K(1445), YNM.K(601) },
                { YNM.K(8782), YNM.K(1471), YNM.K(601) },
                { YNM.K(480614), YNM.K(480623), YNM.K(464265) },
                { YNM.K(480634), YNM.K(480643), YNM.K(464265) },
                { YNM.K(480654), YNM.K(480663), YNM.K(464265) },
                { YNM.K(480674), YNM.K(480683), YNM.K(464265) },
                { YNM.K(480694), YNM.K(480703), YNM.K(464265) },
                { YNM.K(480714), YNM.K(480723), YNM.K(464265) },
                { YNM.K(480734), YNM.K(480743), YNM.K(464265) },
           };
        /// <summary>
        /// Maps a class number to a whole-number percentage used later as the rate for that line;
        /// CalculateCca writes it into the line's rate column and maxClaim divides it by 100.
        /// </summary>
        private double CcaRate(double assetClass)
        {
            // The fractional classes are tested first because the switch casts to int: on its own
            // it would turn 43.2 into 43 and return 30 instead of 50, and 14.11 into 14 and return
            // 100.
            if (AQZ(assetClass, 10.1) || AQZ(assetClass, 43.1)) return 30;
            if (AQZ(assetClass, 43.2)) return 50;
            if (AQZ(assetClass, 14.1)) return 5;
            if (AQZ(assetClass, 14.11)) return 7;
            // A class not listed, such as 15 or 19, falls to the default and gets a rate of 0, so
            // its maxClaim reduces to the claimed amount alone.
            switch ((int)assetClass)
            {
                case 1: return 4;
                case 2: case 4: return 6;
                case 3: case 26: return 5;
                case 5: case 6: return 10;
                case 7: return 15;
                case 8: return 20;
                case 9: case 39: case 41: case 44: return 25;
                case 10: case 28: case 38: case 40: case 43: case 46: return 30;
                case 11: return 35;
                case 12: case 13: case 14: case 23: case 25: case 27: case 34: case 52: return 100;
                case 16: return 40;
                case 17: return 8;
                case 18: return 60;
                case 20: return 20;
                case 21: case 22: case 29: case 53: return 50;
                case 30: return 40;
                case 31: return 5;
                case 32: return 10;
                case 33: case 37: return 15;
                case 35: return 7;
                case 42: return 12;
                case 45: return 45;
                case 50: return 55;
                default: return 0;
            }
        }
        /// <summary>
        /// Sums the addition amounts whose class column equals assetClass. Six class/amount pairs
        /// on the asset row are checked, so several entries of the same class add up; for example K
        /// and A both 8 with R 1000 and VZ 500 give 1500 for class 8.
        /// </summary>
        private void SumClassAdditions(AWA cca, MWA assets, double assetClass, int line)
        {
            double total = 0;
            // Plain == on doubles, so a stored class must equal the listed class value exactly to
            // be counted.
            if (assets.K == assetClass) total += assets.R;
            if (assets.A == assetClass) total += assets.VZ;
            if (assets.M == assetClass) total += assets.KZ;
            if (assets.U == assetClass) total += assets.AZ;
            if (assets.QZ == assetClass) total += assets.YZ;
            if (assets.LZ == assetClass) total += assets.OZ;
            // Written straight into the cca row under the additions column for this line,
            // overwriting the zero set earlier in CalculateCca.
            cca[YNM.K(477092) + line.ToString()] = total;
        }
        /// <summary>
        /// Same pattern as SumClassAdditions over the four disposal pairs, but the total is passed
        /// to MLZ with the form key and field name instead of being assigned to the cca row.
        /// </summary>
        private void SumClassDisposals(MWA assets, double assetClass, int line)
        {
            double total = 0;
            if (assets.HZ == assetClass) total += assets.UK;
            if (assets.EZ == assetClass) total += assets.FK;
            if (assets.GK == assetClass) total += assets.IK;
            if (assets.QK == assetClass) total += assets.YK;
            MLZ(YNM.K(33542), YNM.K(477097) + line.ToString(), total);
        }

        /// <summary>
        /// Fills the six class lines of the T1175 schedule and its totals, then copies two results
        /// to page3. A first pass matches each line's class to the asset entries and writes
        /// additions, disposals and rate; a second pass builds balances, claims and adjustments
        /// line by line; a last step sums claims and fixed amounts. KVZ calls it after page3.EM and
        /// before page3.KF, which reads the page3.AF set here.
        /// </summary>
        private void CalculateCca()
        {
            // Both T1175 rows are taken at the same index C as the T1163 pages, so the schedule
            // always belongs to the same return row.
            AWA cca = P.DM.T1175P1.Rows[C] as AWA;
            MWA assets = P.DM.T1175P2.Rows[C] as MWA;
            // Only these values can match a line's class; a class absent here, such as 15, gets no
            // additions, disposals or rate written in the first pass.
            double[] classes = new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 53 };
            // These item amounts and subtotals are recomputed before the class loop because
            // SumClassAdditions and SumClassDisposals read R, VZ, KZ, AZ, YZ, OZ, UK, FK, IK and
            // YK.
            assets.R = ULZ(assets.W, assets.P); assets.VZ = ULZ(assets.D, assets.C); assets.KZ = ULZ(assets.T, assets.S); assets.AZ = ULZ(assets.O, assets.E); assets.GZ = assets.R + assets.VZ + assets.KZ + assets.AZ;
            assets.YZ = ULZ(assets.WZ, assets.TZ); assets.OZ = ULZ(assets.DZ, assets.IZ); assets.SZ = assets.YZ + assets.OZ;
            assets.UK = ULZ(assets.ZK, assets.AK); assets.FK = ULZ(assets.KK, assets.MK); assets.XK = assets.UK + assets.FK;
            assets.IK = ULZ(assets.BK, assets.DK); assets.YK = ULZ(assets.WK, assets.TK); assets.PK = assets.IK + assets.YK;
            bool savedFlag;
            // Default cap on the per-line claim below; it is kept only when the branch that
            // follows is not taken.
            double limit = 1500000;
            double rate = assets.CA;
            // When HQ() is false and AA starts with the K(1102) key, the cap is recomputed from
            // the rate in CA; otherwise UM and FM are cleared and the default cap stays.
            if (!(assets.HQ()) && assets.AA.StartsWith(YNM.K(1102)))
            {
                assets.UM = 0;
                for (int i = 1; i < 9; i++)
                {
                    assets.UM += ToDouble(assets[YNM.K(477102) + i.ToString()]);
                }
                // A total above 100 zeroes both UM and FM, and because limit is then set from FM,
                // every line's claim is capped at 0.
                if (assets.UM > 100)
                {
                    assets.UM = assets.FM = 0;
                }
                else
                {
                    assets.FM = FLZ(limit, rate / 100);
                }
                // In both inner branches limit takes FM, so the cap is either 0 or the FLZ result
                // of 1,500,000 and CA/100.
                limit = assets.FM;
            }
            else
            {
                assets.UM = assets.FM = 0;
            }

            // Marks each class as used after its first matching line. Additions and disposals are
            // cleared first, so a blank, unlisted or repeated class keeps none; its rate is not
            // written here and keeps whatever that cell already held.
            bool[] used = new bool[classes.Length];
            for (int i = 0; i < classes.Length; i++)
            {
                used[i] = false;
            }
            // First pass over the six schedule lines, numbered 1 to 6 to match the column-name
            // suffixes.
            for (int line = 1; line < 7; line++)
            {
                // The class is read through CGZ on the form key, while the second pass reads the
                // same field straight from the cca row.
                double assetClass = CGZ(YNM.K(33542), YNM.K(477123) + line.ToString());
                // Clearing both totals before matching means a line whose class fails EGZ or finds
                // no entry in classes ends with zero additions and disposals.
                cca[YNM.K(477092) + line.ToString()] = 0.0;
                MLZ(YNM.K(33542), YNM.K(477097) + line.ToString(), 0.0);
                if (EGZ(assetClass))
                {
                    for (int j = 0; j < classes.Length; j++)
                    {
                        if (!used[j] && assetClass == classes[j]) 
                        {
                            used[j] = true;
                            SumClassAdditions(cca, assets, assetClass, line);
                            SumClassDisposals(assets, assetClass, line);
                            // The rate is written only on a match, so the rate cell for an
                            // unmatched line keeps its earlier value and still drives maxClaim in
                            // the second pass.
                            MLZ(YNM.K(33542), YNM.K(477128) + line.ToString(), CcaRate(assetClass));
                        }
                    }
                }
            }
            // Runs after every MLZ write of the first pass and before the second pass reads those
            // columns back from the cca row.
            P.YM(YNM.K(33542));

            // JF is reset so that the loop below accumulates a fresh total for this run.
            cca.JF = 0;
            for (int line = 1; line <= 6; line++)
            {
                double startBalance = ToDouble(cca[YNM.K(477133) + line.ToString()]);
                double additions = ToDouble(cca[YNM.K(477092) + line.ToString()]);
                double additionsOther = ToDouble(cca[YNM.K(477092) + line.ToString() + YNM.K(477138)]);
                double disposals = ToDouble(cca[YNM.K(477097) + line.ToString()]);
                double disposalsOther = ToDouble(cca[YNM.K(477097) + line.ToString() + YNM.K(477138)]);
                // For example an opening balance of 10,000 with 2,000 added and 15,000 disposed
                // gives -3,000, which is floored to 0.
                double balance = startBalance + additions - disposals;
                if (balance < 0)
                {
                    balance = 0;
                }
                cca[YNM.K(477143) + line.ToString()] = balance;
                // Unlike balance, this difference is not floored, so more disposals than additions
                // leaves it negative.
                double balanceOther = additionsOther - disposalsOther;
                cca[YNM.K(477143) + line.ToString() + YNM.K(477138)] = balanceOther;
                double claimed = 0;
                // MU is forced to true for the prefill and the clamps, and the finally block puts
                // back the caller's value even if a write throws.
                savedFlag = P.MU;
                P.MU = true;
                try
                {
                    // Unless the K(477148) flag is set on the cca row, and while P.WM is false,
                    // the claim cell is prefilled with balanceOther.
                    if (!(WLZ((DataRow)cca, YNM.K(477148))))
                    {
                        if (!P.WM)
                        {
                            cca[YNM.K(477161) + line.ToString() + YNM.K(477138)] = balanceOther;
                        }
                    }

                    claimed = ToDouble(cca[YNM.K(477161) + line.ToString() + YNM.K(477138)]);
                    // JF accumulates the claim as read from the cell, before the two clamps below
                    // change it.
                    cca.JF += claimed;

                    // The claim is lowered first to balanceOther and then to limit, and both
                    // writes are skipped when P.WM is true. For example a claim of 90,000 with
                    // balanceOther 80,000 and limit 50,000 ends at 50,000.
                    if (claimed > balanceOther)
                    {
                        if (!P.WM)
                        {
                            claimed = balanceOther;
                            cca[YNM.K(477161) + line.ToString() + YNM.K(477138)] = claimed;
                        }
                    }
                    if (claimed > limit)
                    {
                        if (!P.WM)
                        {
                            claimed = limit;
                            cca[YNM.K(477161) + line.ToString() + YNM.K(477138)] = claimed;
                        }
                    }
                }
                finally
                {
                    P.MU = savedFlag;
                }

                // netAdditions is the ULZ result of the line's additions and the clamped claim,
                // and it is stored under the K(17630) column with the K(477138) suffix.
                double netAdditions = ULZ(additions, claimed);
                cca[YNM.K(17630) + line.ToString() + YNM.K(477138)] = netAdditions;
                // The prior adjustment comes from the disposals column with the K(466119) suffix,
                // a cell this method does not write.
                double priorAdjustment = ToDouble(cca[YNM.K(477097) + line.ToString() + YNM.K(466119)]);
                // The ULZ result of balance and claim is floored at 0 before being stored.
                double undepreciated = ULZ(balance, claimed);
                if (undepreciated < 0)
                {
                    undepreciated = 0;
                }
                cca[YNM.K(17467) + line.ToString() + YNM.K(477138)] = undepreciated;
                double adjustment;
                // Example: disposals 5,000, netAdditions 3,000 and priorAdjustment 0 give 2,000; a
                // negative result is stored as 0.
                adjustment = disposals - netAdditions + priorAdjustment;
                if (adjustment < 0) adjustment = 0;
                cca[YNM.K(477166) + line.ToString() + YNM.K(466119)] = adjustment;
                // The factor starts at 0.5; classes 43.1 and 54 switch it to 7/3, class 55 to 1.5,
                // and 43.2 or 53 to 1.
                double factor = 0.5;
                double assetClass = ToDouble(cca[YNM.K(477123) + line.ToString()]);
                if (AQZ(assetClass, 43.1) || AQZ(assetClass, 54))
                {
                    factor = 7.0 / 3.0;
                }
                // Class 55 and the 43.2/53 test form one if/else chain, separate from the 43.1/54
                // test above, so a 43.1 line keeps 7/3 because it matches neither later test.
                if (AQZ(assetClass, 55))
                {
                    factor = 1.5;
                }
                else if (AQZ(assetClass, 43.2) || AQZ(assetClass, 53))
                {
                    factor = 1;
                }

                // The ULZ result of priorAdjustment and adjustment is passed to FLZ with the
                // factor, and the result lands in the rate column with the K(466119) suffix, not
                // in the plain rate column.
                double adjustedAmount = FLZ(ULZ(priorAdjustment, adjustment), factor);
                cca[YNM.K(477128) + line.ToString() + YNM.K(466119)] = adjustedAmount;

                double netIncrease = ULZ(netAdditions, priorAdjustment + disposals);
                double halfYear = 0;
                // Half of the net increase is set aside only when HalfYearRuleApplies returns
                // true; for example a net increase of 4,000 gives 2,000, while classes 12, 13, 14,
                // 27 and 34 get 0.
                if (HalfYearRuleApplies(cca, line, netIncrease))
                {
                    halfYear = netIncrease / 2;
                }
                cca[YNM.K(477171) + line.ToString()] = halfYear;

                // The base is the ULZ result of undepreciated plus adjustedAmount and the
                // half-year amount, and it is stored in the K(477166) column without the K(466119)
                // suffix.
                double baseAmount = ULZ(undepreciated + adjustedAmount, halfYear);
                cca[YNM.K(477166) + line.ToString()] = baseAmount;

                // Example: a base of 20,000 at a 30 rate with 0 claimed gives a maximum of 6,000;
                // the claimed amount is added on top of the rate part.
                double maxClaim = baseAmount * ToDouble(cca[YNM.K(477128) + line.ToString()]) / 100 + claimed;
                // Unless the K(477176) flag is set, the claim cell is filled with maxClaim under
                // MU set to true; the AQZ test skips the write when the cell already holds that
                // value.
                if (!(WLZ((DataRow)cca, YNM.K(477176))))
                {
                    savedFlag = P.MU;
                    P.MU = true;
                    if (!(AQZ(cca[YNM.K(477161) + line.ToString()], maxClaim)))
                    {
                        cca[YNM.K(477161) + line.ToString()] = maxClaim;
                    }

                    P.MU = savedFlag;
                }
                // This cap runs whether or not the flag above is set, so a larger entered claim is
                // cut to maxClaim while a smaller one is kept.
                if (maxClaim < ToDouble(cca[YNM.K(477161) + line.ToString()]))
                {
                    cca[YNM.K(477161) + line.ToString()] = maxClaim;
                }
                // The closing amount is the balance column minus the final claim column, both read
                // back as stored.
                cca[YNM.K(17630) + line.ToString()] = ToDouble(cca[YNM.K(477143) + line.ToString()]) - ToDouble(cca[YNM.K(477161) + line.ToString()]);
            }

            double totalClaim = 0;
            // The total claim is summed through CGZ on the form key, so it reads the six claim
            // fields after the writes of the second pass.
            for (int line = 1; line < 7; line++)
            {
                totalClaim += CGZ(YNM.K(33542), YNM.K(477161) + line.ToString());
            }

            cca.JK = totalClaim;
            // WU and DU are each an amount times a percentage divided by 100; for example 10,000
            // at 25 gives 2,500.
            cca.WU = cca.XU * cca.LU / 100;
            cca.DU = cca.GU * cca.BU / 100;
            cca.YU = cca.WU + cca.DU;
            cca.ZF = cca.OU + cca.PU + cca.CU + cca.SU + cca.HU + cca.EU + cca.RU + cca.VF;
            cca.AF = cca.ZF + cca.KF;
            // The casts to int drop the fraction toward zero, so 1,234.99 becomes 1,234 and -5.7
            // becomes -5.
            page3.RU = (int)(cca.YU + cca.JK);
            page3.AF = (int)(cca.AF);
        }

        private double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Decides from the line's class alone, read from the cca row, whether half of the net
        /// increase is subtracted from the base.
        /// </summary>
        private bool HalfYearRuleApplies(AWA cca, int line, double amount)
        {
            // The class is truncated to an int before the test, so fractional classes such as 14.1
            // and 14.11 fall into the class 14 exclusion.
            int assetClass = (int)ToDouble(cca[YNM.K(477123) + line.ToString()]);
            if (assetClass == 12 || assetClass == 13 || assetClass == 14 || assetClass == 27 || assetClass == 34)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Recalculates the whole form: it tidies the four date parts on page1, totals page2 and
        /// page3, runs CalculateCca and CalculateStubPeriod, and derives the net, share and allowed
        /// amounts on page1. It returns the K(7238) string on every path, including when a page row
        /// is null.
        /// </summary>
        public override string KVZ()
        {
            // A missing page row stops the calculation before any field is touched.
            if (page1 == null || page2 == null || page3 == null) return YNM.K(7238);
            // A two-character month above 12 calls P.BX and clears the field, a value int.Parse
            // rejects is cleared without calling BX, and a one-character value is prefixed with
            // the K(264) string.
            string startMonth = SGZ(page1, YNM.K(477189));
            if (startMonth.Length == 2)
            {
                try
                {
                    if (int.Parse(startMonth) > 12)
                    {
                        P.BX(LZM.K, NZM.Min_To_Max, YNM.K(595), YNM.K(27831));
                        page1.SZ = "";
                    }
                }
                catch (Exception)
                {
                    page1.SZ = "";
                }
            }
            else if (startMonth.Length == 1)
            {
                page1.SZ = YNM.K(264) + page1.SZ;
            }
            // The day and end-date parts follow the same pattern with a limit of 31; month lengths
            // are not checked here, and CalculateStubPeriod catches a day that does not exist in
            // its month.
            string startDay = SGZ(page1, YNM.K(477202));
            if (startDay.Length == 2)
            {
                try
                {
                    if (int.Parse(startDay) > 31)
                    {
                        P.BX(LZM.K, NZM.Min_To_Max, YNM.K(595), YNM.K(477215));
                        page1.HZ = "";
                    }
                }
                catch (Exception)
                {
                    page1.HZ = "";
                }
            }
            else if (startDay.Length == 1)
            {
                page1.HZ = YNM.K(264) + page1.HZ;
            }
            string endMonth = SGZ(page1, YNM.K(477220));
            if (endMonth.Length == 2)
            {
                try
                {
                    if (int.Parse(endMonth) > 12)
                    {
                        P.BX(LZM.K, NZM.Min_To_Max, YNM.K(595), YNM.K(27831));
                        page1.RZ = "";
                    }
                }
                catch (Exception)
                {
                    page1.RZ = "";
                }
            }
            else if (endMonth.Length == 1)
            {
                page1.RZ = YNM.K(264) + page1.RZ;
            }
            string endDay = SGZ(page1, YNM.K(477231));
            if (endDay.Length == 2)
            {
                try
                {
                    if (int.Parse(endDay) > 31)
                    {
                        P.BX(LZM.K, NZM.Min_To_Max, YNM.K(595), YNM.K(477215));
                        page1.VK = "";
                    }
                }
                catch (Exception)
                {
                    page1.VK = "";
                }
            }
            else if (endDay.Length == 1)
            {
                page1.VK = YNM.K(264) + page1.VK;
            }

            // When UF() is false and UZ starts with the K(1102) key, FZ is set to a fixed K(19222)
            // value.
            if (!(page1.UF()) && page1.UZ.StartsWith(YNM.K(1102)))
            {
                 page1.FZ = YNM.K(19222);
            }

            int total = 0;
            // JA joins two fields of AZ with the K(280) string between them.
            page1.JA = SGZ(AZ, YNM.K(14922)) + YNM.K(280) + SGZ(AZ, YNM.K(14941)); 
            // Fields K(26604)1 to K(26604)28 of the K(33527) form are summed through HGZ into
            // page2.EA.
            for (int i = 1; i < 29; i++)
            {
                total += HGZ(YNM.K(33527), YNM.K(26604) + i.ToString());
            }
            page2.EA = total;
            total = page2.YM;
            total += page2.OM;
            // PM starts from YM plus OM and adds the remaining page2 amounts; CM, the sum of EA
            // and PM, is then copied to both UZ.ZA and page1.UK.
            page2.PM = total + page2.RA + page2.VM + page2.ZM + page2.KM + page2.AM + page2.UM + page2.FM + page2.XM + page2.GM + page2.QM + page2.LM + page2.NM + page2.JM;
            page2.CM = page2.EA + page2.PM;
            UZ.ZA = page1.UK = page2.CM;

            total = 0;
            // page3.KK sums fields 1 to 14 of the K(8758) form; the next loop sums fields 2 to 17
            // of a second series into EM together with fifteen page3 amounts.
            for (int i = 1; i < 15; i++)
            {
                total += HGZ(YNM.K(8758), YNM.K(26604) + i.ToString());
            }
            page3.KK = total;
            total = 0;
            for (int i = 2; i < 18; i++)
            {
                total += HGZ(YNM.K(8758), YNM.K(477242) + i.ToString());
            }
            page3.EM = total + page3.AK + page3.MK + page3.UK + page3.FK + page3.XK + page3.QK + page3.GK + page3.NK + page3.JK + page3.BK + page3.WK + page3.TK + page3.IK + page3.DK;
            // CalculateCca must run here: it sets page3.AF, read on the next line, and page3.RU,
            // which is part of the XX sum.
            CalculateCca();
            page3.KF = page3.AF + page3.MF;
            total = 0; 
            for (int i = 1; i < 9; i++)
            {
                total += HGZ(YNM.K(8758), YNM.K(477249) + i.ToString());
            }
            // XX adds eight form fields to the page3 amounts, including RU from CalculateCca and
            // KF computed just above.
            page3.XX = total + page3.RM + page3.VU + page3.ZU + page3.KU + page3.AU + page3.MU + page3.UU + page3.FU + page3.XU + page3.GU + page3.LU + page3.BU + page3.WU + page3.DU + page3.TU + page3.IU + page3.YU + page3.OU + page3.PU + page3.CU + page3.SU + page3.HU + page3.EU + page3.RU + page3.VF + page3.ZF + page3.KF;

            // GX, the sum of the three page3 groups, becomes page1.XK and is subtracted from
            // page1.UK on the next lines.
            page3.GX = page3.KK + page3.EM + page3.XX;
            page1.XK = page3.GX;

            // GK and NK both take UK minus XK; BK then removes JK, and IK adds the TK total of WK
            // and DK to BK.
            page1.NK = page1.GK = page1.UK - page1.XK;
            page1.BK = page1.NK - page1.JK;
            page1.TK = page1.WK + page1.DK;
            page1.IK = page1.BK + page1.TK;

            UXK(-1);

            // attributes is row 0 of T2043Att, not the row at C; its N goes through FLZ with 0.147
            // and then 0.01, truncated to int, and the adjustment is used only when PK is above 0.
            XDA attributes = P.DM.T2043Att.Rows[0] as XDA;
            int adjustment = page1.PK > 0 ? (int)FLZ(FLZ(attributes.N, 0.147), 0.01) : 0;
            // With EA at 0 the share amount YK is 0 and EK is IK plus the adjustment; otherwise EK
            // and HK are YK plus PK and the adjustment is not used.
            if (page1.EA == 0)
            {
                page1.YK = 0;
                page1.EK = page1.IK + adjustment;
            }
            else
            {
                // Example: IK 80,000 with EA 40 gives 32,000. Math.Round uses banker's rounding
                // here, so an exact .5 goes to the even whole number.
                page1.YK = (int)Math.Round(page1.IK * page1.EA / 100);
                page1.EK = page1.HK = page1.YK + page1.PK;
            }

            page1.VA = page1.EK + page1.RK;
            page1.KA = page1.VA + page1.ZA;

            // The stub-period calculation takes KA as income, and its final SX, truncated to int,
            // becomes page1.AA.
            CalculateStubPeriod(page1.KA);
            page1.AA = (int)page3.SX;

            // FK, XA and QK copy UK, KA and GK, except that a value of 1 is stored when the EGZ
            // and ZQZ tests on the pair come out as written.
            if (EGZ(page1.KA) && ZQZ(page1.UK))
            {
                page1.FK = 1;
            }
            else
            {
                page1.FK = page1.UK;
            }
            if (ZQZ(page1.KA) && EGZ(page1.UK))
            {
                page1.XA = 1;
            }
            else
            {
                page1.XA = page1.KA;
            }
            if (ZQZ(page1.GK) && EGZ(page1.UK))
            {
                page1.QK = 1;
            }
            else
            {
                page1.QK = page1.GK;
            }
            // FA is reset first so that a value from a previous run does not survive when the loss
            // branch below is skipped.
            page1.FA = 0;
            // The branch runs only for a negative AA when the K(19256) flag is set on page1 and
            // not on UZ.
            if (page1.AA < 0 && 
                WLZ(page1, YNM.K(19256)) &&
                !WLZ(UZ, YNM.K(19256)))
            {
                double loss = -page1.AA;
                // The loss is capped at 32,500 before the allowed amount is worked out.
                if (loss > 32500)
                {
                    loss = 32500;
                }
                // The allowed loss is 2,500 plus half of the ULZ result of the loss and 2,500; if
                // that result is 7,500 the allowed amount is 6,250.
                double allowed = 2500 + ULZ(loss, 2500) * (1.0/2.0);
                if (loss > allowed)
                {
                    // AA is replaced by the negative allowed amount only when the loss is larger,
                    // and FA is set to minus KA whenever the branch runs.
                    page1.AA = (int)(-allowed);
                }
                page1.FA = -page1.KA;
            }
            YXK();
            return YNM.K(7238);
        }

        /// <summary>
        /// Prorates income for a fiscal period ending before the calendar year end built into this
        /// method, then chains the page3 subtotals down to SX, which KVZ copies to page1.AA.
        /// </summary>
        private void CalculateStubPeriod(double income)
        {
            // Each date is the year, month and day fields concatenated, so a valid value has 8
            // characters only when KVZ has already padded month and day to two.
            string startDate = SGZ(page1, YNM.K(477258)) + SGZ(page1, YNM.K(477189)) + SGZ(page1, YNM.K(477202));
            string endDate = SGZ(page1, YNM.K(477273)) + SGZ(page1, YNM.K(477220)) + SGZ(page1, YNM.K(477231));
            // TX is cleared and DX set before the checks, so a failed parse or a skipped branch
            // leaves a prorated amount of 0.
            page3.TX = 0;
            page3.DX = income;
            // Prorating needs both dates at 8 characters and the K(477286) flag on page3;
            // otherwise YX is cleared.
            if (startDate.Length == 8 && endDate.Length == 8 && WLZ(page3, YNM.K(477286)))
            {
                try
                {
                    int startYear = Convert.ToInt32(startDate.Substring(0, 4));
                    int startMonth = Convert.ToInt32(startDate.Substring(4, 2));
                    int startDay = Convert.ToInt32(startDate.Substring(6, 2));
                    int endYear = Convert.ToInt32(endDate.Substring(0, 4));
                    int endMonth = Convert.ToInt32(endDate.Substring(4, 2));
                    int endDay = Convert.ToInt32(endDate.Substring(6, 2));
                    // new DateTime throws for an impossible date, such as month 13 or day 31 in a
                    // 30-day month; the empty catch then leaves TX at 0 and YX unchanged.
                    DateTime start = new DateTime(startYear, startMonth, startDay);
                    DateTime end = new DateTime(endYear, endMonth, endDay);
                    DateTime yearStart = new DateTime(2022, 1, 1);
                    DateTime yearEnd = new DateTime(2022, 12, 31);

                    // An end on or after the year end means no proration, and YX is cleared
                    // instead.
                    if (end < yearEnd)
                    {
                        // The period length defaults to ME.WQZ and is replaced by the day count
                        // from start to end only when the start falls after the year start.
                        int periodDays = ME.WQZ;
                        if (start > yearStart)
                        {
                            TimeSpan period = end - start;
                            periodDays = (int)period.TotalDays;
                        }
                        if (end < yearEnd)
                        {
                            TimeSpan remaining = yearEnd - end;
                            // The ratio is the whole days left in the year over the period length;
                            // for example 92 days left after a 91-day period gives about 1.011,
                            // passed to FLZ with the income.
                            double ratio = (int)remaining.TotalDays / (double)periodDays;
                            page3.TX = FLZ(income, ratio);
                        }
                    }
                    else
                    {
                        page3.YX = 0;
                    }
                }
                catch (Exception)
                { }
            }
            else
            {
                page3.YX = 0;
            }

            // DX is set again to the same income, then the totals chain: IX is TX plus DX, OX is
            // IX less YX, JX is LX plus NX, WX is JX less BX, and SX is WX plus OX.
            page3.DX = income;
            page3.IX = page3.TX + page3.DX;
            page3.OX = page3.IX - page3.YX;
            page3.JX = page3.LX + page3.NX;
            page3.WX = page3.JX - page3.BX;
            page3.SX = page3.WX + page3.OX;
        }

        /// <summary>
        /// Returns false only when the ZQZ test holds for both page2.CM and page3.GX; GVZ and PVZ
        /// open with the same pair of tests.
        /// </summary>
        public override bool FVZ
        {
            get
            {
                if (ZQZ(page2.CM) && ZQZ(page3.GX)) return false;
                else return true;
            }
        }

        /// <summary>
        /// Builds the list of validation messages for the form. It returns an empty list when the
        /// ZQZ tests hold for both totals, and a list with one message when the province is not
        /// accepted; otherwise every later check runs and adds its own messages.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                YZM errors = new YZM();
                if (ZQZ(page2.CM) && ZQZ(page3.GX))
                {
                    return errors;
                }
                string province = P.BA;
                // The empty statement before else means the else block runs only when P.BA equals
                // none of the four accepted keys.
                if (province.Equals(YNM.K(3668)) || province.Equals(YNM.K(3678)) || province.Equals(YNM.K(4229)) || province.Equals(YNM.K(3673))) ; else
                {
                    string provinceName = SGZ(YNM.K(1020), YNM.K(8465));
                    errors.Add(BZM.N(NZM.T1163NotValid, provinceName));
                    return errors;
                }
                // The method field must hold K(595) or K(598); with K(595), a passing EGZ test on
                // VF, ZF, WK or DK adds the SeAccountMethodCash message.
                if (SGZ(page1, YNM.K(477297)).Equals(YNM.K(595)) || SGZ(page1, YNM.K(477297)).Equals(YNM.K(598)))
                {
                    if (!SGZ(page1, YNM.K(477297)).Equals(YNM.K(598)))
                    {
                        if (EGZ(page3.VF) || EGZ(page3.ZF) || EGZ(page1.WK) || EGZ(page1.DK))
                        {
                            errors.Add(BZM.N(NZM.SeAccountMethodCash, YNM.K(464239)));
                        }
                    }
                }
                else
                {
                    errors.Add(BZM.L(NZM.ERROR_59));
                }
                // The business-type field must hold K(477316) or K(462389); the partner checks
                // further down run only for K(462389).
                if (!SGZ(page1, YNM.K(16297)).Equals(YNM.K(477316)) && !SGZ(page1, YNM.K(16297)).Equals(YNM.K(462389)))
                {
                    errors.Add(BZM.L(NZM.ERROR_60));
                }
                string startDate = SGZ(page1, YNM.K(477258)) + SGZ(page1, YNM.K(477189)) + SGZ(page1, YNM.K(477202));
                string endDate = SGZ(page1, YNM.K(477273)) + SGZ(page1, YNM.K(477220)) + SGZ(page1, YNM.K(477231));

                // CLZ receives the two concatenated dates, the K(17153) flag and the errors list
                // to add its own messages.
                CLZ(errors, startDate, endDate, WLZ(page1, YNM.K(17153)), YNM.K(464239), null);
                // The start-year field must equal the K(119) string exactly, otherwise ERROR_58 is
                // added.
                if (!(SGZ(page1, YNM.K(477273)).Equals(YNM.K(119))))
                {
                    errors.Add(BZM.N(NZM.ERROR_58, YNM.K(464239)));
                }
                // The farm province goes through YQZ; the K(259) result gives ERROR_62, and any
                // other value that differs from the YQZ form of the K(4320) field gives ERROR_64.
                string farmProvince = YQZ(SGZ(page1, YNM.K(477321)));
                if (farmProvince.Equals(YNM.K(259)))
                {
                    errors.Add(BZM.L(NZM.ERROR_62));
                }
                else if (!(YQZ(farmProvince).Equals(YQZ(SGZ(YNM.K(1020), YNM.K(4320))))))
                {
                    errors.Add(BZM.L(NZM.ERROR_64));
                }
                // PartNumberError needs two failures: the K(477338) field is non-empty but not
                // nine characters parsable as a long, and BL() is false with NA non-empty and
                // either not 9 long or failing ME.LGZ.
                string number = SGZ(page1, YNM.K(477338));
                if (number.Length > 0)
                {
                    long parsed = 0;
                    if (number.Length != 9 || !(long.TryParse(number, out parsed)))
                    {
                        if (!(page1.BL()))
                        {
                            if (page1.NA.Length > 0)
                            {
                                if (page1.NA.Length != 9 || !(ME.LGZ(page1.NA)))
                                {
                                    errors.Add(BZM.N(NZM.PartNumberError, YNM.K(464239)));
                                }
                            }
                        }
                    }
                }

                // The business number is optional, but when present it must be nine characters
                // that parse as a long.
                number = SGZ(page1, YNM.K(477351));
                if (number.Length > 0)
                {
                    long parsed = 0;
                    if (number.Length != 9 || !(long.TryParse(number, out parsed)))
                    {
                        errors.Add(BZM.N(NZM.BussNumberError, YNM.K(464239)));
                    }
                }
                string postalCode = SGZ(page1, YNM.K(477356));
                // A street and a six-character postal code are both required; without them
                // SFDAddressMissing is added, and with them the code is checked by ME.JQZ and then
                // by BQZ against the province.
                if (!(SGZ(page1, YNM.K(477369)).Length == 0 || SGZ(page1, YNM.K(477356)).Length != 6))
                {
                    if (!(ME.JQZ(postalCode)))
                    {
                        errors.Add(BZM.B(NZM.SFDInvalidPostalCode, YNM.K(464239), postalCode));
                    }
                    else if (!(BQZ(postalCode)))
                    {
                        errors.Add(BZM.W(NZM.SFDInvalidPCForProv, YNM.K(464239), postalCode, P.BA));
                    }

                }
                else
                {
                    errors.Add(BZM.N(NZM.SFDAddressMissing, YNM.K(464239))); 
                }

                // An empty NAICS field and a value failing both QXK and LXK add the same message,
                // the first time with an empty value.
                if (SGZ(page1, YNM.K(16908)).Length > 0)
                { 
                    if (!(QXK(SGZ(page1, YNM.K(16908)))) && !(LXK(SGZ(page1, YNM.K(16908)))))
                    {
                        errors.Add(BZM.B(NZM.NAICS_Not_Valid, YNM.K(464239), SGZ(page1, YNM.K(16908))));
                    }
                }
                else
                {
                    errors.Add(BZM.B(NZM.NAICS_Not_Valid, YNM.K(464239), SGZ(page1, YNM.K(16908))));
                }

                // A non-empty participant value must pass DQZ and, when it parses as an int, be no
                // more than 30,000,000; 30,000,001 fails, and both failures can add ERROR_63
                // twice.
                string answer = SGZ(page1, YNM.K(477386));
                if (answer.Length != 0)
                {
                    if (!(DQZ(answer)))
                    {
                        errors.Add(BZM.L(NZM.ERROR_63));
                    }
                    int participantId = 0;
                    if (int.TryParse(answer, out participantId))
                    {
                        if (participantId > 30000000)
                        {
                            errors.Add(BZM.L(NZM.ERROR_63));
                        }
                    }
                }
                // The years field fails when IF() is true or its trimmed text is empty or equals
                // the K(264) string.
                if (page1.IF() || page1.LZ.Trim().Equals(YNM.K(264)) || page1.LZ.Trim().Length == 0)
                {
                    errors.Add(BZM.L(NZM.N_YEARS_FARM_MISSING));
                }
                // The K(477395) answer must be K(696) or K(619), otherwise T1163QuestionAafc is
                // added.
                answer = SGZ(page1, YNM.K(477395));
                if (!(answer.Equals(YNM.K(696))))
                {
                    if (!(answer.Equals(YNM.K(619))))
                    {
                        errors.Add(BZM.L(NZM.T1163QuestionAafc));
                    }
                }
                answer = SGZ(page1, YNM.K(477404));
                if (!(answer.Equals(YNM.K(696))))
                {
                    if (!(answer.Equals(YNM.K(619))))
                    {
                        errors.Add(BZM.L(NZM.T1163QUESTION1));
                    }
                }
                // When the K(477404) answer is K(696), the K(477415) answer must be K(696) or
                // K(619); when it is K(619), K(477415) must be neither; any other K(477404) value
                // already got its message and the follow-up is skipped.
                if (answer.Equals(YNM.K(696)))
                {
                    answer = SGZ(page1, YNM.K(477415));
                    if (!(answer.Equals(YNM.K(696))))
                    {
                        if (!(answer.Equals(YNM.K(619))))
                        {
                            errors.Add(BZM.L(NZM.T1163QUESTION1));
                        }
                    }
                }
                else if (answer.Equals(YNM.K(619)))
                {
                    answer = SGZ(page1, YNM.K(477415));
                    if (answer.Equals(YNM.K(696)) || answer.Equals(YNM.K(619)))
                    {
                        errors.Add(BZM.L(NZM.T1163QUESTION1));
                    }
                }


                // The first of the five partner slots with the K(477426) field filled but the
                // K(477437) field empty adds one PARTNER_NAME_ERROR, and break stops the search
                // there.
                for (int i = 0; i < 5; i++)
                {
                    if (SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477426)).Length > 0)
                    {
                        if (SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477437)).Length == 0)
                        {
                            errors.Add(BZM.L(NZM.PARTNER_NAME_ERROR));
                            break;
                        }
                    }
                }
                // In this business type a partner slot counts as present when its K(477437) field
                // is non-empty; with no such slot PARTNER_NOT_FOUND is added and the PIN and
                // percentage checks are skipped.
                if (SGZ(page1, YNM.K(16297)).Equals(YNM.K(462389)))
                {
                    bool anyPartner = false;
                    bool[] hasPartner = new bool[5];

                    for (int i = 0; i < 5; i++)
                    {
                        if (SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477437)).Length > 0)
                        {
                            hasPartner[i] = true;
                            anyPartner = true;
                        }
                        else
                        {
                            hasPartner[i] = false;
                        }
                    }
                    if (!anyPartner)
                    {
                        errors.Add(BZM.B(NZM.PARTNER_NOT_FOUND, YNM.K(464239), YNM.K(598)));
                    }
                    else 
                    { 
                        string ownPin = "";
                        if (!(page1.BF()))
                        {
                            ownPin = page1.GZ;
                        }
                        // The percentage total starts from page1.EA and adds the percentage of all
                        // five slots, present or not, so a blank slot holding a percentage still
                        // counts.
                        double totalPercent = page1.EA;
                        for (int i = 0; i < 5; i ++ )
                        {
                            string partnerNo = Convert.ToString(i + 1);
                            double percent = CGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(477448));

                            if (hasPartner[i]) 
                            { 
                                string pin = SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(467675));
                                // PINs are checked only when exactly eight characters long; other
                                // lengths pass without a message.
                                if (pin.Length == 8)
                                {
                                    if (pin.Equals(ownPin))
                                    {
                                        errors.Add(BZM.B(NZM.PARTNER_SIN_DUPLICATE, YNM.K(464239), pin));
                                        // After a match with page1's own PIN, ownPin is replaced
                                        // with K(803) so that later slots holding the same PIN are
                                        // not matched against it again.
                                        ownPin = YNM.K(803);
                                    }
                                    if (!(DQZ(pin)))
                                    {
                                        errors.Add(BZM.B(NZM.PARTNER_PIN_NOT_VALID, YNM.K(464239), SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477437))));
                                    }
                                    // A PIN is compared with the K(467675) field of every earlier
                                    // slot, so three equal PINs give messages for the second and
                                    // third slots.
                                    for (int j = 0; j < i; j++)
                                    {
                                        string otherNo = Convert.ToString(j + 1);
                                        string otherPin = SGZ(YNM.K(176), YNM.K(462389) + otherNo + YNM.K(467675));
                                        if (pin.Equals(otherPin) || pin.Equals(ownPin))
                                        {
                                            errors.Add(BZM.B(NZM.PARTNER_SIN_DUPLICATE, YNM.K(464239), pin));
                                        }
                                    }
                                }
                                if (ZQZ(percent))
                                {
                                    errors.Add(BZM.B(NZM.PARTNER_NO_PERC, YNM.K(464239), SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477437))));
                                }
                            }
                            totalPercent += percent;
                        }
                        // The total must fall strictly between 99.99 and 100.01; for example EA 50
                        // with partners at 30 and 20 passes, while 99.99 exactly fails.
                        if (totalPercent > 99.99 && totalPercent < 100.01) ; else
                        {
                            errors.Add(BZM.N(NZM.PARTNER_PER_GT_100, YNM.K(464239)));
                        }
                    }
                }
                // Only page2 and page3 kinds are checked here; rows of the page1 and asset kinds
                // are skipped because row stays null.
                for (int i = 0; i < LineMap.GetLength(0); i++)
                {
                    DataRow row = null;
                    string kind = LineMap[i, 2];
                    if (kind == YNM.K(598))
                    {
                        row = page2;
                    }
                    else if (kind == YNM.K(601))
                    {
                        row = page3;
                    }
                    else
                    {
                        row = null;
                    }

                    if (row != null)
                    {
                        double amount = DLZ(row[LineMap[i, 1]]);
                        // The amount is truncated to int for this test, so values between -1 and 1
                        // count as empty and need no code.
                        if ((int)amount != 0)
                        {
                            amount = Math.Round(amount, 2);
                            // A leading digit marks a literal code that needs no check; otherwise
                            // the code column of the same row must be non-empty and not equal to
                            // the K(264) string.
                            if (!(Char.IsDigit(LineMap[i, 0].ToCharArray()[0])))
                            {
                                string code = row[LineMap[i, 0]].ToString();
                                if (code.Length == 0 || code.Equals(YNM.K(264)))
                                {
                                    errors.Add(BZM.N(NZM.T1163_AMNT_NO_COMD, Convert.ToString((int)amount)));
                                }
                            }
                        }
                    }
                }
                return errors;

            }
        }


        /// <summary>
        /// Writes this form as text records, each ending with a carriage return, and returns lines
        /// plus the number of records written. It returns lines unchanged when both totals pass the
        /// ZQZ tests. The record order is fixed: header, identity and dates, name and address,
        /// partners, contact, flags and answers, then one record per non-zero LineMap amount.
        /// </summary>
        public override int PVZ(StreamWriter writer, int lines, int formNumber)
        {
            // Char 13 is a carriage return and ends every record; no line feed is added.
            char separator = Convert.ToChar(13);
            int version = 6;
            string text;
            string formText = Convert.ToString(formNumber);
            if (ZQZ(page2.CM) && ZQZ(page3.GX)) return lines;
            bool savedFlag = P.ZU;
            // KVZ is rerun with P.ZU set to true and the old value restored afterward, so the
            // records reflect freshly calculated totals.
            P.ZU = true;
            KVZ();
            P.ZU = savedFlag;
            writer.Write(YNM.K(477455) + formText + separator);
            lines++;
            writer.Write(YNM.K(477484) + separator);
            lines++;
            // The three K(16276), K(16283) and K(16290) fields are joined, and the record is
            // written only when the result is non-empty.
            string value = SGZ(page1, YNM.K(16276)) + SGZ(page1, YNM.K(16283)) + SGZ(page1, YNM.K(16290));
            if (value.Length > 0)
            {
                writer.Write(YNM.K(477497) + value + separator);
                lines++;
            }
            writer.Write(YNM.K(477512) + SGZ(page1, YNM.K(16908)) + separator);
            lines++;
            // The partnership number record needs BL() false and NA exactly nine characters long;
            // otherwise nothing is written.
            if (!(page1.BL()))
            {
                if (page1.NA.Length == 9)
                {
                    writer.Write(YNM.K(477527) + page1.NA + separator);
                    lines++;
                }

            }
            value = SGZ(page1, YNM.K(477258)) + SGZ(page1, YNM.K(477189)) + SGZ(page1, YNM.K(477202));
            writer.Write(YNM.K(477542) + value + separator);
            lines++;
            value = SGZ(page1, YNM.K(477273)) + SGZ(page1, YNM.K(477220)) + SGZ(page1, YNM.K(477231));
            writer.Write(YNM.K(477559) + value + separator);
            lines++;
            // The name is cut to 30 characters, and an empty name is written as the K(280) string
            // so the record is never blank.
            text = SGZ(page1, YNM.K(477576));
            if (text.Length == 0)
            {
                text = YNM.K(280);
            }
            else if (text.Length > 30)
            {
                text = text.Substring(0, 30);
            }
            writer.Write(YNM.K(477593) + text + separator);
            lines++;
            // The street is uppercased, cut to 30 characters and joined to the postal code with
            // K(8916); any exception in this block skips only this record.
            try
            {
                if (SGZ(page1, YNM.K(477369)).Length != 0 && SGZ(page1, YNM.K(477356)).Length == 6)
                {
                    string street = SGZ(page1, YNM.K(477369)).ToUpper();

                    if (street.Length > 30)
                    {
                        street = street.Substring(0, 30);
                    }

                    writer.Write(YNM.K(477606) + 
                        street + 
                        YNM.K(8916) + 
                        SGZ(page1, YNM.K(477356)) + 
                        separator);
                    lines++;
                }
            }
            catch (Exception)
            { 
            }

            writer.Write(YNM.K(477613) + SGZ(page1, YNM.K(477297)) + separator);
            lines++;
            writer.Write(YNM.K(477632) + Convert.ToString(version) + separator);
            lines++;
            if (WLZ(page1, YNM.K(17153)))
            {
                writer.Write(YNM.K(477651) + separator);
                lines++;
            }
            if (!(page1.DN()))
            {
                if (EGZ(page1.EA) && !(AQZ(page1.EA, 100)))
                {
                    // The share is EA times 100, rounded and padded on the left to 4 digits. For
                    // example, 45.5 gives 4550 and 5 gives 0500. The line is written only when the
                    // share is non-zero and not 100, and a result longer than 4 digits is dropped.
                    string ownership = Convert.ToString((int)Math.Round(page1.EA * 100));
                    while (ownership.Length < 4)
                    {
                        ownership = YNM.K(264) + ownership;
                    }
                    if (ownership.Length == 4)
                    {
                        writer.Write(YNM.K(477672) + ownership + separator);
                        lines++;
                    }
                }
            }
            // Here a slot counts as present when its percentage field K(477448) is non-empty, not
            // its name field as in GVZ.
            bool[] hasPartner = new bool[5];
            bool anyPartner = false;
            for (int i = 0; i < 5; i++)
            {
                if (SGZ(YNM.K(176), YNM.K(462389) + Convert.ToString(i + 1) + YNM.K(477448)).Length > 0)
                {
                    hasPartner[i] = true;
                    anyPartner = true;
                }
                else
                {
                    hasPartner[i] = false;
                }
            }
            if (anyPartner)
            {
                // Written slots are numbered consecutively from 1, so partners in slots 2 and 4 go
                // out as 1 and 2.
                int partnerCount = 1;
                for (int i = 0; i < 5; i++)
                {
                    if (hasPartner[i])
                    {
                        string partnerNo = Convert.ToString(i + 1);
                        string pin = SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(467675));
                        // A PIN that is not eight characters is replaced by the K(296) string, and
                        // empty names by the K(280) string.
                        if (pin.Length != 8)
                            pin = YNM.K(296);
                        writer.Write(YNM.K(477697) + Convert.ToString(partnerCount) + separator);
                        lines++;
                        writer.Write(YNM.K(477708) + pin + separator);
                        lines++;

                        string firstName = GNZ(SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(477426)), 30);
                        if (firstName.Length == 0)
                        {
                            firstName = YNM.K(280);
                        }
                        string lastName = GNZ(SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(477437)), 30);
                        if (lastName.Length == 0)
                        {
                            lastName = YNM.K(280);
                        }
                        writer.Write(YNM.K(477729) + firstName + separator);
                        lines++;
                        writer.Write(YNM.K(477744) + lastName + separator);
                        lines++;

                        // The partner share is the percent times 10,000, rounded, padded to 6
                        // digits. For example, 25.5 gives 255000 and 5 gives 050000. A share of 100
                        // gives 1000000, which does not fit, and is left out, as in the XML writer.
                        int percent = (int)Math.Round(DLZ(page1[YNM.K(462389) + partnerNo + YNM.K(477448)]) * 10000);
                        if (percent != 0 && percent < 1000000)
                        {
                            string percentText = Convert.ToString(percent);
                            while (percentText.Length < 6)
                            {
                                percentText = YNM.K(264) + percentText;
                            }
                            percentText = percentText.Substring(0, 6);
                            writer.Write(YNM.K(477759) + percentText + separator);
                            lines++;
                        }
                        partnerCount++;
                    }
                }
            }
            writer.Write(YNM.K(477784) + separator);
            lines++;
            try
            {
                // The contact block needs both the K(477797) and K(477812) fields or the K(477812)
                // field alone... or the K(477827) field; each non-empty value is cut to 30
                // characters and passed through GNZ.
                if ((SGZ(page1, YNM.K(477797)).Length > 0 && SGZ(page1, YNM.K(477812)).Length > 0) || SGZ(page1, YNM.K(477827)).Length > 0)
                {
                    writer.Write(YNM.K(477842) + separator);
                    lines++;
                    string contact = SGZ(page1, YNM.K(477797));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length > 0)
                    {
                        writer.Write(YNM.K(477729) + GNZ(contact, 30) + separator);
                        lines++;
                    }
                    contact = SGZ(page1, YNM.K(477812));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0,30);
                    }
                    if (contact.Length > 0)
                    {
                        writer.Write(YNM.K(477744) + GNZ(contact, 30) + separator);
                        lines++;
                    }
                    contact = SGZ(page1, YNM.K(477827));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0,30);
                    }
                    if (contact.Length > 0)
                    {
                        writer.Write(YNM.K(477859) + GNZ(contact, 30) + separator);
                        lines++;
                    }

                    if (SGZ(page1, YNM.K(477874)).Length > 0)
                    {
                        if (SGZ(page1, YNM.K(477885)).Length > 0)
                        {
                            if (SGZ(page1, YNM.K(477898)).Length > 0)
                            {
                                if (SGZ(page1, YNM.K(477907)).Length > 0)
                                {
                                    // The contact address records need all four K(477874),
                                    // K(477885), K(477898) and K(477907) fields; the street is cut
                                    // to 30 and passed through QNZ with 50, the city is cut to 28,
                                    // and province and postal code follow after K(8916)
                                    // separators.
                                    contact = page1.P;
                                    if (contact.Length > 30)
                                    {
                                        contact = contact.Substring(0, 30);
                                    }

                                    writer.Write(YNM.K(477606) +
                                        QNZ(contact, 50) +
                                        separator);
                                    lines++;

                                    contact = page1.C;
                                    if (contact.Length > 28)
                                    {
                                        contact = contact.Substring(0, 28);
                                    }
                                    writer.Write(YNM.K(477916) +
                                        contact + 
                                        YNM.K(8916) + 
                                        YQZ(page1.S) + 
                                        YNM.K(8916) +
                                        page1.E +
                                        separator);
                                    lines++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // The business-type record has two forms: one for K(477316) and the other for any
            // other value, including an empty field.
            text = SGZ(page1, YNM.K(16297));
            if (text.Equals(YNM.K(477316)))
            {
                writer.Write(YNM.K(477923) + separator);
                lines++;
            }
            else
            {
                writer.Write(YNM.K(477944) + separator);
                lines++;
            }
            try
            {
                // Area code and local number are joined and written only when the result is
                // exactly ten characters, for example 123 and 4567890.
                if (page1.KZ != 0 && page1.AZ != 0)
                {
                    text = Convert.ToString(page1.KZ) + Convert.ToString(page1.AZ);
                    if (text.Length == 10)
                    {
                        writer.Write(YNM.K(477965) + text + separator);
                        lines++;
                    }
                }
                if (page1.R != 0 && page1.VZ != 0)
                {
                    text = Convert.ToString(page1.R) + Convert.ToString(page1.VZ);
                    if (text.Length == 10)
                    {
                        writer.Write(YNM.K(477984) + text + separator);
                        lines++;
                    }
                } 
            }
            catch (Exception)
            {
            }
            // The three indicator flags are written as K(595) when set and K(264) when not, so
            // each record always appears.
            text = WLZ(page1, YNM.K(478003)) ? YNM.K(595) : YNM.K(264);
            writer.Write(YNM.K(478016) + text + separator);
            lines++;
            text = WLZ(page1, YNM.K(478035)) ? YNM.K(595) : YNM.K(264);
            writer.Write(YNM.K(478044) + text + separator);
            lines++;
            text = WLZ(page1, YNM.K(478063)) ? YNM.K(595) : YNM.K(264);
            writer.Write(YNM.K(478076) + text + separator);
            lines++;

            text = SGZ(page1, YNM.K(477386));
            // An empty participant value becomes the K(296) string and is then left-padded with
            // K(264) to eight characters; a longer value is written unchanged.
            text = text.Length == 0 ? YNM.K(296) : text;
            if (text.Length != 8)
            {
                while (text.Length < 8)
                {
                    text = YNM.K(264) + text;
                }
            }
            writer.Write(YNM.K(478095) + text + separator);
            lines++;
            if (SGZ(page1, YNM.K(478114)).Equals(YNM.K(619)))
            {
                writer.Write(YNM.K(478125) + separator);
                lines++;
            }
            // The years value is left-padded to two characters, so 7 becomes two characters while
            // 12 is unchanged.
            text = Convert.ToString(page1.LZ);
            if (text.Length < 2)
            {
                text = YNM.K(264) + text;
            }
            writer.Write(YNM.K(478146) + text + separator);
            lines++;
            text = YQZ(SGZ(page1, YNM.K(477321)));
            writer.Write(YNM.K(478165) + text + separator);
            lines++;
            // The K(477404) and K(477395) answers are written as K(598) when they equal K(696) and
            // as K(595) otherwise.
            text = SGZ(page1, YNM.K(477404)).Equals(YNM.K(696)) ? YNM.K(598) : YNM.K(595);
            writer.Write(YNM.K(478184) + text + separator);
            lines++;
            text = SGZ(page1, YNM.K(477395)).Equals(YNM.K(696)) ? YNM.K(598) : YNM.K(595);
            writer.Write(YNM.K(478016) + text + separator);
            lines++;
            if (SGZ(page1, YNM.K(477415)).Equals(YNM.K(619)))
            {
                writer.Write(YNM.K(478203) + separator);
                lines++;
            }
            writer.Write(YNM.K(478224) + separator);
            lines++;
            if (SGZ(page1, YNM.K(477395)).Equals(YNM.K(619)))
            {
                writer.Write(YNM.K(478237) + separator);
                lines++;
            }
            else
            {
                writer.Write(YNM.K(478258) + separator);
                lines++;
            }
            writer.Write(YNM.K(478279) + separator);
            lines++;

             // The asset row is taken from T1175P2 at C, the same row CalculateCca filled.
             MWA assets = P.DM.T1175P2.Rows[C] as MWA;
             for (int i = 0; i < LineMap.GetLength(0); i++)
             {
                 DataRow row = null;
                 string kind = LineMap[i, 2];
                 if (kind == YNM.K(595))
                 {
                     row = page1;
                 }
                 else if (kind == YNM.K(598))
                 {
                     row = page2;
                 }
                 else if (kind == YNM.K(464265))
                 {
                     row = assets;
                 }
                 else
                 {
                     row = page3;
                 }

                 // Amounts are rounded to two places and then truncated to int, so 1,234.56 is
                 // written as 1234 and values between -1 and 1 are skipped.
                 double amount = DLZ(row[LineMap[i, 1]]);
                 if ((int)amount != 0)
                 {
                     amount = Math.Round(amount, 2);
                     text = Convert.ToString((int)amount);
                     if (Char.IsDigit(LineMap[i, 0].ToCharArray()[0]))
                     {
                         writer.Write(YNM.K(10939) + 
                             LineMap[i, 0] + 
                             YNM.K(8916) + 
                             text + 
                             separator);
                         lines++;
                     }
                     else
                     {
                         // For a column-name code, the code stored in the row is left-padded with
                         // K(264) to at least three characters before the record is written.
                         string code = row[LineMap[i, 0]].ToString();
                         while (code.Length < 3)
                         {
                             code = YNM.K(264) + code;
                         }

                         writer.Write(YNM.K(10939) + 
                             code + 
                             YNM.K(8916) + 
                             text + 
                             separator);
                         lines++;
                     }
                 }
             }
             // An EK of 0 adds one more fixed record at the end; CVZ adds a matching generic line
             // in the same case.
             if (page1.EK == 0)
             {
                 writer.Write(YNM.K(478292) + separator);
                 lines++;
             }
             return lines;
        }


        /// <summary>
        /// Builds the XML farming-data object from the same fields PVZ writes and stores it in
        /// financialData.Item with the matching element name. Values are set only when present or
        /// valid, and nested objects are created on first use. The amount lines are built in two
        /// passes over LineMap: the first counts entries so arrays get their exact size, the second
        /// fills them in the same order.
        /// </summary>
        public override void CVZ(SelectedFinancialDataType financialData, int index)
        {
            AgriStabilityAgriInvestProgramFarmingDataType farming = new AgriStabilityAgriInvestProgramFarmingDataType();
            bool savedFlag = P.ZU;
            P.ZU = true;
            KVZ();
            P.ZU = savedFlag;
            // The business number is set only when CF() is false and it is exactly nine characters
            // long.
            if (!(page1.CF()))
            {
                if (page1.BZ.Length == 9)
                {
                    farming.AgriStabilityAgriInvestBusinessNumber = page1.BZ;
                }
            }
            farming.NAICSCode = SGZ(page1, YNM.K(16908));
            if (!(page1.BL()))
            {
                if (page1.NA.Length == 9)
                {
                    farming.PartnershipNumber = page1.NA;
                }
            }
            string date = SGZ(page1, YNM.K(477258)) + SGZ(page1, YNM.K(477189)) + SGZ(page1, YNM.K(477202));
            farming.FiscalPeriodStartDate = FJZ(date);
            date = SGZ(page1, YNM.K(477273)) + SGZ(page1, YNM.K(477220)) + SGZ(page1, YNM.K(477231));
            farming.FiscalPeriodEndDate = FJZ(date);
            string text = SGZ(page1, YNM.K(477576));
            if (text.Length>30)
            {
                text = text.Substring(0, 30);
            }
            // Unlike PVZ, an empty farm name leaves FarmName null instead of writing a
            // placeholder.
            if (text.Length>0)
            {
                farming.FarmName = new FarmName();
                farming.FarmName.Value = text;
            }
            try
            {
                if (SGZ(page1, YNM.K(477369)).Length != 0 && SGZ(page1, YNM.K(477356)).Length == 6)
                {
                    // IZ and WZ are appended to the uppercased street before the 30-character cut,
                    // so a long street can lose the appended parts.
                    string street = SGZ(page1, YNM.K(477369)).ToUpper();
                    if (!(page1.MX()))
                    {
                        if (page1.IZ.Length > 0)
                        {
                            street = street + YNM.K(25029) + page1.IZ;
                        }
                    }
                    if (!(page1.HF()))
                    {
                        if (page1.WZ.Length > 0)
                        {
                            street = street + YNM.K(280) + page1.WZ;
                        }
                    }
                    if (street.Length > 30)
                    {
                        street = street.Substring(0,30);
                    }

                    farming.FarmAddress = new BusinessAddressType();
                    farming.FarmAddress.AddressPostalCode = SGZ(page1, YNM.K(477356));
                    farming.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                    farming.FarmAddress.BusinessAddressStreetText.Value = street;
                }
                if (page1.A != 0 && page1.M != 0)
                {
                    text = Convert.ToString(page1.A) + Convert.ToString(page1.M);
                    if (text.Length == 10)
                    {
                        farming.ClientCellPhoneNumber = new NorthAmericanTelephoneNumberType();
                        farming.ClientCellPhoneNumber.TelephoneAreaCode = Convert.ToString(page1.A);
                        farming.ClientCellPhoneNumber.TelephoneLocalNumber = Convert.ToString(page1.M);
                    }
                }
            }
            catch (Exception)
            {
            }
            // A K(598) method code maps to Item2, and any other value, including an empty field,
            // maps to Item1.
            if (SGZ(page1, YNM.K(477297)).Equals(YNM.K(598)))
            {
                farming.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            else
            {
                farming.AccountingMethodCode = AccountingMethodCode.Item1;
            }
            if (WLZ(page1, YNM.K(17153)))
            {
                farming.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                farming.FinalBusinessYearIndicatorSpecified = true;
            }
            
            if (!(page1.DN()))
            {
                if (EGZ(page1.EA) && !(AQZ(page1.EA, 100)))
                {
                    string ownership = Convert.ToString((int)Math.Round(page1.EA * 100));
                    while (ownership.Length < 4)
                    {
                        ownership = YNM.K(264) + ownership;
                    }
                    if (ownership.Length == 4)
                    {
                        farming.BusinessOwnershipPercent = ownership;
                        farming.BusinessOwnershipPercentSpecified = true;
                    }
                }
            }
            // Partners are chosen here by the rounded percentage being above 0 and below
            // 1,000,000, so the array length matches the slots that pass; next fills them in slot
            // order.
            bool[] hasPartner = new bool[5];
            int partnerCount = 0;
            for (int i = 0; i < 5; i++)
            {
                string partnerNo = Convert.ToString(i + 1);
                int percent = (int)Math.Round(DLZ(page1[YNM.K(462389) + partnerNo + YNM.K(477448)]) * 10000);
                if (percent > 0 && percent < 1000000)
                {
                    hasPartner[i] = true;
                    partnerCount++;
                }
                else
                {
                    hasPartner[i] = false;
                }
            }
            if (partnerCount != 0)
            {
                int next = 0;
                farming.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
                for (int i = 0; i < 5; i++)
                {
                    if (hasPartner[i])
                    {
                        PartnerCoOwnerDataType partner = new PartnerCoOwnerDataType();
                        farming.PartnerCoOwnerData[next ++] = partner;
                        string partnerNo = Convert.ToString(i + 1);
                        string pin = SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(467675));
                        if (pin.Length == 8)
                        {
                            partner.PartnerPIN = pin;
                        }
                        else
                        {
                            partner.PartnerPIN = YNM.K(296);
                        }

                        string firstName = GNZ(SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(477426)), 30);
                        if (firstName.Length > 0)
                        {
                            // PartnerName is created only when a given or family name is present,
                            // so a partner without names has no name object.
                            partner.PartnerName = new IndividualNameType();
                            partner.PartnerName.GivenName = new GivenName1();
                            partner.PartnerName.GivenName.Value = firstName;
                        }

                        string lastName = GNZ(SGZ(YNM.K(176), YNM.K(462389) + partnerNo + YNM.K(477437)), 30);
                        if (lastName.Length > 0)
                        {
                            if (partner.PartnerName == null)
                            {
                                partner.PartnerName = new IndividualNameType();
                            }
                            partner.PartnerName.FamilyName = new FamilyName1();
                            partner.PartnerName.FamilyName.Value = lastName;
                        }

                        int percent = (int)Math.Round(DLZ(page1[YNM.K(462389) + partnerNo + YNM.K(477448)]) * 10000);
                        if (percent > 0 && percent < 1000000)
                        {
                            string percentText = Convert.ToString(percent);
                            while (percentText.Length < 6)
                            {
                                percentText = YNM.K(264) + percentText;
                            }
                            partner.PartnerBusinessOwnershipPercent = percentText;
                        }
                    }
                }
            }

            try
            {
                // The contact block uses the same entry test as PVZ; here the K(477797) value goes
                // to FamilyName, K(477812) to GivenName and K(477827) to ContactBusinessName.
                if ((SGZ(page1, YNM.K(477797)).Length > 0 && SGZ(page1, YNM.K(477812)).Length > 0) || SGZ(page1, YNM.K(477827)).Length > 0)
                {
                    farming.ContactData = new ContactDataType();
                    string contact = SGZ(page1, YNM.K(477797));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length > 0)
                    {
                        farming.ContactData.ContactName = new IndividualNameType();
                        farming.ContactData.ContactName.FamilyName = new FamilyName1();
                        farming.ContactData.ContactName.FamilyName.Value = GNZ(contact, 30);
                    }
                    contact = SGZ(page1, YNM.K(477812));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length > 0)
                    {
                        if (farming.ContactData.ContactName == null)
                        {
                            farming.ContactData.ContactName = new IndividualNameType();
                        }
                        farming.ContactData.ContactName.GivenName = new GivenName1();
                        farming.ContactData.ContactName.GivenName.Value = GNZ(contact, 30);
                    }
                    contact = SGZ(page1, YNM.K(477827));
                    if (contact.Length > 30)
                    {
                        contact = contact.Substring(0, 30);
                    }
                    if (contact.Length > 0)
                    {
                        farming.ContactData.ContactBusinessName = new ContactBusinessName();
                        farming.ContactData.ContactBusinessName.Value = GNZ(contact, 30);
                    }


                    if (SGZ(page1, YNM.K(477874)).Length > 0)
                    {
                        if (SGZ(page1, YNM.K(477885)).Length > 0)
                        {
                            if (SGZ(page1, YNM.K(477898)).Length > 0)
                            {
                                if (SGZ(page1, YNM.K(477907)).Length > 0)
                                {
                                    contact = page1.P;
                                    if (contact.Length > 30)
                                    {
                                        contact = contact.Substring(0, 30);
                                    }

                                    farming.ContactData.ContactAddress = new ContactAddressType();
                                    farming.ContactData.ContactAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                                    farming.ContactData.ContactAddress.BusinessAddressStreetText.Value = QNZ(contact, 50);

                                    contact = page1.C;
                                    if (contact.Length > 28)
                                    {
                                        contact = contact.Substring(0, 28);
                                    }
                                    farming.ContactData.ContactAddress.AddressMunicipalityName = new AddressMunicipalityName();
                                    farming.ContactData.ContactAddress.AddressMunicipalityName.Value = QNZ(contact);
                                    farming.ContactData.ContactAddress.AddressProvinceCode = KJZ(page1.S); 
                                    farming.ContactData.ContactAddress.AddressPostalCode = page1.E;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            text = SGZ(page1, YNM.K(16297));
            if (text.Equals(YNM.K(477316)))
            {
                farming.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item1;
            }
            else 
            {
                farming.AgriStabilityAgriInvestProgramBusinessTypeCode = AgriStabilityAgriInvestProgramBusinessTypeCode.Item2;
            }
            try
            {
                if (page1.KZ != 0 && page1.AZ != 0)
                {
                    text = Convert.ToString(page1.KZ) + Convert.ToString(page1.AZ);
                    if (text.Length == 10)
                    {
                        // Fax, cell and telephone numbers each create ContactData when the contact
                        // block above did not, so a number can appear without a contact name.
                        if (farming.ContactData == null)
                        {
                            farming.ContactData = new ContactDataType();
                        }
                        farming.ContactData.ContactFaxNumber = new NorthAmericanTelephoneNumberType();
                        farming.ContactData.ContactFaxNumber.TelephoneAreaCode = Convert.ToString(page1.KZ);
                        farming.ContactData.ContactFaxNumber.TelephoneLocalNumber = Convert.ToString(page1.AZ);

                    }
                }

                if (page1.B != 0 && page1.W != 0)
                {
                    text = Convert.ToString(page1.B) + Convert.ToString(page1.W);
                    if (text.Length == 10)
                    {
                        if (farming.ContactData == null)
                        {
                            farming.ContactData = new ContactDataType();
                        }
                        farming.ContactData.ContactCellPhoneNumber = new NorthAmericanTelephoneNumberType();
                        farming.ContactData.ContactCellPhoneNumber.TelephoneAreaCode = Convert.ToString(page1.B);
                        farming.ContactData.ContactCellPhoneNumber.TelephoneLocalNumber = Convert.ToString(page1.W);

                    }
                }
                if (page1.R != 0 && page1.VZ != 0)
                {
                    text = Convert.ToString(page1.R) + Convert.ToString(page1.VZ);
                    if (text.Length == 10)
                    {
                        if (farming.ContactData == null)
                        {
                            farming.ContactData = new ContactDataType();
                        }
                        farming.ContactData.ContactTelephoneNumber = new NorthAmericanTelephoneNumberType();
                        farming.ContactData.ContactTelephoneNumber.TelephoneAreaCode = Convert.ToString(page1.R);
                        farming.ContactData.ContactTelephoneNumber.TelephoneLocalNumber = Convert.ToString(page1.VZ);
                    }
                }

                if (SGZ(page1, YNM.K(478114)).Equals(YNM.K(619)))
                {
                    if (farming.ContactData == null)
                    {
                        farming.ContactData = new ContactDataType();
                    }
                    farming.ContactData.ContactPersonIndicator = ContactPersonIndicator.Item1;
                    farming.ContactData.ContactPersonIndicatorSpecified = true;
                }
            }
            catch (Exception)
            {

            }
            farming.FeederAssociationMemberIndicator = WLZ(page1, YNM.K(478003)) ? YNM.K(595) : YNM.K(264);
            farming.LandlordCropShareIndicator = WLZ(page1, YNM.K(478035)) ? YNM.K(595) : YNM.K(264);
            farming.TenantCropShareIndicator = WLZ(page1, YNM.K(478063)) ? YNM.K(595) : YNM.K(264);
            farming.CombinedFarmOperationData = new CombinedFarmOperationDataType();
            // The combined-operation indicator is set to Item2 on every call, regardless of the
            // page fields.
            farming.CombinedFarmOperationData.CombinedFarmOperationIndicator = CombinedFarmOperationIndicator.Item2;
            text = SGZ(page1, YNM.K(477386));
            text = text.Length == 0 ? YNM.K(296) : text;
            if (text.Length != 8)
            {
                while (text.Length < 8)
                {
                    text = YNM.K(264) + text;
                }
            }
            farming.AgriStabilityAgriInvestProgramParticipantIDNumber = text;
            text = Convert.ToString(page1.LZ);
            if (text.Length < 2)
            {
                text = YNM.K(264) + text;
            }
            farming.FarmedYearCount = text;
            text = YQZ(SGZ(page1, YNM.K(477321)));
            farming.MainFarmsteadProvinceCode = KJZ(text);
            // The boolean test is cast to the enum's underlying value: 1 when the answer equals
            // K(696) and 0 otherwise.
            farming.ProductionCycleCompletionIndicator = (ProductionCycleCompletionIndicator)
                (SGZ(page1, YNM.K(477404)).Equals(YNM.K(696)) ? 1 : 0);
            if (SGZ(page1, YNM.K(477415)).Equals(YNM.K(619)))
            {
                farming.ProductionCycleDisasterIndicator = ProductionCycleDisasterIndicator.Item1;
                farming.ProductionCycleDisasterIndicatorSpecified = true;
            }
            farming.PublicOfficeAAFCEmployeeIndicator = (PublicOfficeAAFCEmployeeIndicator)
                (SGZ(page1, YNM.K(477395)).Equals(YNM.K(696)) ? 1 : 0);
            farming.PublicOfficeAAFCEmployeeIndicatorSpecified = true;


             // First pass: counts generic lines, page2 commodities and other commodities with the
             // same tests the filling pass uses, so arrays fit exactly and no slot is left null.
             MWA assets = P.DM.T1175P2.Rows[C] as MWA;
             int genericCount = 0; 
             int page2Count = 0;
             int otherCount = 0;

             for (int i = 0; i < LineMap.GetLength(0); i++)
             {
                 DataRow row = null;
                 string kind = LineMap[i, 2];
                 if (kind == YNM.K(595))
                 {
                     row = page1;
                 }
                 else if (kind == YNM.K(598))
                 {
                     row = page2;
                 }
                 else if (kind == YNM.K(464265))
                 {
                     row = assets;
                 }
                 else
                 {
                     row = page3;
                 }

                 double amount = DLZ(row[LineMap[i, 1]]);
                 if ((int)amount != 0)
                 {
                     if (Char.IsDigit(LineMap[i, 0].ToCharArray()[0]))
                     {
                         // Literal codes K(478313) and K(478322) are left out of the generic lines
                         // in both passes.
                         if (!(LineMap[i, 0].Equals(YNM.K(478313))) &&
                             !(LineMap[i, 0].Equals(YNM.K(478322))))
                         {
                             genericCount++;
                         }
                     }
                     else if (LineMap[i, 2].Equals(YNM.K(598)))
                     {
                         page2Count++;
                     }
                     else
                     {
                         otherCount++;
                     }
                 }
             }
             // The extra generic line for an EK of 0 is counted here so that returnLines has room
             // for the HNZ entry added after the filling pass.
             if (page1.EK == 0)
             {
                 genericCount++;
             }


             int totalCount = 0;
             CommodityType[] page2Commodities = null;
             CommodityType[] otherCommodities = null;
             CommodityTotalReturnLineType[] totals = null;
             GenericReturnLineType[] returnLines = null;

             // One totals entry is made per non-empty commodity group, so the array holds zero,
             // one or two entries.
             if (page2Count != 0)
             {
                 totalCount++;
             }
             if (otherCount != 0)
             {
                 totalCount++;
             }
             if (totalCount != 0)
             {
                 totals = new CommodityTotalReturnLineType[totalCount];
                 if (page2Count != 0)
                 {
                     page2Commodities = new CommodityType[page2Count];
                 }
                 if (otherCount != 0)
                 {
                     otherCommodities = new CommodityType[otherCount];
                 }
             }
             if (genericCount != 0)
             {
                 returnLines = new GenericReturnLineType[genericCount];
             }

             int lineIndex = 0;
             int page2Index = 0;
             int otherIndex = 0;
             // Second pass: repeats the row choice and amount test of the counting pass; any
             // change in one pass must be made in the other or the array indexes go out of range.
             for (int i = 0; i < LineMap.GetLength(0); i++)
             {
                 DataRow row = null;
                 string kind = LineMap[i, 2];
                 if (kind == YNM.K(595))
                 {
                     row = page1;
                 }
                 else if (kind == YNM.K(598))
                 {
                     row = page2;
                 }
                 else if (kind == YNM.K(464265))
                 {
                     row = assets;
                 }
                 else
                 {
                     row = page3;
                 }

                 double amount = DLZ(row[LineMap[i, 1]]);
 
                 if ((int)amount != 0)
                 {
                     amount = Math.Round(amount, 2);
                     if (Char.IsDigit(LineMap[i, 0].ToCharArray()[0]))
                     {
                         if (!(LineMap[i, 0].Equals(YNM.K(478313))) &&
                             !(LineMap[i, 0].Equals(YNM.K(478322))))
                        {
                            amount = Math.Round(amount, 2);
                            // Generic lines get the rounded amount through RNZ with the K(464239)
                            // key, while commodities store the amount truncated to int as text.
                            returnLines[lineIndex ++] = RNZ(LineMap[i, 0], amount, YNM.K(464239), -1L);
                        }
                     } 
                     else
                     {
                         CommodityType commodity = new CommodityType();
                         commodity.CommodityAmount = Convert.ToString((int)amount);
                         string code = row[LineMap[i, 0]].ToString();
                         while (code.Length < 3)
                         {
                             code = YNM.K(264) + code;
                         }
                         commodity.CommodityCode = code;
                         if (LineMap[i, 2].Equals(YNM.K(598)))
                         {
                             page2Commodities[page2Index ++] = commodity;
                         }
                         else
                         {
                             otherCommodities[otherIndex ++] = commodity;
                         }
                     }
                 }
             }
             // Fills the slot reserved in the counting pass for an EK of 0.
             if (page1.EK == 0)
             {
                 returnLines[lineIndex++] = HNZ(YNM.K(14895), 1);
             }

             // The page2 group is stored first with Item9950 and page2.EA as its total, and the
             // other group follows with Item9960 and page3.KK.
             if (totalCount != 0)
             {
                 int totalIndex = 0;
                 if (page2Count != 0)
                 {
                     totals[totalIndex] = new CommodityTotalReturnLineType();
                     totals[totalIndex].Commodity = page2Commodities;
                     totals[totalIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9950;
                     totals[totalIndex].FieldAmount = Convert.ToString(page2.EA);
                     totalIndex++;
                 }
                 if (otherCount != 0)
                 {
                     totals[totalIndex] = new CommodityTotalReturnLineType();
                     totals[totalIndex].Commodity = otherCommodities;
                     totals[totalIndex].CommodityTotalFieldCode = CommodityTotalFieldCode.Item9960;
                     totals[totalIndex].FieldAmount = Convert.ToString(page3.KK);
                 }
                 farming.CommodityTotalReturnLine = totals;
             }
             if (genericCount != 0)
             {
                 farming.ReturnLine = returnLines;
             }
             financialData.Item = farming;
             financialData.ItemElementName = ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData;

        }

        /// <summary>
        /// Clears the three stored pages of the row at index by calling BU with an empty string for
        /// every column except K(3630). It returns false when anything inside the try throws and
        /// true otherwise.
        /// </summary>
        public static bool LGK(GLM manager, int index)
        {
            EBA first = manager.DM.T1163P1.Rows[index] as EBA;
            RBA second = manager.DM.T1163P2.Rows[index] as RBA;
            VWA third = manager.DM.T1163P3.Rows[index] as VWA;

            // A null row from a failed cast throws when its Table is read inside the try, so that
            // case returns false instead of escaping.
            try
            {
                manager.KU(true);
                foreach (DataColumn column in first.Table.Columns)
                {
                    // Column names come from each row's table, and BU receives only the form key
                    // and column name; the keys K(176), K(33527) and K(8758) are the ones KVZ and
                    // GVZ read these pages through.
                    if (!(column.ColumnName.Equals(YNM.K(3630))))
                    {
                        manager.BU(YNM.K(176), column.ColumnName, "");
                    }
                }
                foreach (DataColumn column in second.Table.Columns)
                {
                    if (!(column.ColumnName.Equals(YNM.K(3630))))
                    {
                        manager.BU(YNM.K(33527), column.ColumnName, "");
                    }
                }
                foreach (DataColumn column in third.Table.Columns)
                {
                    if (!(column.ColumnName.Equals(YNM.K(3630))))
                    {
                        manager.BU(YNM.K(8758), column.ColumnName, "");
                    }
                }
            }             
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // AU and XU run in the finally block, so they follow the KU(true) call on both the
                // success and the failure path.
                manager.AU();
                manager.XU(YNM.K(176));
            }
            return true;
        }
    }
}
