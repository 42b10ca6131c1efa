using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using ZenleRex;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.MRQXML;

namespace A
{
    public partial class ZPC : YPC
    {
        /// <summary>
        /// Maps a table name to a case index for HDB; built on the first HDB call and kept for the
        /// life of the process.
        /// </summary>
        private static Dictionary<string, int> sectionIndexes;
        /// <summary>
        /// Maps a value-type string to a case index for the fallback route of LDB; built on first
        /// use.
        /// </summary>
        private static Dictionary<string, int> valueTypeIndexes;
        /// <summary>
        /// Maps a relation string to a case index for NDB; built on first use.
        /// </summary>
        private static Dictionary<string, int> relationIndexes;

        /// <summary>
        /// Returns the section element name for a table name; names in the same case group share a
        /// section, for example B(994) and B(1528) give the same result. A null name or a name
        /// missing from the map returns an empty string.
        /// </summary>
        private string HDB(string tableName)
        {
            string section = "";
            if (tableName != null)
            {
                // The map is filled in a local and assigned to the field only once it is complete,
                // so the field never holds a half-filled map.
                if (sectionIndexes == null)
                {
                    Dictionary<string, int> indexes = new Dictionary<string, int>(7);
                    indexes.Add(BID.B(994), 0);
                    indexes.Add(BID.B(1528), 1);
                    indexes.Add(BID.B(1044612), 2);
                    indexes.Add(BID.B(56323), 3);
                    indexes.Add(BID.B(56366), 4);
                    indexes.Add(BID.B(56339), 5);
                    indexes.Add(BID.B(56746), 6);
                    sectionIndexes = indexes;
                }
                int index;
                // TryGetValue lets names missing from the map fall through to the empty section
                // instead of throwing.
                if (sectionIndexes.TryGetValue(tableName, out index))
                {
                    switch (index)
                    {
                        case 0:
                        case 1:
                            section = BID.B(1052973);
                            break;
                        case 2:
                        case 3:
                            section = BID.B(1052988);
                            break;
                        case 4:
                            section = BID.B(1053003);
                            break;
                        case 5:
                            section = BID.B(1053018);
                            break;
                        case 6:
                            section = BID.B(1053035);
                            break;
                    }
                }
            }
            return section;
        }

        private DataTable IDB(QCNetfileDS.RelevesDataTable releves)
        {
            DataRow dataRow = KVY.B(FF).Rows[0];
            if (IF.WC > 0d)
            {
                return releves;
            }
            // Working on a copy keeps the caller's table unchanged by the clearing below.
            DataTable dataTable = releves.Copy();
            DataRow[] dataRows = dataTable.Select(BID.B(1053052));
            foreach (DataRow row in dataRows)
            {
                QCNetfileDS.LDD releve = (QCNetfileDS.LDD)row;
                releve.H = "";
                releve.I = "";
            }
            // AcceptChanges commits the edits so the returned copy carries no pending row states.
            dataTable.AcceptChanges();
            return dataTable;
        }

