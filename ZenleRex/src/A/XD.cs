using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The flat button of this version's dialogs, written from its callers: UB its face, WB its
	/// text, VB its border and KC its face under the mouse.
	/// </summary>
	public class XD : Button
	{
		public XD()
		{
			this.FlatStyle = FlatStyle.Flat;
		}

		public Color UB { set { this.BackColor = value; } }
		public Color WB { set { this.ForeColor = value; } }
		public Color VB { set { this.FlatAppearance.BorderColor = value; } }
		public Color KC { set { this.FlatAppearance.MouseOverBackColor = value; } }
	}
}
