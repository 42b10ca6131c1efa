/*
 * Writes XML through XmlTextWriter into a MemoryStream and fixes how values turn into text.
 * Decimal and double values come out as invariant-culture strings with exactly two decimals.
 * DateTime values come out as a date only. String, int and object values pass to the base writer
 * unchanged.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Globalization;

namespace ZenleRex.TaxEngine
{
	public class CustomXmlTextWriter : XmlTextWriter 
	{
		public CustomXmlTextWriter (MemoryStream memoryStream, Encoding encode) : base (memoryStream, encode)
		{
		}

		public override void WriteValue(decimal value)
		{
			// The invariant culture keeps the point as separator with no grouping, so 1234.5 is
			// written as "1234.50".
			base.WriteValue (String.Format (CultureInfo.InvariantCulture, "{0:0.00}",value));
		}

		public override void WriteValue(double value)
		{
			base.WriteValue (String.Format (CultureInfo.InvariantCulture, "{0:0.00}",value));
		}

		public override void WriteValue(String value)
		{
			base.WriteValue (value);
		}

		public override void WriteValue(int value)
		{
			base.WriteValue (value);
		}

		public override void WriteValue(object value)
		{
			base.WriteValue (value);
		}

		public override void WriteValue(DateTime value)
		{
			// The time of day is dropped, and the month and day are always two digits.
			base.WriteValue (value.ToString ("yyyy-MM-dd"));
		}
	}
}
