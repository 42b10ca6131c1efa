/*
 * Validates an XmlDocument against two schemas read from embedded resources, gathering each
 * validation message into the shared static P and counting them in K, then throwing one exception
 * holding all messages if any arose.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
namespace A{
    public partial class MGK : UWP
    {
        public static XmlSchemaSet NSK
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                XmlSchemaSet schemas = new XmlSchemaSet();
                XmlTextReader reader = new XmlTextReader(assembly.GetManifestResourceStream(GC.BWK + MDP.P(25067)));
                // A null namespace makes Add use the target namespace declared in each schema.
                XmlSchema firstSchema = schemas.Add(null, reader);
                reader = new XmlTextReader(assembly.GetManifestResourceStream(GC.BWK + MDP.P(25172)));
                XmlSchema secondSchema = schemas.Add(null, reader);
                return schemas;
            }
        }
        public static void QSK(object sender, ValidationEventArgs args)
        {
            P = P + args.Message + MDP.P(8837);
            K++;
        }
        public void SSK(XmlDocument document)
        {
            // QSK only appends and increments, so without this reset an earlier call's errors
            // would fail this document.
            P = "";
            K = 0;
            document.Schemas.Add(NSK);
            document.Validate(new ValidationEventHandler(QSK));
            if (K > 0)
            {
                throw (new Exception(P));
            }
        }
    }
}
