/*
 * Reads values out of data tables reached through N and turns rows of a mapping table into typed
 * field entries, along with numeric, text and format checks that lean on the same readers. VR
 * builds, from an embedded resource, a link from each code to a group slot with a flag. WR clears
 * the flags, XR sets them for codes that hold a value, and RR then emits entries while ZR holds
 * back grouped codes whose flag is unset, so VR must come first and XR before RR. SR collects
 * financial-data items into a caller-sized array, and QR validates an XML document through the PR
 * callback using static fields shared by every caller. Most readers return 0 or an empty string on
 * any failure, and double comparisons use a 0.001 tolerance.
 */
namespace A
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Schema;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using CRAXML = ZenleRex.TaxEngine.CRAXML;

    public abstract partial class SPC : RPC
    {
        /// <summary>
        /// Validation callback used by QR. Each warning or error appends its message and a fixed
        /// separator to the static text B and bumps the static count A, so QR can report every
        /// problem at once rather than only the first.
        /// </summary>
        public static void PR(object sender, ValidationEventArgs e)
        {
            SPC.B = SPC.B + e.Message + BID.B(0xFEE8E);
            SPC.A++;
        }

        /// <summary>
        /// Resets the shared static message and count before validating, so results from an earlier
        /// document never carry over. Both fields are static, so every instance and caller shares
        /// them.
        /// </summary>
        public static void QR(XmlDocument document)
        {
            SPC.B = "";
            SPC.A = 0;
            // Any exception from adding the schema set KR or from validation itself is swallowed
            // here. Only messages that reached PR before that point decide the outcome.
            try
            {
                document.Schemas.Add(KR);
                document.Validate(new ValidationEventHandler(SPC.PR));
            }
            catch (Exception)
            {
            }
            // One or more collected messages become a single exception whose text is all of them
            // joined by PR's separator. Zero messages return normally.
            if (SPC.A > 0)
            {
                throw new Exception(SPC.B);
            }
        }

        /// <summary>
        /// Walks a mapping table and appends one entry per qualifying row to fields via TU. Each
        /// row names a source table and column, a kind that picks the value rule, a target code,
        /// and a cell that, when it equals a fixed value, selects BT instead of IS or KS for
        /// reading. Rows with an empty column cell are ignored. Except for the text kind, a row
        /// whose code ZR rejects is dropped, and ZR lets grouped codes through only after XR has
        /// marked their group through AS.
        /// </summary>
        private void RR(ArrayList fields, DataTable map)
        {
            foreach (DataRow row in map.Rows)
            {
                if (row[BID.B(0xFEE93)].ToString().Length != 0)
                {
                    double amount;
                    string kind = row[BID.B(0x1107F)].ToString();
                    if (kind == BID.B(0xFEE9A))
                    {
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            amount = this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            amount = this.IS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        // Rounding to two places comes first, then the truncating cast keeps whole
                        // units only. For example, 123.456 rounds to 123.46 and is sent as 123.0,
                        // while anything between -1 and 1 truncates to 0 and is skipped.
                        amount = Math.Round(amount, 2);
                        if ((int) amount != 0)
                        {
                            // ZR is checked only once a value is known to be nonzero, so rows that
                            // would not emit anyway never reach int.Parse on their code.
                            if (!this.ZR(int.Parse(row[BID.B(0xFEED6)].ToString())))
                            {
                                continue;
                            }
                            fields.Add(this.TU(row[BID.B(0xFEED6)].ToString(), (double) ((int) amount)));
                        }
                    }
                    else if (kind == BID.B(0xFEE9D))
                    {
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            amount = this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            amount = this.IS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        amount = Math.Round(amount, 2);
                        // This kind needs a value outside ±0.001 that is either above 0.02 or
                        // paired with a code that OU accepts. So 0.01 is dropped unless OU allows
                        // it, and negative amounts pass only through OU.
                        if (this.LS(amount) && ((amount > 0.02) || this.OU(row[BID.B(0xFEED6)].ToString())))
                        {
                            if (!this.ZR(int.Parse(row[BID.B(0xFEED6)].ToString())))
                            {
                                continue;
                            }
                            // Emitted scaled by 100 instead of truncated, so 12.5 goes out as
                            // 1250.0.
                            fields.Add(this.TU(row[BID.B(0xFEED6)].ToString(), amount * 100.0));
                        }
                    }
                    else if (kind == BID.B(0xFEEA4))
                    {
                        int count;
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            // BT's double result is truncated to a whole count here, so 2.7
                            // becomes 2.
                            count = (int) this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            // KS gives 0 for a missing, null or non-integer cell, which the check
                            // below then skips.
                            count = this.KS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        if (count != 0)
                        {
                            if (!this.ZR(int.Parse(row[BID.B(0xFEED6)].ToString())))
                            {
                                continue;
                            }
                            string code = row[BID.B(0xFEED6)].ToString();
                            // One code gets its count as text instead of a number. A single-digit
                            // count such as 7 gets the fixed prefix put in front, while 12 is left
                            // as is.
                            if (code.Equals(BID.B(0xFEEE1)))
                            {
                                string text = Convert.ToString(count);
                                if (text.Length == 1)
                                {
                                    text = BID.B(0xFEBF7) + text;
                                }
                                fields.Add(this.TU(code, text));
                            }
                            else
                            {
                                fields.Add(this.TU(code, (double) count));
                            }
                        }
                    }
                    else if (kind == BID.B(0xFEEA7))
                    {
                        // The text kind skips the ZR check entirely and strips every occurrence of
                        // one fixed substring before emitting. A row whose text is empty, or
                        // unreadable so that JS returns empty, adds nothing.
                        string text = this.JS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        if (text.Length != 0)
                        {
                            fields.Add(this.TU(row[BID.B(0xFEED6)].ToString(), text.Replace(BID.B(0xFED71), "")));
                        }
                    }
                    else if (kind == BID.B(0xFEEAA))
                    {
                        // For this kind ZR is checked before the value is read, unlike the other
                        // kinds.
                        if (!this.ZR(int.Parse(row[BID.B(0xFEED6)].ToString())))
                        {
                            continue;
                        }
                        string answer = this.JS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString()).ToUpper();
                        // KT takes precedence: when it holds, the entry is 1.0 whatever the text
                        // says. Otherwise the entry is 2.0 only when the upper-cased text equals
                        // one fixed value, and any other answer adds nothing.
                        if (this.KT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString()))
                        {
                            fields.Add(this.TU(row[BID.B(0xFEED6)].ToString(), 1.0));
                        }
                        else if (answer.Equals(BID.B(0xFEEE8)))
                        {
                            fields.Add(this.TU(row[BID.B(0xFEED6)].ToString(), 2.0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills items starting at index, advancing index and calling progress.YH once per element
        /// written, so the caller can keep filling the same array afterwards. Sources come in a
        /// fixed order: rows of one table that QO accepts, then up to 24 indexed forms of one kind,
        /// 6 of another, a single form unless skip is set, and TAD.RM of a last kind. A form counts
        /// only when GF returns it and its PO is true. The caller must size items for every element
        /// that can be written, since each write goes straight to items[index].
        /// </summary>
        protected void SR(CRAXML.SelectedFinancialDataType[] items, BHD progress, bool skip, ref int index)
        {
            DataTable table = this.N.ND(BID.B(0x625));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (this.QO(i))
                {
                    items[index] = SKY.B();
                    this.ZO(items[index], i);
                    index++;
                    progress.YH();
                }
            }
            for (int j = 0; j < 0x18; j++)
            {
                SPC form = this.N.GF(BID.B(0x595), j);
                if ((form != null) && form.PO)
                {
                    items[index] = SKY.B();
                    form.CP(items[index], j);
                    index++;
                    progress.YH();
                }
            }
            for (int k = 0; k < 6; k++)
            {
                SPC form2 = this.N.GF(BID.B(0x559), k);
                if ((form2 != null) && form2.PO)
                {
                    items[index] = SKY.B();
                    form2.CP(items[index], k);
                    index++;
                    progress.YH();
                }
            }
            if (!skip)
            {
                SPC form3 = this.N.GF(BID.B(0x46F), 0);
                if ((form3 != null) && form3.PO)
                {
                    items[index] = SKY.B();
                    form3.CP(items[index], 0);
                    index++;
                    progress.YH();
                }
            }
            for (int m = 0; m < TAD.RM; m++)
            {
                SPC form4 = this.N.GF(BID.B(0x669), m);
                if ((form4 != null) && form4.PO)
                {
                    items[index] = SKY.B();
                    form4.CP(items[index], m);
                    index++;
                    progress.YH();
                }
            }
        }

        /// <summary>
        /// Maps the status string from U.GB onto the schema's marital status code by comparing it
        /// against five fixed values in turn. A null or unmatched status falls through to Item6.
        /// </summary>
        private CRAXML.TaxpayerMaritalStatusCode TR
        {
            get
            {
                string status = this.U.GB;
                if (status != null)
                {
                    if (status == BID.B(0xFEBF1))
                    {
                        return CRAXML.TaxpayerMaritalStatusCode.Item1;
                    }
                    if (status == BID.B(0xFEBFA))
                    {
                        return CRAXML.TaxpayerMaritalStatusCode.Item2;
                    }
                    if (status == BID.B(0xFEBF4))
                    {
                        return CRAXML.TaxpayerMaritalStatusCode.Item3;
                    }
                    if (status == BID.B(0xFEEED))
                    {
                        return CRAXML.TaxpayerMaritalStatusCode.Item4;
                    }
                    if (status == BID.B(0xFEEF0))
                    {
                        return CRAXML.TaxpayerMaritalStatusCode.Item5;
                    }
                }
                return CRAXML.TaxpayerMaritalStatusCode.Item6;
            }
        }

        public static string UR
        {
            get
            {
                if (RGD.BB)
                {
                    return string.Format(BID.B(0xFEEF3), H, I, J);
                }
                return string.Format(BID.B(0xFEF0E), H, K, L);
            }
        }

        /// <summary>
        /// Checks a numeric string's trailing check digit with a Luhn-style scheme. The digits are
        /// weighted 2 and 1 alternately, moving left from the one before the last. The products are
        /// concatenated, their decimal digits summed, and the last digit must equal (10 - sum mod
        /// 10) mod 10.
        /// </summary>
        protected bool XS(string number)
        {
            // Text that is not an Int32, or holds anything but digits, is rejected up front. This
            // keeps a sign or spaces from reaching the per-character digit parse further down.
            try
            {
                Convert.ToInt32(number);
            }
            catch (Exception)
            {
                return false;
            }
            foreach (char c in number)
            {
                if ((c < '0') || (c > '9'))
                {
                    return false;
                }
            }
            // Inputs shorter than eight characters get the fixed prefix added on the left until
            // they reach eight; longer ones are used as is.
            string padded = number;
            for (; padded.Length < 8; padded = BID.B(0xFEBF7) + padded)
            {
            }
            int length = padded.Length;
            int[] digits = new int[length];
            int[] weights = new int[length];
            int[] products = new int[length];
            int i;
            for (i = 0; i < length; i++)
            {
                digits[i] = Convert.ToInt32(padded.Substring(i, 1));
            }
            // Weights are set right to left as 1, 2, 1, 2 and so on, so the check digit would get
            // 1 and the digit before it 2. The following step then zeros the check digit's weight
            // so it is left out of the products.
            i = length - 1;
            int position = 0;
            while (i >= 0)
            {
                weights[i] = (position++ % 2) + 1;
                i--;
            }
            weights[length - 1] = 0;
            for (i = 0; i < (length - 1); i++)
            {
                products[i] = digits[i] * weights[i];
            }
            // Products are joined as text so that a two-digit product contributes both of its
            // digits: a product of 14 adds 1 + 4.
            string joined = "";
            for (i = 0; i < (length - 1); i++)
            {
                joined = joined + Convert.ToString(products[i]);
            }
            int[] joinedDigits = new int[joined.Length];
            for (i = 0; i < joined.Length; i++)
            {
                joinedDigits[i] = Convert.ToInt32(joined.Substring(i, 1));
            }
            int sum = 0;
            for (i = 0; i < joined.Length; i++)
            {
                sum += joinedDigits[i];
            }
            // Worked through for 12345674: the products 2, 2, 6, 4, 10, 6, 14 join to 226410614,
            // whose digits sum to 26. Since 26 mod 10 is 6 and 10 - 6 = 4 matches the last digit,
            // the result is true. A sum ending in 0 needs a last digit of 0.
            return ((10 - (((sum % 10) != 0) ? (sum % 10) : 10)) == digits[length - 1]);
        }

        /// <summary>
        /// Reads a DataSet from an embedded resource named by M plus a fixed suffix and takes one
        /// table of code and group rows. It then builds arrays sized to the row count: EB holds
        /// each row's code, FB the slot its group was given, GB the distinct group values in
        /// first-seen order with unused slots left at -1, and HB a per-slot flag. ZR, AS and WR
        /// index these arrays, so VR must run before any of them.
        /// </summary>
        protected void VR()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream stream = executingAssembly.GetManifestResourceStream(M + BID.B(0xFEF29));
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(stream);
            DataTable table = dataSet.Tables[BID.B(0xFEF48)];
            // Ten extra rows are appended only when XO equals one fixed value, with ids counting
            // up from 2000. Four of the codes appear twice, once under each of two groups, so AS
            // on one of them marks both group slots.
            if (this.XO.Equals(BID.B(0xFEF65)))
            {
                string[] codes = new string[] { BID.B(0xFEF6A), BID.B(0xFEF71), BID.B(0xFEF7A), BID.B(0xFEF83), BID.B(0xFEF8C), BID.B(0xFEF95), BID.B(0xFEF71), BID.B(0xFEF7A), BID.B(0xFEF8C), BID.B(0xFEF95) };
                string[] groups = new string[] { BID.B(0xFEF9E), BID.B(0xFEFA7), BID.B(0xFEFA7), BID.B(0xFEFA7), BID.B(0xFEFA7), BID.B(0xFEFA7), BID.B(0xFEFB0), BID.B(0xFEFB0), BID.B(0xFEFB0), BID.B(0xFEFB0) };
                int id = 2000;
                for (int i = 0; i < codes.GetLength(0); i++)
                {
                    DataRow row = table.NewRow();
                    row[BID.B(0x55DC)] = id++;
                    row[BID.B(0xFEED6)] = codes[i];
                    row[BID.B(0xFEFB9)] = groups[i];
                    table.Rows.Add(row);
                }
            }
            this.EB = new short[table.Rows.Count];
            this.FB = new short[table.Rows.Count];
            this.GB = new short[table.Rows.Count];
            this.HB = new bool[table.Rows.Count];
            // Slots start at -1 so the search below can spot the first free one; -1 therefore
            // cannot also serve as a real group value.
            for (int j = 0; j < this.GB.Length; j++)
            {
                this.GB[j] = -1;
                this.HB[j] = false;
            }
            int index = 0;
            foreach (DataRow row2 in table.Rows)
            {
                short slot = 0;
                short code = short.Parse(row2[BID.B(0xFEED6)].ToString());
                short group = short.Parse(row2[BID.B(0xFEFB9)].ToString());
                // Linear search for the row's group that stops at an existing match or at the
                // first free slot, which it then claims. GB has one slot per row, so a free slot
                // always exists. For example, groups 5, 7, 5 over three rows give GB = [5, 7, -1]
                // and FB = [0, 1, 0].
                while (slot < this.GB.Length)
                {
                    if (this.GB[slot] == -1)
                    {
                        break;
                    }
                    if (this.GB[slot] == group)
                    {
                        break;
                    }
                    slot++;
                }
                if (this.GB[slot] == -1)
                {
                    this.GB[slot] = group;
                }
                this.EB[index] = code;
                this.FB[index] = slot;
                index++;
            }
            this.CB.KD = BID.B(0xFEBF1);
            this.CB.LD = BID.B(0xFEBFA);
        }

        /// <summary>
        /// Clears every group flag so that a new pass of XR starts with no group marked. The group
        /// slots and code links built by VR are kept.
        /// </summary>
        protected void WR()
        {
            for (int i = 0; i < this.GB.Length; i++)
            {
                this.HB[i] = false;
            }
        }

        /// <summary>
        /// Runs the same row reading as RR but only records which codes carry a value, calling AS
        /// to flag their groups so that a following RR call lets ZR pass members of those groups.
        /// Its tests are looser in places: the first kind marks on any amount outside ±0.001, so
        /// 0.5 marks its group even though RR drops it after truncation.
        /// </summary>
        protected void XR(DataTable map)
        {
            foreach (DataRow row in map.Rows)
            {
                if (row[BID.B(0xFEE93)].ToString().Length != 0)
                {
                    double amount;
                    if (row[BID.B(0x1107F)].ToString().Equals(BID.B(0xFEE9A)))
                    {
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            amount = this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            amount = this.IS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        amount = Math.Round(amount, 2);
                        if (this.LS(amount) || ((int) amount != 0))
                        {
                            this.AS(int.Parse(row[BID.B(0xFEED6)].ToString()));
                        }
                    }
                    else if (row[BID.B(0x1107F)].ToString().Equals(BID.B(0xFEE9D)))
                    {
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            amount = this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            amount = this.IS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        // Unlike RR, the amount here is not rounded first. So 0.021 marks the
                        // group here, while RR rounds it to 0.02 and drops it unless OU allows it.
                        if (this.LS(amount) && ((amount > 0.02) || this.OU(row[BID.B(0xFEED6)].ToString())))
                        {
                            this.AS(int.Parse(row[BID.B(0xFEED6)].ToString()));
                        }
                    }
                    else if (row[BID.B(0x1107F)].ToString().Equals(BID.B(0xFEEA4)))
                    {
                        int count;
                        if (row[BID.B(0xFEEAD)].Equals(BID.B(0xFEEC2)))
                        {
                            count = (int) this.BT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        else
                        {
                            count = this.KS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString());
                        }
                        if (count != 0)
                        {
                            this.AS(int.Parse(row[BID.B(0xFEED6)].ToString()));
                        }
                    }
                    else if (row[BID.B(0x1107F)].ToString().Equals(BID.B(0xFEEAA)))
                    {
                        string answer = this.JS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString()).ToUpper();
                        if (this.KT(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString()) || answer.Equals(BID.B(0xFEEE8)))
                        {
                            this.AS(int.Parse(row[BID.B(0xFEED6)].ToString()));
                        }
                    }
                    else if (row[BID.B(0x1107F)].ToString().Equals(BID.B(0xFEEA7)))
                    {
                        if (this.JS(row[BID.B(0xFEECB)].ToString(), row[BID.B(0xFEE93)].ToString()).Length != 0)
                        {
                            this.AS(int.Parse(row[BID.B(0xFEED6)].ToString()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True for a string of two letters followed by zero or more digits. AB and AB123 pass,
        /// while A1 and AB12C fail, and anything shorter than two characters is rejected. Any
        /// Unicode letter or decimal digit counts.
        /// </summary>
        public static bool YR(string value)
        {
            char[] chars = value.ToCharArray();
            if (chars.Length < 2)
            {
                return false;
            }
            if (!(char.IsLetter(chars[0]) && char.IsLetter(chars[1])))
            {
                return false;
            }
            for (int i = 2; i < chars.Length; i++)
            {
                if (!char.IsDigit(chars[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the used group slots, stopping at the first -1. A code equal to a stored group
        /// value returns that slot's flag from HB, and every other code returns true, so values
        /// outside the grouping are never held back. With GB = [5, 7, -1], ZR(7) returns HB[1] and
        /// ZR(9) returns true.
        /// </summary>
        protected bool ZR(int code)
        {
            for (int i = 0; (i < this.GB.Length) && (this.GB[i] != -1); i++)
            {
                if (this.GB[i] == code)
                {
                    return this.HB[i];
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the flag of the group slot linked to every row whose code matches, so a code listed
        /// under several groups marks each of them. An unknown code changes nothing.
        /// </summary>
        private void AS(int code)
        {
            for (int i = 0; i < this.EB.Length; i++)
            {
                if (this.EB[i] == code)
                {
                    this.HB[this.FB[i]] = true;
                }
            }
        }

        /// <summary>
        /// Returns the 1-based position of the first row whose F and G equal first and second. Only
        /// rows where neither BC nor ZB holds are counted, so skipped rows do not advance the
        /// position. Rows A (skipped), B and C, with C matching, give 2. No match gives 0.
        /// </summary>
        protected int BS(string first, string second)
        {
            int position = 1;
            foreach (DataRow row in NPY.B(this.N.KD).Rows)
            {
                BZ bz = row as BZ;
                if (row != null)
                {
                    if (bz.BC() || bz.ZB())
                    {
                        continue;
                    }
                    if (first.Equals(bz.F))
                    {
                        if (second.Equals(bz.G))
                        {
                            return position;
                        }
                    }
                    position++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Subtracts the first four characters of a date column in row O, read as a number, from
        /// ZGD.B. A negative result, text too short for four characters, or non-numeric text all
        /// give 0.
        /// </summary>
        public int CS()
        {
            string date = Convert.ToString(WJY.C(this.N.KD).Rows[this.O][BID.B(0xB81B)]);
            try
            {
                int age = ZGD.B - Convert.ToInt32(date.Substring(0, 4));
                if (age < 0)
                {
                    return 0;
                }
                return age;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as CS on another date column, except that any value whose text is not exactly eight
        /// characters gives 0 before parsing.
        /// </summary>
        public int DS()
        {
            string date = Convert.ToString(WJY.C(this.N.KD).Rows[this.O][BID.B(0xB96E)]);
            try
            {
                if (date.Length != 8)
                {
                    return 0;
                }
                int age = ZGD.B - Convert.ToInt32(date.Substring(0, 4));
                if (age < 0)
                {
                    age = 0;
                }
                return age;
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Sums column over every row of the table OPY.B returns, scaling each value by the row's
        /// share. The share is the percentage column over 100, with negatives clamped to 0 and
        /// values near 0 or above 1 treated as 1. So a percentage of 50 on a value of 200 adds 100,
        /// while a null, 0 or 150 adds the full 200. A row whose cells are not stored as double is
        /// skipped by the per-row catch.
        /// </summary>
        protected double ES(string column)
        {
            double total = 0.0;
            double share = 1.0;
            DataTable table = OPY.B(this.N.KD);
            if (table == null)
            {
                return 0.0;
            }
            foreach (DataRow row in table.Rows)
            {
                try
                {
                    // Reset per row so one row's share never carries into the next, including
                    // after a row that threw.
                    share = 1.0;
                    if (!row.IsNull(BID.B(0x9021)))
                    {
                        share = ((double) row[BID.B(0x9021)]) / 100.0;
                    }
                    if (share < 0.0)
                    {
                        share = 0.0;
                    }
                    else if (this.PS(share, 0.0) || (share > 1.0))
                    {
                        share = 1.0;
                    }
                    if (!row.IsNull(column))
                    {
                        total += ((double) row[column]) * share;
                    }
                }
                catch (Exception)
                {
                }
            }
            return total;
        }

        /// <summary>
        /// Reads one row only, with index -1 meaning row 0. A missing table or out-of-range row
        /// gives 0, and the share rules match the summing overload.
        /// </summary>
        protected double ES(string column, int index)
        {
            double total = 0.0;
            double share = 1.0;
            int rowIndex = (index == -1) ? 0 : index;
            DataTable table = OPY.B(this.N.KD);
            if ((table == null) || (table.Rows.Count <= rowIndex))
            {
                return 0.0;
            }
            try
            {
                DataRow row = table.Rows[rowIndex];
                share = 1.0;
                if (!row.IsNull(BID.B(0x9021)))
                {
                    share = ((double) row[BID.B(0x9021)]) / 100.0;
                }
                if (share < 0.0)
                {
                    share = 0.0;
                }
                else if (this.PS(share, 0.0) || (share > 1.0))
                {
                    share = 1.0;
                }
                if (!row.IsNull(column))
                {
                    total += ((double) row[column]) * share;
                }
            }
            catch (Exception)
            {
            }
            return total;
        }

        /// <summary>
        /// Sums over rows whose category cell equals the text chosen by kind: 0, 1 and 2 each pick
        /// a fixed value, and any other kind leaves the category empty. Rows in the one table whose
        /// name matches a fixed value skip share scaling. With an empty mode, a row adds its scaled
        /// amount when its scaled value is not near zero and the amount is at least 1. Otherwise it
        /// adds its scaled value when the amount is at least 1. A scaled amount of 0.8 excludes the
        /// row in both modes.
        /// </summary>
        protected double FS(DataTable table, string amountColumn, string valueColumn, string mode, int kind)
        {
            double total = 0.0;
            double share = 1.0;
            if (table == null)
            {
                return 0.0;
            }
            // The single try wraps the whole loop, so the first row that throws ends the scan and
            // the total so far is returned. A null value cell in the non-empty mode is one such
            // row.
            try
            {
                string category = "";
                if (kind == 0)
                {
                    category = BID.B(0xFEFC8);
                }
                else if (kind == 1)
                {
                    category = BID.B(0xFEFCF);
                }
                else if (kind == 2)
                {
                    category = BID.B(0xFEFD6);
                }
                foreach (DataRow row in table.Rows)
                {
                    if (!row.IsNull(BID.B(0x902A)))
                    {
                        if (((string) row[BID.B(0x902A)]).Equals(category))
                        {
                            share = 1.0;
                            if (!table.TableName.Equals(BID.B(0x95E)))
                            {
                                if (!row.IsNull(BID.B(0x9021)))
                                {
                                    share = ((double) row[BID.B(0x9021)]) / 100.0;
                                }
                                if (share < 0.0)
                                {
                                    share = 0.0;
                                }
                                else if (this.PS(share, 0.0) || (share > 1.0))
                                {
                                    share = 1.0;
                                }
                            }
                            if (!row.IsNull(amountColumn))
                            {
                                if (mode.Length == 0)
                                {
                                    if (!row.IsNull(valueColumn))
                                    {
                                        double amount = ((double) row[amountColumn]) * share;
                                        double value = ((double) row[valueColumn]) * share;
                                        if (!this.PS(value, 0.0) && (amount >= 1.0))
                                        {
                                            total += amount;
                                        }
                                    }
                                }
                                else
                                {
                                    double amount = ((double) row[amountColumn]) * share;
                                    double value = ((double) row[valueColumn]) * share;
                                    if (amount >= 1.0)
                                    {
                                        total += value;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return total;
        }

        /// <summary>
        /// Reports whether at most one row qualifies, using FS's empty-mode test without a category
        /// filter. found turns true on the first row whose scaled value is not near zero and whose
        /// scaled amount is at least 1, and a second such row returns false at once. A null table,
        /// no qualifying rows or one qualifying row return true, and an exception ends the scan and
        /// also returns true.
        /// </summary>
        protected bool GS(DataTable table, string amountColumn, string valueColumn, out bool found)
        {
            double share = 1.0;
            bool first = true;
            found = false;
            if (table == null)
            {
                return true;
            }
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    share = 1.0;
                    if (!table.TableName.Equals(BID.B(0x95E)))
                    {
                        if (!row.IsNull(BID.B(0x9021)))
                        {
                            share = ((double) row[BID.B(0x9021)]) / 100.0;
                        }
                        if (share < 0.0)
                        {
                            share = 0.0;
                        }
                        else if (this.PS(share, 0.0) || (share > 1.0))
                        {
                            share = 1.0;
                        }
                    }
                    if (!row.IsNull(amountColumn))
                    {
                        if (!row.IsNull(valueColumn))
                        {
                            double value = ((double) row[valueColumn]) * share;
                            double amount = ((double) row[amountColumn]) * share;
                            if (!this.PS(value, 0.0) && (amount >= 1.0))
                            {
                                found = true;
                                if (!first)
                                {
                                    return false;
                                }
                                first = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Same share-weighted sum as ES, but over the table PPY.B returns.
        /// </summary>
        protected double HS(string column)
        {
            double total = 0.0;
            double share = 1.0;
            DataTable table = PPY.B(this.N.KD);
            if (table == null)
            {
                return 0.0;
            }
            foreach (DataRow row in table.Rows)
            {
                try
                {
                    share = 1.0;
                    if (!row.IsNull(BID.B(0x9021)))
                    {
                        share = ((double) row[BID.B(0x9021)]) / 100.0;
                    }
                    if (share < 0.0)
                    {
                        share = 0.0;
                    }
                    else if (this.PS(share, 0.0) || (share > 1.0))
                    {
                        share = 1.0;
                    }
                    if (!row.IsNull(column))
                    {
                        total += ((double) row[column]) * share;
                    }
                }
                catch (Exception)
                {
                }
            }
            return total;
        }

        /// <summary>
        /// Single-row form of HS; index -1 means row 0, and a missing table or row gives 0.
        /// </summary>
        protected double HS(string column, int index)
        {
            double total = 0.0;
            double share = 1.0;
            int rowIndex = (index == -1) ? 0 : index;
            DataTable table = PPY.B(this.N.KD);
            if ((table == null) || (table.Rows.Count <= rowIndex))
            {
                return 0.0;
            }
            try
            {
                DataRow row = table.Rows[rowIndex];
                share = 1.0;
                if (!row.IsNull(BID.B(0x9021)))
                {
                    share = ((double) row[BID.B(0x9021)]) / 100.0;
                }
                if (share < 0.0)
                {
                    share = 0.0;
                }
                else if (this.PS(share, 0.0) || (share > 1.0))
                {
                    share = 1.0;
                }
                if (!row.IsNull(column))
                {
                    total += ((double) row[column]) * share;
                }
            }
            catch (Exception)
            {
            }
            return total;
        }

        /// <summary>
        /// Reads row 0 only. A null table, an empty table or a cell not stored as double all give
        /// 0.
        /// </summary>
        protected double IS(DataTable table, string column)
        {
            if (table == null)
            {
                return 0.0;
            }
            try
            {
                return (double) table.Rows[0][column];
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        protected double IS(string tableName, string column)
        {
            try
            {
                return (double) this.N.ND(tableName).Rows[this.O][column];
            }
            catch (Exception)
            {
                try
                {
                    return Convert.ToDouble(this.N.ND(tableName).Rows[this.O][column]);
                }
                catch (Exception)
                {
                    return 0.0;
                }
            }
        }

        protected string JS(string tableName, string column)
        {
            return this.JS(tableName, column, 0);
        }

        /// <summary>
        /// Any failure while resolving the table or reading the cell turns into an empty string.
        /// </summary>
        protected string JS(string tableName, string column, int index)
        {
            try
            {
                DataTable table = this.N.ND(tableName);
                return this.JS(table, column, index);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Index -1 stands for row 0. An out-of-range row, a missing column or a null table gives
        /// an empty string rather than an exception, so callers test Length instead of catching.
        /// </summary>
        protected string JS(DataTable table, string column, int index)
        {
            try
            {
                int rowIndex = (index != -1) ? index : 0;
                if (table.Rows.Count <= rowIndex)
                {
                    return "";
                }
                return table.Rows[rowIndex][column].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// A null cell already gives an empty string through DBNull's ToString; a missing column or
        /// a null row gives one through the catch.
        /// </summary>
        protected string JS(DataRow row, string column)
        {
            try
            {
                return row[column].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        protected double IS(string tableName, string column, int index)
        {
            return this.IS(this.N.ND(tableName), column, index);
        }

        /// <summary>
        /// Unlike the two-argument string overload, this path has no Convert fallback, so a cell
        /// not stored as double gives 0.
        /// </summary>
        protected double IS(DataTable table, string column, int index)
        {
            try
            {
                int rowIndex = (index != -1) ? index : 0;
                if ((table == null) || (table.Rows.Count <= rowIndex))
                {
                    return 0.0;
                }
                return (double) table.Rows[rowIndex][column];
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        protected int KS(string tableName, string column)
        {
            return this.KS(tableName, column, 0);
        }

        protected int KS(string tableName, string column, int index)
        {
            return this.KS(this.N.ND(tableName), column, index);
        }

        /// <summary>
        /// Parses the cell's text as an Int32, so "12" gives 12. The text "12.5", a null cell, a
        /// missing row (index -1 meaning row 0) or any failure all give 0.
        /// </summary>
        protected int KS(DataTable table, string column, int index)
        {
            try
            {
                int value = 0;
                int rowIndex = (index != -1) ? index : 0;
                if (table.Rows.Count <= rowIndex)
                {
                    return 0;
                }
                DataRow row = table.Rows[rowIndex];
                if (!row.IsNull(column) && int.TryParse(row[column].ToString(), out value))
                {
                    return value;
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Non-zero test with a 0.001 tolerance: 0.0005 counts as zero, while 0.001 and -0.001
        /// count as non-zero. NS is its exact opposite.
        /// </summary>
        protected bool LS(double value)
        {
            return !((value > -0.001) && (value < 0.001));
        }

        /// <summary>
        /// Truncates toward zero before testing, so 0.9 gives false and -1.2 gives true. OS is its
        /// exact opposite.
        /// </summary>
        protected bool MS(double value)
        {
            return ((int) value != 0);
        }

        protected bool NS(double value)
        {
            return ((value > -0.001) && (value < 0.001));
        }

        protected bool OS(double value)
        {
            return ((int) value == 0);
        }

        /// <summary>
        /// A value that is not a boxed double, such as a boxed int or DBNull, is compared as 0.0,
        /// so PS((object)5, 5.0) is false.
        /// </summary>
        protected bool PS(object value, double target)
        {
            double number = 0.0;
            try
            {
                number = (double) value;
            }
            catch (Exception)
            {
            }
            return this.PS(number, target);
        }

        /// <summary>
        /// Equality within an open band of 0.001 on either side: PS(5.0005, 5.0) is true and
        /// PS(5.002, 5.0) is false.
        /// </summary>
        protected bool PS(double value, double target)
        {
            if (value > (target - 0.001))
            {
                return (value < (target + 0.001));
            }
            return false;
        }

        /// <summary>
        /// Strict comparison that first rules out near-equality. QS(4.9995, 5.0) is false because
        /// PS treats the two as equal, while QS(4.99, 5.0) is true. RS mirrors this for
        /// greater-than, and SS is greater-or-equal with the same tolerance.
        /// </summary>
        protected bool QS(double value, double target)
        {
            return (!this.PS(value, target) && (value < target));
        }

        protected bool RS(double value, double target)
        {
            return (!this.PS(value, target) && (value > target));
        }

        protected bool SS(double value, double target)
        {
            return (this.PS(value, target) || (value > target));
        }

        /// <summary>
        /// Removes four fixed substrings from the cell text and returns the rest only if it then
        /// parses as an Int32. The text itself is returned, so leading zeros survive. A null cell,
        /// empty text or anything non-numeric gives an empty string.
        /// </summary>
        protected string TS(DataRow row, string column)
        {
            try
            {
                string text = row[column].ToString();
                text = text.Replace(BID.B(0xFEFDD), "");
                text = text.Replace(BID.B(0xFEFE0), "");
                text = text.Replace(BID.B(0xFEC73), "");
                text = text.Replace(BID.B(0xFEC70), "");
                Convert.ToInt32(text);
                return text;
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Requires exactly six characters alternating letter and numeric, starting with a letter,
        /// so A1B2C3 passes while 1A2B3C and A1B2C fail. Any Unicode letter or numeric character
        /// counts, case is not checked, and code must not be null.
        /// </summary>
        protected bool US(string code)
        {
            if (code.Length != 6)
            {
                return false;
            }
            char[] chars = code.ToCharArray();
            if (!char.IsLetter(chars[0]))
            {
                return false;
            }
            if (!char.IsNumber(chars[1]))
            {
                return false;
            }
            if (!char.IsLetter(chars[2]))
            {
                return false;
            }
            if (!char.IsNumber(chars[3]))
            {
                return false;
            }
            if (!char.IsLetter(chars[4]))
            {
                return false;
            }
            if (!char.IsNumber(chars[5]))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a six-character code's first character against the letters listed for the value
        /// of N.NC, testing one fixed value at a time; two of those values both allow X. Only
        /// upper-case letters match. A null N.NC, a code of another length or an unlisted value all
        /// give false.
        /// </summary>
        protected bool VS(string code)
        {
            if (code.Length != 6)
            {
                return false;
            }
            char[] chars = code.ToCharArray();
            string province = this.N.NC;
            if (province == null)
            {
                return false;
            }
            if (province == BID.B(0xFEF65))
            {
                return (chars[0] == 'K') || (chars[0] == 'L') || (chars[0] == 'M') || (chars[0] == 'N') || (chars[0] == 'P');
            }
            if (province == BID.B(0xFEC80))
            {
                return (chars[0] == 'A');
            }
            if (province == BID.B(0xFEFE3))
            {
                return (chars[0] == 'B');
            }
            if (province == BID.B(0xFEFE8))
            {
                return (chars[0] == 'C');
            }
            if (province == BID.B(0xFEFED))
            {
                return (chars[0] == 'E');
            }
            if (province == BID.B(0xFEDD1))
            {
                return (chars[0] == 'G') || (chars[0] == 'H') || (chars[0] == 'J');
            }
            if (province == BID.B(0xFED5B))
            {
                return (chars[0] == 'R');
            }
            if (province == BID.B(0xFEFF2))
            {
                return (chars[0] == 'S');
            }
            if (province == BID.B(0xFEFF7))
            {
                return (chars[0] == 'T');
            }
            if (province == BID.B(0xFEFFC))
            {
                return (chars[0] == 'V');
            }
            if ((province == BID.B(0xFF001)) || (province == BID.B(0xFEC7B)))
            {
                return (chars[0] == 'X');
            }
            if (province == BID.B(0xFEC85))
            {
                return (chars[0] == 'Y');
            }
            return false;
        }

        /// <summary>
        /// Day count of the year given by ZGD.B: 366 when DateTime.IsLeapYear reports a leap year,
        /// otherwise 365.
        /// </summary>
        public static int WS
        {
            get
            {
                if (DateTime.IsLeapYear(ZGD.B))
                {
                    return 366;
                }
                return 365;
            }
        }

        /// <summary>
        /// True when any of five fields of V is non-zero beyond the 0.001 tolerance of LS.
        /// </summary>
        public bool YS
        {
            get
            {
                return (this.LS(this.V.CB) || this.LS(this.V.GB) || this.LS(this.V.IB) || this.LS(this.V.KB) || this.LS(this.V.NB));
            }
        }

        public string ZS(string key)
        {
            return this.N.OC(key);
        }

        /// <summary>
        /// True when at least two rows hold a value that LS counts as non-zero, and the loop stops
        /// as soon as the count reaches two. A missing table or one with fewer than two rows gives
        /// false. A cell that neither casts nor converts to double ends the check with false, even
        /// if earlier rows already counted.
        /// </summary>
        protected bool AT(string tableName, string column)
        {
            DataTable dt = this.N.ND(tableName);
            if (dt == null)
            {
                return false;
            }
            if (dt.Rows.Count <= 1)
            {
                return false;
            }
            int count = 0;
            int index = 0;
            while ((index < dt.Rows.Count) && (count <= 1))
            {
                try
                {
                    if (this.LS((double) dt.Rows[index][column]))
                    {
                        count++;
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        if (this.LS(Convert.ToDouble(dt.Rows[index][column])))
                        {
                            count++;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                index++;
            }
            return (count > 1);
        }

        protected double BT(string tableName, string column)
        {
            return this.BT(this.N.ND(tableName), column);
        }

        public abstract string OO();
        /// <summary>
        /// Subclasses must supply the parameterless OO. This overload ignores both arguments and
        /// returns that result unless a subclass overrides it too.
        /// </summary>
        public virtual string OO(string first, string second)
        {
            return this.OO();
        }
    }
}
