/*
 * Binds one property row, selected by index, to its form-1086 and 1086-A rows and to a shared
 * totals row, and keeps all of them recalculated. The constructor finds the rows once. The
 * field-changed HD overload copies the mapped value and may scale it by the ownership share. It
 * also refreshes the aggregate fields when the field is one of their inputs, then calls IDE. On
 * its first call per instance, IDE runs ImportMappedValues, which uses the embedded mapping table
 * cached in a static field. IDE then recomputes the class rates, balances, allowances, row totals,
 * the totals row and VP. NDE turns the bound rows into an XML form object, and the static helpers
 * test 1086 sums and clear or fill KEY128 rows.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
    /// <summary>
    /// Row references are taken once in the constructor, so rows added to or removed from the
    /// tables later are not seen by an existing instance.
    /// </summary>
    public class TJM : ZJM
    {
        #region Data members

        /// <summary>
        /// Taken from engine.XY with an as-cast, so it is null when XY is of another type; every
        /// other row field below is a row of this data set.
        /// </summary>
        private ZenleRex.TaxEngine.TaxQCDataRep taxData;
        /// <summary>
        /// Most calculations read and write this row's columns directly, and IDE, BD and NDE all
        /// assume it is non-null.
        /// </summary>
        private ZenleRex.TaxEngine.TaxQCDataRep.YSM propertyRow;
        /// <summary>
        /// Always row 0 of TP128T, so IDE in any instance rewrites the same totals row.
        /// </summary>
        private ZenleRex.TaxEngine.TaxQCDataRep.MSM totalsRow;

        /// <summary>
        /// Left null when no TP1086_23_12 row has a matching A, and every later use checks for null
        /// first.
        /// </summary>
        private ZenleRex.TaxEngine.TaxQCDataRep.TAM form1086Row;
        /// <summary>
        /// Not cleared on a mismatch, but IDE and NDE use it only when form1086Row is also
        /// non-null.
        /// </summary>
        private ZenleRex.TaxEngine.TaxQCDataRep.FAM form1086ARow;
        /// <summary>
        /// False after construction; IDE sets it after its first ImportMappedValues call, so the
        /// full import runs once per instance. The special target path in HD imports again without
        /// changing it.
        /// </summary>
        private bool isInitialized;
        #endregion

        /// <summary>
        /// index is compared with column A of each table to pick this instance's rows.
        /// </summary>
        public TJM(HRM engine, int index)
            : base(engine, index)
        {
            taxData = engine.XY as ZenleRex.TaxEngine.TaxQCDataRep;
            // The property and A-form loops leave the row variable on the last row scanned when no
            // row has A equal to index, so an unmatched index silently binds to the final row. An
            // unmatched form 1086 row is left null. With an empty table the variable stays null,
            // and the dereference inside the loop never runs.
            foreach (System.Data.DataRow row in taxData.TP128.Rows)
            {
                propertyRow = row as ZenleRex.TaxEngine.TaxQCDataRep.YSM;
                if (propertyRow.A == index)
                    break;
            }
            foreach (System.Data.DataRow row1086 in taxData.TP1086_23_12.Rows)
            {
                form1086Row = row1086 as ZenleRex.TaxEngine.TaxQCDataRep.TAM;
                if (form1086Row.A == index)
                    break;
            }
            if (form1086Row != null && form1086Row.A != index)
                form1086Row = null;
            foreach (System.Data.DataRow row1086A in taxData.TP1086_23_12A.Rows)
            {
                form1086ARow = row1086A as ZenleRex.TaxEngine.TaxQCDataRep.FAM;
                if (form1086ARow.A == index)
                    break;
            }
            // Needs at least one row in TP128T, because Rows[0] on an empty collection throws
            // IndexOutOfRangeException.
            totalsRow = taxData.TP128T.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.MSM;
            this.isInitialized = false;
        }

        static char carriageReturn = Convert.ToChar(13);

        /// <summary>
        /// Assigned only inside MappingTable and shared by every instance, so the embedded resource
        /// is parsed at most once after the first successful load.
        /// </summary>
        private static System.Data.DataTable cachedMappingTable = null;

        /// <summary>
        /// These are the three T776P1 fields that are summed into the first aggregate. HD
        /// recomputes that sum when the changed field name is one of them.
        /// </summary>
        private static string[] firstTotalTriggers = new string[] { A.BDM.M(61212), A.BDM.M(61223), A.BDM.M(61289) };
        /// <summary>
        /// Same role as firstTotalTriggers for the second aggregate, whose summands are exactly
        /// these three fields.
        /// </summary>
        private static string[] secondTotalTriggers = new string[] { A.BDM.M(66963), A.BDM.M(66978), A.BDM.M(67038) };
        /// <summary>
        /// Membership here makes HD copy a single T776P1 value into A.BDM.M(66056). IDE later sums
        /// that column across TP128 into TP_D.
        /// </summary>
        private static string[] thirdTotalTriggers = new string[] { A.BDM.M(66838), A.BDM.M(66838), A.BDM.M(60917) };

        /// <summary>
        /// Lazily reads an XML resource, named by the A.HO.D prefix plus a suffix, from the
        /// executing assembly into a temporary DataSet. It then caches a copy of one named table,
        /// which holds the form and field pairs that map each source to a target.
        /// </summary>
        private static System.Data.DataTable MappingTable
        {
            get
            {
                if (A.TJM.cachedMappingTable != null)
                    return A.TJM.cachedMappingTable;
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // GetManifestResourceStream returns null when no resource has that name, and
                // ReadXml then throws instead of producing an empty table.
                System.IO.Stream stream = assembly.GetManifestResourceStream(A.HO.D + A.BDM.M(1270524));
                System.Data.DataSet dataSet = new System.Data.DataSet();
                System.Data.XmlReadMode readMode = dataSet.ReadXml(stream);
                // Copy() gives a table that is independent of the temporary DataSet, which is
                // dropped when the getter returns.
                A.TJM.cachedMappingTable = dataSet.Tables[A.BDM.M(1270585)].Copy();

                return A.TJM.cachedMappingTable;
            }
        }

        /// <summary>
        /// Returns false only when KM, HE and FA all pass XB; if any of them fails, the result is
        /// true.
        /// </summary>
        public override bool ZD
        {
            get
            {
                if (XB(propertyRow.KM))
                    if (XB(propertyRow.HE))
                        return !XB(propertyRow.FA);

                return true;
            }
        }

        /// <summary>
        /// Constant true for this form type.
        /// </summary>
        protected override bool EZ
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copies every mapped source value, at row WR, into its target. It then rebuilds both
        /// summed aggregates and the province code, tidies the address, and applies the ownership
        /// share last. Because the share is applied to values that were just copied, a repeat call
        /// starts again from unscaled values instead of scaling twice.
        /// </summary>
        private void ImportMappedValues()
        {
            System.Data.DataTable table = A.TJM.MappingTable;
            string sourceForm = A.BDM.M(1270534);
            string sourceField = A.BDM.M(1270534);
            string targetForm = A.BDM.M(1270534);
            string targetField = A.BDM.M(1270534);

            // Each mapping row must supply four string cells; a DBNull cell makes the (string)
            // cast throw InvalidCastException.
            foreach (System.Data.DataRow row in table.Rows)
            {
                sourceForm = (System.String)row[A.BDM.M(1270602)];
                sourceField = (System.String)row[A.BDM.M(1270611)];
                targetForm = (System.String)row[A.BDM.M(1270620)];
                targetField = (System.String)row[A.BDM.M(1270629)];

                O.HP(targetForm, targetField, this.WR, O.HA(sourceForm, sourceField, this.WR));
            }

            // Same sum that HD writes when a firstTotalTriggers field changes, so the import and
            // the incremental path give the same value.
            O.HP(A.BDM.M(22303), A.BDM.M(93688), this.WR, YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61212), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61223), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61289), this.WR));

            O.HP(A.BDM.M(22303), A.BDM.M(93782), this.WR, YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66963), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66978), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(67038), this.WR));

            // The province value is converted by UF and stored in TP128 column A.BDM.M(87966),
            // which BD then requires to be exactly two characters long.
            string provinceSource = PB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66777), this.WR);
            O.HP((System.Data.DataTable)taxData.TP128, A.BDM.M(87966), this.WR, UF(provinceSource));//code province	

            // When both S and K are non-empty and K contains S, every occurrence of S is removed
            // from K. K is trimmed, and if it then starts with the separator that BD and NDE put
            // after S, every occurrence of that separator is removed too. This way the later S +
            // separator + K concatenation does not repeat S.
            if (!propertyRow.SS())
                if (propertyRow.S.Length != 0)
                    if (!propertyRow.KS())
                        if (propertyRow.K.Length != 0)
                            if (propertyRow.K.Contains(propertyRow.S))
                            {
                                propertyRow.K = propertyRow.K.Replace(propertyRow.S, A.BDM.M(366));
                                propertyRow.K = propertyRow.K.Trim();
                                if (propertyRow.K.StartsWith(A.BDM.M(25027)))
                                    propertyRow.K = propertyRow.K.Replace(A.BDM.M(25027), A.BDM.M(366));
                            }
            // Must run after the copy loop above, because it multiplies the values that are
            // already in the target columns.
            ApplyOwnershipShare();
        }

        /// <summary>
        /// Scales mapped target fields in TP128 at row RL by the ownership share O/100. Only
        /// targets whose name starts with A.BDM.M(1753) and whose second character is a digit from
        /// 2 to 4 are scaled. The scaling is done in place, so a second call without a fresh copy
        /// would multiply again. For example, O = 50 gives a share of 0.5, and a target holding
        /// 1000 becomes 500.
        /// </summary>
        private void ApplyOwnershipShare()
        {
            System.Data.DataTable table = A.TJM.MappingTable;
            string targetField = A.BDM.M(1270534);
            double share = 0;
            // share stays 0 when O fails XB, and the range check below then returns without
            // scaling anything.
            if (XB(propertyRow.O))
                share = propertyRow.O / 100;
            // Accepts only 0 < share ≤ 1: O = 150 gives 1.5 and is skipped, and so are O = 0 and
            // negative values.
            if (share <= 0 || share > 1)
                return;

            foreach (System.Data.DataRow row in table.Rows)
            {
                targetField = (System.String)row[A.BDM.M(1270629)];
                if (targetField.StartsWith(A.BDM.M(1753)))
                {
                    int column = 0;
                    // Substring(1, 1) needs at least two characters, so a one-character target
                    // name throws ArgumentOutOfRangeException. A second character of '3' is
                    // scaled, while '1' or '5' is not.
                    if (int.TryParse(targetField.Substring(1, 1), out column))
                        if (column > 1 && column < 5)
                            KF((System.Data.DataTable)taxData.TP128, targetField, RL, YB((System.Data.DataTable)taxData.TP128, targetField, RL) * share);
                }
            }
        }

        /// <summary>
        /// Handles one changed field. It runs the parameterless base HD first, then applies only
        /// the first mapping row whose source form and field match exactly, with ordinal and
        /// case-sensitive Equals. Next it refreshes HE, any aggregate whose input changed, and the
        /// province code. IDE runs last, so derived values see every copy made here.
        /// </summary>
        public override string HD(string formName, string fieldName)
        {
            string result = base.HD();
            System.Data.DataTable table = A.TJM.MappingTable;
            string sourceForm = A.BDM.M(15702);
            string sourceField = A.BDM.M(15702);
            string targetForm = A.BDM.M(15702);
            string targetField = A.BDM.M(15702);

            foreach (System.Data.DataRow row in table.Rows)
            {
                sourceForm = (System.String)row[A.BDM.M(1270602)];
                sourceField = (System.String)row[A.BDM.M(1270611)];

                if (sourceField.Equals(fieldName))
                {
                    if (sourceForm.Equals(formName))
                    {
                        targetForm = (System.String)row[A.BDM.M(1270620)];
                        targetField = (System.String)row[A.BDM.M(1270629)];

                        // The copy comes before the scaling so that the share applies to the fresh
                        // value. For example, O = 25 and a source of 800 give 800 in the target,
                        // then 200.
                        O.HP(targetForm, targetField, this.WR, O.HA(sourceForm, sourceField, this.WR));
                        if (targetField.StartsWith(A.BDM.M(1753)))
                        {
                            double share = 0;
                            if (XB(propertyRow.O))
                                share = propertyRow.O / 100;
                            // Leaving here skips only the scaling; the copy on the line above has
                            // already been made.
                            if (share <= 0 || share > 1)
                                break;
                            int column = 0;
                            if (!int.TryParse(targetField.Substring(1, 1), out column))
                                break;
                            if (column <= 1 || column >= 5)
                                break;
                            KF((System.Data.DataTable)taxData.TP128, targetField, RL, YB((System.Data.DataTable)taxData.TP128, targetField, RL) * share);
                            break;
                        }
                        else if (targetField.Equals(A.BDM.M(15678)))
                        {
                            // Changing this target re-imports every mapped column and applies
                            // the share to it once.
                            ImportMappedValues();
                            break;
                        }

                        // Every path through a matched row leaves the loop, so later mapping rows
                        // with the same source are never applied by this method.
                        break;
                    }
                }
            }

            // HE is refreshed from WL.QY on every call, whether or not a mapping row matched.
            propertyRow.HE = WL.QY;

            // The three trigger loops compare only fieldName, not formName, so a same-named field
            // from any form triggers the recomputation.
            foreach (string trigger in firstTotalTriggers)
            {
                if (trigger.Equals(fieldName))
                {
                    O.HP(A.BDM.M(22303), A.BDM.M(93688), this.WR, YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61212), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61223), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(61289), this.WR));

                    break;
                }
            }

            foreach (string trigger in secondTotalTriggers)
            {
                if (trigger.Equals(fieldName))
                {
                    O.HP(A.BDM.M(22303), A.BDM.M(93782), this.WR, YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66963), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66978), this.WR) + YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(67038), this.WR));

                    break;
                }
            }

            foreach (string trigger in thirdTotalTriggers)
            {
                if (trigger.Equals(fieldName))
                {
                    // Copies a single T776P1 value instead of a sum; IDE later sums this target
                    // column across TP128 into TP_D.
                    O.HP(A.BDM.M(22303), A.BDM.M(66056), this.WR, YB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(4188), this.WR));
                    break;
                }
            }

            // Keeps the province code in step when its source field is the one that changed,
            // mirroring the step in ImportMappedValues.
            if (fieldName.Equals(A.BDM.M(66777)))
            {
                string provinceSource = PB((System.Data.DataTable)O.MP.T776P1, A.BDM.M(66777), this.WR);
                O.HP((System.Data.DataTable)taxData.TP128, A.BDM.M(87966), this.WR, UF(provinceSource));//code province
            }
            // Placed after every write so that the rates, balances and totals are recomputed from
            // the updated values.
            this.IDE();

            return result;
        }

        /// <summary>
        /// Adds one validation message to the base list for each failed check: an empty combined
        /// address, an empty A.BDM.M(87924), a province code that is not two characters, and an
        /// A.BDM.M(29953) value that is not six characters.
        /// </summary>
        protected override System.Collections.Specialized.StringCollection BD
        {
            get
            {
                System.Collections.Specialized.StringCollection messages = base.BD;
                // Built the same way as in NDE, so a row that passes this check also gets a
                // non-empty address element there.
                string address = A.BDM.M(366);

                if (!propertyRow.SS())
                    if (propertyRow.S.Length != 0)
                        address += propertyRow.S + A.BDM.M(25027);

                if (!propertyRow.KS())
                    if (propertyRow.K.Length != 0)
                        address += propertyRow.K;

                if (address.Length == 0)
                    messages.Add(OBY.Q(DBY.EG, A.BDM.M(1270638)));

                if (PB((System.Data.DataRow)propertyRow, A.BDM.M(87924)).Length == 0)
                    messages.Add(OBY.Q(DBY.YG, A.BDM.M(1270638)));

                if (PB((System.Data.DataRow)propertyRow, A.BDM.M(87966)).Length != 2)
                    messages.Add(OBY.Q(DBY.MG, A.BDM.M(1270638)));

                if (PB((System.Data.DataRow)propertyRow, A.BDM.M(29953)).Length != 6)
                    messages.Add(OBY.Q(DBY.PG, A.BDM.M(1270638)));

                return messages;
            }
        }

        /// <summary>
        /// Same recalculation as the field-changed overload, but with no mapping copy or aggregate
        /// refresh before IDE.
        /// </summary>
        public override string HD()
        {
            string result = base.HD();
            this.IDE();
            return result;
        }

        /// <summary>
        /// Scales amount by the ownership share before passing it to YDE. Unlike
        /// ApplyOwnershipShare, an out-of-range share writes zero instead of skipping the write.
        /// With O = 40 and an amount of 1000 the result is 400, O = 120 gives 0, and when O fails
        /// XB the full amount is kept.
        /// </summary>
        protected override void YZ(string fieldName, double amount)
        {
            double share = 1;
            if (XB(propertyRow.O))
                share = propertyRow.O / 100;
            if (share < 0 || share > 1)
                share = 0;

            this.YDE(A.BDM.M(22303), fieldName, amount * share);
        }

        /// <summary>
        /// Main recalculation, in a fixed order: the one-time import, rate checks per class,
        /// balances and allowance per class, the allowance total, the row subtotals and net
        /// figures, the share, the totals row, the clamp of O, and finally the 1086 VP. Later steps
        /// read values written by earlier ones, so the order matters.
        /// </summary>
        public void IDE()
        {
            if (!this.isInitialized)
            {
                this.ImportMappedValues();
                this.isInitialized = true;
            }

            // A new array is made on each call, so a rate counts as seen only within this pass.
            bool[] rateSeen = new bool[A.ZJM.IL.Length];
            int i;
            for (i = 0; i < A.ZJM.IL.Length; i++)
                rateSeen[i] = false;

            int classNumber;
            double rate;
            int rateIndex;

            // Classes run from 1 to JL, and each field name is a prefix followed by the class
            // number.
            for (classNumber = 1; classNumber <= A.ZJM.JL; classNumber++)
            {
                // The first class whose rate equals an IL entry gets EDE(rate) in its
                // A.BDM.M(65304) field. A later class with the same rate is reported through O.IS,
                // and its rate is set to 0. A rate that matches no IL entry leaves the 65304 field
                // as it was. For example, if classes 1 and 3 both hold IL[2], class 1 is accepted
                // and class 3 is zeroed.
                rate = this.MDE(A.BDM.M(22303), A.BDM.M(23213) + classNumber);
                if (XB(rate))
                {
                    for (rateIndex = 0; rateIndex < A.ZJM.IL.Length; rateIndex++)
                    {
                        if (!rateSeen[rateIndex] && rate == A.ZJM.IL[rateIndex])
                        {
                            rateSeen[rateIndex] = true;
                            YDE(A.BDM.M(22303), A.BDM.M(65304) + classNumber, EDE(rate));
                        }
                        else if (rateSeen[rateIndex] && rate == A.ZJM.IL[rateIndex])
                        {
                            O.IS(RBY.A, DBY.EQ, System.Convert.ToString(rate));
                            YDE(A.BDM.M(22303), A.BDM.M(23213) + classNumber, 0);
                            break;
                        }
                    }
                }
                else
                    YDE(A.BDM.M(22303), A.BDM.M(65304) + classNumber, 0);
            }

            // Cells of this table are written directly at row RL below, while the other reads and
            // writes go through MDE and YDE.
            System.Data.DataTable table = taxData.TP128;
            double openingBalance, additions, dispositions, netAdditions, maximumAllowance;
            bool previousFlag, previousFlag2;
            for (classNumber = 1; classNumber <= A.ZJM.JL; classNumber++)
            {
                // The closing value is opening + additions − dispositions. For example, 10000 +
                // 2000 − 500 gives 11500 in the A.BDM.M(47121) field. Half of VF(additions,
                // dispositions) goes to A.BDM.M(47126) only when UDE accepts it for this class;
                // otherwise that field gets 0.
                openingBalance = this.MDE(A.BDM.M(22303), A.BDM.M(23218) + classNumber);
                additions = this.MDE(A.BDM.M(22303), A.BDM.M(33023) + classNumber);
                dispositions = this.MDE(A.BDM.M(22303), A.BDM.M(47116) + classNumber);
                this.YDE(A.BDM.M(22303), A.BDM.M(47121) + classNumber, openingBalance + additions - dispositions);
                netAdditions = this.VF(additions, dispositions);
                if (UDE(classNumber, netAdditions))
                    YDE(A.BDM.M(22303), A.BDM.M(47126) + classNumber, netAdditions / 2);
                else
                    YDE(A.BDM.M(22303), A.BDM.M(47126) + classNumber, 0);
                this.YDE(A.BDM.M(22303), A.BDM.M(47131) + classNumber, VF(MDE(A.BDM.M(22303), A.BDM.M(47121) + classNumber), MDE(A.BDM.M(22303), A.BDM.M(47126) + classNumber)));

                // Example: an A.BDM.M(47131) value of 20000 with a rate of 4 gives a maximum of
                // 20000 × 4 / 100 = 800.
                maximumAllowance = MDE(A.BDM.M(22303), A.BDM.M(47131) + classNumber) * MDE(A.BDM.M(22303), A.BDM.M(65304) + classNumber) / 100;
                // When the A.BDM.M(62649) flag is not set, the claimed cell is forced to the
                // maximum. O.QP is held true during the direct write and restored in finally, even
                // if the write throws.
                if (!this.RF(A.BDM.M(22303), A.BDM.M(62649)))
                {
                    previousFlag = O.QP;
                    try
                    {
                        O.QP = true;
                        // The cell is written only when CB reports a difference from the maximum,
                        // which avoids a needless write.
                        if (!CB(table.Rows[RL][A.BDM.M(65309) + classNumber], maximumAllowance))
                            table.Rows[RL][A.BDM.M(65309) + classNumber] = maximumAllowance;
                    }
                    finally
                    {
                        O.QP = previousFlag;
                    }
                }
                if (table != null)
                {
                    // When the flag is set, a user value is kept unless it exceeds the maximum, in
                    // which case it is capped. With a maximum of 800, an entry of 1000 becomes 800
                    // and an entry of 500 stays 500.
                    if (maximumAllowance < MDE(A.BDM.M(22303), A.BDM.M(65309) + classNumber))
                    {
                        previousFlag2 = O.QP;
                        try
                        {
                            O.QP = true;
                            if (!CB(table.Rows[RL][A.BDM.M(65309) + classNumber], maximumAllowance))
                                table.Rows[RL][A.BDM.M(65309) + classNumber] = maximumAllowance;
                        }
                        finally
                        {
                            O.QP = previousFlag2;
                        }
                    }
                }
                // The remaining balance is the closing value minus the amount claimed for the
                // class.
                this.YDE(A.BDM.M(22303), A.BDM.M(21377) + classNumber, MDE(A.BDM.M(22303), A.BDM.M(47121) + classNumber) - MDE(A.BDM.M(22303), A.BDM.M(65309) + classNumber));
            }

            // The sum of the claimed amounts over all classes goes to FA, which ZD checks.
            double totalAllowance = 0;
            for (int number = 1; number <= A.ZJM.JL; number++)
                totalAllowance += MDE(A.BDM.M(22303), A.BDM.M(65309) + number);

            propertyRow.FA = totalAllowance;

            // KY and ZY are partial sums; SY and XY are included again in JY, and OY and HY are
            // included again in TY.
            propertyRow.KY = propertyRow.SY + propertyRow.XY;
            propertyRow.ZY = propertyRow.OY + propertyRow.HY;

            propertyRow.JY = propertyRow.ZE + propertyRow.TE + propertyRow.BE + propertyRow.FE + propertyRow.UY + propertyRow.EY + propertyRow.YY + propertyRow.MY + propertyRow.PY + propertyRow.SY + propertyRow.XY;
            propertyRow.TY = propertyRow.CY + propertyRow.IY + propertyRow.NY + propertyRow.WY + propertyRow.QY + propertyRow.LY + propertyRow.RY + propertyRow.DY + propertyRow.GY + propertyRow.OY + propertyRow.HY;

            propertyRow.BY = VF(propertyRow.JY, propertyRow.TY);

            // FY is HE minus BY, the VF of the two eleven-column sums.
            propertyRow.FY = propertyRow.HE - propertyRow.BY;
            // A percentage above 100 leaves UM equal to FY on this pass. O is clamped to 100
            // further down, so the next pass uses JF(FY, 1).
            if (propertyRow.O > 0 && propertyRow.O <= 100)
                propertyRow.UM = JF(propertyRow.FY, propertyRow.O / 100);
            else
                propertyRow.UM = propertyRow.FY;

            // PM, SM and KM chain from UM, and KM is one of the values that ZD checks.
            propertyRow.PM = propertyRow.UM - propertyRow.EM;
            propertyRow.SM = propertyRow.PM + propertyRow.AM;
            propertyRow.KM = propertyRow.SM - propertyRow.XM;

            // K = A + S. V is forced to 0 when K is negative and capped at K otherwise, and C = K
            // − V. For example, K = 5000 and V = 6000 give V = 5000 and C = 0, while K = −300
            // gives V = 0 and C = −300.
            totalsRow.A = MF((System.Data.DataTable)taxData.TP128, A.BDM.M(1267634));
            totalsRow.K = totalsRow.A + totalsRow.S;
            totalsRow.V = MF((System.Data.DataTable)taxData.TP128, A.BDM.M(98079));
            if (totalsRow.K < 0)
                totalsRow.V = 0;
            else if (totalsRow.V > totalsRow.K)
                totalsRow.V = totalsRow.K;
            totalsRow.C = totalsRow.K - totalsRow.V;
            // Pushes C, and the TP128 total of the A.BDM.M(66056) column filled in HD, into TP_D.
            KF((System.Data.DataTable)taxData.TP_D, A.BDM.M(22342), totalsRow.C);
            KF((System.Data.DataTable)taxData.TP_D, A.BDM.M(11021), MF((System.Data.DataTable)taxData.TP128, A.BDM.M(66056)));

            // The clamp comes after UM has been computed, so it affects only the next pass.
            if (propertyRow.O > 100)
                propertyRow.O = 100;

            // VP is the sum of eight 1086 columns. The five 1086-A columns are added only when
            // both rows exist; they are the same columns that QDE sums.
            if (form1086Row != null)
                form1086Row.VP = form1086Row.HE + form1086Row.PY + form1086Row.NY + form1086Row.ZY + form1086Row.SM + form1086Row.QM + form1086Row.BM + form1086Row.KP;
            if (form1086ARow != null && form1086Row != null)
                form1086Row.VP += form1086ARow.R + form1086ARow.AE + form1086ARow.WE + form1086ARow.FE + form1086ARow.KY;
        }

        /// <summary>
        /// Fills the form object from the bound rows. Optional strings are set only when their
        /// paired check method returns false and the value is non-empty. It fixes up the 1086 and
        /// 1086-A composite fields, then builds Informations_financieres by serializing an empty
        /// object, appending elements and deserializing the result.
        /// </summary>
        public ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 NDE(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 form, byte sequence)
        {
            // XmlSerializer writes a value member only when its matching *Specified flag is true,
            // so every such flag is set next to the value it covers.
            form.ZG = sequence;
            form.ZGSpecified = true;

            form.Z6 = A.BDM.M(366);

            string firstIdentifier = WL.K;
            form.Z8 = BUE(firstIdentifier);
            string secondIdentifier = WL.V;
            form.Z9 = BUE(secondIdentifier);

            string address = A.BDM.M(366);
            if (!propertyRow.SS())
                if (propertyRow.S.Length != 0)
                    address += propertyRow.S + A.BDM.M(25027);
            if (!propertyRow.KS())
                if (propertyRow.K.Length != 0)
                    address += propertyRow.K;
            form.Z16 = address;


            if (!propertyRow.IS())
                if (propertyRow.C.Length != 0)
                    form.Z18 = propertyRow.C;

            if (!propertyRow.JS())
                if (propertyRow.V.Length != 0)
                    form.Z181 = propertyRow.V;

            if (!propertyRow.QS())
                if (propertyRow.N.Length != 0)
                    form.Z19 = TUE(propertyRow.N);

            if (!propertyRow.RS())
                if (propertyRow.W.Length != 0)
                    form.Z20 = propertyRow.W;

            //affiche case dans XML seulement si true
            if (RF(propertyRow, A.BDM.M(29851)))
                form.Z32 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;

            if (RF(propertyRow, A.BDM.M(32069)))
                form.Z33 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;

            // Only a positive R is sent, cast to ushort.
            if (propertyRow.R > 0)
            {
                form.Z34 = (ushort)propertyRow.R;
                form.Z34Specified = true;
            }

            // EEE returns the form it was given, which is cast back and used from here on, and the
            // matching Specified flag is set afterwards.
            if (XB(propertyRow.D))
            {
                form = EEE(form, A.BDM.M(1270651), propertyRow.D) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z36Specified = true;
            }
            if (XB(propertyRow.O))
            {
                form = EEE(form, A.BDM.M(1270658), propertyRow.O) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z38Specified = true;
            }

            // The code is 2 when the WL field equals the specific value, else 3 when YE is
            // strictly between 0 and 100, else 1. YE = 50 gives 3 and YE = 100 gives 1.
            int ownershipCode = 1;
            if (PB(WL, A.BDM.M(50190)).Equals(A.BDM.M(1259406)))
                ownershipCode = 2;
            else if (propertyRow.YE > 0 && propertyRow.YE < 100)
                ownershipCode = 3;

            form.Z40 = System.Convert.ToString(ownershipCode);

            // Each of the four co-owner blocks needs a percentage strictly between 0 and 100. The
            // identifier is sent only when it is exactly nine characters long, and the percentage
            // is always passed through EEE.
            if (propertyRow.YE > 0 && propertyRow.YE < 100)
            {
                if (!propertyRow.KX())
                    if (propertyRow.UE.Length == 9)
                        form.Z50 = propertyRow.UE;

                form = EEE(form, A.BDM.M(1270665), propertyRow.YE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z51Specified = true;
            }

            if (propertyRow.KE > 0 && propertyRow.KE < 100)
            {
                if (!propertyRow.DX())
                    if (propertyRow.SE.Length == 9)
                        form.Z55 = propertyRow.SE;

                form = EEE(form, A.BDM.M(1270672), propertyRow.KE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z56Specified = true;
            }

            if (propertyRow.NE > 0 && propertyRow.NE < 100)
            {
                if (!propertyRow.YK())
                    if (propertyRow.CE.Length == 9)
                        form.Z60 = propertyRow.CE;

                form = EEE(form, A.BDM.M(1270679), propertyRow.NE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z61Specified = true;
            }

            if (propertyRow.GE > 0 && propertyRow.GE < 100)
            {
                if (!propertyRow.NK())
                    if (propertyRow.RE.Length == 9)
                        form.Z65 = propertyRow.RE;

                form = EEE(form, A.BDM.M(1270686), propertyRow.GE) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
                form.Z66Specified = true;
            }

            // Repeats the IDE subtotals so the row is current even if IDE has not run since the
            // last edit. Either branch copies AY into VY when QV() returns false.
            propertyRow.KY = propertyRow.SY + propertyRow.XY;
            if (XB(propertyRow.XY))
            {
                if (!propertyRow.QV())
                    propertyRow.VY = propertyRow.AY;
            }
            else
            {
                if (!propertyRow.QV())
                    propertyRow.VY = propertyRow.AY;
            }
            propertyRow.ZY = propertyRow.OY + propertyRow.HY;

            // GP is set only when the row exists and its VP is positive.
            if (form1086Row != null && form1086Row.VP > 0)
            {
                // C gives 1 and otherwise W gives 3; when neither check passes, GP keeps its
                // earlier value.
                if (!form1086Row.XA() && RF(form1086Row.C))
                    form1086Row.GP = 1;
                else if (!form1086Row.CA() && RF(form1086Row.W))
                    form1086Row.GP = 3;
            }
            // Runs for any VP that passes XB, including a negative one, unlike the GP block above.
            // Each pair of parts is joined with the A.BDM.M(17374) separator and kept only when
            // the joined text, separator included, is exactly 16 characters; otherwise
            // A.BDM.M(366) is stored.
            if (form1086Row != null && XB(form1086Row.VP))
            {
                if (!form1086Row.CX() && !form1086Row.NX())
                {
                    form1086Row.JP = form1086Row.DE + A.BDM.M(17374) + form1086Row.GE;
                    if (form1086Row.JP.Length != 16)
                        form1086Row.JP = A.BDM.M(366);
                }
                if (!form1086Row.MK())
                {
                    if (!form1086Row.AK())
                    {
                        form1086Row.IP = form1086Row.YY + A.BDM.M(17374) + form1086Row.MY;
                        if (form1086Row.IP.Length != 16)
                            form1086Row.IP = A.BDM.M(366);
                    }
                }
                if (!form1086Row.BK())
                {
                    if (!form1086Row.UV())
                    {
                        form1086Row.NP = form1086Row.CY + A.BDM.M(17374) + form1086Row.IY;
                        if (form1086Row.NP.Length != 16)
                            form1086Row.NP = A.BDM.M(366);
                    }
                }
                if (!form1086Row.RV() && !form1086Row.GV())
                {
                    form1086Row.WP = form1086Row.OY + A.BDM.M(17374) + form1086Row.HY;
                    if (form1086Row.WP.Length != 16)
                        form1086Row.WP = A.BDM.M(366);
                }
                if (!form1086Row.VJ())
                {
                    if (!form1086Row.CJ())
                    {
                        form1086Row.QP = form1086Row.PM + A.BDM.M(17374) + form1086Row.AM;
                        if (form1086Row.QP.Length != 16)
                            form1086Row.QP = A.BDM.M(366);
                    }
                }
                if (!form1086Row.YC() && !form1086Row.SC())
                {
                    form1086Row.LP = form1086Row.NM + A.BDM.M(17374) + form1086Row.WM;
                    if (form1086Row.LP.Length != 16)
                        form1086Row.LP = A.BDM.M(366);
                }
                if (!form1086Row.EI() && !form1086Row.MI())
                {
                    form1086Row.RP = form1086Row.ZM + A.BDM.M(17374) + form1086Row.TM;
                    if (form1086Row.RP.Length != 16)
                        form1086Row.RP = A.BDM.M(366);
                }
                if (!form1086Row.HI())
                {
                    if (!form1086Row.TI())
                    {
                        form1086Row.DP = form1086Row.AP + A.BDM.M(17374) + form1086Row.XP;
                        if (form1086Row.DP.Length != 16)
                            form1086Row.DP = A.BDM.M(366);
                    }
                }
            }

            // Same joining rule for the 1086-A pairs, gated on the 1086 row and on its VP passing
            // XB.
            if (form1086ARow != null && form1086Row != null && XB(form1086Row.VP))
            {
                if (!form1086ARow.AM() && !form1086ARow.XM())
                {
                    form1086ARow.VY = form1086ARow.Q + A.BDM.M(17374) + form1086ARow.L;
                    if (form1086ARow.VY.Length != 16)
                        form1086ARow.VY = A.BDM.M(366);
                }
                if (!form1086ARow.TM())
                {
                    if (!form1086ARow.FM())
                    {
                        form1086ARow.JY = form1086ARow.YE + A.BDM.M(17374) + form1086ARow.ME;
                        if (form1086ARow.JY.Length != 16)
                            form1086ARow.JY = A.BDM.M(366);
                    }
                }
                if (!form1086ARow.RP() && !form1086ARow.GP())
                {
                    form1086ARow.CY = form1086ARow.IE + A.BDM.M(17374) + form1086ARow.NE;
                    if (form1086ARow.CY.Length != 16)
                        form1086ARow.CY = A.BDM.M(366);
                }
                if (!form1086ARow.IA())
                {
                    if (!form1086ARow.WA())
                    {
                        form1086ARow.IY = form1086ARow.TE + A.BDM.M(17374) + form1086ARow.BE;
                        if (form1086ARow.IY.Length != 16)
                            form1086ARow.IY = A.BDM.M(366);
                    }
                }
                if (!form1086ARow.SS())
                {
                    if (!form1086ARow.KS())
                    {
                        form1086ARow.NY = form1086ARow.SY + A.BDM.M(17374) + form1086ARow.XY;
                        if (form1086ARow.NY.Length != 16)
                            form1086ARow.NY = A.BDM.M(366);
                    }
                }
            }

            // The empty object is round-tripped through XML so that elements can be added by name.
            // Names taken from the A.BDM.M(22185) column must match what the serializer expects,
            // or YEE cannot map them back.
            ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres financialInformation = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres();//<Informations_financieres>
            form.Informations_financieres = financialInformation;

            string xml = PEE(form.Informations_financieres);
            System.Xml.XmlDocument parsed = A.HO.MEE(xml);
            System.Xml.XmlDocument document = parsed;
            System.Xml.XmlElement root = document.DocumentElement;

            double amount = 0;
            int count = 0;
            string valueType;
            ZenleRex.TaxEngine.QCNetfileDS netfileData = g.YIE;

            // A netfile row is used only when both its form and field cells are non-null and
            // non-empty. Its value type comes from A.BDM.M(22157), or from A.BDM.M(22196) when
            // that is empty, and the row is skipped when both are empty.
            foreach (System.Data.DataRow row in netfileData.TP128.Rows)//form 128
            {
                if (!row.IsNull(A.BDM.M(4410)))
                    if (!row.IsNull(A.BDM.M(4354)))
                        if (row[A.BDM.M(4410)].ToString().Length != 0)
                            if (row[A.BDM.M(4354)].ToString().Length != 0)
                            {
                                valueType = "";
                                if (!row.IsNull(A.BDM.M(22157)) && row[A.BDM.M(22157)].ToString().Length != 0)
                                    valueType = row[A.BDM.M(22157)].ToString();
                                else if (row.IsNull(A.BDM.M(22196)))
                                    continue;
                                else if (row[A.BDM.M(22196)].ToString().Length == 0)
                                    continue;
                                else
                                    valueType = row[A.BDM.M(22196)].ToString();

                                // Values are read at row WR, except for the form named
                                // A.BDM.M(1261234), which is read with index −1.
                                int rowIndex = WR;
                                if (((string)row[A.BDM.M(4410)]).Equals(A.BDM.M(1261234)))
                                    rowIndex = -1;

                                // A count element is added only when SB returns a nonzero count.
                                if (valueType.Equals(A.BDM.M(22207)) || valueType.Equals(A.BDM.M(6886)) || valueType.Equals(A.BDM.M(62140)))
                                {
                                    count = SB((string)row[A.BDM.M(4410)], (string)row[A.BDM.M(4354)], rowIndex);
                                    if (count == 0)
                                        continue;

                                    XmlNode countNode = document.CreateElement((string)row[A.BDM.M(22185)]);
                                    countNode.InnerText = System.Convert.ToString(count);
                                    root.AppendChild(countNode);
                                }
                                else if (valueType.Equals(A.BDM.M(4370)) || valueType.Equals(A.BDM.M(22217)))
                                {
                                    // The amount is rounded to two decimals, and an element is
                                    // added only when it passes XB and its absolute value exceeds
                                    // 0.02. So 0.02 is left out, while 0.03 and −0.05 are added.
                                    amount = YB((string)row[A.BDM.M(4410)], (string)row[A.BDM.M(4354)], rowIndex);
                                    amount = System.Math.Round(amount, 2);
                                    if (XB(amount) && (amount > 0.02 || amount < -0.02))
                                    {
                                        XmlNode amountNode = document.CreateElement((string)row[A.BDM.M(22185)]);
                                        amountNode.InnerText = string.Format(A.BDM.M(9059), amount);
                                        root.AppendChild(amountNode);
                                    }
                                }
                                else if (valueType.Equals(A.BDM.M(366)))
                                {
                                    // A flag element is added only when RF is true for that form
                                    // and field.
                                    if (!RF((string)row[A.BDM.M(4410)], (string)row[A.BDM.M(4354)], rowIndex))
                                        continue;
                                    XmlNode flagNode = document.CreateElement((string)row[A.BDM.M(22185)]);
                                    flagNode.InnerText = A.BDM.M(366);
                                    root.AppendChild(flagNode);
                                }
                                else if (valueType.Equals(A.BDM.M(7461)) || valueType.Equals(A.BDM.M(15445)) || valueType.Equals(A.BDM.M(22222))
                                    || valueType.Equals(A.BDM.M(22250)) || valueType.Equals(A.BDM.M(22243)) || valueType.Equals(A.BDM.M(22270)))
                                {
                                    // The length check is made before Trim, so text made only of
                                    // spaces still yields an element, with empty content.
                                    string text = PB((string)row[A.BDM.M(4410)], (string)row[A.BDM.M(4354)], rowIndex);
                                    if (text.Length != 0)
                                    {
                                        XmlNode textNode = document.CreateElement((string)row[A.BDM.M(22185)]);
                                        textNode.InnerText = text.Trim();
                                        root.AppendChild(textNode);
                                    }
                                }
                            }
            }

            // Replaces the empty object with one deserialized from the root that now holds the
            // added elements.
            form.Informations_financieres = YEE(document, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP_128Informations_financieres;

            return form;
        }

        /// <summary>
        /// True when the matched 1086 row's VP is nonzero, beyond ±0.0001. With no rows it returns
        /// false, and so it does with no match.
        /// </summary>
        public static bool WDE(int index)
        {
            // Uses the engine held by A.JRM.IY rather than an instance's engine. The A check after
            // the loop stops a non-matching last row from counting, which the constructor's 1086-A
            // loop does not do.
            ZenleRex.TaxEngine.TaxQCDataRep data = A.JRM.IY.XY as ZenleRex.TaxEngine.TaxQCDataRep; ZenleRex.TaxEngine.TaxQCDataRep.TAM form1086 = null;
            foreach (System.Data.DataRow row in data.TP1086_23_12.Rows)
            {
                form1086 = row as ZenleRex.TaxEngine.TaxQCDataRep.TAM;
                if (form1086.A == index)
                {
                    break;
                }
            }

            if (form1086 != null && form1086.A == index)
            {
                if (form1086.VP > -0.0001)
                {
                    return !(form1086.VP < 0.0001);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums the same five 1086-A columns that IDE adds into VP, and returns true when that sum
        /// lies outside ±0.0001. With no match, the last row scanned is summed. An empty table
        /// leaves the total at 0, which gives false, and a total of −3 gives true.
        /// </summary>
        public static bool QDE(int index)
        {
            ZenleRex.TaxEngine.TaxQCDataRep data = A.JRM.IY.XY as ZenleRex.TaxEngine.TaxQCDataRep; ZenleRex.TaxEngine.TaxQCDataRep.FAM form1086A = null;
            foreach (System.Data.DataRow row in data.TP1086_23_12A.Rows)
            {
                form1086A = row as ZenleRex.TaxEngine.TaxQCDataRep.FAM;
                if (form1086A.A == index)
                {
                    break;
                }
            }

            double total = 0;
            if (form1086A != null)
            {
                total = form1086A.R + form1086A.AE + form1086A.WE + form1086A.FE + form1086A.KY;
            }

            return !(total > -0.0001) || !(total < 0.0001);
        }

        /// <summary>
        /// Clears every KEY128 row. A and S are set to 0, then each column is written through
        /// engine.HP: double columns get 0d, Int32 columns get 0, and any other type gets
        /// A.BDM.M(366).
        /// </summary>
        public static void LDE()
        {
            HRM engine = A.JRM.IY;
            ZenleRex.TaxEngine.TaxQCDataRep data = engine.XY as ZenleRex.TaxEngine.TaxQCDataRep;

            for (int rowIndex = 0; rowIndex < data.KEY128.Rows.Count; rowIndex += 1)
            {
                ZenleRex.TaxEngine.TaxQCDataRep.MMM keyRow = data.KEY128.Rows[rowIndex] as ZenleRex.TaxEngine.TaxQCDataRep.MMM;
                keyRow.A = 0;
                keyRow.S = 0;

                foreach (System.Data.DataColumn column in data.KEY128.Columns)
                {
                    if (column.DataType == typeof(double))
                    {
                        engine.HP(data.KEY128, column.ColumnName, rowIndex, 0d);
                    }
                    else if (column.DataType == typeof(Int32))
                    {
                        engine.HP(data.KEY128, column.ColumnName, rowIndex, 0);
                    }
                    else
                    {
                        engine.HP(data.KEY128, column.ColumnName, rowIndex, A.BDM.M(366));
                    }
                }
            }
        }

        /// <summary>
        /// Fills KEY128 row rowIndex, which must already exist. Column A.BDM.M(5466) gets rowIndex
        /// and A.BDM.M(7406) gets propertyRow.M. Every other column except A.BDM.M(7217) is copied
        /// by name from propertyRow, with a null replaced by the type's default as in LDE.
        /// propertyRow must have a column with each of those names, or the name lookup throws
        /// ArgumentException.
        /// </summary>
        public void RDE(int rowIndex)
        {
            O.HP(taxData.KEY128, A.BDM.M(5466), rowIndex, rowIndex);
            O.HP(taxData.KEY128, A.BDM.M(7406), rowIndex, propertyRow.M);

            System.Data.DataRow keyRow = taxData.KEY128.Rows[rowIndex];

            foreach (System.Data.DataColumn column in ((System.Data.DataTable)taxData.KEY128).Columns)
            {
                if (!column.ColumnName.Equals(A.BDM.M(5466)))
                {
                    if (!column.ColumnName.Equals(A.BDM.M(7217)))
                    {
                        if (!column.ColumnName.Equals(A.BDM.M(7406)))
                        {
                            if (!propertyRow.IsNull(column.ColumnName))
                            {
                                O.HP(taxData.KEY128, column.ColumnName, rowIndex, propertyRow[column.ColumnName]);
                            }
                            else
                            {
                                if (column.DataType == typeof(double))
                                    O.HP(taxData.KEY128, column.ColumnName, rowIndex, 0d);
                                else if (column.DataType == typeof(System.Int32))
                                    O.HP(taxData.KEY128, column.ColumnName, rowIndex, 0);
                                else
                                    O.HP(taxData.KEY128, column.ColumnName, rowIndex, A.BDM.M(366));
                            }
                        }
                    }
                }
            }
        }
    }
}
