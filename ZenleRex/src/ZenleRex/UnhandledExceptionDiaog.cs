using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>
	/// Shows the report of an exception that reached Main.
	/// </summary>
	public class UnhandledExceptionDiaog : Form
	{
		public UnhandledExceptionDiaog(string report)
		{
			TextBox text		= new TextBox();
			text.Multiline		= true;
			text.ReadOnly		= true;
			text.ScrollBars		= ScrollBars.Both;
			text.Dock			= DockStyle.Fill;
			text.Text			= report;

			Button ok			= new Button();
			ok.Text				= "OK";
			ok.DialogResult		= DialogResult.OK;
			ok.Dock				= DockStyle.Bottom;

			// The text box is added first so it sits in front. Docking then lays out the button
			// first, and the text box fills what remains.
			Controls.Add(text);
			Controls.Add(ok);
			AcceptButton		= ok;
			ClientSize			= new Size(600, 400);
			StartPosition		= FormStartPosition.CenterScreen;
			Text				= "ZenleRex";
		}
	}
}
