/*
 * Helpers shared by dialogs: a white-to-sky-blue vertical gradient fill for dialog footers, a
 * keystroke filter for amount fields and a formatter for amounts. The control also exposes an
 * image list loaded from resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace ZenleRex
{
	public class UtilityCtrl : System.Windows.Forms.UserControl
	{
		#region Private Variables

		#endregion
		private System.Windows.Forms.ImageList imageListMenu;
		private System.ComponentModel.IContainer components;

		#region Constructor, Initialize, dispose methods

		public UtilityCtrl()
		{
			InitializeComponent();
		}

		#endregion
		public static void PaintDlgBottom(System.Drawing.Graphics gr, Rectangle rectBrush)
		{
			Brush myBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rectBrush,
				Color.White,Color.LightSkyBlue,
				System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			gr.FillRectangle(myBrush, rectBrush);
		}
		#region Utilities
		/// <summary>
		/// Digits and control keys always pass; any other key passes only if it is '.' typed into
		/// non-empty text that has no '.' yet.
		/// </summary>
		public static bool IsAmount(string val, char cc)
		{
			if (!char.IsDigit(cc))
				if (!char.IsControl(cc))
					return val.Length>0 && cc.Equals('.')&& (val.IndexOf(".")==-1);
				else
					return true;
			else
				return true;
		}


		/// <summary>
		/// Zero gives empty text; other values get group separators and no decimals, e.g. 1234.6
		/// becomes 1,235 where the culture uses commas.
		/// </summary>
		public static string AmountToString(double amount)
		{
			if (amount!=0)
				return String.Format("{0:#,0}", amount);
			else
				return "";
		}
		#endregion


		public System.Windows.Forms.ImageList MenuImgList
		{
			get{return imageListMenu;}
		}

		
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UtilityCtrl));
			this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
			//
			// imageListMenu
			//
			this.imageListMenu.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
			this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
            //
            // UtilityCtrl
            //
            this.Name = "UtilityCtrl";
            this.Size = new System.Drawing.Size(300, 300);

		}
	}
}
