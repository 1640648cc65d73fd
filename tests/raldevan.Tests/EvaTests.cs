using System.Globalization;
using raldevan.Eva;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Xunit;

namespace raldevan.Tests
{
    // Expected numbers worked out independently (python3, standard formulas) for this matrix:
    // 4 alternatives x 3 benefit criteria, already normalised.
    public class EvaTests
    {
        static EvaTests() => CustomFunctionTests.Register();

        static readonly double[][] Data =
        {
            new[] { 0.8, 0.6, 0.4 },
            new[] { 0.5, 0.9, 0.65 },
            new[] { 0.3, 0.4, 1.0 },
            new[] { 0.9, 0.2, 0.5 },
        };
        static readonly double[] Weights = { 0.5, 0.3, 0.2 };

        static void Near(double[] expected, double[] actual, int digits = 9)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], digits);
        }

        [Fact]
        public void WeightedSumScoresAndRanks()
        {
            Assert.True(new WeightedEvaMethod(Data, Weights).Calc(out _, out var cols, out _, out _));
            Near(new[] { 0.66, 0.65, 0.47, 0.61 }, cols[0]);
            Near(new[] { 1.0, 2, 4, 3 }, cols[1]);
        }

        [Fact]
        public void TopsisIdealsDistancesClosenessAndRanks()
        {
            Assert.True(new TopsisEvaMethod(Data, Weights).Calc(out var rows, out var cols, out _, out _));
            Near(new[] { 0.45, 0.27, 0.2 }, rows[0]);
            Near(new[] { 0.15, 0.06, 0.08 }, rows[1]);
            Near(new[] { 0.158113883008, 0.211896201004, 0.335410196625, 0.232594066992 }, cols[0]);
            Near(new[] { 0.277308492477, 0.237907545067, 0.134164078650, 0.300665927567 }, cols[1]);
            Near(new[] { 0.636872398135, 0.528914103418, 0.285714285714, 0.563826146035 }, cols[2]);
            Near(new[] { 1.0, 3, 4, 2 }, cols[3]);
        }

        // C1 fails (Q gap 0.257 < DQ 1/3) and C2 holds, so the compromise set is every alternative
        // whose Q is within DQ of the best: A1, A4, A2. Outside the set the flag is negative, which
        // Evaluator writes as "Rejected".
        [Fact]
        public void VikorScoresRanksAndCompromise()
        {
            Assert.True(new VikorEvaMethod(Data, Weights).Calc(out var rows, out var cols, out _, out _));
            Near(new[] { 0.45, 0.27, 0.2 }, rows[0]);
            Near(new[] { 0.15, 0.06, 0.08 }, rows[1]);
            Near(new[] { 0.411904761905, 0.45, 0.714285714286, 0.466666666667 }, cols[0]);
            Near(new[] { 0.2, 0.333333333333, 0.5, 0.3 }, cols[1]);
            Near(new[] { 0.0, 0.285214348206, 1.0, 0.257217847769 }, cols[2]);
            Near(new[] { 1.0, 2, 4, 3 }, cols[3]);
            Near(new[] { 1.0, 3, 4, 2 }, cols[4]);
            Near(new[] { 1.0, 3, 4, 2 }, cols[5]);
            Near(new[] { 1.0, 2, 3, 2 }, cols[6]);
            Assert.Equal(new[] { false, false, true, false }, System.Array.ConvertAll(cols[7], f => f < 0));
        }

        // Two identical best alternatives: neither condition holds between them, and standard VIKOR
        // then puts both (Q within DQ) in the compromise set.
        [Fact]
        public void VikorTiedBestAlternativesAreBothCompromise()
        {
            var data = new[] { new[] { 1.0, 0.5 }, new[] { 1.0, 0.5 }, new[] { 0.2, 1.0 } };
            Assert.True(new VikorEvaMethod(data, new[] { 0.6, 0.4 }).Calc(out _, out var cols, out _, out _));
            Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(cols[7], f => f < 0));
        }

        // Formula mode as Evaluator writes it (Evaluator itself needs a WPF Dispatcher), in the layout that
        // CalcWeightAndEvaluate gives it for custom weights on a table at A1: data rows 1-4, weight row 5,
        // normalised copy rows 10-13, all in columns 1-3; results from column 4, method rows under the copy.
        const int OriX = 1, OriY = 1, StdWeightRow = 5, StyX = 10, StdY = 1, N = 4, C = 3;
        // The cell-address constructor's first six arguments as Evaluator passes them (1-based).
        static readonly int[] At = { OriX + 1, OriY + 1, StyX + 1, StdY + 1, StdWeightRow + 1, StdY + 1 };

        static Worksheet Sheet(double[][] data = null)
        {
            data = data ?? Data;
            Worksheet ws = new Workbook().Worksheets.Add();
            for (int c = 0; c < C; c++)
            {
                ws.Cells[StdWeightRow, StdY + c].SetValue(Weights[c]);
                for (int r = 0; r < N; r++)
                {
                    ws.Cells[OriX + r, OriY + c].SetValue(data[r][c]);
                    ws.Cells[StyX + r, StdY + c].SetValue(data[r][c]);
                }
            }
            return ws;
        }

        static Worksheet Formulas(IEvaMethod method, double[][] data = null)
        {
            Worksheet ws = Sheet(data);
            Assert.True(method.CalcFormula(out var rows, out var cols, out _, out _));
            for (int x = 0; x < cols.Length; x++)
                for (int y = 0; y < N; y++)
                    ws.Cells[OriX + y, OriY + C + x].SetValueAsFormula(cols[x][y]);
            for (int x = 0; rows != null && x < rows.Length; x++)
                for (int y = 0; y < C; y++)
                    ws.Cells[StyX + N + x, OriY + y].SetValueAsFormula(rows[x][y]);
            return ws;
        }

        static string Text(Worksheet ws, int row, int column) =>
            ((FormulaCellValue)ws.Cells[row, column].GetValue().Value).GetResultValueAsString(new CellValueFormat("0.000000000"));

        static double[] Column(Worksheet ws, int x)
        {
            var values = new double[N];
            for (int y = 0; y < N; y++)
                values[y] = double.Parse(Text(ws, OriX + y, OriY + C + x), CultureInfo.CurrentCulture);
            return values;
        }

        [Fact]
        public void WeightedFormulaModeGivesTheValueModeResults()
        {
            Worksheet ws = Formulas(new WeightedEvaMethod(At[0], At[1], At[2], At[3], At[4], At[5], C, N));
            Near(new[] { 0.66, 0.65, 0.47, 0.61 }, Column(ws, 0), 6);
            Near(new[] { 1.0, 2, 4, 3 }, Column(ws, 1), 6);
        }

        // Ideal rows, distances and rank are hidden strings: the ideals and distances go in as numbers, and
        // the distance terms after the hidden head are evaluated alone (the sum of squares).
        [Fact]
        public void TopsisFormulaModeClosenessAndDistanceTerms()
        {
            new TopsisEvaMethod(At[0], At[1], At[2], At[3], At[4], At[5], C, N).CalcFormula(out _, out var cols, out _, out _);
            double[][] ideals = { new[] { 0.45, 0.27, 0.2 }, new[] { 0.15, 0.06, 0.08 } };
            double[][] distances = { new[] { 0.158113883008, 0.211896201004, 0.335410196625, 0.232594066992 },
                new[] { 0.277308492477, 0.237907545067, 0.134164078650, 0.300665927567 } };
            Worksheet ws = Sheet();
            for (int x = 0; x < 2; x++)
            {
                for (int c = 0; c < C; c++)
                    ws.Cells[StyX + N + x, OriY + c].SetValue(ideals[x][c]);
                for (int y = 0; y < N; y++)
                {
                    ws.Cells[OriX + y, OriY + C + x].SetValue(distances[x][y]);
                    string f = cols[x][y];
                    ws.Cells[20, 20].SetValueAsFormula("=" + f.Substring(f.IndexOf('('), f.Length - f.IndexOf('(') - 1));
                    Assert.Equal(distances[x][y] * distances[x][y], double.Parse(Text(ws, 20, 20), CultureInfo.CurrentCulture), 6);
                }
            }
            for (int y = 0; y < N; y++)
                ws.Cells[OriX + y, OriY + C + 2].SetValueAsFormula(cols[2][y]);
            Near(new[] { 0.636872398135, 0.528914103418, 0.285714285714, 0.563826146035 }, Column(ws, 2), 6);
        }

        [Fact]
        public void VikorFormulaModeGivesTheValueModeResults()
        {
            Worksheet ws = Formulas(new VikorEvaMethod(At[0], At[1], At[2], At[3], At[4], At[5], C, N));
            Near(new[] { 0.411904761905, 0.45, 0.714285714286, 0.466666666667 }, Column(ws, 0), 6);
            Near(new[] { 0.2, 0.333333333333, 0.5, 0.3 }, Column(ws, 1), 6);
            Near(new[] { 0.0, 0.285214348206, 1.0, 0.257217847769 }, Column(ws, 2), 6);
            Near(new[] { 1.0, 2, 4, 3 }, Column(ws, 3), 6);
            Near(new[] { 1.0, 3, 4, 2 }, Column(ws, 4), 6);
            Near(new[] { 1.0, 3, 4, 2 }, Column(ws, 5), 6);
            Near(new[] { 1.0, 2, 3, 2 }, Column(ws, 6), 6);
            for (int y = 0; y < N; y++)
                Assert.Equal(y == 2 ? "不满足" : "满足", Text(ws, OriX + y, OriY + C + 7));

            // A constant indicator adds nothing to S and R, as in Calc, instead of dividing by zero.
            double[][] flat = System.Array.ConvertAll(Data, row => new[] { row[0], row[1], 0.7 });
            Assert.True(new VikorEvaMethod(flat, Weights).Calc(out _, out var cols, out _, out _));
            ws = Formulas(new VikorEvaMethod(At[0], At[1], At[2], At[3], At[4], At[5], C, N), flat);
            for (int x = 0; x < 7; x++)
                Near(cols[x], Column(ws, x), 6);
        }

        // Three identical best alternatives share Q rank 1 in the sheet (RANK gives ties one rank): they
        // share the combined rank and all join the compromise set, the fourth (Q gap 1 >= DQ) does not.
        [Fact]
        public void VikorFormulaModeTiedAlternativesShareRankAndCompromise()
        {
            double[][] tied = { new[] { 0.9, 0.8, 0.7 }, new[] { 0.9, 0.8, 0.7 }, new[] { 0.9, 0.8, 0.7 }, new[] { 0.3, 0.4, 0.5 } };
            Worksheet ws = Formulas(new VikorEvaMethod(At[0], At[1], At[2], At[3], At[4], At[5], C, N), tied);
            Near(new[] { 1.0, 1, 1, 4 }, Column(ws, 5), 6);
            Near(new[] { 1.0, 1, 1, 2 }, Column(ws, 6), 6);
            for (int y = 0; y < N; y++)
                Assert.Equal(y == 3 ? "不满足" : "满足", Text(ws, OriX + y, OriY + C + 7));
        }
    }
}
