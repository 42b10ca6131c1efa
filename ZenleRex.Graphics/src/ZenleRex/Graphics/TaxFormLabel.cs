/*
 * Holds one positioned text label on a tax form and handles drawing it on screen, printing it,
 * measuring it, saving and loading it, and nudging it during editing. The constructors and Read
 * turn font codes and certain label strings into a font family and a replacement character. The
 * static logsize passes the last size set by PlusHeight or MinusHeight to labels built with the
 * four-argument constructor. NextPosition measures the rendered width so a caller can place the
 * next item. Setting NewXValue makes Draw, Print and NextPosition start at that stored X instead
 * of the scaled origin.
 */
using System;
using System.Drawing;
using ZenleRex.Data;
using System.Windows.Forms;

namespace ZenleRex.Graphics
{
  public class TaxFormLabel : TaxFormComponent
  {

    /// <summary>
    /// Held in unscaled form units. Draw, Print and NextPosition multiply it by xScale and yScale,
    /// while Within and DistanceTo compare it directly.
    /// </summary>
    protected PointF origin;
    String label;
    float size;
    bool bold;
    bool italics;

    TaxFormLanguage language;
    String font;

    /// <summary>
    /// An X value that is already scaled and is used as it stands. It takes effect only once
    /// justifyRight is set through NewXValue.
    /// </summary>
    float saveNewPosition;
    bool justifyRight;

    /// <summary>
    /// Static, so every label shares it. PlusHeight and MinusHeight on any label change the size
    /// that later four-argument constructions start with.
    /// </summary>
    static float logsize = 15;
    /// <summary>
    /// Origin, label and size keep their field defaults, so label is null until the Label setter or
    /// Read assigns it.
    /// </summary>
    public TaxFormLabel()
      : base()
    {
      font = "Times New Roman";
      italics = false;
      bold = false;
      language = TaxFormLanguage.BOTH;
    }

    /// <summary>
    /// fnt is a style or font code, not a family name. An unmatched code leaves Times New Roman
    /// with bold taken from bld. For example, "X" gives Symbol in bold whatever bld is, while
    /// "Italic" keeps bld and adds italics.
    /// </summary>
    public TaxFormLabel(PointF p1, String lbl, float size, bool bld, String fnt, TaxFormLanguage lg)
      : base()
    {
      font = "Times New Roman";
      bold = bld;
      italics = false;

      switch (fnt)
      {
        case "Bold":
          bold = true;
          break;
        case "Italic":
          italics = true;
          break;
        case "X":
          font = "Symbol";
          bold = true;
          break;
        case "Y":
          font = "Symbol";
          break;
        case "Z":
          font = "Wingdings 2";
          break;
        case "A":
          font = "Wingdings 2";
          break;
        case "B":
          font = "Wingdings 2";
          break;
        case "BOLD ITALIC":
          bold = true;
          italics = true;
          break;
      }
      label = lbl;

      language = lg;
      origin = p1;
      this.size = size;

      // This check runs after the switch, so a "|=" label ends up in Wingdings with character code
      // 61 whatever font fnt chose.
      if (label.Equals("|="))
      {
        font = "Wingdings";
        label = Convert.ToString(Convert.ToChar(61));
      }
    }

    /// <summary>
    /// The label text picks the font here. Each listed single-character label is kept as the same
    /// character code in a Wingdings family, and any other text uses Times New Roman. Size comes
    /// from the shared logsize, not from an argument.
    /// </summary>
    public TaxFormLabel(PointF p1, String lbl, bool bld, TaxFormLanguage lg)
      : base()
    {
      switch (lbl)
      {
        case "=":
          font = "Wingdings";
          label = Convert.ToString(Convert.ToChar(61));
          break;
        case "4":
          font = "Wingdings";
          label = Convert.ToString(Convert.ToChar(52));
          break;
        case "q":
          font = "Wingdings 2";
          label = Convert.ToString(Convert.ToChar(113));
          break;
        case "6":
          font = "Wingdings";
          label = Convert.ToString(Convert.ToChar(54));
          break;
        case "ë":
          font = "Wingdings 2";
          label = Convert.ToString(Convert.ToChar(235));
          break;
        default:
          font = "Times New Roman";
          label = lbl;
          break;
      }

      language = lg;
      origin = p1;
      this.size = logsize;
      bold = bld;
    }

