/*
 * Abstract base for the form elements in this document: each subclass implements moving, resizing,
 * hit-testing, cloning and drawing, and the base adds a named fill color, serialization of that
 * color and a byte type id. Serialization goes through TaxFormWriterReader. The subclasses shown
 * write their own keys and then call base.Write, and read in the same order. Drawing is handed one
 * of the shared static pens, and GetColor lets the highlight and design pens keep their own colors
 * while other pens get the form color. GetId picks the byte id from the runtime type's full name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex.Graphics
{
  public abstract class TaxFormComponent
  {
    /// <summary>
    /// Color name that GetColor matches case-sensitively; the constructor starts it as an empty
    /// string, which matches no case.
    /// </summary>
    private string formColor;

    public TaxFormComponent()
    {
      formColor = "";
    }

    /// <summary>
    /// Shared, non-readonly pen instances. GetColor compares against their colors, and the polygon
    /// compares pen references with hightlightPen, so reassigning these changes both.
    /// </summary>
    public static Pen hightlightPen = new Pen(Color.LightSalmon, 2);

    public static Pen designPen = new Pen(Color.Blue, 2);

    /// <summary>
    /// Byte codes that GetId returns. They are mutable statics, so changing one changes GetId's
    /// result for every instance. GetId never returns TaxFormLineOldId.
    /// </summary>
    public static byte TaxFormLineOldId = 1;
    public static byte TaxFormLineForLanguageId = 2;
    public static byte TaxFormRectangleId = 3;
    public static byte TaxFormLabelId = 4;
    public static byte TaxFormClearAreaId = 5;
    public static byte TaxFormCheckBoxId = 6;
    public static byte TaxFormImageId = 7;
    public static byte TaxFormTextId = 8;
    public static byte TaxFormInputLineId = 9;
    public static byte TaxFormCheckBoxNoPrintId = 10;
    public static byte TaxFormDateId = 11;
    public static byte TaxFormSinId = 12;
    public static byte TaxFormRotatedLabelId = 13;
    public static byte TaxFormLineId = 14;
    public static byte TaxFormPolygonId = 15;
    public static byte TaxFormCellsId = 16;
    public static byte TaxFormButtonId = 17;
    public static byte TaxFormLabelLineId = 18;

    /// <summary>
    /// In the line and polygon shown, width and height keys need not mean box size: the line moves
    /// its second end or changes its thickness, and the polygon ignores them.
    /// </summary>
    public abstract void PlusWidth();
    public abstract void MinusWidth();
    public abstract void PlusHeight();
    public abstract void MinusHeight();

    public abstract void PlusX(float dlt);

    public abstract void MinusX(float dlt);

    public abstract void PlusY(float dlt);

    public abstract void MinusY(float dlt);

    /// <summary>
    /// Both implementations shown treat pt1 as the minimum corner and pt2 as the maximum corner,
    /// with inclusive bounds.
    /// </summary>
    public abstract bool Within(Point pt1, Point pt2);

    public abstract TaxFormComponent Clone(Point pt1);

    /// <summary>
    /// Fixed value whatever the point, for subclasses that don't override it.
    /// </summary>
    public virtual int DistanceTo(Point pt)
    {
      return (64000);
    }

    public virtual void Properties() { }

    /// <summary>
    /// Printing defaults to the same output as Draw, with the same pen and scales.
    /// </summary>
    public virtual void Print(System.Drawing.Graphics grph, Pen pen, float xScale, float yScale, TaxFormLanguage lg)
    {
      Draw(grph, pen, xScale, yScale, lg);
    }

    public abstract void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg);


    public virtual void Write(TaxFormWriterReader outFile)
    {
      outFile.Write("FormColor", formColor);
    }

    public virtual void Read(TaxFormWriterReader inFile)
    {
      formColor = inFile.ReadString("FormColor");
    }

    public string FormColor
    {
      get
      {
        return (formColor);
      }
      set
      {
        formColor = value;
      }
    }

    /// <summary>
    /// Example: with a black pen and formColor "LIGHTRED", the result is (243, 195, 192). With the
    /// Blue design pen, Blue is returned whatever formColor holds. Names outside the six cases give
    /// Black.
    /// </summary>
    public Color GetColor(Color color)
    {
      if (color == hightlightPen.Color || color == designPen.Color)
      {
        return (color);
      }
      switch (formColor)
      {
        case "WHITE":
					return(Color.White);
				case "LIGHTBLUE":
					return(Color.FromArgb(23, 135, 225));
				case "LIGHT GREY":
					return(Color.LightGray);
				case "RED":
					return(Color.Red);
				case "LIGHTRED":
					return(Color.FromArgb(243, 195, 192));
				case "LIGHTGREEN":
					return(Color.FromArgb(209,226,255));
       }
       return(Color.Black);
    }

    public virtual void SetFont(string fontFamily, bool isBold, bool isItalic) { }

    public virtual string FormFont
    {
      get
      {
        return (null);
      }
    }

    /// <summary>
    /// Maps the component's full type name to its id; a class with an unlisted name throws here.
    /// </summary>
    public byte GetId()
    {
      // Type.ToString gives the runtime type's full name, so subclass ToString overrides don't
      // affect this, but renaming a class or namespace makes it throw.
      string typeStr = GetType().ToString();
      switch (typeStr)
      {
        case "ZenleRex.Graphics.TaxFormLine":
          return (TaxFormLineId);
				case "ZenleRex.Graphics.TaxFormLineForLanguage":
					return (TaxFormLineForLanguageId);
        case "ZenleRex.Graphics.TaxFormRectangle":
          return (TaxFormRectangleId);
        case "ZenleRex.Graphics.TaxFormLabel":
          return (TaxFormLabelId);
        case "ZenleRex.Graphics.TaxFormClearArea":
          return (TaxFormClearAreaId);
        case "ZenleRex.Graphics.TaxFormCheckBox":
          return (TaxFormCheckBoxId);
        case "ZenleRex.Graphics.TaxFormImage":
          return (TaxFormImageId);
        case "ZenleRex.Graphics.TaxFormText":
          return (TaxFormTextId);
        case "ZenleRex.Graphics.TaxFormInputLine":
          return (TaxFormInputLineId);
        case "ZenleRex.Graphics.TaxFormCheckBoxNoPrint":
          return (TaxFormCheckBoxNoPrintId);
        case "ZenleRex.Graphics.TaxFormDate":
          return (TaxFormDateId);
        case "ZenleRex.Graphics.TaxFormSIN":
          return (TaxFormSinId);
        case "ZenleRex.Graphics.TaxFormRotatedLabel":
          return (TaxFormRotatedLabelId);
        case "ZenleRex.Graphics.TaxFormPolygon":
          return (TaxFormPolygonId);
        case "ZenleRex.Graphics.TaxFormCells":
          return (TaxFormCellsId);
        case "ZenleRex.Graphics.TaxFormButton":
          return (TaxFormButtonId);
        case "ZenleRex.Graphics.TaxFormLabelLine":
          return (TaxFormLabelLineId);
				default:
					throw (new Exception("Invalid Tax Form Component"));
			}
    }

  }

}
