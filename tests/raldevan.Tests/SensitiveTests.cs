using System.Collections.Generic;
using System.Linq;
using raldevan.Eva;
using raldevan.Sensitive;
using Xunit;

namespace raldevan.Tests
{
    public class SensitiveTests
    {
        static SensitiveData Data(List<List<double>> matrix, List<double> weights, List<double> oriScores = null)
        {
            // Criteria are named C0, C1… and alternatives A0, A1…. oriScores may stay null.
            return new SensitiveData(matrix, weights.Select((w, i) => "C" + i).ToList(), weights,
                matrix.Select((r, i) => "A" + i).ToList(), oriScores);
        }

        [Fact]
        public void ScoresAtOriginalWeightsEqualWeightedEvaluation()
        {
            var matrix = new List<List<double>> { new() { 0.2, 0.8 }, new() { 0.6, 0.4 }, new() { 1.0, 0.1 } };
            var weights = new List<double> { 0.3, 0.7 };
            new WeightedEvaMethod(matrix.Select(r => r.ToArray()).ToArray(), weights.ToArray())
                .Calc(out _, out double[][] expected, out _, out _);
            var data = Data(matrix, weights, expected[0].ToList());
            var analyzer = new SensitiveAnalyzer();

            // Criterion 1 is set to 0.7, which it already has, so the other weights stay as they
            // are and the scores must match the original evaluation (expected[0] scores,
            // expected[1] ranks).
            analyzer.Evaluate(data, analyzer.ChangeWeight(data.GetCriteriaWeight(), 1, 0.7), out var scores, out var ranks);

            // Rescaling 0.3 by (1 - 0.7) / 0.3 may move the last bit.
            Assert.Equal(data.GetResultOriScore().Select(s => System.Math.Round(s, 12)), scores.Select(s => System.Math.Round(s, 12)));
            // Calc gives ranks as doubles, while Evaluate gives ints.
            Assert.Equal(expected[1].Select(r => (int)r), ranks);
        }

        [Fact]
        public void MovingOneWeightRescalesTheOthersAndChangesScoresAndRanks()
        {
            var data = Data(new List<List<double>> { new() { 1, 0, 0.5 }, new() { 0, 1, 0 } }, new List<double> { 0.5, 0.3, 0.2 });
            var analyzer = new SensitiveAnalyzer();

            var weights = analyzer.ChangeWeight(data.GetCriteriaWeight(), 0, 0.2);
            analyzer.Evaluate(data, weights, out var scores, out var ranks);

            // 0.8 left for the others, shared 3:2 as before.
            Assert.Equal(new[] { 0.2, 0.48, 0.32 }, weights.Select(w => System.Math.Round(w, 12)));
            Assert.Equal(1.0, weights.Sum(), 12);
            // Before: 0.6 and 0.3 (ranks 1, 2); after: 0.2 + 0.5 * 0.32 = 0.36 and 0.48.
            Assert.Equal(new[] { 0.36, 0.48 }, scores.Select(s => System.Math.Round(s, 12)));
            // Rank 1 goes to the higher score.
            Assert.Equal(new[] { 2, 1 }, ranks);
        }

        [Fact]
        public void OthersWithNoWeightShareTheRestEqually()
        {
            // When the others all have zero weight, the rest is split equally: (1 - 0.4) / 2 =
            // 0.3.
            var weights = new SensitiveAnalyzer().ChangeWeight(new List<double> { 1, 0, 0 }, 0, 0.4);

            Assert.Equal(new[] { 0.4, 0.3, 0.3 }, weights.Select(w => System.Math.Round(w, 12)));
        }

        [Fact]
        public void SingleCriterionTakesTheWeightAlone()
        {
            var data = Data(new List<List<double>> { new() { 2 }, new() { 5 } }, new List<double> { 1 });
            var analyzer = new SensitiveAnalyzer();

            var weights = analyzer.ChangeWeight(data.GetCriteriaWeight(), 0, 0.4);
            analyzer.Evaluate(data, weights, out var scores, out var ranks);

            // Nothing to rescale, so the weights sum to the chosen weight, not 1.
            Assert.Equal(new[] { 0.4 }, weights);
            // With one criterion each score is the value times the weight: 0.4·2 = 0.8 and 0.4·5 =
            // 2.0.
            Assert.Equal(new[] { 0.8, 2.0 }, scores);
            Assert.Equal(new[] { 2, 1 }, ranks);
        }
    }
}
