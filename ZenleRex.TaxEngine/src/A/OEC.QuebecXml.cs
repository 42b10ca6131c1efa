/*
 * Fills a TP1D federal declaration object from this form's business row, then fills its
 * financial-information part from lineMap. Header values are read with YQ, trimmed or
 * length-checked, and handed to one-method setter classes; a value that fails its check is left
 * unset. For the financials, an empty information object is attached and an XmlDocument is
 * obtained from HKU.B(declaration). The code appends one element per lineMap amount beyond 0.02 of
 * zero, passes the document with an XmlSerializer for that type to MT, and attaches the result
 * again. It reads the rows loaded by the OEC constructor and does not rerun QN first.
 */
namespace A
{
    using System;
    using ZenleRex.TaxEngine;
    using System.Data;
    using static ZenleRex.TaxEngine.TaxDataRep;
    using ZenleRex.TaxEngine.CRAXML;
    using System.Xml;
    using ZenleRex.TaxEngine.MRQXML;
    using System.Xml.Serialization;

    partial class OEC : FR
    {
        public void IHB(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederales declaration, byte YearOfAssessmentLastTwoDigits)
        {
            ALU.B(declaration, YearOfAssessmentLastTwoDigits);
            ZKU.B(declaration, true);
            YKU.B(declaration, JDD.B(11859));

            uint recipientsAccountNumber = 0;
            // The account number is set only when the text parses as an unsigned 32-bit integer;
            // an empty string, for example, leaves the field unset.
            if (uint.TryParse(YQ(businessRow, JDD.B(68326)), out recipientsAccountNumber))
            { XKU.B(declaration, recipientsAccountNumber); }

            string str = YQ(businessRow, JDD.B(20382));
            if (str.Length != 0) { WKU.B(declaration, str); }

            str = SS(YQ(businessRow, JDD.B(68186)));
            if (str.Length != 0)
            {
                // The trading name is cut to its first 30 characters, the same limit DO and EO
                // apply to names.
                if (str.Length > 30)
                {
                    str = str.Substring(0, 30);
                }
                VKU.B(declaration, str);
            }

            string A1001_A2001 = YQ(businessRow, JDD.B(68214));
            str = TS(YQ(businessRow, JDD.B(68203)));
            // Unlike the trading name, the address line is set even when empty; only its length is
            // capped at 30.
            if (str.Length > 30)
            {
                str = str.Substring(0, 30);
            }
            UKU.B(declaration, str);
            TKU.B(declaration, HT(A1001_A2001));

            str = YQ(businessRow, JDD.B(68225));
            // Only a value of exactly six characters is set; TN flags other lengths alongside the
            // trading name.
            if (str.Length == 6)
            {
                SKU.B(declaration, str);
            }
            RKU.B(declaration, IT(YQ(businessRow, JDD.B(68166))));
            QKU.B(declaration, IT(YQ(businessRow, JDD.B(44064))));

            // The same Q comparison chooses the accounting method in DO, EO and FO.
            if (businessRow.Q.Equals(JDD.B(807816)))
            {
                PKU.B(declaration, JDD.B(535));
            }
            else
            {
                PKU.B(declaration, JDD.B(532));
            }

            str = YQ(businessRow, JDD.B(68375));
            if (str.Length != 0)
            {
                long num = 0;
                // This mirrors the TN check: nine characters that parse as a long. Anything else
                // is silently left out here.
                if (str.Length == 9 && long.TryParse(str, out num))
                {
                    OKU.B(declaration, str);
                }
            }

            str = YQ(businessRow, JDD.B(68249));
            if (str.Length == 8)
            {
                NKU.B(declaration, str);
            }

            if (!businessRow.JE())
            {
                // The percentage uses the JDD.B(9692) format, the same format used for the
                // financial amounts below; unlike DO, EO and FO, no k(AB, 100) test excludes a
                // value here.
                if (AR(businessRow.AB)) // percentage
                {
                    MKU.B(declaration, String.Format(JDD.B(9692), businessRow.AB));
                    LKU.B(declaration, true);
                }
            }

            if (XR(businessRow, JDD.B(68175)))
            {
                KKU.B(declaration, JDD.B(532));
            }

            str = YQ(businessRow, JDD.B(68398));
            if (str.Length == 16)
            {
                JKU.B(declaration, str);
            }

            // financials
            ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres financialInfo = IKU.B();

            // The empty financial object is attached before HKU.B(declaration) is read to build
            // the XML document.
            GKU.B(declaration, financialInfo);

            DataRow aRow;
            XmlDocument xmlDoc = global::A.ER.NT(OT(HKU.B(declaration)));
            XmlElement rootElement = xmlDoc.DocumentElement;

            // Each lineMap row picks its source row by section name: JDD.B(532) the business row,
            // JDD.B(535) the income row, JDD.B(7323) the capital cost row, and any other name,
            // including JDD.B(11856), the summary row.
            for (int counter = 0; counter < lineMap.GetLength(0); counter++)
            {
                string sectionName = lineMap[counter, 2];
                if (sectionName == JDD.B(532))
                {
                    aRow = businessRow;
                }
                else if (sectionName == JDD.B(535))
                {
                    aRow = incomeRow;
                }
                else if (sectionName == JDD.B(7323))
                {
                    aRow = ccaRow;
                }
                else
                {
                    aRow = summaryRow;
                }

                double dbl = YR(aRow[lineMap[counter, 1]]);

                // Amounts within 0.02 of zero are left out. For example, 0.01 is skipped while 0.5
                // becomes an element; EO's integer-part test would drop 0.5.
                if (dbl > 0.02 || dbl < -0.02)
                {
                    XmlNode node = xmlDoc.CreateElement(JDD.B(807981) + lineMap[counter, 0]);

                    node.InnerText = string.Format(JDD.B(9692), dbl);
                    rootElement.AppendChild(node);
                }
            }
            // This replaces the empty financial object with the one MT produces from the filled
            // document.
            GKU.B(declaration, MT(xmlDoc, new XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
        }
    }
}
