// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// the xlsx import and export, written with DocumentFormat.OpenXml. Values, formulas (with their
// last results), number formats, named cell styles, column widths, merged cells and PNG pictures are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using A = DocumentFormat.OpenXml.Drawing;
using X = DocumentFormat.OpenXml.Spreadsheet;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        void Export(Workbook workbook, Stream output);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    public class XlsxFormatProvider : IWorkbookFormatProvider
    {
        private const double Emu = 9525;
        private static readonly Dictionary<uint, string> BuiltInFormats = new Dictionary<uint, string>
        {
            [0] = "General", [1] = "0", [2] = "0.00", [3] = "#,##0", [4] = "#,##0.00", [9] = "0%", [10] = "0.00%", [49] = "@"
        };

        public Workbook Import(Stream input)
        {
            if (!input.CanSeek)
            {
                var copy = new MemoryStream();
                input.CopyTo(copy);
                copy.Position = 0;
                input = copy;
            }
            var workbook = new Workbook();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(input, false))
            {
                WorkbookPart part = document.WorkbookPart;
                X.Stylesheet stylesheet = part.WorkbookStylesPart?.Stylesheet;
                var formats = BuiltInFormats.ToDictionary(p => p.Key, p => p.Value);
                foreach (X.NumberingFormat format in stylesheet?.NumberingFormats?.Elements<X.NumberingFormat>() ?? Enumerable.Empty<X.NumberingFormat>())
                    formats[format.NumberFormatId.Value] = format.FormatCode.Value;
                var styleXfs = stylesheet?.CellStyleFormats?.Elements<X.CellFormat>().ToList() ?? new List<X.CellFormat>();
                var styleNames = new Dictionary<uint, string>();
                foreach (X.CellStyle style in stylesheet?.CellStyles?.Elements<X.CellStyle>() ?? Enumerable.Empty<X.CellStyle>())
                {
                    uint xf = style.FormatId?.Value ?? 0;
                    styleNames[xf] = style.Name.Value;
                    if (style.Name.Value != CellStyleCollection.Normal)
                        workbook.Styles.Add(style.Name.Value).HorizontalAlignment =
                            xf < styleXfs.Count && styleXfs[(int)xf].Alignment?.Horizontal?.Value == X.HorizontalAlignmentValues.Center
                                ? RadHorizontalAlignment.Center : RadHorizontalAlignment.General;
                }
                var cellXfs = stylesheet?.CellFormats?.Elements<X.CellFormat>().ToList() ?? new List<X.CellFormat>();
                string[] sharedStrings = part.SharedStringTablePart?.SharedStringTable.Elements<X.SharedStringItem>().Select(i => i.InnerText).ToArray();

                foreach (X.Sheet sheet in part.Workbook.Sheets.Elements<X.Sheet>())
                {
                    Worksheet worksheet = workbook.Worksheets.Add();
                    worksheet.Name = sheet.Name.Value;
                    X.Worksheet xml = ((WorksheetPart)part.GetPartById(sheet.Id.Value)).Worksheet;
                    foreach (X.Cell cell in xml.Descendants<X.Cell>())
                    {
                        CellIndex index = FormulaParser.Index(cell.CellReference.Value);
                        CellData data = worksheet.Cell(index.RowIndex, index.ColumnIndex, true);
                        string text = cell.CellValue?.Text;
                        X.CellValues type = cell.DataType?.Value ?? X.CellValues.Number;
                        if (!string.IsNullOrEmpty(cell.CellFormula?.Text) && Formula(worksheet, cell.CellFormula.Text) is FormulaCellValue formula)
                            data.Value = formula;
                        else if (type == X.CellValues.SharedString)
                            data.Value = CellValues.Constant(new StringExpression(sharedStrings[int.Parse(text, CultureInfo.InvariantCulture)]));
                        else if (type == X.CellValues.InlineString)
                            data.Value = CellValues.Constant(new StringExpression(cell.InlineString?.InnerText ?? ""));
                        else if (type == X.CellValues.Boolean)
                            data.Value = CellValues.Constant(new BooleanExpression(text == "1"));
                        else if (type == X.CellValues.String || type == X.CellValues.Error)
                            data.Value = CellValues.Constant(new StringExpression(text ?? ""));
                        else if (text != null)
                            data.Value = CellValues.Constant(new NumberExpression(double.Parse(text, CultureInfo.InvariantCulture)));
                        if (cell.StyleIndex != null && cell.StyleIndex.Value < cellXfs.Count)
                        {
                            X.CellFormat xf = cellXfs[(int)cell.StyleIndex.Value];
                            uint formatId = xf.NumberFormatId?.Value ?? 0;
                            if (formatId != 0 && formats.TryGetValue(formatId, out string code))
                                data.Format = new CellValueFormat(code);
                            if (styleNames.TryGetValue(xf.FormatId?.Value ?? 0, out string name) && name != CellStyleCollection.Normal)
                                data.StyleName = name;
                        }
                    }
                    foreach (X.Column column in xml.Descendants<X.Column>())
                        for (uint c = column.Min.Value; c <= column.Max.Value; c++)
                            worksheet.ColumnWidths[(int)c - 1] = column.Width.Value * 7;
                    foreach (X.MergeCell merge in xml.Descendants<X.MergeCell>())
                    {
                        string[] ends = merge.Reference.Value.Split(':');
                        CellIndex from = FormulaParser.Index(ends[0]), to = FormulaParser.Index(ends[ends.Length - 1]);
                        worksheet.MergedRanges.Add(new CellRange(from.RowIndex, from.ColumnIndex, to.RowIndex, to.ColumnIndex));
                    }
                    ReadImages(worksheet, ((WorksheetPart)part.GetPartById(sheet.Id.Value)).DrawingsPart);
                }
                uint active = part.Workbook.BookViews?.GetFirstChild<X.WorkbookView>()?.ActiveTab?.Value ?? 0;
                if (active < workbook.List.Count)
                    workbook.Active = workbook.List[(int)active];
            }
            return workbook;
        }

        /// <summary>A formula this engine can read, or null (a shared formula's other cells, or syntax it lacks): the cell keeps its last result.</summary>
        private static FormulaCellValue Formula(Worksheet worksheet, string text)
        {
            try
            {
                return new FormulaCellValue(worksheet, "=" + text);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public void Export(Workbook workbook, Stream output)
        {
            var buffer = new MemoryStream();
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(buffer, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart part = document.AddWorkbookPart();
                var styles = new Styles(workbook);
                var sheets = new X.Sheets();
                uint id = 1;
                foreach (Worksheet worksheet in workbook.Worksheets)
                {
                    var sheetPart = part.AddNewPart<WorksheetPart>();
                    sheetPart.Worksheet = Write(worksheet, styles);
                    if (worksheet.Shapes.All.Count > 0)
                        WriteImages(worksheet, sheetPart);
                    sheets.Append(new X.Sheet { Name = worksheet.Name, SheetId = id++, Id = part.GetIdOfPart(sheetPart) });
                }
                part.AddNewPart<WorkbookStylesPart>().Stylesheet = styles.Build();
                var view = new X.WorkbookView { ActiveTab = (uint)Math.Max(0, workbook.Sheets.ActiveSheetIndex) };
                part.Workbook = new X.Workbook(new X.BookViews(view), sheets);
            }
            buffer.Position = 0;
            buffer.CopyTo(output);
        }

        private static X.Worksheet Write(Worksheet worksheet, Styles styles)
        {
            var xml = new X.Worksheet();
            if (worksheet.ColumnWidths.Count > 0)
                xml.Append(new X.Columns(worksheet.ColumnWidths.OrderBy(p => p.Key).Select(p =>
                    new X.Column { Min = (uint)p.Key + 1, Max = (uint)p.Key + 1, Width = Math.Round(p.Value / 7, 2), CustomWidth = true })));
            var sheetData = new X.SheetData();
            foreach (var row in worksheet.Data.GroupBy(p => p.Key.Row).OrderBy(g => g.Key))
            {
                var xmlRow = new X.Row { RowIndex = (uint)row.Key + 1 };
                foreach (var pair in row.OrderBy(p => p.Key.Column))
                    xmlRow.Append(Write(worksheet, pair.Key.Row, pair.Key.Column, pair.Value, styles));
                sheetData.Append(xmlRow);
            }
            xml.Append(sheetData);
            if (worksheet.MergedRanges.Count > 0)
                xml.Append(new X.MergeCells(worksheet.MergedRanges.Select(m => new X.MergeCell { Reference = Name(m.FromIndex) + ":" + Name(m.ToIndex) })));
            return xml;
        }

        private static X.Cell Write(Worksheet worksheet, int row, int column, CellData data, Styles styles)
        {
            var cell = new X.Cell { CellReference = Name(new CellIndex(row, column)) };
            uint xf = styles.CellFormat(data);
            if (xf != 0)
                cell.StyleIndex = xf;
            RadExpression value = CellValues.ValueOf(worksheet, row, column);
            if (data.Value is FormulaCellValue formula)
                cell.CellFormula = new X.CellFormula(formula.Text.Substring(1));
            else if (value is StringExpression inline)
            {
                cell.DataType = X.CellValues.InlineString;
                cell.InlineString = new X.InlineString(new X.Text(inline.Value) { Space = SpaceProcessingModeValues.Preserve });
                return cell;
            }
            switch (value)
            {
                case NumberExpression n:
                    cell.CellValue = new X.CellValue(n.Value.ToString("R", CultureInfo.InvariantCulture));
                    break;
                case StringExpression s:
                    cell.DataType = X.CellValues.String;
                    cell.CellValue = new X.CellValue(s.Value);
                    break;
                case BooleanExpression b:
                    cell.DataType = X.CellValues.Boolean;
                    cell.CellValue = new X.CellValue(b.Value ? "1" : "0");
                    break;
                case ErrorExpression e:
                    cell.DataType = X.CellValues.Error;
                    cell.CellValue = new X.CellValue(e.Code);
                    break;
            }
            return cell;
        }

        /// <summary>The pictures, each anchored at its cell (offsets and sizes in EMU, 9525 a pixel).</summary>
        private static void WriteImages(Worksheet worksheet, WorksheetPart sheetPart)
        {
            var drawings = sheetPart.AddNewPart<DrawingsPart>();
            sheetPart.Worksheet.Append(new X.Drawing { Id = sheetPart.GetIdOfPart(drawings) });
            drawings.WorksheetDrawing = new Xdr.WorksheetDrawing();
            uint id = 1;
            foreach (FloatingImage image in worksheet.Shapes.All)
            {
                ImagePart imagePart = drawings.AddImagePart(ImagePartType.Png);
                imagePart.FeedData(new MemoryStream(image.ImageSource.Data));
                long cx = (long)(image.Width * Emu), cy = (long)(image.Height * Emu);
                drawings.WorksheetDrawing.Append(new Xdr.OneCellAnchor(
                    new Xdr.FromMarker(new Xdr.ColumnId(image.CellIndex.ColumnIndex.ToString()), new Xdr.ColumnOffset(((long)(image.OffsetX * Emu)).ToString()),
                        new Xdr.RowId(image.CellIndex.RowIndex.ToString()), new Xdr.RowOffset(((long)(image.OffsetY * Emu)).ToString())),
                    new Xdr.Extent { Cx = cx, Cy = cy },
                    new Xdr.Picture(
                        new Xdr.NonVisualPictureProperties(new Xdr.NonVisualDrawingProperties { Id = id, Name = "Picture " + id++ }, new Xdr.NonVisualPictureDrawingProperties()),
                        new Xdr.BlipFill(new A.Blip { Embed = drawings.GetIdOfPart(imagePart) }, new A.Stretch(new A.FillRectangle())),
                        new Xdr.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })),
                    new Xdr.ClientData()));
            }
        }

        private static void ReadImages(Worksheet worksheet, DrawingsPart drawings)
        {
            foreach (Xdr.Picture picture in drawings?.WorksheetDrawing.Descendants<Xdr.Picture>() ?? Enumerable.Empty<Xdr.Picture>())
            {
                Xdr.FromMarker from = picture.Parent.GetFirstChild<Xdr.FromMarker>();
                A.Extents size = picture.ShapeProperties?.Transform2D?.Extents;
                string embed = picture.BlipFill?.Blip?.Embed?.Value;
                if (from == null || size == null || embed == null || drawings.GetPartById(embed).ContentType != "image/png")
                    continue;
                var image = new FloatingImage(worksheet, new CellIndex(int.Parse(from.RowId.Text), int.Parse(from.ColumnId.Text)),
                    long.Parse(from.ColumnOffset.Text) / Emu, long.Parse(from.RowOffset.Text) / Emu);
                using (Stream stream = drawings.GetPartById(embed).GetStream())
                    image.ImageSource = new ImageSource(stream, "png");
                image.Width = size.Cx.Value / Emu;
                image.Height = size.Cy.Value / Emu;
                worksheet.Shapes.Add(image);
            }
        }

        private static string Name(CellIndex index)
        {
            string letters = "";
            for (int c = index.ColumnIndex + 1; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return letters + (index.RowIndex + 1);
        }

        /// <summary>The named styles (cellStyleXfs and cellStyles) and the cell formats (cellXfs) of an export.</summary>
        private sealed class Styles
        {
            private readonly List<CellStyle> named;
            private readonly Dictionary<string, uint> numberFormats = new Dictionary<string, uint>();
            private readonly List<(uint Format, int Style)> cellFormats = new List<(uint, int)> { (0, 0) };

            internal Styles(Workbook workbook)
            {
                named = workbook.Styles.All.ToList();
                foreach (string name in workbook.Worksheets.SelectMany(w => w.Data.Values).Select(d => d.StyleName).Where(n => n != null).Distinct())
                    if (named.All(s => s.Name != name))
                        named.Add(new CellStyle(name));
            }

            internal uint CellFormat(CellData data)
            {
                string code = data.Format?.FormatString ?? "General";
                uint? builtIn = BuiltInFormats.Where(p => p.Value == code).Select(p => (uint?)p.Key).FirstOrDefault();
                if (!(builtIn is uint format) && !numberFormats.TryGetValue(code, out format))
                    numberFormats[code] = format = (uint)(164 + numberFormats.Count);
                int style = Math.Max(0, named.FindIndex(s => s.Name == (data.StyleName ?? CellStyleCollection.Normal)));
                int index = cellFormats.IndexOf((format, style));
                if (index < 0)
                {
                    index = cellFormats.Count;
                    cellFormats.Add((format, style));
                }
                return (uint)index;
            }

            private static X.CellFormat Format(CellStyle style, uint numberFormat)
            {
                var xf = new X.CellFormat { NumberFormatId = numberFormat, FontId = 0, FillId = 0, BorderId = 0 };
                if (numberFormat != 0)
                    xf.ApplyNumberFormat = true;
                if (style.HorizontalAlignment == RadHorizontalAlignment.Center)
                {
                    xf.Alignment = new X.Alignment { Horizontal = X.HorizontalAlignmentValues.Center };
                    xf.ApplyAlignment = true;
                }
                return xf;
            }

            internal X.Stylesheet Build()
            {
                var stylesheet = new X.Stylesheet();
                if (numberFormats.Count > 0)
                    stylesheet.Append(new X.NumberingFormats(numberFormats.Select(p => new X.NumberingFormat { NumberFormatId = p.Value, FormatCode = p.Key }))
                    { Count = (uint)numberFormats.Count });
                stylesheet.Append(
                    new X.Fonts(new X.Font(new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" })) { Count = 1 },
                    new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }),
                        new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 })) { Count = 2 },
                    new X.Borders(new X.Border(new X.LeftBorder(), new X.RightBorder(), new X.TopBorder(), new X.BottomBorder(), new X.DiagonalBorder())) { Count = 1 },
                    new X.CellStyleFormats(named.Select(s => Format(s, 0))) { Count = (uint)named.Count },
                    new X.CellFormats(cellFormats.Select(f =>
                    {
                        X.CellFormat xf = Format(named[f.Style], f.Format);
                        xf.FormatId = (uint)f.Style;
                        return xf;
                    })) { Count = (uint)cellFormats.Count },
                    new X.CellStyles(named.Select((s, i) => new X.CellStyle { Name = s.Name, FormatId = (uint)i, BuiltinId = i == 0 ? (UInt32Value)0U : null }))
                    { Count = (uint)named.Count });
                return stylesheet;
            }
        }
    }
}
