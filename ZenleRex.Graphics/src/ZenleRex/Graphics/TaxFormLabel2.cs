/*
 * Represents a text label on a tax form that can be moved, resized, hit-tested and rendered to
 * screen or printer, with an optional language filter. The constructors turn special keys such as
 * "TRIANG" or "CIRCLE selected" into a single character drawn in a symbol font. Read restores the
 * fields from a TaxFormWriterReader in a fixed order and then hands the rest of the stream to the
 * base class. GetLabel turns the object into a TaxFormLabel. Draw and Print scale the stored
 * origin and font size by the caller's factors.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Helpers;

namespace ZenleRex.Graphics
{
    public class TaxFormLabel2 : TaxFormComponent
    {
        /// <summary>
        /// Anchor point in unscaled form units; Draw and Print multiply it by xScale and yScale.
        /// </summary>
        private PointF origin;
        private String label;
        private float fontSize;
        private bool isBold;
        private bool isItalic;
        /// <summary>
        /// Language this label appears in; BOTH shows it whatever drawLg is.
        /// </summary>
        private TaxFormLanguage lg;
        private String fontFamily;

        /// <summary>
        /// Leaves the label null and the font size zero until Read or the properties set them.
        /// </summary>
        public TaxFormLabel2()
            : base()
        {
            fontFamily = "Helvetica";
            isItalic = false;
            isBold = false;
            lg = TaxFormLanguage.BOTH;
        }

        public TaxFormLabel2(PointF p1, String lbl, float size, bool bld, String fnt, TaxFormLanguage lg)
            : base()
        {
            fontFamily = "Helvetica";
            isBold = bld;
            isItalic = false;

            // An fnt of "Bold" or "Italic" only changes the style. Each other recognised value
            // swaps the font family, and the first of them also forces bold. Unrecognised values
            // keep Helvetica.
            if (fnt == "Bold")
                isBold = true;
            else if (fnt == "Italic")
                isItalic = true;
            else if (fnt == StringTable.DecodeString(2827))
            {
                fontFamily = StringTable.DecodeString(981);
                isBold = true;
            }
            else if (fnt == StringTable.DecodeString(925))
                fontFamily = StringTable.DecodeString(981);
            else if (fnt == "Jamais" || fnt == "Never")
                fontFamily = StringTable.DecodeString(825);

            label = lbl;
            this.lg = lg;
            origin = p1;

            // This check runs after the fnt checks, so "TRIANG" always ends up in Wingdings,
            // whatever font was requested.
            if (label.Equals("TRIANG"))
            {
                fontFamily = "Wingdings";
                label = Convert.ToString(Convert.ToChar(61));
            }

            fontSize = size;
        }

        public TaxFormLabel2(Point p1, String lbl, bool bld, TaxFormLanguage lg)
            : base()
        {
            // Each known key becomes one character in a symbol font; any other text is drawn as
            // given, in Helvetica.
            switch (lbl)
            {
                case "TRIANG":
                    fontFamily = "Wingdings";
                    label = Convert.ToString(Convert.ToChar(61));
                    break;
                case "TRIANG unselected":
                    fontFamily = "Wingdings";
                    label = Convert.ToString(Convert.ToChar((int)'4'));
                    break;
                case "CIRCLE selected":
                    fontFamily = "Jamais";
                    label = Convert.ToString(Convert.ToChar((int)'q'));
                    break;
                case "CIRCLE unselected":
                    fontFamily = "Wingdings";
                    label = Convert.ToString(Convert.ToChar((int)'6'));
                    break;
                case "CIRCLE semAllocInfo selected":
                    fontFamily = "Jamais";
                    label = Convert.ToString(Convert.ToChar((int)'ë'));
                    break;
                default:
                    fontFamily = "Helvetica";
                    label = lbl;
                    break;
            }
            
            this.lg = lg;
            origin = (PointF)p1;

            // The size comes from the shared static size2, not from a parameter. For example, if
            // PlusHeight takes some label from 15 to 16, the next label built here also gets 16.
            fontSize = size2;
            isBold = bld;
        }

        /// <summary>
        /// Shared by all instances. It starts at 15 and then follows the last PlusHeight or
        /// MinusHeight call made on any label.
        /// </summary>
        static float size2 = 15;

        public TaxFormLabel GetLabel()
        {
            TaxFormLabel ret = new TaxFormLabel(origin, label, fontSize, isBold, fontFamily, lg);
            ret.FormColor = FormColor;
            return ret;
        }

        /// <summary>
        /// Reads and sets the same field as FormLanguage.
        /// </summary>
        public TaxFormLanguage TaxFormLanguage
        {
            get { return lg; }
            set { lg = value; }
        }

        public override String ToString()
        {
            return "";
        }

        public override void Write(TaxFormWriterReader outFile)
        {
            throw new Exception("Should be an error");
        }

        public override void Read(TaxFormWriterReader inFile)
        {
            // The fields are read in this order: point, text, size, family, bold, italic,
            // language, and then the base class reads its own fields. Stored data must follow that
            // order.
            Point newPoint = inFile.ReadPoint("@");

            origin = new PointF(newPoint.X, newPoint.Y);
            label = inFile.ReadString("lbl");
            fontSize = inFile.ReadInt("size");
            fontFamily = inFile.ReadString("font");
            // Only a stored 1 gives true; 0 or any other value gives false.
            isBold = (inFile.ReadInt("bold") == 1) ? true : false;
            isItalic = (inFile.ReadInt("italic") == 1) ? true : false;
            // "Ang" and "Fra" select a single language; any other code gives BOTH.
            switch (inFile.ReadString("loc"))
            {
                case "Ang":
                    lg = TaxFormLanguage.ENGLISH;
                    break;
                case "Fra":
                    lg = TaxFormLanguage.FRENCH;
                    break;
                default:
                    lg = TaxFormLanguage.BOTH;
                    break;
            }

            base.Read(inFile);
        }

        /// <summary>
        /// Width is not stored. DistanceTo derives it from the font size and the text length.
        /// </summary>
        public override void PlusWidth()
        {
            // Do nothing
        }

        public override void MinusWidth()
        {
            // Do nothing
        }

        public override void PlusHeight()
        {
            // Also updates size2, so labels built later with the Point constructor start at this
            // size.
            fontSize++;
            size2 = fontSize;
        }

        public override void MinusHeight()
        {
            fontSize--;
            size2 = fontSize;
        }

        /// <summary>
        /// The offset is in unscaled form units; scaling happens only when drawing.
        /// </summary>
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

        public override int DistanceTo(Point pt)
        {
            // The hit box is estimated as half the font size per character. For example, fontSize
            // 10 and a 5-character label give a width of 25 and a height of 10. A point strictly
            // inside that box scores 0; otherwise the score is the straight-line distance to the
            // origin, truncated. For example, origin (0,0) and point (30,40) score 50.
            int mWidth = (int)(fontSize * label.Length * 0.5);
            if ((pt.X > origin.X) && (pt.X < origin.X + mWidth) &&
                (pt.Y > origin.Y) && (pt.Y < origin.Y + fontSize))
                return 0;
            else
                return (int)Math.Sqrt((pt.X - origin.X) * (pt.X - origin.X) +
                                 (pt.Y - origin.Y) * (pt.Y - origin.Y));
        }

        public override bool Within(Point pt1, Point pt2)
        {
            // The bounds are inclusive, and pt1 must be the top-left and pt2 the bottom-right
            // corner; with the corners reversed the result is false.
            if ((origin.X >= pt1.X) && (origin.X <= pt2.X) &&
                (origin.Y >= pt1.Y) && (origin.Y <= pt2.Y))
                return true;
            return false;
        }

        public override TaxFormComponent Clone(Point pt1)
        {
            return this;
        }

        public TaxFormLabel CreateCopy()
        {
            return null;
        }

        public String Label
        {
            get { return label; }
            set { label = value; }
        }

        public TaxFormLanguage FormLanguage
        {
            get { return lg; }
            set { lg = value; }
        }

        /// <summary>
        /// Replaces the family and both style flags at once.
        /// </summary>
        public override void SetFont(String fontFamily, bool isBold, bool isItalic)
        {
            this.fontFamily = fontFamily;
            this.isBold = isBold;
            this.isItalic = isItalic;
        }

        public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
        {
            // A label tied to one language is skipped when drawing the other.
            if ((lg != TaxFormLanguage.BOTH) && (lg != drawLg))
                return;

            FontStyle fontStyle = isBold ? FontStyle.Bold : FontStyle.Regular;
            if (isItalic)
                fontStyle |= FontStyle.Italic;

            FontFamily font = null;
            float addToSize = 1;
            try
            {
                // The FontFamily constructor throws when the family is not installed. Drawing then
                // falls back to Helvetica at 85% size.
                font = new FontFamily(fontFamily);
            }
            catch (Exception)
            {
                font = new FontFamily("Helvetica");
                addToSize = 0.85f;
            }

            // The size is fontSize × yScale × addToSize. For example, 10 × 1.5 gives 15 pt, or
            // 12.75 pt after the fallback.
            Font drawFont = new Font(font, fontSize * yScale * addToSize, fontStyle,
                                GraphicsUnit.Point, ((byte)(4)), false);

            PointF drawPoint = new PointF(origin.X * xScale, origin.Y * yScale);

            SolidBrush drawBrush = new SolidBrush(GetColor(p.Color));

            pg1.DrawString(label, drawFont, drawBrush, drawPoint);
        }

        public override void Print(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
        {
            if ((lg != TaxFormLanguage.BOTH) && (lg != drawLg))
                return;

            FontStyle fontStyle = isBold ? FontStyle.Bold : FontStyle.Regular;
            if (isItalic)
                fontStyle |= FontStyle.Italic;

            FontFamily font = null;
            try
            {
                font = new FontFamily(fontFamily);
            }
            catch (Exception)
            {
                font = new FontFamily("Helvetica");
            }

            // Printing subtracts a fixed 0.35 pt and does not shrink on fallback. For example,
            // fontSize 10 at yScale 1 gives 9.65 pt.
            Font drawFont = new Font(font, fontSize * yScale - 0.35f, fontStyle,
                                GraphicsUnit.Point, ((byte)(204)));

            PointF drawPoint = new PointF(origin.X * xScale, origin.Y * yScale);

            SolidBrush drawBrush = new SolidBrush(GetColor(p.Color));

            pg1.DrawString(label, drawFont, drawBrush, drawPoint);
        }
    }
}
