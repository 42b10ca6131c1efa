/*
 * Converts a table of report rows into one space-separated string of line codes and values, maps
 * two-letter province codes onto two enum types, and moves objects through XmlSerializer so that
 * single elements can be changed. RU walks the DataTable rows and reads each value through BT, IS,
 * KS, JS or KT, filtering through ZR, LS and OU. For editing XML, CV serializes an object to text,
 * BV parses that text into an XmlDocument, ZU sets or appends a child of the root, and AV
 * deserializes the result with a serializer for the original runtime type. The province lookup
 * dictionaries are built on first use and kept in ZHD.E and ZHD.F for later calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Text;
using System.Linq;
using Monitor = System.Threading.Monitor;
using System.Xml.Serialization;
using static ZenleRex.TaxEngine.TaxDataRep;
using System.Collections.Generic;
using ZenleRex.TaxEngine.CRAXML;
using ZenleRex.TaxEngine.ContextObjects;
using ZenleRex.TaxEngine.MRQXML;

namespace A
{
    public abstract partial class SPC : RPC
    {
        /// <summary>
        /// Appends one "code+value" entry per accepted row, separated by single spaces, and returns
        /// the joined string. Rows with an empty NoLigne are skipped, and so are rows whose
        /// TypeValeur matches none of the five cases. A continue inside the switch moves on to the
        /// next row.
        /// </summary>
        private string RU(DataTable table)
        {
            double amount;
            string text;
            int number;
            // Set to false once the first entry has been written, so a space goes before every
            // later entry but never before the first one.
            bool first = true;
            string result = "";
            int dotIndex;
            string answer;
            foreach (DataRow row in table.Rows)
            {
                if (row["NoLigne"].ToString().Length != 0)
                {
                    switch (row["TypeValeur"].ToString())
                    {
                        // Whole-amount format. The value comes from BT when TypeNombre is MONTANT
                        // and from IS otherwise.
                        case "06":
                            if (row["TypeNombre"].Equals("MONTANT"))
                            {
                                amount = this.BT(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            else
                            {
                                amount = this.IS(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            amount = Math.Round(amount, 2);
                            // The cast truncates toward zero, so an amount such as 0.75 counts as
                            // zero and the row is dropped.
                            if ((int)amount == 0)
                            {
                                continue;
                            }
                            // int.Parse throws on a CodeBaseLigne that is not numeric. When ZR
                            // returns false the row adds nothing.
                            if (!this.ZR(int.Parse(row["CodeBaseLigne"].ToString()))) continue;
                            if (!first)
                            {
                                result += " ";
                            }
                            else
                            {
                                first = false;
                            }
                            // The absolute value is truncated and the sign is added separately.
                            // For example, code "12" with -345.67 gives "12-345".
                            text = Convert.ToString((int)Math.Abs(amount));
                            result = result + row["CodeBaseLigne"].ToString() + (amount < 0.0 ? "-" : "") + text;
                            break;
                        // Two-decimal format written without a decimal point. The amount must pass
                        // LS, and an amount of 0.02 or less, negatives included, is kept only when
                        // OU accepts the code.
                        case "02":
                            if (row["TypeNombre"].Equals("MONTANT"))
                            {
                                amount = this.BT(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            else
                            {
                                amount = this.IS(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            amount = Math.Round(amount, 2);
                            if (!this.LS(amount))
                                continue;
                            if (!(amount > 0.02))
                            {
                                if (!this.OU(row["CodeBaseLigne"].ToString()))
                                    continue;
                            }
                            if (!this.ZR(int.Parse(row["CodeBaseLigne"].ToString()))) continue;
                            // The text of the absolute value is cut or padded to exactly two
                            // digits after the point. For example, 12.5 gives "12.5"; dotIndex is
                            // 2, so 5 is more than the length of 4, 4 is within it, and the text
                            // becomes "12.50". A value of 7 has no point and becomes "7.00".
                            text = Convert.ToString(Math.Abs(amount));
                            if (text.IndexOf(".") == -1)
                            {
                                text += ".00";
                            }
                            else
                            {
                                dotIndex = text.IndexOf(".");
                                if (dotIndex + 3 <= text.Length)
                                {
                                    text = text.Substring(0, dotIndex + 3);
                                }
                                else
                                {
                                    // Handles a single digit after the point by keeping it and
                                    // padding with one zero.
                                    if (dotIndex + 2 <= text.Length)
                                    {
                                        text = text.Substring(0, dotIndex + 2);
                                        text += "0";
                                    }
                                    else
                                    {
                                        text += ".00";
                                    }
                                }
                            }
                            text = text.Replace(".", "");
                            // Otherwise one leading zero is removed, so 0.45 becomes "045" and
                            // then "45", while 0.05 becomes "005" and then "05".
                            if (text.Equals("-0"))
                            {
                                text = "0";
                            }
                            else
                            {
                                if (text.StartsWith("0"))
                                {
                                    text = text.Substring(1, text.Length - 1);
                                }
                            }
                            if (!first)
                            {
                                result += " ";
                            }
                            else
                            {
                                first = false;
                            }
                            // The minus sign is taken from the original amount because the text
                            // was built from the absolute value.
                            result = result + row["CodeBaseLigne"].ToString() + (amount < 0.0 ? "-" : "") + text;
                            break;
                        // Integer format. With MONTANT the value from BT is truncated to int, and
                        // otherwise KS supplies it. A zero value is dropped before ZR is asked.
                        case "03":
                            if (row["TypeNombre"].Equals("MONTANT"))
                            {
                                number = (int)this.BT(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            else
                            {
                                number = this.KS(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            }
                            if (number == 0)
                                continue;
                            if (!this.ZR(int.Parse(row["CodeBaseLigne"].ToString()))) continue;
                            if (!first)
                            {
                                result += " ";
                            }
                            else
                            {
                                first = false;
                            }
                            // No sign handling is done here, so a negative number keeps its own
                            // minus sign from Convert.ToString.
                            text = Convert.ToString(number);
                            result = result + row["CodeBaseLigne"].ToString() + text;
                            break;
                        // Text format. The JS text is appended exactly as returned, and empty text
                        // is skipped. This branch does not consult ZR.
                        case "04":
                            text = this.JS(row["CodeRapport"].ToString(), row["NoLigne"].ToString());
                            if (text.Length == 0)
                            {
                                continue;
                            }
                            if (!first)
                            {
                                result += " ";
                            }
                            else
                            {
                                first = false;
                            }
                            result = result + row["CodeBaseLigne"].ToString() + text;
                            break;
                        // Flag format, used only when ZR accepts the code. If KT is true the entry
                        // is "1". Otherwise a JS answer of YES in any letter case gives "X", and
                        // any other answer writes nothing. KT is checked first, so "1" wins when
                        // both hold.
                        case "05":
                            if (this.ZR(int.Parse(row["CodeBaseLigne"].ToString())))
                            {
                                answer = this.JS(row["CodeRapport"].ToString(), row["NoLigne"].ToString()).ToUpper();
                                if (this.KT(row["CodeRapport"].ToString(), row["NoLigne"].ToString()))
                                {
                                    if (!first)
                                    {
                                        result += " ";
                                    }
                                    else
                                    {
                                        first = false;
                                    }
                                    result = result + row["CodeBaseLigne"].ToString() + "1";
                                }
                                else if (answer.Equals("YES"))
                                {
                                    if (!first)
                                    {
                                        result += " ";
                                    }
                                    else
                                    {
                                        first = false;
                                    }
                                    result = result + row["CodeBaseLigne"].ToString() + "X";
                                }
                            }
                            break;
                    }
                }
            }
            // Returns the empty string when no row produced an entry.
            return result;
        }

        /// <summary>
        /// Searches LB one entry at a time for an exact, case-sensitive string match and returns
        /// false when nothing matches.
        /// </summary>
        protected bool SU(string lineNumber)
        {
            foreach (string line in LB)
            {
                if (lineNumber.Equals(line))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rounding to two decimals and then casting to int drops the fraction, so 123.99 is stored
        /// as "123".
        /// </summary>
        protected GenericReturnLineType TU(string lineNumber, double amount)
        {
            GenericReturnLineType line = new GenericReturnLineType();
            line.LineNumber = lineNumber;
            line.Amount = Convert.ToString((int)Math.Round(amount, 2));
            return line;
        }

        /// <summary>
        /// Removes spaces and dots before checking the text, so "1 234.50" becomes "123450". Text
        /// that still does not parse as a long leaves both fields unset. A null amount throws at
        /// the first Replace.
        /// </summary>
        protected GenericReturnLineType TU(string lineNumber, string amount)
        {
            GenericReturnLineType line = new GenericReturnLineType();
            long parsed;
            string cleaned = amount.Replace(" ", "");
            cleaned = cleaned.Replace(".", "");
            if (long.TryParse(cleaned, out parsed))
            {
                line.LineNumber = lineNumber;
                line.Amount = cleaned;
            }
            return line;
        }

        /// <summary>
        /// Matches the code exactly and case-sensitively against 13 province and territory codes. A
        /// null or unknown code throws an Exception instead of returning a default.
        /// </summary>
        protected AddressProvinceCode UU(string province)
        {
            string key;
            if ((key = province) != null)
            {
                // The dictionary is built once and stored in ZHD.E. Later calls reuse it.
                if (ZHD.E == null)
                {
                    Dictionary<string, int> codes = new Dictionary<string, int>(13);
                    codes.Add("AB", 0);
                    codes.Add("BC", 1);
                    codes.Add("MB", 2);
                    codes.Add("NB", 3);
                    codes.Add("NL", 4);
                    codes.Add("NS", 5);
                    codes.Add("NT", 6);
                    codes.Add("NU", 7);
                    codes.Add("ON", 8);
                    codes.Add("PE", 9);
                    codes.Add("QC", 10);
                    codes.Add("SK", 11);
                    codes.Add("YT", 12);
                    ZHD.E = codes;
                }
                int index;
                // Each dictionary index matches the case below that returns the enum member of the
                // same name.
                if (ZHD.E.TryGetValue(key, out index))
                {
                    switch (index)
                    {
                        case 0: return AddressProvinceCode.AB;
                        case 1: return AddressProvinceCode.BC;
                        case 2: return AddressProvinceCode.MB;
                        case 3: return AddressProvinceCode.NB;
                        case 4: return AddressProvinceCode.NL;
                        case 5: return AddressProvinceCode.NS;
                        case 6: return AddressProvinceCode.NT;
                        case 7: return AddressProvinceCode.NU;
                        case 8: return AddressProvinceCode.ON;
                        case 9: return AddressProvinceCode.PE;
                        case 10: return AddressProvinceCode.QC;
                        case 11: return AddressProvinceCode.SK;
                        case 12: return AddressProvinceCode.YT;
                    }
                }
            }
            throw new Exception("vue in param");
        }

        /// <summary>
        /// Works like UU but for codeProvince, with its own dictionary in ZHD.F. A null or unknown
        /// code returns QC instead of throwing.
        /// </summary>
        protected codeProvince VU(string province)
        {
            if (province != null)
            {
                if (ZHD.F == null)
                {
                    Dictionary<string, int> codes = new Dictionary<string, int>(13);
                    codes.Add("ON", 0);
                    codes.Add("QC", 1);
                    codes.Add("AB", 2);
                    codes.Add("BC", 3);
                    codes.Add("MB", 4);
                    codes.Add("NB", 5);
                    codes.Add("NL", 6);
                    codes.Add("NS", 7);
                    codes.Add("NT", 8);
                    codes.Add("NU", 9);
                    codes.Add("PE", 10);
                    codes.Add("SK", 11);
                    codes.Add("YT", 12);
                    ZHD.F = codes;
                }
                int index;
                bool found = ZHD.F.TryGetValue(province, out index);
                if (found)
                {
                    switch (index)
                    {
                        case 0: return codeProvince.ON;
                        case 1: return codeProvince.QC;
                        case 2: return codeProvince.AB;
                        case 3: return codeProvince.BC;
                        case 4: return codeProvince.MB;
                        case 5: return codeProvince.NB;
                        case 6: return codeProvince.NL;
                        case 7: return codeProvince.NS;
                        case 8: return codeProvince.NT;
                        case 9: return codeProvince.NU;
                        case 10: return codeProvince.PE;
                        case 11: return codeProvince.SK;
                        case 12: return codeProvince.YT;
                    }
                }
            }
            return codeProvince.QC;
        }

        /// <summary>
        /// The insert at position 6 runs first so that the later insert at position 4 does not
        /// shift it. For example, "5145551234" becomes "514555 1234" and then "5145 55 1234". Text
        /// shorter than six characters throws ArgumentOutOfRangeException.
        /// </summary>
        protected string WU(string phone)
        {
            string formatted = phone.Insert(6, " ");
            return formatted.Insert(4, " ");
        }

        /// <summary>
        /// Builds its result exactly as WU does, with the insert at position 6 before the one at
        /// position 4.
        /// </summary>
        protected string XU(string phone)
        {
            string formatted = phone.Insert(6, " ");
            return formatted.Insert(4, " ");
        }

        /// <summary>
        /// Adds a "#" in front when the first character is numeric under char.IsNumber. An empty
        /// name throws, because index 0 does not exist.
        /// </summary>
        protected string YU(object name)
        {
            string elementName = (string)name;
            if (char.IsNumber(elementName, 0))
            {
                return "#" + elementName;
            }
            return elementName;
        }

        /// <summary>
        /// The XPath looks only at direct children of the root. If one matches, the text of the
        /// first match is replaced. If none matches, a new element named through YU is appended
        /// after the last child.
        /// </summary>
        protected void ZU(XmlDocument document, string elementName, string value)
        {
            XmlElement root = document.DocumentElement;
            XmlNode existing = root.SelectSingleNode("/" + root.Name + "/" + elementName);
            if (existing != null)
            {
                existing.InnerText = value;
                return;
            }
            XmlNode newNode = document.CreateElement(YU(elementName));
            newNode.InnerText = value;
            root.AppendChild(newNode);
        }

        /// <summary>
        /// Serializes source with CV, sets one element, and deserializes a new object of the same
        /// runtime type. The new object is returned, and this method does not modify source. The
        /// value is formatted with String.Format under the current culture. If CV fails it returns
        /// null, and BV then throws.
        /// </summary>
        protected object ZU(object source, string elementName, double value)
        {
            XmlDocument document = BV(CV(source));
            ZU(document, elementName, String.Format("{0}", value));
            return AV(document, new System.Xml.Serialization.XmlSerializer(source.GetType()));
        }

        protected object AV(string xml, System.Xml.Serialization.XmlSerializer serializer)
        {
            MemoryStream stream = new MemoryStream(FV(xml));
            new GHD(stream, Encoding.UTF8);
            // Moves the stream back to the start so Deserialize reads the bytes from the
            // beginning.
            stream.Position = 0L;
            return serializer.Deserialize(stream);
        }

        /// <summary>
        /// Turns UTF-8 encoded text into an XmlDocument.
        /// </summary>
        protected static XmlDocument BV(string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            MemoryStream stream = new MemoryStream(bytes);
            stream.Flush();
            stream.Position = 0L;
            XmlDocument document = new XmlDocument();
            // With a null resolver, no external resource named in the XML is loaded while parsing.
            document.XmlResolver = null;
            document.Load(stream);
            return document;
        }

        protected object AV(XmlDocument document, System.Xml.Serialization.XmlSerializer serializer)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                // Save leaves the stream positioned at its end. Without the rewind on the next
                // line, Deserialize would find no content.
                document.Save(stream);
                stream.Position = 0L;
                new GHD(stream, Encoding.UTF8);
                return serializer.Deserialize(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string CV(object A)
        {
            return CV(A, Encoding.UTF8);
        }

        /// <summary>
        /// Serializes A with the fixed namespace prefix "a". It returns null instead of throwing
        /// when any step fails.
        /// </summary>
        public string CV(object A, Encoding B)
        {
            try
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("a", "http://www.schemas.example/framework/Schemachine/Beta/ksql.xsd");
                string xml = null;
                MemoryStream stream = new MemoryStream();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(A.GetType());
                GHD writer = new GHD(stream, B);
                writer.Formatting = System.Xml.Formatting.Indented;
                // Indented formatting with an indentation of 0 puts each element on its own line
                // without leading spaces.
                writer.Indentation = 0;
                serializer.Serialize(writer, A, namespaces);
                stream = (MemoryStream)writer.BaseStream;
                // The bytes are always decoded as UTF-8 through EV, whatever encoding B was
                // passed.
                xml = EV(stream.ToArray());
                // Every space character in the serialized text is removed, including spaces inside
                // element text, before the string is returned.
                xml = xml.Replace(" ", "");
                return xml;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes A with a fixed sequence of namespace declarations, and RGD.CB decides which
        /// schema location is added in the middle. Indentation is 8, and the text is decoded with
        /// the same encoding B that was used to write it.
        /// </summary>
        public static string DV(object A, Encoding B)
        {
            try
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                namespaces.Add("schemaLocation", "http://www.cra-arc.gc.ca/xslt/t1efile-gf http://www.cra-arc.gc.ca/xslt/t1efile-gf/T1_GF.xsd");
                if (RGD.CB != 0)
                {
                    namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    namespaces.Add("schemaLocation", "http://www.cra-arc.gc.ca/xslt/t1efile-42 http://www.cra-arc.gc.ca/xslt/t1efile-42/T1_42.xsd");
                }
                else
                {
                    namespaces.Add("schemaLocation", "http://www.cra-arc.gc.ca/xslt/t1sched-18 http://www.cra-arc.gc.ca/xslt/t1sched-18/T1_18.xsd");
                }
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                namespaces.Add("schemaLocation", "http://www.cra-arc.gc.ca/xslt/t1sched-34 http://www.cra-arc.gc.ca/xslt/t1sched-34/T1_34.xsd");
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                string xml = null;
                MemoryStream stream = new MemoryStream();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(A.GetType());
                GHD writer = new GHD(stream, B);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 8;
                serializer.Serialize(writer, A, namespaces);
                stream = (MemoryStream)writer.BaseStream;
                xml = B.GetString(stream.ToArray());
                // The Replace needs an exact text match, including the space before "/>". When
                // RGD.CB is nonzero, a nil c2 element gets a fixed number; otherwise a nil auto
                // element gets 1.
                if (RGD.CB != 0)
                {
                    xml = xml.Replace("<c2 xsi:nil=\"true\" />", "<c2>38578760</c2>");
                }
                else
                {
                    xml = xml.Replace("<auto xsi:nil=\"true\" />", "<auto>1</auto>");
                }
                return xml;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-8. CV uses it to read the serializer's output.
        /// </summary>
        protected string EV(byte[] bytes)
        {
            Encoding encoding = Encoding.UTF8;
            string text = encoding.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes. AV(string) feeds these bytes to the deserializer.
        /// </summary>
        protected byte[] FV(string text)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(text);
            return bytes;
        }
    }
}
