using System;
using System.Globalization;
using System.Linq;
using raldevan.Common;
using raldevan.CustomFunctions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Xunit;

namespace raldevan.Tests
{
    /// <summary>
    /// The program's 17 spreadsheet functions but SOLVE (whose result is a fixed text), each evaluated through a
    /// formula in a worksheet.
    /// </summary>
    public class CustomFunctionTests
    {
        /// <summary>
        /// FunctionManager registration is process-wide, so the static constructor registers once
        /// for all tests in this class.
        /// </summary>
        static CustomFunctionTests() => Register();

        /// <summary>
        /// The same registrations, in the same order, as MainWindow.RegisterCustomFunctions (MainWindow is a WPF window
        /// and doesn't run here).
        /// </summary>
        internal static void Register()
        {
            FunctionManager.RegisterFunction(new LinearBenefitNormalize());
            FunctionManager.RegisterFunction(new LinearCostNormalize());
            FunctionManager.RegisterFunction(new BestRangeNormalize());
            FunctionManager.RegisterFunction(new VectorNormalize());
            FunctionManager.RegisterFunction(new BenefitNormalize());
            FunctionManager.RegisterFunction(new CostNormalize());
            FunctionManager.RegisterFunction(new ThresholdNormalize());
            FunctionManager.RegisterFunction(new Entropy());
            FunctionManager.RegisterFunction(new MultiCoefCorr());
            FunctionManager.RegisterFunction(new ScatterDegree());
            FunctionManager.RegisterFunction(new CountNumber());
            FunctionManager.RegisterFunction(new SumReciprocal());
            FunctionManager.RegisterFunction(new Rank());
            FunctionManager.RegisterFunction(new RRank());
            FunctionManager.RegisterFunction(new VikorRank());
            FunctionManager.RegisterFunction(new VikorBest());
            FunctionManager.RegisterFunction(new Solve());
        }

        // Decision matrix in A2:C5 under a text header in A1 (4 alternatives, 3 criteria).
        static readonly double[][] Data = { new[] { 2.0, 1, 4 }, new[] { 5.0, 3, 1 }, new[] { 10.0, 2, 2 }, new[] { 3.0, 6, 5 } };
        // VIKOR columns S, R, Q and Q rank in E2:H4 (3 alternatives).
        static readonly double[][] Vikor = { new[] { 0.2, 0.5, 0.8 }, new[] { 0.1, 0.3, 0.6 }, new[] { 0.0, 0.5, 1.0 }, new[] { 1.0, 2, 3 } };

        /// <summary>
        /// Layout: "Cost" in A1, Data in A2:C5. Each Vikor array becomes one column of E2:H4, so
        /// Vikor is stored column-wise, unlike Data.
        /// </summary>
        static Worksheet Sheet()
        {
            Worksheet ws = new Workbook().Worksheets.Add();
            ws.Cells[0, 0].SetValueAsText("Cost");
            for (int r = 0; r < Data.Length; r++)
                for (int c = 0; c < 3; c++)
                    ws.Cells[r + 1, c].SetValue(Data[r][c]);
            for (int c = 0; c < Vikor.Length; c++)
                for (int r = 0; r < 3; r++)
                    ws.Cells[r + 1, 4 + c].SetValue(Vikor[c][r]);
            return ws;
        }

        static string Result(Worksheet ws, string formula)
        {
            // Every formula goes into K11, away from the data, and replaces the previous one
            // there.
            ws.Cells[10, 10].SetValueAsFormula(formula);
            // Six decimals leave room for the 5-digit precision of the assertions.
            return ws.Cells[10, 10].GetValue().Value.GetResultValueAsString(new CellValueFormat("0.000000"));
        }

        static double Number(Worksheet ws, string formula) => double.Parse(Result(ws, formula), CultureInfo.CurrentCulture);

