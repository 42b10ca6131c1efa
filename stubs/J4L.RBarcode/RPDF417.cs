// Stand-in for J4L RBarcode's RPDF417 (a PDF417 barcode painter), with the members the print
// wizard calls. The symbol is encoded by ZXing.Net; a macro PDF417 is drawn as its data split
// evenly over PDFMacroSegmentCount symbols, one per segment.
using System;
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.PDF417;

namespace ZenleRex.PrintEngine.J4L.RBarcode
{
    public class RPDF417
    {
        public enum tCompaction { AUTO, TEXT, BINARY, NUMERIC }

        public string PDFCode = "";
        public int PDFECLevel = 2;
        public int PDFRows;
        public int PDFMaxRows = 90;
        public int PDFColumns = 10;
        public tCompaction PDFMode = tCompaction.AUTO;
        public int PDFBarHeight = 2;
        public int PDFBarWidth = 1;
        public int PDFTopMargin;
        public int PDFLeftMargin;
        public int[] PDFMacroFileId;
        public int PDFMacroSegmentCount;
        public int PDFMacroSegment;

        private string[] segments;

        public void resetMacroPDF()
        {
            segments = null;
        }

        public void prepareMacroPDF()
        {
            int count = Math.Max(1, PDFMacroSegmentCount);
            int size = (PDFCode.Length + count - 1) / count;
            segments = new string[count];
            for (int i = 0; i < count; i++)
            {
                int start = Math.Min(PDFCode.Length, i * size);
                segments[i] = PDFCode.Substring(start, Math.Min(size, PDFCode.Length - start));
            }
        }

        /// <summary>
        /// Paints the symbol (or the current macro segment) with its top left corner at
        /// PDFLeftMargin, PDFTopMargin; each module is PDFBarWidth wide and PDFBarHeight high.
        /// With no data there is no symbol, and nothing is painted.
        /// </summary>
        public void paintBarCode(Graphics g, bool clear)
        {
            string data = segments == null ? PDFCode : segments[PDFMacroSegment];
            if (data.Length == 0)
                return;
            var hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.ERROR_CORRECTION] = (ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel)PDFECLevel;
            hints[EncodeHintType.PDF417_DIMENSIONS] = new ZXing.PDF417.Internal.Dimensions(1, PDFColumns, 3, PDFMaxRows);
            hints[EncodeHintType.MARGIN] = 0;
            BitMatrix matrix = new PDF417Writer().encode(data, BarcodeFormat.PDF_417, 0, 0, hints);
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    if (matrix[x, y])
                        g.FillRectangle(Brushes.Black, PDFLeftMargin + x * PDFBarWidth, PDFTopMargin + y * PDFBarHeight, PDFBarWidth, PDFBarHeight);
        }
    }
}
