namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Button drawn in an XP colour scheme; only the rectangle shape is used.
	/// </summary>
	public class MyXPButton : Button
	{
		private emunType.BtnShape btnShape = emunType.BtnShape.Rectangle;
		private emunType.XPStyle btnStyle = emunType.XPStyle.Default;

		public emunType.BtnShape BtnShape
		{
			get { return btnShape; }
			set { btnShape = value; }
		}

		public emunType.XPStyle BtnStyle
		{
			get { return btnStyle; }
			set
			{
				btnStyle = value;
				BackColor = value == emunType.XPStyle.Blue ? Color.LightSteelBlue : SystemColors.Control;
			}
		}
	}

	public class emunType
	{
		public enum BtnShape { Rectangle }
		public enum XPStyle { Default, Blue }
	}
}
