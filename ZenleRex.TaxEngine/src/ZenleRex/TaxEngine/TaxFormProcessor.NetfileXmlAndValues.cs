/*
 * Turns this form's data tables into NETFILE output and supplies the value readers and tolerance
 * tests that output relies on. InitFieldsRelations must run first: it loads
 * line-number-to-support-field relations into the shared work arrays. For each table,
 * ResetSupportFieldSet clears the flags and SetSupportFieldForTable marks support fields whose
 * related lines hold values. GenXMLFormatLines then writes one record per filled line, and
 * GenIfSupportField drops support-field lines left unmarked. GenXMLProfNetfile fills
 * selected-financial-data entries from other form processors. Schema validation collects its
 * messages in static fields shared by every instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine.CRAXML;
using NetfileProgress = ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;
using ZenleRex.TaxEngine.XMLCreator.NETFILE;

namespace ZenleRex.TaxEngine
{
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        #region Abstract/Virtual Class Methods
        /// <summary>
        /// Both arguments are ignored and the parameterless ProcessForm does the work; a derived
        /// processor can override this to use them.
        /// </summary>
        public virtual string ProcessForm(string tabName, string colName)
        {
            return ProcessForm();
        }
        #endregion
        #region XML Validation
        /// <summary>
        /// Appends each schema message on its own line to the static validationErrors and bumps the
        /// static count. Validate clears both first, so a call outside Validate adds to whatever
        /// the last run left behind.
        /// </summary>
        public static void ValidationHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            TaxFormProcessor.validationErrors = TaxFormProcessor.validationErrors + args.Message + Environment.NewLine;
            TaxFormProcessor.validationErrorCount = TaxFormProcessor.validationErrorCount + 1;
        }

        /// <summary>
        /// Validates against the TED_XSD schema and throws one Exception whose message holds every
        /// collected message when at least one was reported. The static fields are reset here, so
        /// two validations running at once would mix their messages.
        /// </summary>
        public static void Validate(System.Xml.XmlDocument xdoc)
        {
			TaxFormProcessor.validationErrors = "";
			TaxFormProcessor.validationErrorCount = 0;

			// Exceptions from adding the schema or validating are swallowed. Such a failure
			// surfaces only as messages reported before it, and with none reported Validate
			// returns normally.
			try
            {
				xdoc.Schemas.Add(TaxFormProcessor.TED_XSD);
				xdoc.Validate(new System.Xml.Schema.ValidationEventHandler(TaxFormProcessor.ValidationHandler));
            } 
            catch (Exception)
            {
            }
			if (TaxFormProcessor.validationErrorCount > 0)
			{
				throw new System.Exception(TaxFormProcessor.validationErrors);
			}
        }
        #endregion
        #region Generate NETFILE
        /// <summary>
        /// Walks a line-definition table and appends one formatted record per filled row to
        /// FormatLines. The sd_ndp_id_co code picks how the value is read and written, and codes
        /// not listed add nothing. Rows with an empty line_number are skipped. When src_fld_type is
        /// "S" the value comes from GetMultiValue, otherwise from GetValue or GetInt. Numeric and
        /// check-box rows also pass through GenIfSupportField, so SetSupportFieldForTable must have
        /// run on the same data first.
        /// </summary>
        private void GenXMLFormatLines(ArrayList FormatLines, DataTable tb)
        {
            char cr = Convert.ToChar(13);
            foreach (DataRow drow in tb.Rows)
            {
                if (drow["line_number"].ToString().Length == 0)
                    continue;

                switch (drow["sd_ndp_id_co"].ToString())
                {
                    // The value is rounded to cents and skipped when its integer part is zero,
                    // because the cast truncates toward zero: 0.75 and -0.5 are dropped, while
                    // 1.25 is written as 1.25.
                    case "101":
                        double dval;
                        if (drow["src_fld_type"].Equals("S"))
                            dval = GetMultiValue(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        else
                            dval = GetValue(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        dval = Math.Round(dval, 2);
                        if ((int)dval == 0 || !GenIfSupportField(int.Parse(drow["line_number"].ToString())))
                            continue;
                        FormatLines.Add(RTLineTR(drow["line_number"].ToString(), dval,
                            drow["src_fld_name"].ToString(), -1));
                        continue;
                    case "100":
                        double d100;
                        if (drow["src_fld_type"].Equals("S"))
                            d100 = GetMultiValue(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        else
                            d100 = GetValue(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        d100 = Math.Round(d100, 2);
                        // Skips values within 0.001 of zero, and values up to 0.02 unless
                        // NetfilesSmallAmount accepts the line. Negative amounts are also at or
                        // below 0.02, so they too need NetfilesSmallAmount. The amount is written
                        // in cents, so 12.34 goes out as 1234.
                        if (!Nzero(d100) || ((d100 <= 0.02) && !NetfilesSmallAmount(drow["line_number"].ToString())) ||
                            !GenIfSupportField(int.Parse(drow["line_number"].ToString())))
                            continue;
                        int rtlnrt = FormatLines.Add(RTLine100(drow["line_number"].ToString(), d100*100,
                            drow["src_fld_name"].ToString(), -1));
                        continue;
                    // A GetMultiValue result is truncated by the cast, so 2.9 becomes 2; a zero
                    // result writes nothing.
                    case "102":
                        int i;
                        if (drow["src_fld_type"].Equals("S"))
                            i = (int)GetMultiValue(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        else
                            i = GetInt(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        if (i == 0 || !GenIfSupportField(int.Parse(drow["line_number"].ToString())))
                            continue;
						string tag = drow["line_number"].ToString();
                        if (tag == "350" || tag == "370" || tag == "380")
						{
							string sno = Convert.ToString(i);
							if (sno.Length == 1)
								sno = "0" + sno;
							int slntr = FormatLines.Add(RTLine(tag, sno));
                            break;
                        }
                        int rtlntr = FormatLines.Add(RTLineN(tag, i));
                        continue;
                    // Text rows have every comma removed, so "1,234" is written as "1234". Empty
                    // text is skipped, and this code does not consult GenIfSupportField.
                    case "104":
                        string sval = GetString(drow["src_fld_name"].ToString(), drow["line_number"].ToString());
                        if (sval.Length == 0)
                            continue;
                        int rtlrtr = FormatLines.Add(RTLine(drow["line_number"].ToString(),
							sval.Replace(",", "")));
                        continue;
                    // A check box writes 1 when IsChecked is true, or 2 when the stored text is
                    // "X" in either case. Otherwise nothing is written. IsChecked is tested first,
                    // so a checked field never writes 2.
                    case "105":
                        if (GenIfSupportField(int.Parse(drow["line_number"].ToString())))
                        {
                            string ffval = GetString(drow["src_fld_name"].ToString(), drow["line_number"].ToString()).ToUpper();
                            if (IsChecked(drow["src_fld_name"].ToString(), drow["line_number"].ToString()))
                            {
                                int rtlntre = FormatLines.Add(RTLineN(drow["line_number"].ToString(), 1));
                            }
                            else if (ffval.Equals("X"))
                            {
                                int rtlntryu = FormatLines.Add(RTLineN(drow["line_number"].ToString(), 2));
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #region protected methods
        /// <summary>
        /// Fills selectedFinancialData from index nextSFDId onward. The order is: T5013 rows, T4RSP
        /// slots 0 to 29, T5006 slots 0 to 5, T2202 slot 0 unless isForMRQ, then T776 slots. The
        /// caller's array must have room for every entry. nextSFDId is passed by ref, so the caller
        /// resumes after the last filled index. Each entry adds one progress step when progress is
        /// not null.
        /// </summary>
        protected void GenXMLProfNetfile(SelectedFinancialDataType[] selectedFinancialData,
          NetfileProgress progress, bool isForMRQ, ref int nextSFDId)
        {
            // T5013HasSFDRecords gives the entry count for row i. Each entry j gets a fresh
            // element built from row i and sub-index j, so a row with 3 records uses three
            // consecutive slots.
            DataTable dt = engMgr.FindTable("t5013_info");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int sfds = T5013HasSFDRecords(i);
                if (sfds > 0)
                {
                    for (int j = 0; j < sfds; j++)
                    {
                        selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
                        this.GenerateXMLT5013NetfileSFD(selectedFinancialData[nextSFDId], i, j);
                        nextSFDId++;
                        if (progress != null)
                            progress.NewStep();
                    }
                }
            }

            TaxFormProcessor tfProc;
            // A fixed range of processor slots is probed. A null processor, or one without SFD
            // records, is skipped and uses no array slot.
            for (int i = 0; i < 30; i++)
            {
                tfProc = engMgr.GetProcessor("T4RSP", i);
                if (tfProc != null && tfProc.HasSFDRecords)
                {
                    selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
                    tfProc.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
                    nextSFDId++;
                    if (progress != null)
                        progress.NewStep();
                }
            }
            for (int i = 0; i < 6; i++)
            {
                tfProc = engMgr.GetProcessor("T5006", i);
                if (tfProc != null && tfProc.HasSFDRecords)
                {
                    selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
                    tfProc.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
                    nextSFDId++;
                    if (progress != null)
                        progress.NewStep();
                }
            }
            if (!isForMRQ)
            {
                tfProc = engMgr.GetProcessor("T2202", 0);
                if (tfProc != null && tfProc.HasSFDRecords)
                {
                    selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
                    tfProc.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], 0);
                    nextSFDId++;
                    if (progress != null)
                        progress.NewStep();
                }
            }
            for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
            {
                tfProc = engMgr.GetProcessor("T776", i);
                if (tfProc != null && tfProc.HasSFDRecords)
                {
                    selectedFinancialData[nextSFDId] = new SelectedFinancialDataType();
                    tfProc.GenerateXMLNetfileSFD(selectedFinancialData[nextSFDId], i);
                    nextSFDId++;
                    if (progress != null)
                        progress.NewStep();
                }
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Maps MaritalStatus "01", "03", "04", "05" and "06" to Item1 through Item5. Any other
        /// code, including "02" or an empty string, maps to Item6.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode getXMLMaritalStatus
        { 
            get {
                switch (this.userInfo.MaritalStatus)
                {
                    case "01":
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item1;
                    case "03":
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item2;
                    case "04":
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item3;
                    case "05":
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item4;
                    case "06":
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item5;
                    default:
                        return ZenleRex.TaxEngine.CRAXML.TaxpayerMaritalStatusCode.Item6;
                }
            } 
        }

        /// <summary>
        /// Builds one address line from the optional PO box, the RR text, the apartment, the street
        /// number and the street name, each passed through MakeValidAddress. With RR "12", PoBox
        /// "45", StreetNumb "10", StreetName "Main" and English, and MakeValidAddress leaving them
        /// unchanged, the result is "12 PO Box 45 10 Main".
        /// </summary>
        private string XBoxStreetName
        {
            get
            {
                string strPoBox = "";
                string strBoxStreetName = "";
				string strAdditionalAddressOrLine4 = "";

				if (!userInfo.IsRRNull() && userInfo.RR.Length != 0)
				{
					strAdditionalAddressOrLine4 = string.Format("{0}{1}", MakeValidAddress(userInfo.RR), " ");
				}

				// The RR text moves in front of the box only when a prefix is added. A box already
				// containing BOX, BAG or CP in any case keeps its text, and RR stays in front of
				// the street part. "BOX 45" with RR "12" and no street gives "BOX 45 12 ".
				if (!userInfo.IsPoBoxNull() && userInfo.PoBox.Length != 0)
                {
                    strPoBox = MakeValidAddress(userInfo.PoBox);

                    if (!strPoBox.ToUpper().Contains("BOX") && !strPoBox.ToUpper().Contains("BAG")
                        && !strPoBox.ToUpper().Contains("CP")) 
					{
						// French adds the prefix "C P " and every other language adds "PO Box ".
						if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
						{
							strPoBox = strAdditionalAddressOrLine4 + "C P " + strPoBox;
						}
						else //ENGLISH AND THIRD LANGUAGE
						{
							strPoBox = strAdditionalAddressOrLine4 + "PO Box " + strPoBox;
						}
						strAdditionalAddressOrLine4 = "";

                    }
                }

                //Line 5
                string strStreetNames = "";
                // The apartment and street number each carry a trailing space, so they join the
                // street name with single spaces: "3 ", "10 " and "Main" give "3 10 Main".
                if (!userInfo.IsAptNumbNull() && userInfo.AptNumb.Length > 0) 
				{
					strStreetNames = string.Format("{0}{1}", strStreetNames, userInfo.AptNumb + " ");
				}
                if (!userInfo.IsStreetNumbNull() && userInfo.StreetNumb.Length > 0)
                {
					strStreetNames = string.Format("{0}{1}", strStreetNames, userInfo.StreetNumb + " ");
				}
                if (!userInfo.IsStreetNameNull() && userInfo.StreetName.Length > 0)
                {
					strStreetNames = string.Format("{0}{1}", strStreetNames, userInfo.StreetName);
                }

                // The street part starts with any RR text still left. It is only the RR text when
                // no apartment, number or name is present.
                strBoxStreetName = strAdditionalAddressOrLine4;
                if (strStreetNames.Length != 0)
                {
					strStreetNames = MakeValidAddress(strStreetNames);
					strBoxStreetName = string.Format("{0}{1}", strAdditionalAddressOrLine4, strStreetNames);
                }


                //Return
                if (strPoBox.Length != 0)
                {
					return string.Format("{0}{1}{2}", strPoBox, " ", strBoxStreetName);
                }
                else
                {
                    return strBoxStreetName;
                }
            }
        }

        #endregion
        #endregion
        #region Netfile validation
        #region Support Fields
        /// <summary>
        /// InitFieldsRelations
        /// 
        /// Every form / schedule has a set of "line numbers", each of them related to a support field.
        /// The relations are read from the embedded fieldsRelations resource and the support field maps
        /// used for EFILE/NETFILE generation are built from them.
        /// </summary>
        protected void InitFieldsRelations()
        {
            // The resource name is built from the assembly name. When the resource is missing the
            // method returns early and the work arrays keep whatever they held before.
            string resName = assemblyName + ".Resources.XMLSchemas.fieldsRelations.xml";
            Stream strm = Assembly.GetExecutingAssembly().GetManifestResourceStream(resName);

            if (strm == null)
            {
                return;
            }
            using (DataSet ds = new DataSet())
            {
                // The relations are read from the "Relation" table, which needs Id, line_number
                // and support_field columns; these are used below.
                ds.ReadXml(strm);
                DataTable dt = ds.Tables["Relation"];

                // For province QC, ten extra relations pair dd[i] with t2[i], numbered from Id
                // 2000. They are added before the arrays are sized, so they count toward every
                // length below.
                if (this.ProvSymbol.Equals("QC"))
                {
                    String[] dd = { "126", "134", "142", "150", "158", "166", "134", "142", "158", "166" };
                    String[] t2 = { "S", "Q", "Q", "Q", "Q", "Q", "Q", "Q", "Q", "Q" };
                    int idNum = 2000;
                    for (int i = 0; i < dd.GetLength(0); i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Id"] = idNum++;
                        dr["line_number"] = dd[i];
                        dr["support_field"] = t2[i];
                        dt.Rows.Add(dr);
                    }
                }

                /******************* Populate the map *********************/
                workIndexes = new int[dt.Rows.Count];
                workOffsets = new int[dt.Rows.Count];
                workCounts = new int[dt.Rows.Count];
                workFlags = new bool[dt.Rows.Count];
                // workCounts holds each distinct support field once, in first-seen order, with -1 marking
                // unused slots, and workFlags holds one flag per workCounts slot. workIndexes[c] is the line number of
                // relation c and workOffsets[c] is the workCounts slot of its support field. Relations (100→500),
                // (101→500), (102→600) give workCounts = {500, 600, -1}, workIndexes = {100, 101, 102} and workOffsets = {0, 0,
                // 1}.
                for (int i = 0; i < workCounts.Length; i++)
                {
                    this.workCounts[i] = -1;
                    this.workFlags[i] = false;
                }

                // c follows the relation's row position, so workIndexes and workOffsets stay
                // aligned with the relation order.
                int c = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    short j = 0;
                    int field = int.Parse(dr["line_number"].ToString());
                    int uField = int.Parse(dr["support_field"].ToString());
                    // Stops at the matching support field or at the first free slot. workCounts has one
                    // slot per relation, so a new support field always finds a free slot.
                    for (; j < workCounts.Length && this.workCounts[j] != -1; j++)
                    {
                        if (this.workCounts[j] == uField)
                        {
                            break;
                        }
                    }
                    // After the search, j is either the slot already holding this support field or
                    // the first free one. Only a free slot is filled, which keeps each support
                    // field once.
                    if (this.workCounts[j] == -1)
                    {
                        this.workCounts[j] = uField;
                    }
                    this.workIndexes[c] = field;
                    this.workOffsets[c] = j;
                    c++;
                }
                // These two language settings are assigned every time the map is built.
                Netfile.ForPrt = "en";
                Netfile.ForPrt2 = "fr";
            }
        }
        /// <summary>
        /// Clears every flag but keeps the map. Call this before marking a new table so flags from
        /// the previous one do not carry over.
        /// </summary>
        protected void ResetSupportFieldSet()
        {
            for (int i = 0; i < workCounts.Length; i++)
            {
                this.workFlags[i] = false;
            }
        }
        /// <summary>
        /// Marks the support field of every row with a non-empty src_fld_name whose value is
        /// present. Values are read the same way GenXMLFormatLines reads them. ProcessUnique flags
        /// each support field related to that line number.
        /// </summary>
        protected void SetSupportFieldForTable(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["src_fld_name"].ToString().Length == 0)
                    continue;
                double dval;
                switch (dr["sd_ndp_id_co"].ToString())
                {
                    // The rounded value marks its support field when it is at least 0.001 from
                    // zero. So 0.5 marks here even though GenXMLFormatLines skips it because its
                    // integer part is zero.
                    case "101":
                        if (dr["src_fld_type"].Equals("S"))
                            dval = GetMultiValue(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        else
                            dval = GetValue(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        dval = Math.Round(dval, 2);
                        if (this.Nzero(dval))
                        {
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        }
                        else if ((int)dval != 0)
                        {
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        }
                        break;
                    case "100":
                        if (dr["src_fld_type"].Equals("S"))
                            dval = GetMultiValue(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        else
                            dval = GetValue(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        // This value is not rounded first, unlike on the write path. So 0.024
                        // counts as above 0.02 here, yet it rounds to 0.02 and is not written
                        // unless NetfilesSmallAmount accepts the line.
                        if (this.Nzero(dval) && ((dval > 0.02)
                            || NetfilesSmallAmount(dr["line_number"].ToString())))
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        break;
                    // A non-zero integer, after truncating any GetMultiValue result, marks the
                    // line.
                    case "102":
                        int i;
                        if (dr["src_fld_type"].Equals("S"))
                            i = (int)GetMultiValue(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        else
                            i = GetInt(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        if (i != 0)
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        break;
                    // Any non-empty text marks the line, matching the text branch that writes it.
                    case "104":
                        string sval = GetString(dr["src_fld_name"].ToString(), dr["line_number"].ToString());
                        if (sval.Length != 0)
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        break;
                    // Either a checked box or stored text "X" marks the line, which is the same
                    // test that decides whether 1 or 2 is written.
                    case "105":
                        string ffval = GetString(dr["src_fld_name"].ToString(), dr["line_number"].ToString()).ToUpper();
                        if (IsChecked(dr["src_fld_name"].ToString(), dr["line_number"].ToString())
                            || ffval.Equals("X"))
                        {
                            ProcessUnique(int.Parse(dr["line_number"].ToString()));
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Scans every relation without stopping early, because one line number can relate to
        /// several support fields. A line number with no relation changes nothing.
        /// </summary>
        private void ProcessUnique(int lineNum)
        {
            for (int i = 0; i < workIndexes.Length; i++)
            {
                if (workIndexes[i] == lineNum)
                    this.workFlags[workOffsets[i]] = true;
            }
        }
        #endregion Support Fields
        #region Netfile Validation Helpers
        /// <summary>
        /// True when the first two characters are letters and every remaining character is a digit.
        /// "AB123" and "AB" pass, while "A1234" fails. Input shorter than two characters makes
        /// cc[1] out of range.
        /// </summary>
        static public bool ValidPartNumber(string pin)
        {
            char[] cc = pin.ToCharArray();
            if (!Char.IsLetter(cc[0]) || !Char.IsLetter(cc[1]))
            {
                return false;
            }
            for (int i = 2; i < cc.Length; i++)
            {
                if (!Char.IsDigit(cc[i]))
                {
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Returns false only when field is itself a support field in workCounts and its flag is
        /// unset. Any other line number, or a flagged one, gives true. The scan stops at the first
        /// -1 slot because slots fill in order. With workCounts {500, 600, -1} and nothing flagged,
        /// 500 gives false and 100 gives true.
        /// </summary>
        protected bool GenIfSupportField(int field)
        {
            for (int i = 0; i < workCounts.Length
                && workCounts[i] != -1; i++)
            {
                if (workCounts[i] == field)
                {
                    if (this.workFlags[i] == true)
                    {
                        break;
                    }
                    else
                    {
                         return false;
                    }
                }
            }
            return true;
        }
        #endregion Netfile Validation Helpers
        #endregion Netfile validation
        /// <summary>
        /// Find t778 index based on the first name and last name
        /// </summary>
        /// <param name="fname">first name</param>
        /// <param name="lname">last name</param>
        /// <returns>t778 index match the name, -1 if not find</returns>
        protected int FindT778Index(string fname, string lname)
        {
            return engMgr.FindT778Index(fname, lname);
        }
        /// <summary>
        /// Calculate age of the user
        /// </summary>
        /// <returns>user age</returns>
        public int UserAge()
        {
            // Age is TAX_YEAR (2023) minus the year in the first four characters of DateOfBirth,
            // with no month or day check, so "19800515" gives 43. A missing or unreadable date, or
            // a year after TAX_YEAR, gives 0.
            try
            {
                if (userInfo.IsDateOfBirthNull())
                    return 0;
                string strBirthday = userInfo.DateOfBirth;

                if ((TaxEngineManager.TAX_YEAR - System.Convert.ToInt32(strBirthday.Substring(0, 4))) < 0)
                    return 0;
                else
                    return TaxEngineManager.TAX_YEAR - System.Convert.ToInt32(strBirthday.Substring(0, 4));
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Calculate age of the user sppuse
        /// </summary>
        /// <returns>sppuse age</returns>
        public int SpouseAge()
        {
            try
            {
                // Unlike UserAge, a spouse date of birth must be exactly eight characters, or the
                // age is 0. The year still comes from its first four characters, and a year after
                // TAX_YEAR also gives 0.
                if ((userInfo.IsSpouseDOBNull()) || (userInfo.SpouseDOB.Length != 8))
                    return 0;
                int sage = TaxEngineManager.TAX_YEAR - System.Convert.ToInt32(userInfo.SpouseDOB.Substring(0, 4));
                if (sage < 0)
                    return 0;
                else
                    return sage;
            }
            catch (Exception)
            {
            }
            return 0;
        }
        /// <summary>
        /// Sums the adoption amount over every dependant, capping each one separately at
        /// AdoptionExpFedMax and skipping null amounts. With a cap of 100, amounts 150 and 40 give
        /// 140.
        /// </summary>
        protected double GetAdoptionExpenses()
        {
            double adp = 0;
            foreach(TaxDataRep.DependantRow dr in engMgr.DataCache.Dependant.Rows)
            {
                if (!dr.IsAdpNull())
                {
                    if (dr.Adp > TaxGlobalContants.AdoptionExpFedMax)
                        adp += TaxGlobalContants.AdoptionExpFedMax;
                    else
                        adp += dr.Adp;
                }
            }                
            return adp;
        }

        protected double GetT3Value(string colName)
        {
            return engMgr.GetT3Value(colName);
        }
        protected double GetT3Value(DataColumn dcl)
        {
            return engMgr.GetT3Value(dcl);
        }
        /// <summary>
        /// Sums values from UserT3 rows whose Cname matches id 0 "US", 1 "UK" or 2 "Other". Any
        /// other id leaves cname empty, so only rows with an empty Cname match. An exception stops
        /// the loop and returns the sum so far.
        /// </summary>
        protected double GetT3ValueForCountry(string isT, int id)
        {
            double Value = 0;
            double pfac = 1;
            DataTable dt = engMgr.DataCache.UserT3;
            if (dt == null) 
                return 0;

            try
            {
                string cname = "";
                switch (id)
                {
                    case 0:
                        cname = "US";
                        break;
                    case 1:
                        cname = "UK";
                        break;
                    case 2:
                        cname = "Other";
                        break;
                }

                foreach (object obj in dt.Rows)
                {
                    TaxDataRep.UserT3Row ecol = obj as TaxDataRep.UserT3Row;
                    if (ecol.IsCnameNull() || !(ecol.Cname.Equals(cname)))
                        continue;
                    // Perc becomes a fraction clamped to [0, 1]. A missing or zero Perc means the
                    // full amount (1), and a negative one means 0. So Perc 50 gives 0.5, Perc 0
                    // gives 1 and Perc -5 gives 0.
                    pfac = 1;
                    if (ecol.IsPercNull() == false)
                        pfac = ecol.Perc / 100.0;
                    if (pfac < 0)
                        pfac = 0;
                    else if (this.DblPercEqual(pfac, 0))
                        pfac = 1;
                    else if (pfac > 1)
                        pfac = 1;
                    // A row counts only when scaled Line24 is at least 1. With empty isT, scaled
                    // Line24 is added, but only if Line33 is present. Otherwise scaled Line33 is
                    // added, taken as 0 when null. Perc 50, Line24 10 and Line33 4 add 5 with
                    // empty isT, or 2 otherwise.
                    if (!ecol.IsLine24Null())
                    {
                        if (isT.Length == 0)
                        {
                            if (!ecol.IsLine33Null())
                            {
                                double t24 = ecol.Line24 * pfac;
                                double t33 = ecol.Line33;

                                if (t24 >= 1)
                                    Value += t24;
                            }
                        }
                        else
                        {
                            double t24 = ecol.Line24 * pfac;
                            double t33 = ecol.IsLine33Null() ? 0 : ecol.Line33 * pfac;

                            if (t24 >= 1)
                                Value += t33;
                        }
                    }

                }
            }
            catch (Exception)
            {
            }

            return Value;
        }
        /// <summary>
        /// Returns false as soon as a second row qualifies and true for zero or one qualifying
        /// rows. hasValues is set once any row qualifies. A null table gives true with hasValues
        /// false, and an exception returns true with hasValues as set so far.
        /// </summary>
        protected bool GetValueIfSingleCol(DataTable dt, string colName, string colNameT, out bool hasValues)
        {
            double pfac = 1;//our 1
            bool single = true;//our 1
            hasValues = false;
            if (dt == null)
                return true;
            try
            {
                foreach (DataRow drow in dt.Rows)
                {
                    pfac = 1;
                    // Rows of t4a_info and t3_info use the full amount. Other tables scale by
                    // t5008_perc, clamped the same way as in GetT3ValueForCountry, so a missing or
                    // zero percentage counts in full.
                    if (!(dt.TableName.Equals("t4a_info")))
                    {                                
                        if (!(dt.TableName.Equals("t3_info")))
                        {
                            if (!drow.IsNull("t5008_perc"))
                                pfac = (double)drow["t5008_perc"] / 100.0;

                            if (pfac < 0)
                                pfac = 0;
                            else if (this.DblPercEqual(pfac, 0))
                                pfac = 1;
                            else if (pfac > 1)
                                pfac = 1;
                        }
                    } 
                    if (drow.IsNull(colName) || drow.IsNull(colNameT))
                        continue;
                    double dTV = this.DolMultiply((double)drow[colNameT], pfac);//our multiplied value
                    double dTVv = this.DolMultiply((double)drow[colName], pfac);

                    // A row qualifies when its scaled colNameT is at least 0.001 from zero and its
                    // scaled colName is at least 1. Rows (T 5, value 3) and (T 2, value 0.5) give
                    // true with hasValues true, since only the first qualifies.
                    if (!DblEqual(dTV, 0) && dTVv >= 1.0)
                    {
                        hasValues = true;
                        if (!single)
                        {
                            return false;
                        }
                        else
                        {
                            single = false;
                        }                        
                    }
                    
                }
            }
            catch (Exception)
            {
            }

            return true;
        }
        protected double GetT5Value(string colName)
        {
            return engMgr.GetT5Value(colName);
        }
        protected double GetT5Value(DataColumn dcl)
        {
            return engMgr.GetT5Value(dcl);
        }
        /// <summary>
        /// Reads the first row's cell by ordinal. No rows, a null cell or a non-double column all
        /// land in the catch and give 0.
        /// </summary>
        protected double GetValue(DataTable dt, DataColumn dcl)
        {
            if (dt == null) return 0;
            try
            {
                return (double) dt.Rows[0][dcl.Ordinal];
            }
            catch(Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// When the override check box is checked, oldVal is kept unless newlVal is smaller and the
        /// engine is not loading. Old 100 with new 80 gives 80, and new 120 keeps 100. When
        /// unchecked, newlVal is returned unless it is within 0.001 of oldVal. Notifications are
        /// switched on for the IsChecked read, and the finally restores the saved setting.
        /// </summary>
        protected double AssignOverrideValue(double oldVal, string over, double newlVal)
        {
            bool saved = engMgr.EnableInMemDbNotification;
            engMgr.EnableInMemDbNotification = true;
            try
            {
                if (IsChecked(over))
                {
                    if (oldVal > newlVal && !engMgr.Loading)
                        return newlVal;
                }
                else
                    if (!DblEqual(oldVal, newlVal))
                        return newlVal;
                return oldVal;
            }
            finally
            {
                engMgr.EnableInMemDbNotification = saved;
            }
        }
        protected double GetValue(DataTable dt, string columnName)
        {
            if (dt == null) return 0;
            try
            {
                return (double) dt.Rows[0][columnName];
            }
            catch(Exception)
            {
                return 0;
            }
        }
        protected double GetValue(string tableName, string columnName)
        {
            try
            {
                DataTable dt = engMgr.FindTable(tableName);
                if (dt == null) return 0; // shouldn't going to happen
               if (dt.Rows[rowId].IsNull(columnName))
               {
                  return 0;
               }
               return (double)dt.Rows[rowId][columnName];
            }
            catch (Exception)
            {
              try
               {
                  return Convert.ToDouble(engMgr.FindTable(tableName).Rows[rowId][columnName]);
               }
               catch (Exception)
               {
                  return 0;
               }
            }
        }

        protected string GetString(string tableName, string columnName)
        {
            return GetString(tableName, columnName, 0);
        }

        protected string GetString(string tableName, string columnName, int row)
        {
            return engMgr.GetString(tableName, columnName, row);
        }

        protected string GetString(DataTable dt, string columnName, int row)
        {
            return engMgr.GetString(dt, columnName, row);
        }
      
        /// <summary>
        /// A DBNull cell gives an empty string, and so does a missing column through the catch.
        /// </summary>
        protected string GetString(DataRow row, string columnName)
        {
            try
            {
                if (row.IsNull(columnName)) return "";
                return row[columnName].ToString();
            }
            catch(Exception)
            {
                return "";
            }
        }

        protected string GetString(DataRow row, DataColumn dcl)
        {
            try
            {
                if (row.IsNull(dcl.Ordinal)) return "";
                return row[dcl.Ordinal].ToString();
            }
            catch(Exception)
            {
                return "";
            }
        }
        protected string GetString(DataTable dt, DataColumn dcl)
        {
            try
            {
                if (dt.Rows[0].IsNull(dcl.Ordinal)) return "";
                return dt.Rows[0][dcl.Ordinal].ToString();
            }
            catch(Exception)
            {
                return "";
            }
        }

        protected double GetValue(string tableName, string columnName, int row)
        {
            return GetValue(engMgr.FindTable(tableName), columnName, row);
        }

        protected double GetValue(DataTable dt, string columnName, int row)
        {
            return engMgr.GetValue(dt, columnName, row);
        }

        /// <summary>
        /// Row -1 means row 0. A null table or a row past the end gives 0 before the cell is read.
        /// </summary>
        protected double GetValue(DataTable dt, DataColumn dcl, int row)
        {
            try
            {
                int r = (row == -1) ? 0 : row;
                if (dt == null || dt.Rows.Count <= r) return 0;
                if (dt == null || dt.Rows.Count <= r) return 0;
                return (double) dt.Rows[r][dcl.Ordinal];
            }
            catch(Exception)
            {
                return 0;
            }
        }

        protected int GetInt(string tableName, string columnName)
        {
            return GetInt(tableName, columnName, 0);
        }

        /// <summary>
        /// Uses a direct int cast, so a cell stored as another numeric type falls into the catch
        /// and gives 0. GetInt by column name parses the text instead.
        /// </summary>
        protected int GetInt(DataTable dt, DataColumn dcl)
        {
            try
            {
                if (dt.Rows[0].IsNull(dcl.Ordinal)) return 0;
                return (int) dt.Rows[0][dcl.Ordinal];
            }
            catch(Exception)
            {
                return 0;
            }
        }

        protected int GetInt(DataTable dt, string columnName)
        {
            return GetInt(dt, columnName, 0);
        }

        protected int GetInt(string tableName, string columnName, int row)
        {
            return GetInt(engMgr.FindTable(tableName), columnName, row);
        }

        /// <summary>
        /// Row -1 means row 0. The cell's text is parsed with Int32.TryParse, so "12" gives 12,
        /// while "12.5" and null give 0. A null table is caught and also gives 0.
        /// </summary>
        protected int GetInt(DataTable dt, string columnName, int row)
        {
            try
            {
                int val = 0;
                int r = (row == -1) ? 0 : row;
                if (dt.Rows.Count <= r) return 0;

                DataRow dr = dt.Rows[r];

                if (dr.IsNull(columnName) ||
                    !Int32.TryParse(dr[columnName].ToString(), out val))
                    return 0;
                return val;
            }
            catch(Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// True when val is at least 0.001 from zero; IsZero and Zero are its complement. NzeroDol
        /// and ZeroDol test the truncated integer part instead, so 0.9 is zero for ZeroDol but not
        /// for Zero.
        /// </summary>
        protected bool Nzero(double val)
        {
            return  ! (val > -0.001 && val < 0.001);
        }

        protected bool NzeroDol(double val)
        {
            return  ((int)val) !=0;
        }

        protected static bool IsZero(double val)
        {
            return val > -0.001 && val < 0.001;
        }

        protected bool Zero(double val)
        {
            return IsZero(val);
        }

        protected bool ZeroDol(double val)
        {
            return ((int)val) == 0;
        }

        /// <summary>
        /// Any object that is not a boxed double, including a boxed int or null, is compared as 0,
        /// so a boxed int 5 equals 0 here.
        /// </summary>
        protected bool DblEqual(Object val1, double val2)
        {
            double dv1 = 0;
            try
            {
                dv1 = (double)val1;
            }
            catch (Exception) { }
            return DblEqual(dv1, val2);
        }

        /// <summary>
        /// Equality within an open band of ±0.001. DblEqual1 widens it to ±0.1, DblEqual2 to ±1,
        /// and DblPercEqual narrows it to ±0.00001.
        /// </summary>
        protected bool DblEqual(double val1, double val2)
        {
            return val1 > val2 - 0.001 && val1 < val2 + 0.001;
        }

        protected bool DblEqual1(double val1, double val2)
        {
            return val1 > val2 - 0.1 && val1 < val2 + 0.1;
        }

        protected bool DblEqual2(double val1, double val2)
        {
            return val1 > val2 - 1.0 && val1 < val2 + 1.0;
        }

        protected bool DblPercEqual(double val1, double val2)
        {
            return val1 > val2 - 0.00001 && val1 < val2 + 0.00001;
        }

        /// <summary>
        /// DblLess and DblGreater are true only outside the DblEqual band, so 1.0005 is neither
        /// greater nor less than 1.0.
        /// </summary>
        protected bool DblLess(double val1, double val2)
        {
            return !DblEqual(val1, val2) && val1 < val2;
        }

        protected bool DblGreater(double val1, double val2)
        {
            return !DblEqual(val1, val2) && val1 > val2;
        }

        /// <summary>
        /// Windows and Mac combine majorVersion, minorVersion and Study. iOS and Android append a
        /// platform suffix to productPrefix. Any other platform uses otherMinorVersion and ends
        /// with "-Mac".
        /// </summary>
        public static string CurrentVersion 
        {
            get
            {
                switch (TaxApplication.CurrentPlatform)
                {
                    case Platform.Windows:
                    case Platform.Mac:
                        return String.Format("ZenleRex {0}.{1}{2}", majorVersion, minorVersion, TaxGlobalContants.Study);
                    case Platform.iOS:
                        return productPrefix + "iOS";
                    case Platform.Android:
                        return productPrefix + "ANDRD";
                    default:
                        return String.Format("{0}.{1}{2}-Mac", majorVersion, otherMinorVersion, TaxGlobalContants.Study);
                }
            } 
        } 

        /// <summary>
        /// A NETFILE product gives major.minor.netfileBuild. Any other product gives
        /// major.otherMinorVersion.
        /// </summary>
        public static string BuildNumber
        {
            get
            {
                if (TaxApplication.IsProductVersionNetfile)
                {
                    return String.Format("{0}.{1}.{2}", majorVersion, minorVersion, netfileBuild);
                }
                else
                {
                    return String.Format("{0}.{1}", majorVersion, otherMinorVersion, otherBuild);
                }
            }
        }

        /// <summary>
        /// The executing assembly's simple name, used as the prefix of the embedded fieldsRelations
        /// resource name in InitFieldsRelations.
        /// </summary>
        protected static string assemblyName
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
        }
    }
}