    public bool IsBold
    {
      get
      {
        return bold;
      }
      set
      {
        bold = value;
      }
    }

    public TaxFormLanguage TaxFormLanguage
    {
      get
      {
        return language;
      }

      set
      {
        language = value;
      }
    }

    public float Size
    {
      get
      {
        return this.size;
      }

      set
      {
        this.size = value;
      }
    }

    public override string ToString()
    {
      return "Label";
    }

    /// <summary>
    /// Language is stored by name, and any value other than ENGLISH or FRENCH is written as "BOTH".
    /// Base state is written after the label fields, and Read reads the same keys in the same
    /// order.
    /// </summary>
    public override void Write(TaxFormWriterReader outFile)
    {
      outFile.Write("origin", origin);
      outFile.Write("label", label);
      outFile.Write("size", this.size);
      outFile.Write("font", font);
      outFile.Write("bold", bold ? 1 : 0);
      outFile.Write("italics", italics ? 1 : 0);
      switch (language)
      {
        case TaxFormLanguage.ENGLISH:
          outFile.Write("language", "ENGLISH");
          break;
        case TaxFormLanguage.FRENCH:
          outFile.Write("language", "FRENCH");
          break;
        default:
          outFile.Write("language", "BOTH");
          break;
      }

      base.Write(outFile);
    }

    public override void Read(TaxFormWriterReader inFile)
    {
      origin = inFile.ReadPointF("origin");
      label = inFile.ReadString("label");
      size = inFile.ReadFloat("size");
      font = inFile.ReadString("font");

      // A label saved in Symbol is switched to Wingdings. Three specific character codes are
      // remapped, and the third of them moves on to Wingdings 2. Any other Symbol label keeps its
      // text and becomes Wingdings.
      if (font.Equals("Symbol"))
      {
        font = "Wingdings";

        if (label.Equals(Convert.ToString(Convert.ToChar(117))))
        {
          label = Convert.ToString(Convert.ToChar(52));
        }
        else if (label.Equals(Convert.ToString(Convert.ToChar(113))))
        {
          label = Convert.ToString(Convert.ToChar(54));
        }
        else if (label.Equals(Convert.ToString(Convert.ToChar(229))))
        {
          label = Convert.ToString(Convert.ToChar(235));
          font = "Wingdings 2";
        }
      }

      // This runs whatever the font is, and it yields the same Wingdings character that the
      // six-argument constructor makes from "|=".
      if (label.Equals(Convert.ToString(Convert.ToChar(94))))
      {
        font = "Wingdings";
        label = Convert.ToString(Convert.ToChar(61));
      }

      // Only the label text is replaced here, and the font read from the file stays as it is.
      if (label.Equals("black box"))
      {
        label = Convert.ToString(Convert.ToChar(110));
      }

      // Any stored value other than 1 reads back as false.
      bold = inFile.ReadInt("bold") == 1 ? true : false;
      italics = inFile.ReadInt("italics") == 1 ? true : false;
      string lan = inFile.ReadString("language");
      // An unknown or missing language name falls back to BOTH, which matches the default branch
      // in Write.
      switch (lan)
      {
        case "ENGLISH":
          language = TaxFormLanguage.ENGLISH;
          break;
        case "FRENCH":
          language = TaxFormLanguage.FRENCH;
          break;
        default:
          language = TaxFormLanguage.BOTH;
          break;
      }

      base.Read(inFile);
    }

    /// <summary>
    /// A label has no separate width, because its extent comes from size, and size changes only
    /// through the height methods.
    /// </summary>
    public override void PlusWidth()
    {
    }

    public override void MinusWidth()
    {
    }

    /// <summary>
    /// The test is inclusive and uses only the origin, with pt1 taken as the minimum corner and pt2
    /// as the maximum. A label whose text reaches into the box but whose origin lies outside it is
    /// not matched.
    /// </summary>
    public override bool Within(Point pt1, Point pt2)
    {
      if (origin.X >= pt1.X && origin.X <= pt2.X)
        if (origin.Y >= pt1.Y && origin.Y <= pt2.Y)
          return true;

      return false;
    }

