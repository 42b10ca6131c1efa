/*
 * Computes one form's figures from rows of a shared typed dataset and exports them either as
 * key=value records ending in carriage returns or into an XML declaration object. The constructor
 * finds the rows whose C matches the form index and marks one of three header columns from the
 * QHB, SHB and RHB flags. NIB is the calculation pass: on its first call for an instance it copies
 * every mapping in an embedded formula table, then recomputes header, base, summary, rate and
 * adjustment fields in a fixed order, since later sums read earlier results. Both QN overloads and
 * the export path DO run NIB, so exported values are recomputed first. The parsed formula table is
 * cached in a static field shared by every instance.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;

namespace A
{
    /// <summary>
    /// Every calculation and export method reads and writes the five rows the constructor stores in
    /// fields, so they all work on the same dataset rows that the owner exposes through QB.
    /// </summary>
    public sealed class CXC : TEC
    {
        /// <summary>
        /// Each of the five tables is scanned for a row whose C equals index, and the loop breaks
        /// there so the field keeps that row. Afterwards the header's F, G and H columns are set so
        /// that just one holds "1", chosen by the first true flag in the order QHB, SHB, RHB. When
        /// no flag is true those three columns are left as they were.
        /// </summary>
        public CXC(OBB owner, int index)
            : base(owner, index)
        {
            // The owner's QB must be a TaxQCDataRep: the as cast gives null for any other type,
            // and the first loop would then throw a NullReferenceException.
            this.dataRep = owner.QB as TaxQCDataRep;
            foreach (DataRow dataRow in this.dataRep.PU.Rows)
            {
                this.headerRow = (dataRow as TaxQCDataRep.UX);
                if (this.headerRow.C == index)
                {
                    break;
                }
            }
            foreach (DataRow dataRow in this.dataRep.QU.Rows)
            {
                this.summaryRow = (dataRow as TaxQCDataRep.VX);
                if (this.summaryRow.C == index)
                {
                    break;
                }
            }
            foreach (DataRow dataRow in this.dataRep.RU.Rows)
            {
                this.detailRow = (dataRow as TaxQCDataRep.WX);
                if (this.detailRow.C == index)
                {
                    break;
                }
            }
            foreach (DataRow dataRow in this.dataRep.SU.Rows)
            {
                this.adjustmentRow = (dataRow as TaxQCDataRep.XX);
                if (this.adjustmentRow.C == index)
                {
                    break;
                }
            }
            foreach (DataRow dataRow in this.dataRep.WU.Rows)
            {
                this.periodRow = (dataRow as TaxQCDataRep.DX);
                if (this.periodRow.C == index)
                {
                    break;
                }
            }
            // QHB is tested before SHB and RHB, so when several flags are true F receives the "1"
            // and the other two are cleared.
            if (this.QHB)
            {
                this.headerRow.F = "1";
                this.headerRow.G = "";
                this.headerRow.H = "";
            }
            else if (this.SHB)
            {
                this.headerRow.F = "";
                this.headerRow.G = "1";
                this.headerRow.H = "";
            }
            else if (this.RHB)
            {
                this.headerRow.F = "";
                this.headerRow.G = "";
                this.headerRow.H = "1";
            }
            // Starting false makes the first NIB call on this instance run CopyFormulaValues once.
            this.formulasCopied = false;
        }

        /// <summary>
        /// Static cache for the parsed formula table; it is shared by all instances and filled the
        /// first time FormulaTable is read.
        /// </summary>
        private static DataTable formulaTable = null;
        static private DataTable FormulaTable
        {
            get
            {
                if (CXC.formulaTable != null)
                {
                    return CXC.formulaTable;
                }
                System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name is ER.I followed by "CXC_FormulaTable.xml", so the XML must be
                // embedded in the executing assembly under that full name.
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(ER.I + "CXC_FormulaTable.xml");
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(manifestResourceStream);
                // The XML must yield a table named "Table"; otherwise the indexer returns null and
                // Copy throws. Copy gives a table detached from the temporary DataSet, and later
                // reads come from the cache.
                CXC.formulaTable = dataSet.Tables["Table"].Copy();
                return CXC.formulaTable;
            }
        }

        /// <summary>
        /// Applies every mapping in the formula table: the value J.UE gives for the row's prefix
        /// and origin variable is handed to J.AE with the destination variable and table and
        /// this.ML. The columns are cast straight to string, so a DBNull in any of the four throws
        /// InvalidCastException. The totals are rebuilt last. NIB calls this once per instance.
        /// </summary>
        private void CopyFormulaValues()
        {
            DataTable table = CXC.FormulaTable;
            string tablePrefix = "";
            string oriVar = "";
            string destVar = "";
            string destTable = "";
            foreach (DataRow dataRow in table.Rows)
            {
                tablePrefix = (string)dataRow["var_TablePrefixe"];
                oriVar = (string)dataRow["var_OriVar"];
                destVar = (string)dataRow["var_DestVar"];
                destTable = (string)dataRow["var_DestTable"];
                J.AE(destVar, destTable, this.ML, J.UE(tablePrefix, oriVar, this.ML));
            }
            this.CopyTotals();
        }

        /// <summary>
        /// Builds five totals for the CXC_TTS target, each the sum of several TXR values from J.QE;
        /// for example FCXC_TTS3 receives F810 + F812 + F811 + F813. QN calls this again whenever a
        /// TXR or CXC field changes.
        /// </summary>
        private void CopyTotals()
        {
            J.AE("CXC_TTS", "FCXC_TTS", this.ML, J.QE("TXR", "F800", this.ML) + J.QE("TXR", "F802", this.ML));
            J.AE("CXC_TTS", "FCXC_TTS3", this.ML, J.QE("TXR", "F810", this.ML) + J.QE("TXR", "F812", this.ML) + J.QE("TXR", "F811", this.ML) + J.QE("TXR", "F813", this.ML));
            J.AE("CXC_TTS", "FCXC_TTSFD_TTS", this.ML, J.QE("TXR", "F816", this.ML) + J.QE("TXR", "F821", this.ML));
            J.AE("CXC_TTS", "FCXC_TTSFD_TTSCAP", this.ML, J.QE("TXR", "F818", this.ML) + J.QE("TXR", "F823", this.ML));
            J.AE("CXC_TTS", "FCXC_TTSPart_TTSExc", this.ML, J.QE("TXR", "F824", this.ML) + J.QE("TXR", "F825", this.ML));
        }

        /// <summary>
        /// The value returned is the base result taken before any recalculation. For a field name
        /// starting with neither TXR nor CXC, only the first formula row whose origin equals
        /// fieldName and whose prefix equals tableName is copied again. For a TXR or CXC name, such
        /// as "CXC_X", the totals are rebuilt instead. NIB then recomputes everything, and on an
        /// instance's first call it still copies all mappings.
        /// </summary>
        public override string QN(string tableName, string fieldName)
        {
            string result = base.QN();
            if (!fieldName.StartsWith("TXR") && !fieldName.StartsWith("CXC"))
            {
                DataTable table = CXC.FormulaTable;
                string ori = "";
                string orideb = "";
                string var_DestVar = "";
                string var_DestTable = "";
                foreach (DataRow dataRow in table.Rows)
                {
                    ori = (string)dataRow["var_TablePrefixe"];
                    orideb = (string)dataRow["var_OriVar"];
                    if (orideb.Equals(fieldName))
                    {
                        if (ori.Equals(tableName))
                        {
                            var_DestVar = (string)dataRow["var_DestVar"];
                            var_DestTable = (string)dataRow["var_DestTable"];
                            J.AE(var_DestVar, var_DestTable, this.ML, J.UE(ori, orideb, this.ML));
                            break;
                        }
                    }
                }
            }
            else
            {
                this.CopyTotals();
            }
            this.NIB();
            return result;
        }
        /// <summary>
        /// Recomputes through NIB after the base call and returns the base result, which DO relies
        /// on before it writes an export.
        /// </summary>
        public override string QN()
        {
            string result = base.QN();
            this.NIB();
            return result;
        }
        /// <summary>
        /// Runs six passes with i = 1, 11, 21, 31, 41, 51, giving column prefixes F1, I11, I21,
        /// I31, I41 and I51; only the first pass uses F. Each pass derives Factor, ValeurBase,
        /// BaseIncomeUnder and the ValeurBase* columns for its prefix. It then sums and shares out
        /// detail totals, so summaryRow.XB and NB are set here before NIB reads them.
        /// </summary>
        private void CalculateBaseValues()
        {
            for (int i = 1; i < 60; i += 10)
            {
                string prefix = "I" + i + "";
                if (i == 1)
                {
                    prefix = "F" + i + "";
                }
                // The detail columns are cast straight to double, so a DBNull in any of them
                // throws InvalidCastException.
                double totalPerson = (double)this.detailRow[prefix + "Personne"];
                this.detailRow[prefix + "Factor"] = this.CHB(totalPerson);
                // For example, RevenuBase 1000, DeductionBase 200 and RevenuBaseEpargne 300 give a
                // ValeurBase of 900.
                this.detailRow[prefix + "ValeurBase"] = (double)this.detailRow[prefix + "RevenuBase"] + (double)this.detailRow[prefix + "DeductionBase"] - (double)this.detailRow[prefix + "RevenuBaseEpargne"];
                double underAmount = UR((double)this.detailRow[prefix + "DeductionBase"], (double)this.detailRow[prefix + "RevenuBaseEpargne"]);
                // When BHB accepts the person total and amount, half of the UR result is stored,
                // so 300 becomes 150; otherwise the column is set to 0.
                if (this.BHB(totalPerson, underAmount))
                {
                    this.detailRow[prefix + "BaseIncomeUnder"] = underAmount / 2.0;
                }
                else
                {
                    this.detailRow[prefix + "BaseIncomeUnder"] = (double)0;
                }
                this.detailRow[prefix + "ValeurBaseApparenteEpargne"] = UR((double)this.detailRow[prefix + "ValeurBase"], (double)this.detailRow[prefix + "BaseIncomeUnder"]);
                double partialValue = VR((double)this.detailRow[prefix + "ValeurBaseApparenteEpargne"], (double)this.detailRow[prefix + "Factor"] / 100.0);
                // Unless the ImpotSansPTC flag is set on the detail row, ValeurBasePartielle is
                // replaced by the computed value whenever k does not accept the pair. J.UD is
                // forced to true only for that write, and its earlier value is restored
                // afterwards.
                if (!this.XR(this.detailRow, "ImpotSansPTC"))
                {
                    bool overrideError = J.UD;
                    J.UD = true;
                    if (!this.k(this.detailRow[prefix + "ValeurBasePartielle"], partialValue))
                    {
                        this.detailRow[prefix + "ValeurBasePartielle"] = partialValue;
                    }
                    J.UD = overrideError;
                }
                // This cap applies whether or not the flag is set, so after each pass the stored
                // partial value never exceeds partialValue; for example, 500 against 420 becomes
                // 420.
                if (partialValue < (double)this.detailRow[prefix + "ValeurBasePartielle"])
                {
                    this.detailRow[prefix + "ValeurBasePartielle"] = partialValue;
                }
                this.detailRow[prefix + "ValeurBaseApparente"] = (double)this.detailRow[prefix + "ValeurBaseApparenteEpargne"] - (double)this.detailRow[prefix + "ValeurBasePartielle"];
            }
            // GD sums six detail columns, and ID is derived from GD and HD through UR; ID is the
            // amount the four fields below draw from.
            this.detailRow.GD = this.detailRow.GB + this.detailRow.QB + this.detailRow.AC + this.detailRow.KC + this.detailRow.UC + this.detailRow.ED;
            this.detailRow.ID = UR(this.detailRow.GD, this.detailRow.HD);
            // AE, CE, EE and then adjustmentRow.S are each compared with what remains and cut down
            // to it unless J.JD is set, and remaining is then passed through UR with that field.
            // The order sets priority, because earlier fields are checked against larger amounts.
            // With J.JD false and ID 1000, an AE of 1200 becomes 1000.
            double remaining = this.detailRow.ID;
            bool overrideError2 = J.JD;
            if (this.detailRow.AE > remaining && !overrideError2)
            {
                this.detailRow.AE = remaining;
            }
            remaining = UR(remaining, this.detailRow.AE);
            if (this.detailRow.CE > remaining && !overrideError2)
            {
                this.detailRow.CE = remaining;
            }
            remaining = UR(remaining, this.detailRow.CE);
            if (this.detailRow.EE > remaining && !overrideError2)
            {
                this.detailRow.EE = remaining;
            }
            remaining = UR(remaining, this.detailRow.EE);
            if (this.adjustmentRow.S > remaining && !overrideError2)
            {
                this.adjustmentRow.S = remaining;
            }
            remaining = UR(remaining, this.adjustmentRow.S);
            // FE sums only the three detail fields and leaves out adjustmentRow.S. Summary XB
            // takes FE and NB takes what remains after all four, and NIB later uses both.
            this.detailRow.FE = this.detailRow.AE + this.detailRow.CE + this.detailRow.EE;
            this.summaryRow.XB = this.detailRow.FE;
            this.summaryRow.NB = remaining;
            // The period row is the only row tested for null here; UD sums eight of its columns
            // and later decides whether IHB and SIB treat the period section as filled.
            if (this.periodRow != null)
            {
                this.periodRow.UD = this.periodRow.IB + this.periodRow.RB + this.periodRow.AC + this.periodRow.JC + this.periodRow.SC + this.periodRow.BD + this.periodRow.KD + this.periodRow.TD;
            }
            if (this.headerRow.Y > 100.0) //Max 100%
            {
                this.headerRow.Y = 100.0;
            }
        }
        private void CalculateRateSection()
        {
            if (AR(this.detailRow.E))
            {
                this.detailRow.F = VR(this.detailRow.D, 1.0 / this.detailRow.E * 100.0);
            }
            else
            {
                this.detailRow.F = 0.0;
            }
            if (this.detailRow.H <= 365 && (this.k(this.detailRow.I, 8.33) || this.k(this.detailRow.I, 10.0)))
            {
                this.detailRow.J = VR(this.detailRow.H, this.detailRow.I);
            }
            else
            {
                this.detailRow.J = 0.0;
            }
            this.detailRow.K = this.detailRow.G;
            if (this.detailRow.K > this.detailRow.J)
            {
                this.detailRow.K = this.detailRow.J;
            }
            this.detailRow.M = this.detailRow.K + this.detailRow.L;
            this.detailRow.P = this.detailRow.M;
            this.detailRow.S = this.detailRow.Q + this.detailRow.R;
            this.detailRow.T = this.detailRow.N + this.detailRow.O + this.detailRow.P + this.detailRow.S;
            this.detailRow.U = VR(this.detailRow.T, this.detailRow.F / 100.0);
            this.detailRow.W = this.detailRow.U + this.detailRow.V;
            this.summaryRow.DB = this.detailRow.W;
        }
        public void NIB()
        {
            // The full formula copy runs only on the first call for an instance; later calls rely
            // on QN(table, field) to copy single mappings again.
            if (!this.formulasCopied)
            {
                this.CopyFormulaValues();
                this.formulasCopied = true;
            }
            // With QHB or RHB, TB is refreshed and VB is left as it was; with SHB, VB and summary
            // D are refreshed and TB is left as it was. The WB sum below therefore takes whatever
            // value the other field already holds.
            if (this.QHB || this.RHB)
            {
                this.headerRow.SB = NL.Y;
                this.headerRow.UB = NL.Z;
                this.headerRow.TB = NL.AB;
            }
            else if (this.SHB)
            {
                this.headerRow.SB = NL.IB;
                this.headerRow.UB = NL.JB;
                this.headerRow.VB = NL.KB;
                this.summaryRow.D = NL.QB;
            }
            this.headerRow.WB = this.headerRow.TB + this.headerRow.UB + this.headerRow.VB;
            this.headerRow.XB = UR(this.headerRow.SB, this.headerRow.WB);
            // Must run before the summary sums below, because it sets summary XB and NB and caps
            // header Y, and those are read afterwards.
            this.CalculateBaseValues();
            this.summaryRow.I = this.headerRow.XB + this.summaryRow.D + this.summaryRow.E + this.summaryRow.F + this.summaryRow.G;
            this.summaryRow.P = this.summaryRow.J + this.summaryRow.K + this.summaryRow.L + this.summaryRow.M + this.summaryRow.N;
            this.summaryRow.R = UR(this.summaryRow.P, this.summaryRow.Q);
            this.summaryRow.S = this.summaryRow.I - this.summaryRow.R;
            this.summaryRow.CB = NL.YC;
            if (AR(NL.YC))
            {
                double cap = 0.0;
                if (this.summaryRow.I < 32500.0)
                {
                    cap = VR(this.summaryRow.I, 0.02);
                }
                else if (this.summaryRow.I < 52000.0)
                {
                    cap = 650.0;
                }
                else
                {
                    cap = VR(this.summaryRow.I, 0.0125);
                }
                if (this.summaryRow.CB > cap)
                {
                    this.summaryRow.CB = cap;
                }
            }
            this.CalculateRateSection();
            // SB adds 24 summary fields from T through QB, including CB capped above, DB from the
            // rate section and NB from the base values, so all three must be computed before this
            // point.
            this.summaryRow.SB = this.summaryRow.T + this.summaryRow.U + this.summaryRow.V + this.summaryRow.W + this.summaryRow.X + this.summaryRow.Y + this.summaryRow.Z + this.summaryRow.AB + this.summaryRow.BB + this.summaryRow.CB + this.summaryRow.DB + this.summaryRow.EB + this.summaryRow.FB + this.summaryRow.GB + this.summaryRow.HB + this.summaryRow.IB + this.summaryRow.JB + this.summaryRow.KB + this.summaryRow.LB + this.summaryRow.MB + this.summaryRow.NB + this.summaryRow.OB + this.summaryRow.PB + this.summaryRow.QB;
            this.summaryRow.TB = this.summaryRow.S - this.summaryRow.SB;
            // When AR accepts header Y, which CalculateBaseValues has capped at 100, TB is scaled
            // by Y/100; otherwise TB is carried over unchanged.
            if (AR(this.headerRow.Y))
            {
                this.summaryRow.UB = VR(this.summaryRow.TB, this.headerRow.Y / 100.0);
            }
            else
            {
                this.summaryRow.UB = this.summaryRow.TB;
            }
            this.summaryRow.WB = this.summaryRow.UB + this.summaryRow.VB;
            // YB must be set before CalculateAdjustments, which reads it to bound summary ZB; AC
            // then subtracts that ZB.
            this.summaryRow.YB = this.summaryRow.WB - this.summaryRow.XB;
            this.CalculateAdjustments();
            this.summaryRow.AC = this.summaryRow.YB - this.summaryRow.ZB;
            // The first row of OU holds the shared totals, so the table must have at least one row
            // or Rows[0] throws. The flag picks which pair of totals columns is filled and which
            // offset (0, 6 or 12) PU is given over the summary rows.
            TaxQCDataRep.QW totalsRow = this.dataRep.OU.Rows[0] as TaxQCDataRep.QW;
            if (this.QHB)
            {
                totalsRow.C = PU(0, this.dataRep.QU.Rows, "WD");
                totalsRow.D = PU(0, this.dataRep.QU.Rows, "XD");
            }
            else if (this.RHB)
            {
                totalsRow.P = PU(6, this.dataRep.QU.Rows, "WD");
                totalsRow.Q = PU(6, this.dataRep.QU.Rows, "XD");
            }
            else if (this.SHB)
            {
                totalsRow.K = PU(12, this.dataRep.QU.Rows, "WD");
                totalsRow.N = PU(12, this.dataRep.QU.Rows, "XD");
            }
            // Each transfer amount scales summary TB by its own percentage column, so a TB of 2000
            // with LD of 25 gives the VR result for 2000 and 0.25. DO and IHB export these amounts
            // only when both an amount and its percentage pass AR.
            this.detailRow.KD = VR(this.summaryRow.TB, this.detailRow.LD / 100.0);
            this.detailRow.OD = VR(this.summaryRow.TB, this.detailRow.PD / 100.0);
            this.detailRow.SD = VR(this.summaryRow.TB, this.detailRow.TD / 100.0);
            this.detailRow.WD = VR(this.summaryRow.TB, this.detailRow.XD / 100.0);
        }
        /// <summary>
        /// Derives the adjustment limit and stores the smaller of the total adjustment W and the
        /// positive part of summary YB into summary ZB. The limit on R is VR(P, 0.5), or P itself
        /// when the MaxValeur flag is set. Without the AjustMaxOverride flag, R is simply replaced
        /// by that limit; with it, the entered R is kept but still cut to the limit unless J.JD is
        /// set.
        /// </summary>
        private void CalculateAdjustments()
        {
            this.adjustmentRow.D = this.UHB;
            double ratio = this.VHB;
            this.adjustmentRow.F = UR(this.adjustmentRow.D, this.adjustmentRow.E);
            this.adjustmentRow.M = this.adjustmentRow.G + this.adjustmentRow.H + this.adjustmentRow.I + this.adjustmentRow.J + this.adjustmentRow.K;
            this.adjustmentRow.P = UR(this.adjustmentRow.M, this.adjustmentRow.N);
            double maxValue = VR(this.adjustmentRow.P, 0.5);
            if (this.XR(this.adjustmentRow, "MaxValeur"))
            {
                maxValue = this.adjustmentRow.P;
            }
            if (!this.XR(this.adjustmentRow, "AjustMaxOverride"))
            {
                this.adjustmentRow.R = maxValue;
            }
            if (this.adjustmentRow.R > maxValue && !J.JD)
            {
                this.adjustmentRow.R = maxValue;
            }
            // S in this sum has already been capped by CalculateBaseValues, which ran earlier in
            // the same NIB pass.
            this.adjustmentRow.W = this.adjustmentRow.F + this.adjustmentRow.R + this.adjustmentRow.S + this.adjustmentRow.T + this.adjustmentRow.V;
            // A zero or negative YB makes X zero, so Z and therefore summary ZB become 0; for
            // example, W 900 with YB -50 gives Z 0, while W 900 with YB 600 gives Z 600.
            if (this.summaryRow.YB > 0.0)
            {
                this.adjustmentRow.X = this.summaryRow.YB;
            }
            else
            {
                this.adjustmentRow.X = 0.0;
            }
            this.adjustmentRow.Y = UR(this.adjustmentRow.W, this.adjustmentRow.X);
            this.adjustmentRow.Z = this.adjustmentRow.W;
            if (this.adjustmentRow.Z > this.adjustmentRow.X)
            {
                this.adjustmentRow.Z = this.adjustmentRow.X;
            }
            this.summaryRow.ZB = this.adjustmentRow.Z;
        }
        /// <summary>
        /// Maps the flags to the residence code used in both exports: QHB gives 2, RHB 6 and SHB 3,
        /// checked in that order, and 0 when none is set. DO writes nothing when it gets 0.
        /// </summary>
        private int ResidenceCode
        {
            get
            {
                if (this.QHB)
                {
                    return 2;
                }
                if (this.RHB)
                {
                    return 6;
                }
                if (this.SHB)
                {
                    return 3;
                }
                return 0;
            }
        }
        /// <summary>
        /// Defers to the base writer when not exporting or when THB is set. Otherwise it recomputes
        /// through QN with J.RD forced to true and then restored, and writes one record per value,
        /// each ending in a carriage return. The returned lineCount is the incoming count plus the
        /// records written; the address record is built from several Write calls but counts once.
        /// </summary>
        public override int DO(StreamWriter writer, bool export, int lineCount, int taxpayerId)
        {
            if (!export)
            {
                return base.DO(writer, lineCount, taxpayerId);
            }
            if (this.THB)
            {
                return base.DO(writer, lineCount, taxpayerId);
            }
            int residenceCode = this.ResidenceCode;
            // Without a residence flag nothing is written and the count comes back unchanged.
            if (residenceCode == 0)
            {
                return lineCount;
            }
            bool d = J.RD;
            J.RD = true;
            this.QN();
            J.RD = d;
            string id = Convert.ToString(taxpayerId);
            writer.Write("Identifiant.Code_de_contribuable=" + id + '\r');
            lineCount++;
            writer.Write("Formulaire.Code_de_formulaire=CXC\r");
            lineCount++;
            // The period record is written only when neither CD() nor ED() is true and both Q and
            // R are non-empty, in the form Q/R.
            if (!this.headerRow.CD() && !this.headerRow.ED())
            {
                if (this.headerRow.Q.Length != 0 && this.headerRow.R.Length != 0)
                {
                    string period = this.YQ(this.headerRow, "Q") + "/" + this.YQ(this.headerRow, "R");
                    writer.Write("Formulaire.Periode_du_formulaire=" + period + '\r');
                    lineCount++;
                }
            }
            writer.Write("Formulaire.Date_de_fin_de_vie=" + this.headerRow.X + '\r');
            lineCount++;
            if (!this.headerRow.GD() && !this.headerRow.ID())
            {
                if (this.headerRow.S.Length != 0 && this.headerRow.T.Length != 0)
                {
                    string procedure = this.YQ(this.headerRow, "S") + " de " + this.YQ(this.headerRow, "T");
                    writer.Write("Formulaire.Procedure=" + procedure + '\r');
                    lineCount++;
                }
            }
            // The declarant identifier is written only when the SINumA0 value taken from PHB is
            // exactly eight characters, and it gets a "CA" prefix.
            string value = this.YQ(this.PHB, "SINumA0");
            if (value.Length == 8)
            {
                writer.Write("Identifiant.Identifiant_du_declarant=CA" + value + '\r');
                lineCount++;
            }
            value = this.YQ(this.headerRow, "Email");
            if (value.Length != 0)
            {
                writer.Write("Parametre.Correspondance_electronique=" + value + '\r');
                lineCount++;
            }
            writer.Write("Coordonnees.Nom1=" + this.headerRow.U + '\r');
            lineCount++;
            writer.Write("Coordonnees.Prenom1=" + this.headerRow.V + '\r');
            lineCount++;
            // The correction value falls back to Q.D when empty and is cut to its first 50
            // characters when longer; IHB applies the same rule.
            value = RS(this.YQ(this.headerRow, "VA"));
            if (value.Length == 0)
            {
                value = Q.D;
            }
            else if (value.Length > 50)
            {
                value = value.Substring(0, 50);
            }
            writer.Write("Indicateur.Correction=" + value + '\r');
            lineCount++;
            // The address record needs both N1 and N2; N2 is cut to 30 characters, and a non-empty
            // N3 is appended after " # " within the same record.
            value = this.YQ(this.headerRow, "N1");
            string street = this.YQ(this.headerRow, "N2");
            if (value.Length != 0 && street.Length != 0)
            {
                if (street.Length > 30)
                {
                    street = street.Substring(0, 30);
                }
                writer.Write("Coordonnees.Adresse=" + value + " " + street);
                value = this.YQ(this.headerRow, "N3");
                if (value.Length != 0)
                {
                    writer.Write(" # " + value);
                }
                writer.Write("\r");
                lineCount++;
            }
            // Unlike the address, the apartment, city and province record is always written, with
            // empty values where the fields are blank.
            value = this.YQ(this.headerRow, "N5");
            writer.Write("Coordonnees.Appartement=" + value);
            value = this.YQ(this.headerRow, "N6");
            writer.Write(" Ville=" + value);
            value = this.YQ(this.headerRow, "N7");
            writer.Write(" Province=" + value);
            writer.Write("\r");
            lineCount++;
            // Y is scaled by 100, rounded with Math.Round's default midpoint-to-even rule and
            // left-padded to four digits. Y = 12.5 gives "1250" and Y = 5 gives "0500", while Y =
            // 100 gives 10000, which has five digits and so is not written.
            if (AR(this.headerRow.Y))
            {
                int percent = (int)Math.Round(this.headerRow.Y * 100.0);
                string percentText = Convert.ToString(percent);
                while (percentText.Length < 4)
                {
                    percentText = "0" + percentText;
                }
                if (percentText.Length == 4)
                {
                    writer.Write("Indicateur.Pourcentage_a_deduire_autres_modes_imposition=" + percentText + '\r');
                    lineCount++;
                }
            }
            writer.Write("Identifiant.Code_de_pays_de_residence_pour_ci_dessous_et_page_3=" + Convert.ToString(residenceCode) + '\r');
            lineCount++;
            if (this.XR(this.headerRow, "I11"))
            {
                writer.Write("Parametre.Transfer_electronique=1\r");
                lineCount++;
            }
            // The count starts at 1 and adds one for each of the four amount and percentage pairs
            // where AR accepts both, so two qualifying pairs give 3.
            int transferCount = 1;
            if (AR(this.detailRow.KD))
            {
                if (AR(this.detailRow.LD))
                {
                    transferCount++;
                }
            }
            if (AR(this.detailRow.OD))
            {
                if (AR(this.detailRow.PD))
                {
                    transferCount++;
                }
            }
            if (AR(this.detailRow.SD))
            {
                if (AR(this.detailRow.TD))
                {
                    transferCount++;
                }
            }
            if (AR(this.detailRow.WD))
            {
                if (AR(this.detailRow.XD))
                {
                    transferCount++;
                }
            }
            writer.Write("Parametre.Nombre_dossiers_a_transferer=" + transferCount + '\r');
            lineCount++;
            // Reset so the written entries are numbered from 1 in the order KD, OD, SD, WD, with
            // pairs that do not qualify skipped and leaving no gaps in the numbering.
            transferCount = 1;
            if (AR(this.detailRow.KD))
            {
                if (AR(this.detailRow.LD))
                {
                    lineCount = this.WriteTransfer(writer, lineCount, transferCount++, this.detailRow.KD, this.detailRow.LD);
                }
            }
            if (AR(this.detailRow.OD))
            {
                if (AR(this.detailRow.PD))
                {
                    lineCount = this.WriteTransfer(writer, lineCount, transferCount++, this.detailRow.OD, this.detailRow.PD);
                }
            }
            if (AR(this.detailRow.SD))
            {
                if (AR(this.detailRow.TD))
                {
                    lineCount = this.WriteTransfer(writer, lineCount, transferCount++, this.detailRow.SD, this.detailRow.TD);
                }
            }
            if (AR(this.detailRow.WD))
            {
                if (AR(this.detailRow.XD))
                {
                    lineCount = this.WriteTransfer(writer, lineCount, transferCount++, this.detailRow.WD, this.detailRow.XD);
                }
            }
            // Written after the transfer entries; the per-field records from the QR.YDB.U mapping
            // table follow it.
            writer.Write("XOY=1\r");
            lineCount++;
            DataTable dataTable = QR.YDB.U;
            this.WriteFormulaLines(dataTable, writer, ref lineCount);
            return lineCount;
        }
        /// <summary>
        /// Writes one transfer entry as two or three records and returns the updated count. The
        /// declarant code is always "F800". The amount is multiplied by 100 and truncated toward
        /// zero, so 123.456 becomes 12345. The rate record is skipped when the truncated cents are
        /// 0; otherwise it is left-padded to six digits, so 12.5 gives "001250", and only the first
        /// six characters are kept, so 1234567 gives "123456".
        /// </summary>
        private int WriteTransfer(StreamWriter writer, int lineCount, int index, double calculatedAmount, double rate)
        {
            string declarantCode = "F800";
            writer.Write("Identifiant.Code_de_declarant_pour_xml_" + index + "=" + declarantCode + '\r');
            lineCount++;
            int amountCents = (int)(calculatedAmount * 100.0);
            writer.Write("Parametre.Numero_de_dossier_xml_a_transferer_" + index + "=" + amountCents + '\r');
            lineCount++;
            int rateCents = (int)(rate * 100.0);
            if (rateCents != 0)
            {
                string rateText = Convert.ToString(rateCents);
                while (rateText.Length < 6)
                {
                    rateText = "0" + rateText;
                }
                rateText = rateText.Substring(0, 6);
                writer.Write("Montant.Montant_a_transferer_xml_" + index + "=" + rateText + '\r');
                lineCount++;
            }
            return lineCount;
        }
        /// <summary>
        /// Writes one "Champ.&lt;var_XMLGroup&gt;=value" record for each mapping row that has a
        /// non-empty var_D and var_DestVar and a known type. The type comes from
        /// var_XMLGroupDestVar when present, else from var_DestType, and the row is skipped when
        /// neither is set. Types not matched by a case write nothing. The continue statements
        /// inside the switch go on to the next row.
        /// </summary>
        private void WriteFormulaLines(DataTable table, StreamWriter writer, ref int lineCount)
        {
            double amount = 0.0;
            int code = 0;
            string value = "";
            foreach (DataRow dataRow in table.Rows)
            {
                if (dataRow.IsNull("var_D") || dataRow.IsNull("var_DestVar"))
                {
                    continue;
                }
                if (dataRow["var_D"].ToString().Length == 0 || dataRow["var_DestVar"].ToString().Length == 0)
                {
                    continue;
                }
                string separator;
                string destType;
                if (!dataRow.IsNull("var_XMLGroupDestVar") && dataRow["var_XMLGroupDestVar"].ToString().Length != 0)
                {
                    separator = "=";
                    destType = dataRow["var_XMLGroupDestVar"].ToString();
                }
                else
                {
                    if (dataRow.IsNull("var_DestType") || dataRow["var_DestType"].ToString().Length == 0)
                    {
                        continue;
                    }
                    separator = "=";
                    destType = dataRow["var_DestType"].ToString();
                }
                // var_Indice is unboxed straight to int, so that column must hold Int32 values for
                // the coded and text cases.
                switch (destType)
                {
                    case "P1990*":
                    case "P1990":
                    case "PN1":
                        // A code of 0 from ZQ means nothing is written for that row.
                        code = this.ZQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), (int)dataRow["var_Indice"]);
                        if (code == 0)
                        {
                            continue;
                        }
                        writer.Write("Champ." + dataRow["var_XMLGroup"] + separator + Convert.ToString(code) + '\r');
                        lineCount++;
                        break;
                    case "PCXC_TUI1":
                    case "P":
                        // Rows whose source is "Formulaire" read through PR, and any other source,
                        // including DBNull, reads through XQ. IHB has no PR branch.
                        if (dataRow["var_Source"].Equals("Formulaire"))
                        {
                            amount = this.PR(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString());
                        }
                        else
                        {
                            amount = this.XQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), (int)dataRow["var_Indice"]);
                        }
                        amount = Math.Round(amount, 2);
                        // After rounding to cents, amounts of 0.02 or less in magnitude are
                        // dropped, so 0.02 is skipped and 0.03 is written through ER.CT.
                        if (AR(amount) && (amount > 0.02 || amount < -0.02))
                        {
                            value = ER.CT(amount);
                            writer.Write("Champ." + dataRow["var_XMLGroup"] + separator + value + '\r');
                            lineCount++;
                        }
                        break;
                    case "P1990Max":
                        // Writes a plain "1" only when XR accepts the mapped field; otherwise the
                        // row adds nothing.
                        if (!this.XR(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString()))
                        {
                            continue;
                        }
                        writer.Write("Champ." + dataRow["var_XMLGroup"] + separator + "1" + '\r');
                        lineCount++;
                        break;
                    case "P1991*":
                    case "P1991":
                    case "P1992*":
                    case "P1992":
                    case "P1993*":
                    case "P1993":
                        // Text fields are written as YQ returns them, untrimmed, and only when
                        // non-empty; IHB trims them.
                        value = this.YQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), (int)dataRow["var_Indice"]);
                        if (value.Length != 0)
                        {
                            writer.Write("Champ." + dataRow["var_XMLGroup"] + separator + value + '\r');
                            lineCount++;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Fills the declaration passed in and returns it; because the as casts below require a
        /// reference type, form and the result are the same object. It copies header identity,
        /// address and period fields, up to four transfer entries and their count, and then builds
        /// Informations_financieres_xml from the same mapping table DO uses, this time as XML
        /// elements. Unlike DO, it does not recompute through QN first.
        /// </summary>
        public TP1DDeclarationFormulaire_TP1DTP_80 IHB(TP1DDeclarationFormulaire_TP1DTP_80 form, byte year)
        {
            TP1DDeclarationFormulaire_TP1DTP_80 declaration = form;
            declaration.Annee_admissible = year;
            declaration.Avis_de_cotisation = true;
            if (!this.headerRow.EC() && this.headerRow.E.Length != 0)
            {
                declaration.Date_de_reception = this.headerRow.E;
            }
            declaration.Pays_de_residence = System.Convert.ToString(this.ResidenceCode);
            string value = this.YQ(this.headerRow, "Email");
            if (value.Length != 0)
            {
                declaration.Courriel = value;
            }
            // Same correction rule as the text export: Q.D when empty, otherwise at most 50
            // characters.
            value = RS(this.YQ(this.headerRow, "VA"));
            if (value.Length == 0)
            {
                value = Q.D;
            }
            else if (value.Length > 50)
            {
                value = value.Substring(0, 50);
            }
            declaration.Correction_demandee = value;
            value = this.YQ(this.headerRow, "N1");
            string street = this.YQ(this.headerRow, "N2");
            // Localite joins N1 and N2 when both are present and uses N2 alone when only N2 is
            // present. Here N2 is not cut to 30 characters.
            if (value.Length != 0 && street.Length != 0)
            {
                declaration.Localite = value + " " + street;
            }
            else if (street.Length != 0)
            {
                declaration.Localite = street;
            }
            declaration.Appartement = this.YQ(this.headerRow, "N5");
            value = this.YQ(this.headerRow, "N3");
            if (value.Length != 0)
            {
                declaration.Serie_d_adresse_complementaire = value;
            }
            declaration.Ville = this.HT(this.YQ(this.headerRow, "N6"));
            declaration.Province = this.headerRow.P;
            if (!this.headerRow.CD() && !this.headerRow.ED() && this.headerRow.Q.Length != 0 && this.headerRow.R.Length != 0)
            {
                declaration.Periode_du_formulaire = this.YQ(this.headerRow, "Q") + "/" + this.YQ(this.headerRow, "R");
            }
            if (!this.headerRow.GD() && !this.headerRow.ID() && this.headerRow.S.Length != 0 && this.headerRow.T.Length != 0)
            {
                declaration.Periode_du_formulaire = this.YQ(this.headerRow, "S") + " de " + this.YQ(this.headerRow, "T");
            }
            declaration.Nom = this.IT(this.headerRow.U);
            declaration.Prenom = this.IT(this.headerRow.V);
            if (this.XR(this.headerRow, "I11"))
            {
                declaration.Transmission_des_declarations_de_revenus_multiples_par_XML = "1";
            }
            // A Nas value that is empty, non-numeric, negative or above uint.MaxValue fails
            // TryParse and leaves the insurance number unset.
            uint nas = 0u;
            if (uint.TryParse(this.YQ(this.headerRow, "Nas"), out nas))
            {
                declaration.Numero_d_assurance_sociale = nas;
            }

            if (AR(this.headerRow.Y))
            {
                declaration = (this.LT(declaration, "PourcentageAutre", this.headerRow.Y) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration.Indicateur_pourcentage_a_deduire_autres_modes_imposition = true;
            }
            // Each of the four blocks runs only when AR accepts both the amount and its
            // percentage, and each adds one to a count that starts at 1. A declarant code is
            // copied only when it is non-zero and has nine decimal digits, so 123456789 qualifies
            // and 12345678 does not.
            int transferCount = 1;
            if (AR(this.detailRow.KD) && AR(this.detailRow.LD))
            {
                if (this.detailRow.MD != 0)
                {
                    if (System.Convert.ToString(this.detailRow.MD).Length == 9)
                    {
                        declaration.Code_du_declarant_xml_1 = System.Convert.ToString(this.detailRow.MD);
                    }
                }
                declaration = (this.LT(declaration, "DollarCalcule1Xml", this.detailRow.KD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration = (this.LT(declaration, "Dollar100Xml", this.detailRow.LD) as TP1DDeclarationFormulaire_TP1DTP_80);
                transferCount++;
                declaration.Indicateur_montant_credit_ou_impot_minimum_transfere_xml_1 = true;
                declaration.Indicateur_montant_a_transferer_xml_1 = true;
            }
            if (AR(this.detailRow.OD) && AR(this.detailRow.PD))
            {
                if (this.detailRow.QD != 0)
                {
                    if (System.Convert.ToString(this.detailRow.QD).Length == 9)
                    {
                        declaration.Code_du_declarant_xml_2 = System.Convert.ToString(this.detailRow.QD);
                    }
                }
                declaration = (this.LT(declaration, "DollarCalcule2Xml", this.detailRow.OD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration = (this.LT(declaration, "Dollar200Xml", this.detailRow.PD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration.Indicateur_montant_a_transferer_xml_2 = true;
                declaration.Indicateur_montant_credit_ou_impot_minimum_transfere_xml_2 = true;
                transferCount++;
            }
            if (AR(this.detailRow.SD) && AR(this.detailRow.TD))
            {
                if (this.detailRow.UD != 0)
                {
                    if (System.Convert.ToString(this.detailRow.UD).Length == 9)
                    {
                        declaration.Code_du_declarant_xml_3 = System.Convert.ToString(this.detailRow.UD);
                    }
                }
                declaration = (this.LT(declaration, "DollarCalcule3Xml", this.detailRow.SD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration = (this.LT(declaration, "Dollar300Xml", this.detailRow.TD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration.Indicateur_montant_a_transferer_xml_3 = true;
                declaration.Indicateur_montant_credit_ou_impot_minimum_transfere_xml_3 = true;
                transferCount++;
            }
            if (AR(this.detailRow.WD) && AR(this.detailRow.XD))
            {
                if (this.detailRow.YD != 0)
                {
                    if (System.Convert.ToString(this.detailRow.YD).Length == 9)
                    {
                        declaration.Code_du_declarant_xml_4 = System.Convert.ToString(this.detailRow.YD);
                    }
                }
                declaration = (this.LT(declaration, "DollarCalcule4Xml", this.detailRow.WD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration = (this.LT(declaration, "Dollar400Xml", this.detailRow.XD) as TP1DDeclarationFormulaire_TP1DTP_80);
                declaration.Indicateur_montant_a_transferer_xml_4 = true;
                declaration.Indicateur_montant_credit_ou_impot_minimum_transfere_xml_4 = true;
                transferCount++;
            }
            // When the period row exists and AR accepts its UD, DE is set to 1 and each of eight
            // "x/y" period strings is filled only when both of its two checks are false. These are
            // writes back into the dataset, made while the declaration is being built.
            if (this.periodRow != null && AR(this.periodRow.UD))
            {
                this.periodRow.DE = 1;
                if (!this.periodRow.OG() && !this.periodRow.QG())
                {
                    this.periodRow.VD = this.periodRow.GB + "/" + this.periodRow.HB;
                }
                if (!this.periodRow.GH() && !this.periodRow.IH())
                {
                    this.periodRow.WD = this.periodRow.PB + "/" + this.periodRow.QB;
                }
                if (!this.periodRow.YH() && !this.periodRow.AI())
                {
                    this.periodRow.XD = this.periodRow.YB + "/" + this.periodRow.ZB;
                }
                if (!this.periodRow.QI() && !this.periodRow.SI())
                {
                    this.periodRow.YD = this.periodRow.HC + "/" + this.periodRow.IC;
                }
                if (!this.periodRow.IJ() && !this.periodRow.KJ())
                {
                    this.periodRow.ZD = this.periodRow.QC + "/" + this.periodRow.RC;
                }
                if (!this.periodRow.AK() && !this.periodRow.CK())
                {
                    this.periodRow.AE = this.periodRow.ZC + "/" + this.periodRow.AD;
                }
                if (!this.periodRow.SK() && !this.periodRow.UK())
                {
                    this.periodRow.BE = this.periodRow.ID + "/" + this.periodRow.JD;
                }
                if (!this.periodRow.KL() && !this.periodRow.ML())
                {
                    this.periodRow.CE = this.periodRow.RD + "/" + this.periodRow.SD;
                }
            }
            declaration.Nombre_de_declarations_de_revenus_pour_transfert_xml = System.Convert.ToString(transferCount);
            // A new, empty financial block is converted into an XmlDocument through OT and ER.NT,
            // one element per mapping row is appended to its root, and MT then turns the document
            // back into the typed block with an XmlSerializer. The block therefore holds only what
            // that final step reads from the appended elements.
            TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres financialInfo = new TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres();
            declaration.Informations_financieres_xml = financialInfo;
            DataTable dataTable = QR.YDB.U;
            XmlDocument xmlDocument = ER.NT(this.OT(declaration.Informations_financieres_xml));
            XmlElement documentElement = xmlDocument.DocumentElement;
            double amount = 0.0;
            int code = 0;
            // Same row filters and type selection as WriteFormulaLines, except that ZQ, XQ, XR and
            // YQ receive this.ML rather than the row's var_Indice.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                if (dataRow.IsNull("var_D"))
                {
                    continue;
                }
                if (dataRow.IsNull("var_DestVar"))
                {
                    continue;
                }
                if (dataRow["var_D"].ToString().Length == 0 || dataRow["var_DestVar"].ToString().Length == 0)
                {
                    continue;
                }
                string destType;
                if (!dataRow.IsNull("var_XMLGroupDestVar") && dataRow["var_XMLGroupDestVar"].ToString().Length != 0)
                {
                    destType = dataRow["var_XMLGroupDestVar"].ToString();
                }
                else
                {
                    if (dataRow.IsNull("var_DestType") || dataRow["var_DestType"].ToString().Length == 0)
                    {
                        continue;
                    }
                    destType = dataRow["var_DestType"].ToString();
                }
                XmlNode xmlNode;
                switch (destType)
                {
                    case "P1990*":
                    case "P1990":
                    case "PN1":
                        code = this.ZQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), this.ML);
                        if (code == 0)
                        {
                            continue;
                        }
                        xmlNode = xmlDocument.CreateElement(dataRow["var_XMLGroup"].ToString());
                        xmlNode.InnerText = System.Convert.ToString(code);
                        documentElement.AppendChild(xmlNode);
                        break;
                    // When k accepts the amount against 10.1, the element text is "CXC.I11";
                    // otherwise the amount is truncated to an int, so 3.7 gives "3", and a result
                    // of 0 adds no element.
                    case "PCXC.I11":
                        amount = this.XQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), this.ML);
                        if (this.k(amount, 10.1))
                        {
                            code = 101;
                        }
                        else
                        {
                            code = (int)amount;
                        }
                        if (code == 0)
                        {
                            continue;
                        }
                        xmlNode = xmlDocument.CreateElement(dataRow["var_XMLGroup"].ToString());
                        if (code == 101)
                        {
                            xmlNode.InnerText = "CXC.I11";
                        }
                        else
                        {
                            xmlNode.InnerText = System.Convert.ToString(code);
                        }
                        documentElement.AppendChild(xmlNode);
                        break;
                    case "PCXC_TUI1":
                    case "P":
                        amount = this.XQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), this.ML);
                        amount = Math.Round(amount, 2);
                        if (AR(amount) && (amount > 0.02 || amount < -0.02))
                        {
                            xmlNode = xmlDocument.CreateElement(dataRow["var_XMLGroup"].ToString());
                            // Amounts use the same 0.02 threshold as the text export but are
                            // formatted with two decimals through string.Format, which applies the
                            // current culture's decimal separator.
                            xmlNode.InnerText = string.Format("{0:0.00}", amount);
                            documentElement.AppendChild(xmlNode);
                        }
                        break;
                    case "P1990Max":
                        if (!this.XR(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), this.ML))
                        {
                            continue;
                        }
                        xmlNode = xmlDocument.CreateElement(dataRow["var_XMLGroup"].ToString());
                        xmlNode.InnerText = "1";
                        documentElement.AppendChild(xmlNode);
                        break;
                    case "P1991*":
                    case "P1991":
                    case "P1992*":
                    case "P1993*":
                    case "P1992":
                    case "P1993":
                        // Text values are trimmed before they become element text, unlike the text
                        // export.
                        value = this.YQ(dataRow["var_D"].ToString(), dataRow["var_DestVar"].ToString(), this.ML);
                        if (value.Length != 0)
                        {
                            xmlNode = xmlDocument.CreateElement(dataRow["var_XMLGroup"].ToString());
                            xmlNode.InnerText = value.Trim();
                            documentElement.AppendChild(xmlNode);
                        }
                        break;
                }
            }
            declaration.Informations_financieres_xml = (this.MT(xmlDocument, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres))) as TP1DDeclarationFormulaire_TP1DTP_80Informations_financieres);
            return declaration;
        }
        /// <summary>
        /// Owner's dataset, taken from the owner's QB in the constructor; the static methods below
        /// reach it through BYC.TB instead.
        /// </summary>
        private TaxQCDataRep dataRep;
        /// <summary>
        /// The rows below are found once by index in the constructor and then shared by the
        /// calculation, export, import and message code.
        /// </summary>
        private TaxQCDataRep.UX headerRow;
        private TaxQCDataRep.VX summaryRow;
        private TaxQCDataRep.WX detailRow;
        private TaxQCDataRep.XX adjustmentRow;
        private TaxQCDataRep.DX periodRow;
        /// <summary>
        /// False until NIB's first full formula copy on this instance.
        /// </summary>
        private bool formulasCopied;
        /// <summary>
        /// Adds this form's messages to the base collection. Two are added when AR accepts an
        /// adjustment amount, CR accepts its partner and k does not accept VHB against 1.0. One is
        /// added when the email is missing, and one when the header name fields differ from OBB.C
        /// followed by "de Transmission" and "XML". Four more, each tagged "CXC.I11", are added for
        /// an empty N2, an empty N5, an N6 that is not two characters and an N7 that is not six
        /// characters.
        /// </summary>
        protected override StringCollection TN
        {
            get
            {
                StringCollection tN = base.TN;
                if (this.AR(this.adjustmentRow.D) && this.CR(this.adjustmentRow.E) && !this.k(this.VHB, 1.0))
                {
                    tN.Add(XEC.H(VEC.GO));
                }
                if (this.AR(this.adjustmentRow.M) && this.CR(this.adjustmentRow.N) && !this.k(this.VHB, 1.0))
                {
                    tN.Add(XEC.H(VEC.HO));
                }
                if (this.YQ(this.headerRow, "Email").Length == 0)
                {
                    tN.Add(XEC.H(VEC.FO));
                }
                if (!this.headerRow.U.Equals(OBB.C + "de Transmission") || !this.headerRow.V.Equals(OBB.C + "XML"))
                {
                    tN.Add(XEC.H(VEC.EO));
                }
                string street = this.YQ(this.headerRow, "N2");
                if (street.Length == 0)
                {
                    tN.Add(XEC.I(VEC.AO, "CXC.I11"));
                }
                if (this.YQ(this.headerRow, "N5").Length == 0)
                {
                    tN.Add(XEC.I(VEC.BO, "CXC.I11"));
                }
                if (this.YQ(this.headerRow, "N6").Length != 2)
                {
                    tN.Add(XEC.I(VEC.CO, "CXC.I11"));
                }
                if (this.YQ(this.headerRow, "N7").Length != 6)
                {
                    tN.Add(XEC.I(VEC.DO, "CXC.I11"));
                }
                return tN;
            }
        }
        /// <summary>
        /// Clears every row of the import table VU held by the dataset of BYC.TB. C and D are
        /// zeroed directly, and then each column is written through the owner by its type: 0.0 for
        /// double, 0 for int, and an empty string for any other type.
        /// </summary>
        public static void RIB()
        {
            OBB owner = BYC.TB;
            TaxQCDataRep taxQCDataRep = BYC.TB.QB as TaxQCDataRep;
            int i = 0;
            while (i < taxQCDataRep.VU.Rows.Count)
            {
                TaxQCDataRep.XU importRow = taxQCDataRep.VU.Rows[i] as TaxQCDataRep.XU;
                importRow.C = 0;
                importRow.D = 0;
                foreach (DataColumn dataColumn in taxQCDataRep.VU.Columns)
                {
                    if (dataColumn.DataType == typeof(double))
                    {
                        owner.AE(taxQCDataRep.VU, dataColumn.ColumnName, i, (double)0);
                    }
                    else if (dataColumn.DataType == typeof(int))
                    {
                        owner.AE(taxQCDataRep.VU, dataColumn.ColumnName, i, (int)0);
                    }
                    else
                    {
                        owner.AE(taxQCDataRep.VU, dataColumn.ColumnName, i, "");
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Looks up the period row for the index and reports whether its UD lies outside the range
        /// from -0.0001 to 0.0001; for example, UD 0.00005 gives false and 0.5 gives true. With an
        /// empty table dx stays null and the result is false.
        /// </summary>
        public static bool SIB(int index)
        {
            TaxQCDataRep taxQCDataRep = BYC.TB.QB as TaxQCDataRep;
            TaxQCDataRep.DX dx = null;
            foreach (DataRow dataRow in taxQCDataRep.WU.Rows)
            {
                dx = (dataRow as TaxQCDataRep.DX);
                if (dx.C == index)
                {
                    break;
                }
            }
            return dx != null && (!(dx.UD > -0.0001) || !(dx.UD < 0.0001));
        }

        /// <summary>
        /// Returns false for every index.
        /// </summary>
        public static bool TIB(int index)
        {
            return false;
        }

        /// <summary>
        /// Fills import row rowIndex of VU from this form. The line and document ID columns are set
        /// first and skipped in the loop, along with the file ID. Each other column is copied from
        /// the first of the header, summary, detail and adjustment rows whose table has a column of
        /// the same name, so the header wins when names clash. A null source value becomes a typed
        /// zero or an empty string, and columns found in none of the four rows keep their current
        /// values.
        /// </summary>
        public void UIB(int rowIndex)
        {
            J.AE(this.dataRep.VU, "var_ImportLigne", rowIndex, rowIndex);
            J.AE(this.dataRep.VU, "var_ImportDocID", rowIndex, this.headerRow.B);
            // The import table must already contain a row at rowIndex, or the indexer throws.
            DataRow dataRow = this.dataRep.VU.Rows[rowIndex];
            foreach (DataColumn dataColumn in this.dataRep.VU.Columns)
            {
                if (!dataColumn.ColumnName.Equals("var_ImportLigne"))
                {
                    if (!dataColumn.ColumnName.Equals("var_ImportFileID"))
                    {
                        if (!dataColumn.ColumnName.Equals("var_ImportDocID"))
                        {
                            DataRow sourceRow = null;
                            if (this.headerRow.Table.Columns.Contains(dataColumn.ColumnName))
                            {
                                sourceRow = this.headerRow;
                            }
                            else if (this.summaryRow.Table.Columns.Contains(dataColumn.ColumnName))
                            {
                                sourceRow = this.summaryRow;
                            }
                            else if (this.detailRow.Table.Columns.Contains(dataColumn.ColumnName))
                            {
                                sourceRow = this.detailRow;
                            }
                            else if (this.adjustmentRow.Table.Columns.Contains(dataColumn.ColumnName))
                            {
                                sourceRow = this.adjustmentRow;
                            }
                            if (sourceRow != null)
                            {
                                if (!sourceRow.IsNull(dataColumn.ColumnName))
                                {
                                    J.AE(this.dataRep.VU, dataColumn.ColumnName, rowIndex, sourceRow[dataColumn.ColumnName]);
                                }
                                else
                                {
                                    if (dataColumn.DataType == typeof(double))
                                    {
                                        J.AE(this.dataRep.VU, dataColumn.ColumnName, rowIndex, (double)0);
                                    }
                                    else if (dataColumn.DataType == typeof(int))
                                    {
                                        J.AE(this.dataRep.VU, dataColumn.ColumnName, rowIndex, (int)0);
                                    }
                                    else
                                    {
                                        J.AE(this.dataRep.VU, dataColumn.ColumnName, rowIndex, "");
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
