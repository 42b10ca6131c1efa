/*
 * Validates an XML document against two schemas read from embedded resources, collecting each
 * validation message into static text and a counter, then throwing one exception with all messages
 * if any were reported.
 */
using System.Xml;
using System.Reflection;
using System.Xml.Schema;

namespace A
{
    public partial class CYH : RFX
    {
        public static XmlSchemaSet NAH
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // A new schema set is built on every access, so each call to CAH reads both
                // resources again.
                XmlTextReader reader = new XmlTextReader(assembly.GetManifestResourceStream(FW.YYH + FQX.D(21846)));
                schemaSet.Add(null, reader);
                reader = new XmlTextReader(assembly.GetManifestResourceStream(FW.YYH + FQX.D(21951)));
                XmlSchema schema = schemaSet.Add(null, reader);
                return schemaSet;
            }
        }
        public static void BAH(object sender, ValidationEventArgs args)
        {
            D = D + args.Message + FQX.D(8312);
            CYH.V++;
        }
        public void CAH(XmlDocument document)
        {
            // D and V are static, so they must be reset here or messages from an earlier
            // validation would be carried over.
            D = "";
            CYH.V = 0;
            document.Schemas.Add(NAH);
            document.Validate(new ValidationEventHandler(BAH));
            if (CYH.V > 0)
            {
                throw new System.Exception(D);
            }
        }
    }
}
