// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// the pdf export of the active worksheet, drawn with PDFsharp as a grid of the cells' shown values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf
{
    public class PdfFormatProvider : IWorkbookFormatProvider
    {
        private const double Margin = 40, RowHeight = 15, PointsPerPixel = 0.75;
        private static readonly object fontLock = new object();

        /// <summary>A4 pages; columns that don't fit the width go on further pages, rows that don't fit the height too.</summary>
        public void Export(Workbook workbook, Stream output)
        {
            lock (fontLock)
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontResolver();
            var document = new PdfDocument();
            Worksheet worksheet = workbook.ActiveWorksheet;
            var font = new XFont(FontResolver.Family, 9);
            CellRange range = worksheet?.UsedCellRange;
            if (worksheet == null || worksheet.Data.Count == 0)
                document.AddPage();
            else
            {
                double Width(int c) => PointsPerPixel * (worksheet.ColumnWidths.TryGetValue(c, out double w) ? w : ColumnSelection.DefaultWidth);
                var pageColumns = new List<List<int>> { new List<int>() };
                double used = 0, pageWidth = XUnit.FromMillimeter(210).Point - 2 * Margin;
                for (int c = 0; c < range.ColumnCount; c++)
                {
                    if (used + Width(c) > pageWidth && pageColumns[^1].Count > 0)
                    {
                        pageColumns.Add(new List<int>());
                        used = 0;
                    }
                    pageColumns[^1].Add(c);
                    used += Width(c);
                }
                int rowsPerPage = (int)((XUnit.FromMillimeter(297).Point - 2 * Margin) / RowHeight);
                foreach (List<int> columns in pageColumns)
                    for (int top = 0; top < range.RowCount; top += rowsPerPage)
                    {
                        PdfPage page = document.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        using (XGraphics graphics = XGraphics.FromPdfPage(page))
                            for (int r = top; r < Math.Min(range.RowCount, top + rowsPerPage); r++)
                            {
                                double x = Margin, y = Margin + (r - top) * RowHeight;
                                foreach (int c in columns)
                                {
                                    var cell = new XRect(x, y, Width(c), RowHeight);
                                    x += Width(c);
                                    graphics.DrawRectangle(XPens.LightGray, cell);
                                    CellData data = worksheet.Cell(r, c, false);
                                    if (data == null)
                                        continue;
                                    XStringFormat alignment = workbook.Styles[data.StyleName ?? ""]?.HorizontalAlignment == RadHorizontalAlignment.Center ? XStringFormats.Center
                                        : CellValues.ValueOf(worksheet, r, c) is Expressions.NumberExpression ? XStringFormats.CenterRight
                                        : XStringFormats.CenterLeft;
                                    graphics.Save();
                                    graphics.IntersectClip(cell);
                                    graphics.DrawString(CellValues.Display(data), font, XBrushes.Black, new XRect(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), alignment);
                                    graphics.Restore();
                                }
                            }
                    }
            }
            document.Save(output, false);
        }

        /// <summary>
        /// Gives PDFsharp one TrueType face for every font: the first that exists of SimHei and Arial in the Windows
        /// fonts folder and DejaVu Sans (Debian's fonts-dejavu-core).
        /// </summary>
        private sealed class FontResolver : IFontResolver
        {
            internal const string Family = "Sheet";

            private static readonly string[] Files =
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simhei.ttf"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
                "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"
            };

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo(Family);

            public byte[] GetFont(string faceName)
            {
                string file = Files.FirstOrDefault(File.Exists);
                if (file == null)
                    throw new FileNotFoundException("No TrueType font for the PDF: " + string.Join(", ", Files));
                return File.ReadAllBytes(file);
            }
        }
    }
}
