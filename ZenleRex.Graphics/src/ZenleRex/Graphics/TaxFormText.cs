/*
 * Provides a text field for a tax form, built on a WinForms TextBox that the form hosts through
 * WinForm. Position, width, height and font size are kept in unscaled form units. Draw and Print
 * multiply them by the current scale factors. Write and Read save and restore the field through a
 * TaxFormWriterReader, and Read calls setEvents to hook up input handling and load the engine
 * value. While the user edits, key presses are filtered, date-style text gets dashes inserted, and
 * OnLeave commits the text to the inherited value. SetValue then re-renders it according to
 * FunctionName. The fields inSetVal and inClick hold per-instance event state, and the static
 * sFontSize is shared by every instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenleRex;
using ZenleRex.TaxEngine;
using ZenleRex.Language;

namespace ZenleRex.Graphics
{
    /// <summary>
    /// A single text entry on a form. It keeps its own geometry in form units and mirrors it onto
    /// mTextBox.
    /// </summary>
    public class TaxFormText : TaxFormWinFormComponent
    {
#region    CONSTANTS

// Alignment types
private static int  noAlign = 1;
/// <summary>
/// Alignment codes stored in justification and tested as bit masks. MIDL_JUSTIFIED (3) shares bit 1
/// with the bold flag, so a test for centre also matches any value that has bits 1 and 2 set.
/// </summary>
public const int   LEFT_JUSTIFIED = 2;
public const int   MIDL_JUSTIFIED = 3;
public const int   RIGH_JUSTIFIED = 4;

#endregion

#region    DATA MEMBERS

/// <summary>
/// The on-screen control. Location, size and font are rewritten on every Draw, so they hold scaled
/// values, unlike coord, width and height.
/// </summary>
TextBox           mTextBox;

FontFamily        fontFamily;
bool              isBold;
bool              isItalic;

int               fontSize;
int               width;
int               height;
Point             coord;

bool              digitsOnly;
bool              charsOnly;
/// <summary>
/// Alignment code from the constants above. After Read it also carries the bold bit, for example 5
/// for bold right-justified.
/// </summary>
int               justification;
/// <summary>
/// Default font size for new fields. It is shared across instances and updated by PlusHeight and
/// MinusHeight, so the last resized field sets the size of the next one created.
/// </summary>
static int        sFontSize = 14;

/// <summary>
/// Set while SetValue runs, so a nested SetValue call returns at once.
/// </summary>
private bool    inSetVal;
/// <summary>
/// True after the first mouse press since the control last lost focus. It limits the select-all
/// behaviour to that first press.
/// </summary>
private bool    inClick;

#endregion

#region    INITIALIZATION

public TaxFormText() : base()
{
    justification       = 0;
    isItalic            = false;
    isBold              = false;
    inSetVal            = false;
    mTextBox          = new TextBox();
}

/// <summary>
/// Builds a field whose top-left corner is p1. Only the horizontal span to p2 is used.
/// </summary>
public TaxFormText(Point p1,
                   Point p2,
                   string name) : base()
{
    justification       = 0;
    isItalic            = false;
    isBold              = false;
    inSetVal            = false;

    fontFamily          = new FontFamily("Microsoft Sans Serif");
    coord               = p1;
    fontSize            = sFontSize;
    // For example, p1.X = 10 and p2.X = 110 give a width of 100, and the order of the points does
    // not matter.
    width = Math.Abs(p2.X-p1.X);
    // The height comes from the font size, not from p2.Y.
    height              = fontSize;
    mTextBox          = new TextBox();
    mTextBox.Location = coord;
    mTextBox.MaxLength    = 512;
    mTextBox.MaxLength    = 1;
    mTextBox.Name         = name;
    mTextBox.Size         = new Size(width, height);
    mTextBox.Font         = new Font(fontFamily, fontSize, 
                FontStyle.Regular, GraphicsUnit.Point);
    mTextBox.TabIndex     = 26;

    setEvents();
}
#endregion    INITIALIZATION

#region    PROPERTIES
public bool IsBold                      {   
    get      {  return isBold;                }
    set      {  isBold=value;                 }
}
#endregion

/// <summary>
/// Resets digitsOnly, sets colours and alignment, subscribes the input handlers, and loads the
/// current engine value into the text. Each call adds another subscription to the same handlers.
/// </summary>
private void setEvents()
{
    digitsOnly= false;
    mTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;

    // Plain text fields show blue text, and all other field types show green.
    if(ComponentFieldType == FieldType.Text)
    {
        mTextBox.ForeColor = Color.Blue;
    }
    else
    {
        mTextBox.ForeColor = Color.Green;
    }

    mTextBox.BackColor     = System.Drawing.Color.White;
    // Only the centre and right bits change TextAlign. Any other code leaves the control's current
    // alignment as it is.
    if ((justification & MIDL_JUSTIFIED) == MIDL_JUSTIFIED)
        mTextBox.TextAlign    = System.Windows.Forms.HorizontalAlignment.Center;
    else if ((justification & RIGH_JUSTIFIED) == RIGH_JUSTIFIED)
        mTextBox.TextAlign    = System.Windows.Forms.HorizontalAlignment.Right;
    mTextBox.MouseDown    += new 
                      System.Windows.Forms.MouseEventHandler(this.OnMouseDown);

    mTextBox.KeyPress     += new 
                    System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
    mTextBox.TextChanged  += new 
                                       EventHandler(this.OnTextChanged);
    mTextBox.LostFocus    += new 
                                       EventHandler(this.OnLostFocus);
    if(CurrentTaxEngineMgr != null)
    {

        Object val = CurrentTaxEngineMgr.GetData(TableName,ColumnName);
        // In design mode, a field with no table or column shows sample text and gets a default
        // width of 100 if it has none.
        if(TaxEngineManager.DesignMode && (TableName.Length==0||ColumnName.Length==0))
        {
            mTextBox.Text  = "1001";
            if(width == 0)
            { 
                width = 100;
            }
        }
        else
        {
            // For this function an 8-character value is split 4-2-2 with dashes, so "12345678"
            // becomes "1234-56-78". Any other length leaves the text unchanged.
            if (FunctionName.Equals(@"format0000-00-00-UD1"))
            {
                string strEIN = val.ToString();

                digitsOnly  = true;
                if (strEIN.Length == 8)
                {
                    mTextBox.Text = strEIN.Substring(0, 4) + "-" + 
                                    strEIN.Substring(4, 2) + "-" + 
                                    strEIN.Substring(6, 2);
                }
            }
            else
            {
                mTextBox.Text = val.ToString();
            }

            if(FunctionName.Equals(@"mm-dd-yyyy-01"))
            {
                digitsOnly = true;
            }
        }
    }
    // Only linked fields react to double-click, which navigates to LinkedForm.
    if (ComponentFieldType == FieldType.Linked)
    {
        mTextBox.DoubleClick    += new EventHandler(this.OnDblClick);
    }

    // Keeps the inherited name field in step with the control's name.
    name = mTextBox.Name;
}

public override string ToString()
{
    return "componentText";
}

/// <summary>
/// Saves the field as named entries. The key "isBold" holds the alignment code with the bold flag
/// in bit 1, and Read splits them apart again.
/// </summary>
public override void Write(TaxFormWriterReader outFile)
{
    int tmpJustify =0;
    int tmpIsBold = 0;
    if (isBold)
        tmpJustify |= 1;

    // Left and no alignment both show left, and left (2) with the bold bit would read back as
    // centred (3), so a bold left field is stored as bold with no alignment.
    tmpJustify |= (isBold && justification == LEFT_JUSTIFIED) ? noAlign : justification;
    if (isItalic)
    {
        tmpIsBold &= noAlign;
    }
    outFile.Write("fontFamily",  fontFamily.GetName(0));
    // Example: bold with right justification writes 1 | 4 = 5. Read then recovers bold from bit 1
    // and right from bit 4.
    outFile.Write("isBold",      tmpJustify);
    outFile.Write("italic",      tmpIsBold);
    outFile.Write("coord",       coord);
    outFile.Write("maxLength",   mTextBox.MaxLength);

    outFile.Write("name",        mTextBox.Name);
    outFile.Write("width",       width);
    outFile.Write("height",      height);
    outFile.Write("fontSize",    fontSize);
    base.Write(outFile);
}

/// <summary>
/// Restores the entries Write saved. It then sets read-only or editable behaviour from the field
/// type and calls setEvents, which loads the current value.
/// </summary>
public override void Read(TaxFormWriterReader inFile)
{
    fontFamily          = new 
                           FontFamily(inFile.ReadString("fontFamily"));
    // The combined code is kept as the justification, so the bold bit stays inside it.
    justification       = inFile.ReadInt("isBold");
    isBold              = (justification & 1)==1;
    isItalic            = inFile.ReadInt("italic")==1;
    coord               = inFile.ReadPoint("coord");
    mTextBox.Location     = coord;
    mTextBox.MaxLength    = inFile.ReadInt("maxLength");
    mTextBox.Name         = inFile.ReadString("name");
    width               = inFile.ReadInt("width");
    height              = inFile.ReadInt("height");
    mTextBox.Size         = new Size(width, height);
    fontSize            = inFile.ReadInt("fontSize");
    mTextBox.Font         = new Font(fontFamily, fontSize, 
                             FontStyle.Regular, GraphicsUnit.Point);
    mTextBox.TabIndex     = 26;
    mTextBox.BorderStyle  = System.Windows.Forms.BorderStyle.None;
    base.Read(inFile);
    // The inherited values tested here are checked after base.Read has run. Output-only, computed
    // and linked fields get a read-only control with a "no" cursor.
    if ((ComponentFieldType == FieldType.OutputOnly) ||
        (ComponentFieldType == FieldType.Computed )  ||
        (ComponentFieldType == FieldType.Linked))
    {
        // READ ONLY
        mTextBox.Cursor      = System.Windows.Forms.Cursors.No;
        mTextBox.ReadOnly    = true;
    }
    else
    {
        mTextBox.KeyPress    += new 
                    System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
        mTextBox.Leave       += new 
                                   EventHandler(this.OnLeave);
    }

    // Any field with a formatting function takes upper-case input.
    if (FunctionName.Length != 0)
    {
        mTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    }

    // Numeric engine columns are flagged for digits-only input.
    if(TableName.Length != 0)
        if(ColumnName.Length != 0)
            if(CurrentTaxEngineMgr.IsNumeric(TableName, ColumnName))
            {
                DigitsOnly = true;
            }
    setEvents();
}

/// <summary>
/// Opens the linked form only when a target name is set.
/// </summary>
private void OnDblClick(object sender, EventArgs e)
{
    if (LinkedForm.Length != 0)
    {
        CurrentTaxEngineMgr.GotoForm(this, LinkedForm);
    }
}

private void OnGotFocus(object sender,  EventArgs e)
{
    mTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
}

private void OnLostFocusBorder(object sender,  EventArgs e)
{
    mTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
}

public bool DigitsOnly                   // Digits Only valid if an input Text component.
{
    get      { return digitsOnly; }
    set      { digitsOnly=value;  }
}

/// <summary>
/// Setting the value also updates the control's alignment, using the same bit tests as setEvents.
/// </summary>
public int Justification     { 
    get      { return justification;  }
    set      { 
            justification=value;
            if ((justification & MIDL_JUSTIFIED) == MIDL_JUSTIFIED)
                mTextBox.TextAlign    = 
                                System.Windows.Forms.HorizontalAlignment.Center;
            else if ((justification & RIGH_JUSTIFIED) == RIGH_JUSTIFIED)
                mTextBox.TextAlign    = 
                                System.Windows.Forms.HorizontalAlignment.Right;
         }
}

public bool CharsOnly                    // Chars Only valid if an input Text 
// component.
{
    get      { return charsOnly;     }
    set      { charsOnly=value;      }
}

/// <summary>
/// Returns the font size, not the field's dimensions.
/// </summary>
public int Size              {  get      { return fontSize;      }   }

public int MaxLength
{
    get      { return mTextBox.MaxLength; }
    set      {  mTextBox.MaxLength = value; }
}

public override String ComponentName          {
    get      {  return mTextBox.Name;   }
    set      {     mTextBox.Name=value;   }
}

public override Control WinForm
{
    get      {    return mTextBox;  }
}

/// <summary>
/// Tests only the field's top-left corner against the rectangle, with edges included. It needs pt1
/// to hold the smaller X and Y, otherwise it returns false.
/// </summary>
public override bool Within(Point pt1,Point pt2)
{
    if((coord.X >= pt1.X)&&(coord.X <= pt2.X))
        if((coord.Y >= pt1.Y)&&(coord.Y <= pt2.Y))
            return true;
    return false;
}

public override void PlusWidth()
{
    width++;  mTextBox.Size = new Size(width, height);
}

public override void MinusWidth()
{
    width--;  mTextBox.Size = new Size(width, height);
}

/// <summary>
/// Grows the font by one point. The stored height stays the same, and the new size becomes the
/// default for later fields.
/// </summary>
public override void PlusHeight()
{
    fontSize++;
    mTextBox.Font = new Font(fontFamily, fontSize, 
                             FontStyle.Regular, GraphicsUnit.Point);
    sFontSize = fontSize;
}

/// <summary>
/// Sets the font back to 14 points instead of stepping down, and resets the shared default to
/// match.
/// </summary>
public override void MinusHeight()
{
    fontSize = 14;
    mTextBox.Font = new Font(fontFamily, fontSize, 
                             FontStyle.Regular, GraphicsUnit.Point);
    sFontSize = fontSize;
}

/// <summary>
/// The float delta is truncated toward zero, so 2.9 moves the field by 2 units.
/// </summary>
public override void PlusX(float dlt)
{
    coord = new Point(coord.X + (int)dlt, coord.Y);
    mTextBox.Location = coord;
}

public override void MinusX(float dlt)
{
    coord = new Point(coord.X - (int)dlt, coord.Y);
    mTextBox.Location = coord;
}

public override void PlusY(float dlt)
{
    coord = new Point(coord.X, coord.Y  + (int)dlt);
    mTextBox.Location = coord;
}

public override void MinusY(float dlt)
{
    coord = new Point(coord.X, coord.Y  - (int)dlt);
    mTextBox.Location = coord;
}

/// <summary>
/// Measures from the control's current Location, which holds the scaled position after a Draw, not
/// from coord. For example, a Location of (0,0) and a point at (3,4) give 5, with any fraction
/// truncated.
/// </summary>
public override int DistanceTo(Point pt)
{
    int x, y;
    x       = mTextBox.Location.X;
    y       = mTextBox.Location.Y;
    return (int)(Math.Sqrt((pt.X-x)*(pt.X-x)+(pt.Y-y)*(pt.Y-y)));
}

public override TaxFormComponent Clone(Point pt1)
{
    return this;
}

/// <summary>
/// Places the control for the current zoom by scaling its position, font and size from the unscaled
/// fields. It then marks the highlight state through the background colour.
/// </summary>
public override void Draw(System.Drawing.Graphics    pg1,
                    Pen                              p,
                    float                            xScale,
                    float                            yScale,
                    TaxFormLanguage                  drawLg)
{
    Point       drawCoord =new Point((int)(coord.X*xScale),(int)(coord.Y*yScale));
    mTextBox.Location   = drawCoord;
    mTextBox.Font       = new Font(fontFamily,
                                    (float)(fontSize*yScale), 
                                    FontStyle.Regular, 
                                    GraphicsUnit.Point);
    mTextBox.Size       = new Size((int)((float)width*xScale), 
                                    (int)((float)height*yScale));
    // The highlight pen is compared by reference, and a match paints the background yellow.
    if(p == hightlightPen)
    {
        mTextBox.BackColor = System.Drawing.Color.Yellow;
    }
    else
    {
        mTextBox.BackColor = System.Drawing.Color.White;
    }

    // For a plain text field with no function, a zero or the all-zero placeholder counts as empty
    // and is cleared from the display.
    if(FunctionName.Length == 0)
        if(ComponentFieldType == FieldType.Text)
        {
            if (mTextBox.Text.Equals("0") || mTextBox.Text.Equals("00-0000000"))
            {
                mTextBox.Text = "";
            }
        }
}

/// <summary>
/// Renders the field's text onto a print surface without using the control. It fills a white
/// rectangle first, then draws the text in bold at the scaled position with the requested
/// alignment.
/// </summary>
public override void Print(System.Drawing.Graphics   grph,
                     Pen                             pen,
                     float                           xScale,
                     float                           yScale,
                     TaxFormLanguage                 drawLg)
{
    FontStyle drawFontStyle = FontStyle.Bold;

    // Zeros and the all-zero placeholder are not printed, except that a "0" in the FormNumber
    // column is kept.
    if ((mTextBox.Text.Equals("0")  &&
         !ColumnName.Equals("FormNumber")) ||
         mTextBox.Text.Equals("00-0000000"))
        return;

    Point   p1;                 
    Point   p2;                 
    Point   p3;
    Point   p4; 
    Point[] rp;

    p1 = new Point((int)((float)coord.X*xScale),(int)((float)coord.Y*yScale));
    p2 = new Point((int)((float)(coord.X+width)*xScale),
                   (int)((float)(coord.Y+height)*yScale));
    p3 = new Point(p2.X, p1.Y);
    p4 = new Point(p1.X, p2.Y);

    // Corners run top-left, top-right, bottom-right, bottom-left and back to the start, which
    // closes the rectangle that blanks the area under the text.
    rp = new Point[5] {p1, p3, p2, p4, p1};
    grph.FillPolygon(new SolidBrush(Color.White), rp);

    Font            drawFont        = new Font(fontFamily, fontSize*yScale, 
                                    drawFontStyle, 
                                    GraphicsUnit.Point);
    SizeF           bSize           = new SizeF((float)width*xScale, 
                                    (float)height*yScale);

    SizeF           sSize           = grph.MeasureString(mTextBox.Text,
                                      drawFont,
                                      bSize);

    // Offsets use the text size measured inside the scaled box. For example, a box 100 wide
    // holding text 40 wide moves right-justified text by 60 and centred text by 30.
    int             posLeft         = (int)((float)coord.X*xScale);
    if ((justification & RIGH_JUSTIFIED) == RIGH_JUSTIFIED)
        posLeft += (int)(bSize.Width-sSize.Width);
    else if ((justification & MIDL_JUSTIFIED) == MIDL_JUSTIFIED)
        posLeft += (int)((bSize.Width-sSize.Width)/2);

    PointF          drawPoint       = new PointF(posLeft, coord.Y*yScale);
    SolidBrush      drawBrush = new SolidBrush(GetColor(pen.Color));
    grph.DrawString(mTextBox.Text, 
                    drawFont,
                    drawBrush,
                    drawPoint);
}


#region    SET_OTHER_FORMATS
/// <summary>
/// Only stores the family and flags. The control's font is rebuilt with the new family at the next
/// Draw or size change.
/// </summary>
public override void SetFont(String fontFamily,
                             bool isBold, 
                             bool isItalic)
{ 
    this.fontFamily             = new FontFamily(fontFamily);
    this.isBold                 = isBold;
    this.isItalic               = isItalic;
}
#endregion

// Remove the default value but leave formatting 
private void OnLeave(object sender,  EventArgs e)
{
    // Commits the edited text to the inherited value, then redisplays that value through this
    // class's SetValue so the function's formatting is applied again.
    if (FunctionName.Equals(@"format0000-00-00-UD1"))
    {
        try
        {
            // A full dashed entry such as "1234-56-78" is stored as "12345678". Any other length
            // stores an empty value.
            if (mTextBox.Text.Length == 10)
            {
                String strEntered = mTextBox.Text;
                strEntered = strEntered.Replace("-", "");
                // Converting to an integer rejects non-digit entries. When it throws, the catch
                // skips storing, and the old value is redisplayed.
                Convert.ToInt32(strEntered);
                base.SetValue(strEntered);
            }
            else
            {
                base.SetValue(@"");
            }
        }
        catch (Exception)
        {
            // Value entered is not formatted as an integer.
        }
    }
    else
    {
        base.SetValue(mTextBox.Text);
    }
    SetValue(GetValue());
}

/// <summary>
/// Blanks every TextBox under the same parent whose name shares this control's prefix before the
/// first underscore, this control included. The control's name must contain an underscore, and the
/// control must have a parent.
/// </summary>
private void SetSiblingValueEmpty()
{
    String prefix = this.mTextBox.Name.Substring(0, 
                                        this.mTextBox.Name.IndexOf("_"));
    for (int i = 0; i < mTextBox.Parent.Controls.Count; i++)
    {
        TextBox T = this.mTextBox.Parent.Controls[i] as TextBox;
        if (T != null)
        {
            if (T.Name.IndexOf("_") != -1)
            {
                if (T.Name.Substring(0, this.mTextBox.Name.IndexOf("_")).Equals(prefix))
                {
                    T.Text = "";
                }
            }
        }
    }
}

/// <summary>
/// Treats the last decimal digit of val as a check digit. Moving left from the digit before it,
/// each digit is multiplied alternately by 2 and by 1. All digits of those products are summed, and
/// the check must equal (10 - sum % 10) % 10. Example: for 59, 5 × 2 = 10, whose digits sum to 1,
/// and 10 - 1 = 9 matches. Each character of the number is parsed as a digit.
/// </summary>
public static bool CheckMod10(int val)
{
    int Base;
    int Multiplier;
    int Len;

    string strVal = System.Convert.ToString(val);
    Len = strVal.Length;

    int[] nVal = new int[Len];
    int[] nMul = new int[Len];
    int[] nVme = new int[Len];

    Base = 0;
    for (; Base < Len; Base++)
    {
        nVal[Base] = System.Convert.ToInt32(strVal.Substring(Base, 1));
    }

    // Multipliers run 1, 2, 1, … from the right. The check digit's own multiplier is then zeroed,
    // so the digit next to it gets 2.
    Base = Len - 1;
    Multiplier = 0;
    for (; Base >= 0; Base--)
    {
        nMul[Base] = (Multiplier++ % 2 + 1);
    }
    nMul[Len - 1] = 0;

    Base = 0;
    for (; Base < Len - 1; Base++)
    {
        nVme[Base] = (nVal[Base] * nMul[Base]);
    }

    // Joining the products as text lets a two-digit product such as 10 count as its digits 1 and
    // 0.
    String sVme = "";
    Base = 0;
    for (; Base < Len - 1; Base++)
    {
        sVme += System.Convert.ToString(nVme[Base]);
    }

    int[] sPme = new int[sVme.Length];
    Base = 0;
    while (Base < sVme.Length)
    {
        sPme[Base] = System.Convert.ToInt32(sVme.Substring(Base, 1));
        Base++;
    }

    int SumPme = 0;

    Base = 0;
    for (; Base < sVme.Length; Base++)
    {
        SumPme += sPme[Base];
    }
    // Mapping a zero remainder to 10 makes the expected check digit 0 in that case. A single-digit
    // val is therefore valid only when it is 0.
    int z = SumPme % 10;
    z = (z == 0 ? 10 : z);
    z = 10 - z;

    return (z == nVal[Len - 1]);
}

/// <summary>
/// Displays a value according to FunctionName, or as plain text when there is none. Every exit,
/// including the early returns and any swallowed exception, passes through the finally block that
/// clears the guard.
/// </summary>
public override void SetValue(Object val)
{
    if (inSetVal == true)
    {
        return;
    }

try
{
    inSetVal = true;
    // A named function owns the display completely. An unknown name leaves the text unchanged.
    if (this.FunctionName.Length != 0)
    {
        switch (this.FunctionName)
        {
        case "Format1099SSN-UD1":
        case "Format1099EIN-UD1":
        case "FormNumber":
        case "format111-aa":
        case "format111-bb":
        case "format111-cc":
        {
            // These functions show one digit of the value per box.
            SetNthDigit(val);
        }
        break;

        // An 8-character value is shown as 4-2-2 with dashes, and any other length clears the box.
        case "format0000-00-00-UD1":
        {
            if (val.ToString().Length == 8)
            {
                mTextBox.Text = val.ToString().Substring(0, 4) + "-" + 
                                val.ToString().Substring(4, 2) + "-" + 
                                val.ToString().Substring(6, 2);
            }
            else
            {
                mTextBox.Text = "";
            }
        }
        break;

        case "8822LocationCodeFormat-01":
        {
            if (ComponentFieldType == FieldType.Text)
            {
                if (val.ToString().Equals("0") || 
                    val.ToString().Equals("00-0000000"))
                {
                    mTextBox.Text = "";
                    return;
                }
            }

            // Pads on the left to three characters, so "7" is shown as "007".
            String S = val.ToString();
            while (S.Length < 3)
            {
                S = "0" + S;
            }
            mTextBox.Text = S;
        }
        break;

        default: break;
        }
        return;
    }

    // Plain text fields show a zero or the all-zero placeholder as blank.
    if (ComponentFieldType == FieldType.Text)
    {
        if (val.ToString().Equals("0") || 
            val.ToString().Equals("00-0000000"))
        {
            mTextBox.Text = "";
            return;
        }
    }

    mTextBox.Text = val.ToString();
}
catch (System.Exception)
{
}
finally
{
    inSetVal   = false;
}
}

/// <summary>
/// Reads the single character after the first underscore in the control's name as a 1-based
/// position, and shows that character of the value. For example, the name "Box_3" with the value
/// "987654321" shows "7". A value too short for the position leaves the text unchanged.
/// </summary>
private void SetNthDigit(Object val)
{
     String Numeral = mTextBox.Name.Substring(mTextBox.Name.IndexOf("_") + 1, 1);
     int    whichOne = System.Convert.ToInt32(Numeral) - 1;

     char[] digits = val.ToString().ToCharArray();
     if (val.ToString().Length > whichOne)
     {
        mTextBox.Text = System.Convert.ToString(digits[whichOne]);
     }
}

#region    EVENTS
/// <summary>
/// Checks whether typing newLetter at selStart fits the layout yyyy-mm-dd. The year must start 19
/// or 20, the month must be 01 to 12 and the day 01 to 31. Where the caret sits before an existing
/// character, the check also looks at that character, which typing pushes right. The dash positions
/// 4 and 7, and anything past 9, are always accepted.
/// </summary>
internal static Boolean IsValidDateInput(String currentStr, int selStart, char newLetter)
{
      char[] chars = currentStr.ToCharArray();           // All the current chars.
      // This is -1 unless a character exists at the caret, in which case it is the caret index.
      int len = -1;                       // Length.
      if(chars.Length > selStart)
      {
        len = selStart;
      }

      // Example: with "2" already typed, typing '0' at position 1 passes, while '1' fails because
      // 21 can't begin a 19xx or 20xx year.
      switch (selStart)
      {
        case 0:
            if ((chars.Length == 0)      &&
                (newLetter != '1')       &&
                (newLetter != '2'))
            {
                return false;   // FAIL - must start with 1 or 2.
            }
            if (chars.Length > 1)
                if (((chars[1] == '9') && (newLetter != '1'))    ||
                    ((chars[1] == '0') && (newLetter != '2')))
                {
                   return false;   // FAIL  192 or 200.
                }
        break;
        case 1:
            if (((chars[0] == '1') && (newLetter != '9'))    ||
                ((chars[0] == '2') && (newLetter != '0')))
            {
               return false;   // FAIL 11 or 21
            }
        break;
        case 2:
            if (!char.IsDigit(newLetter))
            {
               return false;   // FAIL - not a digit.
            }
        break;
        case 3:
            if (!char.IsDigit(newLetter))
            {
                return false;   // FAIL - not a digit.
            }
        break;
        case 5:
            if ((newLetter != '1') &&
                    (newLetter != '0'))
            {
                return false;   // FAIL - must start with 0 or 1
            }
            // Typing '1' in front of an existing '3' to '9' would make a month of 13 or more.
            if ((len > 0)     && (newLetter == '1') &&
                    (chars[len] > '2'))
            {
                return false;   // FAIL 13 or higher.
            }
        break;
        case 6:
            if((chars[5] == '1') && (newLetter  > '2'))
            {
                return false;
            }
        break;
        case 8:
            if (newLetter > '3')
            {
                return false;   // FAIL 4 or higher.
            }
            // Typing '3' in front of an existing '2' to '9' would make a day of 32 or more.
            if ((newLetter == '3') &&
                (len > 0)     && (chars[len] > '1'))
            {
                return false;   // FAIL 31 or higher.
            }
        break;
        case 9:
            if ((chars[8] == '3') && (newLetter  > '1'))
            {
                return false;
            }
        break;
        default: break;
      }
      return true;
}


/// <summary>
/// Enter commits the entry through OnLeave. When digitsOnly is set, only digits and control keys
/// pass, and the date function also checks each digit's position.
/// </summary>
private void OnKeyPress(Object sender, KeyPressEventArgs e)
{
    e.Handled = false;
    // Character 13 is the carriage return produced by the Enter key.
    if (e.KeyChar == 13)
    {
        OnLeave(sender, e);
    }

    // DIGITS ONLY
    if (digitsOnly == false)
        return;

    if ((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))
    {
        e.Handled = false;
    }
    else
    {
        // Suppress non-digit chars.
         e.Handled = true;
    }

    if(FunctionName.Equals(@"format0000-00-00-UD1"))
    {
        if (char.IsControl(e.KeyChar))
            return;

        String hh = mTextBox.Text;
        // When the whole text is selected, the key will replace it, so the check treats the box as
        // empty.
        if (mTextBox.SelectedText.Equals(mTextBox.Text))
        {
            hh = "";
        }

        // Keys already rejected as non-digits are not checked again.
        if (e.Handled == false)
            e.Handled = !(IsValidDateInput(hh, mTextBox.SelectionStart, e.KeyChar));
    }
    return;
}

/// <summary>
/// On the first press after gaining focus, an empty date field is filled with fixed sample text,
/// and the whole text is selected so typing replaces it. Later presses leave the caret where the
/// user clicks.
/// </summary>
private void OnMouseDown(object sender, MouseEventArgs e)
{
  if (inClick != true)
  {
     if (mTextBox.Text.Length == 0)
     {
        if (FunctionName.Equals(@"format0000-00-00-UD1"))
        mTextBox.Text = "XXX-XX-XXXX 0000000 00-0000000";
     }
     mTextBox.SelectAll();
     inClick = true;
   }
}

/// <summary>
/// Re-arms the select-all behaviour for the next time the control gets focus.
/// </summary>
private void OnLostFocus(object sender, EventArgs e)
{
    inClick = false;
}

/// <summary>
/// Adds a dash after the year and after the month while a date is typed, and moves the caret to the
/// end. For example, "1234" becomes "1234-". The extra TextChanged raised by that change sees
/// length 5 or 8 and does nothing.
/// </summary>
private void OnTextChanged(object sender, EventArgs e)
{
    if (FunctionName.Equals(@"format0000-00-00-UD1"))
    {
        if (mTextBox.Text.Length == 4)
        {
            mTextBox.Text         = mTextBox.Text + "-";
            mTextBox.SelectionStart = mTextBox.Text.Length;
        }
        else if (mTextBox.Text.Length == 7)
        {
            mTextBox.Text         = mTextBox.Text + "-";
            mTextBox.SelectionStart = mTextBox.Text.Length;
        }
    }
}
#endregion

}
}
