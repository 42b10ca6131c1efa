using System.Xml.XPath;

namespace A
{
	internal sealed class MM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static MM A;
	}
}
