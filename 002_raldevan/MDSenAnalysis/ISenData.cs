using System.Collections.Generic;
using Common.Interface;
using Common.MdTree;

namespace MDSenAnalysis
{
    /// <summary>
    /// The data of a sensitivity analysis: Data[alternative][criterion], the criteria with their
    /// weights, and the alternatives with their original scores.
    /// </summary>
    public interface ISenData
    {
        List<List<double>> Data { get; }

        List<string> GetCriteriaName();

        List<double> GetCriteriaWeight();

        List<string> GetResultName();

        List<double> GetResultOriScore();

        Tree GetCriteriaAsTree();

        List<IElement> GetCriteriaAsList();
    }
}
