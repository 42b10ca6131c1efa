/*
 * Draws a pie chart with a depth effect and a legend into a Graphics, at the location and size
 * given to the constructor. Values become whole-degree sweeps laid clockwise from 180 degrees.
 * Slice 1 and the last slice are pulled out 30 pixels along their middle angle and drawn over ten
 * hatched layers. Other slices get layers only when they reach 360 degrees or start at 180. Each
 * slice adds a legend square and label at the right edge, plus a percentage label near its centre.
 */
using System;
using System.Drawing;

namespace A
{
	public sealed class JC 
	{
		private Point location;
		private Size size;

		public JC(Point location, Size size)
		{
			this.location = location;
			this.size = size;
		}
	
		/// <summary>
		/// One RGB triple per slice, read by slice index, so slice 0 takes the first row.
		/// </summary>
		private static Int32[, ] SliceColors = {{178, 160, 200}, {81, 198, 4}, {252, 239, 59}, {166, 152, 243}, {250, 146, 40}, {139, 216, 187}, {198, 243, 38}, {249, 123, 25}, {73, 242, 195}, {244, 125, 233}, {245, 186, 94}, {92, 240, 15}, {145, 169, 248}, {194, 122, 242}};

		/// <summary>
		/// labels is read at the same index as values, so it must be at least as long.
		/// </summary>
		public void D(System.Drawing.Graphics graphics, Double[] values, string[] labels)
		{
			Int32 slice;
			Int32 layer;

			Int32 left = this.location.X;
			Int32 top = this.location.Y;
			Int32 width = this.size.Width;
			Int32 height = this.size.Height;
			Int32 legendOffset = 0;
			Int32[] angles;

			Int32 startAngle = 180;
            angles = new Int32[values.GetLength(0)];

			Int32 sweep;
			Int32 offsetX;
			Int32 offsetY;
			Int32 labelX;
			Int32 labelY;

			Double total = 0;
			Int32 index = 0;

			while (index < values.GetLength(0))
			{
				total = total + values[index];
				index++;
			}

			for(Int32 i=0;i < values.GetLength(0); i++)
			{
				// The sweep is truncated to whole degrees, so the sweeps can total less than 360.
				// For example, {1, 1, 1} gives 120 each and {1, 2} gives 120 and 240.
				angles[i] = (Int32)((360 / total) * values[i]);
			}
			
            SolidBrush brush = new SolidBrush(Color.Aqua);

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            for (slice = 0; slice < angles.GetLength(0); slice++)
            {
                sweep = angles[slice];
                if (slice != 0)
                {
                    // Each slice starts where the previous one ended, without wrapping. With {1,
                    // 1, 1} the starts are 180, 300 and 420.
                    startAngle = startAngle + angles[slice - 1];
                }

                brush.Color = Color.FromArgb(SliceColors[slice, 0], SliceColors[slice, 1], SliceColors[slice, 2]);

                // The middle angle, reduced modulo 360, sets a 30-pixel pull-out direction for the
                // slice.
                Int32 angle = ((startAngle + ((Int32)(sweep * .5))) % 360);
                Double radians = (angle * 3.14) / 180;
                offsetX = (Int32)(30 * System.Math.Cos(radians));
                offsetY = (Int32)(30 * System.Math.Sin(radians));

                // The label anchor lies 50 pixels out, at 70 percent of the way through the sweep.
                angle = ((startAngle + ((Int32)(sweep * .7))) % 360);
                radians = (angle * 3.14) / 180;
                labelX = (Int32)(50 * System.Math.Cos(radians));
                labelY = (Int32)(50 * System.Math.Sin(radians));

                if (slice == (angles.GetLength(0) - 1))
                {
                    // Ten hatched copies, each shifted down one pixel, form the visible side
                    // before the solid top is drawn over them.
                    for (layer = 0; layer < 10; layer++)
                    {
                        graphics.FillPie(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, brush.Color), left + offsetX, top + layer + offsetY, width, height, startAngle, sweep);
                    }
                    graphics.FillPie(brush, left + offsetX, top + offsetY, width, height, startAngle, sweep);
                }
                else if (slice == 1)
                {
                    for (layer = 0; layer < 10; layer++)
                    {
                        graphics.FillPie(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, brush.Color), left + offsetX, top + layer + offsetY, width, height, startAngle, sweep);
                    }
                    graphics.FillPie(brush, left + offsetX, top + offsetY, width, height, startAngle, sweep);
                }
                else
                {
                    // With {1, 1, 1}, slice 0 starts at 180 and gets layers, but the exploded
                    // branches handle slices 1 and 2 first.
                    if (((startAngle + sweep) >= 360) || startAngle == 180)
                    {
                        for (layer = 0; layer < 10; layer++)
                        {
                            graphics.FillPie(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, brush.Color), left, top + layer, width, height, startAngle, sweep);
                        }
                        graphics.FillPie(brush, left, top, width, height, startAngle, sweep);
                    }
                    else
                    {
                        graphics.FillPie(brush, left, top, width, height, startAngle, sweep);
                    }
                    // Zeroing the offsets makes this slice's percentage label ignore the pull-out.
                    offsetX = offsetY = 0;
                }

                // Legend rows begin 60 pixels above top, at the right edge, and move 20 pixels
                // down per slice.
                Int32 legendX = left + width - 10;
                Int32 legendY = top + legendOffset - 60;
                graphics.FillRectangle(brush, legendX, legendY, 20, 15);
                graphics.DrawString(labels[slice], new System.Drawing.Font(IK.B(6108), 9.7F, FontStyle.Bold), new SolidBrush(Color.Blue), legendX + 20, legendY);
                legendOffset += 20;

                // The percentage comes from the truncated sweep. A 120-degree sweep shows 33, and
                // its label shifts by (int)(-30 * 33.33 / 100) = -9 pixels.
                double percent = (sweep / 360d) * 100;
                int shift = (int)(-30 * percent / 100);

                string percentText = System.Convert.ToString((int)percent) + IK.B(2009);
                graphics.DrawString(percentText, new Font(IK.B(6108), 9.7F), new SolidBrush(Color.Black), left + (width / 2) + labelX + (2 * offsetX) + shift, top + (height / 2) + labelY + offsetY + shift);
            }
        }
	}
}
