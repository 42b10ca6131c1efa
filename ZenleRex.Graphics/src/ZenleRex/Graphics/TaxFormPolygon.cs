/*
 * Filled polygon defined by a point count and an array of float vertices. It serializes the count
 * and then one key per vertex. It draws as a scaled fill, adding an outline when given the
 * highlight pen. It moves by shifting every vertex, and its resize keys do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenleRex.Graphics
{
  public class TaxFormPolygon : TaxFormComponent
  {
    private int pointCount;

    private PointF[] pnts;

    /// <summary>
    /// pnts stays null, but with a count of 0 every loop here runs zero times.
    /// </summary>
    public TaxFormPolygon()
    {
      pointCount = 0;
    }

    /// <summary>
    /// points must hold at least pointCount entries, or the copy loop throws.
    /// </summary>
    public TaxFormPolygon(PointF[] points, int pointCount, string bgrndColor)
    {
      this.pointCount = pointCount;
      pnts = new PointF[pointCount];
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = points[i];
      }
    }

 		public override string ToString()
		{
			return("ZenleRex.Graphics.TaxFormPolygon");
		}

    public override void Write(TaxFormWriterReader outFile)
    {
      // Keys are numbered from zero: three vertices write Point0, Point1 and Point2, and Read
      // rebuilds the array from the same names.
      outFile.Write("PointCount", pointCount);
      for (int i = 0; i < pointCount; i++)
      {
        outFile.Write("Point" + i, pnts[i]);
      }
      base.Write(outFile);
    }

    public override void Read(TaxFormWriterReader inFile)
    {
      pointCount = inFile.ReadInt("PointCount");
      pnts = new PointF[pointCount];
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = inFile.ReadPointF("Point" + i);
      }
      base.Read(inFile);
    }

    public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
    {
      if (pg1 != null)
      {
        if (p != null)
        {
          // Fewer than three points draws nothing.
          if (pointCount > 2)
          {
            PointF[] pts = new PointF[pointCount];
            for (int i = 0; i < pointCount; i++)
            {
              pts[i] = new PointF(pnts[i].X * xScale, pnts[i].Y * yScale);
            }
            // A reference comparison with the shared highlight pen. The outline joins consecutive
            // vertices and does not close from last to first.
            if (p == TaxFormComponent.hightlightPen)
            {
              for (int i = 1; i < pointCount; i++)
              {
                pg1.DrawLine(p, pts[i - 1], pts[i]);
              }
            }
            SolidBrush brush = new SolidBrush(GetColor(p.Color));
            pg1.FillPolygon(brush, pts);
          }
        }
      }
    }

    /// <summary>
    /// Nearest-vertex distance, truncated to int, over the vertices from index 1 on; 65000 when
    /// there are fewer than two points.
    /// </summary>
    public override int DistanceTo(Point pt)
    {
      int mindist = 65000;
      for (int i = 1; i < pointCount; i++)
      {
        int t = (int)Math.Sqrt((double)((pt.X - pnts[i].X) * (pt.X - pnts[i].X)+ (pt.Y - pnts[i].Y) * (pt.Y - pnts[i].Y)));
        if (mindist > t)
        {
          mindist = t;
        }
      }
      return (mindist);
    }

    /// <summary>
    /// Every vertex must be inside the inclusive box; with zero vertices the result is true.
    /// </summary>
    public override bool Within(Point pt1, Point pt2)
    {
      bool inside = true;
      for (int i = 0; i < pointCount; i++)
      {
        inside = (pnts[i].X >= pt1.X && pnts[i].X <= pt2.X && pnts[i].Y >= pt1.Y && pnts[i].Y <= pt2.Y);
        if (!inside)
        {
          break;
        }
      }
      return (inside);
    }

    public override void PlusWidth()
    {
    }

    public override void MinusWidth()
    {
    }

    public override void PlusHeight()
    {
    }

    public override void MinusHeight()
    {
    }

    public override void PlusX(float dlt)
    {
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = new PointF(pnts[i].X + dlt, pnts[i].Y);
      }
    }

    public override void MinusX(float dlt)
    {
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = new PointF(pnts[i].X - dlt, pnts[i].Y);
      }
    }

    public override void PlusY(float dlt)
    {
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = new PointF(pnts[i].X, pnts[i].Y + dlt);
      }
    }

    public override void MinusY(float dlt)
    {
      for (int i = 0; i < pointCount; i++)
      {
        pnts[i] = new PointF(pnts[i].X, pnts[i].Y - dlt);
      }
    }

    /// <summary>
    /// Returns null rather than a copy.
    /// </summary>
    public override TaxFormComponent Clone(Point pt1)
    {
      return(null);
    }

  }
}
