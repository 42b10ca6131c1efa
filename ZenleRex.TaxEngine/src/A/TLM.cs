/*
 * XML writer that writes decimal and double values as text formatted with the invariant culture
 * and a fixed format string, so output does not vary with the machine's culture; strings, ints and
 * objects pass to the base writer unchanged.
 */
namespace A
{
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;

    public class TLM : XmlTextWriter
    {
        public TLM(MemoryStream V, Encoding Z) : base(V, Z)
        {
        }

        public override void WriteValue(decimal value)
        {
            base.WriteValue(string.Format(CultureInfo.InvariantCulture, YNM.K(476971), value));
        }

        public override void WriteValue(double value)
        {
            base.WriteValue(string.Format(CultureInfo.InvariantCulture, YNM.K(476971), value));
        }

        public override void WriteValue(string value)
        {
            base.WriteValue(value);
        }

        public override void WriteValue(int value)
        {
            base.WriteValue(value);
        }

        public override void WriteValue(object value)
        {
            base.WriteValue(value);
        }
    }
}
