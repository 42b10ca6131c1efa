/*
 * Provides the shared helpers that a family of return forms uses to read, total, write and flag
 * values in the DataTables behind the current return, plus the NO routine that derives many flag
 * and amount fields before later steps read them. The totalling helpers walk every row. Each first
 * tries a direct unboxing cast, then falls back to Convert, and silently drops values that fail
 * both. Writers and flag readers swallow exceptions, so a missing table, row or column gives a
 * no-op or false rather than an error. Most members share N as the data source, O as the current
 * row index, XO as the form identifier and CB as the record that NO fills. The date helpers QT and
 * RT check yyyyMMdd strings, and RT collects its findings into a caller-supplied message list.
 */
namespace A
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using static ZenleRex.TaxEngine.TaxDataRep;

    public abstract partial class SPC : RPC
    {
        /// <summary>
        /// Sums a column over all rows, and a null table gives 0. Example: cells holding 1.5
        /// (double), 2 (int) and "3" (string) give 1.5 + 2 + 3 = 6.5. A cell such as "abc" fails
        /// both attempts and adds nothing. A column name the table lacks makes every row throw, so
        /// the total stays 0.
        /// </summary>
        protected double BT(DataTable table, string column)
        {
            if (table == null)
            {
                return 0;
            }
            double total = 0;
            for (int row = 0; row < table.Rows.Count; row++)
            {
                try
                {
                    // DBNull cells are skipped here without an exception, so they never reach the
                    // Convert fallback.
                    if (!table.Rows[row].IsNull(table.Columns[column]))
                    {
                        // Unboxing to double works only when the cell really holds a double. A
                        // boxed int or decimal throws InvalidCastException, which sends that row
                        // to the Convert path below.
                        total += (double)table.Rows[row][column];
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        // Second chance for non-double cells. If Convert also fails, the row is
                        // skipped silently and the total keeps what earlier rows added.
                        total += Convert.ToDouble(table.Rows[row][column]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Integer version of the column sum. The unbox works only for boxed ints. Other numeric
        /// types go through Convert.ToInt32, which rounds half to even, so 2.7 adds 3 and 2.5 adds
        /// 2. A value outside the int range throws OverflowException there and is skipped.
        /// </summary>
        protected int CT(DataTable table, string column)
        {
            if (table == null)
            {
                return 0;
            }
            int total = 0;
            for (int row = 0; row < table.Rows.Count; row++)
            {
                try
                {
                    if (!table.Rows[row].IsNull(table.Columns[column]))
                    {
                        total += (int)table.Rows[row][column];
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        total += Convert.ToInt32(table.Rows[row][column]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Returns the largest integer in the column, but the running maximum starts at 0. An empty
        /// or null table gives 0, and so does a column of only negatives. Example: -5, 3 and "7"
        /// give 7 (the string through Convert), while -5 and -2 give 0.
        /// </summary>
        protected int DT(DataTable table, string column)
        {
            if (table == null)
            {
                return 0;
            }
            int max = 0;
            for (int row = 0; row < table.Rows.Count; row++)
            {
                try
                {
                    // The cast in the second half of the condition throws for non-int cells. That
                    // moves the row into the Convert path, which repeats the comparison on the
                    // converted value.
                    if (!table.Rows[row].IsNull(table.Columns[column]) && (((int)table.Rows[row][column]) > max))
                    {
                        max = (int)table.Rows[row][column];
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        int value = Convert.ToInt32(table.Rows[row][column]);
                        if (value > max)
                        {
                            max = value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// Same summation rules as the DataTable overload, but the table comes from ND(tableName)
        /// on the ZGD that RGD.ZB(key) returns. If ND gives null, the result is 0.
        /// </summary>
        protected double BT(int key, string tableName, string column)
        {
            double total = 0;
            ZGD data = RGD.ZB(key);
            DataTable table = data.ND(tableName);
            if (table == null)
            {
                return 0;
            }
            for (int row = 0; row < table.Rows.Count; row++)
            {
                try
                {
                    if (!table.Rows[row].IsNull(table.Columns[column]))
                    {
                        total += (double)table.Rows[row][column];
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        total += Convert.ToDouble(table.Rows[row][column]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Passes the name straight to N.RE and returns its result unchanged.
        /// </summary>
        protected double ET(string name)
        {
            return this.N.RE(name);
        }

        protected DataRowCollection FT(string tableName)
        {
            // Reads TAX_PAYER from row O of FORM_T1 before the lookup. If that table lacks row O,
            // or the value can't convert to int, this line throws and FT returns nothing.
            Convert.ToInt32(this.N.ND("FORM_T1").Rows[this.O]["TAX_PAYER"]);
            // A table that ND doesn't return gives null rather than an empty collection, so
            // callers must check for null before iterating.
            DataTable table = this.N.ND(tableName);
            if (table == null)
            {
                return null;
            }
            return table.Rows;
        }

        /// <summary>
        /// The GT overloads write a double into one cell: row O unless a row is passed, and the
        /// DataTable converts it to the column's type. Any exception is swallowed, including a null
        /// table, a missing column, a row out of range or a failed conversion, and the cell is then
        /// left as it was.
        /// </summary>
        protected void GT(DataTable table, string column, double value)
        {
            try
            {
                table.Rows[this.O][column] = value;
            }
            catch (Exception)
            {
            }
        }

        protected void GT(string tableName, string column, double value)
        {
            try
            {
                this.N.ND(tableName).Rows[this.O][column] = value;
            }
            catch (Exception)
            {
            }
        }

        protected void GT(string tableName, string column, int row, double value)
        {
            try
            {
                this.N.ND(tableName).Rows[row][column] = value;
            }
            catch (Exception)
            {
            }
        }

        protected void GT(DataTable table, string column, int row, double value)
        {
            try
            {
                table.Rows[row][column] = value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Subtracts the deduction but never returns below 0. Example: 100 and 30 give 70, while 30
        /// and 100 give 0. A NaN difference fails the &lt; 0 test and is returned as NaN.
        /// </summary>
        protected double HT(double value, double deduction)
        {
            double difference = value - deduction;
            if (!(difference < 0))
            {
                return difference;
            }
            return 0;
        }

        protected double IT(double amount, double rate)
        {
            // The amount is rounded to cents before it is multiplied, and the product is rounded
            // again with halves away from zero. Example: 200.004 at rate 0.075 becomes 200.00 ×
            // 0.075 = 15.00.
            double product = Math.Round(amount, 2, MidpointRounding.AwayFromZero) * rate;
            return Math.Round(product, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// True when the INCORPOR_FLAG that JS reads from CB is "T", or when U.GB is exactly "EIC"
        /// or "CIC". The comparisons are case-sensitive.
        /// </summary>
        public bool JT
        {
            get
            {
                if (JS(this.CB, "INCORPOR_FLAG").Equals("T"))
                {
                    return true;
                }
                if (!this.U.GB.Equals("EIC"))
                {
                    return this.U.GB.Equals("CIC");
                }
                return true;
            }
        }

        /// <summary>
        /// Row-level flag test. "Y" and "YES" match in any case, and so does a value equal to the
        /// column name (compared case-sensitively). Unlike the string-based overloads, "T" is false
        /// here. A DBNull cell, a missing column or any other exception gives false.
        /// </summary>
        protected bool KT(DataRow row, string column)
        {
            try
            {
                if (row.IsNull(column))
                {
                    return false;
                }
                string value = row[column].ToString();
                if (value.ToUpper().Equals("Y"))
                {
                    return true;
                }
                if (value.ToUpper().Equals("YES"))
                {
                    return true;
                }
                if (value.Equals(column))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Reads the value through JS. It is true only for exactly "Y", "T" or the column name
        /// itself, so "y" or "yes" is false. If JS returns null, Equals throws and the result is
        /// false.
        /// </summary>
        protected bool KT(string tableName, string column)
        {
            try
            {
                string value = this.JS(tableName, column);
                if (value.Equals("Y"))
                {
                    return true;
                }
                if (value.Equals("T"))
                {
                    return true;
                }
                if (value.Equals(column))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Looks only at the first row, so an empty or null table ends in a caught exception and
        /// false.
        /// </summary>
        protected bool KT(DataTable table, string column)
        {
            try
            {
                return this.KT(table.Rows[0], column);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Same "Y" / "T" / column-name rule as the two-argument string overload, but it reads the
        /// given row through JS.
        /// </summary>
        protected bool KT(string tableName, string column, int row)
        {
            try
            {
                string value = this.JS(tableName, column, row);
                if (value.Equals("Y"))
                {
                    return true;
                }
                if (value.Equals("T"))
                {
                    return true;
                }
                if (value.Equals(column))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Same matching rule, with the value taken from N.SE for the given key.
        /// </summary>
        protected bool KT(int key, string tableName, string column)
        {
            try
            {
                string value = this.N.SE(key, tableName, column);
                if (value.Equals("Y"))
                {
                    return true;
                }
                if (value.Equals("T"))
                {
                    return true;
                }
                if (value.Equals(column))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        protected double LT(object value)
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
        /// Derives CB.PB as 0, 1 or 2. It is reset first so an earlier run's value never survives.
        /// Value 1 is possible only when XO is "T1O155", and value 2 only for other forms. Both
        /// also need the LINE_473 amount on T1WS2 not to be greater than 0.
        /// </summary>
        protected void MT()
        {
            bool isSpecialForm = this.XO.Equals("T1O155");
            this.CB.PB = 0;
            bool hasLineAmount = (this.IS("T1WS2", "LINE_473") > 0);
            if (isSpecialForm)
            {
                // For "T1O155", PB becomes 1 when CS() is at least 70, NS holds for the
                // MAXIMUM_PENSION_EARNINGS total and LS holds for the CPP_EARNINGS total. Without
                // the age test, the same pair plus LS on the T1WA_STEP3 YMPEE total also gives 1.
                if (!hasLineAmount && ((this.CS() >= 70) && (this.NS(this.BT("T1_YMPE", "MAXIMUM_PENSION_EARNINGS")) && this.LS(this.BT("T1_YMPE", "CPP_EARNINGS")))))
                {
                    this.CB.PB = 1;
                }
                else if ((!hasLineAmount && (this.NS(this.BT("T1_YMPE", "MAXIMUM_PENSION_EARNINGS")) && this.LS(this.BT("T1_YMPE", "CPP_EARNINGS")))) && this.LS(this.BT("T1WA_STEP3", "YMPEE")))
                {
                    this.CB.PB = 1;
                }
            }
            else if (!hasLineAmount && ((this.CS() >= 70) && (this.LS(this.BT("T1_YMPE", "MAXIMUM_PENSION_EARNINGS")) && this.NS(this.BT("T1_YMPE", "CPP_EARNINGS")))))
            {
                this.CB.PB = 2;
            }
            else if ((!hasLineAmount && (this.LS(this.BT("T1_YMPE", "MAXIMUM_PENSION_EARNINGS")) && this.NS(this.BT("T1_YMPE", "CPP_EARNINGS")))) && this.LS(this.BT("T1WA_STEP3", "YMPEE")))
            {
                this.CB.PB = 2;
            }
        }

        /// <summary>
        /// Returns 1 or 0, and NO copies it into CB.JB. For XO "PROP" it follows the ETHICA_FLAG
        /// test on Y alone. Otherwise it needs a non-empty PARENT_NAME, PARENT_DATE or SS_DATE.
        /// Even then, the result is 0 when CB.FB is 1 and XO is "T1O150" or "T1O150-W". Any
        /// exception gives 0.
        /// </summary>
        protected int NT
        {
            get
            {
                try
                {
                    if (this.XO.Equals("PROP"))
                    {
                        if (this.KT(this.Y, "ETHICA_FLAG"))
                        {
                            return 1;
                        }
                        return 0;
                    }
                    if ((this.JS(this.Y, "PARENT_NAME").Length != 0) || (this.JS(this.Y, "PARENT_DATE").Length != 0) || (this.JS(this.Y, "SS_DATE").Length != 0))
                    {
                        if ((this.CB.FB != 1) || (!this.XO.Equals("T1O150") && !this.XO.Equals("T1O150-W")))
                        {
                            return 1;
                        }
                        return 0;
                    }
                    return 0;
                }
                catch (Exception)
                {
                }
                return 0;
            }
        }

        /// <summary>
        /// Calling this on a class that doesn't override it always throws.
        /// </summary>
        public virtual void HO(string A, BHD B, bool C)
        {
            throw new Exception(" Garbage error object dispose 1!!!");
        }

        /// <summary>
        /// Runs a fixed sequence of derivations. Later steps read values that earlier ones wrote,
        /// such as CB.JB from NT and the CEB snapshot taken before its pairs change, so reordering
        /// steps changes results.
        /// </summary>
        public void NO()
        {
            bool isSpecialForm = this.XO.Equals("T1O155");
            // The int cast truncates, so a LINE_539 of 0.7 counts as zero and clears the amounts
            // below. AMT_600 is cleared only when LINE_260 and the ELIGIBLE_PENRECIPIENT total
            // also truncate to 0.
            if ((int)this.IS("T1WAGERL2", "LINE_539") == 0)
            {
                this.GT("T1WAGERL2", "AMT_559_2", 0.0);
                this.GT("T1WAGERL2", "CALC_1600_CAP", 0.0);
                this.GT("T1WAGERL2", "CALC_CAP_40PC", 0.0);
                if (((int)this.IS("T1WAGERL1A", "LINE_260") == 0) && ((int)this.BT("T1_YMPE", "ELIGIBLE_PENRECIPIENT") == 0))
                {
                    this.GT("T1WAGERL2", "AMT_600", 0.0);
                }
                this.GT("T1WAGERL2", "AMT_RDUCT_BEFORE2023", 0.0);
            }
            if (this.JT && this.MS(this.IS("T1WAGERL2A", "BUSINESS_DAY")))
            {
                if (this.OS(this.IS("T1WAGERL2A", "RDUCT_540")))
                {
                    this.GT("T1WAGERL2A", "RDUCT_540", 1.0);
                }
            }
            // The XO value picks which T2S19 column may receive 1.0. For "LINE_540_ARM" it is
            // LINE_790, driven by CAPUAL_GAIN_FOOTP or BUSINESS_DAY. For other forms it is
            // RDUCT_540, driven by the T2S19 BUSINESS_DAY or the T1WAGERL2A one.
            if (this.XO.Equals("LINE_540_ARM"))
            {
                if (this.JT && ((this.MS(this.IS("T2S19", "CAPUAL_GAIN_FOOTP")) || this.MS(this.IS("T1WAGERL2A", "BUSINESS_DAY"))) && this.OS(this.IS("T2S19", "LINE_790"))))
                {
                    this.GT("T2S19", "LINE_790", 1.0);
                }
            }
            else if (this.JT && ((this.MS(this.IS("T2S19", "BUSINESS_DAY")) || this.MS(this.IS("T1WAGERL2A", "BUSINESS_DAY"))) && this.OS(this.IS("T2S19", "RDUCT_540"))))
            {
                this.GT("T2S19", "RDUCT_540", 1.0);
            }
            // CB.YB is rebuilt from the T1WAISR amounts only when every test in this chain holds,
            // including NS on CB.YB and CB.CC themselves. Otherwise YB keeps whatever value it
            // already had.
            if (this.LS(this.S.J) && this.NS(this.V.D) && (this.NS(this.V.G) && this.NS(this.V.H)) && (this.NS(this.V.J) && this.NS(this.V.I)) && (this.NS(this.V.M) && this.NS(this.V.X)) && (this.NS(this.CB.YB) && this.NS(this.CB.CC)))
            {
                double amount = 0;
                if (this.LS(this.BT("BDB", "QUAL_PROF_INC")))
                {
                    amount += this.IS("T1WAISR", "AMOUNT604");
                }
                if (this.LS(this.BT("T2E", "L_TOTAL_LINE4_6")))
                {
                    amount += this.IS("T1WAISR", "AMOUNT598");
                }
                this.CB.YB = amount;
            }
            if (this.JT && (this.KT("T185", "CSHELTER96B") && this.OS(this.IS("T185", "DIVID71"))))
            {
                this.GT("T185", "DIVID71", 1.0);
            }
            // The casts truncate toward zero. Example: V.R = -0.5 becomes 0, so it does not
            // satisfy the < 0 test.
            if (this.OS(this.IS("T1WAGERL2", "WEXIT_FLAG")) && (((int)this.V.R < 0) || ((((int)this.V.KB < 0 && this.CB.U > 0) || ((int)this.IS("TCP", "CAPITAL_YEARS_LOSSES")) > 0))))
            {
                this.GT("T1WAGERL2", "WEXIT_FLAG", 1.0D);
            }
            if (((int)this.V.T < 0) || (this.MS(this.V.VB) && this.OS(this.V.T)))
            {
                if (this.OS(this.IS("T1WAGERL2", "AGILEEXIT_FLAG")))
                {
                    this.GT("T1WAGERL2", "AGILEEXIT_FLAG", 1.0);
                }
            }
            if (this.MS(this.P.S) || this.MS(this.P.AB - (this.P.FB + this.P.JB)))
            {
                if (this.OS(this.IS("T1WAGERL2", "EZY_FILEXIT_FLAG")))
                {
                    this.GT("T1WAGERL2", "EZY_FILEXIT_FLAG", 1.0);
                }
                if (this.OS(this.IS("T1WAGERL2", "EZY_PROVEXIT_FLAG")))
                {
                    this.GT("T1WAGERL2", "EZY_PROVEXIT_FLAG", 1.0);
                }
            }
            if (this.MS(this.P.V) && this.OS(this.IS("T1WAGERL2", "EZY_PROVEXIT_FLAG")))
            {
                this.GT("T1WAGERL2", "EZY_PROVEXIT_FLAG", 1.0);
            }
            // Each operand is truncated separately, and the FB + JB sum is truncated only after
            // adding. Example: V = 0.6, AB = 0.6 and FB + JB = 0 give 0 + 0 - 0 = 0, so the flag
            // is not set.
            if (this.OS(this.IS("T1WAGERL2", "EZY_PROVEXIT_FLAG")) && (((int)this.P.V + (int)this.P.AB - (int)(this.P.FB + this.P.JB)) > 0))
            {
                this.GT("T1WAGERL2", "EZY_PROVEXIT_FLAG", 1.0);
            }
            if (this.OS(this.IS("T1WAGERL2", "LINE_539")) && (this.OS(this.IS("T1WAGERL2", "EZY_FILEXIT_FLAG")) && (((int)this.P.AB - (int)(this.P.FB + this.P.JB)) > 0)))
            {
                this.GT("T1WAGERL2", "EZY_FILEXIT_FLAG", 1.0);
            }
            // The as-cast gives null when row O isn't a CEB, and then the whole block is skipped.
            CEB ceb = this.TPY.B(this.N.KD).Rows[this.O] as CEB;
            if (ceb != null)
            {
                // The twelve copies save the six pairs K/T, FB/OB, YB/GC, VC/JD, WD/FE and NE/WE
                // into their shadow fields. They run first, so the shadows hold the values from
                // before the adjustments below.
                ceb.L = ceb.K;
                ceb.U = ceb.T;
                ceb.GB = ceb.FB;
                ceb.PB = ceb.OB;
                ceb.ZB = ceb.YB;
                ceb.HC = ceb.GC;
                ceb.WC = ceb.VC;
                ceb.KD = ceb.JD;
                ceb.XD = ceb.WD;
                ceb.GE = ceb.FE;
                ceb.OE = ceb.NE;
                ceb.XE = ceb.WE;
                // First pass per pair: when the first member is at least 1 and OS holds for the
                // second, the second becomes 1.
                if ((ceb.K >= 1) && this.OS(ceb.T))
                {
                    ceb.T = 1;
                }
                if ((ceb.FB >= 1) && this.OS(ceb.OB))
                {
                    ceb.OB = 1;
                }
                if ((ceb.YB >= 1) && this.OS(ceb.GC))
                {
                    ceb.GC = 1;
                }
                if ((ceb.VC >= 1) && this.OS(ceb.JD))
                {
                    ceb.JD = 1;
                }
                if ((ceb.WD >= 1) && this.OS(ceb.FE))
                {
                    ceb.FE = 1;
                }
                if ((ceb.NE >= 1) && this.OS(ceb.WE))
                {
                    ceb.WE = 1;
                }
                // Second pass per pair: when OS holds for the first member and MS for the second,
                // the first becomes 1. It sees the values the first pass may have just written.
                if (this.OS(ceb.K) && this.MS(ceb.T))
                {
                    ceb.K = 1;
                }
                if (this.OS(ceb.FB) && this.MS(ceb.OB))
                {
                    ceb.FB = 1;
                }
                if (this.OS(ceb.YB) && this.MS(ceb.GC))
                {
                    ceb.YB = 1;
                }
                if (this.OS(ceb.VC) && this.MS(ceb.JD))
                {
                    ceb.VC = 1;
                }
                if (this.OS(ceb.WD) && this.MS(ceb.FE))
                {
                    ceb.WD = 1;
                }
                if (this.OS(ceb.NE) && this.MS(ceb.WE))
                {
                    ceb.NE = 1;
                }
            }
            // Keeps TOTAL_CRDT and CRDT_TOTAL consistent, judged by truncated values. Whichever is
            // zero while the other is not gets 1.0. Example: TOTAL_CRDT 0 and CRDT_TOTAL 5 set
            // TOTAL_CRDT to 1. When both are zero or both are non-zero, nothing changes.
            if ((int)this.IS("CORPT2SCH50", "TOTAL_CRDT") == 0)
            {
                if ((int)this.IS("CORPT2SCH50", "CRDT_TOTAL") != 0)
                {
                    this.GT("CORPT2SCH50", "TOTAL_CRDT", 1.0);
                }
            }
            else if (((int)this.IS("CORPT2SCH50", "TOTAL_CRDT") != 0) && ((int)this.IS("CORPT2SCH50", "CRDT_TOTAL") == 0))
            {
                this.GT("CORPT2SCH50", "CRDT_TOTAL", 1.0);
            }
            if (this.JS(this.CB, "INCORPOR_FLAG").Equals("T"))
            {
                this.CB.V = 1;
            }
            else
            {
                this.CB.V = 0;
            }
            // CB.XB is reset and then accumulated. It takes 15 % of BC_TRESIDENCE (1000 adds 150),
            // AMT_645, GST_HST, both T2J column totals, and V.I less ESTIMATED_TAX floored at 0 by
            // HT.
            this.CB.XB = 0;
            if (this.LS(this.IS("T1SCH7", "BC_TRESIDENCE")))
            {
                this.CB.XB += this.IS("T1SCH7", "BC_TRESIDENCE") * 0.15;
            }
            this.CB.XB += this.IS("T1SCTP", "AMT_645");
            this.CB.XB += this.IS("T1SCGST_HST", "GST_HST");
            this.CB.XB += this.BT("T2J", "YMPEE");
            this.CB.XB += this.BT("T2J", "L_TOTAL_LINE4_6");
            if (this.LS(this.V.I))
            {
                this.CB.XB += this.HT(this.V.I, this.IS("T1011", "ESTIMATED_TAX"));
            }
            // Builds three slots (FS fifth argument 0, 1 and 2) in matching pairs. OB/PB, QB/RB
            // and SB/TB use the CDB, NSA_DATA, T1SPG_CPPREQ and T1SPR_QPP lookups, adding the
            // untagged ("") or "T" FS sums to a base field.
            TCB contributions = this.SPY.B(this.N.KD).Rows[this.O] as TCB;
            contributions.OB = (((contributions.GB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "", 0)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "", 0)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "", 0)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "", 0);
            contributions.PB = (((contributions.HB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "T", 0)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "T", 0)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "T", 0)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "T", 0);
            // When NS holds for the "T" sum, the untagged sum is zeroed. When the untagged sum
            // then truncates to 0, the "T" sum is zeroed too, so the pair ends up both set or both
            // cleared by these rules.
            if (this.NS(contributions.PB))
            {
                contributions.OB = 0;
            }
            if ((int)contributions.OB == 0)
            {
                contributions.PB = 0;
            }
            contributions.QB = (((contributions.JB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "", 1)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "", 1)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "", 1)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "", 1);
            contributions.RB = (((contributions.KB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "T", 1)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "T", 1)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "T", 1)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "T", 1);
            if (this.NS(contributions.RB))
            {
                contributions.QB = 0;
            }
            if ((int)contributions.QB == 0)
            {
                contributions.RB = 0;
            }
            contributions.SB = (((contributions.MB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "", 2)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "", 2)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "", 2)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "", 2);
            contributions.TB = (((contributions.NB + this.FS(this.OPY.B(this.N.KD), "CDB", "LINE020_CPP_NOENH", "T", 2)) + this.FS(this.OPY.B(this.N.KD), "NSA_DATA", "LINE020_CPP_NOENH", "T", 2)) + this.FS(this.PPY.B(this.N.KD), "T1SPG_CPPREQ", "CPP_EARNINGS", "T", 2)) + this.FS(this.RPY.B(this.N.KD), "T1SPR_QPP", "ELIGIBLE_PENRECIPIENT", "T", 2);
            if (this.NS(contributions.TB))
            {
                contributions.SB = 0;
            }
            if ((int)contributions.SB == 0)
            {
                contributions.TB = 0;
            }
            // WB adds the three untagged sums after truncating each to int, while XB adds the "T"
            // sums without truncation. Example: 1.6 + 1.6 + 1.6 gives WB = 3.
            contributions.WB = ((int)contributions.OB + (int)contributions.QB) + (int)contributions.SB;
            contributions.XB = (contributions.PB + contributions.RB) + contributions.TB;
            // The same three-slot pattern repeats for the CCB LINE020_CPP lookups into IC/JC,
            // KC/LC and MC/NC, with totals in ZB (truncated) and YB (not truncated).
            contributions.IC = contributions.CC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "", 0);
            contributions.JC = contributions.DC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "T", 0);
            if (this.NS(contributions.JC))
            {
                contributions.IC = 0;
            }
            if ((int)contributions.IC == 0)
            {
                contributions.JC = 0;
            }
            contributions.KC = contributions.EC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "", 1);
            contributions.LC = contributions.FC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "T", 1);
            if (this.NS(contributions.LC))
            {
                contributions.KC = 0;
            }
            if ((int)contributions.KC == 0)
            {
                contributions.LC = 0;
            }
            contributions.MC = contributions.GC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "", 2);
            contributions.NC = contributions.HC + this.FS(this.OPY.B(this.N.KD), "CCB", "LINE020_CPP", "T", 2);
            if (this.NS(contributions.NC))
            {
                contributions.MC = 0;
            }
            if ((int)contributions.MC == 0)
            {
                contributions.NC = 0;
            }
            contributions.ZB = ((int)contributions.IC + (int)contributions.KC) + (int)contributions.MC;
            contributions.YB = (contributions.JC + contributions.LC) + contributions.NC;
            // NT must be evaluated before CB.F and the later fields, because those don't feed back
            // into it.
            this.CB.JB = this.NT;
            this.CB.F = 0;
            // Nothing guards this read. If BDB is missing or has no rows, the exception leaves NO
            // before any of the remaining fields are set.
            DataTable enrolmentTable = this.N.ND("BDB");
            string enrolled = enrolmentTable.Rows[0]["CURRENT_ENROLED"].ToString();
            // CB.F gets the sum of the four column totals only when OS does not hold for V.J and
            // at least one of these holds: CS() is 65 or more, N.BC is set, or CURRENT_ENROLED is
            // exactly "Y".
            if (!this.OS(this.V.J) && ((this.CS() >= 65) || (this.N.BC || enrolled.Equals("Y"))))
            {
                this.CB.F = ((this.BT("T2E", "CCB") + this.BT("T1F", "ADJ_SKYMPER")) + this.BT("BDB", "CPP_EARNINGS")) + this.BT("BDB", "YMPEE");
            }
            if (this.CS() >= 65)
            {
                if (this.NS(this.V.G))
                {
                    this.CB.O = 7;
                }
                else
                {
                    this.CB.O = 0;
                }
            }
            else
            {
                this.CB.O = 0;
            }
            // When NS holds for P.M, eleven T2BSCH101 and SPN values are zeroed through N.AE. The
            // SPN ones are passed as double and the rest as int.
            if (this.NS(this.P.M))
            {
                this.N.AE("T2BSCH101", "EXPLORATION", 0);
                this.N.AE("SPN", "INT_FLOW", 0.0);
                this.N.AE("T2BSCH101", "SPCIAL1", 0);
                this.N.AE("T2BSCH101", "TAXABLE1", 0);
                this.N.AE("SPN", "AMT_2100", 0.0);
                this.N.AE("SPN", "AMT_2101", 0.0);
                this.N.AE("T2BSCH101", "AMT_1300", 0);
                this.N.AE("T2BSCH101", "AMT_1350", 0);
                this.N.AE("T2BSCH101", "SPENDITURE", 0);
                this.N.AE("T2BSCH101", "STATUS_1550", 0);
                this.N.AE("T2BSCH101", "AMT_1900", 0);
            }
            // NB is cleared, then copied from Q.RB for "T1O155" or when the
            // MAXIMUM_PENSION_EARNINGS total passes LS. MB is zeroed only in that case.
            this.CB.NB = 0;
            if (isSpecialForm || this.LS(this.BT("T1_YMPE", "MAXIMUM_PENSION_EARNINGS")))
            {
                this.CB.NB = this.Q.RB;
                this.CB.MB = 0;
            }
            // Q.SB ends up in exactly one of QB and RB. It goes to RB for "T1O155" when LS holds
            // for it, and to QB in every other case.
            this.CB.QB = this.Q.SB;
            this.CB.RB = 0;
            if (isSpecialForm && this.LS(this.Q.SB))
            {
                this.CB.RB = this.Q.SB;
                this.CB.QB = 0;
            }
            if (this.LS(this.P.D) && this.NS(this.P.C))
            {
                this.CB.Q = 7;
            }
            else
            {
                this.CB.Q = 0;
            }
            this.CB.N = 0;
            if (this.XO.Equals("T1O150-W") && (this.LS(this.Y.WB) && this.NS(this.Y.XB)))
            {
                this.CB.N = 7;
            }
            // For "T1O150", OPT_COV_FLAG "C" gives KB = 1 and an LB built from CHILD_SIN. The SIN
            // is left-padded with zeros to nine characters and prefixed with "A", so "12345"
            // becomes "A000012345". A value already longer than nine is kept whole. "E" gives KB =
            // 2, anything else gives 0, and LB is emptied in both cases.
            if (this.XO.Equals("T1O150"))
            {
                if (this.JS(this.Y, "OPT_COV_FLAG").Equals("C"))
                {
                    this.CB.KB = 1;
                    this.CB.LB = this.JS(this.Y, "CHILD_SIN");
                    while (this.CB.LB.Length < 9)
                    {
                        this.CB.LB = "0" + this.CB.LB;
                    }
                    this.CB.LB = "A" + this.CB.LB;
                }
                else if (this.JS(this.Y, "OPT_COV_FLAG").Equals("E"))
                {
                    this.CB.KB = 2;
                    this.CB.LB = "";
                }
                else
                {
                    this.CB.KB = 0;
                    this.CB.LB = "";
                }
                // S.KB is cleared only within the "T1O150" branch.
                if (this.NS(this.S.JB))
                {
                    this.S.KB = 0;
                }
            }
            this.CB.T = 0;
            if (this.XO.Equals("T1O190-W") && (this.JT && (this.LS(this.Y.EB) && this.NS(this.Y.JB))))
            {
                this.CB.T = 7;
            }
            this.CB.JC = this.BT("T2H", "YMPEE") + this.P.HB;
            // YC is computed only when MS holds for V.R and T1WAGERL1E exists. It walks
            // T1WAGERL1E's row count but reads entries from QPY.B(N.KD) by the same index. An
            // index the second collection lacks, or a row that isn't a BDB, throws and is skipped.
            this.CB.YC = 0;
            DataTable table = this.N.ND("T1WAGERL1E");
            if (this.MS(this.V.R) && (table != null))
            {
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    try
                    {
                        BDB entry = this.QPY.B(this.N.KD).Rows[row] as BDB;
                        if ((!entry.KD() && (entry.M.Length != 0)) || (((this.NS(entry.V) && this.NS(entry.W)) && (this.NS(entry.X) && this.NS(entry.Y))) && ((this.NS(entry.FB) && this.NS(entry.GB)) && (this.NS(entry.IB) && this.NS(entry.JB)))))
                        {
                            // Value 1 is written only while YC is still 0, but value 2 overwrites
                            // anything. So the result is 2 if any row meets the second test,
                            // otherwise 1 if any row meets the first, otherwise 0.
                            if (this.CB.YC == 0)
                            {
                                this.CB.YC = 1;
                            }
                        }
                        else if ((entry.KD() || (entry.M.Length == 0)) && (this.LS(entry.V) || (this.LS(entry.W) || (this.LS(entry.X) || (this.LS(entry.Y) || (this.LS(entry.FB) || (this.LS(entry.GB) || (this.LS(entry.IB) || this.LS(entry.JB)))))))))
                        {
                            this.CB.YC = 2;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns false unless a derived form overrides it. PT counts forms by this value and OT
        /// exposes it.
        /// </summary>
        public virtual bool PO
        {
            get
            {
                return false;
            }
        }

        public bool OT
        {
            get
            {
                return this.PO;
            }
        }

        /// <summary>
        /// Base answer for every row index is false. PT counts T1WAGERL1E rows through it.
        /// </summary>
        protected virtual bool QO(int A)
        {
            return false;
        }

        /// <summary>
        /// Counts qualifying items in a fixed order. First come the T1WAGERL1E rows passing QO.
        /// Then it counts forms whose PO is true: up to 24 T2ASCH10, 6 FORMT2F, 1 FORMT2D, TAD.RM
        /// T2ASCH11 and 3 FORMT2Z, with null forms skipped. Last, it adds one if the summary's YC,
        /// ZC or FD passes LS. A missing T1WAGERL1E table throws here.
        /// </summary>
        private int PT
        {
            get
            {
                int count = 0;
                SPC form;
                DataTable table = this.N.ND("T1WAGERL1E");
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    if (this.QO(row))
                    {
                        count++;
                    }
                }
                for (int index = 0; index < 24; index++)
                {
                    form = this.N.GF("T2ASCH10", index);
                    if ((form != null) && form.PO)
                    {
                        count++;
                    }
                }
                for (int index = 0; index < 6; index++)
                {
                    form = this.N.GF("FORMT2F", index);
                    if ((form != null) && form.PO)
                    {
                        count++;
                    }
                }
                form = this.N.GF("FORMT2D", 0);
                if ((form != null) && form.PO)
                {
                    count++;
                }
                for (int index = 0; index < TAD.RM; index++)
                {
                    form = this.N.GF("T2ASCH11", index);
                    if ((form != null) && form.PO)
                    {
                        count++;
                    }
                }
                for (int index = 0; index < 3; index++)
                {
                    form = this.N.GF("FORMT2Z", index);
                    if ((form != null) && form.PO)
                    {
                        count++;
                    }
                }
                NDB summary = this.VKY.B(this.N.KD).Rows[this.O] as NDB;
                if ((this.LS(summary.YC) || this.LS(summary.ZC)) || this.LS(summary.FD))
                {
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Validates by trying to build the date. For example, (2023, 2, 29) gives false and (2024,
        /// 2, 29) gives true.
        /// </summary>
        public bool QT(int year, int month, int day)
        {
            try
            {
                new DateTime(year, month, day);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects yyyyMMdd. Text shorter than eight characters makes Substring throw, so the
        /// result is false. Characters after the eighth are ignored, so "20240229xyz" is accepted.
        /// </summary>
        public bool QT(string date)
        {
            try
            {
                int year = Convert.ToInt32(date.Substring(0, 4));
                int month = Convert.ToInt32(date.Substring(4, 2));
                int day = Convert.ToInt32(date.Substring(6, 2));
                new DateTime(year, month, day);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one message per failed check to messages and returns nothing. A null startDate
        /// or endDate throws here.
        /// </summary>
        protected void RT(StringCollection messages, string startDate, string endDate, bool option, string context)
        {
            bool invalidLength = false;
            if (startDate.Length != 8)
            {
                messages.Add(QPC.I(OPC.LC, context));
                invalidLength = true;
            }
            if (endDate.Length != 8)
            {
                messages.Add(QPC.I(OPC.PC, context));
                invalidLength = true;
            }
            // A wrong length on either date skips every later check, so only the length messages
            // appear.
            if (!invalidLength)
            {
                int startYear = -1;
                int startMonth = -1;
                int startDay = -1;
                int endYear = -1;
                int endMonth = -1;
                int endDay = -1;
                // All six parts are parsed in one try. A failure in the start date leaves the end
                // parts at -1 as well, so both invalid-date messages below are added even when the
                // end text is correct.
                try
                {
                    startYear = Convert.ToInt32(startDate.Substring(0, 4));
                    startMonth = Convert.ToInt32(startDate.Substring(4, 2));
                    startDay = Convert.ToInt32(startDate.Substring(6, 2));
                    endYear = Convert.ToInt32(endDate.Substring(0, 4));
                    endMonth = Convert.ToInt32(endDate.Substring(4, 2));
                    endDay = Convert.ToInt32(endDate.Substring(6, 2));
                }
                catch (Exception)
                {
                }
                bool datesValid = true;
                DateTime start = DateTime.Now;
                DateTime end = DateTime.Now;
                try
                {
                    start = new DateTime(startYear, startMonth, startDay);
                }
                catch (Exception)
                {
                    messages.Add(QPC.I(OPC.NC, context));
                    datesValid = false;
                }
                try
                {
                    end = new DateTime(endYear, endMonth, endDay);
                }
                catch (Exception)
                {
                    messages.Add(QPC.I(OPC.OC, context));
                    datesValid = false;
                }
                // Equal dates also fail, because the end must be strictly after the start.
                if (datesValid && (end.CompareTo(start) <= 0))
                {
                    messages.Add(QPC.I(OPC.MC, context));
                }
                // Each year is checked against ZGD.B on its own: the start may be ZGD.B or the
                // year before, and the end may be ZGD.B or the year after. A start in the year
                // before paired with an end in the year after passes both checks but fails the
                // span check below. Unparsed years of -1 fail these checks too.
                if ((startYear != ZGD.B) && (startYear != (ZGD.B - 1)))
                {
                    messages.Add(QPC.I(OPC.AC, context));
                }
                if ((endYear != ZGD.B) && (endYear != (ZGD.B + 1)))
                {
                    messages.Add(QPC.I(OPC.DC, context));
                }
                if (((endYear - startYear) > 1) || ((endYear - startYear) < 0))
                {
                    messages.Add(QPC.I(OPC.CC, context));
                }
            }
        }

        /// <summary>
        /// Returns a new empty collection on each call unless a derived form overrides it. SO below
        /// behaves the same.
        /// </summary>
        protected virtual StringCollection RO
        {
            get
            {
                return new StringCollection();
            }
        }

        protected virtual StringCollection SO
        {
            get
            {
                return new StringCollection();
            }
        }

        /// <summary>
        /// True only when none of the 25 listed lines of T1WAGERL1J, read as "LINE_150", "LINE_101"
        /// and so on and truncated to int, passes LS. It returns false at the first line that does.
        /// A line whose read throws is treated as not passing.
        /// </summary>
        private bool ST
        {
            get
            {
                int[] lines = new int[] {
                    150, 101, 102, 104, 113, 114, 115, 116, 117, 119, 120, 121, 122, 125, 126, 127,
                    128, 129, 130, 135, 137, 139, 141, 143, 147
                };
                for (int index = 0; index < lines.GetLength(0); index++)
                {
                    try
                    {
                        if (this.LS((int)this.IS("T1WAGERL1J", "LINE_" + Convert.ToString(lines[index]))))
                        {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return true;
            }
        }
    }
}
