/*
 * Draws a row of boxed cells, passing nine to the base class, with a white background and vertical
 * dividers grouped in threes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace ZenleRex.Graphics
{
    public class TaxFormSIN : TaxFormCells
    {
        public TaxFormSIN() : base()
        {
        }

        public TaxFormSIN(Point p1, Point p2, String name)
            : base(p1, p2, name, 9)
        {
        }

        public override String ToString()
        {
            return "modified window";
        }

        protected override void DrawLines(System.Drawing.Graphics pg1, Point orig)
        {
            Pen p1 = new Pen(Color.Black, (float)1);
            int mHeight = (int)(height * yScale);
            // Integer division. For example, width 200, 9 cells and x_off 2 give (200 − 20) / 9 =
            // 20. At xScale 1 that makes mWidth 22 and negOffset 1.
            int minWidth = (width - (cellNumber + 1) * x_off) / cellNumber;
            int mWidth = (int)((minWidth + x_off) * xScale);
            int negOffset = (int)(x_off * xScale / 2);

            // Background color (White)
            SolidBrush b = new SolidBrush(Color.White);
            pg1.FillRectangle(b, orig.X + negOffset, orig.Y, cellNumber * mWidth, mHeight);

            for (int i = 0; i < cellNumber + 1; i++)
            {
                // Dividers 0, 3, 6 and 9 span the full height; the others start one third of the
                // way down.
                if (i % 3 == 0)
                    pg1.DrawLine(p1, orig.X + i * mWidth + negOffset, orig.Y, orig.X + i * mWidth + negOffset, orig.Y + mHeight);
                else
                    pg1.DrawLine(p1, orig.X + i * mWidth + negOffset, orig.Y + mHeight / 3, orig.X + i * mWidth + negOffset, orig.Y + mHeight);
            }
        }
    }
}
