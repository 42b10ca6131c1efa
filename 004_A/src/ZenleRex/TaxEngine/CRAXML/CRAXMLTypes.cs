using System;
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine.CRAXML
{
	// Types of the CRA schema that the shipped CRAXML files name but do not hold, in the shape
	// xsd.exe gives them, with the members the engine uses.

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/t1/2013/1-0-0", AnonymousType=true)]
	public enum TaxpayerMaritalStatusCode
	{
		[System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		[System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		[System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		[System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		[System.Xml.Serialization.XmlEnumAttribute("5")]
		Item5,
		[System.Xml.Serialization.XmlEnumAttribute("6")]
		Item6,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2013/1-0-0")]
	public class SelectedFinancialDataType
	{
	}
}
