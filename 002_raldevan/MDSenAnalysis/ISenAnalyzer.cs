using System.Collections.Generic;

namespace MDSenAnalysis
{
    /// <summary>
    /// Computes what MdSenAnalysisCtrl shows: the weights when one criterion's weight moves, and
    /// the alternatives' scores and ranks under given weights.
    /// </summary>
    public interface ISenAnalyzer
    {
        /// <summary>
        /// The weights when criterion index takes weight and the others are rescaled so that all
        /// weights sum to 1.
        /// </summary>
        List<double> ChangeWeight(List<double> weights, int index, double weight);

        /// <summary>
        /// Score of each alternative (row of data.Data) under weights, and its rank (1 = best).
        /// </summary>
        void Evaluate(ISenData data, List<double> weights, out List<double> scores, out List<int> ranks);
    }
}
