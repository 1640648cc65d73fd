using System;
using System.IO;
using System.Linq;
using System.Text;
using raldevan.Common;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Xunit;

namespace raldevan.Tests
{
    /// <summary>The program's formulas as the workbook computes them, and its file jobs (xlsx, csv, pdf).</summary>
    public class SpreadsheetTests
    {
        /// <summary>
        /// The custom functions the formulas below call (Entropie, BenefitNormalize) have to be
        /// registered before any workbook parses them. A static constructor runs once, before the
        /// first test of this class.
        /// </summary>
        static SpreadsheetTests() => CustomFunctionTests.Register();

        [Fact]
        public void FormulasWrittenBeforeTheirDataComputeWhenRead()
        {
            // Entropy degrees and entropy weights, as formula mode writes them, before the data they refer to.
            Worksheet ws = new Workbook().Worksheets.Add();
            for (int c = 0; c < 2; c++)
            {
                string column = ((char)('A' + c)).ToString();
                // Row index 5 is sheet row 6, so each column's entropy of its four data cells
                // lands in A6 and B6.
                ws.Cells[5, c].SetValueAsFormula($"=Entropie({column}1:{column}4)");
                // Weight of a column is (1 - its entropy) / (2 - sum of both entropies), where 2
                // is the column count.
                ws.Cells[6, c].SetValueAsFormula($"=(1-{column}6)/(2-SUM(A6:B6))");
            }
            // Each inner array is one column: A1:A4 holds 1, 4, 2, 8.
            double[][] data = { new[] { 1.0, 4, 2, 8 }, new[] { 3.0, 3, 2, 4 } };
            for (int c = 0; c < 2; c++)
                for (int r = 0; r < 4; r++)
                    ws.Cells[r, c].SetValue(data[c][r].ToString(System.Globalization.CultureInfo.CurrentCulture));

            double e0 = Algorithms.Entropy(data[0]), e1 = Algorithms.Entropy(data[1]);
            // Results are read back as text with six decimals, so the comparison can only hold to
            // five places.
            var format = new CellValueFormat("0.000000");
            Assert.Equal((1 - e0) / (2 - e0 - e1), double.Parse(ws.Cells[6, 0].GetValue().Value.GetResultValueAsString(format)), 5);
            Assert.Equal((1 - e1) / (2 - e0 - e1), double.Parse(ws.Cells[6, 1].GetValue().Value.GetResultValueAsString(format)), 5);
        }

        [Fact]
        public void XlsxSaveAndOpenKeepsValuesFormulasAndStyleNames()
        {
            var workbook = new Workbook();
            Worksheet ws = workbook.Worksheets.Add();
            ws.Name = "评价";
            CellStyle style = workbook.Styles.Add(Consts.StdMethodSettingStyle);
            style.BeginUpdate();
            style.HorizontalAlignment = RadHorizontalAlignment.Center;
            style.EndUpdate();
            ws.Cells[0, 0].SetValue("方案");
            ws.Cells[0, 0].SetStyleName(Consts.ColumnHeaderStyle);
            ws.Cells[1, 0].SetValue(0.25);
            ws.Cells[2, 0].SetValue(0.75);
            ws.Cells[1, 0].SetFormat(new CellValueFormat("0.00"));
            ws.Cells[1, 1].SetValueAsFormula("=BenefitNormalize(A2,A2:A3)");
            ws.Cells[1, 1].SetStyleName(Consts.ScoreColumnStyle);

            var stream = new MemoryStream();
            IWorkbookFormatProvider provider = new XlsxFormatProvider();
            provider.Export(workbook, stream);
            // Export leaves the stream at its end, so it must be rewound before import.
            stream.Position = 0;
            Workbook opened = new XlsxFormatProvider().Import(stream) as Workbook;

            Worksheet sheet = opened.Worksheets[0];
            Assert.Equal("评价", sheet.Name);
            // The "@" text format returns the stored string as it is.
            Assert.Equal("方案", sheet.Cells[0, 0].GetValue().Value.GetValueAsString(new CellValueFormat("@")));
            Assert.Equal(Consts.ColumnHeaderStyle, sheet.Cells[0, 0].GetStyleName().Value);
            // The format is taken from the opened file, so the next assertion also checks that
            // "0.00" survived the round trip.
            CellValueFormat format = sheet.Cells[1, 0].GetFormat().Value;
            Assert.Equal(0.25.ToString("0.00"), sheet.Cells[1, 0].GetValue().Value.GetValueAsString(format));
            var formula = sheet.Cells[1, 1].GetValue().Value as FormulaCellValue;
            Assert.Equal("=BenefitNormalize(A2,A2:A3)", formula.GetValueAsString(format));
            Assert.Equal(CellValueType.Number, formula.ResultValueType);
            // The formula must recompute in the imported workbook. A2 is now the largest value in
            // A2:A3, and the result is expected to read 1.
            sheet.Cells[1, 0].SetValue(1.25);
            Assert.Equal("1", formula.GetResultValueAsString(new CellValueFormat("0")));
            Assert.Equal(Consts.ScoreColumnStyle, sheet.Cells[1, 1].GetStyleName().Value);
            Assert.Equal(RadHorizontalAlignment.Center, opened.Styles.Add(Consts.StdMethodSettingStyle).HorizontalAlignment);
        }