        /// <summary>
        /// For each row index, writes into column B(19253) of table B(994) either HT applied to
        /// that row's B(19242) value or 0 when that cell is null. Unless XO equals the given value,
        /// a row is skipped when ZS of the same row's B(2726) in the other table does not equal it.
        /// If either table is missing, nothing is written.
        /// </summary>
        private void JDB()
        {
            DataTable dataTable = N.ND(BID.B(1528));
            DataTable dataTable2 = N.ND(BID.B(994));
            if (dataTable == null || dataTable2 == null)
            {
                return;
            }
            // The loop runs to the larger row count, so indexes past the end of the shorter table
            // throw. For example, with 3 and 5 rows, indexes 3 and 4 throw and are dropped by the
            // catch below.
            int count = dataTable.Rows.Count;
            if (count < dataTable2.Rows.Count)
            {
                count = dataTable2.Rows.Count;
            }
            for (int i = 0; i < count; i++)
            {
                // Any exception for a row, such as an index out of range or a cell that is not a
                // double, is swallowed and the loop goes on to the next index.
                try
                {
                    if (!XO.Equals(BID.B(1043921)))
                    {
                        if (!ZS(dataTable.Rows[i][BID.B(2726)].ToString()).Equals(BID.B(1043921)))
                        {
                            continue;
                        }
                    }
                    // d stays 0 and is only passed as HT's second argument.
                    double d = 0d;
                    if (!dataTable2.Rows[i].IsNull(dataTable2.Columns[BID.B(19242)]))
                    {
                        N.AE(BID.B(994), BID.B(19253), i, HT((double)dataTable2.Rows[i][BID.B(19242)], d));
                    }
                    else
                    {
                        N.AE(BID.B(994), BID.B(19253), i, 0d);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes one element for each releve row whose value passes its type's check. Rows with no
        /// value are dropped before any section or group node is looked up or created.
        /// </summary>
        private void KDB(XmlDocument document)
        {
            string relevesPath = BID.B(1053364);
            QCNetfileDS.RelevesDataTable relevesDataTable = IDB(BGZ.B(WDB)) as QCNetfileDS.RelevesDataTable;
            // JDB runs before the loop, so any value it writes is already in place when the
            // lookups below read it.
            JDB();
            // The container element is created once here, but it is attached to the document only
            // when a row first needs a section and relevesPath finds nothing.
            XmlNode relevesNode = document.CreateElement(BID.B(1053524));
            foreach (DataRow dataRow in relevesDataTable.Rows)
            {
                QCNetfileDS.LDD releve = dataRow as QCNetfileDS.LDD;
                bool isEmpty = true;
                // The element is named from column D through YU before the value is known; rows
                // that turn out empty simply discard it.
                XmlNode valueNode = document.CreateElement(YU(releve.D));
                string valueType = releve.E;
                if (valueType != null)
                {
                    if (valueType == BID.B(1044122))
                    {
                        double amount = 0d;
                        // A J of -1 selects BT, which takes no index; any other J is passed to IS
                        // as the third argument.
                        if (releve.J == -1)
                        {
                            amount = BT(releve.H, releve.I);
                        }
                        else
                        {
                            amount = IS(releve.H, releve.I, releve.J);
                        }
                        // An amount for which OS is true yields no element; otherwise it is
                        // written with the format string.
                        if (!OS(amount))
                        {
                            isEmpty = false;
                            valueNode.InnerText = string.Format(BID.B(1048376), amount);
                        }
                    }
                    else if (valueType == BID.B(1043441))
                    {
                        // For this type, the element's text is the type string itself, and it is
                        // written only when JS's result starts with the given prefix.
                        if (JS(releve.H, releve.I, releve.J).StartsWith(BID.B(1044486)))
                        {
                            isEmpty = false;
                            valueNode.InnerText = BID.B(1043441);
                        }
                    }
                    else if (valueType == BID.B(1044132))
                    {
                        // KS is called twice, once for the zero test and once for the text, so
                        // both calls must give the same result.
                        if (KS(releve.H, releve.I, releve.J) != 0)
                        {
                            isEmpty = false;
                            valueNode.InnerText = Convert.ToString(KS(releve.H, releve.I, releve.J));
                        }
                    }
                    else if (valueType == BID.B(6863))
                    {
                        // For this type, any non-empty JS result is written unchanged.
                        string text = JS(releve.H, releve.I, releve.J);
                        if (text.Length != 0)
                        {
                            isEmpty = false;
                            valueNode.InnerText = text;
                        }
                    }
                }
                // A row is skipped when its type is null, when its type matches none of the four
                // branches, or when its value check failed.
                if (isEmpty)
                {
                    continue;
                }
                string section = HDB(releve.H);
                // The XPath is relevesPath, the separator and the section name; the same join with
                // G gives the group path below.
                string sectionPath = relevesPath + BID.B(1048373) + section;
                XmlNode sectionNode = document.SelectSingleNode(sectionPath);
                // The first row of a section creates the section element. Once the container is
                // attached to the document, later rows find the section through SelectSingleNode
                // and reuse it.
                if (sectionNode == null)
                {
                    if (document.SelectSingleNode(relevesPath) == null)
                    {
                        XmlElement documentElement = document.DocumentElement;
                        documentElement.AppendChild(relevesNode);
                    }
                    sectionNode = document.CreateElement(section);
                    relevesNode.AppendChild(sectionNode);
                }
                // Values in these two sections go straight under the section element. Values in
                // other sections go under a group element named by G, which is created the first
                // time that group appears.
                if (section.Equals(BID.B(1053018)) || section.Equals(BID.B(1053035)))
                {
                    sectionNode.AppendChild(valueNode);
                }
                else
                {
                    XmlNode groupNode = document.SelectSingleNode(sectionPath + BID.B(1048373) + releve.G);
                    if (groupNode == null)
                    {
                        groupNode = document.CreateElement(releve.G);
                        sectionNode.AppendChild(groupNode);
                    }
                    groupNode.AppendChild(valueNode);
                }
            }
        }

        /// <summary>
        /// For each field row there are two routes. A field whose B(1053539) starts with the given
        /// prefix and whose B(1044171) is empty is expanded through detail rows selected by its
        /// key. Any other field, or one where no detail was used, reads its own source through N.
        /// Each value written becomes an element named by YU from B(1053576) and appended to the
        /// document element. amount, number and value are shared across iterations, and every
        /// branch assigns them before use.
        /// </summary>
        private void LDB(DataTable fields, DataTable fieldDetails, XmlDocument document)
        {
            double amount = 0d;
            int number = 0;
            string value = "";
            XmlElement documentElement = document.DocumentElement;
            foreach (DataRow field in fields.Rows)
            {
                bool handled = false;
                if (field[BID.B(1053539)].ToString().StartsWith(BID.B(19162)))
                {
                    if (field.IsNull(BID.B(1044171)) || field[BID.B(1044171)].ToString().Length == 0)
                    {
                        // Substring(1) drops the first character of B(1053539), and the rest is
                        // appended directly to the select filter text.
                        string fieldKey = field[BID.B(1053539)].ToString().Substring(1);
                        DataRow[] details = fieldDetails.Select(BID.B(1053550) + fieldKey);
                        foreach (DataRow detail in details)
                        {
                            // Details with an empty B(1044115) are ignored and do not mark the
                            // field as handled.
                            if (detail[BID.B(1044115)].ToString().Length == 0)
                            {
                                continue;
                            }
                            // Set as soon as one detail qualifies, even if the checks below then
                            // write nothing; this stops the field from also taking the fallback
                            // route.
                            handled = true;
                            string detailType = detail[BID.B(69759)].ToString();
                            if (detailType == BID.B(1044122) || detailType == BID.B(1044125))
                            {
                                if (detail[BID.B(1044141)].Equals(BID.B(1044162)))
                                {
                                    amount = BT(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString());
                                }
                                else
                                {
                                    amount = IS(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString());
                                }
                                // Rounding to two places happens before the thresholds, so the
                                // checks compare the amount that would be written.
                                amount = Math.Round(amount, 2);
                                if (!LS(amount))
                                {
                                    continue;
                                }
                                // An amount of 0.02 or less is skipped unless B(1044182) equals
                                // the given value; for example 0.02 is skipped and 0.03 passes.
                                if (!(amount > 0.02) && !detail[BID.B(1044182)].ToString().Equals(BID.B(1050218)))
                                {
                                    continue;
                                }
                                // B(1044182) must hold an integer string; int.Parse throws
                                // otherwise, and nothing in this method catches it.
                                if (!ZR(int.Parse(detail[BID.B(1044182)].ToString())))
                                {
                                    // When ZR rejects the code, the amount is still written only
                                    // if the code equals B(1053567) and LS accepts IF.II.
                                    if (!detail[BID.B(1044182)].ToString().Equals(BID.B(1053567)))
                                    {
                                        continue;
                                    }
                                    if (!LS(IF.II))
                                    {
                                        continue;
                                    }
                                }
                                XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                                node.InnerText = string.Format(BID.B(1048376), amount);
                                documentElement.AppendChild(node);
                            }
                            else if (detailType == BID.B(1044132))
                            {
                                if (detail[BID.B(1044141)].Equals(BID.B(1044162)))
                                {
                                    // Casting BT's double to int truncates toward zero, so 3.9
                                    // becomes 3 and 0.7 becomes 0, which is then not written.
                                    number = (int)BT(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString());
                                }
                                else
                                {
                                    number = KS(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString());
                                }
                                if (number != 0)
                                {
                                    if (ZR(int.Parse(detail[BID.B(1044182)].ToString())))
                                    {
                                        value = Convert.ToString(number);
                                        XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                                        node.InnerText = value;
                                        documentElement.AppendChild(node);
                                    }
                                }
                            }
                            else if (detailType == BID.B(1044135))
                            {
                                value = JS(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString());
                                if (value.Length == 0)
                                {
                                    continue;
                                }
                                XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                                node.InnerText = value;
                                documentElement.AppendChild(node);
                            }
                            else if (detailType == BID.B(1044138))
                            {
                                // For this type, ZR must accept the code. A true KT writes one
                                // fixed text, and otherwise an upper-cased answer equal to
                                // B(1044200) writes another; any other answer writes nothing.
                                if (!ZR(int.Parse(detail[BID.B(1044182)].ToString())))
                                {
                                    continue;
                                }
                                // ToUpper uses the current culture, so the comparison below
                                // ignores case.
                                string answer = JS(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString()).ToUpper();
                                if (KT(detail[BID.B(1044171)].ToString(), detail[BID.B(1044115)].ToString()))
                                {
                                    XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                                    node.InnerText = BID.B(1043441);
                                    documentElement.AppendChild(node);
                                }
                                else if (answer.Equals(BID.B(1044200)))
                                {
                                    XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                                    node.InnerText = BID.B(1043450);
                                    documentElement.AppendChild(node);
                                }
                            }
                        }
                    }
                }
                // A field handled through its details never falls through to its own source.
                if (handled)
                {
                    continue;
                }
                // The fallback route needs both source columns to be non-null and non-empty.
                if (field.IsNull(BID.B(1044171)))
                {
                    continue;
                }
                if (field.IsNull(BID.B(1044115)))
                {
                    continue;
                }
                if (field[BID.B(1044171)].ToString().Length == 0)
                {
                    continue;
                }
                if (field[BID.B(1044115)].ToString().Length == 0)
                {
                    continue;
                }
                string valueType = string.Empty;
                // The type comes from B(1053587) when it is set and from B(1053598) otherwise; a
                // field with neither is skipped.
                if (!field.IsNull(BID.B(1053587)) && field[BID.B(1053587)].ToString().Length != 0)
                {
                    valueType = field[BID.B(1053587)].ToString();
                }
                else if (field.IsNull(BID.B(1053598)) || field[BID.B(1053598)].ToString().Length == 0)
                {
                    continue;
                }
                else
                {
                    valueType = field[BID.B(1053598)].ToString();
                }
                if (valueTypeIndexes == null)
                {
                    Dictionary<string, int> indexes = new Dictionary<string, int>(17);
                    indexes.Add(BID.B(6848), 0);
                    indexes.Add(BID.B(6838), 1);
                    indexes.Add(BID.B(1044132), 2);
                    indexes.Add(BID.B(1044122), 3);
                    indexes.Add(BID.B(6843), 4);
                    indexes.Add(BID.B(1043441), 5);
                    indexes.Add(BID.B(27058), 6);
                    indexes.Add(BID.B(1044549), 7);
                    indexes.Add(BID.B(23101), 8);
                    indexes.Add(BID.B(23094), 9);
                    indexes.Add(BID.B(23087), 10);
                    indexes.Add(BID.B(37962), 11);
                    indexes.Add(BID.B(37947), 12);
                    indexes.Add(BID.B(37937), 13);
                    indexes.Add(BID.B(6863), 14);
                    indexes.Add(BID.B(6858), 15);
                    indexes.Add(BID.B(6853), 16);
                    valueTypeIndexes = indexes;
                }
                int index;
                // Types missing from the map are skipped without output.
                if (!valueTypeIndexes.TryGetValue(valueType, out index))
                {
                    continue;
                }
                switch (index)
                {
                    case 0:
                    case 1:
                    case 2:
                        // The direct casts require B(1044171) and B(1044115) to hold strings and
                        // B(1053609) to hold an int; a null index cell throws here. A result of
                        // zero writes nothing.
                        number = N.PE((string)field[BID.B(1044171)], (string)field[BID.B(1044115)], (int)field[BID.B(1053609)]);
                        if (number != 0)
                        {
                            XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                            node.InnerText = Convert.ToString(number);
                            documentElement.AppendChild(node);
                        }
                        break;
                    case 3:
                    case 4:
                        {
                            // Without an index, the value comes from N.AF when B(1044141) equals
                            // the given text; otherwise it comes from N.QE with the index.
                            if (field[BID.B(1044141)].ToString().Equals(BID.B(1053616)))
                            {
                                amount = N.AF((string)field[BID.B(1044171)], (string)field[BID.B(1044115)]);
                            }
                            else
                            {
                                amount = N.QE((string)field[BID.B(1044171)], (string)field[BID.B(1044115)], (int)field[BID.B(1053609)]);
                            }
                            amount = Math.Round(amount, 2);
                            if (!LS(amount))
                            {
                                continue;
                            }
                            if (!(amount > 0.02) && !(amount < 0.02))
                            {
                                continue;
                            }
                            XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                            node.InnerText = string.Format(BID.B(1048376), amount);
                            documentElement.AppendChild(node);
                            // continue moves to the next field just as break would, because
                            // nothing follows the switch in the loop.
                            continue;
                        }
                    case 5:
                        {
                            // This source pair is read with N.SE without an index. An empty answer
                            // or B(1051727) writes nothing, two answers map to B(1053625), and two
                            // others map to B(1044132). Any other answer writes an element with no
                            // text.
                            if (((string)field[BID.B(1044171)]).Equals(BID.B(56829)) && !((string)field[BID.B(1044115)]).Equals(BID.B(12212)))
                            {
                                string answer = N.SE((string)field[BID.B(1044171)], (string)field[BID.B(1044115)]);
                                if (answer.Length == 0 || answer.Equals(BID.B(1051727)))
                                {
                                    continue;
                                }
                                XmlNode answerNode = document.CreateElement(YU(field[BID.B(1053576)]));
                                if (answer.Equals(BID.B(1043522)) || answer.Equals(BID.B(1044486)))
                                {
                                    answerNode.InnerText = BID.B(1053625);
                                }
                                else if (answer.Equals(BID.B(1043574)) || answer.Equals(BID.B(1044132)))
                                {
                                    answerNode.InnerText = BID.B(1044132);
                                }
                                documentElement.AppendChild(answerNode);
                                continue;
                            }
                            // Every other field of this type writes the fixed text only when KT
                            // with the row index returns true.
                            if (!KT((string)field[BID.B(1044171)], (string)field[BID.B(1044115)], (int)field[BID.B(1053609)]))
                            {
                                continue;
                            }
                            XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                            node.InnerText = BID.B(1043441);
                            documentElement.AppendChild(node);
                            continue;
                        }
                    case 6:
                        {
                            value = N.SE((string)field[BID.B(1044171)], (string)field[BID.B(1044115)], (int)field[BID.B(1053609)]);
                            if (value.Length == 0)
                            {
                                continue;
                            }
                            XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                            // Only this type passes the text through WU; cases 7 to 16 write the
                            // value as it is.
                            node.InnerText = WU(value);
                            documentElement.AppendChild(node);
                            continue;
                        }
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        {
                            value = N.SE((string)field[BID.B(1044171)], (string)field[BID.B(1044115)], (int)field[BID.B(1053609)]);
                            if (value.Length == 0)
                            {
                                continue;
                            }
                            XmlNode node = document.CreateElement(YU(field[BID.B(1053576)]));
                            node.InnerText = value;
                            documentElement.AppendChild(node);
                            continue;
                        }
                }
            }
        }

        private void MDB(XmlDocument document)
        {
        }

        /// <summary>
        /// Creates one form object for each item whose PO is true, taken from three collections
        /// read through N.GF, and calls YH on the progress object once per form. RJB receives a
        /// running sequence number, so forms are numbered in creation order across all four loops.
        /// For example, two forms from the first loop and one from the second get 1, 2 and 3, and
        /// the first TP_80 form gets 4.
        /// </summary>
        private void AU(TP1DDeclarationFormulaire_TP1D declaration, BHD progress)
        {
            // The forms are gathered in a buffer sized for the most forms the loops below can
            // produce, and count tracks how many are filled.
            object[] forms = new object[6 + 6 + 18 + TAD.RM];
            int count = 0;
            byte sequence = 1;
            // Indexes 18 to 23 of B(1429) are read as VFD here, and the third loop reads indexes 0
            // to 17 of the same key as WFD.
            for (int i = 18; i < 24; i++)
            {
                VFD vFD = N.GF(BID.B(1429), i) as VFD;
                if (vFD != null)
                {
                    if (vFD.PO)
                    {
                        TP1DDeclarationFormulaire_TP1DFederales federales = FGZ.B();
                        forms[count++] = federales;
                        // RJB's return value is ignored here, while the TP_80 and TP_128 loops
                        // store the object that RJB returns.
                        vFD.RJB(federales, sequence++);
                        progress.YH();
                    }
                }
            }
            for (int j = 0; j < 6; j++)
            {
                LHD lHD = N.GF(BID.B(1369), j) as LHD;
                if (lHD != null && lHD.PO)
                {
                    TP1DDeclarationFormulaire_TP1DFederales federales = FGZ.B();
                    forms[count++] = federales;
                    lHD.RJB(federales, sequence++);
                    progress.YH();
                }
            }
            for (int k = 0; k < 18; k++)
            {
                WFD wFD = N.GF(BID.B(1429), k) as WFD;
                if (wFD != null)
                {
                    if (wFD.PO)
                    {
                        TP1DDeclarationFormulaire_TP1DTP_80 tp80 = EGZ.B();
                        tp80 = wFD.RJB(tp80, sequence++);
                        forms[count++] = tp80;
                        progress.YH();
                    }
                }
            }
            for (int l = 0; l < TAD.RM; l++)
            {
                UAD uAD = N.GF(BID.B(56997), l) as UAD;
                if (uAD != null)
                {
                    if (uAD.PO)
                    {
                        TP1DDeclarationFormulaire_TP1DTP_128 tp128 = DGZ.B();
                        forms[count++] = uAD.RJB(tp128, sequence++);
                        progress.YH();
                    }
                }
            }
            // With no filled forms, CGZ.B is not called. Otherwise it gets an array holding only
            // the filled slots, in creation order.
            if (count != 0)
            {
                object[] filledForms = new object[count];
                for (int m = 0; m < count; m++)
                {
                    filledForms[m] = forms[m];
                }
                CGZ.B(declaration, filledForms);
            }
        }

        /// <summary>
        /// Maps a relation string to a lienParente value. The 31 strings fall into groups of 8, 8,
        /// 4, 4, 2, 4 and 1, and no string maps to Item6. A null or unknown relation returns Item1,
        /// the same as the first group.
        /// </summary>
        private lienParente NDB(string relation)
        {
            if (relation != null)
            {
                if (relationIndexes == null)
                {
                    Dictionary<string, int> indexes = new Dictionary<string, int>(31);
                    indexes.Add(BID.B(1044627), 0);
                    indexes.Add(BID.B(1044644), 1);
                    indexes.Add(BID.B(1044655), 2);
                    indexes.Add(BID.B(1044662), 3);
                    indexes.Add(BID.B(1044671), 4);
                    indexes.Add(BID.B(1044698), 5);
                    indexes.Add(BID.B(1044723), 6);
                    indexes.Add(BID.B(1044740), 7);
                    indexes.Add(BID.B(1053628), 8);
                    indexes.Add(BID.B(1053639), 9);
                    indexes.Add(BID.B(1053650), 10);
                    indexes.Add(BID.B(1053663), 11);
                    indexes.Add(BID.B(1052070), 12);
                    indexes.Add(BID.B(1052083), 13);
                    indexes.Add(BID.B(1052094), 14);
                    indexes.Add(BID.B(1052109), 15);
                    indexes.Add(BID.B(1051791), 16);
                    indexes.Add(BID.B(1051804), 17);
                    indexes.Add(BID.B(1051813), 18);
                    indexes.Add(BID.B(1051826), 19);
                    indexes.Add(BID.B(1051835), 20);
                    indexes.Add(BID.B(1051844), 21);
                    indexes.Add(BID.B(1051855), 22);
                    indexes.Add(BID.B(1051876), 23);
                    indexes.Add(BID.B(1051895), 24);
                    indexes.Add(BID.B(1051930), 25);
                    indexes.Add(BID.B(1051965), 26);
                    indexes.Add(BID.B(1051986), 27);
                    indexes.Add(BID.B(1052009), 28);
                    indexes.Add(BID.B(1052032), 29);
                    indexes.Add(BID.B(1052053), 30);
                    relationIndexes = indexes;
                }
                int index;
                if (relationIndexes.TryGetValue(relation, out index))
                {
                    switch (index)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            return lienParente.Item1;
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                            return lienParente.Item2;
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                            return lienParente.Item3;
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                            return lienParente.Item4;
                        case 24:
                        case 25:
                            return lienParente.Item5;
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                            return lienParente.Item7;
                        case 30:
                            return lienParente.Item8;
                    }
                }
            }
            return lienParente.Item1;
        }

        /// <summary>
        /// Sets two flags in table B(1632) from 1 to 0 depending on values in P. The checks run in
        /// order and each reads the flag after the earlier checks may have cleared it.
        /// </summary>
        public void ODB()
        {
            // When MS holds for P.S or P.AB, both flags are cleared if they are 1.
            if (MS(P.S) || MS(P.AB))
            {
                if (IS(BID.B(1632), BID.B(3654)) == 1d)
                {
                    GT(BID.B(1632), BID.B(3654), 0d);
                }
                if (IS(BID.B(1632), BID.B(5140)) == 1d)
                {
                    GT(BID.B(1632), BID.B(5140), 0d);
                }
            }
            if (IS(BID.B(1632), BID.B(5140)) == 1d && MS(P.V))
            {
                GT(BID.B(1632), BID.B(5140), 0d);
            }
            // Each term is converted to int before the sum. For example, V=0, AB=5 and FB=3 give
            // 2, which is above zero, so flag B(5140) is set to 0.
            if (IS(BID.B(1632), BID.B(5140)) == 1d && (int)P.V + (int)P.AB - (int)P.FB > 0d)
            {
                GT(BID.B(1632), BID.B(5140), 0d);
            }
            // Flag B(3654) is also cleared when OS accepts B(38608) and AB minus FB is positive.
            if (OS(IS(BID.B(1632), BID.B(38608))))
            {
                if (IS(BID.B(1632), BID.B(3654)) == 1d && (int)P.AB - (int)P.FB > 0d)
                {
                    GT(BID.B(1632), BID.B(3654), 0d);
                }
            }
        }

        /// <summary>
        /// True when LS accepts any of the eight looked-up values; the || stops at the first true
        /// one, so later lookups are skipped.
        /// </summary>
        public bool PDB
        {
            get
            {
                return LS(IS((DataTable)XVY.B(FF), BID.B(60528))) || LS(IS((DataTable)WTY.B(N.KD), BID.B(3220))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(51297))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(50736))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(51961))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(52012))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(49905))) || LS(IS((DataTable)TPY.B(N.KD), BID.B(49474)));
            }
        }

        /// <summary>
        /// Fills the summary row from several tables and stores the final result in IF.QC. Rows[0]
        /// of each table is read, so each table must have at least one row.
        /// </summary>
        private void QDB()
        {
            TaxQCDataRep.NVC summary = XVY.B(FF).Rows[0] as TaxQCDataRep.NVC;
            TaxDataRep.CEB details = TPY.B(N.KD).Rows[0] as TaxDataRep.CEB;
            TaxDataRep.QDB totals = WTY.B(N.KD).Rows[0] as TaxDataRep.QDB;
            // RDB runs first because it sets summary.E, which the sum for F uses.
            RDB(summary);
            summary.K = IS((DataTable)UUY.B(N.KD), BID.B(30489)) + IS((DataTable)UUY.B(N.KD), BID.B(30522));
            summary.L = IS((DataTable)UUY.B(N.KD), BID.B(30500)) + IS((DataTable)UUY.B(N.KD), BID.B(30533));
            summary.IB = IS((DataTable)UUY.B(N.KD), BID.B(30383));
            summary.LB = IS((DataTable)UUY.B(N.KD), BID.B(30412));
            summary.OB = details.SF;
            summary.QB = details.PF;
            summary.C = BT((DataTable)HGZ.B(FF), BID.B(19356)) + BT((DataTable)QPY.B(N.KD), BID.B(13795)) + (BT((DataTable)SWY.B(FF), BID.B(19242)) - BT((DataTable)SWY.B(FF), BID.B(19345))) + BT((DataTable)GGZ.B(FF), BID.B(19266));
            summary.F = totals.VC + details.FE + details.JD + details.EF + details.MF + summary.C + summary.D + summary.E;
            summary.H = summary.F - summary.G;
            summary.J = summary.H - summary.I;
            summary.M = summary.K - summary.L;
            summary.N = summary.J + summary.M;
            summary.U = summary.R - (summary.S + summary.T);
            summary.X = summary.U + summary.V + summary.W;
            // The four amounts and the Y and Z flags are reset before the branch, so each run
            // starts from zero and both flags at B(1043574).
            summary.TB = 0.0;
            summary.UB = 0.0;
            summary.VB = 0.0;
            summary.WB = 0.0;
            summary.Z = BID.B(1043574);
            summary.Y = BID.B(1043574);
            // When LS accepts OB, DB and LB go to the TB/UB pair or the VB/WB pair depending on KT
            // for B(49779), and EB and MB are added to a pair depending on KT for B(49802). For
            // example, false then true gives TB=DB, UB=LB, VB=EB and WB=MB, and sets both Y and Z.
            if (LS(details.OB))
            {
                if (!KT((DataRow)details, BID.B(49779)))
                {
                    summary.Y = BID.B(1043522);
                    summary.TB = details.DB;
                    summary.UB = details.LB;
                }
                else if (KT((DataRow)details, BID.B(49779)))
                {
                    summary.Z = BID.B(1043522);
                    summary.VB = details.DB;
                    summary.WB = details.LB;
                }
                if (!KT((DataRow)details, BID.B(49802)))
                {
                    summary.Y = BID.B(1043522);
                    summary.TB += details.EB;
                    summary.UB += details.MB;
                }
                else if (KT((DataRow)details, BID.B(49802)))
                {
                    summary.Z = BID.B(1043522);
                    summary.VB += details.EB;
                    summary.WB += details.MB;
                }
            }
            else
            {
                if (!summary.RD() && summary.Y.Equals(BID.B(1043522)))
                {
                    summary.Y = BID.B(1043574);
                }
                if (!summary.TD() && summary.Z.Equals(BID.B(1043522)))
                {
                    summary.Z = BID.B(1043574);
                }
            }
            if (LS(details.T))
            {
                summary.AB = BID.B(1043522);
            }
            else
            {
                summary.AB = BID.B(1043574);
            }
            // From here the totals are chained: BB and CB feed EB, then GB; JB and MB join GB in
            // NB; and PB sums N, X and NB before QB is subtracted to give RB.
            summary.BB = details.OB + details.T;
            summary.CB = BT((DataTable)SWY.B(FF), BID.B(19345)) + BT((DataTable)GGZ.B(FF), BID.B(19277));
            summary.EB = summary.BB + summary.CB + summary.DB;
            summary.GB = summary.EB - summary.FB;
            summary.JB = summary.HB - summary.IB;
            summary.MB = summary.KB - summary.LB;
            summary.NB = summary.GB + summary.JB + summary.MB;
            summary.PB = summary.N + summary.X + summary.NB;
            summary.RB = summary.PB - summary.QB;
            summary.SB = IT(summary.RB, 0.5);
            // IF.QC gets SB only when it is positive; zero or a negative SB stores 0.
            if (summary.SB > 0.0)
            {
                IF.QC = summary.SB;
                return;
            }
            IF.QC = 0.0;
        }

        private void RDB(TaxQCDataRep.NVC summary)
        {
            TaxQCDataRep.JWC row = IGZ.B(FF).Rows[0] as TaxQCDataRep.JWC;
            row.E = IT(row.C, row.D / 100.0);
            // G is C capped at F; for example, C=1000 and F=600 give G=600, while C=400 gives 400.
            row.G = row.C;
            if (row.G > row.F)
            {
                row.G = row.F;
            }
            summary.E = row.G;
            row.I = row.H * 0.5;
            IF.RH = row.I;
        }

        public bool SDB
        {
            get
            {
                TaxQCDataRep.JWC row = IGZ.B(FF).Rows[0] as TaxQCDataRep.JWC;
                return LS(row.E) || LS(row.G) || LS(row.I);
            }
        }

        /// <summary>
        /// True when LS accepts the B(6558) value looked up in the JGZ table.
        /// </summary>
        public bool TDB
        {
            get
            {
                return LS(IS((DataTable)JGZ.B(FF), BID.B(6558)));
            }
        }
    }
}
