using System;
using raldevan.Common;
using Xunit;

namespace raldevan.Tests
{
    public class AlgorithmsTests
    {
        [Fact]
        public void EntropyIsNormalisedShannon()
        {
            Assert.Equal(0.937230563216, Algorithms.Entropy(new[] { 0.2, 0.3, 0.5 }), 9);
        }

        // A single value has no defined entropy; it must throw so the caller records its -1 marker.
        [Fact]
        public void EntropyOfSingleValueThrows()
        {
            Assert.Throws<Exception>(() => Algorithms.Entropy(new[] { 0.5 }));
        }

        // Multiple correlation of each column with the others, sqrt(r' R^-1 r), worked out apart.
        [Fact]
        public void CorelationGivesMultipleCorrelationPerColumn()
        {
            var data = new[]
            {
                new[] { 1.0, 2, 3 }, new[] { 2.0, 1, 5 }, new[] { 3.0, 4, 4 }, new[] { 4.0, 3, 8 }, new[] { 5.0, 6, 6 },
            };
            var results = new double[3];
            Algorithms.Corelation(data, results);
            Assert.Equal(0.987408508203, results[0], 9);
            Assert.Equal(0.973840991499, results[1], 9);
            Assert.Equal(0.963290157703, results[2], 9);
        }

        // C1 fails and C2 holds for all three; every Q is within DQ = 0.5 of the best, so the last
        // rank joins the set too.
        [Fact]
        public void CompromiseScanReachesLastRank()
        {
            var v = new[] { 0.1, 0.2, 0.3 };
            Assert.Equal(new[] { true, true, true },
                Algorithms.GetCompromiseResult(v, v, new[] { 0.0, 0.2, 0.4 }, new[] { 1.0, 2, 3 }));
        }
    }
}
