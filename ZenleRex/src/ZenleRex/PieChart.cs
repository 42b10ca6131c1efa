/*
 * Draws a pie chart with a 3D look onto a caller's Graphics at the stored location and size. Each
 * amount becomes a whole-degree slice, laid clockwise from the left edge at 180 degrees. Some
 * slices get a hatched side wall, and some are pulled outward. Each slice also gets a legend
 * swatch with its label and a percentage text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for PieChart.
	/// </summary>
	public class PieChart
	{
		public PieChart(Point location,Size size)
		{
			m_location=location;
			m_size=size;
		}

		private Point m_location;
		private Size m_size;

		/// <summary>
		/// Holds one RGB row per slice, indexed by slice position, so more than 14 amounts would
		/// index past the table.
		/// </summary>
		static int [,] m_colorset=new int [,] {{178,160,200},{81,198,4},{252,239,59},{166,152,243},
											   {250,146,40},{139,216,187},{198,243,38},{249,123,25},
											   {73,242,195},{244,125,233},{245,186,94},{92 ,240,15},
											   {145,169,248},{194,122,242}};
		/// <summary>
		/// labels needs at least as many entries as amounts. Angles are cut to whole degrees, so
		/// the slices can total less than 360; amounts {1,1,2} give 90, 90 and 180.
		/// </summary>
		public void Draw3DPieChart(System.Drawing.Graphics objGraphics, double[] amounts,string[] labels)
		{
			int x=m_location.X;
			int y=m_location.Y;
			int width=m_size.Width;
			int height=m_size.Height;

			int dx=0; //y axis offset
			int[] angles;
			int a_start=180;/* Left align */
			angles=new int[amounts.GetLength(0)];

			double dTotal=0;

			for(int i=0;i<amounts.GetLength(0);i++)
				dTotal+=amounts[i];

			for(int i=0;i<amounts.GetLength(0);i++)
				angles[i]=(int)((360.0/dTotal)*amounts[i]);

			SolidBrush objBrush=new SolidBrush(System.Drawing.Color.Aqua);
			objGraphics.SmoothingMode= SmoothingMode.AntiAlias;	

			for(int i=0;i<angles.GetLength(0);i++)
			{
				int angle=angles[i];
				if(i!=0)
				{
					// a_start is not wrapped, so for {1,1,2} the starts are 180, 270 and 360; the
					// modulo below handles the wrap.
					a_start=a_start+angles[i-1]; //tangle offset
				}
				objBrush.Color= Color.FromArgb(m_colorset[i,0],m_colorset[i,1],m_colorset[i,2]);
				
				// yoff and dy push the slice 30 pixels outward along its mid-angle. For a start of
				// 270 and a 90-degree slice, alpha is 315, which gives about 21 and -21.
				int alpha=(a_start+(int)(angle*0.5))%360;
				double beta=alpha*3.14/180;
				int yoff=(int)(30*Math.Cos((beta)));
				int dy=(int)(30*Math.Sin((beta))); //new y axis offset for the hilight pie

				alpha=(a_start+(int)(angle*0.7))%360;
				beta=alpha*3.14/180;
				int y1off=(int)(50*Math.Cos((beta))); //offsets for the text
				int dy1=(int)(50*Math.Sin((beta)));

				if(i==angles.GetLength(0)-1)//show last pie which is in the 3rd quad
				{
					// Ten hatched copies, each one pixel lower, with the solid slice drawn last on
					// top, form the side wall.
					for(int j=0;j<10;j++)
					{		
					objGraphics.FillPie((System.Drawing.Brush)
						new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, 
						objBrush.Color ),x+yoff,y+j+dy,width,height,a_start,angle);
					}
					objGraphics.FillPie(objBrush,x+yoff,y+dy,width,height,a_start,angle);

				}
				
				else if (i==1)//show the second pie wich is in the first quad
				{
					for(int j=0;j<10;j++)
					{		
					objGraphics.FillPie((System.Drawing.Brush)new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, 
						objBrush.Color ),x+yoff,y+j+dy,width,height,a_start,angle);
					}
					objGraphics.FillPie(objBrush,x+yoff,y+dy,width,height,a_start,angle);

				}
				
				else //show all the rest which do not cross the first and second qudrant
				{
					// Only slices that reach 360 degrees or start at the left edge get the wall;
					// the others are drawn flat.
					if((a_start+angle)>=360 || a_start==180)
					{
						for(int j=0;j<10;j++)
						{		
						objGraphics.FillPie((System.Drawing.Brush)new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, 
							objBrush.Color ),x,y+j,width,height,a_start,angle);
						}														  
						objGraphics.FillPie(objBrush,x,y,width,height,a_start,angle);

					}
					else
					{
						objGraphics.FillPie(objBrush,x,y,width,height,a_start,angle);
					}
					// Cleared so that unexploded slices do not shift their percentage text.
					dy=yoff=0;	
				}

				// Legend entries start 60 pixels above the top right of the chart and step 20
				// pixels down per slice.
				int x1=x+width-10;
				int y1=y+dx-60;
				objGraphics.FillRectangle(objBrush,x1,y1,20,15);
				objGraphics.DrawString(labels[i],new System.Drawing.Font(AppSpecificManager.FONT_NAME,9.7f, 
					System.Drawing.FontStyle.Bold),
					new System.Drawing.SolidBrush(System.Drawing.Color.Blue),x1+20,y1);
				dx+=20;

				double dPercent=((double)angle/((double)360))*100;
				// Larger slices move their text further up and left; 25 percent gives pd = -7.
				int pd=(int)(-30*dPercent/100);
				string val=Convert.ToString((int)dPercent)+"%";

				objGraphics.DrawString(val,new System.Drawing.Font(AppSpecificManager.FONT_NAME,9.7f),new System.Drawing.SolidBrush(System.Drawing.Color.Black)
					,x+width/2+y1off+2*yoff+pd,y+height/2+dy1+dy+pd);
			}
		}
	}
}
