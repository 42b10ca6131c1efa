/*
 * Validates an XmlDocument against two embedded schema resources. The OSZ callback appends each
 * message to static K and counts errors in static ENZ.V. PSZ resets both, validates, and throws
 * with the collected text when any error occurred.
 */
using System.Xml;
using System.Xml.Schema;
using System.Reflection;

namespace A {
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Every get builds a new schema set and opens fresh resource streams.
		/// </summary>
		public static XmlSchemaSet YSZ
		{
			get
			{
				Assembly assembly = Assembly.GetExecutingAssembly();

				XmlSchemaSet schemaSet = new XmlSchemaSet();

				XmlReader reader = new XmlTextReader(assembly.GetManifestResourceStream(ME.FGZ + YNM.K(25105)));
				XmlSchema schema = schemaSet.Add(null, reader);

				reader = new XmlTextReader(assembly.GetManifestResourceStream(ME.FGZ + YNM.K(25210)));
				schemaSet.Add(null, reader);

				return schemaSet;
			}
		}

		public static void OSZ(object V, ValidationEventArgs Z)
		{
			K = K + Z.Message + YNM.K(8875);

			ENZ.V++;
		}

		
		public void PSZ(XmlDocument V)
		{
			K = YNM.K(1889);

			ENZ.V = 0;

			V.Schemas.Add(YSZ);

			V.Validate(new ValidationEventHandler(OSZ));

			if (ENZ.V > 0)
			{
				throw new System.Exception(K);
			}
		}
	}
}
