/*
 * Draws a label rotated about its anchor, by 270 degrees unless Read loads another angle. Draw and
 * Print move the Graphics origin to the scaled anchor and rotate it. The base label then renders
 * at (0,0), so the text turns around its anchor rather than the page corner. The angle is stored
 * as a float ahead of the base label's fields.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Helpers;

namespace ZenleRex.Graphics
{
    public class TaxFormRotatedLabel : TaxFormLabel
    {
        float degreeRotation = 270;

        public TaxFormRotatedLabel() : base()
        {
        }

        public TaxFormRotatedLabel(PointF p1, String lbl, float size, bool bld, String fnt, TaxFormLanguage lg)
            : base(p1, lbl, size, bld, fnt, lg)
        {
        }

        public TaxFormRotatedLabel(PointF p1, String lbl, bool bld, TaxFormLanguage lg)
            : base(p1, lbl, bld, lg)
        {
        }

        static PointF emptyPoint = new PointF(0, 0);

        public override String ToString()
        {
            return "rotated label";
        }

        public override void Write(TaxFormWriterReader outFile)
        {
            // The rotation is written before the base fields, which is the order Read expects.
            outFile.Write("rotation", degreeRotation);
            base.Write(outFile);
        }

        public override void Read(TaxFormWriterReader inFile)
        {
            degreeRotation = inFile.ReadFloat(StringTable.DecodeString(765));
            base.Read(inFile);
        }

        public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
        {
            // The translation already places the text, so the origin is zeroed during the base
            // draw and restored afterwards.
            PointF oldOrigin = origin;
            origin = emptyPoint;

            pg1.TranslateTransform(oldOrigin.X * xScale, oldOrigin.Y * yScale);
            pg1.RotateTransform(degreeRotation);
            base.Draw(pg1, p, xScale, yScale, drawLg);
            // Resets the Graphics to the identity transform rather than to the transform it held
            // on entry.
            pg1.ResetTransform();
            origin = oldOrigin;
        }

        public override void Print(System.Drawing.Graphics pg1, Pen pen, float xScale, float yScale, TaxFormLanguage drawLg)
        {
            PointF oldOrigin = origin;
            origin = emptyPoint;

            pg1.TranslateTransform(oldOrigin.X * xScale, oldOrigin.Y * yScale);
            pg1.RotateTransform(degreeRotation);
            base.Print(pg1, pen, xScale, yScale, drawLg);
            pg1.ResetTransform();
            origin = oldOrigin;
        }
    }
}
