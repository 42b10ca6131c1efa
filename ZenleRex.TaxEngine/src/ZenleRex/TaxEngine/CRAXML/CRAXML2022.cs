using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
namespace ZenleRex.TaxEngine.CRAXML
{
	[XmlType(Namespace="http://www.cra-arc.gc.ca/xmlns/tp/2023/1-0-0", AnonymousType=true)]
	[XmlRoot(Namespace="http://www.cra-arc.gc.ca/xmlns/tp/2023/1-0-0", IsNullable=false)]
	[Serializable()]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum TsawwassenFirstNationIndicator
	{
		
		[XmlEnum("1")]
		Item1,
		
		[XmlEnum("2")]
		Item2,
		
		[XmlEnum("")]
		Item,
	}

	[XmlType(Namespace="http://www.cra-arc.gc.ca/xmlns/tp/2023/1-0-0", AnonymousType=true)]
	[XmlRoot(Namespace="http://www.cra-arc.gc.ca/xmlns/tp/2023/1-0-0", IsNullable=false)]
	[Serializable()]
	[GeneratedCode("xsd", "4.8.3928.0")]
	public enum TsawwassenLandResidenceIndicator
	{
		
		[XmlEnum("1")]
		Item1,
		
		[XmlEnum("2")]
		Item2,
	}

}
