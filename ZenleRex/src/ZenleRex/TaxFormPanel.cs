namespace ZenleRex
{
	/// <summary>
	/// The panel that holds a form page's picture box in TaxFormPage.
	/// </summary>
	public partial class TaxFormPanel : System.Windows.Forms.Panel
	{
	}
}