        [Fact]
        public void PictureInsertedIntoASheetIsSavedInTheXlsx()
        {
            // As the chart windows insert their PNG: anchored at a cell, sized to the image, then halved.
            var workbook = new Workbook();
            Worksheet ws = workbook.Worksheets.Add();
            byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
            // Row index 2, column index 1, with no offset inside the cell.
            var image = new FloatingImage(ws, new CellIndex(2, 1), 0, 0);
            image.ImageSource = new ImageSource(new MemoryStream(png), ".png");
            image.Width /= 2.0;
            ws.Shapes.Add(image);

            var stream = new MemoryStream();
            new XlsxFormatProvider().Export(workbook, stream);

            stream.Position = 0;
            // The package is read with the OpenXML SDK, so the check does not depend on Telerik's
            // own importer.
            using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(stream, false))
            {
                var drawings = document.WorkbookPart.WorksheetParts.Single().DrawingsPart;
                // The image bytes must be stored unchanged.
                Assert.Equal(png, ReadAll(drawings.ImageParts.Single().GetStream()));
                var anchor = drawings.WorksheetDrawing.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.OneCellAnchor>();
                // Markers in the drawing XML are zero-based, like CellIndex.
                Assert.Equal("2", anchor.FromMarker.RowId.Text);
                // Extents are in EMUs, 9525 per pixel at 96 dpi. Integer division makes the
                // expected value 4762.
                Assert.Equal(9525 / 2, anchor.Extent.Cx.Value);
            }
            stream.Position = 0;
            Assert.Single(new XlsxFormatProvider().Import(stream).Worksheets);
        }

        static byte[] ReadAll(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        static Workbook SmallSheet()
        {
            var workbook = new Workbook();
            Worksheet ws = workbook.Worksheets.Add();
            // The text contains a comma, so the CSV writer has to quote it. SetValueAsText keeps
            // it from being parsed.
            ws.Cells[0, 0].SetValueAsText("方案, 1");
            ws.Cells[0, 1].SetValue("3");
            ws.Cells[1, 1].SetValue("4");
            ws.Cells[2, 1].SetValueAsFormula("=SUM(B1:B2)");
            // With format "0", the sum 3 + 4 shows as 7.
            ws.Cells[2, 1].SetFormat(new CellValueFormat("0"));
            ws.Columns[0].AutoFitWidth();
            return workbook;
        }

        [Fact]
        public void CsvExportWritesTheShownValues()
        {
            var stream = new MemoryStream();
            IWorkbookFormatProvider provider = new CsvFormatProvider();
            provider.Export(SmallSheet(), stream);

            // A leading byte-order mark is dropped before comparing. The final CRLF leaves an
            // empty last element.
            string[] lines = Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF').Split("\r\n");
            Assert.Equal(new[] { "\"方案, 1\",3", ",4", ",7", "" }, lines);
        }

        [Fact]
        public void PdfExportWritesAPage()
        {
            var stream = new MemoryStream();
            IWorkbookFormatProvider provider = new PdfFormatProvider();
            provider.Export(SmallSheet(), stream);

            // ASCII is enough here, because only structural PDF keywords are searched for.
            string pdf = Encoding.ASCII.GetString(stream.ToArray());
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Type/Pages/Count 1", pdf);
            // FontFile2 is the key of an embedded TrueType font program.
            Assert.Contains("/FontFile2", pdf);
        }
    }
}
