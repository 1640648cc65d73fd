using System.Collections.Generic;
using MDSenAnalysis;
using raldevan.Eva;

namespace raldevan.Sensitive
{
    public partial class SensitiveAnalyzer : ISenAnalyzer
    {
        /// <summary>
        /// Criterion index takes weight; the others share 1 - weight in proportion to their own
        /// weights, or equally when those are all 0. A single criterion just takes weight.
        /// </summary>
        public List<double> ChangeWeight(List<double> weights, int index, double weight)
        {
            double others = 0;
            for (int i = 0; i < weights.Count; ++i)
            {
                if (i != index)
                {
                    others += weights[i];
                }
            }

            List<double> ret = new List<double>(weights.Count);
            for (int i = 0; i < weights.Count; ++i)
            {
                if (i == index)
                {
                    ret.Add(weight);
                }
                else if (others == 0)
                {
                    ret.Add((1 - weight) / (weights.Count - 1));
                }
                else
                {
                    ret.Add(weights[i] * (1 - weight) / others);
                }
            }
            return ret;
        }

        /// <summary>
        /// The weighted-sum evaluation of data.Data (rows are alternatives) under weights: its score
        /// column and its rank column.
        /// </summary>
        public void Evaluate(ISenData data, List<double> weights, out List<double> scores, out List<int> ranks)
        {
            double[][] matrix = new double[data.Data.Count][];
            for (int i = 0; i < matrix.Length; ++i)
            {
                matrix[i] = data.Data[i].ToArray();
            }

            double[][] rowResults;
            double[][] columnResults;
            string[] rowTitles;
            string[] columnTitles;
            new WeightedEvaMethod(matrix, weights.ToArray()).Calc(out rowResults, out columnResults, out rowTitles, out columnTitles);

            scores = new List<double>(columnResults[0]);
            ranks = new List<int>(columnResults[1].Length);
            foreach (double rank in columnResults[1])
            {
                ranks.Add((int)rank);
            }
        }
    }
}
