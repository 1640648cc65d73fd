using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using raldevan.Charts;
using raldevan.Common;
using raldevan.Helpers;
using raldevan.Sensitive;
using raldevan.ViewModel;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Xunit;

namespace raldevan.Tests
{
    /// <summary>
    /// What the main window's jobs rest on without WPF: the template of a new document, the
    /// normalisation markers, the result sheet that the charts and the sensitivity analysis read,
    /// and the reports.
    /// </summary>
    public class WindowJobTests
    {
        [Fact]
        public void TemplateDefinesTheCalculationStylesAndAMarkedTable()
        {
            // The resource is copied into memory so the same bytes can be read by the OpenXML SDK
            // and then, after rewinding, by the Telerik importer.
            var template = new MemoryStream();
            using (Stream stream = FileHelper.GetSampleResourceStream("Model.xlsx"))
                stream.CopyTo(template);

            using (var document = SpreadsheetDocument.Open(template, false))
            {
                var names = document.WorkbookPart.WorkbookStylesPart.Stylesheet.CellStyles
                    .Elements<DocumentFormat.OpenXml.Spreadsheet.CellStyle>().Select(s => s.Name.Value).ToList();
                // The template's styles must include every named style the calculation uses. The
                // template may define more.
                Assert.Subset(names.ToHashSet(), new[] { Consts.RowHeaderStyle, Consts.RowHeaderStdStyle, Consts.ColumnHeaderStyle, Consts.ColumnHeaderStdStyle,
                    Consts.ColumnHeaderStdRightStyle, Consts.WeightRowHeaderStyle, Consts.ScoreColumnHeaderStyle, Consts.WeightRowStyle, Consts.ScoreColumnStyle,
                    Consts.SeperatorStyle, Consts.TableHeaderStdStyle, Consts.StdMethodSettingStyle }.ToHashSet());
            }

            template.Position = 0;
            Worksheet sheet = new XlsxFormatProvider().Import(template).Worksheets[0];
            Assert.Equal("Launch_1", sheet.Name);
            // Row 1 is the marker row. The template marks its first indicator as a benefit.
            Assert.Equal(NormalizeType.Benefit, NormalizeInfo.FromMarker(Text(sheet, 1, 1)).Type);
            Assert.Equal(Consts.RowHeaderStyle, sheet.Cells[2, 1].GetStyleName().Value);
        }

        // The min/max and range markers are written and read in the invariant culture, whatever the
        // current one is; the other markers are the settings-row texts of the five plain types.
        [Fact]
        public void MarkersReadBackAsTheTypeAndBoundsTheyWereWrittenWith()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as the decimal separator, so a marker written or read in the
            // current culture would fail here.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                NormalizeInfo maxMin = NormalizeInfo.FromMarker(NormalizeInfo.MaxMinMarker(0.5, 12.25));
                Assert.Equal((NormalizeType.MaxMin, 0.5, 12.25), (maxMin.Type, maxMin.MinValue, maxMin.MaxValue));
                // Argument order is tolerate min, range min, range max, tolerate max: 0, 40.5, 60,
                // 100.
                NormalizeInfo range = NormalizeInfo.FromMarker(NormalizeInfo.RangeMarker(0, 40.5, 60, 100));
                Assert.Equal((NormalizeType.Range, 40.5, 60.0, 0.0, 100.0), (range.Type, range.RangeMinValue, range.RangeMaxValue, range.TolerateMinValue, range.TolerateMaxValue));
            }
            finally
            {
                // The culture is restored even when an assertion fails, so later tests on this
                // thread keep their own.
                CultureInfo.CurrentCulture = culture;
            }

