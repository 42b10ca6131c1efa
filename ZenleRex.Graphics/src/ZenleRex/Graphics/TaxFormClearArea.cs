/*
 * Holds a rectangular filled area on a tax form, stored as two corner points, and handles saving,
 * loading, moving, resizing, hit-testing, copying and drawing it, with optional rounded corners.
 * Write and Read must list the same keys in the same order, and both finish by calling the base
 * class. The editing methods shift corner1 and corner2 directly, and Draw scales both corners to
 * device coordinates before filling.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Helpers;

namespace ZenleRex.Graphics
{
    public class TaxFormClearArea : TaxFormComponent
    {
        private Point corner1;
        private Point corner2;
        private bool roundedCorners;
        private int cornerRadius;

        /// <summary>
        /// Corners stay at (0,0) until Read or the editing methods set them; the radius default of
        /// 30 is used only once rounding is turned on.
        /// </summary>
        public TaxFormClearArea()
        {
            FormColor = StringTable.DecodeString(12);
            roundedCorners = false;
            cornerRadius = 30;
        }
        public TaxFormClearArea(Point pt1, Point pt2)
        {
            corner1 = pt1;
            corner2 = pt2;
            FormColor = StringTable.DecodeString(12);
            roundedCorners = false;
            cornerRadius = 30;
        }

        public override string ToString()
        {
            return "Clear Form Area";
        }

        /// <summary>
        /// The cornerRadius key is written only for the Round style, so Read reads it only in that
        /// case.
        /// </summary>
        public override void Write(TaxFormWriterReader outFile)
        {
            if (roundedCorners)
            {
                outFile.Write("cornerStyle", "Round");
                outFile.Write("cornerRadius", cornerRadius);
            }
            else
            {
                outFile.Write("cornerStyle", "Square");
            }
            outFile.Write("corner1", corner1);
            outFile.Write("corner2", corner2);
            base.Write(outFile);
        }

        public override void Read(TaxFormWriterReader inFile)
        {
            string s = inFile.ReadString("cornerStyle");
            if (s.Equals("Round"))
            {
                roundedCorners = true;
                cornerRadius = inFile.ReadInt("cornerRadius");
            }
            corner1 = inFile.ReadPoint("corner1");
            corner2 = inFile.ReadPoint("corner2");
            base.Read(inFile);
        }

        /// <summary>
        /// The resize methods move only corner2, so corner1 stays fixed and the size changes by one
        /// unit per call.
        /// </summary>
        public override void PlusWidth()
        {
            corner2 = new Point(corner2.X + 1, corner2.Y);
        }

        public override void MinusWidth()
        {
            corner2 = new Point(corner2.X - 1, corner2.Y);
        }

        public override void PlusHeight()
        {
            corner2 = new Point(corner2.X, corner2.Y + 1);
        }

        public override void MinusHeight()
        {
            corner2 = new Point(corner2.X, corner2.Y - 1);
        }

        /// <summary>
        /// The delta is cut to an int, so 2.7 moves by 2; both corners move by the same amount, so
        /// the size stays the same.
        /// </summary>
        public override void PlusX(float dlt)
        {
            corner1 = new Point(corner1.X + (int)dlt, corner1.Y);
            corner2 = new Point(corner2.X + (int)dlt, corner2.Y);
        }

        public override void MinusX(float dlt)
        {
            corner1 = new Point(corner1.X - (int)dlt, corner1.Y);
            corner2 = new Point(corner2.X - (int)dlt, corner2.Y);
        }

        public override void PlusY(float dlt)
        {
            corner1 = new Point(corner1.X, corner1.Y + (int)dlt);
            corner2 = new Point(corner2.X, corner2.Y + (int)dlt);
        }

        public override void MinusY(float dlt)
        {
            corner1 = new Point(corner1.X, corner1.Y - (int)dlt);
            corner2 = new Point(corner2.X, corner2.Y - (int)dlt);
        }

        /// <summary>
        /// Outside the inside test, this returns the distance to the nearest of the four corners,
        /// rounded down. With corners (0,0) and (10,10) and the point (13,14), the distances are
        /// 19, 5, 14 and 13, so it returns 5.
        /// </summary>
        public override int DistanceTo(Point pt)
        {
            if (pt.X > corner1.X && pt.X < corner2.X && pt.Y < corner1.Y && pt.Y > corner2.Y)
                return 0;
            int d1 = (int)System.Math.Sqrt((pt.X - corner1.X) * (pt.X - corner1.X) + (pt.Y - corner1.Y) * (pt.Y - corner1.Y));
            int d2 = (int)System.Math.Sqrt((pt.X - corner2.X) * (pt.X - corner2.X) + (pt.Y - corner2.Y) * (pt.Y - corner2.Y));
            int d3 = (int)System.Math.Sqrt((pt.X - corner2.X) * (pt.X - corner2.X) + (pt.Y - corner1.Y) * (pt.Y - corner1.Y));
            int d4 = (int)System.Math.Sqrt((pt.X - corner1.X) * (pt.X - corner1.X) + (pt.Y - corner2.Y) * (pt.Y - corner2.Y));
            int min = (d1 < d2) ? d1 : d2;
            min = min < d3 ? min : d3;
            min = min < d4 ? min : d4;
            return min;
        }
        /// <summary>
        /// True only when both corners lie inside the box from pt1 to pt2, edges included; pt1 has
        /// to be the lower-valued corner, or no area matches.
        /// </summary>
        public override bool Within(Point pt1, Point pt2)
        {
            if (corner1.X >= pt1.X && corner1.X <= pt2.X &&
                corner1.Y >= pt1.Y && corner1.Y <= pt2.Y &&
                corner2.X >= pt1.X && corner2.X <= pt2.X &&
                corner2.Y >= pt1.Y && corner2.Y <= pt2.Y)
                return true;
            return false;
        }

        /// <summary>
        /// The copy keeps the same size with its first corner at pt1. Corners (10,20) and (50,60)
        /// cloned at (100,100) give (100,100) and (140,140).
        /// </summary>
        public override TaxFormComponent Clone(Point pt1)
        {
            TaxFormClearArea copy = new TaxFormClearArea(pt1,
                new Point(pt1.X + corner2.X - corner1.X, pt1.Y + corner2.Y - corner1.Y));
            copy.FormColor = FormColor;
            copy.roundedCorners = roundedCorners;
            copy.cornerRadius = cornerRadius;
            return copy;
        }

        public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
        {
            if (pg1 == null || p == null)
                return;
            // With xScale 2 and yScale 1.5, the corner (10,20) maps to (20,30).
            Point c1 = new Point((int)(corner1.X * xScale), (int)(corner1.Y * yScale));
            Point c2 = new Point((int)(corner2.X * xScale), (int)(corner2.Y * yScale));
            Point c3 = new Point(c2.X, c1.Y);
            Point c4 = new Point(c1.X, c2.Y);

            // Only the highlight pen, matched by reference, draws an outline; every pen still
            // leads to the fill below.
            if (p == TaxFormComponent.hightlightPen)
            {
                pg1.DrawLine(p, c1, c3);
                pg1.DrawLine(p, c3, c2);
                pg1.DrawLine(p, c2, c4);
                pg1.DrawLine(p, c4, c1);
            }
            SolidBrush sb = new SolidBrush(GetColor(p.Color));
            if (!roundedCorners)
            {
                // The square style fills the polygon c1, c3, c2, c4, returning to c1.
                Point[] pts = { c1, c3, c2, c4, c1 };
                pg1.FillPolygon(sb, pts);
                return;
            }
            // The radius is scaled by xScale only, so 30 becomes 15 at xScale 0.5.
            int offsetR = (int)(cornerRadius * xScale);
            // Arcs start at 180, 270, 0 and 90 degrees to draw the corners in turn, joined by
            // straight edges, before the figure is closed and filled.
            GraphicsPath rcp = new GraphicsPath();
            rcp.StartFigure();
            rcp.AddArc(c1.X, c1.Y, offsetR*2, offsetR*2, 180, 90);
            rcp.AddLine(c1.X + offsetR, c1.Y, c3.X - offsetR, c3.Y); 
            rcp.AddArc(c3.X-2*offsetR, c3.Y, offsetR * 2, offsetR * 2, 270, 90);
            rcp.AddLine(c3.X, c3.Y + offsetR, c2.X, c2.Y - offsetR);
            rcp.AddArc(c2.X - 2*offsetR, c2.Y - 2*offsetR, offsetR*2, offsetR*2, 0, 90);
            rcp.AddLine(c2.X - offsetR, c2.Y, c4.X + offsetR, c4.Y);
            rcp.AddArc(c4.X, c4.Y - 2*offsetR, offsetR * 2, offsetR * 2, 90, 90);
            rcp.AddLine(c4.X, c2.Y - offsetR, c1.X, c1.Y + offsetR);
            rcp.CloseFigure();
            pg1.FillPath(sb, rcp);
        }

        /// <summary>
        /// Each call flips the corner style, so two calls restore the original.
        /// </summary>
        public void RoundCorners()
        {
            roundedCorners = !roundedCorners;
        }
    }
}
