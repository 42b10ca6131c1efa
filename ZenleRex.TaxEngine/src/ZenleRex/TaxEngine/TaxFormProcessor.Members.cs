using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using ZenleRex.TaxEngine.CRAXML;
using NetfileProgress = ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    /// Members of the tax form processor that its other parts and the program use and that no
    /// shipped part declares. The form calculations a province or form adds override the virtual
    /// ones; the base gives what a return without that form has.
    /// </summary>
    public abstract partial class TaxFormProcessor
    {
        // Version parts of CurrentVersion and BuildNumber: major, minor, netfile build, and the
        // other build's minor and build (the 2012 engine's SPC.UR reads the same numbers, 8.6.3
        // and 8.8.0); productPrefix starts the mobile version names.
        private static int majorVersion = 8;
        private static int minorVersion = 6;
        private static int netfileBuild = 3;
        private static int otherMinorVersion = 8;
        private static int otherBuild = 0;
        private static string productPrefix = "ZenleRex ";

        // Errors and their count of the last Validate run.
        private static string validationErrors = "";
        private static int validationErrorCount = 0;

        // The CRA netfile schema; it was not shipped, so the set holds none and Validate checks nothing.
        private static XmlSchemaSet TED_XSD = new XmlSchemaSet();

        #region data access
        protected DataRowCollection GetRows(string tableName)
        {
            DataTable dt = engMgr.FindTable(tableName);
            return dt == null ? new DataTable().Rows : dt.Rows;
        }

        protected double GetMultiValue(string tableName, string columnName)
        {
            return engMgr.GetMultiValue(tableName, columnName);
        }

        protected double GetMultiValue(DataTable table, string columnName)
        {
            return engMgr.GetMultiValue(table, columnName);
        }

        protected bool IsChecked(DataRow row, string columnName)
        {
            return engMgr.IsChecked(row, columnName);
        }

        protected void SetValue(string tableName, string columnName, double value)
        {
            engMgr.SetData(tableName, columnName, rowId, value);
        }

        protected bool IsChecked(string tableName, string columnName)
        {
            return engMgr.IsChecked(tableName, columnName);
        }

        /// <summary>
        /// An override check box of the return's general table (USER).
        /// </summary>
        protected bool IsChecked(string columnName)
        {
            return engMgr.IsChecked("USER", columnName);
        }

        public bool IsMaried
        {
            get { return engMgr.IsMaried; }
        }

        /// <summary>
        /// Married, and the spouse question of line 5522 is not answered.
        /// </summary>
        protected bool IsMariedNo5522
        {
            get { return IsMaried && GetString("USEREFILE", "_5522Q1").Length == 0; }
        }

        public virtual string ProvSymbol
        {
            get { return engMgr.ProvSymbol; }
        }

        public string ProvicialSymbol(string province)
        {
            return engMgr.ProvicialSymbol(province);
        }

        public void StartTransaction()
        {
            engMgr.StartTransaction();
        }

        public void CommitTransaction()
        {
            engMgr.CommitTransaction();
        }
        #endregion

        #region amounts
        /// <summary>
        /// a less b, never below zero.
        /// </summary>
        protected double Sub(double a, double b)
        {
            return a > b ? a - b : 0;
        }

        /// <summary>
        /// The product rounded to the cent.
        /// </summary>
        protected double DolMultiply(double amount, double factor)
        {
            return Math.Round(amount * factor, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The text cut or padded with blanks to size characters (bar code fields).
        /// </summary>
        protected static string FixStrSize(string text, int size)
        {
            text = text == null ? "" : text;
            return text.Length >= size ? text.Substring(0, size) : text.PadRight(size);
        }

        /// <summary>
        /// An address part as the netfile takes it: trimmed, without commas, single-spaced.
        /// </summary>
        protected static string MakeValidAddress(string text)
        {
            string s = text.Replace(",", " ").Trim();
            while (s.IndexOf("  ") >= 0)
                s = s.Replace("  ", " ");
            return s;
        }

        // Lines of a form the processor of that form computes; a return without it has none.
        protected virtual double IZ { get { return 0; } }
        protected virtual double F5522 { get { return 0; } }
        protected virtual double Line6089 { get { return 0; } }
        protected virtual bool HasSelfEmploymentN { get { return false; } }
        protected virtual int VZ { get { return 0; } }

        /// <summary>
        /// Whether a line is netfiled even at an amount of 2 cents or less.
        /// </summary>
        protected virtual bool NetfilesSmallAmount(string lineNumber)
        {
            return false;
        }
        #endregion

        #region netfile lines and records
        protected string RTLine(string lineNumber, string value)
        {
            return lineNumber + " " + value;
        }

        protected string RTLineN(string lineNumber, int value)
        {
            return RTLine(lineNumber, value.ToString());
        }

        /// <summary>
        /// An amount line; cents is the amount in cents.
        /// </summary>
        protected string RTLine100(string lineNumber, double cents, string fieldName, int index)
        {
            return RTLine(lineNumber, Math.Round(cents).ToString("0"));
        }

        protected string RTLineTR(string lineNumber, double amount, string fieldName, int index)
        {
            return RTLine(lineNumber, Math.Round(amount).ToString("0"));
        }

        protected virtual string GenerateT5013BarCode(int index, int record)
        {
            return "";
        }

        public virtual void GenerateXMLNetfileSFD(SelectedFinancialDataType sfd, int index)
        {
        }

        protected virtual void GenerateXMLT5013NetfileSFD(SelectedFinancialDataType sfd, int index, int record)
        {
        }

        public virtual string GenBarCodeData()
        {
            return GetBarCode();
        }
        #endregion

        #region netfile
        /// <summary>
        /// Why the return cannot be netfiled; empty when it can.
        /// </summary>
        public virtual StringCollection EligibleForNetfile(bool forPrint, bool quiet)
        {
            StringCollection errors = new StringCollection();
            if (engMgr.IsDeceased)
                errors.Add("NETFILE_DEAD");
            if (engMgr.IsBankrupt)
                errors.Add("NETFILE_BANKRUP");
            return errors;
        }

        public StringCollection EligibleForNetfile()
        {
            return EligibleForNetfile(false, false);
        }

        /// <summary>
        /// Entries the netfile rejects: a SIN that is not nine digits passing the check digit.
        /// </summary>
        public virtual StringCollection ValidateForNetfile()
        {
            StringCollection errors = new StringCollection();
            if (!ValidSin(GetString("USERINFO", "SIN")))
                errors.Add(TaxEngineNLS.Message(MSGID.InvldSIN));
            return errors;
        }

        public virtual StringCollection GetNetfileWarnings()
        {
            return new StringCollection();
        }

        /// <summary>
        /// Questions to put to the user before netfiling (NetfilePrompt); the forms that need them add them.
        /// </summary>
        public virtual ArrayList GetNetfilePrompts()
        {
            return new ArrayList();
        }

        private static bool ValidSin(string sin)
        {
            sin = sin.Trim();
            if (sin.Length != 9)
                return false;
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                if (!char.IsDigit(sin[i]))
                    return false;
                int d = (sin[i] - '0') * (i % 2 == 1 ? 2 : 1);
                sum += d > 9 ? d - 9 : d;
            }
            return sum % 10 == 0;
        }

        /// <summary>
        /// Writes the return's netfile to fileName: the netfile-only lines are worked out, then
        /// each table's filled values are written as XML, one progress step per table; the
        /// document is checked against the netfile schema.
        /// </summary>
        public virtual void GenNetFile(string fileName, NetfileProgress progress)
        {
            ProcessNetfileOnlyLines();
            MemoryStream ms = new MemoryStream();
            CustomXmlTextWriter writer = new CustomXmlTextWriter(ms, new UTF8Encoding(false));
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Netfile");
            writer.WriteAttributeString("version", BuildNumber);
            foreach (DataTable table in engMgr.DataCache.Tables)
            {
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    bool open = false;
                    foreach (DataColumn col in table.Columns)
                    {
                        object v = table.Rows[r][col];
                        if (v == DBNull.Value || (v is double && (double)v == 0) || v.ToString().Length == 0)
                            continue;
                        if (!open)
                        {
                            writer.WriteStartElement(XmlConvert.EncodeLocalName(table.TableName));
                            if (table.Rows.Count > 1)
                                writer.WriteAttributeString("row", r.ToString());
                            open = true;
                        }
                        writer.WriteStartElement(XmlConvert.EncodeLocalName(col.ColumnName));
                        if (v is double)
                            writer.WriteValue((double)v);
                        else
                            writer.WriteValue(v.ToString());
                        writer.WriteEndElement();
                    }
                    if (open)
                        writer.WriteEndElement();
                }
                if (progress != null)
                    progress.NewStep();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            XmlDocument xdoc = new XmlDocument();
            ms.Position = 0;
            xdoc.Load(ms);
            Validate(xdoc);
            File.WriteAllBytes(fileName, ms.ToArray());
        }

        /// <summary>
        /// Records that the netfile was made: NETFILE_DATA gets the time it was posted.
        /// </summary>
        public virtual void PostProcessNetfile()
        {
            engMgr.SetData(TaxEngine.NETFILE_DATA, TaxEngine.NETFILE_USERPOSTED, DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
        }
        #endregion
    }
}
