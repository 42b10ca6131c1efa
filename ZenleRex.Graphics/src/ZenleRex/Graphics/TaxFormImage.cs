/*
 * Wraps a WinForms PictureBox as a form component whose bitmap comes from an embedded resource in
 * the executing assembly, located by a path trimmed from a file name. Position and size are kept
 * unscaled in fields, and the PictureBox is updated by the nudge methods or, scaled, by Draw.
 * Write saves the name, path, position and size, and Read restores them into an instance made with
 * the parameterless constructor, then reloads the bitmap. Print draws the bitmap at scaled bounds
 * and swaps in a counterpart resource for a few known paths.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZenleRex;

#pragma warning disable 1591

namespace ZenleRex.Graphics {
  public class TaxFormImage : TaxFormWinFormComponent  {

    /// <summary>
    /// Assembly simple name, used as the prefix of every manifest resource name built below,
    /// followed by ".Resources." and the trimmed path.
    /// </summary>
    private static string projFnc = Assembly.GetExecutingAssembly().GetName().Name;

      private int width;
    		private int height;
    		private Point position;
    		private string path;
    		private System.Drawing.Size size;
    		private PictureBox m_picture;

    		/// <summary>
    		/// Leaves the image, location and size unset for Read to fill.
    		/// </summary>
    		public TaxFormImage () {
    			m_picture = new PictureBox ();
    			m_picture.Name   = "PictureBox";
    			m_picture.BorderStyle = BorderStyle.None;
    			m_picture.SizeMode = PictureBoxSizeMode.StretchImage;
    			m_picture.TabIndex = 40;
    		}

    		/// <summary>
    		/// p1 is the top-left corner and p2 the bottom-right, so the width and height are their
    		/// differences.
    		/// </summary>
    		public TaxFormImage (Point p1, Point p2, string name, string fileName) {
    			position = p1;
          this.name= name;
          width = p2.X - p1.X;
          height = p2.Y - p1.Y;
    			// Keeps only the text after the first "Source", skipping its 6 characters:
    			// "C:/x/TaxSoft/Source/Source2005/Item00.bmp" becomes "/Source2005/Item00.bmp". A
    			// name without "TaxSoft" gives IndexOf -1, and Substring then throws.
    			path = fileName.Substring (fileName.IndexOf ("TaxSoft"));
    			m_picture = new PictureBox();
    			path = path.Substring (path.IndexOf ("Source") + 6);
          Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream = myAssembly.GetManifestResourceStream(projFnc+".Resources."+path);
          // GetManifestResourceStream returns null for an unknown resource name, and
          // Image.FromStream then throws; nothing here catches it.
          m_picture.Image = (Bitmap)System.Drawing.Image.FromStream(myStream);
    			m_picture.BorderStyle = BorderStyle.None;
    			m_picture.Location = position;
    			m_picture.Name     = name;
    			size = new Size (width, height);
    			m_picture.Size           = size;
    			m_picture.SizeMode = PictureBoxSizeMode.StretchImage;
    			m_picture.TabIndex = 40;
    		}
    
    public override string   ComponentName {
		  get		{ return m_picture.Name; }
		  set		{ m_picture.Name = value; }
		}
    
		public override string ToString () {
      return "picture";
		}

		public override void Write (TaxFormWriterReader outFile) {
      outFile.Write("componentName", m_picture.Name);
      outFile.Write ("path", path);
			outFile.Write ("position", position);
			outFile.Write ("width",  size.Width);
			outFile.Write ("height", size.Height);
		}

		public override void Read (TaxFormWriterReader inFile) {
      name    = inFile.ReadString("componentName");
path = inFile.ReadString ("path");
			position    = inFile.ReadPoint  ("position");
			int newWidth  = inFile.ReadInt ("width");
			int newHeight = inFile.ReadInt ("height");
			m_picture.Name     = name;
			m_picture.Location = position;
			size = new Size (newWidth, newHeight);
			m_picture.Size           = size;

// Any exception while loading the bitmap is ignored, so a missing resource leaves the PictureBox
// without a new image while its name, position and size are already set.
try
{
			// A stored path that still contains "Source" and does not start with a separator, as
			// one already trimmed by the constructor does, is cut the same way as in the
			// constructor; any other path is used as stored.
			if (path.IndexOf ("Source") != -1 && !path.StartsWith ("/") && !path.StartsWith ("\\")) {
				path = path.Substring (path.IndexOf ("Source") + 6);
			}

      Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream = myAssembly.GetManifestResourceStream(projFnc+".Resources."+path);
            m_picture.Image = (Bitmap)System.Drawing.Image.FromStream(myStream);
}
catch (Exception)
{
}
		}

		public override Control WinForm { get { return m_picture; } }

		public   override void PlusWidth () {
			// Each step changes one dimension by one pixel and keeps the width or height field
			// equal to size.
			size = new Size (size.Width + 1, size.Height);
			width = size.Width;
			m_picture.Size = size;
		}

		public   override void MinusWidth () {
			size = new Size (size.Width - 1, size.Height);
			width = size.Width;
			m_picture.Size = size;
		}

		public   override void PlusHeight () {
			size = new Size (size.Width, size.Height + 1);
			height = size.Height;
			m_picture.Size = size;
		}

		public   override void MinusHeight () {
			size = new Size (size.Width, size.Height - 1);
			height = size.Height;
			m_picture.Size = size;
		}

		public   override void PlusX (float dlt) {
			// The float delta is truncated toward zero, so 2.7 moves by 2 and any delta under 1
			// moves nothing.
			this.position = new Point (position.X + (int)dlt, position.Y);
			m_picture.Location = position;
		}

		public   override void MinusX (float dlt) {
			this.position = new Point (position.X - (int)dlt, position.Y);
			m_picture.Location = position;
		}

		public   override void PlusY (float dlt) {
			this.position = new Point (position.X, position.Y + (int)dlt);
			m_picture.Location = position;
		}

		/// <summary>
		/// Takes the distance from pt to the nearest of the four corners, truncated to int, and
		/// returns 0 when it is under 20. For position (0,0), size 100x50 and pt (150,0), the
		/// corners give 150, 70, 50 and 158, so 50 is returned.
		/// </summary>
		public   override int DistanceTo (Point pt) {
			int dist1 = (int)Math.Sqrt ((pt.X - position.X) * (pt.X - position.X) + (pt.Y - position.Y) * (pt.Y - position.Y));
			int dist2 = (int)Math.Sqrt ((pt.X - position.X - size.Width) * (pt.X - position.X - size.Width) + (pt.Y - position.Y - size.Height) * (pt.Y - position.Y - size.Height));
			int dist3 = (int)Math.Sqrt ((pt.X - position.X - size.Width) * (pt.X - position.X - size.Width) + (pt.Y - position.Y) * (pt.Y - position.Y));
			int dist4 = (int)Math.Sqrt ((pt.X - position.X) * (pt.X - position.X) + (pt.Y - position.Y - size.Height) * (pt.Y - position.Y - size.Height));

			int dist = dist1 < dist2 ? dist1 : dist2;
			dist = dist < dist3 ? dist : dist3;
			dist = dist < dist4 ? dist : dist4;

			if (dist < 20) return 0;
			else return dist;
		}
		/// <summary>
		/// True only when both the top-left and bottom-right corners lie in the box from pt1 to
		/// pt2, edges included; pt1 must be that box's top-left, or every pair of tests fails.
		/// </summary>
		public   override bool Within (Point pt1, Point pt2) {
			Point ptTemp =new Point (position.X + size.Width, position.Y + size.Height);
			if (position.X >= pt1.X)
				if (position.X <= pt2.X)
					if (position.Y >= pt1.Y)
						if (position.Y <= pt2.Y)
							if (ptTemp.X >= pt1.X)
								if (ptTemp.X <= pt2.X)
									if (ptTemp.Y >= pt1.Y)
										if (ptTemp.Y <= pt2.Y)
											return true;
			return false;
		}

		public   override void MinusY (float dlt) {
			this.position = new Point (position.X, position.Y - (int)dlt);
			m_picture.Location = position;
		}

    /// <summary>
    /// The picture holds no value, so these three methods do nothing and GetValue yields null.
    /// </summary>
    public   override void  InitValue() {
    }
    
    public   override object  GetValue() {
      return null;
    }
    
    public   override void  SetValue(object val) {
    }

    public   override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale,TaxFormLanguage drawLg) {
      // Scales only what the PictureBox shows; the fields stay unscaled, so each call scales from
      // the stored values.
      Point tempPosition = new Point((int)(position.X*xScale), (int)(position.Y*yScale));
      m_picture.Location = tempPosition;
      m_picture.Size = new Size((int)(size.Width*xScale), (int)(size.Height*yScale));
      // Pen has no == overload, so this compares references and a border appears only for the
      // hightlightPen object itself.
      if (p == hightlightPen)
      {
        m_picture.BorderStyle = BorderStyle.FixedSingle;
      }
      else
      {
        m_picture.BorderStyle = BorderStyle.None;
      }
    }

    /// <summary>
    /// Converts the path file name to its ENG counterpart
    /// </summary>
    /// <returns>the sub-file name as ENG, or an empty string.</returns>
    private string ConvertPathToEngOrChs(string oldPath)
    {
      // Maps four exact paths to their "En" folder versions; any other path returns "".
      switch (oldPath)
      {
        case "Source/Source2005/Item00.bmp":
          return "Source/Source2005En/Item00.bmp";
        case "Source/Source2006/Item-Open-must00.bmp":
          return "Source/Source2006En/Item-Open-must00.bmp";
        case "Source/Source2006/Item-Not-must.bmp":
          return "Source/Source2006En/Item-Not-must.bmp";
        case "Source/Source2006/Open-Not-must.bmp":
          return "Source/Source2006En/Open-Not-must.bmp";
        default:
          return "";
      }
    }

    public override void Print(System.Drawing.Graphics grph, Pen pen, float xScale, float yScale,TaxFormLanguage lg) {
      Point tempPosition = new Point((int)(position.X*xScale), (int)(position.Y*yScale));
      Size tempSize = new Size((int)(size.Width*xScale), (int)(size.Height*yScale));
      Rectangle printPicPosition = new Rectangle(tempPosition,tempSize);
      // Starts from the on-screen bitmap and replaces it only when ConvertPathToEngOrChs finds a
      // counterpart; the language argument is not used.
      Image showImage = m_picture.Image;

        string convertString = ConvertPathToEngOrChs(path);
        if(convertString!="")
        {
             Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream = myAssembly.GetManifestResourceStream(projFnc+".Resources."+convertString);
            showImage = (Bitmap)System.Drawing.Image.FromStream(myStream);
        }
      grph.DrawImage(showImage, printPicPosition);
    }

    /// <summary>
    /// Returns this instance itself and ignores pt1.
    /// </summary>
    public override TaxFormComponent Clone(Point pt1) {
      return this;
    }
  }
}
