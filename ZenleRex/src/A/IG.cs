using System.Drawing;
using System.Globalization;

namespace A
{
	/// <summary>
	/// Helpers of the dialogs of this version. C and D are the program's UtilityCtrl.PaintDlgBottom
	/// and IsAmount under this version's names; F reads an amount typed in a box.
	/// </summary>
	internal static class IG
	{
		public static void C(System.Drawing.Graphics A, Rectangle B)
		{
			ZenleRex.UtilityCtrl.PaintDlgBottom(A, B);
		}

		public static bool D(string A, char B)
		{
			return ZenleRex.UtilityCtrl.IsAmount(A, B);
		}

		/// <summary>An amount with group separators reads as its value; text that is no amount reads as 0.</summary>
		public static double F(string A)
		{
			double value;
			return double.TryParse(A, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0.0;
		}
	}
}
