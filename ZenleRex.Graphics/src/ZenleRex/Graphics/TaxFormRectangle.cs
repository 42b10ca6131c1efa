using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Helpers;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// Rectangle component
	/// </summary>
	public class TaxFormRectangle : TaxFormComponent
	{
		/// <summary>
		/// pt1 and pt2 are opposite corners in unscaled form units. Draw, Within and DistanceTo
		/// treat pt1 as the top-left corner and pt2 as the bottom-right one.
		/// </summary>
		private Point pt1;
		private Point pt2;
		private bool isRoundEdge;
		private int edgeRadius;
		/// <summary>
		/// class constructor
		/// </summary>
		public TaxFormRectangle()
		{
			isRoundEdge = false;
			// Default radius. It is kept when corners are toggled, so switching back to round
			// reuses it.
			edgeRadius = 30;
		}
		/// <summary>
		/// class constructor
		/// </summary>
		public TaxFormRectangle(Point pt1, Point pt2)
		{
			isRoundEdge = false;
			this.pt1 = pt1;
			this.pt2 = pt2;
			edgeRadius = 30;
		}
		/// <summary>
		/// Convert to text string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return StringTable.DecodeString(160);
		}

		/// <summary>
		/// Write the data
		/// </summary>
		/// <param name="outFile"></param>
		public override void Write(TaxFormWriterReader outFile)
		{
			// Field order is the corner style, the radius only for round corners, then pt1, pt2
			// and the base fields. Read must consume them in this same order.
			if (isRoundEdge)
			{
				outFile.Write(StringTable.DecodeString(2435), StringTable.DecodeString(2458));
				outFile.Write(StringTable.DecodeString(2435), edgeRadius);
			}
			else
				outFile.Write(StringTable.DecodeString(2435), StringTable.DecodeString(1927));
			outFile.Write(StringTable.DecodeString(2461), pt1);
			outFile.Write(StringTable.DecodeString(2474), pt2);
			base.Write(outFile);
		}

		/// <summary>
		/// Read the data
		/// </summary>
		/// <param name="inFile"></param>
		public override void Read(TaxFormWriterReader inFile)
		{
			// The radius is read only when the style matches the round tag. Otherwise isRoundEdge
			// and edgeRadius keep the values they already had.
			string str = inFile.ReadString(StringTable.DecodeString(2435));
			if (str.Equals(StringTable.DecodeString(2458)))
			{
				isRoundEdge = true;
				edgeRadius = inFile.ReadInt(StringTable.DecodeString(2487));
			}
			pt1 = inFile.ReadPoint(StringTable.DecodeString(2461));
			pt2 = inFile.ReadPoint(StringTable.DecodeString(2474));
			base.Read(inFile);
		}
		/// <summary>
		/// Increment width
		/// </summary>
		public override void PlusWidth()
		{
			// Resizing moves only pt2, so the pt1 corner stays anchored.
			pt2 = new Point(pt2.X+1, pt2.Y);
		}
		/// <summary>
		/// Decrement width
		/// </summary>
		public override void MinusWidth()
		{
			pt2 = new Point(pt2.X-1, pt2.Y);
		}
		/// <summary>
		/// Increment height
		/// </summary>
		public override void PlusHeight()
		{
			pt2 = new Point(pt2.X, pt2.Y+1);
		}
		/// <summary>
		/// Decrement height
		/// </summary>
		public override void MinusHeight()
		{
			pt2 = new Point(pt2.X, pt2.Y-1);
		}
		/// <summary>
		/// Move value
		/// </summary>
		/// <param name="dlt"></param>
		public override void PlusX(float dlt)
		{
			// dlt is truncated toward zero, so 2.7 moves by 2 and 0.9 does not move at all.
			pt1 = new Point(pt1.X + (int)dlt, pt1.Y);
			pt2 = new Point(pt2.X + (int)dlt, pt2.Y);
		}
		/// <summary>
		/// Move value
		/// </summary>
		/// <param name="dlt"></param>
		public override void MinusX(float dlt)
		{
			pt1 = new Point(pt1.X - (int)dlt, pt1.Y);
			pt2 = new Point(pt2.X - (int)dlt, pt2.Y);
		}
		/// <summary>
		/// Move value
		/// </summary>
		/// <param name="dlt"></param>
		public override void PlusY(float dlt)
		{
			pt1 = new Point(pt1.X, pt1.Y + (int)dlt);
			pt2 = new Point(pt2.X, pt2.Y + (int)dlt);
		}
		/// <summary>
		/// Move value
		/// </summary>
		/// <param name="dlt"></param>
		public override void MinusY(float dlt)
		{
			pt1 = new Point(pt1.X, pt1.Y - (int)dlt);
			pt2 = new Point(pt2.X, pt2.Y - (int)dlt);
		}
		/// <summary>
		/// Calc distance from point
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public override int DistanceTo(Point pt)
		{
			// This measures distance to the nearest of the four corners, not to the edges. For
			// corners (0,0) and (100,50), the point (50,0) on the top edge gets 50.
			int i = (int)Math.Sqrt((pt.X - pt1.X) * (pt.X - pt1.X) + (pt.Y - pt1.Y) * (pt.Y - pt1.Y));
			int i2 = (int)Math.Sqrt((pt.X - pt2.X) * (pt.X - pt2.X) + (pt.Y - pt2.Y) * (pt.Y - pt2.Y));
			int i3 = (int)Math.Sqrt((pt.X - pt2.X) * (pt.X - pt2.X) + (pt.Y - pt1.Y) * (pt.Y - pt1.Y));
			int i4 = (int)Math.Sqrt((pt.X - pt1.X) * (pt.X - pt1.X) + (pt.Y - pt2.Y) * (pt.Y - pt2.Y));
			// Keep the smallest of the four corner distances.
			int val = i < i2 ? i : i2;
			val = val < i3 ? val : i3;
			val = val < i4 ? val : i4;
			return val;
		}
		/// <summary>
		/// Test whether rectangle is within given points
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		/// <returns></returns>
		public override bool Within(Point pt1, Point pt2)
		{
			// Both corners must lie inside the bounds, inclusive. The parameters must be ordered
			// as top-left, then bottom-right.
			if ((this.pt1.X >= pt1.X) && (this.pt1.X <= pt2.X) && (this.pt1.Y >= pt1.Y) && (this.pt1.Y <= pt2.Y) &&
				(this.pt2.X >= pt1.X) && (this.pt2.X <= pt2.X) && (this.pt2.Y >= pt1.Y) && (this.pt2.Y <= pt2.Y))
				return true;
			return false;
		}
		/// <summary>
		/// Clone
		/// </summary>
		/// <param name="pt1"></param>
		/// <returns></returns>
		public override TaxFormComponent Clone(Point pt1) 
		{
			return (TaxFormComponent)MemberwiseClone();
		}
		/// <summary>
		/// Draw rectangle
		/// </summary>
		/// <param name="pg1"></param>
		/// <param name="p"></param>
		/// <param name="xScale"></param>
		/// <param name="yScale"></param>
		/// <param name="drawLg"></param>
		public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
		{
			if (pg1 != null && p != null)
			{
				// Each axis is scaled independently and truncated to whole pixels.
				Point p1 = new Point((int)(pt1.X * xScale), (int)(pt1.Y * yScale));
				Point p2 = new Point((int)(pt2.X * xScale), (int)(pt2.Y * yScale));
				Point p3 = new Point(p2.X, p1.Y);
				Point p4 = new Point(p1.X, p2.Y);
				if (!isRoundEdge)
				{
					pg1.DrawLine(p, p1, p3);
					pg1.DrawLine(p, p3, p2);
					pg1.DrawLine(p, p2, p4);
					pg1.DrawLine(p, p4, p1);
				}
				else
				{
					GraphicsPath path = new GraphicsPath();
					// The radius is scaled by xScale on both axes. With edgeRadius 30 and xScale
					// 0.5, iR is 15, so each corner arc fits a 30x30 box.
					int iR = (int)(edgeRadius * xScale);
					path.StartFigure();
					// The path runs clockwise from the top-left corner. Each arc's bounding box is
					// a 2*iR square tucked into its corner, and the straight lines join the arc
					// ends.
					path.AddArc(p1.X, p1.Y, iR*2, iR*2, 180, 90);
					path.AddLine(p1.X + iR, p1.Y, p3.X-iR, p3.Y);
					path.AddArc(p3.X - 2*iR, p3.Y, iR*2, iR*2, 270, 90);
					path.AddLine(p3.X, p3.Y + iR, p2.X, p2.Y - iR);
					path.AddArc(p2.X - 2*iR, p2.Y - 2*iR, iR*2, iR*2, 0, 90);
					path.AddLine(p2.X - iR, p2.Y, p4.X + iR, p4.Y);
					path.AddArc(p4.X, p4.Y - 2*iR, iR*2, iR*2, 90, 90);
					path.AddLine(p4.X, p2.Y - iR, p1.X, p1.Y + iR);
					path.CloseFigure();
					pg1.DrawPath(p, path);
				}
			}
		}
		/// <summary>
		/// Toggle between square and rounded corners
		/// </summary>
		public void RoundCorners()
		{
			// Only the style flips. edgeRadius is left unchanged.
			isRoundEdge = !(isRoundEdge);
		}
	}
}