    public override void PlusHeight()
    {
      // The step is 0.2 points. Copying the result into the static logsize makes labels created
      // later through the four-argument constructor start at this size.
      size += 0.2f;
      logsize = size;
    }

    public override void MinusHeight()
    {
      size -= 0.2f;
      logsize = size;
    }

    public override void PlusX(float dlt)
    {
      origin = new PointF(origin.X + dlt, origin.Y);
    }

    public override void MinusX(float dlt)
    {
      origin = new PointF(origin.X - dlt, origin.Y);
    }

    public override void PlusY(float dlt)
    {
      origin = new PointF(origin.X, origin.Y + dlt);
    }

    public override void MinusY(float dlt)
    {
      origin = new PointF(origin.X, origin.Y - dlt);
    }

    /// <summary>
    /// The hit box estimates the text width as half the size per character. For example, with size
    /// 10 and "Total", f1 is 25, and a point strictly inside x from origin.X to origin.X+25 and y
    /// from origin.Y to origin.Y+10 returns 0. Any other point gets its straight-line distance to
    /// the origin, truncated to an int.
    /// </summary>
    public override int DistanceTo(Point pt)
    {
      int f1 = (int)(size * label.Length * 0.5);

      if (pt.X > origin.X && pt.X < (origin.X + f1))
      {
        if (pt.Y > origin.Y && pt.Y < (origin.Y + size))
          return 0;
      }


      return (int)Math.Sqrt(((pt.X - origin.X) * (pt.X - origin.X)) + ((pt.Y - origin.Y) * (pt.Y - origin.Y)));
    }

    public override TaxFormComponent Clone(Point pt1)
    {
      return this;
    }



    /// <summary>
    /// The four-argument constructor may pick a font from the label text, so SetFont then restores
    /// this label's exact font and italics. Assigning size overrides the logsize default, and
    /// FormColor is the only base state copied here.
    /// </summary>
    public TaxFormLabel CreateCopy()
    {
      TaxFormLabel lb = new TaxFormLabel(origin, label, bold, language);
      lb.SetFont(font, bold, italics);
      lb.FormColor = this.FormColor;
      lb.size = this.size;
      return lb;

    }

    public PointF Location
    {
      get { return origin; }
    }

    public string Label
    {
      get { return label; }
      set { label = value; }
    }

    public TaxFormLanguage FormLanguage
    {
      get { return language; }
      set { language = value; }
    }

    public override void SetFont(string fontFamily, bool isBold, bool isItalic)
    {
      font = fontFamily;
      bold = isBold;
      italics = isItalic;
    }



    public override string FormFont
    {
      get { return font; }
    }

    /// <summary>
    /// Returns the scaled X where the next item can begin: the starting X plus the measured width
    /// of the trimmed label followed by one space. With forPrint, the font uses the same 0.97
    /// factor and charset byte as Print, so the measurement matches the printed output. If the
    /// family or the font cannot be created, it falls back to Times New Roman at 0.85.
    /// </summary>
    public float NextPosition(System.Drawing.Graphics pg1, float xScale, float yScale, bool forPrint)
    {
      FontStyle fs = bold ? FontStyle.Bold : FontStyle.Regular;

      if (italics)
        fs |= FontStyle.Italic;

      FontFamily fam;
      float fsizeAdjust = 1.0f;
      if (forPrint)
      {
        fsizeAdjust = 0.97f;
      }

      try
      {
        fam = new FontFamily(this.font);
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
      }

      Font fnt;
      try
      {
        if (forPrint)
        {
          fnt = new Font(fam, this.size * yScale * fsizeAdjust * 1, fs, GraphicsUnit.Point, ((byte)(204)));
        }
        else
        {
          fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point, ((byte)(204)));
        }
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
        if (forPrint)
        {
          fnt = new Font(fam, this.size * yScale * fsizeAdjust * 1, fs, GraphicsUnit.Point, ((byte)(204)));
        }
        else
        {
          fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point, ((byte)(204)));
        }
      }


      System.Drawing.CharacterRange[] range = new System.Drawing.CharacterRange[1];
      // The range is one longer than the trimmed label to cover the space appended before measuring.
      range[0] = new System.Drawing.CharacterRange(0, this.label.Trim().Length + 1);

