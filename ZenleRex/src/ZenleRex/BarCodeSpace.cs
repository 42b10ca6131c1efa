/*
 * Holds two points with a vertical offset and a delete flag, which the chosen constructor sets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
	public struct BarCodeSpace
	{
		public System.Drawing.Point pt1;
		public System.Drawing.Point pt2;
		public float y_off;
		public bool Delete;

		public BarCodeSpace(System.Drawing.Point p1,System.Drawing.Point p2,int off)
		{
			pt1=p1;
			pt2=p2;
			y_off=off;
			Delete=false;
		}

		/// <summary>
		/// Sets a zero offset and marks Delete true, unlike the three-argument constructor.
		/// </summary>
		public BarCodeSpace(System.Drawing.Point p1,System.Drawing.Point p2)
		{
			pt1=p1;
			pt2=p2;
			y_off=0.0f;
			Delete=true;
		}
	}
}