        /// <summary>
        /// With A2:A5 = 2, 5, 10, 3 and A5 = 3: 3/10 = 0.3, 2/3, 3/√138 ≈ 0.255377, (3-2)/(10-2) =
        /// 0.125 and (10-3)/8 = 0.875. Sinv gives 1/2 + 1/5 + 1/10 + 1/3 ≈ 1.133333. Cnb skips the
        /// text in A1, giving 4. A3 = 5 ranks 2nd from the top and 3rd from the bottom.
        /// </summary>
        [Theory]
        [InlineData("=LINEARBENEFITNORMALIZE(A5,A2:A5)", 0.3)]
        [InlineData("=LINEARCOSTNORMALIZE(A5,A2:A5)", 2.0 / 3)]
        [InlineData("=BestRange.NORMALIZE(25,10,20,0,30)", 0.5)]
        [InlineData("=VECTORNORMALIZE(A5,A2:A5)", 0.255377)]
        [InlineData("=BenefitNormalize(A5,A2:A5)", 0.125)]
        [InlineData("=CostNormalize(A5,A2:A5)", 0.875)]
        [InlineData("=Normaliser(A3,10,0)", 0.5)]
        [InlineData("=Entropie(A1:A5)", 0.871371)]
        [InlineData("=Cnb(A1:A5)", 4)]
        [InlineData("=Sinv(A2:A5)", 1.133333)]
        [InlineData("=GRANK(A3,A2:A5)", 2)]
        [InlineData("=RRANK(A3,A2:A5)", 3)]
        public void FunctionComputesFromTheCells(string formula, double expected)
        {
            Assert.Equal(expected, Number(Sheet(), formula), 5);
        }

        /// <summary>
        /// Beside missing ranges, these pass a count of 4 for 3-row ranges, column 4 of a 3-column
        /// matrix, or a VIKORBEST index outside 0 to 2.
        /// </summary>
        [Theory]
        [InlineData("=LINEARBENEFITNORMALIZE(A5)")]
        [InlineData("=LINEARCOSTNORMALIZE(A5)")]
        [InlineData("=BenefitNormalize(A5)")]
        [InlineData("=CostNormalize(A5)")]
        [InlineData("=Entropie(A1)")]
        [InlineData("=CoefCorrMul(4,4,A2:C5)")]
        [InlineData("=SCATTERDEGREE(4,4,A2:C5)")]
        [InlineData("=GRANK(A3)")]
        [InlineData("=RRANK(A3)")]
        [InlineData("=VIKORRANK(G2,4,E2:E4,F2:F4,G2:G4,H2:H4)")]
        [InlineData("=VIKORBEST(0,4,E2:E4,F2:F4,G2:G4,H2:H4)")]
        [InlineData("=VIKORBEST(3,3,E2:E4,F2:F4,G2:G4,H2:H4)")]
        [InlineData("=VIKORBEST(-1,3,E2:E4,F2:F4,G2:G4,H2:H4)")]
        public void WrongArgumentsGiveNumberError(string formula)
        {
            Assert.Equal("#NUM!", Result(Sheet(), formula));
        }

        [Fact]
        public void CorrelationFormulaOfTheProgramsPiecesGivesTheValueModeWeights()
        {
            var expected = new double[3];
            // The formula is assembled from the Language pieces the program itself writes into
            // sheets. The column number is 1-based.
            Algorithms.Corelation(Data, expected);
            Worksheet ws = Sheet();
            for (int j = 0; j < 3; j++)
                Assert.Equal(expected[j], Number(ws, Language.FormulaCorelation + "A2" + Language.FormulaColon + "A5" + Language.FormulaColumn + (j + 1) + Language.FormulaComma + "A2:C5" + Language.CloseBracket), 5);
        }

        [Fact]
        public void ScatterDegreeGivesTheValueModeEigenvector()
        {
            // Expected is the eigenvector of Dataᵀ·Data (3×3), found by the power method.
            double[][] transposed = Enumerable.Range(0, 3).Select(j => Data.Select(row => row[j]).ToArray()).ToArray();
            double[] expected = MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, MatrixAlgorithms.MatrixMultiply(transposed, Data), out double _);
            Worksheet ws = Sheet();
            for (int j = 0; j < 3; j++)
                Assert.Equal(expected[j], Number(ws, $"=SCATTERDEGREE(Cnb(A1:A5),{j + 1},A2:C5)"), 5);
        }

        [Fact]
        public void VikorRankAndVikorBestFollowTheValueModeRanking()
        {
            double[] ranks = Algorithms.GetRankOfSRQ(Vikor[0], Vikor[1], Vikor[2], Vikor[3]);
            bool[] compromise = Algorithms.GetCompromiseResult(Vikor[0], Vikor[1], Vikor[2], Vikor[3]);
            Worksheet ws = Sheet();
            const string ranges = "E2:E4,F2:F4,G2:G4,H2:H4)";
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(ranks[i], Number(ws, $"=VIKORRANK(G{i + 2},3," + ranges), 5);
                // VIKORBEST gives text, not a number, so it is compared as a string.
                Assert.Equal(compromise[i] ? "满足" : "不满足", Result(ws, $"=VIKORBEST({i},3," + ranges));
            }
        }
    }
}
