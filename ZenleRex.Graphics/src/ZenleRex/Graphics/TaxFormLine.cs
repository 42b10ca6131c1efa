/*
 * Axis-aligned line segment between two float points with a stroke thickness. Constructors snap
 * the second point onto the first point's row or column. The line supports nudging, endpoint-based
 * hit distance, box selection and scaled drawing. Its fields are serialized before the base form
 * color.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenleRex.Graphics
{
  public class TaxFormLine:TaxFormComponent
  {
    /// <summary>
    /// After construction from two points the segment shares either X or Y between ends. Nudging
    /// and Read can change this.
    /// </summary>
    protected PointF point1;
    protected PointF point2;
    protected float lineWidth;

    /// <summary>
    /// lineWidth stays 0 until Read or a caller sets it.
    /// </summary>
    public TaxFormLine()
    {
    }

    /// <summary>
    /// Copies geometry and thickness only; formColor starts empty again from the base constructor.
    /// </summary>
    public TaxFormLine(TaxFormLine line)
    {
      point1 = line.point1;
      point2 = line.point2;
      lineWidth = line.lineWidth;
    }

    public TaxFormLine(Point pt1, Point pt2)
    {
      lineWidth = 1;
      point1 = new PointF(pt1.X, (float)pt1.Y);
      point2 = new PointF(pt2.X, (float)pt2.Y);
      // Snaps to whichever axis changes more; ties become vertical. Example: (0,0),(10,3) gives
      // horizontal end (10,0); (0,0),(5,5) gives vertical end (0,5).
      if (Math.Abs(pt2.X - pt1.X) > Math.Abs(pt2.Y - pt1.Y))
      {
        point2.Y = point1.Y;
      }
      else
      {
        point2.X = point1.X;
      }
    }

    public TaxFormLine(PointF pt1, PointF pt2)
    {
      lineWidth = 1;
      point1 = pt1;
      point2 = pt2;
      if (Math.Abs(pt2.X - pt1.X) > Math.Abs(pt2.Y - pt1.Y))
      {
        point2.Y = point1.Y;
      }
      else
      {
        point2.X = point1.X;
      }
    }

		public override string ToString()
		{
			// Same full name that GetId matches.
			return("ZenleRex.Graphics.TaxFormLine");
		}

    public override void Write(TaxFormWriterReader outFile)
    {
      outFile.Write("LineWidth", lineWidth);
      outFile.Write("Point1", point1);
      outFile.Write("Point2", point2);
      base.Write(outFile);
    }

    public override void Read(TaxFormWriterReader inFile)
    {
      lineWidth = inFile.ReadFloat("LineWidth");
      point1 = inFile.ReadPointF("Point1");
      point2 = inFile.ReadPointF("Point2");
      base.Read(inFile);
    }

    /// <summary>
    /// Reads only the base FormColor key and skips this class's LineWidth and point keys.
    /// </summary>
    protected void ReadBase(TaxFormWriterReader inFile)
    {
      base.Read(inFile);
    }

    /// <summary>
    /// Moves only the second end along X, so a vertical line becomes slanted.
    /// </summary>
    public override void PlusWidth()
    {
      point2 = new PointF(point2.X + 1, point2.Y);
    }

    public override void MinusWidth()
    {
        point2 = new PointF(point2.X - 1, point2.Y);
    }

    public override void PlusHeight()
    {
      lineWidth++;
    }

    public override void MinusHeight()
    {
      // Decrements the thickness with no floor.
      lineWidth--;
    }

    public override void PlusX(float dlt)
    {
      point1 = new PointF(point1.X + dlt, point1.Y);
      point2 = new PointF(point2.X + dlt, point2.Y);
    }

    public override void MinusX(float dlt)
    {
      point1 = new PointF(point1.X - dlt, point1.Y);
      point2 = new PointF(point2.X - dlt, point2.Y);
    }

    public override void PlusY(float dlt)
    {
      point1 = new PointF(point1.X, point1.Y + dlt);
      point2 = new PointF(point2.X, point2.Y + dlt);
    }

    public override void MinusY(float dlt)
    {
      point1 = new PointF(point1.X, point1.Y - dlt);
      point2 = new PointF(point2.X, point2.Y - dlt);
    }

    /// <summary>
    /// A point strictly between the ends gets its perpendicular distance; otherwise the distance to
    /// the nearer endpoint, truncated to int. Example: line (0,0)-(0,10), point (3,5) gives 3;
    /// point (3,12) gives sqrt(13) truncated to 3.
    /// </summary>
    public override int DistanceTo(Point pt)
    {
      // vertical line
      if (point1.X == point2.X)
      {
        if ((pt.Y > point1.Y && pt.Y < point2.Y) || (pt.Y < point1.Y && pt.Y > point2.Y))
        {
          return (Math.Abs(pt.X - (int)point1.X));
        }
      }
      // horizontal line
      if (point1.Y == point2.Y)
      {
        if ((pt.X > point1.X && pt.X < point2.X) || (pt.X < point1.X && pt.X > point2.X))
        {
          return (Math.Abs(pt.Y - (int)point2.Y));
        }
      }
      int d1 = (int)Math.Sqrt((double)((pt.X - point1.X) * (pt.X - point1.X) + (pt.Y - point1.Y) * (pt.Y - point1.Y)));
      int d2 = (int)Math.Sqrt((double)((pt.X - point2.X) * (pt.X - point2.X) + (pt.Y - point2.Y) * (pt.Y - point2.Y)));
      if (d1 < d2)
      {
        return (d1);
      }
      return (d2);
    }

    /// <summary>
    /// Both endpoints must lie in the box; if pt1 exceeds pt2 on either axis, nothing matches.
    /// </summary>
    public override bool Within(Point pt1, Point pt2)
    {
      if (point1.X >= pt1.X && point1.X <= pt2.X)
      {
        if (point1.Y >= pt1.Y && point1.Y <= pt2.Y)
        {
          if (point2.X >= pt1.X && point2.X <= pt2.X)
          {
            if (point2.Y >= pt1.Y && point2.Y <= pt2.Y)
            {
              return (true);
            }
          }
        }
      }
      return (false);
    }

    public PointF Point1
    {
      get
      {
        return (point1);
      }
    }

    public PointF Point2
    {
      get
      {
        return (point2);
      }
    }

    /// <summary>
    /// Places a copy with the same offset between ends, starting at pt1. The PointF constructor
    /// resets thickness to 1, and the color is not carried over.
    /// </summary>
    public override TaxFormComponent Clone(Point pt1)
    {
      return (new TaxFormLine(pt1, new PointF(pt1.X + (point2.X - point1.X), pt1.Y + (point2.Y - point1.Y))));
    }

    public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
    {
      if (pg1 != null && p != null)
      {
        // The pen is shared, so its width is set for this stroke and then restored for later
        // components; the width itself is not scaled.
        float oldWidth = p.Width;
        p.Width = lineWidth;
        var pt1 = new PointF(point1.X * xScale, point1.Y * yScale);
        var pt2 = new PointF(point2.X * xScale, point2.Y * yScale);
        pg1.DrawLine(p, pt1, pt2);
        p.Width = oldWidth;
      }
    }

  }

}