            // The marker constants are listed in the same order as the types they must map to.
            Assert.Equal(new[] { NormalizeType.Benefit, NormalizeType.Cost, NormalizeType.LinearBenefit, NormalizeType.LinearCost, NormalizeType.Vector },
                new[] { Consts.FilledBenefitCell, Consts.FilledCostCell, Consts.FilledLinearBenefitCell, Consts.FilledLinearCostCell, Consts.FilledVectorCell }
                    .Select(m => NormalizeInfo.FromMarker(m).Type));
        }

        [Fact]
        public void TextThatIsNoMarkerNamesNoNormalisationAndBadBoundsAreRefused()
        {
            Assert.Null(NormalizeInfo.FromMarker("Indicator 1"));
            Assert.Null(NormalizeInfo.FromMarker("007 other"));
            Assert.Null(NormalizeInfo.FromMarker("000"));
            // Assert.Throws matches the exact type, so FromMarker must throw System.Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => NormalizeInfo.FromMarker("002 from 1 to 5"));
            Assert.Throws<Exception>(() => NormalizeInfo.FromMarker("0051,2,3)"));
        }

        // A result sheet as the calculation writes it for average weights and an evaluation: title
        // row 0, marker row 1, header row 2 with the result columns after the indicators, the
        // alternatives in rows 3 and 4, the final weights in row 5 (formulas, as in formula mode),
        // the title of the normalised table in row 7 and its rows from 10.
        static Worksheet ResultSheet(params string[] resultTitles)
        {
            Worksheet ws = new Workbook().Worksheets.Add();
            string[] criteria = { "A", "B", "C" };
            string[] names = { "X", "Y" };
            double[][] normalised = { new[] { 1.0, 0.5, 0.0 }, new[] { 0.0, 1.0, 1.0 } };
            for (int c = 0; c < 3; c++)
            {
                Set(ws, 2, 1 + c, criteria[c], Consts.RowHeaderStyle);
                // The leading "=" makes SetValue store a formula. The weight readers must
                // therefore use the computed result.
                Set(ws, 5, 1 + c, "=" + new[] { "0.5", "0.3", "0.2" }[c], Consts.WeightRowStyle);
                Set(ws, 9, 1 + c, criteria[c], Consts.RowHeaderStdStyle);
            }
            for (int a = 0; a < 2; a++)
            {
                Set(ws, 3 + a, 0, names[a], Consts.ColumnHeaderStyle);
                Set(ws, 10 + a, 0, names[a], Consts.ColumnHeaderStdStyle);
                for (int c = 0; c < 3; c++)
                    ws.Cells[10 + a, 1 + c].SetValue(normalised[a][c]);
                for (int r = 0; r < resultTitles.Length; r++)
                    Set(ws, 3 + a, 4 + r, (10 * (a + 1) + r).ToString(CultureInfo.CurrentCulture), Consts.ScoreColumnStyle);
            }
            for (int r = 0; r < resultTitles.Length; r++)
                Set(ws, 2, 4 + r, resultTitles[r], Consts.ScoreColumnHeaderStyle);
            // This label in column 0 is what identifies row 5 as the weight row.
            Set(ws, 5, 0, Language.ComprehensiveScore, Consts.WeightRowHeaderStyle);
            Set(ws, 7, 0, Language.Rank, Consts.TableHeaderStdStyle);
            return ws;
        }

        static void Set(Worksheet ws, int row, int column, string value, string style)
        {
            ws.Cells[row, column].SetValue(value);
            ws.Cells[row, column].SetStyleName(style);
        }

        static string Text(Worksheet ws, int row, int column) => ws.Cells[row, column].GetValue().Value.GetValueAsString(new CellValueFormat("@"));

        [Fact]
        public void WeightChartReadsTheFinalWeightsOfTheIndicators()
        {
            var weights = WindowWeightChartViewModel.ReadWeights(ResultSheet("方案指标", "归一化指标"));
            Assert.Equal(new[] { "A", "B", "C" }, weights.Select(d => d.Name));
            Assert.Equal(new[] { 0.5, 0.3, 0.2 }, weights.Select(d => d.Value));

            Worksheet unlabelled = ResultSheet("方案指标", "归一化指标");
            // With any other label, the row is not taken for weights and ReadWeights returns null.
            unlabelled.Cells[5, 0].SetValue(Language.Weight);
            Assert.Null(WindowWeightChartViewModel.ReadWeights(unlabelled));
        }

        // The last result column tells the method: a weighted sum is charted as each indicator's
        // share of the score (normalised value times weight), TOPSIS by its closeness (the column
        // before the rank) and VIKOR by its Q (five columns before the compromise).
        [Fact]
        public void ScoreChartReadsTheScoresOfEachEvaluationMethod()
        {
            var shares = WindowScoreChartViewModel.ReadScores(ResultSheet("方案指标", "归一化指标"), out string label, out bool multi);
            Assert.True(multi);
            Assert.Equal("方案指标", label);
            Assert.Equal(new[] { "A", "B", "C" }, shares.Select(s => s[0].GroupName));
            // Group A: X has 1.0 × 0.5 = 0.5 and Y has 0.0 × 0.5 = 0.
            Assert.Equal(new[] { 0.5, 0.0 }, shares[0].Select(d => d.Val));
            // Group B: 0.5 × 0.3 and 1.0 × 0.3. Rounding removes the binary error in 0.5 × 0.3.
            Assert.Equal(new[] { 0.15, 0.3 }, shares[1].Select(d => Math.Round(d.Val, 9)));

            var closeness = WindowScoreChartViewModel.ReadScores(ResultSheet("D+", "D-", "$TopsisEvaMethod_CalcColumnTitles_Title3", "$TopsisEvaMethod_CalcColumnTitles_Title4"), out label, out multi);
            Assert.False(multi);
            // Closeness is the third of four result columns, r = 2, giving 12 and 22.
            Assert.Equal(new[] { 12.0, 22 }, closeness[0].Select(d => d.Val));

            // Eight result columns. Q at r = 2 lies five before the compromise at r = 7.
            var q = WindowScoreChartViewModel.ReadScores(ResultSheet("S", "R", "Q", "S排序", "R排序", "Q排序", "综合排序", "折中方案"), out label, out multi);
            Assert.Equal(("Q", false), (label, multi));
            Assert.Equal(new[] { "X", "Y" }, q[0].Select(d => d.RepresentativeName));
            Assert.Equal(new[] { 12.0, 22 }, q[0].Select(d => d.Val));

            // A last column that matches none of the three methods must be refused.
            Assert.Throws<FormatException>(() => WindowScoreChartViewModel.ReadScores(ResultSheet("S", "R"), out label, out multi));
        }

        [Fact]
        public void SensitivityDataIsTheEvaluationOfTheResultSheet()
        {
            SensitiveData data = SensitiveData.FromSheet(ResultSheet("方案指标", "归一化指标"), 2, 0, 2, 3, 5, 10);
            Assert.Equal(new[] { "A", "B", "C" }, data.GetCriteriaName());
            Assert.Equal(new[] { 0.5, 0.3, 0.2 }, data.GetCriteriaWeight());
            Assert.Equal(new[] { "X", "Y" }, data.GetResultName());
            // Data[1] is Y's normalised row, read from row 11.
            Assert.Equal(new[] { 0.0, 1.0, 1.0 }, data.Data[1]);
            // The original score is the first result column, r = 0.
            Assert.Equal(new[] { 10.0, 20 }, data.GetResultOriScore());
        }

        [Fact]
        public void ReportsWriteTheShownValuesAsATable()
        {
            // The ampersand and the angle brackets check HTML escaping. The non-ASCII header
            // checks encoding in both formats.
            Workbook workbook = new Workbook { Name = "R&D" };
            Worksheet ws = workbook.Worksheets.Add();
            ws.Cells[0, 0].SetValueAsText("<Name>");
            ws.Cells[0, 1].SetValueAsText("权重");
            ws.Cells[1, 1].SetValue("=1/4");

            string html = Report(workbook, true);
            Assert.Contains("<title>R&amp;D</title>", html);
            Assert.Contains("<tr><td>&lt;Name&gt;</td><td>权重</td></tr>", html);
            Assert.Contains("<tr><td></td><td>" + 0.25.ToString(CultureInfo.CurrentCulture) + "</td></tr>", html);

            string rtf = Report(workbook, false);
            Assert.StartsWith("{\\rtf1", rtf);
            Assert.Contains("\\trowd\\cellx1500\\cellx3000\\intbl <Name>\\cell\\intbl \\u26435?\\u-28211?\\cell\\row", rtf);
        }

        static string Report(Workbook workbook, bool isHtml)
        {
            var stream = new MemoryStream();
            new ReportFormatProvider(isHtml).Export(workbook, stream);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