      // The layout box is size times the character count wide, and NoClip lets the measured range
      // run past that box.
      System.Drawing.PointF pt = new System.Drawing.PointF(justifyRight ? saveNewPosition : (origin.X * xScale), origin.Y * yScale);
      System.Drawing.RectangleF lblRec =
                              new System.Drawing.RectangleF(pt.X,
                                                            pt.Y,
                                                            size * yScale * (this.label.Length),
                                                            size * yScale);

      System.Drawing.StringFormat strFmt = new System.Drawing.StringFormat();
      strFmt.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
      strFmt.SetMeasurableCharacterRanges(range);

      System.Drawing.Region[] mydrawing = new System.Drawing.Region[1];

      string templabel = this.label.Trim();

      mydrawing = pg1.MeasureCharacterRanges(templabel + " ", fnt, lblRec, strFmt);

      // The region holds a single range, and its bounds width is the rendered width in the
      // Graphics' units.
      RectangleF j = mydrawing[0].GetBounds(pg1);

      return (justifyRight ? saveNewPosition : (origin.X * xScale)) + j.Width;
    }


    /// <summary>
    /// This property can only be set. Nothing here clears justifyRight, so after one assignment the
    /// label stays anchored to this X for drawing, printing and measuring.
    /// </summary>
    public float NewXValue
    {
      set
      {
        this.saveNewPosition = value;
        justifyRight = true;
      }
    }

    public float Y
    {
      get { return origin.Y; }
      set { origin = new PointF(origin.X, value); }
    }


    /// <summary>
    /// This is the screen path. It uses no size reduction unless it falls back to Times New Roman,
    /// passes no charset byte, and takes the brush color from GetColor of the pen color.
    /// </summary>
    public override void Draw(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
    {
      // A label tagged with one language is skipped when the other language is drawn, while a BOTH
      // label is always drawn.
      if (language != TaxFormLanguage.BOTH && language != drawLg)
        return;

      FontStyle fs = bold ? FontStyle.Bold : FontStyle.Regular;

      if (this.italics)
        fs |= FontStyle.Italic;

      FontFamily fam;
      float fsizeAdjust = 1.0f;
      try
      {
        fam = new FontFamily(this.font);
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
      }

      Font fnt;
      try
      {
        fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point);
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
        fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point);
      }

      System.Drawing.PointF pt = new System.Drawing.PointF(justifyRight ? saveNewPosition : (origin.X * xScale), origin.Y * yScale);
      SolidBrush bs = new System.Drawing.SolidBrush(GetColor(p.Color));
      pg1.DrawString(label, fnt, bs, pt);
      fnt.Dispose();
    }

    /// <summary>
    /// This mirrors Draw, but the size factor is 0.97, matching NextPosition with forPrint, and a
    /// charset byte is passed.
    /// </summary>
    public override void Print(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
    {
      if (language != TaxFormLanguage.BOTH && language != drawLg)
        return;

      FontStyle fs = bold ? FontStyle.Bold : FontStyle.Regular;

      if (italics)
        fs |= FontStyle.Italic;

      FontFamily fam;
      float fsizeAdjust = 0.97f;
      try
      {
        fam = new FontFamily(this.font);
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
      }

      Font fnt;
      try
      {
        fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point, ((byte)(204)));
      }
      catch (Exception f)
      {
        fam = new FontFamily("Times New Roman");
        fsizeAdjust = 0.85f;
        fnt = new Font(fam, this.size * yScale * fsizeAdjust, fs, GraphicsUnit.Point, ((byte)(204)));
      }


      System.Drawing.PointF pt = new System.Drawing.PointF(justifyRight ? saveNewPosition : (origin.X * xScale), origin.Y * yScale);
      System.Drawing.SolidBrush bs;

      // When FormColor is "Black" the text prints black regardless of the pen. Any other value
      // goes through GetColor with the pen color, as on screen.
      if (this.FormColor.Equals("Black"))
      {
        bs = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
      }
      else
      {
        bs = new System.Drawing.SolidBrush(GetColor(p.Color));
      }

      pg1.DrawString(label, fnt, bs, pt);
      fnt.Dispose();
    }
  }
}
